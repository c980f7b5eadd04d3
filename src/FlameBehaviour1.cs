/*
 * A soldier walks a loop of three points until the player comes within 90 units. It then stops,
 * faces the player and plays the fire animation with isfiring true, which FLAMESHOOT1 reads. After
 * one HitByBullet it plays the death animation, is removed 2 seconds later and adds score once.
 */
using UnityEngine;

public class FlameBehaviour1 : MonoBehaviour
{
    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    
    public float distance3;
    /// <summary>
    /// Distance to the player, read by the FLAMESHOOT1 on the same object.
    /// </summary>
    public float distance4;
    public GameObject player;
    public float distance1;
    public float distance2;
    /// <summary>
    /// Hit counter. 0 means alive, and any value of 1 or more selects the dying branch.
    /// </summary>
    public float firstshoot;
    public bool isfiring;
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
        isfiring = false;
        runspeed = 8;
    }//end of Start

    /// <summary>
    /// One call is enough to move Update into the dying branch on the next frame.
    /// </summary>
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

        // The target cycles 1→2→3→1 on coming within 6 units of the current point. For example,
        // distance1 of 5 sets movepoint 2, and the soldier heads for point2. The checks run in
        // order, so if the soldier is within 6 of two points, the later check wins.
        if (distance1 < 6)
            movepoint = 2;
        if (distance2 < 6)
            movepoint = 3;
        if (distance3 < 6)
            movepoint = 1;


        // The three branches exclude one another through firstshoot and the 90 threshold, so
        // exactly one state runs each frame.
        if (firstshoot == 0 && distance4 > 90)
        {
            isfiring = false;
            if (movepoint == 1)
            {
                animation.Play("MFT_Cautious_walkOrFireStright");

                transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
                transform.LookAt(point1.transform.position);
            }

            if (movepoint == 2)
            {
                animation.Play("MFT_Cautious_walkOrFireStright");

                transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime);
                transform.LookAt(point2.transform.position);
            }

            if (movepoint == 3)
            {
                animation.Play("MFT_Cautious_walkOrFireStright");

                transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
                transform.LookAt(point3.transform.position);
            }

        }//end firstshoot=0

        // At exactly 90 the soldier fires rather than walks.
        if (firstshoot == 0 && distance4 <= 90)
        {
            isfiring = true;
            transform.LookAt(player.transform.position);
            animation.Play("MFT_Fire_standing");
        }

        if (firstshoot >= 1)
        {
            isfiring = false;
        
            animation.Play("MFT_Daying_on_belt");
            // This branch repeats every frame until removal, so togglegamescore limits the award
            // to one 100 and one count.
            Destroy(gameObject, 2.0f);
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
