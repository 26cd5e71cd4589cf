using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts' static fields are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A fresh start of the game as the example's host runs it, with its own PlayerPrefs file.
public sealed class Play
{
	/// <summary>
	/// Taken once, when Play is first used: every assignable static field of ApplicationManager
	/// with its value. Constants and readonly fields are left out.
	/// </summary>
	static readonly Dictionary<FieldInfo, object> statics = typeof(ApplicationManager)
		.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
		.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

	public readonly string PrefsFile;
	public readonly StringWriter Output = new StringWriter();
	public readonly Host Host;
	public readonly ApplicationManager Game;

	public Play(string strPrefsFile = null, Action<ApplicationManager> inspector = null)
	{
		// The statics go back to the snapshot before the host is built, so no game state carries
		// over from an earlier test.
		foreach (KeyValuePair<FieldInfo, object> kv in statics)
			kv.Key.SetValue(null, kv.Value);
		// With no path given, each play gets its own temp file, so prefs never carry over; pass a
		// path to reuse one.
		PrefsFile = strPrefsFile ?? Path.Combine(Path.GetTempPath(), "racer-" + Guid.NewGuid() + ".txt");
		Host = new Host(PrefsFile, Output);
		Game = GameObject.Find("ApplicationManager").GetComponent<ApplicationManager>();
		// The inspector runs before the first frame, so changes such as a track length are in
		// place from the start.
		if (inspector != null)
			inspector(Game);
		Host.Frames(1);
	}

	// What the host printed for these commands.
	public string Do(params string[] strCommands)
	{
		// Output keeps everything printed, so only the text after this mark is returned.
		int intStart = Output.ToString().Length;
		foreach (string strCommand in strCommands)
			Host.Run(strCommand);
		return Output.ToString().Substring(intStart);
	}

	public static string Texture(string strName) { return GameObject.Find(strName).renderer.material.mainTexture.name; }
	public static Transform Car { get { return ApplicationManager.gobVehicle.transform; } }
	public static string Pref(string strKey) { return PlayerPrefs.GetInt(strKey).ToString(); }

	public bool WaitUntil(Func<bool> condition, float fltSeconds)
	{
		// The budget is seconds over frame time in frames; the last check counts, so a condition
		// met on the final frame still passes.
		for (int i = 0; i < fltSeconds / Engine.frameTime && !condition(); i++)
			Host.Frames(1);
		return condition();
	}

	// From the splash to a race on the Highway that has just said go.
	public void StartRace()
	{
		Do("wait 6", "click Button8");
		Assert.True(WaitUntil(() => ApplicationManager.intRaceState == 3, 4));
	}

	public void EndRace()
	{
		Assert.True(WaitUntil(() => ApplicationManager.intRaceState >= 5, 120));
	}

	// Puts a road object of the piece ahead on the car's way (or at x), shows it, and drives past it.
	public GameObject RunInto(float fltX, params string[] strNames)
	{
		float fltZ = Car.position.z + 14;
		// The piece whose z span, from its z to z + 72, holds the spot ahead; otherwise the other
		// piece.
		Transform trnPiece = ApplicationManager.gobtrc1.transform.position.z <= fltZ && fltZ <= ApplicationManager.gobtrc1.transform.position.z + 72
			? ApplicationManager.gobtrc1.transform : ApplicationManager.gobtrc2.transform;
		// The first of the names found on that piece; First throws if none exists.
		GameObject gob = strNames.Select(s => GameObject.Find(trnPiece.gameObject.name + s)).First(g => g != null);
		Vector3 vc3Lane = gob.transform.localPosition;
		if (gob.renderer)
			gob.renderer.enabled = true;
		foreach (Transform child in gob.transform)
			child.renderer.enabled = true;
		// NaN keeps the car's own x.
		gob.transform.position = new Vector3(float.IsNaN(fltX) ? Car.position.x : fltX, gob.transform.position.y, fltZ);
		// passed the car, or gone with its piece to the front again
		Assert.True(WaitUntil(() => gob.transform.position.z < Car.position.z - 3 || gob.transform.position.z > Car.position.z + 20, 5));
		// Back to its lane in the piece, as it was found.
		gob.transform.localPosition = vc3Lane;
		return gob;
	}

	public GameObject RunInto(params string[] strNames) { return RunInto(float.NaN, strNames); }
}
