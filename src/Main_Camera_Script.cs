using UnityEngine;

/// <summary>
/// Switches the two cameras of the scene: the UI camera on "Camera_UI", always on, and the
/// battle-field camera on "Camera_Play", on only in play, which scrolls in x to follow the hero.
/// The cameras are found in Awake, because the title's Start uses them at once.
/// </summary>
public class Main_Camera_Script : MonoBehaviour
{
	Camera		UI_Camera;
	Camera		Play_Camera;

	void Awake()
	{
		UI_Camera	= GameObject.Find("Camera_UI").GetComponent<Camera>();
		Play_Camera	= GameObject.Find("Camera_Play").GetComponent<Camera>();
	}

	public void UI_Camera_Enabled(bool _Enabled)
	{
		UI_Camera.enabled = _Enabled;
	}

	public void UI_Camera_Clear(CameraClearFlags _Flags)
	{
		UI_Camera.clearFlags = _Flags;
	}

	public void Play_Camera_Enabled(bool _Enabled)
	{
		Play_Camera.enabled = _Enabled;
	}

	// Only x moves: every caller passes y = z = 0, so the camera keeps its own y and z.
	public void Play_Camera_Pos(Vector3 _Pos)
	{
		Play_Camera.transform.localPosition = new Vector3(_Pos.x, Play_Camera.transform.localPosition.y, Play_Camera.transform.localPosition.z);
	}

	public void Play_Camera_Translate(Vector3 _Move)
	{
		Play_Camera.transform.Translate(_Move.x, _Move.y, _Move.z);
	}

	public Vector3 Play_Camera_V3()
	{
		return Play_Camera.transform.localPosition;
	}
}
