/*
 * Repaints the screen chosen by intGameState by assigning textures to named scene objects,
 * starting or stopping audio sources and setting shared fields. It never assigns intGameState or
 * intRaceState, so callers must set those before calling. States 0 to 2 play the start sounds,
 * show the splash and build the main menu. States 3 to 6 are pickers: the current choice,
 * intPlayer and that player's unlock flags decide how Button1 to Button4 look and whether Next and
 * Race appear. State 7 steps through the race phases by intRaceState, pausing through
 * Time.timeScale and saving winnings and unlocks, and state 8 draws the More screen.
 */
using UnityEngine;

public partial class ApplicationManager : MonoBehaviour
{
    // Private Methods
    // ---------------

    void GamePlay()
    {
        // The chain tests intGameState for the values 0 to 8 only; any other value falls through
        // every branch, and the call changes nothing. State 0 assigns no textures, so whatever the
        // scene already shows stays on screen while the start sound plays and the "App Started"
        // label is reported.
        if (intGameState == 0)
        {
            // Play is called without an isPlaying guard, so a second call while intGameState is
            // still 0 restarts the start sound from its beginning instead of leaving it running.
            gobaudiosplashbt.audio.Play(); // Play Game Start Sound
            ReportScreen("App Started");
        }
        else if (intGameState == 1)
        {
            // State 1 only swaps the background to SplashPresents and plays its sound. Unlike
            // states 0 and 2 it reports no screen label, and it leaves every button texture as it
            // was.
            ApplyTexture ("GameBackground", SplashPresents);
            gobaudiosplashpt.audio.Play(); // Play 'Present' Sound
        }
        else if (intGameState == 2)
        {
            // State 2 builds the main menu. The emitters on gobsmk0, gobsmk1 and gobsmk2 are
            // switched on here, and no branch of this method switches them off again, so they keep
            // emitting on every later screen drawn by this method.
            gobsmk0.particleEmitter.emit = true;
            gobsmk1.particleEmitter.emit = true;
            gobsmk2.particleEmitter.emit = true;
            // Every selection returns to option 1 whenever the menu is drawn, so the player,
            // track, vehicle and weapon pickers always open on their first slot after a visit
            // here. blnRaceContinuedAfterLastTrack is cleared at the same time, before the player
            // data is loaded.
            intPlayer = 1;
            intTrack = 1;
            intVehicle = 1;
            intWeapon = 1;
            blnRaceContinuedAfterLastTrack = false;
            // The arguments 1 and 4 span every player number the pickers handle, whereas the win
            // phase further down passes intPlayer for both arguments. The call comes before any
            // texture is applied to the menu.
            LoadPlayersData(1, 4); // To Keep Values Updated
            ApplyTexture("GameBackground", MainMenuBackground);
            // The action buttons always read Back, Next and Race on the menu. The pickers replace
            // Button7 and Button8 with TransparentTexture when the highlighted option is locked,
            // so these assignments bring them back whenever the menu is drawn.
            ApplyTexture("Button6", ButtonBack);
            ApplyTexture("Button7", ButtonNext);
            ApplyTexture("Button8", ButtonRace);
            // The argument groups screens: 1 is passed here and for every race phase, 2 closes
            // each of the four pickers, and 3 is used only by the More screen.
            ScreenButtonsIconsVisible(1);
            // Sounds
            if (gobaudioracebackgroundm.audio.isPlaying)
                gobaudioracebackgroundm.audio.Stop();// Stop Sound Of Race's Background Music
            // The race music, if playing, is stopped first; the menu music then starts only when
            // it is not already playing, so redrawing the menu or returning to it while the music
            // runs does not restart the track from its beginning.
            if (!gobaudiomenubackm.audio.isPlaying)
                gobaudiomenubackm.audio.Play();// Play Sound Of Menu's Background Music
            // The four numbered vehicle sources are stopped without an isPlaying check; stopping a
            // source that is already silent has no effect, so these calls need no guard.
            gobaudioracevhcl1snd.audio.Stop(); // Stop Vehicle Sound 1
            gobaudioracevhcl2snd.audio.Stop(); // Stop Vehicle Sound 2
            gobaudioracevhcl3snd.audio.Stop(); // Stop Vehicle Sound 3
            gobaudioracevhcl4snd.audio.Stop(); // Stop Vehicle Sound 4
            // gobVehicleSound is tested for null before isPlaying is read, and the && stops
            // evaluation on null, so this branch works while that field holds nothing. The race
            // start phase below has no such check.
            if ((gobVehicleSound != null) && (gobVehicleSound.audio.isPlaying))
                gobVehicleSound.audio.Stop(); // Stop Vehicle Sound
            ReportScreen("Main Menu");
        }
        else if (intGameState == 3) // Screen to Select Player
        {
            // State 3 picks a player. No unlock flags are read on this screen: exactly one of
            // Button1 to Button4 gets ButtonSelected, the slot whose number equals intPlayer, the
            // other three get ButtonSelectedNot, and Back, Next and Race are always shown.
            ApplyTexture ("Button6", ButtonBack);
            ApplyTexture ("Button7", ButtonNext);
            ApplyTexture ("Button8", ButtonRace);
            // Example: intPlayer 3 reports "Player 3", shows SelectPlayer3Background and
            // highlights Button3 while Button1, Button2 and Button4 are unselected. A value
            // outside 1 to 4 matches no branch, so the background and slot buttons keep whatever
            // textures they had before.
            if (intPlayer == 1)
            {
                ReportScreen("Player 1");
                ApplyTexture("GameBackground", SelectPlayer1Background);
                ApplyTexture("Button1", ButtonSelected);
                ApplyTexture("Button2", ButtonSelectedNot);
                ApplyTexture("Button3", ButtonSelectedNot);
                ApplyTexture("Button4", ButtonSelectedNot);
            }
            else if (intPlayer == 2)
            {
                ReportScreen("Player 2");
                ApplyTexture("GameBackground", SelectPlayer2Background);
                ApplyTexture("Button1", ButtonSelectedNot);
                ApplyTexture("Button2", ButtonSelected);
                ApplyTexture("Button3", ButtonSelectedNot);
                ApplyTexture("Button4", ButtonSelectedNot);
            }
            else if (intPlayer == 3)
            {
                ReportScreen("Player 3");
                ApplyTexture("GameBackground", SelectPlayer3Background);
                ApplyTexture("Button1", ButtonSelectedNot);
                ApplyTexture("Button2", ButtonSelectedNot);
                ApplyTexture("Button3", ButtonSelected);
                ApplyTexture("Button4", ButtonSelectedNot);
            }
            else if (intPlayer == 4)
            {
                ReportScreen("Player 4");
                ApplyTexture("GameBackground", SelectPlayer4Background);
                ApplyTexture("Button1", ButtonSelectedNot);
                ApplyTexture("Button2", ButtonSelectedNot);
                ApplyTexture("Button3", ButtonSelectedNot);
                ApplyTexture("Button4", ButtonSelected);
            }
            // The same argument 2 closes each of the four picker states, 3 to 6, and it runs even
            // when no inner branch matched.
            ScreenButtonsIconsVisible(2);
        }
        else if (intGameState == 4) // Screen to Select Track
        {
            // State 4 picks a track. Only Back is fixed at the top; Next and Race are assigned
            // inside the block for the highlighted track, because whether they appear depends on
            // that track being open for the current player.
            ApplyTexture ("Button6", ButtonBack);
            // The outer test uses intTrack to choose the background and the highlighted slot; the
            // inner test uses intPlayer to choose which flags are read, blnplr1trc1Open to
            // blnplr1trc4Open when intPlayer is 1 and likewise up to 4. The digit after trc
            // matches the slot number that flag controls.
            if (intTrack == 1)
            {
                ReportScreen("Track 1");
                ApplyTexture("GameBackground", SelectTrack1Background);
                if (intPlayer == 1)
                {
                    // When the highlighted track is open its slot gets ButtonSelected and Next and
                    // Race are shown. When it is locked, Button7 and Button8 become
                    // TransparentTexture, so the action buttons are drawn as nothing for a locked
                    // choice.
                    if (blnplr1trc1Open)
                    {
                        ApplyTexture("Button1", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        // A locked track 1 is drawn with ButtonLocked, the same texture the
                        // unselected locked slots use, whereas the highlighted slot for tracks 2
                        // to 4 uses ButtonLockedSelected when locked.
                        ApplyTexture("Button1", ButtonLocked);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    // The three slots that are not highlighted show ButtonSelectedNot if open and
                    // ButtonLocked if not. They never touch Button7 or Button8, so only the
                    // highlighted track's flag decides whether Next and Race appear.
                    if (blnplr1trc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr1trc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr1trc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 2)
                {
                    // Player 2 repeats the player 1 block with the blnplr2 flags. Nothing is
                    // shared between the four player blocks, so any change to the look of one
                    // player's slots has to be repeated in the other three, and in every track
                    // block as well.
                    if (blnplr2trc1Open)
                    {
                        ApplyTexture("Button1", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button1", ButtonLocked);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr2trc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr2trc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr2trc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 3)
                {
                    if (blnplr3trc1Open)
                    {
                        ApplyTexture("Button1", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button1", ButtonLocked);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr3trc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr3trc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr3trc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 4)
                {
                    // Example: intTrack 1, intPlayer 4 and blnplr4trc1Open false gives Button1 the
                    // ButtonLocked texture and hides Button7 and Button8, while Button2 to Button4
                    // follow blnplr4trc2Open to blnplr4trc4Open on their own.
                    if (blnplr4trc1Open)
                    {
                        ApplyTexture("Button1", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button1", ButtonLocked);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr4trc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr4trc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr4trc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
            }
            else if (intTrack == 2)
            {
                // With intTrack 2 the highlight moves to Button2: Button1, Button3 and Button4
                // take the plain open or locked textures, and Button2's flag alone decides whether
                // Next and Race are shown.
                ReportScreen("Track 2");
                ApplyTexture("GameBackground", SelectTrack2Background);
                if (intPlayer == 1)
                {
                    if (blnplr1trc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr1trc2Open)
                    {
                        ApplyTexture("Button2", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        // A locked highlighted track 2 uses ButtonLockedSelected, which keeps the
                        // highlighted slot visually distinct from the plain locked slots next to
                        // it.
                        ApplyTexture("Button2", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr1trc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr1trc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 2)
                {
                    // Button1 is now an ordinary slot, so for player 2 it shows ButtonSelectedNot
                    // or ButtonLocked from blnplr2trc1Open and has no say over the action buttons.
                    if (blnplr2trc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr2trc2Open)
                    {
                        ApplyTexture("Button2", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button2", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr2trc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr2trc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 3)
                {
                    if (blnplr3trc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr3trc2Open)
                    {
                        ApplyTexture("Button2", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button2", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr3trc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr3trc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 4)
                {
                    if (blnplr4trc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr4trc2Open)
                    {
                        ApplyTexture("Button2", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button2", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr4trc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr4trc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
            }
            else if (intTrack == 3)
            {
                // Track 3 follows the same layout with the highlight on Button3, the background
                // SelectTrack3Background and the label "Track 3".
                ReportScreen("Track 3");
                ApplyTexture("GameBackground", SelectTrack3Background);
                if (intPlayer == 1)
                {
                    if (blnplr1trc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr1trc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    // Worked case: intPlayer 1 with blnplr1trc3Open true shows Button3 as
                    // ButtonSelected and reassigns ButtonNext and ButtonRace, so the action
                    // buttons come back even if a locked track drawn earlier had made them
                    // transparent.
                    if (blnplr1trc3Open)
                    {
                        ApplyTexture("Button3", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button3", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr1trc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 2)
                {
                    if (blnplr2trc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr2trc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr2trc3Open)
                    {
                        ApplyTexture("Button3", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button3", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr2trc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 3)
                {
                    // For player 3 on track 3, Button1 and Button2 follow blnplr3trc1Open and
                    // blnplr3trc2Open, Button3 is the highlighted slot below, and Button4 follows
                    // blnplr3trc4Open.
                    if (blnplr3trc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr3trc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr3trc3Open)
                    {
                        ApplyTexture("Button3", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button3", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr3trc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 4)
                {
                    if (blnplr4trc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr4trc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr4trc3Open)
                    {
                        ApplyTexture("Button3", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button3", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr4trc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
            }
            else if (intTrack == 4)
            {
                // Track 4 highlights Button4. As with the other tracks, a value of intTrack
                // outside 1 to 4 leaves the background and all four slots untouched, while Back
                // has already been set above.
                ReportScreen("Track 4");
                ApplyTexture("GameBackground", SelectTrack4Background);
                if (intPlayer == 1)
                {
                    if (blnplr1trc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr1trc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr1trc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    // On track 4 the highlighted slot is tested last, so this branch is where Next
                    // and Race are set after the three plain slots have been drawn.
                    if (blnplr1trc4Open)
                    {
                        ApplyTexture("Button4", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button4", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                }
                else if (intPlayer == 2)
                {
                    if (blnplr2trc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr2trc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr2trc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr2trc4Open)
                    {
                        ApplyTexture("Button4", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button4", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                }
                else if (intPlayer == 3)
                {
                    if (blnplr3trc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr3trc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr3trc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr3trc4Open)
                    {
                        ApplyTexture("Button4", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button4", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                }
                else if (intPlayer == 4)
                {
                    if (blnplr4trc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr4trc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr4trc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr4trc4Open)
                    {
                        ApplyTexture("Button4", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button4", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                }
            }
            // This runs whatever intTrack and intPlayer hold, including values that no branch
            // above matched.
            ScreenButtonsIconsVisible(2);
        }
        else if (intGameState == 5) // Screen to Select Vehicle
        {
            // State 5 picks a vehicle with the same structure as the track picker, reading flags
            // from blnplr1vhc1Open to blnplr4vhc4Open; only Back is fixed, and Next and Race
            // depend on the highlighted vehicle.
            ApplyTexture ("Button6", ButtonBack);
            // intVehicle chooses the background, the label and the highlighted slot; intPlayer
            // then chooses whose vehicle flags are read. The digit after vhc matches the slot that
            // flag controls.
            if (intVehicle == 1)
            {
                ReportScreen("Vehicle 1");
                ApplyTexture("GameBackground", SelectVehicle1Background);
                if (intPlayer == 1)
                {
                    // An open highlighted vehicle gets ButtonSelected and shows Next and Race on
                    // Button7 and Button8.
                    if (blnplr1vhc1Open)
                    {
                        ApplyTexture("Button1", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        // Unlike the track picker, a locked vehicle 1 uses ButtonLockedSelected,
                        // the same texture every locked highlighted vehicle uses, and Button7 and
                        // Button8 are drawn transparent.
                        ApplyTexture("Button1", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    // Vehicles that are not highlighted follow only their own flag and leave the
                    // action buttons as the highlighted slot set them.
                    if (blnplr1vhc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr1vhc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr1vhc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 2)
                {
                    if (blnplr2vhc1Open)
                    {
                        ApplyTexture("Button1", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button1", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr2vhc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr2vhc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr2vhc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 3)
                {
                    if (blnplr3vhc1Open)
                    {
                        ApplyTexture("Button1", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button1", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr3vhc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr3vhc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr3vhc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 4)
                {
                    if (blnplr4vhc1Open)
                    {
                        ApplyTexture("Button1", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button1", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr4vhc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr4vhc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr4vhc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
            }
            else if (intVehicle == 2)
            {
                // Example: intVehicle 2, intPlayer 2 and blnplr2vhc2Open false gives Button2 the
                // ButtonLockedSelected texture and hides Button7 and Button8; Button1 follows
                // blnplr2vhc1Open and Button3 and Button4 follow their own flags.
                ReportScreen("Vehicle 2");
                ApplyTexture("GameBackground", SelectVehicle2Background);
                if (intPlayer == 1)
                {
                    if (blnplr1vhc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr1vhc2Open)
                    {
                        ApplyTexture("Button2", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button2", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr1vhc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr1vhc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 2)
                {
                    if (blnplr2vhc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr2vhc2Open)
                    {
                        ApplyTexture("Button2", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button2", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr2vhc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr2vhc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 3)
                {
                    if (blnplr3vhc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr3vhc2Open)
                    {
                        ApplyTexture("Button2", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button2", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr3vhc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr3vhc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 4)
                {
                    if (blnplr4vhc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr4vhc2Open)
                    {
                        ApplyTexture("Button2", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button2", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr4vhc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr4vhc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
            }
            else if (intVehicle == 3)
            {
                // Vehicle 3 moves the highlight to Button3 with SelectVehicle3Background; its flag
                // alone controls Next and Race.
                ReportScreen("Vehicle 3");
                ApplyTexture("GameBackground", SelectVehicle3Background);
                if (intPlayer == 1)
                {
                    if (blnplr1vhc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr1vhc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr1vhc3Open)
                    {
                        ApplyTexture("Button3", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button3", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr1vhc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 2)
                {
                    if (blnplr2vhc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr2vhc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr2vhc3Open)
                    {
                        ApplyTexture("Button3", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button3", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr2vhc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 3)
                {
                    if (blnplr3vhc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr3vhc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    // For player 3 an open vehicle 3 restores ButtonNext and ButtonRace; a locked
                    // one hides them, whichever other vehicles are open.
                    if (blnplr3vhc3Open)
                    {
                        ApplyTexture("Button3", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button3", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr3vhc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 4)
                {
                    if (blnplr4vhc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr4vhc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr4vhc3Open)
                    {
                        ApplyTexture("Button3", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button3", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr4vhc4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
            }
            else if (intVehicle == 4)
            {
                // Vehicle 4 highlights Button4 and tests its flag last; an intVehicle outside 1 to
                // 4 leaves the background and slots as they were.
                ReportScreen("Vehicle 4");
                ApplyTexture("GameBackground", SelectVehicle4Background);
                if (intPlayer == 1)
                {
                    if (blnplr1vhc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr1vhc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr1vhc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr1vhc4Open)
                    {
                        ApplyTexture("Button4", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button4", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                }
                else if (intPlayer == 2)
                {
                    if (blnplr2vhc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr2vhc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr2vhc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr2vhc4Open)
                    {
                        ApplyTexture("Button4", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button4", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                }
                else if (intPlayer == 3)
                {
                    if (blnplr3vhc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr3vhc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr3vhc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr3vhc4Open)
                    {
                        ApplyTexture("Button4", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button4", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                }
                else if (intPlayer == 4)
                {
                    if (blnplr4vhc1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr4vhc2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr4vhc3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr4vhc4Open)
                    {
                        ApplyTexture("Button4", ButtonSelected);
                        ApplyTexture ("Button7", ButtonNext);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button4", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                }
            }
            ScreenButtonsIconsVisible(2);
        }
        else if (intGameState == 6) // Screen to Select Weapon
        {
            // State 6 picks a weapon with the same layout, reading flags from blnplr1wpn1Open to
            // blnplr4wpn4Open, with the digit after wpn matching the slot it controls.
            ApplyTexture ("Button6", ButtonBack);
            // intWeapon chooses the background, the label and the highlighted slot; intPlayer
            // chooses which weapon flags are read.
            if (intWeapon == 1)
            {
                ReportScreen("Weapon 1");
                ApplyTexture("GameBackground", SelectWeapon1Background);
                if (intPlayer == 1)
                {
                    if (blnplr1wpn1Open)
                    {
                        ApplyTexture("Button1", ButtonSelected);
                        // Button7 is set to TransparentTexture even when the highlighted weapon is
                        // open, so this picker offers only Race on Button8, unlike the track and
                        // vehicle pickers, which also show Next.
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        // A locked highlighted weapon hides both Button7 and Button8 and uses
                        // ButtonLockedSelected for its slot.
                        ApplyTexture("Button1", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    // The unselected weapon slots follow only their own flags, ButtonSelectedNot
                    // if open and ButtonLocked if not.
                    if (blnplr1wpn2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr1wpn3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr1wpn4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 2)
                {
                    if (blnplr2wpn1Open)
                    {
                        ApplyTexture("Button1", ButtonSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button1", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr2wpn2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr2wpn3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr2wpn4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 3)
                {
                    if (blnplr3wpn1Open)
                    {
                        ApplyTexture("Button1", ButtonSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button1", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr3wpn2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr3wpn3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr3wpn4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 4)
                {
                    if (blnplr4wpn1Open)
                    {
                        ApplyTexture("Button1", ButtonSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button1", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr4wpn2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr4wpn3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr4wpn4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
            }
            else if (intWeapon == 2)
            {
                // Example: intWeapon 2, intPlayer 1 and blnplr1wpn2Open true gives Button2
                // ButtonSelected, Button7 transparent and Button8 ButtonRace, while Button1,
                // Button3 and Button4 follow blnplr1wpn1Open, blnplr1wpn3Open and blnplr1wpn4Open.
                ReportScreen("Weapon 2");
                ApplyTexture("GameBackground", SelectWeapon2Background);
                if (intPlayer == 1)
                {
                    if (blnplr1wpn1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr1wpn2Open)
                    {
                        ApplyTexture("Button2", ButtonSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button2", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr1wpn3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr1wpn4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 2)
                {
                    if (blnplr2wpn1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr2wpn2Open)
                    {
                        ApplyTexture("Button2", ButtonSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button2", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr2wpn3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr2wpn4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 3)
                {
                    if (blnplr3wpn1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr3wpn2Open)
                    {
                        ApplyTexture("Button2", ButtonSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button2", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr3wpn3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr3wpn4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 4)
                {
                    if (blnplr4wpn1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr4wpn2Open)
                    {
                        ApplyTexture("Button2", ButtonSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button2", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr4wpn3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr4wpn4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
            }
            else if (intWeapon == 3)
            {
                // Weapon 3 highlights Button3 with SelectWeapon3Background and the label "Weapon
                // 3".
                ReportScreen("Weapon 3");
                ApplyTexture("GameBackground", SelectWeapon3Background);
                if (intPlayer == 1)
                {
                    if (blnplr1wpn1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr1wpn2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr1wpn3Open)
                    {
                        ApplyTexture("Button3", ButtonSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button3", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr1wpn4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 2)
                {
                    if (blnplr2wpn1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr2wpn2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr2wpn3Open)
                    {
                        ApplyTexture("Button3", ButtonSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button3", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr2wpn4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 3)
                {
                    if (blnplr3wpn1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr3wpn2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr3wpn3Open)
                    {
                        ApplyTexture("Button3", ButtonSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button3", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr3wpn4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
                else if (intPlayer == 4)
                {
                    if (blnplr4wpn1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr4wpn2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr4wpn3Open)
                    {
                        ApplyTexture("Button3", ButtonSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button3", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                    if (blnplr4wpn4Open)
                        ApplyTexture("Button4", ButtonSelectedNot);
                    else
                        ApplyTexture("Button4", ButtonLocked);
                }
            }
            else if (intWeapon == 4)
            {
                // Weapon 4 highlights Button4 and tests its flag last; an intWeapon outside 1 to 4
                // leaves the background and slots unchanged.
                ReportScreen("Weapon 4");
                ApplyTexture("GameBackground", SelectWeapon4Background);
                if (intPlayer == 1)
                {
                    if (blnplr1wpn1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr1wpn2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr1wpn3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr1wpn4Open)
                    {
                        ApplyTexture("Button4", ButtonSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button4", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                }
                else if (intPlayer == 2)
                {
                    if (blnplr2wpn1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr2wpn2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr2wpn3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr2wpn4Open)
                    {
                        ApplyTexture("Button4", ButtonSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button4", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                }
                else if (intPlayer == 3)
                {
                    if (blnplr3wpn1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr3wpn2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr3wpn3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr3wpn4Open)
                    {
                        ApplyTexture("Button4", ButtonSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button4", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                }
                else if (intPlayer == 4)
                {
                    if (blnplr4wpn1Open)
                        ApplyTexture("Button1", ButtonSelectedNot);
                    else
                        ApplyTexture("Button1", ButtonLocked);
                    if (blnplr4wpn2Open)
                        ApplyTexture("Button2", ButtonSelectedNot);
                    else
                        ApplyTexture("Button2", ButtonLocked);
                    if (blnplr4wpn3Open)
                        ApplyTexture("Button3", ButtonSelectedNot);
                    else
                        ApplyTexture("Button3", ButtonLocked);
                    if (blnplr4wpn4Open)
                    {
                        ApplyTexture("Button4", ButtonSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", ButtonRace);
                    }
                    else
                    {
                        ApplyTexture("Button4", ButtonLockedSelected);
                        ApplyTexture ("Button7", TransparentTexture);
                        ApplyTexture ("Button8", TransparentTexture);
                    }
                }
            }
            ScreenButtonsIconsVisible(2);
        }
        else if (intGameState == 7) // Screen for Running
        {
            // State 7 covers every race phase. The menu music loses its loop flag and is stopped,
            // and the race music is set to loop and started when silent. Because this runs before
            // intRaceState is checked, phases 4, 5 and 6 can start the race music here and then
            // pause or stop it further down in the same call.
            gobaudiomenubackm.audio.loop = false;
            if (gobaudiomenubackm.audio.isPlaying)
                gobaudiomenubackm.audio.Stop(); // Stop Main Menu Background Music Audio
            gobaudioracebackgroundm.audio.loop = true;
            if (!gobaudioracebackgroundm.audio.isPlaying)
                gobaudioracebackgroundm.audio.Play(); // Play Race's Background Music Audio
            // Phase 0 prepares a new race: it reports the chosen options, hides the action
            // buttons, sets the road and snow for the track, resets road scrolling, places terrain
            // objects, plays the first countdown clip and greets the player by name.
            if (intRaceState == 0) // Starting Race First Time
            {
                // Example: intPlayer 2, intTrack 3, intVehicle 1 and intWeapon 4 report "Race
                // Started With P 2 T 3 V 1 W 4".
                ReportScreen("Race Started With P " + intPlayer.ToString() + " T " + intTrack.ToString() + " V " + intVehicle.ToString() + " W " + intWeapon.ToString());
                // The countdown phases 0 to 2 make Button6 to Button8 transparent; phase 3 later
                // replaces them with Jump, Pause and Fire.
                ApplyTexture ("Button6", TransparentTexture);
                ApplyTexture ("Button7", TransparentTexture);
                ApplyTexture ("Button8", TransparentTexture);
                ApplyTexture("GameBackground", RaceRunningBackground);
                // Existing snow particles are cleared before the track decides whether gobsn
                // emits, so flakes left from an earlier race do not stay on screen for a track
                // whose snow flag is false.
                gobsn.particleEmitter.ClearParticles();
                // Each track number pairs a road texture with its own snow flag; an intTrack
                // outside 1 to 4 keeps the previous road texture and emit setting.
                if (intTrack == 1)
                {
                    ApplyTexture("Road", RoadHighway);
                    gobsn.particleEmitter.emit = blnSnowOnTrack1;
                }
                else if (intTrack == 2)
                {
                    ApplyTexture("Road", RoadDesert);
                    gobsn.particleEmitter.emit = blnSnowOnTrack2;
                }
                else if (intTrack == 3)
                {
                    ApplyTexture("Road", RoadJungle);
                    gobsn.particleEmitter.emit = blnSnowOnTrack3;
                }
                else if (intTrack == 4)
                {
                    ApplyTexture("Road", RoadCity);
                    gobsn.particleEmitter.emit = blnSnowOnTrack4;
                }
                // The road material's texture offset and the RoadOffset field are both reset to
                // zero here, so the stored offset and the drawn road agree at the start of every
                // race.
                gobrd.renderer.material.mainTextureOffset = Vector2.zero;
                RoadOffset = Vector2.zero;
                // The order is kept: the vehicle and player are made visible,
                // SelectedTerrainObjects is assigned, and only then are the terrain objects filled
                // and the race defaults set.
                MakeVehicleAndPlayerVisible();
                SelectedTerrainObjects = GetSelectedTerrainObjects();
                FillTerrainObjectsForFirstTime();
                SetRaceDefaults();
                // The first countdown clip is set not to loop and starts only if silent, so a
                // repeated call in phase 0 does not restart it.
                gobaudioracecountdown1.audio.loop = false;
                if (!gobaudioracecountdown1.audio.isPlaying)
                    gobaudioracecountdown1.audio.Play();// Play 'Countdown 1' Audio
                // The four numbered vehicle sources are stopped, then gobVehicleSound is read
                // without a null check, so it must hold an object by the time phase 0 runs.
                gobaudioracevhcl1snd.audio.Stop(); // Stop Vehicle Sound 1
                gobaudioracevhcl2snd.audio.Stop(); // Stop Vehicle Sound 2
                gobaudioracevhcl3snd.audio.Stop(); // Stop Vehicle Sound 3
                gobaudioracevhcl4snd.audio.Stop(); // Stop Vehicle Sound 4
                gobVehicleSound.audio.loop = true;
                if (!gobVehicleSound.audio.isPlaying)
                {
                    // Pitch is reset to 1.0 only when the sound is being started; if it is already
                    // playing, its current pitch is left alone.
                    gobVehicleSound.audio.pitch = 1.0f;
                    gobVehicleSound.audio.Play(); // Play Vehicle Sound
                }
                // fltMessageLineTimer is zeroed whenever new message text is set, in phases 0, 1
                // and 2. Here the lines read "Dear" and the chosen player's name from
                // strPlayer1Name to strPlayer4Name; an intPlayer outside 1 to 4 leaves
                // strMessageLine2 as it was.
                fltMessageLineTimer = 0.0f;
                strMessageLine1 = "Dear";
                if (intPlayer == 1)
                {
                    strMessageLine2 = strPlayer1Name;
                }
                else if (intPlayer == 2)
                {
                    strMessageLine2 = strPlayer2Name;
                }
                else if (intPlayer == 3)
                {
                    strMessageLine2 = strPlayer3Name;
                }
                else if (intPlayer == 4)
                {
                    strMessageLine2 = strPlayer4Name;
                }
            }
            else if (intRaceState == 1)
            {
                // Phase 1 keeps the buttons hidden, plays the second countdown clip once and sets
                // the lines to "Welcome To" and the track name from strTrack1Name to
                // strTrack4Name.
                ApplyTexture ("Button6", TransparentTexture);
                ApplyTexture ("Button7", TransparentTexture);
                ApplyTexture ("Button8", TransparentTexture);
                ApplyTexture("GameBackground", RaceRunningBackground);
                gobaudioracecountdown2.audio.loop = false;
                if (!gobaudioracecountdown2.audio.isPlaying)
                    gobaudioracecountdown2.audio.Play(); // Play 'Countdown 2' Audio
                fltMessageLineTimer = 0.0f;
                strMessageLine1 = "Welcome To";
                if (intTrack == 1)
                {
                    strMessageLine2 = strTrack1Name;
                }
                else if (intTrack == 2)
                {
                    strMessageLine2 = strTrack2Name;
                }
                else if (intTrack == 3)
                {
                    strMessageLine2 = strTrack3Name;
                }
                else if (intTrack == 4)
                {
                    strMessageLine2 = strTrack4Name;
                }
            }
            else if (intRaceState == 2)
            {
                // Phase 2 plays the third countdown clip and announces the distance. Example:
                // intTrack 2 with Track2Length holding 5 gives the lines "Total distance" and
                // "will be 5 Miles"; the number is printed by ToString with no rounding or
                // conversion.
                ApplyTexture ("Button6", TransparentTexture);
                ApplyTexture ("Button7", TransparentTexture);
                ApplyTexture ("Button8", TransparentTexture);
                ApplyTexture("GameBackground", RaceRunningBackground);
                gobaudioracecountdown3.audio.loop = false;
                if (!gobaudioracecountdown3.audio.isPlaying)
                    gobaudioracecountdown3.audio.Play(); // Play 'Countdown 3' Audio
                fltMessageLineTimer = 0.0f;
                strMessageLine1 = "Total distance";
                if (intTrack == 1)
                {
                    strMessageLine2 = "will be " + Track1Length.ToString() + " Miles";
                }
                else if (intTrack == 2)
                {
                    strMessageLine2 = "will be " + Track2Length.ToString() + " Miles";
                }
                else if (intTrack == 3)
                {
                    strMessageLine2 = "will be " + Track3Length.ToString() + " Miles";
                }
                else if (intTrack == 4)
                {
                    strMessageLine2 = "will be " + Track4Length.ToString() + " Miles";
                }
            }
            else if (intRaceState == 3)
            {
                // Phase 3 is the running race, with Jump, Pause and Fire on the action buttons.
                // This branch is also the resume path after phase 4, detected through
                // Time.timeScale below.
                ApplyTexture ("Button6", ButtonJump);
                ApplyTexture ("Button7", ButtonPause);
                ApplyTexture ("Button8", ButtonFire);
                ApplyTexture("GameBackground", RaceRunningBackground);
				// The final countdown clip plays only while intDistance is 0; once it is non-zero
				// the block is skipped, and the isPlaying guard stops it restarting during calls
				// while the distance is still 0.
				if (intDistance == 0)
				{
                	gobaudioracecountdownf.audio.loop = false;
	                if (!gobaudioracecountdownf.audio.isPlaying)
	                    gobaudioracecountdownf.audio.Play(); // Play 'Countdown Final' Audio
				}
                // Time.timeScale at 0 marks a return from pause, since phase 4 sets it to 0.
                // Setting it back to 1 resumes time-scaled updates, and each sound whose paused
                // flag was set in phase 4 is played again and its flag cleared, so a sound that
                // was silent when pausing stays silent.
                if (Time.timeScale == 0)
                {
                    Time.timeScale = 1;
                    if (blnSoundOfWarningIsPaused) // Its Pause and Sound is Playing then Resume it
                    {
                        gobaudioracedlevlwarn.audio.loop = true;
                        if (!gobaudioracedlevlwarn.audio.isPlaying)
                            gobaudioracedlevlwarn.audio.Play(); // Play Warning Audio
                        blnSoundOfWarningIsPaused = false;
                    }
                    if (blnSoundOfHelicopterIsPaused) // Its Pause and Sound is Playing then Resume it
                    {
                        gobaudioracevhclhlcsnd.audio.loop = true;
                        if (!gobaudioracevhclhlcsnd.audio.isPlaying)
                            gobaudioracevhclhlcsnd.audio.Play(); // Play Helicopter Audio
                        blnSoundOfHelicopterIsPaused = false;
                    }
                    if (blnSoundOfNitroIsPaused) // Its Pause and Sound is Playing then Resume it
                    {
                        // Warning and helicopter sounds are set to loop on resume, while the nitro
                        // sound is set not to loop, and each starts only if not already playing.
                        gobaudioroadobjntro.audio.loop = false;
                        if (!gobaudioroadobjntro.audio.isPlaying)
                            gobaudioroadobjntro.audio.Play();// Play Nitro Audio
                        blnSoundOfNitroIsPaused = false;
                    }
                    // Race music and the vehicle sound are restarted on every resume without
                    // flags, because phase 4 always pauses or stops them; the vehicle sound was
                    // stopped there rather than paused, so it begins again from its start.
                    gobaudioracebackgroundm.audio.loop = true;
                    if (!gobaudioracebackgroundm.audio.isPlaying)
                        gobaudioracebackgroundm.audio.Play(); // Play Race's Background Music Audio
                    gobVehicleSound.audio.loop = true;
                    if (!gobVehicleSound.audio.isPlaying)
                        gobVehicleSound.audio.Play(); // Play Vehicle Sound
                }
            }
            else if (intRaceState == 4) // Pausing Race
            {
                // Phase 4 pauses: it reports the options in the same format as the race start,
                // shows Resume and New Race, switches to RacePausedBackground and sets
                // Time.timeScale to 0, which phase 3 checks to resume.
                ReportScreen("Race Paused With P " + intPlayer.ToString() + " T " + intTrack.ToString() + " V " + intVehicle.ToString() + " W " + intWeapon.ToString());
                ApplyTexture ("Button6", TransparentTexture);
                ApplyTexture ("Button7", ButtonResume);
                ApplyTexture ("Button8", ButtonNewRace);
                ApplyTexture("GameBackground", RacePausedBackground);
                Time.timeScale = 0;
                // IsSoundPlaying is asked by source name; only sounds reported as playing are
                // paused and flagged, so the phase 3 resume restarts exactly those. Calling phase
                // 4 again while paused leaves a set flag set, because flags are cleared only on
                // resume.
                if (IsSoundPlaying("AudioRaceDangerLevelWarning")) // Sound is Playing then Pause it
                {
                    gobaudioracedlevlwarn.audio.Pause(); // Pause Warning Audio
                    blnSoundOfWarningIsPaused = true;
                }
                if (IsSoundPlaying("AudioRaceVehicleHelicopterSound")) // Sound is Playing then Pause it
                {
                    gobaudioracevhclhlcsnd.audio.Pause(); // Pause Helicopter Audio
                    blnSoundOfHelicopterIsPaused = true;
                }
                if (IsSoundPlaying("AudioRoadObjectNitro")) // Sound is Playing then Pause it
                {
                    gobaudioroadobjntro.audio.Pause(); // Pause Nitro Audio
                    blnSoundOfNitroIsPaused = true;
                }
                // Race music is paused, not stopped, while the vehicle sound has its loop turned
                // off and is stopped outright.
                gobaudioracebackgroundm.audio.Pause(); // Pause Race's Background Music Audio
                gobVehicleSound.audio.loop = false;
                if (gobVehicleSound.audio.isPlaying)
                    gobVehicleSound.audio.Stop(); // Stop Vehicle Sound
            }
            else if (intRaceState == 5) // Losing Race
            {
                // Phase 5 is a lost race: Resume and New Race are shown over a background chosen
                // by track, from RaceLostHighwayBackground to RaceLostCityBackground; an intTrack
                // outside 1 to 4 keeps the previous background.
                ApplyTexture ("Button6", TransparentTexture);
                ApplyTexture ("Button7", ButtonResume);
                ApplyTexture ("Button8", ButtonNewRace);
                if (intTrack == 1)
                {
                    ApplyTexture("GameBackground", RaceLostHighwayBackground);
                }
                else if (intTrack == 2)
                {
                    ApplyTexture("GameBackground", RaceLostDesertBackground);
                }
                else if (intTrack == 3)
                {
                    ApplyTexture("GameBackground", RaceLostJungleBackground);
                }
                else if (intTrack == 4)
                {
                    ApplyTexture("GameBackground", RaceLostCityBackground);
                }
                // The race music started at the top of state 7 is stopped here, and the loss clip
                // on gobaudioraceresulo loops; no branch of this method stops that clip again.
                gobaudioracebackgroundm.audio.loop = true;
                if (gobaudioracebackgroundm.audio.isPlaying)
                    gobaudioracebackgroundm.audio.Stop(); // Stop Race's Background Music Audio
                gobaudioraceresulo.audio.loop = true;
                if (!gobaudioraceresulo.audio.isPlaying)
                    gobaudioraceresulo.audio.Play();
            }
            else if (intRaceState == 6) // Winning Race
            {
                ApplyTexture ("Button6", TransparentTexture);
                ApplyTexture ("Button7", ButtonResume);
                ApplyTexture ("Button8", ButtonNewRace);

				// Winnings are added to the player's money: the inner PlayerMoney call, with true
				// and 0, supplies the current amount, and the outer call, with false, is given the
				// sum. Example: a current 200 with intMoney 50 passes 250.
				PlayerMoney(false, intPlayer, PlayerMoney(true, intPlayer, 0) + intMoney);
                // The high score is replaced only when intMoney is strictly greater than
                // intPlayerHighScore, and the field takes the value PlayerHighScore returns for
                // this player, track and vehicle.
                if (intMoney > intPlayerHighScore)
                {
                    intPlayerHighScore = PlayerHighScore(false, intPlayer, intTrack, intVehicle, intMoney);
                }

                // Winning tracks 1 to 3 calls PlayerTrack with intTrack + 1 and true for this
                // player, so winning track 2 passes 3. Each track also gets its own win
                // background.
                if (intTrack == 1)
                {
                    ApplyTexture("GameBackground", RaceWonHighwayBackground);
                    PlayerTrack(false, intPlayer, intTrack + 1, true);
                }
                else if (intTrack == 2)
                {
                    ApplyTexture("GameBackground", RaceWonDesertBackground);
                    PlayerTrack(false, intPlayer, intTrack + 1, true);
                }
                else if (intTrack == 3)
                {
                    ApplyTexture("GameBackground", RaceWonJungleBackground);
                    PlayerTrack(false, intPlayer, intTrack + 1, true);
                }
                else if (intTrack == 4)
                {
                    ApplyTexture("GameBackground", RaceWonCityBackground);
                    // Track 4 has no next track; instead the next vehicle and weapon are passed,
                    // each only while below 4, so no number above 4 is passed. Example: intVehicle
                    // 4 and intWeapon 2 call only PlayerWeapon, with 3.
                    if (intVehicle < 4)
                        PlayerVehicle(false, intPlayer, intVehicle + 1, true);
                    if (intWeapon < 4)
                        PlayerWeapon(false, intPlayer, intWeapon + 1, true);
                }
                // Player data is reloaded for this player only, after the money, score and unlock
                // calls above, which is why the call comes last among the result updates.
                LoadPlayersData(intPlayer, intPlayer); // To Keep Values Updated

                // As in the loss phase, the race music is stopped and the win clip on
                // gobaudioraceresuwo loops; no branch of this method stops that clip.
                gobaudioracebackgroundm.audio.loop = true;
                if (gobaudioracebackgroundm.audio.isPlaying)
                    gobaudioracebackgroundm.audio.Stop(); // Stop Race's Background Music Audio
                gobaudioraceresuwo.audio.loop = true;
                if (!gobaudioraceresuwo.audio.isPlaying)
                    gobaudioraceresuwo.audio.Play();
            }
            // Argument 1 is passed for every race phase, including intRaceState values that no
            // branch matched.
            ScreenButtonsIconsVisible(1);
        }
        else if (intGameState == 8) // Screen for More
        {
            // State 8 is the More screen. Button6 shows ButtonRate and Button8 ButtonShare only
            // when the matching URL for the current intAppStoreType is non-empty; otherwise each
            // becomes TransparentTexture. The URL strings must not be null, since Length is read
            // directly.
            ReportScreen("More Menu");
            ApplyTexture("GameBackground", MoreBackground);
            // intAppStoreType selects one of three URL pairs, strAS1 to strAS3; a value outside 1
            // to 3 leaves Button6 and Button8 with their previous textures. Example: type 2 with
            // an empty strAS2RateAppURL and a non-empty strAS2ShareAppURL hides Rate but shows
            // Share.
            if (intAppStoreType == 1)
            {
                if (strAS1RateAppURL.Length > 0)
                    ApplyTexture("Button6", ButtonRate);
                else
                    ApplyTexture("Button6", TransparentTexture);
            }
            else if (intAppStoreType == 2)
            {
                if (strAS2RateAppURL.Length > 0)
                    ApplyTexture("Button6", ButtonRate);
                else
                    ApplyTexture("Button6", TransparentTexture);
            }
            else if (intAppStoreType == 3)
            {
                if (strAS3RateAppURL.Length > 0)
                    ApplyTexture("Button6", ButtonRate);
                else
                    ApplyTexture("Button6", TransparentTexture);
            }
            // Button7 is always Next on this screen, whatever the store type or URL contents.
            ApplyTexture("Button7", ButtonNext);
            if (intAppStoreType == 1)
            {
                if (strAS1ShareAppURL.Length > 0)
                    ApplyTexture("Button8", ButtonShare);
                else
                    ApplyTexture("Button8", TransparentTexture);
            }
            else if (intAppStoreType == 2)
            {
                if (strAS2ShareAppURL.Length > 0)
                    ApplyTexture("Button8", ButtonShare);
                else
                    ApplyTexture("Button8", TransparentTexture);
            }
            else if (intAppStoreType == 3)
            {
                if (strAS3ShareAppURL.Length > 0)
                    ApplyTexture("Button8", ButtonShare);
                else
                    ApplyTexture("Button8", TransparentTexture);
            }
            // Argument 3 is used only by this screen.
            ScreenButtonsIconsVisible(3);
        }
    }
}
