/*
 * Shows, moves, fades and animates the sprites of a unit's attack effects and plays their sounds,
 * one step per call scaled by Time.deltaTime, with behaviour chosen by UnitIndex and by the unit's
 * own animation state (AniKind, AniIndex). Atk_AniCheck marks an effect in progress and Wait_Check
 * pauses it. Atk_AniTime_0, Atk_AniTime_1 and Atk_AniIndex are shared by every case but mean
 * different things per case: frame timers, step counters, one-shot sound flags or a stored
 * position. Death, knockback or stun takes priority over all cases: every effect sprite is hidden
 * and this shared state is zeroed before any case can run.
 */
using System;
using UnityEngine;
		
public partial class Unit_Script : MonoBehaviour
{
	/// <summary>
	/// Has three stages: a cancel branch, a gate on Atk_AniCheck and Wait_Check, then one switch
	/// case per unit. Most cases clear Atk_AniCheck themselves when their effect ends. Cases 0, 8
	/// and 70/78/82 never clear it in this method.
	/// </summary>
	void Atk_EffectAni_Operation()
	{
		// Runs on every call while any of these conditions holds, even with no attack in progress,
		// so the effects stay hidden for the whole death, knockback or stun.
		if( Die_Check || KnockBackTime != 0  || StunTime != 0)
		{
			// A beam cut short shows the unit again and takes back the shifts of the steps it has
			// made (Atk_AniTime_0 counts them), so the next beam starts from the same point.
			if( Atk_AniCheck && ( UnitIndex == 88 || UnitIndex == 98 || UnitIndex == 43 ) )
			{
				// Each entry is the running total of the shifts made by steps 0 to n-1. Example:
				// Atk_AniTime_0 = 3 means steps 0–2 ran, moving x by -40, -20 and 0 and y by -10,
				// -5 and -0.2. That totals (-60, -15.2), and subtracting it restores the start.
				// Entry 6 is 0 because the six steps cancel out.
				float[] Beam_X = { 0 , -40.0f , -60.0f , -60.0f , -60.0f , -30.0f , 0 };
				float[] Beam_Y = { 0 , -10.0f , -15.0f , -15.2f , -15.0f , -7.5f , 0 };
				Atk_Effect[0].transform.localPosition = new Vector3( Atk_Effect[0].transform.localPosition.x-Beam_X[(int)Atk_AniTime_0] , Atk_Effect[0].transform.localPosition.y-Beam_Y[(int)Atk_AniTime_0] , Atk_Effect[0].transform.localPosition.z );
				// The beam steps move effect 1 only along x, so only x is restored.
				Atk_Effect[1].transform.localPosition = new Vector3( Atk_Effect[1].transform.localPosition.x-Beam_X[(int)Atk_AniTime_0] , Atk_Effect[1].transform.localPosition.y , Atk_Effect[1].transform.localPosition.z );
				Unit_Img.renderer.enabled = true;
				Distace_Point.renderer.enabled = true;
			}
			
			// Entries are null-checked here, so units with fewer effect sprites pass through this
			// loop.
			for( int i = 0 ; i < Atk_Effect.Length ; i++ )
			{
				if( Atk_Effect[i] != null )
					Atk_Effect[i].renderer.enabled = false;
			}
			
			for( int i = 0 ; i < AraleSkill_0.Length ; i++ )
			{
				if( AraleSkill_0[i] != null )
					AraleSkill_0[i].renderer.enabled = false;
			}
			for( int i = 0 ; i < AraleSkill_1.Length ; i++ )
			{
				if( AraleSkill_1[i] != null )
					AraleSkill_1[i].renderer.enabled = false;
			}
			for( int i = 0 ; i < AraleSkill_2.Length ; i++ )
			{
				if( AraleSkill_2[i] != null )
					AraleSkill_2[i].renderer.enabled = false;
			}
			for( int i = 0 ; i < AraleSkill_5.Length ; i++ )
			{
				if( AraleSkill_5[i] != null )
					AraleSkill_5[i].renderer.enabled = false;
			}
			
			// Zeroing these counters makes the next attack start from step 0 or time 0, whatever
			// meaning Atk_AniTime_0 had in the interrupted case.
			Atk_AniTime_0 = 0;
			Atk_AniTime_1 = 0;
			Atk_AniCheck = false;
			Atk_AniIndex = 0;
			
			Atk_AniTime_0 = 0;
			
			return;
		}
		
		
		// While Wait_Check is set, timers don't advance and sprites keep whatever state they were
		// in.
		if( !Atk_AniCheck || Wait_Check )
			return;
		
		switch( UnitIndex )
		{
		case 0 :
			// Unit 0 shows nothing here unless AraleSkillCheck is set.
			if( AraleSkillCheck )
			{
				if( AniKind == AniState.Arale_SP_1 )	// P1 = 가드
				{
					// All sprites are hidden and then one is shown on every call, so at most one
					// of them is visible. An AniIndex outside 0–2 leaves all of them hidden.
					for( int i = 0 ; i < AraleSkill_0.Length ; i++ )
					{
						AraleSkill_0[i].renderer.enabled = false;
					}
					
					if( AniIndex == 0 )
						AraleSkill_0[0].renderer.enabled = true;
					else if( AniIndex == 1 )
						AraleSkill_0[1].renderer.enabled = true;
					else if( AniIndex == 2 )
						AraleSkill_0[2].renderer.enabled = true;
					
					// Atk_AniTime_0 is used only as a one-shot flag here, so sound 52 plays on the
					// first call and not again until the counter is reset.
					if( Atk_AniTime_0 == 0 )
					{
						Atk_AniTime_0 = 1;
						
						SoundEFF_Script.Instance.Play(52);
					}
				}
				else if( AniKind == AniState.Arale_SP_5 || AniKind == AniState.Arale_SP_6 )	// 쇠구슬 이펙트
				{
					for( int i = 0 ; i < AraleSkill_1.Length ; i++ )
					{
						AraleSkill_1[i].renderer.enabled = false;
					}
					
					// This block runs only while AniIndex is 0–5. From index 6 on, sprites 3–7
					// stay hidden by the loop above.
					if( AniIndex <= 5 )
					{
						if( AniKind == AniState.Arale_SP_6 )
						{
							// Sprites 3–7 rise 30 units per second while their alpha falls as 1 −
							// Atk_AniTime_1.
							for( int i = 0 ; i < 5 ; i++ )
							{
								AraleSkill_1[3+i].renderer.enabled = true;
								AraleSkill_1[3+i].transform.localPosition = new Vector3( AraleSkill_1[3+i].transform.localPosition.x , 
																						 AraleSkill_1[3+i].transform.localPosition.y + (Time.deltaTime*30.0f) , 
																						 AraleSkill_1[3+i].transform.localPosition.z );
								
								AraleSkill_1[3+i].SetColor( new Color( 1 , 1 , 1 , 1-Atk_AniTime_1) ); 
							}
						}
						
						if( Atk_AniTime_1 == 0 )
						{
							SoundEFF_Script.Instance.Play(49);
						}
						
						// Atk_AniTime_1 rises 1.5 per second and is clamped at 1. At 60 fps that
						// is about 40 calls, roughly 0.67 s, until alpha reaches 0. Sound 49 fires
						// only while the value is still 0, which is the first call.
						Atk_AniTime_1 += Time.deltaTime*1.5f;
						if( Atk_AniTime_1 >= 1.0f )
						{
							Atk_AniTime_1 = 1.0f;
						}
					}
					
					// In this case Atk_AniTime_0 holds a y position, not a time. At AniIndex 0 it
					// records sprite 0's resting y on every call.
					if( AniIndex == 0 )
					{
						AraleSkill_1[0].renderer.enabled = true;
						Atk_AniTime_0 = AraleSkill_1[0].transform.localPosition.y;
					}
					else if( AniIndex < 5 )
					{
						AraleSkill_1[0].renderer.enabled = true;
						
						// The random offset of −1 to 1 is applied to the stored base rather than
						// to the current y, so the shaking never drifts away from the base.
						AraleSkill_1[0].transform.localPosition = new Vector3( AraleSkill_1[0].transform.localPosition.x , 
						                                                      Atk_AniTime_0 + UnityEngine.Random.Range( -1.0f , 1.0f ) , 
						                                                      AraleSkill_1[0].transform.localPosition.z );
					}
					else if( AniIndex == 5 )
					{
						// Puts sprite 0 back at the recorded base y when the shaking ends.
						AraleSkill_1[0].transform.localPosition = new Vector3( AraleSkill_1[0].transform.localPosition.x , 
						                                                      Atk_AniTime_0 , 
						                                                      AraleSkill_1[0].transform.localPosition.z );
						
						AraleSkill_1[1].renderer.enabled = true;
					}
					else if( AniIndex == 6 )
					{
						AraleSkill_1[2].renderer.enabled = true;
						
						// Resets sprites 3–7 to AraleSkill_1_YPOS so the next rise starts from the
						// same heights.
						for( int i = 0 ; i < 5 ; i++ )
						{
							AraleSkill_1[3+i].transform.localPosition = new Vector3( AraleSkill_1[3+i].transform.localPosition.x , AraleSkill_1_YPOS[i] , AraleSkill_1[3+i].transform.localPosition.z );
						}
					}
				}
				else if( AniKind == AniState.Arale_SP_8 )	// 분신 이펙트
				{
					for( int i = 0 ; i < AraleSkill_2.Length ; i++ )
					{
						AraleSkill_2[i].renderer.enabled = false;
					}
					
					// Follows the same one-visible-sprite pattern and sound-52 flag as the
					// Arale_SP_1 branch.
					if( AniIndex == 0 )
						AraleSkill_2[0].renderer.enabled = true;
					else if( AniIndex == 1 )
						AraleSkill_2[1].renderer.enabled = true;
					else if( AniIndex == 2 )
						AraleSkill_2[2].renderer.enabled = true;
					
					if( Atk_AniTime_0 == 0 )
					{
						Atk_AniTime_0 = 1;
						
						SoundEFF_Script.Instance.Play(52);
					}
				}
				else if( AniKind == AniState.Arale_SP_13 )	// 돌진
				{
					for( int i = 0 ; i < AraleSkill_5.Length ; i++ )
					{
						AraleSkill_5[i].renderer.enabled = false;
					}
					
					// On the first call every sprite is placed at its AraleSkill_5_XYPOS
					// coordinates, which clears the scrolling and shaking left over from the
					// previous run.
					if( Atk_AniTime_0 == 0 )
					{
						Atk_AniTime_0 = 1;
						
						for( int i = 0 ; i < AraleSkill_5.Length ; i++ )
						{
							AraleSkill_5[i].transform.localPosition = new Vector3( AraleSkill_5_XYPOS[i,0] , AraleSkill_5_XYPOS[i,1] , AraleSkill_5[i].transform.localPosition.z );
						}
						
						SoundEFF_Script.Instance.Play(59);
					}
					
					if( AniIndex >= 2 && AniIndex <= 6 )
					{
						AraleSkill_5[0].renderer.enabled = true;
						AraleSkill_5[3].renderer.enabled = true;
						
						// Sprite 3 scrolls right at 800 units per second and wraps back to x = 20
						// once it reaches 300. At 60 fps it moves about 13.3 per call, so one pass
						// takes about 21 calls.
						AraleSkill_5[3].transform.localPosition = new Vector3( AraleSkill_5[3].transform.localPosition.x + (Time.deltaTime*800) , 
																			   AraleSkill_5[3].transform.localPosition.y , 
																			   AraleSkill_5[3].transform.localPosition.z);
						
						if( AraleSkill_5[3].transform.localPosition.x >= 300.0f )
						{
							AraleSkill_5[3].transform.localPosition = new Vector3( 20 , 
																				   AraleSkill_5[3].transform.localPosition.y , 
																				   AraleSkill_5[3].transform.localPosition.z);
						}
					}
					else if( AniIndex == 7 )
					{
						AraleSkill_5[1].renderer.enabled = true;
					}
					else if( AniIndex == 8 )
					{
						AraleSkill_5[2].renderer.enabled = true;
					}
					else if( AniIndex == 10 )
					{
						// AniIndex 10 deactivates the map background button's game object. Nothing
						// in this method activates it again.
						MainPlayScript.PlayMapBG_Button.gameObject.SetActive(false);
					}
					
					// Shakes all sprites on every call, not once per step. Five calls on an even
					// index followed by five on an odd one cancel out. Unequal counts leave an
					// offset until the next XYPOS reset.
					for( int i = 0 ; i < AraleSkill_5.Length ; i++ )
					{
						if( AniIndex % 2 == 0 )
						{
							AraleSkill_5[i].transform.localPosition = new Vector3( AraleSkill_5[i].transform.localPosition.x+0.2f , AraleSkill_5[i].transform.localPosition.y+0.2f , AraleSkill_5[i].transform.localPosition.z );
						}
						else
						{
							AraleSkill_5[i].transform.localPosition = new Vector3( AraleSkill_5[i].transform.localPosition.x-0.2f , AraleSkill_5[i].transform.localPosition.y-0.2f , AraleSkill_5[i].transform.localPosition.z );
						}
					}
				}
				
				break;
			}
			break;
			
		case 2 :
			/*
			Effect_0 : normal attack
			Effect_1 ~ Effect_4 : special attack
			*/
			if( AniKind == AniState.Attack )
			{
				// A normal attack shows one frame (index 0) and ends after 0.1 s.
				Atk_Effect[0].renderer.enabled = true;
		
				Atk_Effect[0].PlayAnim(Atk_AniIndex);
				
				Atk_AniTime_0 += Time.deltaTime;
				// The timer is set back to 0 rather than reduced by 0.1, so any leftover time is
				// dropped and each frame lasts at least 0.1 s.
				if( Atk_AniTime_0 >= 0.1f )
				{
					Atk_AniTime_0 = 0;
					if( ++Atk_AniIndex >= 1 )
					{
						Atk_AniCheck = false;
						
						Atk_AniIndex = 0;
						Atk_AniTime_0 = 0;

						Atk_Effect[0].renderer.enabled = false;
					}
				}
			}
			else if( AniKind == AniState.SpecialAttack )
			{
				Atk_Effect[0].renderer.enabled = true;
		
				Atk_Effect[0].PlayAnim(Atk_AniIndex);
				
				Atk_AniTime_0 += Time.deltaTime;
				if( Atk_AniTime_0 >= 0.1f )
				{
					Atk_AniTime_0 = 0;
					// A special attack runs frames 0–5 and ends after about 0.6 s.
					if( ++Atk_AniIndex >= 6 )
					{
						Atk_AniCheck = false;
						
						Atk_AniIndex = 0;
						Atk_AniTime_0 = 0;
						
						Atk_Effect[0].renderer.enabled = false;
					}
				}
			}
			break;
			
		// Garlic JR
		case 8 :
			/*
			Effect_0 : turn
			*/
			if( AniKind == AniState.SpecialAttack )
			{
				// AniIndex 2 and 3 each raise the image by 6 and index 4 lowers it by 12, for a
				// net change of zero. Atk_AniTime_0 counts the steps, so each step runs once, and
				// only if the step before it has run.
				if( AniIndex == 2 )
				{
					if( Atk_AniTime_0 == 0 )
					{
						Atk_AniTime_0 = 1;
						
						Unit_Img.transform.localPosition = new Vector3( Unit_Img.transform.localPosition.x , Unit_Img.transform.localPosition.y + 6.0f , Unit_Img.transform.localPosition.z );
						// Distace_Point moves by world position in the opposite direction to
						// Unit_Img's local position.
						Distace_Point.position = new Vector3( Distace_Point.position.x , Distace_Point.position.y - 6.0f , Distace_Point.position.z );
						
						SoundEFF_Script.Instance.Play(29);
					}
				}
				else if( AniIndex == 3 )
				{
					if( Atk_AniTime_0 == 1 )
					{
						Atk_AniTime_0 = 2;
						
						Unit_Img.transform.localPosition = new Vector3( Unit_Img.transform.localPosition.x , Unit_Img.transform.localPosition.y + 6.0f , Unit_Img.transform.localPosition.z );
						Distace_Point.position = new Vector3( Distace_Point.position.x , Distace_Point.position.y - 6.0f , Distace_Point.position.z );
					}
				}
				else if( AniIndex == 4 )
				{
					if( Atk_AniTime_0 == 2 )
					{
						Atk_AniTime_0 = 3;
					
						Unit_Img.transform.localPosition = new Vector3( Unit_Img.transform.localPosition.x , Unit_Img.transform.localPosition.y - 12.0f , Unit_Img.transform.localPosition.z );
						Distace_Point.position = new Vector3( Distace_Point.position.x , Distace_Point.position.y + 12.0f , Distace_Point.position.z );
					}
				}
			}
			break;
			
		// Scouter JR
		case 9 :
			/*
			Effect_0 : beam
			*/
			
			Atk_Effect[0].renderer.enabled = true;
			
			// Only the clip depends on AniKind. For any other state the effect is still shown and
			// keeps its current clip.
			if( AniKind == AniState.Attack )
			{
				Atk_Effect[0].PlayAnim(0);
			}
			else if( AniKind == AniState.SpecialAttack )
			{
				Atk_Effect[0].PlayAnim(1);
			}
			
			// On the first call the effect is placed at its starting point at full opacity and
			// sound 40 plays.
			if( Atk_AniTime_0 == 0 )
			{
				Atk_Effect[0].transform.localPosition = new Vector3( 23 , -1 , -1 );
				Atk_Effect[0].SetColor( new Color( 1.0f , 1.0f , 1.0f , 1 ) );
				
				SoundEFF_Script.Instance.Play(40);
			}
			// The effect drifts diagonally at 5 units per second with alpha 1 − 2t. At t = 0.25
			// alpha is 0.5, and it reaches 0 at 0.5 s, when the effect ends.
			Atk_Effect[0].transform.Translate( Time.deltaTime*5 , -Time.deltaTime*5 , 0 );
			Atk_Effect[0].SetColor( new Color( 1.0f , 1.0f , 1.0f , 1.0f - Atk_AniTime_0*2 ) );
			Atk_AniTime_0 += Time.deltaTime;
			if( Atk_AniTime_0 >= 0.5f )
			{
				Atk_AniTime_0 = 0;
				
				Atk_AniCheck = false;
				Atk_AniIndex = 0;
				Atk_AniTime_0 = 0;

				Atk_Effect[0].renderer.enabled = false;
			}
			break;
			
		// Transform Picolo JR
		case 10 :
			/*
			Effect_0 ~ Effect_3 : beam
			*/
			
			Atk_Effect[0].renderer.enabled = true;
			Atk_Effect[1].renderer.enabled = true;
			Atk_Effect[2].renderer.enabled = true;
			Atk_Effect[3].renderer.enabled = true;
			
			Atk_AniTime_0 += Time.deltaTime;
			if( Atk_AniTime_0 >= 0.1f )
			{
				Atk_AniTime_0 = 0;
				// XOR switches Atk_AniIndex between 0 and 1 every 0.1 s, which gives about five
				// frame swaps over the 0.5 s effect.
				Atk_AniIndex = Atk_AniIndex ^ 1;
			}
			
			if( AniKind == AniState.Attack )
			{
				Atk_Effect[0].PlayAnim(Atk_AniIndex);
				Atk_Effect[1].PlayAnim(Atk_AniIndex);
				Atk_Effect[2].PlayAnim(Atk_AniIndex);
				Atk_Effect[3].PlayAnim(Atk_AniIndex);
			}
			else if( AniKind == AniState.SpecialAttack )
			{
				// Special attacks use clips 2 and 3 in place of 0 and 1.
				Atk_Effect[0].PlayAnim(2+Atk_AniIndex);
				Atk_Effect[1].PlayAnim(2+Atk_AniIndex);
				Atk_Effect[2].PlayAnim(2+Atk_AniIndex);
				Atk_Effect[3].PlayAnim(2+Atk_AniIndex);
			}
			
			// Atk_AniTime_1 measures the whole effect, separately from the swap timer. The sound
			// plays on the first call and the effect ends at 0.5 s.
			if( Atk_AniTime_1 == 0 )
			{
				SoundEFF_Script.Instance.Play(39);
			}
			Atk_AniTime_1 += Time.deltaTime;
			if( Atk_AniTime_1 >= 0.5f )
			{
				Atk_AniTime_0 = 0;
				Atk_AniTime_1 = 0;
				
				Atk_AniCheck = false;
				Atk_AniIndex = 0;
				Atk_AniTime_0 = 0;

				Atk_Effect[0].renderer.enabled = false;
				Atk_Effect[1].renderer.enabled = false;
				Atk_Effect[2].renderer.enabled = false;
				Atk_Effect[3].renderer.enabled = false;
			}
			break;
			
			
		// Champe
		// Tube
		// Pui
		case 29 :
		case 18 :
		case 23 :
			/*
			Effect0 : punch
			*/
			if( Atk_AniTime_0 == 0 )
			{
				Atk_Effect[0].renderer.enabled = true;
				Atk_Effect[0].SetColor( new Color( 1.0f , 1.0f , 1.0f , 1 ) );
			}
			// Alpha is 1 − 3t: 0.7 at 0.1 s and 0.4 at 0.2 s. The effect ends at 0.3 s.
			Atk_Effect[0].SetColor( new Color( 1.0f , 1.0f , 1.0f , 1.0f - Atk_AniTime_0*3 ) );
			Atk_AniTime_0 += Time.deltaTime;
			if( Atk_AniTime_0 >= 0.3f )
			{
				Atk_AniCheck = false;
				Atk_AniIndex = 0;
				Atk_AniTime_0 = 0;

				Atk_Effect[0].renderer.enabled = false;

			}
			break;
			
		// Puar
		// Mr. Repon
		// Oreng
		case 30 :
		case 59 :
		case 39 :
			/*
			Effect0 : punch
			*/
			if( AniIndex == 1 || AniIndex == 2 )
			{
				// No timer is used here: the unit's AniIndex alone shows the punch at 1–2 and ends
				// it at 3.
				Atk_Effect[0].renderer.enabled = true;
			}
			else if( AniIndex == 3 )
			{
				Atk_AniCheck = false;
				Atk_AniIndex = 0;
				Atk_AniTime_0 = 0;

				Atk_Effect[0].renderer.enabled = false;
			}
			break;
			
			
		// Princess Kurrin
		// Tuneb
		// Kijinn
		case 87 :
		case 97 :
		case 31 :
			/*
			Effect_0 : attack
			*/
			if( Atk_AniTime_0 == 0 )
			{
				Atk_Effect[0].renderer.enabled = true;
				Atk_Effect[0].SetColor( new Color( 1.0f , 1.0f , 1.0f , 1 ) );
			}
			// Alpha is 1 − 6t, so it reaches 0 at about 0.167 s. The effect is switched off at 0.2
			// s.
			Atk_Effect[0].SetColor( new Color( 1.0f , 1.0f , 1.0f , 1.0f - Atk_AniTime_0*6 ) );
			Atk_AniTime_0 += Time.deltaTime;
			if( Atk_AniTime_0 >= 0.2f )
			{
				Atk_AniCheck = false;
				Atk_AniIndex = 0;
				Atk_AniTime_0 = 0;

				Atk_Effect[0].renderer.enabled = false;
			}
			break;
			
		// Kamese	
		// Dabura
		// Metal Kriler
		case 88 :
		case 98 :
		case 43 :
			/*
			Effect_0 : (beam)
			Effect_1 : (start point)
			*/
			Atk_Effect[0].renderer.enabled = true;
			Atk_Effect[1].renderer.enabled = true;
			// The unit image and Distace_Point are hidden for the whole beam and shown again at
			// AniIndex 6 or by the reset above.
			Unit_Img.renderer.enabled = false;
			Distace_Point.renderer.enabled = false;		
			
			// Atk_AniTime_0 counts completed steps. A branch runs once when the counter equals
			// AniIndex, then advances it, and the cancel table relies on that count. If AniIndex
			// skips a value, no later step fires.
			if( AniIndex == 0 )
			{
				if( Atk_AniTime_0 == 0 )
				{
					Atk_AniTime_0 = 1;
					Atk_Effect[0].PlayAnim(0);
					// The beam pulls back by (-40, -10) and then (-20, -5), wobbles by 0.2 in y at
					// steps 2–3, and returns by (+30, +7.5) twice.
					Atk_Effect[0].transform.localPosition = new Vector3( Atk_Effect[0].transform.localPosition.x-40.0f , Atk_Effect[0].transform.localPosition.y-10.0f , Atk_Effect[0].transform.localPosition.z );
					Atk_Effect[1].transform.localPosition = new Vector3( Atk_Effect[1].transform.localPosition.x-40.0f , Atk_Effect[1].transform.localPosition.y , Atk_Effect[1].transform.localPosition.z );
					
					// Uses PlayBGM rather than Play, once at step 0.
					SoundEFF_Script.Instance.PlayBGM(25);
				}
			}
			else if( AniIndex == 1 )
			{
				if( Atk_AniTime_0 == 1 )
				{
					Atk_AniTime_0 = 2;
					Atk_Effect[0].PlayAnim(0);
					Atk_Effect[0].transform.localPosition = new Vector3( Atk_Effect[0].transform.localPosition.x-20.0f , Atk_Effect[0].transform.localPosition.y-5.0f , Atk_Effect[0].transform.localPosition.z );
					Atk_Effect[1].transform.localPosition = new Vector3( Atk_Effect[1].transform.localPosition.x-20.0f , Atk_Effect[1].transform.localPosition.y , Atk_Effect[1].transform.localPosition.z );
				}
			}
			else if( AniIndex == 2 )
			{
				if( Atk_AniTime_0 == 2 )
				{
					Atk_AniTime_0 = 3;
					// Clip 0 plays at steps 0–1, clip 1 at steps 2–3 and clip 2 at steps 4–5.
					Atk_Effect[0].PlayAnim(1);
					Atk_Effect[0].transform.localPosition = new Vector3( Atk_Effect[0].transform.localPosition.x , Atk_Effect[0].transform.localPosition.y-0.2f , Atk_Effect[0].transform.localPosition.z );
					Atk_Effect[1].transform.localPosition = new Vector3( Atk_Effect[1].transform.localPosition.x , Atk_Effect[1].transform.localPosition.y , Atk_Effect[1].transform.localPosition.z );
				}
			}
			else if( AniIndex == 3 )
			{
				if( Atk_AniTime_0 == 3 )
				{
					Atk_AniTime_0 = 4;
					Atk_Effect[0].PlayAnim(1);
					Atk_Effect[0].transform.localPosition = new Vector3( Atk_Effect[0].transform.localPosition.x , Atk_Effect[0].transform.localPosition.y+0.2f , Atk_Effect[0].transform.localPosition.z );
					Atk_Effect[1].transform.localPosition = new Vector3( Atk_Effect[1].transform.localPosition.x , Atk_Effect[1].transform.localPosition.y , Atk_Effect[1].transform.localPosition.z );
				}
			}
			else if( AniIndex == 4 )
			{
				if( Atk_AniTime_0 == 4 )
				{
					Atk_AniTime_0 = 5;
					Atk_Effect[0].PlayAnim(2);
					Atk_Effect[0].transform.localPosition = new Vector3( Atk_Effect[0].transform.localPosition.x+30.0f , Atk_Effect[0].transform.localPosition.y+7.5f , Atk_Effect[0].transform.localPosition.z );
					Atk_Effect[1].transform.localPosition = new Vector3( Atk_Effect[1].transform.localPosition.x+30.0f , Atk_Effect[1].transform.localPosition.y , Atk_Effect[1].transform.localPosition.z );
				}
			}
			else if( AniIndex == 5 )
			{
				if( Atk_AniTime_0 == 5 )
				{
					Atk_AniTime_0 = 6;
					Atk_Effect[0].PlayAnim(2);
					Atk_Effect[0].transform.localPosition = new Vector3( Atk_Effect[0].transform.localPosition.x+30.0f , Atk_Effect[0].transform.localPosition.y+7.5f , Atk_Effect[0].transform.localPosition.z );
					Atk_Effect[1].transform.localPosition = new Vector3( Atk_Effect[1].transform.localPosition.x+30.0f , Atk_Effect[1].transform.localPosition.y , Atk_Effect[1].transform.localPosition.z );
				}
			}
			
			if( AniIndex == 6 )
			{
				// All six steps have run by this point and their shifts sum to zero, so resetting
				// the counter leaves both effects where they started.
				Atk_AniCheck = false;
				Atk_AniIndex = 0;
				Atk_AniTime_0 = 0;
				
				Atk_Effect[0].renderer.enabled = false;
				Atk_Effect[1].renderer.enabled = false;
				Unit_Img.renderer.enabled = true;
				Distace_Point.renderer.enabled = true;
			}
			break;
			
			
		// Gogeta
		// Gohan (DBS)
		// Frieza (Revival)
		case 89 :
		case 99 :
		case 58 :
			/*
			Effect_0 : attack
			Effect_1 : attack
			*/
			if( AniIndex == 2 )
			{
				// Opacity is set to 1 on every call at AniIndex 2, but the fade a few lines below
				// overwrites it in the same call.
				Atk_Effect[0].renderer.enabled = true;
				Atk_Effect[1].renderer.enabled = true;
				
				Atk_Effect[0].SetColor( new Color( 1.0f , 1.0f , 1.0f , 1 ) );
				Atk_Effect[1].SetColor( new Color( 1.0f , 1.0f , 1.0f , 1 ) );
			}
			
			// Frames 0–3 have alpha 1, 0.8, 0.6 and 0.4, each lasting 0.15 s, for about 0.6 s in
			// all. The timer starts on the first call whether or not AniIndex has reached 2.
			Atk_Effect[0].PlayAnim(Atk_AniIndex);
			Atk_Effect[1].PlayAnim(Atk_AniIndex);
			
			Atk_Effect[0].SetColor( new Color( 1.0f , 1.0f , 1.0f , 1.0f - Atk_AniIndex*0.2f ) );
			Atk_Effect[1].SetColor( new Color( 1.0f , 1.0f , 1.0f , 1.0f - Atk_AniIndex*0.2f ) );
			
			// Atk_AniTime_1 is set to 1 here and cleared when the next attack starts, so sound 21
			// plays once per attack.
			if( Atk_AniTime_1 == 0 )
			{
				Atk_AniTime_1 = 1;
				SoundEFF_Script.Instance.Play(21);
			}
			
			Atk_AniTime_0 += Time.deltaTime;
			if( Atk_AniTime_0 >= 0.15f )
			{
				Atk_AniTime_0 = 0;
				if( ++Atk_AniIndex >= 4 )
				{
					Atk_AniCheck = false;
					Atk_AniIndex = 0;
					Atk_AniTime_0 = 0;
					
					Atk_Effect[0].renderer.enabled = false;
					Atk_Effect[1].renderer.enabled = false;
				}
			}
			break;
			
		// Toppo
		// Rilldo
		// Culler
		case 70 :
		case 78 :
		case 82 :
			// Shakes the image by 0.2 on every call. Net drift follows the call counts: 6 calls at
			// index 0 then 5 at index 1 leave it 0.2 to the right.
			if( AniIndex == 0 || AniIndex == 2 || AniIndex == 4 )
			{
				Unit_Img.transform.localPosition = new Vector3 ( Unit_Img.transform.localPosition.x+0.2f , Unit_Img.transform.localPosition.y , Unit_Img.transform.localPosition.z );
			}
			else if( AniIndex == 1 || AniIndex == 3 || AniIndex == 5 )
			{
				Unit_Img.transform.localPosition = new Vector3 ( Unit_Img.transform.localPosition.x-0.2f , Unit_Img.transform.localPosition.y , Unit_Img.transform.localPosition.z );
			}
			break;
			
		// Hitt
		// Coola
		// Dodo
		// Cemile
		case 76 :
		case 84 :
		case 90 :
		case 100 :
			/*
			Effect_0 : beam
			*/
			
			Atk_Effect[0].renderer.enabled = true;
			
			// Uses the same 0.1 s 0/1 frame swap as case 10. BGM 22 starts on the first call and
			// the effect ends after 0.5 s.
			Atk_AniTime_0 += Time.deltaTime;
			if( Atk_AniTime_0 >= 0.1f )
			{
				Atk_AniTime_0 = 0;
				Atk_AniIndex = Atk_AniIndex ^ 1;
			}
			
			if( Atk_AniTime_1 == 0 )
			{
				SoundEFF_Script.Instance.PlayBGM(22);
			}
			Atk_Effect[0].PlayAnim(Atk_AniIndex);
			Atk_AniTime_1 += Time.deltaTime;
			if( Atk_AniTime_1 >= 0.5f )
			{
				Atk_AniTime_0 = 0;
				Atk_AniTime_1 = 0;
				
				Atk_AniCheck = false;
				Atk_AniIndex = 0;
				Atk_AniTime_0 = 0;

				Atk_Effect[0].renderer.enabled = false;
			}
			break;
			
		// Nappa (Silver Head)
		// Soni (4th Form)
		// Bergamo
		case 85 :
		case 91 :
		case 101 :
			/*
			Effect_0 : claw effect
			Effect_1 : beam
			Effect_2 : beam ball
			Effect_3 : beam ball
			*/
			
			if( AniIndex == 0 )
			{
				// At AniIndex 0 the claw is placed here on every call and then moved −0.2 below,
				// so it rests at x −49.8474.
				Atk_Effect[0].renderer.enabled = true;
				Atk_Effect[0].transform.localPosition = new Vector3( -49.6474f , 47.07327f , Atk_Effect[0].transform.localPosition.z );
			}
			else if( AniIndex == 4 )
			{
				// These opaque colours are overwritten later in the same call by the fade at the
				// frame-timer block.
				Atk_Effect[1].renderer.enabled = true;
				Atk_Effect[2].renderer.enabled = true;
				Atk_Effect[3].renderer.enabled = true;
				
				Atk_Effect[2].SetColor( new Color( 1 , 1 , 1 , 1 ) );
				Atk_Effect[3].SetColor( new Color( 1 , 1 , 1 , 1 ) );
			}
			
			// Moves at AniIndex 1–3 build up on every call. At 4–7 the claw alternates between two
			// fixed points 2 apart in y, and 11 and 12 are fixed spots.
			if( AniIndex == 0 || AniIndex == 2 )
			{
				Atk_Effect[0].transform.localPosition = new Vector3( Atk_Effect[0].transform.localPosition.x-0.2f , Atk_Effect[0].transform.localPosition.y , Atk_Effect[0].transform.localPosition.z);
			}
			else if( AniIndex == 1 || AniIndex == 3 )
			{
				Atk_Effect[0].transform.localPosition = new Vector3( Atk_Effect[0].transform.localPosition.x+0.2f , Atk_Effect[0].transform.localPosition.y , Atk_Effect[0].transform.localPosition.z);
			}
			else if( AniIndex == 4 || AniIndex == 6 )
			{
				Atk_Effect[0].transform.localPosition = new Vector3( -135.6192f , -49.46506f , Atk_Effect[0].transform.localPosition.z );
			}
			else if( AniIndex == 5 || AniIndex == 7 )
			{
				Atk_Effect[0].transform.localPosition = new Vector3( -135.6192f , -51.46506f , Atk_Effect[0].transform.localPosition.z );
			}
			else if( AniIndex == 11 )
			{
				Atk_Effect[0].transform.localPosition = new Vector3( -116.8937f , -38.07544f , Atk_Effect[0].transform.localPosition.z );
			}
			else if( AniIndex == 12 )
			{
				Atk_Effect[0].transform.localPosition = new Vector3( -88.32307f , -14.7171f , Atk_Effect[0].transform.localPosition.z );
			}
			
			if( AniIndex >= 4 && AniIndex <= 7 )
			{
				// Effect 1 alternates clips 0 and 1 as AniIndex goes from 4 to 7, and it is hidden
				// at 12.
				Atk_Effect[1].PlayAnim(AniIndex%2);
			}
			else if( AniIndex == 12 )
			{
				Atk_Effect[1].renderer.enabled = false;
			}
			
			// Effect 2's visibility gates a four-frame fade of effects 2 and 3 lasting 0.6 s,
			// after which both are hidden and Atk_AniIndex goes back to 0. While AniIndex stays 4
			// they are re-enabled, so the fade can start again.
			if( Atk_Effect[2].renderer.enabled == true )
			{
				Atk_Effect[2].PlayAnim(Atk_AniIndex);
				Atk_Effect[3].PlayAnim(Atk_AniIndex);
				
				Atk_Effect[2].SetColor( new Color( 1.0f , 1.0f , 1.0f , 1.0f - Atk_AniIndex*0.2f ) );
				Atk_Effect[3].SetColor( new Color( 1.0f , 1.0f , 1.0f , 1.0f - Atk_AniIndex*0.2f ) );
				
				Atk_AniTime_0 += Time.deltaTime;
				if( Atk_AniTime_0 >= 0.15f )
				{
					Atk_AniTime_0 = 0;
					if( ++Atk_AniIndex >= 4 )
					{
						Atk_AniIndex = 0;

						Atk_Effect[2].renderer.enabled = false;
						Atk_Effect[3].renderer.enabled = false;
					}
				}
			}
			
			// Atk_AniTime_1 is a one-shot flag here, so BGM 23 starts once at AniIndex 1.
			if( AniIndex == 1 && Atk_AniTime_1 == 0 )
			{
				Atk_AniTime_1 = 1;
				SoundEFF_Script.Instance.PlayBGM(23);
			}
			
			// AniIndex 13 ends the attack and hides all four effects.
			if( AniIndex == 13 )
			{
				Atk_AniTime_0 = 0;
				Atk_AniTime_1 = 0;
					
				Atk_AniCheck = false;
				Atk_AniIndex = 0;
				Atk_AniTime_0 = 0;

				Atk_Effect[0].renderer.enabled = false;
				Atk_Effect[1].renderer.enabled = false;
				Atk_Effect[2].renderer.enabled = false;
				Atk_Effect[3].renderer.enabled = false;
			}
			break;
			
		// Gogeta SSJ4
		// Vegetto
		case 92 :
		case 102 :
			/*
			Effect_0 : asura
			*/
			
			if( AniIndex == 0 )
			{
				// Three effects are shown, but only effect 0 is animated below.
				for( int i = 0 ; i < 3 ; i++ )
				{
					Atk_Effect[i].renderer.enabled = true;
				}
			}
			
			Atk_AniTime_0 += Time.deltaTime;
			if( Atk_AniTime_0 >= 0.1f )
			{
				Atk_AniTime_0 = 0;
				Atk_AniIndex = Atk_AniIndex ^ 1;
			}
			
			Atk_Effect[0].PlayAnim(Atk_AniIndex);
			
			if( Atk_AniTime_1 == 0 )
			{
				Atk_AniTime_1 = 1;
				SoundEFF_Script.Instance.PlayBGM(24);
			}
			
			// AniIndex 9 ends the effect and hides the three sprites shown at index 0.
			if( AniIndex == 9 )
			{
				Atk_AniTime_0 = 0;
				Atk_AniTime_1 = 0;
					
				Atk_AniCheck = false;
				Atk_AniIndex = 0;
				Atk_AniTime_0 = 0;

				for( int i = 0 ; i < 3 ; i++ )
				{
					Atk_Effect[i].renderer.enabled = false;
				}
			}
			break;
		}
	}
}
