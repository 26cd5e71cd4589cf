// The host's part that Unity plays for the game: it builds the scene, runs the frames (50 a second of game
// time) and turns a player's commands into input. It prints what the game shows after each command.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public class Host
{
	/// <summary>
	/// Every line the host prints goes here: the results of commands, the addresses the game opens,
	/// the screens it reports and the state after each command.
	/// </summary>
	readonly TextWriter output;
	/// <summary>
	/// These count the GoogleAnalytics screens and opened addresses already printed. The lists only
	/// grow and Frames advances the counts, so each entry is printed once, right after the frame
	/// that added it.
	/// </summary>
	int intScreensShown;
	int intURLsShown;

	public Host(string strPlayerPrefsFile, TextWriter output)
	{
		this.output = output;
		Engine.NewScene();
		PlayerPrefs.path = strPlayerPrefsFile;
		RacingScene.Build();
	}

	public bool HasQuit { get { return Application.hasQuit; } }

	/// <summary>
	/// Runs up to intFrames frames and stops as soon as the game quits, so "the game quit" is
	/// printed once and later calls run nothing. A count of zero or less runs no frame.
	/// </summary>
	public void Frames(int intFrames)
	{
		for (int i = 0; i < intFrames && !Application.hasQuit; i++)
		{
			Engine.RunFrame();
			for (; intURLsShown < Application.openedURLs.Count; intURLsShown++)
				output.WriteLine("opens " + Application.openedURLs[intURLsShown]);
			for (; intScreensShown < GoogleAnalytics.instance.screens.Count; intScreensShown++)
				output.WriteLine("screen: " + GoogleAnalytics.instance.screens[intScreensShown]);
			if (Application.hasQuit)
				output.WriteLine("the game quit");
		}
	}

	/// <summary>
	/// Turns seconds into a frame count, rounded to the nearest frame: at 50 frames a second, "2.6"
	/// gives 130 frames. float.Parse uses its default styles, the same ones IsNumber accepts, so
	/// callers check IsNumber first to keep a bad word from throwing.
	/// </summary>
	static int Seconds(string strSeconds)
	{
		return (int)Math.Round(float.Parse(strSeconds, CultureInfo.InvariantCulture) / Engine.frameTime);
	}

	static bool IsNumber(string strWord)
	{
		float fltNumber;
		return float.TryParse(strWord, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fltNumber);
	}

	// Where the object shows on the screen, or null where it is off screen.
	public static Vector3? OnScreen(string strName)
	{
		// GameObject.Find gives null for a missing name, and then this line throws, so callers
		// look the object up first. A point behind the camera (z of 0 or less) or outside the
		// screen's width or height counts as off screen. Points on the edges count as on screen.
		Vector3 p = Camera.main.WorldToScreenPoint(GameObject.Find(strName).transform.position);
		if (p.z <= 0 || p.x < 0 || p.x > Screen.width || p.y < 0 || p.y > Screen.height)
			return null;
		return p;
	}

	// One command a line; false when the game has quit.
	public bool Run(string strCommand)
	{
		// Only spaces separate words, and runs of spaces give no empty words. A blank line does
		// nothing and prints no state.
		string[] strWords = strCommand.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (strWords.Length == 0)
			return true;
		KeyCode key;
		int intTouches;
		// Each branch needs its exact word count and valid numbers. Anything else, including a
		// known command with wrong arguments, falls through to "unknown command", and the state is
		// still printed after it.
		if (strWords[0] == "wait" && strWords.Length == 2 && IsNumber(strWords[1]))
			Frames(Seconds(strWords[1]));
		else if (strWords[0] == "click" && strWords.Length == 2)
		{
			if (GameObject.Find(strWords[1]) == null)
				output.WriteLine("there is no " + strWords[1]);
			else if (OnScreen(strWords[1]) == null)
				output.WriteLine(strWords[1] + " is off screen: nothing clicked");
			else
			{
				// The button is down for one frame and up for the next. The game sees one press,
				// and a later click starts a fresh press rather than continuing a held button.
				Input.mousePosition = OnScreen(strWords[1]).Value;
				Input.mouseButton = true;
				Frames(1);
				Input.mouseButton = false;
				Frames(1);
			}
		}
		else if ((strWords[0] == "hold" && strWords.Length == 3 && IsNumber(strWords[2]) || strWords[0] == "press" && strWords.Length == 2) && Enum.TryParse(strWords[1], out key))
		{
			Input.keys.Add(key);
			Frames(strWords[0] == "hold" ? Seconds(strWords[2]) : 1);
			Input.keys.Remove(key);
			Frames(1);
		}
		else if (strWords[0] == "tilt" && strWords.Length == 3 && IsNumber(strWords[1]) && IsNumber(strWords[2]))
		{
			// Only the sideways (x) tilt is set, and it is cleared after the frames without
			// running an extra frame.
			Input.acceleration = new Vector3(float.Parse(strWords[1], CultureInfo.InvariantCulture), 0, 0);
			Frames(Seconds(strWords[2]));
			Input.acceleration = new Vector3(0, 0, 0);
		}
		else if (strWords[0] == "touch" && strWords.Length == 2 && int.TryParse(strWords[1], out intTouches) && intTouches >= 0)
		{
			// The fingers touch once, spread evenly across the width at half height. Integer
			// division on a width of 480 puts "touch 2" at x 160 and 320. "touch 0" runs one frame
			// with no touch.
			Touch[] touches = new Touch[intTouches];
			for (int i = 0; i < touches.Length; i++)
				touches[i] = new Touch { fingerId = i, phase = TouchPhase.Began, position = new Vector2(Screen.width * (i + 1) / (touches.Length + 1), Screen.height / 2), tapCount = 1 };
			Input.touches = touches;
			Frames(1);
			Input.touches = new Touch[0];
		}
		else if (strWords[0] == "swipe" && strWords.Length == 2 && (strWords[1] == "left" || strWords[1] == "right"))
		{
			// The finger starts at 30% of the height and ends at 50% a frame later, at the same x:
			// a quarter of the width for left, three quarters for right.
			float fltX = Screen.width * (strWords[1] == "left" ? 0.25f : 0.75f);
			Input.touches = new[] { new Touch { fingerId = 0, phase = TouchPhase.Began, position = new Vector2(fltX, Screen.height * 0.3f), tapCount = 1 } };
			Frames(1);
			Input.touches = new[] { new Touch { fingerId = 0, phase = TouchPhase.Ended, position = new Vector2(fltX, Screen.height * 0.5f), tapCount = 1 } };
			Frames(1);
			Input.touches = new Touch[0];
		}
		else
			output.WriteLine("unknown command: " + strCommand.Trim());
		// After a quit no state is printed, and false tells the caller to stop reading commands.
		if (!Application.hasQuit)
			Show();
		return !Application.hasQuit;
	}

	/// <summary>
	/// Gives the name of the object's main texture, or "none", marked when the object is off
	/// screen. Like OnScreen, it throws for a missing name.
	/// </summary>
	static string Texture(string strName)
	{
		Texture texture = GameObject.Find(strName).renderer.material.mainTexture;
		return (texture == null ? "none" : texture.name) + (OnScreen(strName) == null ? " (off screen)" : "");
	}

	void Show()
	{
		output.WriteLine("  GameBackground: " + Texture("GameBackground"));
		string strButtons = "";
		// Buttons 1 to 8 are printed, all except 5.
		for (int i = 1; i <= 8; i++)
			if (i != 5)
				strButtons += (i == 1 ? "" : ", ") + i + " " + Texture("Button" + i);
		output.WriteLine("  buttons: " + strButtons);
		output.WriteLine("  labels: " + string.Join(" | ", GUI.labels));
		output.Write(string.Format(CultureInfo.InvariantCulture,
			"  race: game {0}, race {1}, speed {2:0}, distance {3} of {4}, time {5:0.0} of {6:0.0}, fuel {7}, shield {8}, ammo {9}, money {10}, nitro {11:0.0}, friend {12}",
			ApplicationManager.intGameState, ApplicationManager.intRaceState, ApplicationManager.fltSpeed, ApplicationManager.intDistance,
			ApplicationManager.intTrackLength, ApplicationManager.fltTime, ApplicationManager.fltTrackLengthTime, ApplicationManager.intFuel,
			ApplicationManager.intShield, ApplicationManager.intAmmo, ApplicationManager.intMoney, ApplicationManager.fltNitroTimer,
			ApplicationManager.blnFriendIsActive ? "on" : "off"));
		// The car's position and the road ahead are printed only in game state 7.
		if (ApplicationManager.intGameState == 7)
		{
			Vector3 vc3Car = ApplicationManager.gobVehicle.transform.position;
			// y is shown as the height above fltVehicleY, so a car on the ground prints 0.0.
			output.Write(string.Format(CultureInfo.InvariantCulture, ", car x {0:0.0} y {1:0.0}", vc3Car.x, vc3Car.y - ApplicationManager.fltVehicleY));
			output.Write(Environment.NewLine + "  ahead: " + Ahead(vc3Car.z));
		}
		output.WriteLine();
	}

	// The road objects shown within 40 ahead of the car, nearest first.
	static string Ahead(float fltCarZ)
	{
		// Looks at the direct children of Track1 and Track2. An object counts when its renderer is
		// enabled or, if it has no renderer, when any child's renderer is. Names lose their track
		// prefix, so Track1Lane2Coin1 prints as "Lane2Coin1", followed by its rounded distance
		// ahead, from 0 to 40 inclusive.
		return string.Join(", ",
			from intTrack in new[] { 1, 2 }
			from Transform o in GameObject.Find("Track" + intTrack).transform
			let fltAhead = o.position.z - fltCarZ
			where fltAhead >= 0 && fltAhead <= 40 && (o.renderer != null ? o.renderer.enabled : o.Cast<Transform>().Any(p => p.renderer.enabled))
			orderby fltAhead
			select o.gameObject.name.Substring(("Track" + intTrack).Length) + " " + Math.Round(fltAhead));
	}
}
