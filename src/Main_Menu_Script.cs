/*
 * Holds the main-menu share of a partial MonoBehaviour: references to every menu panel and its
 * widgets (main menu, options, tutorial, achievements, shop and purchase dialogs, police units,
 * item shop, senbe equip and upgrade, world map), plus price tables, caps and per-unit animation
 * frame lists. Start looks up three sibling scripts on the "0_Script" object and fills the frame
 * lists. Update and LateUpdate act only while GameController reports the MainMenu state with no
 * main operation running. Update calls MainOperation and then Cancel_Key_Check, and LateUpdate
 * calls StateChange_Opration. MainMenu_Init relies on Start having set CameraScript; it switches
 * cameras, sets the menu state, opens the main panel and records a sound flag.
 */
using UnityEngine;
using System;

public partial class Main_Menu_Script : MonoBehaviour {
	
	// Menu, Main
	private State MainMenu_State;
	
	/// <summary>
	/// These three references are null until Start runs, because Start fetches all of them from the
	/// "0_Script" object.
	/// </summary>
	private Main_Title_Script MainTitleScript;
	private Main_Play_Script MainPlayScript;
	private Main_Camera_Script CameraScript;
	
	
	//MainMenu
	private UIPanel MainMenu_Panel;
	private SimpleSprite MMP_BG_Img;
	
	private SpriteText MMP_Level_Text;
	private SpriteText MMP_Gold_Text;
	private SpriteText MMP_SkillPoint_Text;
	private SpriteText MMP_CashPoint_Text;
	
	private UIButton MMP_Close_Button;
	
	private UIButton MMP_Option_Button;
	private UIButton MMP_Police_Button;
	private UIButton MMP_ItemShop_Button;
	private UIButton MMP_Senbe_Button;
	private UIButton MMP_WorldMap_Button;
	private UIButton MMP_GoldShop_Button;
	private UIButton MMP_SkillPointShop_Button;
	private UIButton MMP_CashPointShop_Button;
	private UIButton MMP_Achi_Button;
	
	private PackedSprite MMP_Achi_New_Img;
	
	private PackedSprite MMP_BG_Bird_Ime;
	private PackedSprite MMP_BG_Cloud_0_Ime;
	private PackedSprite MMP_BG_Sun_Ime;
	private PackedSprite MMP_BG_Pig_Ime;
	
	/// <summary>
	/// Four icon-name sprites. The six up/down arrow sprites have a parallel array of six float
	/// timers, so timer i belongs to arrow i.
	/// </summary>
	private PackedSprite[] MMP_Icon_Name_Ime = new PackedSprite[4];
	private PackedSprite[] MMP_ArrowUD_Img = new PackedSprite[6];
	private float[] MMP_ArrowUD_AniCount = new float[6];
	private int MMP_Icon_Move_Kind;
	private int MMP_Icon_UD;
	private float MMP_Icon_Pos;
	
	// Menu, Option
	private UIPanel Option_Main_Panel;
	/// <summary>
	/// Five row transforms and a 5 by 6 grid of transforms. The police (PMP), item shop (ISP) and
	/// senbe (SMP) panels declare the same 5 and 5x6 shapes.
	/// </summary>
	private Transform[] OMP_Move_H_BG = new Transform[5];
	private Transform[,] OMP_Move_W_BG = new Transform[5, 6];
	private UIButton[] OMP_Language_Button = new UIButton[5];
	private PackedSprite[] OMP_Language_BG_Img = new PackedSprite[5];

	private UIButton[] OMP_Control_Button = new UIButton[3];
	private PackedSprite[] OMP_Control_BG_Img = new PackedSprite[3];
	private UIButton OMP_BG_Sound_Button;
	private PackedSprite OMP_Sound_BG_Img;
	private UIButton OMP_Eff_Sound_Button;
	private PackedSprite OMP_Sound_Eff_Img;
	private UIButton OMP_Vibration_Button;
	private PackedSprite OMP_Vibation_Img;
	
	private UIButton OMP_Staff_Button;		// Staff
	private UIButton OMP_Help_Button;		// Tutorial
	
	// Staff Panel
	private UIPanel Option_Staff_Panel;			// Staff Panel
	private SimpleSprite OSP_BG_Img;			// Staff BG
	private UIButton OSP_BG_Button;		// Staff BG Touch
	
	// Tutorial Panel
	private UIPanel Option_Tutorial_Panel;			// Tutorial Panel
	private SimpleSprite OTP_BG_Img;			// Tutorial BG
	private UIButton OTP_Close_Button;
	
	private UIButton[] OTP_Tutorial_Button = new UIButton[9];		// Tutorial 9 Buttons
	
	//Tutorial_Panel
	public UIPanel[] Tutorial_Panel = new UIPanel[22];		//Tutorial Panel

	private SimpleSprite TutorialBG_Img;			// Tutorial BG

	private PackedSprite[] TutorialText_Img = new PackedSprite[8];		//Tutorial Text
	private UIButton Next_BG_Button;		// Tutorial BG for Touch
	/// <summary>
	/// Holds a page position among the tutorial panels; valid values for indexing Tutorial_Panel
	/// are 0 to 21.
	/// </summary>
	private int Tutorial_View_Index;		// Tutorial Page Index
 
	
	// Menu, Achieve
	private UIPanel Achieve_Main_Panel;
	private UIButton AMP_Close_Button;
	private UIScrollList AMP_Achieve_ScrollList;
	private GameObject AMP_Achieve_ScrollListItem;
	
	/// <summary>
	/// The six AMP arrays are parallel with 44 entries each, so index i in each refers to the same
	/// achievement list row.
	/// </summary>
	private IUIListObject[] AMP_Item_UIList = new IUIListObject[44];
	private PackedSprite[] AMP_ItemList_Note_Img = new PackedSprite[44];
	private PackedSprite[] AMP_ItemList_Icon_Img = new PackedSprite[44];
	private SpriteText[] AMP_ItemList_Price_Text = new SpriteText[44];
	private PackedSprite[] AMP_ItemList_Button_Img = new PackedSprite[44];
	private PackedSprite[] AMP_ItemList_Normal_Img = new PackedSprite[44];
	
	
	// Menu, Shop
	private UIPanel Shop_Main_Panel;
	private PackedSprite SMP_ItemBG_Img;
	private UIButton SMP_Close_Button;
	private int SMP_Item_Kind_Index;
	private int SMP_ItemList_Kind_Index;
	
	private UIButton[] SMP_Kind_Button = new UIButton[3];
	private PackedSprite[] SMP_ItemSelect_Img = new PackedSprite[4];
	private UIButton[] SMP_ItemList_Button = new UIButton[4];
	/// <summary>
	/// -1 is the starting value and means no item list entry is selected; with four list buttons,
	/// selected values are 0 to 3.
	/// </summary>
	private int SMP_ItemListSelectIndex = -1;
	
	
	// Menu, Shop, Buy
	private UIPanel Shop_Buy_Panel;
	private Main_Menu_Script.State Before_State = Main_Menu_Script.State.Shop;
	
	private PackedSprite SBP_AP_Img;
	private PackedSprite SBP_Gold_Img;
	private PackedSprite SBP_Warnning_Img;
	private PackedSprite SBP_C_Arrow_Img;
	private PackedSprite SBP_C_Zemi_1_Img;
	private SpriteText SBP_C_Note_4_Text;
	private SpriteText SBP_C_Note_5_Text;
	private SpriteText SBP_C_Note_6_Text;
	private SpriteText[] SBP_Note_Text = new SpriteText[4];
	private PackedSprite[] SBP_Zemi_Img = new PackedSprite[2];
	private PackedSprite[] SBP_Arrow_Img = new PackedSprite[2];
	private UIButton SBP_OK_Button;
	private UIButton SBP_Cancel_Button;
	
	
	// Menu, Shop, Buy -> Buy Warning
	private UIPanel Shop_Buy_Warning_Panel;
	private PackedSprite SBW_Note_Img;
	private UIButton SBW_OK_Button;
	
	
	// Menu, Shop, Buy -> Shop Connect
	private UIPanel Shop_Connect_Panel;
	private PackedSprite[] SCP_Connect_Img = new PackedSprite[3];
	private UIButton SCP_OK_Button;
	
	private float SCP_AniTime;
	private int SCP_AniCount;
	private int ZemiBuyState;
	/// <summary>
	/// Unity's WWW type runs an HTTP request asynchronously, and its progress can be polled across
	/// frames. ZemiBuyState and the strings below are kept beside it as fields so they survive
	/// between frames.
	/// </summary>
	private WWW ZemiBuy_WWW;
	/// <summary>
	/// All three strings start empty rather than null, so string operations on them do not throw
	/// before they are set.
	/// </summary>
	private string AppCode = string.Empty;
	private string BillInfo = string.Empty;
	private string Billdata = string.Empty;
	
	
	
	// Menu, Shop, Buy -> Cash Buy Warning
	private UIPanel Shop_CashBuy_Warning_Panel;
	private PackedSprite SCW_Note_Img;
	private UIButton SCW_OK_Button;

	
	// Menu, Police
	private UIPanel Police_Main_Panel;
	private UIButton PMP_Shop_Button;		//BUY
	private UIButton PMP_Upgrade_Button;		//Upgrade
	private UIButton[] PMP_UnitList_Button = new UIButton[12];		//Unit
	private PackedSprite[] PMP_Unit_B_Img = new PackedSprite[12];
	private PackedSprite[] PMP_Unit_G_Img = new PackedSprite[12];
	private PackedSprite[] PMP_Unit_L_Img = new PackedSprite[12];
	private PackedSprite[] PMP_UnitSelect_Img = new PackedSprite[12];
	private PackedSprite[] PMP_UnitMove_Img = new PackedSprite[12];
	private PackedSprite[] PMP_UnitMoveShadow_Img = new PackedSprite[12];
	private PackedSprite MoveUnit_Q_Mark_Img;		//Q Mark
	private SpriteText[] PMP_UnitInfo_Now_Num = new SpriteText[4];
	private SpriteText[] PMP_UnitInfo_Next_Num = new SpriteText[4];
	private PackedSprite PMP_UnitInfoText_0_Img;
	private PackedSprite PMP_UnitInfoText_1_Img;
	private PackedSprite PMP_UnitInfoText_2_Img;
	private PackedSprite PMP_UnitInfoText_3_Img;
	private PackedSprite PMP_UnitName_Img;
	private PackedSprite PMP_GoldZemi_Img;
	private int PMP_Select_Index;
	
	private Transform[] PMP_Move_H_BG = new Transform[5];
	private Transform[,] PMP_Move_W_BG = new Transform[5, 6];
	

	//Menu, Police -> Upgrade Warning
	private UIPanel Police_Upgrade_Warning_Panel;
	private PackedSprite PUW_Note_Img;
	private UIButton PUW_OK_Button;
	
	
	//Menu, Police -> Unit Buy
	private UIPanel Police_Unit_Buy_Panel;
	private SpriteText PUB_Note_Text;
	private PackedSprite PUB_UnitName_Img;
	private UIButton PUB_OK_Button;
	private UIButton PUB_Cancel_Button;


	// Menu, ItemShop
	private UIPanel ItemShop_Main_Panel;
	private UIButton ISP_Shop_Button;
	private PackedSprite ISP_Info_ChipsetName_Img;
	private PackedSprite ISP_Info_ChipseInfo_Img;
	private SpriteText ISP_Info_ChipsetSellPrice_Text;
	private UIButton ISP_Left_Button;		//<-
	private UIButton ISP_Right_Button;		//->
	private PackedSprite ISP_PageIcon_Img;
	private UIButton ISP_Sell_Button;
	private UIButton ISP_Buy_Button;
	private UIScrollList ISP_Item_ScrollList;
	private GameObject ISP_Item_ScrollListItem;
	private UIButton ISP_RandomBox_Button;
	private PackedSprite ISP_RandomBox_Black_Img;
	private SpriteText ISP_RandomBox_MyStar_Text;
	private int ISP_BagPage_Index;
	private int ISP_BagSelectIndex;
	private int ISP_ScrollListSelectIndex;
	
	private UIButton[] ISP_Chipset_Button = new UIButton[12];
	private PackedSprite[] ISP_Chipset_Img = new PackedSprite[12];
	private PackedSprite[] ISP_Chipset_Select_Img = new PackedSprite[12];
	private PackedSprite[] ISP_Equip_Text = new PackedSprite[12];
	private SpriteText[] ISP_Grade_Text = new SpriteText[12];
	/// <summary>
	/// The ISP item list arrays are parallel with nine entries; ISP_ItemGrade[i] and
	/// ISP_ItemPrice[i] go with list row i and its price, select and grade widgets.
	/// </summary>
	private IUIListObject[] ISP_Item_UIList = new IUIListObject[9];
	private SpriteText[] ItemList_Price_Text = new SpriteText[9];
	private PackedSprite[] ItemList_Select_Img = new PackedSprite[9];
	private SpriteText[] ItemList_Grade_Text = new SpriteText[9];
	private int[] ISP_ItemGrade = new int[9];
	private float[] ISP_ItemPrice = new float[9];

	private Transform[] ISP_Move_H_BG = new Transform[5];
	private Transform[,] ISP_Move_W_BG = new Transform[5, 6];
	
	//Random Box
	private UIPanel ItemShop_Buy_Warning_Panel;
	private PackedSprite IBW_Note_Img;
	private UIButton IBW_OK_Button;
	
	// ItemShop_Full_Panel
	private UIPanel ItemShop_Full_Warning_Panel;
	private PackedSprite IFW_Note_Img;
	private UIButton IFW_OK_Button;
	
	// ItemShop_Sell_Panel
	private int ISP_Sell_Index;
	private int ISP_Sell_Grade;
	private int ISP_Sell_Price;
	
	// ItemShop_StarWarning_Panel
	private UIPanel ItemShop_Star_Warning_Panel;
	private UIButton ISW_OK_Button;

	// ItemShop_RandomAni_Panel
	private UIPanel ItemShop_RandomAni_Panel;
	private PackedSprite ISR_Char_Img;
	private PackedSprite ISR_Kettle_Img;
	private PackedSprite ISR_Smoke_Img;
	private PackedSprite ISR_Paper_Img;
	private PackedSprite ISR_Light_Img;
	private PackedSprite ISR_Chipset_Img;
	private SpriteText ISR_Price_Text;
	private PackedSprite ISR_GoldIcon_Img;
	/// <summary>
	/// The random-box animation mixes int and float counters; the float ones can hold accumulated
	/// frame time, while the int ones count whole steps.
	/// </summary>
	private int ISR_AniTime_State;
	private float ISR_AniTime_0;
	private int ISR_AniTime_1;
	private float ISR_AniTime_2;
	

	// Menu, Senbe
	private UIPanel Senbe_Main_Panel;
	private UIButton SMP_Shop_Button;
	private UIButton[] SMP_MenuKInd_Button = new UIButton[2];
	private PackedSprite[] SMP_MenuKInd_Off_Img = new PackedSprite[2];
	private int SMP_Menu_Select_Index;
	
	private Transform[] SMP_Move_H_BG = new Transform[5];
	private Transform[,] SMP_Move_W_BG = new Transform[5, 6];
	

	private UIPanel Senbe_Equip_Panel;
	private PackedSprite SEP_InfoBG_1_Img;
	private PackedSprite SEP_InfoBG_2_Img;
	private UIButton[] SEP_Chipset_Button = new UIButton[4];
	private PackedSprite[] SEP_EQ_Chipset_Img = new PackedSprite[4];
	private PackedSprite[] SEP_EQ_Chipset_Select_Img = new PackedSprite[4];
	private PackedSprite SEP_Lock_0_Img;
	private PackedSprite SEP_Lock_1_Img;
	private PackedSprite SEP_Lock_2_Img;
	private PackedSprite SEP_Lock_3_Img;
	private SpriteText[] SEP_EQ_Chipset_Text = new SpriteText[4];
	private PackedSprite SEP_Info_ChipsetName_Img;
	private PackedSprite SEP_Info_ChipseInfo_Img;
	private UIButton[] SEP_Skill_Button = new UIButton[4];
	private PackedSprite[] SEP_EQ_Skill_Img = new PackedSprite[4];
	private PackedSprite[] SEP_EQ_Skill_Select_Img = new PackedSprite[4];
	private SpriteText[] SEP_EQ_Skill_Text = new SpriteText[4];
	private PackedSprite SEP_Info_SkillName_Img;
	private PackedSprite SEP_Info_SkillInfo_Img;
	private PackedSprite SEP_Info_SkillRobo_0_Img;
	private SpriteText SEP_Info_SkillRobo_1_Text;
	private PackedSprite SEP_PageIcon_Img;
	private bool SEP_Bag_First_Check;
	/// <summary>
	/// -1 means no equip slot or bag slot is selected; bag indexes run from 0 to 11 and equip slots
	/// from 0 to 3.
	/// </summary>
	private int SEP_Slot_Index = -1;
	private int SEP_Bag_Slot_Index = -1;
	/// <summary>
	/// The three SEP_AllSelect arrays are parallel with two entries each, a flag, a timer and a
	/// sprite per entry.
	/// </summary>
	private bool[] SEP_AllSelect_AniCheck = new bool[2];
	private float[] SEP_AllSelect_AniTime = new float[2];
	private PackedSprite[] SEP_AllSelect_Img = new PackedSprite[2];
	private UIButton[] SEP_BagKind_Button = new UIButton[2];
	private PackedSprite[] SEP_BagKind_Off_Img = new PackedSprite[2];
	private UIButton[] SEP_Bag_Button = new UIButton[12];
	private PackedSprite[] SEP_Chipset_Img = new PackedSprite[12];
	private PackedSprite[] SEP_Skill_Img = new PackedSprite[12];
	private PackedSprite[] Bag_Select_Img = new PackedSprite[12];
	private PackedSprite[] Bag_Select_1_Img = new PackedSprite[12];
	private PackedSprite[] SEP_Equip_Text = new PackedSprite[12];
	private SpriteText[] SEP_Grade_Text = new SpriteText[12];
	private int SEP_BagKind_Index;
	private int SEP_BagPage_Index;
	private UIButton[] SEP_LR_Button = new UIButton[2];		//<-, ->  
	
	private UIPanel Senbe_Slot_Buy_Panel;
	private PackedSprite SSB_Note_Img;
	private UIButton SSB_OK_Button;
	private UIButton SSB_Cancel_Button;
	
	private UIPanel Senbe_Upgrade_Panel;
	private PackedSprite SLP_InfoBG_0_Img;
	private PackedSprite SLP_InfoBG_1_Img;
	private UIButton SLP_LevelUp_Button;
	private UIButton[] SLP_BagKind_Button = new UIButton[2];
	private UIButton[] SLP_Bag_Button = new UIButton[12];
	private PackedSprite[] SLP_Skill_Img = new PackedSprite[12];
	private PackedSprite[] SLP_Bag_Select_Img = new PackedSprite[12];
	private SpriteText[] SLP_Grade_Text = new SpriteText[12];
	
	/// <summary>
	/// The 27 ability buttons, icons, select marks and level texts are parallel, so index i names
	/// one ability across all four arrays.
	/// </summary>
	private UIButton[] SLP_Ability_Button = new UIButton[27];
	private PackedSprite[] SLP_Ability_Img = new PackedSprite[27];
	private PackedSprite[] SLP_Ability_Select_Img = new PackedSprite[27];
	private SpriteText[] Ability_Level_Text = new SpriteText[27];
	private int SLP_Choice_Index;
	/// <summary>
	/// -1 means no upgrade bag slot is chosen.
	/// </summary>
	private int SLP_Bag_Index = -1;
	
	private PackedSprite SLP_Info_SkillName_Img;
	private PackedSprite SLP_Info_SkillInfo_Img;
	private PackedSprite SLP_Info_SkillRobo_0_Img;
	private SpriteText SLP_Info_SkillRobo_1_Text;
	private PackedSprite SLP_Info_AbilityInfo_Img;
	private SpriteText SLP_SkillUP_Pirce_Text;

	
	private UIPanel Senbe_Upgrade_Buy_Warning_Panel;
	private PackedSprite SUW_AP_Note_Img;		//AP
	private PackedSprite SUW_Gold_Note_Img;
	private UIButton SUW_OK_Button;
	
	
	//Menu, WorldMap
	private UIPanel WorldMap_Panel;
	private PackedSprite[] WMP_BG_Img = new PackedSprite[2];
	private UIButton[] WMP_Stage_Button = new UIButton[6];
	private PackedSprite[] WMP_StageMap_Img = new PackedSprite[4];
	private PackedSprite[] WMP_StageName_Img = new PackedSprite[4];
	private PackedSprite[] WMP_Lock_Img = new PackedSprite[4];
	
	private UIButton[] WMP_MenuKInd_Button = new UIButton[2];
	private PackedSprite[] WMP_Mode_Button_Img = new PackedSprite[2];
	
	private SimpleSprite WMP_WorldMap_BG_Img;
	private PackedSprite WMP_BG_Name_Img;
	private UIButton WMP_Close_Button;
	private PackedSprite WMP_EndlessName_Img;
	private PackedSprite WMP_FirstStageName_Img;
	
	private int WMP_WorldMap_Index;
	private int[] WMP_AniCount_2 = new int[2];
	private float[] WMP_AniCount_3 = new float[2];
	private int WMP_AniCount_0;
	private float WMP_AniCount_1;
	/// <summary>
	/// Three parallel counters of six entries, matching the six WMP_Stage_Button entries.
	/// </summary>
	private int[] WMP_AniCount_10 = new int[6];
	private float[] WMP_AniCount_11 = new float[6];
	private float[] WMP_AniCount_12 = new float[6];
	
	private UIPanel WorldMap_Stage_Panel;
	/// <summary>
	/// Twenty stage buttons, each with a matching icon, star and star background sprite at the same
	/// index.
	/// </summary>
	private UIButton[] WMS_Stage_Button = new UIButton[20];
	private PackedSprite[] WMS_ButtonIcon_Img = new PackedSprite[20];
	private PackedSprite[] WMS_Star_Img = new PackedSprite[20];
	private PackedSprite[] WMS_StarBG_Img = new PackedSprite[20];
	private SimpleSprite WMS_BG_Img;
	private UIButton WMS_Close_Button;
	private PackedSprite WMS_NowStageIcon_Img;
	private PackedSprite WMS_Stage_Name_Img;
	
	private int WMS_NowStageIconAni_0;
	private float WMS_NowStageIconAni_1;

	
	private UIPanel WorldMap_Review_Panel;
	private PackedSprite WRP_Note_Img;
	private UIButton WRP_OK_Button;
	private UIButton WRP_Cancel_Button;
	private int ReviewState;
	
	
	private UIPanel WorldMap_Endless_Panel;
	private SpriteText[] WEP_Wave_Text = new SpriteText[3];
	private SpriteText[,] WEP_WaveTime_Text = new SpriteText[3, 3];
	private UIButton WEP_Close_Button;
	private UIButton WEP_Start_Button;
	



	/// <summary>
	/// Upper bound for gold. 99,999,999 fits easily in a 32-bit int, whose maximum is
	/// 2,147,483,647, but any sum near it should be checked before it is added.
	/// </summary>
	public int GoldMAX = 99999999;
	public int SkillPointMAX = 999;
	private int ZemiMAX = 99999;
	
 	/// <summary>
 	/// Four rows of two ints, read as GoldPrice[row, 0] and GoldPrice[row, 1]; for example, row 2
 	/// gives 1300000 and 1000.
 	/// </summary>
 	private int[,] GoldPrice = new int[,] {
		{100000, 100 }, 
		{360000, 300 }, 
		{1300000, 1000 }, 
		{3000000, 2000 }
	};
	
	
 	/// <summary>
 	/// Same 4 by 2 layout as GoldPrice; for example, SkillPointPrice[1, 0] is 4 and
 	/// SkillPointPrice[1, 1] is 30.
 	/// </summary>
 	private int[,] SkillPointPrice = new int[,] {
		{1, 10 }, 
		{4, 30 }, 
		{14, 100 }, 
		{30, 200 }
	};
	
	
 	/// <summary>
 	/// Floats, so values such as 0.99f are stored as the nearest binary float rather than exactly
 	/// 0.99. Any text shown from them should be formatted to two decimals.
 	/// </summary>
 	private float[,] CashPrice = new float[,] {
		{100, 0.99f }, 
		{360, 2.99f }, 
		{1000, 9.99f }, 
		{3000, 19.99f }
	};
	
	/// <summary>
	/// Unity's AsyncOperation handle, whose isDone can be polled over later frames.
	/// </summary>
	private AsyncOperation UnloadCheck;
	
	private int StateChangeCount;
	private int StateChangeKind;
	
	/// <summary>
	/// Jagged array with one row per unit, matching the twelve PMP unit buttons; rows differ in
	/// length, so a frame position must stay below the length of its own row.
	/// </summary>
	private int[][] MoveUnitAniFrame = new int[12][];
	
	private float MoveUnitAniTime;
	private int MoveUnitAniIndex;
	/// <summary>
	/// Set by MainMenu_Init to 0 when BGM is requested and 2 when it is not.
	/// </summary>
	private int SoundCheck;
	
	/// <summary>
	/// All three lookups call GameObject.Find on "0_Script"; if no such object exists, Find returns
	/// null and the GetComponent call throws a NullReferenceException.
	/// </summary>
	void Start() {
		MainTitleScript = GameObject.Find("0_Script").GetComponent<Main_Title_Script>();
		MainPlayScript = GameObject.Find("0_Script").GetComponent<Main_Play_Script>();
		CameraScript = GameObject.Find("0_Script").GetComponent<Main_Camera_Script>();
		
		// Rows 0 and 1 are identical. Lengths run from 2 frames (row 3: 7, 8) to 12 frames (row 7:
		// 10 through 21).
		MoveUnitAniFrame[0] = new int[8]{12, 13, 14, 15, 16, 17, 18, 19};		// TMB1
		MoveUnitAniFrame[1] = new int[8]{12, 13, 14, 15, 16, 17, 18, 19};		// TMB2
		MoveUnitAniFrame[2] = new int[4]{4, 5, 6, 7};		// SPD1
		MoveUnitAniFrame[3] = new int[2]{7, 8};		// SPD2
		MoveUnitAniFrame[4] = new int[8]{10, 11, 12, 13, 14, 15, 16, 17};		// RGB1
		// Repeated numbers hold a frame longer; in row 5 frame 14 shows for three steps and then
		// frame 15 for three.
		MoveUnitAniFrame[5] = new int[10]{10, 11, 12, 13, 14, 14, 14, 15, 15, 15};		// RGB2
		MoveUnitAniFrame[6] = new int[9]{11, 11, 11, 12, 12, 12, 13, 13, 13};		// RGB3
		MoveUnitAniFrame[7] = new int[12]{10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21};		// FRD1
		MoveUnitAniFrame[8] = new int[8]{9, 10, 11, 12, 13, 14, 15, 16};		// FRD2
		// This row climbs and then descends (3, 4, 5, 6, 5, 4). If it is looped, the sprite goes
		// back and forth without jumping from 6 straight to 3.
		MoveUnitAniFrame[9] = new int[6]{3, 4, 5, 6, 5, 4};		// LAB1
		MoveUnitAniFrame[10] = new int[6]{6, 7, 8, 9, 8, 7};		// LAB2
		MoveUnitAniFrame[11] = new int[8]{9, 10, 11, 12, 13, 14, 15, 16};		// LAB3
	}
	
	void Update() {
		// Skips the frame while a main operation is running or the game is in any state other than
		// MainMenu, so menu input is ignored during play or transitions.
		if (GameController.Instance.Main_Operation || GameController.Instance.Main_State != GameController.State.MainMenu)
		{
			return;
		}
		
		// MainOperation runs before Cancel_Key_Check in the same frame, so the cancel check sees
		// any changes MainOperation made.
		MainOperation();
		
		Cancel_Key_Check();
	}
	
	void LateUpdate() {
		// Same guard as Update. LateUpdate runs after every Update in the frame, so
		// StateChange_Opration sees what MainOperation and Cancel_Key_Check did this frame.
		if (GameController.Instance.Main_Operation || GameController.Instance.Main_State != GameController.State.MainMenu)
		{
			return;
		}

		StateChange_Opration();
	}
	
	
	/// <summary>
	/// CameraScript is set in Start, so calling this before Start has run throws on the first line.
	/// </summary>
	public void MainMenu_Init(bool BgmCheck){
		// The UI camera is switched on and cleared to the skybox, and the play camera is switched
		// off, so only the menu view renders.
		CameraScript.UI_Camera_Enabled(true);
		CameraScript.UI_Camera_Clear(CameraClearFlags.Skybox);
		
		CameraScript.Play_Camera_Enabled(false);
		
		MainMenu_State = State.MainMenu;		// Menu, Main
		

		
		// Called after MainMenu_State is set, so the panel opens with the state already at
		// MainMenu.
		MainMenu_Panel_Open();
		
		// For example, MainMenu_Init(true) leaves SoundCheck at 0 and MainMenu_Init(false) leaves
		// it at 2.
		if (BgmCheck){
			SoundCheck = 0;
		}
		else{
		    SoundCheck = 2;
		}
	}
}
