/// <summary>
/// Holds a save record as public fields and fixed-length arrays, so a new instance starts at level
/// one with every other number zero and every flag false. Nothing here checks indexes, so callers
/// must stay within each array's fixed length.
/// </summary>
public class Save_Data_Class {
	public bool EmptyCheck;
	public int Char_Level=1;
	public int Char_Gold;
	public int Char_EXP;
	public int Char_SkillPoint;
	public int Char_Star;

	/// <summary>
	/// Play time is split into three fields, and only seconds is a float, so it alone can hold
	/// fractions.
	/// </summary>
	public float PlayTime_S;
	public int PlayTime_M;
	public int PlayTime_H;

    public int LastClearStage;

    public int WM_Mode_Check = 0;

    public int[] Unit_Level = new int[12];
    public int[] Unit_Lock = new int[12];

    public int[] Arale_Chipset_Slot = new int[4];
    public int[] Arale_Chipset_Grade_Slot = new int[4];
    public int[] Arale_Chipset_BagIndex_Slot = new int[4];

    public int[] Arale_Skill_Slot = new int[4];
    public int[] Arale_Skill_Grade_Slot = new int[4];

    /// <summary>
    /// The chipset bag, grade and equip arrays all have 96 entries.
    /// </summary>
    public int[] Arale_Chipset_Bag = new int[96];
    public int[] Arale_Chipset_Grade_Bag = new int[96];
    public bool[] Arale_Chipset_Equip_Bag = new bool[96];

    public int[] Arale_Skill_Bag = new int[12];
    public int[] Arale_Skill_Grade_Bag = new int[12];
    public bool[] Arale_Skill_Equip_Bag = new bool[12];

    public int[] Arale_Ability_Bag = new int[27];
    public int[] Arale_Ability_Grade_Bag = new int[27];

    public int[] ItemListOrder = new int[9];

    /// <summary>
    /// The stage arrays below share this 2 by 5 shape and add 20 entries per pair.
    /// </summary>
    public bool[,] WM_Open = new bool[2, 5];
    public bool[,,] WM_StageOpen = new bool[2, 5, 20];
    public int[,,] WM_ClearStar = new int[2, 5, 20];
    public bool[,,] WM_StageGetGoldCheck = new bool[2, 5, 20];

    public int[] AchieveCheck = new int[44];
    public int[] AchieveCount = new int[2];

    public int[] EndlessWaveCount = new int[3];
    public float[] Endless_PlayTime_S = new float[3];
    public int[] Endless_PlayTime_M = new int[3];
    public int[] Endless_PlayTime_H = new int[3];
    public float[] Endless_PlayTime_Total = new float[3];

    public float[] TempVariable = new float[20];
}
