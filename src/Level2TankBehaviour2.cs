using UnityEngine;

/// <summary>
/// Tank that always faces the player, fires within 60 units, and is destroyed on the fifteenth hit.
/// </summary>
public class Level2TankBehaviour2 : MonoBehaviour
{


    public GameObject player;
    /// <summary>
    /// Static, so all tanks of this type share one distance and one firing flag.
    /// </summary>
    public static float distance1;
    public float firstshoot;

    public GameObject bullet;
    public static bool isfiring1;
    public float speed;
    public int movepoint;
    public bool togglegamescore;
    public GameObject scorer;
    public GameObject point;
    public GameObject Muzzle;
    public GameObject point1;
    public float spee;

    // Use this for initialization
    void Start()
    {
        player = GameObject.Find("Player");



        firstshoot = 0;
        movepoint = 1;
        scorer = GameObject.Find("Score");
        isfiring1 = false;
        togglegamescore = true;
        spee = 1f;


    }//end of Start

    void HitByBullet()
    {
        firstshoot++;
        // Every hit also spawns Muzzle at point1.
        Instantiate (Muzzle, point1.transform.position, transform.rotation);
        Debug.Log("Firstshhot is add");
    }


    // Update is called once per frame
    void Update()
    {
        distance1 = Vector3.Distance(transform.position, player.transform.position);

        if (firstshoot == 0 && distance1 > 60)
        {
            isfiring1 = false;
            transform.LookAt(player.transform.position);

        }//end firstshoot=0

        if (firstshoot == 0 && distance1 <= 60)
        {
            isfiring1 = true;
            transform.LookAt(player.transform.position);
        }

        // After the first hit it keeps firing at any distance until it has taken 15 hits.
        if (firstshoot > 0 && firstshoot <= 14)
        {
            isfiring1 = true;
            transform.LookAt(player.transform.position);
        }

        if (firstshoot >= 15)
        {
            isfiring1 = false;
            Destroy(gameObject, 2.0f);
            // Runs every frame during the 2 seconds before removal. The flag keeps the explosion
            // and the score to one: a single award of 100 and one count.
            if (togglegamescore)
            {
                Instantiate(bullet, point.transform.position, transform.rotation);
                scorer.GetComponent<score>().GameScore += 100;
                scorer.GetComponent<score>().count++;
                togglegamescore = false;
            }
        }


    }//end of Update


}//end of Class
