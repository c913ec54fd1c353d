/*
 * Fits a shadow mesh to the ground each frame, fetching the mesh and its vertices anew every time
 * and lifting each vertex 0.01 above the surface its downward ray hits.
 */
using UnityEngine;

public class shadow_conform : MonoBehaviour
{
    private RaycastHit hit;

    // Update is called once per frame
    private void LateUpdate()
    {
        Mesh mesh;
        Vector3[] vertices;
        mesh = GetComponent<MeshFilter>().mesh;
        vertices = mesh.vertices;
        for (int index = 0; index < vertices.Length; index++)
        {
            // A vertex with no surface below it keeps the height it had from the previous frame.
            if (Physics.Raycast(transform.TransformPoint(vertices[index]), Vector3.down, out hit))
                vertices[index].y = transform.InverseTransformPoint(hit.point).y+0.01f;
        }
        mesh.vertices = vertices;
        mesh.RecalculateBounds();
        mesh.RecalculateNormals();
    }
}
