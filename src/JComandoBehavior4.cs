/*
 * Follows the same patrol, fire and die cycle as FlameBehaviour1, with an 80-unit trigger and a
 * 1.5-second removal delay. distance4 and isfiring are static, so every instance writes the same
 * two shared values.
 */
using UnityEngine;

public class JComandoBehavior4 : MonoBehaviour
{
    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    
    public float distance3;
    /// <summary>
    /// Shared by all instances. Readers see whatever the last instance to run Update this frame
    /// wrote.
    /// </summary>
    public static float distance4;
    public GameObject player;
    public float distance1;
    public float distance2;
    public float firstshoot;
    /// <summary>
    /// Shared by all instances, and any instance's Start resets it to false for everyone.
    /// </summary>
    public static bool isfiring; //Fire!Fire!Stop!5/7/2012
    public float speed;
    public float runspeed;
    public int movepoint;
    public bool togglegamescore;
    public GameObject scorer;

    // Use this for initialization
    void Start()
    {
        player = GameObject.Find("Player");

        

        firstshoot = 0;
        movepoint = 1;
        speed = 3;
        togglegamescore = true;
        isfiring = false; //Fire!Fire!Stop!5/7/2012
        runspeed = 8;
    }//end of Start

    void HitByBullet()
    {
        firstshoot++;
        Debug.Log("Firstshhot is add");
    }


    // Update is called once per frame
    void Update()
    {
        distance1 = Vector3.Distance(transform.position, point1.transform.position);
        distance2 = Vector3.Distance(transform.position, point2.transform.position);
        distance3 = Vector3.Distance(transform.position, point3.transform.position);
        distance4 = Vector3.Distance(transform.position, player.transform.position);

        // The target cycles 1→2→3→1 on coming within 6 units. When within 6 of two points, the
        // later check wins.
        if (distance1 < 6)
            movepoint = 2;
        if (distance2 < 6)
            movepoint = 3;
        if (distance3 < 6)
            movepoint = 1;
        

        // This patrol branch does not touch isfiring, so a true value from an earlier frame
        // carries over while walking.
        if (firstshoot == 0 && distance4 > 80)
        {
            if (movepoint == 1)
            {
                animation.Play("Walking");

                transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
                transform.LookAt(point1.transform.position);
            }

            if (movepoint == 2)
            {
                animation.Play("Walking");

                transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime);
                transform.LookAt(point2.transform.position);
            }

            if (movepoint == 3)
            {
                animation.Play("Walking");

                transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
                transform.LookAt(point3.transform.position);
            }

        }//end firstshoot=0

        // At exactly 80 the soldier fires rather than walks.
        if (firstshoot == 0 && distance4 <= 80)
        {
            isfiring = true; //Fire!Fire!Stop!5/7/2012
            transform.LookAt(player.transform.position);
            animation.Play("Fire_standing");
        }

        if (firstshoot >= 1)
        {
            isfiring = false; //Fire!Fire!Stop!5/7/2012
        
            animation.Play("Daying_on_belt");
            // The delay is shorter than FlameBehaviour1's 2 seconds. This branch still repeats
            // every frame until then.
            Destroy(gameObject, 1.5f);
            // Keeps the award to one 100 and one count despite the repeated frames.
            if (togglegamescore)
            {
                
                Debug.Log("Score is increased");
                scorer.GetComponent <score>().GameScore += 100;
                scorer.GetComponent <score>().count++;
                togglegamescore = false;
            }
        }


    }//end of Update


}//end of Class
