/*
 * Follows the title flow: logo, slot panel, starting a new or a continued slot, deleting a slot,
 * the Facebook link and quitting, plus returning from the menu to the title. A slot with
 * EmptyCheck true has been played. Continued slots are prepared by editing GameController, calling
 * FileSave and then Restart, so the title reads them from disk.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
    [Fact]
    public void TheTitleLeadsToTheSlotPanelWithItsTwoSlots()
    {
        // After three seconds the logo still waits for a tap before it shows the slots.
        Wait(3);
        Assert.True(Shown("Logo_Panel"));
        Assert.False(Shown("Slot_Panel"));

        Tap("Logo_Button");

        Assert.True(Shown("Slot_Panel"));
        Assert.Contains("buttons: 0_SP_Slot_Button 1_SP_Slot_Button", FrontEnd.Look());
    }

    [Fact]
    public void ANewGamePlaysTheOpeningThenOpensTheMenuAndItsFirstTutorial()
    {
        Wait(1);
        Tap("Logo_Button", "0_SP_Slot_Button", "0_Start_Button");
        // A new slot is marked as played as soon as it starts, while the opening plays.
        Assert.True(Shown("Openning_Panel"));
        Assert.True(SD.EmptyCheck);

        Wait(10);
        // Eleven seconds in, the game is still in the title state. By 31 seconds the menu has
        // opened with tutorial 0.
        Assert.Equal(GameController.State.Title, GC.Main_State);
        Wait(20);

        Assert.Equal(GameController.State.MainMenu, GC.Main_State);
        Assert.True(Shown("MainMenu_Panel"));
        Assert.True(Shown("Tutorial_0_Panel"));
        // ItemListOrder must be a permutation of 0 to 8.
        Assert.Equal(Enumerable.Range(0, 9), SD.ItemListOrder.OrderBy(k => k));
        Restart();
        Assert.True(GC.SaveData[0].EmptyCheck);
        Assert.True(GC.TutorialCheck[0]);
    }

    [Fact]
    public void AContinuedGameShowsItsProgressAndGoesStraightToTheMenu()
    {
        Save_Data_Class slot = GC.SaveData[1];
        slot.EmptyCheck = true;
        // Slot 1 is marked played with known values, and TutorialCheck[0] keeps the menu tutorial
        // from appearing.
        slot.Char_Level = 7; slot.Char_Star = 12; slot.Char_Gold = 12345; slot.PlayTime_H = 2; slot.PlayTime_M = 5;
        GC.TutorialCheck[0] = true;
        GC.FileSave();
        Restart();
        Wait(1);

        Tap("Logo_Button");
        string screen = FrontEnd.Look();
        Assert.Contains("1_SP_Slot_Button/2_Level_Number_Text: 7", screen);
        Assert.Contains("1_SP_Slot_Button/3_Star_Number_Text: 12", screen);
        // Gold is shown with thousands separators, so 12345 reads 12,345. Unplayed slot 0 shows no
        // numbers.
        Assert.Contains("1_SP_Slot_Button/4_Gold_Number_Text: 12,345", screen);
        Assert.Contains("1_SP_Slot_Button/5_Hour_Number_Text: 2", screen);
        Assert.Contains("1_SP_Slot_Button/6_Minute_Number_Text: 5", screen);
        Assert.DoesNotContain("0_SP_Slot_Button/2_Level_Number_Text", screen);

        Tap("1_SP_Slot_Button", "0_Start_Button");
        // No opening plays for a played slot, so 0.2 seconds is enough to reach the menu.
        Wait(0.2f);

        Assert.Equal(1, GC.Slot_Index);
        Assert.Equal(GameController.State.MainMenu, GC.Main_State);
        Assert.False(Shown("Openning_Panel"));
        Assert.Equal("12,345", Text("1_MMP_Gold_Text"));
    }

    [Fact]
    public void DeletingASlotResetsAndSavesItWhileCancelAndTheBackKeyKeepIt()
    {
        GC.SaveData[0].EmptyCheck = true;
        GC.SaveData[0].Char_Gold = 5000;
        GC.FileSave();
        Restart();
        Wait(1);
        Tap("Logo_Button", "0_SP_Slot_Button");

        // Cancel and the back key both close the delete prompt and keep the 5000 gold.
        Tap("1_Delete_Button", "3_SDD_Cancel_Button");
        Assert.False(Shown("SaveDataDelete_Panel"));
        Tap("1_Delete_Button");
        Back();
        Assert.False(Shown("SaveDataDelete_Panel"));
        Assert.Equal(5000, GC.SaveData[0].Char_Gold);

        // Confirming resets the slot to new-slot values, unplayed with 1000 gold, and writes it,
        // as the restart shows.
        Tap("1_Delete_Button", "2_SDD_OK_Button");

        Assert.False(GC.SaveData[0].EmptyCheck);
        Assert.Equal(1000, GC.SaveData[0].Char_Gold);
        Assert.DoesNotContain("0_SP_Slot_Button/4_Gold_Number_Text", FrontEnd.Look());
        Restart();
        Assert.False(GC.SaveData[0].EmptyCheck);
        Assert.Equal(1000, GC.SaveData[0].Char_Gold);
    }

    [Fact]
    public void AnEmptySlotOffersNoDelete()
    {
        Wait(1);
        Tap("Logo_Button", "0_SP_Slot_Button");

        // The button list ends with the start button, so an unplayed slot has no delete button.
        Assert.Contains("buttons: 0_Start_Button\n", FrontEnd.Look().Replace("\r", ""));
    }

    [Fact]
    public void TheFacebookButtonOpensThePageOnceTheTitleIsTouched()
    {
        Wait(1);
        // The Facebook button cannot be tapped until the logo has been tapped.
        Assert.False(FrontEnd.Tap("Facebook_Button"));

        Tap("Logo_Button", "Facebook_Button");

        Assert.Contains("open " + GC.FacebookUrl, Screen.ToString());
    }

    [Fact]
    public void TheBackKeyAsksBeforeQuittingTheGame()
    {
        Wait(1);
        // On the logo the back key does nothing; once past it, the back key opens the exit prompt.
        Back();
        Assert.False(Shown("GameExit_Panel"));
        Tap("Logo_Button");

        Back();
        Assert.True(Shown("GameExit_Panel"));
        Tap("3_GEP_Cancel_Button");
        Assert.False(Shown("GameExit_Panel"));
        // The first press reopens the prompt and the second dismisses it, so no quit is requested.
        Back();
        Back();
        Assert.False(Shown("GameExit_Panel"));
        Assert.False(Engine.QuitRequested);

        Back();
        Tap("2_GEP_OK_Button");

        Assert.True(Engine.QuitRequested);
        Assert.Contains("quit", Screen.ToString());
    }

    [Fact]
    public void TheMenuReturnsToTheTitleByItsCloseButtonOrTheBackKey()
    {
        StartGame(0);
        // Back while the first tutorial shows leaves the game in the menu state.
        Back();
        Assert.Equal(GameController.State.MainMenu, GC.Main_State);
        CloseTutorials();

        // The close button returns to the title state and the slot panel within 0.2 seconds, and
        // the back key from the menu does the same.
        Tap("4_MMP_Close_Button");
        Wait(0.2f);
        Assert.Equal(GameController.State.Title, GC.Main_State);
        Assert.True(Shown("Slot_Panel"));
        Assert.False(Shown("MainMenu_Panel"));

        Tap("0_SP_Slot_Button", "0_Start_Button");
        Wait(0.2f);
        Assert.Equal(GameController.State.MainMenu, GC.Main_State);
        Back();
        Wait(0.2f);
        Assert.Equal(GameController.State.Title, GC.Main_State);
    }
}
