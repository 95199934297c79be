using UnityEngine;
using System;

/// <summary>
/// The start. Builds what the game's scene holds: the two cameras, the UI and play roots, and
/// "0_Script" with the screen scripts. Main_Camera_Script comes first, because the title's Start
/// uses it; the title's Awake starts GameController. Main then hands the scene to the front end,
/// which plays the touch screen and the back key with typed commands.
/// </summary>
public static class Main_Scene
{
	public static void Load()
	{
		new GameObject("Camera_UI").AddComponent<Camera>();
		new GameObject("Camera_Play").AddComponent<Camera>();
		new GameObject("1_UI_Object");
		new GameObject("2_Play_Object");

		GameObject Script_Object = new GameObject("0_Script");
		Script_Object.SetActive(false);
		Script_Object.AddComponent<Main_Camera_Script>();
		Script_Object.AddComponent<Main_Title_Script>();
		Script_Object.AddComponent<Main_Menu_Script>();
		Script_Object.AddComponent<Main_Play_Script>();
		Script_Object.SetActive(true);
	}

	public static void Main()
	{
		Load();
		FrontEnd.Run(Console.In);
	}
}
