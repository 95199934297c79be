/*
 * Runs one looping background-music channel. Awake adds a single AudioSource and loads three clips
 * from Resources under 97_Sound/Bgm. Play puts a clip on that same source, so starting a track
 * replaces the one playing. Callers reach it through Instance, which finds or creates one
 * persistent copy.
 */
using UnityEngine;

public class SoundBGM_Script : MonoBehaviour
{
	AudioSource SoundSource;
	Transform MyTransform;
	AudioClip[] SoundClip = new AudioClip[3];
	string[] SoundFileName = new string[] { "bgm_00","bgm_01","bgm_02"};

	private static SoundBGM_Script s_Instance = null;

	void Awake()
	{
		SoundSource = gameObject.AddComponent<AudioSource>();
		for(int i=0;i<SoundClip.Length;i++)
		{
			// A failed load leaves a null slot that Play checks, so a missing file is logged here
			// and again on each attempt to play it.
			SoundClip[i] = Resources.Load("97_Sound/Bgm/"+SoundFileName[i]) as AudioClip;
			if(SoundClip[i] == null)
			{
				print("로드 되지 않은 배경음 사운드 파일 인덱스["+i+"] = "+SoundFileName[i]);
			}	
		}
		MyTransform = transform;  
	}
	public void Play(int SoundNumber,Vector3 PlayPos)
	{
		Play(SoundNumber);
		MyTransform.position = PlayPos;	
	}
	public void Play(int SoundNumber)	
	{
		// When the background option is 1, the call returns without touching the source, so music
		// already playing keeps going.
		if(GameController.Instance.Option_BG_Sound == 1){
			return;
		}
		if(SoundClip[SoundNumber] != null)
		{
			SoundSource.clip = SoundClip[SoundNumber];
			SoundSource.loop = true;
			SoundSource.Play();
		}else
		{
			print(SoundNumber+"번 BGM 사운드 없는 소리 Play() 시켰다!!!!!!!!!!!!!!");
		}
	}
	public void Stop()
	{
		SoundSource.Stop();
	}
	public bool IsPlaying()
	{
		return SoundSource.isPlaying;
	}
	public void Pause()
	{
		SoundSource.Pause();
	}
	public void SetVolume(float setVolume)
	{
		SoundSource.volume = setVolume;
	}
	public float GetVolume()
	{
		return SoundSource.volume;
	}
	public void SetSoundPos(Vector3 PlayPos)
	{
		MyTransform.position = PlayPos;
	}

	public static SoundBGM_Script Instance
	{
		get
		{
			if (s_Instance == null) s_Instance = FindObjectOfType(typeof(SoundBGM_Script)) as SoundBGM_Script;
			
			if (s_Instance == null)
			{
				var obj = new GameObject("Sound_BGM_Script");
				s_Instance = obj.AddComponent(typeof(SoundBGM_Script)) as SoundBGM_Script;
				DontDestroyOnLoad(obj);
				// Needs a scene object named Camera_UI; the new object is found by its name,
				// parented to the camera and set at its origin.
				GameObject.Find("Sound_BGM_Script").transform.parent = GameObject.Find("Camera_UI").transform;
				GameObject.Find("Sound_BGM_Script").transform.localPosition = new Vector3(0,0,0);
			}
		
			return s_Instance;
		}
	}
	
	void OnApplicationQuit()
	{
		s_Instance = null;
		
	}
}
