using UnityEngine;
using UnityEngine.SceneManagement;
public class score_canvas_position : MonoBehaviour
{
    public Transform cam_score;
    // Start is called before the first frame update
    void Start()
    {
        // Copied once in Start. Later movement of cam_score is not followed.
        this.transform.position = cam_score.position;
        this.transform.rotation = cam_score.rotation;
    }

}
