/*
 * Covers the options screen reached from the main menu. The tests check that each toggle changes a
 * GameController option value and survives a restart, and that the music switch stops and restarts
 * the background music. They also check that the staff and help pages open and close. The last
 * test checks that a first-visit tutorial appears once and is recorded in TutorialCheck.
 */
using UnityEngine;
using Xunit;

public class OptionTests : GameTest
{
    void OpenOptions()
    {
        ToMenu();
        Tap("5_MMP_Option_Button");
    }

    [Fact]
    public void EachOptionChangeIsSaved()
    {
        OpenOptions();

        // Each button is tapped once. After one tap the expected values are 1 for music, effects
        // and vibration, 4 for language and 0 for control, and Restart shows that they were
        // written to the save.
        Tap("9_OMP_BG_Sound_Button", "10_OMP_Eff_Sound_Button", "11_OMP_Vibration_Button", "8_OMP_Language_Button", "12_OMP_Control_Button");

        Assert.Equal(1, GC.Option_BG_Sound);
        Assert.Equal(1, GC.Option_Eff_Sound);
        Assert.Equal(1, GC.Option_Vibration);
        Assert.Equal(4, GC.Option_Language);
        Assert.Equal(0, GC.Option_Control);
        Restart();
        Assert.Equal(1, GC.Option_BG_Sound);
        Assert.Equal(1, GC.Option_Eff_Sound);
        Assert.Equal(1, GC.Option_Vibration);
        Assert.Equal(4, GC.Option_Language);
        Assert.Equal(0, GC.Option_Control);
    }

    [Fact]
    public void TheMusicStopsWhenSwitchedOffAndPlaysAgainWhenSwitchedOn()
    {
        OpenOptions();
        Assert.True(SoundBGM_Script.Instance.IsPlaying());

        Tap("9_OMP_BG_Sound_Button");
        Assert.False(SoundBGM_Script.Instance.IsPlaying());

        Tap("9_OMP_BG_Sound_Button");
        // The music is expected to resume only after a short wait, and the option value is back at
        // 0.
        Wait(0.1f);
        Assert.True(SoundBGM_Script.Instance.IsPlaying());
        Assert.Equal(0, GC.Option_BG_Sound);
    }

    [Fact]
    public void TheStaffCreditsOpenAndCloseByTheirPicture()
    {
        OpenOptions();

        Tap("15_OMP_Staff_Button");
        Assert.True(Shown("Option_Staff_Panel"));
        Tap("1_OSP_BG_Button");

        Assert.False(Shown("Option_Staff_Panel"));
        Assert.True(Shown("Option_Main_Panel"));
    }

    [Fact]
    public void HelpReplaysATutorialPageByPageAndTheBackKeyWaitsForItsEnd()
    {
        OpenOptions();
        Tap("16_OMP_Help_Button", "3_OTP_Tutorial_Button");
        Assert.True(Shown("Tutorial_0_Panel"));

        // The back key is ignored while a tutorial page shows. Only the page tap advances, and
        // after the last page the help panel returns.
        Back();
        Assert.True(Shown("Tutorial_0_Panel"));
        Tap("100_Next_BG_Button");
        Assert.True(Shown("Tutorial_1_Panel"));
        Assert.False(Shown("Tutorial_0_Panel"));
        Tap("100_Next_BG_Button");
        Assert.False(Shown("Tutorial_1_Panel"));
        Assert.True(Shown("Option_Tutorial_Panel"));

        Tap("1_OTP_Close_Button");
        Assert.False(Shown("Option_Tutorial_Panel"));
        Back();
        Assert.False(Shown("Option_Main_Panel"));
        Assert.Contains("5_MMP_Option_Button", FrontEnd.Look());
    }

    [Fact]
    public void AFirstVisitTutorialIsShownOnceAndRemembered()
    {
        ToMenu();

        Tap("6_MMP_Police_Button");
        Assert.True(Shown("Tutorial_4_Panel"));
        CloseTutorials();
        Tap("4_MMP_Close_Button", "6_MMP_Police_Button");
        Assert.False(Shown("Tutorial_4_Panel"));

        Restart();
        // After a restart index 3 is set while index 4 is still false, so the police visit marked
        // only its own entry.
        Assert.True(GC.TutorialCheck[3]);
        Assert.False(GC.TutorialCheck[4]);
    }
}
