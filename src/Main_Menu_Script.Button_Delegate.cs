/*
 * Routes every button press on the main menu and its sub-panels to a handler chosen first by
 * MainMenu_State and then by the exact GameObject name of the pressed element. Each branch changes
 * MainMenu_State, opens or dismisses panels, and edits either the current save slot
 * (GameController.Instance.SaveData[Slot_Index]) or global values such as Player_ZEMI_Point. It
 * then usually calls GameController.Instance.FileSave and a redraw such as MainMenu_TopUI_Setting,
 * so the stored values and the screen agree. Many button names are built from a loop index plus a
 * fixed offset and a suffix, so the number in the name maps straight to an array index. The shop
 * can be opened from several states: BeforeState_Save is called on the way in, and
 * BeforeState_Move in the Shop close handler is called on the way out. One-time tutorials are
 * gated by TutorialCheck flags and stepped through with the shared 100_Next_BG_Button.
 */
using UnityEngine;

public partial class Main_Menu_Script : MonoBehaviour 
{
	/// <summary>
	/// Handles one press; only obj.gameObject.name is read. Within a state several separate if
	/// blocks and loops may be tested against the same name, but each name matches at most one of
	/// them. A loop that finds its button breaks at once, so later buttons in that loop are not
	/// tested. Most successful actions end with FileSave followed by a redraw.
	/// </summary>
	public void MainMenu_Button_Delegate( IUIObject obj )
    {    
        // Presses are dropped while Main_Operation is true, or while the controller's Main_State
        // is anything but MainMenu. Because of this the handler never acts during play or while
        // another operation is running, whatever MainMenu_State holds.
        if ( GameController.Instance.Main_Operation || GameController.Instance.Main_State != GameController.State.MainMenu ) return;
		
		switch (MainMenu_State)
		{
            case State.MainMenu:
                // Close does not switch screens directly. It enters State_Changing with
                // StateChangeKind 0 and resets StateChangeCount to 0. The endless start and the
                // stage selection on the world map use the same three fields with kind 1, so the
                // kind value is what separates this path from those.
                if(obj.gameObject.name.Equals("4_MMP_Close_Button"))
                {
                    MainMenu_State = State.State_Changing;
                    StateChangeKind = 0;
                    StateChangeCount = 0;

                    SoundEFF_Script.Instance.Play(5);
                }
                else if(obj.gameObject.name.Equals("9_MMP_GoldShop_Button"))
                {
                    // BeforeState_Save runs before the shop panel opens and pairs with
                    // BeforeState_Move in the State.Shop close handler. The argument to
                    // ShopKindImgSetting picks the tab: 0 for the gold button, 1 for the skill
                    // point button and 2 for the Zemi button. The same mapping is used wherever
                    // these three buttons appear in other states.
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting(0);
    
                    SoundEFF_Script.Instance.Play(5);                    
                }
                else if(obj.gameObject.name.Equals("10_MMP_SkillPointShop_Button"))
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting(1);
    
                    SoundEFF_Script.Instance.Play(5);                        
                }
                else if(obj.gameObject.name.Equals("11_MMP_ZemiShop_Button"))
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting(2);
    
                    SoundEFF_Script.Instance.Play(5);                        
                }
                else if(obj.gameObject.name.Equals("5_MMP_Option_Button"))
                {
                    // Main menu buttons are deactivated while the options panel is up, and the
                    // Option Close handler turns them back on. Option_Setting then draws the panel
                    // from the current GameController option values.
                    MainMenu_State = State.Option;
					
                    MainMenu_Button_Active(false);
                    Option_Main_Panel_Open();
                    Option_Setting();

                    SoundEFF_Script.Instance.Play(5);				
                }
                else if(obj.gameObject.name.Equals("15_MMP_Achi_Button"))
                {
                    // Unlike the Option, Police, Item Shop and Senbe panels, the achievement panel
                    // opens without MainMenu_Button_Active(false). Its own Close handler does not
                    // call MainMenu_Button_Active either.
                    MainMenu_State = State.Achieve;
					
                    Achieve_Main_Panel_Open();
                    
                    SoundEFF_Script.Instance.Play(5);						
                }
                else if(obj.gameObject.name.Equals("6_MMP_Police_Button"))
                {
                    MainMenu_State = State.Police;
					
                    MainMenu_Button_Active(false);
                    // PMP_Select_Index is reset to 0 before Police_UnitInfo_Setting runs, so the
                    // panel always opens with the first unit selected.
                    PMP_Select_Index = 0;
                    Police_Main_Panel_Open();
                    Police_UnitInfo_Setting();
					
					// Each first-visit tutorial uses the same order: set the TutorialCheck flag,
					// save, then open the page. The flag is therefore on disk before the tutorial
					// shows, and the tutorial appears once per save. Here flag 3 opens page 4.
					if(!GameController.Instance.TutorialCheck[3])
					{
						GameController.Instance.TutorialCheck[3] = true;
						GameController.Instance.FileSave();
						
						Tutorial_Panel_Open(4);
					}
                    
                    SoundEFF_Script.Instance.Play(5);					
                }
                else if(obj.gameObject.name.Equals("7_MMP_ItemShop_Button"))
                {
                    MainMenu_State = State.Item_Shop;
					
                    MainMenu_Button_Active(false);
                    // The bag always reopens on page 0. ItemShop_Main_Setting fills the panel from
                    // that page.
                    ISP_BagPage_Index = 0;
                    ItemShop_Main_Panel_Open();
                    ItemShop_Main_Setting();
					
					// Flag 4 gates item shop tutorial page 5. It follows the same set, save, open
					// order as the other first-visit tutorials.
					if(!GameController.Instance.TutorialCheck[4])
					{
						GameController.Instance.TutorialCheck[4] = true;
						GameController.Instance.FileSave();
						
						Tutorial_Panel_Open(5);
					}
                    
                    SoundEFF_Script.Instance.Play(5);					
                }	
                else if(obj.gameObject.name.Equals("7_MMP_Senbe_Button"))
                {
                    MainMenu_State = State.Senbe;
					
                    MainMenu_Button_Active(false);
                    // SMP_Menu_Select_Index 0 opens the Senbe panel on its equip view. The
                    // State.Senbe handlers branch on this value, so only that view's buttons
                    // respond until the tab changes.
                    SMP_Menu_Select_Index = 0;
                    Senbe_Main_Panel_Open();
                    Senbe_Main_Setting();
					
					// Flag 5 gates Senbe tutorial page 6. Pages 6 and 7 are then stepped through
					// by the Next handler under State.Senbe.
					if(!GameController.Instance.TutorialCheck[5])
					{
						GameController.Instance.TutorialCheck[5] = true;
						GameController.Instance.FileSave();
						
						Tutorial_Panel_Open(6);
					}
                    
                    SoundEFF_Script.Instance.Play(5);				
                }	
                else if(obj.gameObject.name.Equals("8_MMP_WorldMap_Button"))
                {
                    // The world map is opened through WorldMapOpenSetting only; this branch
                    // assigns no MainMenu_State itself. Flag 1 then gates tutorial page 2, which
                    // the State.WorldMap Next handler dismisses.
                    WorldMapOpenSetting();
					
					if(!GameController.Instance.TutorialCheck[1])
					{
						GameController.Instance.TutorialCheck[1] = true;
						GameController.Instance.FileSave();
						
						Tutorial_Panel_Open(2);
					}
                    
                    SoundEFF_Script.Instance.Play(5);
                }	
				
				// This is a separate if, not part of the else-if chain above. Pages 0 and 1 form a
				// two-page tutorial. The first Next press dismisses page 0, nulls its slot and
				// opens page 1. The next press finds slot 0 null and dismisses page 1. Setting the
				// entry to null is what lets the null test tell the two pages apart.
				if(obj.gameObject.name.Equals("100_Next_BG_Button"))
				{
					if(Tutorial_Panel[0] != null)
					{
						Tutorial_Panel[0].Dismiss();
						Tutorial_Panel[0] = null;
						Tutorial_Panel_Open(1);

						SoundEFF_Script.Instance.Play(4);
					}
					else
					{
						Tutorial_Panel[1].Dismiss();
						Tutorial_Panel[1] = null;
													
						SoundEFF_Script.Instance.Play(5);
					}
				}				
                break;
            case State.Option:
                // Closing options reverses the open steps: the state returns to MainMenu, the
                // panel is dismissed and the main menu buttons are reactivated.
                if(obj.gameObject.name.Equals("4_MMP_Close_Button"))
                {
                    MainMenu_State = State.MainMenu;
                    Option_Main_Panel.Dismiss();
                    MainMenu_Button_Active(true);	
				
                    SoundEFF_Script.Instance.Play(5);
                }
			
                // Language buttons are named from 4 upward. "4_OMP_Language_Button" is i = 0 and
                // stores Option_Language 0, and "5_OMP_Language_Button" stores 1. The value is
                // saved before Option_Setting redraws the panel in the new language.
                for(int i = 0; i < OMP_Language_Button.Length; i++)
                {
                    if(obj.gameObject.name.Equals((i + 4) + "_OMP_Language_Button"))
                    {
                        GameController.Instance.Option_Language = i;
                        GameController.Instance.FileSave();
                        Option_Setting();

                        SoundEFF_Script.Instance.Play(4);                    
                        break;
                    }
                }
			
                // Option_BG_Sound is flipped with XOR 1, so it alternates 0, 1, 0. After the flip,
                // a value of 0 resets SoundCheck to 0, and a value of 1 stops SoundBGM_Script at
                // once. The new value is saved either way before the panel is redrawn.
                if(obj.gameObject.name.Equals("9_OMP_BG_Sound_Button"))
                {
                    GameController.Instance.Option_BG_Sound ^= 1;

                    if(GameController.Instance.Option_BG_Sound == 0)
                    {
                        SoundCheck = 0;
                    }
                    else
                    {
                        SoundBGM_Script.Instance.Stop();
                    }
                    GameController.Instance.FileSave();
                    Option_Setting();
                }
                // The effect flag flips the same way. When it lands on 0 an effect sound is played
                // right away; when it lands on 1 nothing plays, because these toggle blocks have
                // no closing sound call of their own.
                if(obj.gameObject.name.Equals("10_OMP_Eff_Sound_Button"))
                {
                    GameController.Instance.Option_Eff_Sound ^= 1;

                    if(GameController.Instance.Option_Eff_Sound == 0)
                    {
                        SoundEFF_Script.Instance.Play(4);
                    }
                    GameController.Instance.FileSave();
                    Option_Setting();
                }
                // Vibration is a plain 0/1 toggle with no immediate feedback. Only the saved value
                // and the redraw change.
                if(obj.gameObject.name.Equals("11_OMP_Vibration_Button"))
                {
                    GameController.Instance.Option_Vibration ^= 1;
                    GameController.Instance.FileSave();
                    Option_Setting();
                }
                // Control buttons start at 12: "12_OMP_Control_Button" stores Option_Control 0 and
                // "13_OMP_Control_Button" stores 1. As with language, the value is saved before
                // Option_Setting redraws the panel.
                for(int i = 0; i < OMP_Control_Button.Length; i++)
                {
                    if(obj.gameObject.name.Equals((i + 12) + "_OMP_Control_Button"))
                    {
                        GameController.Instance.Option_Control = i;
                        GameController.Instance.FileSave();
                        Option_Setting();

                        SoundEFF_Script.Instance.Play(4);                    
                        break;
                    }
                }
                // The staff panel is opened and closed while MainMenu_State stays Option. Its
                // background button "1_OSP_BG_Button" is handled in this same state to dismiss it.
                if(obj.gameObject.name.Equals("15_OMP_Staff_Button"))
                {
                    Option_Staff_Panel_Open();

                    SoundEFF_Script.Instance.Play(5);                    
                }
                if(obj.gameObject.name.Equals("1_OSP_BG_Button"))
                {
                    Option_Staff_Panel.Dismiss();

                    SoundEFF_Script.Instance.Play(5);                    
                }
                // The help list is also an overlay inside State.Option. Its tutorial pages and
                // "1_OTP_Close_Button" are handled below without any state change.
                if(obj.gameObject.name.Equals("16_OMP_Help_Button"))
                {
                    Option_Tutorial_Panel_Open();

                    SoundEFF_Script.Instance.Play(5);                    
                }
                // Help buttons start at 3 and map to a starting page. For i from 0 to 8 the pages
                // are 0, 2, 4, 5, 6, 11, 17, 19 and 21, so "8_OTP_Tutorial_Button" is i = 5 and
                // opens page 11. Tutorial_View_Index keeps the page on screen so the Next handler
                // below knows which panel to dismiss.
                for(int i = 0; i < OTP_Tutorial_Button.Length; i++)
                {
                    if(obj.gameObject.name.Equals((i + 3) + "_OTP_Tutorial_Button"))
                    {
						if(i == 0)
							Tutorial_View_Index = 0;
						else if(i == 1)
							Tutorial_View_Index = 2;
						else if(i == 2)
							Tutorial_View_Index = 4;
						else if(i == 3)
							Tutorial_View_Index = 5;
						else if(i == 4)
							Tutorial_View_Index = 6;
						else if(i == 5)
							Tutorial_View_Index = 11;
						else if(i == 6)
							Tutorial_View_Index = 17;
						else if(i == 7)
							Tutorial_View_Index = 19;
						else if(i == 8)
							Tutorial_View_Index = 21;
						
						Tutorial_Panel_Open(Tutorial_View_Index);

                        SoundEFF_Script.Instance.Play(5);                    
                        break;
                    }
                }				
                if(obj.gameObject.name.Equals("1_OTP_Close_Button"))
                {
                    Option_Tutorial_Panel.Dismiss();

                    SoundEFF_Script.Instance.Play(5);                    
                }
				
				// Next dismisses the page in Tutorial_View_Index and opens the following page only
				// if the current index is in the listed set. From 11 the chain runs 12, 13, 14,
				// 15, 16 and stops, because 16 is not listed. From 6 it runs 7, 8, 9, 10. Pages 4,
				// 5 and 21 are not listed, so those are single pages. Sound 4 plays on an advance
				// and 5 on the last page.
				if(obj.gameObject.name.Equals("100_Next_BG_Button"))
				{
					Tutorial_Panel[Tutorial_View_Index].Dismiss();
					Tutorial_Panel[Tutorial_View_Index] = null;
					
					if( Tutorial_View_Index == 0 || Tutorial_View_Index == 2 || 
						Tutorial_View_Index == 6 || Tutorial_View_Index == 7 || 
						Tutorial_View_Index == 8 || Tutorial_View_Index == 9 || 
						Tutorial_View_Index == 11 || Tutorial_View_Index == 12 || 
						Tutorial_View_Index == 13 || Tutorial_View_Index == 14 || 
						Tutorial_View_Index == 15 || Tutorial_View_Index == 17 || 
						Tutorial_View_Index == 19 )
					{
						Tutorial_View_Index++;
						
						Tutorial_Panel_Open(Tutorial_View_Index);
						
						SoundEFF_Script.Instance.Play(4);
					}
					else
					{
						SoundEFF_Script.Instance.Play(5);
					}
				}
                break;
            case State.Achieve:
                // Before leaving, the New image is recomputed. It is hidden, then shown again if
                // any achievement in the current slot still has AchieveCheck 1, the value the row
                // handler below pays out on. The panel is then dismissed and passed by ref to
                // PanelDestroy.
                if(obj.gameObject.name.Equals("4_AMP_Close_Button"))
                {
					MMP_Achi_New_Img.renderer.enabled = false;
					for(int i = 0; i < GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck.Length; i++)
					{
						if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[i] == 1)
						{
							MMP_Achi_New_Img.renderer.enabled = true;
							break;
						}
					}
                    MainMenu_State = State.MainMenu;
                    Achieve_Main_Panel.Dismiss();
					
					PanelDestroy(ref Achieve_Main_Panel);

                    SoundEFF_Script.Instance.Play(5);                    
                }
                // Achievement rows are named "AMP_ItemList_Button" followed directly by the index,
                // so i is both the row and the AchieveCheck index. Only a value of 1 pays out. The
                // entry becomes 2 and the row image moves to frame 1, so a second press finds 2
                // and only ends the loop.
                for(int i = 0; i < AMP_Item_UIList.Length; i++)
                {
                    if(obj.gameObject.name.Equals("AMP_ItemList_Button"+i))
                    {
						if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[i] == 1)
						{
							AMP_ItemList_Button_Img[i].PlayAnim(1);
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[i] = 2;
							
							// Achievements 11, 23, 24, 40 and 43 pay AchievePrice[i] in skill
							// points; every other index pays it in gold. Both totals are clamped:
							// if GoldMAX is 1000, 950 gold plus a reward of 100 is stored as 1000.
							// Only the gold path adds to AchieveGoldSum.
							if( i == 11 || i == 23 || i == 24 || i == 40 || i == 43 )
							{
								GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_SkillPoint += GameController.Instance.AchievePrice[i];
								if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_SkillPoint >= SkillPointMAX)
									GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_SkillPoint = SkillPointMAX;
								
								TopUI_Plus_Minus_Start(TopUIState.APUp);
							}
							else
							{
								GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold += GameController.Instance.AchievePrice[i];
								if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold >= GoldMAX)
									GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold = GoldMAX;
								
								AchieveGoldSum(GameController.Instance.AchievePrice[i]);
								TopUI_Plus_Minus_Start(TopUIState.GoldUp);
							}
							
							GameController.Instance.FileSave();
							MainMenu_TopUI_Setting();
							SoundEFF_Script.Instance.Play(5);
						}
                        break;                
                    }
                }
                break;
            case State.Shop:
                // BeforeState_Move runs before the panel is dismissed and returns to the state
                // recorded by BeforeState_Save. Every path into the shop calls BeforeState_Save
                // first for this reason.
                if(obj.gameObject.name.Equals("19_SMP_Close_Button"))
                {
					BeforeState_Move();
                    Shop_Main_Panel.Dismiss();

                    SoundEFF_Script.Instance.Play(5);                    
                }
                // Tab buttons start at 1: "1_SMP_Kind_Button" is tab 0. ShopKindImgSetting redraws
                // the list for that tab.
                for(int i = 0; i < SMP_Kind_Button.Length; i++)
                {
                    if(obj.gameObject.name.Equals((i + 1) + "_SMP_Kind_Button"))
                    {
                        ShopKindImgSetting(i);

                        SoundEFF_Script.Instance.Play(5);                    
                        break;
                    }
                }
                // Item rows start at 11. The first press on a row only selects it:
                // SMP_ItemListSelectIndex becomes i, every selection image is hidden and the one
                // for i is shown. A second press on the row already selected opens the purchase,
                // so choosing a new row always takes two presses.
                for(int i = 0; i < SMP_ItemList_Button.Length; i++)
                {
                    if(obj.gameObject.name.Equals((i + 11) + "_SMP_ItemList_Button"))
                    {
                        if(SMP_ItemListSelectIndex == i)
                        {
							// On tab 2, once Player_BuyCash_Result has reached 200 the cash
							// warning opens instead of the buy panel, and the state stays Shop.
							// Below 200 the state moves to Shop_Buy and Shop_Buy_Text_Setting
							// fills the buy panel for row i.
							if(SMP_Item_Kind_Index == 2 && GameController.Instance.Player_BuyCash_Result >= 200)
							{
								Shop_CashBuy_Warning_Panel_Open();
							}
							else
							{
								MainMenu_State = State.Shop_Buy;
								Shop_Buy_Panel_Open();
								Shop_Buy_Text_Setting(i);
							}
							
                            SoundEFF_Script.Instance.Play(5);                    
                        }
						else
						{
                            SMP_ItemListSelectIndex = i;
						
							for(int j = 0; j < SMP_ItemSelect_Img.Length; j++)
							{
								SMP_ItemSelect_Img[j].renderer.enabled = false;
							}
							SMP_ItemSelect_Img[i].renderer.enabled = true;
							
							SoundEFF_Script.Instance.Play(4);							
						}
                        break;
                    }
                }
				
				// The cash warning is dismissed without a state change; it was opened while the
				// state stayed Shop.
				if(obj.gameObject.name.Equals("2_SCW_OK_Button"))
				{
                    Shop_CashBuy_Warning_Panel.Dismiss();
					
                    SoundEFF_Script.Instance.Play(5);
				}
				
				// Page 10 is the shop tutorial page. It is dismissed and its slot nulled, and no
				// further page follows.
				if(obj.gameObject.name.Equals("100_Next_BG_Button"))
				{
					Tutorial_Panel[10].Dismiss();
					Tutorial_Panel[10] = null;

					SoundEFF_Script.Instance.Play(5);
				}
                break;
            case State.Shop_Buy:
                // The tab comes from SMP_Item_Kind_Index and the row from SMP_ItemList_Kind_Index.
                // On tab 0 the player pays GoldPrice[row, 1] Zemi and receives GoldPrice[row, 0]
                // gold, clamped at GoldMAX. For example, a row of {5000, 10} needs at least 10
                // Zemi and adds 5000 gold. Zemi is a global GameController value, while gold lives
                // in the current save slot.
                if(obj.gameObject.name.Equals("2_SBP_OK_Button"))
                {
					if(SMP_Item_Kind_Index == 0)
					{
						if(GameController.Instance.Player_ZEMI_Point >= GoldPrice[SMP_ItemList_Kind_Index, 1])
						{							
							GameController.Instance.Player_ZEMI_Point -= GoldPrice[SMP_ItemList_Kind_Index, 1];
							TopUI_Plus_Minus_Start(TopUIState.ZemiDown);
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold += GoldPrice[SMP_ItemList_Kind_Index, 0];
							if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold >= GoldMAX)
								GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold = GoldMAX;
							
							AchieveGoldSum(GoldPrice[SMP_ItemList_Kind_Index, 0]);
							TopUI_Plus_Minus_Start(TopUIState.GoldUp);
							GameController.Instance.FileSave();
							MainMenu_TopUI_Setting();								
							
							MainMenu_State = State.Shop;
							Shop_Buy_Panel.Dismiss();

							SoundEFF_Script.Instance.Play(8);
						}
						else
						{
							// With too little Zemi the buy panel closes and the shortage warning
							// opens, while MainMenu_State stays Shop_Buy. That is why this state
							// also handles the warning's "2_SBW_OK_Button". Sound 5 plays after
							// both outcomes, so a completed purchase plays 8 and then 5.
							Shop_Buy_Panel.Dismiss();
							Shop_Buy_Warning_Panel_Open();
						}
						SoundEFF_Script.Instance.Play(5);
					}
					else if(SMP_Item_Kind_Index == 1)
					{
						// Tab 1 works like tab 0 using SkillPointPrice. It pays column 1 in Zemi
						// and adds column 0 to Char_SkillPoint, clamped at SkillPointMAX. This
						// path does not call AchieveGoldSum.
						if(GameController.Instance.Player_ZEMI_Point >= SkillPointPrice[SMP_ItemList_Kind_Index, 1])
						{							
							GameController.Instance.Player_ZEMI_Point -= SkillPointPrice[SMP_ItemList_Kind_Index, 1];
							TopUI_Plus_Minus_Start(TopUIState.ZemiDown);
							
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_SkillPoint += SkillPointPrice[SMP_ItemList_Kind_Index, 0];
							if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_SkillPoint >= SkillPointMAX)
								GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_SkillPoint = SkillPointMAX;
							
							TopUI_Plus_Minus_Start(TopUIState.APUp);
							GameController.Instance.FileSave();
							MainMenu_TopUI_Setting();								
							
							MainMenu_State = State.Shop;
							Shop_Buy_Panel.Dismiss();

							SoundEFF_Script.Instance.Play(8);
						}
						else
						{
							Shop_Buy_Panel.Dismiss();
							Shop_Buy_Warning_Panel_Open();
						}
						SoundEFF_Script.Instance.Play(5);
					}
					else if(SMP_Item_Kind_Index == 2)
					{
						// When Cheat_Check_5 is set, CashPrice[row, 0] is cast to int and credited
						// as Zemi directly, clamped at ZemiMAX. CashPrice[row, 1] is added to
						// Player_BuyCash_Result, the total the shop list compares with 200.
						// Neither branch on this tab plays sound 5 at the end, unlike tabs 0 and
						// 1.
						if(GameController.Instance.Cheat_Check_5)
						{
							GameController.Instance.Player_ZEMI_Point += (int)CashPrice[SMP_ItemList_Kind_Index, 0];
							if(GameController.Instance.Player_ZEMI_Point >= ZemiMAX)
								GameController.Instance.Player_ZEMI_Point = ZemiMAX;
							
							TopUI_Plus_Minus_Start(TopUIState.ZemiUp);		
							GameController.Instance.Player_BuyCash_Result += CashPrice[SMP_ItemList_Kind_Index, 1];
							GameController.Instance.FileSave();
							MainMenu_TopUI_Setting();								
							
							MainMenu_State = State.Shop;
							Shop_Buy_Panel.Dismiss();
							
							SoundEFF_Script.Instance.Play(8);
						}
						else
						{
							// Otherwise a log line is printed, the connect panel opens and the
							// state becomes Shop_Connect. Then the in-app payment is started for
							// the row, with WeekCashBuyItemResult passed as the second argument.
							print("과금 시작");
							Shop_Connect_Panel_Open();
							
							MainMenu_State = State.Shop_Connect;
							
							// ZemiBuyState is set to 0 before the payment call. The Shop_Connect
							// OK handler closes the panels only when the value equals 1000, so
							// until it changes that button only plays its sound.
							ZemiBuyState = 0;
							InAppManager.instance.CallInAppPayment(SMP_ItemList_Kind_Index, WeekCashBuyItemResult);
						}						
					}                    
                }
                else if(obj.gameObject.name.Equals("3_SBP_Cancel_Button"))
                {
                    // Cancel returns to State.Shop with no change to any currency.
                    MainMenu_State = State.Shop;
                    
                    Shop_Buy_Panel.Dismiss();

                    SoundEFF_Script.Instance.Play(5);                    
                }
                else if(obj.gameObject.name.Equals("2_SBW_OK_Button"))
                {
                    // Closing the shortage warning returns to State.Shop and switches the list to
                    // tab 2, where Zemi is bought.
                    MainMenu_State = State.Shop;
                    
                    Shop_Buy_Warning_Panel.Dismiss();
					
					ShopKindImgSetting(2);

                    SoundEFF_Script.Instance.Play(5);                    
                }
                break;  
          case State.Shop_Connect:
               if(obj.gameObject.name.Equals("2_SCP_OK_Button"))
               {
					// The OK button leaves Shop_Connect only when ZemiBuyState is 1000. Each panel
					// is dismissed only if its reference is not null, and the state returns to
					// Shop. For any other value the press only plays the sound.
					if(ZemiBuyState == 1000)
					{
						MainMenu_State = State.Shop;
						if(Shop_Buy_Panel != null)
						{
							Shop_Buy_Panel.Dismiss();
						}
						if(Shop_Connect_Panel != null)
						{
							Shop_Connect_Panel.Dismiss();
						}
					}

					SoundEFF_Script.Instance.Play(5);
                }              
                break;                                                                        

            case State.Police:
                // The three top shop buttons behave as in State.MainMenu, with BeforeState_Save
                // recording the Police state for the return trip.
                if(obj.gameObject.name.Equals("9_MMP_GoldShop_Button"))
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting(0);
    
                    SoundEFF_Script.Instance.Play(5);                    
                }
                else if(obj.gameObject.name.Equals("10_MMP_SkillPointShop_Button"))
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting(1);
    
                    SoundEFF_Script.Instance.Play(5);                        
                }
                else if(obj.gameObject.name.Equals("11_MMP_ZemiShop_Button"))
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting(2);
    
                    SoundEFF_Script.Instance.Play(5);                        
                }
                else if(obj.gameObject.name.Equals("4_MMP_Close_Button"))
                {
                    // Closing the police panel returns to MainMenu and reactivates the main menu
                    // buttons that were turned off when it opened.
                    MainMenu_State = State.MainMenu;
                    Police_Main_Panel.Dismiss();
                    MainMenu_Button_Active(true);
                    
                    SoundEFF_Script.Instance.Play(5);                    
                }
                else if(obj.gameObject.name.Equals("1_PMP_Shop_Button"))
                {
                    // The panel's own shop button opens the shop on tab 0, the gold tab.
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting(0);
    
                    SoundEFF_Script.Instance.Play(5);                        
                }  
                else if(obj.gameObject.name.Equals("7_PMP_Upgrade_Button"))
                {
                    // Unit_Lock 0 marks a locked unit. Unlocking costs UnitUpgradeData[unit, 1]
                    // gold and writes 100 to Unit_Lock. Police_Unit_Lock_Check then runs before
                    // the save and redraw. Without enough gold the upgrade warning opens; its OK
                    // button leads to shop tab 0.
                    if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[PMP_Select_Index] == 0)
                    {
                        if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold >= GameController.Instance.UnitUpgradeData[PMP_Select_Index, 1])
                        {
                            GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold -= GameController.Instance.UnitUpgradeData[PMP_Select_Index, 1];
                            TopUI_Plus_Minus_Start(TopUIState.GoldDown);
                            GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[PMP_Select_Index] = 100;
                            Police_Unit_Lock_Check();
                            GameController.Instance.FileSave();
                            MainMenu_TopUI_Setting();
                            Police_UnitInfo_Setting();
                            
                            SoundEFF_Script.Instance.Play(6);                    
                        }
                        else
                        {
                            Police_Upgrade_Warning_Panel_Open();
                        }                        
                    }
                    else
                    {
                        // Level upgrades take their price from column 3 + (level - 1). A unit at
                        // level 1 pays UnitUpgradeData[unit, 3], and one at level 5 pays column 7.
                        // The gold is removed before the level is incremented, so the next price
                        // is read from the following column.
                        if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Level[PMP_Select_Index] < 20)
                        {
                            if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold >= GameController.Instance.UnitUpgradeData[PMP_Select_Index, 3 + (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Level[PMP_Select_Index]-1)])
                            {
                                GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold -= GameController.Instance.UnitUpgradeData[PMP_Select_Index, 3 + (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Level[PMP_Select_Index]-1)];
                                TopUI_Plus_Minus_Start(TopUIState.GoldDown);
                                GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Level[PMP_Select_Index]++;
                                // Achievements 26 to 37 are tied to units through Char_Type_Index,
                                // which swaps two pairs. Unit 4 is checked at i = 3, i.e.
                                // AchieveCheck[29], and unit 3 at AchieveCheck[30]; units 10 and
                                // 11 swap the same way. An entry still at 0 becomes 1 once its
                                // unit reaches level 20, the value the achievement panel pays out
                                // on.
                                int[] Char_Type_Index = new int[12] {0, 1, 2, 4, 3, 5, 6, 7, 8, 9, 11, 10};
                                for(int i = 0; i < 12; i++)
                                {
                                    if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[26+i] == 0)
                                    {
                                        if(PMP_Select_Index == Char_Type_Index[i])
                                        {
                                            if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Level[PMP_Select_Index] >= 20)
                                            {
                                                GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[26+i] = 1;
                                            }
                                        }
                                    }
                                }
                                
                                // Effect 7 is placed 5 units below MoveUnit_Q_Mark_Img and 1 unit
                                // lower on z, with that image's transform passed as the last
                                // argument. The effect and sound come before FileSave and the
                                // redraws.
                                MainPlayScript.Effect_Make(7, new Vector3(MoveUnit_Q_Mark_Img.transform.position.x, MoveUnit_Q_Mark_Img.transform.position.y-5.0f, MoveUnit_Q_Mark_Img.transform.position.z-1.0f), MoveUnit_Q_Mark_Img.transform);
                                SoundEFF_Script.Instance.Play(6);                    
                                GameController.Instance.FileSave();
                                MainMenu_TopUI_Setting();
                                Police_UnitInfo_Setting();
                            }
                            else
                            {
                                Police_Upgrade_Warning_Panel_Open();
                            }
                        }
                        else
                        {
                            // At level 20 and above the price still comes from column 3 + (level -
                            // 1), so a level 20 unit pays column 22. The level rises as before but
                            // without the achievement scan. That scan runs only on upgrades that
                            // start below 20, which includes the step from 19 to 20.
                            if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold >= GameController.Instance.UnitUpgradeData[PMP_Select_Index, 3 + (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Level[PMP_Select_Index]-1)])
                            {
                                GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold -= GameController.Instance.UnitUpgradeData[PMP_Select_Index, 3 + (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Level[PMP_Select_Index]-1)];
                                TopUI_Plus_Minus_Start(TopUIState.GoldDown);
                                GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Level[PMP_Select_Index]++;
                                
                                MainPlayScript.Effect_Make(7, new Vector3(MoveUnit_Q_Mark_Img.transform.position.x, MoveUnit_Q_Mark_Img.transform.position.y-5.0f, MoveUnit_Q_Mark_Img.transform.position.z-1.0f), MoveUnit_Q_Mark_Img.transform);

                                SoundEFF_Script.Instance.Play(6);                    
                                GameController.Instance.FileSave();
                                MainMenu_TopUI_Setting();
                                Police_UnitInfo_Setting();
                            }
                            else
                            {
                                Police_Upgrade_Warning_Panel_Open();
                            }
                        }
                    }                    
                }
                else if(obj.gameObject.name.Equals("2_PUW_OK_Button"))
                {
                    // The upgrade warning's OK dismisses it and sends the player to shop tab 0,
                    // where gold is bought.
                    Police_Upgrade_Warning_Panel.Dismiss();

                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting(0);
    
                    SoundEFF_Script.Instance.Play(5);                        
                }   
                else if(obj.gameObject.name.Equals("2_SBW_OK_Button"))
                {
                    // In State.Police the shortage warning's OK dismisses it, calls
                    // BeforeState_Save and opens the shop on tab 2.
                    Shop_Buy_Warning_Panel.Dismiss();

                    BeforeState_Save();
                    Shop_Main_Panel_Open();
					
					ShopKindImgSetting(2);
    
                    SoundEFF_Script.Instance.Play(5);                        
                }                               
                // Unit list buttons start at 8: "8_PMP_UnitList_Button" selects unit 0. Pressing
                // the unit already selected leaves the panel unchanged and plays no sound.
                for(int i = 0; i < PMP_UnitList_Button.Length; i++)
                {
                    if(obj.gameObject.name.Equals((i + 8) + "_PMP_UnitList_Button"))
                    {
                        if(PMP_Select_Index != i)
                        {
                            PMP_Select_Index = i;    
                            Police_UnitInfo_Setting();
                            
                            SoundEFF_Script.Instance.Play(4);                    
                        }
                        break;                
                    }
                }
				
				// Page 4, the police tutorial opened on the first visit, is dismissed and its slot
				// nulled.
				if(obj.gameObject.name.Equals("100_Next_BG_Button"))
				{
					Tutorial_Panel[4].Dismiss();
					Tutorial_Panel[4] = null;

					SoundEFF_Script.Instance.Play(5);
				}
                break;   
            // No buttons are handled in this state, so presses are ignored while it is active.
            case State.Police_Unit_Buy:
                break;           
            case State.Item_Shop:
                // The three top shop buttons behave as in State.MainMenu, with BeforeState_Save
                // recording Item_Shop for the return trip.
                if(obj.gameObject.name.Equals("9_MMP_GoldShop_Button"))
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting(0);
                    
                    SoundEFF_Script.Instance.Play(5);                    
                }
                else if(obj.gameObject.name.Equals("10_MMP_SkillPointShop_Button"))
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting(1);
                    
                    SoundEFF_Script.Instance.Play(5);                        
                }
                else if(obj.gameObject.name.Equals("11_MMP_ZemiShop_Button"))
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting(2);
                    
                    SoundEFF_Script.Instance.Play(5);                        
                }
                else if(obj.gameObject.name.Equals("4_MMP_Close_Button"))
                {
                    // Closing the item shop returns to MainMenu and reactivates the main menu
                    // buttons.
                    MainMenu_State = State.MainMenu;
                    ItemShop_Main_Panel.Dismiss();
                    MainMenu_Button_Active(true);
                    
                    SoundEFF_Script.Instance.Play(5);                    
                }
                else if(obj.gameObject.name.Equals("1_ISP_Shop_Button"))
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting(0);
    
                    SoundEFF_Script.Instance.Play(5);                        
                }    
                // Selling credits ISP_Sell_Price gold, clamped and counted by AchieveGoldSum. It
                // then clears both the item entry and the grade entry of the selected bag cell.
                // The cell is page * 12 + button, so page 2, button 5 is cell 29.
                if(obj.gameObject.name.Equals("15_ISP_Sell_Button"))
                {
                    GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold += ISP_Sell_Price;
                    if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold >= GoldMAX)
                        GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold = GoldMAX;
                    
                    AchieveGoldSum(ISP_Sell_Price);
                    TopUI_Plus_Minus_Start(TopUIState.GoldUp);
                    
                    GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[ISP_BagPage_Index * 12 + ISP_BagSelectIndex] = 0;
                    GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Bag[ISP_BagPage_Index * 12 + ISP_BagSelectIndex] = 0;    
                
                    GameController.Instance.FileSave();
                    MainMenu_TopUI_Setting();                
                    ItemShop_Main_Setting();
                    SoundEFF_Script.Instance.Play(8);                
                }
                else if(obj.gameObject.name.Equals("16_ISP_Buy_Button"))
                {
                    // A purchase scans the bag for the first cell holding 0, the empty marker, and
                    // stores list index + 1 there. List item 0 is therefore stored as 1 and never
                    // read as empty. The grade comes from ISP_ItemGrade. check stays true only if
                    // no empty cell was found, which opens the full-bag warning.
                    if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold >= ISP_ItemPrice[ISP_ScrollListSelectIndex])
                    {
                        bool check = true;
                        for(int i = 0; i < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag.Length; i++)
                        {
                            if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[i] == 0)
                            {
                                GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold -= (int)ISP_ItemPrice[ISP_ScrollListSelectIndex];

                                GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[i] = ISP_ScrollListSelectIndex + 1;
                                GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Bag[i] = ISP_ItemGrade[ISP_ScrollListSelectIndex];
                                TopUI_Plus_Minus_Start(TopUIState.GoldDown);
                                GameController.Instance.FileSave();
                                MainMenu_TopUI_Setting();                
                                ItemShop_Main_Setting();
                                check = false;
                                break;
                            }
                        }
                        if(check)
                        {
                            ItemShop_Full_Warning_Panel_Open();
                        }
                    }
                    else
                    {
                        ItemShop_Buy_Warning_Panel_Open();
                    }
                    // Sound 9 plays after every outcome of the Buy press, including the
                    // not-enough-gold warning and the full-bag warning.
                    SoundEFF_Script.Instance.Play(9);                
                }
                else if(obj.gameObject.name.Equals("2_IBW_OK_Button"))
                {
                    // MainMenu_State is set to Item_Shop before BeforeState_Save, so that is the
                    // state in place when the save runs. The shop then opens on tab 0.
                    ItemShop_Buy_Warning_Panel.Dismiss();
                    MainMenu_State = State.Item_Shop;
                    
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting(0);
    
                    SoundEFF_Script.Instance.Play(5);                        
                }       
                // Bag pages wrap, giving eight pages: Left from page 0 goes to 7, and Right from 7
                // goes to 0. ItemShop_Main_Setting redraws the new page.
                if(obj.gameObject.name.Equals("12_ISP_Left_Button"))
                {
                    if(--ISP_BagPage_Index < 0)
                        ISP_BagPage_Index = 7;
                    
                    ItemShop_Main_Setting();   
                    
                    SoundEFF_Script.Instance.Play(4);                    
                }
                else if(obj.gameObject.name.Equals("13_ISP_Right_Button"))
                {
                    if(++ISP_BagPage_Index > 7)
                        ISP_BagPage_Index = 0;
                        
                    ItemShop_Main_Setting();   
                    SoundEFF_Script.Instance.Play(4);                    
                }     
                
                // Bag cells are named with the bare button index, e.g. "0_ISP_Chipset_Button" for
                // i = 0, and the highlight moves to that cell. If the Buy button is showing, a
                // list item was selected, so every list row is reset to frame 0 when the info area
                // switches to a bag item.
                for(int i = 0; i < ISP_Chipset_Button.Length; i++)
                {
                    if(obj.gameObject.name.Equals(i+"_ISP_Chipset_Button"))
                    {
                        ISP_BagSelectIndex = i;
                        
                        for(int j = 0; j < ISP_Chipset_Select_Img.Length; j++)
                        {
                            ISP_Chipset_Select_Img[j].renderer.enabled = false;
                        }   
                        ISP_Chipset_Select_Img[ISP_BagSelectIndex].renderer.enabled = true;                        
                        if(ISP_Buy_Button.gameObject.activeSelf)
                        {
                            for(int j = 0; j < ItemList_Select_Img.Length; j++)
                            {
                                ISP_Item_UIList[j].gameObject.GetComponent<ScrollListItem_Script>().Object_On();
                                ItemList_Select_Img[j].PlayAnim(0);
                            }                            
                        }
                        
                        // The cell is page * 12 + button, matching the sell path. An empty cell
                        // hides both buttons and all three info elements.
                        if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[ISP_BagPage_Index * 12 + ISP_BagSelectIndex] == 0)
                        {
                            ISP_Sell_Button.gameObject.SetActive(false);
                            ISP_Buy_Button.gameObject.SetActive(false);
                            
                            ISP_Info_ChipsetName_Img.renderer.enabled = false;
                            ISP_Info_ChipseInfo_Img.renderer.enabled = false;                            
                            ISP_Info_ChipsetSellPrice_Text.renderer.enabled = false;
                        }
                        else
                        {
                            // A cell whose ISP_Equip_Text is visible is treated as equipped and
                            // gets no Sell button; otherwise Sell is offered. Buy is hidden in
                            // both cases, since it belongs to list items.
                            if(!ISP_Equip_Text[i].renderer.enabled)
                            {
                                ISP_Sell_Button.gameObject.SetActive(true);
                                ISP_Buy_Button.gameObject.SetActive(false);
                            }
                            else
                            {
                                ISP_Sell_Button.gameObject.SetActive(false);
                                ISP_Buy_Button.gameObject.SetActive(false);
                            }                            
                            ISP_Info_ChipsetName_Img.renderer.enabled = true;
                            ISP_Info_ChipseInfo_Img.renderer.enabled = true;                            
                            ISP_Info_ChipsetSellPrice_Text.renderer.enabled = true;
                            
                            ItemShop_Sell_Price_Setting();
                            
                            // Bag entries store item index + 1, so 1 is subtracted before choosing
                            // frames. Info frames come in blocks of five per item, offset by
                            // Option_Language: with language 2 and stored value 4 (index 3) the
                            // frame is 2 + 3 * 5 = 17. ItemShop_Sell_Price_Setting runs first so
                            // ISP_Sell_Price is current when the text is built.
                            int index = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[ISP_BagPage_Index * 12 + ISP_BagSelectIndex] - 1;
                            
                            ISP_Info_ChipsetName_Img.PlayAnim(index);
                            ISP_Info_ChipseInfo_Img.PlayAnim(GameController.Instance.Option_Language + (index * 5));
                            
                            ISP_Info_ChipsetSellPrice_Text.Text = "Sell Price : " + ISP_Sell_Price + " Gold";
                        }
                            
                        SoundEFF_Script.Instance.Play(4);                    
                        break;
                    }
                }
                // CurAnimIndex 0 marks an unselected row; pressing a row already selected only
                // records the index and plays the sound. Selecting a row resets all rows,
                // highlights row i and shows the info for list index i directly, without the -1
                // used for bag values. The sell price text is hidden because no bag item is
                // chosen.
                for(int i = 0; i < ISP_Item_UIList.Length; i++)
                {
                    if(obj.gameObject.name.Equals("ItemList_Button_"+i))
                    {
                        ISP_ScrollListSelectIndex = i;
                        
                        if(ItemList_Select_Img[i].CurAnimIndex == 0)
                        {
                            for(int j = 0; j < ItemList_Select_Img.Length; j++)
                            {
                                ISP_Item_UIList[j].gameObject.GetComponent<ScrollListItem_Script>().Object_On();
                                ItemList_Select_Img[j].PlayAnim(0);
                            }
                            ItemList_Select_Img[i].PlayAnim(1);
                            
                            // If any bag cell highlight is on, every highlight is turned off; the
                            // outer loop only tests whether one is enabled.
                            for(int j = 0; j < ISP_Chipset_Select_Img.Length; j++)
                            {
                                if(ISP_Chipset_Select_Img[j].renderer.enabled)
                                {
                                    for(int k = 0; k < ISP_Chipset_Select_Img.Length; k++)
                                    {
                                        ISP_Chipset_Select_Img[k].renderer.enabled = false;
                                    }                                    
                                }
                            }
                            ISP_Info_ChipsetName_Img.renderer.enabled = true;
                            ISP_Info_ChipseInfo_Img.renderer.enabled = true;                            
                            ISP_Info_ChipsetSellPrice_Text.renderer.enabled = false;
                            
                            ISP_Info_ChipsetName_Img.PlayAnim(i);
                            ISP_Info_ChipseInfo_Img.PlayAnim(GameController.Instance.Option_Language + (i * 5));
                            
                            ISP_Sell_Button.gameObject.SetActive(false);
                            // Only Buy is offered for a list item. ISP_ScrollListSelectIndex, set
                            // above, is what the Buy handler charges for and stores.
                            ISP_Buy_Button.gameObject.SetActive(true);
                        }
                        SoundEFF_Script.Instance.Play(4);
                        break;
                    }
                }                
                // The random box needs Char_Star of at least 5 and one empty bag cell. With both,
                // the state moves to Item_Shop_RandomAni and its panel opens. With a full bag the
                // full warning opens instead. With fewer than 5 stars the press does nothing, not
                // even a sound.
                if(obj.gameObject.name.Equals("19_ISP_RandomBox_Button") && GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Star >= 5)
                {
                    bool check = true;
                    for(int i = 0; i < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag.Length; i++)
                    {
                        if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[i] == 0)
                        {
                            MainMenu_State = State.Item_Shop_RandomAni;
                            ItemShop_RandomAni_Panel_Open();
                            check = false;
                            break;
                        }
                    }
                    if(check)
                    {
                        ItemShop_Full_Warning_Panel_Open();
                    }
                    SoundEFF_Script.Instance.Play(5);                                    
                }
                // The full warning's OK sets the state back to Item_Shop and dismisses the
                // warning.
                if(obj.gameObject.name.Equals("2_IFW_OK_Button"))
                {
                    MainMenu_State = State.Item_Shop;
                    ItemShop_Full_Warning_Panel.Dismiss();
                    SoundEFF_Script.Instance.Play(5);                        
                }
				
				// Page 5, the item shop tutorial opened on the first visit, is dismissed and its
				// slot nulled.
				if(obj.gameObject.name.Equals("100_Next_BG_Button"))
				{
					Tutorial_Panel[5].Dismiss();
					Tutorial_Panel[5] = null;

					SoundEFF_Script.Instance.Play(5);
				}
                break;                                       
            // These four states handle no buttons, so presses are ignored while any of them is
            // active.
            case State.Item_Shop_Buy:
                break;       
            case State.Item_Shop_Sell:
                break; 
            case State.Item_Shop_Random:
                break;       
            case State.Item_Shop_RandomAni:
                break;   
            case State.Senbe:
                // The three top shop buttons behave as in State.MainMenu, with BeforeState_Save
                // recording Senbe for the return trip.
                if(obj.gameObject.name.Equals("9_MMP_GoldShop_Button"))
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting(0);
                    
                    SoundEFF_Script.Instance.Play(5);                    
                }
                else if(obj.gameObject.name.Equals("10_MMP_SkillPointShop_Button"))
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting(1);
                    
                    SoundEFF_Script.Instance.Play(5);                        
                }
                else if(obj.gameObject.name.Equals("11_MMP_ZemiShop_Button"))
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting(2);
                    
                    SoundEFF_Script.Instance.Play(5);                        
                }
                else if(obj.gameObject.name.Equals("4_MMP_Close_Button"))
                {
                    // Closing Senbe also dismisses the equip, upgrade and upgrade warning panels
                    // when their references are not null. It then returns to MainMenu and
                    // reactivates the main menu buttons.
                    MainMenu_State = State.MainMenu;
                    Senbe_Main_Panel.Dismiss();
                    if(Senbe_Equip_Panel != null)
                    {
                        Senbe_Equip_Panel.Dismiss();
                    }
                    if(Senbe_Upgrade_Panel != null)
                    {
                        Senbe_Upgrade_Panel.Dismiss();
                    }
                    if(Senbe_Upgrade_Buy_Warning_Panel != null) Senbe_Upgrade_Buy_Warning_Panel.Dismiss();
                    MainMenu_Button_Active(true);
                    
                    SoundEFF_Script.Instance.Play(5);                    
                }
                else if(obj.gameObject.name.Equals("1_SMP_Shop_Button"))
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting(0);
    
                    SoundEFF_Script.Instance.Play(5);                        
                }
                
                // Menu tab buttons start at 2: "2_SMP_MenuKInd_Button" is tab 0, the equip view,
                // and "3_..." is tab 1. Pressing the current tab does nothing. The first switch to
                // tab 1 sets flag 6 and opens tutorial page 8.
                for(int i = 0; i < SMP_MenuKInd_Button.Length; i++)
                {
                    if(obj.gameObject.name.Equals((i + 2) + "_SMP_MenuKInd_Button"))
                    {
                        if(SMP_Menu_Select_Index != i)
                        {
                            SMP_Menu_Select_Index = i;
	                        Senbe_Main_Setting();
							
							if(!GameController.Instance.TutorialCheck[6])
							{
								if(SMP_Menu_Select_Index == 1)
								{
									GameController.Instance.TutorialCheck[6] = true;
									GameController.Instance.FileSave();
									
									Tutorial_Panel_Open(8);
								}
							}
							
							SoundEFF_Script.Instance.Play(5);                    							
						}
                        break;                
                    }
                } 
                // This test runs after the tab loop above, so a tab switch made by this same press
                // is already in effect. Tab 0 handles the equip panel: bag kind, chipset slots,
                // skill slots, bag cells and paging.
                if(SMP_Menu_Select_Index == 0)
                {
                    // Bag kind buttons start at 9: kind 0 lists chipsets and kind 1 lists skills.
                    // Senbe_Equip_Setting redraws only when the kind actually changes.
                    for(int i = 0; i < SEP_BagKind_Button.Length; i++)
                    {
                        if(obj.gameObject.name.Equals((i + 9) + "_SEP_BagKind_Button"))
                        {
							if(SEP_BagKind_Index != i)
							{
	                            SEP_BagKind_Index = i;
	                            Senbe_Equip_Setting();
	    
	                            SoundEFF_Script.Instance.Play(5);                    							    
							}
							
                            break;                
                        }
                    }
                    
                    for(int i = 0; i < SEP_Chipset_Button.Length; i++)
                    {
                        if(obj.gameObject.name.Equals((i + 1) + "_SEP_Chipset_Button"))
                        {
							// A chipset slot press first forces the bag to kind 0 and redraws it
							// if another kind was showing, so the bag indices used below refer to
							// chipsets.
							if(SEP_BagKind_Index != 0)
							{
	                            SEP_BagKind_Index = 0;
	                            Senbe_Equip_Setting();
							}
						
                            // Arale_Chipset_Slot holds -1 for a locked slot, 0 for an empty one
                            // and item index + 1 for an equipped chipset. Locked slots go to the
                            // slot purchase further down.
                            if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[i] > -1)
                            {
                                // SEP_Bag_First_Check is set when a free, unequipped bag chipset
                                // was pressed first, and a slot press then equips it. The bag cell
                                // is SEP_Bag_Slot_Index + SEP_BagPage_Index *
                                // SEP_Bag_Button.Length, so button 3 on page 2 with 12 buttons is
                                // cell 27. The slot stores the item, its grade and that cell
                                // number.
                                if(SEP_Bag_First_Check)
                                {
                                    // If the slot already held a chipset, the cell recorded in
                                    // Arale_Chipset_BagIndex_Slot is unmarked first. Its Equip
                                    // text is hidden only if that cell is on the page shown: cell
                                    // 29 is page 29 / 12 = 2 and button 29 % 12 = 5.
                                    if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[i] > 0)
                                    {
                                        int index = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_BagIndex_Slot[i];
                                        GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Equip_Bag[index] = false;
                                        if(SEP_BagPage_Index == (index/12))
                                        {
                                            SEP_Equip_Text[index%12].renderer.enabled = false;
                                        }
                                    }    
                                    
                                    GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[i] = 
                                        GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[SEP_Bag_Slot_Index + (SEP_BagPage_Index * SEP_Bag_Button.Length)];

                                    GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Slot[i] = 
                                        GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Bag[SEP_Bag_Slot_Index + (SEP_BagPage_Index * SEP_Bag_Button.Length)];
                                        
                                    GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_BagIndex_Slot[i] = 
                                        SEP_Bag_Slot_Index + (SEP_BagPage_Index * SEP_Bag_Button.Length);
                                    
                                    SEP_EQ_Chipset_Img[i].renderer.enabled = true;
                                    SEP_EQ_Chipset_Text[i].renderer.enabled = true;
                                    SEP_EQ_Chipset_Img[i].PlayAnim(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[i] - 1);
                                    SEP_EQ_Chipset_Text[i].Text = "+" + GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Slot[i];
                                    
                                    // The new cell is flagged as equipped in the save data. This
                                    // flag is what blocks it from being picked again by the bag
                                    // handler below.
                                    GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Equip_Bag[SEP_Bag_Slot_Index + (SEP_BagPage_Index * SEP_Bag_Button.Length)] = true;
                                    
                                    SEP_Equip_Text[SEP_Bag_Slot_Index].renderer.enabled = true;
                                    
                                    // After equipping, the pending selection is cleared: the
                                    // chipset all-select highlight goes off, SEP_Bag_First_Check
                                    // becomes false and SEP_Slot_Index becomes -1. The next slot
                                    // press therefore starts a fresh selection.
                                    SEP_AllSelect_AniCheck[0] = false;
                                    SEP_AllSelect_Img[0].renderer.enabled = false;                                    
                                    SEP_Bag_First_Check = false;
                                    SEP_Slot_Index = -1;
                                    
                                    GameController.Instance.FileSave();
                                    SoundEFF_Script.Instance.Play(57);                    
                                    
                                }
                                else
                                {
                                    // With no bag item chosen, the first press on a filled slot
                                    // only highlights it and records SEP_Slot_Index. A second
                                    // press on the same slot unequips it: the cell's equipped flag
                                    // is cleared, the slot goes back to 0 and its image and grade
                                    // text are hidden. Pressing an empty slot only updates
                                    // SEP_Slot_Index.
                                    if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[i] > 0)
                                    {
                                        for(int j = 0; j < SEP_EQ_Chipset_Select_Img.Length; j++)
                                        {
                                            SEP_EQ_Chipset_Select_Img[j].renderer.enabled = false;
                                        }                                        
                                        SEP_EQ_Chipset_Select_Img[i].renderer.enabled = true;        
                                        
                                        SEP_AllSelect_AniCheck[0] = true;
                                        SEP_AllSelect_Img[0].renderer.enabled = true;       
                                        
                                        if(SEP_Slot_Index == i)
                                        {
                                            int index = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_BagIndex_Slot[i];
                                            GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Equip_Bag[index] = false;
                                            if(SEP_BagPage_Index == (index/12))
                                            {
                                                SEP_Equip_Text[index%12].renderer.enabled = false;
                                            }
                                            
                                            GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[i] = 0;
                                            
                                            SEP_EQ_Chipset_Img[i].renderer.enabled = false;
                                            SEP_EQ_Chipset_Text[i].renderer.enabled = false;

                                            GameController.Instance.FileSave();
                                            SEP_AllSelect_AniCheck[0] = false;
                                            SEP_AllSelect_Img[0].renderer.enabled = false;       

                                            for(int j = 0; j < SEP_EQ_Chipset_Select_Img.Length; j++)
                                            {
                                                SEP_EQ_Chipset_Select_Img[j].renderer.enabled = false;
                                            }
                                            SoundEFF_Script.Instance.Play(57);                    
                                        }
                                        else
                                        {
                                            SoundEFF_Script.Instance.Play(4);                    
                                        }
                                        
                                        
                                    }
                                    SEP_Slot_Index = i;
                                    
                                }
                            }
                            else
                            {
                                // A locked slot (-1) records its index in SEP_Slot_Index and moves
                                // to State.Senbe_Slot_Buy. The purchase handler there writes 0 to
                                // that slot.
                                SEP_Slot_Index = i;
                                
                                MainMenu_State = State.Senbe_Slot_Buy;
                        
                                Senbe_Slot_Buy_Panel_Open();
                                
                                SoundEFF_Script.Instance.Play(5);
                            }
                        }
                    }    
                    // Skill slots follow the chipset rules with bag kind 1, but skills have no bag
                    // pages. An equipped skill stores skill index + 1, and the bag entry to unmark
                    // is that value - 1, so slot value 4 maps to bag entry 3. No separate bag
                    // index array is kept for skills.
                    for(int i = 0; i < SEP_Skill_Button.Length; i++)
                    {
                        if(obj.gameObject.name.Equals((i + 5) + "_SEP_Skill_Button"))
                        {
							if(SEP_BagKind_Index != 1)
							{
	                            SEP_BagKind_Index = 1;
	                            Senbe_Equip_Setting();
							}
						
                            if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] > -1)
                            {
                                if(SEP_Bag_First_Check)
                                {
                                    if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] > 0)
                                    {
                                        int index = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] - 1;
                                        GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Equip_Bag[index] = false;
                                        SEP_Equip_Text[index].renderer.enabled = false;
                                    }    
                                    
                                    // The skill slot takes the id and grade straight from bag
                                    // entry SEP_Bag_Slot_Index, with no page offset, and that
                                    // entry is then flagged as equipped.
                                    GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] = 
                                        GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Bag[SEP_Bag_Slot_Index];

                                    GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Slot[i] = 
                                        GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[SEP_Bag_Slot_Index];
                                    
                                    SEP_EQ_Skill_Img[i].renderer.enabled = true;
                                    SEP_EQ_Skill_Text[i].renderer.enabled = true;
                                    SEP_EQ_Skill_Img[i].PlayAnim(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] - 1);
                                    SEP_EQ_Skill_Text[i].Text = "+" + GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Slot[i];
                                    
                                    GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Equip_Bag[SEP_Bag_Slot_Index] = true;
                                    
                                    SEP_Equip_Text[SEP_Bag_Slot_Index].renderer.enabled = true;
                                    
                                    // As with chipsets, the skill all-select highlight,
                                    // SEP_Bag_First_Check and SEP_Slot_Index are reset so the next
                                    // slot press starts a fresh selection.
                                    SEP_AllSelect_AniCheck[1] = false;
                                    SEP_AllSelect_Img[1].renderer.enabled = false;                                    
                                    SEP_Bag_First_Check = false;
                                    SEP_Slot_Index = -1;
                                    
                                    GameController.Instance.FileSave();
                                    SoundEFF_Script.Instance.Play(57);                    
                                    
                                }
                                else
                                {
                                    // Unequipping a skill also takes two presses on the same
                                    // filled slot. The bag entry is found as slot value - 1
                                    // instead of through a stored index.
                                    if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] > 0)
                                    {
                                        
                                        for(int j = 0; j < SEP_EQ_Skill_Select_Img.Length; j++)
                                        {
                                            SEP_EQ_Skill_Select_Img[j].renderer.enabled = false;
                                        }
                                        SEP_EQ_Skill_Select_Img[i].renderer.enabled = true;          
                                        
                                        SEP_AllSelect_AniCheck[1] = true;
                                        SEP_AllSelect_Img[1].renderer.enabled = true;               

                                        if(SEP_Slot_Index == i)
                                        {
                                            int index = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] - 1;
                                            GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Equip_Bag[index] = false;
                                            SEP_Equip_Text[index].renderer.enabled = false;

                                            GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] = 0;
                                            SEP_EQ_Skill_Img[i].renderer.enabled = false;
                                            SEP_EQ_Skill_Text[i].renderer.enabled = false;

                                            GameController.Instance.FileSave();
                                            SEP_AllSelect_AniCheck[1] = false;
                                            SEP_AllSelect_Img[1].renderer.enabled = false;                   
                                            
                                            for(int j = 0; j < SEP_EQ_Skill_Select_Img.Length; j++)
                                            {
                                                SEP_EQ_Skill_Select_Img[j].renderer.enabled = false;
                                            }                                        
                                            SoundEFF_Script.Instance.Play(57);                    
                                        }
                                        else
                                        {
                                            SoundEFF_Script.Instance.Play(4);                    
                                        }                                        
                                    }
                                    SEP_Slot_Index = i;
                                }
                                
                                
                            }
                            else
                            {
                                // A locked skill slot goes to Senbe_Slot_Buy just as a chipset
                                // slot does. SEP_BagKind_Index, forced to 1 above, tells the
                                // purchase which slot array to unlock.
                                SEP_Slot_Index = i;
                                
                                MainMenu_State = State.Senbe_Slot_Buy;
                        
                                Senbe_Slot_Buy_Panel_Open();
                                
                                SoundEFF_Script.Instance.Play(5);
                            }
                        }
                    }      
                    // Bag buttons start at 11. Both highlight sets are cleared, and only the set
                    // for the kind shown is lit for button i.
                    for(int i = 0; i < SEP_Bag_Button.Length; i++)
                    {
                        if(obj.gameObject.name.Equals((i + 11) + "_SEP_Bag_Button"))
                        {
                            for(int j = 0; j < Bag_Select_Img.Length; j++)
                            {
                                Bag_Select_Img[j].renderer.enabled = false;                
                                Bag_Select_1_Img[j].renderer.enabled = false;                
                            }
                            
                            if(SEP_BagKind_Index == 0)
                            {
                                Bag_Select_Img[i].renderer.enabled = true;
                            }
                            else if(SEP_BagKind_Index == 1)
                            {
                                Bag_Select_1_Img[i].renderer.enabled = true;
                            }
                
                            if(SEP_BagKind_Index == 0)
                            {
                                for(int j = 0; j < SEP_EQ_Chipset_Select_Img.Length; j++)
                                {
                                    SEP_EQ_Chipset_Select_Img[j].renderer.enabled = false;
                                }                                        
                                
                                // A chipset cell can be equipped only if it holds an item and is
                                // not already equipped. In that case the all-select flag and
                                // SEP_Bag_First_Check are set so the next slot press equips it.
                                // Otherwise any pending selection is cancelled and SEP_Slot_Index
                                // returns to -1.
                                if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[i + (SEP_BagPage_Index * SEP_Bag_Button.Length)] > 0
                                   && !GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Equip_Bag[i + (SEP_BagPage_Index * SEP_Bag_Button.Length)])
                                {
                                    SEP_AllSelect_AniCheck[0] = true;
                                    SEP_Bag_First_Check = true;
                                }
                                else
                                {
                                    SEP_AllSelect_AniCheck[0] = false;
                                    SEP_AllSelect_Img[0].renderer.enabled = false;                   
                                    
                                    SEP_Bag_First_Check = false;
                                    SEP_Slot_Index = -1;
                                }                                          
                                
                                // Stored chipset values are index + 1, so 1 is subtracted before
                                // picking frames, using the same five-frames-per-item layout as
                                // the item shop. An empty cell hides the info.
                                if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[i + (SEP_BagPage_Index * SEP_Bag_Button.Length)] > 0)
                                {
                                    SEP_Info_ChipsetName_Img.renderer.enabled = true;
                                    SEP_Info_ChipseInfo_Img.renderer.enabled = true;   
                                    
                                    int index = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[i + (SEP_BagPage_Index * SEP_Bag_Button.Length)] - 1;
                                    SEP_Info_ChipsetName_Img.PlayAnim(index);
                                    SEP_Info_ChipseInfo_Img.PlayAnim(GameController.Instance.Option_Language + (index * 5));    
                                }
                                else
                                {
                                    SEP_Info_ChipsetName_Img.renderer.enabled = false;
                                    SEP_Info_ChipseInfo_Img.renderer.enabled = false;                                   
                                    
                                }
                            }
                            else if(SEP_BagKind_Index == 1)
                            {
                                for(int j = 0; j < SEP_EQ_Skill_Select_Img.Length; j++)
                                {
                                    SEP_EQ_Skill_Select_Img[j].renderer.enabled = false;
                                }                    
                                
                                // The skill bag is checked at button i with no page offset. The
                                // equip rule is the same: owned (value above 0) and not already
                                // equipped.
                                if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Bag[i] > 0
                                   && !GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Equip_Bag[i])
                                {
                                    SEP_AllSelect_AniCheck[1] = true;
                                    SEP_Bag_First_Check = true;
                                }
                                else
                                {
                                    SEP_AllSelect_AniCheck[1] = false;
                                    SEP_AllSelect_Img[1].renderer.enabled = false;                   
                                    
                                    SEP_Bag_First_Check = false;
                                    SEP_Slot_Index = -1;
                                }                                          
                                
                                // Skill info is shown for button i whether or not the skill is
                                // owned. The text shows SkillData[i, 2].
                                SEP_Info_SkillName_Img.renderer.enabled = true;
                                SEP_Info_SkillInfo_Img.renderer.enabled = true;
                                SEP_Info_SkillRobo_0_Img.renderer.enabled = true;                            
                                SEP_Info_SkillRobo_1_Text.renderer.enabled = true;

                                SEP_Info_SkillName_Img.PlayAnim(i);
                                SEP_Info_SkillInfo_Img.PlayAnim(GameController.Instance.Option_Language + (i * 5));    
                                
                                SEP_Info_SkillRobo_1_Text.Text = ""+GameController.Instance.SkillData[i, 2];
                            }
                                // SEP_Bag_Slot_Index stores the button on the current page, not
                                // the full cell number. The chipset slot handler adds the page
                                // offset when it uses the value.
                                SEP_Bag_Slot_Index = i;
                            SoundEFF_Script.Instance.Play(4);                    
                            break;                
                        }
                    }   
                    
                    // Equip bag pages wrap from 0 to 7 and back, and Senbe_Equip_Bag_Setting
                    // redraws the page.
                    if(obj.gameObject.name.Equals("23_SEP_Left_Button"))
                    {
                        if(--SEP_BagPage_Index < 0)
                            SEP_BagPage_Index = 7;
                        
                        Senbe_Equip_Bag_Setting();                        
                        
                        SoundEFF_Script.Instance.Play(4);                    
                    }
                    else if(obj.gameObject.name.Equals("24_SEP_Right_Button"))
                    {
                        if(++SEP_BagPage_Index > 7)
                            SEP_BagPage_Index = 0;
                            
                        Senbe_Equip_Bag_Setting();                        
                        SoundEFF_Script.Instance.Play(4);                    
                    }                         
                }
                else if(SMP_Menu_Select_Index == 1)
                {
                    // Tab 1 handles the upgrade panel. Its choice buttons start at 3, and their
                    // count is taken from SEP_BagKind_Button.Length. SLP_Choice_Index 0 upgrades
                    // skills with gold, and 1 upgrades abilities with skill points.
                    for(int i = 0; i < SEP_BagKind_Button.Length; i++)
                    {
                        if(obj.gameObject.name.Equals((i + 3) + "_SLP_BagKind_Button"))
                        {
							if(SLP_Choice_Index != i)
							{
	                            SLP_Choice_Index = i;
	                            Senbe_Lap_Setting();
	    
	                            SoundEFF_Script.Instance.Play(5);                    
							}
							
                            break;                
                        }
                    }
                    
	                // Skill buttons start at 5 and select skill i directly; SLP_Bag_Index becomes
	                // i.
	                for(int i = 0; i < SLP_Bag_Button.Length; i++)
	                {
	                    if(obj.gameObject.name.Equals((i + 5) + "_SLP_Bag_Button"))
	                    {
	                        for(int j = 0; j < SLP_Bag_Select_Img.Length; j++)
	                        {
	                            SLP_Bag_Select_Img[j].renderer.enabled = false;
	                        }                                        
	                        SLP_Bag_Select_Img[i].renderer.enabled = true;     
							
							SLP_Bag_Index = i;
							
							// The next upgrade costs SkillData[skill, 8] + SkillData[skill, 9] *
							// grade * grade. With 100 and 10 at grade 3, that is 100 + 10 * 9 =
							// 190 gold. At grade 50 the price text is emptied and the level-up
							// button hidden, so 50 is the cap.
							if( GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] < 50)
							{
								SLP_SkillUP_Pirce_Text.Text = GameController.Instance.String_Format(
								GameController.Instance.SkillData[SLP_Bag_Index,8] + GameController.Instance.SkillData[SLP_Bag_Index,9] 
								* GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] 
								* GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index]);

								SLP_LevelUp_Button.gameObject.SetActive( true );
							}
							else
							{		
								SLP_SkillUP_Pirce_Text.Text = string.Empty;
								
								SLP_LevelUp_Button.gameObject.SetActive( false );
							}
	                        
							SLP_Info_SkillName_Img.renderer.enabled = true;
							SLP_Info_SkillInfo_Img.renderer.enabled = true;
							SLP_Info_SkillRobo_0_Img.renderer.enabled = true;                            
							SLP_Info_SkillRobo_1_Text.renderer.enabled = true;

							SLP_Info_SkillName_Img.PlayAnim(i);
							SLP_Info_SkillInfo_Img.PlayAnim(GameController.Instance.Option_Language + (i * 5));    
							
							SLP_Info_SkillRobo_1_Text.Text = ""+GameController.Instance.SkillData[i, 2];							
	                        
							SoundEFF_Script.Instance.Play(4);                    
	                        break;                
	                    }
	                }		

	                // Ability buttons start at 20.
	                for(int i = 0; i < SLP_Ability_Button.Length; i++)
	                {
	                    if(obj.gameObject.name.Equals((i + 20) + "_SLP_Ability_Button"))
	                    {
	                        for(int j = 0; j < SLP_Ability_Select_Img.Length; j++)
	                        {
	                            SLP_Ability_Select_Img[j].renderer.enabled = false;
	                        }                                        
	                        SLP_Ability_Select_Img[i].renderer.enabled = true;     
							
							// Arale_Ability_Bag 1 marks an unlocked ability and makes it the
							// upgrade target; 0 sets SLP_Bag_Index to -1 so no upgrade is offered.
							// The selection highlight and info image still move to i in both
							// cases.
							if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Bag[i] == 0)
							{
								SLP_Bag_Index = -1;
							}
							else if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Bag[i] == 1)
							{
								SLP_Bag_Index = i;
							}

							// The level-up button is shown only for an unlocked ability whose
							// grade is below its cap in AbilityData[ability, 1].
							if(SLP_Bag_Index > -1 && GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[SLP_Bag_Index] < GameController.Instance.AbilityData[SLP_Bag_Index, 1])
							{
								SLP_LevelUp_Button.gameObject.SetActive( true );
							}
							else
							{		
								SLP_LevelUp_Button.gameObject.SetActive( false );
							}
							
							SLP_Info_AbilityInfo_Img.renderer.enabled = true;
							SLP_Info_AbilityInfo_Img.PlayAnim(GameController.Instance.Option_Language + (i * 5));    
							SoundEFF_Script.Instance.Play(4);                    
	                        break;                
	                    }
	                }		
					
					// Level up acts on SLP_Bag_Index according to SLP_Choice_Index. A -1 index,
					// set for a locked ability, does nothing.
					if(obj.gameObject.name.Equals("2_SLP_LevelUp_Button"))
					{
						if(SLP_Choice_Index == 0)
						{
							if(SLP_Bag_Index > -1)
							{
								if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] < 50)
								{
									// The gold check and the deduction use the same grade-squared
									// price shown on the panel, read before the grade is
									// incremented.
									if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold >= GameController.Instance.SkillData[SLP_Bag_Index,8] + GameController.Instance.SkillData[SLP_Bag_Index,9] 
									* GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] 
									* GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index])
									{
										GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold 
										-= GameController.Instance.SkillData[SLP_Bag_Index,8] + GameController.Instance.SkillData[SLP_Bag_Index,9] 
										* GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] 
										* GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index];
										TopUI_Plus_Minus_Start(TopUIState.GoldDown);
										
										// Writing index + 1 to Arale_Skill_Bag marks the skill as
										// owned, the same value a skill slot stores. The loop
										// below can then find the slot holding this skill and copy
										// the new grade into it; only the first match is updated.
										GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Bag[SLP_Bag_Index] = SLP_Bag_Index+1;
										GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index]++;
										for(int i = 0; i < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot.Length; i++)
										{
											if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] == GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Bag[SLP_Bag_Index])
											{
												GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Slot[i] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index];
												break;
											}
										}
										
										SLP_Skill_Img[SLP_Bag_Index].PlayAnim(SLP_Bag_Index);
										SLP_Grade_Text[SLP_Bag_Index].Text = "+" + GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index];
										
										// The price is recomputed with the new grade. Reaching 50
										// clears the text and hides the button, as in the
										// selection handler.
										if( GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] < 50)
										{
											SLP_SkillUP_Pirce_Text.Text = GameController.Instance.String_Format(
											GameController.Instance.SkillData[SLP_Bag_Index,8] + GameController.Instance.SkillData[SLP_Bag_Index,9] 
											* GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] 
											* GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index]);

											SLP_LevelUp_Button.gameObject.SetActive( true );
										}
										else
										{		
											SLP_SkillUP_Pirce_Text.Text = string.Empty;
											
											SLP_LevelUp_Button.gameObject.SetActive( false );
										}
										
										// Effect 13 is placed 3 units above the skill image and 3
										// lower on z, with its transform as the last argument. The
										// save and top UI redraw follow.
										MainPlayScript.Effect_Make(13, new Vector3(SLP_Skill_Img[SLP_Bag_Index].transform.position.x,SLP_Skill_Img[SLP_Bag_Index].transform.position.y+3.0f,SLP_Skill_Img[SLP_Bag_Index].transform.position.z-3.0f), SLP_Skill_Img[SLP_Bag_Index].transform);

										GameController.Instance.FileSave();
										MainMenu_TopUI_Setting();
										SoundEFF_Script.Instance.Play(6);                    
									}
									else
									{
										// Not enough gold opens the upgrade warning with setting
										// 1. The warning's OK, handled below, then opens shop tab
										// 0.
										Senbe_Upgrade_Buy_Warning_Panel_Open();
										
										Senbe_Upgrade_Buy_Warning_Setting(1);
									}
								}
							}
						}
						else if(SLP_Choice_Index == 1)
						{
							if(SLP_Bag_Index > -1)
							{
								if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[SLP_Bag_Index] < GameController.Instance.AbilityData[SLP_Bag_Index, 1])
								{
									// An ability upgrade costs exactly 1 skill point and raises
									// the grade by one, up to AbilityData[ability, 1].
									if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_SkillPoint >= 1)
									{
										GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_SkillPoint -= 1;
										TopUI_Plus_Minus_Start(TopUIState.APDown);
										GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[SLP_Bag_Index]++;
										
										// Abilities that are still locked unlock when
										// AbilityData[i, 0] - 1 equals the ability just upgraded,
										// so column 0 holds a 1-based prerequisite. For example,
										// AbilityData[4, 0] = 2 unlocks ability 4 on the first
										// upgrade of ability 1. A value of 0 never matches, since
										// no index is -1.
										for(int i = 0; i < SLP_Ability_Button.Length; i++)
										{
											if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Bag[i] == 0
											&& GameController.Instance.AbilityData[i, 0] - 1 == SLP_Bag_Index)
											{
												GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Bag[i] = 1;
												
												SLP_Ability_Img[i].PlayAnim(i);
											}
										}
										
										// The level text shows grade/max, e.g. "3/5", and the
										// button hides once the two are equal.
										Ability_Level_Text[SLP_Bag_Index].Text 
											= GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[SLP_Bag_Index] + "/" 
											+ GameController.Instance.AbilityData[SLP_Bag_Index,1];
										
										if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[SLP_Bag_Index] 
										< GameController.Instance.AbilityData[SLP_Bag_Index, 1])
										{
											SLP_LevelUp_Button.gameObject.SetActive( true );
										}
										else
										{		
											SLP_LevelUp_Button.gameObject.SetActive( false );
										}

										GameController.Instance.FileSave();
										MainMenu_TopUI_Setting();
										
										MainMenu_State = State.Senbe;
										
										MainPlayScript.Effect_Make(13, new Vector3(SLP_Ability_Img[SLP_Bag_Index].transform.position.x,SLP_Ability_Img[SLP_Bag_Index].transform.position.y+3.0f,SLP_Ability_Img[SLP_Bag_Index].transform.position.z-3.0f), SLP_Ability_Img[SLP_Bag_Index].transform);

										SoundEFF_Script.Instance.Play(6);                    
									}	
									else
									{
										// Too few skill points open the same warning panel with
										// setting 0. Its OK then opens shop tab 1.
										Senbe_Upgrade_Buy_Warning_Panel_Open();
										
										Senbe_Upgrade_Buy_Warning_Setting(0);											
									}
								}
							}
						}
					}
					
					// The upgrade warning's OK opens the shop on tab 0 when skills were chosen, or
					// on tab 1 when abilities were chosen.
					if(obj.gameObject.name.Equals("2_SUW_OK_Button"))
					{
						Senbe_Upgrade_Buy_Warning_Panel.Dismiss();
						BeforeState_Save();
                        Shop_Main_Panel_Open();
                        
						if(SLP_Choice_Index == 0)
						{
							ShopKindImgSetting(0);
						}
						else
						{
							ShopKindImgSetting(1);
						}
		
						SoundEFF_Script.Instance.Play(5);                        
					}                    
                }
				
				// Next steps two independent tutorial pairs in this state. Page 6 leads to 7 and
				// page 8 leads to 9, each pair closing on its second page. The two checks are
				// separate ifs, and the null entries left by earlier dismissals decide which page
				// is current.
				if(obj.gameObject.name.Equals("100_Next_BG_Button"))
				{
					if(Tutorial_Panel[6] != null)
					{
						Tutorial_Panel[6].Dismiss();
						Tutorial_Panel[6] = null;
						Tutorial_Panel_Open(7);

						SoundEFF_Script.Instance.Play(4);
					}
					else if(Tutorial_Panel[7] != null)
					{
						Tutorial_Panel[7].Dismiss();
						Tutorial_Panel[7] = null;
													
						SoundEFF_Script.Instance.Play(5);
					}
					
					if(Tutorial_Panel[8] != null)
					{
						Tutorial_Panel[8].Dismiss();
						Tutorial_Panel[8] = null;
						Tutorial_Panel_Open(9);

						SoundEFF_Script.Instance.Play(4);
					}
					else if(Tutorial_Panel[9] != null)
					{
						Tutorial_Panel[9].Dismiss();
						Tutorial_Panel[9] = null;
													
						SoundEFF_Script.Instance.Play(5);
					}
				}
                break;   
            case State.Senbe_Slot_Buy:
                // Unlocking a slot costs 100 Zemi and sets the slot SEP_Slot_Index to 0 (empty) in
                // the array chosen by SEP_BagKind_Index. Lock images exist only for slots 2 and 3
                // of each kind, and only those are hidden here.
                if(obj.gameObject.name.Equals("2_SSB_OK_Button"))
                {
                    if(GameController.Instance.Player_ZEMI_Point >= 100)
                    {
                        GameController.Instance.Player_ZEMI_Point -= 100;
                        TopUI_Plus_Minus_Start(TopUIState.ZemiDown);
                                                
                        if(SEP_BagKind_Index == 0)
                        {                            
                            GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[SEP_Slot_Index] = 0;
                            if(SEP_Slot_Index == 2)
                            {                                
                                SEP_Lock_0_Img.renderer.enabled = false;
                            }
                            
                            if(SEP_Slot_Index == 3)
                            {
                                SEP_Lock_1_Img.renderer.enabled = false;
                            }                            
                        }
                        else if(SEP_BagKind_Index == 1)
                        {
                            GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[SEP_Slot_Index] = 0;
                            if(SEP_Slot_Index == 2)
                            {
                                SEP_Lock_2_Img.renderer.enabled = false;
                            }
                            
                            if(SEP_Slot_Index == 3)
                            {
                                SEP_Lock_3_Img.renderer.enabled = false;
                            }                            
                        }
                        GameController.Instance.FileSave();
                        MainMenu_TopUI_Setting();
                        
                        MainMenu_State = State.Senbe;
                        Senbe_Slot_Buy_Panel.Dismiss();
                    }
                    else
                    {
                        // With too little Zemi the slot buy panel is replaced by the shortage
                        // warning while the state stays Senbe_Slot_Buy. The "2_SBW_OK_Button"
                        // handler below covers that case.
                        Senbe_Slot_Buy_Panel.Dismiss();
                        Shop_Buy_Warning_Panel_Open();
                    }
                    
                    SoundEFF_Script.Instance.Play(5);                    
                }
                else if(obj.gameObject.name.Equals("3_SSB_Cancel_Button"))
                {
                    MainMenu_State = State.Senbe;
                    
                    Senbe_Slot_Buy_Panel.Dismiss();

                    SoundEFF_Script.Instance.Play(5);                    
                }
                else if(obj.gameObject.name.Equals("2_SBW_OK_Button"))
                {
                    // The state is set to Senbe before BeforeState_Save, so the shop returns to
                    // the Senbe panel instead of the closed slot purchase. The shop opens on tab
                    // 2.
                    Shop_Buy_Warning_Panel.Dismiss();
                    
                    MainMenu_State = State.Senbe;
						
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
					
					ShopKindImgSetting(2);
    
                    SoundEFF_Script.Instance.Play(5);                        
                }
                break;       
            case State.Senbe_Upgrade_Buy:
                break;       
            case State.WorldMap:
                // Closing the world map also dismisses the endless panel when its reference is not
                // null. It then returns to MainMenu through MainMenu_Panel_Open.
                if(obj.gameObject.name.Equals("1_WMP_Close_Button"))
                {
                    MainMenu_State = State.MainMenu;
                    WorldMap_Panel.Dismiss();
                    if(WorldMap_Endless_Panel != null) WorldMap_Endless_Panel.Dismiss();
                    MainMenu_Panel_Open();
                    
                    SoundEFF_Script.Instance.Play(5);                    
                }				
                
                // Stage buttons start at 2. Button index 5 ("7_WMP_Stage_Button") opens the
                // endless panel once LastClearStage is at least 10. Other indices open a stage map
                // only if WM_Open is true for the current WM_Mode_Check and that index. Sound 5
                // plays even when nothing opens.
                for(int i = 0; i < SLP_Ability_Button.Length; i++)
                {
                    if(obj.gameObject.name.Equals((i + 2) + "_WMP_Stage_Button"))
                    {
                        if(i == 5)
                        {
                            if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].LastClearStage >= 10)
                            {
                               WorldMap_Endless_Panel_Open();
                            }
                        }
                        else
                        {
                            if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Open[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check, i])
                            {
                                StageMapOpenSetting(i);
								
								// Flag 2 gates tutorial page 3 on the first stage map opened; the
								// WorldMap_Stage Next handler dismisses it.
								if(!GameController.Instance.TutorialCheck[2])
								{
									GameController.Instance.TutorialCheck[2] = true;
									GameController.Instance.FileSave();
									
									Tutorial_Panel_Open(3);
								}
                            }
                        }

                        SoundEFF_Script.Instance.Play(5);                        
                        break;                
                    }
                }
				
                // Mode buttons start at 19 and only act once LastClearStage reaches 100.
                // WM_Mode_Check is flipped with XOR 1, saved, and the map redrawn for the other
                // mode.
                for(int i = 0; i < WMP_MenuKInd_Button.Length; i++)
                {
                    if(obj.gameObject.name.Equals((i + 19) + "_WMP_MenuKInd_Button"))
                    {
                        if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].LastClearStage >= 100)
                        {
	                        GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check ^= 1;
	                        GameController.Instance.FileSave();
	                        WorldMap_Setting();

	                        SoundEFF_Script.Instance.Play(5);                    							
						}
                        break;                
                    }
                }    

                if(obj.gameObject.name.Equals("2_WEP_Close_Button"))
                {
                    WorldMap_Endless_Panel.Dismiss();
					
					SoundEFF_Script.Instance.Play(5);  
                }
                else if(obj.gameObject.name.Equals("3_WEP_Start_Button"))
                {
                    // Starting endless mode resets every MainPlayScript endless counter and sets
                    // NowStage to 0. Endless_Wave_HPSum is read from EndlessStageData[0, 0],
                    // because Endless_Wave_Count was set to 0 on the line before. The state then
                    // goes to State_Changing with kind 1.
                    WorldMap_Endless_Panel.Dismiss();
					MainPlayScript.Endless_State = 0;
					MainPlayScript.Endless_Stage_Check = true;
					MainPlayScript.Endless_Wave_Count = 0;
					MainPlayScript.Endless_Wave_TotalCount = 0;				
					MainPlayScript.Endless_Wave_HPSum = 
					GameController.Instance.EndlessStageData[MainPlayScript.Endless_Wave_Count, 0];
					MainPlayScript.Endless_Wave_EXPSum = 0;
					MainPlayScript.Endless_Wave_BossState = 0;
					MainPlayScript.NowStage = 0;
					
                    MainMenu_State = State.State_Changing;
                    StateChangeKind = 1;
                    StateChangeCount = 0;

                    SoundEFF_Script.Instance.Play(5);                    
                }   
				
				// Page 2, the world map tutorial, is dismissed and its slot nulled.
				if(obj.gameObject.name.Equals("100_Next_BG_Button"))
				{
					Tutorial_Panel[2].Dismiss();
					Tutorial_Panel[2] = null;

					SoundEFF_Script.Instance.Play(5);
				}
                break;
	
            case State.WorldMap_Stage:
                // Closing a stage map returns to State.WorldMap and dismisses the review panel if
                // present. WorldMap_Setting then redraws the reopened map.
                if(obj.gameObject.name.Equals("1_WMS_Close_Button"))
                {
                    MainMenu_State = State.WorldMap;
                    WorldMap_Stage_Panel.Dismiss();
                    if(WorldMap_Review_Panel != null) WorldMap_Review_Panel.Dismiss();
                    WorldMap_Panel_Open();
                    WorldMap_Setting();
                    
                    SoundEFF_Script.Instance.Play(5);                                        
                }               

                // Stage buttons start at 2. A stage is played only if WM_StageOpen is true for the
                // mode, world and button. NowStage is WMP_WorldMap_Index * 20 + i, so world 2,
                // button "5_WMS_Stage_Button" (i = 3) is stage 43. Endless_Stage_Check is cleared
                // so play uses normal stages.
                for(int i = 0; i < WMS_Stage_Button.Length; i++)
                {
                    if(obj.gameObject.name.Equals((i + 2) + "_WMS_Stage_Button"))
                    {
                        if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_StageOpen[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check,WMP_WorldMap_Index, i ])
                        {
                            MainPlayScript.NowStage = WMP_WorldMap_Index*20+i; 
							MainMenu_State = State.State_Changing;
	                        StateChangeKind = 1;
	                        StateChangeCount = 0;					
							MainPlayScript.Endless_Stage_Check = false;
							
                            SoundEFF_Script.Instance.Play(10);
                        }
                        break;                
                    }
                }
                
                // Accepting the review prompt adds 10000 gold, clamped and counted by
                // AchieveGoldSum. It then sets Player_ReviewCheck, saves and opens
                // GameController.Instance.ReviewUrl. The save comes before the URL is opened.
                if(obj.gameObject.name.Equals("2_WRP_OK_Button"))
                {
                    GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold += 10000;
					if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold >= GoldMAX)
						GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold = GoldMAX;
					
					AchieveGoldSum(10000);
                    GameController.Instance.Player_ReviewCheck = true;
                    GameController.Instance.FileSave();		
                    WorldMap_Review_Panel.Dismiss();
                    
					SoundEFF_Script.Instance.Play(5);	
					
					Application.OpenURL(GameController.Instance.ReviewUrl);					
                }                
                else if(obj.gameObject.name.Equals("3_WRP_Cancel_Button"))
                {	
                    // Declining sets Player_ReviewCheck and saves just as accepting does, but
                    // gives no gold.
                    GameController.Instance.Player_ReviewCheck = true;
                    GameController.Instance.FileSave();		
					
                    WorldMap_Review_Panel.Dismiss();
					
					SoundEFF_Script.Instance.Play(5);	
                }           				
				
				// Page 3, the stage map tutorial, is dismissed and its slot nulled.
				if(obj.gameObject.name.Equals("100_Next_BG_Button"))
				{
					Tutorial_Panel[3].Dismiss();
					Tutorial_Panel[3] = null;

					SoundEFF_Script.Instance.Play(5);
				}
                break;		
		}
	}
}
