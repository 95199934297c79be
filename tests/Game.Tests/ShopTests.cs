/*
 * Tests the shop and the achievement list reached from the main menu. The shop has three tabs,
 * read from the background sprite's frame: 0 gold, 1 skill points and 2 zemi. On a tab the first
 * tap on an entry selects it and a second tap opens the buy panel. Zemi buy gold and skill points,
 * while zemi priced in money go through a connect panel. An achievement entry holds 1 once earned
 * and 2 once claimed.
 */
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
    static PackedSprite Sprite(string name) { return GameObject.Find(name).GetComponent<PackedSprite>(); }

    [Fact]
    public void AnEarnedAchievementPaysGoldOrSkillPointsOnceAndTheClaimIsSaved()
    {
        ToMenu();
        SD.AchieveCheck[0] = 1;
        SD.AchieveCheck[11] = 1;

        // Entries 0 and 11 are earned. The second tap on entry 0 pays nothing more, and entry 1,
        // never earned, pays nothing.
        Tap("15_MMP_Achi_Button", "AMP_ItemList_Button0", "AMP_ItemList_Button11", "AMP_ItemList_Button0", "AMP_ItemList_Button1");

        // Entry 0 pays gold and entry 11 pays skill points, each by its AchievePrice.
        Assert.Equal(1000 + GC.AchievePrice[0], SD.Char_Gold);
        Assert.Equal(GC.AchievePrice[11], SD.Char_SkillPoint);
        Assert.Equal(GC.String_Format(SD.Char_Gold), Text("1_MMP_Gold_Text"));
        Restart();
        Assert.Equal(2, GC.SaveData[0].AchieveCheck[0]);
        Assert.Equal(2, GC.SaveData[0].AchieveCheck[11]);
        Assert.Equal(0, GC.SaveData[0].AchieveCheck[1]);
        Assert.Equal(1000 + GC.AchievePrice[0], GC.SaveData[0].Char_Gold);
    }

    [Fact]
    public void ClosingAchievementsKeepsTheBadgeWhileARewardIsUnclaimedButTheBackKeyOnlyDismisses()
    {
        ToMenu();
        SD.AchieveCheck[5] = 1;

        Tap("15_MMP_Achi_Button", "4_AMP_Close_Button");
        // With entry 5 still unclaimed, closing the list keeps the new badge shown.
        Assert.True(Sprite("16_MMP_Achi_New_Img").renderer.enabled);

        Tap("15_MMP_Achi_Button", "AMP_ItemList_Button5");
        // After the claim, the back key closes the list without clearing the badge; only the close
        // button updates it.
        Back();
        Assert.False(Shown("Achieve_Main_Panel"));
        Assert.True(Sprite("16_MMP_Achi_New_Img").renderer.enabled);
        Tap("15_MMP_Achi_Button", "4_AMP_Close_Button");
        Assert.False(Sprite("16_MMP_Achi_New_Img").renderer.enabled);
    }

    [Fact]
    public void TheShopOpensOnItsTabSwitchesTabsAndClosesBackToTheScreenThatOpenedIt()
    {
        ToMenu();
        Tap("6_MMP_Police_Button");
        CloseTutorials();

        Tap("1_PMP_Shop_Button");
        // The first visit shows tutorial 10, and a shop opened from the police screen starts on
        // tab 0.
        Assert.True(Shown("Tutorial_10_Panel"));
        CloseTutorials();
        Assert.Equal(0, Sprite("4_SMP_ItemBG_Img").CurAnimIndex);
        Tap("2_SMP_Kind_Button");
        Assert.Equal(1, Sprite("4_SMP_ItemBG_Img").CurAnimIndex);

        Tap("19_SMP_Close_Button");
        Assert.False(Shown("Shop_Main_Panel"));
        // The main menu's zemi button still works while the police screen is open, and it opens
        // tab 2. Back returns to the police screen, and a second Back returns to the menu.
        Tap("11_MMP_ZemiShop_Button");
        Assert.Equal(2, Sprite("4_SMP_ItemBG_Img").CurAnimIndex);
        Back();
        Assert.False(Shown("Shop_Main_Panel"));
        Assert.True(Shown("Police_Main_Panel"));
        Back();
        Assert.False(Shown("Police_Main_Panel"));
        Assert.Contains("6_MMP_Police_Button", FrontEnd.Look());
    }

    [Fact]
    public void ZemiBuysGoldOnTheFirstTabAndTheExchangeIsSaved()
    {
        ToMenu();
        Tap("9_MMP_GoldShop_Button");
        CloseTutorials();

        Tap("11_SMP_ItemList_Button");
        Assert.False(Shown("Shop_Buy_Panel"));
        // Entry 11 trades 100 zemi for 100000 gold, so 450 becomes 350 and 1000 becomes 101000.
        Tap("11_SMP_ItemList_Button", "2_SBP_OK_Button");

        Assert.False(Shown("Shop_Buy_Panel"));
        Assert.Equal(350, GC.Player_ZEMI_Point);
        Assert.Equal(101000, SD.Char_Gold);
        Assert.Equal("350", Text("3_MMP_CashPoint_Text"));
        Restart();
        Assert.Equal(350, GC.Player_ZEMI_Point);
        Assert.Equal(101000, GC.SaveData[0].Char_Gold);
    }

    [Fact]
    public void TooLittleZemiWarnsTakesNothingAndLeadsToTheZemiTab()
    {
        ToMenu();
        GC.Player_ZEMI_Point = 20;
        Tap("10_MMP_SkillPointShop_Button");
        CloseTutorials();

        // Back closes the buy panel, but the entry stays selected, so one tap reopens the panel.
        Tap("12_SMP_ItemList_Button", "12_SMP_ItemList_Button");
        Back();
        Assert.False(Shown("Shop_Buy_Panel"));
        Tap("12_SMP_ItemList_Button", "2_SBP_OK_Button");

        // With only 20 zemi the warning replaces the buy panel, and its OK goes to tab 2.
        Assert.True(Shown("Shop_Buy_Warning_Panel"));
        Assert.False(Shown("Shop_Buy_Panel"));
        Assert.Equal(20, GC.Player_ZEMI_Point);
        Assert.Equal(0, SD.Char_SkillPoint);
        Tap("2_SBW_OK_Button");
        Assert.False(Shown("Shop_Buy_Warning_Panel"));
        Assert.Equal(2, Sprite("4_SMP_ItemBG_Img").CurAnimIndex);
    }

    [Fact]
    public void BuyingZemiWithMoneyIsAnsweredUnpaidAndGrantsNothing()
    {
        ToMenu();
        Tap("11_MMP_ZemiShop_Button");
        CloseTutorials();

        // Entry 13 on the zemi tab is paid with money. After a second and a back key press the
        // connect panel is still up, showing image 5, with no zemi granted and no spend recorded.
        Tap("13_SMP_ItemList_Button", "13_SMP_ItemList_Button", "2_SBP_OK_Button");
        Wait(1);
        Back();

        Assert.True(Shown("Shop_Connect_Panel"));
        Assert.True(Sprite("5_SCP_Connect_Img").renderer.enabled);
        Assert.False(Sprite("3_SCP_Connect_Img").renderer.enabled);
        Assert.Equal(450, GC.Player_ZEMI_Point);
        Assert.Equal(0f, GC.Player_BuyCash_Result);
        Tap("2_SCP_OK_Button");
        Assert.False(Shown("Shop_Connect_Panel"));
        Assert.False(Shown("Shop_Buy_Panel"));
        Assert.True(Shown("Shop_Main_Panel"));
    }

    [Fact]
    public void ASpendOf200IsRefusedWithAWarningBeforeTheStoreIsAsked()
    {
        ToMenu();
        // Setting the recorded spend to 200 makes the second tap on a money entry warn instead of
        // opening the buy or connect panel.
        GC.Player_BuyCash_Result = 200;
        Tap("11_MMP_ZemiShop_Button");
        CloseTutorials();

        Tap("11_SMP_ItemList_Button", "11_SMP_ItemList_Button");

        Assert.True(Shown("Shop_CashBuy_Warning_Panel"));
        Assert.False(Shown("Shop_Buy_Panel"));
        Assert.False(Shown("Shop_Connect_Panel"));
        Tap("2_SCW_OK_Button");
        Assert.False(Shown("Shop_CashBuy_Warning_Panel"));
    }
}
