/*
 * Drives the world map stage screen, the review and endless panels, the in-app gem purchase with
 * its server receipt check, and the teardown when the main menu is left. WorldMap_Stage_Setting
 * reads the current save slot's open flags and clear stars for the selected map to set the button
 * icons and star images. The panel-open methods build their panel from a prefab on first use,
 * cache the found child components in fields, and refresh the shown values on every open. A
 * successful purchase callback stores the receipt strings and starts ZemiBuyResult, which posts
 * them and sets ZemiBuyState to 100 or -1. StateChange_Opration runs in two calls: the first
 * destroys the panels and starts an asset unload, a later one waits for that unload before
 * switching the game's main state.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;

public partial class Main_Menu_Script : MonoBehaviour
{
	/// <summary>
	/// Screens of the main menu, one line per area, plus State_Changing.
	/// </summary>
	enum State
	{
		MainMenu, Option, Achieve,
		Shop, Shop_Buy, Shop_Connect,
		Police, Police_Unit_Buy,
		Item_Shop, Item_Shop_Buy, Item_Shop_Sell, Item_Shop_Random, Item_Shop_RandomAni,
		Senbe, Senbe_Slot_Buy, Senbe_Upgrade_Buy,
		WorldMap, WorldMap_Stage,
		State_Changing,
	}

	enum TopUIState
	{
		GoldUp, GoldDown, APUp, APDown, ZemiUp, ZemiDown,
	}

	private void WorldMap_Stage_Setting()
	{
		//배경이미지
		Texture _deleteTexture = Resources.Load("1_LoadImg/area" + (WMP_WorldMap_Index + 1) + "_bg") as Texture;
		// Resource names count areas from 1, so map index 0 loads area1_bg; the sprite is then
		// sized 353 by 200.
		GameController.Instance.SimpleSpriteSetting(WMS_BG_Img, _deleteTexture, 353, 200);

		WMS_Stage_Name_Img.PlayAnim(WMP_WorldMap_Index);

		//현재 스테이지 아이콘 보여주는 것 구하기
		WMS_NowStageIcon_Img.renderer.enabled = false;
		// The marker goes to the lowest-index stage with zero stars, raised 15 units above its
		// button and at z -4; if every stage has stars it stays hidden.
		for (int J = 0; J < WMS_Stage_Button.Length; J++)
		{
			if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_ClearStar[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check, WMP_WorldMap_Index, J] == 0)
			{
				WMS_NowStageIcon_Img.renderer.enabled = true;
				WMS_NowStageIcon_Img.transform.localPosition = new Vector3(WMS_Stage_Button[J].transform.localPosition.x, WMS_Stage_Button[J].transform.localPosition.y + 15, -4f);
				break;
			}
		}

		// Every icon is reset to frame 0 first, so icons of stages that are not open keep that
		// frame.
		for (int i = 0; i < WMS_Stage_Button.Length; i++)
		{
			WMS_ButtonIcon_Img[i].PlayAnim(0);
		}

		for (int i = 0; i < WMS_Stage_Button.Length; ++i)
		{
			if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_StageOpen[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check, WMP_WorldMap_Index, i])
			{
				if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_ClearStar[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check, WMP_WorldMap_Index, i] > 0)
				{
					WMS_ButtonIcon_Img[i].PlayAnim(1);

					WMS_Star_Img[i].renderer.enabled = true;
					WMS_StarBG_Img[i].renderer.enabled = true;

					// Star frames are zero-based, so a stage cleared with 3 stars plays frame 2.
					WMS_Star_Img[i].PlayAnim(GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_ClearStar[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check, WMP_WorldMap_Index, i] - 1);
				}
				else
				{
					WMS_Star_Img[i].renderer.enabled = false;
					WMS_StarBG_Img[i].renderer.enabled = false;
				}
			}
			else
			{
				WMS_Star_Img[i].renderer.enabled = false;
				WMS_StarBG_Img[i].renderer.enabled = false;
			}
		}

		// Buttons 4, 9, 14 and 19 get fixed frames after the loop whatever their open or clear
		// state, so the button arrays must hold at least 20 entries.
		WMS_ButtonIcon_Img[4].PlayAnim(2);
		WMS_ButtonIcon_Img[9].PlayAnim(4);
		WMS_ButtonIcon_Img[14].PlayAnim(3);
		WMS_ButtonIcon_Img[19].PlayAnim(4);

		// ReviewState is reset each time the stage screen is set up.
		ReviewState = 0;
	}

	private void WorldMap_Review_Panel_Open()
	{
		// The panel is built only once; the clone is renamed so the following GameObject.Find
		// calls can locate it and its children by name.
		if (WorldMap_Review_Panel == null)
		{
			((GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/WorldMap_Review_Panel") as GameObject)).name = "WorldMap_Review_Panel";
			WorldMap_Review_Panel = GameObject.Find("WorldMap_Review_Panel").GetComponent<UIPanel>();
			WorldMap_Review_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			WRP_Note_Img = GameObject.Find("1_WRP_Note_Img").GetComponent<PackedSprite>();
			WRP_OK_Button = GameObject.Find("2_WRP_OK_Button").GetComponent<UIButton>();
			WRP_Cancel_Button = GameObject.Find("3_WRP_Cancel_Button").GetComponent<UIButton>();

			WRP_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
			WRP_Cancel_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
		}

		WorldMap_Review_Panel.BringIn();
		// The note image frame is picked by the language option index.
		WRP_Note_Img.PlayAnim(GameController.Instance.Option_Language);
	}

	private void WorldMap_Endless_Panel_Open()
	{
		if (WorldMap_Endless_Panel == null)
		{
			((GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/WorldMap_Endless_Panel") as GameObject)).name = "WorldMap_Endless_Panel";
			WorldMap_Endless_Panel = GameObject.Find("WorldMap_Endless_Panel").GetComponent<UIPanel>();
			WorldMap_Endless_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			WEP_Close_Button = GameObject.Find("2_WEP_Close_Button").GetComponent<UIButton>();
			WEP_Close_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
			WEP_Start_Button = GameObject.Find("3_WEP_Start_Button").GetComponent<UIButton>();
			WEP_Start_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);

			// Entry i uses wave text object i+4 and time set i+7, so entry 0 reads 4_WEP_Wave_Text
			// and 7_WEP_WaveTime_Set.
			for (int i = 0; i < WEP_Wave_Text.Length; i++)
			{
				WEP_Wave_Text[i] = GameObject.Find((i + 4) + "_WEP_Wave_Text").GetComponent<SpriteText>();
                //시간에 대한 컴포넌트는 하나로 받는다.. ㅇㅇ
                Transform[] _children = GameObject.Find((i + 7) + "_WEP_WaveTime_Set").GetComponentsInChildren<Transform>();
				
				// GetComponentsInChildren also returns the set's own transform; only children with
				// the exact names fill the hour, minute and second columns.
				foreach (Transform _child in _children)
				{
					if (_child.name.Equals("0_WEP_WaveTime_Text"))
						WEP_WaveTime_Text[i, 0] = _child.GetComponent<SpriteText>();
					else if (_child.name.Equals("1_WEP_WaveTime_Text"))
						WEP_WaveTime_Text[i, 1] = _child.GetComponent<SpriteText>();
					else if (_child.name.Equals("2_WEP_WaveTime_Text"))
						WEP_WaveTime_Text[i, 2] = _child.GetComponent<SpriteText>();
				}			
			}
		}

		WorldMap_Endless_Panel.BringIn();

		//엔들리스 텍스트 부분
		for (int i = 0; i < WEP_Wave_Text.Length; i++)
		{
			// Hours are padded to three digits, minutes and seconds to two, and seconds are
			// truncated, so 5 h 7 m 9.8 s shows 005, 07, 09.
			WEP_Wave_Text[i].Text = "" + GameController.Instance.SaveData[GameController.Instance.Slot_Index].EndlessWaveCount[i];
			WEP_WaveTime_Text[i, 0].Text = String.Format("{0:D3}", GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_H[i]);
			WEP_WaveTime_Text[i, 1].Text = String.Format("{0:D2}", GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_M[i]);
			WEP_WaveTime_Text[i, 2].Text = String.Format("{0:D2}", (int)GameController.Instance.SaveData[GameController.Instance.Slot_Index].Endless_PlayTime_S[i]);
		}	
	}

	//캐쉬 아이템 구입 콜백
	void WeekCashBuyItemResult(InAppResult _result, string _msg, string _signature)
	{
		// Only a SUCCESS result goes on to the receipt check; any other result sets ZemiBuyState
		// to -1 at once.
		Debug.Log("과금 응답 처리");

		//응답 해석
		Debug.Log("_result = " +  _result);
        Debug.Log("_msg = " + _msg);
        Debug.Log("_signature = " + _signature);

        //결과 코드 체크
        if (_result == InAppResult.SUCCESS)
        {
            AppCode = "YOUR_APP_CODE";
            BillInfo = _signature;
            Billdata = _msg;

            StartCoroutine(ZemiBuyResult());
        }
        else
        {
            ZemiBuyState = -1;
        }
	}

  
	//젬 영수증 검사---------------------------------------------------------------------------------
	IEnumerator ZemiBuyResult()
	{
		print ("영수증 처리 요청 시작");
		
		// The dictionary is copied field by field into the form that is posted.
		Dictionary<string, string> post = new Dictionary<string, string>();
		post.Add("AppCode", AppCode);
        post.Add("BillInfo", BillInfo);
        post.Add("Billdata", Billdata);
		
		WWWForm form = new WWWForm();
		foreach (KeyValuePair<string, string> post_arg in post)
		{
			form.AddField(post_arg.Key, post_arg.Value);
		}
		
		ZemiBuy_WWW = new WWW("https://receipt.example/Purchase/Purchase.php", form);
		// The coroutine resumes only when the request has finished.
		yield return ZemiBuy_WWW;
		
		// A transport error marks the purchase as failed and releases the request.
		if(ZemiBuy_WWW.error != null)
		{
            MonoBehaviour.print("영수증 처리 에러 = " + ZemiBuy_WWW.error);
			ZemiBuyState = -1;

			//cash 변수가 영수증 처리가 잘못됐으므로 에러 값을 입력한다.
			ZemiBuy_WWW.Dispose();
			ZemiBuy_WWW = null;

		}
		else if(ZemiBuy_WWW.isDone)
		{
            MonoBehaviour.print("영수증 답변 : " + ZemiBuy_WWW.text);
            // If the body is not a JSON object, or lacks ServerResult, resultCode stays -1 and the
            // purchase counts as failed.
            Dictionary<string, object> VerificationDic = Json.Deserialize(ZemiBuy_WWW.text) as Dictionary<string, object>;
			
			int resultCode = -1;
			string CheckString = "ServerResult";
			if(VerificationDic != null && VerificationDic.ContainsKey(CheckString))
			{
				resultCode = Convert.ToInt32(VerificationDic[CheckString]);
			}

			// Only a ServerResult of exactly 1 sets ZemiBuyState to 100; every other value sets
			// -1.
			if (resultCode == 1)
			{
                MonoBehaviour.print("과금 영수증 체크 성공");
				ZemiBuyState = 100;
				ZemiBuy_WWW.Dispose();
				ZemiBuy_WWW = null;
			}
			else
			{
                MonoBehaviour.print("과금 영수증 체크 실패");
				ZemiBuyState = -1;
				ZemiBuy_WWW.Dispose();
				ZemiBuy_WWW = null;
			}
		}					
	}

	/// <summary>
	/// Must be called repeatedly: a count of 1 moves to 2 on one call, and later calls at 2 poll
	/// the unload started by Panel_All_Destroy.
	/// </summary>
	void StateChange_Opration()
	{
		if (StateChangeCount == 1)
		{
			StateChangeCount = 2;

			Panel_All_Destroy();

			// Kind 0 initialises the title and kind 1 the play scene; any other kind destroys the
			// panels but leaves Main_State unchanged when the count returns to 0.
			if (StateChangeKind == 0)
			{
				MainTitleScript.Title_Init();
			}
			else if(StateChangeKind == 1)
			{
				MainPlayScript.MainPlay_Init();
			}

		}
		else if (StateChangeCount == 2)
		{
			// UnloadCheck is the operation stored by Panel_All_Destroy, so the state switch waits
			// until unused assets are freed.
			if (UnloadCheck.isDone)
			{
				StateChangeCount = 0;

				if (StateChangeKind == 0)
				{
					GameController.Instance.Main_State = GameController.State.Title;
				}
				else if(StateChangeKind == 1)
				{
					GameController.Instance.Main_State = GameController.State.PlayGame;
				}
			}
		}
	}

	public void Panel_All_Destroy()
	{
		PanelDestroy(ref MainMenu_Panel);
		PanelDestroy(ref Option_Main_Panel);
		PanelDestroy(ref Option_Staff_Panel);
		PanelDestroy(ref Option_Tutorial_Panel);
		PanelDestroy(ref Achieve_Main_Panel);
		PanelDestroy(ref Shop_Main_Panel);
		PanelDestroy(ref Shop_Buy_Panel);
		PanelDestroy(ref Shop_Buy_Warning_Panel);
		PanelDestroy(ref Shop_CashBuy_Warning_Panel);
		PanelDestroy(ref Police_Main_Panel);
		PanelDestroy(ref Police_Upgrade_Warning_Panel);
		PanelDestroy(ref Police_Unit_Buy_Panel);
		PanelDestroy(ref ItemShop_Main_Panel);
		PanelDestroy(ref ItemShop_Buy_Warning_Panel);
		PanelDestroy(ref ItemShop_Full_Warning_Panel);
		PanelDestroy(ref ItemShop_Star_Warning_Panel);
		PanelDestroy(ref ItemShop_RandomAni_Panel);
		PanelDestroy(ref Senbe_Main_Panel);
		PanelDestroy(ref Senbe_Equip_Panel);
		PanelDestroy(ref Senbe_Slot_Buy_Panel);
		PanelDestroy(ref Senbe_Upgrade_Panel);
		PanelDestroy(ref Senbe_Upgrade_Buy_Warning_Panel);
		PanelDestroy(ref WorldMap_Panel);
		PanelDestroy(ref WorldMap_Stage_Panel);
		PanelDestroy(ref WorldMap_Endless_Panel);

		// Unloading runs after the panels are destroyed so their assets are no longer referenced,
		// and the returned operation is kept for polling.
		UnloadCheck = Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// The field is passed by ref so the caller's own field is cleared; null fields are skipped, so
	/// repeated calls do nothing more.
	/// </summary>
	void PanelDestroy(ref UIPanel Panel_OJ)
	{
		if (Panel_OJ != null)
		{
			Destroy(Panel_OJ.gameObject);
			Panel_OJ = null;
		}
	}
}
