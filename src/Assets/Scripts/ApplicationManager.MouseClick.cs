/*
 * Turns a click on a named scene object into a move through the game's screens and race states.
 * ExecuteMouseClick branches first on the shared static intGameState. Inside the race it then
 * branches on intRaceState and blnConfirmationDialogBoxIsActive, and in every state it finally
 * branches on the clicked object's name, so the same names (Button1 to Button8) mean different
 * things on each screen. Each handled click plays a click sound, updates the static state fields,
 * calls GamePlay for the new state and plays a touch effect. On the track, vehicle and weapon
 * screens, moving forward also needs the current player's unlock flag for the chosen slot.
 */
using UnityEngine;

public partial class ApplicationManager : MonoBehaviour {
	
/// <summary>
/// A name that no branch of the current state matches falls through every test, so the click does
/// nothing, not even play a sound. The order of tests matters: on the track screen the Button1 to
/// Button4 choices are tested before the unlock checks, so picking a track always works even when
/// moving on is blocked.
/// </summary>
private void ExecuteMouseClick(string strGameObjectName) {
	// Inside the race, what Button6 to Button8 do depends on intRaceState and, once the race has
	// stopped, on whether the Yes/No dialog is showing.
	if(intGameState == 7) {		// Race Phase
		if(intRaceState == 3) {		// Race Playing
			if(strGameObjectName == "Button6") {	// Button Vehicle Jump
				// The jump only starts when intVehicleJump is 0, so presses while it is 1 are
				// ignored until something sets it back to 0. The jump power starts at 0.2.
				if(intVehicleJump == 0) {
					fltVehicleJumpPower = 0.2F;
					intVehicleJump = 1;
					PlayTouchEffect(53);
				}				
			} else if(strGameObjectName == "Button7") {		// Button Pause
				gobaudiomenubuttonc.audio.Play();
				// The dialog flag is cleared before switching to state 4, so the pause screen
				// opens with Resume and New Race rather than with a pending Yes/No question.
				blnConfirmationDialogBoxIsActive = false;
				intRaceState = 4;
				GamePlay();
				PlayTouchEffect(2);	
			} else if(strGameObjectName == "Button8") {		// Button Fire Bullet
				// Firing plays no click sound or touch effect here; all of its handling is inside
				// FireBullet.
				FireBullet();
			}
		} else if(intRaceState == 4) {		// Game Paused
			// While the dialog is up, Button6 answers Yes and Button8 answers No. Button7 shows
			// TransparentTexture in this mode and no branch handles it.
			if(blnConfirmationDialogBoxIsActive == true) {	// Confirmation Dialog Box Is Displayed
				if(strGameObjectName == "Button6") {	// Button Yes
					// Time.timeScale goes back to 1 before leaving for the menu, so the menu runs
					// at normal speed whatever scale the paused race had.
					Time.timeScale = 1.0F;
					gobaudiomenubuttonc.audio.Play();
					blnConfirmationDialogBoxIsActive = false;
					// Going back to the menu (state 2) clears the flag for a run continued past
					// the last track. SetRaceDefaults runs before GamePlay, so the race values are
					// reset before the menu is built.
					blnRaceContinuedAfterLastTrack = false;
					SetRaceDefaults();
					intGameState = 2;
					GamePlay();
					PlayTouchEffect(2);
				} else if(strGameObjectName == "Button8") {		// Button No
					gobaudiomenubuttonc.audio.Play();
					blnConfirmationDialogBoxIsActive = false;
					// No puts back the plain pause screen: an empty Button6, Resume on Button7,
					// New Race on Button8 and the paused background. The state stays 4.
					ApplyTexture("Button6", TransparentTexture);
					ApplyTexture("Button7", ButtonResume);
					ApplyTexture("Button8", ButtonNewRace);
					ApplyTexture("GameBackground", RacePausedBackground);
					PlayTouchEffect(2);
				}
			} else {		// Confirmation Dialog Box Is Not Displayed
				if(strGameObjectName == "Button7") {	// Button Resume
					gobaudiomenubuttonc.audio.Play();
					// Resume sets the state back to 3 (playing) and calls GamePlay. The dialog
					// flag is already false on this path.
					intRaceState = 3;
					GamePlay();		
					PlayTouchEffect(2);
				} else if(strGameObjectName == "Button8") {		// Button New Race
					gobaudiomenubuttonc.audio.Play();
					// New Race does not leave yet. It raises the dialog flag and paints Button6
					// and Button8 as Yes and No, so the next click on them lands in the dialog
					// branch above.
					blnConfirmationDialogBoxIsActive = true;
					ApplyTexture("Button6", ButtonYes);
					ApplyTexture("Button7", TransparentTexture);
					ApplyTexture("Button8", ButtonNo);
					
					// On the pause screen the question is drawn over RaceRunningBackground. The
					// lost and won screens use TransparentTexture for the same dialog.
					ApplyTexture("GameBackground", RaceRunningBackground);
					PlayTouchEffect(2);
				}
			}
		} else if(intRaceState == 5) {		// Race Lost
			if(blnConfirmationDialogBoxIsActive == true) {	// Confirmation Dialog Box Is Displayed
				if(strGameObjectName == "Button6") {	// Button Yes
					gobaudiomenubuttonc.audio.Play();
					// This is the same exit to the menu as on the pause screen: clear the dialog
					// and the continued-run flag, reset defaults, then go to state 2.
					blnConfirmationDialogBoxIsActive = false;
					blnRaceContinuedAfterLastTrack = false;
					SetRaceDefaults();
					intGameState = 2;
					GamePlay();
					PlayTouchEffect(2);
				} else if(strGameObjectName == "Button8") {		// Button No
					gobaudiomenubuttonc.audio.Play();
					blnConfirmationDialogBoxIsActive = false;
					// No restores the lost screen. Button7 gets the Resume picture but is handled
					// as Try Again below, and the background is chosen by intTrack.
					ApplyTexture("Button6", TransparentTexture);
					ApplyTexture("Button7", ButtonResume);
					ApplyTexture("Button8", ButtonNewRace);
					// Only tracks 1 to 4 have a lost background. For any other intTrack the
					// background stays TransparentTexture, as the dialog left it.
					if(intTrack == 1) {
						ApplyTexture("GameBackground", RaceLostHighwayBackground);
					} else if(intTrack == 2) {
						ApplyTexture("GameBackground", RaceLostDesertBackground);
					} else if(intTrack == 3) {
						ApplyTexture("GameBackground", RaceLostJungleBackground);
					} else if(intTrack == 4) {
						ApplyTexture("GameBackground", RaceLostCityBackground);
					}
					PlayTouchEffect(2);
				}
			} else {		// Confirmation Dialog Box Is Not Displayed
				if(strGameObjectName == "Button7") {	// Button Try Again
					gobaudiomenubuttonc.audio.Play();
					// Try Again changes neither intTrack nor intVehicle nor intWeapon, so after
					// SetRaceDefaults the same setup is raced again.
					SetRaceDefaults();
					GamePlay();
					PlayTouchEffect(2);
				} else if(strGameObjectName == "Button8") {		// Button New Race
					gobaudiomenubuttonc.audio.Play();
					blnConfirmationDialogBoxIsActive = true;
					ApplyTexture("Button6", ButtonYes);
					ApplyTexture("Button7", TransparentTexture);
					ApplyTexture("Button8", ButtonNo);
					// The lost and won dialogs blank the whole background instead of showing a
					// picture behind the question.
					ApplyTexture("GameBackground", TransparentTexture);
					PlayTouchEffect(2);
				}
			}
			
		} else if(intRaceState == 6) {		// Race Won
			if(blnConfirmationDialogBoxIsActive == true) {	// Confirmation Dialog Box Is Displayed
				if(strGameObjectName == "Button6") {	// Button Yes
					gobaudiomenubuttonc.audio.Play();
					blnConfirmationDialogBoxIsActive = false;
					blnRaceContinuedAfterLastTrack = false;
					SetRaceDefaults();
					intGameState = 2;
					GamePlay();
					PlayTouchEffect(2);
				} else if(strGameObjectName == "Button8") {		// Button No
					gobaudiomenubuttonc.audio.Play();
					blnConfirmationDialogBoxIsActive = false;
					// As on the lost screen, but with the won background for the current track.
					ApplyTexture("Button6", TransparentTexture);
					ApplyTexture("Button7", ButtonResume);
					ApplyTexture("Button8", ButtonNewRace);
					// Track values outside 1 to 4 keep the TransparentTexture that was set when
					// the dialog opened.
					if(intTrack == 1) {
						ApplyTexture("GameBackground", RaceWonHighwayBackground);
					} else if(intTrack == 2) {
						ApplyTexture("GameBackground", RaceWonDesertBackground);
					} else if(intTrack == 3) {
						ApplyTexture("GameBackground", RaceWonJungleBackground);
					} else if(intTrack == 4) {
						ApplyTexture("GameBackground", RaceWonCityBackground);
					}
					PlayTouchEffect(2);
				}
			} else {		// Confirmation Dialog Box Is Not Displayed
				if(strGameObjectName == "Button7") {	// Button Continue
					gobaudiomenubuttonc.audio.Play();
					// Continue moves through the tracks in the order 1, 2, 3, 4. After track 4 it
					// wraps to track 1, marks the run as continued, and steps the vehicle and the
					// weapon forward by one, each wrapping from 4 back to 1. Example: track 4 with
					// vehicle 4 and weapon 2 becomes track 1, vehicle 1, weapon 3. None of these
					// steps read the per-player unlock flags.
					if(intTrack == 1) {
						intTrack = 2;
					} else if(intTrack == 2) {
						intTrack = 3;
					} else if(intTrack == 3) {
						intTrack = 4;
					} else if(intTrack == 4) {
						blnRaceContinuedAfterLastTrack = true;
						intTrack = 1;
						if(intVehicle < 4) {
							intVehicle += 1;
						} else {
							intVehicle = 1;
						}

						if(intWeapon < 4) {
							intWeapon += 1;
						} else {
							intWeapon = 1;
						}
					}
					// SetRaceDefaults and GamePlay run only after the new track, vehicle and
					// weapon have been stored.
					SetRaceDefaults();
					GamePlay();
					PlayTouchEffect(2);
				} else if(strGameObjectName == "Button8") {		// Button New Race
					gobaudiomenubuttonc.audio.Play();
					// As on the lost screen, New Race only opens the Yes/No dialog. The state
					// stays 6 until Yes is pressed.
					blnConfirmationDialogBoxIsActive = true;
					ApplyTexture("Button6", ButtonYes);
					ApplyTexture("Button7", TransparentTexture);
					ApplyTexture("Button8", ButtonNo);
					ApplyTexture("GameBackground", TransparentTexture);
					PlayTouchEffect(2);
				}
			}
		}
	} else if(intGameState == 2) {		// Game Menu Phase
		if(strGameObjectName == "Button6") {	// Button Online Resources
			// Every way out of the menu first stops the three smoke emitters and clears their live
			// particles, so no smoke stays on screen after the switch. The particleEmitter
			// property belongs to the legacy particle system.
			gobsmk0.particleEmitter.emit = false;
			gobsmk0.particleEmitter.ClearParticles();
			gobsmk1.particleEmitter.emit = false;
			gobsmk1.particleEmitter.ClearParticles();
			gobsmk2.particleEmitter.emit = false;
			gobsmk2.particleEmitter.ClearParticles();
			
			gobaudiomenubuttonc.audio.Play();
			// State 8 is the online resources screen, handled at the end of this method.
			intGameState = 8;
			GamePlay();
			PlayTouchEffect(2);
		} else if(strGameObjectName == "Button7") { 	// Button New Race
			gobsmk0.particleEmitter.emit = false;
			gobsmk0.particleEmitter.ClearParticles();
			gobsmk1.particleEmitter.emit = false;
			gobsmk1.particleEmitter.ClearParticles();
			gobsmk2.particleEmitter.emit = false;
			gobsmk2.particleEmitter.ClearParticles();
			
			gobaudiomenubuttonc.audio.Play();
			intGameState = 3;
			// A new race always starts its selection screens with player 1 chosen.
			intPlayer = 1;
			GamePlay();
			PlayTouchEffect(2);
		} else if(strGameObjectName == "Button8") {		// Button Train Player
			gobsmk0.particleEmitter.emit = false;
			gobsmk0.particleEmitter.ClearParticles();
			gobsmk1.particleEmitter.emit = false;
			gobsmk1.particleEmitter.ClearParticles();
			gobsmk2.particleEmitter.emit = false;
			gobsmk2.particleEmitter.ClearParticles();
			
			gobaudiomenubuttonc.audio.Play();
			// Train Player skips all the selection screens and goes straight to the race (state
			// 7). It sets player, track, vehicle and weapon to 1 and intRaceState to 0.
			intGameState = 7;
			intPlayer = 1;
			intTrack = 1;
			intVehicle = 1;
			intWeapon = 1;
			intRaceState = 0;
			GamePlay();
			PlayTouchEffect(2);
		}

	} else if(intGameState == 3) {		// Player Selection Phase
		if(strGameObjectName == "Button6") {	// Button Back
			gobaudiomenubuttonc.audio.Play();
			// Back returns to the menu and keeps the chosen player.
			intGameState = 2;
			GamePlay();
			PlayTouchEffect(2);
		} else if(strGameObjectName == "Button7") {		// Button Continue
			gobaudiomenubuttonc.audio.Play();
			// Continue keeps the current intTrack, so a track picked earlier is still selected on
			// the track screen.
			intGameState = 4;
			GamePlay();
			PlayTouchEffect(2);
		} else if(strGameObjectName == "Button8") { 	// Button Train Player
			gobaudiomenubuttonc.audio.Play();
			// From this screen Train Player keeps the chosen player but resets track, vehicle and
			// weapon to 1.
			intGameState = 7;
			intTrack = 1;
			intVehicle = 1;
			intWeapon = 1;
			intRaceState = 0;
			GamePlay();
			PlayTouchEffect(2);
		} else if(strGameObjectName == "Button1") {		// Button Player 1
			// Choices use the second sound object (gobaudiomenubuttoncs) and touch effect 23;
			// moves between screens use gobaudiomenubuttonc and effect 2. GamePlay is called even
			// though the state does not change, so the screen can show the new choice.
			gobaudiomenubuttoncs.audio.Play();
			intPlayer = 1;
			GamePlay();
			PlayTouchEffect(23);
		} else if(strGameObjectName == "Button2") {		// Button Player 2
			gobaudiomenubuttoncs.audio.Play();
			intPlayer = 2;
			GamePlay();
			PlayTouchEffect(23);
		} else if(strGameObjectName == "Button3") {		// Button Player 3
			gobaudiomenubuttoncs.audio.Play();
			intPlayer = 3;
			GamePlay();
			PlayTouchEffect(23);
		} else if(strGameObjectName == "Button4") {		// Button Player 4
			gobaudiomenubuttoncs.audio.Play();
			intPlayer = 4;
			GamePlay();
			PlayTouchEffect(23);
		}
	} else if(intGameState == 4) {		// Track Selection Phase
		if(strGameObjectName == "Button6") {	// Button Back
			gobaudiomenubuttonc.audio.Play();
			// Back goes to player selection and keeps the selected track.
			intGameState = 3;
			GamePlay();
			PlayTouchEffect(2);
		} else if(strGameObjectName == "Button1") {		// Button Track 1
			// Choosing a track is never blocked, even for a locked one. Only Continue and Train
			// Player check the unlock flags.
			gobaudiomenubuttoncs.audio.Play();
			intTrack = 1;
			GamePlay();
			PlayTouchEffect(23);
		} else if(strGameObjectName == "Button2") {		// Button Track 2
			gobaudiomenubuttoncs.audio.Play();
			intTrack = 2;
			GamePlay();
			PlayTouchEffect(23);
		} else if(strGameObjectName == "Button3") {		// Button Track 3
			gobaudiomenubuttoncs.audio.Play();
			intTrack = 3;
			GamePlay();
			PlayTouchEffect(23);
		} else if(strGameObjectName == "Button4") {		// Button Track 4
			gobaudiomenubuttoncs.audio.Play();
			intTrack = 4;
			GamePlay();
			PlayTouchEffect(23);
		} else if(intTrack == 1) {	// Highway Track Is Selected
			if(strGameObjectName == "Button7") {	// Button Continue
				gobaudiomenubuttonc.audio.Play();
				intGameState = 5;
				GamePlay();
				PlayTouchEffect(2);
			} else if(strGameObjectName == "Button8") { 	// Button Train Player
				gobaudiomenubuttonc.audio.Play();
				// Train Player from the track screen keeps the player and track and resets the
				// vehicle and weapon to 1.
				intGameState = 7;
				intVehicle = 1;
				intWeapon = 1;
				intRaceState = 0;
				GamePlay();
				PlayTouchEffect(2);
			}
		} else if(intTrack == 2) {		// Desert Track Is Selected
			// Tracks 2 to 4 need the current player's flag for that track to be true; otherwise
			// Button7 and Button8 fall through and do nothing. An intPlayer outside 1 to 4 blocks
			// them as well.
			if(intPlayer == 1) {
				if(blnplr1trc2Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 5;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 	// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intVehicle = 1;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 2) {
				// The branch bodies are the same for every player; only the flag they read
				// differs, here player 2's.
				if(blnplr2trc2Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 5;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 	// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intVehicle = 1;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 3) {
				// Player 3 on the desert track reads blnplr3trc2Open.
				if(blnplr3trc2Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 5;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 	// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intVehicle = 1;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 4) {
				// Player 4 on the desert track reads blnplr4trc2Open.
				if(blnplr4trc2Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 5;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 	// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intVehicle = 1;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			}
		} else if(intTrack == 3) {		// Jungle Track Is Selected
			// Jungle track: the same gate as the desert track, using the current player's trc3
			// flag.
			if(intPlayer == 1) {
				if(blnplr1trc3Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 5;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 	// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intVehicle = 1;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 2) {
				if(blnplr2trc3Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 5;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 	// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intVehicle = 1;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 3) {
				if(blnplr3trc3Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 5;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 	// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intVehicle = 1;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 4) {
				// Player 4 on the jungle track reads blnplr4trc3Open.
				if(blnplr4trc3Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 5;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 	// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intVehicle = 1;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			}
		} else if(intTrack == 4) {		// City Track Is Selected
			// City track: the same gate, using the trc4 flags.
			if(intPlayer == 1) {
				if(blnplr1trc4Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 5;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 	// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intVehicle = 1;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 2) {
				if(blnplr2trc4Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 5;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 	// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intVehicle = 1;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 3) {
				if(blnplr3trc4Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 5;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 	// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intVehicle = 1;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 4) {
				// Player 4 on the city track reads blnplr4trc4Open.
				if(blnplr4trc4Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 5;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 	// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intVehicle = 1;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			}
		}
	} else if(intGameState == 5) {		// Vehicle Selection Phase
		if(strGameObjectName == "Button6") {	// Button Back
			gobaudiomenubuttonc.audio.Play();
			// Back goes to track selection and keeps the chosen vehicle.
			intGameState = 4;
			GamePlay();
			PlayTouchEffect(2);
		} else if(strGameObjectName == "Button1") {		// Button Vehicle 1
			// These choices and the Continue tests below are two separate if chains, so the second
			// chain also runs after a choice click. It matches nothing then, because it only looks
			// for Button7 and Button8.
			gobaudiomenubuttoncs.audio.Play();
			intVehicle = 1;
			GamePlay();
			PlayTouchEffect(23);
		}  else if(strGameObjectName == "Button2") {		// Button Vehicle 2
			gobaudiomenubuttoncs.audio.Play();
			intVehicle = 2;
			GamePlay();
			PlayTouchEffect(23);
		} else if(strGameObjectName == "Button3") {		// Button Vehicle 3
			gobaudiomenubuttoncs.audio.Play();
			intVehicle = 3;
			GamePlay();
			PlayTouchEffect(23);
		} else if(strGameObjectName == "Button4") {		// Button Vehicle 4
			gobaudiomenubuttoncs.audio.Play();
			intVehicle = 4;
			GamePlay();
			PlayTouchEffect(23);
		}

		// Vehicle 1 needs no unlock; vehicles 2 to 4 need the current player's vhc flag. A locked
		// vehicle can still be chosen, but Continue and Train Player then do nothing.
		if(intVehicle == 1) {	// Vehicle 1 Is Selected
			if(strGameObjectName == "Button7") {	// Button Continue
				gobaudiomenubuttonc.audio.Play();
				intGameState = 6;
				GamePlay();
				PlayTouchEffect(2);
			} else if(strGameObjectName == "Button8") { 		// Button Train Player
				gobaudiomenubuttonc.audio.Play();
				// From the vehicle screen Train Player keeps the player, track and vehicle and
				// resets only the weapon to 1.
				intGameState = 7;
				intWeapon = 1;
				intRaceState = 0;
				GamePlay();
				PlayTouchEffect(2);
			}
		} else if(intVehicle == 2) {	// Vehicle 2 Is Selected
			// The player branches differ only in the flag they read; for example, player 3 on
			// vehicle 2 reads blnplr3vhc2Open.
			if(intPlayer == 1) {
				if(blnplr1vhc2Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 6;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 2) {
				if(blnplr2vhc2Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 6;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 3) {
				if(blnplr3vhc2Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 6;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 4) {
				if(blnplr4vhc2Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 6;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			}
		} else if(intVehicle == 3) {	// Vehicle 3 Is Selected
			// Vehicle 3: the same pattern, using the vhc3 flags.
			if(intPlayer == 1) {
				if(blnplr1vhc3Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 6;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 2) {
				if(blnplr2vhc3Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 6;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 3) {
				if(blnplr3vhc3Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 6;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 4) {
				if(blnplr4vhc3Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 6;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			}
		} else if(intVehicle == 4) {	// Vehicle 4 Is Selected
			// Vehicle 4: the same pattern, using the vhc4 flags.
			if(intPlayer == 1) {
				if(blnplr1vhc4Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 6;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 2) {
				if(blnplr2vhc4Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 6;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 3) {
				if(blnplr3vhc4Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 6;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 4) {
				if(blnplr4vhc4Open == true) {
					if(strGameObjectName == "Button7") {	// Button Continue
						gobaudiomenubuttonc.audio.Play();
						intGameState = 6;
						GamePlay();
						PlayTouchEffect(2);
					} else if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intWeapon = 1;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			}
		} 
	} else if(intGameState == 6) {		// Weapon Selection Phase
		if(strGameObjectName == "Button6") {	// Button Back
			gobaudiomenubuttonc.audio.Play();
			// Back goes to vehicle selection and keeps the chosen weapon.
			intGameState = 5;
			GamePlay();
			PlayTouchEffect(2);
		} else if(strGameObjectName == "Button1") {		// Button Weapon 1
			// Weapon choices work like vehicle choices: any weapon can be picked, and the unlock
			// check applies only to moving on.
			gobaudiomenubuttoncs.audio.Play();
			intWeapon = 1;
			GamePlay();
			PlayTouchEffect(23);
		} else if(strGameObjectName == "Button2") {		// Button Weapon 2
			gobaudiomenubuttoncs.audio.Play();
			intWeapon = 2;
			GamePlay();
			PlayTouchEffect(23);
		} else if(strGameObjectName == "Button3") {		// Button Weapon 3
			gobaudiomenubuttoncs.audio.Play();
			intWeapon = 3;
			GamePlay();
			PlayTouchEffect(23);
		} else if(strGameObjectName == "Button4") {		// Button Weapon 4
			gobaudiomenubuttoncs.audio.Play();
			intWeapon = 4;
			GamePlay();
			PlayTouchEffect(23);
		}

		// On this screen only Button8 moves forward, because no weapon branch matches Button7.
		// Train Player keeps every choice and only sets intRaceState to 0 before entering the
		// race.
		if(intWeapon == 1) {	// Weapon 1 Is Selected
			if(strGameObjectName == "Button8") { 		// Button Train Player
				gobaudiomenubuttonc.audio.Play();
				intGameState = 7;
				intRaceState = 0;
				GamePlay();
				PlayTouchEffect(2);
			}
		} else if(intWeapon == 2) {		// Weapon 2 Is Selected
			// Weapons 2 to 4 need the current player's wpn flag, in the same way as vehicles and
			// tracks.
			if(intPlayer == 1) {			
				if(blnplr1wpn2Open == true) {				
					if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 2) {			
				if(blnplr2wpn2Open == true) {				
					if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 3) {			
				if(blnplr3wpn2Open == true) {				
					if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 4) {			
				if(blnplr4wpn2Open == true) {				
					if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			}
		} else if(intWeapon == 3) {		// Weapon 3 Is Selected
			// Weapon 3 reads the wpn3 flag of the current player.
			if(intPlayer == 1) {			
				if(blnplr1wpn3Open == true) {				
					if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 2) {			
				if(blnplr2wpn3Open == true) {				
					if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 3) {			
				if(blnplr3wpn3Open == true) {				
					if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 4) {			
				if(blnplr4wpn3Open == true) {				
					if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			}
		} else if(intWeapon == 4) {		// Weapon 4 Is Selected
			// Weapon 4 reads the wpn4 flag of the current player.
			if(intPlayer == 1) {			
				if(blnplr1wpn4Open == true) {				
					if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 2) {			
				if(blnplr2wpn4Open == true) {				
					if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 3) {			
				if(blnplr3wpn4Open == true) {				
					if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			} else if(intPlayer == 4) {			
				if(blnplr4wpn4Open == true) {				
					if(strGameObjectName == "Button8") { 		// Button Train Player
						gobaudiomenubuttonc.audio.Play();
						intGameState = 7;
						intRaceState = 0;
						GamePlay();
						PlayTouchEffect(2);
					}
				}
			}
		}
	} else if(intGameState == 8) {		// Online Resources Phase
		if(strGameObjectName == "Button6") {	// Button Rate
			// intAppStoreType picks one of three URL sets (AS1, AS2 or AS3). With any other value
			// these buttons only play the click sound, and so does a URL of length zero. The
			// fields are read with .Length, so they must not be null. The touch effect and the
			// ReportScreen label come only after a URL has been opened.
			gobaudiomenubuttonc.audio.Play();
			if(intAppStoreType == 1) {
				if(strAS1RateAppURL.Length > 0) {
					Application.OpenURL(strAS1RateAppURL);
					PlayTouchEffect(2);
					ReportScreen("Rate App : Google Play");
				}
			} else if(intAppStoreType == 2) {
				if(strAS2RateAppURL.Length > 0) {
					Application.OpenURL(strAS2RateAppURL);
					PlayTouchEffect(2);
					ReportScreen("Rate App : Slide Me");
				}
			} else if(intAppStoreType == 3) {
				if(strAS3RateAppURL.Length > 0) {
					Application.OpenURL(strAS3RateAppURL);
					PlayTouchEffect(2);
					ReportScreen("Rate App : Amazon");
				}
			}
		} else if(strGameObjectName == "Button7") {	// Button Back
			gobaudiomenubuttonc.audio.Play();
			// Back returns from online resources to the menu (state 2).
			intGameState = 2;
			GamePlay();
			PlayTouchEffect(2);
		} else if(strGameObjectName == "Button8") {	// Button Share
			gobaudiomenubuttonc.audio.Play();
			// Share uses the same store choice and the same empty-URL rule as Rate.
			if(intAppStoreType == 1) {
				if(strAS1ShareAppURL.Length > 0) {
					Application.OpenURL(strAS1ShareAppURL);
					PlayTouchEffect(2);
					ReportScreen("Share App : Google Play");
				}
			} else if(intAppStoreType == 2) {
				if(strAS2ShareAppURL.Length > 0) {
					Application.OpenURL(strAS2ShareAppURL);
					PlayTouchEffect(2);
					ReportScreen("Share App : Slide Me");
				}
			} else if(intAppStoreType == 3) {
				if(strAS3ShareAppURL.Length > 0) {
					Application.OpenURL(strAS3ShareAppURL);
					PlayTouchEffect(2);
					ReportScreen("Share App : Amazon");
				}
			}
		} else if(strGameObjectName == "IconApp1") {	// App 1 Snakes And Ladders
			gobaudiomenubuttonc.audio.Play();
			// The six app icons all follow one pattern: the icon name picks the app number,
			// intAppStoreType picks the URL set, and the matching strAS field is opened.
			if(intAppStoreType == 1) {
				if(strAS1App1URL.Length > 0) {
					Application.OpenURL(strAS1App1URL);
					PlayTouchEffect(2);
					ReportScreen("Google Play : Snakes And Ladders");
				}
			} else if(intAppStoreType == 2) {
				if(strAS2App1URL.Length > 0) {
					Application.OpenURL(strAS2App1URL);
					PlayTouchEffect(2);
					ReportScreen("Slide Me : Snakes And Ladders");
				}
			} else if(intAppStoreType == 3) {
				if(strAS3App1URL.Length > 0) {
					Application.OpenURL(strAS3App1URL);
					PlayTouchEffect(2);
					ReportScreen("Amazon : Snakes And Ladders");
				}
			}
		} else if(strGameObjectName == "IconApp2") {	// App 2 Apple Run 3D
			gobaudiomenubuttonc.audio.Play();
			if(intAppStoreType == 1) {
				if(strAS1App2URL.Length > 0) {
					Application.OpenURL(strAS1App2URL);
					PlayTouchEffect(2);
					ReportScreen("Google Play : Apple Run 3D");
				}
			} else if(intAppStoreType == 2) {
				if(strAS2App2URL.Length > 0) {
					Application.OpenURL(strAS2App2URL);
					PlayTouchEffect(2);
					ReportScreen("Slide Me : Apple Run 3D");
				}
			} else if(intAppStoreType == 3) {
				if(strAS3App2URL.Length > 0) {
					Application.OpenURL(strAS3App2URL);
					PlayTouchEffect(2);
					ReportScreen("Amazon : Apple Run 3D");
				}
			}
		} else if(strGameObjectName == "IconApp3") {	// App 3 Roswell UFO Incident
			gobaudiomenubuttonc.audio.Play();
			if(intAppStoreType == 1) {
				if(strAS1App3URL.Length > 0) {
					Application.OpenURL(strAS1App3URL);
					PlayTouchEffect(2);
					ReportScreen("Google Play : Roswell UFO Incident");
				}
			} else if(intAppStoreType == 2) {
				if(strAS2App3URL.Length > 0) {
					Application.OpenURL(strAS2App3URL);
					PlayTouchEffect(2);
					ReportScreen("Slide Me : Roswell UFO Incident");
				}
			} else if(intAppStoreType == 3) {
				if(strAS3App3URL.Length > 0) {
					Application.OpenURL(strAS3App3URL);
					PlayTouchEffect(2);
					ReportScreen("Amazon : Roswell UFO Incident");
				}
			}
		} else if(strGameObjectName == "IconApp4") {	// App 4 Plunk The Tiny Ball
			gobaudiomenubuttonc.audio.Play();
			if(intAppStoreType == 1) {
				if(strAS1App4URL.Length > 0) {
					Application.OpenURL(strAS1App4URL);
					PlayTouchEffect(2);
					ReportScreen("Google Play : Plunk The Tiny Ball");
				}
			} else if(intAppStoreType == 2) {
				if(strAS2App4URL.Length > 0) {
					Application.OpenURL(strAS2App4URL);
					PlayTouchEffect(2);
					ReportScreen("Slide Me : Plunk The Tiny Ball");
				}
			} else if(intAppStoreType == 3) {
				if(strAS3App4URL.Length > 0) {
					Application.OpenURL(strAS3App4URL);
					PlayTouchEffect(2);
					ReportScreen("Amazon : Plunk The Tiny Ball");
				}
			}
		} else if(strGameObjectName == "IconApp5") {	// App 5 Apple Run 3D Space
			gobaudiomenubuttonc.audio.Play();
			if(intAppStoreType == 1) {
				if(strAS1App5URL.Length > 0) {
					Application.OpenURL(strAS1App5URL);
					PlayTouchEffect(2);
					ReportScreen("Google Play : Apple Run 3D Space");
				}
			} else if(intAppStoreType == 2) {
				if(strAS2App5URL.Length > 0) {
					Application.OpenURL(strAS2App5URL);
					PlayTouchEffect(2);
					ReportScreen("Slide Me : Apple Run 3D Space");
				}
			} else if(intAppStoreType == 3) {
				if(strAS3App5URL.Length > 0) {
					Application.OpenURL(strAS3App5URL);
					PlayTouchEffect(2);
					ReportScreen("Amazon : Apple Run 3D Space");
				}
			}
		} else if(strGameObjectName == "IconApp6") {	// App 6 English Picture Dictionary
			gobaudiomenubuttonc.audio.Play();
			if(intAppStoreType == 1) {
				if(strAS1App6URL.Length > 0) {
					Application.OpenURL(strAS1App6URL);
					PlayTouchEffect(2);
					ReportScreen("Google Play : English Picture Dictionary");
				}
			} else if(intAppStoreType == 2) {
				if(strAS2App6URL.Length > 0) {
					Application.OpenURL(strAS2App6URL);
					PlayTouchEffect(2);
					ReportScreen("Slide Me : English Picture Dictionary");
				}
			} else if(intAppStoreType == 3) {
				if(strAS3App6URL.Length > 0) {
					Application.OpenURL(strAS3App6URL);
					PlayTouchEffect(2);
					ReportScreen("Amazon : English Picture Dictionary");
				}
			}		
		} else if(strGameObjectName == "IconAppStore") {	// Icon App Store
			gobaudiomenubuttonc.audio.Play();
			// The store icon opens the store-page URL of the chosen set.
			if(intAppStoreType == 1) {
				if(strAS1AppStoreURL.Length > 0) {
					Application.OpenURL(strAS1AppStoreURL);
					PlayTouchEffect(2);
					ReportScreen("Google Play App Store");
				}
			} else if(intAppStoreType == 2) {
				if(strAS2AppStoreURL.Length > 0) {
					Application.OpenURL(strAS2AppStoreURL);
					PlayTouchEffect(2);
					ReportScreen("Slide Me App Store");
				}
			} else if(intAppStoreType == 3) {
				if(strAS3AppStoreURL.Length > 0) {
					Application.OpenURL(strAS3AppStoreURL);
					PlayTouchEffect(2);
					ReportScreen("Amazon App Store");
				}
			}
		} else if(strGameObjectName == "IconDeveloperWebsite") {	// Icon Developer Website
			gobaudiomenubuttonc.audio.Play();
			// The website and social icons each use one URL field whatever intAppStoreType is. The
			// label passed to ReportScreen is a fixed string and is not taken from the field, so
			// changing the URL does not change what is reported.
			if(strDeveloperWebsiteURL.Length > 0) {
				Application.OpenURL(strDeveloperWebsiteURL);
				PlayTouchEffect(2);
				ReportScreen("http://www.dalbera.example");
			}
		} else if(strGameObjectName == "IconFacebook") {	// Icon Facebook
			gobaudiomenubuttonc.audio.Play();
			if(strFacebookURL.Length > 0) {
				Application.OpenURL(strFacebookURL);
				PlayTouchEffect(2);
				ReportScreen("http://www.facebook.com/dalbera");
			}
		} else if(strGameObjectName == "IconGooglePlus") {	// Icon GooglePlus
			gobaudiomenubuttonc.audio.Play();
			if(strGooglePlusURL.Length > 0) {
				Application.OpenURL(strGooglePlusURL);
				PlayTouchEffect(2);
				ReportScreen("http://plus.google.com/+Dalbera");
			}
		} else if(strGameObjectName == "IconTwitter") {	// Icon Twitter
			gobaudiomenubuttonc.audio.Play();
			if(strTwitterURL.Length > 0) {
				Application.OpenURL(strTwitterURL);
				PlayTouchEffect(2);
				ReportScreen("http://www.twitter.com/Dalbera");
			}			
		} else if(strGameObjectName == "IconYouTube") {	// Icon YouTube
			gobaudiomenubuttonc.audio.Play();
			if(strYouTubeURL.Length > 0) {
				Application.OpenURL(strYouTubeURL);
				PlayTouchEffect(2);
				ReportScreen("http://www.youtube.com/Dalbera");
			}		
		}
	}
}

}
