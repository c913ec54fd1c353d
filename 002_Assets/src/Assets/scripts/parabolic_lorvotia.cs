/*
 * Flies this object along a random arc by stepping its position each frame, starting up to 3 units
 * off in x and z. Once it drops below y = -1, it shrinks its trail and destroys itself.
 */
using UnityEngine;

public class parabolic_lorvotia : MonoBehaviour
{
    public float speedx;
    public float speedz;
    Vector3 pos;
    private float life;
    float dirx;
    float diry;
    float dirz;
    public TrailRenderer estela;
    private float estela_time = 1;
    float gravity = 0.01f;
    bool moving = true;

    void Start()
    {
        estela_time = Random.Range(0.6f, 1);
        pos = transform.position;
        pos.x += Random.Range(-3f, 3f);
        pos.z += Random.Range(-3f, 3f);

        Reset_mov();
    }

    void Update()
    {

        if (moving)
        {
            // gravity grows by a third per second, so the net rise diry - gravity turns negative
            // after roughly 0.7 to 0.9 seconds, which is the top of the arc.
            gravity += Time.deltaTime / 3;
        }
        else
        {
            if (estela_time > 0)
            {
                estela_time -= Time.deltaTime * 3;
            }
            else
            {
                Destroy(this.gameObject);

            }
            estela.time = estela_time;
        }

        // Below -1, gravity stops growing but the object keeps moving. Meanwhile the trail time
        // falls by 3 per second from 0.6 to 1, so destruction follows within about a third of a
        // second.
        if (pos.y < -1)
        {
            moving = false;
        }
        pos.y += diry;
        pos.x += dirx * speedx;
        pos.z += dirz * speedz;
        pos.y -= gravity;

        transform.position = pos;

    }

    void movement()
    {



    }

    void Reset_mov()
    {
        speedx = Random.Range(0.5f, 2f);
        speedz = Random.Range(0.5f, 2f);


        // Integer Random.Range excludes its upper bound, giving 1 to 99. So x turns negative 79
        // times in 99, and z 19 times in 99.
        if (Random.Range(1, 100) < 80)
        {
            speedx = -speedx;
        }
        if (Random.Range(1, 100) < 20)
        {
            speedz = -speedz;
        }

        dirx = Random.Range(0.1f, 0.2f);
        diry = Random.Range(0.25f, 0.3f);
        dirz = Random.Range(0.1f, 0.2f);
    }


}
