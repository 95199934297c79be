/*
 * Opens and fills in the main-menu panels for the Senbe upgrade screens, the world map and a
 * world's stage map. Each *_Open method creates its panel from a Resources prefab on first use,
 * caches the component references it needs, points every button at MainMenu_Button_Delegate, and
 * brings the panel in. The matching *_Setting method then refreshes what is shown from the current
 * save slot in GameController.Instance. The callers set the menu state and an index before
 * opening, because the open and setting code reads them. Because the references are filled only on
 * first open, each *_Setting method must run after its *_Open.
 */
using UnityEngine;

public partial class Main_Menu_Script : MonoBehaviour {

    #region Senbe_Slot_Buy_Panel_Open
    /// <summary>
    /// Lazily builds the slot-buy panel and then shows it. Each later call skips the load and only
    /// shows it again, with the note image set to the current language.
    /// </summary>
    private void Senbe_Slot_Buy_Panel_Open() {
        if (Senbe_Slot_Buy_Panel == null) {
            // Instantiate appends "(Clone)" to the object's name, so the rename below is what lets
            // GameObject.Find locate the panel by its plain prefab name.
            GameObject LoadObj = Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Senbe_Slot_Buy_Panel")) as GameObject;
            LoadObj.name = "Senbe_Slot_Buy_Panel";

            Senbe_Slot_Buy_Panel = GameObject.Find("Senbe_Slot_Buy_Panel").GetComponent<UIPanel>();
            // Reparenting under "1_UI_Object" keeps the panel in the same UI hierarchy as the
            // other menu panels.
            Senbe_Slot_Buy_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            SSB_Note_Img = GameObject.Find("1_SSB_Note_Img").GetComponent<PackedSprite>();

            SSB_OK_Button = GameObject.Find("2_SSB_OK_Button").GetComponent<UIButton>();
            SSB_Cancel_Button = GameObject.Find("3_SSB_Cancel_Button").GetComponent<UIButton>();

            // Both buttons share the menu-wide delegate, which is where their presses are handled.
            SSB_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            SSB_Cancel_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
        }
        Senbe_Slot_Buy_Panel.BringIn();

        // Runs on every open, not just the first, so a language change made since the last open is
        // picked up.
        SSB_Note_Img.PlayAnim(GameController.Instance.Option_Language);
    }
    #endregion






    //でんべえのステータスパネル
    #region Senbe_Lap_Panel_Open
    private void Senbe_Lap_Panel_Open() {
        // The children are found by numbered names in the prefab. Renaming or renumbering them in
        // the prefab breaks these Find calls with a null reference.
        if (Senbe_Upgrade_Panel == null) {
            GameObject LoadObj = Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Senbe_Upgrade_Panel")) as GameObject;
            LoadObj.name = "Senbe_Upgrade_Panel";

            Senbe_Upgrade_Panel = GameObject.Find("Senbe_Upgrade_Panel").GetComponent<UIPanel>();
            Senbe_Upgrade_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            SLP_InfoBG_0_Img = GameObject.Find("0_SLP_InfoBG_0_Img").GetComponent<PackedSprite>();
            SLP_InfoBG_1_Img = GameObject.Find("0_SLP_InfoBG_1_Img").GetComponent<PackedSprite>();

            SLP_LevelUp_Button = GameObject.Find("2_SLP_LevelUp_Button").GetComponent<UIButton>();
            SLP_LevelUp_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);

            SLP_Info_SkillName_Img = GameObject.Find("4_0_SLP_Info_SkillName_Img").GetComponent<PackedSprite>();
            SLP_Info_SkillInfo_Img = GameObject.Find("4_1_SLP_Info_SkillInfo_Img").GetComponent<PackedSprite>();
            SLP_Info_SkillRobo_0_Img = GameObject.Find("4_2_SLP_Info_SkillRobo_0_Img").GetComponent<PackedSprite>();
            SLP_Info_SkillRobo_1_Text = GameObject.Find("4_3_SLP_Info_SkillRobo_1_Text").GetComponent<SpriteText>();
            SLP_Info_AbilityInfo_Img = GameObject.Find("4_5_SLP_Info_AbilityInfo_Img").GetComponent<PackedSprite>();

            // The numeric prefix is added before the string is joined, because the + operators
            // evaluate left to right. For example, i = 1 gives 1 + 3 = 4 and finds
            // "4_SLP_BagKind_Button".
            for (int i = 0; i < SLP_BagKind_Button.Length; ++i) {
                SLP_BagKind_Button[i] = GameObject.Find(i + 3 + "_SLP_BagKind_Button").GetComponent<UIButton>();
                SLP_BagKind_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
            }

            // Each bag button carries its own skill image, selection highlight and grade text.
            // These are picked out of its child hierarchy by exact name and stored at the same
            // index, so slot i in all four arrays describes the same bag.
            for (int i = 0; i < SLP_Bag_Button.Length; ++i) {
                SLP_Bag_Button[i] = GameObject.Find(i + 5 + "_SLP_Bag_Button").GetComponent<UIButton>();
                SLP_Bag_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                Transform[] Children;
                Children = SLP_Bag_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform child in Children) {
                    if (child.name.Equals("Skill_Img")) {
                        SLP_Skill_Img[i] = child.GetComponent<PackedSprite>();
                    } else if (child.name.Equals("Bag_Select_Img")) {
                        SLP_Bag_Select_Img[i] = child.GetComponent<PackedSprite>();
                    } else if (child.name.Equals("Grade_Text")) {
                        SLP_Grade_Text[i] = child.GetComponent<SpriteText>();
                    }
                }
            }

            SLP_SkillUP_Pirce_Text = GameObject.Find("17_SLP_SkillUP_Pirce_Text").GetComponent<SpriteText>();



            // Ability buttons start at prefix 20, so i = 0 finds "20_SLP_Ability_Button". Their
            // icon, highlight and level text are collected by child name in the same way as the
            // bag buttons.
            for (int i = 0; i < SLP_Ability_Button.Length; ++i) {
                SLP_Ability_Button[i] = GameObject.Find(i + 20 + "_SLP_Ability_Button").GetComponent<UIButton>();
                SLP_Ability_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                Transform[] Children;
                Children = SLP_Ability_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform child in Children) {
                    if (child.name.Equals("Ability_Img")) {
                        SLP_Ability_Img[i] = child.GetComponent<PackedSprite>();
                    } else if (child.name.Equals("Ability_Select_Img")) {
                        SLP_Ability_Select_Img[i] = child.GetComponent<PackedSprite>();
                    } else if (child.name.Equals("Ability_Level_Text")) {
                        Ability_Level_Text[i] = child.GetComponent<SpriteText>();
                    }
                }
            }





        }
        // This runs on every open, whether or not the panel was just created.
        Senbe_Upgrade_Panel.BringIn();

        // The level-up button is hidden on each open. It stays hidden until other code turns it
        // back on.
        SLP_LevelUp_Button.gameObject.SetActive(false);
    }
    #endregion

    /// <summary>
    /// Resets the status panel to match SLP_Choice_Index. It shows only the matching background,
    /// hides the skill and ability info, clears the price text and removes every selection
    /// highlight and level text. It then redraws the bag or ability grid.
    /// </summary>
    private void Senbe_Lap_Setting() {
        // Choice 0 shows background 0. Any other value, not just 1, shows background 1.
        if (SLP_Choice_Index == 0) {
            SLP_InfoBG_0_Img.renderer.enabled = true;
            SLP_InfoBG_1_Img.renderer.enabled = false;
        } else {
            SLP_InfoBG_0_Img.renderer.enabled = false;
            SLP_InfoBG_1_Img.renderer.enabled = true;
        }
        SLP_Info_SkillName_Img.renderer.enabled = false;
        SLP_Info_SkillInfo_Img.renderer.enabled = false;
        SLP_Info_SkillRobo_0_Img.renderer.enabled = false;
        SLP_Info_SkillRobo_1_Text.renderer.enabled = false;
        SLP_Info_AbilityInfo_Img.renderer.enabled = false;


        // Clearing the price means no upgrade cost is shown until a bag is selected again.
        SLP_SkillUP_Pirce_Text.Text = string.Empty;

        for (int i = 0; i < SLP_Bag_Select_Img.Length; ++i) {
            SLP_Bag_Select_Img[i].renderer.enabled = false;
        }
        for (int i = 0; i < SLP_Ability_Select_Img.Length; ++i) {
            SLP_Ability_Select_Img[i].renderer.enabled = false;
        }
        // The level texts are hidden here. Choice 1 in Senbe_S_A_Bag_Setting turns them back on
        // right away.
        for (int i = 0; i < Ability_Level_Text.Length; ++i) {
            Ability_Level_Text[i].renderer.enabled = false;
        }


        //バッグとアビリティの設定
        Senbe_S_A_Bag_Setting();

    }


    //バッグとアビリティの設定
    private void Senbe_S_A_Bag_Setting() {
        // -1 marks "no bag selected". It is reset on every redraw, so a selection never carries
        // over when the tab changes.
        SLP_Bag_Index = -1;
        // Choice 0 shows the skill bags and hides the ability grid. Choice 1 does the opposite.
        // Any other value leaves the grids as they were and only resets the selection.
        if (SLP_Choice_Index == 0) {
            for (int i = 0; i < SLP_Ability_Button.Length; ++i) {
                SLP_Ability_Button[i].gameObject.SetActive(false);
                SLP_Ability_Img[i].renderer.enabled = false;
                Ability_Level_Text[i].renderer.enabled = false;
            }


            for (int i = 0; i < SLP_Bag_Button.Length; ++i) {
                SLP_Bag_Button[i].gameObject.SetActive(true);
                SLP_Skill_Img[i].renderer.enabled = true;


                // A bag value above 0 in the current save slot uses frame i and shows its grade
                // with a plus sign. For example, a grade of 3 shows "+3". Otherwise the frame is
                // offset by 12, so empty bag 2 plays frame 14 and shows no text.
                if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Bag[i] > 0) {
                    SLP_Skill_Img[i].PlayAnim(i);
                    SLP_Grade_Text[i].Text = "+" + GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[i];
                } else {
                    SLP_Skill_Img[i].PlayAnim(i + 12);
                    SLP_Grade_Text[i].Text = string.Empty;
                }


            }

        } else if (SLP_Choice_Index == 1) {
            for (int i = 0; i < SLP_Ability_Button.Length; ++i) {
                SLP_Ability_Button[i].gameObject.SetActive(true);
                SLP_Ability_Img[i].renderer.enabled = true;
                // Frame i is played first. It is replaced below when the ability is at 0.
                SLP_Ability_Img[i].PlayAnim(i);
                Ability_Level_Text[i].renderer.enabled = true;

                // An ability value of 0 switches to the frame offset by the button count. With N
                // ability buttons, ability i plays frame i + N.
                if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Bag[i] == 0) {
                    SLP_Ability_Img[i].PlayAnim(i + SLP_Ability_Button.Length);
                }
                // The text joins the slot's grade for ability i with column 1 of AbilityData row
                // i. A grade of 2 and a table value of 5 read "2/5".
                Ability_Level_Text[i].Text = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[i] + "/" + GameController.Instance.AbilityData[i, 1];
            }

            for (int i = 0; i < SLP_Bag_Button.Length; ++i) {
                SLP_Bag_Button[i].gameObject.SetActive(false);
                SLP_Skill_Img[i].renderer.enabled = false;
                // The grade text is cleared as well as the skill image hidden, because the text is
                // not switched off by the button alone.
                SLP_Grade_Text[i].Text = string.Empty;
            }



        }



    }


    //強化でんべえAP/Gオーバーでんべえ
    #region Senbe_Upgrade_Buy_Warning_Panel_Open
    private void Senbe_Upgrade_Buy_Warning_Panel_Open() {
        // Lazily builds the upgrade-purchase warning panel. It holds two note images and one OK
        // button, which uses the shared delegate.
        if (Senbe_Upgrade_Buy_Warning_Panel == null) {
            GameObject LoadObj = Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Senbe_Upgrade_Buy_Warning_Panel")) as GameObject;
            LoadObj.name = "Senbe_Upgrade_Buy_Warning_Panel";

            Senbe_Upgrade_Buy_Warning_Panel = GameObject.Find("Senbe_Upgrade_Buy_Warning_Panel").GetComponent<UIPanel>();
            Senbe_Upgrade_Buy_Warning_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            SUW_AP_Note_Img = GameObject.Find("1_SUW_AP_Note_Img").GetComponent<PackedSprite>();
            SUW_Gold_Note_Img = GameObject.Find("1_SUW_Gold_Note_Img").GetComponent<PackedSprite>();
            SUW_OK_Button = GameObject.Find("2_SUW_OK_Button").GetComponent<UIButton>();

            SUW_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
        }

        Senbe_Upgrade_Buy_Warning_Panel.BringIn();
    }
    #endregion


    /// <summary>
    /// TempKind 0 shows the AP note and any other value shows the gold note. Only the visible one
    /// matters, but both are set to the language frame.
    /// </summary>
    private void Senbe_Upgrade_Buy_Warning_Setting(int TempKind) {
        if (TempKind == 0) {
            SUW_AP_Note_Img.renderer.enabled = true;
            SUW_Gold_Note_Img.renderer.enabled = false;
        } else {
            SUW_AP_Note_Img.renderer.enabled = false;
            SUW_Gold_Note_Img.renderer.enabled = true;

        }
        // Setting both notes means that switching kinds later needs no second language update.
        SUW_AP_Note_Img.PlayAnim(GameController.Instance.Option_Language);
        SUW_Gold_Note_Img.PlayAnim(GameController.Instance.Option_Language);


    }





    //ワールドマップ
    public void WorldMapOpenSetting() {
        // The state is set before the panels change, so button presses on the world map go through
        // the WorldMap case. MainMenu_Panel is dismissed without a null check here, so it must
        // already exist.
        MainMenu_State = State.WorldMap;

        MainMenu_Panel.Dismiss();
        WorldMap_Panel_Open();
        WorldMap_Setting();
    }

    #region WorldMap_Panel_Open
    /// <summary>
    /// On first use this also loads the map background texture and the stage, name, lock and
    /// mode-button references. Every later call only brings the panel in.
    /// </summary>
    private void WorldMap_Panel_Open() {
        if (WorldMap_Panel == null) {
            GameObject LoadObj = Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/WorldMap_Panel")) as GameObject;
            LoadObj.name = "WorldMap_Panel";

            WorldMap_Panel = GameObject.Find("WorldMap_Panel").GetComponent<UIPanel>();
            WorldMap_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;


            //ワールドマップBG
            WMP_WorldMap_BG_Img = GameObject.Find("0_WMP_WorldMap_BG_Img").GetComponent<SimpleSprite>();
            // The background texture is loaded from Resources at run time. It is passed to
            // GameController's SimpleSpriteSetting together with two size values.
            Texture WorldMapTex = Resources.Load("1_LoadImg/WordMapBG") as Texture;
            GameController.Instance.SimpleSpriteSetting(WMP_WorldMap_BG_Img, WorldMapTex, 353f, 200f);


            WMP_BG_Name_Img = GameObject.Find("18_WMP_BG_Name_Img").GetComponent<PackedSprite>();
            WMP_BG_Img[0] = GameObject.Find("21_WMP_BG_0_Img").GetComponent<PackedSprite>();
            WMP_BG_Img[1] = GameObject.Find("22_WMP_BG_1_Img").GetComponent<PackedSprite>();

            WMP_Close_Button = GameObject.Find("1_WMP_Close_Button").GetComponent<UIButton>();
            WMP_Close_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);


            // Stage buttons start at prefix 2, so i = 0 finds "2_WMP_Stage_Button".
            for (int i = 0; i < WMP_Stage_Button.Length; ++i) {
                WMP_Stage_Button[i] = GameObject.Find(i + 2 + "_WMP_Stage_Button").GetComponent<UIButton>();
                WMP_Stage_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
            }

            for (int i = 0; i < WMP_StageMap_Img.Length; ++i) {
                WMP_StageMap_Img[i] = GameObject.Find(i + 8 + "_WMP_StageMap_Img").GetComponent<PackedSprite>();
            }


            // Stage-name images start at prefix 12. Each one has a child lock image, stored at the
            // same index so WorldMap_Setting can show or hide the lock per stage.
            for (int i = 0; i < WMP_StageName_Img.Length; ++i) {
                WMP_StageName_Img[i] = GameObject.Find(i + 12 + "_WMP_StageName_Img").GetComponent<PackedSprite>();
                Transform[] Children;
                Children = WMP_StageName_Img[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform child in Children) {
                    if (child.name.Equals("WMP_Lock_Img")) {
                        WMP_Lock_Img[i] = child.GetComponent<PackedSprite>();
                    }
                }
            }



            // Mode buttons start at prefix 19. Their child "WMP_Mode_Button_Img" shows which mode
            // is active.
            for (int i = 0; i < WMP_MenuKInd_Button.Length; ++i) {
                WMP_MenuKInd_Button[i] = GameObject.Find(i + 19 + "_WMP_MenuKInd_Button").GetComponent<UIButton>();
                WMP_MenuKInd_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                Transform[] Children;
                Children = WMP_MenuKInd_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform child in Children) {
                    if (child.name.Equals("WMP_Mode_Button_Img")) {
                        WMP_Mode_Button_Img[i] = child.GetComponent<PackedSprite>();
                    }
                }
            }


            // The endless and first-stage name images use prefixes 17 and 16. They are kept in
            // their own fields, apart from the stage-name array.
            WMP_EndlessName_Img = GameObject.Find("17_WMP_StageName_Img").GetComponent<PackedSprite>();
            WMP_FirstStageName_Img = GameObject.Find("16_WMP_StageName_Img").GetComponent<PackedSprite>();

        }

        WorldMap_Panel.BringIn();
    }
    #endregion



    #region WorldMap_Setting
    /// <summary>
    /// Redraws the world map from the current slot. It resets the selected world to 0 and sets the
    /// locked or open look for four worlds. It also sets the endless label, marks the active mode
    /// and shows the second mode only when it is unlocked. Finally it restarts the map's animation
    /// counters.
    /// </summary>
    private void WorldMap_Setting() {
        WMP_WorldMap_Index = 0;


        //0～3まで設定
        for (int i = 0; i < 4; ++i) {
            // WM_Open is indexed by [current mode, world]. Column 0 is not read here, so world i
            // is checked at column 1 + i. For example, i = 0 reads column 1.
            if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Open[GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check, 1 + i]) {
                // An open world hides its stage-map cover and lock and plays name frame 1. A
                // locked world shows both and plays frame 0.
                WMP_StageMap_Img[i].renderer.enabled = false;
                WMP_StageName_Img[i].PlayAnim(1);
                WMP_Lock_Img[i].renderer.enabled = false;
            } else {
                WMP_StageMap_Img[i].renderer.enabled = true;
                WMP_StageName_Img[i].PlayAnim(0);
                WMP_Lock_Img[i].renderer.enabled = true;
            }
        }


        //エンドレス
        if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].LastClearStage < 10) {
            WMP_EndlessName_Img.PlayAnim(0);
        } else {
            WMP_EndlessName_Img.PlayAnim(1);
        }

        // The active mode's button image plays frame 1 and the other plays frame 0. Mode 0
        // highlights button 0, and any other mode value highlights button 1.
        if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check == 0) {
            WMP_Mode_Button_Img[0].PlayAnim(1);
            WMP_Mode_Button_Img[1].PlayAnim(0);
        } else {
            WMP_Mode_Button_Img[0].PlayAnim(0);
            WMP_Mode_Button_Img[1].PlayAnim(1);
        }


        // The second mode button and its image stay hidden until LastClearStage reaches 100. At 99
        // they are hidden, and at 100 they appear.
        if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].LastClearStage < 100) {
            WMP_MenuKInd_Button[1].gameObject.SetActive(false);
            WMP_Mode_Button_Img[1].renderer.enabled = false;
        } else {
            WMP_MenuKInd_Button[1].gameObject.SetActive(true);
            WMP_Mode_Button_Img[1].renderer.enabled = true;
        }




        // These counters are reset on every open, so the animations do not resume from an earlier
        // visit. The two AniCount_2 entries start at 2.
        WMP_AniCount_2[0] = 2;
        WMP_AniCount_2[1] = 2;
        // Random.Range with float arguments includes both ends, so each start value falls between
        // 0 and 3 inclusive. This spreads out when the animated elements begin.
        WMP_AniCount_3[0] = Random.Range(0f, 3.0f);
        WMP_AniCount_3[1] = Random.Range(0f, 3.0f);

        // The loop bound of 6 is fixed, so WMP_AniCount_11 must have at least six entries.
        for (int i = 0; i < 6; ++i) {
            WMP_AniCount_11[i] = Random.Range(0f, 3.0f);
        }
    }
    #endregion




    #region StageMapOpenSetting
    /// <summary>
    /// Opens the stage map for world TempIndex. Any panel that exists is dismissed first, so this
    /// works whether it is called from the main menu or the world map.
    /// </summary>
    public void StageMapOpenSetting(int TempIndex) {

        // The index must be stored before WorldMap_Stage_Panel_Open runs, because that method
        // picks the button layout from it.
        WMP_WorldMap_Index = TempIndex;
        MainMenu_State = State.WorldMap_Stage;

        if (MainMenu_Panel != null) {

            MainMenu_Panel.Dismiss();
        }
        if (WorldMap_Panel != null) {

            WorldMap_Panel.Dismiss();
        }
        WorldMap_Stage_Panel_Open();
        WorldMap_Stage_Setting();
    }
    #endregion


    #region WorldMap_Stage_Panel_Open
    /// <summary>
    /// Builds the stage-map panel on first use, then shows it. On every call it moves the stage
    /// buttons to the layout for WMP_WorldMap_Index.
    /// </summary>
    private void WorldMap_Stage_Panel_Open() {
        if (WorldMap_Stage_Panel == null) {
            GameObject LoadObj = Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/WorldMap_Stage_Panel")) as GameObject;
            LoadObj.name = "WorldMap_Stage_Panel";

            WorldMap_Stage_Panel = GameObject.Find("WorldMap_Stage_Panel").GetComponent<UIPanel>();
            WorldMap_Stage_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            WMS_BG_Img = GameObject.Find("0_WMS_BG_Img").GetComponent<SimpleSprite>();

            WMS_Close_Button = GameObject.Find("1_WMS_Close_Button").GetComponent<UIButton>();
            WMS_Close_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);

            WMS_NowStageIcon_Img = GameObject.Find("1_WMS_NowStageIcon_Img").GetComponent<PackedSprite>();
            WMS_Stage_Name_Img = GameObject.Find("1_WMS_Stage_Name_Img").GetComponent<PackedSprite>();



            // Stage buttons start at prefix 2. Each button's icon, star and star background are
            // taken from its children by exact name and stored at the button's index.
            for (int i = 0; i < WMS_Stage_Button.Length; ++i) {
                WMS_Stage_Button[i] = GameObject.Find(i + 2 + "_WMS_Stage_Button").GetComponent<UIButton>();
                WMS_Stage_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                Transform[] Children;
                Children = WMS_Stage_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform child in Children) {
                    if (child.name.Equals("WMS_ButtonIcon_Img")) {
                        WMS_ButtonIcon_Img[i] = child.GetComponent<PackedSprite>();
                    } else if (child.name.Equals("WMS_Star_Img")) {
                        WMS_Star_Img[i] = child.GetComponent<PackedSprite>();
                    } else if (child.name.Equals("WMS_StarBG_Img")) {
                        WMS_StarBG_Img[i] = child.GetComponent<PackedSprite>();
                    }

                }
            }
        }

        // The layout below is applied on every open, so the shared buttons move whenever a
        // different world is shown.
        WorldMap_Stage_Panel.BringIn();



        // Each table row gives the local x and y of one stage button in that world's layout. Each
        // table has 20 rows, so the button array must hold at most 20 entries.
        float[,] RotList_0 = new float[,]
        { { 123.5819f, 4.160912f },
        { 92.88599f, -5.54966f },
        { 75.52228f, 14.37567f },
        { 46.08591f, 24.95557f },
        { 14.64531f, 27.2941f },
        { -15.6757f, 21.39996f },
        { -36.4594f, 0.161705f },
        { -9.905239f, -12.25993f },
        { 19.69472f, -15.00926f },
        { 43.39135f, -28.55766f },
        { 14.23421f, -35.21042f },
        { -11.85221f, -43.13235f },
        { 9.177721f, -59.88957f },
        { -18.1064f, -68.42274f },
        { -45.31022f, -77.37645f },
        { -75.43169f, -74.47815f },
        { -83.90167f, -55.62869f },
        { -114.0647f, -45.35857f },
        { -101.2559f, -25.83826f },
        { -72.7177f, -19.57869f }
        };




        float[,] RotList_1 = new float[,]
        { { 141.4211f, -40.39005f },
        { 114.6494f, -52.9035f },
        { 104.3823f, -75.85474f },
        { 77.34972f, -82.16956f },
        { 49.07789f, -74.67859f },
        { 51.94453f, -50.70783f },
        { 80.85356f, -36.61291f },
        { 98.29112f, -22.40913f },
        { 81.36028f, -0.6512375f },
        { 51.51639f, 8.509827f },
        { 16.74257f, 0.0512085f },
        { -8.271443f, -21.2844f },
        { 6.939062f, -46.04146f },
        { -9.7665f, -67.19756f },
        { -39.87727f, -77.99324f },
        { -74.19954f, -72.15751f },
        { -102.6877f, -57.71021f },
        { -112.7333f, -35.66602f },
        { -89.49697f, -19.44466f },
        { -58.31991f, -11.38948f }
        };




        float[,] RotList_2 = new float[,]
        { { 136.4918f, -14.96344f },
        { 111.8134f, -32.61476f },
        { 88.17536f, -16.09277f },
        { 68.61665f, -33.93861f },
        { 44.74522f, -40.65565f },
        { 18.8187f, -23.71558f },
        { 7.486582f, -49.46681f },
        { -11.23547f, -27.58055f },
        { -23.76479f, -53.92525f },
        { -49.97274f, -61.93903f },
        { -80.29009f, -66.13512f },
        { -67.73076f, -38.11513f },
        { -47.92863f, -15.24609f },
        { -71.77122f, -2.268692f },
        { -96.08065f, 7.486298f },
        { -116.3207f, -8.275497f },
        { -88.05865f, -19.64668f },
        { -104.6384f, -43.28496f },
        { -133.134f, -48.27919f },
        { -140.3289f, -25.17667f }
        };




        float[,] RotList_3 = new float[,]
        { { 43.63157f, 7.064163f },
        { 74.79697f, -1.108101f },
        { 78.39832f, -25.77887f },
        { 105.3841f, -39.31237f },
        { 134.2904f, -50.37927f },
        { 105.2966f, -62.43726f },
        { 78.73779f, -69.75377f },
        { 57.15197f, -51.47912f },
        { 24.1161f, -68.01447f },
        { -13.12148f, -73.48354f },
        { -47.82836f, -77.68673f },
        { -79.36617f, -68.83401f },
        { -95.93742f, -54.42188f },
        { -66.25273f, -41.73061f },
        { -39.36445f, -30.5451f },
        { -8.852716f, -35.70764f },
        { 4.10424f, -13.85173f },
        { -20.52136f, 0.7697601f },
        { -52.84251f, -2.821487f },
        { -86.70277f, -17.95599f }
        };




        float[,] RotList_4 = new float[,]
        { { -134.6324f, 26.99111f },
        { -97.0153f, 31.71891f },
        { -64.53714f, 21.23359f },
        { -34.52567f, 5.494347f },
        { -4.779842f, -13.98762f },
        { 30.80828f, -25.65802f },
        { 67.74283f, -38.29015f },
        { 103.1382f, -45.56806f },
        { 131.993f, -68.8447f },
        { 90.38736f, -83.65663f },
        { 55.88361f, -71.55515f },
        { 28.35706f, -86.43442f },
        { -3.385269f, -76.51491f },
        { -6.857086f, -50.72416f },
        { -37.1115f, -67.58732f },
        { -57.93115f, -87.67435f },
        { -93.65254f, -87.42642f },
        { -124.4029f, -71.05926f },
        { -114.7314f, -39.56486f },
        { -66.37395f, -20.22189f }
        };


        // Only worlds 0 to 4 have a layout. Any other index leaves the buttons where the previous
        // open placed them.
        if (WMP_WorldMap_Index == 0) {
            for (int i = 0; i < WMS_Stage_Button.Length; ++i) {
                // Only x and y come from the table. The button's current z is kept, so its draw
                // depth does not change.
                WMS_Stage_Button[i].transform.localPosition = new Vector3(RotList_0[i, 0], RotList_0[i, 1], WMS_Stage_Button[i].transform.localPosition.z);
            }
        } else if (WMP_WorldMap_Index == 1) {
            for (int i = 0; i < WMS_Stage_Button.Length; ++i) {
                WMS_Stage_Button[i].transform.localPosition = new Vector3(RotList_1[i, 0], RotList_1[i, 1], WMS_Stage_Button[i].transform.localPosition.z);
            }
        } else if (WMP_WorldMap_Index == 2) {
            for (int i = 0; i < WMS_Stage_Button.Length; ++i) {
                WMS_Stage_Button[i].transform.localPosition = new Vector3(RotList_2[i, 0], RotList_2[i, 1], WMS_Stage_Button[i].transform.localPosition.z);
            }
        } else if (WMP_WorldMap_Index == 3) {
            for (int i = 0; i < WMS_Stage_Button.Length; ++i) {
                WMS_Stage_Button[i].transform.localPosition = new Vector3(RotList_3[i, 0], RotList_3[i, 1], WMS_Stage_Button[i].transform.localPosition.z);
            }
        } else if (WMP_WorldMap_Index == 4) {
            for (int i = 0; i < WMS_Stage_Button.Length; ++i) {
                WMS_Stage_Button[i].transform.localPosition = new Vector3(RotList_4[i, 0], RotList_4[i, 1], WMS_Stage_Button[i].transform.localPosition.z);
            }
        }




    }
    #endregion







}
