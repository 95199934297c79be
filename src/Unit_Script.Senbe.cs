/*
 * Drives a unit's automatic rightward march while SenbeModeCheck is on. Each call either walks the
 * unit right or holds it standing while SenbeMoveStopTime counts down to zero. Units 104 and 107
 * also bob vertically, shifting Unit_Img and Distace_Point by equal amounts in opposite directions
 * based on AniIndex, then snapping back to the JumpMove baselines. A unit that reaches the end
 * line is clamped there and reports the end to MainPlayScript once.
 */
using UnityEngine;

public partial class Unit_Script : MonoBehaviour {

////////////////////////////////////////////////////////////////////////////////////////  뛰어넘는 유닛 위치설정
	void JumpMoveUnitPos_Setting () {
		// JumpMove[0] is the baseline y for Unit_Img and JumpMove[1] the baseline y for
		// Distace_Point; units without JumpMoveUnitCheck are left untouched.
		if(JumpMoveUnitCheck) {
			Unit_Img.transform.position = 
				new Vector3(Unit_Img.transform.position.x, JumpMove[0], Unit_Img.transform.position.z);
			Distace_Point.position =
				new Vector3(Distace_Point.position.x, JumpMove[1], Distace_Point.position.z);
		}
	}

	void Senbe_Operation() {
		// Nothing moves, animates or counts down while the unit is dead, the mode is off or play
		// is stopped.
		if(!SenbeModeCheck || Die_Check || MainPlayScript.GamePlayStopCheck ) {
			return;
		}
		
		// A stop time of exactly zero means walk; any positive value means stand until the timer
		// runs out.
		if(SenbeMoveStopTime == 0) {
			// The AniKind check makes the animation switch and the sound start happen only on the
			// transition, not on every call.
			if(AniKind != AniState.RightMove) {
				AniPlay ( AniState.RightMove );
				if(UnitIndex != 104) {
					// Unit 104 skips this sound and plays its own per-jump sound further down; the
					// index is kept so the Stand branch can stop it.
					SenbeSoundIndex = SoundEFF_Script.Instance.Play(17,true);
				}
			}
		} else {
			if(AniKind != AniState.Stand) {
				AniPlay ( AniState.Stand );
				// Restores the bobbing units to their baseline height so a stop in mid-jump does
				// not leave them offset.
				if( UnitIndex == 104 || UnitIndex == 107 ) {
					JumpMoveUnitPos_Setting();
				}
				if(UnitIndex != 104) {
					SoundEFF_Script.Instance.Stop(SenbeSoundIndex);
				}
			}
			
			// Counts down in seconds; clamping to exactly 0 lets the equality test above switch
			// back to walking on the next call.
			SenbeMoveStopTime -= Time.deltaTime;
			if(SenbeMoveStopTime <= 0) {
				SenbeMoveStopTime = 0;
			}
		}
		
		if(AniKind == AniState.RightMove ) {
			if(UnitIndex == 104) {
				// Unit 104 advances horizontally only on frames 2 to 6, so it moves in hops rather
				// than sliding.
				if(AniIndex >= 2 && AniIndex <= 6 ) {
					Unit_Img.transform.Translate(Time.deltaTime * Speed, 0f ,0f);
				}
				
				// The offset is applied on every call while AniIndex holds a given value, not once
				// per frame change. The total rise therefore depends on how many calls fall in
				// frames 2 to 4.
				float	AniPosFloat = 0.5f;
				if( AniIndex == 2 ) {
					// The sound restarts only when the previous one has finished, so repeated
					// calls during frame 2 do not stack copies.
					if(!SoundEFF_Script.Instance.IsPlaying(SenbeSoundIndex)) {
						SenbeSoundIndex = SoundEFF_Script.Instance.Play(78);
					}
					
					Unit_Img.transform.position = 
						new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + AniPosFloat, Unit_Img.transform.position.z);
					Distace_Point.position =
						new Vector3(Distace_Point.position.x, Distace_Point.position.y - AniPosFloat, Distace_Point.position.z);										
				} else if( AniIndex == 3 ) {
					Unit_Img.transform.position = 
						new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + AniPosFloat, Unit_Img.transform.position.z);
					Distace_Point.position =
						new Vector3(Distace_Point.position.x, Distace_Point.position.y - AniPosFloat, Distace_Point.position.z);					
				} else if( AniIndex == 4 ) {
					Unit_Img.transform.position = 
						new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + AniPosFloat, Unit_Img.transform.position.z);
					Distace_Point.position =
						new Vector3(Distace_Point.position.x, Distace_Point.position.y - AniPosFloat, Distace_Point.position.z);					
				} else if( AniIndex == 5 ) {
					// Frame 5 lowers the unit by one step. It does not fully undo the three rises,
					// which is why frame 6 snaps to the baseline.
					Unit_Img.transform.position = 
						new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - AniPosFloat, Unit_Img.transform.position.z);
					Distace_Point.position =
						new Vector3(Distace_Point.position.x, Distace_Point.position.y + AniPosFloat, Distace_Point.position.z);					
				} else if( AniIndex == 6 ) {
					// Resetting to JumpMove here keeps any accumulated offset from drifting across
					// jump cycles.
					Unit_Img.transform.position = 
						new Vector3(Unit_Img.transform.position.x, JumpMove[0], Unit_Img.transform.position.z);
					Distace_Point.position =
						new Vector3(Distace_Point.position.x, JumpMove[1], Distace_Point.position.z);					
				}
			} else if(UnitIndex == 107) {
				Unit_Img.transform.Translate(Time.deltaTime * Speed, 0f ,0f);

				// Unit 107 walks continuously and uses a smaller 0.1 step: up on frames 0 to 2,
				// down on frames 3 and 4, reset on frame 5.
				float	AniPosFloat = 0.1f;
				if( AniIndex == 0 ) {
					Unit_Img.transform.position = 
						new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + AniPosFloat, Unit_Img.transform.position.z);
					Distace_Point.position =
						new Vector3(Distace_Point.position.x, Distace_Point.position.y - AniPosFloat, Distace_Point.position.z);
				} else if( AniIndex == 1 ) {
					Unit_Img.transform.position = 
						new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + AniPosFloat, Unit_Img.transform.position.z);
					Distace_Point.position =
						new Vector3(Distace_Point.position.x, Distace_Point.position.y - AniPosFloat, Distace_Point.position.z);
				} else if( AniIndex == 2 ) {
					Unit_Img.transform.position =
						new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + AniPosFloat, Unit_Img.transform.position.z);
					Distace_Point.position =
						new Vector3(Distace_Point.position.x, Distace_Point.position.y - AniPosFloat, Distace_Point.position.z);
				} else if( AniIndex == 3 ) {
					Unit_Img.transform.position = 
						new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - AniPosFloat, Unit_Img.transform.position.z);
					Distace_Point.position =
						new Vector3(Distace_Point.position.x, Distace_Point.position.y + AniPosFloat, Distace_Point.position.z);
				} else if( AniIndex == 4 ) {
					Unit_Img.transform.position = 
						new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - AniPosFloat, Unit_Img.transform.position.z);
					Distace_Point.position =
						new Vector3(Distace_Point.position.x, Distace_Point.position.y + AniPosFloat, Distace_Point.position.z);
				} else if( AniIndex == 5 ) {
					Unit_Img.transform.position = 
						new Vector3(Unit_Img.transform.position.x, JumpMove[0], Unit_Img.transform.position.z);
					Distace_Point.position =
						new Vector3(Distace_Point.position.x, JumpMove[1], Distace_Point.position.z);
				} 
			} else {
				// Every other unit index simply walks at Speed units per second with no vertical
				// motion.
				Unit_Img.transform.Translate(Time.deltaTime * Speed, 0f ,0f);
			}
			
			
			// The limit is 30 below PlayerUnitEndXPos in local space. For example, an end of 500
			// clamps x at 470 and stops any further advance.
			if(Unit_Img.transform.localPosition.x >= PlayerUnitEndXPos - 30 ) {
				Unit_Img.transform.localPosition = new Vector3(PlayerUnitEndXPos - 30, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
				
				// SenbeEndLineCheck latches so PlayEndCheck(4) fires only the first time the limit
				// is reached, even though the clamp repeats on every later call.
				if(!SenbeEndLineCheck) {
					SenbeEndLineCheck = true;
					MainPlayScript.PlayEndCheck(4);	
				}			
			}
		} else if( AniKind == AniState.Stand && UnitIndex == 107 ) {
			// While standing, unit 107 keeps the same 0.1 bob pattern as when walking, but without
			// horizontal movement or the end-line check.
			float	AniPosFloat = 0.1f;
			if( AniIndex == 0 ) {
				Unit_Img.transform.position = 
					new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + AniPosFloat, Unit_Img.transform.position.z);
				Distace_Point.position =
					new Vector3(Distace_Point.position.x, Distace_Point.position.y - AniPosFloat, Distace_Point.position.z);
			} else if( AniIndex == 1 ) {
				Unit_Img.transform.position = 
					new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + AniPosFloat, Unit_Img.transform.position.z);
				Distace_Point.position =
					new Vector3(Distace_Point.position.x, Distace_Point.position.y - AniPosFloat, Distace_Point.position.z);
			} else if( AniIndex == 2 ) {
				Unit_Img.transform.position =
					new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + AniPosFloat, Unit_Img.transform.position.z);
				Distace_Point.position =
					new Vector3(Distace_Point.position.x, Distace_Point.position.y - AniPosFloat, Distace_Point.position.z);
			} else if( AniIndex == 3 ) {
				Unit_Img.transform.position = 
					new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - AniPosFloat, Unit_Img.transform.position.z);
				Distace_Point.position =
					new Vector3(Distace_Point.position.x, Distace_Point.position.y + AniPosFloat, Distace_Point.position.z);
			} else if( AniIndex == 4 ) {
				Unit_Img.transform.position = 
					new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - AniPosFloat, Unit_Img.transform.position.z);
				Distace_Point.position =
					new Vector3(Distace_Point.position.x, Distace_Point.position.y + AniPosFloat, Distace_Point.position.z);
			} else if( AniIndex == 5 ) {
				Unit_Img.transform.position = 
					new Vector3(Unit_Img.transform.position.x, JumpMove[0], Unit_Img.transform.position.z);
				Distace_Point.position =
					new Vector3(Distace_Point.position.x, JumpMove[1], Distace_Point.position.z);
			}
		}
		
		
	}	
}
