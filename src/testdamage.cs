/*
 * Each frame, when a TouchController is assigned, polls a walk stick and five touch zones (fire,
 * reload, weapon change, aim and pause). It reads their position, drag, duration and tap values
 * into local variables.
 */
using UnityEngine;

public class testdamage : MonoBehaviour {
	
	
	public TouchController ctrl = null;
	
	/// <summary>
	/// These are indices passed to GetStick and GetZone. Sticks and zones are numbered separately,
	/// so STICK_WALK and ZONE_FIRE can both be 0.
	/// </summary>
	public const int STICK_WALK = 0;
	
	public const int ZONE_FIRE = 0;
	public const int ZONE_RELOAD = 1;
	public const int ZONE_WEAPONCHANGE = 2;
	public const int ZONE_AIM = 3;
	public const int ZONE_PAUSE = 4;
	
	void Update()
	{
		// With no controller assigned, the whole frame is skipped instead of calling GetStick on
		// null.
		if(ctrl != null)
		{
			TouchStick stickWalk = ctrl.GetStick(STICK_WALK);
			TouchZone zoneFire = ctrl.GetZone(ZONE_FIRE);
			TouchZone zoneReload = ctrl.GetZone(ZONE_RELOAD);
			TouchZone zoneWeaponChange = ctrl.GetZone(ZONE_WEAPONCHANGE);
			TouchZone zoneAim = ctrl.GetZone(ZONE_AIM);
			TouchZone zonePause = ctrl.GetZone(ZONE_PAUSE);
			
			// Stick values are read only while the stick is pressed.
			if( stickWalk.Pressed() )
			{
				Vector2 stickVec = stickWalk.GetVec();				
				float stickTilt = stickWalk.GetTilt();
				float stickAngle = stickWalk.GetAngle();				
				TouchStick.StickDir digitalDir = stickWalk.GetDigitalDir(true);							
				Vector3 walkXZ = stickWalk.GetVec3d(false, 0.0f);
			}
			
			if( zoneFire.UniPressed() )
			{
				float firingTime = zoneFire.GetMultiTouchDuration();
				Vector2 firingPos = zoneFire.GetMultiPos();
				Vector2 firingChangeDelta = zoneFire.GetMultiDragDelta();
				Vector2 fastFiringChangeDelta = zoneFire.GetMultiDragDelta(true);							
			}			
			
			// Reload checks a new press and a tap separately, so both branches can run in the same
			// frame.
			if( zoneReload.JustUniPressed() )
			{
				Vector2 reloadStartPos = zoneReload.GetUniStartPos(TouchCoordSys.Normal);
			}
			
			if( zoneReload.JustTapped() )
			{
				Vector2 reloadTapPos = zoneReload.GetTapPos();
			}
			
			if( zoneWeaponChange.JustUniPressed() )
			{
				Vector2 weaponChangeStartPos = zoneWeaponChange.GetUniStartPos(TouchCoordSys.Normal);
			}
			
			if( zoneAim.UniPressed() )
			{
				float aimingTime = zoneAim.GetMultiTouchDuration();
				Vector2 aimingPos = zoneAim.GetMultiPos();
				Vector2 aimingChangeDelta = zoneAim.GetMultiDragDelta();
				Vector2 fastAimingChangeDelta = zoneAim.GetMultiDragDelta(true);							
			}
			
			// The double tap is checked apart from the held press, so aim can report both in one
			// frame.
			if( zoneAim.JustDoubleTapped() )
			{
				Vector2 aimDoubleTapPos = zoneAim.GetTapPos();
			}
			
			if( zonePause.JustUniPressed() )
			{
				Vector2 pauseStartPos = zonePause.GetUniStartPos(TouchCoordSys.Normal);
			}
		}
	}
}
