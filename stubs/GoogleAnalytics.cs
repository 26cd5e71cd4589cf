// Stand-in for the Google Analytics plug-in: it sends nothing anywhere and keeps the screens the game
// reports, so that the host can show them.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;
	public readonly List<string> screens = new List<string>();

	void Awake() { instance = this; }

	public void LogScreen(string title) { screens.Add(title); }
}
