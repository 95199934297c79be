using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the scene the way Main does, with a save folder of the test's own, and plays it through
/// the front end.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string SaveFolder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    protected readonly StringWriter Screen = new StringWriter();

    protected GameTest()
    {
        Application.persistentDataPath = SaveFolder;
        FrontEnd.Out = Screen;
        Restart();
    }

    protected static GameController GC { get { return GameController.Instance; } }
    protected static Save_Data_Class SD { get { return GC.SaveData[GC.Slot_Index]; } }
    protected string SaveFile { get { return Path.Combine(SaveFolder, "DataFile", "DSD.dat"); } }

    // A fresh start on the same save folder.
    protected void Restart()
    {
        Engine.Reset();
        Main_Scene.Load();
        Engine.Frame();
    }

    protected void Wait(float seconds) { Engine.Run(seconds); }

    protected void Tap(params string[] names)
    {
        foreach (string name in names) Assert.True(FrontEnd.Tap(name), "no button " + name);
    }

    public void Dispose()
    {
        Engine.Quit();
        Engine.Reset();
        if (Directory.Exists(SaveFolder)) Directory.Delete(SaveFolder, true);
    }
}
