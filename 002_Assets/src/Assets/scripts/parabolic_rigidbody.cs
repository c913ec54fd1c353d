/*
 * Launches a debris piece with one random physics force and fades its trails. The object is
 * destroyed once both the main trail time and the smoke trail time reach zero.
 */
using UnityEngine;

public class parabolic_rigidbody : MonoBehaviour
{
    Rigidbody debris;
    Vector3 pos;
    public TrailRenderer estela;
    public TrailRenderer estela2;
    public TrailRenderer estela3;
    private float estela_time;
    private float estela_time_smoke = 7;
    private bool smoke;
    private float estela_exp = 2;
    void Start()
    {
        estela_time = Random.Range(1.5f, 2.2f);
        // Random.Range(0, 100) gives 0 to 99, so estela2 replaces the main trail 40% of the time
        // and estela3 is shown 30% of the time.
        if (Random.Range(0, 100) < 40)
        {
            estela = estela2;
        }
        if (Random.Range(0, 100) < 30)
        {
            estela3.gameObject.SetActive(true);
        }
        estela.gameObject.SetActive(true);


        pos = transform.position;
        pos.x += Random.Range(-1f, 1f);
        pos.z += Random.Range(-1f, 1f);
        transform.position = pos;

        debris = GetComponent<Rigidbody>();
        debris.AddForce(Random.Range(-250f, 25f), Random.Range(150f, 225f), Random.Range(50f, 175f));
    }

    void Update()
    {
        estela.time = estela_time;
        estela3.time = estela_time_smoke;



        if (smoke)
        {
            estela_time -= Time.deltaTime * estela_exp;
            estela_exp += Time.deltaTime / 3;
        }
        else
        {
            // The sine of a small value is close to the value, so the main trail loses about 0.5
            // seconds of length per second and empties in 3 to 4.4 seconds. estela_exp stays at 2
            // here, so the smoke time empties from 7 in 3.5 seconds.
            estela_time -= Mathf.Sin(Time.deltaTime / 2);
            estela_time_smoke -= Time.deltaTime * estela_exp;

            if (estela_time > 3)
            {
                estela_exp += Time.deltaTime / 3;
            }
        }

        if (estela_time <= 0 && estela_time_smoke <= 0) { Destroy(this.gameObject); }



    }
}
