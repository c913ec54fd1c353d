/*
 * Fits a shadow mesh to the ground each frame by casting a ray down from every cached vertex and
 * setting its local y to the hit height plus 0.04. The object's height is held at its start value
 * while x and z follow its current position.
 */
using UnityEngine;

public class shadow_conform_salto : MonoBehaviour
{
    private RaycastHit hit;
    private Mesh mesh;
    private Vector3[] vertices;
    // Start is called before the first frame update
    private float origpox;
    private float origpoz;
    private float origposy;
    private void Start()
    {
        mesh = GetComponent<MeshFilter>().mesh;
        vertices = mesh.vertices;
        origpox = transform.position.x;
        origpoz = transform.position.z;
        origposy = transform.position.y;
    }

    // Update is called once per frame
    private void LateUpdate()
    {
        // Forcing y back to the start height cancels vertical movement inherited from parents.
        origpox = transform.position.x;
        origpoz = transform.position.z;
        transform.position = new Vector3(origpox, origposy, origpoz);
        for (int index = 0; index < vertices.Length; index++)
        {
            Physics.Raycast(transform.TransformPoint(vertices[index]), Vector3.down, out hit);
            // Example: a hit at local y -0.3 puts the vertex at -0.26.
            vertices[index].y = transform.InverseTransformPoint(hit.point).y + 0.04f;
        }
        mesh.vertices = vertices;
        mesh.RecalculateBounds();
        mesh.RecalculateNormals();
    }
}
