/*
 * Spawns a unit's projectile objects and clears them again. Shot_Make takes the first empty slot
 * in Shot_OJ and builds a name from a random number and the shared counter
 * MainPlayScript.ShotCount. It instantiates the prefab that ShotKind selects from Resources, finds
 * that object again by name to get its Shot_Script, parents it under "2_Play_Object", places it
 * relative to this unit or its target, and usually plays a sound. Kinds below 1000 are set up at
 * the end with Atk_Index and Atk_Result, and the attack state is then reset. Kinds of 1000 and
 * above are set up inside their own branch, using the skill row and grade that AraleSkillShot
 * stored earlier, so AraleSkillShot has to run before Shot_Make is called for those kinds.
 */
using UnityEngine;

public partial class Unit_Script : MonoBehaviour
{

    /// <summary>
    /// Animation states for this unit. Arale_SP_1 through Arale_SP_15 must stay contiguous and in
    /// order, because AraleSkillShot reaches them as Arale_SP_1 plus a skill index.
    /// </summary>
    public enum AniState
    {
        Stand,
        RightMove,
        Attack,
        SpecialAttack,
        Die,
        LeftMove,
        /// <summary>
        /// Skill index 0 maps here, and index 14 maps to Arale_SP_15.
        /// </summary>
        Arale_SP_1,
        Arale_SP_2,
        Arale_SP_3,
        Arale_SP_4,
        Arale_SP_5,
        Arale_SP_6,
        Arale_SP_7,
        Arale_SP_8,
        Arale_SP_9,
        Arale_SP_10,
        Arale_SP_11,
        Arale_SP_12,
        Arale_SP_13,
        Arale_SP_14,
        Arale_SP_15,
        NoneState,
    }

    /// <summary>
    /// Fills at most one free slot in Shot_OJ with a new shot of the given kind. The ShotKind
    /// number picks the prefab, the spawn offset, the sound and how the shot is set up. Several
    /// kinds share one branch.
    /// </summary>
    private void Shot_Make(int ShotKind)
    {
        // Slots are scanned from index 0. If every slot is occupied, nothing is spawned, ShotCount
        // is left unchanged and Unit_ATK_Init is not called.
        for (int I = 0; I < Shot_OJ.Length; I++)
        {
            if (Shot_OJ[I] == null)
            {

                // Unique part of the object's name. For example, 0.016 + 512.3 + 41 gives
                // "Shot_<unit name>_553.316". GameObject.Find looks the object up by this name a
                // few lines later, so the name has to differ from the names of other live objects.
                // The random term and the counter make a repeat unlikely, but they do not rule it
                // out.
                float D_Shot = Time.deltaTime + Random.Range(0.0f, 1000.0f) + MainPlayScript.ShotCount;

                // The counter is incremented before the comparison, so it wraps within 0..9998.
                // For example, a stored 9998 becomes 9999 and is immediately set back to 0.
                if (++MainPlayScript.ShotCount >= 9999)
                {
                    MainPlayScript.ShotCount = 0;
                }

                // Each branch below repeats the same steps: instantiate, rename, look up by name,
                // parent, then position. Only the prefab path, the offset, the sound and the setup
                // differ.
                if (ShotKind == 0)
                {


                    // Instantiate returns a plain Object, so the result is cast to GameObject
                    // before it is renamed.
                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/0_Arale_DDung_Prefab")) as GameObject;

                    // The name has to be set before the Find call on the next line, because the
                    // lookup uses exactly this string.
                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    // The Shot_Script is taken from the object that Find returns and stored in the
                    // free slot. From here on, the slot is what marks this shot as live.
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    // The parent is set before localPosition is written, so the offset below is
                    // measured in the frame of "2_Play_Object".
                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;


                    // The shot spawns 30 units ahead of the unit on x and 1 unit lower. For
                    // example, a unit at (100, 20, 0) gives (130, 19, 0).
                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x + 30.0f, Unit_Transform.localPosition.y - 1, Unit_Transform.localPosition.z);

                    SoundEFF_Script.Instance.Play(47);
                }

                else if (ShotKind == 2)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/2_Porry_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;

                    // This kind spawns 22 units ahead on x, at the unit's own height and depth.
                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x + 22.0f, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z);

                    SoundEFF_Script.Instance.Play(0);

                }


                else if (ShotKind == 4)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/4_Midori_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;

                    // Kind 4 spawns 8 units ahead and 1 unit deeper on z, and plays no sound in
                    // this method.
                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x + 8.0f, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z + 1);


                }


                else if (ShotKind == 6 || ShotKind == 94)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/6_Chibiru_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;

                    // Kinds 6 and 94 share a prefab and a sound. Kind 6 spawns 8 units to the +x
                    // side of the unit and kind 94 spawns 8 units to the -x side.
                    if (ShotKind == 6)
                    {
                        Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x + 8.0f, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z + 1);
                    }
                    else if (ShotKind == 94)
                    {
                        Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 8.0f, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z + 1);
                    }

                    SoundEFF_Script.Instance.Play(36);
                }

                else if (ShotKind == 7)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/7_TsururinTsun_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;

                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x + 5.0f, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z + 1);

                    SoundEFF_Script.Instance.Play(38);
                }

                else if (ShotKind == 700)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/7_1_TsururinTsun_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;

                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x + 5.0f, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z + 1);

                    SoundEFF_Script.Instance.Play(28);
                }

                else if (ShotKind == 11)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/11_Turbo_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;


                    // The spawn point is not taken from this unit. It uses the world x of the
                    // enemy selected by Tubo_Atk_Index, a point 100 above this unit, and a fixed z
                    // of -25. That index has to be valid for MainPlayScript.EnemyUnit.
                    Shot_OJ[I].transform.localPosition = new Vector3(MainPlayScript.EnemyUnit[Tubo_Atk_Index].Distace_Point.position.x, Unit_Transform.localPosition.y + 100.0f, -25.0f);


                }
                else if (ShotKind == 701)
                {


                    // Kind 701 uses the same placement as kind 11 with a different prefab, and
                    // neither kind plays a sound here.
                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/11_1_Turbo_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;


                    Shot_OJ[I].transform.localPosition = new Vector3(MainPlayScript.EnemyUnit[Tubo_Atk_Index].Distace_Point.position.x, Unit_Transform.localPosition.y + 100.0f, -25.0f);


                }

                else if (ShotKind == 12 || ShotKind == 95)
                {


                    // Kinds 12 and 95 spawn 7 units to -x and 30 units up.
                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/12_Oboccha_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;


                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 7.0f, Unit_Transform.localPosition.y + 30.0f, Unit_Transform.localPosition.z + 1);

                    SoundEFF_Script.Instance.Play(56);


                }
                else if (ShotKind == 702 || ShotKind == 96)
                {


                    // Kinds 702 and 96 repeat the 12/95 branch exactly: same prefab, same offset
                    // and same sound.
                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/12_Oboccha_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;


                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 7.0f, Unit_Transform.localPosition.y + 30.0f, Unit_Transform.localPosition.z + 1);

                    SoundEFF_Script.Instance.Play(56);

                }

                else if (ShotKind == 14 || ShotKind == 35 || ShotKind == 41 || ShotKind == 22 || ShotKind == 32)
                {


                    // Five kinds share this prefab. It spawns 11 units to -x and one unit deeper.
                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/14_Mosquito_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;


                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 11, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z + 1);

                    SoundEFF_Script.Instance.Play(62);


                }

                else if (ShotKind == 18 || ShotKind == 23 || ShotKind == 29)
                {


                    // Kinds 18, 23 and 29 spawn 35 units to -x and 4 units up.
                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/18_Joedan_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;


                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 35, Unit_Transform.localPosition.y + 4, Unit_Transform.localPosition.z + 1);

                    SoundEFF_Script.Instance.Play(0);


                }



                else if (ShotKind == 21 || ShotKind == 26 || ShotKind == 38 || ShotKind == 44 || ShotKind == 49 || ShotKind == 50 || ShotKind == 56 || ShotKind == 61 || ShotKind == 72)
                {


                    // Nine kinds share this prefab. The shot drops from 550 units above the unit.
                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/21_UnchiRobot_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;


                    // The x offset scales with EnemyData[UnitIndex - 13, 4]. A value of 100, for
                    // example, puts the shot 80 units to -x. UnitIndex must therefore be at least
                    // 13 to give a valid row. The z value is taken from the player unit at
                    // Atk_Index, minus 1.
                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - GameController.Instance.EnemyData[UnitIndex - 13, 4] * 0.8f, Unit_Transform.localPosition.y + 550.0f, MainPlayScript.PlayerUnit[Atk_Index].transform.localPosition.z - 1);


                }

                else if (ShotKind == 25 || ShotKind == 46)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/25_Dodongadon_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;


                    // The combined offset is -12.5 on x and +15 on y, one unit in front on z, and
                    // the shot is tilted -45 degrees about z.
                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 7.5f - 5.0f, Unit_Transform.localPosition.y + 20.0f - 5.0f, Unit_Transform.localPosition.z - 1);
                    Shot_OJ[I].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -45));

                    SoundEFF_Script.Instance.Play(65);


                }


                else if (ShotKind == 31 || ShotKind == 87 || ShotKind == 97)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/31_BibiruMan_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;


                    // Kinds 31, 87 and 97 spawn 25 units to -x and 3.5 units lower.
                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 25.0f, Unit_Transform.localPosition.y - 3.5f, Unit_Transform.localPosition.z + 1);

                    SoundEFF_Script.Instance.Play(20);


                }

                else if (ShotKind == 45 || ShotKind == 47 || ShotKind == 48 || ShotKind == 53 || ShotKind == 54 || ShotKind == 55 || ShotKind == 63 || ShotKind == 64 || ShotKind == 65 || ShotKind == 68 || ShotKind == 73 || ShotKind == 79)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/45_SpyRobot_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;


                    // The shot is placed above the player target rather than near this unit. It
                    // uses the target's Distace_Point world x, a point 550 above this unit, and
                    // the target's z minus 11.
                    Shot_OJ[I].transform.localPosition = new Vector3(MainPlayScript.PlayerUnit[Atk_Index].Distace_Point.position.x, Unit_Transform.localPosition.y + 550.0f, MainPlayScript.PlayerUnit[Atk_Index].Distace_Point.position.z - 11);


                }

                else if (ShotKind == 57 || ShotKind == 67)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/57_Swan_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;


                    // Kinds 57 and 67 spawn 35 units to -x and 4 units lower, with the same sound
                    // as the 25/46 branch.
                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 35.0f, Unit_Transform.localPosition.y - 4.0f, Unit_Transform.localPosition.z + 1);


                    SoundEFF_Script.Instance.Play(65);

                }

                else if (ShotKind == 66 || ShotKind == 77 || ShotKind == 83)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/66_Santa_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;


                    // Kinds 66, 77 and 83 spawn 3 units to +x and 3.5 units lower, and play no
                    // sound here.
                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x + 3.0f, Unit_Transform.localPosition.y - 3.5f, Unit_Transform.localPosition.z + 1);


                }

                else if (ShotKind == 1000)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/100_Arale_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;

                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 7.0f, Unit_Transform.localPosition.y + 30.0f, Unit_Transform.localPosition.z + 1);



                    // Skill kinds call Shot_Init inside their own branch, with damage set to
                    // SkillData column 0 plus column 1 times the grade. For example, 100 + 20 * 3
                    // = 160 at grade 3. The ShotKind < 1000 guard at the end skips these kinds, so
                    // neither Shot_Init nor Unit_ATK_Init is called a second time.
                    Shot_OJ[I].Shot_Init(ShotKind, UnitIndex, Atk_Index, GameController.Instance.SkillData[AraleSkill_Index, 0] + GameController.Instance.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade);


                    SoundEFF_Script.Instance.Play(56);

                }
                else if (ShotKind == 1001)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/101_Arale_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;

                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 7.0f, Unit_Transform.localPosition.y + 30.0f, Unit_Transform.localPosition.z + 1);



                    // Here the third argument is not Atk_Index. It is SkillData column 6 plus the
                    // grade divided by column 7. For example, column 6 = 2, column 7 = 2 and grade
                    // 4 give 2 + 2 = 4. Column 7 is used as a divisor.
                    Shot_OJ[I].Shot_Init(ShotKind, UnitIndex, GameController.Instance.SkillData[AraleSkill_Index, 6] + AraleSkill_Grade/ GameController.Instance.SkillData[AraleSkill_Index, 7] , GameController.Instance.SkillData[AraleSkill_Index, 0] + GameController.Instance.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade);




                    SoundEFF_Script.Instance.Play(56);

                }
                else if (ShotKind == 1002)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/102_Arale_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;

                    // Kind 1002 differs from 1001 in its prefab, in spawning 35 units up instead
                    // of 30, and in its sound.
                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 7.0f, Unit_Transform.localPosition.y + 35.0f, Unit_Transform.localPosition.z + 1);



                    Shot_OJ[I].Shot_Init(ShotKind, UnitIndex, GameController.Instance.SkillData[AraleSkill_Index, 6] + AraleSkill_Grade / GameController.Instance.SkillData[AraleSkill_Index, 7], GameController.Instance.SkillData[AraleSkill_Index, 0] + GameController.Instance.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade);


                    SoundEFF_Script.Instance.Play(55);

                }

                else if (ShotKind == 1004)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/104_Arale_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;

                    // Kinds 1004 and 1005 spawn 50 units to -x and 100 units up at the unit's
                    // depth, and play no sound here.
                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 50, Unit_Transform.localPosition.y + 100, Unit_Transform.localPosition.z);



                    Shot_OJ[I].Shot_Init(ShotKind, UnitIndex, Atk_Index, GameController.Instance.SkillData[AraleSkill_Index, 0] + GameController.Instance.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade);


                }

                else if (ShotKind == 1005)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/105_Arale_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;

                    Shot_OJ[I].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 50, Unit_Transform.localPosition.y + 100, Unit_Transform.localPosition.z);



                    Shot_OJ[I].Shot_Init(ShotKind, UnitIndex, Atk_Index, GameController.Instance.SkillData[AraleSkill_Index, 0] + GameController.Instance.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade);


                }

                else if (ShotKind == 1006)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/106_Arale_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;

                    // The shot takes the unit's current position first, and only then is the unit
                    // lifted 1000 units on y. If these two steps were reversed, the shot would
                    // start 1000 units too high.
                    Shot_OJ[I].transform.localPosition = Unit_Transform.localPosition;

                    Unit_Transform.localPosition = new Vector3(Unit_Transform.localPosition.x, Unit_Transform.localPosition.y + 1000, Unit_Transform.localPosition.z);


                    Shot_OJ[I].Shot_Init(ShotKind, UnitIndex, Atk_Index, GameController.Instance.SkillData[AraleSkill_Index, 0] + GameController.Instance.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade);


                }

                else if (ShotKind == 1007)
                {


                    GameObject Temp_0 = Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/107_Arale_Shot_Prefab")) as GameObject;

                    Temp_0.name = "Shot_" + Unit_Transform.name + "_" + D_Shot;
                    Shot_OJ[I] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + D_Shot).GetComponent<Shot_Script>();

                    Shot_OJ[I].transform.parent = GameObject.Find("2_Play_Object").transform;

                    // Kind 1007 uses a fixed point, x = -550 and y = 0, inside "2_Play_Object". It
                    // keeps whatever local z the object has after reparenting.
                    Shot_OJ[I].transform.localPosition = new Vector3(-550.0f, 0, Shot_OJ[I].transform.localPosition.z);



                    Shot_OJ[I].Shot_Init(ShotKind, UnitIndex, Atk_Index, GameController.Instance.SkillData[AraleSkill_Index, 0] + GameController.Instance.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade);


                }

                // Kinds below 1000 are set up with the current target index and attack result. The
                // unit's attack state is then reset through Unit_ATK_Init.
                if (ShotKind < 1000)
                {


                    Shot_OJ[I].Shot_Init(ShotKind, UnitIndex, Atk_Index, Atk_Result);
                    Unit_ATK_Init();
                }



                // Stops after the first free slot, so each call spawns at most one shot.
                break;

            }
        }
    }

    /// <summary>
    /// Destroys every live shot object and empties its slot, so the next Shot_Make can reuse slots
    /// from index 0. It does nothing when all slots are already empty. Unity's Destroy takes effect
    /// at the end of the frame, but the slots are cleared at once.
    /// </summary>
    public void Shot_Destroy()
    {
        for (int I = 0; I < Shot_OJ.Length; I++)
        {
            if (Shot_OJ[I] != null)
            {

                Destroy(Shot_OJ[I].gameObject);
                Shot_OJ[I] = null;
            }
        }
    }

    /// <summary>
    /// Starts a skill. It stores the skill row and grade that Shot_Make reads for kinds 1000 and
    /// above, switches to the matching skill animation, and puts the attack cycle back at its
    /// start.
    /// </summary>
    public void AraleSkillShot(int TempIndex, int TempGrade)
    {
        AraleSkill_Index = TempIndex;
        AraleSkill_Grade = TempGrade;

        // The enum values are compared as integers so that a skill animation already playing is
        // not restarted. For example, index 2 targets Arale_SP_3 and only calls AniPlay if AniKind
        // is something else.
        if ((int)AniKind != (int)AniState.Arale_SP_1 + AraleSkill_Index)
        {
            AniPlay(AniState.Arale_SP_1 + AraleSkill_Index);
        }

        // Attack flags and the target index are reset. Kinds 1000, 1004, 1005, 1006 and 1007 later
        // pass Atk_Index into Shot_Init, so they receive 0 unless it is changed before Shot_Make
        // runs.
        Atk_Check = true;
        Atk_Operation_Check = false;
        Atk_Index = 0;

        // The attack animation index and both animation timers restart from zero.
        Atk_AniCheck = true;
        Atk_AniIndex = 0;
        Atk_AniTime_0 = 0;
        Atk_AniTime_1 = 0;




        // Marks that a skill is in progress. It is set after all the resets above.
        AraleSkillCheck = true;
    }
}
