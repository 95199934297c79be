/*
 * Sets up one battle unit when Unity creates it. Awake finds the scene's Main_Play_Script on the
 * object named "0_Script", looks up the unit's own child sprites by exact name, hides the skill
 * and attack-effect sprites, and records where some of them sit. It then fills AniData, a jagged
 * table of sprite frame numbers for all 108 unit kinds. Atk_Frame is filled by its field
 * initializer instead. Awake leaves the stat, attack, status-effect and death fields at their
 * declared values, and every instance builds its own full copy of both tables, whatever kind it
 * is.
 */
using UnityEngine;

public partial class Unit_Script : MonoBehaviour
{
    #region - Variable -

    // Scene references, found in Awake.
    private Main_Play_Script MainPlayScript;
    /// <summary>
    /// These two come from the unit's own GameObject, not from a child, so they are set even when
    /// no child names match.
    /// </summary>
    private Transform Unit_Transform;
    private PackedSprite Unit_Img;
    /// <summary>
    /// The field is public, so a value set in the Inspector stays unless a child named exactly
    /// "Distace_Point" exists. If one does, Awake overwrites the value.
    /// </summary>
    public Transform Distace_Point;
    private PackedSprite HP_Gauge_BG_Img;
    private PackedSprite HP_Gauge_Img;
    /// <summary>
    /// This is set from the child "Aurora_Img". Unlike the skill sprites, Awake does not hide it.
    /// </summary>
    private PackedSprite Arale_Aurora_Img;
    /// <summary>
    /// Slot i holds the child named "Effect_i_Img", so the slots cover "Effect_0_Img" to
    /// "Effect_7_Img". A slot with no matching child stays null.
    /// </summary>
    private PackedSprite[] Atk_Effect = new PackedSprite[8];
    /// <summary>
    /// Slot i holds "Skill_0_i_Img". The Skill_1, Skill_2 and Skill_5 arrays below follow the same
    /// naming rule with their own prefix.
    /// </summary>
    private PackedSprite[] AraleSkill_0 = new PackedSprite[3];
    private PackedSprite[] AraleSkill_1 = new PackedSprite[8];
    /// <summary>
    /// This holds the local y of Skill_1 sprites 3 to 7 only, stored at index i - 3. For example,
    /// Skill_1_5_Img's y lands in slot 2. Sprites 0 to 2 have no entry.
    /// </summary>
    private float[] AraleSkill_1_YPOS = new float[5];
    private PackedSprite[] AraleSkill_2 = new PackedSprite[3];
    private PackedSprite[] AraleSkill_5 = new PackedSprite[4];
    /// <summary>
    /// Row i holds the local x (column 0) and local y (column 1) of "Skill_5_i_Img", read in Awake
    /// before anything else runs on this unit.
    /// </summary>
    private float[,] AraleSkill_5_XYPOS = new float[4, 2];
    /// <summary>
    /// Awake leaves all ten slots null.
    /// </summary>
    private Shot_Script[] Shot_OJ = new Shot_Script[10];

    // Animation: AniData[unit kind][AniKind][AniIndex] is a sprite frame; Atk_Frame is the frame
    // of the attack row on which each unit kind deals its hit.
    private int[][][] AniData = new int[108][][];
    /// <summary>
    /// Values run from 0 to 7. In every kind, the value is smaller than the length of row 2 of that
    /// kind's AniData, and it is 0 for each kind whose row 2 is {-1}. For example, kind 85 has 7
    /// against a row 2 of 14 entries. The array size is given, so a list that is not exactly 108
    /// values long fails to compile.
    /// </summary>
    private int[] Atk_Frame = new int[108] {
        2, 2, 1, 0, 2, 2, 3, 1, 2, 2, 3, 4, // 0-11
        2, 2, 2, 2, 2, 2, 2, 2, 2, 1, 2, 2, // 12-23
        2, 2, 1, 0, 2, 2, 2, 3, 2, 3, 2, 2, // 24-35
        3, 2, 1, 2, 2, 2, 3, 3, 1, 2, 2, 2, // 36-47
        2, 1, 1, 0, 4, 2, 2, 2, 1, 3, 4, 2, // 48-59
        0, 1, 2, 2, 2, 2, 2, 3, 2, 0, 4, 0, // 60-71
        1, 2, 3, 4, 3, 2, 4, 2, 0, 0, 4, 2, // 72-83
        3, 7, 0, 3, 3, 2, 3, 7, 5, 0, 3, 2, // 84-95
        2, 3, 3, 2, 3, 7, 5, 0, 0, 0, 0, 0 // 96-107
    };
    /// <summary>
    /// This serves as the middle index into AniData, so its value must stay within the row count of
    /// the unit's kind given above.
    /// </summary>
    public AniState AniKind;
    /// <summary>
    /// This is a position in the current row, not a frame number. The frame is
    /// AniData[kind][AniKind][AniIndex].
    /// </summary>
    private int AniIndex;
    private float AniTime;

    // Identity and mode.
    private int UnitIndex;
    private bool HardModeCheck;
    public bool BossCheck;
    public bool BaseUnitCheck;
    private bool BaseUnitDieCheck;
    private bool BaseAniCheck;
    private float BaseAniTime;
    private int BaseAniCount_0;
    private float BaseAniCount_1;
    private bool SenbeModeCheck;
    public float SenbeMoveStopTime;
    private bool SenbeEndLineCheck;
    private int SenbeSoundIndex;
    private bool JumpMoveUnitCheck;
    private float[] JumpMove = new float[3];
    // Where player units stop and where enemies start and stop; CharInit changes them only on
    // endless and random stages.
    private float PlayerUnitEndXPos = 280f;
    private float EnemyStartXPos = 300f;
    private float EnemyEndXPos = -300f;

    // Stats.
    public int MaxHP;
    public int NowHP;
    private int Speed;
    private float Atk_Distacne;
    private int Atk_Result;
    public int Def_Result;
    private float Atk_delay;
    private float Atk_Now_delay;
    private float SkillCheckResult;
    private int SetGold;
    private int SetExp;
    private float AutoHP_Time;

    // Attack state: Atk_Index is the target's slot, -1 for none.
    private bool Atk_Check;
    private bool Atk_Operation_Check;
    /// <summary>
    /// The field starts at -1, so a freshly created unit has no target.
    /// </summary>
    private int Atk_Index = -1;
    private int Tubo_Atk_Index;
    private bool Wait_Check;
    private bool Atk_AniCheck;
    private int Atk_AniIndex;
    private float Atk_AniTime_0;
    private float Atk_AniTime_1;
    private bool SantaCheck;
    private bool Unit_5_KnockBackCheck, Unit_6_StunCheck, Unit_8_KnockBackCheck, Unit_9_KnockBackCheck,
                 Unit_10_ShockCheck, Unit_11_StunCheck, Unit_12_StunCheck;

    // Arale (unit 0).
    public bool AraleSkillCheck;
    private int AraleSkill_Index;
    private int AraleSkill_Grade;
    public bool Arale_SP_14_Check;
    private bool AuroraCheck;
    private float AuroraAniTime, AuroraScaleX, AuroraScaleY;

    // Status effects. Hide_Count: 0 visible, 1 hidden, 2 used up.
    public float ShockTime;
    private int Shock_Effect_OJ_Index;
    public float StunTime;
    private int Stun_Effect_OJ_Index;
    public float KnockBackTime;
    private float KnockBackDistace;
    private int DotDamage;
    private float DotDamageTime;
    private int DotDamage_Effect_OJ_Index;
    /// <summary>
    /// Only 0 and 1 toggle visibility. A unit at 2 stays in that state until something resets the
    /// counter.
    /// </summary>
    public int Hide_Count;
    private float Hide_Time;

    // Death.
    public bool Die_Check;
    public bool Destroy_Check;
    public bool ScreenOut_Check;
    /// <summary>
    /// Both entries start at 0.
    /// </summary>
    private int[] ScreenOutSpeed = new int[2];
    private float Die_AniCount_0;
    private int Die_AniCount_1;
    private bool Die_AniEffectCheck;

    #endregion

    /// <summary>
    /// Unity calls Awake once per instance, before Start. Every lookup and the whole AniData table
    /// are therefore ready before any other callback on this component runs. Awake reads no stat
    /// field, so the order in which units spawn does not change its result.
    /// </summary>
    void Awake()
    {
        // The name must match exactly, and only an active object is found.
        MainPlayScript = GameObject.Find("0_Script").GetComponent<Main_Play_Script>();
        Unit_Transform = GetComponent<Transform>();
        Unit_Img = GetComponent<PackedSprite>();

        // Called without arguments, this returns the unit's own Transform as well as its active
        // descendants at any depth. A sprite under an inactive child is never found, so its slot
        // stays null.
        Transform[] Children = gameObject.GetComponentsInChildren<Transform>();
        // Every Transform is tested against every name pattern below. If two children share a
        // name, the one visited last wins, because each match overwrites the field.
        foreach(Transform t in Children )
        {
            // string.Equals here is exact and case-sensitive. A child whose name differs by one
            // character leaves its field unset, with no error.
            if (t.name.Equals("Distace_Point"))
            {
                // GetComponent<Transform>() on a Transform returns that same Transform.
                Distace_Point = t.GetComponent<Transform>();
            }
            else if (t.name.Equals("HP_Gauge_BG_Img"))
            {
                HP_Gauge_BG_Img = t.GetComponent<PackedSprite>();
            }
            else if (t.name.Equals("HP_Gauge_Img"))
            {
                HP_Gauge_Img = t.GetComponent<PackedSprite>();
            }


            // The names are built from the array length. Growing Atk_Effect makes Awake search for
            // "Effect_8_Img" and beyond with no other change.
            for (int i = 0; i < Atk_Effect.Length; i++)
            {
                if (t.name.Equals("Effect_" + i + "_Img"))
                { 
                    // Effect sprites are only collected here. They are hidden after the scan ends,
                    // once it is known which slots are filled.
                    Atk_Effect[i] = t.GetComponent<PackedSprite>();
                }
            }

            for (int i = 0; i < AraleSkill_0.Length; i++)
            {
                if (t.name.Equals("Skill_0_" + i + "_Img"))
                {
                    AraleSkill_0[i] = t.GetComponent<PackedSprite>();
                    // The sprite is hidden the moment it is found. The slot was just assigned, so
                    // no null check is needed. renderer is the Component shortcut to the attached
                    // Renderer.
                    AraleSkill_0[i].renderer.enabled = false;
                }
            }
            // There are eight Skill_1 sprites. Only indices 3 to 7 also record a y position.
            for (int i = 0; i < AraleSkill_1.Length; i++)
            {
                if (t.name.Equals("Skill_1_" + i + "_Img"))
                {
                    AraleSkill_1[i] = t.GetComponent<PackedSprite>();
                    AraleSkill_1[i].renderer.enabled = false;
                    // With eight sprites and five YPOS slots, i - 3 runs from 0 to 4 and stays
                    // inside AraleSkill_1_YPOS. Adding a ninth Skill_1 sprite without enlarging
                    // YPOS would throw at i = 8.
                    if (i >= 3)
                    {
                        // This reads localPosition, which is relative to the parent, so the stored
                        // y does not depend on where the unit stands in the world.
                        AraleSkill_1_YPOS[i-3] = AraleSkill_1[i].transform.localPosition.y;
                    }
                }
            }
            for (int i = 0; i < AraleSkill_2.Length; i++)
            {
                if (t.name.Equals("Skill_2_" + i + "_Img"))
                {
                    AraleSkill_2[i] = t.GetComponent<PackedSprite>();
                    AraleSkill_2[i].renderer.enabled = false;
                }
            }
            // Each Skill_5 sprite keeps both coordinates, where Skill_1 keeps only y.
            for (int i = 0; i < AraleSkill_5.Length; i++)
            {
                if (t.name.Equals("Skill_5_" + i + "_Img"))
                {
                    AraleSkill_5[i] = t.GetComponent<PackedSprite>();
                    AraleSkill_5[i].renderer.enabled = false;
                    // Column 0 takes x and column 1 takes y, in the order of the second index of
                    // AraleSkill_5_XYPOS.
                    AraleSkill_5_XYPOS[i, 0] = AraleSkill_5[i].transform.localPosition.x;
                    AraleSkill_5_XYPOS[i, 1] = AraleSkill_5[i].transform.localPosition.y;
                }
            }
            if (t.name.Equals("Aurora_Img"))
            {
                Arale_Aurora_Img = t.GetComponent<PackedSprite>();
            }
        }
        // This runs once, after all children are scanned. The null check matters because any
        // "Effect_i_Img" the prefab lacks leaves a null slot, and reading renderer through it
        // would throw.
        for (int i = 0; i < Atk_Effect.Length; i++)
        {
            if(Atk_Effect[i] != null)
            {
                Atk_Effect[i].renderer.enabled = false;
            }
        }

        // Kind 0 is the only kind with more than six rows. Several of its rows are separate arrays
        // with equal contents: 0, 14 and 17; 6 and 13; 8, 9 and 12; 10 and 11; 15, 16 and 20.
        // Editing one of them leaves its twins unchanged.
        AniData[0] = new int[21][];
        AniData[0][0] = new int[] { 30, 31, 32, 33 };
        AniData[0][1] = new int[] { 42, 43, 44, 45, 46, 47, 48, 49 };
        AniData[0][2] = new int[] { 0, 1, 2, 3, 4 };
        // Row 3 of kind 0 has no frames, only the single -1 entry.
        AniData[0][3] = new int[] { -1 };
        // This row has 13 entries. Positions 3 to 12 all map to frame 8.
        AniData[0][4] = new int[] { 5, 6, 7, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8 };
        AniData[0][5] = new int[] { 34, 35, 36, 37, 38, 39, 40, 41 };
        AniData[0][6] = new int[] { 9, 10, 11, 30, 31 };
        AniData[0][7] = new int[] { 12, 12, 12, 13, 14, 30, 31 };
        AniData[0][8] = new int[] { 15, 16, 17, 17, 17 };
        AniData[0][9] = new int[] { 15, 16, 17, 17, 17 };
        AniData[0][10] = new int[] { 18, 18, 18, 19, 19, 20, 30, 31 };
        // This row is the same as row 10 in content but is a separate array.
        AniData[0][11] = new int[] { 18, 18, 18, 19, 19, 20, 30, 31 };
        AniData[0][12] = new int[] { 15, 16, 17, 17, 17 };
        AniData[0][13] = new int[] { 9, 10, 11, 30, 31 };
        AniData[0][14] = new int[] { 30, 31, 32, 33 };
        AniData[0][15] = new int[] { 21, 21, 21, 21, 21 };
        AniData[0][16] = new int[] { 21, 21, 21, 21, 21 };
        AniData[0][17] = new int[] { 30, 31, 32, 33 };
        // Row 18 steps through 22 and 23, alternates 24 and 25 three times, then moves to 26
        // before ending on 30 and 31, for 11 entries.
        AniData[0][18] = new int[] { 22, 23, 24, 25, 24, 25, 24, 25, 26, 30, 31 };
        // Row 19 is row 0's four frames repeated three times, for 12 entries.
        AniData[0][19] = new int[] { 30, 31, 32, 33, 30, 31, 32, 33, 30, 31, 32, 33 };
        AniData[0][20] = new int[] { 21, 21, 21, 21, 21 };

        // Kinds 1 to 12 have five rows, so a row index of 5 throws for them.
        AniData[1] = new int[5][];
        AniData[1][0] = new int[] { 8, 9, 10, 9, 11 };
        AniData[1][1] = new int[] { 12, 13, 14, 15, 16, 17, 18, 19 };
        AniData[1][2] = new int[] { 0, 1, 1, 1, 2 };
        AniData[1][3] = new int[] { 6, 7, 6, 7, 6, 7 };
        AniData[1][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5, 5, 5 };

        AniData[2] = new int[5][];
        AniData[2][0] = new int[] { 8, 9, 10, 11 };
        AniData[2][1] = new int[] { 12, 13, 14, 15, 16, 17, 18, 19 };
        AniData[2][2] = new int[] { 0, 1, 2 };
        // Unlike its neighbours, this row ends on frame 8, which row 0 of this kind also uses.
        AniData[2][3] = new int[] { 3, 4, 3, 4, 3, 4, 8 };
        AniData[2][4] = new int[] { 5, 6, 7, 7, 7, 7, 7, 7, 7, 7 };

        // Kind 3 has {-1} in rows 2 and 3, and Atk_Frame[3] is 0.
        AniData[3] = new int[5][];
        AniData[3][0] = new int[] { 2, 3 };
        AniData[3][1] = new int[] { 4, 5, 6, 7 };
        AniData[3][2] = new int[] { -1 };
        AniData[3][3] = new int[] { -1 };
        // Ten entries alternate frames 0 and 1.
        AniData[3][4] = new int[] { 0, 1, 0, 1, 0, 1, 0, 1, 0, 1 };

        AniData[4] = new int[5][];
        AniData[4][0] = new int[] { 7, 8 };
        AniData[4][1] = new int[] { 7, 8 };
        // This row ends on frame 7, the first frame of rows 0 and 1 of this kind.
        AniData[4][2] = new int[] { 0, 1, 2, 3, 7 };
        AniData[4][3] = new int[] { -1 };
        AniData[4][4] = new int[] { 4, 5, 6, 4, 5, 6, 4, 5, 6, 4 };

        AniData[5] = new int[5][];
        AniData[5][0] = new int[] { 7, 8, 9, 9, 8, 7 };
        AniData[5][1] = new int[] { 10, 11, 12, 13, 14, 15, 16, 17 };
        AniData[5][2] = new int[] { 0, 0, 1, 1 };
        AniData[5][3] = new int[] { 2, 3, 2, 3, 4 };
        AniData[5][4] = new int[] { 5, 6, 6, 6, 6, 6, 6, 6, 6, 6 };

        // In kind 6, rows 0 and 1 hold the same sequence, and so do rows 2 and 3. Kinds 10 and 11
        // pair their rows the same way.
        AniData[6] = new int[5][];
        AniData[6][0] = new int[] { 10, 11, 12, 13, 14, 14, 14, 15, 15, 15 };
        AniData[6][1] = new int[] { 10, 11, 12, 13, 14, 14, 14, 15, 15, 15 };
        AniData[6][2] = new int[] { 0, 1, 2, 3, 4, 5, 6 };
        AniData[6][3] = new int[] { 0, 1, 2, 3, 4, 5, 6 };
        AniData[6][4] = new int[] { 7, 8, 9, 9, 9, 9, 9, 9, 9, 9 };

        AniData[7] = new int[5][];
        AniData[7][0] = new int[] { 8, 8, 8, 9, 9, 9, 10, 10, 10 };
        AniData[7][1] = new int[] { 11, 11, 11, 12, 12, 12, 13, 13, 13 };
        AniData[7][2] = new int[] { 0, 1, 2 };
        AniData[7][3] = new int[] { 0, 1, 2, 3, 3 };
        // This row runs up to frame 7 and back down, for eight entries.
        AniData[7][4] = new int[] { 4, 5, 6, 7, 7, 6, 5, 4 };

        AniData[8] = new int[5][];
        AniData[8][0] = new int[] { 6, 7, 8, 9, 8, 7 };
        AniData[8][1] = new int[] { 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21 };
        AniData[8][2] = new int[] { 0, 0, 0, 0, 1 };
        AniData[8][3] = new int[] { 0, 1, 2, 3, 4 };
        AniData[8][4] = new int[] { 5, 5, 5, 5, 5, 5, 5, 5, 5, 5 };

        AniData[9] = new int[5][];
        AniData[9][0] = new int[] { 6, 7, 8, 8, 8, 7 };
        AniData[9][1] = new int[] { 9, 10, 11, 12, 13, 14, 15, 16 };
        AniData[9][2] = new int[] { 0, 1, 1, 1, 1 };
        AniData[9][3] = new int[] { 2, 3, 3, 3, 3 };
        AniData[9][4] = new int[] { 4, 5, 4, 5, 4, 5, 4, 5 };

        // Every row of kind 10 except row 4 appears twice: rows 0 and 1 are equal, as are rows 2
        // and 3.
        AniData[10] = new int[5][];
        AniData[10][0] = new int[] { 3, 4, 5, 6, 5, 4 };
        AniData[10][1] = new int[] { 3, 4, 5, 6, 5, 4 };
        AniData[10][2] = new int[] { 0, 1, 0, 1, 0, 1 };
        AniData[10][3] = new int[] { 0, 1, 0, 1, 0, 1 };
        AniData[10][4] = new int[] { 2, 2, 2, 2, 2, 2, 2, 2, 2, 2 };

        AniData[11] = new int[5][];
        AniData[11][0] = new int[] { 6, 7, 8, 9, 8, 7 };
        AniData[11][1] = new int[] { 6, 7, 8, 9, 8, 7 };
        AniData[11][2] = new int[] { 0, 1, 0, 1, 0, 1, 0, 1 };
        AniData[11][3] = new int[] { 0, 1, 0, 1, 0, 1, 0, 1 };
        // Frames 2 to 5 repeat three times, for 12 entries.
        AniData[11][4] = new int[] { 2, 3, 4, 5, 2, 3, 4, 5, 2, 3, 4, 5 };

        // Kind 12's rows 2 and 3 match, but rows 0 and 1 differ. Kinds 95 and 96 repeat these five
        // rows and add a sixth.
        AniData[12] = new int[5][];
        AniData[12][0] = new int[] { 5, 6, 7, 8, 7, 6 };
        AniData[12][1] = new int[] { 9, 10, 11, 12, 13, 14, 15, 16 };
        AniData[12][2] = new int[] { 0, 1, 2, 2, 2 };
        AniData[12][3] = new int[] { 0, 1, 2, 2, 2 };
        AniData[12][4] = new int[] { 3, 3, 4, 4, 4, 4, 4, 4, 4, 4 };

        // From kind 13 through kind 102, each kind has a sixth row. Kinds 13, 15, 16, 17, 19, 20
        // and 40 have identical rows, with {-1} in rows 1 and 3, and each has Atk_Frame 2.
        AniData[13] = new int[6][];
        AniData[13][0] = new int[] { 6, 7, 8, 9, 9 };
        AniData[13][1] = new int[] { -1 };
        AniData[13][2] = new int[] { 0, 0, 0, 1, 2 };
        AniData[13][3] = new int[] { -1 };
        AniData[13][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5, 5 };
        AniData[13][5] = new int[] { 10, 11, 12, 13, 14, 15, 16, 17 };

        // Kinds 14, 35 and 41 have identical rows.
        AniData[14] = new int[6][];
        AniData[14][0] = new int[] { 6, 7, 8, 9 };
        AniData[14][1] = new int[] { -1 };
        AniData[14][2] = new int[] { 0, 1, 1, 2 };
        AniData[14][3] = new int[] { -1 };
        AniData[14][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5, 5, 5 };
        AniData[14][5] = new int[] { 10, 11, 12, 13, 14, 15, 16, 17 };

        AniData[15] = new int[6][];
        AniData[15][0] = new int[] { 6, 7, 8, 9, 9 };
        AniData[15][1] = new int[] { -1 };
        AniData[15][2] = new int[] { 0, 0, 0, 1, 2 };
        AniData[15][3] = new int[] { -1 };
        AniData[15][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5, 5 };
        AniData[15][5] = new int[] { 10, 11, 12, 13, 14, 15, 16, 17 };

        AniData[16] = new int[6][];
        AniData[16][0] = new int[] { 6, 7, 8, 9, 9 };
        AniData[16][1] = new int[] { -1 };
        AniData[16][2] = new int[] { 0, 0, 0, 1, 2 };
        AniData[16][3] = new int[] { -1 };
        AniData[16][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5, 5 };
        AniData[16][5] = new int[] { 10, 11, 12, 13, 14, 15, 16, 17 };

        AniData[17] = new int[6][];
        AniData[17][0] = new int[] { 6, 7, 8, 9, 9 };
        AniData[17][1] = new int[] { -1 };
        AniData[17][2] = new int[] { 0, 0, 0, 1, 2 };
        AniData[17][3] = new int[] { -1 };
        AniData[17][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5, 5 };
        AniData[17][5] = new int[] { 10, 11, 12, 13, 14, 15, 16, 17 };

        // Kinds 18, 23 and 29 have identical rows, and each has Atk_Frame 2.
        AniData[18] = new int[6][];
        AniData[18][0] = new int[] { 7, 8, 9, 10 };
        AniData[18][1] = new int[] { -1 };
        AniData[18][2] = new int[] { 0, 1, 2, 3 };
        AniData[18][3] = new int[] { -1 };
        AniData[18][4] = new int[] { 4, 5, 6, 6, 6, 6, 6, 6, 6 };
        AniData[18][5] = new int[] { 11, 12, 13, 14, 15, 16, 17, 18 };

        AniData[19] = new int[6][];
        AniData[19][0] = new int[] { 6, 7, 8, 9, 9 };
        AniData[19][1] = new int[] { -1 };
        AniData[19][2] = new int[] { 0, 0, 0, 1, 2 };
        AniData[19][3] = new int[] { -1 };
        AniData[19][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5, 5 };
        AniData[19][5] = new int[] { 10, 11, 12, 13, 14, 15, 16, 17 };

        AniData[20] = new int[6][];
        AniData[20][0] = new int[] { 6, 7, 8, 9, 9 };
        AniData[20][1] = new int[] { -1 };
        AniData[20][2] = new int[] { 0, 0, 0, 1, 2 };
        AniData[20][3] = new int[] { -1 };
        AniData[20][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5, 5 };
        AniData[20][5] = new int[] { 10, 11, 12, 13, 14, 15, 16, 17 };

        // Kinds 21, 26, 38, 44, 49, 50, 56, 61 and 72 share rows 0, 2 and 4, and each has
        // Atk_Frame 1. Only kind 21's row 5 has a sixth entry.
        AniData[21] = new int[6][];
        AniData[21][0] = new int[] { 0, 1, 1, 1, 0 };
        AniData[21][1] = new int[] { -1 };
        AniData[21][2] = new int[] { 0, 1, 2 };
        AniData[21][3] = new int[] { -1 };
        // Eight entries show frame 1 before the final frame 2.
        AniData[21][4] = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 2 };
        AniData[21][5] = new int[] { 0, 1, 1, 1, 0, 0 };

        // Kinds 22 and 32 have identical rows. Kinds 28, 34 and 62 differ from them in row 2 (0,
        // 1, 0, 2) and in row 4's length (nine against eight).
        AniData[22] = new int[6][];
        AniData[22][0] = new int[] { 6, 7, 8, 9, 9, 8, 7, 6 };
        AniData[22][1] = new int[] { -1 };
        AniData[22][2] = new int[] { 0, 1, 1, 2 };
        AniData[22][3] = new int[] { -1 };
        AniData[22][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5 };
        AniData[22][5] = new int[] { 10, 11, 12, 13, 14, 15, 16, 17 };

        AniData[23] = new int[6][];
        AniData[23][0] = new int[] { 7, 8, 9, 10 };
        AniData[23][1] = new int[] { -1 };
        AniData[23][2] = new int[] { 0, 1, 2, 3 };
        AniData[23][3] = new int[] { -1 };
        AniData[23][4] = new int[] { 4, 5, 6, 6, 6, 6, 6, 6, 6 };
        AniData[23][5] = new int[] { 11, 12, 13, 14, 15, 16, 17, 18 };

        // Kinds 24 and 37 have identical rows, and in both, row 5 repeats row 0's frames 7 to 14.
        AniData[24] = new int[6][];
        AniData[24][0] = new int[] { 7, 8, 9, 10, 11, 12, 13, 14 };
        AniData[24][1] = new int[] { -1 };
        AniData[24][2] = new int[] { 0, 1, 2, 3 };
        AniData[24][3] = new int[] { -1 };
        AniData[24][4] = new int[] { 4, 5, 6, 6, 6, 6, 6, 6, 6, 6 };
        AniData[24][5] = new int[] { 7, 8, 9, 10, 11, 12, 13, 14 };

        // Kinds 25 and 46 have identical rows, and each has Atk_Frame 2. Row 5 here is six entries
        // long, shorter than the eight of most kinds.
        AniData[25] = new int[6][];
        AniData[25][0] = new int[] { 7, 8, 9, 10, 10, 9, 8, 7 };
        AniData[25][1] = new int[] { -1 };
        AniData[25][2] = new int[] { 0, 1, 2, 2, 3 };
        AniData[25][3] = new int[] { -1 };
        AniData[25][4] = new int[] { 4, 5, 6, 6, 6, 6, 6, 6, 6, 6 };
        AniData[25][5] = new int[] { 11, 12, 12, 12, 12, 13 };

        AniData[26] = new int[6][];
        AniData[26][0] = new int[] { 0, 1, 1, 1, 0 };
        AniData[26][1] = new int[] { -1 };
        AniData[26][2] = new int[] { 0, 1, 2 };
        AniData[26][3] = new int[] { -1 };
        AniData[26][4] = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 2 };
        AniData[26][5] = new int[] { 0, 1, 1, 1, 0 };

        // Kinds 27, 51 and 71 have identical rows, with {-1} in rows 1, 2 and 3, and each has
        // Atk_Frame 0. Row 0 shows frame 3 five times before 4 and 5.
        AniData[27] = new int[6][];
        AniData[27][0] = new int[] { 3, 3, 3, 3, 3, 4, 5 };
        AniData[27][1] = new int[] { -1 };
        AniData[27][2] = new int[] { -1 };
        AniData[27][3] = new int[] { -1 };
        AniData[27][4] = new int[] { 0, 1, 2, 2, 2, 2, 2, 2, 2 };
        AniData[27][5] = new int[] { 6, 7, 8, 9, 10, 11, 12, 13 };

        // Kinds 28, 34 and 62 have identical rows, and each has Atk_Frame 2.
        AniData[28] = new int[6][];
        AniData[28][0] = new int[] { 6, 7, 8, 9, 9, 8, 7, 6 };
        AniData[28][1] = new int[] { -1 };
        AniData[28][2] = new int[] { 0, 1, 0, 2 };
        AniData[28][3] = new int[] { -1 };
        AniData[28][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5, 5 };
        AniData[28][5] = new int[] { 10, 11, 12, 13, 14, 15, 16, 17 };

        AniData[29] = new int[6][];
        AniData[29][0] = new int[] { 7, 8, 9, 10 };
        AniData[29][1] = new int[] { -1 };
        AniData[29][2] = new int[] { 0, 1, 2, 3 };
        AniData[29][3] = new int[] { -1 };
        AniData[29][4] = new int[] { 4, 5, 6, 6, 6, 6, 6, 6, 6 };
        AniData[29][5] = new int[] { 11, 12, 13, 14, 15, 16, 17, 18 };

        // Kinds 30, 39 and 59 have identical rows. Row 0 shows frame 6 six times, and row 5 goes
        // back and forth between 11 and 12 three times.
        AniData[30] = new int[6][];
        AniData[30][0] = new int[] { 6, 6, 6, 6, 6, 6, 7, 8, 9 };
        AniData[30][1] = new int[] { -1 };
        AniData[30][2] = new int[] { 0, 1, 2, 2, 2 };
        AniData[30][3] = new int[] { -1 };
        AniData[30][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5, 5 };
        AniData[30][5] = new int[] { 10, 11, 12, 11, 12, 11, 12, 13, 14 };

        // Kinds 31, 87 and 97 have identical rows, and each has Atk_Frame 3. Row 2 returns to
        // frame 0 after frame 1 and stays there.
        AniData[31] = new int[6][];
        AniData[31][0] = new int[] { 5, 6, 7, 8, 8, 7, 6 };
        AniData[31][1] = new int[] { -1 };
        AniData[31][2] = new int[] { 0, 1, 0, 0, 0, 0 };
        AniData[31][3] = new int[] { -1 };
        AniData[31][4] = new int[] { 2, 3, 4, 4, 4, 4, 4, 4 };
        AniData[31][5] = new int[] { 9, 10, 11, 12, 13, 14, 15, 16 };

        AniData[32] = new int[6][];
        AniData[32][0] = new int[] { 6, 7, 8, 9, 9, 8, 7, 6 };
        AniData[32][1] = new int[] { -1 };
        AniData[32][2] = new int[] { 0, 1, 1, 2 };
        AniData[32][3] = new int[] { -1 };
        AniData[32][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5 };
        AniData[32][5] = new int[] { 10, 11, 12, 13, 14, 15, 16, 17 };

        // Kinds 33, 36 and 42 have identical rows, and each has Atk_Frame 3. Kind 74 matches them
        // except row 2, which is 0, 1, 1, 1, 2, 3.
        AniData[33] = new int[6][];
        AniData[33][0] = new int[] { 7, 8, 9, 10, 10, 9, 8, 7 };
        AniData[33][1] = new int[] { -1 };
        AniData[33][2] = new int[] { 0, 0, 0, 1, 2, 3 };
        AniData[33][3] = new int[] { -1 };
        AniData[33][4] = new int[] { 4, 5, 6, 6, 6, 6, 6, 6, 6 };
        AniData[33][5] = new int[] { 11, 12, 13, 14, 15, 16, 17, 18 };

        AniData[34] = new int[6][];
        AniData[34][0] = new int[] { 6, 7, 8, 9, 9, 8, 7, 6 };
        AniData[34][1] = new int[] { -1 };
        AniData[34][2] = new int[] { 0, 1, 0, 2 };
        AniData[34][3] = new int[] { -1 };
        AniData[34][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5, 5 };
        AniData[34][5] = new int[] { 10, 11, 12, 13, 14, 15, 16, 17 };

        AniData[35] = new int[6][];
        AniData[35][0] = new int[] { 6, 7, 8, 9 };
        AniData[35][1] = new int[] { -1 };
        AniData[35][2] = new int[] { 0, 1, 1, 2 };
        AniData[35][3] = new int[] { -1 };
        AniData[35][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5, 5, 5 };
        AniData[35][5] = new int[] { 10, 11, 12, 13, 14, 15, 16, 17 };

        AniData[36] = new int[6][];
        AniData[36][0] = new int[] { 7, 8, 9, 10, 10, 9, 8, 7 };
        AniData[36][1] = new int[] { -1 };
        AniData[36][2] = new int[] { 0, 0, 0, 1, 2, 3 };
        AniData[36][3] = new int[] { -1 };
        AniData[36][4] = new int[] { 4, 5, 6, 6, 6, 6, 6, 6, 6 };
        AniData[36][5] = new int[] { 11, 12, 13, 14, 15, 16, 17, 18 };

        AniData[37] = new int[6][];
        AniData[37][0] = new int[] { 7, 8, 9, 10, 11, 12, 13, 14 };
        AniData[37][1] = new int[] { -1 };
        AniData[37][2] = new int[] { 0, 1, 2, 3 };
        AniData[37][3] = new int[] { -1 };
        AniData[37][4] = new int[] { 4, 5, 6, 6, 6, 6, 6, 6, 6, 6 };
        AniData[37][5] = new int[] { 7, 8, 9, 10, 11, 12, 13, 14 };

        AniData[38] = new int[6][];
        AniData[38][0] = new int[] { 0, 1, 1, 1, 0 };
        AniData[38][1] = new int[] { -1 };
        AniData[38][2] = new int[] { 0, 1, 2 };
        AniData[38][3] = new int[] { -1 };
        AniData[38][4] = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 2 };
        AniData[38][5] = new int[] { 0, 1, 1, 1, 0 };

        AniData[39] = new int[6][];
        AniData[39][0] = new int[] { 6, 6, 6, 6, 6, 6, 7, 8, 9 };
        AniData[39][1] = new int[] { -1 };
        AniData[39][2] = new int[] { 0, 1, 2, 2, 2 };
        AniData[39][3] = new int[] { -1 };
        AniData[39][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5, 5 };
        AniData[39][5] = new int[] { 10, 11, 12, 11, 12, 11, 12, 13, 14 };

        AniData[40] = new int[6][];
        AniData[40][0] = new int[] { 6, 7, 8, 9, 9 };
        AniData[40][1] = new int[] { -1 };
        AniData[40][2] = new int[] { 0, 0, 0, 1, 2 };
        AniData[40][3] = new int[] { -1 };
        AniData[40][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5, 5 };
        AniData[40][5] = new int[] { 10, 11, 12, 13, 14, 15, 16, 17 };

        AniData[41] = new int[6][];
        AniData[41][0] = new int[] { 6, 7, 8, 9 };
        AniData[41][1] = new int[] { -1 };
        AniData[41][2] = new int[] { 0, 1, 1, 2 };
        AniData[41][3] = new int[] { -1 };
        // This row has ten entries, two more than the matching row of kinds 13 to 20.
        AniData[41][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5, 5, 5 };
        AniData[41][5] = new int[] { 10, 11, 12, 13, 14, 15, 16, 17 };

        AniData[42] = new int[6][];
        AniData[42][0] = new int[] { 7, 8, 9, 10, 10, 9, 8, 7 };
        AniData[42][1] = new int[] { -1 };
        AniData[42][2] = new int[] { 0, 0, 0, 1, 2, 3 };
        AniData[42][3] = new int[] { -1 };
        AniData[42][4] = new int[] { 4, 5, 6, 6, 6, 6, 6, 6, 6 };
        AniData[42][5] = new int[] { 11, 12, 13, 14, 15, 16, 17, 18 };

        // Kinds 43, 88 and 98 have identical rows, and each has Atk_Frame 3. Row 5 is row 0's
        // three frames played twice.
        AniData[43] = new int[6][];
        AniData[43][0] = new int[] { 6, 7, 8 };
        AniData[43][1] = new int[] { -1 };
        AniData[43][2] = new int[] { 0, 0, 1, 1, 2, 2, 3 };
        AniData[43][3] = new int[] { -1 };
        AniData[43][4] = new int[] { 4, 5, 4, 5, 4, 5, 4, 5, 4, 5 };
        AniData[43][5] = new int[] { 6, 7, 8, 6, 7, 8 };

        AniData[44] = new int[6][];
        AniData[44][0] = new int[] { 0, 1, 1, 1, 0 };
        AniData[44][1] = new int[] { -1 };
        AniData[44][2] = new int[] { 0, 1, 2 };
        AniData[44][3] = new int[] { -1 };
        AniData[44][4] = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 2 };
        AniData[44][5] = new int[] { 0, 1, 1, 1, 0 };

        // Twelve kinds have identical rows: 45, 47, 48, 53, 54, 55, 63, 64, 65, 68, 73 and 79.
        // Each has Atk_Frame 2. Rows 0, 4 and 5 all use frames 4 to 7: row 4 has them three times
        // and row 5 twice.
        AniData[45] = new int[6][];
        AniData[45][0] = new int[] { 4, 5, 6, 7 };
        AniData[45][1] = new int[] { -1 };
        AniData[45][2] = new int[] { 0, 1, 2, 3 };
        AniData[45][3] = new int[] { -1 };
        AniData[45][4] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7, 4, 5, 6, 7 };
        AniData[45][5] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7 };

        AniData[46] = new int[6][];
        AniData[46][0] = new int[] { 7, 8, 9, 10, 10, 9, 8, 7 };
        AniData[46][1] = new int[] { -1 };
        AniData[46][2] = new int[] { 0, 1, 2, 2, 3 };
        AniData[46][3] = new int[] { -1 };
        AniData[46][4] = new int[] { 4, 5, 6, 6, 6, 6, 6, 6, 6, 6 };
        AniData[46][5] = new int[] { 11, 12, 12, 12, 12, 13 };

        AniData[47] = new int[6][];
        AniData[47][0] = new int[] { 4, 5, 6, 7 };
        AniData[47][1] = new int[] { -1 };
        AniData[47][2] = new int[] { 0, 1, 2, 3 };
        AniData[47][3] = new int[] { -1 };
        AniData[47][4] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7, 4, 5, 6, 7 };
        AniData[47][5] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7 };

        AniData[48] = new int[6][];
        AniData[48][0] = new int[] { 4, 5, 6, 7 };
        AniData[48][1] = new int[] { -1 };
        AniData[48][2] = new int[] { 0, 1, 2, 3 };
        AniData[48][3] = new int[] { -1 };
        AniData[48][4] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7, 4, 5, 6, 7 };
        AniData[48][5] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7 };

        AniData[49] = new int[6][];
        AniData[49][0] = new int[] { 0, 1, 1, 1, 0 };
        AniData[49][1] = new int[] { -1 };
        AniData[49][2] = new int[] { 0, 1, 2 };
        AniData[49][3] = new int[] { -1 };
        AniData[49][4] = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 2 };
        AniData[49][5] = new int[] { 0, 1, 1, 1, 0 };

        AniData[50] = new int[6][];
        AniData[50][0] = new int[] { 0, 1, 1, 1, 0 };
        AniData[50][1] = new int[] { -1 };
        AniData[50][2] = new int[] { 0, 1, 2 };
        AniData[50][3] = new int[] { -1 };
        AniData[50][4] = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 2 };
        AniData[50][5] = new int[] { 0, 1, 1, 1, 0 };

        // This kind matches kind 27 row for row.
        AniData[51] = new int[6][];
        AniData[51][0] = new int[] { 3, 3, 3, 3, 3, 4, 5 };
        AniData[51][1] = new int[] { -1 };
        AniData[51][2] = new int[] { -1 };
        AniData[51][3] = new int[] { -1 };
        AniData[51][4] = new int[] { 0, 1, 2, 2, 2, 2, 2, 2, 2 };
        AniData[51][5] = new int[] { 6, 7, 8, 9, 10, 11, 12, 13 };

        // Kinds 52 and 75 have identical rows, and each has Atk_Frame 4. Row 5 plays row 0's first
        // four frames in reverse, then row 2's opening 6, 7, 8, 8, 8.
        AniData[52] = new int[6][];
        AniData[52][0] = new int[] { 2, 3, 4, 5, 5, 4, 3, 2 };
        AniData[52][1] = new int[] { -1 };
        AniData[52][2] = new int[] { 6, 7, 8, 8, 8, 6, 3, 2 };
        AniData[52][3] = new int[] { -1 };
        AniData[52][4] = new int[] { 0, 1, 1, 1, 1, 1, 1, 1, 1 };
        AniData[52][5] = new int[] { 5, 4, 3, 2, 6, 7, 8, 8, 8 };

        AniData[53] = new int[6][];
        AniData[53][0] = new int[] { 4, 5, 6, 7 };
        AniData[53][1] = new int[] { -1 };
        AniData[53][2] = new int[] { 0, 1, 2, 3 };
        AniData[53][3] = new int[] { -1 };
        AniData[53][4] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7, 4, 5, 6, 7 };
        AniData[53][5] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7 };

        AniData[54] = new int[6][];
        AniData[54][0] = new int[] { 4, 5, 6, 7 };
        AniData[54][1] = new int[] { -1 };
        AniData[54][2] = new int[] { 0, 1, 2, 3 };
        AniData[54][3] = new int[] { -1 };
        AniData[54][4] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7, 4, 5, 6, 7 };
        AniData[54][5] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7 };

        AniData[55] = new int[6][];
        AniData[55][0] = new int[] { 4, 5, 6, 7 };
        AniData[55][1] = new int[] { -1 };
        AniData[55][2] = new int[] { 0, 1, 2, 3 };
        AniData[55][3] = new int[] { -1 };
        AniData[55][4] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7, 4, 5, 6, 7 };
        AniData[55][5] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7 };

        AniData[56] = new int[6][];
        AniData[56][0] = new int[] { 0, 1, 1, 1, 0 };
        AniData[56][1] = new int[] { -1 };
        AniData[56][2] = new int[] { 0, 1, 2 };
        AniData[56][3] = new int[] { -1 };
        AniData[56][4] = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 2 };
        AniData[56][5] = new int[] { 0, 1, 1, 1, 0 };

        // Kinds 57 and 67 have identical rows, and each has Atk_Frame 3.
        AniData[57] = new int[6][];
        AniData[57][0] = new int[] { 5, 6, 7 };
        AniData[57][1] = new int[] { -1 };
        AniData[57][2] = new int[] { 0, 0, 0, 0, 1, 2 };
        AniData[57][3] = new int[] { -1 };
        AniData[57][4] = new int[] { 3, 4, 4, 4, 4, 4, 4, 4, 4 };
        AniData[57][5] = new int[] { 8, 9, 10, 11, 12, 13, 14, 15 };

        // Kind 58 shares rows 0, 4 and 5 with kinds 89 and 99. Its row 2 has eight entries, where
        // theirs has five.
        AniData[58] = new int[6][];
        AniData[58][0] = new int[] { 3, 4, 5, 6, 6, 6, 6, 5, 4, 3 };
        AniData[58][1] = new int[] { -1 };
        AniData[58][2] = new int[] { 0, 0, 1, 1, 1, 1, 1, 1 };
        AniData[58][3] = new int[] { -1 };
        AniData[58][4] = new int[] { 2, 2, 2, 2, 2, 2, 2 };
        AniData[58][5] = new int[] { 7, 7, 7, 8, 9, 10, 11, 11, 11, 12, 13, 14 };

        AniData[59] = new int[6][];
        AniData[59][0] = new int[] { 6, 6, 6, 6, 6, 6, 7, 8, 9 };
        AniData[59][1] = new int[] { -1 };
        AniData[59][2] = new int[] { 0, 1, 2, 2, 2 };
        AniData[59][3] = new int[] { -1 };
        AniData[59][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5, 5 };
        AniData[59][5] = new int[] { 10, 11, 12, 11, 12, 11, 12, 13, 14 };

        // Kinds 60 and 81 have identical rows, with {-1} in rows 1 to 3 and Atk_Frame 0.
        AniData[60] = new int[6][];
        AniData[60][0] = new int[] { 2, 3, 4, 5, 6, 6, 5, 4, 3, 2 };
        AniData[60][1] = new int[] { -1 };
        AniData[60][2] = new int[] { -1 };
        AniData[60][3] = new int[] { -1 };
        AniData[60][4] = new int[] { 0, 1, 1, 1, 1, 1, 1 };
        AniData[60][5] = new int[] { 7, 8, 9, 10, 11, 12, 13, 14 };

        AniData[61] = new int[6][];
        AniData[61][0] = new int[] { 0, 1, 1, 1, 0 };
        AniData[61][1] = new int[] { -1 };
        AniData[61][2] = new int[] { 0, 1, 2 };
        AniData[61][3] = new int[] { -1 };
        AniData[61][4] = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 2 };
        AniData[61][5] = new int[] { 0, 1, 1, 1, 0 };

        AniData[62] = new int[6][];
        AniData[62][0] = new int[] { 6, 7, 8, 9, 9, 8, 7, 6 };
        AniData[62][1] = new int[] { -1 };
        AniData[62][2] = new int[] { 0, 1, 0, 2 };
        AniData[62][3] = new int[] { -1 };
        AniData[62][4] = new int[] { 3, 4, 5, 5, 5, 5, 5, 5, 5 };
        AniData[62][5] = new int[] { 10, 11, 12, 13, 14, 15, 16, 17 };

        AniData[63] = new int[6][];
        AniData[63][0] = new int[] { 4, 5, 6, 7 };
        AniData[63][1] = new int[] { -1 };
        AniData[63][2] = new int[] { 0, 1, 2, 3 };
        AniData[63][3] = new int[] { -1 };
        AniData[63][4] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7, 4, 5, 6, 7 };
        AniData[63][5] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7 };

        AniData[64] = new int[6][];
        AniData[64][0] = new int[] { 4, 5, 6, 7 };
        AniData[64][1] = new int[] { -1 };
        AniData[64][2] = new int[] { 0, 1, 2, 3 };
        AniData[64][3] = new int[] { -1 };
        AniData[64][4] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7, 4, 5, 6, 7 };
        AniData[64][5] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7 };

        AniData[65] = new int[6][];
        AniData[65][0] = new int[] { 4, 5, 6, 7 };
        AniData[65][1] = new int[] { -1 };
        AniData[65][2] = new int[] { 0, 1, 2, 3 };
        AniData[65][3] = new int[] { -1 };
        AniData[65][4] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7, 4, 5, 6, 7 };
        AniData[65][5] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7 };

        // Kinds 66, 77 and 83 have identical rows. Row 0 is new int[1], a single frame 0. Row 4
        // uses frames 21 and 22, the highest numbers in these kinds.
        AniData[66] = new int[6][];
        AniData[66][0] = new int[1];
        AniData[66][1] = new int[] { 5, 6, 7, 8, 9, 10, 11, 12 };
        AniData[66][2] = new int[] { 0, 1, 2, 3, 4 };
        AniData[66][3] = new int[] { -1 };
        AniData[66][4] = new int[] { 21, 22, 22, 22, 22, 22, 22, 22, 22 };
        AniData[66][5] = new int[] { 13, 14, 14, 15, 16, 17, 18, 18, 19, 20 };

        AniData[67] = new int[6][];
        AniData[67][0] = new int[] { 5, 6, 7 };
        AniData[67][1] = new int[] { -1 };
        AniData[67][2] = new int[] { 0, 0, 0, 0, 1, 2 };
        AniData[67][3] = new int[] { -1 };
        AniData[67][4] = new int[] { 3, 4, 4, 4, 4, 4, 4, 4, 4 };
        AniData[67][5] = new int[] { 8, 9, 10, 11, 12, 13, 14, 15 };

        AniData[68] = new int[6][];
        AniData[68][0] = new int[] { 4, 5, 6, 7 };
        AniData[68][1] = new int[] { -1 };
        AniData[68][2] = new int[] { 0, 1, 2, 3 };
        AniData[68][3] = new int[] { -1 };
        AniData[68][4] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7, 4, 5, 6, 7 };
        AniData[68][5] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7 };

        // Kinds 69, 80 and 86 have identical rows. They differ from kind 27 only in showing frame
        // 3 six times instead of five in row 0 and in row 4 being eight entries instead of nine.
        AniData[69] = new int[6][];
        AniData[69][0] = new int[] { 3, 3, 3, 3, 3, 3, 4, 5 };
        AniData[69][1] = new int[] { -1 };
        AniData[69][2] = new int[] { -1 };
        AniData[69][3] = new int[] { -1 };
        AniData[69][4] = new int[] { 0, 1, 2, 2, 2, 2, 2, 2 };
        AniData[69][5] = new int[] { 6, 7, 8, 9, 10, 11, 12, 13 };

        // Kinds 70, 78 and 82 have identical rows, and each has Atk_Frame 4. Row 4 alternates
        // frames 3 and 4 five times.
        AniData[70] = new int[6][];
        AniData[70][0] = new int[] { 5, 6, 7, 8, 8, 7, 6, 5 };
        AniData[70][1] = new int[] { -1 };
        AniData[70][2] = new int[] { 0, 0, 0, 0, 0, 0, 1, 2 };
        AniData[70][3] = new int[] { -1 };
        AniData[70][4] = new int[] { 3, 4, 3, 4, 3, 4, 3, 4, 3, 4 };
        AniData[70][5] = new int[] { 9, 10, 11, 12, 13, 14, 15, 16 };

        AniData[71] = new int[6][];
        AniData[71][0] = new int[] { 3, 3, 3, 3, 3, 4, 5 };
        AniData[71][1] = new int[] { -1 };
        AniData[71][2] = new int[] { -1 };
        AniData[71][3] = new int[] { -1 };
        AniData[71][4] = new int[] { 0, 1, 2, 2, 2, 2, 2, 2, 2 };
        AniData[71][5] = new int[] { 6, 7, 8, 9, 10, 11, 12, 13 };

        AniData[72] = new int[6][];
        AniData[72][0] = new int[] { 0, 1, 1, 1, 0 };
        AniData[72][1] = new int[] { -1 };
        AniData[72][2] = new int[] { 0, 1, 2 };
        AniData[72][3] = new int[] { -1 };
        AniData[72][4] = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 2 };
        AniData[72][5] = new int[] { 0, 1, 1, 1, 0 };

        AniData[73] = new int[6][];
        AniData[73][0] = new int[] { 4, 5, 6, 7 };
        AniData[73][1] = new int[] { -1 };
        AniData[73][2] = new int[] { 0, 1, 2, 3 };
        AniData[73][3] = new int[] { -1 };
        AniData[73][4] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7, 4, 5, 6, 7 };
        AniData[73][5] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7 };

        AniData[74] = new int[6][];
        AniData[74][0] = new int[] { 7, 8, 9, 10, 10, 9, 8, 7 };
        AniData[74][1] = new int[] { -1 };
        AniData[74][2] = new int[] { 0, 1, 1, 1, 2, 3 };
        AniData[74][3] = new int[] { -1 };
        AniData[74][4] = new int[] { 4, 5, 6, 6, 6, 6, 6, 6, 6 };
        AniData[74][5] = new int[] { 11, 12, 13, 14, 15, 16, 17, 18 };

        AniData[75] = new int[6][];
        AniData[75][0] = new int[] { 2, 3, 4, 5, 5, 4, 3, 2 };
        AniData[75][1] = new int[] { -1 };
        AniData[75][2] = new int[] { 6, 7, 8, 8, 8, 6, 3, 2 };
        AniData[75][3] = new int[] { -1 };
        AniData[75][4] = new int[] { 0, 1, 1, 1, 1, 1, 1, 1, 1 };
        AniData[75][5] = new int[] { 5, 4, 3, 2, 6, 7, 8, 8, 8 };

        // Kinds 76, 84, 90 and 100 have identical rows, and each has Atk_Frame 3. Rows 0 and 5 are
        // {2, 3}, and row 2 is that pair three times.
        AniData[76] = new int[6][];
        AniData[76][0] = new int[] { 2, 3 };
        AniData[76][1] = new int[] { -1 };
        AniData[76][2] = new int[] { 2, 3, 2, 3, 2, 3 };
        AniData[76][3] = new int[] { -1 };
        AniData[76][4] = new int[] { 0, 1, 1, 1, 1, 1, 1, 1, 1 };
        AniData[76][5] = new int[] { 2, 3 };

        AniData[77] = new int[6][];
        AniData[77][0] = new int[1];
        AniData[77][1] = new int[] { 5, 6, 7, 8, 9, 10, 11, 12 };
        AniData[77][2] = new int[] { 0, 1, 2, 3, 4 };
        AniData[77][3] = new int[] { -1 };
        AniData[77][4] = new int[] { 21, 22, 22, 22, 22, 22, 22, 22, 22 };
        AniData[77][5] = new int[] { 13, 14, 14, 15, 16, 17, 18, 18, 19, 20 };

        AniData[78] = new int[6][];
        AniData[78][0] = new int[] { 5, 6, 7, 8, 8, 7, 6, 5 };
        AniData[78][1] = new int[] { -1 };
        AniData[78][2] = new int[] { 0, 0, 0, 0, 0, 0, 1, 2 };
        AniData[78][3] = new int[] { -1 };
        AniData[78][4] = new int[] { 3, 4, 3, 4, 3, 4, 3, 4, 3, 4 };
        AniData[78][5] = new int[] { 9, 10, 11, 12, 13, 14, 15, 16 };

        AniData[79] = new int[6][];
        AniData[79][0] = new int[] { 4, 5, 6, 7 };
        AniData[79][1] = new int[] { -1 };
        AniData[79][2] = new int[] { 0, 1, 2, 3 };
        AniData[79][3] = new int[] { -1 };
        AniData[79][4] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7, 4, 5, 6, 7 };
        AniData[79][5] = new int[] { 4, 5, 6, 7, 4, 5, 6, 7 };

        AniData[80] = new int[6][];
        AniData[80][0] = new int[] { 3, 3, 3, 3, 3, 3, 4, 5 };
        AniData[80][1] = new int[] { -1 };
        AniData[80][2] = new int[] { -1 };
        AniData[80][3] = new int[] { -1 };
        AniData[80][4] = new int[] { 0, 1, 2, 2, 2, 2, 2, 2 };
        AniData[80][5] = new int[] { 6, 7, 8, 9, 10, 11, 12, 13 };

        AniData[81] = new int[6][];
        AniData[81][0] = new int[] { 2, 3, 4, 5, 6, 6, 5, 4, 3, 2 };
        AniData[81][1] = new int[] { -1 };
        AniData[81][2] = new int[] { -1 };
        AniData[81][3] = new int[] { -1 };
        AniData[81][4] = new int[] { 0, 1, 1, 1, 1, 1, 1 };
        AniData[81][5] = new int[] { 7, 8, 9, 10, 11, 12, 13, 14 };

        AniData[82] = new int[6][];
        AniData[82][0] = new int[] { 5, 6, 7, 8, 8, 7, 6, 5 };
        AniData[82][1] = new int[] { -1 };
        AniData[82][2] = new int[] { 0, 0, 0, 0, 0, 0, 1, 2 };
        AniData[82][3] = new int[] { -1 };
        AniData[82][4] = new int[] { 3, 4, 3, 4, 3, 4, 3, 4, 3, 4 };
        AniData[82][5] = new int[] { 9, 10, 11, 12, 13, 14, 15, 16 };

        AniData[83] = new int[6][];
        // As in kinds 66 and 77, row 0 is a single zero-filled entry.
        AniData[83][0] = new int[1];
        AniData[83][1] = new int[] { 5, 6, 7, 8, 9, 10, 11, 12 };
        AniData[83][2] = new int[] { 0, 1, 2, 3, 4 };
        AniData[83][3] = new int[] { -1 };
        AniData[83][4] = new int[] { 21, 22, 22, 22, 22, 22, 22, 22, 22 };
        AniData[83][5] = new int[] { 13, 14, 14, 15, 16, 17, 18, 18, 19, 20 };

        AniData[84] = new int[6][];
        AniData[84][0] = new int[] { 2, 3 };
        AniData[84][1] = new int[] { -1 };
        AniData[84][2] = new int[] { 2, 3, 2, 3, 2, 3 };
        AniData[84][3] = new int[] { -1 };
        AniData[84][4] = new int[] { 0, 1, 1, 1, 1, 1, 1, 1, 1 };
        AniData[84][5] = new int[] { 2, 3 };

        // Kinds 85, 91 and 101 have identical rows, and each has Atk_Frame 7. Row 2 has 14
        // entries, the longest row 2 in the table. Row 5 is new int[12], twelve zeros.
        AniData[85] = new int[6][];
        AniData[85][0] = new int[] { 3, 4, 5, 5, 4, 3 };
        AniData[85][1] = new int[] { -1 };
        AniData[85][2] = new int[] { 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
        AniData[85][3] = new int[] { -1 };
        AniData[85][4] = new int[] { 2, 2, 2, 2, 2, 2, 2, 2 };
        AniData[85][5] = new int[12];

        AniData[86] = new int[6][];
        AniData[86][0] = new int[] { 3, 3, 3, 3, 3, 3, 4, 5 };
        AniData[86][1] = new int[] { -1 };
        AniData[86][2] = new int[] { -1 };
        AniData[86][3] = new int[] { -1 };
        AniData[86][4] = new int[] { 0, 1, 2, 2, 2, 2, 2, 2 };
        AniData[86][5] = new int[] { 6, 7, 8, 9, 10, 11, 12, 13 };

        AniData[87] = new int[6][];
        AniData[87][0] = new int[] { 5, 6, 7, 8, 8, 7, 6 };
        AniData[87][1] = new int[] { -1 };
        AniData[87][2] = new int[] { 0, 1, 0, 0, 0, 0 };
        AniData[87][3] = new int[] { -1 };
        AniData[87][4] = new int[] { 2, 3, 4, 4, 4, 4, 4, 4 };
        AniData[87][5] = new int[] { 9, 10, 11, 12, 13, 14, 15, 16 };

        AniData[88] = new int[6][];
        AniData[88][0] = new int[] { 6, 7, 8 };
        AniData[88][1] = new int[] { -1 };
        AniData[88][2] = new int[] { 0, 0, 1, 1, 2, 2, 3 };
        AniData[88][3] = new int[] { -1 };
        AniData[88][4] = new int[] { 4, 5, 4, 5, 4, 5, 4, 5, 4, 5 };
        AniData[88][5] = new int[] { 6, 7, 8, 6, 7, 8 };

        AniData[89] = new int[6][];
        // Kinds 89 and 99 have identical rows, yet Atk_Frame gives 89 the value 3 and 99 the value
        // 2. Atk_Frame is looked up per kind, so sharing frames does not mean sharing a hit frame.
        AniData[89][0] = new int[] { 3, 4, 5, 6, 6, 6, 6, 5, 4, 3 };
        AniData[89][1] = new int[] { -1 };
        AniData[89][2] = new int[] { 0, 0, 1, 1, 1 };
        AniData[89][3] = new int[] { -1 };
        AniData[89][4] = new int[] { 2, 2, 2, 2, 2, 2, 2 };
        AniData[89][5] = new int[] { 7, 7, 7, 8, 9, 10, 11, 11, 11, 12, 13, 14 };

        AniData[90] = new int[6][];
        AniData[90][0] = new int[] { 2, 3 };
        AniData[90][1] = new int[] { -1 };
        AniData[90][2] = new int[] { 2, 3, 2, 3, 2, 3 };
        AniData[90][3] = new int[] { -1 };
        AniData[90][4] = new int[] { 0, 1, 1, 1, 1, 1, 1, 1, 1 };
        AniData[90][5] = new int[] { 2, 3 };

        AniData[91] = new int[6][];
        AniData[91][0] = new int[] { 3, 4, 5, 5, 4, 3 };
        AniData[91][1] = new int[] { -1 };
        AniData[91][2] = new int[] { 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
        AniData[91][3] = new int[] { -1 };
        AniData[91][4] = new int[] { 2, 2, 2, 2, 2, 2, 2, 2 };
        AniData[91][5] = new int[12];

        // Kinds 92 and 102 have identical rows, and each has Atk_Frame 5. Row 2 alternates 0 and 1
        // for ten entries.
        AniData[92] = new int[6][];
        AniData[92][0] = new int[] { 5, 6, 7, 7, 6, 5 };
        AniData[92][1] = new int[] { -1 };
        AniData[92][2] = new int[] { 0, 1, 0, 1, 0, 1, 0, 1, 0, 1 };
        AniData[92][3] = new int[] { -1 };
        AniData[92][4] = new int[] { 2, 3, 4, 4, 4, 4, 4, 4, 4, 4 };
        AniData[92][5] = new int[] { 8, 9, 8, 9 };

        // Rows 0 to 4 of kind 93 match kind 3, and row 5 copies row 1. Atk_Frame is 0 for both
        // kinds.
        AniData[93] = new int[6][];
        AniData[93][0] = new int[] { 2, 3 };
        AniData[93][1] = new int[] { 4, 5, 6, 7 };
        AniData[93][2] = new int[] { -1 };
        AniData[93][3] = new int[] { -1 };
        AniData[93][4] = new int[] { 0, 1, 0, 1, 0, 1, 0, 1, 0, 1 };
        AniData[93][5] = new int[] { 4, 5, 6, 7 };

        // Rows 0 to 4 of kind 94 match kind 6, and row 5 copies row 0. Both kinds have Atk_Frame
        // 3.
        AniData[94] = new int[6][];
        AniData[94][0] = new int[] { 10, 11, 12, 13, 14, 14, 14, 15, 15, 15 };
        AniData[94][1] = new int[] { 10, 11, 12, 13, 14, 14, 14, 15, 15, 15 };
        AniData[94][2] = new int[] { 0, 1, 2, 3, 4, 5, 6 };
        AniData[94][3] = new int[] { 0, 1, 2, 3, 4, 5, 6 };
        AniData[94][4] = new int[] { 7, 8, 9, 9, 9, 9, 9, 9, 9, 9 };
        AniData[94][5] = new int[] { 10, 11, 12, 13, 14, 14, 14, 15, 15, 15 };

        // Kinds 95 and 96 repeat kind 12's five rows and add a row 5 equal to row 1. All three
        // kinds have Atk_Frame 2.
        AniData[95] = new int[6][];
        AniData[95][0] = new int[] { 5, 6, 7, 8, 7, 6 };
        AniData[95][1] = new int[] { 9, 10, 11, 12, 13, 14, 15, 16 };
        AniData[95][2] = new int[] { 0, 1, 2, 2, 2 };
        AniData[95][3] = new int[] { 0, 1, 2, 2, 2 };
        AniData[95][4] = new int[] { 3, 3, 4, 4, 4, 4, 4, 4, 4, 4 };
        AniData[95][5] = new int[] { 9, 10, 11, 12, 13, 14, 15, 16 };

        AniData[96] = new int[6][];
        AniData[96][0] = new int[] { 5, 6, 7, 8, 7, 6 };
        AniData[96][1] = new int[] { 9, 10, 11, 12, 13, 14, 15, 16 };
        AniData[96][2] = new int[] { 0, 1, 2, 2, 2 };
        AniData[96][3] = new int[] { 0, 1, 2, 2, 2 };
        AniData[96][4] = new int[] { 3, 3, 4, 4, 4, 4, 4, 4, 4, 4 };
        AniData[96][5] = new int[] { 9, 10, 11, 12, 13, 14, 15, 16 };

        AniData[97] = new int[6][];
        AniData[97][0] = new int[] { 5, 6, 7, 8, 8, 7, 6 };
        AniData[97][1] = new int[] { -1 };
        AniData[97][2] = new int[] { 0, 1, 0, 0, 0, 0 };
        AniData[97][3] = new int[] { -1 };
        AniData[97][4] = new int[] { 2, 3, 4, 4, 4, 4, 4, 4 };
        AniData[97][5] = new int[] { 9, 10, 11, 12, 13, 14, 15, 16 };

        AniData[98] = new int[6][];
        AniData[98][0] = new int[] { 6, 7, 8 };
        AniData[98][1] = new int[] { -1 };
        AniData[98][2] = new int[] { 0, 0, 1, 1, 2, 2, 3 };
        AniData[98][3] = new int[] { -1 };
        AniData[98][4] = new int[] { 4, 5, 4, 5, 4, 5, 4, 5, 4, 5 };
        AniData[98][5] = new int[] { 6, 7, 8, 6, 7, 8 };

        AniData[99] = new int[6][];
        AniData[99][0] = new int[] { 3, 4, 5, 6, 6, 6, 6, 5, 4, 3 };
        AniData[99][1] = new int[] { -1 };
        AniData[99][2] = new int[] { 0, 0, 1, 1, 1 };
        AniData[99][3] = new int[] { -1 };
        AniData[99][4] = new int[] { 2, 2, 2, 2, 2, 2, 2 };
        AniData[99][5] = new int[] { 7, 7, 7, 8, 9, 10, 11, 11, 11, 12, 13, 14 };

        AniData[100] = new int[6][];
        AniData[100][0] = new int[] { 2, 3 };
        AniData[100][1] = new int[] { -1 };
        AniData[100][2] = new int[] { 2, 3, 2, 3, 2, 3 };
        AniData[100][3] = new int[] { -1 };
        AniData[100][4] = new int[] { 0, 1, 1, 1, 1, 1, 1, 1, 1 };
        AniData[100][5] = new int[] { 2, 3 };

        AniData[101] = new int[6][];
        AniData[101][0] = new int[] { 3, 4, 5, 5, 4, 3 };
        AniData[101][1] = new int[] { -1 };
        AniData[101][2] = new int[] { 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
        AniData[101][3] = new int[] { -1 };
        AniData[101][4] = new int[] { 2, 2, 2, 2, 2, 2, 2, 2 };
        AniData[101][5] = new int[12];

        AniData[102] = new int[6][];
        AniData[102][0] = new int[] { 5, 6, 7, 7, 6, 5 };
        AniData[102][1] = new int[] { -1 };
        AniData[102][2] = new int[] { 0, 1, 0, 1, 0, 1, 0, 1, 0, 1 };
        AniData[102][3] = new int[] { -1 };
        AniData[102][4] = new int[] { 2, 3, 4, 4, 4, 4, 4, 4, 4, 4 };
        AniData[102][5] = new int[] { 8, 9, 8, 9 };

        // Kinds 103 to 107 go back to five rows, so a row index of 5 throws for them. Kinds 103,
        // 105 and 106 have identical rows that alternate frames 0 and 1, and all five kinds have
        // Atk_Frame 0.
        AniData[103] = new int[5][];
        AniData[103][0] = new int[] { 0, 1, 0, 1 };
        AniData[103][1] = new int[] { 0, 1, 0, 1 };
        AniData[103][2] = new int[] { -1 };
        AniData[103][3] = new int[] { -1 };
        AniData[103][4] = new int[] { 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1 };

        AniData[104] = new int[5][];
        // Sizing the row with new int[4] fills it with zeros. In kind 104 only row 1 reaches frame
        // 1.
        AniData[104][0] = new int[4];
        AniData[104][1] = new int[] { 0, 0, 1, 1, 1, 1, 1 };
        AniData[104][2] = new int[] { -1 };
        AniData[104][3] = new int[] { -1 };
        AniData[104][4] = new int[10];

        AniData[105] = new int[5][];
        AniData[105][0] = new int[] { 0, 1, 0, 1 };
        AniData[105][1] = new int[] { 0, 1, 0, 1 };
        AniData[105][2] = new int[] { -1 };
        AniData[105][3] = new int[] { -1 };
        AniData[105][4] = new int[] { 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1 };

        AniData[106] = new int[5][];
        AniData[106][0] = new int[] { 0, 1, 0, 1 };
        AniData[106][1] = new int[] { 0, 1, 0, 1 };
        AniData[106][2] = new int[] { -1 };
        AniData[106][3] = new int[] { -1 };
        AniData[106][4] = new int[] { 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1 };

        AniData[107] = new int[5][];
        // Rows 0, 1 and 4 of kind 107 are zero-filled with lengths 6, 6 and 10. Every position
        // shows frame 0, so only the length tells these rows apart.
        AniData[107][0] = new int[6];
        AniData[107][1] = new int[6];
        AniData[107][2] = new int[] { -1 };
        AniData[107][3] = new int[] { -1 };
        AniData[107][4] = new int[10];
    }
}
