/*
 * Drives the equipment shop screen. PlayerPrefs hold the state that lasts: per-item equip and
 * purchased flags, and the TotalExperience balance that serves as currency. weaponNum (1 to 4)
 * selects the rifle, shotgun, pistol or grenade. Update turns this object toward that weapon's
 * model, and OnGUI draws the details, prices and buttons. Buying deducts the price from
 * TotalExperience and sets both flags. At the end of every OnGUI pass the private equip flags are
 * written back to PlayerPrefs, so the fields and the stored keys stay in step.
 */
using System;
using UnityEngine;
using RAIN.Navigation.Graph;

public class EquipScript : MonoBehaviour 
{	
	public GUIStyle GridBack;		
	public Rect GridBackR;	
						
	public GUIStyle WDesc;			
	public Rect WDescR;		
						
	public GUIStyle XP;			
	public Rect XPR;	
						
	public GUIStyle Price;			
	public Rect PriceR;		
						
	public GUIStyle Next;			
	public Rect NextR;	
						
	public GUIStyle Previous;		
	public Rect PreviousR;	
	
	public GUIStyle Scope;			
	public Rect ScopeR;					
						
	public GUIStyle EqScope;		
	public Rect EqScopeR;
	
	public GUIStyle EqShot;		
	public Rect EqShotR;
		
	public GUIStyle EqGrenade;		
	public Rect EqGrenadeR;
	
	public GUIStyle EqPistol;		
	public Rect EqPistolR;	
	
	public GUIStyle Grid1;			
	public Rect Grid1R;		
						
	public GUIStyle Grid2;			
	public Rect Grid2R;		
						
	public GUIStyle Grid3;			
	public Rect Grid3R;		
						
	public GUIStyle Grid4;			
	public Rect Grid4R;		
						
	public GUIStyle Back;			
	public Rect BackR;
	
	private bool apply;
	private bool equip;
	private bool equipShot;
	private bool equipGrenade;
	private bool equipPistol;
	
	private string scopeApp;
	private int count;
	
	public int weaponNum;
	
	private int ScopePrice;
	private int ShotPrice;
	private int PistolPrice;
	private int GrenadePrice;
	
    /// <summary>
    /// Reference resolution that every Rect above is laid out in; OnGUI scales it to the real
    /// screen, e.g. 1920x1080 gives rx = 1.5 and ry = 1.35.
    /// </summary>
    private float native_width = 1280; 
    private float native_height = 800; 
	
	private string M4Description = "Weapon: M4-A1 Rifle\n\n" +
									"Range = 300m\n"		   +
									"Accuracy = 95 / 100\n"    +	
									"Damage = 40\n"     	   +
									"Scope Capability = Yes (Price = 1000)\n";
	
	private string ShotDescription = "Weapon: Shot Gun\n\n" +
									 "Range = 50m\n"		   +
									 "Accuracy = 50 / 100\n"    +	
									 "Damage = 100\n"     	   +
									 "Price = 2000\n"	  		 +
									 "Scope Capability = No\n";
							  
	private string PistolDescription = "Weapon: 9MM Pistol\n\n" +
									   "Range = 100m\n"		   +
									   "Accuracy = 90 / 100\n"    +	
									   "Damage = 40\n"     	   +
									   "Price = 500\n"	   	   +
									   "Scope Capability = No\n";
									  
	/// <summary>
	/// Unlike the other descriptions this text lists no price; GrenadePrice is shown in a separate
	/// price box instead.
	/// </summary>
	private string GrenadeDescription = "Weapon: Frag Grenade\n\n" +
									    "Range = 100m\n"		   +
									    "Damage = 500\n";
    
    private Vector3 targetPosition;
	private Quaternion _lookRotation;
	private Vector3 _direction;
	public float RotationSpeed;

    void Start()
    {	
    	// Price Init.
		ScopePrice  = 1000;
		ShotPrice	= 2000;
		PistolPrice = 500;
		GrenadePrice = 1500;
		
		count = 1;
		scopeApp = "Apply Scope";
		apply = false;
		
    	// GetInt returns 0 for a missing key, so a first run starts with nothing equipped; for the
    	// other items any value but 1 counts as unequipped.
    	if(PlayerPrefs.GetInt("ScopeEquip") == 0)
    		equip = false;
		
    	if(PlayerPrefs.GetInt("ScopeEquip") == 1)
    		equip = true;
		
    	if(PlayerPrefs.GetInt("ShotEquip") != 1)
    		equipShot = false;
	
    	if(PlayerPrefs.GetInt("ShotEquip") == 1)
    		equipShot = true;
		
    	if(PlayerPrefs.GetInt("PistolEquip") != 1)
    		equipPistol = false;
		
    	if(PlayerPrefs.GetInt("PistolEquip") == 1)
    		equipPistol = true;
		
    	if(PlayerPrefs.GetInt("GrenadeEquip") != 1)
    		equipGrenade = false;
	
    	if(PlayerPrefs.GetInt("GrenadeEquip") == 1)
    		equipGrenade = true;
		
		//4 Weapons
		weaponNum = 1;
		// Set in Start, so it replaces any value typed in the inspector.
		RotationSpeed = 2;
    }
	
	void Update()
	{
		// Each block looks up the model by name every frame and slerps by Time.deltaTime *
		// RotationSpeed of the remaining angle, e.g. about 2/60 ≈ 0.033 per frame at 60 fps, which
		// eases the turn in; the named model must exist in the scene.
		if(weaponNum == 1)
		{
			targetPosition = GameObject.Find("M4A1 Sopmod").transform.position;
		
			_direction = (targetPosition - transform.position).normalized;
		
			_lookRotation = Quaternion.LookRotation(_direction);
			transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * RotationSpeed);
		}
		
		if(weaponNum == 2)
		{
			targetPosition = GameObject.Find("Shotgun").transform.position;
		
			_direction = (targetPosition - transform.position).normalized;
		
			_lookRotation = Quaternion.LookRotation(_direction);
			transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * RotationSpeed);
		}
		
		if(weaponNum == 3)
		{
			targetPosition = GameObject.Find("Pistol").transform.position;
		
			_direction = (targetPosition - transform.position).normalized;
		
			_lookRotation = Quaternion.LookRotation(_direction);
			transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * RotationSpeed);
		}
		
		if(weaponNum == 4)
		{
			targetPosition = GameObject.Find("DM51A1").transform.position;
		
			_direction = (targetPosition - transform.position).normalized;
		
			_lookRotation = Quaternion.LookRotation(_direction);
			transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * RotationSpeed);
		}
	}

	
	void OnGUI()	
    {
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1)); 
		
		
		// The order matters: equip is cleared whenever ScopeEquip is 0, and it is set only if
		// apply was already true before this pass; apply is then forced true while ScopeEquip is
		// 1, so a stored scope is shown as applied.
		if (PlayerPrefs.GetInt("ScopeEquip") == 0)
		{
			equip = false;
		}
		if (PlayerPrefs.GetInt("ScopeEquip") == 1 && apply == true)
		{
			equip = true;
		}
		
		if (PlayerPrefs.GetInt("ScopeEquip") == 1)
		{
			apply = true;
		}
		
		GUI.Box(GridBackR, "Equiped Weapons", GridBack);
		
		GUI.Box(XPR, "XP: " + PlayerPrefs.GetInt("TotalExperience") + "", XP);
		
		// Next and Previous wrap 4→1 and 1→4, which keeps weaponNum within 1 to 4 because Start
		// sets it to 1.
		if(GUI.Button(NextR, "Next", Next))
		{
			if(weaponNum == 4)
				weaponNum = 1;
			
			else
				weaponNum++;
		}
		
		if(GUI.Button(PreviousR, "Previous", Previous))
		{
			if(weaponNum == 1)
				weaponNum = 4;
			
			else
				weaponNum--;
		}
		
		
		if(weaponNum == 1)
		{
			if(equip == false)
			{
				// Pressing the button resets count to 1 so that the block below runs once for the
				// new state.
				if(GUI.Button(ScopeR, scopeApp, Scope))
				{
					count = 1;
					apply = !apply;
				}
			}
		}
		
		// count works as a one-shot latch: with apply true it moves from 1 to 2 after playing the
		// animation, so later OnGUI calls don't restart it until the button sets count back to 1.
		if(apply == true && count == 1)
		{
			GameObject.Find("M4A1 Sopmod").animation.Play("DisplayAnim");
			scopeApp = "Remove Scope";
			count = 2;
			Debug.Log("1212");
		}
		
		// Runs on every OnGUI call whatever weapon is selected: it shows the iron sight, hides the
		// ACOG child of "M4A1 Sopmod" and resets the button label.
		if(apply == false)
		{
			GameObject.Find("M4A1 Sopmod").transform.FindChild("M4A1_Sopmod_Iron_Sight").gameObject.SetActive(true);
			GameObject.Find("M4A1 Sopmod").transform.FindChild("ACOG Sight").gameObject.SetActive(false);
			scopeApp = "Apply Scope";
		}
		
		// Pressing Remove Scope stores ScopeEquip 0 and flips apply; the sync block at the top
		// then clears equip on the next pass.
		if(apply == true && equip == true && weaponNum == 1)
		{
			GUI.Box(WDescR, "Weapon Desciption\n\n\n" + M4Description, WDesc);
		
			if(PlayerPrefs.GetInt("ScopePurchased") != 1)
			{
				if(GUI.Button(EqScopeR, "Remove Scope", EqScope))
				{ 
					PlayerPrefs.SetInt("ScopeEquip",0);
					apply = !apply;
				}
			}
		}
		
		if(equip == false && weaponNum == 1)
		{
			GUI.Box(WDescR, "Weapon Desciption\n\n\n" + M4Description, WDesc);
			
			// The purchase path needs an unequipped scope, apply true and at least 1000 XP. Trace:
			// 1200 XP leaves 200 stored, with ScopeEquip and ScopePurchased both set to 1.
			if(PlayerPrefs.GetInt("ScopeEquip") == 0 && apply == true)
			{		
				if(PlayerPrefs.GetInt("ScopePurchased") != 1)
					GUI.Box(PriceR, "Scope Price: " + ScopePrice + "", Price);
								
				if(PlayerPrefs.GetInt("TotalExperience") >= ScopePrice && PlayerPrefs.GetInt("ScopePurchased") != 1)
				{
					if(GUI.Button(EqScopeR, "Equip Scope", EqScope))
					{  	
						PlayerPrefs.SetInt("ScopeEquip",1);
						PlayerPrefs.SetInt("ScopePurchased",1);
		
						int temp = PlayerPrefs.GetInt("TotalExperience");
						temp -= ScopePrice;
						PlayerPrefs.SetInt("TotalExperience", temp);
					}
				}
			}
		}
		
		if(weaponNum == 2)
		{
			GUI.Box(WDescR, "Weapon Desciption\n\n\n" + ShotDescription, WDesc);
			
			// The shotgun is offered only while it is unequipped and unpurchased; buying it takes
			// 2000 XP and sets equipShot at once, so its tile appears in the same pass.
			if(equipShot == false && PlayerPrefs.GetInt("ShotEquip") != 1 && PlayerPrefs.GetInt("ShotPurchased") != 1)
			{
				GUI.Box(PriceR, "Price: " + ShotPrice + "", Price);
				
				if(PlayerPrefs.GetInt("TotalExperience") >= ShotPrice)
				{
					if(GUI.Button(EqShotR, "Equip", EqShot))
					{	
						equipShot = true;
						PlayerPrefs.SetInt("ShotEquip",1);
						PlayerPrefs.SetInt("ShotPurchased",1);
						
						int temp = PlayerPrefs.GetInt("TotalExperience");
						temp -= ShotPrice;
						PlayerPrefs.SetInt("TotalExperience", temp);
					}
				}
			}
			
			if(equipShot == true && PlayerPrefs.GetInt("ShotEquip") == 1 && PlayerPrefs.GetInt("ShotPurchased") != 1)
			{
				if(GUI.Button(EqShotR, "Unequip", EqShot))
				{	
					equipShot = false;	
				}
			}
		}
		
		if(weaponNum == 3)
		{
			GUI.Box(WDescR, "Weapon Desciption\n\n\n" + PistolDescription, WDesc);
			
			// The pistol follows the shotgun's rules at a price of 500, e.g. 700 XP becomes 200.
			if(equipPistol == false && PlayerPrefs.GetInt("PistolEquip") != 1 && PlayerPrefs.GetInt("PistolPurchased") != 1)
			{
				GUI.Box(PriceR, "Price: " + PistolPrice + "", Price);
				
				if(PlayerPrefs.GetInt("TotalExperience") >= PistolPrice)
				{
					if(GUI.Button(EqPistolR, "Equip", EqPistol))
					{	
						equipPistol = true;
						PlayerPrefs.SetInt("PistolEquip",1);
						PlayerPrefs.SetInt("PistolPurchased",1);
						
						int temp = PlayerPrefs.GetInt("TotalExperience");
						temp -= PistolPrice;
						PlayerPrefs.SetInt("TotalExperience", temp);
					}
				}
			}
			
			if(equipPistol == true && PlayerPrefs.GetInt("PistolEquip") == 1 && PlayerPrefs.GetInt("PistolPurchased") != 1)
			{
				if(GUI.Button(EqPistolR, "Unequip", EqPistol))
				{	
					equipPistol = false;	
				}
			}
		}
		
		if(weaponNum == 4)
		{
			GUI.Box(WDescR, "Weapon Desciption\n\n\n" + GrenadeDescription, WDesc);
			
			// The grenade follows the same rules at a price of 1500.
			if(equipGrenade == false && PlayerPrefs.GetInt("GrenadeEquip") != 1 && PlayerPrefs.GetInt("GrenadePurchased") != 1)
			{
				GUI.Box(PriceR, "Price: " + GrenadePrice + "", Price);
				
				if(PlayerPrefs.GetInt("TotalExperience") >= GrenadePrice)
				{
					if(GUI.Button(EqGrenadeR, "Equip", EqGrenade))
					{	
						equipGrenade = true;
						PlayerPrefs.SetInt("GrenadeEquip",1);
						PlayerPrefs.SetInt("GrenadePurchased",1);
						
						int temp = PlayerPrefs.GetInt("TotalExperience");
						temp -= GrenadePrice;
						PlayerPrefs.SetInt("TotalExperience", temp);
					}
				}
			}
			
			if(equipGrenade == true && PlayerPrefs.GetInt("GrenadeEquip") == 1 && PlayerPrefs.GetInt("GrenadePurchased") != 1)
			{
				if(GUI.Button(EqGrenadeR, "Unequip", EqGrenade))
				{	
					equipGrenade = false;	
				}
			}
		}
		
		
		
		// The rifle tile is always drawn and shows "(Scoped)" when ScopeEquip is 1; the other
		// tiles appear only while their flag is true.
		if(PlayerPrefs.GetInt("ScopeEquip") == 1)
		{
			GUI.Box(Grid1R, "M4-Rifle(Scoped)", Grid1);
		}
		if(PlayerPrefs.GetInt("ScopeEquip") != 1)
		{
			GUI.Box(Grid1R, "M4-Rifle", Grid1);
		}
		
		// This write-back makes the ShotEquip key mirror equipShot on every pass; the pistol and
		// grenade flags below work the same way.
		if(equipShot == true)
		{
			PlayerPrefs.SetInt("ShotEquip",1);
			GUI.Box(Grid2R, "ShotGun", Grid2);
		}
		if(equipShot == false)
		{
			PlayerPrefs.SetInt("ShotEquip",0);
		}
		
		if(equipPistol == true)
		{
			PlayerPrefs.SetInt("PistolEquip",1);
			GUI.Box(Grid3R, "M9-Pistol", Grid3);
		}
		if(equipPistol == false)
		{
			PlayerPrefs.SetInt("PistolEquip",0);
		}
		
		if(equipGrenade == true)
		{
			PlayerPrefs.SetInt("GrenadeEquip",1);
			GUI.Box(Grid4R, "Frag-Grenade", Grid4);
		}
		if(equipGrenade == false)
		{
			PlayerPrefs.SetInt("GrenadeEquip",0);
		}
				
		// Loads the scene named "MainMenu"; nothing else here needs saving because every change
		// already went to PlayerPrefs.
		if(GUI.Button(BackR, "Go Back",  Back))
		{
			Application.LoadLevel("MainMenu");
		}
		
	}
}
