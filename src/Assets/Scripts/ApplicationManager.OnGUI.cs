/*
 * Draws the immediate-mode GUI overlay, choosing what to show from intGameState. State 7 is the
 * race: intRaceState below 5 draws the countdown, a timed message line, the speedometer needle,
 * resource gauges, progress bars, prize money and record, while 6 draws the results panel unless a
 * confirmation dialog is active. States 3 to 6 draw one name label for the selected player, track,
 * vehicle or weapon, plus the player's money in state 3. It reads layout, colour, texture and
 * counter fields shared across the partial class and writes fltMessageLineTimer, savedMatrix and
 * the global GUI colour and label skin, which stay set between draw calls.
 */
using UnityEngine;

public partial class ApplicationManager : MonoBehaviour {
	
	/// <summary>
	/// Unity can call OnGUI several times per frame, once per GUI event such as Layout, Repaint or
	/// input, so anything here that changes state must guard on the event type.
	/// </summary>
	void OnGUI () {
		// Inside the race, intRaceState 5 matches neither branch below and draws nothing.
		if(intGameState == 7) {
			//RACE STATE = 0, 1, 2, 3, 4, 5, 6
			if(intRaceState < 5) {
				//RACE PANEL 
				//RACE COUNTDOWN
				if(intRaceState == 0) {
					// Race states 0, 1 and 2 show the 3, 2 and 1 countdown images, while states 3
					// and 4 show the HUD with no countdown image.
					GUI.DrawTexture(new Rect(vc2RaceCountDownTexturePosition.x, vc2RaceCountDownTexturePosition.y, fltRaceCountDownTextureWidth, fltRaceCountDownTextureHeight), RaceCountDown3Texture);
				}
				else if(intRaceState == 1) {
					GUI.DrawTexture(new Rect(vc2RaceCountDownTexturePosition.x, vc2RaceCountDownTexturePosition.y, fltRaceCountDownTextureWidth, fltRaceCountDownTextureHeight), RaceCountDown2Texture);
				}
				else if(intRaceState == 2) {
					GUI.DrawTexture(new Rect(vc2RaceCountDownTexturePosition.x, vc2RaceCountDownTexturePosition.y, fltRaceCountDownTextureWidth, fltRaceCountDownTextureHeight), RaceCountDown1Texture);
				}
				
				//TOP MESSAGE LINE
				if(fltMessageLineTimer < fltMessageLineTimerDuration) {
					// Advancing only on Repaint adds Time.deltaTime once per frame; counting every
					// event would make the message expire early whenever extra Layout or input
					// events arrive.
					if(Event.current.type == EventType.Repaint) {
						fltMessageLineTimer += Time.deltaTime;
					}
					// The message text uses a smaller font derived from the score size, for
					// example 36 / 1.8 = 20 after truncation to int.
					GUI.skin.label.fontSize = (int)(intSpeedoMeterScoreFontSize/1.8f);
					GUI.skin.label.alignment = TextAnchor.UpperLeft;
					
					// The message fades in three phases: it uses full title and body colours until
					// DimmerDuration1, dimmer colour 1 until DimmerDuration2, then dimmer colour 2
					// until the timer reaches fltMessageLineTimerDuration, after which it is not
					// drawn. It sits at fltMessageBoardX but borrows the record rows' y, width and
					// height.
					if(fltMessageLineTimer < fltMessageLineTimerDimmerDuration1) {
						GUI.color = colHighScoreTitleFontColor;
						GUI.Label(new Rect(fltMessageBoardX, vc2HighScoreTitlePosition.y, fltHighScoreTitleWidth, fltHighScoreTitleHeight), strMessageLine1);
						
						GUI.color = colHighScoreFontColor;
						GUI.Label(new Rect(fltMessageBoardX, vc2HighScorePosition.y, fltHighScoreWidth, fltHighScoreHeight), strMessageLine2);
					}
					else if(fltMessageLineTimer < fltMessageLineTimerDimmerDuration2) {
						GUI.color = colMessageLineTimerDimmerColor1;
						GUI.Label(new Rect(fltMessageBoardX, vc2HighScoreTitlePosition.y, fltHighScoreTitleWidth, fltHighScoreTitleHeight), strMessageLine1);
						GUI.Label(new Rect(fltMessageBoardX, vc2HighScorePosition.y, fltHighScoreWidth, fltHighScoreHeight), strMessageLine2);
					}
					else {
						GUI.color = colMessageLineTimerDimmerColor2;
						GUI.Label(new Rect(fltMessageBoardX, vc2HighScoreTitlePosition.y, fltHighScoreTitleWidth, fltHighScoreTitleHeight), strMessageLine1);
						GUI.Label(new Rect(fltMessageBoardX, vc2HighScorePosition.y, fltHighScoreWidth, fltHighScoreHeight), strMessageLine2);
					}
				}
				
				// GUI.color tints every later draw, so this colour also applies to the dial,
				// needle, gauges and bars below.
				GUI.color = colSpeedoMeterFontColor;
				GUI.DrawTexture(new Rect(vc2SpeedoMeterDialTexturePosition.x, vc2SpeedoMeterDialTexturePosition.y, fltSpeedoMeterDialTextureWidth, fltSpeedoMeterDialTextureHeight), SpeedoMeterDialTexture);
				
				//NEEDLE ROTATE AROUND SPEEDOMETER POINT
				savedMatrix = GUI.matrix;
				float fltPercent = 0f;
				float fltAngle = 0f;
				// Without nitro, the needle lerps from the stop angle to -31 degrees by speed /
				// top speed, and Mathf.Lerp clamps t to 0..1, so any overspeed pins it at -31.
				// With nitro and overspeed, the excess maps onto -31..top angle. For example, top
				// speed 100, boost 1.5 and speed 125 give (125 - 100) / (150 - 100) = 0.5, which
				// is halfway.
				if(fltNitroTimer > 0) {
					if(fltSpeed > fltVehicleTopSpeed) {
						fltPercent = (fltSpeed - fltVehicleTopSpeed) / (fltVehicleTopSpeed * fltNitroPowerBoostX - fltVehicleTopSpeed);
						fltAngle = Mathf.Lerp(-31.0f, fltSpeedoMeterTopAngle, fltPercent);
					}
					else {
						fltPercent = fltSpeed / fltVehicleTopSpeed;
						fltAngle = Mathf.Lerp(fltSpeedoMeterStopAngle, -31.0f, fltPercent);
					}
				}
				else {
					fltPercent = fltSpeed / fltVehicleTopSpeed;
					fltAngle = Mathf.Lerp(fltSpeedoMeterStopAngle, -31.0f, fltPercent);
				}
				// RotateAroundPivot changes GUI.matrix. The needle rect starts at the pivot's x
				// and is centred vertically on its y, so the needle turns about its left-end
				// midpoint. Restoring savedMatrix afterwards keeps the later draws unrotated.
				GUIUtility.RotateAroundPivot(fltAngle, vc2SpeedoMeterDialTextureCenterPosition);
				GUI.DrawTexture(new Rect(vc2SpeedoMeterDialTextureCenterPosition.x, vc2SpeedoMeterDialTextureCenterPosition.y - fltSpeedoMeterNeedleTextureHeight/2f, fltSpeedoMeterNeedleTextureWidth, fltSpeedoMeterNeedleTextureHeight), SpeedoMeterNeedleTexture);
				GUI.matrix = savedMatrix;
				
				//DIM AND LIVE MATERIALS
				GUI.DrawTextureWithTexCoords(new Rect(vc2SpeedoMeterFuelTexturePosition.x, vc2SpeedoMeterFuelTexturePosition.y, fltSpeedoMeterFuelTextureWidth, fltSpeedoMeterFuelTextureHeight), SpeedoMeterFuelTexture, new Rect(-2.50f - ((intFuel * 10 / intRechargeOfFuel) * 0.05f), 0, 0.5f, 1f), true);
				
				// Gauges slide a half-width UV window whose horizontal offset moves from -2.5 at
				// empty to -3.0 when the value equals its recharge amount. Integer division
				// quantises the value to tenths: ammo 35 of 50 gives 350 / 50 = 7, so the offset
				// is -2.5 - 0.35 = -2.85. The last argument turns on alpha blending.
				GUI.DrawTextureWithTexCoords(new Rect(vc2SpeedoMeterAmmoTexturePosition.x, vc2SpeedoMeterAmmoTexturePosition.y, fltSpeedoMeterAmmoTextureWidth, fltSpeedoMeterAmmoTextureHeight), SpeedoMeterAmmoTexture, new Rect(-2.50f - ((intAmmo * 10 / intRechargeOfAmmo) * 0.05f), 0, 0.5f, 1f), true);
				
				// The time and distance bars that follow use the same window at percent
				// resolution, moving 0.005 per whole percent with alpha blending off. For example,
				// fltTime 45.7 truncates to 45, and with a track time of 90 that gives 45 * 100 /
				// 90 = 50, so the offset is -2.75.
				GUI.DrawTextureWithTexCoords(new Rect(vc2SpeedoMeterShieldTexturePosition.x, vc2SpeedoMeterShieldTexturePosition.y, fltSpeedoMeterShieldTextureWidth, fltSpeedoMeterShieldTextureHeight), SpeedoMeterShieldTexture, new Rect(-2.50f - ((intShield * 10 / intRechargeOfShield) * 0.05f), 0, 0.5f, 1f), true);
				
				//DIM AND LIVE PROGRESS BAR
				//Time Progress Bar
				GUI.DrawTextureWithTexCoords(new Rect(vc2SpeedoMeterScoreProgressBarTimeTexturePosition.x, vc2SpeedoMeterScoreProgressBarTimeTexturePosition.y, fltSpeedoMeterScoreProgressBarTimeTextureWidth, fltSpeedoMeterScoreProgressBarDistanceTextureHeight), SpeedoMeterScoreProgressBarTimeTexture, new Rect(-2.50f - (((int)(fltTime) * 100 / (int)(fltTrackLengthTime)) * 0.005f), 0, 0.5f, 1f), false);
				
				//Distance Progress Bar
				GUI.DrawTextureWithTexCoords(new Rect(vc2SpeedoMeterScoreProgressBarDistanceTexturePosition.x, vc2SpeedoMeterScoreProgressBarDistanceTexturePosition.y, fltSpeedoMeterScoreProgressBarDistanceTextureWidth, fltSpeedoMeterScoreProgressBarDistanceTextureHeight), SpeedoMeterScoreProgressBarDistanceTexture, new Rect(-2.50f - ((intDistance * 100 / intTrackLength) * 0.005f), 0, 0.5f, 1f), false);
				
				
				//BOTTOM PRIZE MONEY
				GUI.skin.label.fontStyle = FontStyle.Bold;
				// The label skin is global, so these bold, size and right-alignment settings carry
				// into the record labels below unless changed there.
				GUI.skin.label.fontSize = intSpeedoMeterScoreFontSize;
				GUI.skin.label.alignment = TextAnchor.UpperRight;
				GUI.color = colSpeedoMeterFontColor;
				// The "###,###,###" format drops all insignificant zeros, so zero would print as
				// an empty string; that is why zero gets the literal "0 $". For example, 1234567
				// prints as 1,234,567 with the current culture's group separator.
				if(intMoney != 0) {
					GUI.Label(new Rect(vc2SpeedoMeterScorePosition.x, vc2SpeedoMeterScorePosition.y, fltSpeedoMeterScoreWidth, fltSpeedoMeterScoreHeight), intMoney.ToString("###,###,###") + " $");
				}
				else {
					GUI.Label(new Rect(vc2SpeedoMeterScorePosition.x, vc2SpeedoMeterScorePosition.y, fltSpeedoMeterScoreWidth, fltSpeedoMeterScoreHeight), "0 $");
				}
				
				
				//BOTTOM HIGH SCORE
				GUI.skin.label.fontSize = (int)(intSpeedoMeterScoreFontSize/1.8f);
				// The record title is fixed text; only its value below changes.
				GUI.color = colHighScoreTitleFontColor;
				GUI.Label(new Rect(vc2HighScoreTitlePosition.x, vc2HighScoreTitlePosition.y, fltHighScoreTitleWidth, fltHighScoreTitleHeight), "World Record");
				
				GUI.color = colHighScoreFontColor;
				// A record of zero shows "is still 0 $!" instead of the empty string the grouped
				// format would produce.
				if(intPlayerHighScore != 0) {
					GUI.Label(new Rect(vc2HighScorePosition.x, vc2HighScorePosition.y, fltHighScoreWidth, fltHighScoreHeight), intPlayerHighScore.ToString("###,###,###") + " $");
				}
				else {
					GUI.Label(new Rect(vc2HighScorePosition.x, vc2HighScorePosition.y, fltHighScoreWidth, fltHighScoreHeight), "is still 0 $!");
				}
			}
			//GAME WON ON MainGame : (intRaceState = 6)
			else if(intRaceState == 6 && !blnConfirmationDialogBoxIsActive) {
				//MID PLAYER PRIZE MONEY won and player new total gain
				GUI.color = colPrizeMoneyWonFontColor;
				// The results labels are bold, at the full score size and centred horizontally.
				GUI.skin.label.fontStyle = FontStyle.Bold;
				GUI.skin.label.fontSize = intSpeedoMeterScoreFontSize;
				GUI.skin.label.alignment = TextAnchor.UpperCenter;
				GUI.Label(new Rect(vc2MoneyWonPosition.x, vc2MoneyWonPosition.y, fltMoneyWonWidth, fltMoneyWonHeight), "You won " + intMoney.ToString("###,###,###") + " $");
				
				GUI.color = colPrizeMoneyNowFontColor;
				// The record check comes first, and a tie also counts as a new record. Otherwise
				// the second line shows the active player's running total, and intPlayer outside
				// 1..4 draws no second line.
				if(intMoney >= intPlayerHighScore) {
					GUI.Label(new Rect(vc2MoneyNowPosition.x, vc2MoneyNowPosition.y, fltMoneyNowWidth, fltMoneyNowHeight), "It's New World Record!");
				}
				else if(intPlayer == 1) {
					GUI.Label(new Rect(vc2MoneyNowPosition.x, vc2MoneyNowPosition.y, fltMoneyNowWidth, fltMoneyNowHeight), intPlayer1Money.ToString("###,###,###") + " $ Total !");
				}
				else if(intPlayer == 2) {
					GUI.Label(new Rect(vc2MoneyNowPosition.x, vc2MoneyNowPosition.y, fltMoneyNowWidth, fltMoneyNowHeight), intPlayer2Money.ToString("###,###,###") + " $ Total !");
				}
				else if(intPlayer == 3) {
					GUI.Label(new Rect(vc2MoneyNowPosition.x, vc2MoneyNowPosition.y, fltMoneyNowWidth, fltMoneyNowHeight), intPlayer3Money.ToString("###,###,###") + " $ Total !");
				}
				else if(intPlayer == 4) {
					GUI.Label(new Rect(vc2MoneyNowPosition.x, vc2MoneyNowPosition.y, fltMoneyNowWidth, fltMoneyNowHeight), intPlayer4Money.ToString("###,###,###") + " $ Total !");
				}
			}
		}
		//RECORD PANEL : (intGameState = 3)
		else if(intGameState == 3) {
			// The record panel draws the active player's name left-aligned and their money
			// right-aligned in the same style. Zero uses the "0" format because the grouped format
			// would print nothing.
			GUI.skin.label.fontStyle = FontStyle.Bold;
			GUI.color = colPlayerFontColor;
			GUI.skin.label.fontSize = intSpeedoMeterScoreFontSize;
			if(intPlayer == 1) {
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.Label(new Rect(vc2PlayerNamePosition.x, vc2PlayerNamePosition.y, fltPlayerNameWidth, fltPlayerNameHeight), strPlayer1Name);
				
				GUI.skin.label.alignment = TextAnchor.UpperRight;
				if(intPlayer1Money == 0) {
					GUI.Label(new Rect(vc2PlayerMoneyPosition.x, vc2PlayerMoneyPosition.y, fltPlayerMoneyWidth, fltPlayerMoneyHeight), intPlayer1Money.ToString("0") + " $");
				}
				else {
					GUI.Label(new Rect(vc2PlayerMoneyPosition.x, vc2PlayerMoneyPosition.y, fltPlayerMoneyWidth, fltPlayerMoneyHeight), intPlayer1Money.ToString("###,###,###") + " $");
				}
			}
			else if(intPlayer == 2) {
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.Label(new Rect(vc2PlayerNamePosition.x, vc2PlayerNamePosition.y, fltPlayerNameWidth, fltPlayerNameHeight), strPlayer2Name);
				
				GUI.skin.label.alignment = TextAnchor.UpperRight;
				if(intPlayer2Money == 0) {
					GUI.Label(new Rect(vc2PlayerMoneyPosition.x, vc2PlayerMoneyPosition.y, fltPlayerMoneyWidth, fltPlayerMoneyHeight), intPlayer2Money.ToString("0") + " $");
				}
				else {
					GUI.Label(new Rect(vc2PlayerMoneyPosition.x, vc2PlayerMoneyPosition.y, fltPlayerMoneyWidth, fltPlayerMoneyHeight), intPlayer2Money.ToString("###,###,###") + " $");
				}
			}
			else if(intPlayer == 3) {
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.Label(new Rect(vc2PlayerNamePosition.x, vc2PlayerNamePosition.y, fltPlayerNameWidth, fltPlayerNameHeight), strPlayer3Name);
				
				GUI.skin.label.alignment = TextAnchor.UpperRight;
				if(intPlayer3Money == 0) {
					GUI.Label(new Rect(vc2PlayerMoneyPosition.x, vc2PlayerMoneyPosition.y, fltPlayerMoneyWidth, fltPlayerMoneyHeight), intPlayer3Money.ToString("0") + " $");
				}
				else {
					GUI.Label(new Rect(vc2PlayerMoneyPosition.x, vc2PlayerMoneyPosition.y, fltPlayerMoneyWidth, fltPlayerMoneyHeight), intPlayer3Money.ToString("###,###,###") + " $");
				}
			}
			else if(intPlayer == 4) {
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.Label(new Rect(vc2PlayerNamePosition.x, vc2PlayerNamePosition.y, fltPlayerNameWidth, fltPlayerNameHeight), strPlayer4Name);
				
				GUI.skin.label.alignment = TextAnchor.UpperRight;
				if(intPlayer4Money == 0) {
					GUI.Label(new Rect(vc2PlayerMoneyPosition.x, vc2PlayerMoneyPosition.y, fltPlayerMoneyWidth, fltPlayerMoneyHeight), intPlayer4Money.ToString("0") + " $");
				}
				else {
					GUI.Label(new Rect(vc2PlayerMoneyPosition.x, vc2PlayerMoneyPosition.y, fltPlayerMoneyWidth, fltPlayerMoneyHeight), intPlayer4Money.ToString("###,###,###") + " $");
				}
			}
		}
		//MAP PANEL : (intGameState = 4)
		else if(intGameState == 4) {
			// The track name reuses the player-name position and size, and any intTrack outside
			// 1..4 draws no label.
			GUI.skin.label.fontStyle = FontStyle.Bold;
			GUI.color = colTrackFontColor;
			GUI.skin.label.fontSize = intSpeedoMeterScoreFontSize;
			if(intTrack == 1) {
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.Label(new Rect(vc2PlayerNamePosition.x, vc2PlayerNamePosition.y, fltPlayerNameWidth, fltPlayerNameHeight), strTrack1Name);
			}
			else if(intTrack == 2) {
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.Label(new Rect(vc2PlayerNamePosition.x, vc2PlayerNamePosition.y, fltPlayerNameWidth, fltPlayerNameHeight), strTrack2Name);
			}
			else if(intTrack == 3) {
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.Label(new Rect(vc2PlayerNamePosition.x, vc2PlayerNamePosition.y, fltPlayerNameWidth, fltPlayerNameHeight), strTrack3Name);
			}
			else if(intTrack == 4) {
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.Label(new Rect(vc2PlayerNamePosition.x, vc2PlayerNamePosition.y, fltPlayerNameWidth, fltPlayerNameHeight), strTrack4Name);
			}
		}
		//VEHICLE PANEL : (intGameState = 5)
		else if(intGameState == 5) {
			// The vehicle panel mirrors the track panel in its own colour, and any intVehicle
			// outside 1..4 draws nothing.
			GUI.skin.label.fontStyle = FontStyle.Bold;
			GUI.color = colVehicleFontColor;
			GUI.skin.label.fontSize = intSpeedoMeterScoreFontSize;
			if(intVehicle == 1) {
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.Label(new Rect(vc2PlayerNamePosition.x, vc2PlayerNamePosition.y, fltPlayerNameWidth, fltPlayerNameHeight), strVehicle1Name);
			}
			else if(intVehicle == 2) {
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.Label(new Rect(vc2PlayerNamePosition.x, vc2PlayerNamePosition.y, fltPlayerNameWidth, fltPlayerNameHeight), strVehicle2Name);
			}
			else if(intVehicle == 3) {
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.Label(new Rect(vc2PlayerNamePosition.x, vc2PlayerNamePosition.y, fltPlayerNameWidth, fltPlayerNameHeight), strVehicle3Name);
			}
			else if(intVehicle == 4) {
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.Label(new Rect(vc2PlayerNamePosition.x, vc2PlayerNamePosition.y, fltPlayerNameWidth, fltPlayerNameHeight), strVehicle4Name);
			}
		}
		//WEAPON PANEL : (intGameState = 6)
		else if(intGameState == 6) {
			// The weapon panel follows the same pattern, with any intWeapon outside 1..4 drawing
			// nothing.
			GUI.skin.label.fontStyle = FontStyle.Bold;
			GUI.color = colWeaponFontColor;
			GUI.skin.label.fontSize = intSpeedoMeterScoreFontSize;
			if(intWeapon == 1) {
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.Label(new Rect(vc2PlayerNamePosition.x, vc2PlayerNamePosition.y, fltPlayerNameWidth, fltPlayerNameHeight), strWeapon1Name);
			}
			else if(intWeapon == 2) {
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.Label(new Rect(vc2PlayerNamePosition.x, vc2PlayerNamePosition.y, fltPlayerNameWidth, fltPlayerNameHeight), strWeapon2Name);
			}
			else if(intWeapon == 3) {
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.Label(new Rect(vc2PlayerNamePosition.x, vc2PlayerNamePosition.y, fltPlayerNameWidth, fltPlayerNameHeight), strWeapon3Name);
			}
			else if(intWeapon == 4) {
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.Label(new Rect(vc2PlayerNamePosition.x, vc2PlayerNamePosition.y, fltPlayerNameWidth, fltPlayerNameHeight), strWeapon4Name);
			}
		}
	}
}
