/*
 * Caches the Animator on the same GameObject in Start, and skullshot_off() then clears its
 * skull_shot bool.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class events_skull : MonoBehaviour {

    Animator skull_shot;

    // Use this for initialization
    void Start () {

        skull_shot = GetComponent<Animator>();

    }

    #region skullshot

    void skullshot_off()
    {
        skull_shot.SetBool("skull_shot", false);
    }

    #endregion
}
