/*
 * Each frame at most one of the five distance bands matches: (70,90], (60,70], [40,60], (25,40)
 * and (0,25]. Their edges do not overlap. The matching band sets speed, counts the shared timer
 * down and fires when it runs out. Because every band uses the same timer, moving from one band to
 * another keeps the countdown running rather than restarting it.
 */
using UnityEngine;

/// <summary>
/// Fires while the FlameBehaviour1 on the same object reports firing. Bullet speed comes from the
/// distance band that it last stored.
/// </summary>
public class FLAMESHOOT1 : MonoBehaviour
{
    public float speed;
    public GameObject Muzzle;
    public Rigidbody bullet;
    public GameObject player;
    public GameObject point;
    /// <summary>
    /// Seconds left before the next shot. It only falls in frames where a band matches and isfiring
    /// is true, so the countdown pauses otherwise.
    /// </summary>
    public float timer;
    FlameBehaviour1 soldier;

    // Use this for initialization
    void Start()
    {
        // The first shot comes after 2 seconds of firing. Each shot then resets timer to 1, so
        // later shots come once per second.
        timer = 2.0f;
        // Looked up once. Update reads it every frame, so a FlameBehaviour1 must sit on the same
        // object.
        soldier = GetComponent<FlameBehaviour1>();
        // Every band overwrites speed before it fires, so this 50 never reaches a bullet.
        speed = 50;
    }

    // Update is called once per frame
    void Update()
    {

        // Upper edge 90 matches FlameBehaviour1 setting isfiring when distance4 <= 90. A player 80
        // units away gives bullets 75 units per second.
        if (soldier.isfiring && soldier.distance4 > 70 && soldier.distance4 <= 90)
        {
            speed = 75;
            timer -= Time.deltaTime;
            if (timer <= 0.0f)
            {
                Rigidbody instantiatedProjectile = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
                // Local +Z is turned into world space, so the bullet flies the way this object
                // faces at the chosen speed.
                instantiatedProjectile.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
                Instantiate(Muzzle, point.transform.position, transform.rotation);
                timer = 1.0f;
            }

        }

        if (soldier.distance4 > 60 && soldier.distance4 <= 70 && soldier.isfiring)
        {
            speed = 55;
            timer -= Time.deltaTime;
            if (timer <= 0.0f)
            {
                Rigidbody instantiatedProjectile = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
                instantiatedProjectile.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
                Instantiate(Muzzle, point.transform.position, transform.rotation);
                timer = 1.0f;
            }

        }

        // Both 40 and 60 fall in this band, because the band above excludes 60 and the band below
        // excludes 40.
        if (soldier.distance4 >= 40 && soldier.distance4 <= 60 && soldier.isfiring)
        {
            speed = 48;
            timer -= Time.deltaTime;
            if (timer <= 0.0f)
            {
                Rigidbody instantiatedProjectile = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
                instantiatedProjectile.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
                Instantiate(Muzzle, point.transform.position, transform.rotation);
                timer = 1.0f;
            }

        }

        if (soldier.distance4 > 25 && soldier.distance4 < 40 && soldier.isfiring)
        {
            speed = 25;
            timer -= Time.deltaTime;
            if (timer <= 0.0f)
            {
                Rigidbody instantiatedProjectile = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
                instantiatedProjectile.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
                Instantiate(Muzzle, point.transform.position, transform.rotation);
                timer = 1.0f;
            }

        }

        // A distance of exactly 0 matches no band, so nothing fires then.
        if (soldier.distance4 > 0 && soldier.distance4 <= 25 && soldier.isfiring)
        {
            speed = 10;
            timer -= Time.deltaTime;
            if (timer <= 0.0f)
            {
                Rigidbody instantiatedProjectile = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
                instantiatedProjectile.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
                Instantiate(Muzzle, point.transform.position, transform.rotation);
                timer = 1.0f;
            }
        }

    }//Update


}//class FLAMESHOOT1
