using UnityEngine;

public class shadow_conf_rex_floor_fixed : MonoBehaviour
{
    public Transform floor;
    // Start is called before the first frame update
    private void Start()
    {
    }

    // Update is called once per frame
    private void LateUpdate()
    {
        // Runs in LateUpdate so floor is read after this frame's movement. Every vertex gets
        // floor's local height plus 0.001, which flattens the mesh onto that plane.
        Mesh mesh;
        Vector3[] vertices;
        mesh = GetComponent<MeshFilter>().mesh;
        vertices = mesh.vertices;
        for (int index = 0; index < vertices.Length; index++)
        {
            vertices[index].y = transform.InverseTransformPoint(floor.position).y+0.001f;
         
        }
        mesh.vertices = vertices;
        mesh.RecalculateBounds();
        mesh.RecalculateNormals();
    }
}
