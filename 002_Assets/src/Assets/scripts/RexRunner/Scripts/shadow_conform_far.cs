using UnityEngine;

public class shadow_conform_far : MonoBehaviour
{
    private RaycastHit hit;
    private Mesh mesh;
    private Vector3[] vertices;
    // Start is called before the first frame update
    private void Start()
    {
        // Vertices are cached once. Only y is rewritten each frame, and x and z stay as loaded.
        mesh = GetComponent<MeshFilter>().mesh;
        vertices = mesh.vertices;
    }

    // Update is called once per frame
    private void LateUpdate()
    {
        for (int index = 0; index < vertices.Length; index++)
        {
            // Unchecked ray: on a miss, hit keeps the previous point. Each vertex sits 0.04 above
            // the ground. Position and rotation are left free.
            Physics.Raycast(transform.TransformPoint(vertices[index]), Vector3.down, out hit);
            vertices[index].y = transform.InverseTransformPoint(hit.point).y + 0.04f;
        }
        mesh.vertices = vertices;
        mesh.RecalculateBounds();
        mesh.RecalculateNormals();
    }
}
