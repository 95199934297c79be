/*
 * Builds and refreshes two main-menu screens kept in shared fields of the partial class: the
 * police unit upgrade page and the chipset/item shop. Police_UnitInfo_Setting reads the selected
 * unit's lock state and level from the active save slot. It sets the unit sprites, stat text and
 * upgrade button from that, restyles every list button, and can complete the all-units
 * achievement. Police_Unit_Lock_Check moves locked units to the purchasable state, either once a
 * prerequisite unit reaches state 100 or once a stage has been cleared. The panel-open methods
 * instantiate each prefab once, look up its children by name and wire them to
 * MainMenu_Button_Delegate. ItemShop_Main_Panel_Open then compacts the chipset bag through
 * ChipsetEmptyOrder, and ItemShop_Main_Setting fills the bag page and the item prices using the
 * shuffled order from ItemListOrderSetting.
 */
using UnityEngine;

public partial class Main_Menu_Script : MonoBehaviour {

	// 경찰서 업그레이드 
	void Police_UnitInfo_Setting () {
		// The unit name sprite's frame number equals the selected unit index.
		PMP_UnitName_Img.PlayAnim(PMP_Select_Index); 
		// Hides every walking sprite and shadow before showing only the selected unit's, so that
		// the previous selection does not stay visible.
		for(int i = 0; i < PMP_UnitMove_Img.Length; i++) {
			PMP_UnitMove_Img[i].renderer.enabled = false;
			PMP_UnitMoveShadow_Img[i].renderer.enabled = false;
		}
		PMP_UnitMove_Img[PMP_Select_Index].renderer.enabled = true;
		// Restarts the walk animation at the first frame listed for this unit, and resets the
		// animation timer and frame counter to match.
		PMP_UnitMove_Img[PMP_Select_Index].PlayAnim(MoveUnitAniFrame[PMP_Select_Index][0]);
		PMP_UnitMoveShadow_Img[PMP_Select_Index].renderer.enabled = true;
		MoveUnitAniTime = 0;
		MoveUnitAniIndex = 0;

		PMP_UnitInfoText_0_Img.renderer.enabled = false;
		PMP_UnitInfoText_1_Img.renderer.enabled = false;
		PMP_UnitInfoText_2_Img.renderer.enabled = false;
		PMP_UnitInfoText_3_Img.renderer.enabled = false;
		// Units are split across four info-text sprites: indices 0 to 4, 5 to 7, 8 and 9, and 10
		// and up. Each unit takes a block of five frames, offset by the language option; for
		// example, index 6 uses sprite 1 at frame language + 5.
		if(PMP_Select_Index < 5) {
			PMP_UnitInfoText_0_Img.renderer.enabled = true;
			PMP_UnitInfoText_0_Img.PlayAnim(GameController.Instance.Option_Language + (PMP_Select_Index * 5));
		} else if(PMP_Select_Index < 8) {
			PMP_UnitInfoText_1_Img.renderer.enabled = true;
			PMP_UnitInfoText_1_Img.PlayAnim(GameController.Instance.Option_Language + ((PMP_Select_Index - 5) * 5));
		} else if(PMP_Select_Index < 10) {
			PMP_UnitInfoText_2_Img.renderer.enabled = true;
			PMP_UnitInfoText_2_Img.PlayAnim(GameController.Instance.Option_Language + ((PMP_Select_Index - 8) * 5));
		} else {
			PMP_UnitInfoText_3_Img.renderer.enabled = true;
			PMP_UnitInfoText_3_Img.PlayAnim(GameController.Instance.Option_Language + ((PMP_Select_Index - 10) * 5));
		}

		int SelecUnitLevel = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Level[PMP_Select_Index];

		// Stat slot 2 is blanked in every lock state.
		PMP_UnitInfo_Now_Num[2].Text = string.Empty;
		PMP_UnitInfo_Next_Num[2].Text = string.Empty;
		// Lock states 1 and 2 hide the upgrade button, the gold icon and all stat text. Only state
		// 2 shows the question-mark image.
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[PMP_Select_Index] == 1 ||
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[PMP_Select_Index] == 2) {
			if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[PMP_Select_Index] == 1) {
				MoveUnit_Q_Mark_Img.renderer.enabled = false;
			} else {
				MoveUnit_Q_Mark_Img.renderer.enabled = true;
			}
			PMP_Upgrade_Button.gameObject.SetActive(false);
			PMP_GoldZemi_Img.renderer.enabled = false;
			PMP_UnitInfo_Now_Num[0].Text = string.Empty;
			PMP_UnitInfo_Now_Num[1].Text = string.Empty;
			PMP_UnitInfo_Now_Num[3].Text = string.Empty;
			PMP_UnitInfo_Next_Num[0].Text = string.Empty;
			PMP_UnitInfo_Next_Num[1].Text = string.Empty;
			PMP_UnitInfo_Next_Num[3].Text = string.Empty;
		} else {
			// State 0 shows the upgrade button and, as the next values, the stats at the current
			// level plus the price from UnitUpgradeData column 1, which is the same value the buy
			// panel shows.
			if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[PMP_Select_Index] == 0) {
				MoveUnit_Q_Mark_Img.renderer.enabled = false;
				PMP_Upgrade_Button.gameObject.SetActive(true);
				PMP_GoldZemi_Img.renderer.enabled = true;
				PMP_GoldZemi_Img.PlayAnim(0);
				PMP_UnitInfo_Now_Num[0].Text = string.Empty;
				PMP_UnitInfo_Now_Num[1].Text = string.Empty;
				PMP_UnitInfo_Now_Num[3].Text = string.Empty;
				// Stat = base column + level × growth column. For example, base 100 in column 4,
				// growth 10 in column 7 and level 3 give 130.
				PMP_UnitInfo_Next_Num[0].Text = GameController.Instance.String_Format(GameController.Instance.UnitData[PMP_Select_Index, 4] + (SelecUnitLevel * GameController.Instance.UnitData[PMP_Select_Index, 7]));
				PMP_UnitInfo_Next_Num[1].Text = GameController.Instance.String_Format(GameController.Instance.UnitData[PMP_Select_Index, 2] + (SelecUnitLevel * GameController.Instance.UnitData[PMP_Select_Index, 5]));
				PMP_UnitInfo_Next_Num[3].Text = GameController.Instance.String_Format(GameController.Instance.UnitUpgradeData[PMP_Select_Index, 1]);
			} else {
				// Any other lock state shows current stats and level. Below level 30 it also shows
				// the per-level increments and the next upgrade cost; level 30 or higher hides the
				// button and the next values.
				if(SelecUnitLevel < 30) {
					MoveUnit_Q_Mark_Img.renderer.enabled = false;
					PMP_Upgrade_Button.gameObject.SetActive(true);
					PMP_GoldZemi_Img.renderer.enabled = true;
					PMP_GoldZemi_Img.PlayAnim(0);
					PMP_UnitInfo_Now_Num[0].Text = GameController.Instance.String_Format(GameController.Instance.UnitData[PMP_Select_Index, 4] + (SelecUnitLevel * GameController.Instance.UnitData[PMP_Select_Index, 7]));
					PMP_UnitInfo_Now_Num[1].Text = GameController.Instance.String_Format(GameController.Instance.UnitData[PMP_Select_Index, 2] + (SelecUnitLevel * GameController.Instance.UnitData[PMP_Select_Index, 5]));
					PMP_UnitInfo_Now_Num[3].Text = string.Empty + SelecUnitLevel;
					PMP_UnitInfo_Next_Num[0].Text = "+" + GameController.Instance.UnitData[PMP_Select_Index, 7];
					PMP_UnitInfo_Next_Num[1].Text = "+" + GameController.Instance.UnitData[PMP_Select_Index, 5];
					// Upgrade costs start at column 3, so level 1 reads column 3 and level 29
					// reads column 31.
					PMP_UnitInfo_Next_Num[3].Text = GameController.Instance.String_Format(GameController.Instance.UnitUpgradeData[PMP_Select_Index, 3 + (SelecUnitLevel - 1)]);
				} else {
					MoveUnit_Q_Mark_Img.renderer.enabled = false;
					PMP_Upgrade_Button.gameObject.SetActive(false);
					PMP_GoldZemi_Img.renderer.enabled = false;
					PMP_UnitInfo_Now_Num[0].Text = GameController.Instance.String_Format(GameController.Instance.UnitData[PMP_Select_Index, 4] + (SelecUnitLevel * GameController.Instance.UnitData[PMP_Select_Index, 7]));
					PMP_UnitInfo_Now_Num[1].Text = GameController.Instance.String_Format(GameController.Instance.UnitData[PMP_Select_Index, 2] + (SelecUnitLevel * GameController.Instance.UnitData[PMP_Select_Index, 5]));
					PMP_UnitInfo_Now_Num[3].Text = string.Empty + SelecUnitLevel;
					PMP_UnitInfo_Next_Num[0].Text = string.Empty;
					PMP_UnitInfo_Next_Num[1].Text = string.Empty;
					PMP_UnitInfo_Next_Num[3].Text = string.Empty;
				}
			}
		}
		// 전체 유닛리스트 확인
		for(int i = 0; i < PMP_UnitSelect_Img.Length; i++) {
			PMP_UnitSelect_Img[i].renderer.enabled = false;
		}
		PMP_UnitSelect_Img[PMP_Select_Index].renderer.enabled = true;

		// 유닛 리스트 버튼 상태 확인하기
		for(int i = 0; i < PMP_UnitList_Button.Length; i++) {
			if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[i] == 100) {
				if(PMP_Unit_B_Img[i] != null) {
					PMP_Unit_B_Img[i].renderer.enabled = false;
				}
				if(PMP_Unit_G_Img[i] != null){
					PMP_Unit_G_Img[i].renderer.enabled = false;
				}
				if(PMP_Unit_L_Img[i] != null) {
					PMP_Unit_L_Img[i].renderer.enabled = false;
				}
			} else if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[i] == 0) {
				if(PMP_Unit_B_Img[i] != null) {
					PMP_Unit_B_Img[i].renderer.enabled = false;
				}
				if(PMP_Unit_G_Img[i] != null){
					PMP_Unit_G_Img[i].renderer.enabled = true;
				}
				if(PMP_Unit_L_Img[i] != null) {
					PMP_Unit_L_Img[i].renderer.enabled = false;
				}
			} else if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[i] == 1) {
				if(PMP_Unit_B_Img[i] != null) {
					PMP_Unit_B_Img[i].renderer.enabled = false;
				}
				if(PMP_Unit_G_Img[i] != null){
					PMP_Unit_G_Img[i].renderer.enabled = true;
				}
				if(PMP_Unit_L_Img[i] != null) {
					PMP_Unit_L_Img[i].renderer.enabled = true;
				}
			} else if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[i] == 2) {
				if(PMP_Unit_B_Img[i] != null) {
					PMP_Unit_B_Img[i].renderer.enabled = true;
				}
				if(PMP_Unit_G_Img[i] != null){
					PMP_Unit_G_Img[i].renderer.enabled = false;
				}
				if(PMP_Unit_L_Img[i] != null) {
					PMP_Unit_L_Img[i].renderer.enabled = true;
				}
			}
		}

		// 도감완료미션 아직 미션클리어가 아닐때 모든 유닛을 획득했다면 클리어 
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[25] == 0) {
			bool UnitAllOpen = true;
			for(int i = 0; i < PMP_UnitList_Button.Length; i++) {
				if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[i] != 100) {
					UnitAllOpen = false;
					break;
				}
			}
			if(UnitAllOpen) {
				GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[25] = 1;
				GameController.Instance.FileSave();
			}
		}
	}

	/// <summary>
	/// UnitUpgradeData column 2 means different things depending on the state. For state 1 it is a
	/// 1-based unit number, and the unit opens when that unit is at 100. For state 2 it is a stage
	/// number, and the unit opens when LastClearStage has reached it. An opened unit gets state 0,
	/// which Police_UnitInfo_Setting shows as purchasable.
	/// </summary>
	public void Police_Unit_Lock_Check() {
		for(int i = 0; i < PMP_UnitList_Button.Length; i++) {
			if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[i] == 1) {
				if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[GameController.Instance.UnitUpgradeData[i, 2] - 1] == 100) {
					GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[i] = 0;
				}
			} else if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[i] == 2) {
				if(GameController.Instance.UnitUpgradeData[i, 2] <= GameController.Instance.SaveData[GameController.Instance.Slot_Index].LastClearStage) {
					GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[i] = 0;
				}
			}
		}
	}
	// 업그레이드 경고창
	void Police_Upgrade_Warning_Panel_Open () {
		// The panel is created on first use only. The clone is renamed so GameObject.Find can
		// locate it, then parented under 1_UI_Object; later calls just bring it in again.
		if(Police_Upgrade_Warning_Panel == null) {
			( Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Police_Upgrade_Warning_Panel") as GameObject) as GameObject ).name = "Police_Upgrade_Warning_Panel";
			Police_Upgrade_Warning_Panel = GameObject.Find("Police_Upgrade_Warning_Panel").GetComponent<UIPanel>();
			Police_Upgrade_Warning_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			PUW_Note_Img = GameObject.Find("1_PUW_Note_Img").GetComponent<PackedSprite>(); 
			PUW_OK_Button = GameObject.Find("2_PUW_OK_Button").GetComponent<UIButton>(); 
			PUW_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
		}
		Police_Upgrade_Warning_Panel.BringIn();
		// The note frame is chosen by the language option.
		PUW_Note_Img.PlayAnim(GameController.Instance.Option_Language);
	}
	// 해금 경고창
	void Police_Unit_Buy_Panel_Open () {
		if(Police_Unit_Buy_Panel == null) {
			( Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Police_Unit_Buy_Panel") as GameObject) as GameObject ).name = "Police_Unit_Buy_Panel";
			Police_Unit_Buy_Panel = GameObject.Find("Police_Unit_Buy_Panel").GetComponent<UIPanel>();
			Police_Unit_Buy_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			PUB_UnitName_Img = GameObject.Find("1_PUB_UnitName_Img").GetComponent<PackedSprite>(); 
			PUB_Note_Text = GameObject.Find("1_PUB_Note_Text").GetComponent<SpriteText>(); 
			PUB_OK_Button = GameObject.Find("2_PUB_OK_Button").GetComponent<UIButton>(); 
			PUB_Cancel_Button = GameObject.Find("3_PUB_Cancel_Button").GetComponent<UIButton>(); 
			PUB_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
			PUB_Cancel_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
		}
		Police_Unit_Buy_Panel.BringIn();
		PUB_UnitName_Img.PlayAnim(PMP_Select_Index);
		// The confirmation text shows the unit's unlock price from UnitUpgradeData column 1,
		// formatted by String_Format.
		PUB_Note_Text.Text = "해금을 해제 할까요? \n" + GameController.Instance.String_Format(GameController.Instance.UnitUpgradeData[PMP_Select_Index, 1]) + " Gold 소모";
	}
	// 상점
	void ItemShop_Main_Panel_Open () {
		// Created once. All buttons, including the chipset slots and item rows, report to
		// MainMenu_Button_Delegate.
		if(ItemShop_Main_Panel == null) {
			( Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/ItemShop_Main_Panel") as GameObject) as GameObject ).name = "ItemShop_Main_Panel";
			ItemShop_Main_Panel = GameObject.Find("ItemShop_Main_Panel").GetComponent<UIPanel>();
			ItemShop_Main_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			ISP_Shop_Button = GameObject.Find("1_ISP_Shop_Button").GetComponent<UIButton>();
			ISP_Shop_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);

			// 칩셋리스트 자동 처리문 
			for(int i = 0; i < ISP_Chipset_Button.Length; i++) {
				ISP_Chipset_Button[i] = GameObject.Find(i + "_ISP_Chipset_Button").GetComponent<UIButton>(); 
				ISP_Chipset_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
				Transform[] Children = ISP_Chipset_Button[i].gameObject.GetComponentsInChildren<Transform>();
				foreach (Transform child in Children) {
					if(child.name.Equals("Chipset_Img")) {
						ISP_Chipset_Img[i] = child.GetComponent<PackedSprite>();
					} else if(child.name.Equals("Chipset_Select_Img")) {
						ISP_Chipset_Select_Img[i] = child.GetComponent<PackedSprite>();
					} else if(child.name.Equals("Equip_Text")) {
						ISP_Equip_Text[i] = child.GetComponent<PackedSprite>();
					} else if(child.name.Equals("Grade_Text")) {
						ISP_Grade_Text[i] = child.GetComponent <SpriteText>();
					}
				}
			}

			ISP_Info_ChipsetName_Img = GameObject.Find("6_ISP_Info_ChipsetName_Img").GetComponent<PackedSprite>(); 
			ISP_Info_ChipseInfo_Img = GameObject.Find("7_ISP_Info_ChipseInfo_Img").GetComponent<PackedSprite>(); 
			ISP_Info_ChipsetSellPrice_Text = GameObject.Find("8_ISP_Info_ChipsetSellPrice_Text").GetComponent<SpriteText>(); 
			ISP_Left_Button = GameObject.Find("12_ISP_Left_Button").GetComponent<UIButton>(); 
			ISP_Right_Button = GameObject.Find("13_ISP_Right_Button").GetComponent<UIButton>(); 
			ISP_Sell_Button = GameObject.Find("15_ISP_Sell_Button").GetComponent<UIButton>(); 
			ISP_Buy_Button = GameObject.Find("16_ISP_Buy_Button").GetComponent<UIButton>(); 
			ISP_RandomBox_Button = GameObject.Find("19_ISP_RandomBox_Button").GetComponent<UIButton>(); 
			ISP_Left_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
			ISP_Right_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
			ISP_Sell_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
			ISP_Buy_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
			ISP_RandomBox_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
			ISP_RandomBox_Black_Img = GameObject.Find("19_ISP_RandomBox_Black_Img").GetComponent<PackedSprite>();
			ISP_PageIcon_Img = GameObject.Find("14_ISP_PageIcon_Img").GetComponent<PackedSprite>(); 
			ISP_RandomBox_MyStar_Text = GameObject.Find("20_ISP_RandomBox_MyStar_Text").GetComponent<SpriteText>(); 
			ISP_Item_ScrollList = GameObject.Find("17_ISP_Item_ScrollList").GetComponent<UIScrollList>(); 
			ISP_Item_ScrollListItem = GameObject.Find("18_ISP_Item_ScrollListItem"); 

			// 아이템 스크롤리스트. 나열
			ISP_Item_ScrollList.orientation = UIScrollList.ORIENTATION.HORIZONTAL;
			// Creates one horizontal scroll-list row per item from the template object. Its image
			// and name sprites play frame i, and its price, grade and select controls are cached
			// at index i.
			for (int i = 0; i < ISP_Item_UIList.Length; i++) {
				ISP_Item_UIList[i] = ISP_Item_ScrollList.CreateItem(ISP_Item_ScrollListItem);
				ISP_Item_UIList[i].gameObject.GetComponent<ScrollListItem_Script>().gameObject.SetActive(true);
				ISP_Item_UIList[i].gameObject.GetComponent<ScrollListItem_Script>().Object_On();
				Transform[] Children = ISP_Item_UIList[i].gameObject.GetComponent<UIListItemContainer>().gameObject.GetComponentsInChildren<Transform>(); 
				foreach (Transform child in Children) {
					if(child.name.Equals("0_ItemList_Img")) {
						child.GetComponent<PackedSprite>().PlayAnim(i);	
					} else if(child.name.Equals("1_ItemList_Price_Text")) {
						ItemList_Price_Text[i] = child.GetComponent<SpriteText>();
					} else if(child.name.Equals("2_ItemList_Button")) {
						// Every row is a clone of one template, so each button is renamed with its
						// row index to keep it distinguishable.
						child.GetComponent<UIButton>().gameObject.name = "ItemList_Button_" + i;
						child.GetComponent<UIButton>().SetValueChangedDelegate(MainMenu_Button_Delegate);
					} else if(child.name.Equals("4_ItemList_Select_Img")) {
						ItemList_Select_Img[i] = child.GetComponent<PackedSprite>(); 
					} else if(child.name.Equals("6_ItemList_Name_Img")) {
						child.GetComponent<PackedSprite>().PlayAnim(i);	
					} else if(child.name.Equals("7_ItemList_Grade_Text")) {
						ItemList_Grade_Text[i] = child.GetComponent<SpriteText>(); 
					}
				}
			}
			// 아이템 리스트 스크롤리스트 아이템 위치 설정하기 
			for (int h = 0; h < ISP_Move_H_BG.Length; h++) {
				ISP_Move_H_BG[h] = GameObject.Find(h + 23 + "_ISP_Move_W_BG").GetComponent<Transform>(); 
				ISP_Move_H_BG[h].transform.localPosition = new Vector3(-193.5583f, 103.6357f - (h * 59.8f), 20);
				Transform[] Children = ISP_Move_H_BG[h].gameObject.GetComponentsInChildren<Transform>(); 
				foreach (Transform child in Children) {
					for(int i = 0; i < 6; i++) {
						if(child.name.Equals(i + "_PMP_BG_Img")) {
							ISP_Move_W_BG[h, i] = child.GetComponent<Transform>();
							ISP_Move_W_BG[h, i].transform.localPosition = new Vector3(i * 79.8f, 0, 0);
							// 제일 왼쪽부터 쌓여게 하자 
							break;
						}
					}
				}
			}
		}
		// The bag is compacted on every open, not only on the first creation.
		ItemShop_Main_Panel.BringIn();
		ChipsetEmptyOrder();
	}
	// 칩셋 비어있는 가방 앞으로 땡겨주기
	void ChipsetEmptyOrder () {
		// 사용하지 않은 배열을 만났을 때 이후로 사용된 배열을 찾아 앞으로 끌어준다. 
		for(int i = 0; i < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag.Length - 1; i++) {
			// A value of 0 marks an empty slot. The scan takes the first filled slot j after i and
			// moves it into i.
			if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[i] == 0) {
				for(int j = i + 1; j < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag.Length; j++) {
					if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[j] > 0) {
						// Any equip-slot entry that pointed at bag index j is redirected to i, so
						// equipped references follow the moved chipset.
						for(int A = 0; A < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_BagIndex_Slot.Length; A++) {
							if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_BagIndex_Slot[A] == j) {
								GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_BagIndex_Slot[A] = i;	
							}
						}
						GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[i] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[j];
						GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Bag[i] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Bag[j];
						GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Equip_Bag[i] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Equip_Bag[j];
						GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[j] = 0;
						GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Bag[j] = 0;
						GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Equip_Bag[j] = false;
						// Only one chipset is moved into each empty slot, then the scan continues
						// with the next i.
						break;
					}
				}
			}
		}
	}

	void ItemShop_Main_Setting () {
		// The page marker's x grows by 6.45 per bag page, so page 2 sits at 75.4; y is fixed at
		// −40.2.
		ISP_PageIcon_Img.transform.localPosition = new Vector3(62.5f + (ISP_BagPage_Index * 6.45f), -( 34.5f + 5.7f), -2);
		// Setting the index to -1 clears any bag selection from before the refresh.
		ISP_BagSelectIndex = -1;
		// 강화칩셋 가방 리스트 받아오기 
		for(int i = 0; i < ISP_Chipset_Img.Length; i++) {
			ISP_Equip_Text[i].renderer.enabled = false;
			// Bag slot index = page × 12 + slot, so page 1, slot 3 reads index 15. A stored value
			// of 0 is empty; a filled slot plays frame value − 1.
			if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[(ISP_BagPage_Index * 12) + i] == 0) {
				ISP_Chipset_Img[i].renderer.enabled = false;
				ISP_Grade_Text[i].Text = string.Empty;
			} else {
				ISP_Chipset_Img[i].renderer.enabled = true;
				ISP_Chipset_Img[i].PlayAnim(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[(ISP_BagPage_Index * 12) + i] - 1);
				if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Equip_Bag[i + (ISP_BagPage_Index * ISP_Chipset_Img.Length)]) {
					ISP_Equip_Text[i].renderer.enabled = true;
				}
				ISP_Grade_Text[i].Text = "+" + GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Bag[i + (ISP_BagPage_Index * ISP_Chipset_Img.Length)];
			}
			ISP_Chipset_Select_Img[i].renderer.enabled = false;
		}


		// 미리 가지고 있는 목록 보여주기 
		for(int i = 0; i < ItemList_Select_Img.Length; i++) {
			ISP_Item_UIList[i].gameObject.GetComponent<ScrollListItem_Script>().Object_On();
			ItemList_Select_Img[i].PlayAnim(0);
		}
		// Shop grades come from the ItemShopViewData row for the last cleared stage.
		int j = GameController.Instance.SaveData[GameController.Instance.Slot_Index].LastClearStage;
		for(int i = 0; i < ISP_Item_UIList.Length; i++) {
			int ItemIndex = GameController.Instance.SaveData[GameController.Instance.Slot_Index].ItemListOrder[i];
			// List positions are split into tiers using integer division of columns 2 and 4 by 10,
			// so 25 gives 2 positions. The first tier takes the grade in column 1, the next takes
			// column 3, and the rest take column 5. Because positions map through the shuffled
			// ItemListOrder, the shuffle decides which items get which grade.
			if(i < GameController.Instance.ItemShopViewData[j,2] / 10) {
				ISP_ItemGrade[ItemIndex] = GameController.Instance.ItemShopViewData[j,1];
				// Price = ItemData column 3 + column 4 × grade². For example, 100 + 20 × 3 × 3 =
				// 280.
				ISP_ItemPrice[ItemIndex] = GameController.Instance.ItemData[ItemIndex ,3] + (GameController.Instance.ItemData[ItemIndex ,4] * GameController.Instance.ItemShopViewData[j,1] * GameController.Instance.ItemShopViewData[j,1]); 
			} else if(i < (GameController.Instance.ItemShopViewData[j,2] / 10) + (GameController.Instance.ItemShopViewData[j,4] / 10)) {
				ISP_ItemGrade[ItemIndex] = GameController.Instance.ItemShopViewData[j,3];
				ISP_ItemPrice[ItemIndex] = GameController.Instance.ItemData[ItemIndex ,3] + (GameController.Instance.ItemData[ItemIndex ,4] * GameController.Instance.ItemShopViewData[j,3] * GameController.Instance.ItemShopViewData[j,3]); 
			} else {
				ISP_ItemGrade[ItemIndex] = GameController.Instance.ItemShopViewData[j,5];
				ISP_ItemPrice[ItemIndex] = GameController.Instance.ItemData[ItemIndex ,3] + (GameController.Instance.ItemData[ItemIndex ,4] * GameController.Instance.ItemShopViewData[j,5] * GameController.Instance.ItemShopViewData[j,5]); 
			}
			ItemList_Price_Text[ItemIndex].Text = GameController.Instance.String_Format((int)ISP_ItemPrice[ItemIndex]);
			ItemList_Grade_Text[ItemIndex].Text = "+" + ISP_ItemGrade[ItemIndex];
		}
		ISP_Info_ChipsetName_Img.renderer.enabled = false;
		ISP_Info_ChipseInfo_Img.renderer.enabled = false;
		ISP_Info_ChipsetSellPrice_Text.renderer.enabled = false;
		ISP_RandomBox_MyStar_Text.Text = GameController.Instance.String_Format(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Star);
		// The random-box dark overlay is hidden only when the player has at least 5 stars.
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Star >= 5) {
			ISP_RandomBox_Black_Img.renderer.enabled = false;
		} else {
			ISP_RandomBox_Black_Img.renderer.enabled = true;
		}
		// Sell and buy stay hidden until a selection is made.
		ISP_Sell_Button.gameObject.SetActive(false);
		ISP_Buy_Button.gameObject.SetActive(false);
	}

	/// <summary>
	/// Shuffles the item display order with 50 random swaps. The int overload of Random.Range
	/// excludes its upper bound, so indices 0 to 8 take part, and a swap of an index with itself
	/// leaves the order unchanged.
	/// </summary>
	public void ItemListOrderSetting() {
		for(int i = 0 ; i < 50; i++) {
			int A = Random.Range(0,9);
			int B = Random.Range(0,9);
			int C = GameController.Instance.SaveData[GameController.Instance.Slot_Index].ItemListOrder[A];

			GameController.Instance.SaveData[GameController.Instance.Slot_Index].ItemListOrder[A] = GameController.Instance.SaveData[GameController.Instance.Slot_Index].ItemListOrder[B];
			GameController.Instance.SaveData[GameController.Instance.Slot_Index].ItemListOrder[B] = C;
		}
	}
}
