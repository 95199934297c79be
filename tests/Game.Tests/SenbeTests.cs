/*
 * Exercises the Senbe screen, where chips and skills move between the bag and the equip slots and
 * locked slots are bought with zemi. Its level-up sub-menu spends gold on skills and skill points
 * on abilities. Bag buttons count from 11 on the equip page and from 5 on the level-up page, and
 * ability buttons count from 20, so 22 selects ability 2. A shortage opens a warning whose OK
 * leads to the shop tab that sells what is missing.
 */
using UnityEngine;
using Xunit;

public class SenbeTests : GameTest
{
    // A started game on the Senbe screen, its first-visit pages closed.
    void OpenSenbe()
    {
        ToMenu();
        Tap("7_MMP_Senbe_Button");
        CloseTutorials();
    }

    // The level-up sub-menu, its first-visit pages closed.
    void OpenLevelUp()
    {
        OpenSenbe();
        Tap("3_SMP_MenuKInd_Button");
        CloseTutorials();
    }

    /// <summary>
    /// The frame of the shop background's animation tells which shop tab is open.
    /// </summary>
    static int ShopTab { get { return GameObject.Find("4_SMP_ItemBG_Img").GetComponent<PackedSprite>().CurAnimIndex; } }

    [Fact]
    public void AChipFromTheBagIsEquippedAndTheSkillIsUnequippedAndBothAreSaved()
    {
        ToMenu();
        // The chip is placed before the screen opens so that it is listed. Tapping a bag cell and
        // then a slot equips the chip, and tapping a filled skill slot twice unequips it.
        SD.Arale_Chipset_Bag[0] = 3;
        SD.Arale_Chipset_Grade_Bag[0] = 2;
        Tap("7_MMP_Senbe_Button");
        CloseTutorials();

        Tap("11_SEP_Bag_Button", "1_SEP_Chipset_Button");
        Tap("5_SEP_Skill_Button", "5_SEP_Skill_Button");

        Assert.Equal(3, SD.Arale_Chipset_Slot[0]);
        Assert.Equal(2, SD.Arale_Chipset_Grade_Slot[0]);
        Assert.True(SD.Arale_Chipset_Equip_Bag[0]);
        Assert.Equal(0, SD.Arale_Skill_Slot[0]);
        Assert.False(SD.Arale_Skill_Equip_Bag[0]);
        Restart();
        Assert.Equal(3, GC.SaveData[0].Arale_Chipset_Slot[0]);
        Assert.True(GC.SaveData[0].Arale_Chipset_Equip_Bag[0]);
        Assert.Equal(0, GC.SaveData[0].Arale_Skill_Slot[0]);
    }

    [Fact]
    public void AnEquippedOrEmptyBagCellArmsNoEquip()
    {
        OpenSenbe();

        // Cell 0 holds the skill already in slot 0 and cell 1 is empty, so neither selection may
        // fill slot 1.
        Tap("10_SEP_BagKind_Button", "11_SEP_Bag_Button", "6_SEP_Skill_Button");
        Tap("12_SEP_Bag_Button", "6_SEP_Skill_Button");

        Assert.Equal(1, SD.Arale_Skill_Slot[0]);
        Assert.Equal(0, SD.Arale_Skill_Slot[1]);
        Assert.False(SD.Arale_Skill_Equip_Bag[1]);
    }

    [Fact]
    public void ALockedSlotIsBoughtFor100ZemiForTheKindTapped()
    {
        OpenSenbe();

        // Skill slot 2 starts locked. Confirming buys it for 100 zemi, taking 450 down to 350, and
        // leaves chipset slot 2 at -1.
        Tap("7_SEP_Skill_Button");
        Assert.True(Shown("Senbe_Slot_Buy_Panel"));
        Tap("2_SSB_OK_Button");

        Assert.False(Shown("Senbe_Slot_Buy_Panel"));
        Assert.Equal(350, GC.Player_ZEMI_Point);
        Assert.Equal("350", Text("3_MMP_CashPoint_Text"));
        Assert.Equal(0, SD.Arale_Skill_Slot[2]);
        Assert.Equal(-1, SD.Arale_Chipset_Slot[2]);
        Restart();
        Assert.Equal(350, GC.Player_ZEMI_Point);
        Assert.Equal(0, GC.SaveData[0].Arale_Skill_Slot[2]);
    }

    [Fact]
    public void ShortZemiWarnsTakesNothingAndLeadsToTheZemiTab()
    {
        OpenSenbe();
        // 99 is one below the 100 zemi that a slot costs.
        GC.Player_ZEMI_Point = 99;

        Tap("4_SEP_Chipset_Button", "2_SSB_OK_Button");
        Assert.True(Shown("Shop_Buy_Warning_Panel"));
        Assert.Equal(99, GC.Player_ZEMI_Point);
        Assert.Equal(-1, SD.Arale_Chipset_Slot[3]);

        Tap("2_SBW_OK_Button");
        Assert.True(Shown("Shop_Main_Panel"));
        Assert.Equal(2, ShopTab);
        Tap("19_SMP_Close_Button", "4_MMP_Close_Button");
        Assert.False(Shown("Senbe_Main_Panel"));
    }

    [Fact]
    public void GoldLevelsUpTheEquippedSkillAndItsSlotCopy()
    {
        OpenLevelUp();

        Tap("5_SLP_Bag_Button");
        // Raising grade 1 costs 110 and the next raise then shows 140. Both the bag grade and the
        // equipped slot's copy move to 2.
        Assert.Equal("110", Text("17_SLP_SkillUP_Pirce_Text"));
        Tap("2_SLP_LevelUp_Button");

        Assert.Equal(890, SD.Char_Gold);
        Assert.Equal(2, SD.Arale_Skill_Grade_Bag[0]);
        Assert.Equal(2, SD.Arale_Skill_Grade_Slot[0]);
        Assert.Equal("140", Text("17_SLP_SkillUP_Pirce_Text"));
        Assert.Equal("890", Text("1_MMP_Gold_Text"));
        Restart();
        Assert.Equal(890, GC.SaveData[0].Char_Gold);
        Assert.Equal(2, GC.SaveData[0].Arale_Skill_Grade_Slot[0]);
    }

    [Fact]
    public void ANewSkillIsLearnedWithGoldAndShortGoldWarnsTakesNothingAndLeadsToTheGoldTab()
    {
        OpenLevelUp();

        // Bag cell 1 holds an unlearned skill. Learning it costs 200 of the starting 1000 and
        // gives skill 2 at grade 1.
        Tap("6_SLP_Bag_Button", "2_SLP_LevelUp_Button");
        Assert.Equal(800, SD.Char_Gold);
        Assert.Equal(2, SD.Arale_Skill_Bag[1]);
        Assert.Equal(1, SD.Arale_Skill_Grade_Bag[1]);

        // Bag cell 9 costs more than the 800 gold left, so the warning shows and its OK leads to
        // tab 0.
        Tap("14_SLP_Bag_Button", "2_SLP_LevelUp_Button");
        Assert.True(Shown("Senbe_Upgrade_Buy_Warning_Panel"));
        Assert.Equal(800, SD.Char_Gold);
        Assert.Equal(0, SD.Arale_Skill_Grade_Bag[9]);
        Tap("2_SUW_OK_Button");
        Assert.True(Shown("Shop_Main_Panel"));
        Assert.Equal(0, ShopTab);
    }

    [Fact]
    public void ASkillPointLevelsUpAnAbilityAndOpensTheOnesThatDependOnIt()
    {
        OpenLevelUp();
        SD.Char_SkillPoint = 1;
        Tap("4_SLP_BagKind_Button");

        // Spending the single skill point raises ability 2 to 1/10 and opens abilities 3 and 4,
        // but not 5.
        Tap("22_SLP_Ability_Button", "2_SLP_LevelUp_Button");

        Assert.Equal(0, SD.Char_SkillPoint);
        Assert.Equal(1, SD.Arale_Ability_Grade_Bag[2]);
        Assert.Equal(1, SD.Arale_Ability_Bag[3]);
        Assert.Equal(1, SD.Arale_Ability_Bag[4]);
        Assert.Equal(0, SD.Arale_Ability_Bag[5]);
        Assert.Contains("22_SLP_Ability_Button/Ability_Level_Text: 1/10", FrontEnd.Look());
        Restart();
        Assert.Equal(1, GC.SaveData[0].Arale_Ability_Grade_Bag[2]);
        Assert.Equal(1, GC.SaveData[0].Arale_Ability_Bag[4]);
    }

    [Fact]
    public void ALockedAbilityCannotBeLevelledAndShortSkillPointsWarnAndLeadToTheSkillPointTab()
    {
        OpenLevelUp();
        Tap("4_SLP_BagKind_Button");

        // Ability 5 is locked, so no level-up button exists and the tap fails.
        Tap("25_SLP_Ability_Button");
        Assert.False(FrontEnd.Tap("2_SLP_LevelUp_Button"));

        // Ability 0 is open but there are no skill points, so the warning's OK leads to tab 1.
        Tap("20_SLP_Ability_Button", "2_SLP_LevelUp_Button");
        Assert.True(Shown("Senbe_Upgrade_Buy_Warning_Panel"));
        Assert.Equal(0, SD.Arale_Ability_Grade_Bag[0]);
        Tap("2_SUW_OK_Button");
        Assert.Equal(1, ShopTab);
    }

    [Fact]
    public void BackLeavesTheSlotPurchaseThenTheSenbeScreen()
    {
        OpenSenbe();
        Tap("3_SEP_Chipset_Button");

        // Back cancels the slot purchase without taking zemi, and a second Back leaves the Senbe
        // screen for the menu.
        Back();
        Wait(0.1f);
        Assert.False(Shown("Senbe_Slot_Buy_Panel"));
        Assert.True(Shown("Senbe_Main_Panel"));
        Assert.Equal(450, GC.Player_ZEMI_Point);

        Back();
        Wait(0.1f);
        Assert.False(Shown("Senbe_Main_Panel"));
        Assert.Contains("7_MMP_Senbe_Button", FrontEnd.Look());
    }
}
