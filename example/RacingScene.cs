// The game's scene as Unity would load it, built in code: just what the scripts look up, touch or need
// to run (../shared/scene.md). The art is missing: every texture is a blank placeholder named after its use.
using System.Reflection;
using UnityEngine;

public static class RacingScene
{
	/// <summary>
	/// X of each lane by lane number; index 0 only fills the slot so lanes count from 1. The four
	/// centres, 3 apart, split the 12 wide road into quarters: lane 1 spans -6 to -3 around -4.5.
	/// </summary>
	static readonly float[] fltLaneX = { 0, -4.5f, -1.5f, 1.5f, 4.5f };

	/// <summary>
	/// Creates a named object under parent (null for the scene root) with the given local position
	/// and scale. A renderer gets a blank texture named like the object. A collider's box, in the
	/// stub, is as big as the scale times the parents' scales.
	/// </summary>
	static GameObject Make(string strName, Transform parent, Vector3 vc3Position, Vector3 vc3Scale, bool blnRenderer, bool blnCollider, string strTag = "Untagged")
	{
		GameObject gob = new GameObject(strName) { tag = strTag };
		// The parent is set before localPosition because assigning a parent keeps the world
		// position by rewriting localPosition. In the other order, the given offset would be
		// turned into a different one.
		gob.transform.parent = parent;
		gob.transform.localPosition = vc3Position;
		gob.transform.localScale = vc3Scale;
		if (blnRenderer)
			gob.AddComponent<Renderer>().material.mainTexture = new Texture { name = strName };
		if (blnCollider)
			gob.AddComponent<Collider>();
		return gob;
	}

	static Vector3 Size(float fltSize) { return new Vector3(fltSize, fltSize, fltSize); }

	/// <summary>
	/// Each sound is an object of its own, named after it. clipLength is in seconds of game time,
	/// after which a sound that does not loop stops.
	/// </summary>
	static void Sound(string strName, float fltLength, bool blnLoop = false)
	{
		AudioSource audio = new GameObject(strName).AddComponent<AudioSource>();
		audio.clipLength = fltLength;
		audio.loop = blnLoop;
	}

	public static ApplicationManager Build()
	{
		// Tagged MainCamera so that Camera.main finds it. It looks along +z from z = -40, with the
		// screen quads 1.5 and 2 units ahead of it.
		Make("Main Camera", null, new Vector3(0, 3, -40), Size(1), false, false, "MainCamera").AddComponent<Camera>();

		// The screen: quads in front of the camera, buttons nearer than the background; a group at x = 10 is off screen.
		Make("GameBackground", null, new Vector3(0, 3, -38), new Vector3(1.6f, 2.6f, 0.01f), true, true);
		// Button0 has no renderer or collider and only parents Buttons 1 to 4. They sit 0.24 apart
		// at x = -0.36, -0.12, 0.12 and 0.36 from it, so Button1 is at world x 9.64.
		Transform trnGroup = Make("Button0", null, new Vector3(10, 3, -38.5f), Size(1), false, false).transform;
		for (int i = 1; i <= 4; i++)
			Make("Button" + i, trnGroup, new Vector3(-0.36f + 0.24f * (i - 1), 0, 0), new Vector3(0.2f, 0.2f, 0.01f), true, true);
		// Button5 parents Buttons 6 to 8, a row 0.65 lower with buttons 0.3 apart at x = -0.3, 0
		// and 0.3.
		trnGroup = Make("Button5", null, new Vector3(10, 3, -38.5f), Size(1), false, false).transform;
		for (int i = 6; i <= 8; i++)
			Make("Button" + i, trnGroup, new Vector3(-0.3f + 0.3f * (i - 6), -0.65f, 0), new Vector3(0.25f, 0.15f, 0.01f), true, true);
		trnGroup = Make("Icons", null, new Vector3(10, 3, -38.5f), Size(1), false, false).transform;
		string[] strIcons = { "IconApp1", "IconApp2", "IconApp3", "IconApp4", "IconApp5", "IconApp6", "IconAppStore", "IconDeveloperWebsite", "IconFacebook", "IconGooglePlus", "IconTwitter", "IconYouTube" };
		// Two rows of six, with column i % 6 at x = -0.4 + 0.16 × column. IconApp1 is at (-0.4,
		// 0.55), and IconAppStore, the seventh, starts the lower row at (-0.4, 0.3).
		for (int i = 0; i < strIcons.Length; i++)
			Make(strIcons[i], trnGroup, new Vector3(-0.4f + 0.16f * (i % 6), i < 6 ? 0.55f : 0.3f, 0), new Vector3(0.12f, 0.12f, 0.01f), true, true);

		// Emitters only, high above the road with no renderer or collider, so they meet nothing.
		foreach (string strName in new[] { "Snow", "Smoke0", "Smoke1", "Smoke2" })
			Make(strName, null, new Vector3(0, 20, 0), Size(1), false, false).AddComponent<ParticleEmitter>();

		// The road: its length is both its localScale.y and its bounds' size in z.
		Make("Road", null, new Vector3(0, 0, 0), new Vector3(12, 144, 144), true, false);

		// Two 72 long pieces of road objects, four lanes, lane 1 on the left.
		for (int intTrack = 1; intTrack <= 2; intTrack++)
		{
			// Track1 sits at z = 36 and Track2 at z = 108, 72 further on. Every road object is a
			// child of a track at a local z from 3 to 63, so Track1Lane2Coin1, at local z 7, is at
			// world z 43.
			GameObject gobTrack = Make("Track" + intTrack, null, new Vector3(0, 0, 36 + 72 * (intTrack - 1)), Size(1), false, false);
			// The track's Rigidbody lets its children's colliders meet colliders that have none,
			// such as the player's vehicles. Its velocity moves all the children together.
			gobTrack.AddComponent<Rigidbody>().useGravity = false;
			Transform trnTrack = gobTrack.transform;
			string strTrack = "Track" + intTrack;
			// Coins fill the two middle lanes, eight each and 8 apart, at local z 7, 15, and so on
			// up to 63.
			for (int intLane = 2; intLane <= 3; intLane++)
				for (int j = 1; j <= 8; j++)
					Make(strTrack + "Lane" + intLane + "Coin" + j, trnTrack, new Vector3(fltLaneX[intLane], 0.5f, 8 * j - 1), Size(0.6f), true, true, "Coin");
			// Pickups sit on the outer lanes only, at local z 19, 35 and 51, each in a gap between
			// hazards.
			foreach (int intLane in new[] { 1, 4 })
			{
				Make(strTrack + "Lane" + intLane + "Ammo1", trnTrack, new Vector3(fltLaneX[intLane], 0.5f, 19), Size(0.8f), true, true, "Ammo");
				Make(strTrack + "Lane" + intLane + "Fuel1", trnTrack, new Vector3(fltLaneX[intLane], 0.5f, 35), Size(0.8f), true, true, "Fuel");
				Make(strTrack + "Lane" + intLane + "Shield1", trnTrack, new Vector3(fltLaneX[intLane], 0.5f, 51), Size(0.8f), true, true, "Shield");
			}
			for (int intLane = 1; intLane <= 4; intLane++)
			{
				// Four hazards in every lane at local z 16k - 5, which gives 11, 27, 43 and 59.
				for (int k = 1; k <= 4; k++)
					Make(strTrack + "Lane" + intLane + "Hazard" + k, trnTrack, new Vector3(fltLaneX[intLane], 0.5f, 16 * k - 5), new Vector3(1.2f, 1, 1), true, true, "Hazard");
				// Traffic is a collider carrying the tag: Car in lanes 1 and 3, Bike in lanes 2
				// and 4. Its look comes from the children Body and Wheels, which have renderers
				// only.
				GameObject gobTraffic = Make(strTrack + "Lane" + intLane + "Vehicle1", trnTrack, new Vector3(fltLaneX[intLane], 0.6f, 33), new Vector3(1.3f, 1.2f, 3.5f), false, true, intLane % 2 == 1 ? "Car" : "Bike");
				Make("Body", gobTraffic.transform, new Vector3(0, 0, 0), Size(1), true, false);
				Make("Wheels", gobTraffic.transform, new Vector3(0, -0.4f, 0), Size(1), true, false);
			}
			// Nitro goes in lane 4 on Track1 and lane 1 on Track2. Friend takes the mirrored lane
			// (5 - 4 = 1 or 5 - 1 = 4), and both sit at local z 3.
			int intNitroLane = intTrack == 1 ? 4 : 1;
			Make(strTrack + "Lane" + intNitroLane + "Nitro1", trnTrack, new Vector3(fltLaneX[intNitroLane], 0.5f, 3), Size(0.8f), true, true, "Nitro");
			Make(strTrack + "Lane" + (5 - intNitroLane) + "Friend1", trnTrack, new Vector3(fltLaneX[5 - intNitroLane], 0.5f, 3), Size(0.8f), true, true, "Friend");
		}

		// The player's vehicles, each running into what the road brings.
		GameObject[] gobExplosions = new GameObject[3];
		// One explosion per kind, parked at y = -100 and shared by all four vehicles. The order of
		// the names matches the fields set from indexes 0 to 2.
		for (int i = 0; i < 3; i++)
			gobExplosions[i] = Make(new[] { "ExplosionBike", "ExplosionCar", "ExplosionHazard" }[i], null, new Vector3(0, -100, 0), Size(1), true, false);
		for (int i = 1; i <= 4; i++)
		{
			// Parked at z = 1000, beyond every road object built here (the farthest reaches about
			// z = 171), so it overlaps nothing. Vehicles have no Rigidbody and meet road objects
			// through their tracks' Rigidbodies.
			GameObject gobVehicle = Make("Vehicle" + i, null, new Vector3(0, 0, 1000), new Vector3(1.6f, 1, 3), false, true);
			Make("Exhaust", gobVehicle.transform, new Vector3(0, 0, -1.6f), Size(0.3f), true, false, "Exhaust");
			AllCollissionTrigger trigger = gobVehicle.AddComponent<AllCollissionTrigger>();
			trigger.gobBikeHitByBulletExplosion = gobExplosions[0];
			trigger.gobCarHitByBulletExplosion = gobExplosions[1];
			trigger.gobHazardHitByBulletExplosion = gobExplosions[2];
		}
		Make("WeaponBullet", null, new Vector3(0, -50, 0), new Vector3(0.2f, 0.2f, 0.6f), true, false).AddComponent<Rigidbody>();

		// The friend: high enough at rest to touch nothing; down 9, its coin collector reaches the coin lanes.
		GameObject gobHelicopter = Make("VehicleHelicopter", null, new Vector3(0, 12, -20), Size(1), false, false);
		Make("rotor", gobHelicopter.transform, new Vector3(0, 1, 0), new Vector3(4, 0.1f, 4), true, false);
		Make("Chasis", gobHelicopter.transform, new Vector3(0, 0, 0), new Vector3(1.5f, 1.5f, 4), true, false);
		// Worked numbers for the comment above: at rest the collector's box spans y 9 to 10.
		// Lowered 9 it spans 0 to 1 and covers coins at y 0.5. Its 4.2 width (x -2.1 to 2.1) takes
		// in both coin lanes at ±1.5 but not the outer lanes at ±4.5.
		GameObject gobCollector = Make("CoinsCollector", gobHelicopter.transform, new Vector3(0, -2.5f, 0), new Vector3(4.2f, 1, 6), false, true);
		gobCollector.AddComponent<LineRenderer>();
		gobCollector.AddComponent<AllCoinsCollector>();

		// Lengths are seconds of game time. At 0.02 s a frame, a 2.5 s splash ends after 125
		// frames and a 0.5 s effect after 25. Looping sounds never end by themselves.
		Sound("AudioSplashDalbeRa", 2.5f);
		Sound("AudioSplashPresents", 2.5f);
		Sound("AudioMenuBackgroundMusic", 30, true);
		Sound("AudioRaceBackgroundMusic", 30, true);
		foreach (string strName in new[] { "AudioRaceCountdown1", "AudioRaceCountdown2", "AudioRaceCountdown3", "AudioRaceCountdownGo" })
			Sound(strName, 1);
		foreach (string strName in new[] { "AudioRaceVehicle1Sound", "AudioRaceVehicle2Sound", "AudioRaceVehicle3Sound", "AudioRaceVehicle4Sound", "AudioRaceVehicleHelicopterSound", "AudioRaceDangerLevelWarning" })
			Sound(strName, 2, true);
		foreach (string strName in new[] { "AudioRaceResultLost", "AudioRaceResultWon" })
			Sound(strName, 4);
		foreach (string strName in new[] { "AudioMenuButtonClick", "AudioMenuButtonClickSelect", "AudioRaceCheaterFriend", "AudioRaceCheaterNitro", "AudioRaceCheaterResources", "AudioRaceVehicleJumpDown", "AudioRaceWeaponFired", "AudioRoadObjectAmmo", "AudioRoadObjectBike", "AudioRoadObjectBikeByBullet", "AudioRoadObjectCar", "AudioRoadObjectCarByBullet", "AudioRoadObjectCoin", "AudioRoadObjectFriend", "AudioRoadObjectFuel", "AudioRoadObjectHazard", "AudioRoadObjectHazardByBullet", "AudioRoadObjectNitro", "AudioRoadObjectShield" })
			Sound(strName, 0.5f);

		new GameObject("GoogleAnalytics").AddComponent<GoogleAnalytics>();
		new GameObject("TouchSense").AddComponent<TouchSense>();

		// ApplicationManager with the inspector's values: blank textures, empty addresses, the code's defaults.
		ApplicationManager am = new GameObject("ApplicationManager").AddComponent<ApplicationManager>();
		// Only public instance fields are touched. Texture fields get blank textures named after
		// the field. Strings still null after the component's own initialisers become empty, and
		// every other field keeps its value.
		foreach (FieldInfo field in typeof(ApplicationManager).GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (field.FieldType == typeof(Texture))
				field.SetValue(am, new Texture { name = field.Name });
			else if (field.FieldType == typeof(string) && field.GetValue(am) == null)
				field.SetValue(am, "");
		}
		// This comes after the loop because SplashDalbeRa holds a texture only from then on.
		GameObject.Find("GameBackground").renderer.material.mainTexture = am.SplashDalbeRa;
		// One set of scenery per track kind, each with its own 30 objects.
		am.TerrainObjectsHighway = Terrain("Highway");
		am.TerrainObjectsDesert = Terrain("Desert");
		am.TerrainObjectsJungle = Terrain("Jungle");
		am.TerrainObjectsCity = Terrain("City");
		return am;
	}

	// Scenery beside the road: enough to cover both sides of it, as FillTerrainObjectsForFirstTime never picks index 0.
	static ApplicationManager.clsTerrainObjects[] Terrain(string strTrack)
	{
		// All 30 wait at x = -300, far to the side of the 12 wide road, with a renderer and no
		// collider, so they meet nothing.
		ApplicationManager.clsTerrainObjects[] objects = new ApplicationManager.clsTerrainObjects[30];
		for (int i = 0; i < objects.Length; i++)
			objects[i] = new ApplicationManager.clsTerrainObjects { TerrainObject = Make(strTrack + "Scenery" + i, null, new Vector3(-300, 2, 0), new Vector3(4, 4, 16), true, false) };
		return objects;
	}
}
