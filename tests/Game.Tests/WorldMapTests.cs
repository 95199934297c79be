/*
 * Drives the world map through its buttons and checks the game state and save data that result.
 * Each test first writes the progress it needs into the save through StartGameWith, then opens the
 * map. The tests cover stage and endless starts, the hard-mode toggle, the review prompt and the
 * back key. Restart checks that a change is still in the saved data.
 */
using UnityEngine;
using Xunit;

public class WorldMapTests : GameTest
{
    /// <summary>
    /// The object is looked up again on every access, so a test reads the play script that exists
    /// at that moment. If "0_Script" is not found, Find returns null and the property throws.
    /// </summary>
    static Main_Play_Script Play { get { return GameObject.Find("0_Script").GetComponent<Main_Play_Script>(); } }

    // A started game; the save is given what the test needs before the world map opens.
    void StartGameWith(System.Action<Save_Data_Class> progress)
    {
        ToMenu();
        progress(SD);
        Tap("8_MMP_WorldMap_Button");
        CloseTutorials();
    }

    [Fact]
    public void AnOpenStageOfAnOpenAreaStartsTheBattle()
    {
        // Opening area index 1 and its stage index 2 is expected to give NowStage 22 below. The
        // test asserts that value; it does not compute it.
        StartGameWith(sd => { sd.WM_Open[0, 1] = true; sd.WM_StageOpen[0, 1, 2] = true; });

        Tap("3_WMP_Stage_Button");
        CloseTutorials();
        Assert.True(Shown("WorldMap_Stage_Panel"));
        Tap("4_WMS_Stage_Button");
        // Wait(1) lets the scene switch to play before the state is checked.
        Wait(1);

        Assert.Equal(GameController.State.PlayGame, GC.Main_State);
        Assert.Equal(22, Play.NowStage);
        Assert.False(Play.Endless_Stage_Check);
        Assert.True(Shown("Play_Arale_UI_Panel"));
        Assert.False(Shown("WorldMap_Stage_Panel"));
    }

    [Fact]
    public void ALockedAreaOrStageIgnoresThePress()
    {
        // With an empty setup, only the defaults of a new save apply.
        StartGameWith(sd => { });

        Tap("3_WMP_Stage_Button");
        Assert.False(Shown("WorldMap_Stage_Panel"));
        Tap("2_WMP_Stage_Button");
        CloseTutorials();
        Tap("3_WMS_Stage_Button");
        Wait(1);

        // The press on the locked stage leaves the game in the main menu, and its panel stays
        // open.
        Assert.Equal(GameController.State.MainMenu, GC.Main_State);
        Assert.True(Shown("WorldMap_Stage_Panel"));
    }

    [Fact]
    public void AfterStage99EitherModeButtonTogglesHardModeAndItIsSaved()
    {
        // A value of 100 allows the toggle, and 99 in the next test does not, so the two tests
        // mark the threshold.
        StartGameWith(sd => sd.LastClearStage = 100);

        Tap("20_WMP_MenuKInd_Button");
        Assert.Equal(1, SD.WM_Mode_Check);
        // The first press sets the mode back to 0 and the second sets it to 1 again. Both buttons
        // therefore toggle the same value.
        Tap("20_WMP_MenuKInd_Button", "19_WMP_MenuKInd_Button");
        Assert.Equal(1, SD.WM_Mode_Check);
        Restart();
        Assert.Equal(1, GC.SaveData[0].WM_Mode_Check);
    }

    [Fact]
    public void BeforeStage99TheModePressIsIgnored()
    {
        StartGameWith(sd => sd.LastClearStage = 99);

        // The test expects this tap to report false.
        Assert.False(FrontEnd.Tap("20_WMP_MenuKInd_Button"));
        Tap("19_WMP_MenuKInd_Button");

        Assert.Equal(0, SD.WM_Mode_Check);
    }

    [Fact]
    public void TheEndlessPanelShowsTheRecordsAndStartsARun()
    {
        StartGameWith(sd =>
        {
            sd.LastClearStage = 10;
            sd.EndlessWaveCount[1] = 37;
            sd.Endless_PlayTime_H[1] = 2;
            sd.Endless_PlayTime_M[1] = 5;
            // The fields are indexed by 1, which the endless panel is expected to read. The
            // assertions show the formats: 2 hours is shown as "002", 5 minutes as "05", and 9.8
            // seconds as "09", so seconds are cut, not rounded.
            sd.Endless_PlayTime_S[1] = 9.8f;
        });

        Tap("7_WMP_Stage_Button");
        string look = FrontEnd.Look();
        Assert.Contains("5_WEP_Wave_Text: 37", look);
        Assert.Contains("8_WEP_WaveTime_Set/0_WEP_WaveTime_Text: 002", look);
        Assert.Contains("8_WEP_WaveTime_Set/1_WEP_WaveTime_Text: 05", look);
        Assert.Contains("8_WEP_WaveTime_Set/2_WEP_WaveTime_Text: 09", look);

        Tap("3_WEP_Start_Button");
        Wait(1);
        Assert.Equal(GameController.State.PlayGame, GC.Main_State);
        Assert.True(Play.Endless_Stage_Check);
        Assert.True(Shown("Tutorial_21_Panel"));
    }

    [Fact]
    public void BeforeStage10TheEndlessPressIsIgnored()
    {
        StartGameWith(sd => sd.LastClearStage = 9);

        Tap("7_WMP_Stage_Button");

        Assert.False(Shown("WorldMap_Endless_Panel"));
    }

    [Fact]
    public void TheReviewPromptPays10000GoldOpensTheLinkAndIsSaved()
    {
        StartGameWith(sd => sd.WM_ClearStar[0, 0, 9] = 1);
        Tap("2_WMP_Stage_Button");
        CloseTutorials();
        Wait(0.1f);
        Assert.True(Shown("WorldMap_Review_Panel"));

        Tap("2_WRP_OK_Button");

        Assert.False(Shown("WorldMap_Review_Panel"));
        // The 1000 gold a new save has, plus the 10000 reward, gives 11000.
        Assert.Equal(11000, SD.Char_Gold);
        Assert.Contains("open " + GC.ReviewUrl, Screen.ToString());
        Restart();
        Assert.True(GC.Player_ReviewCheck);
        Assert.Equal(11000, GC.SaveData[0].Char_Gold);
    }

    [Fact]
    public void CancellingTheReviewPromptPaysNothingAndItDoesNotComeBack()
    {
        StartGameWith(sd => sd.WM_ClearStar[0, 0, 9] = 1);
        Tap("2_WMP_Stage_Button");
        CloseTutorials();
        Wait(0.1f);

        // After the cancel, the test closes the stage panel and opens it again, to check that the
        // prompt does not return.
        Tap("3_WRP_Cancel_Button", "1_WMS_Close_Button", "2_WMP_Stage_Button");
        Wait(0.1f);

        Assert.False(Shown("WorldMap_Review_Panel"));
        Assert.Equal(1000, SD.Char_Gold);
        Assert.DoesNotContain("open ", Screen.ToString());
        Restart();
        Assert.True(GC.Player_ReviewCheck);
    }

    [Fact]
    public void BackLeavesTheStageMapThenTheWorldMapWithTheirDialogs()
    {
        StartGameWith(sd => { sd.LastClearStage = 10; sd.WM_ClearStar[0, 0, 9] = 1; });
        Tap("2_WMP_Stage_Button");
        CloseTutorials();
        Wait(0.1f);
        Assert.True(Shown("WorldMap_Review_Panel"));

        // A single back press closes the review prompt and the stage map together.
        Back();
        Wait(0.1f);
        Assert.False(Shown("WorldMap_Stage_Panel"));
        Assert.False(Shown("WorldMap_Review_Panel"));
        Assert.True(Shown("WorldMap_Panel"));

        Tap("7_WMP_Stage_Button");
        Back();
        Wait(0.1f);
        Assert.False(Shown("WorldMap_Panel"));
        Assert.False(Shown("WorldMap_Endless_Panel"));
        Assert.Contains("8_MMP_WorldMap_Button", FrontEnd.Look());
    }
}
