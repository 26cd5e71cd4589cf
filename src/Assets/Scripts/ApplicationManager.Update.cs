/*
 * Runs the per-frame game loop for ApplicationManager. While intGameState is 7 and intRaceState is
 * 3, it handles speed with nitro ramps, the timed gobhlcp sequence, steering, jump and fire input,
 * and touch cheat gestures. It then scrolls the road texture and moves terrain, road objects and
 * lane traffic by the world distance that scroll covered. Other states wait for a splash or
 * countdown clip to stop, step the state number and call GamePlay. FixedUpdate carries out the
 * jump that Update starts by setting intVehicleJump to 1.
 */
using UnityEngine;

public partial class ApplicationManager : MonoBehaviour
{
    private void Update()
    {
        // GetKey is true on every frame the key is held, so quitting does not wait for a fresh
        // press; Unity also reports the Android back button as Escape.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }

        // Game state 7 with race state 3 is the only branch that reads driving input. Race states
        // 0 to 2 are stepped through by the countdown clips further down.
        if (intGameState == 7)
        {
            if (intRaceState == 3)
            {
                // While fltLetRaceEndInXSeconds is zero, the race is live. Any nonzero value
                // switches to the wind-down branches that slow the vehicle to a stop.
                if (fltLetRaceEndInXSeconds == 0)
                {
                    // Both end checks run on the same frame. If time is up and the distance is
                    // also reached, LetRaceEnd is called twice, first with false and then with
                    // true.
                    if (fltTime > fltTrackLengthTime)
                    {
                        LetRaceEnd(false, 3);
                    }

                    if (intDistance >= intTrackLength)
                    {
                        LetRaceEnd(true, 1);
                    }
                    
                    // A positive fltNitroTimer counts down the nitro. While more than 8 seconds
                    // remain, speed climbs toward top speed times fltNitroPowerBoostX; for the
                    // rest of the countdown it eases back to top speed.
                    if (fltNitroTimer > 0)
                    {
                        ApplyTextureByTag("Exhaust", RaceExhaustNitro);

                        if (fltNitroTimer > 8)
                        {
                            // The ramp rate is top speed times boost/10 per second. With top 100
                            // and boost 2, speed climbs 20 per second toward a cap of 200, so the
                            // cap is reached about 5 seconds after starting at 100.
                            if (fltSpeed < fltVehicleTopSpeed * fltNitroPowerBoostX)
                            {
                                fltSpeed += fltVehicleTopSpeed * (fltNitroPowerBoostX / 10) * Time.deltaTime;
                            }
                            else
                            {
                                fltSpeed = fltVehicleTopSpeed * fltNitroPowerBoostX;
                            }
                        }
                        else if (fltSpeed > fltVehicleTopSpeed)
                        {
                            // Speed drops at the same rate the boost added it. Once it is no
                            // longer above top speed, the next frame clamps it to top speed
                            // exactly.
                            fltSpeed -= fltVehicleTopSpeed * (fltNitroPowerBoostX / 10) * Time.deltaTime;
                        }
                        else
                        {
                            fltSpeed = fltVehicleTopSpeed;
                        }

                        fltNitroTimer -= Time.deltaTime;

                        // Clamping to zero keeps the timer from going negative. The normal exhaust
                        // texture is restored only on the frame the nitro runs out.
                        if (fltNitroTimer <= 0)
                        {
                            fltNitroTimer = 0;

                            ApplyTextureByTag("Exhaust", RaceExhaust);
                        }
                    }
                    else if (fltSpeed < fltVehicleTopSpeed)
                    {
                        fltSpeed += fltVehicleTopSpeed * (fltNitroPowerBoostX / 10) * Time.deltaTime;
                    }
                    else
                    {
                        fltSpeed = fltVehicleTopSpeed;
                    }
                    
                    fltTime += Time.deltaTime;

                    // The friend sequence has three phases measured by fltFriendTimer. For the
                    // first fltFriendInOutTime seconds gobhlcp moves down; in the last
                    // fltFriendInOutTime seconds before fltFriendTime it moves back up; between
                    // the two its height is left alone.
                    if (blnFriendIsActive)
                    {
                        fltFriendTimer += Time.deltaTime;

                        if (fltFriendTimer <= fltFriendInOutTime)
                        {
                            // The texture and audio are checked before being set, so they are
                            // assigned and started once rather than restarted on every frame of
                            // the entry phase.
                            if (gobwpblt.renderer.material.mainTexture != RaceBulletFriend)
                            {
                                gobwpblt.renderer.material.mainTexture = RaceBulletFriend;
                            }

                            if (!gobaudioracevhclhlcsnd.audio.isPlaying)
                            {
                                gobaudioracevhclhlcsnd.audio.Play();
                            }

                            // Moving by deltaTime*9/fltFriendInOutTime each frame adds up to 9
                            // units over the whole entry phase, whatever the frame rate. The exit
                            // phase below climbs the same 9 units back.
                            gobhlcp.transform.position -= new Vector3(0, Time.deltaTime * 9 / fltFriendInOutTime, 0);
                        }
                        else if (fltFriendTimer >= fltFriendTime - fltFriendInOutTime && fltFriendTimer < fltFriendTime)
                        {
                            gobhlcp.transform.position += new Vector3(0, Time.deltaTime * 9 / fltFriendInOutTime, 0);
                        }
                        else if (fltFriendTimer >= fltFriendTime)
                        {
                            blnFriendIsActive = false;
                            fltFriendTimer = 0;

                            if (gobwpblt.renderer.material.mainTexture != RaceBullet)
                            {
                                gobwpblt.renderer.material.mainTexture = RaceBullet;
                            }

                            gobaudioracevhclhlcsnd.audio.Stop();

                            if (gobhlcp.transform.position.y != fltHelicopterY)
                            {
                                gobhlcp.transform.position = new Vector3(gobhlcp.transform.position.x, fltHelicopterY, gobhlcp.transform.position.z);
                            }
                        }

                        // A z of 1000 marks a gobvhc object as not in use. gobhlcp follows the x
                        // of the first of gobvhc1 to gobvhc4 that is in use, mirrored in sign; if
                        // none is in use, its x is left unchanged.
                        if (gobvhc1.transform.position.z != 1000)
                        {
                            gobhlcp.transform.position = new Vector3(gobvhc1.transform.position.x * -1, gobhlcp.transform.position.y, gobhlcp.transform.position.z);
                        }
                        else if (gobvhc2.transform.position.z != 1000)
                        {
                            gobhlcp.transform.position = new Vector3(gobvhc2.transform.position.x * -1, gobhlcp.transform.position.y, gobhlcp.transform.position.z);
                        }
                        else if (gobvhc3.transform.position.z != 1000)
                        {
                            gobhlcp.transform.position = new Vector3(gobvhc3.transform.position.x * -1, gobhlcp.transform.position.y, gobhlcp.transform.position.z);
                        }
                        else if (gobvhc4.transform.position.z != 1000)
                        {
                            gobhlcp.transform.position = new Vector3(gobvhc4.transform.position.x * -1, gobhlcp.transform.position.y, gobhlcp.transform.position.z);
                        }

                        // The rotation is a fixed 45 degrees per frame and is not scaled by
                        // deltaTime, so its spin speed follows the frame rate.
                        gobrotor.transform.Rotate(0, 0, 45);
                    }
                    
                    // The bounds at ±5.5 only stop further movement outward. One frame's step can
                    // still carry x slightly past 5.5 before the check blocks it.
                    if (gobVehicle.transform.position.x < 5.5)
                    {
                        // The accelerometer is read first, so a tilt to the right overrides the
                        // arrow key. A larger tilt moves the vehicle faster and turns and leans it
                        // further, by five times the tilt.
                        if (Input.acceleration.x > 0)
                        {
                            gobVehicle.transform.position += new Vector3(Input.acceleration.x * Time.deltaTime * fltVehicleTurnSpeed, 0, 0);

                            // Slerp with t of 1 returns its target, so the rotation is set
                            // directly as an offset from the stored quaVehicleQuaternion and never
                            // builds up from frame to frame.
                            gobVehicle.transform.rotation = Quaternion.Slerp(quaVehicleQuaternion, Quaternion.Euler(quaVehicleQuaternion.eulerAngles.x, quaVehicleQuaternion.eulerAngles.y + (Input.acceleration.x * fltVehicleTurnAngle * 5), quaVehicleQuaternion.eulerAngles.z + (Input.acceleration.x * fltVehicleTiltAngle * 5)), 1);
                        }
                        else if (Input.GetKey(KeyCode.RightArrow))
                        {
                            // Arrow keys move the vehicle at a fixed half of fltVehicleTurnSpeed.
                            // They apply the full fltVehicleTurnAngle, with a lean opposite in
                            // sign to the right-hand tilt case.
                            gobVehicle.transform.position += new Vector3((fltVehicleTurnSpeed / 2) * Time.deltaTime, 0, 0);

                            gobVehicle.transform.rotation = Quaternion.Slerp(quaVehicleQuaternion, Quaternion.Euler(quaVehicleQuaternion.eulerAngles.x, quaVehicleQuaternion.eulerAngles.y + fltVehicleTurnAngle, quaVehicleQuaternion.eulerAngles.z - fltVehicleTiltAngle), 1);
                        }
                    }

                    if (gobVehicle.transform.position.x > -5.5)
                    {
                        if (Input.acceleration.x < 0)
                        {
                            gobVehicle.transform.position += new Vector3(Input.acceleration.x * Time.deltaTime * fltVehicleTurnSpeed, 0, 0);

                            gobVehicle.transform.rotation = Quaternion.Slerp(quaVehicleQuaternion, Quaternion.Euler(quaVehicleQuaternion.eulerAngles.x, quaVehicleQuaternion.eulerAngles.y + (Input.acceleration.x * fltVehicleTurnAngle * 5), quaVehicleQuaternion.eulerAngles.z + (Input.acceleration.x * fltVehicleTiltAngle * 5)), 1);
                        }
                        else if (Input.GetKey(KeyCode.LeftArrow))
                        {
                            // This is the same leftward step as subtracting from x. It is written
                            // as a full Vector3 rebuild that keeps y and z.
                            gobVehicle.transform.position = new Vector3(gobVehicle.transform.position.x - ((fltVehicleTurnSpeed / 2) * Time.deltaTime), gobVehicle.transform.position.y, gobVehicle.transform.position.z);

                            gobVehicle.transform.rotation = Quaternion.Slerp(quaVehicleQuaternion, Quaternion.Euler(quaVehicleQuaternion.eulerAngles.x, quaVehicleQuaternion.eulerAngles.y - fltVehicleTurnAngle, quaVehicleQuaternion.eulerAngles.z + fltVehicleTiltAngle), 1);
                        }
                    }

                    // Releasing either arrow puts the rotation back to quaVehicleQuaternion. Tilt
                    // steering has no such reset; it is re-aimed on each frame that has tilt.
                    if (Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.LeftArrow))
                    {
                        gobVehicle.transform.rotation = Quaternion.Slerp(quaVehicleQuaternion, Quaternion.Euler(quaVehicleQuaternion.eulerAngles.x, quaVehicleQuaternion.eulerAngles.y, quaVehicleQuaternion.eulerAngles.z), 1);
                    }

                    // A jump starts only from the ground (intVehicleJump 0). Setting it to 1 hands
                    // the rise to FixedUpdate, which returns it to 0 on landing.
                    if (Input.GetKeyDown(KeyCode.UpArrow) && intVehicleJump == 0)
                    {
                        fltVehicleJumpPower = 0.2f;
                        
                        intVehicleJump = 1;
                    }
                    
                    if (Input.GetKeyDown(KeyCode.DownArrow))
                    {
                        FireBullet();
                    }

                    // The flag is cleared before the coroutine starts, so each request produces
                    // one shake, however long that shake runs.
                    if (blnShakeCam)
                    {
                        blnShakeCam = false;
                        
                        StartCoroutine(ShakeCam(2, 0.02f));
                    }
                    
                    if (Input.touchCount > 0)
                    {
                        // Only finger 0 is tracked as a swipe. Its start height and start time are
                        // stored when the touch begins and checked when it ends.
                        for (int intTouch = 0; intTouch < Input.touchCount; intTouch++)
                        {
                            if (Input.touches[intTouch].phase == TouchPhase.Began && Input.touches[intTouch].fingerId == 0)
                            {
                                fltFingerID0Movement = Input.touches[intTouch].position.y;
                                fltFingerID0Duration = Time.time;
                            }

                            if (Input.touches[intTouch].phase == TouchPhase.Ended || Input.touches[intTouch].phase == TouchPhase.Canceled)
                            {
                                // A gesture counts only if finger 0 ends higher than it started
                                // and within 1 second of starting. It must also end above 3/16 of
                                // the screen height; at 1080 pixels, integer division gives 67*3 =
                                // 201.
                                if (Input.touches[intTouch].fingerId == 0 && Input.touches[intTouch].position.y > fltFingerID0Movement && Time.time - fltFingerID0Duration < 1)
                                {
                                    if (Input.touches[intTouch].position.y > (Screen.height / 16) * 3)
                                    {
                                        // The right half of the screen jumps (again only from the
                                        // ground) and the left half fires.
                                        if (Input.touches[intTouch].position.x > Screen.width / 2)
                                        {
                                            if (intVehicleJump == 0)
                                            {
                                                fltVehicleJumpPower = 0.2f;

                                                intVehicleJump = 1;

                                                PlayTouchEffect(53);
                                            }
                                        }
                                        else
                                        {
                                            FireBullet();
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // These checks run on every frame the touches are held. The isPlaying guards
                    // keep each cheat clip from restarting on every frame.
                    if (IsPaidVersion)
                    {
                        if (Input.touchCount == 3)
                        {   
                            // The third touch's position and tap count pick the cheat. A fifth tap
                            // between 6/16 and 11/16 of the screen height gives the friend; a
                            // fifth tap above 11/16 gives nitro.
                            if (Input.touches[2].position.y > (Screen.height / 16) * 6 && Input.touches[2].position.y < (Screen.height / 16) * 11 && Input.touches[2].tapCount == 5)
                            {
                                gobaudiocheaterf.audio.loop = false;

                                if (!gobaudiocheaterf.audio.isPlaying)
                                {
                                    gobaudiocheaterf.audio.Play();
                                }

                                // Neither cheat changes the race once wind-down has begun, but the
                                // message and report still go out.
                                if (fltLetRaceEndInXSeconds == 0)
                                {
                                    SetFriendActiveNow();
                                }

                                fltMessageLineTimer = 0;
                                strMessageLine1 = "Hey cheater...";
                                strMessageLine2 = "You got FRIEND!";

                                ReportScreen("FRIEND Cheat With P " + intPlayer + " T " + intTrack + " V " + intVehicle + " W " + intWeapon);
                            }
                            else if (Input.touches[2].position.y > (Screen.height / 16) * 11 && Input.touches[2].tapCount == 5)
                            {
                                gobaudiocheatern.audio.loop = false;

                                if (!gobaudiocheatern.audio.isPlaying)
                                {
                                    gobaudiocheatern.audio.Play();
                                }

                                if (fltLetRaceEndInXSeconds == 0)
                                {
                                    fltNitroTimer = fltNitroDuration;
                                }
                                
                                fltMessageLineTimer = 0;
                                strMessageLine1 = "Hey cheater...";
                                strMessageLine2 = "You got NITRO!";
                                
                                ReportScreen("NITRO Cheat With P " + intPlayer + " T " + intTrack + " V " + intVehicle + " W " + intWeapon);
                            }
                        }
                        else if (Input.touchCount == 5)
                        {
                            // In the paid build, five touches refill ammo, fuel and shield
                            // together and then call PlayWarningSound with false.
                            gobaudiocheaterr.audio.loop = false;

                            if (!gobaudiocheaterr.audio.isPlaying)
                            {
                                gobaudiocheaterr.audio.Play();
                            }

                            intAmmo = intRechargeOfAmmo;
                            intFuel = intRechargeOfFuel;
                            intShield = intRechargeOfShield;

                            PlayWarningSound(false);

                            fltMessageLineTimer = 0;
                            strMessageLine1 = "Hey cheater...";
                            strMessageLine2 = "You got STUFF!";
                            
                            ReportScreen("STUFF Cheat With P " + intPlayer + " T " + intTrack + " V " + intVehicle + " W " + intWeapon);
                        }
                    }
                    else if (Input.touchCount == 5)
                    {
                        gobaudiocheaterr.audio.loop = false;

                        if (!gobaudiocheaterr.audio.isPlaying)
                        {
                            gobaudiocheaterr.audio.Play();
                        }

                        intAmmo = intRechargeOfAmmo;

                        fltMessageLineTimer = 0;
                        strMessageLine1 = "Hey cheater...";
                        strMessageLine2 = "You got AMMO!";
                        
                        ReportScreen("AMMO Cheat With P " + intPlayer + " T " + intTrack + " V " + intVehicle + " W " + intWeapon);
                    }
                }
                else if (fltSpeed - fltSpeedAtRaceEnd * Time.deltaTime / fltLetRaceEndInXSeconds <= 0)
                {
                    // Closing the race undoes every effect that could still be live: the friend
                    // sequence, the bullet texture, the gobhlcp height and the three looping or
                    // one-shot sounds.
                    blnFriendIsActive = false;
                    fltFriendTimer = 0;

                    if (gobwpblt.renderer.material.mainTexture != RaceBullet)
                    {
                        gobwpblt.renderer.material.mainTexture = RaceBullet;
                    }

                    if (gobhlcp.transform.position.y != fltHelicopterY)
                    {
                        gobhlcp.transform.position = new Vector3(gobhlcp.transform.position.x, fltHelicopterY, gobhlcp.transform.position.z);
                    }

                    gobaudioracevhclhlcsnd.audio.loop = true;

                    if (gobaudioracevhclhlcsnd.audio.isPlaying)
                    {
                        gobaudioracevhclhlcsnd.audio.Stop();
                    }

                    gobaudioracedlevlwarn.audio.loop = true;

                    if (gobaudioracedlevlwarn.audio.isPlaying)
                    {
                        gobaudioracedlevlwarn.audio.Stop();
                    }

                    gobaudioroadobjntro.audio.loop = false;

                    if (gobaudioroadobjntro.audio.isPlaying)
                    {
                        gobaudioroadobjntro.audio.Stop();
                    }

                    fltSpeed = 0;

                    // blnRaceEndWithWin chooses the final race state, 6 for a win and 5 otherwise.
                    // GamePlay is then called with that state.
                    if (blnRaceEndWithWin)
                    {
                        intRaceState = 6;
                    }
                    else
                    {
                        intRaceState = 5;
                    }

                    blnConfirmationDialogBoxIsActive = false;
                    
                    GamePlay();
                }
                else
                {
                    fltSpeed -= fltSpeedAtRaceEnd * Time.deltaTime / fltLetRaceEndInXSeconds;

                    if (blnFriendIsActive)
                    {
                        // During wind-down an active gobhlcp climbs at twice the normal exit rate,
                        // but it is not taken out of the friend sequence until the race closes.
                        gobhlcp.transform.position += new Vector3(0, Time.deltaTime * 9 / (fltFriendInOutTime / 2), 0);
                    }
                }

                // Everything below runs for every race state inside game state 7, but it only has
                // an effect while speed is nonzero.
                if (fltSpeed != 0)
                {
                    // Calculate actual Y movement of Road
                    float fltLastTextureOffsetY = gobrd.renderer.material.mainTextureOffset.y;

                    // The road is scrolled by moving the texture offset by speed/1000 per second.
                    // The offset is wrapped into 0 to 1 so it stays small.
                    RoadOffset.y = (RoadOffset.y + fltSpeed / 1000 * Time.deltaTime) % 1;

                    gobrd.renderer.material.mainTextureOffset = RoadOffset;

                    float fltCurrentTextureOffsetY = gobrd.renderer.material.mainTextureOffset.y;

                    float fltActualGobrdTextureOffsetYMovement = 0;

                    // The offset read back before and after the change gives this frame's scroll.
                    // When the offset has wrapped, 1 is added: going from 0.98 to 0.01 gives 0.01
                    // + 1 - 0.98 = 0.03.
                    if (fltCurrentTextureOffsetY - fltLastTextureOffsetY > 0)
                    {
                        // Multiplying by the road's y scale turns texture units into world units.
                        // For example, 0.03 with a scale of 40 is 1.2 units.
                        fltActualGobrdTextureOffsetYMovement = (fltCurrentTextureOffsetY - fltLastTextureOffsetY) * gobrd.transform.localScale.y;
                    }
                    else
                    {
                        fltActualGobrdTextureOffsetYMovement = (fltCurrentTextureOffsetY + 1 - fltLastTextureOffsetY) * gobrd.transform.localScale.y;
                    }

                    // Terrain, road objects and traffic all move by this same world distance, so
                    // they stay in step with the visible road surface.
                    MoveTerrainObjects(fltActualGobrdTextureOffsetYMovement);

                    MoveRoadObjects(fltActualGobrdTextureOffsetYMovement);

                    if (!blnTrack1InSetting)
                    {
                        // Each lane's traffic moves toward negative z by the road distance times
                        // that lane's speed factor. A factor of 1 keeps pace with the road.
                        gobtrc1lne1vhc1.transform.position += new Vector3(0, 0, -(fltActualGobrdTextureOffsetYMovement * fltTrack1Lane1Vehicle1Speed));

                        gobtrc1lne2vhc1.transform.position += new Vector3(0, 0, -(fltActualGobrdTextureOffsetYMovement * fltTrack1Lane2Vehicle1Speed));

                        gobtrc1lne3vhc1.transform.position += new Vector3(0, 0, -(fltActualGobrdTextureOffsetYMovement * fltTrack1Lane3Vehicle1Speed));

                        gobtrc1lne4vhc1.transform.position += new Vector3(0, 0, -(fltActualGobrdTextureOffsetYMovement * fltTrack1Lane4Vehicle1Speed));
                    }

                    if (!blnTrack2InSetting)
                    {
                        gobtrc2lne1vhc1.transform.position += new Vector3(0, 0, -(fltActualGobrdTextureOffsetYMovement * fltTrack2Lane1Vehicle1Speed));

                        gobtrc2lne2vhc1.transform.position += new Vector3(0, 0, -(fltActualGobrdTextureOffsetYMovement * fltTrack2Lane2Vehicle1Speed));

                        gobtrc2lne3vhc1.transform.position += new Vector3(0, 0, -(fltActualGobrdTextureOffsetYMovement * fltTrack2Lane3Vehicle1Speed));

                        gobtrc2lne4vhc1.transform.position += new Vector3(0, 0, -(fltActualGobrdTextureOffsetYMovement * fltTrack2Lane4Vehicle1Speed));
                    }

                    // Stale road objects are cleared only after this frame's movement, so objects
                    // that just moved out of range are included.
                    RemoveOldRoadObjects();

                    // Engine pitch rises linearly with speed: 1 when stopped, 2 at top speed, and
                    // 1 + boost at the full nitro cap.
                    gobVehicleSound.audio.pitch = 1 + fltSpeed / fltVehicleTopSpeed;
                }
            }
            else if (intRaceState == 0)
            {
                // Each countdown step waits for its own clip to finish, then moves to the next
                // race state. GamePlay is called after each step, and the step into state 3 starts
                // the race.
                if (!gobaudioracecountdown1.audio.isPlaying)
                {
                    intRaceState = 1;
                    
                    GamePlay();
                }
            }
            else if (intRaceState == 1)
            {
                if (!gobaudioracecountdown2.audio.isPlaying)
                {
                    intRaceState = 2;
                    
                    GamePlay();
                }
            }
            else if (intRaceState == 2)
            {
                if (!gobaudioracecountdown3.audio.isPlaying)
                {
                    intRaceState = 3;
                    
                    GamePlay();
                }
            }
        }
        else if (intGameState == 0)
        {
            // The two splash states work the same way, moving from 0 to 1 to 2 as their clips
            // finish.
            if (!gobaudiosplashbt.audio.isPlaying)
            {
                intGameState = 1;
                
                GamePlay();
            }
        }
        else if (intGameState == 1)
        {
            if (!gobaudiosplashpt.audio.isPlaying)
            {
                intGameState = 2;

                GamePlay();
            }
        }

        // Unity reports a touch as mouse button 0, so limiting this to at most one touch keeps the
        // multi-finger cheat gestures from also counting as clicks. Only the name of the object
        // hit is passed on.
        if (Input.touchCount <= 1 && Input.GetMouseButtonDown(0))
        {
            RaycastHit raycastHit;
            
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out raycastHit, Mathf.Infinity))
            {
                ExecuteMouseClick(raycastHit.transform.gameObject.name);
            }
        }
    }
    
    private void FixedUpdate()
    {
        // Jump motion runs in fixed steps, where Time.deltaTime gives the fixed timestep, so the
        // arc does not depend on frame rate.
        if (intGameState == 7 && intRaceState == 3)
        {
            if (intVehicleJump == 1)
            {
                // The rise ends once the vehicle reaches fltVehicleY plus fltVehicleJumpHeight. It
                // may overshoot by part of one step.
                if (gobVehicle.transform.position.y >= fltVehicleY + fltVehicleJumpHeight)
                {
                    intVehicleJump = 2;
                }
                else
                {
                    // The step shrinks as the peak nears. With height 0.5 and a 0.02 step, it is
                    // 0.5*0.02/10*25 = 0.025 leaving the ground, falling to about 0.001 near the
                    // top.
                    float fltHighTweaking = 1 + (fltVehicleJumpHeight - (gobVehicle.transform.position.y - fltVehicleY)) * 48;
                    gobVehicle.transform.position += new Vector3(0, (fltVehicleJumpHeight * Time.deltaTime / 10) * fltHighTweaking, 0);
                }
            }
            else if (intVehicleJump == 2)
            {
                // On landing, the vehicle snaps exactly to fltVehicleY, the landing sound plays,
                // and state 0 allows the next jump.
                if (gobVehicle.transform.position.y <= fltVehicleY)
                {
                    intVehicleJump = 0;

                    gobaudioracevhcljdwnsnd.audio.Play();

                    gobVehicle.transform.position = new Vector3(gobVehicle.transform.position.x, fltVehicleY, gobVehicle.transform.position.z);
                }
                else
                {
                    // The fall speeds up as the vehicle drops, because the factor grows with the
                    // distance already fallen. With height 0.5 it starts at 10, so the first step
                    // is 0.5*0.02*10 = 0.1.
                    float fltLowTweaking = 10 + (fltVehicleJumpHeight - (gobVehicle.transform.position.y - fltVehicleY));
                    gobVehicle.transform.position -= new Vector3(0, fltVehicleJumpHeight * Time.deltaTime * fltLowTweaking, 0);
                }
            }
        }
    }
}
