using System.IO;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void FirstStartWritesTwoEmptySlotsAndASavedValueComesBackAfterAFreshStart()
    {
        Assert.True(File.Exists(SaveFile));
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
}
