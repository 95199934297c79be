/*
 * Builds and refreshes the in-play UI of Main_Play_Script: the map background panel, the status
 * and minimap panel, the unit and skill control panel, and the random selection panel. Each _Open
 * method instantiates its prefab from Resources only while its panel field is null, caches child
 * components by looking up numbered GameObject names, wires buttons to MainPlay_Button_Delegate,
 * and then calls BringIn. The Setting methods then reset those cached components from the current
 * save slot and stage, so they rely on the fields their matching _Open call assigns. Stage layouts
 * branch on NowStage % 20, with 4 and 14 as special cases, and on Endless_Stage_Check.
 */
using UnityEngine;
using System.Security.Cryptography;

public partial class Main_Play_Script : MonoBehaviour
{
    #region 1.맵UI 함수
    /// <summary>
    /// Creates the map panel on the first call, then on every call re-applies which map sprites are
    /// visible for the current stage type.
    /// </summary>
    void PlayMapImg_Panel_Open() // 1_01.PlayMapImg_Panel 연다
    {
        // Unity's overloaded == also reports a destroyed panel as null, so the prefab would be
        // built again in that case.
        if (PlayMapImg_Panel == null)
        {
            GameObject _play_map_Prefab;
            // Instantiate names the clone with a "(Clone)" suffix, so it is renamed before the
            // GameObject.Find on the next lines, which matches exact names.
            _play_map_Prefab = Instantiate(Resources.Load("0_Prefab/2_MainPlay_Prefab/PlayMapImg_Panel") as GameObject) as GameObject;
            _play_map_Prefab.name = "PlayMapImg_Panel";

            PlayMapImg_Panel = GameObject.Find("PlayMapImg_Panel").GetComponent<UIPanel>();
            // The panel is placed under "2_Play_Object" and zeroed in local space, so its position
            // is relative to that parent.
            PlayMapImg_Panel.transform.parent = GameObject.Find("2_Play_Object").transform;
            PlayMapImg_Panel.transform.localPosition = new Vector3(0, 0, 0);

            PMI_BG_Img = GameObject.Find("0_PMI_BG_Img").GetComponent<SimpleSprite>();
            PMI_BG_Img.transform.localPosition = new Vector3(0, 0, 0);

            // Stages where NowStage % 20 is 4 (for example 4, 24, 44) shift the background 150
            // units to the left.
            if (NowStage % 20 == 4)
            {
                PMI_BG_Img.transform.localPosition = new Vector3(-150, 0, 0);
            }
            Texture _map_Tex = null;
            // Normal stages pick between the plain "PlayMap_n" and the doubled "PlayMap_n_n"
            // texture by stage half, and stages 20 to 39 swap the halves. For example, NowStage 25
            // gives 25/20 = 1 and 25%20 = 5, which loads "PlayMap_1_1". NowStage 45 gives
            // "PlayMap_2", and NowStage 53 gives "PlayMap_2_2".
            if (Endless_Stage_Check == false)
            {
                if ((NowStage >= 20) && (NowStage <= 39))
                {
                    if ((NowStage % 20) < 10)
                    {
                        _map_Tex = Resources.Load("1_LoadImg/PlayMap_" + (NowStage / 20) + "_" + (NowStage / 20)) as Texture;
                    }
                    else
                    {
                        _map_Tex = Resources.Load("1_LoadImg/PlayMap_" + (NowStage / 20)) as Texture;

                    }
                }
                else
                {
                    if ((NowStage % 20) < 10)
                    {
                        _map_Tex = Resources.Load("1_LoadImg/PlayMap_" + (NowStage / 20)) as Texture;
                    }
                    else
                    {
                        _map_Tex = Resources.Load("1_LoadImg/PlayMap_" + (NowStage / 20) + "_" + (NowStage / 20)) as Texture;

                    }
                }
            }
            else
            {
                // In endless mode the integer Range excludes its maximum, so the map index is 0 to
                // 4, and each of the two texture variants has an even chance.
                int _rndNum = UnityEngine.Random.Range(0, 5);
                if (UnityEngine.Random.Range(0, 100) < 50)
                {
                    _map_Tex = Resources.Load("1_LoadImg/PlayMap_" + _rndNum) as Texture;
                }
                else
                {
                    _map_Tex = Resources.Load("1_LoadImg/PlayMap_" + _rndNum + "_" + _rndNum) as Texture;

                }
            }
            // If Resources.Load found no texture at the built path, _map_Tex is still null when it
            // is handed over here.
            GameController.Instance.SimpleSpriteSetting(PMI_BG_Img, _map_Tex, 620, 200);


            PlayMapBG_Button = GameObject.Find("0_PMI_BG_Button").GetComponent<UIButton>();

            PMI_CopyGun_Img = GameObject.Find("1_PMI_CopyGun_Img").GetComponent<PackedSprite>();


            // PMI_Barricade_Img must already be allocated, because its length sets how many
            // objects are looked up. 2 + i is added as integers before it is joined to the string,
            // so the names run "2_...", "3_..." and so on.
            for (int i = 0; i < PMI_Barricade_Img.Length; i++)
            {
                PMI_Barricade_Img[i] = GameObject.Find(2 + i + "_PMI_Barricade_Img").GetComponent<PackedSprite>();
            }

            PMI_EndLine_Img = GameObject.Find("5_PMI_EndLine_Img").GetComponent<PackedSprite>();

            PMI_LeftBlock_Img = GameObject.Find("10_PMI_LeftBlock_Img").GetComponent<PackedSprite>();
        }

        // Everything from here on also runs on repeat calls and reuses the cached components.
        PlayMapImg_Panel.BringIn();
        // The left block is shown by default and hidden only on % 20 == 4 stages. This check
        // applies in endless mode as well.
        PMI_LeftBlock_Img.renderer.enabled = true;

        if (NowStage % 20 == 4)
        {
            PMI_LeftBlock_Img.renderer.enabled = false;
        }
        PlayMapBG_Button.gameObject.SetActive(false);


        // Normal % 20 == 4 stages move the barricades to x = -26.52 and show them in place of the
        // copy gun. % 20 == 14 stages show the copy gun and the end line. Other stages show only
        // the copy gun. Endless mode moves the barricades to x = 274.28 and shows both the
        // barricades and the copy gun.
        if (Endless_Stage_Check == false)
        {
            if ((NowStage % 20) == 4)
            {
                for (int i = 0; i < PMI_Barricade_Img.Length; i++)
                {
                    PMI_Barricade_Img[i].transform.localPosition = new Vector3(-26.52146f, PMI_Barricade_Img[i].transform.localPosition.y, PMI_Barricade_Img[i].transform.localPosition.z);
                }
                PMI_CopyGun_Img.renderer.enabled = false;
                for (int i = 0; i < PMI_Barricade_Img.Length; i++)
                {
                    PMI_Barricade_Img[i].renderer.enabled = true;
                }
                PMI_EndLine_Img.renderer.enabled = false;
            }
            else if ((NowStage % 20) == 14)
            {
                PMI_CopyGun_Img.renderer.enabled = true;
                for (int i = 0; i < PMI_Barricade_Img.Length; i++)
                {
                    PMI_Barricade_Img[i].renderer.enabled = false;
                }
                PMI_EndLine_Img.renderer.enabled = true;
            }
            else
            {
                PMI_CopyGun_Img.renderer.enabled = true;
                for (int i = 0; i < PMI_Barricade_Img.Length; i++)
                {
                    PMI_Barricade_Img[i].renderer.enabled = false;
                }
                PMI_EndLine_Img.renderer.enabled = false;
            }
        }
        else
        {
            for (int i = 0; i < PMI_Barricade_Img.Length; i++)
            {
                PMI_Barricade_Img[i].transform.localPosition = new Vector3(274.2774f, PMI_Barricade_Img[i].transform.localPosition.y, PMI_Barricade_Img[i].transform.localPosition.z);
            }
            PMI_CopyGun_Img.renderer.enabled = true;
            for (int i = 0; i < PMI_Barricade_Img.Length; i++)
            {
                PMI_Barricade_Img[i].renderer.enabled = true;
            }
            PMI_EndLine_Img.renderer.enabled = false;
        }
    }
    #endregion

    #region 2.플레이 UI 함수
    /// <summary>
    /// Creates the status and minimap panel on the first call and brings it in on every call.
    /// Play_Arale_UI_Setting reads the fields cached here.
    /// </summary>
    void Play_Arale_UI_Panel_Open() // 2_01.Play_Arale_UI_Panel 연다
    {
        if (Play_Arale_UI_Panel == null) // UI 프리팹을 만들지 않았다.
        {
            GameObject _P_Arale_UI;
            _P_Arale_UI = Instantiate(Resources.Load("0_Prefab/2_MainPlay_Prefab/Play_Arale_UI_Panel") as GameObject) as GameObject;
            _P_Arale_UI.name = "Play_Arale_UI_Panel";

            Play_Arale_UI_Panel = GameObject.Find("Play_Arale_UI_Panel").GetComponent<UIPanel>();
            Play_Arale_UI_Panel.transform.parent = GameObject.Find("1_UI_Object").transform; // 부모를 설정한다

            PUP_Arale_HP_Img = GameObject.Find("4_PUP_Arale_HP_Img").GetComponent<PackedSprite>();

            for (int i = 0; i < PUP_Arale_Burning_Img.Length; i++)
            {
                // The burning images are found under consecutive names starting at "5_", one per
                // array slot.
                PUP_Arale_Burning_Img[i] = GameObject.Find((5 + i) + "_PUP_Arale_Burning_Img").GetComponent<PackedSprite>();
            }

            PUP_Arale_Bur_Star_Img = GameObject.Find("8_PUP_Arale_Bur_Star_Img").GetComponent<PackedSprite>();
            PUP_Arale_Bur_Star_Eff_Img = GameObject.Find("9_PUP_Arale_Bur_Star_Eff_Img").GetComponent<PackedSprite>();
            PUP_Arale_Bur_Star_Num_Img = GameObject.Find("10_PUP_Arale_Bur_Star_Num_Img").GetComponent<PackedSprite>();

            PUP_Arale_Level_Text = GameObject.Find("11_PUP_Arale_Level_Text").GetComponent<SpriteText>();

            PUP_Arale_Stop_Button = GameObject.Find("12_PUP_Arale_Stop_Button").GetComponent<UIButton>();
            PUP_Arale_Stop_Button.SetValueChangedDelegate(MainPlay_Button_Delegate);
            PUP_Arale_Stop_Img = GameObject.Find("13_PUP_Arale_Stop_Img").GetComponent<PackedSprite>();
            // This object shares the "13_" prefix with the stop image. Find compares full names,
            // so the two lookups stay distinct.
            PUP_Arale_Burning_Button = GameObject.Find("13_PUP_Arale_Burning_Button").GetComponent<UIButton>();
            PUP_Arale_Burning_Button.SetValueChangedDelegate(MainPlay_Button_Delegate);
            

            PUP_MiniMap_Gauge_Img = GameObject.Find("1_PUP_MiniMap_Gauge_Img").GetComponent<PackedSprite>();
            PUP_MiniMap_AralePos_Img = GameObject.Find("2_PUP_MiniMap_AralePos_Img").GetComponent<PackedSprite>();
            // The wave markers use names 3, 4 and 7, which are not consecutive, so they are
            // assigned one by one. Both marker arrays must already hold at least three and two
            // entries.
            PUP_MiniMap_EnemyWave_Img[0] = GameObject.Find("3_PUP_MiniMap_EnemyWave_Img").GetComponent<PackedSprite>();
            PUP_MiniMap_EnemyWave_Img[1] = GameObject.Find("4_PUP_MiniMap_EnemyWave_Img").GetComponent<PackedSprite>();
            PUP_MiniMap_EnemyWave_Img[2] = GameObject.Find("7_PUP_MiniMap_EnemyWave_Img").GetComponent<PackedSprite>();
            PUP_MiniMap_EndIcon_Img[0] = GameObject.Find("5_PUP_MiniMap_EndIcon_Img").GetComponent<PackedSprite>();
            PUP_MiniMap_EndIcon_Img[1] = GameObject.Find("6_PUP_MiniMap_EndIcon_Img").GetComponent<PackedSprite>();

            PUP_ScreenLeft_Button = GameObject.Find("2_PUP_ScreenLeft_Button").GetComponent<UIButton>();
            PUP_ScreenRight_Button = GameObject.Find("3_PUP_ScreenRight_Button").GetComponent<UIButton>();

            PUP_Pause_Button = GameObject.Find("60_PUP_Pause_Button").GetComponent<UIButton>();

            PUP_ScreenLeft_Button.SetValueChangedDelegate(MainPlay_Button_Delegate);
            PUP_ScreenRight_Button.SetValueChangedDelegate(MainPlay_Button_Delegate);
            PUP_Pause_Button.SetValueChangedDelegate(MainPlay_Button_Delegate);

            PUP_Ready_Img = GameObject.Find("90_PUP_Ready_Img").GetComponent<PackedSprite>();
            PUP_Go_Img = GameObject.Find("91_PUP_Go_Img").GetComponent<PackedSprite>();

            PUP_Smoke_Img = GameObject.Find("92_PUP_Smoke_Img").GetComponent<PackedSprite>();
            PUP_Spark_Img = GameObject.Find("93_PUP_Spark_Img").GetComponent<PackedSprite>();
            PUP_Warning_Img = GameObject.Find("4_PUP_Warning_Img").GetComponent<PackedSprite>();

            // The gauge's UVs are captured once, right after creation and before
            // Play_Arale_UI_Setting resizes it.
            MiniMap_Gauge_Rect = PUP_MiniMap_Gauge_Img.GetUVs();
        }
        
        Play_Arale_UI_Panel.BringIn();
    }
    /// <summary>
    /// Resets the status panel to its start-of-stage look: the Ready and Go images, the burning
    /// gauges, the level text, the stop icon and the minimap markers.
    /// </summary>
    void Play_Arale_UI_Setting()
    {
        PUP_Ready_Img.renderer.enabled = true;
        PUP_Go_Img.renderer.enabled = false;
        PUP_Smoke_Img.renderer.enabled = false;
        PUP_Spark_Img.renderer.enabled = false;

        // Ready starts 200 units to the left and fully transparent, because its alpha is 0. Go
        // starts at the origin.
        PUP_Ready_Img.transform.localPosition = new Vector3(-200, PUP_Ready_Img.transform.localPosition.y, PUP_Ready_Img.transform.localPosition.z);
        PUP_Ready_Img.SetColor(new Color(1, 1, 1, 0));
        PUP_Go_Img.transform.localPosition = new Vector3(0, 0, -1);


        PUP_Arale_HP_Img.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
        // All three burning images are rotated 90 degrees about z, and only the first one stays
        // visible.
        PUP_Arale_Burning_Img[0].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
        PUP_Arale_Burning_Img[1].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
        PUP_Arale_Burning_Img[2].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));

        PUP_Arale_Burning_Img[1].renderer.enabled = false;
        PUP_Arale_Burning_Img[2].renderer.enabled = false;

        PUP_Arale_Bur_Star_Img.PlayAnim(0);
        PUP_Arale_Bur_Star_Eff_Img.renderer.enabled = false;
        PUP_Arale_Bur_Star_Num_Img.renderer.enabled = false;

        PUP_Arale_Level_Text.Text = "" + GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Level;

        if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[26] == 0)
        {
            PUP_Arale_Stop_Img.PlayAnim(2); // 등급이 0 이면 X를 보여줌 아니면 기본 이미지

        }
        else
        {
            PUP_Arale_Stop_Img.PlayAnim(0); // 등급이 0 이면 X를 보여줌 아니면 기본 이미지
        }

        // The minimap gauge is reset to 55 by 6.
        PUP_MiniMap_Gauge_Img.SetSize(55, 6);


        // Every branch puts the Arale marker and the second end icon at (-24, 0.5, -2) and differs
        // only in visibility. % 20 == 4 and endless show waves 0 and 1 with no end icon. % 20 ==
        // 14 adds end icon 1. Other stages show wave 2 and end icon 0.
        if (Endless_Stage_Check == false)
        {
            if ((NowStage % 20) == 4)
            {
                PUP_MiniMap_AralePos_Img.transform.localPosition = new Vector3(-24.0f, 0.5f, -2);
                PUP_MiniMap_EnemyWave_Img[0].renderer.enabled = true;
                PUP_MiniMap_EnemyWave_Img[1].renderer.enabled = true;
                PUP_MiniMap_EnemyWave_Img[2].renderer.enabled = false;
                PUP_MiniMap_EndIcon_Img[0].renderer.enabled = false;
                PUP_MiniMap_EndIcon_Img[1].renderer.enabled = false;
                PUP_MiniMap_EndIcon_Img[1].transform.localPosition = new Vector3(-24.0f, 0.5f, -2);
            }
            else if ((NowStage % 20) == 14)
            {
                PUP_MiniMap_AralePos_Img.transform.localPosition = new Vector3(-24.0f, 0.5f, -2);
                PUP_MiniMap_EnemyWave_Img[0].renderer.enabled = true;
                PUP_MiniMap_EnemyWave_Img[1].renderer.enabled = true;
                PUP_MiniMap_EnemyWave_Img[2].renderer.enabled = false;
                PUP_MiniMap_EndIcon_Img[0].renderer.enabled = false;
                PUP_MiniMap_EndIcon_Img[1].renderer.enabled = true;
                PUP_MiniMap_EndIcon_Img[1].transform.localPosition = new Vector3(-24.0f, 0.5f, -2);
            }
            else
            {
                PUP_MiniMap_AralePos_Img.transform.localPosition = new Vector3(-24.0f, 0.5f, -2);
                PUP_MiniMap_EnemyWave_Img[0].renderer.enabled = false;
                PUP_MiniMap_EnemyWave_Img[1].renderer.enabled = false;
                PUP_MiniMap_EnemyWave_Img[2].renderer.enabled = true;
                PUP_MiniMap_EndIcon_Img[0].renderer.enabled = true;
                PUP_MiniMap_EndIcon_Img[1].renderer.enabled = false;
                PUP_MiniMap_EndIcon_Img[1].transform.localPosition = new Vector3(-24.0f, 0.5f, -2);
            }
        }
        else
        {
            PUP_MiniMap_AralePos_Img.transform.localPosition = new Vector3(-24.0f, 0.5f, -2);
            PUP_MiniMap_EnemyWave_Img[0].renderer.enabled = true;
            PUP_MiniMap_EnemyWave_Img[1].renderer.enabled = true;
            PUP_MiniMap_EnemyWave_Img[2].renderer.enabled = false;
            PUP_MiniMap_EndIcon_Img[0].renderer.enabled = false;
            PUP_MiniMap_EndIcon_Img[1].renderer.enabled = false;
            PUP_MiniMap_EndIcon_Img[1].transform.localPosition = new Vector3(-24.0f, 0.5f, -2);
            
        }
        PUP_Warning_Img.renderer.enabled = false;
    }

    void MiniMap_Arale()
    {
        // Scales the unit's x by 24/280 onto the minimap. For example, x = 140 gives 12 and x =
        // -280 gives -24, which is the marker's start position. The unit used is the PlayerUnit
        // entry at index Arale.
        PUP_MiniMap_AralePos_Img.transform.localPosition = new Vector3(PlayerUnit[Arale].transform.localPosition.x * 24 / 280, 0.5f, -2);
    }

    /// <summary>
    /// Creates the control panel on the first call and brings it in on every call.
    /// Play_Control_UI_Setting reads the fields cached here.
    /// </summary>
    void Play_Control_UI_Panel_Open() // 2_02.Play_Control_UI_Panel 연다
    {
        if (Play_Control_UI_Panel == null) // UI 프리팹을 만들지 않았다.
        {
            GameObject _P_Control_UI;
            _P_Control_UI = Instantiate(Resources.Load("0_Prefab/2_MainPlay_Prefab/Play_Control_UI_Panel") as GameObject) as GameObject;
            _P_Control_UI.name = "Play_Control_UI_Panel";

            Play_Control_UI_Panel = GameObject.Find("Play_Control_UI_Panel").GetComponent<UIPanel>();
            Play_Control_UI_Panel.transform.parent = GameObject.Find("1_UI_Object").transform; // 부모를 설정한다

            PUP_CopyGun_Battery_Img = GameObject.Find("5_PUP_CopyGun_Battery_Img").GetComponent<PackedSprite>();
            PUP_CopyGun_Now_Battery_Text = GameObject.Find("6_PUP_CopyGun_Now_Battery_Text").GetComponent<SpriteText>();
            PUP_CopyGun_Max_Battery_Text = GameObject.Find("7_PUP_CopyGun_Max_Battery_Text").GetComponent<SpriteText>();

            PUP_Robovitan_Gauge_Img = GameObject.Find("9_PUP_Robovitan_Gauge_Img").GetComponent<PackedSprite>();
            PUP_Robovitan_Now_Gauge_Text = GameObject.Find("10_PUP_Robovitan_Now_Gauge_Text").GetComponent<SpriteText>();
            PUP_Robovitan_Max_Robovitan_Text = GameObject.Find("11_PUP_Robovitan_Max_Robovitan_Text").GetComponent<SpriteText>();

            // Unit buttons are named from "20_" upward. Each button's whole Transform hierarchy,
            // including its own transform, is scanned for exactly named children, and a name that
            // is not found leaves that slot's array entry unset.
            for (int i = 0; i < PUP_Unit_Button.Length; i++)
            {
                PUP_Unit_Button[i] = GameObject.Find((i + 20) + "_PUP_Unit_Button").GetComponent<UIButton>();
                PUP_Unit_Button[i].SetValueChangedDelegate(MainPlay_Button_Delegate);
                Transform[] Children = PUP_Unit_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform t in Children)
                {
                    if (t.name.Equals("UnitIcon_Img"))
                        PUP_UnitIcon_Img[i] = t.GetComponent<PackedSprite>();
                    else if (t.name.Equals("Use_Battery_Text"))
                        PUP_Use_Battery_Text[i] = t.GetComponent<SpriteText>();
                    else if (t.name.Equals("UnitLock_Img"))
                        PUP_UnitLock_Img[i] = t.GetComponent<PackedSprite>();
                    else if (t.name.Equals("UnitCoolTime_Img"))
                    {
                        PUP_UnitCoolTime_Img[i] = t.GetComponent<PackedSprite>();
                        // The cooldown image's original UVs are stored per unit next to the
                        // sprite.
                        Unit_CoolTime_Rect[i] = PUP_UnitCoolTime_Img[i].GetUVs();
                    }
                }
            }

            // Skill buttons follow the same pattern, with names from "40_" upward.
            for (int i = 0; i < PUP_Skill_Button.Length; i++)
            {
                PUP_Skill_Button[i] = GameObject.Find((i + 40) + "_PUP_Skill_Button").GetComponent<UIButton>();
                PUP_Skill_Button[i].SetValueChangedDelegate(MainPlay_Button_Delegate);
                Transform[] Children = PUP_Skill_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform t in Children)
                {
                    if (t.name.Equals("Skill_Img"))
                        PUP_Skill_Img[i] = t.GetComponent<PackedSprite>();
                    else if (t.name.Equals("Use_Robovitan_Text"))
                        PUP_Use_Robovitan_Text[i] = t.GetComponent<SpriteText>();
                }
            }

            PUP_Left_Button = GameObject.Find("50_PUP_Left_Button").GetComponent<UIButton>();
            PUP_Left_Button.SetValueChangedDelegate(MainPlay_Button_Delegate);
            PUP_Right_Button = GameObject.Find("51_PUP_Right_Button").GetComponent<UIButton>();
            PUP_Right_Button.SetValueChangedDelegate(MainPlay_Button_Delegate);

            Left_Button_Img = GameObject.Find("Left_Button_Img").GetComponent<PackedSprite>();
            Right_Button_Img = GameObject.Find("Right_Button_Img").GetComponent<PackedSprite>();
        }

        Play_Control_UI_Panel.BringIn();
    }
    /// <summary>
    /// Computes both gauge maxima from base data, chipsets and ability grades, then empties the
    /// gauges, clears the cooldowns and fills the unit and skill buttons.
    /// </summary>
    void Play_Control_UI_Setting()
    {
        // 게이지
        CopyGun_Max_Battery = GameController.Instance.AraleData[12];
        // Each chipset slot holding id 8 adds ItemData[7,1] + ItemData[7,2] × (slot grade +
        // Ability_Chipset_Up). For example, a base of 100 with one such slot, ItemData[7,1] = 10,
        // ItemData[7,2] = 5, grade 2 and Ability_Chipset_Up 1 gives 100 + 10 + 15 = 125. Ability
        // grade 9 then adds grade × AbilityData[9,3].
        for (int i = 0; i < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot.Length; i++)
        {
            if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[i] == 8)
            {
                CopyGun_Max_Battery += GameController.Instance.ItemData[7, 1] + GameController.Instance.ItemData[7, 2] * ( GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Slot[i] + Ability_Chipset_Up);
            }
        }
        CopyGun_Max_Battery += GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[9] * GameController.Instance.AbilityData[9, 3];
        CopyGun_Now_Battery = 0; // 현재 배터리는 크기를 위해 나중에 최대 배터리 량을 설정하고 설정한다.
        // The width uses integer math: now × 24 / max. With now = 50 and max = 137 that is 1200 /
        // 137 = 8, and with now = 0 it is 0. (int)CopyGun_Max_Battery must be at least 1, or the
        // division throws DivideByZeroException.
        PUP_CopyGun_Battery_Img.SetSize((int)CopyGun_Now_Battery * 24 / (int)CopyGun_Max_Battery, 13); // 게이지를 설정한다 현재 배터리 / 전체배터리 의 비율로 사이즈를 설정한다
        PUP_CopyGun_Now_Battery_Text.Text = "" + (int)CopyGun_Now_Battery;
        PUP_CopyGun_Max_Battery_Text.Text = "/" + (int)CopyGun_Max_Battery;


        // Follows the same formula as the battery, but with AraleData[9], chipset id 6 scaled by
        // ItemData row 5, and ability grade 6 scaled by AbilityData[6,3].
        Robovitan_Max_Gauge = GameController.Instance.AraleData[9]; // 로보비탄 계산식

        for (int i = 0; i < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot.Length; i++)
        {
            if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[i] == 6)
            {
                Robovitan_Max_Gauge += GameController.Instance.ItemData[5, 1] + GameController.Instance.ItemData[5, 2] * (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Slot[i] + Ability_Chipset_Up);
            }
        }
        Robovitan_Max_Gauge += GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[6] * GameController.Instance.AbilityData[6, 3];
        Robovitan_Now_Gauge = 0; // 현재 배터리는 크기를 위해 나중에 최대 배터리 량을 설정하고 설정한다.
        // The same integer ratio and non-zero rule as the battery gauge apply here.
        PUP_Robovitan_Gauge_Img.SetSize((int)Robovitan_Now_Gauge * 24 / (int)Robovitan_Max_Gauge, 13); // 게이지를 설정한다 현재 배터리 / 전체배터리 의 비율로 사이즈를 설정한다
        PUP_Robovitan_Now_Gauge_Text.Text = "" + (int)Robovitan_Now_Gauge;
        PUP_Robovitan_Max_Robovitan_Text.Text = "/" + (int)Robovitan_Max_Gauge;

        CopyGun_Now_Time = 0; // 초마다 배터리가 차는 변수 초기화
        Robovitan_Now_Time = 0; // 초마다 배터리가 차는 변수 초기화
        // Unit_CoolTime is cleared over its own length, which may differ from the button count
        // used below.
        for (int i = 0; i < Unit_CoolTime.Length; i++)
        {
            Unit_CoolTime[i] = 0;    // 유닛 쿨타임 변수 초기화
        }

        // The icon animation index is i × 2 (0, 2, 4 ...). Only a Unit_Lock value of 100 hides the
        // lock and shows the cost from UnitData[i,0]. A value of 0 and any other value both show
        // the lock with blank text. Unit_Lock and UnitData need at least as many entries as there
        // are buttons.
        for (int i = 0; i < PUP_Unit_Button.Length; i++)
        {
            PUP_UnitIcon_Img[i].PlayAnim(0 + (i * 2));
            if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[i] == 100)
            {
                PUP_UnitLock_Img[i].renderer.enabled = false;
                PUP_Use_Battery_Text[i].Text = "" + GameController.Instance.UnitData[i, 0];
                PUP_UnitCoolTime_Img[i].renderer.enabled = false;
            }
            else if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[i] == 0)
            {
                PUP_UnitLock_Img[i].renderer.enabled = true;
                PUP_Use_Battery_Text[i].Text = "";
                PUP_UnitCoolTime_Img[i].renderer.enabled = false;

            }
            else
            {
                PUP_UnitLock_Img[i].renderer.enabled = true;
                PUP_Use_Battery_Text[i].Text = "";
                PUP_UnitCoolTime_Img[i].renderer.enabled = false;
            }

        }

        // A slot value of -1 plays animation 24 and 0 plays 25, both with no cost. A skill id n
        // plays animation n - 1 + 12 and shows SkillData[n-1,2]. For example, id 3 plays animation
        // 14 and shows SkillData[2,2].
        for (int i = 0; i < PUP_Skill_Button.Length; i++)
        {
            if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] == -1)
            {
                PUP_Skill_Img[i].PlayAnim(24);
                PUP_Use_Robovitan_Text[i].Text = "";
            }
            else if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] == 0)
            {
                PUP_Skill_Img[i].PlayAnim(25);
                PUP_Use_Robovitan_Text[i].Text = "";
            }
            else
            {
                PUP_Skill_Img[i].PlayAnim(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] - 1 + 12);
                PUP_Use_Robovitan_Text[i].Text = "" + GameController.Instance.SkillData[GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] - 1 , 2];
            }
        }

    }

    /// <summary>
    /// Creates the random selection panel on the first call, then on each call brings it in and
    /// hides all of its choices.
    /// </summary>
    void Play_Random_UI_Panel_Open() // 2_03.Play_Random_UI_Panel 연다
    {
        if (Play_Random_UI_Panel == null) // UI 프리팹을 만들지 않았다.
        {
            GameObject _P_Random_UI;
            _P_Random_UI = Instantiate(Resources.Load("0_Prefab/2_MainPlay_Prefab/Play_Random_UI_Panel") as GameObject) as GameObject;
            _P_Random_UI.name = "Play_Random_UI_Panel";

            Play_Random_UI_Panel = GameObject.Find("Play_Random_UI_Panel").GetComponent<UIPanel>();
            Play_Random_UI_Panel.transform.parent = GameObject.Find("1_UI_Object").transform; // 부모를 설정한다

            PRU_CopyGun_Img = GameObject.Find("1_PRU_CopyGun_Img").GetComponent<PackedSprite>();

            for (int i = 0; i < PRU_Select_Button.Length; i++)
            {
                // Select buttons are named from "2_" upward, and their icon and skill children are
                // matched by exact name.
                PRU_Select_Button[i] = GameObject.Find((i + 2) + "_PRU_Select_Button").GetComponent<UIButton>();
                PRU_Select_Button[i].SetValueChangedDelegate(MainPlay_Button_Delegate);
                Transform[] Children = PRU_Select_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform t in Children)
                {
                    if (t.name.Equals("0_UnitIcon_Img"))
                        PRU_UnitIcon_Img[i] = t.GetComponent<PackedSprite>();
                    else if (t.name.Equals("1_Skill_Img"))
                        Skill_Img[i] = t.GetComponent<PackedSprite>();
                }
            }
        }
        

        Play_Random_UI_Panel.BringIn();

        // Every call moves each select button to x = 110 and deactivates it with both of its
        // images hidden, so a call here always starts from an empty selection.
        for (int i = 0; i < PRU_Select_Button.Length; i++)
        {
            PRU_Select_Button[i].transform.localPosition = new Vector3(110, PRU_Select_Button[i].transform.localPosition.y, PRU_Select_Button[i].transform.localPosition.z);
            PRU_Select_Button[i].gameObject.SetActive(false);
            PRU_UnitIcon_Img[i].renderer.enabled = false;
            Skill_Img[i].renderer.enabled = false;
        }
    }
    #endregion
}
