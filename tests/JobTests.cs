/*
 * Plays whole jobs of the game through Play. Play resets ApplicationManager's static fields,
 * starts a new Host on its own prefs file and runs one frame. The tests then check the printed
 * output, textures, GUI labels, ApplicationManager's statics and saved prefs. Most tests first
 * wait 6 seconds to reach the main menu past both splashes, and StartRace carries on to a race
 * that has just begun. Play's second argument changes the ApplicationManager before that first
 * frame, setting a track length, the share address or the paid flag.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job, through the scripts as the example's host runs them.
public class JobTests
{
	/// <summary>
	/// The background changes within each 2.6-second wait, so by 5.2 seconds the main menu is up.
	/// The "wait 6" used elsewhere lands past both splashes.
	/// </summary>
	[Fact]
	public void StartShowsTheSplashThenPresentsThenTheMainMenu()
	{
		Play play = new Play();
		Assert.Equal("SplashDalbeRa", Play.Texture("GameBackground"));
		Assert.Contains("screen: FREE : App Started", play.Output.ToString());
		play.Do("wait 2.6");
		Assert.Equal("SplashPresents", Play.Texture("GameBackground"));
		Assert.Contains("screen: FREE : Main Menu", play.Do("wait 2.6"));
		Assert.Equal("MainMenuBackground", Play.Texture("GameBackground"));
		Assert.Equal("ButtonRace", Play.Texture("Button8"));
	}

	[Fact]
	public void MoreScreenOpensTheAddressesItHasAndGoesBack()
	{
		// IconFacebook exists on the main menu but is off screen, so the first click does nothing.
		// On the More screen, it and Button8 open their addresses, and the second is the one set
		// through Play.
		Play play = new Play(null, am => am.strAS1ShareAppURL = "https://share.example/racer");
		Assert.Contains("IconFacebook is off screen", play.Do("wait 6", "click IconFacebook"));
		Assert.Contains("screen: FREE : More Menu", play.Do("click Button6"));
		Assert.Equal("TransparentTexture", Play.Texture("Button6"));
		Assert.Equal("ButtonShare", Play.Texture("Button8"));
		Assert.Contains("opens https://facebook.com/DalbeRa", play.Do("click IconFacebook"));
		Assert.Contains("opens https://share.example/racer", play.Do("click Button8"));
		// The app icon and back open nothing. The total of two shows that only the Facebook and
		// share clicks opened an address.
		Assert.DoesNotContain("opens", play.Do("click Button6", "click IconApp1"));
		Assert.Equal(2, Application.openedURLs.Count);
		Assert.Contains("screen: FREE : Main Menu", play.Do("click Button7"));
	}

	[Fact]
	public void PlayerScreenShowsTheChosenPlayersNameAndMoney()
	{
		// The money is read from the prefs file given to Play, and 1500 prints with a thousands
		// separator. Button6 leads back to game state 2, the main menu.
		string strPrefs = Path.GetTempFileName();
		File.WriteAllText(strPrefs, "intPlayer3Money=1500\n");
		Play play = new Play(strPrefs);
		Assert.Contains("labels: Player 1 | 0 $", play.Do("wait 6", "click Button7"));
		Assert.Contains("labels: Player 3 | 1,500 $", play.Do("click Button3"));
		Assert.Equal("ButtonSelected", Play.Texture("Button3"));
		Assert.Equal("SelectPlayer3Background", Play.Texture("GameBackground"));
		play.Do("click Button6");
		Assert.Equal(2, ApplicationManager.intGameState);
	}

	[Fact]
	public void TrackScreenOffersNoContinueOrRaceOnALockedTrack()
	{
		Play play = new Play();
		// Clicking Button7 twice from the main menu reaches the track screen (state 4). On the
		// locked second track, the continue and race buttons are blank and clicking them keeps the
		// state. Button6 goes back to state 3.
		Assert.Contains("labels: Desert", play.Do("wait 6", "click Button7", "click Button7", "click Button2"));
		Assert.Equal("ButtonLockedSelected", Play.Texture("Button2"));
		Assert.Equal("TransparentTexture", Play.Texture("Button7"));
		Assert.Equal("TransparentTexture", Play.Texture("Button8"));
		play.Do("click Button7", "click Button8");
		Assert.Equal(4, ApplicationManager.intGameState);
		play.Do("click Button6");
		Assert.Equal(3, ApplicationManager.intGameState);
	}

	[Fact]
	public void VehicleAndWeaponScreensOfferNothingOnALockedOne()
	{
		Play play = new Play();
		// A third Button7 reaches the vehicle screen, where a locked vehicle blocks going on and
		// Button1 picks vehicle 1. The same holds on the weapon screen (state 6), and the race
		// starts with player, track, vehicle and weapon all 1.
		Assert.Contains("labels: Vehicle 2", play.Do("wait 6", "click Button7", "click Button7", "click Button7", "click Button2"));
		Assert.Equal("ButtonLockedSelected", Play.Texture("Button2"));
		play.Do("click Button7", "click Button8");
		Assert.Equal(5, ApplicationManager.intGameState);
		Assert.Contains("labels: Weapon 3", play.Do("click Button1", "click Button7", "click Button3"));
		Assert.Equal("ButtonLockedSelected", Play.Texture("Button3"));
		play.Do("click Button8");
		Assert.Equal(6, ApplicationManager.intGameState);
		Assert.Contains("Race Started With P 1 T 1 V 1 W 1", play.Do("click Button1", "click Button8"));
	}

	[Fact]
	public void RaceCountsDownThenDrivesAtTopSpeed()
	{
		Play play = new Play();
		// Each 1.1-second wait moves the countdown one step, from 3 down to 1 with its labels, and
		// the third wait brings race state 3.
		Assert.Contains("labels: Dear | Player 1", play.Do("wait 6", "click Button7", "click Button7", "click Button8"));
		Assert.Contains(play.Game.RaceCountDown3Texture, GUI.textures);
		Assert.Contains("labels: Welcome To | Highway", play.Do("wait 1.1"));
		Assert.Contains(play.Game.RaceCountDown2Texture, GUI.textures);
		Assert.Contains("labels: Total distance | will be 10 Miles", play.Do("wait 1.1"));
		Assert.Contains(play.Game.RaceCountDown1Texture, GUI.textures);
		play.Do("wait 1.1");
		Assert.Equal(3, ApplicationManager.intRaceState);
		Assert.True(GameObject.Find("AudioRaceCountdownGo").audio.isPlaying);
		Assert.Equal("ButtonPause", Play.Texture("Button7"));
		// After 5 seconds of driving, the car is at top speed 200, the road texture has scrolled
		// and one unit of distance is counted.
		play.Do("wait 5");
		Assert.Equal(200, ApplicationManager.fltSpeed);
		Assert.NotEqual(0, ApplicationManager.gobrd.renderer.material.mainTextureOffset.y);
		Assert.Equal(1, ApplicationManager.intDistance);
	}

	[Fact]
	public void SteeringMovesTheCarUpToTheRoadsEdge()
	{
		// Holding right for 0.1 s (5 frames) moves the car about 1 sideways. Another second stops
		// it at the road's edge, between 5.5 and 5.8. A full left tilt for one second reaches the
		// other edge.
		Play play = new Play();
		play.StartRace();
		play.Do("hold RightArrow 0.1");
		Assert.InRange(Play.Car.position.x, 0.9f, 1.1f);
		play.Do("hold RightArrow 1");
		Assert.InRange(Play.Car.position.x, 5.5f, 5.8f);
		play.Do("tilt -1 1");
		Assert.InRange(Play.Car.position.x, -5.8f, -5.5f);
	}

	[Fact]
	public void JumpAndFireByKeyButtonAndSwipe()
	{
		Play play = new Play();
		play.StartRace();
		float fltGround = Play.Car.position.y;
		// The key, Button6 and a right swipe each start a jump. The car rises more than 1.5 within
		// a second and is back at ground height within two.
		foreach (string strJump in new[] { "press UpArrow", "click Button6", "swipe right" })
		{
			play.Do(strJump);
			Assert.Equal(1, ApplicationManager.intVehicleJump);
			Assert.True(play.WaitUntil(() => Play.Car.position.y > fltGround + 1.5f, 1));
			Assert.True(play.WaitUntil(() => ApplicationManager.intVehicleJump == 0, 2));
			Assert.Equal(fltGround, Play.Car.position.y);
		}
		// The key, Button8 and a left swipe each fire one bullet, taking ammo from 10 to 7. Eight
		// more presses spend only the remaining 7, so the bullets stop at 3 + 7 = 10: firing with
		// no ammo shoots nothing.
		play.Do("press DownArrow", "click Button8", "swipe left");
		Assert.Equal(7, ApplicationManager.intAmmo);
		Assert.Equal(3, Bullets());
		for (int i = 0; i < 8; i++)
			play.Do("press DownArrow");
		Assert.Equal(0, ApplicationManager.intAmmo);
		Assert.Equal(10, Bullets());
	}

	/// <summary>
	/// Counts bullets by their clone name among the untagged objects.
	/// </summary>
	static int Bullets() { return GameObject.FindGameObjectsWithTag("Untagged").Count(o => o.name == "WeaponBullet(Clone)"); }

	[Fact]
	public void PickupsThroughTheCarsTrigger()
	{
		Play play = new Play();
		play.StartRace();
		// Each pickup is reached through the car's trigger: a coin gives 10 money, and ammo and
		// fuel each go from 9 back to 10. Friend and nitro pass two names because RunInto uses the
		// first one found in the piece ahead.
		play.RunInto("Lane2Coin1");
		Assert.Equal(10, ApplicationManager.intMoney);
		play.Do("press DownArrow");
		play.RunInto("Lane1Ammo1");
		Assert.Equal(10, ApplicationManager.intAmmo);
		Assert.True(play.WaitUntil(() => ApplicationManager.intFuel == 9, 10));
		play.RunInto("Lane4Fuel1");
		Assert.Equal(10, ApplicationManager.intFuel);
		play.RunInto("Lane1Friend1", "Lane4Friend1");
		Assert.True(ApplicationManager.blnFriendIsActive);
		play.RunInto("Lane4Nitro1", "Lane1Nitro1");
		Assert.True(ApplicationManager.fltNitroTimer > 20);
		// Three seconds into nitro, the speed is above fltVehicleTopSpeed and the exhaust shows
		// its nitro texture.
		play.Do("wait 3");
		Assert.True(ApplicationManager.fltSpeed > ApplicationManager.fltVehicleTopSpeed);
		Assert.Equal("RaceExhaustNitro", Play.Texture("Exhaust"));
	}

	[Fact]
	public void CrashesCostShieldShakeTheCameraAndEndTheRaceLost()
	{
		Play play = new Play();
		play.StartRace();
		// A hazard takes 2 shield and moves the camera off (0, 3, -40), and a shield pickup brings
		// it back to 10. Vehicles lower it again, and a bike's first child is hidden when hit. At
		// 2 the danger warning plays, and a last hazard empties the shield and ends the race lost
		// (state 5).
		play.RunInto("Lane1Hazard1");
		Assert.Equal(8, ApplicationManager.intShield);
		Assert.NotEqual(new Vector3(0, 3, -40), Camera.main.transform.position);
		play.RunInto("Lane4Shield1");
		Assert.Equal(10, ApplicationManager.intShield);
		GameObject gobBike = play.RunInto("Lane2Vehicle1");
		Assert.Equal(8, ApplicationManager.intShield);
		Assert.False(gobBike.transform.Cast<Transform>().First().renderer.enabled);
		play.RunInto("Lane1Vehicle1");
		play.RunInto("Lane3Vehicle1");
		Assert.Equal(2, ApplicationManager.intShield);
		Assert.True(GameObject.Find("AudioRaceDangerLevelWarning").audio.isPlaying);
		play.RunInto("Lane4Hazard2");
		Assert.Contains("Your shield is gone!", GUI.labels);
		play.EndRace();
		Assert.Equal(5, ApplicationManager.intRaceState);
		Assert.Equal("RaceLostHighwayBackground", Play.Texture("GameBackground"));
	}

	[Fact]
	public void FriendHelicopterComesDownAndCollectsCoins()
	{
		Play play = new Play();
		play.StartRace();
		// After 2.2 s the helicopter has come down to a height of 2.5 to 3.5. A coin placed at x
		// 1.5, off the car's line, is still collected, and the car stays at x 0.
		play.RunInto("Lane1Friend1", "Lane4Friend1");
		play.Do("wait 2.2");
		Assert.InRange(ApplicationManager.gobhlcp.transform.position.y, 2.5f, 3.5f);
		int intMoney = ApplicationManager.intMoney;
		GameObject gobCoin = play.RunInto(1.5f, "Lane3Coin4");
		Assert.False(gobCoin.renderer.enabled);
		Assert.True(ApplicationManager.intMoney >= intMoney + 10);
		Assert.Equal(0, Play.Car.position.x);
	}

	[Fact]
	public void RaceWonKeepsTheMoneyAndRecordAndOpensWhatIsNext()
	{
		// With Track1Length set to 1, the race ends won (state 6). The coin's 10 money is saved
		// both as the player's money and as the record for player 1, track 1, vehicle 1. Track 2
		// opens, and Button7 goes on to it.
		Play play = new Play(null, am => am.Track1Length = 1);
		play.StartRace();
		play.RunInto("Lane2Coin1");
		play.EndRace();
		Assert.Equal(6, ApplicationManager.intRaceState);
		Assert.Equal("RaceWonHighwayBackground", Play.Texture("GameBackground"));
		Assert.Equal(new[] { "You won 10 $", "It's New World Record!" }, GUI.labels);
		Assert.Equal("10", Play.Pref("intPlayer1Money"));
		Assert.Equal("10", Play.Pref("intP1T1V1HS"));
		Assert.Equal("1", Play.Pref("blnPlayer1Track2Open"));
		Assert.Contains("Race Started With P 1 T 2 V 1 W 1", play.Do("click Button7"));

		// The second run reuses the prefs file with track 4 opened by hand. Winning on track 4
		// opens vehicle 2 and weapon 2, and the next race uses them.
		File.AppendAllText(play.PrefsFile, "blnPlayer1Track4Open=1\n");
		play = new Play(play.PrefsFile, am => am.Track4Length = 1);
		play.Do("wait 6", "click Button7", "click Button7", "click Button4", "click Button8");
		Assert.True(play.WaitUntil(() => ApplicationManager.intRaceState == 3, 4));
		play.EndRace();
		Assert.Equal("RaceWonCityBackground", Play.Texture("GameBackground"));
		Assert.Equal("1", Play.Pref("blnPlayer1Vehicle2Open"));
		Assert.Equal("1", Play.Pref("blnPlayer1Weapon2Open"));
		Assert.Contains("Race Started With P 1 T 1 V 2 W 2", play.Do("click Button7"));
	}

	[Fact]
	public void RaceLostWhenTheFuelIsOverThenTryAgain()
	{
		// The fuel runs out within 60 s and the race is lost. Button7 restarts it with fuel 10,
		// distance 0 and the lost sound stopped.
		Play play = new Play();
		play.StartRace();
		Assert.True(play.WaitUntil(() => ApplicationManager.intFuel == 0, 60));
		Assert.Contains("Your fuel is over!", GUI.labels);
		play.EndRace();
		Assert.Equal(5, ApplicationManager.intRaceState);
		Assert.Equal("RaceLostHighwayBackground", Play.Texture("GameBackground"));
		Assert.True(GameObject.Find("AudioRaceResultLost").audio.isPlaying);
		Assert.Contains("Race Started With P 1 T 1 V 1 W 1", play.Do("click Button7"));
		Assert.Equal(0, ApplicationManager.intRaceState);
		Assert.Equal(10, ApplicationManager.intFuel);
		Assert.Equal(0, ApplicationManager.intDistance);
		Assert.False(GameObject.Find("AudioRaceResultLost").audio.isPlaying);
	}

	[Fact]
	public void PauseResumeAndNewRaceWithNoAndYes()
	{
		// Pausing sets timeScale to 0, so race time stands still through 2 seconds, and a second
		// Button7 resumes the race.
		Play play = new Play();
		play.StartRace();
		Assert.Contains("screen: FREE : Race Paused", play.Do("click Button7"));
		float fltTime = ApplicationManager.fltTime;
		play.Do("wait 2");
		Assert.Equal(fltTime, ApplicationManager.fltTime);
		Assert.Equal(0, Time.timeScale);
		play.Do("click Button7", "wait 1");
		Assert.Equal(3, ApplicationManager.intRaceState);
		Assert.True(ApplicationManager.fltTime > fltTime);
		// Button8 on the pause screen asks yes or no. No returns to the paused race (state 4); yes
		// leaves for the main menu and restores timeScale 1.
		play.Do("click Button7", "click Button8");
		Assert.Equal("ButtonYes", Play.Texture("Button6"));
		Assert.Equal("ButtonNo", Play.Texture("Button8"));
		play.Do("click Button8");
		Assert.Equal("RacePausedBackground", Play.Texture("GameBackground"));
		Assert.Equal(4, ApplicationManager.intRaceState);
		Assert.Contains("screen: FREE : Main Menu", play.Do("click Button8", "click Button6"));
		Assert.Equal(2, ApplicationManager.intGameState);
		Assert.Equal(1, Time.timeScale);
	}

	/// <summary>
	/// Puts fingers down for one frame with a chosen tap count, which the touch command cannot set.
	/// It runs the frame directly, so no state is printed.
	/// </summary>
	static void Fingers(Play play, int intFingers, float fltY, int intTaps)
	{
		Input.touches = Enumerable.Range(0, intFingers).Select(i => new Touch { fingerId = i, phase = TouchPhase.Began, position = new Vector2(100, fltY * Screen.height), tapCount = intTaps }).ToArray();
		play.Host.Frames(1);
		Input.touches = new Touch[0];
	}

	[Fact]
	public void CheatsFiveFingersRefillTheAmmoAndThePaidOnesNeedThePaidVersion()
	{
		// In the free version, five fingers refill ammo from 8 to 10 and report the cheat, while
		// the three-finger taps at half and 0.8 of the height change nothing. In the paid version,
		// five fingers also restore shield lost to a hazard, and the three-finger taps turn on the
		// friend and a full nitro.
		Play play = new Play();
		play.StartRace();
		play.Do("press DownArrow", "press DownArrow");
		Assert.Contains("screen: FREE : AMMO Cheat With P 1 T 1 V 1 W 1", play.Do("touch 5"));
		Assert.Equal(10, ApplicationManager.intAmmo);
		Fingers(play, 3, 0.5f, 5);
		Fingers(play, 3, 0.8f, 5);
		Assert.False(ApplicationManager.blnFriendIsActive);
		Assert.Equal(0, ApplicationManager.fltNitroTimer);

		play = new Play(null, am => am.IsPaidVersion = true);
		play.StartRace();
		play.RunInto("Lane1Hazard1");
		play.Do("press DownArrow");
		Assert.Contains("screen: PAID : STUFF Cheat", play.Do("touch 5"));
		Assert.Equal(10, ApplicationManager.intShield);
		Assert.Equal(10, ApplicationManager.intAmmo);
		Fingers(play, 3, 0.5f, 5);
		Assert.True(ApplicationManager.blnFriendIsActive);
		Fingers(play, 3, 0.8f, 5);
		Assert.Equal(ApplicationManager.fltNitroDuration, ApplicationManager.fltNitroTimer);
	}

	[Fact]
	public void EscapeQuits()
	{
		// Escape on the main menu quits, and Run prints the quit but no state.
		Play play = new Play();
		Assert.Contains("the game quit", play.Do("wait 6", "press Escape"));
		Assert.True(play.Host.HasQuit);
	}

	[Fact]
	public void ProgressLastsAfterANewStart()
	{
		// A won race with a coin leaves 10 $ and track 2 open in the prefs file. A new Play on
		// that file shows the money and offers track 2 as unselected rather than locked.
		Play play = new Play(null, am => am.Track1Length = 1);
		play.StartRace();
		play.RunInto("Lane3Coin2");
		play.EndRace();
		play = new Play(play.PrefsFile);
		Assert.Contains("labels: Player 1 | 10 $", play.Do("wait 6", "click Button7"));
		play.Do("click Button7");
		Assert.Equal("ButtonSelectedNot", Play.Texture("Button2"));
	}
}
