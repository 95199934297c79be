/*
 * Builds and refreshes the item shop pop-ups and the Senbe menu screens in the main menu. Each
 * panel is created lazily on first open: a prefab is loaded from Resources, instantiated, renamed,
 * found by name, reparented under "1_UI_Object", and its child widgets are cached into fields and
 * wired to MainMenu_Button_Delegate. Later opens reuse those fields and only call BringIn. Setting
 * methods then read the active save slot from GameController.Instance and set renderers,
 * animations and grade texts to match it. A panel's Open method must run before its Setting
 * method, because Setting reads the widget fields that Open fills.
 */
using UnityEngine;

public partial class Main_Menu_Script : MonoBehaviour
{
    // job : Main_Menu Scene - ItemShop
    private void ItemShop_Buy_Warning_Panel_Open()
    {
        // The null check makes the prefab load and widget lookup happen once. Later opens reuse
        // the cached panel and button, so the delegate is also attached only once.
        if (ItemShop_Buy_Warning_Panel == null)
        {
            // Instantiate adds a "(Clone)" suffix to the copy's name, so the next line resets the
            // name; GameObject.Find below looks the panel up by that exact name.
            GameObject UI_Prefab = Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/ItemShop_Buy_Warning_Panel") as GameObject) as GameObject;
            UI_Prefab.name = "ItemShop_Buy_Warning_Panel";

            ItemShop_Buy_Warning_Panel = GameObject.Find("ItemShop_Buy_Warning_Panel").GetComponent<UIPanel>();
            ItemShop_Buy_Warning_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            // Child widgets are found by scene-wide name, so these names must be unique among
            // active objects when the panel is created.
            IBW_Note_Img = GameObject.Find("1_IBW_Note_Img").GetComponent<PackedSprite>();
            IBW_OK_Button = GameObject.Find("2_IBW_OK_Button").GetComponent<UIButton>();
            
            IBW_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);


        }
        ItemShop_Buy_Warning_Panel.BringIn();
        // The note sprite's animation index is the language option, so the sprite needs one
        // animation per language, in the same order as the option's values.
        IBW_Note_Img.PlayAnim(GameController.Instance.Option_Language);
    }
    /// <summary>
    /// Uses the same create-once-then-BringIn pattern as the buy warning, with its own prefab, note
    /// image and OK button.
    /// </summary>
    private void ItemShop_Full_Warning_Panel_Open()
    {
        if (ItemShop_Full_Warning_Panel == null)
        {
            GameObject UI_Prefab = Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/ItemShop_Full_Warning_Panel") as GameObject) as GameObject;
            UI_Prefab.name = "ItemShop_Full_Warning_Panel";

            ItemShop_Full_Warning_Panel = GameObject.Find("ItemShop_Full_Warning_Panel").GetComponent<UIPanel>();
            ItemShop_Full_Warning_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            IFW_Note_Img = GameObject.Find("1_IFW_Note_Img").GetComponent<PackedSprite>();
            IFW_OK_Button = GameObject.Find("2_IFW_OK_Button").GetComponent<UIButton>();

            IFW_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
        }
        ItemShop_Full_Warning_Panel.BringIn();
        IFW_Note_Img.PlayAnim(GameController.Instance.Option_Language);
    }
    /// <summary>
    /// Reads the selected bag chipset and its grade from the active save slot and stores its sell
    /// price in ISP_Sell_Price.
    /// </summary>
    private void ItemShop_Sell_Price_Setting()
    {
        // The bag is paged with 12 entries per page, so the flat index is page * 12 + selected
        // cell: page 1, cell 4 gives entry 16.
        ISP_Sell_Index = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[ISP_BagPage_Index * 12 + ISP_BagSelectIndex];
        ISP_Sell_Grade = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Bag[ISP_BagPage_Index * 12 + ISP_BagSelectIndex];
        // Bag ids are 1-based and ItemData rows are 0-based, hence the - 1, so the selected entry
        // must hold a nonzero id. The price is column 3 plus column 4 times the grade squared,
        // scaled by 0.1 and truncated by the int cast: with 500 and 100 at grade 3, (500 + 100 *
        // 9) * 0.1 = 140.
        ISP_Sell_Price = (int)((GameController.Instance.ItemData[ISP_Sell_Index - 1, 3] + GameController.Instance.ItemData[ISP_Sell_Index - 1, 4] * ISP_Sell_Grade * ISP_Sell_Grade) * 0.1f);
    }
    /// <summary>
    /// This warning has no note image to localize, so only the OK button is cached and wired.
    /// </summary>
    private void ItemShop_Star_Warning_Panel_Open()
    {
        if (ItemShop_Star_Warning_Panel == null)
        {
            GameObject UI_Prefab = Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/ItemShop_Star_Warning_Panel") as GameObject) as GameObject;
            UI_Prefab.name = "ItemShop_Star_Warning_Panel";

            ItemShop_Star_Warning_Panel = GameObject.Find("ItemShop_Star_Warning_Panel").GetComponent<UIPanel>();
            ItemShop_Star_Warning_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
            ISW_OK_Button = GameObject.Find("2_ISW_OK_Button").GetComponent<UIButton>();

            ISW_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);

        }
        ItemShop_Star_Warning_Panel.BringIn();
    }
    /// <summary>
    /// Opens ItemShop_RandomAni_Panel and puts every sprite back to its starting position, color
    /// and visibility.
    /// </summary>
    private void ItemShop_RandomAni_Panel_Open()
    {
        if (ItemShop_RandomAni_Panel == null)
        {
            GameObject UI_Prefab = Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/ItemShop_RandomAni_Panel") as GameObject) as GameObject;
            UI_Prefab.name = "ItemShop_RandomAni_Panel";

            ItemShop_RandomAni_Panel = GameObject.Find("ItemShop_RandomAni_Panel").GetComponent<UIPanel>();
            ItemShop_RandomAni_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            // None of these sprites get a button delegate; this panel caches no buttons.
            ISR_Char_Img = GameObject.Find("1_ISR_Char_Img").GetComponent<PackedSprite>();
            ISR_Kettle_Img = GameObject.Find("2_ISR_Kettle_Img").GetComponent<PackedSprite>();
            ISR_Smoke_Img = GameObject.Find("3_ISR_Smoke_Img").GetComponent<PackedSprite>();
            ISR_Paper_Img = GameObject.Find("4_ISR_Paper_Img").GetComponent<PackedSprite>();
            ISR_Light_Img = GameObject.Find("5_ISR_Light_Img").GetComponent<PackedSprite>();
            ISR_Chipset_Img = GameObject.Find("6_ISR_Chipset_Img").GetComponent<PackedSprite>();

            ISR_Price_Text = GameObject.Find("98_ISR_Price_Text").GetComponent<SpriteText>();
            ISR_GoldIcon_Img = GameObject.Find("97_ISR_GoldIcon_Img").GetComponent<PackedSprite>();

        }
        // The reset below runs on every open, not only the first, so each showing starts from the
        // same positions, colors and visibility.
        ItemShop_RandomAni_Panel.BringIn();

        ISR_Char_Img.renderer.enabled = true;
        ISR_Char_Img.transform.localPosition = new Vector3(8.0f, 8.0f, -1.0f);
        ISR_Char_Img.PlayAnim(0);

        ISR_Kettle_Img.renderer.enabled = true;
        ISR_Kettle_Img.transform.localPosition = new Vector3(-22.0f, 18.0f, -2.0f);
        // Opaque white at alpha 1 restores the sprite's full color.
        ISR_Kettle_Img.SetColor(new Color(1.0f, 1.0f, 1.0f, 1.0f));

        ISR_Smoke_Img.renderer.enabled = true;
        ISR_Smoke_Img.transform.localPosition = new Vector3(1.0f, 10.0f, -3.0f);
        ISR_Smoke_Img.SetColor(new Color(1.0f, 1.0f, 1.0f, 1.0f));

        ISR_Paper_Img.renderer.enabled = true;
        ISR_Paper_Img.transform.localPosition = new Vector3(3.0f, 40.0f, -2.0f);
        ISR_Paper_Img.SetColor(new Color(1.0f, 1.0f, 1.0f, 1.0f));
        // The light, chipset, price text and gold icon start hidden. Only the character, kettle,
        // smoke and paper are visible at first.
        ISR_Light_Img.renderer.enabled = false;
        ISR_Chipset_Img.renderer.enabled = false;
        // The z values run from -1 to -4, which gives these sprites a fixed depth order.
        ISR_Chipset_Img.transform.localPosition = new Vector3(2.0f, 20.0f, -4.0f);

        ISR_Price_Text.renderer.enabled = false;
        ISR_Price_Text.transform.localPosition = new Vector3(0.0f, 20.0f, -4.0f);

        ISR_GoldIcon_Img.renderer.enabled = false;

        // The animation state and its three timers are set to 0 on every open.
        ISR_AniTime_State = 0;
        ISR_AniTime_0 = 0;
        ISR_AniTime_1 = 0;
        ISR_AniTime_2 = 0;
    }

    // job : Main_Menu Scene - Senbe
    private void Senbe_Main_Panel_Open()
    {
        // Creates the Senbe main panel once, caching its shop button, the menu kind buttons and
        // their off images, and a grid of background transforms.
        if (Senbe_Main_Panel == null)
        {
            GameObject UI_Prefab = Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Senbe_Main_Panel") as GameObject) as GameObject;
            UI_Prefab.name = "Senbe_Main_Panel";

            Senbe_Main_Panel = GameObject.Find("Senbe_Main_Panel").GetComponent<UIPanel>();
            Senbe_Main_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            SMP_Shop_Button = GameObject.Find("1_SMP_Shop_Button").GetComponent<UIButton>();
            SMP_Shop_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            // Button names are numbered from 2 and the off images from 4, so array slot i maps to
            // the name (i + 2) or (i + 4). Array lengths must agree with the prefab's numbering.
            for (int i = 0; i < SMP_MenuKInd_Button.Length; i++)
            {
                SMP_MenuKInd_Button[i] = GameObject.Find((i + 2) + "_SMP_MenuKInd_Button").GetComponent<UIButton>();
                SMP_MenuKInd_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
            }
            for (int i = 0; i < SMP_MenuKInd_Off_Img.Length; i++)
            {
                SMP_MenuKInd_Off_Img[i] = GameObject.Find((i + 4) + "_SMP_MenuKInd_Off_Img").GetComponent<PackedSprite>();
            }
            // Each row object is named (i + 23)_SMP_Move_W_BG and is placed 59.7 units below the
            // previous row: row 0 is at y 103.6357 and row 2 at about -15.7643.
            for (int i = 0; i < SMP_Move_H_BG.Length; i++)
            {
                SMP_Move_H_BG[i] = GameObject.Find((i + 23) + "_SMP_Move_W_BG").GetComponent<Transform>();
                SMP_Move_H_BG[i].transform.localPosition = new Vector3(-193.5583f, 103.6357f - (i * 59.7f), 20f);
                // GetComponentsInChildren returns the row itself and all its descendants. Only
                // children named 0_PMP_BG_Img through 5_PMP_BG_Img are kept, as the six cells of
                // that row.
                Transform[] ArrayChild = SMP_Move_H_BG[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform Child in ArrayChild)
                {
                    for (int k = 0; k < 6; k++)
                    {
                        if (Child.name.Equals(k + "_PMP_BG_Img"))
                        {
                            SMP_Move_W_BG[i, k] = Child.GetComponent<Transform>();
                            // Cells are spaced 79.8 units apart along x, so cell 5 is at x 399.0
                            // relative to its row.
                            SMP_Move_W_BG[i, k].transform.localPosition = new Vector3(k * 79.8f, 0f, 0f);
                            // Once this child's name has matched, the break stops checking the
                            // remaining k values.
                            break;
                        }
                    }
                }
            }
        }
        Senbe_Main_Panel.BringIn();
    }
    /// <summary>
    /// Switches the Senbe screen between its two sub-menus. Both sub-panels are dismissed first, so
    /// only the selected one is shown afterwards.
    /// </summary>
    private void Senbe_Main_Setting()
    {
        if (Senbe_Equip_Panel != null)
        {
            Senbe_Equip_Panel.Dismiss();
        }
        if (Senbe_Upgrade_Panel != null)
        {
            Senbe_Upgrade_Panel.Dismiss();
        }

        // Index 0 opens the equip view on bag kind 0, and index 1 opens the Lap view with choice
        // 0. Any other value leaves both sub-panels dismissed and the off images unchanged.
        if (SMP_Menu_Select_Index == 0)
        {
            SEP_BagKind_Index = 0;
            Senbe_Equip_Panel_Open();
            // Open must come before Setting, because Senbe_Equip_Setting uses the widget fields
            // that Senbe_Equip_Panel_Open fills.
            Senbe_Equip_Setting();
            // The selected tab's off image is hidden and the other tab's off image is shown.
            SMP_MenuKInd_Off_Img[0].renderer.enabled = false;
            SMP_MenuKInd_Off_Img[1].renderer.enabled = true;
        }
        else if (SMP_Menu_Select_Index == 1)
        {
            SLP_Choice_Index = 0;
            Senbe_Lap_Panel_Open();
            Senbe_Lap_Setting();
            SMP_MenuKInd_Off_Img[0].renderer.enabled = true;
            SMP_MenuKInd_Off_Img[1].renderer.enabled = false;
        }
    }
    // job : Main_Menu Scene - Senbe Equip
    private void Senbe_Equip_Panel_Open()
    {
        // Creates the equip panel once. It caches the info backgrounds, four lock images, two
        // all-select images, the equipped chipset and skill slot buttons, the bag kind buttons,
        // the bag cell buttons and the page arrows, each found by its numbered name.
        if (Senbe_Equip_Panel == null)
        {
            GameObject UI_Prefab = Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Senbe_Equip_Panel") as GameObject) as GameObject;
            UI_Prefab.name = "Senbe_Equip_Panel";

            Senbe_Equip_Panel = GameObject.Find("Senbe_Equip_Panel").GetComponent<UIPanel>();
            Senbe_Equip_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            SEP_InfoBG_1_Img = GameObject.Find("0_SEP_InfoBG_1_Img").GetComponent<PackedSprite>();
            SEP_InfoBG_2_Img = GameObject.Find("0_SEP_InfoBG_2_Img").GetComponent<PackedSprite>();
            SEP_Lock_0_Img = GameObject.Find("0_SEP_Lock_0_Img").GetComponent<PackedSprite>();
            SEP_Lock_1_Img = GameObject.Find("0_SEP_Lock_1_Img").GetComponent<PackedSprite>();
            SEP_Lock_2_Img = GameObject.Find("0_SEP_Lock_2_Img").GetComponent<PackedSprite>();
            SEP_Lock_3_Img = GameObject.Find("0_SEP_Lock_3_Img").GetComponent<PackedSprite>();
            SEP_AllSelect_Img[0] = GameObject.Find("9_SEP_ChipsetAll_Select_Img").GetComponent<PackedSprite>();
            SEP_AllSelect_Img[1] = GameObject.Find("10_SEP_SkillAll_Select_Img").GetComponent<PackedSprite>();

            // Chipset slot buttons are numbered from 1 and skill buttons from 5. Each button's
            // children are scanned by name for its icon, selection frame and grade text; children
            // with other names are ignored.
            for (int i = 0; i < SEP_Chipset_Button.Length; i++)
            {
                SEP_Chipset_Button[i] = GameObject.Find((i + 1) + "_SEP_Chipset_Button").GetComponent<UIButton>();
                SEP_Chipset_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                Transform[] ArrayChild = SEP_Chipset_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform Child in ArrayChild)
                {
                    if (Child.name.Equals("Chipset_Img"))
                    {
                        SEP_EQ_Chipset_Img[i] = Child.GetComponent<PackedSprite>();
                    }
                    else if (Child.name.Equals("Chipset_Select_Img"))
                    {
                        SEP_EQ_Chipset_Select_Img[i] = Child.GetComponent<PackedSprite>();
                    }
                    else if (Child.name.Equals("Grade_Text"))
                    {
                        // The child named Grade_Text becomes the grade label for the same slot
                        // index i.
                        SEP_EQ_Chipset_Text[i] = Child.GetComponent<SpriteText>();
                    }
                }
            }
            SEP_Info_ChipsetName_Img = GameObject.Find("3_SEP_Info_ChipsetName_Img").GetComponent<PackedSprite>();
            SEP_Info_ChipseInfo_Img = GameObject.Find("4_SEP_Info_ChipseInfo_Img").GetComponent<PackedSprite>();
            SEP_Info_SkillName_Img = GameObject.Find("6_SEP_Info_SkillName_Img").GetComponent<PackedSprite>();
            SEP_Info_SkillInfo_Img = GameObject.Find("7_SEP_Info_SkillInfo_Img").GetComponent<PackedSprite>();
            SEP_Info_SkillRobo_0_Img = GameObject.Find("8_SEP_Info_SkillRobo_0_Img").GetComponent<PackedSprite>();
            SEP_Info_SkillRobo_1_Text = GameObject.Find("8_SEP_Info_SkillRobo_1_Text").GetComponent<SpriteText>();
            for (int i = 0; i < SEP_Skill_Button.Length; i++)
            {
                SEP_Skill_Button[i] = GameObject.Find((i + 5) + "_SEP_Skill_Button").GetComponent<UIButton>();
                SEP_Skill_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                Transform[] ArrayChild = SEP_Skill_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform Child in ArrayChild)
                {
                    if (Child.name.Equals("Skill_Img"))
                    {
                        SEP_EQ_Skill_Img[i] = Child.GetComponent<PackedSprite>();
                    }
                    else if (Child.name.Equals("Skill_Select_Img"))
                    {
                        SEP_EQ_Skill_Select_Img[i] = Child.GetComponent<PackedSprite>();
                    }
                    else if (Child.name.Equals("Grade_Text"))
                    {
                        SEP_EQ_Skill_Text[i] = Child.GetComponent<SpriteText>();
                    }
                }
            }
            // Bag kind buttons are numbered from 9, and each one keeps its own off image found
            // among its children.
            for (int i = 0; i < SEP_BagKind_Button.Length; i++)
            {
                SEP_BagKind_Button[i] = GameObject.Find((i + 9) + "_SEP_BagKind_Button").GetComponent<UIButton>();
                SEP_BagKind_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                Transform[] ArrayChild = SEP_BagKind_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform Child in ArrayChild)
                {
                    if (Child.name.Equals("SEP_BagKind_Off_Img"))
                    {
                        SEP_BagKind_Off_Img[i] = Child.GetComponent<PackedSprite>();
                    }
                }
            }
            // Bag cell buttons are numbered from 11. Each cell holds both a chipset icon and a
            // skill icon, and Senbe_Equip_Bag_Setting shows one or the other depending on the bag
            // kind.
            for (int i = 0; i < SEP_Bag_Button.Length; i++)
            {
                SEP_Bag_Button[i] = GameObject.Find((i + 11) + "_SEP_Bag_Button").GetComponent<UIButton>();
                SEP_Bag_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                Transform[] ArrayChild = SEP_Bag_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform Child in ArrayChild)
                {
                    if (Child.name.Equals("Chipset_Img"))
                    {
                        SEP_Chipset_Img[i] = Child.GetComponent<PackedSprite>();
                    }
                    else if (Child.name.Equals("Skill_Img"))
                    {
                        SEP_Skill_Img[i] = Child.GetComponent<PackedSprite>();
                    }
                    else if (Child.name.Equals("Bag_Select_Img"))
                    {
                        Bag_Select_Img[i] = Child.GetComponent<PackedSprite>();
                    }
                    else if (Child.name.Equals("Bag_Select_1_Img"))
                    {
                        Bag_Select_1_Img[i] = Child.GetComponent<PackedSprite>();
                    }
                    else if (Child.name.Equals("Equip_Text"))
                    {
                        SEP_Equip_Text[i] = Child.GetComponent<PackedSprite>();
                    }
                    else if (Child.name.Equals("Grade_Text"))
                    {
                        SEP_Grade_Text[i] = Child.GetComponent<SpriteText>();
                    }
                }
            }
            // The left and right buttons are stored at index 0 and index 1 of SEP_LR_Button.
            SEP_LR_Button[0] = GameObject.Find("23_SEP_Left_Button").GetComponent<UIButton>();
            SEP_LR_Button[0].SetValueChangedDelegate(MainMenu_Button_Delegate);
            SEP_LR_Button[1] = GameObject.Find("24_SEP_Right_Button").GetComponent<UIButton>();
            SEP_LR_Button[1].SetValueChangedDelegate(MainMenu_Button_Delegate);
            SEP_PageIcon_Img = GameObject.Find("25_SEP_PageIcon_Img").GetComponent<PackedSprite>();
        }
        Senbe_Equip_Panel.BringIn();
        // ChipsetEmptyOrder runs on every open, after BringIn, not only when the panel is first
        // created.
        ChipsetEmptyOrder();
    }
    /// <summary>
    /// Redraws the equip view from the active save slot: the bag kind tab, equipped chipsets and
    /// skills, info panes and locks, and then the bag grid from page 0.
    /// </summary>
    private void Senbe_Equip_Setting()
    {
        // Bag kind 0 shows the first info background, the page arrows and the page icon. Any other
        // kind shows the second background and hides the arrows and icon, so only kind 0 is paged.
        if (SEP_BagKind_Index == 0)
        {
            SEP_InfoBG_1_Img.renderer.enabled = true;
            SEP_InfoBG_2_Img.renderer.enabled = false;
            SEP_BagKind_Off_Img[0].renderer.enabled = false;
            SEP_BagKind_Off_Img[1].renderer.enabled = true;

            SEP_LR_Button[0].gameObject.SetActive(true);
            SEP_LR_Button[1].gameObject.SetActive(true);
            SEP_PageIcon_Img.renderer.enabled = true;
        }
        else
        {
            SEP_InfoBG_1_Img.renderer.enabled = false;
            SEP_InfoBG_2_Img.renderer.enabled = true;
            SEP_BagKind_Off_Img[0].renderer.enabled = true;
            SEP_BagKind_Off_Img[1].renderer.enabled = false;

            SEP_LR_Button[0].gameObject.SetActive(false);
            SEP_LR_Button[1].gameObject.SetActive(false);
            SEP_PageIcon_Img.renderer.enabled = false;
        }

        // The loop runs over the chipset slot length but also indexes the skill slots and every
        // SEP_EQ array with the same i, so those must be at least as long.
        for (int i = 0; i < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot.Length; i++)
        {
            // A slot value of -1 or 0 hides the icon and grade. Any other value is a 1-based id
            // that is played as animation id - 1, with its grade shown as "+" followed by the
            // number, such as "+3".
            if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[i] == -1 || GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[i] == 0)
            {
                SEP_EQ_Chipset_Img[i].renderer.enabled = false;
                SEP_EQ_Chipset_Text[i].renderer.enabled = false;
            }
            else
            {
                SEP_EQ_Chipset_Img[i].renderer.enabled = true;
                SEP_EQ_Chipset_Text[i].renderer.enabled = true;
                SEP_EQ_Chipset_Img[i].PlayAnim(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[i] - 1);
                SEP_EQ_Chipset_Text[i].Text = "+" + GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Slot[i];
            }

            if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] == -1 || GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] == 0)
            {
                SEP_EQ_Skill_Img[i].renderer.enabled = false;
                SEP_EQ_Skill_Text[i].renderer.enabled = false;
            }
            else
            {
                SEP_EQ_Skill_Img[i].renderer.enabled = true;
                SEP_EQ_Skill_Text[i].renderer.enabled = true;
                SEP_EQ_Skill_Img[i].PlayAnim(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] - 1);
                SEP_EQ_Skill_Text[i].Text = "+" + GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Slot[i];
            }

            SEP_EQ_Chipset_Select_Img[i].renderer.enabled = false;
            SEP_EQ_Skill_Select_Img[i].renderer.enabled = false;
        }

        // All info images start hidden, because no slot is selected after a refresh.
        SEP_Info_ChipsetName_Img.renderer.enabled = false;
        SEP_Info_ChipseInfo_Img.renderer.enabled = false;
        SEP_Info_SkillName_Img.renderer.enabled = false;
        SEP_Info_SkillInfo_Img.renderer.enabled = false;

        SEP_Info_SkillRobo_0_Img.renderer.enabled = false;
        SEP_Info_SkillRobo_1_Text.renderer.enabled = false;

        // Only -1 counts as locked here; a slot holding 0 is empty but not locked. Lock images
        // exist only for slots 2 and 3 of the chipset and skill rows.
        if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[2] == -1)
        {
            SEP_Lock_0_Img.renderer.enabled = true;
        }
        else
        {
            SEP_Lock_0_Img.renderer.enabled = false;
        }
        if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[3] == -1)
        {
            SEP_Lock_1_Img.renderer.enabled = true;
        }
        else
        {
            SEP_Lock_1_Img.renderer.enabled = false;
        }
        if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[2] == -1)
        {
            SEP_Lock_2_Img.renderer.enabled = true;
        }
        else
        {
            SEP_Lock_2_Img.renderer.enabled = false;
        }
        if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[3] == -1)
        {
            SEP_Lock_3_Img.renderer.enabled = true;
        }
        else
        {
            SEP_Lock_3_Img.renderer.enabled = false;
        }

        // The slot selection is cleared to -1 and the bag returns to page 0 before the grid is
        // redrawn.
        SEP_Slot_Index = -1;
        SEP_BagPage_Index = 0;
        Senbe_Equip_Bag_Setting();
    }
    /// <summary>
    /// Fills each bag cell for the current bag kind and page, then clears the all-select animation
    /// state and the bag selection.
    /// </summary>
    private void Senbe_Equip_Bag_Setting()
    {
        for (int i = 0; i < SEP_Bag_Button.Length; i++)
        {
            // For kind 0, each cell is first reset to show its chipset icon with the selection,
            // equip and grade marks hidden, and is then filled from the save data.
            if (SEP_BagKind_Index == 0)
            {
                SEP_Bag_Button[i].renderer.enabled = true;
                SEP_Chipset_Img[i].renderer.enabled = true;
                SEP_Skill_Img[i].renderer.enabled = false;
                Bag_Select_Img[i].renderer.enabled = false;
                Bag_Select_1_Img[i].renderer.enabled = false;
                SEP_Equip_Text[i].renderer.enabled = false;
                SEP_Grade_Text[i].renderer.enabled = false;

                // Chipset bag entries are paged by the number of cell buttons: with 12 buttons,
                // cell 3 on page 2 reads entry 27. An entry of 0 leaves the cell's icon hidden.
                if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[i + SEP_BagPage_Index * SEP_Bag_Button.Length] == 0)
                {
                    SEP_Chipset_Img[i].renderer.enabled = false;
                }
                else
                {
                    SEP_Chipset_Img[i].renderer.enabled = true;
                    SEP_Chipset_Img[i].PlayAnim(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Bag[i + SEP_BagPage_Index * SEP_Bag_Button.Length] - 1);

                    // The equip mark is shown only when the entry is flagged as equipped, while
                    // the grade text is shown for every non-empty entry.
                    if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Equip_Bag[i + SEP_BagPage_Index * SEP_Bag_Button.Length])
                    {
                        SEP_Equip_Text[i].renderer.enabled = true;
                    }
                    SEP_Grade_Text[i].renderer.enabled = true;
                    SEP_Grade_Text[i].Text = "+" + GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Bag[i + SEP_BagPage_Index * SEP_Bag_Button.Length];
                }
                // The page icon moves 6.5 units right per page: page 0 is at x 61.5 and page 2 at
                // x 74.5. It is set inside the loop, but its value is the same for every cell.
                SEP_PageIcon_Img.transform.localPosition = new Vector3(61.5f + SEP_BagPage_Index * 6.5f, -48.5f, -2.0f);
            }
            else if (SEP_BagKind_Index == 1)
            {
                // For kind 1, the cell button's own renderer is hidden and the skill icon is shown
                // instead.
                SEP_Bag_Button[i].renderer.enabled = false;
                SEP_Chipset_Img[i].renderer.enabled = false;
                SEP_Skill_Img[i].renderer.enabled = true;
                Bag_Select_Img[i].renderer.enabled = false;
                Bag_Select_1_Img[i].renderer.enabled = false;
                SEP_Equip_Text[i].renderer.enabled = false;
                SEP_Grade_Text[i].renderer.enabled = false;

                // Skill bag entries are read by cell index alone, with no page offset. A positive
                // value plays animation i and shows the grade; otherwise animation i + 12 plays
                // with no grade, so a 12-cell grid needs 24 skill animations.
                if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Bag[i] > 0)
                {
                    SEP_Skill_Img[i].PlayAnim(i);
                    SEP_Grade_Text[i].renderer.enabled = true;
                    SEP_Grade_Text[i].Text = "+" + GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[i];
                }
                else
                {
                    SEP_Skill_Img[i].PlayAnim(i + 12);
                }

                // The skill equip mark is checked whether or not the bag value is positive.
                if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Equip_Bag[i])
                {
                    SEP_Equip_Text[i].renderer.enabled = true;
                }
            }
        }

        // job : All Select Ani Time Default
        for (int i = 0; i < SEP_AllSelect_Img.Length; i++)
        {
            // Both all-select images are hidden, and their animation flags and timers are reset to
            // zero.
            SEP_AllSelect_Img[i].renderer.enabled = false;
            SEP_AllSelect_AniCheck[i] = false;
            SEP_AllSelect_AniTime[i] = 0.0f;
        }

        // job : Bag Select
        SEP_Bag_First_Check = false;
        // -1 means no bag cell is selected; SEP_Bag_First_Check is cleared together with it.
        SEP_Bag_Slot_Index = -1;
    }
}
