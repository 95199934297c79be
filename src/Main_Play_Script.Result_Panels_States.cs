/*
 * Builds and shows the play scene's overlay panels: pause, stage clear, stage fail, boss intro,
 * boss clear, endless wave, endless clear and ending. Each opener creates its prefab from
 * Resources the first time it runs. It caches the panel and its child widgets in fields found by
 * name, connects buttons to MainPlay_Button_Delegate, then calls BringIn and fills the panel from
 * stage result fields. StateChange_Opration runs a two-step transition driven by StateChangeCount:
 * step one tears down objects and starts an asset unload, and step two waits for that unload
 * before switching GameController's Main_State. Panel_All_Destroy and Unit_Destroy null the cached
 * fields, so the openers rebuild their panels on the next use.
 */
using UnityEngine;
using System.Collections;
using System;

public partial class Main_Play_Script : MonoBehaviour
{	
//----Pause
	private void Pause_Panel_Open()
	{
		// The null check makes setup run once per panel; after PanelDestroy sets the field back to
		// null, the next call builds the panel again.
		if(Pause_Panel == null)
		{
			GameObject Pause_Panel_Prefab = (GameObject)Instantiate(Resources.Load("0_Prefab/2_MainPlay_Prefab/Pause_Panel")as GameObject);
			Pause_Panel_Prefab.name = "Pause_Panel";
			// The lookup depends on the rename above, because Instantiate gives the clone a
			// "(Clone)" suffix.
			Pause_Panel = GameObject.Find("Pause_Panel").GetComponent<UIPanel>();
			// Reparenting puts the panel under 1_UI_Object with the rest of the play UI.
			Pause_Panel.transform.parent = GameObject.Find("1_UI_Object").transform; 
			
			PAP_EXIT_Button = GameObject.Find("2_PAP_EXIT_Button").GetComponent<UIButton>();
			// Both buttons send their events to the same shared handler.
			PAP_EXIT_Button.SetValueChangedDelegate(MainPlay_Button_Delegate);
			PAP_Resume_Button = GameObject.Find("3_PAP_Resume_Button").GetComponent<UIButton>();
			PAP_Resume_Button.SetValueChangedDelegate(MainPlay_Button_Delegate);
		}
		
		// BringIn runs on every call, including calls that reuse the cached panel.
		Pause_Panel.BringIn();
	}
//----
//----Stage Clear
	private void Play_Stage_Clear_Panel_Open()
	{
		//첫번째 생성이면 객체 초기화.
		if(Play_Stage_Clear_Panel == null)
		{
			GameObject Play_Stage_Clear_Panel_Prefab = (GameObject)Instantiate(Resources.Load("0_Prefab/2_MainPlay_Prefab/Play_Stage_Clear_Panel")as GameObject);
			Play_Stage_Clear_Panel_Prefab.name = "Play_Stage_Clear_Panel";
			Play_Stage_Clear_Panel = GameObject.Find("Play_Stage_Clear_Panel").GetComponent<UIPanel>();
			Play_Stage_Clear_Panel.transform.parent = GameObject.Find("1_UI_Object").transform; 
			
			PSC_Time_Text = GameObject.Find("6_PSC_Time_Text").GetComponent<SpriteText>();
			
			PSC_Gold_Text = GameObject.Find("7_PSC_Gold_Text").GetComponent<SpriteText>();
			
			for(int i=0; i<PSC_Item_Img.Length; i++)
			{
				// Item image names start at 7, so index 0 finds 7_PSC_Item_Img; with three slots
				// the names are 7, 8 and 9.
				PSC_Item_Img[i] = GameObject.Find((i+7)+"_PSC_Item_Img").GetComponent<PackedSprite>();
			}
			
			PSC_Star_Img = GameObject.Find("10_PSC_Star_Img").GetComponent<PackedSprite>();
			
			PSC_Next_Button = GameObject.Find("11_PSC_Next_Button").GetComponent<UIButton>();
			PSC_Next_Button.SetValueChangedDelegate(MainPlay_Button_Delegate);
		}
		
		Play_Stage_Clear_Panel.BringIn();
		// On every opening the Next button starts hidden and PSC_ButtonViewTime restarts at zero.
		PSC_Next_Button.gameObject.SetActive(false);
		PSC_ButtonViewTime = 0;
		
		// The star count is 1-based and the animation index is 0-based, so three stars plays
		// animation 2; a count of zero would pass -1.
		PSC_Star_Img.PlayAnim(StageClearGetStar-1);
		
		// D2 pads each part to two digits, and the int cast drops the fraction of the seconds; for
		// example H=1, M=5, S=7.9 gives "01 : 05 : 07".
		PSC_Time_Text.Text = string.Format("{0:D2}", StageClearTime_H) +" : "+ string.Format("{0:D2}", StageClearTime_M) + " : " + string.Format("{0:D2}", (int)StageClearTime_S);
		
		PSC_Gold_Text.Text = ""+GameController.Instance.String_Format(StageClearGetGold);

		for(int i=0; i<PSC_Item_Img.Length; i++)
		{
			// -1 marks an empty slot, which plays animation 9; any other value is 1-based, so item
			// 4 plays animation 3.
			if(StageClearItemIndex[i] == -1)
			{	
				PSC_Item_Img[i].PlayAnim(9);
			}
			else
			{	
				PSC_Item_Img[i].PlayAnim(StageClearItemIndex[i]-1);	
			}
		}
		
		SoundEFF_Script.Instance.Play(13);
        SoundCheck = 100;
        SoundBGM_Script.Instance.Stop();
	}
//----Stage Fail
	private void Play_Stage_Fail_Panel_Open()
	{
		//첫번째 생성이면 객체 초기화.
		if(Play_Stage_Fail_Panel == null)
		{
			GameObject Play_Stage_Fail_Panel_Prefab = (GameObject)Instantiate(Resources.Load("0_Prefab/2_MainPlay_Prefab/Play_Stage_Fail_Panel")as GameObject);
			Play_Stage_Fail_Panel_Prefab.name = "Play_Stage_Fail_Panel";
			Play_Stage_Fail_Panel = GameObject.Find("Play_Stage_Fail_Panel").GetComponent<UIPanel>();
			Play_Stage_Fail_Panel.transform.parent = GameObject.Find("1_UI_Object").transform; 
			
			PSF_Gold_Text = GameObject.Find("5_PSF_Gold_Text").GetComponent<SpriteText>();
			
			PSF_Retry_Button = GameObject.Find("6_PSF_Retry_Button").GetComponent<UIButton>();
			PSF_Retry_Button.SetValueChangedDelegate(MainPlay_Button_Delegate);
			PSF_Exit_Button = GameObject.Find("7_PSF_Exit_Button").GetComponent<UIButton>();
			PSF_Exit_Button.SetValueChangedDelegate(MainPlay_Button_Delegate);
		}
		
		Play_Stage_Fail_Panel.BringIn();
		// The fail panel shows StageClearGetGold, the same gold field that the clear panel uses.
		PSF_Gold_Text.Text = ""+GameController.Instance.String_Format(StageClearGetGold);
		
		SoundEFF_Script.Instance.Play(12);
        SoundCheck = 100;
        SoundBGM_Script.Instance.Stop();
	}
//----Boss Event
	private void Play_BossOpenEvent_Panel_Open()
	{
		//첫번째 생성이면 객체 초기화.
		if(Play_BossOpenEvent_Panel == null)
		{
			GameObject Play_BossOpenEvent_Panel_Prefab = (GameObject)Instantiate(Resources.Load("0_Prefab/2_MainPlay_Prefab/Play_BossOpenEvent_Panel")as GameObject);
			Play_BossOpenEvent_Panel_Prefab.name = "Play_BossOpenEvent_Panel";
			Play_BossOpenEvent_Panel = GameObject.Find("Play_BossOpenEvent_Panel").GetComponent<UIPanel>();
			Play_BossOpenEvent_Panel.transform.parent = GameObject.Find("1_UI_Object").transform; 
			
			for(int i=0; i<BossEvent_Set.Length; i++)
			{
				// Set names start at 1, so index i finds (i+1)_BossEvent_Set.
				BossEvent_Set[i] = GameObject.Find((i+1)+"_BossEvent_Set").GetComponent<Transform>();
				
				// GetComponentsInChildren returns the set's own transform and all of its
				// descendants. Matching by name fills up to three image slots per set, and a slot
				// whose child is not found stays null.
				Transform[] Children = BossEvent_Set[i].gameObject.GetComponentsInChildren<Transform>();
				foreach(Transform tr in Children)
				{
					if(tr.name.Equals("1_PBE_Boss_Img"))
					{
						PBE_Boss_Img[i,0] = tr.GetComponent<PackedSprite>();
					}
					else if(tr.name.Equals("2_PBE_Boss_Img"))
					{
						PBE_Boss_Img[i,1] = tr.GetComponent<PackedSprite>();
					}
					else if(tr.name.Equals("3_PBE_Boss_Img"))
					{
						PBE_Boss_Img[i,2] = tr.GetComponent<PackedSprite>();
					}
				}
			}
		}
		
		Play_BossOpenEvent_Panel.BringIn();
		
		for(int i=0; i<BossEvent_Set.Length; i++)
		{
			// Every set moves 1000 units left on each opening. The chosen set is reset to x 0
			// below, but the others keep adding to this offset on later openings.
			BossEvent_Set[i].transform.localPosition = new Vector3(BossEvent_Set[i].transform.localPosition.x-1000, BossEvent_Set[i].transform.localPosition.y, BossEvent_Set[i].transform.localPosition.z);
		}
		// Integer division picks one set per block of ten stages: NowStage 0 to 9 uses set 0, and
		// 23 uses set 2. The result must be below BossEvent_Set.Length.
		int bosschar = (NowStage/10);
		
		BossEvent_Set[bosschar].transform.localPosition = new Vector3(0, BossEvent_Set[bosschar].transform.localPosition.y, BossEvent_Set[bosschar].transform.localPosition.z);
		
		for(int i=0; i<3; i++)
		{
			if(PBE_Boss_Img[bosschar,i] != null)
			{
				// The current positions go into PBE_EndPos before the offsets below move the
				// images away from them.
				PBE_EndPos[i,0] = PBE_Boss_Img[bosschar,i].transform.localPosition.x;
				PBE_EndPos[i,1] = PBE_Boss_Img[bosschar,i].transform.localPosition.y;
			}
		}
		
		// Image 0 moves 150 up, image 1 moves 150 left and 150 down, and image 2 moves 150 right
		// and 150 down. Images 0 and 1 must exist for the chosen set; image 2 is optional.
		PBE_Boss_Img[bosschar,0].transform.localPosition = new Vector3(PBE_Boss_Img[bosschar,0].transform.localPosition.x, PBE_Boss_Img[bosschar,0].transform.localPosition.y+150, PBE_Boss_Img[bosschar,0].transform.localPosition.z);
		PBE_Boss_Img[bosschar,1].transform.localPosition = new Vector3(PBE_Boss_Img[bosschar,1].transform.localPosition.x-150, PBE_Boss_Img[bosschar,1].transform.localPosition.y-150, PBE_Boss_Img[bosschar,1].transform.localPosition.z);
		if(PBE_Boss_Img[bosschar,2] != null)
		{
			PBE_Boss_Img[bosschar,2].transform.localPosition = new Vector3(PBE_Boss_Img[bosschar,2].transform.localPosition.x+150, PBE_Boss_Img[bosschar,2].transform.localPosition.y-150, PBE_Boss_Img[bosschar,2].transform.localPosition.z);
		}
		
		PBE_BossAniCount_0 = 0;
	}
	
	//----BossClear
	private void Play_BossClearEvent_Panel_Open()
	{
		//첫번째 생성이면 객체 초기화.
		if(Play_BossClearEvent_Panel == null)
		{
			GameObject Play_BossClearEvent_Panel_Prefab = (GameObject)Instantiate(Resources.Load("0_Prefab/2_MainPlay_Prefab/Play_BossClearEvent_Panel")as GameObject);
			Play_BossClearEvent_Panel_Prefab.name = "Play_BossClearEvent_Panel";
			Play_BossClearEvent_Panel = GameObject.Find("Play_BossClearEvent_Panel").GetComponent<UIPanel>();
			Play_BossClearEvent_Panel.transform.parent = GameObject.Find("1_UI_Object").transform; 
			
			PBC_Clear_Img = GameObject.Find("0_PBC_Clear_Img").GetComponent<SimpleSprite>();
			
			// The texture is chosen only at first creation, from NowStage/10 plus one; for example
			// stage 23 loads event_3_clear. Later openings keep this texture.
			Texture Clear_Event = (Texture)Resources.Load("1_LoadImg/event_"+(1+NowStage/10)+"_clear");
			GameController.Instance.SimpleSpriteSetting(PBC_Clear_Img, Clear_Event, 355, 200);
		}
		
		Play_BossClearEvent_Panel.BringIn();
		// Each opening resets the image to zero rotation and zero scale, so it begins invisible.
		BossClearImgRotation = 0;
		PBC_Clear_Img.transform.localRotation = Quaternion.Euler(new Vector3(0,0,BossClearImgRotation));
		PBC_Clear_Img.transform.localScale = new Vector3(0, 0, 1);
	}
//----Endless
	private void Play_EndlessWave_Panel_Open()
	{
		// Outside endless mode the method returns before it creates or shows anything.
		if(Endless_Stage_Check == false)
			return;
		
		//첫번째 생성이면 객체 초기화.
		if(Play_EndlessWave_Panel == null)
		{
			GameObject Play_EndlessWave_Panel_Prefab = (GameObject)Instantiate(Resources.Load("0_Prefab/2_MainPlay_Prefab/Play_EndlessWave_Panel")as GameObject);
			Play_EndlessWave_Panel_Prefab.name = "Play_EndlessWave_Panel";
			Play_EndlessWave_Panel = GameObject.Find("Play_EndlessWave_Panel").GetComponent<UIPanel>();
			Play_EndlessWave_Panel.transform.parent = GameObject.Find("1_UI_Object").transform; 
			
			PEW_Wave_Text = GameObject.Find("1_PEW_Wave_Text").GetComponent<SpriteText>();
		}
		
		Play_EndlessWave_Panel.BringIn();
		
		// Endless_Wave_TotalCount counts from zero, so a count of 0 is shown as wave 1.
		PEW_Wave_Text.Text = ""+(Endless_Wave_TotalCount+1);
	}
	
	private void Play_EndlessClear_Panel_Open()
	{
		//첫번째 생성이면 객체 초기화.
		if(Play_EndlessClear_Panel == null)
		{
			GameObject Play_EndlessClear_Panel_Prefab = (GameObject)Instantiate(Resources.Load("0_Prefab/2_MainPlay_Prefab/Play_EndlessClear_Panel")as GameObject);
			Play_EndlessClear_Panel_Prefab.name = "Play_EndlessClear_Panel";
			Play_EndlessClear_Panel = GameObject.Find("Play_EndlessClear_Panel").GetComponent<UIPanel>();
			Play_EndlessClear_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			
			PEC_WaveClear_Text = GameObject.Find("4_PEC_WaveClear_Text").GetComponent<SpriteText>();
			
			for(int i=0; i<PEC_WaveTime_Text.Length; i++)
			{
				// These names start at 5, so slots 0 to 2 find 5, 6 and 7_PEC_WaveTime_Text, which
				// hold hours, minutes and seconds.
				PEC_WaveTime_Text[i] = GameObject.Find((i+5)+"_PEC_WaveTime_Text").GetComponent<SpriteText>();
			}
			
			PEC_Gold_Text = GameObject.Find("8_PEC_Gold_Text").GetComponent<SpriteText>();
			
			PEC_Exp_Text = GameObject.Find("9_PEC_Exp_Text").GetComponent<SpriteText>();
			
			PEC_Retry_Button = GameObject.Find("11_PEC_Retry_Button").GetComponent<UIButton>();
			
			PEC_Exit_Button = GameObject.Find("12_PEC_Exit_Button").GetComponent<UIButton>();
			
			PEC_Retry_Button.SetValueChangedDelegate(MainPlay_Button_Delegate);
			PEC_Exit_Button.SetValueChangedDelegate(MainPlay_Button_Delegate);
			
		}
		
		Play_EndlessClear_Panel.BringIn();
		
		PEC_WaveClear_Text.Text = ""+(Endless_Wave_TotalCount+1);
		
		// Hours are padded to three digits here (1 shows as "001"), while minutes and seconds use
		// two.
		PEC_WaveTime_Text[0].Text = string.Format("{0:D3}", StageClearTime_H);
		PEC_WaveTime_Text[1].Text = string.Format("{0:D2}", StageClearTime_M);
		PEC_WaveTime_Text[2].Text = string.Format("{0:D2}", (int)StageClearTime_S);
		
		PEC_Gold_Text.Text = ""+GameController.Instance.String_Format(StageClearGetGold);	
		
		PEC_Exp_Text.Text = ""+GameController.Instance.String_Format(Endless_Wave_EXPSum);
		
		SoundEFF_Script.Instance.Play(13);
        SoundCheck = 100;
        SoundBGM_Script.Instance.Stop();
	}
	
//----Ending
	private void Ending_Panel_Open()
	{
		//첫번째 생성이면 객체 초기화.
		if(Ending_Panel == null)
		{
			GameObject Ending_Panel_Prefab = (GameObject)Instantiate(Resources.Load("0_Prefab/2_MainPlay_Prefab/Ending_Panel")as GameObject);
			Ending_Panel_Prefab.name = "Ending_Panel";
			Ending_Panel = GameObject.Find("Ending_Panel").GetComponent<UIPanel>();
			Ending_Panel.transform.parent = GameObject.Find("1_UI_Object").transform; 
			
			EPN_Img = GameObject.Find("0_EPN_Img").GetComponent<SimpleSprite>();
			EPN_Img_Bg_0 = GameObject.Find("98_EPN_Img").GetComponent<SimpleSprite>();
			EPN_Img_Bg_1 = GameObject.Find("99_EPN_Img").GetComponent<SimpleSprite>();
			
			Texture EndingImg_Bg = (Texture)Resources.Load("1_LoadImg/Openning/openning_ending_BG");
			Texture EndingImg_Info = (Texture)Resources.Load("1_LoadImg/Openning/op_comm_guide");
			
			GameController.Instance.SimpleSpriteSetting(EPN_Img_Bg_0, EndingImg_Bg, 300, 183);
			GameController.Instance.SimpleSpriteSetting(EPN_Img_Bg_1, EndingImg_Info, 170, 116);
		}
		
		Ending_Panel.BringIn();
		    
		// This path ends in a fixed 0, and the image is loaded again on every opening rather than
		// being cached.
		Texture EndingImg = (Texture)Resources.Load("1_LoadImg/Ending/"+0);
		GameController.Instance.SimpleSpriteSetting(EPN_Img, EndingImg, 169, 116);
	}
	
//----	
	private void StateChange_Opration()
	{
		// Count 1 starts a transition. It is set to 2 straight away, so the teardown below runs
		// only once.
		if(StateChangeCount == 1)
		{
			StateChangeCount = 2;
			
			//이름 : 메인 메뉴 (로딩이 필요하다.)
			if(StateChangeKind == 0)
			{
				Panel_All_Destroy();
				MainMenuScript.MainMenu_Init(true);
			}
			//이름 : 게임
			else if(StateChangeKind == 1)
			{
				Unit_Destroy();
				// A retry destroys only the units and keeps the panels, so step two can still
				// dismiss the fail or endless clear panel.
				UnloadCheck = Resources.UnloadUnusedAssets();
			}
			//이름 : 월드 목록
			else if(StateChangeKind == 2)
			{
				Panel_All_Destroy();
				MainMenuScript.MainMenu_Init(true);
				MainMenuScript.WorldMapOpenSetting();
			}
			//이름 : 스테이지 목록
			else if(StateChangeKind == 3)
			{
				Panel_All_Destroy();
				MainMenuScript.MainMenu_Init(true);
				// NowStage/20 picks the stage map page; for example stage 45 opens page 2.
				MainMenuScript.StageMapOpenSetting(NowStage/20);
			}
		}
		//로딩 확인 메세지
		else if(StateChangeCount == 2 && UnloadCheck.isDone)
		{
			// Step two runs only after the unload started in step one reports done. Every kind
			// sets UnloadCheck, either directly or through Panel_All_Destroy. Setting the count to
			// 0 ends the transition.
			StateChangeCount = 0;
			
			//이름 : 메인 메뉴, 월드 첫메뉴 (로딩이 필요하다.)
			if(StateChangeKind == 0 || StateChangeKind == 2 || StateChangeKind == 3)
			{
				GameController.Instance.Main_State = GameController.State.MainMenu;
				GamePlayStopCheck = false;
			}
			//게임
			else if(StateChangeKind == 1)
			{
				GameController.Instance.Main_State = GameController.State.PlayGame;
				
				// A normal retry dismisses the fail panel. An endless retry dismisses the endless
				// clear panel and resets every endless counter to a first-wave start, taking HP
				// from row 0 of EndlessStageData.
				if(Endless_Stage_Check == false)
				{
					Play_Stage_Fail_Panel.Dismiss();
				}
				else
				{
					Play_EndlessClear_Panel.Dismiss();
					
					Endless_State = 0;
					// Endless_Stage_Check stays true, so the new run is still endless.
					Endless_Stage_Check = true;
					Endless_Wave_Count = 0;
					Endless_Wave_TotalCount = 0;
					Endless_Wave_HPSum = GameController.Instance.EndlessStageData[Endless_Wave_Count,0];
					Endless_Wave_EXPSum = 0;
					Endless_Wave_BossState = 0;
					
					NowStage = 0;
				}
				
				// MainPlay_Init runs after the resets, so it sees the restored counters and stage.
				MainPlay_Init();
				RetryCheck = false;
			}
		}
	}
	
	/// <summary>
	/// Destroys every cached panel and all units, nulls each field, and then starts the asset
	/// unload. Step two of StateChange_Opration waits on the AsyncOperation stored in UnloadCheck.
	/// </summary>
	public void Panel_All_Destroy()
	{
		PanelDestroy(ref PlayMapImg_Panel);
		PanelDestroy(ref Play_Arale_UI_Panel);
		PanelDestroy(ref Play_Control_UI_Panel);
		PanelDestroy(ref Play_Random_UI_Panel);
		
//----
		PanelDestroy(ref Pause_Panel);
		
		PanelDestroy(ref Play_Stage_Clear_Panel);
		PanelDestroy(ref Play_Stage_Fail_Panel);
		
		PanelDestroy(ref Play_BossOpenEvent_Panel);
		PanelDestroy(ref Play_BossClearEvent_Panel);
		
		PanelDestroy(ref Play_EndlessWave_Panel);
		PanelDestroy(ref Play_EndlessClear_Panel);
		
		PanelDestroy(ref Ending_Panel);
		Unit_Destroy();
		
		UnloadCheck = Resources.UnloadUnusedAssets();
	}
	
	/// <summary>
	/// Each unit gets Shot_Destroy before its GameObject is destroyed, and its slot is then
	/// cleared. Null slots are skipped, so calling this again is harmless.
	/// </summary>
	private void Unit_Destroy()
	{
		for(int i=0; i<PlayerUnit.Length; i++)
		{
			if(PlayerUnit[i] != null)
			{
				PlayerUnit[i].Shot_Destroy();
				Destroy(PlayerUnit[i].gameObject);
				PlayerUnit[i] = null;
			}
		}
		for(int i=0; i<EnemyUnit.Length; i++)
		{
			if(EnemyUnit[i] != null)
			{
				EnemyUnit[i].Shot_Destroy();
				Destroy(EnemyUnit[i].gameObject);
				EnemyUnit[i] = null;
			}
		}
		
		//Remove and Destroy to Effect
		for(int i=0; i<Effect_OJ.Length; i++)
		{
			if(Effect_OJ[i] != null)
			{
				Destroy(Effect_OJ[i].gameObject);
				Effect_OJ[i] = null;
			}
		}
	}
	//Remove and Destroy to Panel
	private void PanelDestroy(ref UIPanel Panel_OJ)
	{
		// The ref parameter lets the null write reach the caller's own field, which the openers'
		// null checks rely on.
		if(Panel_OJ != null)
		{
			Destroy(Panel_OJ.gameObject);
			Panel_OJ = null;
		}
	}
	
	/// <summary>
	/// Orders floats from largest to smallest: Compare(5, 3) returns -1, so 5 sorts first. Both
	/// values must be boxed floats for the casts to succeed, and every comparison is printed to the
	/// log.
	/// </summary>
	public class BattingPointComparer : IComparer
	{
		int IComparer.Compare( object a, object b)
		{
			float c = (float)a;
			float d = (float)b;
			
			MonoBehaviour.print ("FristNum = " + c + ", SecondNum = " + d);
			     
			if(c == d) 
			{
			        return 0;
			} 
			else if(c > d)
			{
			        return -1;
			}
			else 
			{
			        return 1;
			}
		}
	}
		
	private enum State
	{
		Ready,
		GamePlay,
		BossEvent,
		Stage_Clear,
		Stage_Fail,
		Pause,
		State_Changing,
	}
}
