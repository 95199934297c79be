/*
 * Runs the end-of-stage logic and the per-frame mode logic for the play scene. Once DieCheckTime
 * runs out, a loss pays gold and, in endless runs, may enter a three-place table. A win is chosen
 * by the stage slot NowStage % 20, and StageClearResult then awards stars, gold, items, unlocks
 * and achievements before saving. The same class keeps the stage and lifetime clocks and runs the
 * slot-4 icon conveyor and HP pool. It also advances endless waves and boss spawns and shows the
 * wave banner. All of these share fields of the partial class and write into
 * GameController.Instance.SaveData[Slot_Index], which FileSave persists.
 */
using UnityEngine;

public partial class Main_Play_Script : MonoBehaviour 
{
	/// <summary>
	/// Counts DieCheckTime down by frame time. The end branch runs only on the frame the timer
	/// crosses zero; the timer is then clamped to 0, so the branch cannot repeat until DieCheckTime
	/// is made positive again. AraleDieCheck picks the loss path; otherwise the clear path is
	/// tried.
	/// </summary>
	void PlayEnd_Operation() 
	{
		if(DieCheckTime > 0)
		{
			DieCheckTime -= Time.deltaTime;
			if(DieCheckTime <= 0)
			{
				DieCheckTime = 0;
				GamePlayStopCheck = true;
				if(AraleDieCheck)
				{
					// A loss still pays whatever StageClearGetGold holds, capped at
					// MainMenuScript.GoldMAX, and the same amount is passed to the gold
					// achievement total.
					GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold += StageClearGetGold;
					if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold >= MainMenuScript.GoldMAX)
						GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold = MainMenuScript.GoldMAX;
					
					MainMenuScript.AchieveGoldSum(StageClearGetGold);
					
					MainPlay_State = State.Stage_Fail;
				
					// A normal stage only opens the fail panel. An endless run is tested against a
					// three-entry table, ranked by more waves first and then by lower total time.
					if(!Endless_Stage_Check)
					{
						Play_Stage_Fail_Panel_Open();
					}else{
						// A run beats an entry when it has more waves, or equal waves and a
						// strictly smaller StageClearTime_Total. The first entry it beats takes
						// the run and lower entries shift down one place. Example: with the table
						// at 30, 20 and 10 waves, a 25-wave run fails the first test and passes
						// the second. The table becomes 30, 25, 20, and the old third entry is
						// dropped.
						if(Endless_Wave_TotalCount > GameController.Instance.SaveData[GameController.Instance.Slot_Index].EndlessWaveCount[0] || 
							(Endless_Wave_TotalCount == GameController.Instance.SaveData[GameController.Instance.Slot_Index].EndlessWaveCount[0] &&
							 StageClearTime_Total < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_Total[0]))
						{
							// Entry 1 must be copied into entry 2 before entry 0 overwrites entry
							// 1, or the old second place would be lost.
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].EndlessWaveCount[2] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].EndlessWaveCount[1];
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_H[2] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_H[1];
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_M[2] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_M[1];
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_S[2] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_S[1];
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_Total[2] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_Total[1];
							
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].EndlessWaveCount[1] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].EndlessWaveCount[0];
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_H[1] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_H[0];
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_M[1] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_M[0];
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_S[1] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_S[0];
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_Total[1] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_Total[0];
							
							
							// The table stores both the H/M/S parts used for display and the raw
							// total used for ranking.
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].EndlessWaveCount[0] = Endless_Wave_TotalCount;
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_H[0] = StageClearTime_H;
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_M[0] = StageClearTime_M;
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_S[0] = StageClearTime_S;
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_Total[0] = StageClearTime_Total;
							
						}else if(Endless_Wave_TotalCount > GameController.Instance.SaveData[GameController.Instance.Slot_Index].EndlessWaveCount[1] || 
							(Endless_Wave_TotalCount == GameController.Instance.SaveData[GameController.Instance.Slot_Index].EndlessWaveCount[1] &&
							 StageClearTime_Total < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_Total[1]))
						{
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].EndlessWaveCount[2] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].EndlessWaveCount[1];
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_H[2] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_H[1];
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_M[2] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_M[1];
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_S[2] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_S[1];
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_Total[2] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_Total[1];
							
							
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].EndlessWaveCount[1] = Endless_Wave_TotalCount;
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_H[1] = StageClearTime_H;
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_M[1] = StageClearTime_M;
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_S[1] = StageClearTime_S;
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_Total[1] = StageClearTime_Total;
						}else if(Endless_Wave_TotalCount > GameController.Instance.SaveData[GameController.Instance.Slot_Index].EndlessWaveCount[2] || 
							(Endless_Wave_TotalCount == GameController.Instance.SaveData[GameController.Instance.Slot_Index].EndlessWaveCount[2] &&
							 StageClearTime_Total < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_Total[2]))
						{
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].EndlessWaveCount[2] = Endless_Wave_TotalCount;
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_H[2] = StageClearTime_H;
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_M[2] = StageClearTime_M;
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_S[2] = StageClearTime_S;
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_Total[2] = StageClearTime_Total;
						}
						
						// The endless result panel opens whether or not the run made the table.
						Play_EndlessClear_Panel_Open();
					}
					// Saves once, after both the gold and any table changes are written.
					GameController.Instance.FileSave();
				}else{
					// The clear path runs only outside endless mode. Slots 4 and 14 clear straight
					// away, slots 9 and 19 need the boss, and every other slot needs BaseDieCheck.
					// If no condition holds, nothing happens and the timer stays at 0.
					if(!Endless_Stage_Check)
					{
					if(NowStage % 20 == 4)
					{
						StageClearResult();
						Play_Stage_Clear_Panel_Open();
						MainPlay_State = State.Stage_Clear;
					}else if(NowStage % 20 == 9 || NowStage % 20 == 19){
						// On a boss slot, a dead boss clears the stage and sets
						// BossClearEvent_Check. If only the base has fallen, play moves to the
						// BossEvent state instead: the BGM stops, sound effect 18 plays and
						// SoundCheck is set to 100.
						if(BossDieCheck)
						{
							BossClearEvent_Check = true;
							StageClearResult();
							Play_Stage_Clear_Panel_Open();
							MainPlay_State = State.Stage_Clear;
						}else if(BaseDieCheck){
							Play_BossOpenEvent_Panel_Open();
							SoundCheck = 100;
							SoundBGM_Script.Instance.Stop();
							MainPlay_State = State.BossEvent;
							SoundEFF_Script.Instance.Play(18);
						}
					}else if(NowStage % 20 == 14){
						StageClearResult();
						Play_Stage_Clear_Panel_Open();
						MainPlay_State = State.Stage_Clear;
					}else if(BaseDieCheck){
						StageClearResult();
						Play_Stage_Clear_Panel_Open();
						MainPlay_State = State.Stage_Clear;
					}
					
					}
				}
			}
		}
	}
	/// <summary>
	/// Stars start at 1. One is added for ending at 70% HP or more, and up to three for speed
	/// against the target time in StageData[NowStage,20], so the range is 1 to 5. Example: with a
	/// 120 s target, a 55 s clear is within 60 s and earns +3. At 80/100 HP it earns +1 more, for 5
	/// stars.
	/// </summary>
	void StageClearResult()
	{
		StageClearGetStar = 1;
		if(PlayerUnit[Arale].NowHP >= PlayerUnit[Arale].MaxHP * 0.7f)
			StageClearGetStar++;
		if(StageClearTime_Total <= GameController.Instance.StageData[NowStage,20] * 0.5f)
		{
			StageClearGetStar += 3;
		}else if(StageClearTime_Total <= GameController.Instance.StageData[NowStage,20]){
			StageClearGetStar += 2;
		}else if(StageClearTime_Total <= GameController.Instance.StageData[NowStage,20] * 1.2f){
			StageClearGetStar += 1;
		}else{
		}
		
		
		// The first clear in the current mode, group and slot pays the full StageData[NowStage,21]
		// gold, or five times that when WM_Mode_Check is not 0. Later clears pay 10% or 50%,
		// truncated by the int cast: 25 gold at 10% gives 2. The amount is added to
		// StageClearGetGold, so any gold already in it is credited too.
		if(!GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_StageGetGoldCheck[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check,NowStage / 20,NowStage % 20])
		{
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_StageGetGoldCheck[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check,NowStage / 20,NowStage % 20] = true;
			
			if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check == 0)
			{
				StageClearGetGold += GameController.Instance.StageData[NowStage,21];
			}else{
				StageClearGetGold += GameController.Instance.StageData[NowStage,21] * 5;
			}
		}else{
			if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check == 0)
			{
				StageClearGetGold += (int)(GameController.Instance.StageData[NowStage,21] * 0.1f);
			}else{
				StageClearGetGold += (int)(GameController.Instance.StageData[NowStage,21] * 0.5f);
			}
		}
		GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold += StageClearGetGold;
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold >= MainMenuScript.GoldMAX)
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold = MainMenuScript.GoldMAX;
		
		MainMenuScript.AchieveGoldSum(StageClearGetGold);
		
		// Counts empty bag slots (value 0). The chain below gives the number of drop rolls as the
		// smallest of the empty slots, the stars earned and 3. Example: 2 empty slots and 4 stars
		// give 2 rolls.
		int RESULT_ITEM_CHECK = 0;
		int ARALE_CHIPSET_HAVE = 0;
		
		
		for(int a = 0;a < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag.Length;a++)
		{
			if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[a] == 0)
			{
				ARALE_CHIPSET_HAVE ++;
			}
		}
		if(ARALE_CHIPSET_HAVE == 0)
		{
			RESULT_ITEM_CHECK = 0;
		}else if(ARALE_CHIPSET_HAVE == 1)
		{
			RESULT_ITEM_CHECK = 1;
		}else if(ARALE_CHIPSET_HAVE == 2)
		{
			if(StageClearGetStar == 1)
			{
				RESULT_ITEM_CHECK = 1;
			}else{
				RESULT_ITEM_CHECK = 2;
			}
		}else{
			if(StageClearGetStar == 1)
			{
				RESULT_ITEM_CHECK = 1;
			}else if(StageClearGetStar == 2){
				RESULT_ITEM_CHECK = 2;
			}else{
				RESULT_ITEM_CHECK = 3;
			}
		}
		// Roll a reads item, grade and chance from StageData columns 22+3a, 23+3a and 24+3a.
		// Random.Range(0,100) returns 0 to 99 and the test is <=, so a chance of 0 still hits 1
		// time in 100, and 99 or more always hits. A hit sets the result arrays for that roll and
		// fills the first empty bag slot. The grade gets +25 when WM_Mode_Check is 1.
		for(int a = 0;a < RESULT_ITEM_CHECK;a++)
		{
			if(Random.Range(0,100) <= GameController.Instance.StageData[NowStage,24 + a * 3])
			{
				StageClearItemIndex[a] = GameController.Instance.StageData[NowStage,22 + a * 3];
				StageClearItemGrade[a] = GameController.Instance.StageData[NowStage,23 + a * 3];
				if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check == 1)StageClearItemGrade[a] += 25;
				for(int b = 0;b < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag.Length;b++)
				{
					if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[b] == 0)
					{
						GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[b] = StageClearItemIndex[a];
						GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Bag[b] = StageClearItemGrade[a];
						break;
					}
				}
			}
		}
		
		int WorldMap_Index = NowStage / 20;
		int Stage_Index = NowStage % 20;
		
		// Char_Star and the star achievement gain only the improvement over the stored best for
		// this stage, and Char_Star is capped at 99999. The new best must be written last, because
		// the difference is read from the old value.
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_ClearStar[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check,WorldMap_Index,Stage_Index] < StageClearGetStar)
		{
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Star += (StageClearGetStar-GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_ClearStar[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check,WorldMap_Index,Stage_Index]);
			if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Star >= 99999)
				GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Star = 99999;
			
			MainMenuScript.AchieveStarSum(StageClearGetStar-GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_ClearStar[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check,WorldMap_Index,Stage_Index]);
			
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_ClearStar[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check,WorldMap_Index,Stage_Index] = StageClearGetStar;
		}
		
		// Unlocks the next stage in the group. After slot 19, it opens the next group and its
		// first stage while WorldMap_Index is below 4, so groups 0 to 4 exist.
		if(Stage_Index < 19)
		{
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_StageOpen[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check,WorldMap_Index,Stage_Index+1] = true;
		}else{
			if(WorldMap_Index < 4)
			{
				GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Open[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check,WorldMap_Index+1] = true;
				GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_StageOpen[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check,WorldMap_Index+1,0] = true;
			}else{
				 //던전 전부 클리어.
			}
		}
		// LastClearStage holds NowStage + 1 + 100 × WM_Mode_Check and only ever rises. Example:
		// clearing stage 23 when WM_Mode_Check is 1 stores 124 if the stored value is lower.
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].LastClearStage < NowStage + 1 + GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check * 100)
		{
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].LastClearStage = NowStage + 1 + GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check * 100;
		}
		
		MainMenuScript.Police_Unit_Lock_Check();
		
		// On boss slots, only the first empty bag slot is tried. Up to three candidates from
		// EnemyBossData row NowStage / 10 are rolled in turn (item, grade and chance at 15+3b,
		// 16+3b and 17+3b), and the first that passes fills the slot. The drop is also copied into
		// the first result entry whose index and grade are both -1. With no empty slot, nothing
		// drops.
		if(NowStage % 20 == 9 || NowStage % 20 == 19)
		{
			for(int a = 0;a < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag.Length;a++)
			{
				if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[a] == 0)
				{
					for(int b = 0;b < 3;b++)
					{
						if(Random.Range(0,100) <= GameController.Instance.EnemyBossData[NowStage / 10,17+b*3])
						{
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[a] = GameController.Instance.EnemyBossData[NowStage / 10,15+b*3];//보스 아이템파밍.
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Bag[a] = GameController.Instance.EnemyBossData[NowStage / 10,16+b*3];
							if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check == 1)
							{
								GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Bag[a] += 25;
							}
							for(int c = 0;c < StageClearItemIndex.Length;c++)
							{
								if(StageClearItemIndex[c] == -1 && StageClearItemGrade[c] == -1)
								{
									StageClearItemIndex[c] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[a];
									StageClearItemGrade[c] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Bag[a];
									break;
								}
							}
							
							break;
						}
					}
					break;
				}
			}
		}
		
		// When WM_Mode_Check is 0, achievements 0 to 11 are used; otherwise 12 to 23. The first
		// two flags need a clear with 0 hours and under 2 or under 1 minutes. The loop flags stage
		// milestones, since 10+s*10-1 gives 9, 19, up to 99.
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check == 0)
		{
			if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[0] == 0 && 
				StageClearTime_H == 0 && StageClearTime_M < 2)
			{
				GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[0] = 1;
			}
			if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[1] == 0 && 
				StageClearTime_H == 0 && StageClearTime_M < 1)
			{
				GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[1] = 1;
			}
			for(int s = 0;s < 10;s++)
			{
				if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[2+s] == 0 && 
					NowStage == 10+s*10-1)
				{
					GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[2+s] = 1;
				}
			}
		}else{
			if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[12] == 0 && 
				StageClearTime_H == 0 && StageClearTime_M < 2)
			{
				GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[12] = 1;
			}
			if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[13] == 0 && 
				StageClearTime_H == 0 && StageClearTime_M < 1)
			{
				GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[13] = 1;
			}
			for(int s = 0;s < 10;s++)
			{
				if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[14+s] == 0 && 
					NowStage == 10+s*10-1)
				{
					GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[14+s] = 1;
				}
			}
		}
		// Saves after all gold, items, stars, unlocks and achievements have been written.
		GameController.Instance.FileSave();
	}
	/// <summary>
	/// Builds H:M:S from frame time. When seconds reach 60 they reset to 0 and the fraction past 60
	/// is dropped, so StageClearTime_Total, which the star and table comparisons use, is kept
	/// separately. Hours cap at 99 and the total at 9999999. The saved lifetime play time rolls
	/// over the same way, with hours capped at 999.
	/// </summary>
	void StageClearTime_Operation()
	{
		StageClearTime_S += Time.deltaTime;
		if(StageClearTime_S >= 60)
		{
			StageClearTime_S = 0;
			StageClearTime_M++;
			if(StageClearTime_M >= 60)
			{
				StageClearTime_M = 0;
				StageClearTime_H++;
				if(StageClearTime_H >= 99)
				{
					StageClearTime_H = 99;
				}
			}
		}
		StageClearTime_Total += Time.deltaTime;
		if(StageClearTime_Total >= 9999999)
			StageClearTime_Total = 9999999;
		
		GameController.Instance.SaveData[GameController.Instance.Slot_Index].PlayTime_S += Time.deltaTime;
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].PlayTime_S >= 60)
		{
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].PlayTime_S = 0;
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].PlayTime_M++;
			if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].PlayTime_M >= 60)
			{
				GameController.Instance.SaveData[GameController.Instance.Slot_Index].PlayTime_M = 0;
				GameController.Instance.SaveData[GameController.Instance.Slot_Index].PlayTime_H++;
				if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].PlayTime_H >= 999)
				{
					GameController.Instance.SaveData[GameController.Instance.Slot_Index].PlayTime_H = 999;
				}
			}
		}
	}
	/// <summary>
	/// Active only on slot 4. A new icon is requested every 3 s. The buttons are then ordered by x
	/// with a pairwise swap sort over the parallel arrays; inactive buttons get x = 1000 so they
	/// sort last. Each active button slides left at 150 units/s and stops at -120+25×rank, so icons
	/// queue 25 units apart; the third in line, rank 2, stops at -70.
	/// </summary>
	void RandomModeControlIconMove()
	{
		if(NowStage % 20 != 4) return;
		
		PRU_IconMakeTime += Time.deltaTime;
		
		if(PRU_IconMakeTime >= 3)
		{
			PRU_IconMakeTime = 0;
			RandomModeMakeIcon();
		}
		
		for(int a = 0;a < PRU_Select_Button.Length;a++)
		{
			IconSlotOrder[a] = a;
			if(PRU_Select_Button[a].gameObject.activeSelf)
			{
				IconSlotX[a] = PRU_Select_Button[a].transform.localPosition.x;
			}else{
				IconSlotX[a] = 1000f;
			}
		}
		
		for(int a = 0;a < PRU_Select_Button.Length-1;a++)
		{
			for(int b = a+1;b < PRU_Select_Button.Length;b++)
			{
				if(IconSlotX[a] > IconSlotX[b])
				{
					float X_Temp = IconSlotX[a];
					IconSlotX[a] = IconSlotX[b];
					IconSlotX[b] = X_Temp;
					
					int Order_Temp = IconSlotOrder[a];
					IconSlotOrder[a] = IconSlotOrder[b];
					IconSlotOrder[b] = Order_Temp;
				}
			}
		}
		
		float Move_Speed = 150f;
		
		for(int a = 0;a < PRU_Select_Button.Length;a++)
		{
			int q = IconSlotOrder[a];
			if(PRU_Select_Button[q].gameObject.activeSelf)
			{
				PRU_Select_Button[q].transform.localPosition = new Vector3(PRU_Select_Button[q].transform.localPosition.x - Time.deltaTime*Move_Speed*1f,
																PRU_Select_Button[q].transform.localPosition.y,PRU_Select_Button[q].transform.localPosition.z);
				if(PRU_Select_Button[q].transform.localPosition.x <= -120+25*a)
				{
					PRU_Select_Button[q].transform.localPosition = new Vector3(-120+25*a,
																PRU_Select_Button[q].transform.localPosition.y,PRU_Select_Button[q].transform.localPosition.z);
				}
			}
		}
	}
	/// <summary>
	/// Activates the first inactive button and does nothing if all are active. Roll b is from 0 to
	/// 99. Weights at RandomStageData columns 1, 3, …, 13 for this group add up, and the first d
	/// with b at or below the running sum is picked. The first four choices show a unit icon and
	/// the last three a skill icon, with the index from column 2d minus 1. If the weights sum below
	/// b, the button is shown without a new icon.
	/// </summary>
	void RandomModeMakeIcon()
	{
		for(int a = 0;a < PRU_Select_Button.Length;a++)
		{
			if(!PRU_Select_Button[a].gameObject.activeSelf)
			{
				PRU_Select_Button[a].gameObject.SetActive(true);
				
				int b = Random.Range(0,100);
				int c = 0;
				for(int d = 0;d < 7;d++)
				{
					c+= GameController.Instance.RandomStageData[NowStage / 20,1+d*2];
					if(b <= c)
					{
						if(d < 4)
						{
							PRU_UnitIcon_Img[a].renderer.enabled = true;
							Skill_Img[a].renderer.enabled = false;
							PRU_IconUnit_Check[a] = true;
							PRU_IconUnit_Index[a] = GameController.Instance.RandomStageData[NowStage / 20,0+d*2]-1;
							
							PRU_UnitIcon_Img[a].PlayAnim(PRU_IconUnit_Index[a]);
						}else{
							PRU_UnitIcon_Img[a].renderer.enabled = false;
							Skill_Img[a].renderer.enabled = true;
							PRU_IconUnit_Check[a] = false;
							PRU_IconUnit_Index[a] = GameController.Instance.RandomStageData[NowStage / 20,0+d*2]-1;
							
							Skill_Img[a].PlayAnim(PRU_IconUnit_Index[a]);
						}
						break;
					}
				}
				// Starts the 0.2 s copy-gun animation that CopyGunAniOperation plays.
				PMI_CopyGunAniTime = 0.2f;
				break;
			}
		}
	}
	
	/// <summary>
	/// Slot-4 HP pool. When damage brings it to 0 or below, it is clamped to 0 and PlayEndCheck(3)
	/// is called.
	/// </summary>
	public void RandomClearCheck(int HP_Result)
	{
		if(NowStage % 20 != 4) return;
		
		RandomMode_HPSum -= HP_Result;
		if(RandomMode_HPSum <= 0)
		{
			RandomMode_HPSum = 0;
			PlayEndCheck(3);
		}
	}
	
	/// <summary>
	/// Endless wave pool. When it is drained, column 16 of the current wave row decides what
	/// happens. A 0 advances to the next wave. A nonzero value with boss state 0 spawns boss
	/// BossUnitIndex[value-1] and knocks back every living player unit. State 1 waits, and state 2
	/// advances.
	/// </summary>
	public void Endless_ClearCheck(int HP_Result)
	{
		if(!Endless_Stage_Check) return;
		Endless_Wave_HPSum -= HP_Result;
		if(Endless_Wave_HPSum <= 0)
		{
			Endless_Wave_HPSum = 0;
			if(GameController.Instance.EndlessStageData[Endless_Wave_Count,16] == 0)
			{
				// The wave row advances and wraps from 99 to 0 while the total is under 200; after
				// that it stays at row 99. Once the total is 100 or more, the HP pool doubles.
				// Example: a total going from 99 to 100 moves the row from 99 to 0, and the pool
				// becomes twice row 0's value.
				Endless_Wave_TotalCount++;
				if(Endless_Wave_TotalCount < 200)
				{
					Endless_Wave_Count ++;
					if(Endless_Wave_Count >= 100)
					{
						Endless_Wave_Count = 0;
					}
				}else{
					Endless_Wave_Count = 99;
				}
				
				//HP 리필
				Endless_State = 0;
				
				if(Endless_Wave_TotalCount < 100)
				{
					Endless_Wave_HPSum = GameController.Instance.EndlessStageData[Endless_Wave_Count,0];
				}else{
					Endless_Wave_HPSum = GameController.Instance.EndlessStageData[Endless_Wave_Count,0]*2;
				}
				
				WarningPointCheck[0] = true;
				WarningPointCheck[1] = true;
			}else if(Endless_Wave_BossState == 0){
				//BossSpawn
				Endless_Wave_BossState = 1;
				
				Enemy_Unit_Make(BossUnitIndex[GameController.Instance.EndlessStageData[Endless_Wave_Count,16]-1]);
				
				for(int a = 0;a < PlayerUnit_MaxCount;a++)
				{
					if(PlayerUnit[a] != null && PlayerUnit[a].NowHP > 0)
					{
						PlayerUnit[a].KnockBack_BossSetting(1f,150);
					}
				}
			}else if(Endless_Wave_BossState == 1){
			}else{
				if(Endless_Wave_BossState == 2)
				{
					Endless_Wave_BossState = 0;
					Endless_Wave_TotalCount++;
					if(Endless_Wave_TotalCount < 200)
					{
						Endless_Wave_Count ++;
						if(Endless_Wave_Count >= 100)
						{
							Endless_Wave_Count = 0;
						}
					}else{
						Endless_Wave_Count = 99;
					}
					
					Endless_State = 0;
					if(Endless_Wave_TotalCount < 100)
					{
						Endless_Wave_HPSum = GameController.Instance.EndlessStageData[Endless_Wave_Count,0];
					}else{
						Endless_Wave_HPSum = GameController.Instance.EndlessStageData[Endless_Wave_Count,0]*2;
					}
				
					WarningPointCheck[0] = true;
					WarningPointCheck[1] = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Plays frame 1 while PMI_CopyGunAniTime counts down and frame 0 once it reaches 0. The same
	/// timer drives the PRU image on slot 4 and the PMI image on any other slot.
	/// </summary>
	void CopyGunAniOperation()
	{
		if(NowStage % 20 == 4)
		{
			if(PMI_CopyGunAniTime == 0)
			{
				PRU_CopyGun_Img.PlayAnim(0);
			}else{
				PRU_CopyGun_Img.PlayAnim(1);
				PMI_CopyGunAniTime -= Time.deltaTime;
				if(PMI_CopyGunAniTime <= 0)
				{
					PMI_CopyGunAniTime = 0;
				}
			}
		}else{
			if(PMI_CopyGunAniTime == 0)
			{
				PMI_CopyGun_Img.PlayAnim(0);
			}else{
				PMI_CopyGun_Img.PlayAnim(1);
				PMI_CopyGunAniTime -= Time.deltaTime;
				if(PMI_CopyGunAniTime <= 0)
				{
					PMI_CopyGunAniTime = 0;
				}
			}
		}
	}
	
	/// <summary>
	/// Banner state machine for endless runs. State 0 opens the wave panel, state 1 dismisses it
	/// after 1.5 s, and state 2 waits until Endless_ClearCheck sets the state back to 0.
	/// </summary>
	void Endless_Operation()
	{
		if(!Endless_Stage_Check) return;
		
		
		if(Endless_State == 0)
		{
			Endless_State = 1;
			Play_EndlessWave_Panel_Open();
		}else if(Endless_State == 1)
		{
			Endless_AniCount_0 += Time.deltaTime;
			if(Endless_AniCount_0 >= 1.5f)
			{
				Endless_State = 2;
				Endless_AniCount_0 = 0;
				Play_EndlessWave_Panel.Dismiss();
			}
		}else if(Endless_State == 2)
		{
		}
	}
}
