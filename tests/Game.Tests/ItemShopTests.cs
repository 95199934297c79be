/*
 * Drives the item shop through the front end: buying a chipset into the bag, the gold and full-bag
 * warnings, selling, and the star-priced random box. Each test first seeds the active slot's bag,
 * gold or stars through SD after ToMenu, then opens the shop so the screen is built from those
 * values. Most tests end with Restart on the same save folder to show that the change reached the
 * save file.
 */
using UnityEngine;
using Xunit;

public class ItemShopTests : GameTest
{
    /// <summary>
    /// Pages past any first-visit tutorial so that later taps reach the shop's own buttons.
    /// </summary>
    void OpenItemShop()
    {
        Tap("7_MMP_ItemShop_Button");
        CloseTutorials();
    }

    [Fact]
    public void BuyingAChipsetPutsItInTheFirstFreeCellForItsPriceAndSaves()
    {
        ToMenu();
        // Filling cell 0 makes cell 1 the first free one, so the bought chip is expected there.
        SD.Arale_Chipset_Bag[0] = 9;
        SD.Arale_Chipset_Grade_Bag[0] = 1;
        OpenItemShop();

        // List entry 3 is expected to give chipset kind 4, priced from ItemData row 3 as column 3
        // plus column 4 times the grade squared; at grade 2 that is ItemData[3,3] + 4 *
        // ItemData[3,4].
        Tap("ItemList_Button_3", "16_ISP_Buy_Button");

        Assert.Equal(4, SD.Arale_Chipset_Bag[1]);
        int grade = SD.Arale_Chipset_Grade_Bag[1];
        // The grade is chosen at purchase, so the test only requires it to be one of the three
        // grades in the shop's first view row.
        Assert.Contains(grade, new[] { GC.ItemShopViewData[0, 1], GC.ItemShopViewData[0, 3], GC.ItemShopViewData[0, 5] });
        Assert.Equal(1000 - (GC.ItemData[3, 3] + GC.ItemData[3, 4] * grade * grade), SD.Char_Gold);
        Assert.Contains("1_ISP_Chipset_Button/Grade_Text: +" + grade, FrontEnd.Look());
        Restart();
        Assert.Equal(4, GC.SaveData[0].Arale_Chipset_Bag[1]);
        Assert.Equal(grade, GC.SaveData[0].Arale_Chipset_Grade_Bag[1]);
    }

    [Fact]
    public void TooLittleGoldOrAFullBagWarnsAndTakesNothing()
    {
        ToMenu();
        SD.Char_Gold = 10;
        OpenItemShop();

        Tap("ItemList_Button_0", "16_ISP_Buy_Button");
        Assert.True(Shown("ItemShop_Buy_Warning_Panel"));
        Assert.Equal(10, SD.Char_Gold);
        Assert.Equal(0, SD.Arale_Chipset_Bag[0]);
        Tap("2_IBW_OK_Button");
        Assert.False(Shown("ItemShop_Buy_Warning_Panel"));
        Assert.True(Shown("Shop_Main_Panel"));
        CloseTutorials();
        Tap("19_SMP_Close_Button");

        // Ninety-six filled cells leave no free cell. Entry 0 is still selected, so Buy now
        // reaches the full-bag check even though gold is plentiful.
        SD.Char_Gold = 100000;
        for (int i = 0; i < 96; i++) SD.Arale_Chipset_Bag[i] = 1;
        Tap("16_ISP_Buy_Button");
        Assert.True(Shown("ItemShop_Full_Warning_Panel"));
        Assert.Equal(100000, SD.Char_Gold);
        Tap("2_IFW_OK_Button");
        Assert.False(Shown("ItemShop_Full_Warning_Panel"));
    }

    [Fact]
    public void SellingAChipsetPaysATenthOfItsPriceAndEmptiesTheCellButAnEquippedOneHasNoSellButton()
    {
        ToMenu();
        SD.Arale_Chipset_Bag[0] = 3;
        SD.Arale_Chipset_Grade_Bag[0] = 2;
        SD.Arale_Chipset_Equip_Bag[0] = true;
        // A loose chip of kind 5 sits in cell 13 beside the equipped chip in cell 0, and the
        // second chipset button is expected to select it.
        SD.Arale_Chipset_Bag[13] = 5;
        SD.Arale_Chipset_Grade_Bag[13] = 2;
        OpenItemShop();

        Tap("0_ISP_Chipset_Button");
        Assert.DoesNotContain("15_ISP_Sell_Button", FrontEnd.Look());
        Tap("1_ISP_Chipset_Button");
        // The sell price is a tenth of the buy price, truncated. Kind 5 reads ItemData row 4 and
        // grade 2 squares to 4, giving (ItemData[4,3] + 4 * ItemData[4,4]) * 0.1 cast to int.
        int price = (int)((GC.ItemData[4, 3] + GC.ItemData[4, 4] * 4) * 0.1f);
        Assert.Equal("Sell Price : " + price + " Gold", Text("8_ISP_Info_ChipsetSellPrice_Text"));
        Tap("15_ISP_Sell_Button");

        Assert.Equal(1000 + price, SD.Char_Gold);
        Assert.Equal(0, SD.Arale_Chipset_Bag[1]);
        Assert.Equal(3, SD.Arale_Chipset_Bag[0]);
        Assert.DoesNotContain("15_ISP_Sell_Button", FrontEnd.Look());
        Back();
        Assert.False(Shown("ItemShop_Main_Panel"));
        Restart();
        Assert.Equal(1000 + price, GC.SaveData[0].Char_Gold);
        Assert.Equal(0, GC.SaveData[0].Arale_Chipset_Bag[1]);
    }

    [Fact]
    public void TheRandomBoxTakesFiveStarsAndGivesAPrizeWhileTheBackKeyWaits()
    {
        ToMenu();
        SD.Char_Star = 7;
        OpenItemShop();

        // The box costs five stars. The back key pressed during the animation must be ignored, so
        // both panels remain afterwards.
        Tap("19_ISP_RandomBox_Button");
        Wait(3);
        Back();
        Assert.True(Shown("ItemShop_RandomAni_Panel"));
        Assert.True(Shown("ItemShop_Main_Panel"));
        Wait(6);

        Assert.False(Shown("ItemShop_RandomAni_Panel"));
        Assert.Equal(2, SD.Char_Star);
        // The prize may be gold, zemi or a chip in cell 0, so any one of the three counts.
        Assert.True(SD.Char_Gold > 1000 || GC.Player_ZEMI_Point > 450 || SD.Arale_Chipset_Bag[0] > 0);
        Assert.Equal("2", Text("20_ISP_RandomBox_MyStar_Text"));
        Restart();
        Assert.Equal(2, GC.SaveData[0].Char_Star);
    }

    [Fact]
    public void WithFewerThanFiveStarsTheRandomBoxDoesNothing()
    {
        ToMenu();
        SD.Char_Star = 4;
        OpenItemShop();

        Tap("19_ISP_RandomBox_Button");
        Wait(9);

        Assert.False(Shown("ItemShop_RandomAni_Panel"));
        Assert.Equal(4, SD.Char_Star);
        Assert.Equal(1000, SD.Char_Gold);
        Assert.Equal(0, SD.Arale_Chipset_Bag[0]);
    }
}
