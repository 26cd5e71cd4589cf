// Stand-in for the TouchSense plug-in (phone vibration): there is no device here, so a built-in effect
// is accepted and nothing else happens.
using UnityEngine;

public class TouchSense : MonoBehaviour
{
	public static TouchSense instance;

	void Awake() { instance = this; }

	public void playBuiltinEffect(int effect) { }
}
