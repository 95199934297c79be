/*
 * Applies hits to a unit, sets its status effects, and runs its death sequence.
 * ATK_Damage_Operation changes HP. A base that reaches zero ends play. Any other unit that reaches
 * zero gets Die_Check, which Die_Operation polls each frame. Skill_Damage_Operation routes damage
 * over time through that same method, so the same floor and reduction apply. Die_Operation either
 * plays the death animation in place and pays rewards on its last frame, or flings the unit off
 * screen. Both paths set Destroy_Check to finish.
 */
using UnityEngine;

public partial class Unit_Script : MonoBehaviour {
	
	//유닛 데미지 연산---------------------------------------------------------------------
	public void ATK_Damage_Operation(int DamageResult) {
		//몬스터 사망 체크
		if(MainPlayScript.DieCheckTime != 0) {
			return;
		}
		
		// Any hit that gets through deals at least 1 before reduction, so 0 or -5 becomes 1.
		DamageResult = Mathf.Max(DamageResult, 1);
		
		//방어 스킬
		if(UnitIndex == 0) {
			// For index 0 only, the reduction fraction is grade × AbilityData[5,3] / 100. For
			// example, grade 4 and a value of 5 give n = 0.2, so 50 damage becomes 50 - 10 = 40.
			// The cast truncates, so 1 damage stays 1 at that n.
			float
				n = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[5]
				* GameController.Instance.AbilityData[5, 3] * 0.01f;
			
			DamageResult -= (int)(DamageResult * n);
			SoundEFF_Script.Instance.Vibrate();
		}
		
		//기지 공격
		if(BaseUnitCheck) {
			// A base with index 1001 takes no damage at all.
			if(UnitIndex == 1001) {
				return;
			}
			NowHP -= DamageResult;
			// At zero HP the base is marked for removal, PlayEndCheck(1) runs, and six explosions
			// spawn at fixed offsets from its position.
			if(NowHP <= 0) {
				NowHP = 0;
				Destroy_Check = true;
				
				MainPlayScript.PlayEndCheck(1);
				
				//폭발 이펙트
				MainPlayScript.Effect_Make(1, new Vector3(Unit_Transform.transform.position.x + 5, Unit_Transform.transform.position.y - 2, Unit_Transform.transform.position.z - 1), null);
				MainPlayScript.Effect_Make(1, new Vector3(Unit_Transform.transform.position.x - 25, Unit_Transform.transform.position.y - 30, Unit_Transform.transform.position.z - 1), null);
				MainPlayScript.Effect_Make(1, new Vector3(Unit_Transform.transform.position.x + 14, Unit_Transform.transform.position.y - 70, Unit_Transform.transform.position.z - 170), null);
				MainPlayScript.Effect_Make(1, new Vector3(Unit_Transform.transform.position.x + 10, Unit_Transform.transform.position.y - 39, Unit_Transform.transform.position.z - 170), null);
				MainPlayScript.Effect_Make(1, new Vector3(Unit_Transform.transform.position.x - 15, Unit_Transform.transform.position.y - 55, Unit_Transform.transform.position.z - 170), null);
				MainPlayScript.Effect_Make(1, new Vector3(Unit_Transform.transform.position.x + 28, Unit_Transform.transform.position.y - 20, Unit_Transform.transform.position.z - 170), null);
				SoundEFF_Script.Instance.Play(15);
			}else{
				// A base that survives restarts its hit animation from time 0.
				BaseAniCheck = true;
				BaseAniTime = 0;
				SoundEFF_Script.Instance.Play(16);
			}
			// Returning here keeps bases out of the sound, gauge and effect code below.
			return;
		}
		
		//센베타임 타격 딜레이
		if(SenbeModeCheck) {
			// In Senbe mode each hit sets SenbeMoveStopTime to 3.
			SenbeMoveStopTime = 3;
		}
		NowHP -= DamageResult;
		if(NowHP <= 0) {
			NowHP = 0;
			// A running damage-over-time effect is marked for removal and DotDamage is cleared,
			// which stops Skill_Damage_Operation from ticking on a dead unit.
			Die_Check = true;
			if(DotDamage != 0) {
				MainPlayScript.Effect_OJ[DotDamage_Effect_OJ_Index].Destroy_Check = true;
				DotDamage = 0;
			}
		}
		
		//타격 효과음
		if(UnitIndex == 3 || UnitIndex == 27 || UnitIndex == 51 || UnitIndex == 60 ||
			UnitIndex == 69 || UnitIndex == 71 || UnitIndex == 80 || UnitIndex == 81 ||
			UnitIndex == 86 || UnitIndex == 93) {
			// The explicit index lists are tested before the <= 12 range. Index 3 therefore plays
			// sound 2, not 43.
			SoundEFF_Script.Instance.Play(2);
		}else if(UnitIndex == 58 || UnitIndex == 89 || UnitIndex == 99 || UnitIndex == 76
				|| UnitIndex == 84 || UnitIndex == 90 || UnitIndex == 100 || UnitIndex == 85
				|| UnitIndex == 91 || UnitIndex == 101 || UnitIndex == 92 || UnitIndex == 102) {
			SoundEFF_Script.Instance.Play(26);
		}else if(UnitIndex <= 12) {
			SoundEFF_Script.Instance.Play(43);
		}else{
			SoundEFF_Script.Instance.Play(67);
		}
		
		// The gauge is refreshed after HP changes. Indices up to 12 and Senbe mode get effect 2,
		// all others get effect 3, and 85, 91 and 101 place it at z - 5.
		HP_Gauge_Setting();
		if(UnitIndex <= 12 || SenbeModeCheck) {
			MainPlayScript.Effect_Make(2, new Vector3(Unit_Transform.position.x, Unit_Transform.position.y, Unit_Transform.position.z - 1), Unit_Transform);
		}else if(UnitIndex == 85 || UnitIndex == 91 || UnitIndex == 101) {
			MainPlayScript.Effect_Make(3, new Vector3(Unit_Transform.position.x, Unit_Transform.position.y, Unit_Transform.position.z - 5), Unit_Transform);
		}else{
			MainPlayScript.Effect_Make(3, new Vector3(Unit_Transform.position.x, Unit_Transform.position.y, Unit_Transform.position.z - 1), Unit_Transform);
		}
	}
	
	//스턴 세팅----------------------------------------------------------------
	public void Stun_Setting(float TimeResult) {
		// Units under Arale skill, in Senbe mode, index 0 or bosses are never stunned.
		if(AraleSkillCheck || SenbeModeCheck || UnitIndex == 0 || BossCheck) {
			return;
		}
		// The image is forced visible, so a hidden unit shows while the status runs.
		Unit_Img.renderer.enabled = true;
		
		// The effect and sound spawn only when no stun is running. A repeat stun only resets
		// StunTime to the new value, so it does not add to the time left, and the single effect
		// slot stays in Stun_Effect_OJ_Index.
		if(StunTime == 0) {
			Stun_Effect_OJ_Index = MainPlayScript.Effect_Make(8, new Vector3(Unit_Transform.position.x, HP_Gauge_Img.transform.position.y - 2, Unit_Transform.position.z - 1), Unit_Transform);
			SoundEFF_Script.Instance.Play(66);
		}
		StunTime = TimeResult;
	}
	
	//감전 세팅---------------------------------------------------------------
	public void Shock_Setting(float TimeResult) {
		if(AraleSkillCheck || SenbeModeCheck || UnitIndex == 0 || BossCheck) {
			return;
		}
		
		Unit_Img.renderer.enabled = true;
		
		// Same pattern as the stun: one effect per shock, and later calls only overwrite
		// ShockTime.
		if(ShockTime == 0) {
			Shock_Effect_OJ_Index = MainPlayScript.Effect_Make(6, new Vector3(Unit_Transform.transform.position.x, Unit_Transform.transform.position.y - 10, Unit_Transform.transform.position.z - 1), Unit_Transform);
			SoundEFF_Script.Instance.Play(66);
		}
		ShockTime = TimeResult;
	}
	
	//넉백 세팅-------------------------------------------------------------
	public void KnockBack_Setting(float TimeResult, float DistanceResult) {
		if(AraleSkillCheck || SenbeModeCheck || UnitIndex == 0 || BossCheck) {
			return;
		}
		Unit_Img.renderer.enabled = true;
		
		// Each call overwrites both time and distance and plays the sound, but spawns no effect.
		KnockBackTime = TimeResult;
		KnockBackDistace = DistanceResult;
		SoundEFF_Script.Instance.Play(66);
	}
	
	//보스 넉백
	public void KnockBack_BossSetting(float TimeResult, float DistanceResult) {
		// Differs from KnockBack_Setting only in not excluding index 0.
		if(AraleSkillCheck || SenbeModeCheck || BossCheck) {
			return;
		}
		Unit_Img.renderer.enabled = true;
		
		KnockBackTime = TimeResult;
		KnockBackDistace = DistanceResult;
		SoundEFF_Script.Instance.Play(66);
	}
	
	//도트 데미지 연산
	void Skill_Damage_Operation() {
		if(DotDamage == 0) {
			return;
		}
		
		// Time builds up until it reaches 1 s, then resets to 0 and the remainder is discarded. At
		// 60 fps this gives one tick about every 60 frames.
		DotDamageTime += Time.deltaTime;
		if(DotDamageTime >= 1) {
			DotDamageTime = 0;
			ATK_Damage_Operation(DotDamage);
		}
	}
	
	//은신 연산
	void Hide_Time_Operation() {
		// Hide_Count 0 means not started and 2 means finished. Any other value keeps the image at
		// 30% alpha while Hide_Time counts down, and then it is set to 2 so hiding does not
		// repeat.
		if(Hide_Count == 0 || Hide_Count == 2) {
			return;
		}
		
		Unit_Img.SetColor(new Color(1, 1, 1, 0.3f));
		Hide_Time -= Time.deltaTime;
		if(Hide_Time <= 0) {
			Hide_Time = 0;
			Hide_Count = 2;
			Unit_Img.SetColor(new Color(1, 1, 1, 1));
		}
	}
	
	//사망 체크---------------------------------------------------------------------
	void Die_Operation() {
		if(!Die_Check) {
			return;
		}
		
		// Because AniKind stays Die afterwards, this block runs only on the first death frame. It
		// plays the boss sound outside endless stages and clears BossCharMakeCheck if this index
		// is listed in BossCharIndex.
		if(AniKind != AniState.Die) {
			AniPlay(AniState.Die);
			
			//보스 사망 효과음
			if(!MainPlayScript.Endless_Stage_Check) {
				if(UnitIndex == 97 || UnitIndex == 93 || UnitIndex == 98 || UnitIndex == 94 || UnitIndex == 99
					|| UnitIndex == 100 || UnitIndex == 95 || UnitIndex == 96 || UnitIndex == 101 || UnitIndex == 102) {
					SoundEFF_Script.Instance.Play(19);
				}
			}
			if(MainPlayScript.BossCharMakeCheck == true) {
				for(int i = 0; i < MainPlayScript.BossCharIndex.Length; i++) {
					if(MainPlayScript.BossCharIndex[i] == UnitIndex) {
						MainPlayScript.BossCharMakeCheck = false;
					}
				}
			}
		}
		
		if(UnitIndex == 0) {
			Arale_Aurora_Img.renderer.enabled = false;
		}
		
		if(!ScreenOut_Check) {
			// A death in place starts with JumpMoveUnitPos_Setting on frame 0.
			if(AniIndex == 0) {
				
				JumpMoveUnitPos_Setting();
				
			}else if(AniData[UnitIndex][(int)AniKind].Length - 3 > AniIndex) {
				
				// Before the last three frames the body slides back. Indices up to 12 and Senbe
				// mode move in negative x, and others move in positive x. The speed falls with
				// animation length, and bosses start from 200. For example, a 20-frame animation
				// gives 100 - 60 = 40 units per second.
				if(UnitIndex <= 12 || SenbeModeCheck) {
					Unit_Img.transform.Translate(Time.deltaTime * -(100 - AniData[UnitIndex][(int)AniKind].Length * 3), 0, 0);
				}else if(UnitIndex == 97 || UnitIndex == 93 || UnitIndex == 98 || UnitIndex == 94 || UnitIndex == 99
						|| UnitIndex == 100 || UnitIndex == 95 || UnitIndex == 96 || UnitIndex == 101 || UnitIndex == 102) {
					Unit_Img.transform.Translate(Time.deltaTime * (200 - AniData[UnitIndex][(int)AniKind].Length * 3), 0, 0);
				}else{
					Unit_Img.transform.Translate(Time.deltaTime * (100 - AniData[UnitIndex][(int)AniKind].Length * 3), 0, 0);
				}
				
				HP_Gauge_BG_Img.renderer.enabled = false;
				HP_Gauge_Img.renderer.enabled = false;
				
				// The body and distance marker blink every 0.1 s while sliding.
				Die_AniCount_0 += Time.deltaTime;
				if(Die_AniCount_0 >= 0.1f) {
					Die_AniCount_0 = 0;
					Die_AniCount_1 ^= 1;
					if(Die_AniCount_1 == 0) {
						Unit_Img.renderer.enabled = false;
						Distace_Point.renderer.enabled = false;
					}else{
						Unit_Img.renderer.enabled = true;
						Distace_Point.renderer.enabled = true;
					}
				}
				
				if(!Die_AniEffectCheck) {
					// The burst effect and death sound fire once, at frame Length - 4, guarded by
					// Die_AniEffectCheck.
					if(AniData[UnitIndex][(int)AniKind].Length - 4 == AniIndex) {
						Die_AniEffectCheck = true;
						MainPlayScript.Effect_Make(10, new Vector3(Unit_Transform.transform.position.x, Unit_Transform.transform.position.y + 5, Unit_Transform.transform.position.z), null);
						if(UnitIndex <= 12) {
							SoundEFF_Script.Instance.Play(27);
						}else{
							SoundEFF_Script.Instance.Play(63);
						}
					}
				}
			}else if(AniData[UnitIndex][(int)AniKind].Length - 1 == AniIndex && !Destroy_Check) {
				
				// The last frame shows for several updates, and the unit is only removed on a later
				// one, so Destroy_Check keeps this block to one run. Rewards are paid only for
				// indices above 12.
				if(UnitIndex > 12) {
					//골드 획득
					float
						n = 0;
					// Each chipset slot holding 2 compounds the gold by (ItemData[1,1] +
					// ItemData[1,2] × (grade + Ability_Chipset_Up)) / 100. For example, 10 + 2 × 3
					// = 16% raises 100 gold to 116, and a second such slot applies to 116.
					for(int i = 0; i < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot.Length; i++) {
						if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[i] == 2) {
							n = (GameController.Instance.ItemData[1, 1]
								+ GameController.Instance.ItemData[1, 2] * (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Slot[i] + MainPlayScript.Ability_Chipset_Up))
								* 0.01f;
							SetGold += (int)(SetGold * n);
						}
					}
					// The ability bonus applies last, on the value the chipsets already raised.
					n = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[1] * GameController.Instance.AbilityData[1, 3] * 0.01f;
					SetGold += (int)(SetGold * n);
					
					//엔드리스 보상
					if(MainPlayScript.Endless_Stage_Check) {
						// Endless stages keep a truncated tenth, so 116 gold becomes 11.
						SetGold = (int)(SetGold * 0.1f);
						SetExp = (int)(SetExp * 0.1f);
					}
					
					// A nonzero WM_Mode_Check outside endless stages pays four times the gold and
					// experience.
					if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check == 0 || MainPlayScript.Endless_Stage_Check) {
						MainPlayScript.StageClearGetGold += SetGold;
						MainPlayScript.Arale_LevelUp_Check(SetExp);
					}else{
						MainPlayScript.StageClearGetGold += (SetGold * 4);
						MainPlayScript.Arale_LevelUp_Check(SetExp * 4);
					}
					
					MainPlayScript.RandomClearCheck(MaxHP);
					MainPlayScript.Endless_ClearCheck(MaxHP);
					
					if(!MainPlayScript.Endless_Stage_Check) {
						// A boss death ends a normal stage with PlayEndCheck(2). In endless stages
						// it sets Endless_Wave_BossState to 2.
						if(UnitIndex == 97 || UnitIndex == 93 || UnitIndex == 98 || UnitIndex == 94 || UnitIndex == 99
							|| UnitIndex == 100 || UnitIndex == 95 || UnitIndex == 96 || UnitIndex == 101 || UnitIndex == 102) {
							MainPlayScript.PlayEndCheck(2);
						}
					}else{
						if(UnitIndex == 97 || UnitIndex == 93 || UnitIndex == 98 || UnitIndex == 94 || UnitIndex == 99
							|| UnitIndex == 100 || UnitIndex == 95 || UnitIndex == 96 || UnitIndex == 101 || UnitIndex == 102) {
							MainPlayScript.Endless_Wave_BossState = 2;
						}
					}
				}
				
				// The unit is made visible again because the blinking may have left it hidden.
				// Index 0 or a Senbe mode death ends play with PlayEndCheck(0).
				Unit_Img.renderer.enabled = true;
				Distace_Point.renderer.enabled = true;
				Destroy_Check = true;
				if(UnitIndex == 0 || SenbeModeCheck) {
					MainPlayScript.PlayEndCheck(0);
				}
				
			}
		}else{
			//화면밖으로 나갈 때
			if(ScreenOutSpeed[0] == 0 && ScreenOutSpeed[1] == 0) {
				// The flight speeds are rolled once, while both are 0. The int overload of
				// Random.Range gives 150 to 199.
				ScreenOutSpeed[0] = Random.Range(150, 200);
				ScreenOutSpeed[1] = Random.Range(150, 200);
				SoundEFF_Script.Instance.Play(3);
			}
			
			//달리기 모드
			if(UnitIndex <= 12) {
				// Indices up to 12 fly up and to the left, and others fly up and to the right.
				Unit_Img.transform.Translate(Time.deltaTime * -ScreenOutSpeed[0], Time.deltaTime * ScreenOutSpeed[1], 0);
			}else{
				Unit_Img.transform.Translate(Time.deltaTime * ScreenOutSpeed[0], Time.deltaTime * ScreenOutSpeed[1], 0);
			}
			HP_Gauge_BG_Img.renderer.enabled = false;
			HP_Gauge_Img.renderer.enabled = false;
			
			// AniIndex stays at -1 during the flight. Once local y reaches 250 it jumps to the
			// last frame, which sets Destroy_Check, and index 0 also ends play.
			AniIndex = -1;
			if(Unit_Img.transform.localPosition.y >= 250) {
				AniIndex = AniData[UnitIndex][(int)AniKind].Length - 1;
			}
			if(AniData[UnitIndex][(int)AniKind].Length - 1 == AniIndex) {
				Destroy_Check = true;
				if(UnitIndex == 0) {
					MainPlayScript.PlayEndCheck(0);
				}
			}
		}
	}
}
