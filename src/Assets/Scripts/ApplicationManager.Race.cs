/*
 * Sets up and runs one race on a scrolling road: it picks the player's model and tuning, resets
 * the race counters, moves road pieces, traffic and terrain objects toward -z, reacts to what the
 * vehicle touches and starts the end of the race. SetRaceDefaults prepares a race in a fixed
 * order: track length, then vehicle tuning, then the first two road pieces. Two 72-long road
 * pieces leapfrog each other. MoveRoadObjects moves them by a given distance, and
 * RemoveOldRoadObjects sends the one left behind back to z 36 through SetTrack. SetTrack shows or
 * hides child objects found by name and then sets each lane's traffic speed from its hazards.
 * Collisions arrive through the static OnTriggerHandler, which changes the shared money, fuel,
 * shield, ammo, nitro and friend state; it and RemoveOldRoadObjects can both call LetRaceEnd.
 */
using UnityEngine;

public partial class ApplicationManager : MonoBehaviour
{
    /// <summary>
    /// Puts the chosen model (intVehicle 1 to 4) at its start spot near z -27.5 to -27.9, at a
    /// height set for that model, and parks the other three at z 1000, away from the road. With any
    /// other value no branch runs, so no model moves and gobVehicle keeps whatever it held before.
    /// </summary>
    private void MakeVehicleAndPlayerVisible()
    {
        // Select Vehicle
        if (intVehicle == 1)
        {
            gobvhc1.transform.position = new Vector3(0f, 0.1556501f, -27.90786f);
            gobvhc2.transform.position = new Vector3(0f, 0f, 1000f);
            gobvhc3.transform.position = new Vector3(0f, 0f, 1000f);
            gobvhc4.transform.position = new Vector3(0f, 0f, 1000f);
            gobVehicle = gobvhc1.gameObject;
        }
        else if (intVehicle == 2)
        {
            gobvhc1.transform.position = new Vector3(0f, 0f, 1000f);
            gobvhc2.transform.position = new Vector3(0f, 0.1627188f, -27.55072f);
            gobvhc3.transform.position = new Vector3(0f, 0f, 1000f);
            gobvhc4.transform.position = new Vector3(0f, 0f, 1000f);
            gobVehicle = gobvhc2.gameObject;
        }
        else if (intVehicle == 3)
        {
            gobvhc1.transform.position = new Vector3(0f, 0f, 1000f);
            gobvhc2.transform.position = new Vector3(0f, 0f, 1000f);
            gobvhc3.transform.position = new Vector3(0f, 0.1409826f, -27.58717f);
            gobvhc4.transform.position = new Vector3(0f, 0f, 1000f);
            gobVehicle = gobvhc3.gameObject;
        }
        else if (intVehicle == 4)
        {
            gobvhc1.transform.position = new Vector3(0f, 0f, 1000f);
            gobvhc2.transform.position = new Vector3(0f, 0f, 1000f);
            gobvhc3.transform.position = new Vector3(0f, 0f, 1000f);
            gobvhc4.transform.position = new Vector3(0f, 0.1295586f, -27.50513f);
            gobVehicle = gobvhc4.gameObject;
        }
        // The resting height is read back from the transform after placement, so it is the
        // per-model y set just above; for vehicle 2 that is 0.1627188. The jump counter starts at
        // 0 for the new race.
        fltVehicleY = gobVehicle.transform.position.y;
        intVehicleJump = 0;
    }

    /// <summary>
    /// Copies the tuning of the chosen model into the single set of fltVehicle... fields that the
    /// rest of the race reads, so race code need not branch on intVehicle again. Any intVehicle
    /// outside 1 to 4 falls back to vehicle 1's sound and tuning.
    /// </summary>
    private void GetVehicleInfo()
    {
        // Get vehicle Info
        if (intVehicle == 1)
        {
            gobVehicleSound = gobaudioracevhcl1snd.gameObject;
            fltVehicleTopSpeed = fltVehicle1Speed;
            fltVehicleTurnSpeed = fltVehicle1TurnSpeed;
            quaVehicleQuaternion = quaVehicle1Quaternion;
            fltVehicleTurnAngle = fltVehicle1TurnAngle;
            fltVehicleTiltAngle = fltVehicle1TiltAngle;
            fltVehicleJumpHeight = fltVehicle1JumpHeight;
        }
        else if (intVehicle == 2)
        {
            gobVehicleSound = gobaudioracevhcl2snd.gameObject;
            fltVehicleTopSpeed = fltVehicle2Speed;
            fltVehicleTurnSpeed = fltVehicle2TurnSpeed;
            quaVehicleQuaternion = quaVehicle2Quaternion;
            fltVehicleTurnAngle = fltVehicle2TurnAngle;
            fltVehicleTiltAngle = fltVehicle2TiltAngle;
            fltVehicleJumpHeight = fltVehicle2JumpHeight;
        }
        else if (intVehicle == 3)
        {
            gobVehicleSound = gobaudioracevhcl3snd.gameObject;
            fltVehicleTopSpeed = fltVehicle3Speed;
            fltVehicleTurnSpeed = fltVehicle3TurnSpeed;
            quaVehicleQuaternion = quaVehicle3Quaternion;
            fltVehicleTurnAngle = fltVehicle3TurnAngle;
            fltVehicleTiltAngle = fltVehicle3TiltAngle;
            fltVehicleJumpHeight = fltVehicle3JumpHeight;
        }
        else if (intVehicle == 4)
        {
            gobVehicleSound = gobaudioracevhcl4snd.gameObject;
            fltVehicleTopSpeed = fltVehicle4Speed;
            fltVehicleTurnSpeed = fltVehicle4TurnSpeed;
            quaVehicleQuaternion = quaVehicle4Quaternion;
            fltVehicleTurnAngle = fltVehicle4TurnAngle;
            fltVehicleTiltAngle = fltVehicle4TiltAngle;
            fltVehicleJumpHeight = fltVehicle4JumpHeight;
        }
        else
        {
            gobVehicleSound = gobaudioracevhcl1snd.gameObject;
            fltVehicleTopSpeed = fltVehicle1Speed;
            fltVehicleTurnSpeed = fltVehicle1TurnSpeed;
            quaVehicleQuaternion = quaVehicle1Quaternion;
            fltVehicleTurnAngle = fltVehicle1TurnAngle;
            fltVehicleTiltAngle = fltVehicle1TiltAngle;
            fltVehicleJumpHeight = fltVehicle1JumpHeight;
        }

        // Resetting pitch to 1 and stopping the sound means a new race begins silent and at normal
        // pitch, whatever state the previous race left the engine sound in.
        gobVehicleSound.audio.pitch = 1f;
        gobVehicleSound.audio.Stop();
    }

    /// <summary>
    /// Puts every race counter back to its start value, then derives the track length, the vehicle
    /// tuning and the track time, and lays out the first two road pieces. The order matters. Fuel,
    /// shield and ammo are refilled before SetTrack runs, because SetTrack decides whether to show
    /// those pickups from their levels. GetVehicleInfo must run before fltTrackLengthTime is
    /// computed, because that formula divides by fltVehicleTopSpeed.
    /// </summary>
    private void SetRaceDefaults()
    {
        intRaceState = 0;
        fltSpeed = 0f;
        intDistance = 0;
        fltTime = 0f;
        intMoney = 0;
        // Fuel, shield and ammo start at their recharge values, the same values a pickup sets them
        // to in OnTriggerHandler.
        intFuel = intRechargeOfFuel;
        intShield = intRechargeOfShield;
        intAmmo = intRechargeOfAmmo;
        fltNitroTimer = 0f;
        blnFriendIsActive = false;
        fltFriendTimer = 0f;
        // Only the helicopter's height is reset; its x and z stay where they were.
        gobhlcp.transform.position = new Vector3(gobhlcp.transform.position.x, fltHelicopterY, gobhlcp.transform.position.z);
        gobwpblt.renderer.material.mainTexture = RaceBullet;
        ApplyTextureByTag("Exhaust", RaceExhaust);
        // Zero is the "no end pending" marker that LetRaceEnd checks. Without this reset, a race
        // that had ended would stop the next race from ever starting its end.
        fltLetRaceEndInXSeconds = 0f;
        fltSpeedAtRaceEnd = 0f;
        blnRaceEndWithWin = false;
        intRaceEndStyle = 0;
        // timeScale is global to the engine, so setting it back to 1 undoes any slowdown or pause
        // left over from before the race.
        Time.timeScale = 1f;

        // Tracks 1 to 3 pick their own length; any other intTrack value, not only 4, uses
        // Track4Length.
        if (intTrack == 1)
            intTrackLength = Track1Length;
        else if (intTrack == 2)
            intTrackLength = Track2Length;
        else if (intTrack == 3)
            intTrackLength = Track3Length;
        else
            intTrackLength = Track4Length;

        // GetVehicleInfo fills fltVehicleTopSpeed, which the formula below needs. Example: with
        // intTrackLength 10, fltVehicleTopSpeed 2000 and a road scale y of 144, the distance is 10
        // * 144 = 1440 and the travel per second is 2000 / 1000 * 144 = 288. That is 1440 / 288 =
        // 5 seconds at top speed, and the factor 1.5 makes fltTrackLengthTime 7.5.
        GetVehicleInfo();

        // a mile is two 72 long track pieces; the road moves fltSpeed / 1000 of its length a second
        fltTrackLengthTime = intTrackLength * 144f / (fltVehicleTopSpeed / 1000f * gobrd.transform.localScale.y) * 1.5f;
        intPlayerHighScore = PlayerHighScore(true, intPlayer, intTrack, intVehicle, 0);

        // Lays out the two pieces end to end. Piece 1 is built at z 36 with no hazards, vehicles,
        // nitro or friend, then moved to -36 under the player. Piece 2 is built ahead at z 36 with
        // hazards and vehicles. With 72-long pieces, centres at -36 and 36 make one continuous
        // stretch, and the player starts on an empty piece.
        SetTrack(1, false, false, false, false);
        gobtrc1.transform.position = new Vector3(gobtrc1.transform.position.x, gobtrc1.transform.position.y, -36f);
        SetTrack(2, true, true, false, false);

        // Stops the one-shot race sounds and clears the paused flags, so sounds from the previous
        // race do not carry into this one.
        gobaudioraceresulo.audio.Stop();
        gobaudioraceresuwo.audio.Stop();
        gobaudioracedlevlwarn.audio.Stop();
        gobaudioroadobjntro.audio.Stop();
        gobaudioracevhclhlcsnd.audio.Stop();
        blnSoundOfWarningIsPaused = false;
        blnSoundOfNitroIsPaused = false;
        blnSoundOfHelicopterIsPaused = false;
    }

    /// <summary>
    /// Same lookup as the top speed in GetVehicleInfo, except that an intVehicle outside 1 to 4
    /// returns vehicle 4's value here. GetVehicleTurnSpeed does the same, while the quaternion,
    /// angle and jump height getters below fall back to vehicle 1.
    /// </summary>
    private float GetVehicleTopSpeed()
    {
        if (intVehicle == 1)
            return fltVehicle1Speed;
        else if (intVehicle == 2)
            return fltVehicle2Speed;
        else if (intVehicle == 3)
            return fltVehicle3Speed;
        else if (intVehicle == 4)
            return fltVehicle4Speed;
        else
            return fltVehicle4Speed;
    }

    /// <summary>
    /// Out-of-range intVehicle values return vehicle 4's turn speed, as in GetVehicleTopSpeed.
    /// </summary>
    private float GetVehicleTurnSpeed()
    {
        if (intVehicle == 1)
            return fltVehicle1TurnSpeed;
        else if (intVehicle == 2)
            return fltVehicle2TurnSpeed;
        else if (intVehicle == 3)
            return fltVehicle3TurnSpeed;
        else if (intVehicle == 4)
            return fltVehicle4TurnSpeed;
        else
            return fltVehicle4TurnSpeed;
    }

    /// <summary>
    /// Returns the stored rotation of the chosen model; out-of-range values give vehicle 1's.
    /// </summary>
    private Quaternion GetVehicleQuaternion()
    {
        if (intVehicle == 1)
            return quaVehicle1Quaternion;
        else if (intVehicle == 2)
            return quaVehicle2Quaternion;
        else if (intVehicle == 3)
            return quaVehicle3Quaternion;
        else if (intVehicle == 4)
            return quaVehicle4Quaternion;
        else
            return quaVehicle1Quaternion;
    }

    /// <summary>
    /// Out-of-range intVehicle values give vehicle 1's turn angle.
    /// </summary>
    private float GetVehicleTurnAngle()
    {
        if (intVehicle == 1)
            return fltVehicle1TurnAngle;
        else if (intVehicle == 2)
            return fltVehicle2TurnAngle;
        else if (intVehicle == 3)
            return fltVehicle3TurnAngle;
        else if (intVehicle == 4)
            return fltVehicle4TurnAngle;
        else
            return fltVehicle1TurnAngle;
    }

    /// <summary>
    /// Out-of-range intVehicle values give vehicle 1's tilt angle.
    /// </summary>
    private float GetVehicleTiltAngle()
    {
        if (intVehicle == 1)
            return fltVehicle1TiltAngle;
        else if (intVehicle == 2)
            return fltVehicle2TiltAngle;
        else if (intVehicle == 3)
            return fltVehicle3TiltAngle;
        else if (intVehicle == 4)
            return fltVehicle4TiltAngle;
        else
            return fltVehicle1TiltAngle;
    }

    /// <summary>
    /// Out-of-range intVehicle values give vehicle 1's jump height.
    /// </summary>
    private float GetVehicleJumpHeight()
    {
        if (intVehicle == 1)
            return fltVehicle1JumpHeight;
        else if (intVehicle == 2)
            return fltVehicle2JumpHeight;
        else if (intVehicle == 3)
            return fltVehicle3JumpHeight;
        else if (intVehicle == 4)
            return fltVehicle4JumpHeight;
        else
            return fltVehicle1JumpHeight;
    }

    /// <summary>
    /// The friend timer runs from 0 to fltFriendTime; the first and last fltFriendInOutTime seconds
    /// are separate windows. An inactive friend starts at 0. An active friend inside the last
    /// window has its timer mirrored into the first window. Example with fltFriendTime 10 and
    /// fltFriendInOutTime 1: timer 9.4 is 0.4 into the last window and becomes 1 - (9.4 - 9) = 0.6.
    /// A timer still in the first window or in the middle stretch is left as it is, so a second
    /// pickup there does not lengthen the friend's time. This method only sets the timer and never
    /// advances it.
    /// </summary>
    public static void SetFriendActiveNow()
    {
        // check Friend is NOT already active or already 'falling out'
        if (blnFriendIsActive == false)
        {
            fltFriendTimer = 0f;
            blnFriendIsActive = true;
        }
        else if (fltFriendTimer > fltFriendInOutTime)
        {
            if (fltFriendTimer >= fltFriendTime - fltFriendInOutTime && fltFriendTimer < fltFriendTime)
            {
                fltFriendTimer = fltFriendInOutTime - (fltFriendTimer - (fltFriendTime - fltFriendInOutTime));
            }
        }
    }

    /// <summary>
    /// Applies the effect of whatever the vehicle touched, chosen by its tag. Coins add
    /// intCoinValue. Ammo, fuel and shield are set to their recharge values rather than added to,
    /// so two pickups in a row give the same level as one. Nitro restarts its full duration.
    /// Unknown tags do nothing.
    /// </summary>
    public static void OnTriggerHandler(string strTag)
    {
        if (strTag == "Coin" || strTag == "FriendCoin")
        {
            intMoney += intCoinValue;
            gobaudioroadobjcoin.audio.Play();
        }
        else if (strTag == "Ammo")
        {
            intAmmo = intRechargeOfAmmo;
            gobaudioroadobjam.audio.Play();
        }
        else if (strTag == "Fuel")
        {
            intFuel = intRechargeOfFuel;
            gobaudioroadobjfuel.audio.Play();
            // Passes false to PlayWarningSound after a refill. This is the counterpart of the true
            // call made when shield or fuel falls to intSuperDangerLevel.
            PlayWarningSound(false);
        }
        else if (strTag == "Shield")
        {
            intShield = intRechargeOfShield;
            gobaudioroadobjshld.audio.Play();
            PlayWarningSound(false);
        }
        else if (strTag == "Nitro")
        {
            fltNitroTimer = fltNitroDuration;
            gobaudioroadobjntro.audio.Play();
        }
        else if (strTag == "Friend")
        {
            SetFriendActiveNow();
            gobaudioroadobjfrnd.audio.Play();
        }
        else if (strTag == "Hazard" || strTag == "Bike" || strTag == "Car")
        {
            // Each collision kind has its own damage and sound. Shield is not clamped here, so it
            // can go below zero.
            if (strTag == "Hazard")
            {
                intShield -= intDamageByHazard;
                gobaudioroadobjhzrd.audio.Play();
            }
            else if (strTag == "Bike")
            {
                intShield -= intDamageByBike;
                gobaudioroadobjbk.audio.Play();
            }
            else
            {
                intShield -= intDamageByCar;
                gobaudioroadobjcr.audio.Play();
            }

            // Only raises the flag. This method is static and has no instance to start the
            // ShakeCam coroutine on, so the shake is left to code that reads blnShakeCam.
            blnShakeCam = true;

            // Both checks run on the same hit. A hit that takes shield from 5 to -3 with
            // intSuperDangerLevel 10 plays the warning and also starts the race end with style 4.
            // While that end is pending, LetRaceEnd returns at once, so later hits in the run-out
            // do not change the result.
            if (intShield <= intSuperDangerLevel)
                PlayWarningSound(true);

            if (intShield <= 0)
                LetRaceEnd(false, 4);
        }
    }

    /// <summary>
    /// Does nothing without ammo. Otherwise it clones the template bullet gobwpblt, scales it by
    /// intWeapon, launches it and spends one round. Example with intWeapon 2: x becomes twice the
    /// template's, y becomes y + y * 2 / 4, which is 1.5 times, and the forward push is 0.2 + 2 /
    /// 20 = 0.3.
    /// </summary>
    private void FireBullet()
    {
        if (intAmmo > 0)
        {
            GameObject oBullet = (GameObject)Instantiate(gobwpblt, gobwpblt.transform.position, gobwpblt.transform.rotation);
            oBullet.transform.localScale = new Vector3(oBullet.transform.localScale.x * intWeapon, oBullet.transform.localScale.y + (oBullet.transform.localScale.y * intWeapon / 4f), oBullet.transform.localScale.z);
            // The clone is moved to 0.8 above and 3 ahead along +z of the player's vehicle,
            // replacing the template position given to Instantiate.
            oBullet.transform.position = gobVehicle.transform.position + new Vector3(0f, 0.8f, 3f);
            // With gravity off the bullet keeps its height. The force is applied once, with the
            // default force mode.
            oBullet.rigidbody.useGravity = false;
            oBullet.rigidbody.AddForce(new Vector3(0f, 0f, 0.2f + (intWeapon / 20f)));
            gobaudioraceweaponf.audio.Play();
            intAmmo--;
            PlayTouchEffect(86);
        }
    }

    /// <summary>
    /// Coroutine that jitters the main camera gobmc around the position it had at the start. Each
    /// step moves it to a random point within fltShakeDistance of that position, until fltShakeTime
    /// has passed, and then puts it back exactly. WaitForSeconds(0.01f) waits at least one frame,
    /// so there is about one jitter per frame. Any other camera movement during the shake is
    /// overwritten at each step and at the end.
    /// </summary>
    private System.Collections.IEnumerator ShakeCam(float fltShakeTime, float fltShakeDistance)
    {
        float oStartTime = Time.time;
        vc3CamNeutralPosition = gobmc.transform.position;

        while (Time.time < oStartTime + fltShakeTime)
        {
            gobmc.transform.position = vc3CamNeutralPosition + Random.insideUnitSphere * fltShakeDistance;

            yield return new WaitForSeconds(0.01f);
        }

        gobmc.transform.position = vc3CamNeutralPosition;
    }

    /// <summary>
    /// Track 2 uses the desert set, 3 the jungle set and 4 the city set; track 1 and any other
    /// value use the highway set.
    /// </summary>
    private clsTerrainObjects[] GetSelectedTerrainObjects()
    {
        clsTerrainObjects[] oSelectedTerrainObjects = TerrainObjectsHighway;

        if (intTrack == 2)
            oSelectedTerrainObjects = TerrainObjectsDesert;
        else if (intTrack == 3)
            oSelectedTerrainObjects = TerrainObjectsJungle;
        else if (intTrack == 4)
            oSelectedTerrainObjects = TerrainObjectsCity;

        return oSelectedTerrainObjects;
    }

    /// <summary>
    /// Move All TerrainObjects Out Of Terrain
    /// </summary>
    private void MoveAllTerrainObjectsOutOfTerrain()
    {
        // Shifts the terrain objects of all four sets, not only the current track's, so nothing
        // from an earlier race or another track stays in a lane band. Translate uses the object's
        // local axes by default, so an unrotated object moves 100 units toward -x. A right edge at
        // -10 to -7 then lands at -110 to -107, outside both bands the lane code checks. Each call
        // shifts the objects again.
        foreach (clsTerrainObjects o in TerrainObjectsHighway)
        {
            o.TerrainObject.transform.Translate(Vector3.left * 100f);
        }
        foreach (clsTerrainObjects o in TerrainObjectsDesert)
        {
            o.TerrainObject.transform.Translate(Vector3.left * 100f);
        }
        foreach (clsTerrainObjects o in TerrainObjectsJungle)
        {
            o.TerrainObject.transform.Translate(Vector3.left * 100f);
        }
        foreach (clsTerrainObjects o in TerrainObjectsCity)
        {
            o.TerrainObject.transform.Translate(Vector3.left * 100f);
        }        
    }

    /// <summary>
    /// Fill Terrain Objects For First Time
    /// </summary>
    private void FillTerrainObjectsForFirstTime()
    {
        // Clears the lanes first, because the loops below reject any object whose x already falls
        // in a lane band.
        MoveAllTerrainObjectsOutOfTerrain();

        // This holds the road's length along z, taken from its bounds size. It is the distance to
        // fill, not a z coordinate.
        float oRoadTopEdge = gobrd.transform.renderer.bounds.size.z;

        int intArrayLength = SelectedTerrainObjects.Length;

        int oRandomPosition = 0;
        float fltCheckRemainingDistance = oRoadTopEdge;
        float oX_axis = 0f;
        float oY_axis = 0f;
        float oZ_axis = 0f;
        float oHeightOfObject = 0f;
        int intRandomIndex;

        // Fills the left side, stacking objects from the back toward fltRoadUpperEdge until their
        // depths plus gaps cover the road length. Example with road length 144, fltRoadUpperEdge
        // 72, object depth 10 and gap 2: the first centre is at 72 - 144 + 6 = -66, the remaining
        // distance drops to 132, and the next centre is at 72 - 132 + half its own slot.
        while (fltCheckRemainingDistance > 0f)
        {
            // Random.Range with int arguments excludes the max, so the index runs from 1 to Length
            // - 1 and element 0 is never placed here.
            intRandomIndex = UnityEngine.Random.Range(1, intArrayLength);
            float fltMaxXAxisTemp = SelectedTerrainObjects[intRandomIndex].TerrainObject.transform.position.x + (SelectedTerrainObjects[intRandomIndex].TerrainObject.renderer.bounds.size.x / 2f);
            float fltMinXAxisTemp = SelectedTerrainObjects[intRandomIndex].TerrainObject.transform.position.x - (SelectedTerrainObjects[intRandomIndex].TerrainObject.renderer.bounds.size.x / 2f);

            // An object already placed in either band is rejected and another is drawn. The loop
            // ends only when the distance is used up, so the set must hold enough objects to cover
            // both sides.
            if ((fltMaxXAxisTemp >= -10f && fltMaxXAxisTemp <= -7f) || (fltMinXAxisTemp >= 7f && fltMinXAxisTemp <= 10f))
            {
                // keep generating object once more, because of being on the way of left or right lane
                continue;
            }

            // Integer division by 10 gives an offset of 0, 1 or 2 for draws of 1-9, 10-19 and
            // 20-29. Subtracting half the width puts the right edge at -10, -9 or -8, inside the
            // left band of -10 to -7 that LaneAvailable tests. Example: a draw of 25 and width 4
            // give x = -10 + 2 - 2 = -10, with the right edge at -8.
            oRandomPosition = UnityEngine.Random.Range(1, 30); // add this value into left lane range, to have a position inside left lane
            oX_axis = -10f + (oRandomPosition / 10) - ((SelectedTerrainObjects[intRandomIndex].TerrainObject.renderer.bounds.size.x) / 2f); //choose x_axis based on randomPosition
            oY_axis = SelectedTerrainObjects[intRandomIndex].TerrainObject.transform.position.y;
            oHeightOfObject = SelectedTerrainObjects[intRandomIndex].TerrainObject.renderer.bounds.size.z  + fltTerrainObjectsGap; //choose z_axis based on height of object+fltTerrainObjectsGap
            // The gap is part of the slot and the object is centred in it, so it has half a gap on
            // each side and neighbours end up a full gap apart.
            oZ_axis = fltRoadUpperEdge - fltCheckRemainingDistance + oHeightOfObject / 2;
            SelectedTerrainObjects[intRandomIndex].TerrainObject.transform.position = new Vector3(oX_axis, oY_axis, oZ_axis);

            fltCheckRemainingDistance = fltCheckRemainingDistance - oHeightOfObject;
        } //while (fltCheckRemainingDistance > 0f)


        // The second pass does the same for the right side, starting again from the full road
        // length.
        fltCheckRemainingDistance = oRoadTopEdge;
        while (fltCheckRemainingDistance > 0f)
        {
            intRandomIndex = UnityEngine.Random.Range(1, intArrayLength);
            float fltMaxXAxisTemp = SelectedTerrainObjects[intRandomIndex].TerrainObject.transform.position.x + (SelectedTerrainObjects[intRandomIndex].TerrainObject.renderer.bounds.size.x / 2f);
            float fltMinXAxisTemp = SelectedTerrainObjects[intRandomIndex].TerrainObject.transform.position.x - (SelectedTerrainObjects[intRandomIndex].TerrainObject.renderer.bounds.size.x / 2f);

            if ((fltMaxXAxisTemp >= -10f && fltMaxXAxisTemp <= -7f) || (fltMinXAxisTemp >= 7f && fltMinXAxisTemp <= 10f))
            {
                // keep generating object once more, because of being on the way of left or right lane
                continue;
            }

            // Mirror of the left side: the left edge lands at 10, 9 or 8, inside the right band of
            // 7 to 10.
            oRandomPosition = UnityEngine.Random.Range(1, 30); // subtract this value from right lane range, to have a position inside right lane
            oX_axis = 10f - (oRandomPosition / 10) + ((SelectedTerrainObjects[intRandomIndex].TerrainObject.renderer.bounds.size.x) / 2f); //choose x_axis based on randomPosition
            oY_axis = SelectedTerrainObjects[intRandomIndex].TerrainObject.transform.position.y;
            oHeightOfObject = SelectedTerrainObjects[intRandomIndex].TerrainObject.renderer.bounds.size.z + fltTerrainObjectsGap; //choose z_axis based on height of object+fltTerrainObjectsGap

            oZ_axis = fltRoadUpperEdge - fltCheckRemainingDistance + oHeightOfObject / 2;

            SelectedTerrainObjects[intRandomIndex].TerrainObject.transform.position = new Vector3(oX_axis, oY_axis, oZ_axis);

            fltCheckRemainingDistance = fltCheckRemainingDistance - oHeightOfObject;
        } //while (fltCheckRemainingDistance > 0f)
    }

    /// <summary>
    /// Moves the terrain objects by fltTransform toward -z. First, each side gets one new object at
    /// the upper edge if nothing on that side still reaches past the edge. Then every object
    /// scrolls, and any whose top edge has passed fltRoadLowerEdge is pushed 1000 toward -x. That
    /// push takes it out of both lane bands, which makes it free for SetAvailableRandomObjectInLane
    /// again.
    /// </summary>
    private void MoveTerrainObjects(float fltTransform)
    {
        if (LaneAvailable(true, fltRoadUpperEdge))
        {
            // The result of the placement is not checked. With no free object the lane stays empty
            // until a later call finds one.
            SetAvailableRandomObjectInLane(true, fltRoadUpperEdge);
        }
        if (LaneAvailable(false, fltRoadUpperEdge))
        {
            SetAvailableRandomObjectInLane(false, fltRoadUpperEdge);
        }

        foreach (clsTerrainObjects o in SelectedTerrainObjects)
        {
            // Only z changes; x and y are kept.
            o.TerrainObject.transform.position = new Vector3(o.TerrainObject.transform.position.x, o.TerrainObject.transform.position.y, o.TerrainObject.transform.position.z - fltTransform);

            // Example: an object at z -70 with depth 6 has its top edge at -67. With
            // fltRoadLowerEdge at -66 it is retired.
            if (o.TerrainObject.transform.position.z + ((o.TerrainObject.transform).renderer.bounds.size.z) / 2 <= fltRoadLowerEdge)
            {
                o.TerrainObject.transform.position = new Vector3(o.TerrainObject.transform.position.x - 1000f, o.TerrainObject.transform.position.y, o.TerrainObject.transform.position.z);
            }
        }
    }

    /// <summary>
    /// Are there any object with distance of their top edge from fltRoadUpperEdge ?
    /// </summary>
    private bool LaneAvailable(bool blnIsLeftLaneOrViceVersa, float fltRoadTopEdge)
    {
        // Returns false when any object in the chosen band reaches past fltRoadTopEdge, counting
        // half a gap. Example with a top edge of 72, gap 2 and an object of depth 6: at z 70 it
        // reaches 70 + 3 + 1 = 74, so the lane is busy. At z 68 it reaches exactly 72, which is
        // not greater, and the lane frees up. Objects in the other band are ignored, and an empty
        // set gives true.
        float fltMaxXAxisTemp = 0;
        float fltMinXAxisTemp = 0;
        float fltTerrainTopEdge = 0;

        foreach (clsTerrainObjects o in SelectedTerrainObjects)
        {
            fltMaxXAxisTemp = o.TerrainObject.transform.position.x + (o.TerrainObject.renderer.bounds.size.x / 2f);
            fltMinXAxisTemp = o.TerrainObject.transform.position.x - (o.TerrainObject.renderer.bounds.size.x / 2f);
            fltTerrainTopEdge = o.TerrainObject.transform.position.z + (o.TerrainObject.renderer.bounds.size.z / 2f) + fltTerrainObjectsGap / 2;

            if (blnIsLeftLaneOrViceVersa == true)
            {
                if (fltTerrainTopEdge > fltRoadTopEdge && fltMaxXAxisTemp >= -10f && fltMaxXAxisTemp <= -7f)
                {
                    return false; // mean this lane is NOT available
                }
            }
            else if (fltTerrainTopEdge > fltRoadTopEdge && fltMinXAxisTemp >= 7f && fltMinXAxisTemp <= 10f)
            {
                return false;//mean this lane is NOT available
            }
        }

        return true; // mean this lane is available
    }

    /// <summary>
    /// Set an available object in Lane, randomly
    /// </summary>
    private bool SetAvailableRandomObjectInLane(bool blnIsLeftLaneOrViceVersa, float fltRoadTopEdge)
    {
        // Picks a free object, meaning one outside both lane bands, and places it just beyond
        // fltRoadTopEdge on the requested side. The first pass counts free objects. The second
        // walks them in array order and takes each with even odds; the last one is always taken if
        // reached. Earlier entries are therefore favoured: with three free objects the chances are
        // 1/2, 1/4 and 1/4.
        bool blnSucceeded = false;

        int oNumberofAvailable = 0;

        float fltMaxXAxisTemp = 0;
        float fltMinXAxisTemp = 0;

        foreach (clsTerrainObjects o in SelectedTerrainObjects)
        {
            fltMaxXAxisTemp = o.TerrainObject.transform.position.x + (o.TerrainObject.renderer.bounds.size.x / 2f);
            fltMinXAxisTemp = o.TerrainObject.transform.position.x - (o.TerrainObject.renderer.bounds.size.x / 2f);

            //skip this because it's on the way of left or right lane
            if ((fltMaxXAxisTemp >= -10f && fltMaxXAxisTemp <= -7f) || (fltMinXAxisTemp >= 7f && fltMinXAxisTemp <= 10f))
            {
                continue;
            }
            else //we have found an available Terrain Object
            {
                oNumberofAvailable++;
            }
        }

        int intStep = 0;
        if (oNumberofAvailable > 0)
        {
            //start from zero, for each eligile TerrainObject
            foreach (clsTerrainObjects o in SelectedTerrainObjects)
            {
                fltMaxXAxisTemp = o.TerrainObject.transform.position.x + (o.TerrainObject.renderer.bounds.size.x / 2f);
                fltMinXAxisTemp = o.TerrainObject.transform.position.x - (o.TerrainObject.renderer.bounds.size.x / 2f);

                if ((fltMaxXAxisTemp >= -10f && fltMaxXAxisTemp <= -7f) || (fltMinXAxisTemp >= 7f && fltMinXAxisTemp <= 10f))
                {
                    continue;
                }

                intStep++;

                // intStep counts the free objects seen so far, so this branch runs only on the
                // last one. Taking it here guarantees a pick whenever any object is free.
                if (intStep >= oNumberofAvailable)
                {
                    int oRandomPosition = UnityEngine.Random.Range(1, 30); //Choose a random position inside that lane
                    float oX_axis = 0.0f;

                    if (blnIsLeftLaneOrViceVersa == true)
                    {
                        oX_axis = -10f + (oRandomPosition / 10) - ((o.TerrainObject.renderer.bounds.size.x) / 2f);
                    }
                    else
                    {
                        oX_axis = 10f - (oRandomPosition / 10) + ((o.TerrainObject.renderer.bounds.size.x) / 2f);
                    }

                    float oY_axis = o.TerrainObject.transform.position.y;
                    float oHeightOfObject = o.TerrainObject.renderer.bounds.size.z  + fltTerrainObjectsGap; //choose z_axis based on height of object
                    // z = edge + slot / 2 puts the whole slot directly beyond the edge.
                    // LaneAvailable then sees a reach of fltRoadTopEdge + depth + gap and keeps
                    // the lane closed until that much has scrolled past.
                    float oZ_axis = fltRoadTopEdge + oHeightOfObject / 2;
                    o.TerrainObject.transform.position = new Vector3(oX_axis, oY_axis, oZ_axis);

                    blnSucceeded = true; // mean have succeeded to choose an eligible TerrainObject

                    return blnSucceeded;
                }
                else
                {
                    // Random.Range(0, 2) returns 0 or 1, a coin flip for each free object before
                    // the last.
                    if (UnityEngine.Random.Range(0, 2) == 1)
                    {
                        int oRandomPosition = UnityEngine.Random.Range(1, 30); //Choose a random position inside that lane
                        float oX_axis = 0.0f;

                        if (blnIsLeftLaneOrViceVersa == true)
                        {
                            oX_axis = -10f + (oRandomPosition / 10) - ((o.TerrainObject.renderer.bounds.size.x) / 2f);
                        }
                        else
                        {
                            oX_axis = 10f - (oRandomPosition / 10) + ((o.TerrainObject.renderer.bounds.size.x) / 2f);
                        }

                        float oY_axis = o.TerrainObject.transform.position.y;
                        float oHeightOfObject = o.TerrainObject.renderer.bounds.size.z  + fltTerrainObjectsGap; //choose z_axis based on height of object
                        float oZ_axis = fltRoadTopEdge + oHeightOfObject / 2;
                        o.TerrainObject.transform.position = new Vector3(oX_axis, oY_axis, oZ_axis);

                        blnSucceeded = true; // mean have succeeded to choose an eligible TerrainObject

                        return blnSucceeded;
                    }
                } // if (intStep >= oNumberofAvailable)
            } // foreach (clsTerrainObjects o in SelectedTerrainObjects)
        } // if (oNumberofAvailable > 0)

        // Reached only when no object was free.
        return blnSucceeded; // is FALSE => there is NO available object to choose, in this lane
    }

    /// <summary>
    /// Scrolls both road pieces back by fltTransform through their rigidbodies.
    /// RemoveOldRoadObjects then recycles whichever piece is left behind.
    /// </summary>
    private void MoveRoadObjects(float fltTransform)
    {
        gobtrc1.rigidbody.position = gobtrc1.rigidbody.position - new Vector3(0f, 0f, fltTransform);
        gobtrc2.rigidbody.position = gobtrc2.rigidbody.position - new Vector3(0f, 0f, fltTransform);
    }

    /// <summary>
    /// Keeps the two pieces leapfrogging. When the front piece reaches -36, the rear piece lies
    /// wholly behind it, so SetTrack rebuilds the rear one at z 36, just beyond the front. The
    /// branches differ. Rebuilding piece 2 uses odds of 1 in 7 + intRaceDifficultyLevel for nitro
    /// and friend, while rebuilding piece 1 uses 1 in 9. Only rebuilding piece 1 counts distance
    /// and burns fuel, which happens once per 144 units of road.
    /// </summary>
    private void RemoveOldRoadObjects()
    {
        if (gobtrc2.transform.position.z < gobtrc1.transform.position.z)
        {
            if (gobtrc1.transform.position.z <= -36f)
            {
                // Nitro is offered only while fltNitroTimer is 0, and the friend only while none
                // is active, so these pickups never appear while the same effect is running.
                if (UnityEngine.Random.Range(1, 8 + (intRaceDifficultyLevel)) == 1 && fltNitroTimer == 0f)
                    blnSetNitroOnTrack = true;

                if (UnityEngine.Random.Range(1, 8 + (intRaceDifficultyLevel)) == 1 && blnFriendIsActive == false)
                    blnSetFriendOnTrack = true;

                SetTrack(2, true, true, blnSetNitroOnTrack, blnSetFriendOnTrack);

                // The flags are one-shot: they are cleared after SetTrack has used them, so the
                // next rebuild rolls again.
                if (blnSetNitroOnTrack == true)
                    blnSetNitroOnTrack = false;

                if (blnSetFriendOnTrack == true)
                    blnSetFriendOnTrack = false;
            }
        }

        if (gobtrc1.transform.position.z < gobtrc2.transform.position.z)
        {
            if (gobtrc2.transform.position.z <= -36f)
            {
                if (UnityEngine.Random.Range(1, 10) == 1 && fltNitroTimer == 0f)
                    blnSetNitroOnTrack = true;

                if (UnityEngine.Random.Range(1, 10) == 1 && blnFriendIsActive == false)
                    blnSetFriendOnTrack = true;

                SetTrack(1, true, true, blnSetNitroOnTrack, blnSetFriendOnTrack);

                if (blnSetNitroOnTrack == true)
                    blnSetNitroOnTrack = false;

                if (blnSetFriendOnTrack == true)
                    blnSetFriendOnTrack = false;

                // Example with intSuperDangerLevel 3: fuel going from 4 to 3 starts the warning.
                // At fuel 0, LetRaceEnd starts an end with style 2, and the warning call below
                // still runs.
                intDistance++;
                intFuel--;
                if (intFuel <= 0)
                {
                    LetRaceEnd(false, 2);
                }

                if (intFuel <= intSuperDangerLevel)
                    PlayWarningSound(true);
            }
        }
    }

    /// <summary>
    /// Starts the end of the race: the car stops in fltLetRaceEndInXSeconds, then Update shows the result
    /// </summary>
    public static void LetRaceEnd(bool blnWin, int intStyle)
    {
        // an end already under way stays as it is
        if (fltLetRaceEndInXSeconds != 0f)
            return;

        // Gives two seconds before the result, keeps the speed at this moment for the run-out, and
        // restarts the message timer.
        fltLetRaceEndInXSeconds = 2f;
        fltSpeedAtRaceEnd = fltSpeed;
        blnRaceEndWithWin = blnWin;
        intRaceEndStyle = intStyle;

        fltMessageLineTimer = 0f;
        // The message follows intStyle only. 1 gives the win text, 2 fuel and 3 time; any other
        // value, including the 4 sent on shield loss, gives the shield text. blnWin is stored
        // separately and does not choose the text.
        if (intStyle == 1)
        {
            strMessageLine1 = "Congratulations!";
            strMessageLine2 = "You reached the finish!";
        }
        else
        {
            strMessageLine1 = "Sorry...";
            if (intStyle == 2)
                strMessageLine2 = "Your fuel is over!";
            else if (intStyle == 3)
                strMessageLine2 = "Your time is over!";
            else
                strMessageLine2 = "Your shield is gone!";
        }
    }

    /// <summary>
    /// Rebuilds road piece 1 or 2 at z 36 and rolls which of its children show. Each child is found
    /// by a name built from piece, lane and item, such as "Track2Lane3Coin5". The scene names must
    /// follow that pattern, since GameObject.Find returns null for a missing name. Items are only
    /// shown or hidden through their renderers; they are not moved, except the ammo and traffic
    /// vehicles.
    /// </summary>
    private void SetTrack(int intTrackNo, bool blnSetHazards, bool blnSetVehicles, bool blnSetNitro, bool blnSetFriend)
    {
        string oTrack = "Track" + intTrackNo.ToString();

        if (intTrackNo == 1)
            gobtrc1.transform.position = new Vector3(gobtrc1.transform.position.x, gobtrc1.transform.position.y, 36f);
        else
            gobtrc2.transform.position = new Vector3(gobtrc2.transform.position.x, gobtrc2.transform.position.y, 36f);

        string oString1 = string.Empty;
        string oString2 = string.Empty;
        int intI;
        int intJ;

        #region Set Lanes for 'Coin' ///////////////////////////////////////////

        // Coins go only in the middle lanes 2 and 3, eight slots each. Each slot shows with a 1 in
        // 4 chance, since Random.Range(1, 5) gives 1 to 4.
        for (intI = 2; intI < 4; intI++)
        {
            oString1 = oTrack + "Lane" + intI.ToString() + "Coin";

            for (intJ = 1; intJ < 9; intJ++)
            {
                if (UnityEngine.Random.Range(1, 5) == 1)
                    GameObject.Find(oString1 + intJ.ToString()).transform.renderer.enabled = true;
                else
                    GameObject.Find(oString1 + intJ.ToString()).transform.renderer.enabled = false;
            }
        }

        #endregion

        #region Set Lanes for 'Ammo' ///////////////////////////////////////////

        // Resets the outer-lane ammo of both pieces to their stored local positions, whichever
        // piece is being rebuilt.
        gobtrc1lne1amo1.transform.localPosition = vc3Track1Lane1Ammo1;
        gobtrc1lne4amo1.transform.localPosition = vc3Track1Lane4Ammo1;

        gobtrc2lne1amo1.transform.localPosition = vc3Track2Lane1Ammo1;
        gobtrc2lne4amo1.transform.localPosition = vc3Track2Lane4Ammo1;

        // (1 + intI * 3) gives lanes 1 and 4, the outer lanes. Ammo shows with odds of 1 in 7 +
        // intRaceDifficultyLevel per lane, so it gets rarer at higher difficulty.
        if (intAmmo <= intRechargeOfAmmo)
        {
            for (intI = 0; intI < 2; intI++)
            {
                if (UnityEngine.Random.Range(1, 8 + intRaceDifficultyLevel) == 3)
                    GameObject.Find(oTrack + "Lane" + (1 + (intI * 3)) + "Ammo1").transform.renderer.enabled = true;
                else
                    GameObject.Find(oTrack + "Lane" + (1 + (intI * 3)) + "Ammo1").transform.renderer.enabled = false;
            }
        }
        else
        {
            for (intI = 0; intI < 2; intI++)
            {
                GameObject.Find(oTrack + "Lane" + (1 + (intI * 3)) + "Ammo1").transform.renderer.enabled = false;
            }
        }

        #endregion

        #region Set Lanes for 'Fuel' ///////////////////////////////////////////

        // Fuel appears only once fuel has dropped to intDangerLevelOfFuel or below, and then with
        // even odds per outer lane.
        if (intFuel <= intDangerLevelOfFuel)
        {
            for (intI = 0; intI < 2; intI++)
            {
                if (UnityEngine.Random.Range(1, 3) == 1)
                    GameObject.Find(oTrack + "Lane" + (1 + (intI * 3)) + "Fuel1").transform.renderer.enabled = true;
                else
                    GameObject.Find(oTrack + "Lane" + (1 + (intI * 3)) + "Fuel1").transform.renderer.enabled = false;
            }
        }
        else
        {
            for (intI = 0; intI < 2; intI++)
            {
                GameObject.Find(oTrack + "Lane" + (1 + (intI * 3)) + "Fuel1").transform.renderer.enabled = false;
            }
        }

        #endregion

        #region Set Lanes for 'Shield' ///////////////////////////////////////////

        // Shield odds are 1 in 9 + 2 * intRaceDifficultyLevel per outer lane; level 1 gives 1 in
        // 11.
        if (intShield <= intRechargeOfShield)
        {
            for (intI = 0; intI < 2; intI++)
            {
                if (UnityEngine.Random.Range(1, 10 + (intRaceDifficultyLevel * 2)) == 8)
                    GameObject.Find(oTrack + "Lane" + (1 + (intI * 3)) + "Shield1").transform.renderer.enabled = true;
                else
                    GameObject.Find(oTrack + "Lane" + (1 + (intI * 3)) + "Shield1").transform.renderer.enabled = false;
            }
        }
        else
        {
            for (intI = 0; intI < 2; intI++)
            {
                GameObject.Find(oTrack + "Lane" + (1 + (intI * 3)) + "Shield1").transform.renderer.enabled = false;
            }
        }

        #endregion

        #region Set Lanes for 'Hazard'-'Vehicle' ///////////////////////////////

        // These flags are up only while hazards, vehicles and their speeds are being changed, so
        // any code that reads them can tell a piece is mid-rebuild.
        if (intTrackNo == 1)
            blnTrack1InSetting = true;
        else if (intTrackNo == 2)
            blnTrack2InSetting = true;

        for (intI = 1; intI < 5; intI++)
        {
            oString1 = oTrack + "Lane" + intI.ToString() + "Hazard";

            for (intJ = 1; intJ < 5; intJ++)
            {
                if (blnSetHazards)
                {
                    // Hazards get more likely with difficulty: each of the four slots in each lane
                    // shows with 1 in 7 - intRaceDifficultyLevel, for example 1 in 5 at level 2.
                    if (UnityEngine.Random.Range(1, 8 - (intRaceDifficultyLevel)) == 1)
                        GameObject.Find(oString1 + intJ.ToString()).transform.renderer.enabled = true;
                    else
                        GameObject.Find(oString1 + intJ.ToString()).transform.renderer.enabled = false;
                }
                else
                {
                    GameObject.Find(oString1 + intJ.ToString()).transform.renderer.enabled = false;
                }
            }

            // Each lane has one traffic vehicle. Its start is set to local z 69 or 33 with even
            // odds before its visibility is decided, even when blnSetVehicles is false.
            // SetVehiclesSpeedForTrack later reads these exact values.
            oString2 = oTrack + "Lane" + intI.ToString() + "Vehicle1";
            gobVehicleTemp = GameObject.Find(oString2).gameObject;
            if (UnityEngine.Random.Range(1, 3) == 1)
                gobVehicleTemp.transform.localPosition = new Vector3(gobVehicleTemp.transform.localPosition.x, gobVehicleTemp.transform.localPosition.y, 69f);
            else
                gobVehicleTemp.transform.localPosition = new Vector3(gobVehicleTemp.transform.localPosition.x, gobVehicleTemp.transform.localPosition.y, 33f);

            if (blnSetVehicles)
            {
                if (UnityEngine.Random.Range(1, 8 - (intRaceDifficultyLevel)) == 1)
                {
                    // The traffic vehicle is a parent whose children carry renderers, so showing
                    // or hiding it means switching each child's renderer. Children without a
                    // renderer are skipped, and only renderers whose state differs are touched.
                    foreach (Transform o in gobVehicleTemp.transform)
                    {
                        if (o.gameObject
                            && o.renderer
                            && o.gameObject.renderer.enabled == false)
                        {
                            o.gameObject.renderer.enabled = true;
                        }
                    }
                }
                else
                {
                    foreach (Transform o in gobVehicleTemp.transform)
                    {
                        if (o.gameObject
                            && o.renderer
                            && o.gameObject.renderer.enabled == true)
                        {
                            o.gameObject.renderer.enabled = false;
                        }
                    }
                }
            }
            else // make all components invisible if blnSetVehicles=FALSE
            {
                foreach (Transform o in gobVehicleTemp.transform)
                {
                    if (o.gameObject
                        && o.renderer
                        && o.gameObject.renderer.enabled == true)
                    {
                        o.gameObject.renderer.enabled = false;
                    }
                }
            }

        } //for(intI=1; intI<5; intI++)

        // Must come after hazard and vehicle visibility are final, since the speeds are read from
        // them.
        SetVehiclesSpeedForTrack(intTrackNo);

        if (intTrackNo == 1)
            blnTrack1InSetting = false;
        else if (intTrackNo == 2)
            blnTrack2InSetting = false;

        #endregion

        // Nitro sits in lane 4 on piece 1 and lane 1 on piece 2. The friend uses the opposite
        // outer lane on each piece.
        if (blnSetNitro == false)
        {
            if (intTrackNo == 1)
                gobtrc1lne4ntr1.renderer.enabled = false;
            else
                gobtrc2lne1ntr1.renderer.enabled = false;
        }
        else
        {
            if (intTrackNo == 1)
                gobtrc1lne4ntr1.renderer.enabled = true;
            else
                gobtrc2lne1ntr1.renderer.enabled = true;
        }

        if (blnSetFriend == false)
        {
            if (intTrackNo == 1)
                gobtrc1lne1frn1.renderer.enabled = false;
            else
                gobtrc2lne4frn1.renderer.enabled = false;
        }
        else
        {
            if (intTrackNo == 1)
                gobtrc1lne1frn1.renderer.enabled = true;
            else
                gobtrc2lne4frn1.renderer.enabled = true;
        }
    }

    /// <summary>
    /// For each lane, chooses the speed from the vehicle's start area, read back from its local z.
    /// Exact float comparison works because SetTrack assigns the literals 69 and 33. Any other z
    /// gets the speed for position 0, which is 0.
    /// </summary>
    private void SetVehiclesSpeedForTrack(int intTrackNo)
    {
        string oString = "Track" + intTrackNo.ToString() + "Lane";

        for (int intI = 1; intI < 5; intI++)
        {
            gobVehicleTemp = GameObject.Find(oString + intI.ToString() + "Vehicle1");

            if (gobVehicleTemp.transform.localPosition.z == 69f) //back Area
            {
                SetVehicleSpeed(intTrackNo, intI, GetVehicleSpeed(intTrackNo, intI, 69f));
            }
            else if (gobVehicleTemp.transform.localPosition.z == 33f)
            {
                SetVehicleSpeed(intTrackNo, intI, GetVehicleSpeed(intTrackNo, intI, 33f));
            }
            else // any other position => speed is zero
            {
                SetVehicleSpeed(intTrackNo, intI, GetVehicleSpeed(intTrackNo, intI, 0f));
            }
        }
    }

    /// <summary>
    /// Stores the speed in one of eight per-track, per-lane fields. Track numbers other than 1 and
    /// 2, or lane numbers other than 1 to 4, are ignored.
    /// </summary>
    private void SetVehicleSpeed(int intTrackNo, int intLaneNo, float fltVehicleSpeed)
    {
        if (intTrackNo == 1)
        {
            if (intLaneNo == 1)
                fltTrack1Lane1Vehicle1Speed = fltVehicleSpeed;
            else if (intLaneNo == 2)
                fltTrack1Lane2Vehicle1Speed = fltVehicleSpeed;
            else if (intLaneNo == 3)
                fltTrack1Lane3Vehicle1Speed = fltVehicleSpeed;
            else if (intLaneNo == 4)
                fltTrack1Lane4Vehicle1Speed = fltVehicleSpeed;
        }
        else if (intTrackNo == 2)
        {
            if (intLaneNo == 1)
                fltTrack2Lane1Vehicle1Speed = fltVehicleSpeed;
            else if (intLaneNo == 2)
                fltTrack2Lane2Vehicle1Speed = fltVehicleSpeed;
            else if (intLaneNo == 3)
                fltTrack2Lane3Vehicle1Speed = fltVehicleSpeed;
            else if (intLaneNo == 4)
                fltTrack2Lane4Vehicle1Speed = fltVehicleSpeed;
        }
    }

    /// <summary>
    /// It is in SetVehiclesSpeedForTrack()
    /// </summary>
    private float GetVehicleSpeed(int intTrackNo, int intLaneNo, float fltVehiclePositionz)
    {
        // The speed depends on the start area and on which hazard slots in the lane are shown; an
        // invisible vehicle gets 0.
        float fltVehicleSpeed = 0f;
        float fltNumberOfHazards = 0f;

        string oParentHazardObject = "Track" + intTrackNo.ToString() + "Lane" + intLaneNo.ToString() + "Hazard";

        if (IsVehicleVisible(intTrackNo, intLaneNo) == false)
            fltVehicleSpeed = 0f;
        else if (fltVehiclePositionz == 69f) // means it's Area1
        {
            // The loop keeps the last visible hazard, so the highest-numbered visible slot decides
            // the count: hazard 4 visible gives 1, only hazard 1 visible gives 4, and none gives
            // 5. Example: with hazards 2 and 3 visible, k 2 sets 3 and then k 3 sets 2, so the
            // speed is 0.238095.
            fltNumberOfHazards = 5f; // first we have to assume that there is FIVE hazards in this speed area
            for (int intK = 1; intK < 5; intK++)
            {
                if (GameObject.Find(oParentHazardObject + intK.ToString()).transform.renderer.enabled)
                    fltNumberOfHazards = 5 - intK;
            }

            //find what speed is according to 'Area1' or 'Speed1'
            if (fltNumberOfHazards == 1f)
                fltVehicleSpeed = 0.083333f;
            else if (fltNumberOfHazards == 2f)
                fltVehicleSpeed = 0.238095f;
            else if (fltNumberOfHazards == 3f)
                fltVehicleSpeed = 0.444444f;
            else if (fltNumberOfHazards == 4f)
                fltVehicleSpeed = 0.733333f;
            else if (fltNumberOfHazards == 5f)
                fltVehicleSpeed = 1.166666f;

        }
        else if (fltVehiclePositionz == 33f) // means it's Area2
        {
            // From the area at 33, only hazard slots 1 and 2 count. Hazard 2 visible gives 1 and
            // speed 0.111111; only hazard 1 gives 2 and 0.333333; neither gives 3 and 0.666666.
            fltNumberOfHazards = 3f; // first we have to assume that there is THREE hazards in this speed area
            for (int intK = 1; intK < 3; intK++)
            {
                if (GameObject.Find(oParentHazardObject + intK.ToString()).transform.renderer.enabled)
                    fltNumberOfHazards = 3 - intK;
            }

            //find what speed is according to 'Area2' or 'Speed2'
            if (fltNumberOfHazards == 1f)
                fltVehicleSpeed = 0.111111f;
            else if (fltNumberOfHazards == 2f)
                fltVehicleSpeed = 0.333333f;
            else if (fltNumberOfHazards == 3f)
                fltVehicleSpeed = 0.666666f;
        }
        else
            fltVehicleSpeed = 0f;
        // for other positions the vehicle should not move

        return fltVehicleSpeed;
    }

    /// <summary>
    /// The vehicle shows when SetTrack has turned on its parts
    /// </summary>
    private bool IsVehicleVisible(int intTrackNo, int intLaneNo)
    {
        // Checks only the children of the lane's vehicle, not the parent, matching how SetTrack
        // switches it. Returns true as soon as one child renderer is enabled.
        foreach (Transform o in GameObject.Find("Track" + intTrackNo.ToString() + "Lane" + intLaneNo.ToString() + "Vehicle1").transform)
        {
            if (o.renderer && o.renderer.enabled)
                return true;
        }

        // Also false when the vehicle has no children with renderers.
        return false;
    }
}
