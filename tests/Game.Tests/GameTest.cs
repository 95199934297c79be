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

    protected void Back() { FrontEnd.Back(); }

    // The title, a save slot and its start button; a new slot plays the opening first.
    protected void StartGame(int slot)
    {
        Wait(1);
        Tap("Logo_Button", slot + "_SP_Slot_Button", "0_Start_Button");
        Wait(30);
    }

    // A played slot in the main menu, with the menu's first-visit pages read.
    protected void ToMenu()
    {
        StartGame(0);
        CloseTutorials();
    }

    // Pages through every tutorial page that is open.
    protected void CloseTutorials()
    {
        for (int i = 0; i < 10 && FrontEnd.Tap("100_Next_BG_Button"); i++) { }
    }

    protected static bool Shown(string panel) { return FrontEnd.Look().Contains("[" + panel + "]"); }

    protected static string Text(string name) { return GameObject.Find(name).GetComponent<SpriteText>().Text; }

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
