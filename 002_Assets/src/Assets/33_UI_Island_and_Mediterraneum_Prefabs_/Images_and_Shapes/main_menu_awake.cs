using UnityEngine;

public class main_menu_awake : MonoBehaviour
{
    public GameObject canvas_main;
    private float timer_canvas;

    void Awake()
    {
        // Hidden in Awake so it is off before the first frame renders.
        canvas_main.SetActive(false);
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timer_canvas += Time.deltaTime;

        if(timer_canvas > 2)
        {
            canvas_main.SetActive(true);
            // Removes only this component, which stops the timer.
            Destroy(this);
        }
    }
}
