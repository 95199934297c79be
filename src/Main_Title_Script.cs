/*
 * Runs the title screen as a state machine held in Title_State: MainOperation advances it each
 * frame, while Title_Button_Delegate and Cancel_Key_Check move it on button presses and the Escape
 * key. Each panel is instantiated from a Resources prefab on its first open, cached in a field,
 * and reused with BringIn and Dismiss until Panel_All_Destroy removes them all. Leaving the title
 * takes three steps across frames. First, State_Changing sets StateChangeCount to 1. Next,
 * LateUpdate destroys the panels, starts an asset unload and initialises the main menu. Once the
 * unload finishes, Main_State becomes MainMenu, which stops Update, LateUpdate and the button
 * handler.
 */
using UnityEngine;
using System;

public class Main_Title_Script : MonoBehaviour
{
	enum State
	{
		Logo1,
		Logo2,
		TitleImg,
		Slot_Select,
		Slot_Delete,
		GameExit,
		Openning,
		State_Changing,
	}
	/// <summary>
	/// The field has no initialiser, so it starts at Logo1, the first member. MainOperation leaves
	/// Logo1 on the first frame.
	/// </summary>
	State					Title_State;

	/// <summary>
	/// Both come from the "0_Script" object in Start. Title_Init and Title_Camera_Init rely on them
	/// already being set.
	/// </summary>
	Main_Menu_Script  	MainMenuScript;
	Main_Camera_Script		CameraScript;

	//Logo_Prefab
	UIPanel					Logo_Panel;
	SimpleSprite			Title_BG_Img;
	PackedSprite			Title_Name_0_Img;
	PackedSprite			Title_Name_2_Img;
	PackedSprite			Title_Touch_Text_Img;
	PackedSprite			Title_Touch_Hand_Img;
	SpriteText				Version_Text;
	UIButton				Logo_Button;
	UIButton				Facebook_Button;
	/// <summary>
	/// Seconds into the current rise of the touch prompt. It goes back to 0 each time it passes
	/// 0.5.
	/// </summary>
	float					Logo_Ani_Time;

	//Slot_Prefab
	UIPanel					Slot_Panel;
	/// <summary>
	/// Indexed by slot first. These fixed sizes hold two slots, so SaveData.Length must not exceed
	/// 2 for the loops that fill them. In Slot_Number_Text the second index is 0 level, 1 star, 2
	/// gold, 3 hour and 4 minute, following the child names.
	/// </summary>
	UIButton[]				Slot_Button = new UIButton[2];
	PackedSprite[,]			Slot_ButtonBG_Img = new PackedSprite[2,2];
	SpriteText[,]			Slot_Number_Text = new SpriteText[2,5];
	/// <summary>
	/// -1 means no slot's button panel is open. A tap on a slot whose index already equals this
	/// value skips reopening the panel.
	/// </summary>
	int						Slot_Now_Open_Index = -1;

	/// <summary>
	/// Each panel is created on the first tap of its slot and then kept. An entry stays null until
	/// then, which is why the dismiss calls test for null.
	/// </summary>
	UIPanel[]				Slot_Button_Panel = new UIPanel[2];
	UIButton[]				Slot_Start_Button = new UIButton[2];
	UIButton[]				Slot_Delete_Button = new UIButton[2];

	//SaveDataDelete_Prefab
	UIPanel					SaveDataDelete_Panel;
	PackedSprite			SDD_Note_Img;
	UIButton				SDD_OK_Button;
	UIButton				SDD_Cancel_Button;

	//GameExit_Prefab
	UIPanel					GameExit_Panel;
	PackedSprite			GEP_Note_Img;
	UIButton				GEP_OK_Button;
	UIButton				GEP_Cancel_Button;

	//Openning_Prefab
	UIPanel					Openning_Panel;
	/// <summary>
	/// OPN_ImgCheck caches the file index last loaded into the matching OPN_Img entry, so a texture
	/// is loaded only when the index changes. A value of -1 forces the first load.
	/// </summary>
	SimpleSprite[]			OPN_Img = new SimpleSprite[8];
	int[]					OPN_ImgCheck = new int[8];
	SimpleSprite			OPN_Img_Bg_0;
	SimpleSprite			OPN_Img_Bg_1;
	/// <summary>
	/// OpenningAni_0 is the opening frame number and OpenningAni_1 the time spent on that frame.
	/// OpenningAni_2 counts how many of the four long holds have been used. OpenningAni_3 and
	/// OpenningAni_4 are the timer and the whole-second count of the intro phase.
	/// </summary>
	int						OpenningAni_0;
	float					OpenningAni_1;
	int						OpenningAni_2;
	float					OpenningAni_3;
	int						OpenningAni_4;
	/// <summary>
	/// Set when Start is pressed on an empty save and the opening is launched. StateChange_Opration
	/// reads it once to call MainMenu_Init(true), then clears it.
	/// </summary>
	bool					OpenningCheck;

	/// <summary>
	/// A value of 0 or 1 lets MainOperation start the title music. It becomes 2 when the music
	/// starts, so the music starts only once.
	/// </summary>
	int						SoundCheck;

	/// <summary>
	/// UnloadCheck holds the unload started by Panel_All_Destroy. StateChangeCount runs 0, 1, 2: at
	/// 0 it waits in State_Changing, at 1 it asks LateUpdate to tear the title down, and at 2 it
	/// waits for the unload to finish.
	/// </summary>
	AsyncOperation			UnloadCheck;
	int						StateChangeCount;

	/// <summary>
	/// Runs before Start on this object, so the controller and the in-app manager are initialised
	/// before Start and the panels read from them.
	/// </summary>
	void Awake()
	{
		GameController.Instance.OnApplicationStart();
		InAppManager.instance.Init();
	}

	/// <summary>
	/// Needs a scene object named "0_Script" that carries both components. The camera is set up
	/// before the logo panel opens, and Title_State is still Logo1 at this point.
	/// </summary>
	void Start () 
	{
		MainMenuScript = GameObject.Find("0_Script").GetComponent<Main_Menu_Script>();
		CameraScript = GameObject.Find("0_Script").GetComponent<Main_Camera_Script>();

		Title_Camera_Init();
		Logo_Panel_Open();
	}

	/// <summary>
	/// Skips all work while the controller is busy or another screen is active, so the title logic
	/// and Escape handling run only on the title screen.
	/// </summary>
	void Update () 
	{
		if(GameController.Instance.Main_Operation || GameController.Instance.Main_State != GameController.State.Title)
			return;

		MainOperation();
		Cancel_Key_Check();
	}

	/// <summary>
	/// The teardown runs after Update. When MainOperation sets StateChangeCount to 1 in
	/// State_Changing, the panels are destroyed later in the same frame.
	/// </summary>
	void LateUpdate()
	{
		if(GameController.Instance.Main_Operation || GameController.Instance.Main_State != GameController.State.Title)
			return;

		StateChange_Opration();
	}

	/// <summary>
	/// Entry point for coming back to the title. It skips the logo and touch prompt and goes
	/// straight to slot selection. Panels removed by Panel_All_Destroy are rebuilt by the open
	/// methods because their fields are null.
	/// </summary>
	public void Title_Init()
	{
		Title_Camera_Init();

		Title_State = State.Slot_Select;
		Logo_Panel_Open();
		Slot_Panel_Open();

		Title_Touch_Text_Img.renderer.enabled	= false;
		Title_Touch_Hand_Img.renderer.enabled	= false;
		// This line must come after Logo_Panel_Open, which deactivates this button.
		Facebook_Button.gameObject.SetActive(true);
	}

	/// <summary>
	/// Turns on the UI camera with a solid-colour clear and turns off the gameplay camera while the
	/// title is shown.
	/// </summary>
	void Title_Camera_Init()
	{
		CameraScript.UI_Camera_Enabled(true);
		CameraScript.UI_Camera_Clear(CameraClearFlags.SolidColor);
		CameraScript.Play_Camera_Enabled(false);
	}

	/// <summary>
	/// Does the per-frame work for the current state. The title music check after the switch then
	/// runs in every state.
	/// </summary>
	void MainOperation()
	{
		switch(Title_State)
		{
			case State.Logo1:	
				// Logo1 lasts one frame. It moves to TitleImg, or straight to Slot_Select when
				// Cheat_Check is set, and sets SoundCheck so the music can start.
				Title_State = State.TitleImg;

				if(GameController.Instance.Cheat_Check)
					Title_State = State.Slot_Select;

				SoundCheck = 0;
				break;
			
			case State.Logo2:		
				break;
			
			case State.TitleImg:	
				// Each frame adds Logo_Ani_Time*0.3 to y, so the prompt rises faster the longer it
				// runs, and after 0.5 s it snaps back to y = -58. At 60 fps that is about 30
				// frames and a rise of roughly 0.3 × 7.75 ≈ 2.3 units, so the distance depends on
				// the frame rate.
				Logo_Ani_Time += Time.deltaTime;
				
				if(Logo_Ani_Time <= 0.5f) Title_Touch_Text_Img.transform.localPosition = new Vector3(Title_Touch_Text_Img.transform.localPosition.x, Title_Touch_Text_Img.transform.localPosition.y + Logo_Ani_Time*0.3f, Title_Touch_Text_Img.transform.localPosition.z);
				else
				{
					Title_Touch_Text_Img.transform.localPosition = new Vector3(Title_Touch_Text_Img.transform.localPosition.x, -58, Title_Touch_Text_Img.transform.localPosition.z);
					Logo_Ani_Time = 0;
				}
				break;
			
			case State.Slot_Select:	
				// With Cheat_Check the slot choice is skipped. Slot 0 is used, and it is marked
				// occupied and saved if it was empty. OpenningCheck is not set here, so the
				// opening is not played.
				if(GameController.Instance.Cheat_Check)
				{
					Title_State = State.State_Changing;
					StateChangeCount = 0;

					GameController.Instance.Slot_Index = 0;

					if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].EmptyCheck == false)
					{
						GameController.Instance.SaveData[GameController.Instance.Slot_Index].EmptyCheck = true;

						MainMenuScript.ItemListOrderSetting();

						GameController.Instance.FileSave();
					}
				}
				break;
			
			case State.Slot_Delete:	
				break;
			
			case State.GameExit:	
				break;
			
			case State.Openning:	OpennigAniOperation();
				break;
			
			case State.State_Changing:
				// Runs once per transition. The counter moves to 1 at once, and LateUpdate picks
				// that up. The first tutorial panel opens only if its flag was still false, and
				// the flag is saved before the panel opens.
				if(StateChangeCount == 0)
				{
					StateChangeCount = 1;

					if(GameController.Instance.TutorialCheck[0] == false)
					{
						GameController.Instance.TutorialCheck[0] = true;
						GameController.Instance.FileSave();
						MainMenuScript.Tutorial_Panel_Open(0);
					}
				}
				break;
		}
		
		// The SoundCheck guard makes this block start the music once instead of on every frame.
		if(GameController.Instance.Option_BG_Sound == 0) //ON
		{
			if(SoundCheck == 0 || SoundCheck == 1)
			{
				SoundCheck = 2;
				SoundBGM_Script.Instance.Play(0);
			}
		}
	}
	
	/// <summary>
	/// Shared handler for every button on the title panels. It tells the buttons apart by
	/// GameObject name and acts only on names that belong to the current state. Presses are ignored
	/// while the controller is busy or another screen is active.
	/// </summary>
	public void Title_Button_Delegate(IUIObject obj)
	{
		if(GameController.Instance.Main_Operation || GameController.Instance.Main_State != GameController.State.Title)
			return;

		switch(Title_State)
		{
			case State.TitleImg:	
				// Leaves the touch prompt. It hides the prompt sprites, opens the slot list and
				// shows the link button.
				if(obj.gameObject.name.Equals("Logo_Button"))
				{
					Title_State = State.Slot_Select;
					
					Title_Touch_Text_Img.renderer.enabled	= false;
					Title_Touch_Hand_Img.renderer.enabled	= false;
					
					Slot_Panel_Open();

					Facebook_Button.gameObject.SetActive(true);

					SoundEFF_Script.Instance.Play(4);
				}
				break;
			
			case State.Slot_Select:	
				if(obj.gameObject.name.Equals("Facebook_Button"))
				{
					Application.OpenURL(GameController.Instance.FacebookUrl);
					SoundEFF_Script.Instance.Play(4);
				}

				// The loop matches slot buttons by the index prefix in their names. The start and
				// delete names do not depend on i, so they match on the first pass. Each branch
				// breaks out of the loop after it acts.
				for(int i=0; i<GameController.Instance.SaveData.Length; i++)
				{
					if(obj.gameObject.name.Equals(i + "_SP_Slot_Button"))
					{
						//처음에만 한번 열어주고, 다른 않에는 무조건 닫았다가 열어주기
						if(Slot_Now_Open_Index != i) 
						{
							Slot_Now_Open_Index = i;
							Slot_Button_Panel_Open(i);
						}
						
						// Dismisses the other slot's button panel so only one is shown at a time.
						// This relies on there being exactly two slots.
						if(i == 0)
						{
							if(Slot_Button_Panel[1] != null)
								Slot_Button_Panel[1].Dismiss();
						}
						else
						{
							if(Slot_Button_Panel[0] != null)
								Slot_Button_Panel[0].Dismiss();
						}
						
						SoundEFF_Script.Instance.Play(4);
						break;
					}
					else if(obj.gameObject.name.Equals("0_Start_Button"))
					{
						Title_State = State.State_Changing;
						StateChangeCount = 0;
						
						// Uses the slot whose button panel was opened last. Slot_Now_Open_Index is
						// what ties this press to a slot.
						GameController.Instance.Slot_Index = Slot_Now_Open_Index;
						
						if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].EmptyCheck == false) //세이브 데이터가 없으면 오프닝을 보여준다
						{
							// Replaces the State_Changing set above. The opening runs first and
							// sets State_Changing itself when it ends.
							Title_State = State.Openning;
							SoundBGM_Script.Instance.Stop();
							OpenningCheck = true;
							Openning_Panel_Open();
							SoundEFF_Script.Instance.Play(72, true);
							
							// The slot is marked occupied and saved before the opening plays, so a
							// later start on this slot goes straight to State_Changing.
							GameController.Instance.SaveData[GameController.Instance.Slot_Index].EmptyCheck = true;
							
							MainMenuScript.ItemListOrderSetting();

							GameController.Instance.FileSave();
						}
						
						SoundEFF_Script.Instance.Play(5);
						break;
					}
					else if(obj.gameObject.name.Equals("1_Delete_Button"))
					{
						Title_State = State.Slot_Delete;

						// Stores the delete target in Slot_Index so the OK handler can reset that
						// slot.
						GameController.Instance.Slot_Index = Slot_Now_Open_Index;

						SaveDataDelete_Panel_Open();
						SoundEFF_Script.Instance.Play(4);
						break;
					}
				}
				break;
			
			case State.Slot_Delete:	
				if(obj.gameObject.name.Equals("2_SDD_OK_Button"))
				{
					// Order matters here. The slot is reset and saved first. Slot_Panel_Setting
					// then redraws it as empty and sets Slot_Now_Open_Index to -1, so the next tap
					// on that slot reopens its button panel.
					GameController.Instance.SaveDataReset(GameController.Instance.Slot_Index);
					GameController.Instance.FileSave();
					
					Slot_Panel_Setting();
					Title_State = State.Slot_Select;

					SaveDataDelete_Panel.Dismiss();

					if(Slot_Button_Panel[GameController.Instance.Slot_Index] != null)
						Slot_Button_Panel[GameController.Instance.Slot_Index].Dismiss();

					SoundEFF_Script.Instance.Play(5);
				}
				else if(obj.gameObject.name.Equals("3_SDD_Cancel_Button"))
				{
					Title_State = State.Slot_Select;

					SaveDataDelete_Panel.Dismiss();

					SoundEFF_Script.Instance.Play(5);
				}
				break;
			
			case State.GameExit:	
				if(obj.gameObject.name.Equals("2_GEP_OK_Button"))
				{
					Application.Quit();
				}
				else if(obj.gameObject.name.Equals("3_GEP_Cancel_Button"))
				{
					Title_State = State.Slot_Select;

					GameExit_Panel.Dismiss();

					SoundEFF_Script.Instance.Play(5);
				}
				break;
		}
	}
	
	/// <summary>
	/// On Escape key release, backs out of the delete and exit dialogs, or opens the exit dialog
	/// from slot selection. In any other state it does nothing.
	/// </summary>
	void Cancel_Key_Check()
	{
		if (Input.GetKeyUp (KeyCode.Escape))
		{
			if(Title_State == State.Slot_Delete) 
			{
				Title_State = State.Slot_Select;
				SaveDataDelete_Panel.Dismiss();
				SoundEFF_Script.Instance.Play(5);
			}
			else if(Title_State == State.Slot_Select) 
			{
				Title_State = State.GameExit;
				GameExit_Panel_Open();
				SoundEFF_Script.Instance.Play(5);
			}
			else if(Title_State == State.GameExit) 
			{
				Title_State = State.Slot_Select;
				GameExit_Panel.Dismiss();
				SoundEFF_Script.Instance.Play(5);
			}
		}
	}


	/////////////////////////////////////////Logo_Panel/////////////////////////////////////////
	void Logo_Panel_Open()
	{
		// Builds the panel only on the first call or after Panel_All_Destroy has nulled the field.
		// Later calls just bring the existing panel back.
		if(Logo_Panel == null)
		{
			// Instantiate names the copy with a "(Clone)" suffix, so it is renamed to let
			// GameObject.Find locate it by name. It is then parented under "1_UI_Object".
			GameObject Title = (GameObject)Instantiate(Resources.Load("0_Prefab/0_Title_Prefab/Logo_Panel")); Title.name = "Logo_Panel";
			Logo_Panel	 					= GameObject.Find("Logo_Panel").GetComponent<UIPanel>();
			Logo_Panel.transform.parent 	= GameObject.Find("1_UI_Object").transform;

			Title_BG_Img 					= GameObject.Find("Title_BG_Img").GetComponent<SimpleSprite>(); 
			Texture Tex1 					= Resources.Load("1_LoadImg/title_bg") as Texture;
			GameController.Instance.SimpleSpriteSetting(Title_BG_Img, Tex1, 355, 200);

			Title_Name_0_Img 				= GameObject.Find("Title_Name_0_Img").GetComponent<PackedSprite>(); 
			Title_Name_2_Img 				= GameObject.Find("Title_Name_2_Img").GetComponent<PackedSprite>(); 
			Title_Touch_Text_Img			= GameObject.Find("Title_Touch_Text_Img").GetComponent<PackedSprite>(); 
			Title_Touch_Hand_Img			= GameObject.Find("Title_Touch_Hand_Img").GetComponent<PackedSprite>(); 
			Version_Text					= GameObject.Find("Version_Text").GetComponent<SpriteText>();
			
			Logo_Button						= GameObject.Find("Logo_Button").GetComponent<UIButton>();
			Logo_Button.SetValueChangedDelegate(Title_Button_Delegate);
			
			Facebook_Button					= GameObject.Find("Facebook_Button").GetComponent<UIButton>();
			Facebook_Button.SetValueChangedDelegate(Title_Button_Delegate);
		}
		
		Logo_Panel.BringIn();
		Facebook_Button.gameObject.SetActive(false); //처음에 버튼이 안보여야됨

		// Picks title animations from Option_Language. Values 2 and 3 share one animation on both
		// sprites, and 0 and 1 each get their own on the second sprite. Any other value uses
		// animation 0 on the first sprite and animation 3 on the second.
		if(GameController.Instance.Option_Language == 2 || GameController.Instance.Option_Language == 3) Title_Name_0_Img.PlayAnim(1);
		else												    	 Title_Name_0_Img.PlayAnim(0);
		
		if(GameController.Instance.Option_Language == 0)		Title_Name_2_Img.PlayAnim(0);
		else if(GameController.Instance.Option_Language == 1) Title_Name_2_Img.PlayAnim(1);
		else if(GameController.Instance.Option_Language == 2 || GameController.Instance.Option_Language == 3) Title_Name_2_Img.PlayAnim(2);
		else								Title_Name_2_Img.PlayAnim(3);

		Version_Text.Text				= GameController.Instance.Game_Version;
	}

	/////////////////////////////////////////Slot_Panel/////////////////////////////////////////
	void Slot_Panel_Open()
	{
		// Children are found by name under each slot button, so the prefab's child names decide
		// which array cell each sprite or text lands in.
		if(Slot_Panel == null)
		{
			GameObject Slot = (GameObject)Instantiate(Resources.Load("0_Prefab/0_Title_Prefab/Slot_Panel")); Slot.name = "Slot_Panel";

			Slot_Panel	 				= GameObject.Find("Slot_Panel").GetComponent<UIPanel>();
			Slot_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

			for(int i=0; i<GameController.Instance.SaveData.Length; i++)
			{
				// 0 + i is added as integers before the string is joined, giving names such as
				// "1_SP_Slot_Button" for i = 1.
				Slot_Button[i] 			= GameObject.Find(0 + i + "_SP_Slot_Button").GetComponent<UIButton>(); 
				Transform[] Children = Slot_Button[i].gameObject.GetComponentsInChildren<Transform>();

				foreach(Transform child in Children)
				{
					if(child.name.Equals("0_ButtonBG_Img"))			  Slot_ButtonBG_Img[i,0] 		= child.GetComponent<PackedSprite>(); 
					else if(child.name.Equals("1_ButtonBG_Img"))	  Slot_ButtonBG_Img[i,1] 		= child.GetComponent<PackedSprite>(); 
					else if(child.name.Equals("2_Level_Number_Text")) Slot_Number_Text[i,0] 		= child.GetComponent<SpriteText>(); 
					else if(child.name.Equals("3_Star_Number_Text"))  Slot_Number_Text[i,1] 		= child.GetComponent<SpriteText>(); 
					else if(child.name.Equals("4_Gold_Number_Text"))  Slot_Number_Text[i,2] 		= child.GetComponent<SpriteText>(); 
					else if(child.name.Equals("5_Hour_Number_Text"))  Slot_Number_Text[i,3] 		= child.GetComponent<SpriteText>(); 
					else if(child.name.Equals("6_Minute_Number_Text")) Slot_Number_Text[i,4] 		= child.GetComponent<SpriteText>(); 
				}
				
				Slot_Button[i].SetValueChangedDelegate(Title_Button_Delegate);
			}
		}

		Slot_Panel.BringIn();
		// Refreshed on every open, so the slot contents match the current SaveData.
		Slot_Panel_Setting();
	}

	/// <summary>
	/// An empty slot (EmptyCheck false) shows the first background and blank numbers. An occupied
	/// slot shows the second background with level, stars, gold and play time, with stars and gold
	/// passed through String_Format.
	/// </summary>
	void Slot_Panel_Setting()
	{
		for(int i=0; i<GameController.Instance.SaveData.Length; i++)
		{
			if(GameController.Instance.SaveData[i].EmptyCheck == false)
			{
				Slot_ButtonBG_Img[i,0].renderer.enabled 		= true;
				Slot_ButtonBG_Img[i,1].renderer.enabled 		= false;

				Slot_Number_Text[i,0].Text 						= string.Empty;
				Slot_Number_Text[i,1].Text 						= string.Empty;
				Slot_Number_Text[i,2].Text 						= string.Empty;
				Slot_Number_Text[i,3].Text 						= string.Empty;
				Slot_Number_Text[i,4].Text 						= string.Empty;
			}
			else
			{
				Slot_ButtonBG_Img[i,0].renderer.enabled 		= false;
				Slot_ButtonBG_Img[i,1].renderer.enabled 		= true;

				Slot_Number_Text[i,0].Text 						= string.Empty + GameController.Instance.SaveData[i].Char_Level;
				Slot_Number_Text[i,1].Text 						= string.Empty + GameController.Instance.String_Format(GameController.Instance.SaveData[i].Char_Star);
				Slot_Number_Text[i,2].Text 						= string.Empty + GameController.Instance.String_Format(GameController.Instance.SaveData[i].Char_Gold);
				Slot_Number_Text[i,3].Text 						= string.Empty + GameController.Instance.SaveData[i].PlayTime_H;
				Slot_Number_Text[i,4].Text 						= string.Empty + GameController.Instance.SaveData[i].PlayTime_M;
			}
		}

		// Because of this reset, every refresh forgets which slot panel was open.
		Slot_Now_Open_Index = -1;
	}

	/// <summary>
	/// Loads the prefab "Slot_Button_&lt;Select&gt;_Panel", so Select must be 0 or 1 to fit the
	/// arrays. The Start and Delete buttons are found among its children. The delete button is
	/// hidden for an empty slot.
	/// </summary>
	void Slot_Button_Panel_Open(int Select)
	{
		if(Slot_Button_Panel[Select] == null)
		{
			GameObject Slot = (GameObject)Instantiate(Resources.Load("0_Prefab/0_Title_Prefab/Slot_Button_" + Select + "_Panel")); Slot.name = "Slot_Button_" + Select + "_Panel";

			Slot_Button_Panel[Select] 	= GameObject.Find("Slot_Button_" + Select + "_Panel").GetComponent<UIPanel>();
			Slot_Button_Panel[Select].transform.parent = GameObject.Find("1_UI_Object").transform;
			Transform[] Children 	= Slot_Button_Panel[Select].gameObject.GetComponentsInChildren<Transform>();

			foreach(Transform child in Children)
			{
				if(child.name.Equals("0_Start_Button")) Slot_Start_Button[Select] 	= child.GetComponent<UIButton>(); 
				else if(child.name.Equals("1_Delete_Button"))  Slot_Delete_Button[Select] = child.GetComponent<UIButton>();
			}

			Slot_Start_Button[Select].SetValueChangedDelegate(Title_Button_Delegate);
			Slot_Delete_Button[Select].SetValueChangedDelegate(Title_Button_Delegate);
		}
	
		Slot_Button_Panel[Select].BringIn();
		
		if(GameController.Instance.SaveData[Select].EmptyCheck == false) Slot_Delete_Button[Select].gameObject.SetActive(false);
		else											Slot_Delete_Button[Select].gameObject.SetActive(true);
	}

	/////////////////////////////////////////SaveDataDelete_Panel/////////////////////////////////////////
	void SaveDataDelete_Panel_Open()
	{
		// Uses the same lazy build as the other panels. The note sprite plays the animation whose
		// index equals Option_Language, so each language value needs a matching animation in the
		// prefab.
		if(SaveDataDelete_Panel == null)
		{
			GameObject Slot = (GameObject)Instantiate(Resources.Load("0_Prefab/0_Title_Prefab/SaveDataDelete_Panel")); Slot.name = "SaveDataDelete_Panel";
			SaveDataDelete_Panel	 						= GameObject.Find("SaveDataDelete_Panel").GetComponent<UIPanel>();
			SaveDataDelete_Panel.transform.parent 			= GameObject.Find("1_UI_Object").transform;

			SDD_Note_Img 									= GameObject.Find("1_SDD_Note_Img").GetComponent<PackedSprite>(); 
			SDD_OK_Button 									= GameObject.Find("2_SDD_OK_Button").GetComponent<UIButton>();
			SDD_Cancel_Button	 							= GameObject.Find("3_SDD_Cancel_Button").GetComponent<UIButton>();
			
			SDD_OK_Button.SetValueChangedDelegate(Title_Button_Delegate);
			SDD_Cancel_Button.SetValueChangedDelegate(Title_Button_Delegate);
		}

		SaveDataDelete_Panel.BringIn();
		SDD_Note_Img.PlayAnim(GameController.Instance.Option_Language);
	}

	/////////////////////////////////////////GameExit_Prefab/////////////////////////////////////////
	void GameExit_Panel_Open()
	{
		// Mirrors SaveDataDelete_Panel_Open for the exit dialog, with the same
		// one-animation-per-language rule on its note sprite.
		if(GameExit_Panel == null)
		{
			GameObject Slot = (GameObject)Instantiate(Resources.Load("0_Prefab/0_Title_Prefab/GameExit_Panel")); Slot.name = "GameExit_Panel";
			GameExit_Panel	 				= GameObject.Find("GameExit_Panel").GetComponent<UIPanel>();
			GameExit_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

			GEP_Note_Img 					= GameObject.Find("1_GEP_Note_Img").GetComponent<PackedSprite>(); 
			GEP_OK_Button 					= GameObject.Find("2_GEP_OK_Button").GetComponent<UIButton>();
			GEP_Cancel_Button	 			= GameObject.Find("3_GEP_Cancel_Button").GetComponent<UIButton>();
			
			GEP_OK_Button.SetValueChangedDelegate(Title_Button_Delegate);
			GEP_Cancel_Button.SetValueChangedDelegate(Title_Button_Delegate);
		}

		GameExit_Panel.BringIn();
		GEP_Note_Img.PlayAnim(GameController.Instance.Option_Language);
	}

	/////////////////////////////////////////Openning_Panel/////////////////////////////////////////
	void Openning_Panel_Open()
	{
		// Builds the panel once. On every open it resets the texture cache and all animation
		// counters, and it shows file 101 in slot 0 until the first animation frame replaces it.
		if(Openning_Panel == null)
		{
			GameObject Slot = (GameObject)Instantiate(Resources.Load("0_Prefab/0_Title_Prefab/Openning_Panel")); Slot.name = "Openning_Panel";
			Openning_Panel	 				= GameObject.Find("Openning_Panel").GetComponent<UIPanel>();
			Openning_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

			// Expects children named "0_OPN_Img" to "7_OPN_Img", one for each OPN_Img entry.
			for(int i=0; i<OPN_Img.Length; i++) OPN_Img[i]	= GameObject.Find(i + "_OPN_Img").GetComponent<SimpleSprite>(); 

			//페이드 인 아웃용
			OPN_Img_Bg_0 					= GameObject.Find("98_OPN_Img").GetComponent<SimpleSprite>(); 
			OPN_Img_Bg_1 					= GameObject.Find("99_OPN_Img").GetComponent<SimpleSprite>(); 
			Texture Tex1 					= Resources.Load("1_LoadImg/Openning/openning_ending_BG") as Texture;
			Texture Tex2 					= Resources.Load("1_LoadImg/Openning/op_comm_guide") as Texture;
			GameController.Instance.SimpleSpriteSetting(OPN_Img_Bg_0, Tex1, 300, 183);
			GameController.Instance.SimpleSpriteSetting(OPN_Img_Bg_1, Tex2, 170, 116);
		}
		
		Openning_Panel.BringIn();
		
		//이미지 체크용 변수 -1로 만들기
		for(int i=0; i<OPN_ImgCheck.Length; i++) OPN_ImgCheck[i] = -1;

		OpennigImgSetting(0, 101);

		OpenningAni_0 = 0;
		OpenningAni_1 = 0;
		OpenningAni_2 = 0;
		OpenningAni_3 = 0;
		OpenningAni_4 = 0;
	}

	/// <summary>
	/// Shows OPN_Img[ImgIndex] at the base position (62, 33) and loads
	/// "1_LoadImg/Openning/&lt;FileIndex&gt;" only when the cached index differs. Calling it every
	/// frame therefore costs a load only when the file changes.
	/// </summary>
	void OpennigImgSetting(int ImgIndex, int FileIndex)
	{
		OPN_Img[ImgIndex].renderer.enabled = true;
		OPN_Img[ImgIndex].transform.localPosition = new Vector3(62, 33, OPN_Img[ImgIndex].transform.localPosition.z);
		
		if(OPN_ImgCheck[ImgIndex] != FileIndex)
		{
			OPN_ImgCheck[ImgIndex] = FileIndex;
			
			Texture Tex = Resources.Load("1_LoadImg/Openning/" + FileIndex) as Texture;
			GameController.Instance.SimpleSpriteSetting(OPN_Img[ImgIndex], Tex, 169, 116);
		}
	}
	
	/// <summary>
	/// Same as the two-argument form with an offset added. For example, Xpos 1 and Ypos 0 put the
	/// image at (63, 33).
	/// </summary>
	void OpennigImgSetting(int ImgIndex, int FileIndex, int Xpos, int Ypos)
	{
		OPN_Img[ImgIndex].renderer.enabled = true;
		OPN_Img[ImgIndex].transform.localPosition = new Vector3(62 + Xpos, 33 + Ypos, OPN_Img[ImgIndex].transform.localPosition.z);
		
		if(OPN_ImgCheck[ImgIndex] != FileIndex)
		{
			OPN_ImgCheck[ImgIndex] = FileIndex;
			
			Texture Tex = Resources.Load("1_LoadImg/Openning/" + FileIndex) as Texture;
			GameController.Instance.SimpleSpriteSetting(OPN_Img[ImgIndex], Tex, 169, 116);
		}
	}

	/// <summary>
	/// Runs in two phases. While OpenningAni_4 &lt; 3, OpenningAni_3 counts up to 1 s and each full
	/// second raises OpenningAni_4, showing files 103, 102 and then 101. After three seconds the
	/// main sequence runs, with OpenningAni_0 advancing one frame per 0.1 s. On every frame all
	/// eight images are hidden, then only those for the current frame are shown again.
	/// </summary>
	void OpennigAniOperation()
	{
		if(OpenningAni_4 < 3)
		{
			OpenningAni_3 += Time.deltaTime;
			
			if(OpenningAni_3 >= 1)
			{
				OpenningAni_3 = 0;
				OpenningAni_4++;
			}
			
			for(int i=0; i<OPN_Img.Length; i++) OPN_Img[i].renderer.enabled = false;
			
			if(OpenningAni_4 == 0)		OpennigImgSetting(0, 103);
			else if(OpenningAni_4 == 1)	OpennigImgSetting(0, 102);
			else						OpennigImgSetting(0, 101);
		}
		else
		{
			// Four hold frames pause the sequence. OpenningAni_2 must equal the hold's order (0 to
			// 3), so each hold happens only once. Frame 34 holds for 2 s and the others for 3 s.
			// For example, frame 25 with OpenningAni_2 = 0 waits 3 s, then moves to frame 26 and
			// OpenningAni_2 becomes 1.
			if((OpenningAni_0 == 25 && OpenningAni_2 == 0) || 
			   (OpenningAni_0 == 34 && OpenningAni_2 == 1) || 
			   (OpenningAni_0 == 86 && OpenningAni_2 == 2) || 
			   (OpenningAni_0 == 105 && OpenningAni_2 == 3))
			{
				OpenningAni_1 += Time.deltaTime;
				
				if(OpenningAni_2 == 1)
				{
					if(OpenningAni_1 >= 2)
					{
						OpenningAni_1 = 0;
						OpenningAni_0++;
						OpenningAni_2++;
					}
				}
				else
				{
					if(OpenningAni_1 >= 3)
					{
						OpenningAni_1 = 0;
						OpenningAni_0++;
						OpenningAni_2++;
					}
				}
			}
			else
			{
				// Outside the holds, 102 of the 106 steps take 0.1 s each. With the 11 s of holds,
				// the sequence lasts about 21 s before frame 106 ends it.
				OpenningAni_1 += Time.deltaTime;
				
				if(OpenningAni_1 >= 0.1f) //0.1초에 한장씩 넘겨줌
				{
					OpenningAni_1 = 0;
					OpenningAni_0++;
				}
			}
			
			for(int i=0; i<OPN_Img.Length; i++) OPN_Img[i].renderer.enabled = false;

			// Slot 0 holds the backdrop for the current section: file 0 through frame 25, file 11
			// through frame 86, and file 22 after that.
			if(OpenningAni_0 <= 25)			OpennigImgSetting(0, 0);
			else if(OpenningAni_0 <= 86)	OpennigImgSetting(0, 11);
			else							OpennigImgSetting(0, 22);
			
			if(OpenningAni_0 == 0 || OpenningAni_0 == 2) //1	
			{
				OpennigImgSetting(1, 4);
			}
			else if(OpenningAni_0 == 1 || OpenningAni_0 == 3) //1
			{
				// Sound cues check OpenningAni_1 == 0, which is true only on the frame where a
				// step has just reset the counter. Each cue therefore fires once, as its frame
				// begins.
				if(OpenningAni_0 == 1 && OpenningAni_1 == 0) SoundEFF_Script.Instance.Play(73); //찢어지는 사운드

				OpennigImgSetting(2, 5);
				OpennigImgSetting(3, 2);
				OpennigImgSetting(4, 1);
			}
			else if(OpenningAni_0 >= 4 && OpenningAni_0 <= 6) //2
			{
				OpennigImgSetting(1, 2);
				OpennigImgSetting(2, 1);
			}
			else if(OpenningAni_0 == 7) //1
			{
				OpennigImgSetting(1, 7);
				OpennigImgSetting(2, 3);
				OpennigImgSetting(3, 1);
			}
			else if(OpenningAni_0 >= 8 && OpenningAni_0 <= 11) //4		
			{
				// 1 - (frame % 2) switches the offset between 1 and 0 on successive frames, so the
				// image shakes by one unit. Frame 8 gives x 63 and frame 9 gives x 62.
				OpennigImgSetting(1, 6, 1 - (OpenningAni_0 % 2), 0);
				OpennigImgSetting(2, 3);
				OpennigImgSetting(3, 1);
			}
			else if(OpenningAni_0 == 12 || OpenningAni_0 == 13) //2
			{
				OpennigImgSetting(1, 6);
				OpennigImgSetting(2, 3);
				OpennigImgSetting(3, 1);
			}
			else if(OpenningAni_0 >= 14 && OpenningAni_0 <= 17) //4		
			{
				OpennigImgSetting(1, 6);
				OpennigImgSetting(2, 3, 0, 1 - (OpenningAni_0 % 2));
				OpennigImgSetting(3, 1, 0, 1 - (OpenningAni_0 % 2));
			}
			else if(OpenningAni_0 == 18 || OpenningAni_0 == 19) //2
			{ 
				OpennigImgSetting(1, 6);
				OpennigImgSetting(2, 3);
				OpennigImgSetting(3, 1);
			}
			else if(OpenningAni_0 >= 20 && OpenningAni_0 <= 22) //3
			{
				if(OpenningAni_0 == 20 && OpenningAni_1 == 0) SoundEFF_Script.Instance.Play(74);

				OpennigImgSetting(1, 6);	
				OpennigImgSetting(2, 3);
				OpennigImgSetting(3, 1);

				OpennigImgSetting(4, 30);	
				OpennigImgSetting(5, 8, 0, 1 - (OpenningAni_0 % 2));
				OpennigImgSetting(6, 9, 0, 1 - (OpenningAni_0 % 2));
				OpennigImgSetting(7, 10, 0, 1 - (OpenningAni_0 % 2));
			}
			else if(OpenningAni_0 >= 23 && OpenningAni_0 <= 25) //3
			{
				OpennigImgSetting(1, 6);
				OpennigImgSetting(2, 3);
				OpennigImgSetting(3, 1);

				OpennigImgSetting(5, 8);
				OpennigImgSetting(6, 9);
				OpennigImgSetting(7, 10);
			}
			else if(OpenningAni_0 >= 26 && OpenningAni_0 <= 32) //7	
			{
				OpennigImgSetting(1, 12, 0, 1 - (OpenningAni_0 % 2));
			}
			else if(OpenningAni_0 >= 33 && OpenningAni_0 <= 35) //3
			{
				if(OpenningAni_0 == 33 && OpenningAni_1 == 0) SoundEFF_Script.Instance.Play(75);

				OpennigImgSetting(1, 13);
			}
			else if(OpenningAni_0 >= 36 && OpenningAni_0 <= 37) //2
			{
				OpennigImgSetting(1, 18);
				OpennigImgSetting(2, 16, 0, -1 + (OpenningAni_0 % 2));

				OpennigImgSetting(3, 30);	
				OpennigImgSetting(4, 14);	
			}
			else if(OpenningAni_0 >= 38 && OpenningAni_0 <= 42) //5
			{
				OpennigImgSetting(1, 18);
				OpennigImgSetting(2, 16);

				OpennigImgSetting(3, 14);	
			}
			else if(OpenningAni_0 >= 43 && OpenningAni_0 <= 46) //4	
			{
				if(OpenningAni_0 == 43 && OpenningAni_1 == 0) SoundEFF_Script.Instance.Play(4); //페이지 넘기기 사운드 

				OpennigImgSetting(1, 18);
				OpennigImgSetting(2, 16);

				// The image slides into place from above. Frame 43 gives a y offset of 9, frame 44
				// gives 6, frame 45 gives 3 and frame 46 gives 0.
				OpennigImgSetting(4, 19, 0, 9 - ((OpenningAni_0 - 43) * 3));
				OpennigImgSetting(5, 15);
			}
			else if(OpenningAni_0 >= 47 && OpenningAni_0 <= 50) //4
			{
				OpennigImgSetting(1, 18);
				OpennigImgSetting(2, 16);

				// Shows file 20 on odd frames and file 19 on even frames.
				OpennigImgSetting(4, 19 + (OpenningAni_0 % 2));
				OpennigImgSetting(5, 15);
			}
			else if(OpenningAni_0 >= 51 && OpenningAni_0 <= 52) //2
			{
				OpennigImgSetting(1, 18);
				OpennigImgSetting(2, 16);

				OpennigImgSetting(4, 19);
				OpennigImgSetting(5, 15);
			}
			else if(OpenningAni_0 >= 53 && OpenningAni_0 <= 54) //2
			{
				OpennigImgSetting(1, 18);
				OpennigImgSetting(2, 17);

				OpennigImgSetting(4, 19);
				OpennigImgSetting(5, 15);
			}
			else if(OpenningAni_0 >= 55 && OpenningAni_0 <= 58) //4
			{
				OpennigImgSetting(1, 18);
				OpennigImgSetting(2, 16, OpenningAni_0 % 2, 0);

				OpennigImgSetting(4, 19);
				OpennigImgSetting(5, 15);
			}
			else if(OpenningAni_0 >= 59 && OpenningAni_0 <= 61) //3	
			{
				if(OpenningAni_0 == 59 && OpenningAni_1 == 0) SoundEFF_Script.Instance.Play(4); //페이지 넘기기 사운드 

				// x is shifted by -62 while y steps down: frame 59 gives 9 - 3 = 6, frame 60 gives
				// 3 and frame 61 gives 0.
				OpennigImgSetting(1, 19, -62, 9 - ((OpenningAni_0 - 58) * 3));

				OpennigImgSetting(2, 18);
				OpennigImgSetting(3, 16);
				OpennigImgSetting(4, 19);
				OpennigImgSetting(5, 15);
			}
			else if(OpenningAni_0 >= 62 && OpenningAni_0 <= 65) //4
			{
				OpennigImgSetting(1, 19, -62, 0);//자리 변경한다.

				OpennigImgSetting(2, 18);
				OpennigImgSetting(3, 16);
				OpennigImgSetting(4, 19);
				OpennigImgSetting(5, 15);
			}
			else if(OpenningAni_0 >= 66 && OpenningAni_0 <= 68) //3
			{
				// Frames 66 to 68 raise both images by 3, 6 and 9 units. Frames 69 and 70 lower
				// them to 6 and 3, and frames 71 and 72 go back to file 19 at offset 0. The same
				// cycle repeats from frames 73 and 80.
				OpennigImgSetting(1, 21, -62, (OpenningAni_0 - 65) * 3);//자리 변경한다.

				OpennigImgSetting(2, 18);
				OpennigImgSetting(3, 16);
				OpennigImgSetting(4, 21, 0, (OpenningAni_0 - 65) * 3);
				OpennigImgSetting(5, 15);
			}
			else if(OpenningAni_0 >= 69 && OpenningAni_0 <= 70) //2
			{
				OpennigImgSetting(1, 21, -62, 9 - ((OpenningAni_0 - 68) * 3));//자리 변경한다.

				OpennigImgSetting(2, 18);
				OpennigImgSetting(3, 16);
				OpennigImgSetting(4, 21, 0, 9 - ((OpenningAni_0 - 68) * 3));
				OpennigImgSetting(5, 15);
			}
			else if(OpenningAni_0 >= 71 && OpenningAni_0 <= 72) //2
			{
				OpennigImgSetting(1, 19, -62, 0);//자리 변경한다.

				OpennigImgSetting(2, 18);
				OpennigImgSetting(3, 16);
				OpennigImgSetting(4, 19, 0, 0);
				OpennigImgSetting(5, 15);
			}
			else if(OpenningAni_0 >= 73 && OpenningAni_0 <= 75) //3
			{
				OpennigImgSetting(1, 21, -62, (OpenningAni_0 - 72) * 3);//자리 변경한다.

				OpennigImgSetting(2, 18);
				OpennigImgSetting(3, 16);
				OpennigImgSetting(4, 21, 0, (OpenningAni_0 - 72) * 3);
				OpennigImgSetting(5, 15);
			}
			else if(OpenningAni_0 >= 76 && OpenningAni_0 <= 77) //2
			{
				OpennigImgSetting(1, 21, -62, 9 - ((OpenningAni_0 - 75) * 3));//자리 변경한다.

				OpennigImgSetting(2, 18);
				OpennigImgSetting(3, 16);
				OpennigImgSetting(4, 21, 0, 9 - ((OpenningAni_0 - 75) * 3));
				OpennigImgSetting(5, 15);
			}
			else if(OpenningAni_0 >= 78 && OpenningAni_0 <= 79) //2
			{
				OpennigImgSetting(1, 19, -62, 0);//자리 변경한다.

				OpennigImgSetting(2, 18);
				OpennigImgSetting(3, 16);
				OpennigImgSetting(4, 19, 0, 0);
				OpennigImgSetting(5, 15);
			}
			else if(OpenningAni_0 >= 80 && OpenningAni_0 <= 82) //3
			{
				OpennigImgSetting(1, 21, -62, (OpenningAni_0 - 79) * 3);//자리 변경한다.

				OpennigImgSetting(2, 18);
				OpennigImgSetting(3, 16);
				OpennigImgSetting(4, 21, 0, (OpenningAni_0 - 79) * 3);
				OpennigImgSetting(5, 15);
			}
			else if(OpenningAni_0 >= 83 && OpenningAni_0 <= 84) //2
			{
				OpennigImgSetting(1, 21, -62, 9 - ((OpenningAni_0 - 82) * 3));//자리 변경한다.

				OpennigImgSetting(2, 18);
				OpennigImgSetting(3, 16);
				OpennigImgSetting(4, 21, 0, 9 - ((OpenningAni_0 - 82) * 3));
				OpennigImgSetting(5, 15);
			}
			else if(OpenningAni_0 >= 85 && OpenningAni_0 <= 86) //2
			{
				OpennigImgSetting(1, 19, -62, 0);//자리 변경한다.

				OpennigImgSetting(2, 18);
				OpennigImgSetting(3, 16);
				OpennigImgSetting(4, 19, 0, 0);
				OpennigImgSetting(5, 15);
			}
			else if(OpenningAni_0 >= 87 && OpenningAni_0 <= 88) //2
			{
			}
			else if(OpenningAni_0 >= 89 && OpenningAni_0 <= 91) //3 
			{
				// Frames 87 and 88 fall into the empty branch above, leaving only the slot 0
				// backdrop. From frame 89 these three images rise into place, with offsets -31,
				// -12 and 7 for frames 89 to 91, then 0 from frame 92.
				OpennigImgSetting(2, 23, 0, -50 + ((OpenningAni_0 - 88) * 19));
				OpennigImgSetting(3, 24, 0, -50 + ((OpenningAni_0 - 88) * 19));
				OpennigImgSetting(4, 25, 0, -50 + ((OpenningAni_0 - 88) * 19));
			}
			else if(OpenningAni_0 >= 92 && OpenningAni_0 <= 94) //3
			{
				OpennigImgSetting(2, 23);
				OpennigImgSetting(3, 24);
				OpennigImgSetting(4, 25);
			}
			else if(OpenningAni_0 >= 95 && OpenningAni_0 <= 97) //3
			{
				if(OpenningAni_0 == 95 && OpenningAni_1 == 0) SoundEFF_Script.Instance.Play(77);
				
				// The same rise as frames 89 to 91, starting at frame 95.
				OpennigImgSetting(1, 27, 0, -50 + ((OpenningAni_0 - 94) * 19));
				OpennigImgSetting(2, 26, 0, -50 + ((OpenningAni_0 - 94) * 19));

				OpennigImgSetting(3, 23);
				OpennigImgSetting(4, 24);
				OpennigImgSetting(5, 25);	
			}
			else if(OpenningAni_0 >= 98 && OpenningAni_0 <= 102) //5
			{
				OpennigImgSetting(1, 27);
				OpennigImgSetting(2, 26, 0, OpenningAni_0 % 2);

				OpennigImgSetting(3, 23);
				OpennigImgSetting(4, 24);
				OpennigImgSetting(5, 25);	
			}
			else if(OpenningAni_0 >= 103 && OpenningAni_0 <= 106) //4
			{
				OpennigImgSetting(1, 27);
				OpennigImgSetting(2, 26);

				OpennigImgSetting(3, 23);
				OpennigImgSetting(4, 24);
				OpennigImgSetting(5, 25);	

				if(OpenningAni_0 == 106)
				{
					// Frame 106 is reached right after the fourth hold. Stopping the effect ends
					// the looping sound started with the opening, and State_Changing hands control
					// to the normal exit path while OpenningCheck is still true.
					SoundEFF_Script.Instance.Stop(); //오프닝 사운드 끄기
					
					Title_State = State.State_Changing;
					StateChangeCount = 0;
				}
			}
		}
	}

	/// <summary>
	/// Step 1 destroys all title panels, which starts the asset unload, and then initialises the
	/// main menu, using OpenningCheck to tell it whether the opening just played. Step 2 polls
	/// UnloadCheck on each LateUpdate and switches Main_State only once the unload is done. That
	/// switch also stops this script's per-frame work.
	/// </summary>
	void StateChange_Opration()
	{
		if(StateChangeCount == 1)
		{
			StateChangeCount = 2;
			Panel_All_Destroy();

			if(OpenningCheck) 
			{
				OpenningCheck = false;
				MainMenuScript.MainMenu_Init(true);
			}
			else
			{
				MainMenuScript.MainMenu_Init(false);
			}
		}
		else if(StateChangeCount == 2)
		{
			if(UnloadCheck.isDone)
			{
				StateChangeCount = 0;
				GameController.Instance.Main_State = GameController.State.MainMenu;
			}
		}
	}

	/////////////////////////////////////////////////////////////////////////////////
	public void Panel_All_Destroy()
	{
		// Public so other scripts can clear the title UI. UnloadUnusedAssets is called after all
		// the destroys, so assets used only by these panels can be freed. UnloadCheck is set only
		// here, and step 2 of StateChange_Opration depends on it.
		PanelDestroy(ref Logo_Panel);
		PanelDestroy(ref Slot_Panel);
		PanelDestroy(ref SaveDataDelete_Panel);
		PanelDestroy(ref Slot_Button_Panel[0]);
		PanelDestroy(ref Slot_Button_Panel[1]);
		PanelDestroy(ref GameExit_Panel);
		PanelDestroy(ref Openning_Panel);

		UnloadCheck = Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Takes the field by ref so it can null it. The open methods test these fields for null, so a
	/// destroyed panel is rebuilt on its next open. Null fields, such as a slot panel that was
	/// never opened, are skipped.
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
