/*
 * Plays sound effects through a pool of 50 AudioSources on one GameObject, using 79 clips loaded
 * by index from Resources under 97_Sound/Effect. Each Play call takes the first idle source and
 * returns its index, which callers keep so they can stop, pause or change the volume of that
 * channel later. All sources share one transform, so moving the position moves every playing
 * channel at once. Option flags on GameController gate effects, PlayBGM and vibration, and
 * Instance finds or creates one persistent copy.
 */
using UnityEngine;

public class SoundEFF_Script : MonoBehaviour
{
	Transform MyTransform;
	AudioSource[] SoundSource = new AudioSource[50];
	/// <summary>
	/// Sized to match the 79 names below. Awake pairs the two arrays by index, so adding a name
	/// means growing this array too.
	/// </summary>
	AudioClip[] SoundClip = new AudioClip[79];

	bool vibrateCheck = true;


	string[] SoundFileName = new string[] { "se_gun_atk","se_small_explosion","se_guradunit_dmg","se_outground_dmg","se_menu_button"
	,"se_menu_decision","se_lvup","se_m_wave","se_buy","se_sell",
	"se_stage_select","se_stage_start","se_stage_fail","se_stage_clear","se_random_box",
	"se_base_destroy","se_base_dmg","se_guard_mach","se_boss_in","se_boss_die",
	"se_b_bibiru_atk","se_b_c1_atk","se_b_c3_atk","se_b_c7_atk","se_b_c8_atk",
	"se_b_drampire_atk","se_machaboss_dmg","se_unit_die","se_unit_cngirl_skill","se_unit_cnmom_skill",
	"se_unit_heal","se_unit_pig_skill","se_unit_pol_skill","se_unit_turbo_skill","se_unit_call",
	"se_unit_on","se_unit_chivil_atk","se_unit_cnboy_atk","se_unit_cngirl_atk","se_unit_gachan_atk",
	"se_unit_niko_atk","se_unit_pig_atk","se_unit_turbo_atk","se_unit_dmg","se_arl_standby_off",
	"se_arl_standby_on","se_arl_walk","se_arl_normal_atk","se_arl_skill_battery","se_arl_skill_chop",
	"se_arl_skill_heal","se_arl_skill_heli","se_arl_skill_ncha","se_arl_skill_neck","se_arl_skill_plane",
	"se_arl_skill_poop","se_arl_skill_rock","se_arl_equip","se_arl_sp_skill00","se_arl_sp_skill01",
	"se_arl_sp_skill02","se_arl_spatk_zoomin","se_m_near1_atk","se_m_die","se_m_japok_atk",
	"se_m_missile_atk","se_adnormal_dmg","se_m_dmg","bgmIntro_00","bgmIntro_01",
	"bgmIntro_02","se_boss_clear","se_op_film_loop","se_op_thunder","se_op_surprise",
	"se_op_bell","se_op_appear","se_op_jajan","se_guard_mach_1"
	};	

	private static SoundEFF_Script s_Instance = null;

	void Awake()
	{
		for(int i=0;i<SoundSource.Length;i++)
		{
			SoundSource[i] = gameObject.AddComponent<AudioSource>();
			// Each channel starts at 0.9. A SetVolume change stays on that channel for every later
			// clip it plays.
			SoundSource[i].volume = 0.9f;
		}
		for(int j=0;j<SoundClip.Length;j++)
		{
			SoundClip[j] = Resources.Load("97_Sound/Effect/"+SoundFileName[j]) as AudioClip;
			if(SoundClip[j] == null)
			{
				print("로드 되지 않은 이펙트 사운드 파일 인덱스["+j+"] = "+SoundFileName[j]);
			}	
		}
		MyTransform = transform;  
	}
	public void Play(int SoundNumber,Vector3 PlayPos)
	{
		Play(SoundNumber);
		MyTransform.position = PlayPos;	
	}
	/// <summary>
	/// Plays once without looping. The returned channel index is -1 when nothing started.
	/// </summary>
	public int Play(int SoundNumber)	
	{
		return Play(SoundNumber,false);
	}
	public int Play(int SoundNumber, bool LoopCheck)	
	{	
		if(GameController.Instance.Option_Eff_Sound == 1){
			return -1;
		}
		// If all 50 channels are busy or the clip is missing, nothing plays and -1 is returned.
		int Index = -1;
		// SoundNumber must be 0 to 78, or this lookup throws.
		if(SoundClip[SoundNumber] != null)
		{
			// Picks the lowest idle channel. With channels 0 and 1 busy, the clip goes to 2 and 2
			// is returned.
			for(int i=0;i<SoundSource.Length;i++){
				if(!IsPlaying(i))
				{
					SoundSource[i].clip = SoundClip[SoundNumber];
					SoundSource[i].loop = LoopCheck;
					SoundSource[i].Play();
					Index = i;
					break;
				}
			}
		}else
		{
			print(SoundNumber+"번 Effect 사운드 없는 소리 Play() 시켰다!!!!!!!!!!!!!!");
		}
		return Index;
	}
	
	/// <summary>
	/// Uses the same search as Play, but it is gated by the background-music option instead of the
	/// effect option and never loops.
	/// </summary>
	public int PlayBGM(int SoundNumber)	
	{	
		if(GameController.Instance.Option_BG_Sound == 1){
			return -1;
		}
		int Index = -1;
		if(SoundClip[SoundNumber] != null)
		{
			for(int i=0;i<SoundSource.Length;i++){
				if(!IsPlaying(i))
				{
					SoundSource[i].clip = SoundClip[SoundNumber];
					SoundSource[i].loop = false;
					SoundSource[i].Play();
					Index = i;
					break;
				}
			}
		}else
		{
			print(SoundNumber+"번 Effect 사운드 없는 소리 Play() 시켰다!!!!!!!!!!!!!!");
		}
		return Index;
	}
	
	public void Stop()
	{
		// Stops every channel, including looping ones whose indexes callers may still hold.
		for(int i=0;i<SoundSource.Length;i++){
			SoundSource[i].Stop();
		}
	}
	public void Stop(int Index)
	{
		// -1 is what Play returns with effects off; there is nothing to stop then.
		if(Index < 0)
		{
			return;
		}
		SoundSource[Index].Stop();
	}

	public bool IsPlaying(int Index)
	{
		if(Index < 0)
		{
			return false;
		}
		return ((SoundSource[Index]).isPlaying);
	}
	
	public void Pause()
	{
		for(int i=0;i<SoundSource.Length;i++){
			SoundSource[i].Pause();
		}
	}
	/// <summary>
	/// Has no negative check, unlike Stop(int), so the index must be a real channel from 0 to 49.
	/// </summary>
	public void Pause(int Index)
	{
		SoundSource[Index].Pause();
	}

	/// <summary>
	/// Index must be 0 to 49. The volume stays on that channel after its current clip ends.
	/// </summary>
	public void SetVolume(int Index, float setVolume)
	{
		SoundSource[Index].volume = setVolume;
	}
	public float GetVolume(int Index)
	{
		return SoundSource[Index].volume;
	}
	
	public void SetSoundPos(Vector3 PlayPos)
	{
		MyTransform.position = PlayPos;
	}
	
	public void Vibrate()
	{
		// When the vibration option is 1, the call returns without vibrating.
		if(GameController.Instance.Option_Vibration == 1){
			return;
		}
		Handheld.Vibrate();
	}


	public bool VibrateCheck
	{
		set{vibrateCheck = value;}
		get{return vibrateCheck;}
	}
	
	public static SoundEFF_Script Instance
	{
		get
		{
			if (s_Instance == null) s_Instance = FindObjectOfType(typeof(SoundEFF_Script)) as SoundEFF_Script;
			
			if (s_Instance == null)
			{
				var obj = new GameObject("Sound_EFF_Script");
				s_Instance = obj.AddComponent(typeof(SoundEFF_Script)) as SoundEFF_Script;
				DontDestroyOnLoad(obj);
				
				// Needs a scene object named Camera_UI; the new object is found by its name,
				// parented to the camera and placed at its origin.
				GameObject.Find("Sound_EFF_Script").transform.parent = GameObject.Find("Camera_UI").transform;
				GameObject.Find("Sound_EFF_Script").transform.localPosition = new Vector3(0,0,0);
			}
		
			return s_Instance;
		}
	}
	
	void OnApplicationQuit()
	{
		s_Instance = null;
	}
}
