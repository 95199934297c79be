using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
    [Fact]
    public void TheTitleLeadsToTheSlotPanelWithItsTwoSlots()
    {
        Wait(3);
        Assert.True(Shown("Logo_Panel"));
        Assert.False(Shown("Slot_Panel"));

        Tap("Logo_Button");

        Assert.True(Shown("Slot_Panel"));
        Assert.Contains("buttons: 0_SP_Slot_Button 1_SP_Slot_Button", FrontEnd.Look());
    }
}
