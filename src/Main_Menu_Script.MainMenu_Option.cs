/*
 * Drives the main menu's Escape handling and builds its panels from prefabs the first time they
 * are opened. Cancel_Key_Check does nothing while any tutorial panel exists. Otherwise it switches
 * on MainMenu_State, dismisses the panels that state shows, and moves the state back, usually one
 * level. Each Open method follows the same pattern: on the first call it instantiates a prefab,
 * looks up its children by GameObject.Find names, caches them in class fields and wires its
 * buttons to a shared delegate; every call then ends with BringIn. Methods that read those cached
 * fields, such as MainMenu_Button_Active and Option_Setting, need the matching Open method to have
 * run first.
 */
using UnityEngine;

public partial class Main_Menu_Script : MonoBehaviour
{
    #region Cancel_Key_Check Function
    // Cancel_Key_Check Function
    void Cancel_Key_Check()
    {
        // GetKeyUp is true only in the frame the key is released, so holding Escape acts once per
        // release, not once per frame.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Escape is ignored while any slot of Tutorial_Panel holds a panel, so the menu state
            // cannot change underneath a tutorial.
            bool Tutorial_Panel_Open = false;

            for (int i = 0; i < Tutorial_Panel.Length; i++)
            {
                if (Tutorial_Panel[i] != null)
                {
                    Tutorial_Panel_Open = true;
                    break;
                }
            }

            if (Tutorial_Panel_Open)
            {
                return;
            }

            // Most cases set the new state first, then dismiss panels and play effect 5. Cases
            // that only break ignore Escape and play no sound.
            switch (MainMenu_State)
            {
                case Main_Menu_Script.State.MainMenu:
                    // From the main menu, Escape does not close anything here. It hands off to the
                    // State_Changing path with StateChangeKind 0, and that path decides what
                    // happens next.
                    MainMenu_State = Main_Menu_Script.State.State_Changing;
                    StateChangeKind = 0;
                    SoundEFF_Script.Instance.Play(5);
                    break;
                case Main_Menu_Script.State.Option:
                    MainMenu_State = Main_Menu_Script.State.MainMenu;
                    // The option sub-panels are created only when first opened, so each one is
                    // null-checked before Dismiss.
                    if (Option_Main_Panel != null)
                    {
                        Option_Main_Panel.Dismiss();
                    }
                    if (Option_Staff_Panel != null)
                    {
                        Option_Staff_Panel.Dismiss();
                    }
                    if (Option_Tutorial_Panel != null)
                    {
                        Option_Tutorial_Panel.Dismiss();
                    }
                    // Re-shows the menu buttons, background and icon labels, and restarts the
                    // label animations in the current language.
                    MainMenu_Button_Active(true);
                    SoundEFF_Script.Instance.Play(5);
                    break;
                case Main_Menu_Script.State.Achieve:
                    MainMenu_State = Main_Menu_Script.State.MainMenu;
                    Achieve_Main_Panel.Dismiss();
                    SoundEFF_Script.Instance.Play(5);
                    break;
                case Main_Menu_Script.State.Shop:
                    // The state this returns to is set by BeforeState_Move rather than fixed to
                    // MainMenu as in the other cases.
                    BeforeState_Move();
                    Shop_Main_Panel.Dismiss();
                    if (Shop_CashBuy_Warning_Panel != null)
                    {
                        Shop_CashBuy_Warning_Panel.Dismiss();
                    }
                    SoundEFF_Script.Instance.Play(5);
                    break;
                case Main_Menu_Script.State.Shop_Buy:
                    // Steps back one level, from the buy view to the shop, rather than to the main
                    // menu.
                    MainMenu_State = Main_Menu_Script.State.Shop;
                    if (Shop_Buy_Panel != null)
                    {
                        Shop_Buy_Panel.Dismiss();
                    }
                    if (Shop_Buy_Warning_Panel != null)
                    {
                        Shop_Buy_Warning_Panel.Dismiss();
                    }
                    SoundEFF_Script.Instance.Play(5);
                    break;
                case Main_Menu_Script.State.Shop_Connect:
                    // Escape is ignored while in the Shop_Connect state.
                    break;
                case Main_Menu_Script.State.Police:
                    MainMenu_State = Main_Menu_Script.State.MainMenu;
                    Police_Main_Panel.Dismiss();
                    if (Police_Upgrade_Warning_Panel != null)
                    {
                        Police_Upgrade_Warning_Panel.Dismiss();
                    }
                    MainMenu_Button_Active(true);
                    SoundEFF_Script.Instance.Play(5);
                    break;
                case Main_Menu_Script.State.Police_Unit_Buy:
                    // Returns to the police screen, not the main menu, so MainMenu_Button_Active
                    // is not called here.
                    MainMenu_State = Main_Menu_Script.State.Police;
                    Police_Unit_Buy_Panel.Dismiss();
                    if (Police_Upgrade_Warning_Panel != null)
                    {
                        Police_Upgrade_Warning_Panel.Dismiss();
                    }
                    SoundEFF_Script.Instance.Play(5);
                    break;
                case Main_Menu_Script.State.Item_Shop:
                    MainMenu_State = Main_Menu_Script.State.MainMenu;
                    ItemShop_Main_Panel.Dismiss();
                    if (ItemShop_Buy_Warning_Panel != null)
                    {
                        ItemShop_Buy_Warning_Panel.Dismiss();
                    }
                    if (ItemShop_Full_Warning_Panel != null)
                    {
                        ItemShop_Full_Warning_Panel.Dismiss();
                    }
                    if (ItemShop_Star_Warning_Panel != null)
                    {
                        ItemShop_Star_Warning_Panel.Dismiss();
                    }
                    MainMenu_Button_Active(true);
                    SoundEFF_Script.Instance.Play(5);
                    break;
                case Main_Menu_Script.State.Item_Shop_Buy:
                    // Escape is ignored in these four item-shop sub-states. The Item_Shop case
                    // handles them only after the state has returned to Item_Shop.
                    break;
                case Main_Menu_Script.State.Item_Shop_Sell:
                    break;
                case Main_Menu_Script.State.Item_Shop_Random:
                    break;
                case Main_Menu_Script.State.Item_Shop_RandomAni:
                    break;
                case Main_Menu_Script.State.Senbe:
                    MainMenu_State = Main_Menu_Script.State.MainMenu;
                    Senbe_Main_Panel.Dismiss();
                    if (Senbe_Equip_Panel != null)
                    {
                        Senbe_Equip_Panel.Dismiss();
                    }
                    if (Senbe_Upgrade_Panel != null)
                    {
                        Senbe_Upgrade_Panel.Dismiss();
                    }
                    if (Senbe_Upgrade_Buy_Warning_Panel != null)
                    {
                        Senbe_Upgrade_Buy_Warning_Panel.Dismiss();
                    }
                    MainMenu_Button_Active(true);
                    SoundEFF_Script.Instance.Play(5);
                    break;
                case Main_Menu_Script.State.Senbe_Slot_Buy:
                    MainMenu_State = Main_Menu_Script.State.Senbe;
                    Senbe_Slot_Buy_Panel.Dismiss();
                    // The slot-buy flow shares Shop_Buy_Warning_Panel with the shop, so that panel
                    // is the one dismissed here.
                    if (Shop_Buy_Warning_Panel != null)
                    {
                        Shop_Buy_Warning_Panel.Dismiss();
                    }
                    SoundEFF_Script.Instance.Play(5);
                    break;
                case Main_Menu_Script.State.Senbe_Upgrade_Buy:
                    MainMenu_State = Main_Menu_Script.State.Senbe;
                    // Only the warning panel is dismissed; the upgrade view itself stays up under
                    // the Senbe state.
                    if (Senbe_Upgrade_Buy_Warning_Panel != null)
                    {
                        Senbe_Upgrade_Buy_Warning_Panel.Dismiss();
                    }
                    SoundEFF_Script.Instance.Play(5);
                    break;
                case Main_Menu_Script.State.WorldMap:
                    MainMenu_State = Main_Menu_Script.State.MainMenu;
                    WorldMap_Panel.Dismiss();
                    if (WorldMap_Endless_Panel != null) WorldMap_Endless_Panel.Dismiss();
                    // Reopening the main menu also refreshes the top counters and re-randomises
                    // the bird and cloud positions, so values changed on the world map show up.
                    MainMenu_Panel_Open();
                    SoundEFF_Script.Instance.Play(5);
                    break;
                case Main_Menu_Script.State.WorldMap_Stage:
                    MainMenu_State = Main_Menu_Script.State.WorldMap;
                    WorldMap_Stage_Panel.Dismiss();
                    if (WorldMap_Review_Panel != null) WorldMap_Review_Panel.Dismiss();
                    // The world map is brought back in and WorldMap_Setting is called again, so
                    // the map view is rebuilt when leaving a stage.
                    WorldMap_Panel_Open();
                    WorldMap_Setting();
                    SoundEFF_Script.Instance.Play(5);
                    break;
            }
        }
    }
    #endregion

    #region MainMenu_Panel Function

    void MainMenu_Panel_Open()
    {
        // Building happens only once; on later calls the cached references are reused and only the
        // refresh code below runs.
        if (MainMenu_Panel == null)
        {
            GameObject obj = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/MainMenu_Panel"));
            // Instantiate names the copy with a "(Clone)" suffix. Renaming it lets the Find on the
            // next line locate it by its plain name.
            obj.name = "MainMenu_Panel";
            MainMenu_Panel = GameObject.Find("MainMenu_Panel").GetComponent<UIPanel>();
            // Every panel is parented under 1_UI_Object; each Open method in this class does the
            // same.
            MainMenu_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            MMP_BG_Img = GameObject.Find("17_MMP_BG_Img").GetComponent<SimpleSprite>();
            Texture MMP_BG_Tex = Resources.Load("1_LoadImg/MainMenu") as Texture;
            // Applies the loaded texture to the background sprite with a size of 355 by 200, the
            // same size used for tutorial backgrounds.
            GameController.Instance.SimpleSpriteSetting(MMP_BG_Img, MMP_BG_Tex, 355, 200);

            MMP_Level_Text = GameObject.Find("0_MMP_Level_Text").GetComponent<SpriteText>();
            MMP_Gold_Text = GameObject.Find("1_MMP_Gold_Text").GetComponent<SpriteText>();
            MMP_SkillPoint_Text = GameObject.Find("2_MMP_SkillPoint_Text").GetComponent<SpriteText>();
            MMP_CashPoint_Text = GameObject.Find("3_MMP_CashPoint_Text").GetComponent<SpriteText>();
            MMP_Close_Button = GameObject.Find("4_MMP_Close_Button").GetComponent<UIButton>(); //백버튼
            MMP_Option_Button = GameObject.Find("5_MMP_Option_Button").GetComponent<UIButton>();
            MMP_Police_Button = GameObject.Find("6_MMP_Police_Button").GetComponent<UIButton>();
            MMP_ItemShop_Button = GameObject.Find("7_MMP_ItemShop_Button").GetComponent<UIButton>();
            MMP_Senbe_Button = GameObject.Find("7_MMP_Senbe_Button").GetComponent<UIButton>();
            MMP_WorldMap_Button = GameObject.Find("8_MMP_WorldMap_Button").GetComponent<UIButton>();
            MMP_GoldShop_Button = GameObject.Find("9_MMP_GoldShop_Button").GetComponent<UIButton>();
            MMP_SkillPointShop_Button = GameObject.Find("10_MMP_SkillPointShop_Button").GetComponent<UIButton>();
            MMP_CashPointShop_Button = GameObject.Find("11_MMP_ZemiShop_Button").GetComponent<UIButton>();
            MMP_Achi_Button = GameObject.Find("15_MMP_Achi_Button").GetComponent<UIButton>();
            MMP_Achi_New_Img = GameObject.Find("16_MMP_Achi_New_Img").GetComponent<PackedSprite>();
            MMP_BG_Bird_Ime = GameObject.Find("19_MMP_BG_Bird_Ime").GetComponent<PackedSprite>();
            MMP_BG_Cloud_0_Ime = GameObject.Find("23_MMP_BG_Cloud_0_Ime").GetComponent<PackedSprite>();
            MMP_BG_Sun_Ime = GameObject.Find("18_MMP_BG_Sun_Ime").GetComponent<PackedSprite>();
            MMP_BG_Pig_Ime = GameObject.Find("20_MMP_BG_Pig_Ime").GetComponent<PackedSprite>();
            for (int i = 0; i < MMP_Icon_Name_Ime.Length; i++)
            {
                // Name numbers start at 6, so slot 0 looks up "6_MMP_Icon_Name_Ime" and slot 2
                // looks up "8_MMP_Icon_Name_Ime". The array length must match the number of such
                // objects in the prefab, or Find returns null and GetComponent throws.
                MMP_Icon_Name_Ime[i] = GameObject.Find((i + 6) + "_MMP_Icon_Name_Ime").GetComponent<PackedSprite>();
            }
            for (int i = 0; i < MMP_ArrowUD_Img.Length; i++)
            {
                // Arrow sprites are numbered from 100, so slot 1 is "101_MMP_ArrowUD_Img".
                MMP_ArrowUD_Img[i] = GameObject.Find((i + 100) + "_MMP_ArrowUD_Img").GetComponent<PackedSprite>();
            }

            // Every menu button gets the same MainMenu_Button_Delegate, so one handler receives
            // all ten of these presses.
            MMP_Close_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_Option_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_Police_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_ItemShop_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_Senbe_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_WorldMap_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_GoldShop_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_SkillPointShop_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_CashPointShop_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_Achi_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
        }

        // Everything from here on runs on every open, including the first, so the counters, labels
        // and badges match the current save slot.
        MainMenu_Panel.BringIn();
        MainMenu_TopUI_Setting();

        for (int i = 0; i < MMP_Icon_Name_Ime.Length; i++)
        {
            // Option_Language is used directly as the animation index, so each label shows the
            // frame for the current language.
            MMP_Icon_Name_Ime[i].PlayAnim(GameController.Instance.Option_Language);
        }

        // Only x is randomised, anywhere from -220 to 220, while y and z keep their prefab values.
        // The bird and cloud therefore start at a new horizontal spot each time the menu opens.
        MMP_BG_Bird_Ime.transform.localPosition = new Vector3(Random.Range(-220f, 220f), MMP_BG_Bird_Ime.transform.localPosition.y, MMP_BG_Bird_Ime.transform.localPosition.z);
        MMP_BG_Cloud_0_Ime.transform.localPosition = new Vector3(Random.Range(-220f, 220f), MMP_BG_Cloud_0_Ime.transform.localPosition.y, MMP_BG_Cloud_0_Ime.transform.localPosition.z);

        // The badge starts hidden and is shown if any AchieveCheck entry equals 1. For example,
        // for {0, 2, 1} the loop shows it at index 2 and stops.
        MMP_Achi_New_Img.renderer.enabled = false;

        for (int i = 0; i < GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck.Length; i++)
        {
            if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[i] == 1)
            {
                MMP_Achi_New_Img.renderer.enabled = true;
                break;
            }
        }

        // The up/down arrows are hidden on every open.
        for (int i = 0; i < MMP_ArrowUD_Img.Length; i++)
        {
            MMP_ArrowUD_Img[i].renderer.enabled = false;
        }
    }
    void MainMenu_TopUI_Setting()
    {
        // Concatenating with "" turns the numbers into strings. Level is shown raw, while gold,
        // skill points and cash go through String_Format.
        MMP_Level_Text.Text = "" + GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Level;
        MMP_Gold_Text.Text = "" + GameController.Instance.String_Format(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Gold);
        MMP_SkillPoint_Text.Text = "" + GameController.Instance.String_Format(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_SkillPoint);
        // Cash is read from GameController.Player_ZEMI_Point, not from the save slot that the
        // other three counters use.
        MMP_CashPoint_Text.Text = "" + GameController.Instance.String_Format(GameController.Instance.Player_ZEMI_Point);
    }

    /// <summary>
    /// Hides or shows the menu's centre content when a full-screen sub-panel opens or closes.
    /// MMP_Close_Button, the three shop buttons and the top texts are not touched, so they keep
    /// their current state.
    /// </summary>
    void MainMenu_Button_Active(bool _active)
    {
        MMP_Option_Button.gameObject.SetActive(_active);
        MMP_Police_Button.gameObject.SetActive(_active);
        MMP_ItemShop_Button.gameObject.SetActive(_active);
        MMP_Senbe_Button.gameObject.SetActive(_active);
        MMP_WorldMap_Button.gameObject.SetActive(_active);
        MMP_Achi_Button.gameObject.SetActive(_active);
        MMP_Achi_New_Img.gameObject.SetActive(_active);
        // Background pieces only have their renderers toggled, so their GameObjects stay active,
        // unlike the buttons above.
        MMP_BG_Img.renderer.enabled = _active;
        MMP_BG_Bird_Ime.renderer.enabled = _active;
        MMP_BG_Cloud_0_Ime.renderer.enabled = _active;
        MMP_BG_Sun_Ime.renderer.enabled = _active;
        MMP_BG_Pig_Ime.renderer.enabled = _active;
        for (int i = 0; i < MMP_Icon_Name_Ime.Length; i++)
        {
            MMP_Icon_Name_Ime[i].renderer.enabled = _active;
        }

        if (_active)
        {
            // When shown again, the label animations are restarted at the current Option_Language
            // frame.
            for (int i = 0; i < MMP_Icon_Name_Ime.Length; i++)
            {
                MMP_Icon_Name_Ime[i].PlayAnim(GameController.Instance.Option_Language);
            }
        }
    }

    #endregion

    #region Option Function

    void Option_Main_Panel_Open()
    {
        // The layout and wiring below run only on first creation; later calls just bring the
        // cached panel in.
        if (Option_Main_Panel == null)
        {
            GameObject obj = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Option_Main_Panel"));
            obj.name = "Option_Main_Panel";
            Option_Main_Panel = GameObject.Find("Option_Main_Panel").GetComponent<UIPanel>();
            Option_Main_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            for (int i = 0; i < OMP_Move_H_BG.Length; i++)
            {
                // Rows are found from "17_OMP_Move_W_BG" upward, and row i is placed at y =
                // 103.6357 - i * 59.8. For example, row 2 sits at about -15.96.
                OMP_Move_H_BG[i] = GameObject.Find((i + 17) + "_OMP_Move_W_BG").GetComponent<Transform>();
                OMP_Move_H_BG[i].transform.localPosition = new Vector3(-193.5583f, 103.6357f - (i * 59.8f), 20);

                // GetComponentsInChildren also returns the row's own Transform. Any child named
                // "0_PMP_BG_Img" through "5_PMP_BG_Img" becomes column j of that row.
                Transform[] images = OMP_Move_H_BG[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform image in images)
                {
                    for (int j = 0; j < 6; j++)
                    {
                        if (image.name.Equals(j + "_PMP_BG_Img"))
                        {
                            OMP_Move_W_BG[i, j] = image.GetComponent<Transform>();
                            // Columns are spaced 79.8 apart from x = 0, so column 5 sits at 399.
                            // OMP_Move_W_BG must have at least six columns per row.
                            OMP_Move_W_BG[i, j].transform.localPosition = new Vector3(j * 79.8f, 0f, 0f);
                            // Each child can match at most one j, so the inner search stops at the
                            // first match.
                            break;
                        }
                    }
                }
            }
            for (int i = 0; i < OMP_Language_Button.Length; i++)
            {
                // Language buttons are numbered from 4. Each button's child named Language_BG_Img
                // becomes its highlight sprite, and if several match, the last one found is kept.
                OMP_Language_Button[i] = GameObject.Find((i + 4) + "_OMP_Language_Button").GetComponent<UIButton>();
                OMP_Language_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                Transform[] images = OMP_Language_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform image in images)
                {
                    if (image.name.Equals("Language_BG_Img"))
                    {
                        OMP_Language_BG_Img[i] = image.GetComponent<PackedSprite>();
                    }
                }
            }
            OMP_BG_Sound_Button = GameObject.Find("9_OMP_BG_Sound_Button").GetComponent<UIButton>();
            OMP_BG_Sound_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            // The sound and vibration sprites are looked up by their bare names across the whole
            // scene, not under their buttons.
            OMP_Sound_BG_Img = GameObject.Find("Sound_BG_Img").GetComponent<PackedSprite>();
            OMP_Eff_Sound_Button = GameObject.Find("10_OMP_Eff_Sound_Button").GetComponent<UIButton>();
            OMP_Eff_Sound_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            OMP_Sound_Eff_Img = GameObject.Find("Sound_Eff_Img").GetComponent<PackedSprite>();
            OMP_Vibration_Button = GameObject.Find("11_OMP_Vibration_Button").GetComponent<UIButton>();
            OMP_Vibration_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            OMP_Vibation_Img = GameObject.Find("Vibation_Img").GetComponent<PackedSprite>();
            for (int i = 0; i < OMP_Control_Button.Length; i++)
            {
                // Control-mode buttons are numbered from 12 and found the same way as the language
                // buttons, with Control_BG_Img as the highlight.
                OMP_Control_Button[i] = GameObject.Find((i + 12) + "_OMP_Control_Button").GetComponent<UIButton>();
                OMP_Control_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                Transform[] images = OMP_Control_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform image in images)
                {
                    if (image.name.Equals("Control_BG_Img"))
                    {
                        OMP_Control_BG_Img[i] = image.GetComponent<PackedSprite>();
                    }
                }
            }
            OMP_Staff_Button = GameObject.Find("15_OMP_Staff_Button").GetComponent<UIButton>();
            OMP_Staff_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            OMP_Help_Button = GameObject.Find("16_OMP_Help_Button").GetComponent<UIButton>();
            OMP_Help_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
        }
        Option_Main_Panel.BringIn();
    }

    /// <summary>
    /// Reflects the saved options on the option panel, so Option_Main_Panel_Open must have filled
    /// the arrays first. Option_Language and Option_Control must be valid indexes into their sprite
    /// arrays.
    /// </summary>
    void Option_Setting()
    {
        for (int i = 0; i < OMP_Language_BG_Img.Length; i++)
        {
            // Every language highlight is reset to frame 0 first, so only the selected one ends up
            // on frame 1.
            OMP_Language_BG_Img[i].PlayAnim(0);
        }
        OMP_Language_BG_Img[GameController.Instance.Option_Language].PlayAnim(1);

        // Each stored sound and vibration option value is used as the animation index for its
        // sprite.
        OMP_Sound_BG_Img.PlayAnim(GameController.Instance.Option_BG_Sound);
        OMP_Sound_Eff_Img.PlayAnim(GameController.Instance.Option_Eff_Sound);
        OMP_Vibation_Img.PlayAnim(GameController.Instance.Option_Vibration);
        for (int i = 0; i < OMP_Control_BG_Img.Length; i++)
        {
            OMP_Control_BG_Img[i].PlayAnim(0);
        }
        // Same reset-then-highlight pattern as the language row; for example, Option_Control 1
        // lights only the second control button.
        OMP_Control_BG_Img[GameController.Instance.Option_Control].PlayAnim(1);
    }

    void Option_Staff_Panel_Open()
    {
        if (Option_Staff_Panel == null)
        {
            GameObject obj = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Option_Staff_Panel"));
            obj.name = "Option_Staff_Panel";
            Option_Staff_Panel = GameObject.Find("Option_Staff_Panel").GetComponent<UIPanel>();
            Option_Staff_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            OSP_BG_Img = GameObject.Find("0_OSP_BG_Img").GetComponent<SimpleSprite>();
            Texture OSP_BG_Tex = Resources.Load("1_LoadImg/staff_help_popup") as Texture;
            // Uses the staff_help_popup texture at 280 by 175; the tutorial option panel below
            // loads the same texture at the same size.
            GameController.Instance.SimpleSpriteSetting(OSP_BG_Img, OSP_BG_Tex, 280, 175);
            OSP_BG_Button = GameObject.Find("1_OSP_BG_Button").GetComponent<UIButton>();
            // The background-covering button is wired to the shared menu delegate like every other
            // button.
            OSP_BG_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
        }
        Option_Staff_Panel.BringIn();
    }

    void Option_Tutorial_Panel_Open()
    {
        if (Option_Tutorial_Panel == null)
        {
            GameObject obj = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Option_Tutorial_Panel"));
            obj.name = "Option_Tutorial_Panel";
            Option_Tutorial_Panel = GameObject.Find("Option_Tutorial_Panel").GetComponent<UIPanel>();
            Option_Tutorial_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            OTP_BG_Img = GameObject.Find("0_OTP_BG_Img").GetComponent<SimpleSprite>();
            Texture OTP_BG_Tex = Resources.Load("1_LoadImg/staff_help_popup") as Texture;
            GameController.Instance.SimpleSpriteSetting(OTP_BG_Img, OTP_BG_Tex, 280, 175);
            OTP_Close_Button = GameObject.Find("1_OTP_Close_Button").GetComponent<UIButton>();
            OTP_Close_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            for (int i = 0; i < OTP_Tutorial_Button.Length; i++)
            {
                // Tutorial choice buttons are numbered from 3, after the background (0) and close
                // button (1).
                OTP_Tutorial_Button[i] = GameObject.Find((i + 3) + "_OTP_Tutorial_Button").GetComponent<UIButton>();
                OTP_Tutorial_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
            }
        }
        Option_Tutorial_Panel.BringIn();
    }

    /// <summary>
    /// Public, so code outside this file can call it. Tutorial_Index selects both the prefab and
    /// the background name in Img_Name, so it must be 0 to 21 and within Tutorial_Panel's length.
    /// </summary>
    public void Tutorial_Panel_Open(int Tutorial_Index)
    {
        if (Tutorial_Panel[Tutorial_Index] == null)
        {
            GameObject obj = (GameObject)Instantiate(Resources.Load("0_Prefab/3_Turorial_Prefab/Tutorial_" + Tutorial_Index + "_Panel"));
            obj.name = "Tutorial_" + Tutorial_Index + "_Panel";
            Tutorial_Panel[Tutorial_Index] = GameObject.Find("Tutorial_" + Tutorial_Index + "_Panel").GetComponent<UIPanel>();
            Tutorial_Panel[Tutorial_Index].transform.parent = GameObject.Find("1_UI_Object").transform;

            // If more than one child is named 0_TutorialBG_Img, the last one found becomes
            // TutorialBG_Img.
            Transform[] images = Tutorial_Panel[Tutorial_Index].gameObject.GetComponentsInChildren<Transform>();
            foreach (Transform image in images)
            {
                if (image.name.Equals("0_TutorialBG_Img"))
                {
                    TutorialBG_Img = image.GetComponent<SimpleSprite>();
                }
            }

            for (int i = 0; i < TutorialText_Img.Length; i++)
            {
                // Each slot is cleared first, so a slot whose "(i+1)_TutorialTextBG_Img" object is
                // not found stays null instead of keeping a sprite from an earlier tutorial.
                TutorialText_Img[i] = null;
                if (GameObject.Find((i + 1) + "_TutorialTextBG_Img") != null)
                {
                    images = GameObject.Find((i + 1) + "_TutorialTextBG_Img").gameObject.GetComponentsInChildren<Transform>();
                    foreach (Transform image in images)
                    {
                        if (image.name.Equals("TutorialText_Img"))
                        {
                            TutorialText_Img[i] = image.GetComponent<PackedSprite>();
                            // Text sprites play the frame for Option_Language, matching the menu
                            // labels.
                            TutorialText_Img[i].PlayAnim(GameController.Instance.Option_Language);
                        }
                    }
                }
            }

            // Holds one background name per tutorial index, and several indexes share an image.
            // For example, indexes 11 to 16 all load NormalMode, and index 21 loads EndlessMode.
            string[] Img_Name = new string[] {
                "MainMenu", 
                "MainMenu", 
                "WorldMap", 
                "StageMap", 
                "Police", 
                "Shop", 
                "SennbeChipset", 
                "SenbeSkill", 
                "SenbeUpgradeAbility", 
                "SenbeUpgradeSkill", 
                "Bank",
                "NormalMode", 
                "NormalMode", 
                "NormalMode", 
                "NormalMode", 
                "NormalMode", 
                "NormalMode", 
                "RandomMode", 
                "RandomMode", 
                "SenbeMode", 
                "SenbeMode", 
                "EndlessMode" };
            Texture TutorialBG_Tex = Resources.Load("1_LoadImg/Tutorial/" + Img_Name[Tutorial_Index]) as Texture;
            GameController.Instance.SimpleSpriteSetting(TutorialBG_Img, TutorialBG_Tex, 355, 200);
            Next_BG_Button = GameObject.Find("100_Next_BG_Button").GetComponent<UIButton>();
            // The Next button's handler is picked once, at creation. With StateChangeCount 1 or
            // during PlayGame, presses go to MainPlayScript's delegate. With StateChangeCount 0,
            // they go to the menu delegate. Any other value attaches no handler.
            if(StateChangeCount == 1 || GameController.Instance.Main_State == GameController.State.PlayGame)
            {
                Next_BG_Button.SetValueChangedDelegate(MainPlayScript.MainPlay_Button_Delegate);
            }
            else if(StateChangeCount == 0)
            {
                Next_BG_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            }
        }
        // Runs on every call, so a cached tutorial panel keeps the handler it was bound to when it
        // was first created.
        Tutorial_Panel[Tutorial_Index].BringIn();
    }
    #endregion
}
