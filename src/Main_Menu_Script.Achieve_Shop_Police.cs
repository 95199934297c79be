/*
 * Builds and shows the achievement, shop and police screens of the main menu, and keeps the
 * achievement counters and flags in the current save slot up to date. Each panel-opening method
 * creates its panel only on the first call: it instantiates a prefab from Resources, renames it,
 * finds the panel and its child controls by name, parents the panel under "1_UI_Object", and
 * points their buttons at the shared MainMenu_Button_Delegate. Later calls reuse the cached
 * references, and every call ends with BringIn. In the shop, ShopKindImgSetting stores the
 * selected tab in SMP_Item_Kind_Index, and Shop_Buy_Text_Setting later reads that index to pick a
 * price table and a widget layout. Shop_Buy_Text_Setting also uses widgets that only exist once
 * Shop_Buy_Panel_Open has run, so those calls must come first.
 */
using UnityEngine;

public partial class Main_Menu_Script : MonoBehaviour {
	
	private void Achieve_Main_Panel_Open()
	{
		// The cached UIPanel reference doubles as the "already built" flag. If the panel object is
		// destroyed, Unity's overloaded == null turns true, and the whole lookup below runs again.
		if(Achieve_Main_Panel == null)
        {
            GameObject OB_Panel; OB_Panel = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Achieve_Main_Panel"));
            // Instantiate appends "(Clone)" to the copy's name, so it is renamed back here.
            // Without that, the GameObject.Find on the next line would not find it.
            OB_Panel.name = "Achieve_Main_Panel";
			Achieve_Main_Panel = GameObject.Find("Achieve_Main_Panel").GetComponent<UIPanel>();
			Achieve_Main_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			
			AMP_Achieve_ScrollList = GameObject.Find("1_AMP_Achieve_ScrollList").GetComponent<UIScrollList>();
			AMP_Achieve_ScrollListItem = GameObject.Find("3_AMP_Achieve_ScrollListItem");
			
			AMP_Achieve_ScrollList.orientation = UIScrollList.ORIENTATION.VERTICAL;
			
			// One scroll-list row is created for each slot of AMP_Item_UIList. The parallel arrays
			// filled below must be at least that long, as must AchievePrice and the slot's
			// AchieveCheck, because they all share the same index i.
			for(int i = 0; i < AMP_Item_UIList.Length;i++)
			{
				AMP_Item_UIList[i] = AMP_Achieve_ScrollList.CreateItem(AMP_Achieve_ScrollListItem);
				AMP_Item_UIList[i].gameObject.GetComponent<ScrollListItem_Script>().gameObject.SetActive(true);
				AMP_Item_UIList[i].gameObject.GetComponent<ScrollListItem_Script>().Object_On();
				
				// GetComponentsInChildren also returns the row's own transform. Child parts are
				// matched by exact name, and a row without a given part leaves that array slot
				// unset.
				Transform[] Children = AMP_Item_UIList[i].gameObject.GetComponent<UIListItemContainer>().gameObject.GetComponentsInChildren<Transform>();
				
				foreach(Transform tf in Children)
				{
					if(tf.name.Equals("1_AMP_ItemList_Note_Img"))
					{
						AMP_ItemList_Note_Img[i] = tf.GetComponent<PackedSprite>();
						// Frames are laid out in blocks of five per row, offset by the language
						// option. For example, row 3 with Option_Language 2 plays frame 3*5+2 =
						// 17.
						AMP_ItemList_Note_Img[i].PlayAnim(GameController.Instance.Option_Language + i * 5);
					}
					else if(tf.name.Equals("2_AMP_ItemList_Icon_Img"))
					{
						AMP_ItemList_Icon_Img[i] = tf.GetComponent<PackedSprite>();
						
						// These five rows use icon frame 1 and all others use frame 0. Rows 40 and
						// 43 are the top-tier flags set by AchieveStarSum and AchieveGoldSum
						// below.
						if(i == 11 || i == 23 || i == 24 || i == 40 || i == 43)
						{
							AMP_ItemList_Icon_Img[i].PlayAnim(1);
						}
						else
						{
							AMP_ItemList_Icon_Img[i].PlayAnim(0);
						}
						
					}
					else if(tf.name.Equals("3_AMP_ItemList_Price_Text"))
					{
						AMP_ItemList_Price_Text[i] = tf.GetComponent<SpriteText>();
						AMP_ItemList_Price_Text[i].Text = GameController.Instance.String_Format(GameController.Instance.AchievePrice[i]);
					}
					else if(tf.name.Equals("5_AMP_ItemList_Button_Img"))
					{
						AMP_ItemList_Button_Img[i] = tf.GetComponent<PackedSprite>();
						
						// The flag value maps to a button frame out of order: 0 gives frame 0, 1
						// gives frame 2, and 2 gives frame 1. Any other value leaves the sprite on
						// whatever frame it already had. The Sum methods below only ever write 1.
						if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[i] == 0)
						{
							AMP_ItemList_Button_Img[i].PlayAnim(0);
						}
						else if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[i] == 1)
						{
							AMP_ItemList_Button_Img[i].PlayAnim(2);
						}
						else if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[i] == 2)
						{
							AMP_ItemList_Button_Img[i].PlayAnim(1);
						}
					}
					else if(tf.name.Equals("4_AMP_ItemList_Button"))
					{
						// Every row's button shares one delegate, so the index appended to its
						// name is the only thing that tells rows apart. For example, row 7 becomes
						// "AMP_ItemList_Button7".
						tf.GetComponent<UIButton>().gameObject.name =  "AMP_ItemList_Button" + i;
						
						tf.GetComponent<UIButton>().SetValueChangedDelegate(MainMenu_Button_Delegate);	
					}
					else if(tf.name.Equals("6_AMP_ItemList_Normal_Img"))
					{
						AMP_ItemList_Normal_Img[i] = tf.GetComponent<PackedSprite>();
						// Rows are split into three bands: 0–11 use frame 0, 12–23 use frame 1,
						// and 24 upward use frame 2.
						if(i < 12)
						{
							AMP_ItemList_Normal_Img[i].PlayAnim(0);
						}
						else if(i < 24)
						{
							AMP_ItemList_Normal_Img[i].PlayAnim(1);
						}
						else
						{
							AMP_ItemList_Normal_Img[i].PlayAnim(2);
						}
					}
				}
			}
			
			AMP_Close_Button = GameObject.Find("4_AMP_Close_Button").GetComponent<UIButton>();
			AMP_Close_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
		}
		// BringIn runs on every call, not only right after the panel is built. The row contents
		// above, however, are set only once, so flags that change later are not redrawn here.
		Achieve_Main_Panel.BringIn();
	}
	
	/// <summary>
	/// Adds to the star counter AchieveCount[0] and caps it at 1000. It then sets flags 38, 39 and
	/// 40 at 500, 800 and 1000. Each flag only goes from 0 to 1, so it fires once, and each newly
	/// set flag triggers its own FileSave. For example, a count of 450 plus 400 gives 850, which
	/// sets flags 38 and 39 and saves twice. If no flag flips, the new count is not saved by this
	/// method.
	/// </summary>
	public void AchieveStarSum(int TempSum)
	{
		GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCount[0] += TempSum;	
		
		// The cap is applied before the checks, so the 1000 threshold below is reached exactly
		// when the counter is capped.
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCount[0] >= 1000)
		{
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCount[0] = 1000;
		}
		
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[38] == 0 && GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCount[0] >= 500)
		{
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[38] = 1;
			GameController.Instance.FileSave();
		}	
		
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[39] == 0 && GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCount[0] >= 800)
		{
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[39] = 1;
			GameController.Instance.FileSave();
		}	
		
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[40] == 0 && GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCount[0] >= 1000)
		{
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[40] = 1;
			GameController.Instance.FileSave();
		}	
	}
	
	/// <summary>
	/// Does the same for the gold counter AchieveCount[1], capped at 100,000,000. Flags 41, 42 and
	/// 43 fire at 1,000,000, 10,000,000 and 100,000,000. For example, 9,500,000 plus 600,000 gives
	/// 10,100,000, which sets flag 42 (and flag 41 if it was still 0), saving once per flag set.
	/// </summary>
	public void AchieveGoldSum(int TempSum)
	{
		GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCount[1] += TempSum;	
		
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCount[1] >= 100000000)
		{
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCount[1] = 100000000;
		}
			
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[41] == 0 && GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCount[1] >= 1000000)
		{
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[41] = 1;
			GameController.Instance.FileSave();
		}	
		
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[42] == 0 && GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCount[1] >= 10000000)
		{
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[42] = 1;
			GameController.Instance.FileSave();
		}	
		
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[43] == 0 && GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCount[1] >= 100000000)
		{
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[43] = 1;
			GameController.Instance.FileSave();
		}	
	}
	
	private void Shop_Main_Panel_Open()
	{
		if(Shop_Main_Panel == null)
        {
            GameObject OB_Panel; OB_Panel = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Shop_Main_Panel"));
            OB_Panel.name = "Shop_Main_Panel";
			Shop_Main_Panel = GameObject.Find("Shop_Main_Panel").GetComponent<UIPanel>();
			Shop_Main_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			for(int i = 0; i < SMP_Kind_Button.Length; i++)
			{
				// The + operator evaluates left to right, so i+1 is added as numbers before the
				// string is joined. For example, i = 2 looks up "3_SMP_Kind_Button". The offsets
				// here, 7 and 11 below must match the prefab's child names.
				SMP_Kind_Button[i] = GameObject.Find(i+1 + "_SMP_Kind_Button").GetComponent<UIButton>();
				SMP_Kind_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
			}
			
			SMP_ItemBG_Img = GameObject.Find("4_SMP_ItemBG_Img").GetComponent<PackedSprite>();
			
			for(int i = 0; i < SMP_ItemSelect_Img.Length; i++)
			{
				SMP_ItemSelect_Img[i] = GameObject.Find(i+7 + "_SMP_ItemSelect_Img").GetComponent<PackedSprite>();
			}
			
			for(int i = 0; i < SMP_ItemList_Button.Length; i++)
			{
				SMP_ItemList_Button[i] = GameObject.Find(i+11 + "_SMP_ItemList_Button").GetComponent<UIButton>();
				SMP_ItemList_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
			}
			
			SMP_Close_Button = GameObject.Find("19_SMP_Close_Button").GetComponent<UIButton>();
			SMP_Close_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
		}
		
		Shop_Main_Panel.BringIn();
		
		// The tutorial flag is set and saved before tutorial 10 opens, so tutorial 10 shows only
		// on the first shop visit of all time, not once per session.
		if(!GameController.Instance.TutorialCheck[7])
		{
			GameController.Instance.TutorialCheck[7] = true;
			GameController.Instance.FileSave();
			
			Tutorial_Panel_Open(10);
		}
		
	}
	
	/// <summary>
	/// Records the current state and then switches to Shop, and BeforeState_Move puts the recorded
	/// state back. Calling this twice while already in Shop would record Shop itself, so the two
	/// calls must be paired.
	/// </summary>
	private void BeforeState_Save()
	{
		Before_State = MainMenu_State;
		MainMenu_State = State.Shop;
	}
	
	private void BeforeState_Move()
	{
		MainMenu_State = Before_State;
	}
	
	/// <summary>
	/// Selecting a tab stores its index, shows the matching background frame, and hides every item
	/// highlight. The selection is reset to -1, which matches no list index, so no item stays
	/// selected across tabs.
	/// </summary>
	private void ShopKindImgSetting(int Index)
	{
		SMP_Item_Kind_Index = Index;
		
		SMP_ItemBG_Img.PlayAnim(Index);
		
		for(int i = 0; i < SMP_ItemSelect_Img.Length; i++)
		{
			SMP_ItemSelect_Img[i].renderer.enabled = false;
		}
		
		SMP_ItemListSelectIndex = -1;
	}
	
	private void Shop_Buy_Panel_Open()
	{
		if(Shop_Buy_Panel == null)
        {
            GameObject OB_Panel; OB_Panel = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Shop_Buy_Panel"));
            OB_Panel.name = "Shop_Buy_Panel";
			Shop_Buy_Panel = GameObject.Find("Shop_Buy_Panel").GetComponent<UIPanel>();
			Shop_Buy_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			
			SBP_Note_Text[0] = GameObject.Find("1_SBP_Note_0_Text").GetComponent<SpriteText>();
			SBP_Note_Text[1] = GameObject.Find("1_SBP_Note_1_Text").GetComponent<SpriteText>();
			SBP_Note_Text[2] = GameObject.Find("1_SBP_Note_2_Text").GetComponent<SpriteText>();
			SBP_Note_Text[3] = GameObject.Find("1_SBP_Note_3_Text").GetComponent<SpriteText>();
			
			SBP_Zemi_Img[0] = GameObject.Find("4_SBP_Zemi_0_Img").GetComponent<PackedSprite>();
			SBP_Zemi_Img[1] = GameObject.Find("4_SBP_Zemi_1_Img").GetComponent<PackedSprite>();
			SBP_Arrow_Img[0] = GameObject.Find("9_SBP_Arrow_Img").GetComponent<PackedSprite>();
			SBP_Arrow_Img[1] = GameObject.Find("10_SBP_Arrow_Img").GetComponent<PackedSprite>();
			SBP_AP_Img = GameObject.Find("5_SBP_AP_Img").GetComponent<PackedSprite>();
			SBP_Gold_Img = GameObject.Find("6_SBP_Gold_Img").GetComponent<PackedSprite>();
			SBP_Warnning_Img = GameObject.Find("8_SBP_Warnning_Img").GetComponent<PackedSprite>();
			
			SBP_C_Arrow_Img = GameObject.Find("20_SBP_Arrow_Img").GetComponent<PackedSprite>();
			SBP_C_Zemi_1_Img = GameObject.Find("21_SBP_Zemi_1_Img").GetComponent<PackedSprite>();
			SBP_C_Note_4_Text = GameObject.Find("22_SBP_Note_4_Text").GetComponent<SpriteText>();
			SBP_C_Note_5_Text = GameObject.Find("23_SBP_Note_5_Text").GetComponent<SpriteText>();
			SBP_C_Note_6_Text = GameObject.Find("24_SBP_Note_6_Text").GetComponent<SpriteText>();
			
			SBP_OK_Button = GameObject.Find("2_SBP_OK_Button").GetComponent<UIButton>();
			SBP_Cancel_Button = GameObject.Find("3_SBP_Cancel_Button").GetComponent<UIButton>();
			
			SBP_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
			SBP_Cancel_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
		}
		
		Shop_Buy_Panel.BringIn();
	}
	
	/// <summary>
	/// Stores the item index and then picks one of three layouts from the tab index set by
	/// ShopKindImgSetting. Tab 0 reads GoldPrice, tab 1 reads SkillPointPrice and tab 2 reads
	/// CashPrice, each indexed by the item as [item, column]. Any other tab value leaves every
	/// widget as it was. All these widgets come from Shop_Buy_Panel_Open, which must have run
	/// first.
	/// </summary>
	private void Shop_Buy_Text_Setting(int Index)
	{
		SMP_ItemList_Kind_Index = Index;
		
		if(SMP_Item_Kind_Index == 0)
		{
			SBP_Note_Text[0].renderer.enabled = false;
			SBP_Note_Text[1].renderer.enabled = false;
			SBP_Note_Text[2].renderer.enabled = true;
			SBP_Note_Text[3].renderer.enabled = true;
			
			SBP_Zemi_Img[0].renderer.enabled = false;
			SBP_Zemi_Img[1].renderer.enabled = true;
			SBP_Arrow_Img[0].renderer.enabled = true;
			SBP_Arrow_Img[1].renderer.enabled = false;
			SBP_AP_Img.renderer.enabled = false;
			SBP_Gold_Img.renderer.enabled = true;
			SBP_Warnning_Img.renderer.enabled = false;
			
			SBP_C_Arrow_Img.renderer.enabled = false;
			SBP_C_Zemi_1_Img.renderer.enabled = false;
			SBP_C_Note_4_Text.renderer.enabled = false;
			SBP_C_Note_5_Text.renderer.enabled = false;
			SBP_C_Note_6_Text.renderer.enabled = false;
			
			// Column 1 goes to note 2 and column 0 to note 3. Both pass through String_Format,
			// while the other tabs print some of their values raw.
			SBP_Note_Text[2].Text = GameController.Instance.String_Format(GoldPrice[SMP_ItemList_Kind_Index,1]);
			SBP_Note_Text[3].Text = GameController.Instance.String_Format(GoldPrice[SMP_ItemList_Kind_Index,0]);
			
		}
		else if(SMP_Item_Kind_Index == 1)
		{
			SBP_Note_Text[0].renderer.enabled = true;
			SBP_Note_Text[1].renderer.enabled = true;
			SBP_Note_Text[2].renderer.enabled = false;
			SBP_Note_Text[3].renderer.enabled = false;
			
			SBP_Zemi_Img[0].renderer.enabled = true;
			SBP_Zemi_Img[1].renderer.enabled = false;
			SBP_Arrow_Img[0].renderer.enabled = false;
			SBP_Arrow_Img[1].renderer.enabled = true;
			SBP_AP_Img.renderer.enabled = true;
			SBP_Gold_Img.renderer.enabled = false;
			SBP_Warnning_Img.renderer.enabled = true;
			
			SBP_C_Arrow_Img.renderer.enabled = false;
			SBP_C_Zemi_1_Img.renderer.enabled = false;
			SBP_C_Note_4_Text.renderer.enabled = false;
			SBP_C_Note_5_Text.renderer.enabled = false;
			SBP_C_Note_6_Text.renderer.enabled = false;
			
			SBP_Note_Text[0].Text = GameController.Instance.String_Format(SkillPointPrice[SMP_ItemList_Kind_Index,1]);
			// Column 0 of the skill-point price is shown unformatted, while column 1 on the line
			// above goes through String_Format.
			SBP_Note_Text[1].Text = "" + SkillPointPrice[SMP_ItemList_Kind_Index, 0];
			
			// The warning image is only shown on this tab, and its frame is chosen by the language
			// option.
			SBP_Warnning_Img.PlayAnim(GameController.Instance.Option_Language);
		}
		else if(SMP_Item_Kind_Index == 2)
		{
			SBP_Note_Text[0].renderer.enabled = false;
			SBP_Note_Text[1].renderer.enabled = false;
			SBP_Note_Text[2].renderer.enabled = false;
			SBP_Note_Text[3].renderer.enabled = false;
			
			SBP_Zemi_Img[0].renderer.enabled = false;
			SBP_Zemi_Img[1].renderer.enabled = false;
			SBP_Arrow_Img[0].renderer.enabled = false;
			SBP_Arrow_Img[1].renderer.enabled = false;
			SBP_AP_Img.renderer.enabled = false;
			SBP_Gold_Img.renderer.enabled = false;
			SBP_Warnning_Img.renderer.enabled = false;
			
			SBP_C_Arrow_Img.renderer.enabled = true;
			SBP_C_Zemi_1_Img.renderer.enabled = true;
			SBP_C_Note_4_Text.renderer.enabled = true;
			SBP_C_Note_5_Text.renderer.enabled = true;
			SBP_C_Note_6_Text.renderer.enabled = true;
			
			// Cash prices are printed as plain numbers, with column 1 on note 5 and column 0 on
			// note 4.
			SBP_C_Note_5_Text.Text = "" + CashPrice[SMP_ItemList_Kind_Index, 1];
			SBP_C_Note_4_Text.Text = "" + CashPrice[SMP_ItemList_Kind_Index, 0];
		}
	}
	
	private void Shop_Buy_Warning_Panel_Open()
	{
		if(Shop_Buy_Warning_Panel == null)
        {
            GameObject OB_Panel; OB_Panel = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Shop_Buy_Warning_Panel"));
            OB_Panel.name = "Shop_Buy_Warning_Panel";
			Shop_Buy_Warning_Panel = GameObject.Find("Shop_Buy_Warning_Panel").GetComponent<UIPanel>();
			Shop_Buy_Warning_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			
			SBW_Note_Img = GameObject.Find("1_SBW_Note_Img").GetComponent<PackedSprite>();
			SBW_OK_Button = GameObject.Find("2_SBW_OK_Button").GetComponent<UIButton>();
			
			SBW_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
		}
		
		Shop_Buy_Warning_Panel.BringIn();
		
		// The language frame is set after BringIn on every open, not only when the panel is built,
		// so a changed language option shows on the next open.
		SBW_Note_Img.PlayAnim(GameController.Instance.Option_Language);
		
	}
	
	private void Shop_CashBuy_Warning_Panel_Open()
	{
		if(Shop_CashBuy_Warning_Panel == null)
        {
            GameObject OB_Panel; OB_Panel = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Shop_CashBuy_Warning_Panel"));
            OB_Panel.name = "Shop_CashBuy_Warning_Panel";
			Shop_CashBuy_Warning_Panel = GameObject.Find("Shop_CashBuy_Warning_Panel").GetComponent<UIPanel>();
			Shop_CashBuy_Warning_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			
			SCW_Note_Img = GameObject.Find("1_SCW_Note_Img").GetComponent<PackedSprite>();
			SCW_OK_Button = GameObject.Find("2_SCW_OK_Button").GetComponent<UIButton>();
			
			SCW_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
		}
		
		Shop_CashBuy_Warning_Panel.BringIn();
		
		// Like the plain buy warning, this note image picks its frame from the language option on
		// every open.
		SCW_Note_Img.PlayAnim(GameController.Instance.Option_Language);
		
	}
	
	private void Shop_Connect_Panel_Open()
	{
		if(Shop_Connect_Panel == null)
        {
            GameObject OB_Panel; OB_Panel = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Shop_Connect_Panel"));
            OB_Panel.name = "Shop_Connect_Panel";
			Shop_Connect_Panel = GameObject.Find("Shop_Connect_Panel").GetComponent<UIPanel>();
			Shop_Connect_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			
			for(int i = 0; i < SCP_Connect_Img.Length; i++)
			{
				// The result is 3 + i, so the names start at "3_SCP_Connect_Img".
				// Shop_Connect_Panel_Setting reads entries 0 to 2, so the array needs at least
				// three.
				SCP_Connect_Img[i] = GameObject.Find(3 + i + "_SCP_Connect_Img").GetComponent<PackedSprite>();
			}
			
			SCP_OK_Button = GameObject.Find("2_SCP_OK_Button").GetComponent<UIButton>();
			
			SCP_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
		}
		
		Shop_Connect_Panel.BringIn();
		
		// Each open resets the panel to state 0, which hides the OK button.
		Shop_Connect_Panel_Setting(0);
	}
	
	/// <summary>
	/// Shows exactly one of the three connect images. Kind 0 shows image 0 and hides OK, Kind 1
	/// shows image 1, and any other value shows image 2. OK is visible in every state except 0.
	/// </summary>
	private void Shop_Connect_Panel_Setting(int Kind)
	{
		if(Kind == 0)
		{
			SCP_Connect_Img[0].renderer.enabled = true;
			SCP_Connect_Img[1].renderer.enabled = false;
			SCP_Connect_Img[2].renderer.enabled = false;
			
			SCP_OK_Button.gameObject.SetActive(false);
		}
		else if(Kind == 1)
		{
			SCP_Connect_Img[0].renderer.enabled = false;
			SCP_Connect_Img[1].renderer.enabled = true;
			SCP_Connect_Img[2].renderer.enabled = false;
			
			SCP_OK_Button.gameObject.SetActive(true);
		}
		else
		{
			SCP_Connect_Img[0].renderer.enabled = false;
			SCP_Connect_Img[1].renderer.enabled = false;
			SCP_Connect_Img[2].renderer.enabled = true;
			
			SCP_OK_Button.gameObject.SetActive(true);
		}
	}
	
	private void Police_Main_Panel_Open()
	{
		if(Police_Main_Panel == null)
        {
            GameObject OB_Panel; OB_Panel = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Police_Main_Panel"));
            OB_Panel.name = "Police_Main_Panel";
			Police_Main_Panel = GameObject.Find("Police_Main_Panel").GetComponent<UIPanel>();
			Police_Main_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			
			PMP_Shop_Button = GameObject.Find("1_PMP_Shop_Button").GetComponent<UIButton>();
			PMP_Upgrade_Button = GameObject.Find("7_PMP_Upgrade_Button").GetComponent<UIButton>();
			
			PMP_Shop_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
			PMP_Upgrade_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
			
			for (int i = 0; i < PMP_UnitMove_Img.Length; i++)
            {
                // The index alone forms the name, so i = 0 looks up "0_MoveUnit".
                PMP_UnitMove_Img[i] = GameObject.Find(i + "_MoveUnit").GetComponent<PackedSprite>();
				Transform[] Children = PMP_UnitMove_Img[i].gameObject.GetComponentsInChildren<Transform>();
					
				foreach(Transform tf in Children)
				{
					// The child name must match the prefab exactly as written. A unit without such
					// a child leaves its shadow slot unchanged.
					if(tf.name.Equals("Distace_Point"))
					{
						PMP_UnitMoveShadow_Img[i] = tf.GetComponent<PackedSprite>();
					}
				}
            }
			
			MoveUnit_Q_Mark_Img = GameObject.Find("12_MoveUnit_Q_Mark_Img").GetComponent<PackedSprite>();
			
			PMP_UnitInfoText_0_Img = GameObject.Find("2_PMP_UnitInfoText_0_Img").GetComponent<PackedSprite>();
			PMP_UnitInfoText_1_Img = GameObject.Find("2_PMP_UnitInfoText_1_Img").GetComponent<PackedSprite>();
			PMP_UnitInfoText_2_Img = GameObject.Find("2_PMP_UnitInfoText_2_Img").GetComponent<PackedSprite>();
			PMP_UnitInfoText_3_Img = GameObject.Find("2_PMP_UnitInfoText_3_Img").GetComponent<PackedSprite>();
			
			PMP_UnitName_Img = GameObject.Find("3_PMP_UnitName_Img").GetComponent<PackedSprite>();
			
			for(int i = 0; i < PMP_UnitInfo_Now_Num.Length; i++)
            {
                PMP_UnitInfo_Now_Num[i] = GameObject.Find("5_PMP_UnitInfo_" + i + "_Now_Num").GetComponent<SpriteText>();
            }
            for(int i = 0; i < PMP_UnitInfo_Next_Num.Length; i++)
            {
                PMP_UnitInfo_Next_Num[i] = GameObject.Find("6_PMP_UnitInfo_" + i + "_Next_Num").GetComponent<SpriteText>();
            }
			
			PMP_GoldZemi_Img = GameObject.Find("7_PMP_GoldZemi_Img").GetComponent<PackedSprite>();
			
			for(int i = 0; i < PMP_UnitList_Button.Length; i++)
			{
				// i + 8 is added as numbers first, so entry 0 is "8_PMP_UnitList_Button". Each
				// button's own child sprites are then matched by name into the arrays of the same
				// index.
				PMP_UnitList_Button[i] = GameObject.Find(i + 8 + "_PMP_UnitList_Button").GetComponent<UIButton>();
				PMP_UnitList_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
				
				Transform[] Children = PMP_UnitList_Button[i].gameObject.GetComponentsInChildren<Transform>();
				
				foreach(Transform tf in Children)
				{
					if(tf.name.Equals("PMP_Unit_B_Img"))
					{
						PMP_Unit_B_Img[i] = tf.GetComponent<PackedSprite>();
					}
					else if(tf.name.Equals("PMP_Unit_G_Img"))
					{
						PMP_Unit_G_Img[i] = tf.GetComponent<PackedSprite>();
					}
					else if(tf.name.Equals("PMP_Unit_L_Img"))
					{
						PMP_Unit_L_Img[i] = tf.GetComponent<PackedSprite>();
					}
					else if(tf.name.Equals("PMP_UnitSelect_Img"))
					{
						PMP_UnitSelect_Img[i] = tf.GetComponent<PackedSprite>();
					}
				}
			}
			
			for(int i = 0; i < PMP_Move_H_BG.Length; i++)
			{
				// Each row named from "23_PMP_Move_W_BG" upward is stacked 59.8 units below the
				// one before. For example, i = 2 gets y = 103.6357 − 119.6 = −15.9643, while x and
				// z stay fixed.
				PMP_Move_H_BG[i] = GameObject.Find(i + 23 + "_PMP_Move_W_BG").GetComponent<Transform>();
                PMP_Move_H_BG[i].transform.localPosition = new Vector3(-193.5583f, 103.6357f - (i*59.8f), 20);
				Transform[] Children = PMP_Move_H_BG[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform tf in Children)
				{
					// Each child is checked against "0_PMP_BG_Img" to "5_PMP_BG_Img" and placed at
					// x = j * 79.8, so j = 3 sits at 239.4. The break stops the search once a name
					// matches. PMP_Move_W_BG needs at least six columns.
					for(int j = 0; j < 6; j++)
					{
						if (tf.name.Equals(j + "_PMP_BG_Img"))
						{
	                        PMP_Move_W_BG[i, j] = tf.GetComponent<Transform>();
	                        PMP_Move_W_BG[i, j].transform.localPosition = new Vector3(j * 79.8f, 0f, 0f);
	                        break;
						} 
					}
				} 
			}
		}
		// Like the other panels, the police panel is brought in on every call, and its controls
		// are only looked up the first time.
		Police_Main_Panel.BringIn();
	}
}
