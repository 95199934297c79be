/*
 * Advances the main menu by one step of Time.deltaTime, picked by MainMenu_State: blinking and
 * bobbing sprites, the paid-point purchase result, the multi-stage random item draw with its
 * reward roll, the world-map idle animations and the tutorial check on a state change. Most
 * animations keep their progress in fields of this partial class, so each call continues where the
 * last one stopped, and switching state leaves those counters as they were. After the switch, the
 * top-bar counter animation runs and the background music is checked in every state.
 */
using UnityEngine;

public partial class Main_Menu_Script : MonoBehaviour
{
	private void MainOperation()
	{
		switch(MainMenu_State)
		{
			case State.MainMenu:
				// While Cheat_Check is on, WorldMapOpenSetting is called on every call in this
				// state, not just once.
				if(GameController.Instance.Cheat_Check == true) WorldMapOpenSetting();
				MainMenu_BG_Operation();
			break;
			case State.Option: Optiotn_BG_Operation(); break;
			case State.Achieve: MainMenu_BG_Operation(); break;
			
			case State.Shop: break;
			case State.Shop_Buy: break;
			case State.Shop_Connect:
				// Flips the connect image between frames 0 and 1 every 0.5 s; XOR with 1 turns 0
				// into 1 and 1 into 0.
				SCP_AniTime += Time.deltaTime;
				if(SCP_AniTime > 0.5f)
				{
					SCP_AniTime = 0;
					SCP_AniCount = SCP_AniCount ^ 1;
					if(SCP_Connect_Img[0] != null) SCP_Connect_Img[0].PlayAnim(SCP_AniCount);
				}
				
				// ZemiBuyState 100 credits the purchase and -1 shows the failure panel; both set
				// it to 1000 first, so each result is handled on one call only.
				if(ZemiBuyState == 100)
				{
					ZemiBuyState = 1000;
					// Row SMP_ItemList_Kind_Index of CashPrice gives the points credited in column
					// 0 and the amount added to Player_BuyCash_Result in column 1; the point total
					// is capped at ZemiMAX.
					GameController.Instance.Player_ZEMI_Point += (int)CashPrice[SMP_ItemList_Kind_Index, 0];
					if(GameController.Instance.Player_ZEMI_Point >= ZemiMAX) GameController.Instance.Player_ZEMI_Point = ZemiMAX;
					
					TopUI_Plus_Minus_Start(TopUIState.ZemiUp);
					GameController.Instance.Player_BuyCash_Result += CashPrice[SMP_ItemList_Kind_Index, 1];
					// Saves before the top UI refresh and the result panel, so the credited points
					// are written even if the panel is closed at once.
					GameController.Instance.FileSave();
					
					MainMenu_TopUI_Setting();
					SoundEFF_Script.Instance.Play(8);
					Shop_Connect_Panel_Setting(1);
				}
				else if(ZemiBuyState == -1)
				{
					ZemiBuyState = 1000;
					Shop_Connect_Panel_Setting(2);
				}
			break;
			
			case State.Police:
				MoveUnitAniTime += Time.deltaTime;
				if(MoveUnitAniTime >= 0.1f)
				{
					MoveUnitAniTime = 0;
					// Pre-increments the frame index and wraps it to 0 at the end of the selected
					// unit's frame list, giving one frame per 0.1 s; with a list of 4 frames the
					// sequence is 0,1,2,3,0.
					if((MoveUnitAniIndex += 1) >= MoveUnitAniFrame[PMP_Select_Index].Length) MoveUnitAniIndex = 0;
					PMP_UnitMove_Img[PMP_Select_Index].PlayAnim(MoveUnitAniFrame[PMP_Select_Index][MoveUnitAniIndex]);
				}
				Police_BG_Operation();
			break;
			case State.Police_Unit_Buy: Police_BG_Operation(); break;
			
			case State.Item_Shop: ItemShop_BG_Operation(); break;
			case State.Item_Shop_Buy: ItemShop_BG_Operation(); break;
			case State.Item_Shop_Sell: ItemShop_BG_Operation(); break;
			case State.Item_Shop_Random: ItemShop_BG_Operation(); break;
			case State.Item_Shop_RandomAni:
				ItemShop_BG_Operation();
				// ISR_AniTime_State runs 0 to 4 in order; ISR_AniTime_0 times 0.1 s frame steps,
				// ISR_AniTime_1 is the current frame and ISR_AniTime_2 times the whole stage and
				// doubles as the fade amount.
				if(ISR_AniTime_State == 0)
				{
					ISR_AniTime_0 += Time.deltaTime;
					if(ISR_AniTime_0 >= 0.1f)
					{
						ISR_AniTime_0 = 0;
						if((ISR_AniTime_1 += 1) >= 2) ISR_AniTime_1 = 0;
					}
					
					// Stage 0 lasts 1 s: the kettle alternates frames 0 and 1, the smoke rises 10
					// units/s, the paper falls 30 units/s, and both fade as alpha goes from 1 down
					// toward 0.
					ISR_Kettle_Img.PlayAnim(ISR_AniTime_1);
					ISR_Smoke_Img.PlayAnim(0);
					ISR_Smoke_Img.transform.localPosition = new Vector3(1, ISR_Smoke_Img.transform.localPosition.y + (Time.deltaTime*10), -3);
					ISR_Smoke_Img.SetColor(new Color(1, 1, 1, 1f - ISR_AniTime_2));
					
					ISR_Paper_Img.transform.localPosition = new Vector3(3, ISR_Paper_Img.transform.localPosition.y - (Time.deltaTime*30), -2);
					ISR_Paper_Img.SetColor(new Color(1, 1, 1, 1f - ISR_AniTime_2));
					
					ISR_AniTime_2 += Time.deltaTime;
					if(ISR_AniTime_2 >= 1f)
					{
						ISR_AniTime_1 = 0;
						ISR_AniTime_2 = 0;
						ISR_AniTime_State = 1;
						ISR_Smoke_Img.renderer.enabled = false;
						ISR_Paper_Img.renderer.enabled = false;
					}
				}
				else if(ISR_AniTime_State == 1)
				{
					// Stage 1 uses kettle frame 2, lifting it 15 units/s while fading;
					// ISR_AniTime_2 grows at twice real time, so the stage ends after 0.5 s.
					ISR_Kettle_Img.PlayAnim(2);
					ISR_Kettle_Img.transform.localPosition = new Vector3(-22, ISR_Kettle_Img.transform.localPosition.y + (Time.deltaTime*15), -2);
					ISR_Kettle_Img.SetColor(new Color(1, 1, 1, 1f - ISR_AniTime_2));
					
					ISR_AniTime_2 += Time.deltaTime*2;
					if(ISR_AniTime_2 >= 1f)
					{
						// Frame 3 is the first of the character frames 3 to 6 that stage 2 loops
						// through.
						ISR_AniTime_1 = 3;
						ISR_AniTime_2 = 0;
						ISR_AniTime_State = 2;
						ISR_Kettle_Img.renderer.enabled = false;
						SoundEFF_Script.Instance.Play(14);
					}
				}
				else if(ISR_AniTime_State == 2)
				{
					ISR_AniTime_0 += Time.deltaTime;
					if(ISR_AniTime_0 >= 0.1f)
					{
						ISR_AniTime_0 = 0;
						// Wraps 7 back to 3, so the character cycles frames 3, 4, 5, 6 every 0.1 s
						// for 1 s.
						if((ISR_AniTime_1 += 1) >= 7) ISR_AniTime_1 = 3;
					}
					ISR_Char_Img.PlayAnim(ISR_AniTime_1);
					
					ISR_AniTime_2 += Time.deltaTime;
					if(ISR_AniTime_2 >= 1f)
					{
						ISR_AniTime_1 = 0;
						ISR_AniTime_2 = 0;
						ISR_AniTime_State = 3;
						// Stage 2 ends by holding character frame 2 for the bobbing in stage 3.
						ISR_Char_Img.PlayAnim(2);
					}
				}
				else if(ISR_AniTime_State == 3)
				{
					ISR_AniTime_0 += Time.deltaTime;
					if(ISR_AniTime_0 >= 0.1f)
					{
						ISR_AniTime_0 = 0;
						ISR_AniTime_1 = ISR_AniTime_1 ^ 1;
					}
					// Stage 3 moves the character between y 7.5 and 8 every 0.1 s for 1 s before
					// the reward is drawn.
					if(ISR_AniTime_1 == 0) ISR_Char_Img.transform.localPosition = new Vector3(8, 7.5f, -1);
					else ISR_Char_Img.transform.localPosition = new Vector3(8, 8, -1);
					
					
					ISR_AniTime_2 += Time.deltaTime;
					if(ISR_AniTime_2 >= 1f)
					{
						ISR_AniTime_1 = 0;
						ISR_AniTime_2 = 0;
						ISR_AniTime_State = 4;
						
						ISR_Char_Img.PlayAnim(0);
						// Resets the smoke to full alpha at y 5 so it can rise again in stage 4.
						ISR_Smoke_Img.renderer.enabled = true;
						ISR_Smoke_Img.transform.localPosition = new Vector3(1, 5, -3);
						ISR_Smoke_Img.SetColor(new Color(1, 1, 1, 1));
						
						// Takes 5 Char_Star from the current slot when the draw resolves, floored
						// at 0.
						GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Star -= 5;
						if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Star < 0) GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Star = 0;
						
						// The eleven weights add up to exactly 100, so the cumulative walk below
						// always picks an index for any Result from 0 to 100. Entries 0 to 4 are
						// gold, 5 to 7 chipsets and 8 to 10 points. Example: Result 50 passes 25
						// and 47 and stops at 66, giving pickNum 2 (2,000 gold).
						float[] RewardPer = new float[]{25,22,19,10,2.5f,	10,5,3,2,1,0.5f};
						float Result = Random.Range(0f, 100f);
						int pickNum = 0;
						// The int overload of Random.Range excludes the upper bound, so the kind
						// is 0 to 8; it is stored as kind+1 because 0 in Arale_Chipset_Bag marks
						// an empty slot.
						int rndChipsetKind = Random.Range(0, 9);
						int rndChipsetGrade = 0;
						
						float accumulate = 0;
						for(int i=0; i<11; i++)
						{
							accumulate += RewardPer[i];
							if(Result <= accumulate) { pickNum = i; break; }
						}
						
						
						// Each gold branch shows the amount with gold icon frame 0, adds it to the
						// slot's Char_Gold capped at GoldMAX, passes the same amount to
						// AchieveGoldSum and starts the top UI gold-up animation.
						if(pickNum == 0)
						{
							ISR_Price_Text.renderer.enabled = true;
							ISR_GoldIcon_Img.renderer.enabled = true;
							ISR_Price_Text.Text = "500";
							ISR_GoldIcon_Img.PlayAnim(0);
							
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold += 500;
							if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold >= GoldMAX) GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold = GoldMAX;
							AchieveGoldSum(500);
							TopUI_Plus_Minus_Start(TopUIState.GoldUp);
						}
						else if(pickNum == 1)
						{
							ISR_Price_Text.renderer.enabled = true;
							ISR_GoldIcon_Img.renderer.enabled = true;
							ISR_Price_Text.Text = "1,000";
							ISR_GoldIcon_Img.PlayAnim(0);
							
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold += 1000;
							if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold >= GoldMAX) GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold = GoldMAX;
							AchieveGoldSum(1000);
							TopUI_Plus_Minus_Start(TopUIState.GoldUp);
						}
						else if(pickNum == 2)
						{
							ISR_Price_Text.renderer.enabled = true;
							ISR_GoldIcon_Img.renderer.enabled = true;
							ISR_Price_Text.Text = "2,000";
							ISR_GoldIcon_Img.PlayAnim(0);
							
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold += 2000;
							if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold >= GoldMAX) GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold = GoldMAX;
							AchieveGoldSum(2000);
							TopUI_Plus_Minus_Start(TopUIState.GoldUp);
						}
						else if(pickNum == 3)
						{
							ISR_Price_Text.renderer.enabled = true;
							ISR_GoldIcon_Img.renderer.enabled = true;
							ISR_Price_Text.Text = "5,000";
							ISR_GoldIcon_Img.PlayAnim(0);
							
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold += 5000;
							if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold >= GoldMAX) GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold = GoldMAX;
							AchieveGoldSum(5000);
							TopUI_Plus_Minus_Start(TopUIState.GoldUp);
						}
						else if(pickNum == 4)
						{
							ISR_Price_Text.renderer.enabled = true;
							ISR_GoldIcon_Img.renderer.enabled = true;
							ISR_Price_Text.Text = "10,000";
							ISR_GoldIcon_Img.PlayAnim(0);
							
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold += 10000;
							if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold >= GoldMAX) GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold = GoldMAX;
							AchieveGoldSum(10000);
							TopUI_Plus_Minus_Start(TopUIState.GoldUp);
						}
						else if(pickNum == 5)
						{
							// The chipset grade is column 5 of ItemShopViewData for the row of the
							// slot's LastClearStage, plus 1, 2 or 3 for pickNum 5, 6 or 7; the
							// chipset goes into the first empty bag slot, with its grade at the
							// same index of Arale_Chipset_Grade_Bag.
							rndChipsetGrade = GameController.Instance.ItemShopViewData[GameController.Instance.SaveData[GameController.Instance.Slot_Index].LastClearStage, 5] + 1;
							for(int i=0; i<GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag.Length; i++)
							{
								if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[i] == 0)
								{
									GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[i] = rndChipsetKind+1;
									GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Bag[i] = rndChipsetGrade;
									break;
								}
							}
							ISR_Chipset_Img.renderer.enabled = true;
							ISR_Chipset_Img.PlayAnim(rndChipsetKind);
						}
						else if(pickNum == 6)
						{
							rndChipsetGrade = GameController.Instance.ItemShopViewData[GameController.Instance.SaveData[GameController.Instance.Slot_Index].LastClearStage, 5] + 2;
							for(int i=0; i<GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag.Length; i++)
							{
								if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[i] == 0)
								{
									GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[i] = rndChipsetKind+1;
									GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Bag[i] = rndChipsetGrade;
									break;
								}
							}
							ISR_Chipset_Img.renderer.enabled = true;
							ISR_Chipset_Img.PlayAnim(rndChipsetKind);
						}
						else if(pickNum == 7)
						{
							rndChipsetGrade = GameController.Instance.ItemShopViewData[GameController.Instance.SaveData[GameController.Instance.Slot_Index].LastClearStage, 5] + 3;
							for(int i=0; i<GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag.Length; i++)
							{
								if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[i] == 0)
								{
									GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[i] = rndChipsetKind+1;
									GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Bag[i] = rndChipsetGrade;
									break;
								}
							}
							ISR_Chipset_Img.renderer.enabled = true;
							ISR_Chipset_Img.PlayAnim(rndChipsetKind);
						}
						else if(pickNum == 8)
						{
							// Point rewards of 1, 5 or 10 use icon frame 1 and are capped at
							// ZemiMAX like purchased points.
							ISR_Price_Text.renderer.enabled = true;
							ISR_GoldIcon_Img.renderer.enabled = true;
							ISR_Price_Text.Text = "1";
							ISR_GoldIcon_Img.PlayAnim(1);
							
							GameController.Instance.Player_ZEMI_Point += 1;
							if(GameController.Instance.Player_ZEMI_Point >= ZemiMAX) GameController.Instance.Player_ZEMI_Point = ZemiMAX;
							TopUI_Plus_Minus_Start(TopUIState.ZemiUp);
						}
						else if(pickNum == 9)
						{
							ISR_Price_Text.renderer.enabled = true;
							ISR_GoldIcon_Img.renderer.enabled = true;
							ISR_Price_Text.Text = "5";
							ISR_GoldIcon_Img.PlayAnim(1);
							
							GameController.Instance.Player_ZEMI_Point += 5;
							if(GameController.Instance.Player_ZEMI_Point >= ZemiMAX) GameController.Instance.Player_ZEMI_Point = ZemiMAX;
							TopUI_Plus_Minus_Start(TopUIState.ZemiUp);
						}
						else
						{
							ISR_Price_Text.renderer.enabled = true;
							ISR_GoldIcon_Img.renderer.enabled = true;
							ISR_Price_Text.Text = "10";
							ISR_GoldIcon_Img.PlayAnim(1);
							
							GameController.Instance.Player_ZEMI_Point += 10;
							if(GameController.Instance.Player_ZEMI_Point >= ZemiMAX) GameController.Instance.Player_ZEMI_Point = ZemiMAX;
							TopUI_Plus_Minus_Start(TopUIState.ZemiUp);
						}
						
						// One save covers the star deduction and whichever reward was given, then
						// the top UI and item shop view are rebuilt with the new values.
						GameController.Instance.FileSave();
						MainMenu_TopUI_Setting();
						ItemShop_Main_Setting();
					}
				}
				else if(ISR_AniTime_State == 4)
				{
					// Stage 4 raises the smoke using frame 1 while it fades, and lifts the chipset
					// 20 units/s until it stops at y 40.
					ISR_Smoke_Img.PlayAnim(1);
					ISR_Smoke_Img.transform.localPosition = new Vector3(1, ISR_Smoke_Img.transform.localPosition.y + (Time.deltaTime*10), -3);
					ISR_Smoke_Img.SetColor(new Color(1, 1, 1, 1f - ISR_AniTime_2));
					
					ISR_Chipset_Img.transform.localPosition = new Vector3(2, ISR_Chipset_Img.transform.localPosition.y + (Time.deltaTime*20), -4);
					// The light image appears once the chipset passes y 35 and stays on for the
					// rest of the stage.
					if(ISR_Chipset_Img.transform.localPosition.y >= 35) ISR_Light_Img.renderer.enabled = true;
					if(ISR_Chipset_Img.transform.localPosition.y >= 40) ISR_Chipset_Img.transform.localPosition = new Vector3(2, 40, -4);
					
					// The price text takes its height from the chipset image, not from itself, so
					// the two rise together, with the text stopping at y 35.
					ISR_Price_Text.transform.localPosition = new Vector3(0, ISR_Chipset_Img.transform.localPosition.y + (Time.deltaTime*20), -4);
					if(ISR_Price_Text.transform.localPosition.y >= 35) ISR_Price_Text.transform.localPosition = new Vector3(0, 35, -4);
					
					
					ISR_AniTime_0 += Time.deltaTime;
					if(ISR_AniTime_0 >= 0.1f)
					{
						ISR_AniTime_0 = 0;
						ISR_AniTime_1 = ISR_AniTime_1 ^ 1;
					}
					// The light alternates frames 0 and 1 every 0.1 s.
					ISR_Light_Img.PlayAnim(ISR_AniTime_1);
					
					ISR_AniTime_2 += Time.deltaTime;
					// Five seconds after stage 4 begins, the state goes back to Item_Shop and the
					// draw panel is dismissed; ISR_AniTime_State is left at 4 here.
					if(ISR_AniTime_2 >= 5f)
					{
						MainMenu_State = State.Item_Shop;
						ItemShop_RandomAni_Panel.Dismiss();
					}
				}
			break;
			
			
			case State.Senbe: Senbe_BG_Operation();
				// Each flagged select image blinks on a 0.6 s cycle, shown for the first 0.3 s and
				// hidden for the rest.
				for(int i=0; i<SEP_AllSelect_Img.Length; i++)
				{
					if(SEP_AllSelect_AniCheck[i] == true)
					{
						SEP_AllSelect_AniTime[i] += Time.deltaTime;
						if(SEP_AllSelect_AniTime[i] >= 0.6f) SEP_AllSelect_AniTime[i] = 0;
						if(SEP_AllSelect_AniTime[i] <= 0.3f) SEP_AllSelect_Img[i].renderer.enabled = true;
						else SEP_AllSelect_Img[i].renderer.enabled = false;
					}
				}
			break;
			case State.Senbe_Slot_Buy: Senbe_BG_Operation(); break;
			case State.Senbe_Upgrade_Buy: Senbe_BG_Operation(); break;
			
			case State.WorldMap:
				if(GameController.Instance.Cheat_Check == true) StageMapOpenSetting(0);
				// WMP_AniCount_0 selects grow or shrink; at 0.15 per second the name scale goes
				// from 1.0 to 1.1 in about 0.67 s, then back, without stopping.
				if(WMP_AniCount_0 == 0)
				{
					WMP_AniCount_1 += Time.deltaTime*0.15f;
					if(WMP_AniCount_1 >= 0.1f)
					{
						WMP_AniCount_1 = 0.1f;
						WMP_AniCount_0 = WMP_AniCount_0 ^ 1;
					}
				}
				else if(WMP_AniCount_0 == 1)
				{
					WMP_AniCount_1 -= Time.deltaTime*0.15f;
					if(WMP_AniCount_1 <= 0f)
					{
						WMP_AniCount_1 = 0f;
						WMP_AniCount_0 = WMP_AniCount_0 ^ 1;
					}
				}
				WMP_BG_Name_Img.transform.localScale = new Vector3(1+WMP_AniCount_1, 1+WMP_AniCount_1, 1);
				
				
				// Each of the two background images grows to 1.1, shrinks back to 1, then holds
				// scale 1 for a random 0 to 3 s; in phase 2 WMP_AniCount_3 is reused as that wait
				// timer.
				for(int i=0; i<2; i++)
				{
					if(WMP_AniCount_2[i] == 0)
					{
						WMP_AniCount_3[i] += Time.deltaTime*0.15f;
						if(WMP_AniCount_3[i] >= 0.1f)
						{
							WMP_AniCount_3[i] = 0.1f;
							WMP_AniCount_2[i] = 1;
						}
						WMP_BG_Img[i].transform.localScale = new Vector3(1+WMP_AniCount_3[i], 1+WMP_AniCount_3[i], 1);
					}
					else if(WMP_AniCount_2[i] == 1)
					{
						WMP_BG_Img[i].transform.localScale = new Vector3(1+WMP_AniCount_3[i], 1+WMP_AniCount_3[i], 1);
						WMP_AniCount_3[i] -= Time.deltaTime*0.15f;
						if(WMP_AniCount_3[i] <= 0f)
						{
							WMP_AniCount_3[i] = Random.Range(0f, 3f);
							WMP_AniCount_2[i] = 2;
						}
					}
					else if(WMP_AniCount_2[i] == 2)
					{
						WMP_AniCount_3[i] -= Time.deltaTime;
						if(WMP_AniCount_3[i] <= 0f)
						{
							WMP_AniCount_3[i] = 0;
							WMP_AniCount_2[i] = 0;
						}
						WMP_BG_Img[i].transform.localScale = new Vector3(1, 1, 1);
					}
				}
				
				// Six offsets run the same cycle: wait WMP_AniCount_11 seconds, rise to 1.5 at 2.5
				// per second (0.6 s), fall back to 0, then pick a new random 0 to 3 s wait.
				for(int i=0; i<6; i++)
				{
					if(WMP_AniCount_10[i] == 0)
					{
						WMP_AniCount_11[i] -= Time.deltaTime;
						if(WMP_AniCount_11[i] <= 0)
						{
							WMP_AniCount_10[i] = 1;
							WMP_AniCount_11[i] = 0;
							WMP_AniCount_12[i] = 0;
						}
					}
					else if(WMP_AniCount_10[i] == 1)
					{
						WMP_AniCount_12[i] += Time.deltaTime*2.5f;
						if(WMP_AniCount_12[i] >= 1.5f)
						{
							WMP_AniCount_10[i] = 2;
							WMP_AniCount_11[i] = 0;
							WMP_AniCount_12[i] = 1.5f;
						}
					}
					else if(WMP_AniCount_10[i] == 2)
					{
						WMP_AniCount_12[i] -= Time.deltaTime*2.5f;
						if(WMP_AniCount_12[i] <= 0f)
						{
							WMP_AniCount_10[i] = 0;
							WMP_AniCount_11[i] = Random.Range(0f, 3f);
							WMP_AniCount_12[i] = 0;
						}
					}
				}
				// Offset 0 moves the first-stage name and offset 1 the endless name; the endless
				// name moves only once LastClearStage is at least 10.
				WMP_FirstStageName_Img.transform.localPosition = new Vector3(WMP_FirstStageName_Img.transform.localPosition.x, -64 + WMP_AniCount_12[0], WMP_FirstStageName_Img.transform.localPosition.z);
				if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].LastClearStage >= 10) WMP_EndlessName_Img.transform.localPosition = new Vector3(WMP_EndlessName_Img.transform.localPosition.x, -2 + WMP_AniCount_12[1], WMP_EndlessName_Img.transform.localPosition.z);
				// Offsets 2 to 5 move the four stage names, each only when its WM_Open flag is set
				// for the current WM_Mode_Check.
				if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Open[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check, 1] == true) WMP_StageName_Img[0].transform.localPosition = new Vector3(WMP_StageName_Img[0].transform.localPosition.x, -74 + WMP_AniCount_12[2], WMP_StageName_Img[0].transform.localPosition.z);
				if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Open[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check, 2] == true) WMP_StageName_Img[1].transform.localPosition = new Vector3(WMP_StageName_Img[1].transform.localPosition.x, -31 + WMP_AniCount_12[3], WMP_StageName_Img[1].transform.localPosition.z);
				if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Open[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check, 3] == true) WMP_StageName_Img[2].transform.localPosition = new Vector3(WMP_StageName_Img[2].transform.localPosition.x, -38 + WMP_AniCount_12[4], WMP_StageName_Img[2].transform.localPosition.z);
				if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Open[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check, 4] == true) WMP_StageName_Img[3].transform.localPosition = new Vector3(WMP_StageName_Img[3].transform.localPosition.x, -66.5f + WMP_AniCount_12[5], WMP_StageName_Img[3].transform.localPosition.z);
			break;
			case State.WorldMap_Stage:
				// The review panel opens the first time WM_ClearStar[0,0,9] is above 0 while
				// Player_ReviewCheck is false; setting ReviewState to 1 stops it opening again on
				// later calls.
				if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_ClearStar[0,0,9] > 0 && GameController.Instance.Player_ReviewCheck == false && ReviewState == 0)
				{
					ReviewState = 1;
					WorldMap_Review_Panel_Open();
				}
				
				// The current-stage icon moves 5 units/s up or down and switches direction every
				// 0.5 s, so it bobs over 2.5 units.
				if(WMS_NowStageIconAni_0 == 0) WMS_NowStageIcon_Img.transform.localPosition = new Vector3(WMS_NowStageIcon_Img.transform.localPosition.x, WMS_NowStageIcon_Img.transform.localPosition.y + (Time.deltaTime*5), WMS_NowStageIcon_Img.transform.localPosition.z);
				else WMS_NowStageIcon_Img.transform.localPosition = new Vector3(WMS_NowStageIcon_Img.transform.localPosition.x, WMS_NowStageIcon_Img.transform.localPosition.y - (Time.deltaTime*5), WMS_NowStageIcon_Img.transform.localPosition.z);
				WMS_NowStageIconAni_1 += Time.deltaTime;
				if(WMS_NowStageIconAni_1 >= 0.5f)
				{
					WMS_NowStageIconAni_1 = 0;
					WMS_NowStageIconAni_0 = WMS_NowStageIconAni_0 ^ 1;
				}
				
				// With Cheat_Check on, stage 0 is chosen at once and the change is started through
				// State_Changing with kind 1.
				if(GameController.Instance.Cheat_Check == true)
				{
					MainPlayScript.NowStage = 0;
					MainMenu_State = State.State_Changing;
					StateChangeKind = 1;
					StateChangeCount = 0;
				}
			break;
			
			case State.State_Changing:
				// StateChangeCount is set to 1 on the first call, so the tutorial check below runs
				// once per change.
				if(StateChangeCount == 0)
				{
					StateChangeCount = 1;
					if(StateChangeKind == 1)
					{
						// For normal stages, tutorials 11, 17 and 19 belong to stages 0, 4 and 14,
						// and for endless mode tutorial 21 is used; each flag is set and saved
						// before its panel opens, so it shows only once, and the else-if chain
						// opens at most one per change.
						if(MainPlayScript.Endless_Stage_Check == false)
						{
							if(GameController.Instance.TutorialCheck[8] == false && MainPlayScript.NowStage == 0)
							{
								GameController.Instance.TutorialCheck[8] = true;
								GameController.Instance.FileSave();
								Tutorial_Panel_Open(11);
							}
							else if(GameController.Instance.TutorialCheck[9] == false && MainPlayScript.NowStage == 4)
							{
								GameController.Instance.TutorialCheck[9] = true;
								GameController.Instance.FileSave();
								Tutorial_Panel_Open(17);
							}
							else if(GameController.Instance.TutorialCheck[10] == false && MainPlayScript.NowStage == 14)
							{
								GameController.Instance.TutorialCheck[10] = true;
								GameController.Instance.FileSave();
								Tutorial_Panel_Open(19);
							}
						}
						else
						{
							if(GameController.Instance.TutorialCheck[11] == false)
							{
								GameController.Instance.TutorialCheck[11] = true;
								GameController.Instance.FileSave();
								Tutorial_Panel_Open(21);
							}
						}
					}
				}
			break;
		}
		
		// Runs after the switch in every state, so top-bar counter animations keep going across
		// state changes.
		TopUI_Plus_Minus_Operation();
		
		// When Option_BG_Sound is 0 and SoundCheck is 0 or 1, BGM track 0 is restarted once;
		// SoundCheck 2 keeps it from restarting on every call.
		if(GameController.Instance.Option_BG_Sound == 0)
		{
			if(SoundCheck == 0 || SoundCheck == 1)
			{
				SoundCheck = 2;
				SoundBGM_Script.Instance.Stop();
				SoundBGM_Script.Instance.Play(0);
			}
		}
	}
}
