using UnityEngine;
using System.Globalization;

/// <summary>
/// Singleton that holds the game's global state: the screen state, the options, the save slots
/// and the data tables (filled in GameController.Tables.cs). It carries the one FileSave_Script,
/// which every save and reset goes through.
/// </summary>
public partial class GameController : MonoBehaviour
{
	public enum State
	{
		Title,
		MainMenu,
		PlayGame,
	}

	static GameController s_Instance;
	FileSave_Script FileSaveScript;

	// Title, MainMenu or PlayGame: only the script of that screen runs its frames and buttons.
	public State Main_State = State.Title;
	// Freezes the screens, units, shots and effects while set (pause, boost).
	public bool Main_Operation;
	public int Slot_Index;

	// Options, global to both slots. Sounds and vibration: 0 on, 1 off. Control: 0 buttons, 1 screen
	// halves, 2 both. Language: 0 Korean, 1 English, 2 Chinese, 4 Thai.
	public int Option_Eff_Sound;
	public int Option_BG_Sound;
	public int Option_Vibration;
	public int Option_Control;
	public int Option_Language;

	// Zemi, the cash currency, is shared by both slots.
	public int Player_ZEMI_Point;
	public float Player_BuyCash_Result;
	public bool Player_ReviewCheck;
	public bool Player_reviewCheck;
	public float[] Player_TempVariable;
	public bool[] TutorialCheck;
	public Save_Data_Class[] SaveData;

	// Developer flags, off in play.
	public bool Cheat_Check;
	public bool Cheat_Check_0;
	public bool Cheat_Check_1;
	public bool Cheat_Check_2;
	public bool Cheat_Check_3;
	public bool Cheat_Check_4;
	public bool Cheat_Check_5;

	public string Game_Version = "Ver 1.0.0";
	public string FacebookUrl = "https://facebook.example/";
	public string ReviewUrl = "https://review.example/";
	// Escort march speed on defence stages, in units per second.
	public int SenbeUnitSpeed = 20;

	public int[,] StageData;
	public int[,] UnitData;
	public int[,] SkillData;
	public int[,] EnemyBossData;
	public int[,] EndlessStageData;
	public int[,] AbilityData;
	public int[,] ItemData;
	public int[,] EnemyData;
	public int[] AraleData;
	public int[,] ItemShopViewData;
	public int[,] UnitUpgradeData;
	public int[] AchievePrice;
	public int[,] RandomStageData;
	public int[] AraleLevelUpData;

	public static GameController Instance
	{
		get
		{
			if (s_Instance == null) s_Instance = FindObjectOfType(typeof(GameController)) as GameController;

			if (s_Instance == null)
			{
				var obj = new GameObject("GameController");
				s_Instance = obj.AddComponent(typeof(GameController)) as GameController;
				DontDestroyOnLoad(obj);
			}

			return s_Instance;
		}
	}

	/// <summary>
	/// Runs once, from the title's Awake. The tables are filled before DBFileCheck, because a first
	/// start resets both slots from UnitUpgradeData and AbilityData. TutorialCheck and
	/// Player_TempVariable are part of the file layout, so their lengths must never change.
	/// </summary>
	public void OnApplicationStart()
	{
		SaveData = new Save_Data_Class[2];
		for (int i = 0; i < SaveData.Length; i++)
		{
			SaveData[i] = new Save_Data_Class();
		}
		TutorialCheck = new bool[12];
		Player_TempVariable = new float[20];

		DataTable_Setting();

		FileSaveScript = gameObject.AddComponent<FileSave_Script>();
		FileSaveScript.DBFileCheck();
	}

	public void FileSave()
	{
		FileSaveScript.FileSave();
	}

	public void SaveDataReset(int _Slot_Index)
	{
		FileSaveScript.SaveDataReset(_Slot_Index);
	}

	// Thousands separators: 1000 shows as "1,000".
	public string String_Format(int _Value)
	{
		return _Value.ToString("#,##0", CultureInfo.InvariantCulture);
	}

	// Gives the sprite the whole texture at w x h world units.
	public void SimpleSpriteSetting(SimpleSprite _Sprite, Texture _Texture, float _Width, float _Height)
	{
		_Sprite.SetTexture(_Texture);
		_Sprite.SetSize(_Width, _Height);
		_Sprite.SetUVs(new Rect(0, 0, 1, 1));
	}

	// Ends with a separator: the save paths are joined to it directly.
	public string OutPathString()
	{
		return Application.persistentDataPath + "/";
	}

	void OnApplicationQuit()
	{
		s_Instance = null;
	}
}
