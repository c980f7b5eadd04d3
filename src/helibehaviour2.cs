/*
 * Flies a second helicopter type with helibehaviour1's waypoint, hit and score scheme, but at
 * speed 5 and over different scene groups. In scenes 1, 2, 8, 11 and 12 it patrols point1, point2,
 * point3, point5 until the first hit, then goes to point4 to face the player. In scenes 3, 4 and 5
 * the same logic runs only after a 7-second wait, and in scenes 6 and 7 it only flies to point1.
 * HitByBullet counts hits in firstshoot, and 12 hits land the helicopter, add score once and
 * destroy it after 2 seconds.
 */
using UnityEngine;

public class helibehaviour2 : MonoBehaviour {

    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    public GameObject point4;
    public GameObject point5;

    public GameObject pointt;

    public float distance3;
    /// <summary>
    /// These fields are static and shared by every helibehaviour2 instance, separate from
    /// helibehaviour1's fields of the same name; the last instance updated in a frame sets the
    /// value.
    /// </summary>
    public static float distance4;
    public GameObject player;
    public float distance1;
    public float distance2;
    public float distance5;
    public static float distance6;

    public float firstshoot;
    /// <summary>
    /// This flag is static: any instance in its attack hold sets it, and any instance that reaches
    /// 12 hits clears it.
    /// </summary>
    public static bool isfiring1;
    public float speed;
    private float speed1;

    public int movepoint;
    public bool togglegamescore;

    public GameObject scorer;

    // Use this for initialization
    void Start()
    {
        speed = 5.0f;
        player = GameObject.Find("Player");
        firstshoot = 0;
        movepoint = 1;

        // The object is found by name, so in a scene with no object named "Score", scorer stays
        // null.
        scorer = GameObject.Find("Score");

        isfiring1 = false;

        // Sets the seconds before this script acts in scenes 3, 4 and 5; it counts down only in
        // those scenes.
        timessss = 7;
        togglegamescore = true;

        // This is the Lerp factor scale: at 60 fps, 14 times 0.0167 gives about 0.23.
        speed1 = 14.0f;
    }

    public GameObject bullet;
    public GameObject bullet1;
    public GameObject point;

    /// <summary>
    /// Increments the hit count and spawns bullet at point; Update reads firstshoot to choose
    /// patrol, attack or landing.
    /// </summary>
    void HitByBullet()
    {

        firstshoot++;
        Instantiate(bullet, point.transform.position, transform.rotation);

    }
    public float timessss;

    // Update is called once per frame
    void Update()
    {


        // In scene indices 12, 1, 2, 8 and 11 the helicopter patrols until the first hit.
        if (Application.loadedLevel == 12 || Application.loadedLevel == 1 || Application.loadedLevel == 2 || Application.loadedLevel == 8 || Application.loadedLevel == 11)
        {

            distance1 = Vector3.Distance(transform.position, point1.transform.position);
            distance2 = Vector3.Distance(transform.position, point2.transform.position);
            distance3 = Vector3.Distance(transform.position, point3.transform.position);
            distance4 = Vector3.Distance(transform.position, point4.transform.position);
            distance5 = Vector3.Distance(transform.position, point5.transform.position);
            distance6 = Vector3.Distance(transform.position, player.transform.position);


            // These checks run in order without else, so the last point within 3 units decides
            // movepoint. Between points movepoint keeps its value and the helicopter holds its
            // course.
            if (distance1 < 3)
            {
                movepoint = 2;
            }

            if (distance2 < 3)
            {
                movepoint = 3;
            }

            if (distance3 < 3)
            {
                movepoint = 4;
            }
            if (distance5 < 3)
            {
                movepoint = 1;
            }

            // During patrol the helicopter turns only by LookAt, with no blending toward a
            // waypoint's own rotation.
            if (firstshoot == 0)
            {
                if (movepoint == 1)
                {
                    animation.Play("Roatation+ Wheels");
                    transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
                    transform.LookAt(point1.transform.position);

                }
                if (movepoint == 2)
                {
                    animation.Play("Roatation+ Wheels");
                    transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime);
                    transform.LookAt(point2.transform.position);
                }
                if (movepoint == 3)
                {
                    animation.Play("Roatation+ Wheels");
                    transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
                    transform.LookAt(point3.transform.position);

                }
                if (movepoint == 4)
                {
                    animation.Play("Roatation+ Wheels");
                    // Step 4 heads for point5, and arriving there resets movepoint to 1.
                    transform.position = Vector3.MoveTowards(transform.position, point5.transform.position, speed * Time.deltaTime);
                    transform.LookAt(point5.transform.position);
                }


            }
            else if (firstshoot >= 1 && firstshoot <= 12)
            {
                // The upper bound is inclusive, so at exactly 12 hits this branch and the landing
                // branch below both run in the same frame.
                if (distance4 > 10)
                {
                    animation.Play("Roatation+ Wheels");
                    transform.rotation = Quaternion.Lerp(transform.rotation, point4.transform.rotation, speed1 * Time.deltaTime);
                    transform.position = Vector3.MoveTowards(transform.position, point4.transform.position, speed * Time.deltaTime);
                    transform.LookAt(point4.transform.position);

                }
                if (distance4 <= 10)
                {

                    animation.Play("Roatation+ Wheels");
                    // Once within 10 units of point4, the helicopter stops moving and only turns
                    // toward the player while flagging fire.
                    isfiring1 = true;
                    transform.rotation = Quaternion.Lerp(transform.rotation, player.transform.rotation, speed1 * Time.deltaTime);
                    transform.LookAt(player.transform.position);
                }
            }
            // This branch runs every frame from the 12th hit until destruction, and
            // togglegamescore keeps the bullet1 spawn and the 100-point award to one.
            if (firstshoot >= 12)
            {
                isfiring1 = false;

                animation.Play("Land Gear DOWN");
                Destroy(gameObject, 2);

                if (togglegamescore == true)
                {
                    Instantiate(bullet1, point.transform.position, transform.rotation);
                    Debug.Log("Score is increased");
                    // Adds to GameScore and count on the score component of the object found by
                    // name in Start.
                    scorer.GetComponent<score>().GameScore += 100;
                    scorer.GetComponent<score>().count += 1;
                    togglegamescore = false;
                }
            }
        }

        // Scene indices 3, 4 and 5 run the same logic, gated by the timessss countdown.
        if (Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5)
        {

            distance1 = Vector3.Distance(transform.position, point1.transform.position);
            distance2 = Vector3.Distance(transform.position, point2.transform.position);
            distance3 = Vector3.Distance(transform.position, point3.transform.position);
            distance4 = Vector3.Distance(transform.position, point4.transform.position);
            distance5 = Vector3.Distance(transform.position, point5.transform.position);
            distance6 = Vector3.Distance(transform.position, player.transform.position);

            // Starting from 7 at 60 fps, the countdown reaches 0 after about 420 frames. Until
            // then this script neither moves the helicopter nor records its waypoint arrivals.
            timessss -= Time.deltaTime;
            if (timessss <= 0)
            {
                if (distance1 < 3)
                {
                    movepoint = 2;
                }

                if (distance2 < 3)
                {
                    movepoint = 3;
                }

                if (distance3 < 3)
                {
                    movepoint = 4;
                }
                if (distance5 < 3)
                {
                    movepoint = 1;
                }

                // Hits during the wait are still counted by HitByBullet, so when the wait ends the
                // helicopter can go straight to the attack or the landing.
                if (firstshoot == 0)
                {
                    if (movepoint == 1)
                    {
                        animation.Play("Roatation+ Wheels");
                        transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
                        transform.LookAt(point1.transform.position);

                    }
                    if (movepoint == 2)
                    {
                        animation.Play("Roatation+ Wheels");
                        transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime);
                        transform.LookAt(point2.transform.position);
                    }
                    if (movepoint == 3)
                    {
                        animation.Play("Roatation+ Wheels");
                        transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
                        transform.LookAt(point3.transform.position);

                    }
                    if (movepoint == 4)
                    {
                        animation.Play("Roatation+ Wheels");
                        transform.position = Vector3.MoveTowards(transform.position, point5.transform.position, speed * Time.deltaTime);
                        transform.LookAt(point5.transform.position);
                    }


                }
                else if (firstshoot >= 1 && firstshoot <= 12)
                {
                    if (distance4 > 10)
                    {
                        animation.Play("Roatation+ Wheels");
                        transform.rotation = Quaternion.Lerp(transform.rotation, point4.transform.rotation, speed1 * Time.deltaTime);
                        transform.position = Vector3.MoveTowards(transform.position, point4.transform.position, speed * Time.deltaTime);
                        transform.LookAt(point4.transform.position);

                    }
                    if (distance4 <= 10)
                    {

                        animation.Play("Roatation+ Wheels");
                        isfiring1 = true;
                        transform.rotation = Quaternion.Lerp(transform.rotation, player.transform.rotation, speed1 * Time.deltaTime);
                        transform.LookAt(player.transform.position);
                    }
                }
                if (firstshoot >= 12)
                {
                    isfiring1 = false;

                    animation.Play("Land Gear DOWN");
                    Destroy(gameObject, 2);

                    if (togglegamescore == true)
                    {
                        Instantiate(bullet1, point.transform.position, transform.rotation);
                        Debug.Log("Score is increased");
                        scorer.GetComponent<score>().GameScore += 100;
                        scorer.GetComponent<score>().count += 1;
                        togglegamescore = false;
                    }
                }


            }
        }

        // In scene indices 6 and 7 only point1 is measured. After the helicopter comes within 3
        // units, movepoint becomes 2, and since no branch handles 2, this script stops moving it
        // there.
        if (Application.loadedLevel == 6 || Application.loadedLevel == 7)
        {

            distance1 = Vector3.Distance(transform.position, point1.transform.position);

            if (distance1 < 3)
            {
                movepoint = 2;
            }

            if (movepoint == 1)
            {
                animation.Play("Roatation+ Wheels");
                transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
                transform.LookAt(point1.transform.position);

            }
        }
    }
}
