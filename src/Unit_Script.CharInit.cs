/*
 * Sets up and runs one battle unit, whether the player's character, an ally, an enemy, a boss, a
 * base or a Senbe-mode unit, all on this one script. CharInit reads the save slot and the
 * GameController tables. UnitIndex picks the branch: 0 for the character, 1–12 for allies, 13–92
 * for enemies, 93–102 for bosses, 1000/1001 for bases and 103–107 for Senbe units. It fills in HP,
 * speed, range, attack, defence and the start position. Update then runs a fixed chain of
 * per-frame operations that share these fields. CharInit must run before Update does real work,
 * because animation indexes AniData by UnitIndex.
 */
using UnityEngine;

public partial class Unit_Script : MonoBehaviour {

// Use this for initialization
void Start () {

}
	
// Update is called once per frame
void Update () {
		// All per-frame work stops while either global flag is set, so the heal, aurora and
		// animation timers do not advance during that time.
		if(GameController.Instance.Main_Operation || MainPlayScript.GamePlayStopCheck)
			return;

		// While Arale_Move_Check is set, unit 0's attack state is cleared at the start of every
		// frame, before the operations below run.
		if(UnitIndex == 0 && MainPlayScript.Arale_Move_Check){
			Atk_Check = false;
			Atk_Operation_Check = false;
			Atk_Index = -1;
		}
		
		// Order matters here. Aurora_Distance_Operation rebuilds Speed, Def_Result and Atk_delay
		// before Move_Operation and Atk_Operation read them in the same frame.
		// Unit_AutoHP_Operation runs first, so it sees the AuroraCheck left by the previous frame.
		Unit_AutoHP_Operation();
		AuroraAni_Operation();
		Aurora_Distance_Operation();
		Atk_Distance_Operation();
		Move_Operation();
		Senbe_Operation();
		CharPlayAni();
		Atk_EffectAni_Operation();
		Atk_Operation();
		Skill_Damage_Operation();
		Hide_Time_Operation();
		Die_Operation();
	}

	public void CharInit(int Char_Index){
		// Any nonzero WM_Mode_Check in the current save slot turns on hard mode.
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check == 0){
			HardModeCheck = false;
		}else{
			HardModeCheck = true;
		}
		// On an endless stage the saved mode is ignored; hard mode starts only once
		// Endless_Wave_TotalCount reaches 100.
		if(MainPlayScript.Endless_Stage_Check){
			HardModeCheck = false;
			if(MainPlayScript.Endless_Wave_TotalCount >= 100){
				HardModeCheck = true;
			}
		}

		// Multiplier for enemy and boss HP, attack and defence. It is set per band of 20 stages:
		// NowStage 0–19 gives 12, 20–39 gives 11, 40–59 gives 8, 60–79 gives 3 and 80–99 gives 2.
		// Stage 100 and above, or normal mode, keep 1. Example: hard stage 45 → 45/20 = 2 → ×8.
		int EnemyUnitHP = 1;
		if(HardModeCheck){
			if(MainPlayScript.NowStage / 20 == 0){
				EnemyUnitHP = 12;
			}else if(MainPlayScript.NowStage / 20 == 1){
				EnemyUnitHP = 11;
			}else if(MainPlayScript.NowStage / 20 == 2){
				EnemyUnitHP = 8;
			}else if(MainPlayScript.NowStage / 20 == 3){
				EnemyUnitHP = 3;
			}else if(MainPlayScript.NowStage / 20 == 4){
				EnemyUnitHP = 2;
			}
		}

		// Four lanes, each a 12-unit Y band; column 0 is the lower bound and column 1 the upper.
		// Data tables pick a row as the lane.
		float[,] Position_Y = new float[,]{{-49,-37},
			{-37,-25},
			{-25,-13},
			{-13,-1}	};

		UnitIndex = Char_Index;
		BossCheck = false;

		// On stages where NowStage % 20 == 4 (4, 24, 44…), the player end line moves to -60 and
		// enemies start at 50. Other non-endless stages keep the earlier values of these fields.
		if(MainPlayScript.Endless_Stage_Check){
			PlayerUnitEndXPos = 235f;
		}else if(MainPlayScript.NowStage % 20 == 4){
			PlayerUnitEndXPos = -60f;
			EnemyStartXPos = 50f;
		}

		if(UnitIndex == 0){
			Speed = GameController.Instance.AraleData[15];
			Atk_Distacne = GameController.Instance.AraleData[3] * 0.8f;
			Atk_delay = GameController.Instance.AraleData[2] * 0.01f;
			// Every chipset slot holding id 5 adds flat speed: ItemData[4,1] + ItemData[4,2] ×
			// (slot grade + Ability_Chipset_Up). Several such slots stack.
			for(int a=0; a<GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot.Length; a++){
				if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[a] == 5){
					Speed += GameController.Instance.ItemData[4,1] + (GameController.Instance.ItemData[4,2] * (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Slot[a] + MainPlayScript.Ability_Chipset_Up));
				}
			}
			// Ability 4 then adds a percentage: grade × AbilityData[4,3] %. The bonus is truncated
			// to int. Example: grade 3 × 5 = 15%, speed 40 → +6 → 46.
			float PerUp0 = (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[4] * GameController.Instance.AbilityData[4,3]) * 0.01f;
			Speed += (int) (Speed * PerUp0);
			
			Arale_HP_ATK_DEF_Setting();
			// Subtracting Distace_Point's local Y offsets the unit so that point, not the origin,
			// is placed at the lane value (-25).
			float MoveSpace_Y = Position_Y[1,1] - Distace_Point.localPosition.y;
			// The first move must come first. The second call reads Distace_Point's world Y after
			// it, so depth is z = -(300 - y). Example: world y -25 → z -325, so depth follows
			// height.
			MovePos(new Vector3(-250f, MoveSpace_Y, 0));
			MovePos(new Vector3(-250f, MoveSpace_Y, -(300-Distace_Point.position.y)));
	
			AraleSkillCheck = false;
			// Ability 17 widens the aurora by 1% and heightens it by 0.7% per point. Example: 20
			// points → scale 1.2 × 1.14. The same values are kept in AuroraScaleX/Y as the base
			// that AuroraAni_Operation pulses from.
			Arale_Aurora_Img.transform.localScale = new Vector3((1f + 1f * ((GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[17] * GameController.Instance.AbilityData[17,3]) * 0.01f)), (1f + 1f * ((GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[17] * GameController.Instance.AbilityData[17,3]) * 0.007f)), 1);
			AuroraScaleX = (1f + 1f * ((GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[17] * GameController.Instance.AbilityData[17,3]) * 0.01f));
			AuroraScaleY = (1f + 1f * ((GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[17] * GameController.Instance.AbilityData[17,3]) * 0.007f));
		}else if(UnitIndex <= 12){
			// Ally stats come from UnitData row UnitIndex-1 and grow linearly: base + per-level ×
			// (level - 1). A level-1 unit gets the base only.
			MaxHP = GameController.Instance.UnitData[UnitIndex-1,4] + (GameController.Instance.UnitData[UnitIndex-1,7] * (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Level[UnitIndex-1]-1));
			Speed = GameController.Instance.UnitData[UnitIndex-1,17];
			Atk_Distacne = GameController.Instance.UnitData[UnitIndex-1,9] * 0.8f;
			Unit_ATK_Init();
			Def_Result = GameController.Instance.UnitData[UnitIndex-1,3] + (GameController.Instance.UnitData[UnitIndex-1,6] * (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Level[UnitIndex-1]-1));
			Atk_delay = GameController.Instance.UnitData[UnitIndex-1,8] * 0.01f;
			SkillCheckResult = GameController.Instance.UnitData[UnitIndex-1,19];

			// UnitData column 24 selects the lane row; Y is a random value inside that lane's
			// band.
			float Point_Y = Random.Range(Position_Y[GameController.Instance.UnitData[UnitIndex-1,24],0], Position_Y[GameController.Instance.UnitData[UnitIndex-1,24],1]) - Distace_Point.localPosition.y;
			MovePos(new Vector3(-320, Point_Y, 0));
			MovePos(new Vector3(-320, Point_Y, -(300-Distace_Point.position.y)));

			// Allies start from an unscaled aurora base.
			AuroraScaleX = 1;
			AuroraScaleY = 1;
		}else if(UnitIndex <= 92){
			// Enemies use EnemyData row UnitIndex-13. HP, attack and defence take the difficulty
			// multiplier; gold and exp do not.
			MaxHP = GameController.Instance.EnemyData[UnitIndex-13,2] * EnemyUnitHP;
			Speed = GameController.Instance.EnemyData[UnitIndex-13,12];
			Atk_Distacne = GameController.Instance.EnemyData[UnitIndex-13,4] * 0.8f;
			Atk_Result = GameController.Instance.EnemyData[UnitIndex-13,0] * EnemyUnitHP;
			Def_Result = GameController.Instance.EnemyData[UnitIndex-13,1] * EnemyUnitHP;
			Atk_delay = GameController.Instance.EnemyData[UnitIndex-13,3] * 0.01f;
			SetGold = GameController.Instance.EnemyData[UnitIndex-13,13];
			SetExp = GameController.Instance.EnemyData[UnitIndex-13,14];

			float Point_Y = 0;

			// A lane value of 3 takes the free-placement path below rather than lane row 3.
			if(GameController.Instance.EnemyData[UnitIndex-13,15] != 3){
				Point_Y = Random.Range(Position_Y[GameController.Instance.EnemyData[UnitIndex-13,15],0], Position_Y[GameController.Instance.EnemyData[UnitIndex-13,15],1]) - Distace_Point.localPosition.y;
				MovePos(new Vector3(EnemyStartXPos, Point_Y, 0));
				MovePos(new Vector3(EnemyStartXPos, Point_Y, -(300-Distace_Point.position.y)));
			}else{
				// Random.Range with ints excludes the top value, so Sp0 is 0–8 for units 85 and 91
				// and 0–12 for the rest. Y is -8 + Sp0 less the offset, and z is set directly to
				// -8 + 5 × Sp0. Example: Sp0 4 → z 12.
				if(UnitIndex == 85 || UnitIndex == 91){
					int Sp0 = Random.Range(0, 9);
					
					Point_Y = (-8 + Sp0) - Distace_Point.localPosition.y;
					
					MovePos(new Vector3(EnemyStartXPos, Point_Y, 0));
					MovePos(new Vector3(EnemyStartXPos, Point_Y, (-8 + (Sp0 * 5))));
				}else{
					int Sp0 = Random.Range(0, 13);
					
					Point_Y = (-8 + Sp0) - Distace_Point.localPosition.y;
					
					MovePos(new Vector3(EnemyStartXPos, Point_Y, 0));
					MovePos(new Vector3(EnemyStartXPos, Point_Y, (-8 + (Sp0 * 5))));
				}
			}
		}else if(UnitIndex == 93){
			// Bosses use EnemyBossData rows that do not follow index order: 93→1, 94→3, 95→6,
			// 96→7, 97→0, 98→2, 99→4, 100→5, 101→8, 102→9. Most stand 2 above lane 1's top.
			MaxHP = GameController.Instance.EnemyBossData[1,2] * EnemyUnitHP;
			Speed = GameController.Instance.EnemyBossData[1,12];
			Atk_Distacne = GameController.Instance.EnemyBossData[1,4] * 0.8f;
			Atk_Result = GameController.Instance.EnemyBossData[1,0] * EnemyUnitHP;
			Def_Result = GameController.Instance.EnemyBossData[1,1] * EnemyUnitHP;
			Atk_delay = GameController.Instance.EnemyBossData[1,3] * 0.01f;
			SetGold = GameController.Instance.EnemyBossData[1,13];
			SetExp = GameController.Instance.EnemyBossData[1,14];
			BossCheck = true;
			float Point_Y = Position_Y[1,1] - Distace_Point.localPosition.y + 2;
			MovePos(new Vector3(EnemyStartXPos, Point_Y, 0));
			MovePos(new Vector3(EnemyStartXPos, Point_Y, -(300-Distace_Point.position.y)));
		}else if(UnitIndex == 94){
			MaxHP = GameController.Instance.EnemyBossData[3,2] * EnemyUnitHP;
			Speed = GameController.Instance.EnemyBossData[3,12];
			Atk_Distacne = GameController.Instance.EnemyBossData[3,4] * 0.8f;
			Atk_Result = GameController.Instance.EnemyBossData[3,0] * EnemyUnitHP;
			Def_Result = GameController.Instance.EnemyBossData[3,1] * EnemyUnitHP;
			Atk_delay = GameController.Instance.EnemyBossData[3,3] * 0.01f;
			SetGold = GameController.Instance.EnemyBossData[3,13];
			SetExp = GameController.Instance.EnemyBossData[3,14];
			BossCheck = true;
			float Point_Y = Position_Y[1,1] - Distace_Point.localPosition.y + 2;
			MovePos(new Vector3(EnemyStartXPos, Point_Y, 0));
			MovePos(new Vector3(EnemyStartXPos, Point_Y, -(300-Distace_Point.position.y)));
		}else if(UnitIndex == 95){
			MaxHP = GameController.Instance.EnemyBossData[6,2] * EnemyUnitHP;
			Speed = GameController.Instance.EnemyBossData[6,12];
			Atk_Distacne = GameController.Instance.EnemyBossData[6,4] * 0.8f;
			Atk_Result = GameController.Instance.EnemyBossData[6,0] * EnemyUnitHP;
			Def_Result = GameController.Instance.EnemyBossData[6,1] * EnemyUnitHP;
			Atk_delay = GameController.Instance.EnemyBossData[6,3] * 0.01f;
			SetGold = GameController.Instance.EnemyBossData[6,13];
			SetExp = GameController.Instance.EnemyBossData[6,14];
			BossCheck = true;
			float Point_Y = Position_Y[1,1] - Distace_Point.localPosition.y + 2;
			MovePos(new Vector3(EnemyStartXPos, Point_Y, 0));
			MovePos(new Vector3(EnemyStartXPos, Point_Y, -(300-Distace_Point.position.y)));
		}else if(UnitIndex == 96){
			MaxHP = GameController.Instance.EnemyBossData[7,2] * EnemyUnitHP;
			Speed = GameController.Instance.EnemyBossData[7,12];
			Atk_Distacne = GameController.Instance.EnemyBossData[7,4] * 0.8f;
			Atk_Result = GameController.Instance.EnemyBossData[7,0] * EnemyUnitHP;
			Def_Result = GameController.Instance.EnemyBossData[7,1] * EnemyUnitHP;
			Atk_delay = GameController.Instance.EnemyBossData[7,3] * 0.01f;
			SetGold = GameController.Instance.EnemyBossData[7,13];
			SetExp = GameController.Instance.EnemyBossData[7,14];
			BossCheck = true;
			float Point_Y = Position_Y[1,1] - Distace_Point.localPosition.y + 2;
			MovePos(new Vector3(EnemyStartXPos, Point_Y, 0));
			MovePos(new Vector3(EnemyStartXPos, Point_Y, -(300-Distace_Point.position.y)));
		}else if(UnitIndex == 97){
			MaxHP = GameController.Instance.EnemyBossData[0,2] * EnemyUnitHP;
			Speed = GameController.Instance.EnemyBossData[0,12];
			Atk_Distacne = GameController.Instance.EnemyBossData[0,4] * 0.8f;
			Atk_Result = GameController.Instance.EnemyBossData[0,0] * EnemyUnitHP;
			Def_Result = GameController.Instance.EnemyBossData[0,1] * EnemyUnitHP;
			Atk_delay = GameController.Instance.EnemyBossData[0,3] * 0.01f;
			SetGold = GameController.Instance.EnemyBossData[0,13];
			SetExp = GameController.Instance.EnemyBossData[0,14];
			BossCheck = true;
			float Point_Y = Position_Y[1,1] - Distace_Point.localPosition.y + 2;
			MovePos(new Vector3(EnemyStartXPos, Point_Y, 0));
			MovePos(new Vector3(EnemyStartXPos, Point_Y, -(300-Distace_Point.position.y)));
		}else if(UnitIndex == 98){
			MaxHP = GameController.Instance.EnemyBossData[2,2] * EnemyUnitHP;
			Speed = GameController.Instance.EnemyBossData[2,12];
			Atk_Distacne = GameController.Instance.EnemyBossData[2,4] * 0.8f;
			Atk_Result = GameController.Instance.EnemyBossData[2,0] * EnemyUnitHP;
			Def_Result = GameController.Instance.EnemyBossData[2,1] * EnemyUnitHP;
			Atk_delay = GameController.Instance.EnemyBossData[2,3] * 0.01f;
			SetGold = GameController.Instance.EnemyBossData[2,13];
			SetExp = GameController.Instance.EnemyBossData[2,14];
			BossCheck = true;
			float Point_Y = Position_Y[1,1] - Distace_Point.localPosition.y + 2;
			MovePos(new Vector3(EnemyStartXPos, Point_Y, 0));
			MovePos(new Vector3(EnemyStartXPos, Point_Y, -(300-Distace_Point.position.y)));
		}else if(UnitIndex == 99){
			MaxHP = GameController.Instance.EnemyBossData[4,2] * EnemyUnitHP;
			Speed = GameController.Instance.EnemyBossData[4,12];
			Atk_Distacne = GameController.Instance.EnemyBossData[4,4] * 0.8f;
			Atk_Result = GameController.Instance.EnemyBossData[4,0] * EnemyUnitHP;
			Def_Result = GameController.Instance.EnemyBossData[4,1] * EnemyUnitHP;
			Atk_delay = GameController.Instance.EnemyBossData[4,3] * 0.01f;
			SetGold = GameController.Instance.EnemyBossData[4,13];
			SetExp = GameController.Instance.EnemyBossData[4,14];
			BossCheck = true;
			float Point_Y = Position_Y[1,1] - Distace_Point.localPosition.y + 2;
			MovePos(new Vector3(EnemyStartXPos, Point_Y, 0));
			MovePos(new Vector3(EnemyStartXPos, Point_Y, -(300-Distace_Point.position.y)));
		}else if(UnitIndex == 100){
			MaxHP = GameController.Instance.EnemyBossData[5,2] * EnemyUnitHP;
			Speed = GameController.Instance.EnemyBossData[5,12];
			Atk_Distacne = GameController.Instance.EnemyBossData[5,4] * 0.8f;
			Atk_Result = GameController.Instance.EnemyBossData[5,0] * EnemyUnitHP;
			Def_Result = GameController.Instance.EnemyBossData[5,1] * EnemyUnitHP;
			Atk_delay = GameController.Instance.EnemyBossData[5,3] * 0.01f;
			SetGold = GameController.Instance.EnemyBossData[5,13];
			SetExp = GameController.Instance.EnemyBossData[5,14];
			BossCheck = true;
			// This boss sits 4 above lane 1's top instead of 2.
			float Point_Y = Position_Y[1,1] - Distace_Point.localPosition.y + 4;
			MovePos(new Vector3(EnemyStartXPos, Point_Y, 0));
			MovePos(new Vector3(EnemyStartXPos, Point_Y, -(300-Distace_Point.position.y)));
		}else if(UnitIndex == 101){
			MaxHP = GameController.Instance.EnemyBossData[8,2] * EnemyUnitHP;
			Speed = GameController.Instance.EnemyBossData[8,12];
			Atk_Distacne = GameController.Instance.EnemyBossData[8,4] * 0.8f;
			Atk_Result = GameController.Instance.EnemyBossData[8,0] * EnemyUnitHP;
			Def_Result = GameController.Instance.EnemyBossData[8,1] * EnemyUnitHP;
			Atk_delay = GameController.Instance.EnemyBossData[8,3] * 0.01f;
			SetGold = GameController.Instance.EnemyBossData[8,13];
			SetExp = GameController.Instance.EnemyBossData[8,14];
			BossCheck = true;
			int Sp0 = Random.Range(0, 9);
			Sp0 = 0;
			// Sp0 is 0 at this point, so this boss always lands at Y -8 less the offset, with z
			// -8.
			float Point_Y = (-8 + Sp0) - Distace_Point.localPosition.y;
			MovePos(new Vector3(EnemyStartXPos, Point_Y, 0));
			MovePos(new Vector3(EnemyStartXPos, Point_Y, (-8 + (Sp0 * 5))));
		}else if(UnitIndex == 102){
			MaxHP = GameController.Instance.EnemyBossData[9,2] * EnemyUnitHP;
			Speed = GameController.Instance.EnemyBossData[9,12];
			Atk_Distacne = GameController.Instance.EnemyBossData[9,4] * 0.8f;
			Atk_Result = GameController.Instance.EnemyBossData[9,0] * EnemyUnitHP;
			Def_Result = GameController.Instance.EnemyBossData[9,1] * EnemyUnitHP;
			Atk_delay = GameController.Instance.EnemyBossData[9,3] * 0.01f;
			SetGold = GameController.Instance.EnemyBossData[9,13];
			SetExp = GameController.Instance.EnemyBossData[9,14];
			BossCheck = true;
			float Point_Y = Position_Y[1,1] - Distace_Point.localPosition.y + 2;
			MovePos(new Vector3(EnemyStartXPos, Point_Y, 0));
			MovePos(new Vector3(EnemyStartXPos, Point_Y, -(300-Distace_Point.position.y)));
		}else if(UnitIndex == 1000){
			// Base 1000 has HP from StageData column 3 for the current stage, times the
			// multiplier, and no movement or attack. BaseUnitCheck sends its animation to the base
			// branch of CharPlayAni and keeps its HP gauge hidden.
			MaxHP = GameController.Instance.StageData[MainPlayScript.NowStage,3] * EnemyUnitHP;
			Speed = 0;
			Atk_Distacne = 0;
			Atk_Result = 0;
			Def_Result = 0;
			Atk_delay = 0;
			SkillCheckResult = 0;
			Atk_Effect[0].renderer.enabled = true;
			
			BaseUnitCheck = true;
			BaseUnitDieCheck = false;
			BaseAniCheck = false;
			BaseAniTime = 0;
			BaseAniCount_0 = 0;
			BaseAniCount_1 = 0;
			
			MovePos(new Vector3(277.739f, 26, -2));
		}else if(UnitIndex == 1001){
			// Base 1001 gets a fixed large HP and starts with BaseUnitDieCheck true, unlike base
			// 1000. It is placed 8 lower.
			MaxHP = 9999999;
			Speed = 0;
			Atk_Distacne = 0;
			Atk_Result = 0;
			Def_Result = 0;
			Atk_delay = 0;
			SkillCheckResult = 0;
			Atk_Effect[0].renderer.enabled = true;
			
			BaseUnitCheck = true;			
			BaseUnitDieCheck = true;
			BaseAniCheck = false;
			BaseAniTime = 0;
			BaseAniCount_0 = 0;
			BaseAniCount_1 = 0;
			
			MovePos(new Vector3(277.739f, 18, -2));			
		}else if(UnitIndex == 103 || UnitIndex == 104 || UnitIndex == 105 || UnitIndex == 106 || UnitIndex == 107){
			// Senbe units scale StageData HP with their own hard-mode table: ×18, ×15, ×8, ×2,
			// ×1.5 by band. Example: hard stage 25 with 1000 → 15000. At hard stage 100 or above
			// no branch runs, so MaxHP keeps its value from before this call.
			if(HardModeCheck){
				if(MainPlayScript.NowStage / 20 == 0){
					MaxHP = GameController.Instance.StageData[MainPlayScript.NowStage,3] * 18;
				}else if(MainPlayScript.NowStage / 20 == 1){
					MaxHP = GameController.Instance.StageData[MainPlayScript.NowStage,3] * 15;
				}else if(MainPlayScript.NowStage / 20 == 2){
					MaxHP = GameController.Instance.StageData[MainPlayScript.NowStage,3] * 8;
				}else if(MainPlayScript.NowStage / 20 == 3){
					MaxHP = GameController.Instance.StageData[MainPlayScript.NowStage,3] * 2;
				}else if(MainPlayScript.NowStage / 20 == 4){
					MaxHP = (int) (GameController.Instance.StageData[MainPlayScript.NowStage,3] * 1.5f);
				}
			}else{
				MaxHP = GameController.Instance.StageData[MainPlayScript.NowStage,3];
			}

			Speed = GameController.Instance.SenbeUnitSpeed;
			Atk_Distacne = 0;
			Atk_Result = 0;
			Def_Result = 0;
			Atk_delay = 0;
			SkillCheckResult = 0;
			
			// Senbe units start at X -370 on the top of lane 2 (-13), with their stop timer and
			// end-line flag cleared.
			SenbeModeCheck = true;
			SenbeMoveStopTime = 0;
			SenbeEndLineCheck = false;
			
			float Point_Y = Position_Y[2,1] - Distace_Point.localPosition.y;
			MovePos(new Vector3(-370, Point_Y, 0));
			MovePos(new Vector3(-370, Point_Y, -(300-Distace_Point.position.y)));
		}

		// The listed indices, spread over allies, enemies, bosses and Senbe units, are flagged as
		// jump movers.
		if(UnitIndex == 10 || UnitIndex == 11 || UnitIndex == 21 || UnitIndex == 26 || UnitIndex == 38 || UnitIndex == 44 || UnitIndex == 49 
			|| UnitIndex == 50 || UnitIndex == 56 || UnitIndex == 61 || UnitIndex == 72 || UnitIndex == 25 || UnitIndex == 46 || UnitIndex == 30
			|| UnitIndex == 39 || UnitIndex == 59 || UnitIndex == 43 || UnitIndex == 88 || UnitIndex == 45 || UnitIndex == 47 || UnitIndex == 48
			|| UnitIndex == 53 || UnitIndex == 54 || UnitIndex == 55 || UnitIndex == 63 || UnitIndex == 64 || UnitIndex == 65 || UnitIndex == 68
			|| UnitIndex == 73 || UnitIndex == 79 || UnitIndex == 92 || UnitIndex == 98 || UnitIndex == 102 || UnitIndex == 104 || UnitIndex == 107){
			JumpMoveUnitCheck = true;
			// The starting world heights of the image and of Distace_Point are stored in JumpMove.
			// Units 10 and 11 also store their aurora image height.
			JumpMove[0] = Unit_Img.transform.position.y;
			JumpMove[1] = Distace_Point.position.y;
			if(UnitIndex == 10 || UnitIndex == 11){
				JumpMove[2] = Arale_Aurora_Img.transform.position.y;
			}
		}
		// Gauges start hidden; the first HP_Gauge_Setting call shows them for non-base units.
		HP_Gauge_BG_Img.renderer.enabled=false;
		HP_Gauge_Img.renderer.enabled=false;
		NowHP = MaxHP;
		// Gauge width is the HP ratio times 25, so a full bar is 25 wide and 2 high.
		HP_Gauge_Img.SetSize(NowHP * (25)/MaxHP, 2);
		// Bases skip AniPlay because their frames are driven by the base branch of CharPlayAni.
		if(!BaseUnitCheck){
			AniPlay(AniState.Stand);
		}

		// Attack range gets ±1.5 of random spread, so units with the same table range differ
		// slightly. Zero ranges (bases, Senbe units) stay zero.
		if(Atk_Distacne != 0){
			Atk_Distacne += Random.Range(-1.5f,1.5f);
		}
		// Attack state and every status flag listed are cleared so none carries over from before
		// this call.
		Atk_Check=false;
		Atk_Operation_Check = false;
		Atk_Index = -1;
		Die_Check = false;
		Wait_Check=false;
		Destroy_Check = false;
		Unit_5_KnockBackCheck = false;
		Unit_6_StunCheck = false;
		Unit_8_KnockBackCheck = false;
		Unit_9_KnockBackCheck = false;
		Unit_10_ShockCheck = false;
		Unit_11_StunCheck = false;
		Unit_12_StunCheck = false;
	}

	void Arale_HP_ATK_DEF_Setting(){
			// The character's HP, attack and defence come from AraleData: base + per-level ×
			// (Char_Level - 1).
			MaxHP = GameController.Instance.AraleData[6] + (GameController.Instance.AraleData[7] * (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Level-1));
			Atk_Result = GameController.Instance.AraleData[0] + (GameController.Instance.AraleData[1] * (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Level-1));
			Def_Result = GameController.Instance.AraleData[4] + (GameController.Instance.AraleData[5] * (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Level-1));
				
			// Each chipset slot with id 3 adds flat HP. This runs before the percentage bonus, so
			// that bonus also applies to the chipset HP.
			for(int a=0; a<GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot.Length; a++){
				if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[a] == 3){
					MaxHP += GameController.Instance.ItemData[2,1] + (GameController.Instance.ItemData[2,2] * (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Slot[a] + MainPlayScript.Ability_Chipset_Up));
				}
			}
		
			// Ability 2 raises HP and ability 20 raises attack by grade × AbilityData %,
			// truncated. Example: HP 500 at 10% → 550. Defence gets no bonus here.
			float PerUp0 = (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[2] * GameController.Instance.AbilityData[2,3]) * 0.01f;
			MaxHP += (int) (MaxHP * (PerUp0));

			PerUp0 = (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[20] * GameController.Instance.AbilityData[20,3]) * 0.01f;
			Atk_Result += (int) (Atk_Result * (PerUp0));
	}

	/// <summary>
	/// On level-up, stats are recomputed and HP is refilled to the new maximum, then the gauge is
	/// redrawn.
	/// </summary>
	public void Arale_LevelUp_Setting(){
		Arale_HP_ATK_DEF_Setting();
		NowHP = MaxHP;
		HP_Gauge_Img.SetSize(NowHP * (25)/MaxHP, 2);
	}

	void Unit_ATK_Init(){
		// Only allies 1–12 have UnitData rows; every other index returns without change.
		if(UnitIndex <= 0 || UnitIndex >= 13){
			return;
		}
		Atk_Result = GameController.Instance.UnitData[UnitIndex-1,2] + (GameController.Instance.UnitData[UnitIndex-1,5] * (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Level[UnitIndex-1]-1));
	}

	public void MovePos(Vector3 Pos){
		// Sets the local position only; callers compute world-dependent depth with a second call.
		Unit_Transform.localPosition = Pos;
	}

	public void HP_Gauge_Setting(){
		// The renderers are turned on only once, and never for bases; the bar is resized on every
		// call.
		if(!HP_Gauge_BG_Img.renderer.enabled && !BaseUnitCheck){
			HP_Gauge_BG_Img.renderer.enabled=true;
			HP_Gauge_Img.renderer.enabled=true;
		}
		HP_Gauge_Img.SetSize(NowHP * (25)/MaxHP, 2);
	}

	public void AniPlay(AniState _AniState){
		// Switching state restarts the frame timer and index, then shows frame 0. AniData is
		// indexed [unit][state][frame] and holds ids passed to PlayAnim.
		AniKind = _AniState;
		AniTime = 0;
		AniIndex = 0;
		Unit_Img.PlayAnim(AniData[UnitIndex][(int)AniKind][AniIndex]);
	}

	void CharPlayAni(){
		// Only base 1000 animates, and only while BaseAniCheck is set. Over 0.5 s it jitters ±0.5
		// on alternating 0.08 s steps and shows frame 1 for the first 0.2 s, then frame 0.
		// Afterwards it clears BaseAniCheck and rests at its home position. Base 1001 does nothing
		// here.
		if(BaseUnitCheck){
			if(BaseAniCheck){
				if(UnitIndex == 1000){
					if(BaseAniCount_0 == 0){
						MovePos(new Vector3(277.739f + Random.Range(-0.5f,0.5f), 26 + Random.Range(-0.5f,0.5f), -2));
					}else{
						MovePos(new Vector3(277.739f, 26, -2));
					}
					BaseAniCount_1 += Time.deltaTime;
					if(BaseAniCount_1 >= 0.08f){
						BaseAniCount_1 = 0;
						BaseAniCount_0 ^= 1;
					}

					if(BaseAniTime <= 0.2f){
						Unit_Img.PlayAnim(1);
						Atk_Effect[0].PlayAnim(1);
					}else{
						Unit_Img.PlayAnim(0);
						Atk_Effect[0].PlayAnim(0);
					}
					BaseAniTime += Time.deltaTime;
					if(BaseAniTime >= 0.5f){
						BaseAniTime = 0;
						BaseAniCheck = false;
					}
				}
			}
		}else{
			// Non-base units advance one frame every 0.1 s and wrap to frame 0, so every state
			// loops.
			AniTime += Time.deltaTime;
			if(AniTime >= 0.1f){
				AniTime = 0;
				if((++AniIndex) >= AniData[UnitIndex][(int)AniKind].Length){
					AniIndex = 0;
				}
				
				Unit_Img.PlayAnim(AniData[UnitIndex][(int)AniKind][AniIndex]);
			}
		}
	}

	void Unit_AutoHP_Operation(){
		// Every unit below 13 heals PlayerUnit[0], not itself, each on its own 3-second timer.
		// Healing stops while that unit is missing or dead.
		if(UnitIndex >= 13 || MainPlayScript.PlayerUnit[0] == null || MainPlayScript.PlayerUnit[0].Die_Check){
			return;
		}

		AutoHP_Time += Time.deltaTime;
		if(AutoHP_Time >= 3){
			AutoHP_Time = 0;
			int SpHP = 30;
			// Unit 0 gives 30, plus chipset id 4 flat amounts, plus ability 3.
			if(UnitIndex == 0){
				for(int a=0; a<GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot.Length; a++){
					if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[a] == 4){
						SpHP += GameController.Instance.ItemData[3,1] + (GameController.Instance.ItemData[3,2] * (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Slot[a] + MainPlayScript.Ability_Chipset_Up));
					}
				}

				SpHP += GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[3] * GameController.Instance.AbilityData[3,3];
			}else if(AuroraCheck){
				SpHP = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[18] * GameController.Instance.AbilityData[18,3];
			}else{
				SpHP = 0;
			}

			MainPlayScript.PlayerUnit[0].NowHP += SpHP;
			// The heal is capped at the target's MaxHP before the gauge is redrawn.
			if(MainPlayScript.PlayerUnit[0].NowHP >= MainPlayScript.PlayerUnit[0].MaxHP){
				MainPlayScript.PlayerUnit[0].NowHP = MainPlayScript.PlayerUnit[0].MaxHP;
			}
			MainPlayScript.PlayerUnit[0].HP_Gauge_Setting();
		}
	}

	void AuroraAni_Operation(){
		// Runs only for units below 13 whose aurora image exists and is currently visible.
		if(UnitIndex >= 13 || Arale_Aurora_Img == null || !Arale_Aurora_Img.renderer.enabled){
			return;
		}

		// AuroraAniTime loops over one second. Each cycle the aurora grows up to 0.2 past its base
		// scale while alpha falls from 1 to 0.5, then snaps back.
		AuroraAniTime += Time.deltaTime;
		if(AuroraAniTime >= 1f){
			AuroraAniTime = 0;
		}
		Arale_Aurora_Img.transform.localScale = new Vector3( (AuroraScaleX + (AuroraAniTime * 0.2f)), (AuroraScaleY + (AuroraAniTime * 0.2f)), 1);
		Arale_Aurora_Img.SetColor(new Color(1, 1, 1, (1f - (AuroraAniTime * 0.5f))));
	}

	void Aurora_Distance_Operation(){
		// Cleared first, so unit 0, enemies and bases end every frame with AuroraCheck false.
		AuroraCheck = false;
		if(UnitIndex <= 0 || UnitIndex >= 13 || MainPlayScript.PlayerUnit[0] == null){
			return;
		}

		float Char_0_Xpos = Distace_Point.position.x;
		float Char_1_Xpos = MainPlayScript.PlayerUnit[0].Distace_Point.position.x;
		// Both points have y 0, so this is just the horizontal gap. The threshold is 40 ×
		// Arale_Aurora / 60. Example: Arale_Aurora 90 → within 60.
		float Distance0 = Vector2.Distance(new Vector2(Char_0_Xpos, 0), new Vector2(Char_1_Xpos, 0));

		if(Distance0 <= (40 * (MainPlayScript.Arale_Aurora / 60f))){
			AuroraCheck = true;
		}

		// Speed, defence, delay and skill chance are reset to table values every frame before
		// buffing, so the percentages never compound across frames. Atk_Result is not touched
		// here.
		Speed = GameController.Instance.UnitData[UnitIndex-1,17];
		Def_Result = GameController.Instance.UnitData[UnitIndex-1,3] + (GameController.Instance.UnitData[UnitIndex-1,6] * (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Level[UnitIndex-1]-1));
		Atk_delay = GameController.Instance.UnitData[UnitIndex-1,8] * 0.01f;
		SkillCheckResult = GameController.Instance.UnitData[UnitIndex-1,19];
		Arale_Aurora_Img.renderer.enabled = false;
		if(AuroraCheck){
			// In range, abilities 12, 14 and 16 raise speed, defence and skill chance by their %,
			// and ability 15 cuts attack delay. Example: delay 1.0 with 20% → 0.8. The ally's
			// aurora is shown only while this holds.
			Speed = (int) (Speed +((Speed) * (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[12] * GameController.Instance.AbilityData[12,3]) * 0.01f));
			Def_Result = (int) (Def_Result +((Def_Result) * (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[14] * GameController.Instance.AbilityData[14,3]) * 0.01f));
			Atk_delay = Atk_delay -(Atk_delay * (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[15] * GameController.Instance.AbilityData[15,3]) * 0.01f);
			SkillCheckResult = SkillCheckResult +(SkillCheckResult * (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[16] * GameController.Instance.AbilityData[16,3]) * 0.01f);
			Arale_Aurora_Img.renderer.enabled = true;
		}
	}
}
