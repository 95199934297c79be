/*
 * Checks the police screen, where units are bought and levelled with gold. Unit list buttons 9, 10
 * and 11 select units 1, 2 and 3. Unit_Lock is 100 for an owned unit and 0 for one that can be
 * bought, while unit 2 starts at 1 and shows no buy button. Shortages open a warning that leads to
 * the shop's gold tab.
 */
using UnityEngine;
using Xunit;

public class PoliceTests : GameTest
{
    void OpenPolice()
    {
        ToMenu();
        Tap("6_MMP_Police_Button");
        CloseTutorials();
    }

    [Fact]
    public void BuyingAUnitTakesItsPriceOwnsItAndOpensTheUnitThatWaitedForIt()
    {
        OpenPolice();
        // Pins the table so that unit 2 starts at lock value 1, which buying unit 1 is expected to
        // clear to 0.
        Assert.Equal(1, GC.UnitUpgradeData[2, 0]);
        Assert.Equal(2, GC.UnitUpgradeData[2, 2]);

        Tap("9_PMP_UnitList_Button");
        // Unit 1's price is column 1 of its row and is shown, formatted, as the next value before
        // the purchase.
        Assert.Equal(GC.String_Format(GC.UnitUpgradeData[1, 1]), Text("6_PMP_UnitInfo_3_Next_Num"));
        Tap("7_PMP_Upgrade_Button");

        Assert.Equal(1000 - GC.UnitUpgradeData[1, 1], SD.Char_Gold);
        Assert.Equal(100, SD.Unit_Lock[1]);
        Assert.Equal(0, SD.Unit_Lock[2]);
        Assert.Equal("1", Text("5_PMP_UnitInfo_3_Now_Num"));
        Restart();
        Assert.Equal(100, GC.SaveData[0].Unit_Lock[1]);
        Assert.Equal(0, GC.SaveData[0].Unit_Lock[2]);
    }

    [Fact]
    public void ALockedUnitHasNoBuyButtonAndTooLittleGoldWarnsAndLeadsToTheGoldShop()
    {
        OpenPolice();
        Tap("10_PMP_UnitList_Button");
        Assert.DoesNotContain("7_PMP_Upgrade_Button", FrontEnd.Look());

        // Being one gold short of unit 1's price must trigger the warning and take nothing.
        SD.Char_Gold = GC.UnitUpgradeData[1, 1] - 1;
        Tap("9_PMP_UnitList_Button", "7_PMP_Upgrade_Button");

        Assert.True(Shown("Police_Upgrade_Warning_Panel"));
        Assert.Equal(0, SD.Unit_Lock[1]);
        Assert.Equal(GC.UnitUpgradeData[1, 1] - 1, SD.Char_Gold);
        Tap("2_PUW_OK_Button");
        Assert.False(Shown("Police_Upgrade_Warning_Panel"));
        Assert.True(Shown("Shop_Main_Panel"));
        // The warning's OK opens the shop on tab 0, the gold tab.
        Assert.Equal(0, GameObject.Find("4_SMP_ItemBG_Img").GetComponent<PackedSprite>().CurAnimIndex);
        CloseTutorials();
        Tap("19_SMP_Close_Button", "7_PMP_Upgrade_Button");
        Assert.True(Shown("Police_Upgrade_Warning_Panel"));
        // A single back key press is expected to close both the warning and the police screen.
        Back();
        Assert.False(Shown("Police_Upgrade_Warning_Panel"));
        Assert.False(Shown("Police_Main_Panel"));
    }

    [Fact]
    public void UpgradingAnOwnedUnitRaisesItsLevelForTheLevelsPriceAndSaves()
    {
        OpenPolice();

        // Unit 0 is selected on opening. A level's price sits in column level + 2, so level 1 to 2
        // costs column 3 and level 2 to 3 costs column 4, and column 5 is then shown as the next
        // price.
        Tap("7_PMP_Upgrade_Button", "7_PMP_Upgrade_Button");

        Assert.Equal(3, SD.Unit_Level[0]);
        Assert.Equal(1000 - GC.UnitUpgradeData[0, 3] - GC.UnitUpgradeData[0, 4], SD.Char_Gold);
        Assert.Equal("3", Text("5_PMP_UnitInfo_3_Now_Num"));
        Assert.Equal(GC.String_Format(GC.UnitUpgradeData[0, 5]), Text("6_PMP_UnitInfo_3_Next_Num"));
        Restart();
        Assert.Equal(3, GC.SaveData[0].Unit_Level[0]);
    }

    [Fact]
    public void ReachingLevel20EarnsTheUnitsAchievementAndLevel30HidesTheButton()
    {
        OpenPolice();
        SD.Char_Gold = 100000;
        SD.Unit_Level[3] = 19;
        SD.Unit_Lock[3] = 100;
        SD.Unit_Level[1] = 29;
        SD.Unit_Lock[1] = 100;

        // Unit 3 reaching level 20 sets achievement 30 to 1 while achievement 29 stays 0. Unit 1
        // reaching level 30 removes the upgrade button.
        Tap("11_PMP_UnitList_Button", "7_PMP_Upgrade_Button");
        Assert.Equal(20, SD.Unit_Level[3]);
        Assert.Equal(1, SD.AchieveCheck[30]);
        Assert.Equal(0, SD.AchieveCheck[29]);

        Tap("9_PMP_UnitList_Button", "7_PMP_Upgrade_Button");
        Assert.Equal(30, SD.Unit_Level[1]);
        Assert.DoesNotContain("7_PMP_Upgrade_Button", FrontEnd.Look());
    }
}
