/*
 * Holds the per-stage play state (UI widget references, unit tables, gauges, timers) and drives a
 * play session frame by frame. Start caches the menu and camera scripts, so it must run before
 * MainPlay_Init, which uses CameraScript. Each frame, while GameController is in PlayGame and
 * Main_Operation is false, Update runs MainOperation and LateUpdate runs StateChange_Opration.
 * While Main_Operation is true, Update only counts BurningStartTime down. MainPlay_Init resets
 * every field for a new stage and picks the stage kind from NowStage % 20: random, boss, defence,
 * end wave, normal or endless.
 */
using UnityEngine;
using System.Collections;

public partial class Main_Play_Script : MonoBehaviour {

    #region - Define -


    #endregion

    #region - Script -

    private Main_Menu_Script MainMenuScript;
    private Main_Camera_Script CameraScript;

    #endregion

    #region - Variable -

    private State MainPlay_State;
    /// <summary>
    /// While true, Update returns at once, so neither MainOperation nor Cancel_Key_Check runs that
    /// frame.
    /// </summary>
    private bool RetryCheck;

    // PlayMapImage Part;
    private UIPanel PlayMapImg_Panel;
    private SimpleSprite PMI_BG_Img;
    public UIButton PlayMapBG_Button;
    private PackedSprite[] PMI_Barricade_Img = new PackedSprite[3];
    private PackedSprite PMI_CopyGun_Img;
    private PackedSprite PMI_EndLine_Img;
    private PackedSprite PMI_LeftBlock_Img;
    /// <summary>
    /// Reset to 0 in MainPlay_Init, but only on random-mode stages.
    /// </summary>
    private float PMI_CopyGunAniTime;

    // Play Arale UI Part 1 - Portrait;
    private UIPanel Play_Arale_UI_Panel;
    private PackedSprite PUP_Arale_HP_Img;
    private PackedSprite PUP_Arale_Bur_Star_Img;
    private PackedSprite PUP_Arale_Bur_Star_Eff_Img;
    private PackedSprite PUP_Arale_Bur_Star_Num_Img;
    private SpriteText PUP_Arale_Level_Text;

    private UIButton PUP_Arale_Stop_Button;
    private PackedSprite[] PUP_Arale_Burning_Img = new PackedSprite[3];
    private UIButton PUP_Arale_Burning_Button;
    private PackedSprite PUP_Arale_Stop_Img;

    private PackedSprite PUP_MiniMap_Gauge_Img;
    private PackedSprite[] PUP_MiniMap_EnemyWave_Img = new PackedSprite[3];
    private PackedSprite[] PUP_MiniMap_EndIcon_Img = new PackedSprite[2];
    private PackedSprite PUP_MiniMap_AralePos_Img;

    private UIButton PUP_ScreenLeft_Button;
    private UIButton PUP_ScreenRight_Button;
    private UIButton PUP_Pause_Button;

    private PackedSprite PUP_Ready_Img;
    private PackedSprite PUP_Go_Img;
    private PackedSprite PUP_Smoke_Img;
    private PackedSprite PUP_Spark_Img;
    private PackedSprite PUP_Warning_Img;
    private int ReadyState;
    private float ReadyAniTime;
    /// <summary>
    /// Seconds left before play resumes. While Main_Operation is true, Update subtracts
    /// Time.deltaTime from it. Once it reaches 0 or below, Update clamps it to 0 and clears
    /// Main_Operation. For example, 1.5 at 60 fps releases after about 90 frames. At 0, Update
    /// never clears the flag.
    /// </summary>
    private float BurningStartTime;

    private float EnemyMake_WarningTime;
    private int EnemyMake_WarningCount;

    /// <summary>
    /// MainPlay_Init sets this to 0 on remainder-9, remainder-19 and normal stages as well.
    /// </summary>
    private int MiniMapKind;    // 0:Normal / 1:Random / 2:Defence / 3:Endless;
    private Rect MiniMap_Gauge_Rect;

    // Play Control UI Part 2 - Landscap;
    private UIPanel Play_Control_UI_Panel;
    private PackedSprite PUP_CopyGun_Battery_Img;
    private SpriteText PUP_CopyGun_Now_Battery_Text;
    private SpriteText PUP_CopyGun_Max_Battery_Text;

    private PackedSprite PUP_Robovitan_Gauge_Img;
    private SpriteText PUP_Robovitan_Now_Gauge_Text;
    private SpriteText PUP_Robovitan_Max_Robovitan_Text;

    /// <summary>
    /// The five unit-slot arrays run in parallel, twelve entries each, indexed by slot.
    /// </summary>
    private UIButton[] PUP_Unit_Button = new UIButton[12];
    private PackedSprite[] PUP_UnitIcon_Img = new PackedSprite[12];
    private SpriteText[] PUP_Use_Battery_Text = new SpriteText[12];
    private PackedSprite[] PUP_UnitLock_Img = new PackedSprite[12];
    private PackedSprite[] PUP_UnitCoolTime_Img = new PackedSprite[12];

    /// <summary>
    /// The three skill arrays run in parallel, one entry per each of four skill slots.
    /// </summary>
    private UIButton[] PUP_Skill_Button = new UIButton[4];
    private PackedSprite[] PUP_Skill_Img = new PackedSprite[4];
    private SpriteText[] PUP_Use_Robovitan_Text = new SpriteText[4];

    /// <summary>
    /// One cooldown value and one rect per unit slot, matching the twelve entries of
    /// PUP_Unit_Button.
    /// </summary>
    private float[] Unit_CoolTime = new float[12];
    private Rect[] Unit_CoolTime_Rect = new Rect[12];

    private UIButton PUP_Left_Button;
    private UIButton PUP_Right_Button;

    private PackedSprite Left_Button_Img;
    private PackedSprite Right_Button_Img;

    public float CopyGun_Max_Battery;
    public float CopyGun_Now_Battery;
    private float CopyGun_Now_Time;
    private float Robovitan_Max_Gauge;
    private float Robovitan_Now_Gauge;
    private float Robovitan_Now_Time;

    // Play Random UI - Select Unit;
    private UIPanel Play_Random_UI_Panel;
    private PackedSprite PRU_CopyGun_Img;
    /// <summary>
    /// Nine random-mode slots. MainPlay_Init places each active button at x = -120 + 25 * i, so
    /// slot 0 sits at -120 and slot 8 at 80.
    /// </summary>
    private UIButton[] PRU_Select_Button = new UIButton[9];
    private PackedSprite[] PRU_UnitIcon_Img = new PackedSprite[9];
    private PackedSprite[] Skill_Img = new PackedSprite[9];
    private float PRU_IconMakeTime;
    /// <summary>
    /// Cleared to false and 0 in MainPlay_Init before RandomModeMakeIcon fills the first slots.
    /// </summary>
    private bool[] PRU_IconUnit_Check = new bool[9];
    private int[] PRU_IconUnit_Index = new int[9];
    /// <summary>
    /// Zeroed in MainPlay_Init, then loaded from StageData[NowStage, 3] only on random stages.
    /// </summary>
    private int RandomMode_HPSum;

    // Play Pause UI
    private UIPanel Pause_Panel;
    private UIButton PAP_EXIT_Button;
    private UIButton PAP_Resume_Button;

    // Play Stage Clear UI
    private UIPanel Play_Stage_Clear_Panel;
    private SpriteText PSC_Time_Text;
    private SpriteText PSC_Gold_Text;
    private PackedSprite[] PSC_Item_Img = new PackedSprite[3];
    private PackedSprite PSC_Star_Img;
    private UIButton PSC_Next_Button;
    private float PSC_Star_Size;
    private int PSC_Star_SizeKind;
    private float PSC_ButtonViewTime;
    /// <summary>
    /// Both item arrays start each stage with -1 in all three entries.
    /// </summary>
    private int[] StageClearItemIndex = new int[3];
    private int[] StageClearItemGrade = new int[3];

    // Play Stage Fail UI
    private UIPanel Play_Stage_Fail_Panel;
    private SpriteText PSF_Gold_Text;
    private UIButton PSF_Retry_Button;
    private UIButton PSF_Exit_Button;

    // Play Boss Open UI;
    private UIPanel Play_BossOpenEvent_Panel;
    /// <summary>
    /// Ten boss event roots; PBE_Boss_Img keeps three sprites for each of those ten.
    /// </summary>
    private Transform[] BossEvent_Set = new Transform[10];
    private PackedSprite[,] PBE_Boss_Img = new PackedSprite[10, 3];
    private float[,] PBE_EndPos = new float[3, 2];
    private int PBE_BossAniCount_0;
    private float PBE_AniTime;

    // Play Boss Clear UI;
    private UIPanel Play_BossClearEvent_Panel;
    private SimpleSprite PBC_Clear_Img;
    private bool BossClearEvent_Check;
    private float BossClearImgRotation;
    private float BossClearEventTime;
    private int BossEndingIndex;

    // Play Endless Wave UI;
    private UIPanel Play_EndlessWave_Panel;
    private SpriteText PEW_Wave_Text;

    // Play Endless Clear UI;
    private UIPanel Play_EndlessClear_Panel;
    private SpriteText PEC_WaveClear_Text;
    private SpriteText[] PEC_WaveTime_Text = new SpriteText[3];
    private SpriteText PEC_Gold_Text;
    private SpriteText PEC_Exp_Text;
    private UIButton PEC_Retry_Button;
    private UIButton PEC_Exit_Button;

    // Ending
    private UIPanel Ending_Panel;
    private SimpleSprite EPN_Img;
    private SimpleSprite EPN_Img_Bg_0;
    private SimpleSprite EPN_Img_Bg_1;

    // Scene Load;
    private AsyncOperation UnloadCheck;

    // 상태 변경시 체크;
    private int StateChangeCount;
    private int StateChangeKind;

    // 스테이지 진행중 사용되는 변수;
    public int PlayerUnit_MaxCount;
    public int EnemyUnit_MaxCount;
    /// <summary>
    /// The same 150-entry arrays are reused across stages: MainPlay_Init nulls every entry and
    /// zeroes both max counts instead of reallocating.
    /// </summary>
    public Unit_Script[] PlayerUnit = new Unit_Script[150];
    public Unit_Script[] EnemyUnit = new Unit_Script[150];
    /// <summary>
    /// EDO/EDO_X and PDO/PDO_X are pairs of 150-entry arrays, one int and one float per index.
    /// </summary>
    public int[] EDO = new int[150];
    public float[] EDO_X = new float[150];
    public int[] PDO = new int[150];
    public float[] PDO_X = new float[150];
    public Effect_Script[] Effect_OJ = new Effect_Script[150];

    /// <summary>
    /// Used as the PlayerUnit index for Arale. MainPlay_Init passes it to Player_Unit_Make and then
    /// reads PlayerUnit[Arale], so that call must fill that slot.
    /// </summary>
    private int Arale;
    public float Arale_Aurora;
    
    public bool Arale_Move_Check;
    public int NowStage;

    private int Enemy_Make_State;
    private float Enemy_MakeTime;
    public int BurningGauge;   // 3단계 까지 갈 수 있다;
    private bool BurningAniCheck;
    private int BurningAniDirection;
    private float BurningAniAlpha;
    private bool[] WarningPointCheck = new bool[3];

    public bool Stop_Effect_Check;
    public int Stop_Effect_OJ_Index;
    private float Stop_Effect_Time;                 // 스톱타임ㅡ;
    private float Stop_Effect_CoolTime;            // 스톱 게이지, 게이지가 쌓여야 사용할 수 있다;
    private float Stop_Effect_CoolTimeMAX;         // 적은 수치일 수록 코스트가 비싸진다;

    public float DieCheckTime;

    private int[] BossUnitIndex = new int[10] { 97, 93, 98, 94, 99, 100, 95, 96, 101, 102 };
    public int[] BossCharIndex = new int[12] { 31, 43, 58, 76, 84, 85, 87, 88, 89, 90, 91, 92};

    private bool BaseDieCheck;
    private bool BossDieCheck;
    private bool AraleDieCheck;

    // 스테이지를 얼마만에 클리어 했는가;
    private float StageClearTime_S;
    /// <summary>
    /// Clear time is held split into hours, minutes and seconds plus a running total; all four are
    /// zeroed in MainPlay_Init.
    /// </summary>
    private int StageClearTime_M;
    private int StageClearTime_H;
    private float StageClearTime_Total;

    private int StageClearGetStar;
    public int StageClearGetGold;
    /// <summary>
    /// Starts at -1 and is reset to -1 in MainPlay_Init.
    /// </summary>
    private int AraleMoveSoundIndex = -1;

    // 현재 필드안에 유저들의 숫자;
    private int Player_UnitCount;

    /// <summary>
    /// One comparer instance is shared instead of creating one per sort.
    /// </summary>
    public BattingPointComparer BattingPointSort = new BattingPointComparer();

    #region - 엔들리스 모드 변수;

    public bool GamePlayStopCheck;

    // State 0:준비, 1:전투, 2:클리어(성공), 3:실패, 4:Exit;
    public int Endless_State;
    public bool Endless_Stage_Check;

    // 현재 웨이브 횟수;
    public int Endless_Wave_Count;

	public int Endless_Wave_TotalCount;

    // 전 웨이브 최대 HP의 합;
    public int Endless_Wave_HPSum;

    // 전 웨이브 EXP의 합;
    public int Endless_Wave_EXPSum;

    // 보스 웨이브인지 아닌지... 0:보스 웨이브 아님, 1:출발, 2:보스 웨이브, 3:보스 을 쓰러트렸을때, 4:Ending;
    public int Endless_Wave_BossState;

    private float Endless_AniCount_0;

    #endregion - 엔들리스 모드 변수;

    /// <summary>
    /// Nine entries each, the same count as the random-mode select slots.
    /// </summary>
    private int[] IconSlotOrder = new int[9];
    private float[] IconSlotX = new float[9];

    // 어빌리티;
    public int Ability_Chipset_Up;

    //무도사용 버전2 변수;
    public int ShotCount;

    //아이템 사용으로 보스만 구워볼려고! 
    public bool BossCharMakeCheck;

    //사운드용 체크 ;
    private int SoundCheck;
    private int SoundPlayIndex;
    #endregion

    // 시작;
    void Start () {
        // Both scripts come from the same "0_Script" object. If that object is absent,
        // GameObject.Find returns null and GetComponent throws.
        MainMenuScript = GameObject.Find("0_Script").GetComponent<Main_Menu_Script>();
        CameraScript = GameObject.Find("0_Script").GetComponent<Main_Camera_Script>();
	}

    // 업데이트;
	void Update ()
    {
        if (RetryCheck == true) { return; }

        // Normal play runs only when Main_Operation is false and the state is PlayGame.
        if (GameController.Instance.Main_Operation == false)
        {
            if (GameController.Instance.Main_State == GameController.State.PlayGame)
            {
                MainOperation();
            }
        }
        else
        {
            if (BurningStartTime > 0)
            {
                BurningStartTime -= Time.deltaTime;
                if (BurningStartTime <= 0)
                {
                    BurningStartTime = 0;
                    GameController.Instance.Main_Operation = false;
                }
            }
        } // end of if

        // This runs on every PlayGame frame regardless of Main_Operation, so the cancel key still
        // answers during the burning pause.
        if (GameController.Instance.Main_State == GameController.State.PlayGame)
        {
            Cancel_Key_Check();
        }

    } // end of void;


    // 늦은 업데이트;
    void LateUpdate()
    {
        // LateUpdate follows Update in the same frame, so StateChange_Opration sees the state
        // MainOperation just produced. It uses the same two guards as Update.
        if (GameController.Instance.Main_Operation) { return;  }
        if (GameController.Instance.Main_State != GameController.State.PlayGame) { return; }
        StateChange_Opration();

    } // end of void;

    // 플레이 초기화;
    public void MainPlay_Init()
    {
        // With CameraClearFlags.Nothing, the UI camera does not clear, so it draws on top of what
        // earlier cameras rendered instead of wiping it.
        CameraScript.UI_Camera_Enabled(true);
        CameraScript.UI_Camera_Clear(CameraClearFlags.Nothing);
        CameraScript.Play_Camera_Enabled(true);

        // 상태 초기화;
        MainPlay_State = State.Ready;
        
        ReadyState = 0;
        ReadyAniTime = 0;
        BurningStartTime = 0;

        // 에너미 워닝;
        EnemyMake_WarningTime = 0;
        EnemyMake_WarningCount = 0;

        Enemy_Make_State = 0;
        Enemy_MakeTime = 0;

        CameraScript.Play_Camera_Pos(new Vector3(-150, 0, 0));

        // Slots must be null before Player_Unit_Make and Enemy_Unit_Make fill them later in this
        // method.
        for (int i = 0; i < PlayerUnit.Length; i ++ )
        {
            PlayerUnit[i] = null;
        }
        PlayerUnit_MaxCount = 0;

        for (int i = 0; i < EnemyUnit.Length; i ++ )
        {
            EnemyUnit[i] = null;
        }
        EnemyUnit_MaxCount = 0;

        // PlayMapImage Part;
        PlayMapImg_Panel_Open();

        // Play Arale UI Part 1 - Portrait;
        Play_Arale_UI_Panel_Open();
        Play_Arale_UI_Setting();

        // Random-mode stages are those with remainder 4, such as 4, 24 and 44. They get the
        // select-unit panel; all other stages get the control panel.
        if (NowStage % 20 == 4)
        {
            // Random Mode;
            Play_Random_UI_Panel_Open();

            // Slot flags are cleared before the four RandomModeMakeIcon calls so those calls start
            // from empty slots.
            for (int i = 0; i < PRU_IconUnit_Check.Length; i ++ )
            {
                PRU_IconUnit_Check[i] = false;
                PRU_IconUnit_Index[i] = 0;
            }

            RandomModeMakeIcon();
            RandomModeMakeIcon();
            RandomModeMakeIcon();
            RandomModeMakeIcon();

            PMI_CopyGunAniTime = 0;

            for (int i = 0; i < PRU_Select_Button.Length; i ++ )
            {
                // Only active buttons are repositioned; inactive slots keep their old position.
                if (PRU_Select_Button[i].gameObject.activeSelf == true) { PRU_Select_Button[i].transform.localPosition = new Vector3(-120 + (25 * i), PRU_Select_Button[i].transform.localPosition.y, PRU_Select_Button[i].transform.localPosition.z); }
            }
        }
        else
        {
            // Play Control UI Part 2 - Landscap;
            Play_Control_UI_Panel_Open();
            Play_Control_UI_Setting();
        }

        // 첫 유닛 등장 - 아랄;
        Player_Unit_Make(Arale);
        PlayerUnit[Arale].AniPlay(Unit_Script.AniState.Stand);
        Arale_Move_Check = false;

        // Equals base * (1 + grade * value * 0.01), with base from AraleData[8] and grade and
        // value from ability 17. For example, base 100, grade 3 and value 5 give 100 + 100 * 0.15
        // = 115.
        Arale_Aurora = GameController.Instance.AraleData[8] + (GameController.Instance.AraleData[8] * (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[17] * (float)GameController.Instance.AbilityData[17, 3] * 0.01f));

        // 버닝;
        BurningGauge = 0;
        BurningAniCheck = false;
        BurningAniDirection = 0;
        BurningAniAlpha = 0;

        // 스톱;
        Stop_Effect_Check = false;
        Stop_Effect_OJ_Index = 0;
        Stop_Effect_Time = 0;
        Stop_Effect_CoolTime = 0;
        // Cooldown restarts at 0 against a cap of 300 each stage.
        Stop_Effect_CoolTimeMAX = 300;

        // Integer product of the ability-23 grade and AbilityData[23, 3]; grade 0 yields 0.
        Ability_Chipset_Up = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[23] * GameController.Instance.AbilityData[23, 3];

        PRU_IconMakeTime = 0;
        RandomMode_HPSum = 0;

        BossClearEvent_Check = false;

        GamePlayStopCheck = false;
        DieCheckTime = 0;
        BaseDieCheck = false;
        BossDieCheck = false;
        AraleDieCheck = false;

        // 스테이지를 얼마만에 클리어 했는가;
        StageClearTime_S = 0;
        StageClearTime_M = 0;
        StageClearTime_H = 0;
        StageClearTime_Total = 0;
        StageClearGetStar = 0;
        StageClearGetGold = 0;

        for (int i = 0; i < StageClearItemIndex.Length; i ++ )
        {
            StageClearItemIndex[i] = -1;
            StageClearItemGrade[i] = -1;
        }

        ShotCount = 0;

        // 현재 플레이에 출현한 유닛 수;
        Player_UnitCount = 0;

        // 에너미 체크 포인트 초기화;
        WarningPointCheck[0] = false;
        WarningPointCheck[1] = false;
        WarningPointCheck[2] = false;

        // The chain tests remainders 4, 9, 14 and 19 first. Only stages outside those reach the
        // Endless_Stage_Check test. Remainders 9 and 19 and the non-endless case perform identical
        // work.
        if (NowStage % 20 == 4)
        {
            MiniMapKind = 1;
            RandomMode_HPSum = GameController.Instance.StageData[NowStage, 3];
            WarningPointCheck[0] = true;
            WarningPointCheck[1] = true;
        }
        else if (NowStage % 20 == 9)
        {
            // Boss Wave라면 보스 캐릭터 소환;
            Enemy_Unit_Make(1000);

            MiniMapKind = 0;
            WarningPointCheck[2] = true;
        }
        else if (NowStage % 20 == 14)
        {
            // Only stages 14, 34, 54, 74 and 94 add an allied unit; any other remainder-14 stage,
            // such as 114, adds none but still gets MiniMapKind 2.
            if(NowStage == 14)
            {
                // Defence, 라데즈;
                Player_Unit_Make(104);
            }
            else if(NowStage == 34)
            {
                // Defence, 타르트;
                Player_Unit_Make(103);
            }
            else if(NowStage == 54)
            {
                // Defence, 가론;
                Player_Unit_Make(105);
            }
            else if(NowStage == 74)
            {
                // Defence, 페피치노;
                Player_Unit_Make(106);
            }
            else if(NowStage == 94)
            {
                // Defence, 침팬지;
                Player_Unit_Make(107);
            }

            MiniMapKind = 2;
            WarningPointCheck[0] = true;
            WarningPointCheck[1] = true;
        }
        else if (NowStage % 20 == 19)
        {
            // End Wave를 여기서 소환;
            Enemy_Unit_Make(1000);

            MiniMapKind = 0;
            WarningPointCheck[2] = true;
        }
        else if(Endless_Stage_Check == false)
        {
            // End Wave를 여기서 소환;
            Enemy_Unit_Make(1000);

            MiniMapKind = 0;
            WarningPointCheck[2] = true;
        }
        else
        {
            // Endless Mode;
            MiniMapKind = 3;
            WarningPointCheck[0] = true;
            WarningPointCheck[1] = true;
        }

        // Reset every stage so sound state from a previous run does not carry over.
        BossCharMakeCheck = false;

        //사운드용;
        SoundCheck = 0;
        SoundPlayIndex = 0;
        AraleMoveSoundIndex = -1;

    }   // end of void;

}   // end of class;
