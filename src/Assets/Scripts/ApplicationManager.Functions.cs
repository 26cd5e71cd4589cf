/*
 * Helpers for the ApplicationManager class cover audio cues, haptic effects, analytics screen
 * logging, texture swapping, showing or hiding scene groups, and saving player progress. Player
 * progress lives in PlayerPrefs under keys built from player, track, vehicle and weapon numbers.
 * LoadPlayersData and ResetPlayersData walk players 1 to 4 and call the five accessors
 * PlayerMoney, PlayerTrack, PlayerVehicle, PlayerWeapon and PlayerHighScore, each with one default
 * value. A get flag decides the mode: loading reads saved values and writes the default for any
 * missing key, while resetting overwrites every key with its default. Each result is copied into
 * the matching class field.
 */
using UnityEngine;


public partial class ApplicationManager : MonoBehaviour {

	//FUNCTIONS
	public static bool IsSoundPlaying(string strGameObjectName) {
		//GameObject's sound playing or not
		return GameObject.Find (strGameObjectName).audio.isPlaying;
	}
	
	/// <summary>
	/// The blnTurnOn flag only starts the clip. A false call stops the clip only when both fuel and
	/// shield are above intSuperDangerLevel. For example, with fuel 50, shield 5 and a danger level
	/// of 10, a false call leaves the warning playing.
	/// </summary>
	public static void PlayWarningSound(bool blnTurnOn) {
		
		//blnTurnOn for fuel,shield caution sound?
		if (blnTurnOn){
			// Starting only when the clip is silent keeps repeated calls from restarting it from
			// the beginning each time.
			if (gobaudioracedlevlwarn.audio.isPlaying == false) {
				gobaudioracedlevlwarn.audio.Play();
			} 
		} else if (intFuel > intSuperDangerLevel && intShield > intSuperDangerLevel) {
			// This is reached only when blnTurnOn is false and both meters have recovered past the
			// danger level; the clip stops at once.
			gobaudioracedlevlwarn.audio.Stop();
		}
	}
	
	/// <summary>
	/// Any exception thrown by the TouchSense call is caught and ignored. A missing instance or an
	/// unknown effect number therefore produces no effect and no error for the caller.
	/// </summary>
	public static void PlayTouchEffect(int intTouchEffectNo) {
		//Play Built-In Touch Sense Effect
		//TouchSense asset should be imported
		try {
			TouchSense.instance.playBuiltinEffect(intTouchEffectNo);
		}
		catch {
		}	
	}
	
	//GOOGLE ANALYTICS
	public static void ReportScreen(string strScreen){
		// Relies on short-circuit evaluation: when no analytics instance exists, strScreen is
		// never read. An empty name logs nothing. A null name throws here once an instance exists.
		if(GoogleAnalytics.instance && strScreen.Length > 0) {
			// Each screen name gets a prefix for the build type, so free and paid usage can be
			// told apart in the reports. For example, "Garage" is logged as "FREE : Garage" or
			// "PAID : Garage".
			if(IsPaidVersionApp == false) {
				GoogleAnalytics.instance.LogScreen("FREE : " + strScreen);
			} else {
				GoogleAnalytics.instance.LogScreen("PAID : " + strScreen);
			}
		}
	}
	
	/// <summary>
	/// Looks the object up by name on every call. If GameObject.Find finds no matching active
	/// object it returns null, and the renderer access then throws.
	/// </summary>
	private void ApplyTexture(string strGameObjectName, Texture texTexture){	
		GameObject.Find(strGameObjectName).renderer.material.mainTexture = texTexture;	
	}
	
	/// <summary>
	/// Applies one texture to every object carrying the tag. If nothing carries the tag, the array
	/// is empty and nothing changes.
	/// </summary>
	private void ApplyTextureByTag(string strTagName, Texture texTexture) {
		GameObject[] objGameObjects;
		objGameObjects = GameObject.FindGameObjectsWithTag (strTagName);
		foreach(GameObject gameObj in objGameObjects) {
			// Objects that already show this texture are skipped, so only differing materials are
			// assigned.
			if (gameObj.renderer.material.mainTexture != texTexture ) {
				gameObj.renderer.material.mainTexture = texTexture;
			}
		}
	}	

	/// <summary>
	/// Shows or hides a group by moving it along x, not by enabling or disabling it. Shown puts x
	/// at 0 and hidden puts x at 10, keeping y and z. The object stays active, so its scripts keep
	/// running while it is hidden.
	/// </summary>
	private void GameObjectsGroupVisible(string strGameObjectName, bool blnIsVisible){

		if (blnIsVisible == true){
			
			// Find is called three times with the same name. The new position reuses the current y
			// and z, so only the x coordinate changes.
			GameObject.Find(strGameObjectName).transform.position = 
			new Vector3(0, GameObject.Find(strGameObjectName).transform.position.y, GameObject.Find(strGameObjectName).transform.position.z);
			
		} else {
			
			// The hidden position is x = 10, which takes the group out of the view used at x = 0.
			// Changing this offset changes where hidden groups sit.
			GameObject.Find(strGameObjectName).transform.position = 
			new Vector3(10, GameObject.Find(strGameObjectName).transform.position.y, GameObject.Find(strGameObjectName).transform.position.z);

		}

	}
	
	/// <summary>
	/// Sets the three groups for a screen type, where 1 is main menu, 2 is player selection and 3
	/// is avatar background. Any other number changes nothing and leaves the previous layout in
	/// place.
	/// </summary>
	private void ScreenButtonsIconsVisible(int intScreenType) {
		
		if (intScreenType == 1) { 
			//1 = MAIN MENU
			GameObjectsGroupVisible("Icons", false);
			// On the main menu Button0 is hidden along with Icons; only Button5 is shown.
			GameObjectsGroupVisible("Button0", false);
			
			// Button5 is shown on all three screen types.
			GameObjectsGroupVisible("Button5", true);
		} else if(intScreenType == 2) { 
			//2 = PLAYER SELECTION
			GameObjectsGroupVisible("Icons", false);
			// Player selection differs from the main menu only in showing Button0.
			GameObjectsGroupVisible("Button0", true);
			
			GameObjectsGroupVisible("Button5", true);
		} else if(intScreenType == 3) { 
			//3 = AVATAR BACKGROUND
			GameObjectsGroupVisible("Icons", true);
			// The avatar background screen is the only one that shows Icons, and it hides Button0.
			GameObjectsGroupVisible("Button0", false);
			
			// Button5 stays shown here as well, so every handled screen ends with it in place.
			GameObjectsGroupVisible("Button5", true);
		}

	}
	
	/// <summary>
	/// Loads saved progress into the per-player fields for an inclusive range of player numbers.
	/// For example, (1, 4) loads all four players and (2, 2) loads only player 2. Numbers outside 1
	/// to 4 match no branch and are skipped. A start above the end loads nothing. Each player
	/// touches 29 keys: money, four tracks, four vehicles, four weapons and a four-by-four high
	/// score grid.
	/// </summary>
	private void LoadPlayersData(int intPlayerNumberStart, int intPlayerNumberEnd) {
		// The bound end + 1 makes the end player inclusive.
		for(int intPlayerNumber = intPlayerNumberStart; intPlayerNumber < intPlayerNumberEnd + 1; intPlayerNumber++) {
			// Each player has its own set of fields, so one branch per player number copies the
			// results into that player's fields.
			if (intPlayerNumber == 1) {
				// A missing money key is created with 0, and 0 is returned, so a new player starts
				// with no money.
				intPlayer1Money = 
				PlayerMoney(true, intPlayerNumber, 0);

				//TRACK
				blnplr1trc1Open = 
				PlayerTrack(true, intPlayerNumber, 1, true);//1-starting track
				// Tracks 2 to 4 default to closed. A missing key is saved as closed, while a key
				// already saved as open keeps its value.
				blnplr1trc2Open = 
				PlayerTrack(true, intPlayerNumber, 2, false);
				blnplr1trc3Open = 
				PlayerTrack(true, intPlayerNumber, 3, false);
				blnplr1trc4Open = 
				PlayerTrack(true, intPlayerNumber, 4, false);
				
				//VEHICLE
				blnplr1vhc1Open = 
				PlayerVehicle(true, intPlayerNumber, 1, true);//1-starting vehicle
				// Vehicles 2 to 4 default to closed in the same way as tracks; only vehicle 1
				// starts open.
				blnplr1vhc2Open = 
				PlayerVehicle(true, intPlayerNumber, 2, false);
				blnplr1vhc3Open = 
				PlayerVehicle(true, intPlayerNumber, 3, false);
				blnplr1vhc4Open = 
				PlayerVehicle(true, intPlayerNumber, 4, false);
				
				//WEAPON
				blnplr1wpn1Open = 
				PlayerWeapon(true, intPlayerNumber, 1, true);//1-starting weapon
				// Weapons 2 to 4 default to closed; weapon 1 is the only one open on a new save.
				blnplr1wpn2Open = 
				PlayerWeapon(true, intPlayerNumber, 2, false);
				blnplr1wpn3Open = 
				PlayerWeapon(true, intPlayerNumber, 3, false);
				blnplr1wpn4Open = 
				PlayerWeapon(true, intPlayerNumber, 4, false);
				
				// High scores form a grid of track by vehicle with a default of 0. The arguments
				// (1, 1) build the key "intP1T1V1HS", which matches this field's name.
				intP1T1V1HS = 
				PlayerHighScore(true, intPlayerNumber, 1, 1, 0);
				intP1T1V2HS = 
				PlayerHighScore(true, intPlayerNumber, 1, 2, 0);
				intP1T1V3HS = 
				PlayerHighScore(true, intPlayerNumber, 1, 3, 0);
				intP1T1V4HS = 
				PlayerHighScore(true, intPlayerNumber, 1, 4, 0);
				
				intP1T2V1HS = 
				PlayerHighScore(true, intPlayerNumber, 2, 1, 0);
				intP1T2V2HS = 
				PlayerHighScore(true, intPlayerNumber, 2, 2, 0);
				intP1T2V3HS = 
				PlayerHighScore(true, intPlayerNumber, 2, 3, 0);
				intP1T2V4HS = 
				PlayerHighScore(true, intPlayerNumber, 2, 4, 0);
				
				intP1T3V1HS = 
				PlayerHighScore(true, intPlayerNumber, 3, 1, 0);
				intP1T3V2HS = 
				PlayerHighScore(true, intPlayerNumber, 3, 2, 0);
				intP1T3V3HS = 
				PlayerHighScore(true, intPlayerNumber, 3, 3, 0);
				intP1T3V4HS = 
				PlayerHighScore(true, intPlayerNumber, 3, 4, 0);
				
				intP1T4V1HS = 
				PlayerHighScore(true, intPlayerNumber, 4, 1, 0);
				intP1T4V2HS = 
				PlayerHighScore(true, intPlayerNumber, 4, 2, 0);
				intP1T4V3HS = 
				PlayerHighScore(true, intPlayerNumber, 4, 3, 0);
				intP1T4V4HS = 
				PlayerHighScore(true, intPlayerNumber, 4, 4, 0);
				
			} else if (intPlayerNumber == 2) {
				// Same sequence as player 1, but the key text carries the number 2. Player 2's
				// saves therefore never overwrite player 1's.
				intPlayer2Money = 
				PlayerMoney(true, intPlayerNumber, 0);

				//TRACK
				blnplr2trc1Open = 
				PlayerTrack(true, intPlayerNumber, 1, true);//1-starting track
				blnplr2trc2Open = 
				PlayerTrack(true, intPlayerNumber, 2, false);
				blnplr2trc3Open = 
				PlayerTrack(true, intPlayerNumber, 3, false);
				blnplr2trc4Open = 
				PlayerTrack(true, intPlayerNumber, 4, false);
				
				//VEHICLE
				blnplr2vhc1Open = 
				PlayerVehicle(true, intPlayerNumber, 1, true);//1-starting vehicle
				blnplr2vhc2Open = 
				PlayerVehicle(true, intPlayerNumber, 2, false);
				blnplr2vhc3Open = 
				PlayerVehicle(true, intPlayerNumber, 3, false);
				blnplr2vhc4Open = 
				PlayerVehicle(true, intPlayerNumber, 4, false);
				
				//WEAPON
				blnplr2wpn1Open = 
				PlayerWeapon(true, intPlayerNumber, 1, true);//1-starting weapon
				blnplr2wpn2Open = 
				PlayerWeapon(true, intPlayerNumber, 2, false);
				blnplr2wpn3Open = 
				PlayerWeapon(true, intPlayerNumber, 3, false);
				blnplr2wpn4Open = 
				PlayerWeapon(true, intPlayerNumber, 4, false);
				
				// The 16 high scores for player 2 run track by track, four vehicles each, in the
				// same order as player 1.
				intP2T1V1HS = 
				PlayerHighScore(true, intPlayerNumber, 1, 1, 0);
				intP2T1V2HS = 
				PlayerHighScore(true, intPlayerNumber, 1, 2, 0);
				intP2T1V3HS = 
				PlayerHighScore(true, intPlayerNumber, 1, 3, 0);
				intP2T1V4HS = 
				PlayerHighScore(true, intPlayerNumber, 1, 4, 0);
				
				intP2T2V1HS = 
				PlayerHighScore(true, intPlayerNumber, 2, 1, 0);
				intP2T2V2HS = 
				PlayerHighScore(true, intPlayerNumber, 2, 2, 0);
				intP2T2V3HS = 
				PlayerHighScore(true, intPlayerNumber, 2, 3, 0);
				intP2T2V4HS = 
				PlayerHighScore(true, intPlayerNumber, 2, 4, 0);
				
				intP2T3V1HS = 
				PlayerHighScore(true, intPlayerNumber, 3, 1, 0);
				intP2T3V2HS = 
				PlayerHighScore(true, intPlayerNumber, 3, 2, 0);
				intP2T3V3HS = 
				PlayerHighScore(true, intPlayerNumber, 3, 3, 0);
				intP2T3V4HS = 
				PlayerHighScore(true, intPlayerNumber, 3, 4, 0);
				
				intP2T4V1HS = 
				PlayerHighScore(true, intPlayerNumber, 4, 1, 0);
				intP2T4V2HS = 
				PlayerHighScore(true, intPlayerNumber, 4, 2, 0);
				intP2T4V3HS = 
				PlayerHighScore(true, intPlayerNumber, 4, 3, 0);
				intP2T4V4HS = 
				PlayerHighScore(true, intPlayerNumber, 4, 4, 0);
				
			} else if (intPlayerNumber == 3) {
				// Player 3 follows the same layout. The results go only to the player 3 fields.
				intPlayer3Money = 
				PlayerMoney(true, intPlayerNumber, 0);

				//TRACK
				blnplr3trc1Open = 
				PlayerTrack(true, intPlayerNumber, 1, true);//1-starting track
				blnplr3trc2Open = 
				PlayerTrack(true, intPlayerNumber, 2, false);
				blnplr3trc3Open = 
				PlayerTrack(true, intPlayerNumber, 3, false);
				blnplr3trc4Open = 
				PlayerTrack(true, intPlayerNumber, 4, false);
				
				//VEHICLE
				blnplr3vhc1Open = 
				PlayerVehicle(true, intPlayerNumber, 1, true);//1-starting vehicle
				blnplr3vhc2Open = 
				PlayerVehicle(true, intPlayerNumber, 2, false);
				blnplr3vhc3Open = 
				PlayerVehicle(true, intPlayerNumber, 3, false);
				blnplr3vhc4Open = 
				PlayerVehicle(true, intPlayerNumber, 4, false);
				
				//WEAPON
				blnplr3wpn1Open = 
				PlayerWeapon(true, intPlayerNumber, 1, true);//1-starting weapon
				blnplr3wpn2Open = 
				PlayerWeapon(true, intPlayerNumber, 2, false);
				blnplr3wpn3Open = 
				PlayerWeapon(true, intPlayerNumber, 3, false);
				blnplr3wpn4Open = 
				PlayerWeapon(true, intPlayerNumber, 4, false);
				
				// Player 3's grid keys run from "intP3T1V1HS" to "intP3T4V4HS".
				intP3T1V1HS = 
				PlayerHighScore(true, intPlayerNumber, 1, 1, 0);
				intP3T1V2HS = 
				PlayerHighScore(true, intPlayerNumber, 1, 2, 0);
				intP3T1V3HS = 
				PlayerHighScore(true, intPlayerNumber, 1, 3, 0);
				intP3T1V4HS = 
				PlayerHighScore(true, intPlayerNumber, 1, 4, 0);
				
				intP3T2V1HS = 
				PlayerHighScore(true, intPlayerNumber, 2, 1, 0);
				intP3T2V2HS = 
				PlayerHighScore(true, intPlayerNumber, 2, 2, 0);
				intP3T2V3HS = 
				PlayerHighScore(true, intPlayerNumber, 2, 3, 0);
				intP3T2V4HS = 
				PlayerHighScore(true, intPlayerNumber, 2, 4, 0);
				
				intP3T3V1HS = 
				PlayerHighScore(true, intPlayerNumber, 3, 1, 0);
				intP3T3V2HS = 
				PlayerHighScore(true, intPlayerNumber, 3, 2, 0);
				intP3T3V3HS = 
				PlayerHighScore(true, intPlayerNumber, 3, 3, 0);
				intP3T3V4HS = 
				PlayerHighScore(true, intPlayerNumber, 3, 4, 0);
				
				intP3T4V1HS = 
				PlayerHighScore(true, intPlayerNumber, 4, 1, 0);
				intP3T4V2HS = 
				PlayerHighScore(true, intPlayerNumber, 4, 2, 0);
				intP3T4V3HS = 
				PlayerHighScore(true, intPlayerNumber, 4, 3, 0);
				intP3T4V4HS = 
				PlayerHighScore(true, intPlayerNumber, 4, 4, 0);
				
			} else if (intPlayerNumber == 4) {
				// Player 4 is the last number with a branch; higher numbers in the range are
				// ignored.
				intPlayer4Money = 
				PlayerMoney(true, intPlayerNumber, 0);

				//TRACK
				blnplr4trc1Open = 
				PlayerTrack(true, intPlayerNumber, 1, true);//1-starting track
				blnplr4trc2Open = 
				PlayerTrack(true, intPlayerNumber, 2, false);
				blnplr4trc3Open = 
				PlayerTrack(true, intPlayerNumber, 3, false);
				blnplr4trc4Open = 
				PlayerTrack(true, intPlayerNumber, 4, false);
				
				//VEHICLE
				blnplr4vhc1Open = 
				PlayerVehicle(true, intPlayerNumber, 1, true);//starting vehicle
				blnplr4vhc2Open = 
				PlayerVehicle(true, intPlayerNumber, 2, false);
				blnplr4vhc3Open = 
				PlayerVehicle(true, intPlayerNumber, 3, false);
				blnplr4vhc4Open = 
				PlayerVehicle(true, intPlayerNumber, 4, false);
				
				//WEAPON
				blnplr4wpn1Open = 
				PlayerWeapon(true, intPlayerNumber, 1, true);//1-starting weapon
				blnplr4wpn2Open = 
				PlayerWeapon(true, intPlayerNumber, 2, false);
				blnplr4wpn3Open = 
				PlayerWeapon(true, intPlayerNumber, 3, false);
				blnplr4wpn4Open = 
				PlayerWeapon(true, intPlayerNumber, 4, false);
				
				// Player 4's 16 high scores default to 0 like the others.
				intP4T1V1HS = 
				PlayerHighScore(true, intPlayerNumber, 1, 1, 0);
				intP4T1V2HS = 
				PlayerHighScore(true, intPlayerNumber, 1, 2, 0);
				intP4T1V3HS = 
				PlayerHighScore(true, intPlayerNumber, 1, 3, 0);
				intP4T1V4HS = 
				PlayerHighScore(true, intPlayerNumber, 1, 4, 0);
				
				intP4T2V1HS = 
				PlayerHighScore(true, intPlayerNumber, 2, 1, 0);
				intP4T2V2HS = 
				PlayerHighScore(true, intPlayerNumber, 2, 2, 0);
				intP4T2V3HS = 
				PlayerHighScore(true, intPlayerNumber, 2, 3, 0);
				intP4T2V4HS = 
				PlayerHighScore(true, intPlayerNumber, 2, 4, 0);
				
				intP4T3V1HS = 
				PlayerHighScore(true, intPlayerNumber, 3, 1, 0);
				intP4T3V2HS = 
				PlayerHighScore(true, intPlayerNumber, 3, 2, 0);
				intP4T3V3HS = 
				PlayerHighScore(true, intPlayerNumber, 3, 3, 0);
				intP4T3V4HS = 
				PlayerHighScore(true, intPlayerNumber, 3, 4, 0);
				
				intP4T4V1HS = 
				PlayerHighScore(true, intPlayerNumber, 4, 1, 0);
				intP4T4V2HS = 
				PlayerHighScore(true, intPlayerNumber, 4, 2, 0);
				intP4T4V3HS = 
				PlayerHighScore(true, intPlayerNumber, 4, 3, 0);
				intP4T4V4HS = 
				PlayerHighScore(true, intPlayerNumber, 4, 4, 0);
				
			}
			
		}
		
	}
	
	/// <summary>
	/// Restores the default state for an inclusive range of players. Passing false to each accessor
	/// writes the defaults over any saved values, and the same defaults are copied into the fields.
	/// After a reset a player has 0 money, only item 1 of each kind open, and all high scores at 0.
	/// The range rules match LoadPlayersData.
	/// </summary>
	private void ResetPlayersData(int intPlayerNumberStart, int intPlayerNumberEnd) {
		// Inclusive upper bound, as in LoadPlayersData, so ResetPlayersData(3, 3) resets only
		// player 3.
		for(int intPlayerNumber = intPlayerNumberStart; intPlayerNumber < intPlayerNumberEnd + 1; intPlayerNumber++) {
			if (intPlayerNumber == 1) {
				// The set mode writes 0 unconditionally, wiping any earned money.
				intPlayer1Money = 
				PlayerMoney(false, intPlayerNumber, 0);

				//TRACK
				blnplr1trc1Open = 
				PlayerTrack(false, intPlayerNumber, 1, true);//1-starting track
				// Track 1 is rewritten as open and tracks 2 to 4 as closed, locking again anything
				// that had been unlocked.
				blnplr1trc2Open = 
				PlayerTrack(false, intPlayerNumber, 2, false);
				blnplr1trc3Open = 
				PlayerTrack(false, intPlayerNumber, 3, false);
				blnplr1trc4Open = 
				PlayerTrack(false, intPlayerNumber, 4, false);
				
				//VEHICLE
				blnplr1vhc1Open = 
				PlayerVehicle(false, intPlayerNumber, 1, true);//1-starting vehicle
				// Vehicles 2 to 4 are forced closed on reset.
				blnplr1vhc2Open = 
				PlayerVehicle(false, intPlayerNumber, 2, false);
				blnplr1vhc3Open = 
				PlayerVehicle(false, intPlayerNumber, 3, false);
				blnplr1vhc4Open = 
				PlayerVehicle(false, intPlayerNumber, 4, false);
				
				//WEAPON
				blnplr1wpn1Open = 
				PlayerWeapon(false, intPlayerNumber, 1, true);//1-starting weapon
				// Weapons 2 to 4 are forced closed on reset.
				blnplr1wpn2Open = 
				PlayerWeapon(false, intPlayerNumber, 2, false);
				blnplr1wpn3Open = 
				PlayerWeapon(false, intPlayerNumber, 3, false);
				blnplr1wpn4Open = 
				PlayerWeapon(false, intPlayerNumber, 4, false);
				
				// Every high score key for the player is overwritten with 0.
				intP1T1V1HS = 
				PlayerHighScore(false, intPlayerNumber, 1, 1, 0);
				intP1T1V2HS = 
				PlayerHighScore(false, intPlayerNumber, 1, 2, 0);
				intP1T1V3HS = 
				PlayerHighScore(false, intPlayerNumber, 1, 3, 0);
				intP1T1V4HS = 
				PlayerHighScore(false, intPlayerNumber, 1, 4, 0);
				
				intP1T2V1HS = 
				PlayerHighScore(false, intPlayerNumber, 2, 1, 0);
				intP1T2V2HS = 
				PlayerHighScore(false, intPlayerNumber, 2, 2, 0);
				intP1T2V3HS = 
				PlayerHighScore(false, intPlayerNumber, 2, 3, 0);
				intP1T2V4HS = 
				PlayerHighScore(false, intPlayerNumber, 2, 4, 0);
				
				intP1T3V1HS = 
				PlayerHighScore(false, intPlayerNumber, 3, 1, 0);
				intP1T3V2HS = 
				PlayerHighScore(false, intPlayerNumber, 3, 2, 0);
				intP1T3V3HS = 
				PlayerHighScore(false, intPlayerNumber, 3, 3, 0);
				intP1T3V4HS = 
				PlayerHighScore(false, intPlayerNumber, 3, 4, 0);
				
				intP1T4V1HS = 
				PlayerHighScore(false, intPlayerNumber, 4, 1, 0);
				intP1T4V2HS = 
				PlayerHighScore(false, intPlayerNumber, 4, 2, 0);
				intP1T4V3HS = 
				PlayerHighScore(false, intPlayerNumber, 4, 3, 0);
				intP1T4V4HS = 
				PlayerHighScore(false, intPlayerNumber, 4, 4, 0);
				
			} else if (intPlayerNumber == 2) {
				// Player 2 is reset in the same order and to the same defaults as player 1.
				intPlayer2Money = 
				PlayerMoney(false, intPlayerNumber, 0);

				//TRACK
				blnplr2trc1Open = 
				PlayerTrack(false, intPlayerNumber, 1, true);//1-starting track
				blnplr2trc2Open = 
				PlayerTrack(false, intPlayerNumber, 2, false);
				blnplr2trc3Open = 
				PlayerTrack(false, intPlayerNumber, 3, false);
				blnplr2trc4Open = 
				PlayerTrack(false, intPlayerNumber, 4, false);
				
				//VEHICLE
				blnplr2vhc1Open = 
				PlayerVehicle(false, intPlayerNumber, 1, true);//1-starting vehicle
				blnplr2vhc2Open = 
				PlayerVehicle(false, intPlayerNumber, 2, false);
				blnplr2vhc3Open = 
				PlayerVehicle(false, intPlayerNumber, 3, false);
				blnplr2vhc4Open = 
				PlayerVehicle(false, intPlayerNumber, 4, false);
				
				//WEAPON
				blnplr2wpn1Open = 
				PlayerWeapon(false, intPlayerNumber, 1, true);//1-starting weapon
				blnplr2wpn2Open = 
				PlayerWeapon(false, intPlayerNumber, 2, false);
				blnplr2wpn3Open = 
				PlayerWeapon(false, intPlayerNumber, 3, false);
				blnplr2wpn4Open = 
				PlayerWeapon(false, intPlayerNumber, 4, false);
				
				// Player 2's high score grid is cleared key by key.
				intP2T1V1HS = 
				PlayerHighScore(false, intPlayerNumber, 1, 1, 0);
				intP2T1V2HS = 
				PlayerHighScore(false, intPlayerNumber, 1, 2, 0);
				intP2T1V3HS = 
				PlayerHighScore(false, intPlayerNumber, 1, 3, 0);
				intP2T1V4HS = 
				PlayerHighScore(false, intPlayerNumber, 1, 4, 0);
				
				intP2T2V1HS = 
				PlayerHighScore(false, intPlayerNumber, 2, 1, 0);
				intP2T2V2HS = 
				PlayerHighScore(false, intPlayerNumber, 2, 2, 0);
				intP2T2V3HS = 
				PlayerHighScore(false, intPlayerNumber, 2, 3, 0);
				intP2T2V4HS = 
				PlayerHighScore(false, intPlayerNumber, 2, 4, 0);
				
				intP2T3V1HS = 
				PlayerHighScore(false, intPlayerNumber, 3, 1, 0);
				intP2T3V2HS = 
				PlayerHighScore(false, intPlayerNumber, 3, 2, 0);
				intP2T3V3HS = 
				PlayerHighScore(false, intPlayerNumber, 3, 3, 0);
				intP2T3V4HS = 
				PlayerHighScore(false, intPlayerNumber, 3, 4, 0);
				
				intP2T4V1HS = 
				PlayerHighScore(false, intPlayerNumber, 4, 1, 0);
				intP2T4V2HS = 
				PlayerHighScore(false, intPlayerNumber, 4, 2, 0);
				intP2T4V3HS = 
				PlayerHighScore(false, intPlayerNumber, 4, 3, 0);
				intP2T4V4HS = 
				PlayerHighScore(false, intPlayerNumber, 4, 4, 0);
				
			} else if (intPlayerNumber == 3) {
				// Player 3 reset; only keys containing player number 3 are written.
				intPlayer3Money = 
				PlayerMoney(false, intPlayerNumber, 0);

				//TRACK
				blnplr3trc1Open = 
				PlayerTrack(false, intPlayerNumber, 1, true);//1-starting track
				blnplr3trc2Open = 
				PlayerTrack(false, intPlayerNumber, 2, false);
				blnplr3trc3Open = 
				PlayerTrack(false, intPlayerNumber, 3, false);
				blnplr3trc4Open = 
				PlayerTrack(false, intPlayerNumber, 4, false);
				
				//VEHICLE
				blnplr3vhc1Open = 
				PlayerVehicle(false, intPlayerNumber, 1, true);
				blnplr3vhc2Open = 
				PlayerVehicle(false, intPlayerNumber, 2, false);
				blnplr3vhc3Open = 
				PlayerVehicle(false, intPlayerNumber, 3, false);
				blnplr3vhc4Open = 
				PlayerVehicle(false, intPlayerNumber, 4, false);
				
				//WEAPON
				blnplr3wpn1Open = 
				PlayerWeapon(false, intPlayerNumber, 1, true);//1-starting weapon
				blnplr3wpn2Open = 
				PlayerWeapon(false, intPlayerNumber, 2, false);
				blnplr3wpn3Open = 
				PlayerWeapon(false, intPlayerNumber, 3, false);
				blnplr3wpn4Open = 
				PlayerWeapon(false, intPlayerNumber, 4, false);
				
				// Player 3's 16 high scores are set to 0.
				intP3T1V1HS = 
				PlayerHighScore(false, intPlayerNumber, 1, 1, 0);
				intP3T1V2HS = 
				PlayerHighScore(false, intPlayerNumber, 1, 2, 0);
				intP3T1V3HS = 
				PlayerHighScore(false, intPlayerNumber, 1, 3, 0);
				intP3T1V4HS = 
				PlayerHighScore(false, intPlayerNumber, 1, 4, 0);
				
				intP3T2V1HS = 
				PlayerHighScore(false, intPlayerNumber, 2, 1, 0);
				intP3T2V2HS = 
				PlayerHighScore(false, intPlayerNumber, 2, 2, 0);
				intP3T2V3HS = 
				PlayerHighScore(false, intPlayerNumber, 2, 3, 0);
				intP3T2V4HS = 
				PlayerHighScore(false, intPlayerNumber, 2, 4, 0);
				
				intP3T3V1HS = 
				PlayerHighScore(false, intPlayerNumber, 3, 1, 0);
				intP3T3V2HS = 
				PlayerHighScore(false, intPlayerNumber, 3, 2, 0);
				intP3T3V3HS = 
				PlayerHighScore(false, intPlayerNumber, 3, 3, 0);
				intP3T3V4HS = 
				PlayerHighScore(false, intPlayerNumber, 3, 4, 0);
				
				intP3T4V1HS = 
				PlayerHighScore(false, intPlayerNumber, 4, 1, 0);
				intP3T4V2HS = 
				PlayerHighScore(false, intPlayerNumber, 4, 2, 0);
				intP3T4V3HS = 
				PlayerHighScore(false, intPlayerNumber, 4, 3, 0);
				intP3T4V4HS = 
				PlayerHighScore(false, intPlayerNumber, 4, 4, 0);
				
			} else if (intPlayerNumber == 4) {
				// Player 4 reset, the last branch handled.
				intPlayer4Money = 
				PlayerMoney(false, intPlayerNumber, 0);

				//TRACK
				blnplr4trc1Open = 
				PlayerTrack(false, intPlayerNumber, 1, true);//1-starting track
				blnplr4trc2Open = 
				PlayerTrack(false, intPlayerNumber, 2, false);
				blnplr4trc3Open = 
				PlayerTrack(false, intPlayerNumber, 3, false);
				blnplr4trc4Open = 
				PlayerTrack(false, intPlayerNumber, 4, false);
				
				//VEHICLE
				blnplr4vhc1Open = 
				PlayerVehicle(false, intPlayerNumber, 1, true);//1-starting vehicle
				blnplr4vhc2Open = 
				PlayerVehicle(false, intPlayerNumber, 2, false);
				blnplr4vhc3Open = 
				PlayerVehicle(false, intPlayerNumber, 3, false);
				blnplr4vhc4Open = 
				PlayerVehicle(false, intPlayerNumber, 4, false);
				
				//WEAPON
				blnplr4wpn1Open = 
				PlayerWeapon(false, intPlayerNumber, 1, true);//1-starting weapon
				blnplr4wpn2Open = 
				PlayerWeapon(false, intPlayerNumber, 2, false);
				blnplr4wpn3Open = 
				PlayerWeapon(false, intPlayerNumber, 3, false);
				blnplr4wpn4Open = 
				PlayerWeapon(false, intPlayerNumber, 4, false);
				
				// Player 4's high scores are cleared, which finishes the reset for the range.
				intP4T1V1HS = 
				PlayerHighScore(false, intPlayerNumber, 1, 1, 0);
				intP4T1V2HS = 
				PlayerHighScore(false, intPlayerNumber, 1, 2, 0);
				intP4T1V3HS = 
				PlayerHighScore(false, intPlayerNumber, 1, 3, 0);
				intP4T1V4HS = 
				PlayerHighScore(false, intPlayerNumber, 1, 4, 0);
				
				intP4T2V1HS = 
				PlayerHighScore(false, intPlayerNumber, 2, 1, 0);
				intP4T2V2HS = 
				PlayerHighScore(false, intPlayerNumber, 2, 2, 0);
				intP4T2V3HS = 
				PlayerHighScore(false, intPlayerNumber, 2, 3, 0);
				intP4T2V4HS = 
				PlayerHighScore(false, intPlayerNumber, 2, 4, 0);
				
				intP4T3V1HS = 
				PlayerHighScore(false, intPlayerNumber, 3, 1, 0);
				intP4T3V2HS = 
				PlayerHighScore(false, intPlayerNumber, 3, 2, 0);
				intP4T3V3HS = 
				PlayerHighScore(false, intPlayerNumber, 3, 3, 0);
				intP4T3V4HS = 
				PlayerHighScore(false, intPlayerNumber, 3, 4, 0);
				
				intP4T4V1HS = 
				PlayerHighScore(false, intPlayerNumber, 4, 1, 0);
				intP4T4V2HS = 
				PlayerHighScore(false, intPlayerNumber, 4, 2, 0);
				intP4T4V3HS = 
				PlayerHighScore(false, intPlayerNumber, 4, 3, 0);
				intP4T4V4HS = 
				PlayerHighScore(false, intPlayerNumber, 4, 4, 0);
				
			}
			
		}
		
	}

	/// <summary>
	/// Reads or writes one player's money under the key "intPlayer" plus the number plus "Money";
	/// player 3 uses "intPlayer3Money". In get mode intMoney is only the fallback for a missing
	/// key. In set mode it is the value stored. Both modes return the value that ends up current.
	/// </summary>
	private int PlayerMoney(bool blnGet, int intPlayerNumber, int intMoney){
		//Set int to retrun as default
		int intLReturn = intMoney;
		
		//Nme it
		string strLPlayerMoney = 
		"intPlayer" + 
		intPlayerNumber.ToString() + 
		"Money";
		
		//Get
		if(blnGet) {
			// A saved value wins over the default passed in.
			if (PlayerPrefs.HasKey(strLPlayerMoney)) {
				intLReturn = PlayerPrefs.GetInt(strLPlayerMoney);
			} else { //No value saved before
				// A missing key is written with the default, so after any get the key exists and
				// later reads return the same value.
				PlayerPrefs.SetInt(strLPlayerMoney, intLReturn);
			}
		} else { //Set
			// Set mode ignores any existing value and returns what it wrote.
			PlayerPrefs.SetInt(strLPlayerMoney, intLReturn);
		}
		return intLReturn;
	}
	
	/// <summary>
	/// Stores a track's open state as an int, 1 for open and 0 for closed, because PlayerPrefs has
	/// no bool type. The key follows "blnPlayer{player}Track{track}Open"; player 2, track 3 gives
	/// "blnPlayer2Track3Open". Get and set follow the same rules as PlayerMoney.
	/// </summary>
	private bool PlayerTrack(bool blnGet, int intPlayerNumber, int intTrackNumber, bool blnTrackIsOpen){
		//Set int to retrun as default
		int intLReturn = 0;
		
		//Set int
		if (blnTrackIsOpen == true) {
			// The bool default becomes 1 or 0 before saving or comparing.
			intLReturn = 1;
		} else {
			intLReturn = 0;
		}
		
		//Nme it
		string strLPlayerTrack = 
		"blnPlayer" + 
		intPlayerNumber.ToString() + 
		"Track" + 
		intTrackNumber.ToString() + 
		"Open";
		
		//Get
		if(blnGet) {
			// In get mode a saved int replaces the default, even if it is neither 0 nor 1.
			if (PlayerPrefs.HasKey(strLPlayerTrack)) {
				intLReturn = PlayerPrefs.GetInt(strLPlayerTrack);
			} else { //No value saved before
				PlayerPrefs.SetInt(strLPlayerTrack, intLReturn);
			}
		} else { //Set
			PlayerPrefs.SetInt(strLPlayerTrack, intLReturn);
		}
		
		//Set bool to retrun
		bool blnLReturn = false;
		
		//Set bool
		if (intLReturn == 1) {
			blnLReturn = true;
		} else {
			blnLReturn = false;
		}
		// Only a stored value of exactly 1 reads as open; 0 or any other number gives false.
		return blnLReturn;
	}
	
	/// <summary>
	/// Same storage scheme as PlayerTrack, with the key "blnPlayer{player}Vehicle{vehicle}Open";
	/// player 1, vehicle 4 gives "blnPlayer1Vehicle4Open".
	/// </summary>
	private bool PlayerVehicle(bool blnGet, int intPlayerNumber, int intVehicleNumber, bool blnVehicleIsOpen){
		//Set int to retrun as default
		int intLReturn = 0;
		
		//Set int
		if (blnVehicleIsOpen == true) {
			intLReturn = 1;
		} else {
			intLReturn = 0;
		}

		//Nme it
		string strLPlayerVehicle = 
		"blnPlayer" + 
		intPlayerNumber.ToString() + 
		"Vehicle" + 
		intVehicleNumber.ToString() + 
		"Open";
		
		//Get
		if(blnGet) {
			// A saved vehicle state takes precedence over the default passed by the caller.
			if (PlayerPrefs.HasKey(strLPlayerVehicle)) {
				intLReturn = PlayerPrefs.GetInt(strLPlayerVehicle);
			} else { //No value saved before
				// A first read saves the default, which fixes the vehicle's initial lock state for
				// later loads.
				PlayerPrefs.SetInt(strLPlayerVehicle, intLReturn);
			}
		} else { //Set
			PlayerPrefs.SetInt(strLPlayerVehicle, intLReturn);
		}

		//Set bool to retrun
		bool blnLReturn = false;
		
		//Set bool
		if (intLReturn == 1) {
			blnLReturn = true;
		} else {
			blnLReturn = false;
		}
		// Returns true only when the final int is 1.
		return blnLReturn;
	}
	
	/// <summary>
	/// Same storage scheme again, with the key "blnPlayer{player}Weapon{weapon}Open"; player 4,
	/// weapon 2 gives "blnPlayer4Weapon2Open".
	/// </summary>
	private bool PlayerWeapon(bool blnGet, int intPlayerNumber, int intWeaponNumber, bool blnWeaponIsOpen){
		//Set int to retrun as default
		int intLReturn = 0;
		
		//Set int
		if (blnWeaponIsOpen == true) {
			intLReturn = 1;
		} else {
			intLReturn = 0;
		}
		
		//Nme it
		string strLPlayerWeapon = 
		"blnPlayer" + 
		intPlayerNumber.ToString() + 
		"Weapon" + 
		intWeaponNumber.ToString() + 
		"Open";
		
		//Get
		if(blnGet) {
			// A saved weapon state takes precedence over the default in get mode.
			if (PlayerPrefs.HasKey(strLPlayerWeapon)) {
				intLReturn = PlayerPrefs.GetInt(strLPlayerWeapon);
			} else { //No value saved before
				PlayerPrefs.SetInt(strLPlayerWeapon, intLReturn);
			}
		} else { //Set
			// Set mode stores the caller's state, which ResetPlayersData uses to relock weapons 2
			// to 4.
			PlayerPrefs.SetInt(strLPlayerWeapon, intLReturn);
		}
		
		//Set bool to retrun
		bool blnLReturn = false;
		
		//Set bool
		if (intLReturn == 1) {
			blnLReturn = true;
		} else {
			blnLReturn = false;
		}
		// A stored 1 becomes true; anything else becomes false.
		return blnLReturn;
	}

	/// <summary>
	/// Reads or writes one high score for a player, track and vehicle combination. The key is
	/// "intP{player}T{track}V{vehicle}HS", so player 1, track 2, vehicle 3 gives "intP1T2V3HS", the
	/// same text as the matching field name. intHighScore is the fallback for a missing key in get
	/// mode and the stored value in set mode.
	/// </summary>
	private int PlayerHighScore(bool blnGet, int intPlayerNumber, int intTrackNumber, int intVehicleNumber, int intHighScore){
		//Set int to retrun as default
		int intLReturn = intHighScore;
		
		//Nme it
		string strLPlayerHighScore = 
		"intP" + 
		intPlayerNumber.ToString() + 
		"T" + 
		intTrackNumber.ToString() + 
		"V" + 
		intVehicleNumber.ToString() + 
		"HS";

		//Get
		if(blnGet) {
			// A saved score replaces the default passed in.
			if (PlayerPrefs.HasKey(strLPlayerHighScore)) {
				intLReturn = PlayerPrefs.GetInt(strLPlayerHighScore);
			} else { //No value saved before
				// A missing score key is created with the default, so the grid entry exists after
				// the first load.
				PlayerPrefs.SetInt(strLPlayerHighScore, intLReturn);
			}
		} else { //Set
			PlayerPrefs.SetInt(strLPlayerHighScore, intLReturn);
		}
		// Returns the score now held for this key, either the saved value or the default just
		// written.
		return intLReturn;
	}
	
}
