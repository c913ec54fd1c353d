/*
 * After a one-second wait, each frame turns Projectile to face Target and moves it along its local
 * axes. The speeds come from the range formula, where v squared equals d times g divided by
 * sin(2θ).
 */
using UnityEngine;

public class piranha_parabolic : MonoBehaviour
{
    public Transform Target;
    public Transform Projectile;
    public Transform bone_root;

    public float firingAngle = 15.0f;
    public float gravity = 9.8f;
    private float target_Distance;
    private float Vx;
    private float Vy;
    private float projectile_Velocity;
    private float start;
    float rota_parabolic = 0.1f;
    void Start()
    {
    }

    void Update()
    {


        start += Time.deltaTime;
        if (start < 1)
        { return; }

        rota_parabolic += Time.deltaTime;
        Projectile.localRotation = Quaternion.Euler(new Vector3(0, 0, rota_parabolic));

        target_Distance = Vector3.Distance(Projectile.position, Target.position);
        // projectile_Velocity holds v squared, which is why square roots are taken below. For d =
        // 10, θ = 15° and g = 9.8, this gives 196, so Vx is about 13.5 and Vy about 3.6.
        // firingAngle must not be 0 or 90 degrees, where sin(2θ) is 0.
        projectile_Velocity = target_Distance / (Mathf.Sin(2 * firingAngle * Mathf.Deg2Rad) / gravity);

        Vx = Mathf.Sqrt(projectile_Velocity) * Mathf.Cos(firingAngle * Mathf.Deg2Rad);
        Vy = Mathf.Sqrt(projectile_Velocity) * Mathf.Sin(firingAngle * Mathf.Deg2Rad);


        Projectile.rotation = Quaternion.LookRotation(Target.position - Projectile.position);
        Projectile.Translate(0, (Vy - gravity) * Time.deltaTime, Vx * Time.deltaTime);


    }


}
