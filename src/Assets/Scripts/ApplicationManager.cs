/*
 * Declares the shared state of the ApplicationManager component. The public fields are set in the
 * inspector: textures, colours, names, and tuning values for tracks and vehicles, plus weapon
 * names and store and social URLs. The class also keeps per-player unlock flags and high-score
 * slots, and a large set of static fields. The statics hold the live game state (screen, race
 * sub-state, current choices, race counters) and scene object references, which the click handler
 * reads and changes. Static fields belong to the type, not the instance, so they keep their values
 * while the program runs, and Unity does not serialize them, so they cannot be set in the
 * inspector.
 */
using UnityEngine;

public partial class ApplicationManager : MonoBehaviour {

	/// <summary>
	/// The instance flag can be set in the inspector; the static IsPaidVersionApp cannot. Nothing
	/// in the shown code copies one into the other.
	/// </summary>
	public bool IsPaidVersion = false;
	public static bool IsPaidVersionApp = false;

	

	/// <summary>
	/// The click handler uses this texture to blank buttons and backgrounds a screen does not use,
	/// such as Button6 on the pause screen.
	/// </summary>
	public Texture TransparentTexture;

	public Texture SplashDalbeRa;
	public Texture SplashPresents;

	public Texture MainMenuBackground;
	public Texture MoreBackground;
	/// <summary>
	/// There is one background for each choice on each selection screen: four players, four tracks,
	/// four vehicles and four weapons.
	/// </summary>
	public Texture SelectPlayer1Background;
	public Texture SelectPlayer2Background;
	public Texture SelectPlayer3Background;
	public Texture SelectPlayer4Background;
	public Texture SelectTrack1Background;
	public Texture SelectTrack2Background;
	public Texture SelectTrack3Background;
	public Texture SelectTrack4Background;
	public Texture SelectVehicle1Background;
	public Texture SelectVehicle2Background;
	public Texture SelectVehicle3Background;
	public Texture SelectVehicle4Background;
	public Texture SelectWeapon1Background;
	public Texture SelectWeapon2Background;
	public Texture SelectWeapon3Background;
	public Texture SelectWeapon4Background;

	public Texture RoadHighway;
	public Texture RoadDesert;
	public Texture RoadJungle;
	public Texture RoadCity;

	public Texture RaceRunningBackground;

	public Texture RaceCountDown1Texture;
	public Texture RaceCountDown2Texture;
	public Texture RaceCountDown3Texture;
	/// <summary>
	/// These private size and position fields are not serialized by Unity. They start at zero or at
	/// the vector given here, until code sets them.
	/// </summary>
	float fltRaceCountDownTextureWidth;
	float fltRaceCountDownTextureHeight;
	Vector2 vc2RaceCountDownTexturePosition = new Vector2(0, 0);

	float fltSpeedoMeterScoreWidth;
	float fltSpeedoMeterScoreHeight;
	Vector2 vc2SpeedoMeterScorePosition = new Vector2(0, 0);
	int intSpeedoMeterScoreFontSize;

	public Texture SpeedoMeterScoreProgressBarTimeTexture;
	float fltSpeedoMeterScoreProgressBarTimeTextureWidth;
	float fltSpeedoMeterScoreProgressBarTimeTextureHeight;
	Vector2 vc2SpeedoMeterScoreProgressBarTimeTexturePosition = new Vector2(0, 0);

	public Texture SpeedoMeterScoreProgressBarDistanceTexture;
	float fltSpeedoMeterScoreProgressBarDistanceTextureWidth;
	float fltSpeedoMeterScoreProgressBarDistanceTextureHeight;
	Vector2 vc2SpeedoMeterScoreProgressBarDistanceTexturePosition = new Vector2(0, 0);
	
	public Texture SpeedoMeterDialTexture;
	float fltSpeedoMeterDialTextureWidth;
	float fltSpeedoMeterDialTextureHeight;
	Vector2 vc2SpeedoMeterDialTexturePosition = new Vector2(0, 0);

	public Texture SpeedoMeterNeedleTexture;
	float fltSpeedoMeterNeedleTextureWidth;
	float fltSpeedoMeterNeedleTextureHeight;
	Vector2 vc2SpeedoMeterNeedleTexturePosition = new Vector2(0, 0);

	Vector2 vc2SpeedoMeterDialTextureCenterPosition = new Vector2(0, 0);
	/// <summary>
	/// This instance initializer reads the static fltVehicleTopSpeed once, when the component is
	/// constructed. Statics are initialized first, so with no earlier assignment the result is 0 ×
	/// 1.25 = 0; if the static held 200 at that moment, the result would be 250. Later changes to
	/// fltVehicleTopSpeed do not update this field by themselves.
	/// </summary>
	float fltSpeedoMeterTopSpeed = fltVehicleTopSpeed * 1.25F;
	/// <summary>
	/// The two needle angles are 241 degrees apart, from 30 down to -211.
	/// </summary>
	float fltSpeedoMeterTopAngle = 30;
	float fltSpeedoMeterStopAngle = -211;

	private Matrix4x4 savedMatrix;

	public Texture SpeedoMeterAmmoTexture;
	float fltSpeedoMeterAmmoTextureWidth;
	float fltSpeedoMeterAmmoTextureHeight;
	Vector2 vc2SpeedoMeterAmmoTexturePosition = new Vector2(0, 0);

	public Texture SpeedoMeterFuelTexture;
	float fltSpeedoMeterFuelTextureWidth;
	float fltSpeedoMeterFuelTextureHeight;
	Vector2 vc2SpeedoMeterFuelTexturePosition = new Vector2(0, 0);

	public Texture SpeedoMeterShieldTexture;
	float fltSpeedoMeterShieldTextureWidth;
	float fltSpeedoMeterShieldTextureHeight;
	Vector2 vc2SpeedoMeterShieldTexturePosition = new Vector2(0, 0);

	float fltPlayerNameWidth;
	float fltPlayerNameHeight;
	Vector2 vc2PlayerNamePosition = new Vector2(0, 0);
	float fltPlayerMoneyWidth;
	float fltPlayerMoneyHeight;
	Vector2 vc2PlayerMoneyPosition = new Vector2(0, 0);
	

	float fltMoneyWonWidth;
	float fltMoneyWonHeight;

	/// <summary>
	/// The colours are public, so they can be edited in the inspector; the values here are only
	/// defaults.
	/// </summary>
	public Color colPrizeMoneyWonFontColor = Color.blue;
	Vector2 vc2MoneyWonPosition = new Vector2(0, 0);
	float fltMoneyNowWidth;
	float fltMoneyNowHeight;
	public Color colPrizeMoneyNowFontColor = Color.blue;
	Vector2 vc2MoneyNowPosition = new Vector2(0, 0);


	float fltHighScoreTitleWidth;
	float fltHighScoreTitleHeight;
	public Color colHighScoreTitleFontColor = Color.blue;
	Vector2 vc2HighScoreTitlePosition = new Vector2(0, 0);
	float fltHighScoreWidth;
	float fltHighScoreHeight;
	public Color colHighScoreFontColor = Color.red;
	Vector2 vc2HighScorePosition = new Vector2(0, 0);

	public Texture RaceExhaust;
	public Texture RaceExhaustNitro;
	public Texture RaceBullet;
	public Texture RaceBulletFriend;
	public Texture RacePausedBackground;
	public Texture RaceLostHighwayBackground;
	public Texture RaceLostDesertBackground;
	public Texture RaceLostJungleBackground;
	public Texture RaceLostCityBackground;
	public Texture RaceWonHighwayBackground;
	public Texture RaceWonDesertBackground;
	public Texture RaceWonJungleBackground;
	public Texture RaceWonCityBackground;
	public Texture RaceConfirm;

	public Texture ButtonRace;
	public Texture ButtonBack;
	public Texture ButtonNext;
	public Texture ButtonRate;
	public Texture ButtonShare;
	public Texture ButtonSelected;
	public Texture ButtonSelectedNot;
	public Texture ButtonLockedSelected;
	public Texture ButtonLocked;
	public Texture ButtonNewRace;
	public Texture ButtonPause;
	public Texture ButtonResume;
	public Texture ButtonFire;
	public Texture ButtonJump;
	public Texture ButtonYes;
	public Texture ButtonNo;

	public Color colPlayerFontColor = Color.blue;
	/// <summary>
	/// Each player has a name, an amount of money and twelve unlock flags: four tracks, four
	/// vehicles and four weapons. Slot 1 of each starts open and slots 2 to 4 start closed. The
	/// click handler reads the flags for slots 2 to 4 to allow Continue and Train Player; it never
	/// checks slot 1.
	/// </summary>
	public string strPlayer1Name = "Player 1";
	/// <summary>
	/// Player money is private, so its starting value of 0 cannot be changed in the inspector.
	/// </summary>
	int intPlayer1Money = 0;
	bool blnplr1trc1Open = true;
	bool blnplr1trc2Open = false;
	bool blnplr1trc3Open = false;
	bool blnplr1trc4Open = false;
	bool blnplr1vhc1Open = true;
	bool blnplr1vhc2Open = false;
	bool blnplr1vhc3Open = false;
	bool blnplr1vhc4Open = false;
	bool blnplr1wpn1Open = true;
	bool blnplr1wpn2Open = false;
	bool blnplr1wpn3Open = false;
	bool blnplr1wpn4Open = false;
	public string strPlayer2Name = "Player 2";
	int intPlayer2Money = 0;
	bool blnplr2trc1Open = true;
	bool blnplr2trc2Open = false;
	bool blnplr2trc3Open = false;
	bool blnplr2trc4Open = false;
	bool blnplr2vhc1Open = true;
	bool blnplr2vhc2Open = false;
	bool blnplr2vhc3Open = false;
	bool blnplr2vhc4Open = false;
	bool blnplr2wpn1Open = true;
	bool blnplr2wpn2Open = false;
	bool blnplr2wpn3Open = false;
	bool blnplr2wpn4Open = false;
	public string strPlayer3Name = "Player 3";
	int intPlayer3Money = 0;
	bool blnplr3trc1Open = true;
	bool blnplr3trc2Open = false;
	bool blnplr3trc3Open = false;
	bool blnplr3trc4Open = false;
	bool blnplr3vhc1Open = true;
	bool blnplr3vhc2Open = false;
	bool blnplr3vhc3Open = false;
	bool blnplr3vhc4Open = false;
	bool blnplr3wpn1Open = true;
	bool blnplr3wpn2Open = false;
	bool blnplr3wpn3Open = false;
	bool blnplr3wpn4Open = false;
	public string strPlayer4Name = "Player 4";
	int intPlayer4Money = 0;
	bool blnplr4trc1Open = true;
	bool blnplr4trc2Open = false;
	bool blnplr4trc3Open = false;
	bool blnplr4trc4Open = false;
	bool blnplr4vhc1Open = true;
	bool blnplr4vhc2Open = false;
	bool blnplr4vhc3Open = false;
	bool blnplr4vhc4Open = false;
	bool blnplr4wpn1Open = true;
	bool blnplr4wpn2Open = false;
	bool blnplr4wpn3Open = false;
	bool blnplr4wpn4Open = false;

	/// <summary>
	/// There is one high-score slot per player, track and vehicle: 4 × 4 × 4 = 64 ints, named
	/// P(player)T(track)V(vehicle)HS. The weapon is not part of the key. Example: player 2 on track
	/// 3 with vehicle 1 uses intP2T3V1HS.
	/// </summary>
	int intP1T1V1HS = 0;
	int intP1T1V2HS = 0;
	int intP1T1V3HS = 0;
	int intP1T1V4HS = 0;
	int intP1T2V1HS = 0;
	int intP1T2V2HS = 0;
	int intP1T2V3HS = 0;
	int intP1T2V4HS = 0;
	int intP1T3V1HS = 0;
	int intP1T3V2HS = 0;
	int intP1T3V3HS = 0;
	int intP1T3V4HS = 0;
	int intP1T4V1HS = 0;
	int intP1T4V2HS = 0;
	int intP1T4V3HS = 0;
	int intP1T4V4HS = 0;
	int intP2T1V1HS = 0;
	int intP2T1V2HS = 0;
	int intP2T1V3HS = 0;
	int intP2T1V4HS = 0;
	int intP2T2V1HS = 0;
	int intP2T2V2HS = 0;
	int intP2T2V3HS = 0;
	int intP2T2V4HS = 0;
	int intP2T3V1HS = 0;
	int intP2T3V2HS = 0;
	int intP2T3V3HS = 0;
	int intP2T3V4HS = 0;
	int intP2T4V1HS = 0;
	int intP2T4V2HS = 0;
	int intP2T4V3HS = 0;
	int intP2T4V4HS = 0;
	int intP3T1V1HS = 0;
	int intP3T1V2HS = 0;
	int intP3T1V3HS = 0;
	int intP3T1V4HS = 0;
	int intP3T2V1HS = 0;
	int intP3T2V2HS = 0;
	int intP3T2V3HS = 0;
	int intP3T2V4HS = 0;
	int intP3T3V1HS = 0;
	int intP3T3V2HS = 0;
	int intP3T3V3HS = 0;
	int intP3T3V4HS = 0;
	int intP3T4V1HS = 0;
	int intP3T4V2HS = 0;
	int intP3T4V3HS = 0;
	int intP3T4V4HS = 0;
	int intP4T1V1HS = 0;
	int intP4T1V2HS = 0;
	int intP4T1V3HS = 0;
	int intP4T1V4HS = 0;
	int intP4T2V1HS = 0;
	int intP4T2V2HS = 0;
	int intP4T2V3HS = 0;
	int intP4T2V4HS = 0;
	int intP4T3V1HS = 0;
	int intP4T3V2HS = 0;
	int intP4T3V3HS = 0;
	int intP4T3V4HS = 0;
	int intP4T4V1HS = 0;
	int intP4T4V2HS = 0;
	int intP4T4V3HS = 0;
	int intP4T4V4HS = 0;

	/// <summary>
	/// There is one snow switch for each of the four tracks.
	/// </summary>
	public bool blnSnowOnTrack1 = false;
	public bool blnSnowOnTrack2 = false;
	public bool blnSnowOnTrack3 = false;
	public bool blnSnowOnTrack4 = false;

	public Color colTrackFontColor = Color.blue;
	public string strTrack1Name = "Highway";
	/// <summary>
	/// Track lengths grow from 10 to 20, 30 and 50 from the first track to the fourth. They are
	/// public, so the inspector can change them.
	/// </summary>
	public int Track1Length = 10;
	public string strTrack2Name = "Desert";
	public int Track2Length = 20;
	public string strTrack3Name = "Jungle";
	public int Track3Length = 30;
	public string strTrack4Name = "City";
	public int Track4Length = 50;

	public float fltTerrainObjectsGap = 8;

	public float fltNitroPowerBoostX = 3;
	
	/// <summary>
	/// A serializable wrapper, so arrays of terrain objects can be filled in the inspector. Each
	/// element holds one GameObject.
	/// </summary>
	[System.Serializable]
	public class clsTerrainObjects {
		public GameObject TerrainObject;
	}

	/// <summary>
	/// There is one terrain object array per track. SelectedTerrainObjects is private and not
	/// serialized, so it is not set in the inspector and starts as null.
	/// </summary>
	public ApplicationManager.clsTerrainObjects[] TerrainObjectsHighway;
	
	public ApplicationManager.clsTerrainObjects[] TerrainObjectsDesert;

	public ApplicationManager.clsTerrainObjects[] TerrainObjectsJungle;
	
	public ApplicationManager.clsTerrainObjects[] TerrainObjectsCity;

	private ApplicationManager.clsTerrainObjects[] SelectedTerrainObjects;

	private Vector3 vc3Track1Lane1Ammo1 = new Vector3(0f, 0f, 0f);
	private Vector3 vc3Track1Lane4Ammo1 = new Vector3(0f, 0f, 0f);

	private Vector3 vc3Track2Lane1Ammo1 = new Vector3(0f, 0f, 0f);	
	private Vector3 vc3Track2Lane4Ammo1 = new Vector3(0f, 0f, 0f);

	public Color colVehicleFontColor = Color.blue;
	public string strVehicle1Name = "Vehicle 1";
	/// <summary>
	/// Speed rises from 200 to 350 in steps of 50 from vehicle 1 to vehicle 4, and turn speed rises
	/// in steps of 5. Vehicle 1 has much larger turn and tilt angles (18) than the others (3 for
	/// turning, 1 for tilt).
	/// </summary>
	public float fltVehicle1Speed = 200F;
	public float fltVehicle1TurnSpeed = 20;
	public float fltVehicle1TurnAngle = 18;
	public float fltVehicle1TiltAngle = 18;
	public float fltVehicle1JumpHeight = 1.8F;
	public string strVehicle2Name = "Vehicle 2";
	public float fltVehicle2Speed = 250F;
	public float fltVehicle2TurnSpeed = 25;
	public float fltVehicle2TurnAngle = 3;
	public float fltVehicle2TiltAngle = 1;
	public float fltVehicle2JumpHeight = 1.825F;
	public string strVehicle3Name = "Vehicle 3";
	public float fltVehicle3Speed = 300F;
	public float fltVehicle3TurnSpeed = 30;
	public float fltVehicle3TurnAngle = 3;
	public float fltVehicle3TiltAngle = 1;
	public float fltVehicle3JumpHeight = 1.825F;
	public string strVehicle4Name = "Vehicle 4";
	public float fltVehicle4Speed = 350F;
	public float fltVehicle4TurnSpeed = 35;
	public float fltVehicle4TurnAngle = 3;
	public float fltVehicle4TiltAngle = 1;
	public float fltVehicle4JumpHeight = 1.825F;

	public Color colWeaponFontColor = Color.blue;
	public string strWeapon1Name = "Weapon 1";
	public string strWeapon2Name = "Weapon 2";
	public string strWeapon3Name = "Weapon 3";
	public string strWeapon4Name = "Weapon 4";

	/// <summary>
	/// These static scene references are not serialized by Unity, so code must assign them before
	/// use. The click handler uses gobsmk0 to gobsmk2 and the two button sound objects without null
	/// checks, so those must be set before the first click.
	/// </summary>
	public static GameObject gobsn;
	public static GameObject gobsmk0;
	public static GameObject gobsmk1;
	public static GameObject gobsmk2;
	
	public static GameObject gobrd;

	public static GameObject gobtrc1;
	public static GameObject gobtrc2;
	
	public static GameObject gobtrc1lne1amo1;
	public static GameObject gobtrc2lne1amo1;
	public static GameObject gobtrc1lne4amo1;
	public static GameObject gobtrc2lne4amo1;
	
	public static GameObject gobVehicleTemp;
	public static GameObject gobvhc1;
	public static GameObject gobvhc2;
	public static GameObject gobvhc3;
	public static GameObject gobvhc4;
	
	public static GameObject gobtrc1lne1vhc1;
	public static GameObject gobtrc1lne2vhc1;
	public static GameObject gobtrc1lne3vhc1;
	public static GameObject gobtrc1lne4vhc1;
	public static GameObject gobtrc2lne1vhc1;
	public static GameObject gobtrc2lne2vhc1;
	public static GameObject gobtrc2lne3vhc1;
	public static GameObject gobtrc2lne4vhc1;
	
	public static GameObject gobwpblt;
	public static GameObject gobhlcp;
	public static GameObject gobrotor;
	public static GameObject gobmc;
	
	public static GameObject gobtrc1lne4ntr1;
	public static GameObject gobtrc2lne1ntr1;
	
	public static GameObject gobtrc1lne1frn1;
	public static GameObject gobtrc2lne4frn1;
	
	public static GameObject gobaudiomenubackm;		
	/// <summary>
	/// The click handler plays this source for moves between screens and gobaudiomenubuttoncs for
	/// choices on a screen.
	/// </summary>
	public static GameObject gobaudiomenubuttonc;	
	public static GameObject gobaudiomenubuttoncs;	
	public static GameObject gobaudioracebackgroundm;	
	public static GameObject gobaudiocheaterf;		
	public static GameObject gobaudiocheatern;		
	public static GameObject gobaudiocheaterr;		
	public static GameObject gobaudioracecountdown1;	
	public static GameObject gobaudioracecountdown2;	
	public static GameObject gobaudioracecountdown3;	
	public static GameObject gobaudioracecountdownf;	
	public static GameObject gobaudioracedlevlwarn;	
	public static GameObject gobaudioraceresulo;		
	public static GameObject gobaudioraceresuwo;		
	public static GameObject gobaudioracevhcl1snd;	
	public static GameObject gobaudioracevhcl2snd;	
	public static GameObject gobaudioracevhcl3snd;	
	public static GameObject gobaudioracevhcl4snd;	
	public static GameObject gobaudioracevhclhlcsnd;	
	public static GameObject gobaudioracevhcljdwnsnd;	
	public static GameObject gobaudioraceweaponf;		
	public static GameObject gobaudioroadobjam;		
	public static GameObject gobaudioroadobjbk;		
	public static GameObject gobaudioroadobjbkbyblt;	
	public static GameObject gobaudioroadobjcr;		
	public static GameObject gobaudioroadobjcrbyblt;	
	public static GameObject gobaudioroadobjcoin;		
	public static GameObject gobaudioroadobjfrnd;		
	public static GameObject gobaudioroadobjfuel;		
	public static GameObject gobaudioroadobjhzrd;		
	public static GameObject gobaudioroadobjhzrdbyblt;	
	public static GameObject gobaudioroadobjntro;		
	public static GameObject gobaudioroadobjshld;		
	public static GameObject gobaudiosplashbt;		
	public static GameObject gobaudiosplashpt;		

	public static GameObject gobVehicleSound;
	
	float fltMessageBoardX;
	public float fltMessageLineTimerDuration = 2.4F;
	public float fltMessageLineTimerDimmerDuration1 = 0.8F;
	public float fltMessageLineTimerDimmerDuration2 = 0.16F;
	public Color colMessageLineTimerDimmerColor1 = Color.gray;
	public Color colMessageLineTimerDimmerColor2 = Color.gray;
	public Color colSpeedoMeterFontColor = Color.white;

	/// <summary>
	/// These single URLs serve the website and social icons whatever intAppStoreType is. An empty
	/// string makes that icon play only the click sound.
	/// </summary>
	public string strFacebookURL = "https://facebook.com/DalbeRa";
	public string strGooglePlusURL = "https://plus.google.com/+Dalbera";
	public string strTwitterURL = "https://twitter.com/dalbera";
	public string strYouTubeURL = "https://youtube.com/dalbera";
	public string strDeveloperWebsiteURL = "http://www.dalbera.example";
	
	/// <summary>
	/// Chooses which of the three URL sets below the online resources screen uses: 1, 2 or 3. Any
	/// other value disables the store-dependent buttons.
	/// </summary>
	public int intAppStoreType = 1;
	
	//App Store Link1
	public string strAS1App1URL;
	public string strAS1App2URL;
	public string strAS1App3URL;
	public string strAS1App4URL;
	public string strAS1App5URL;
	public string strAS1App6URL;
	public string strAS1AppStoreURL;
	public string strAS1RateAppURL;
	public string strAS1ShareAppURL;
	
	//App Store Link2
	public string strAS2App1URL;
	public string strAS2App2URL;
	public string strAS2App3URL;
	public string strAS2App4URL;
	public string strAS2App5URL;
	public string strAS2App6URL;
	public string strAS2AppStoreURL;
	public string strAS2RateAppURL;
	public string strAS2ShareAppURL;
	
	//App Store Link3
	public string strAS3App1URL;
	public string strAS3App2URL;
	public string strAS3App3URL;
	public string strAS3App4URL;
	public string strAS3App5URL;
	public string strAS3App6URL;
	public string strAS3AppStoreURL;
	public string strAS3RateAppURL;
	public string strAS3ShareAppURL;

	Vector2 RoadOffset = new Vector2(0, 0);
	
	float fltTerrainRearrangeLimit;

	public static GameObject gobVehicle;

	public static bool blnSetNitroOnTrack = false;
	public static bool blnSetFriendOnTrack = false;
	
	Vector3 vc3CamNeutralPosition = new Vector3(0f, 0f, 0f);

	public static Quaternion quaVehicle1Quaternion;
	public static Quaternion quaVehicle2Quaternion;
	public static Quaternion quaVehicle3Quaternion;
	public static Quaternion quaVehicle4Quaternion;
	public static Quaternion quaVehicleQuaternion;
	
	/// <summary>
	/// Durations and timers for the nitro and friend effects. Because they are static, the
	/// inspector cannot change them.
	/// </summary>
	public static float fltNitroDuration = 25;
	public static float fltFriendDuration = 45;

	public static float fltNitroTimer = 0F;
	public static float fltFriendTimer = 0F;

	public static bool blnFriendIsActive = false;
	public static float fltFriendTime = 30F;
	public static float fltFriendInOutTime = 2;

	public static float fltHelicopterY = 0F;

	public static float fltRoadLowerEdge = 0F;
	public static float fltRoadUpperEdge = 0F;

	/// <summary>
	/// Static tuning values for pickups, danger levels, damage and rewards. Being static, they
	/// cannot be tuned in the inspector and must be changed here in code.
	/// </summary>
	public static int intCoinValue = 10;
	public static int intRechargeOfAmmo = 10;
	public static int intRechargeOfFuel = 10;
	public static int intRechargeOfShield = 10;
	public static int intDangerLevelOfAmmo = 2;
	public static int intDangerLevelOfFuel = 5;
	public static int intDangerLevelOfShield = 5;
	public static int intDamageByHazard = 2;
	public static int intDamageByBike = 2;
	public static int intDamageByCar = 3;
	public static int intRewardOfShootingHazard = 100;
	public static int intRewardOfShootingBike = 300;
	public static int intRewardOfShootingCar = 500;

	public static float fltFingerID0Movement = 0f;
	public static float fltFingerID0Duration = 0f;

	public static string strMessageLine1 = string.Empty;
	public static string strMessageLine2 = string.Empty;
	public static float fltMessageLineTimer = 0f;

	public static float fltTrack1Lane1Vehicle1Speed = 0;
	public static float fltTrack1Lane2Vehicle1Speed = 0;
	public static float fltTrack1Lane3Vehicle1Speed = 0;
	public static float fltTrack1Lane4Vehicle1Speed = 0;
	public static float fltTrack2Lane1Vehicle1Speed = 0;
	public static float fltTrack2Lane2Vehicle1Speed = 0;
	public static float fltTrack2Lane3Vehicle1Speed = 0;
	public static float fltTrack2Lane4Vehicle1Speed = 0;
	
	public static bool blnTrack1InSetting = true;
	public static bool blnTrack2InSetting = true;
	/// <summary>
	/// When true, Button6 and Button8 in race states 4 to 6 mean Yes and No. The click handler
	/// clears it whenever it answers or closes the dialog.
	/// </summary>
	public static bool blnConfirmationDialogBoxIsActive = false;
	/// <summary>
	/// The screen codes the click handler acts on are 2 menu, 3 player, 4 track, 5 vehicle, 6
	/// weapon, 7 race and 8 online resources. The start value 0 has no click branch, so clicks do
	/// nothing until it changes.
	/// </summary>
	public static int intGameState = 0;
	/// <summary>
	/// Values 1 to 4 choose which player's unlock flags the click handler reads. Any other value
	/// blocks every check for a locked slot.
	/// </summary>
	public static int intPlayer = 1;
	public static int intPlayerMoney = 0;
	public static int intPlayerHighScore = 0;
	public static int intTrack = 1;
	public static int intTrackLength = 0;
	/// <summary>
	/// Winning and pressing Continue after track 4 moves intVehicle and intWeapon forward from 1 to
	/// 4 and wraps them back to 1.
	/// </summary>
	public static int intVehicle = 1;
	/// <summary>
	/// 0 allows a jump. The jump button sets it to 1 and does not start another jump until it is 0
	/// again.
	/// </summary>
	public static int intVehicleJump = 0;
	public static float fltVehicleJumpHeight = 1.8f;
	public static float fltVehicleJumpPower = 0;
	public static float fltVehicleY = 0;
	public static float fltVehicleTopSpeed = 0;
	public static float fltVehicleTurnSpeed = 0;
	public static float fltVehicleTurnAngle = 0;
	public static float fltVehicleTiltAngle = 0;
	bool blnShakeNow;
	float fltShakeTime;
	float fltShakeDistance;
	public static int intWeapon = 1;
	
	public static float fltSpeed = 0f;
	public static int intDistance = 0;
	public static float fltTime = 0f;
	public static float fltTrackLengthTime = 0f;
	public static int intMoney = 0;
	/// <summary>
	/// Static initializers in one file run in the order they are written, so intRechargeOfFuel,
	/// declared above, already holds 10 here and intFuel starts at 10. Shield and ammo start the
	/// same way, at 10 each.
	/// </summary>
	public static int intFuel = intRechargeOfFuel;
	public static int intShield = intRechargeOfShield;
	public static int intAmmo = intRechargeOfAmmo;
	public static int intSuperDangerLevel = 2;
	
	public static bool blnSoundOfHelicopterIsPaused = false;
	public static bool blnSoundOfNitroIsPaused = false;
	public static bool blnSoundOfWarningIsPaused = false;
	
	public static int intRaceDifficultyLevel = 1;
	
	/// <summary>
	/// Set when Continue is pressed after winning track 4. Cleared whenever Yes in a race dialog
	/// goes back to the menu.
	/// </summary>
	public static bool blnRaceContinuedAfterLastTrack = false;
	public static float fltLetRaceEndInXSeconds = 0f;
	public static float fltSpeedAtRaceEnd = 0f;
	public static bool blnRaceEndWithWin = false;
	public static int intRaceEndStyle = 0;
	
	public static bool blnShakeCam = false;
	
	/// <summary>
	/// The race sub-states the click handler acts on are 3 playing, 4 paused, 5 lost and 6 won. The
	/// Train Player buttons set it to 0 before entering the race; 0 has no click branch, so race
	/// buttons do nothing until it changes.
	/// </summary>
	public static int intRaceState = 0;
}
