/*
 * Checks the save file that a first start writes and what a new slot holds. The tests cover start
 * values of 450 zemi and 1000 gold, a value written by FileSave surviving Restart, and unit,
 * ability, skill-slot, chipset-slot and stage defaults taken from GameController tables.
 */
using System.IO;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void FirstStartWritesTwoEmptySlotsAndASavedValueComesBackAfterAFreshStart()
    {
        Assert.True(File.Exists(SaveFile));
        // EmptyCheck false marks a slot that has not been played.
        Assert.False(GC.SaveData[0].EmptyCheck);
        Assert.False(GC.SaveData[1].EmptyCheck);
        Assert.Equal(450, GC.Player_ZEMI_Point);

        GC.SaveData[1].Char_Gold = 4321;
        GC.Option_Language = 4;
        GC.FileSave();
        Restart();

        Assert.Equal(4321, GC.SaveData[1].Char_Gold);
        Assert.Equal(1000, GC.SaveData[0].Char_Gold);
        Assert.Equal(4, GC.Option_Language);
    }

    [Fact]
    public void ANewSaveTakesItsUnitsAndAbilitiesFromTheTables()
    {
        Save_Data_Class slot = GC.SaveData[0];
        Assert.Equal(100, slot.Unit_Lock[0]);
        Assert.Equal(0, slot.Unit_Lock[1]);
        for (int k = 2; k < 12; k++) Assert.Equal(GC.UnitUpgradeData[k, 0], slot.Unit_Lock[k]);
        // An ability starts open exactly where AbilityData column 0 is 0, and at least one ability
        // must start locked.
        for (int k = 0; k < 27; k++) Assert.Equal(GC.AbilityData[k, 0] == 0, slot.Arale_Ability_Bag[k] == 1);
        Assert.Contains(slot.Arale_Ability_Bag, a => a == 0);
        Assert.Equal(1, slot.Arale_Skill_Slot[0]);
        // A value of -1 marks a chipset slot that has not been bought.
        Assert.Equal(-1, slot.Arale_Chipset_Slot[2]);
        Assert.True(slot.WM_StageOpen[0, 0, 0]);
        Assert.False(slot.WM_StageOpen[0, 0, 1]);
    }
}
