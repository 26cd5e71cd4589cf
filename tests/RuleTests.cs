using System.Linq;
using UnityEngine;
using Xunit;

// The rules the jobs rest on, where a fault would hide.
public class RuleTests
{
	[Fact]
	public void ARaceEndUnderWayIsNotOverturned()
	{
		Play play = new Play();
		play.StartRace();
		// A winning end is begun first, then four car hits drive the shield to zero or below. The
		// losing end asked for afterwards must leave the finish message and the end state 6 in
		// place.
		ApplicationManager.LetRaceEnd(true, 1);
		for (int i = 0; i < 4; i++)
			ApplicationManager.OnTriggerHandler("Car");
		ApplicationManager.LetRaceEnd(false, 2);
		Assert.True(ApplicationManager.intShield <= 0);
		Assert.Equal("You reached the finish!", ApplicationManager.strMessageLine2);
		play.EndRace();
		Assert.Equal(6, ApplicationManager.intRaceState);
	}

	[Fact]
	public void TheTimeAllowedCoversTheDistanceAtTopSpeedAndItsEndLosesTheRace()
	{
		// A track 1 length of 3 keeps the first race short, and the later check scales the
		// allowance by track 2's length over this 3.
		Play play = new Play(null, am => am.Track1Length = 3);
		play.StartRace();
		float fltAllowed = ApplicationManager.fltTrackLengthTime;
		play.EndRace();
		Assert.Equal(6, ApplicationManager.intRaceState);
		// The finishing time must fall between half the allowance and all of it.
		Assert.InRange(ApplicationManager.fltTime, fltAllowed / 2, fltAllowed);

		play.Do("click Button7", "wait 3.2");
		Assert.Equal(fltAllowed * play.Game.Track2Length / 3, ApplicationManager.fltTrackLengthTime, 3);
		// Setting the clock to the allowance forces it to run out, so the next tick shows the
		// timeout label and leads to the losing state 5.
		ApplicationManager.fltTime = ApplicationManager.fltTrackLengthTime;
		play.Do("wait 0.1");
		Assert.Contains("Your time is over!", GUI.labels);
		play.EndRace();
		Assert.Equal(5, ApplicationManager.intRaceState);
	}

	// GetVehicleSpeed's table: a hidden vehicle stands; one in the back area slows before the nearest hazard.
	static float Expected(int intTrack, int intLane)
	{
		string strLane = "Track" + intTrack + "Lane" + intLane;
		Transform trnVehicle = GameObject.Find(strLane + "Vehicle1").transform;
		if (!trnVehicle.Cast<Transform>().Any(t => t.renderer.enabled))
			return 0;
		bool blnBack = trnVehicle.localPosition.z == 69;
		int intHazards = blnBack ? 5 : 3;
		// Each visible hazard overwrites the count, so the highest-numbered one decides. In front,
		// hazards 1 and 2 visible give 3 - 2 = 1 and speed 0.111111, while none visible keeps the
		// count at 3.
		for (int k = 1; k < (blnBack ? 5 : 3); k++)
			if (GameObject.Find(strLane + "Hazard" + k).renderer.enabled)
				intHazards = (blnBack ? 5 : 3) - k;
		return blnBack ? new[] { 0, 0.083333f, 0.238095f, 0.444444f, 0.733333f, 1.166666f }[intHazards] : new[] { 0, 0.111111f, 0.333333f, 0.666666f }[intHazards];
	}

	static float[] Speeds(int intTrack)
	{
		return intTrack == 1
			? new[] { ApplicationManager.fltTrack1Lane1Vehicle1Speed, ApplicationManager.fltTrack1Lane2Vehicle1Speed, ApplicationManager.fltTrack1Lane3Vehicle1Speed, ApplicationManager.fltTrack1Lane4Vehicle1Speed }
			: new[] { ApplicationManager.fltTrack2Lane1Vehicle1Speed, ApplicationManager.fltTrack2Lane2Vehicle1Speed, ApplicationManager.fltTrack2Lane3Vehicle1Speed, ApplicationManager.fltTrack2Lane4Vehicle1Speed };
	}

	// Each laying must give all four lanes their speed again.
	static void Forget(int intTrack)
	{
		for (int intLane = 1; intLane <= 4; intLane++)
			typeof(ApplicationManager).GetField("fltTrack" + intTrack + "Lane" + intLane + "Vehicle1Speed").SetValue(null, -1f);
	}

	[Fact]
	public void SetTrackGivesEachLanesTrafficItsSpeed()
	{
		Play play = new Play();
		play.Do("wait 6");
		Forget(1);
		Forget(2);
		play.Do("click Button8");
		// Button8 leaves track 1 with four zero speeds and lays track 2 from the table.
		Assert.Equal(new float[4], Speeds(1));
		Assert.Equal(Enumerable.Range(1, 4).Select(l => Expected(2, l)), Speeds(2));
		Assert.True(play.WaitUntil(() => ApplicationManager.intRaceState == 3, 4));
		int intLaid = 0;
		for (int i = 0; i < 1500 && intLaid < 8; i++)
		{
			play.Host.Frames(1);
			foreach (int intTrack in new[] { 1, 2 })
				if ((intTrack == 1 ? ApplicationManager.gobtrc1 : ApplicationManager.gobtrc2).transform.position.z == 36)
				{
					Assert.Equal(Enumerable.Range(1, 4).Select(l => Expected(intTrack, l)), Speeds(intTrack));
					Forget(intTrack);
					intLaid++;
				}
		}
		Assert.Equal(8, intLaid);
	}
}
