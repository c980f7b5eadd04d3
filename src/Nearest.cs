/*
 * Each frame, measures the distance from this object to up to ten scene objects and publishes each
 * as a static float. The objects are looked up by name once at Start, so objects created later are
 * never tracked. If an object is missing, its distance keeps its previous value, which is zero if
 * it was never set. The distances are static, so every instance writes the same fields and the
 * last one to update wins.
 */
using UnityEngine;
 
public class Nearest : MonoBehaviour
{
	/// <summary>
	/// Roof1 to Roof7 and ground1 are stored in wp1 to wp8, in that order.
	/// </summary>
	private GameObject wp1;
	private GameObject wp2;
	private GameObject wp3;
	private GameObject wp4;
	private GameObject wp5;
	private GameObject wp6;
	private GameObject wp7;
	private GameObject wp8;
	/// <summary>
	/// idle1 and idle2 feed dis9 and dis10.
	/// </summary>
	private GameObject id1;
	private GameObject id2;
	/// <summary>
	/// Static, so readers elsewhere need no reference to this component; each value is a
	/// world-space distance in scene units.
	/// </summary>
	public static float dis1;
	public static float dis2;
	public static float dis3;
	public static float dis4;
	public static float dis5;
	public static float dis6;
	public static float dis7;
	public static float dis8;
	public static float dis9;
	public static float dis10;
	
    void Start()
    {


     if (GameObject.Find("Roof1")!=null)	
	 {
		wp1 = GameObject.Find("Roof1");
	 }
	
	 if (GameObject.Find("Roof2")!=null)	
	 {
		wp2 = GameObject.Find("Roof2");
	 }
	 
	 if (GameObject.Find("Roof3")!=null)	
	 {
		wp3 = GameObject.Find("Roof3");
	 }

	if (GameObject.Find("Roof4")!=null)	
	 {
		wp4 = GameObject.Find("Roof4");
	 }
	if (GameObject.Find("Roof5")!=null)	
	 {
		wp5 = GameObject.Find("Roof5");
	 }
	if (GameObject.Find("Roof6")!=null)	
	 {
		wp6 = GameObject.Find("Roof6");
	 }	
	if (GameObject.Find("Roof7")!=null)	
	 {
		wp7 = GameObject.Find("Roof7");
	 }
	if (GameObject.Find("ground1")!=null)	
	 {
		wp8 = GameObject.Find("ground1");
	 }
	if (GameObject.Find("idle1")!=null)	
	 {
		id1 = GameObject.Find("idle1");
	 }
	if (GameObject.Find("idle2")!=null)	
	 {
		id2 = GameObject.Find("idle2");
	 }					 
		 

		// Computed here as well as in Update, so the fields already hold real values before the
		// first Update runs.
		if (wp1 != null) 
		{
			dis1 = Vector3.Distance (transform.position, wp1.transform.position);
		}

		if (wp2 != null) 
		{
			dis2 = Vector3.Distance (transform.position, wp2.transform.position);
		}

		if (wp3 != null) 
		{
			dis3 = Vector3.Distance (transform.position, wp3.transform.position);
		}

		if (wp4 != null) 
		{
			dis4 = Vector3.Distance (transform.position, wp4.transform.position);
		}

		if (wp5 != null) 
		{
			dis5 = Vector3.Distance (transform.position, wp5.transform.position);
		}

		if (wp6 != null) 
		{
			dis6 = Vector3.Distance (transform.position, wp6.transform.position);
		}

		if (wp7 != null) 
		{
			dis7 = Vector3.Distance (transform.position, wp7.transform.position);
		}

		if (wp8 != null) 
		{
			dis8 = Vector3.Distance (transform.position, wp8.transform.position);
		}

		if (id1 != null) 
		{
			dis9 = Vector3.Distance (transform.position, id1.transform.position);
		}

		if (id2 != null) 
		{
			dis10 = Vector3.Distance (transform.position, id2.transform.position);
		}

    }

    // Update is called once per frame
    void Update()
    {


		// Recomputed every frame because this object or the targets may move. A destroyed target
		// compares equal to null under Unity's overloaded operator and is skipped.
		if (wp1 != null) 
		{
			dis1 = Vector3.Distance (transform.position, wp1.transform.position);
		}

		if (wp2 != null) 
		{
			dis2 = Vector3.Distance (transform.position, wp2.transform.position);
		}

		if (wp3 != null) 
		{
			dis3 = Vector3.Distance (transform.position, wp3.transform.position);
		}

		if (wp4 != null) 
		{
			dis4 = Vector3.Distance (transform.position, wp4.transform.position);
		}

		if (wp5 != null) 
		{
			dis5 = Vector3.Distance (transform.position, wp5.transform.position);
		}

		if (wp6 != null) 
		{
			dis6 = Vector3.Distance (transform.position, wp6.transform.position);
		}

		if (wp7 != null) 
		{
			dis7 = Vector3.Distance (transform.position, wp7.transform.position);
		}

		if (wp8 != null) 
		{
			dis8 = Vector3.Distance (transform.position, wp8.transform.position);
		}
		if (id1 != null) 
		{
			dis9 = Vector3.Distance (transform.position, id1.transform.position);
		}
		if (id2 != null) 
		{
			dis10 = Vector3.Distance (transform.position, id2.transform.position);
		}

	
	}
}
