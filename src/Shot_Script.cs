/*
 * Runs one projectile or area attack per game object: it moves the object each frame, decides when
 * it strikes, applies damage to the enemy or player units held by Main_Play_Script, and then
 * destroys itself. The spawner must call Shot_Init, which stores the kind, owner index, target
 * index and damage, resets the timers and, for some kinds, finds child sprites and builds a
 * pass-through hit table. Update then calls Shot_Move_Operation unless play is paused, and its
 * switch on Move_Kind picks the motion, the hit test and the end. Most hits go through
 * ATK_Damage_Operation with the target's Def_Result subtracted, either directly, through
 * Damage_Operation for one target, or through Damage_Operation_0 for a 50-unit burst.
 */
using UnityEngine;

public class Shot_Script : MonoBehaviour {
	Main_Play_Script	MainPlayScript;
	Transform	Unit_Transform;
	PackedSprite	Unit_Img;
	/// <summary>
	/// Child sprites found by name in Shot_Init: "N_Shot_Img" children fill slots 0 to 7 and
	/// "N_ASP_Effect_Img" children fill slots 0 or 1. Kinds that never search leave every slot
	/// null, so only the kinds set up in Shot_Init may touch this array.
	/// </summary>
	PackedSprite[]	Atk_Shot_Img = new PackedSprite[8];

	int		Move_Kind;
	int		UnitIndex;
	int		Atk_Index;
	int		Atk_Result;

	/// <summary>
	/// Per-kind scratch value. For arcing kinds (4, 6, 94, 25, 46) it is the vertical step per
	/// frame, for others a frame timer, in 701 a phase timer, and in 1006 the saved start x.
	/// </summary>
	float		AniCount_0;
	/// <summary>
	/// Usually the current animation frame, or the phase number in kinds 11, 701 and 1006.
	/// </summary>
	int		AniCount_1;
	/// <summary>
	/// Second frame or phase counter, used mainly by the closing effect animations that end the
	/// shot after three or five frames.
	/// </summary>
	int		AniCount_2;
	/// <summary>
	/// Eight per-kind slots reused as timers, latches, fall speeds and saved positions. Their
	/// meaning depends wholly on Move_Kind, so read each case before reusing an index. Shot_Init
	/// zeroes all of them, and several cases treat 0 as "not started yet".
	/// </summary>
	float[]	Atk_AniCount = new float[8];

	/// <summary>
	/// One entry per unit slot for pass-through kinds: -1 means this shot has not hit that unit yet
	/// and 0 means it has, so each unit takes at most one hit per shot.
	/// </summary>
	int[]	Through_Index;
	/// <summary>
	/// World x at spawn. Kinds 700, 12, 702, 31, 87, 97, 95 and 96 ignore units on the far side of
	/// it, so units behind the starting point are not struck.
	/// </summary>
	float		ThroughStartX;

	SimpleSprite		Atk_Special_Img;


	/// <summary>
	/// True in the nonzero save mode, or from endless wave 100 on. It only gates the knockback and
	/// stun chances of some enemy kinds.
	/// </summary>
	bool	HardModeCheck;


	void Awake()
	{
		// Awake runs when the object is instantiated, so the shared game script is cached before
		// Shot_Init reads it.
		MainPlayScript = GameObject.Find("0_Script").GetComponent<Main_Play_Script>();
		Unit_Transform = GetComponent<Transform>();
		Unit_Img = GetComponent<PackedSprite>();
	}


	// Use this for initialization
	void Start() {

	}




	void Update()
	{
		// While either pause flag is set nothing advances, and the shot stays frozen in place
		// because its timers only grow inside Shot_Move_Operation.
		if(GameController.Instance.Main_Operation || MainPlayScript.GamePlayStopCheck)
			return;

		Shot_Move_Operation();
	}

	/// <summary>
	/// Must be called once right after spawning; every later frame reads the stored arguments.
	/// T_Atk_Index is usually a unit slot, but some kinds read it as a marker (-100 enables stuns),
	/// as a kill chance in percent (1001) or as a stun length (1002). T_Atk_Result is damage, or
	/// healing for kind 4.
	/// </summary>
	public void Shot_Init(int T_Move_Kind, int T_UnitIndex, int T_Atk_Index, int T_Atk_Result)
	{
		Move_Kind = T_Move_Kind;
		UnitIndex = T_UnitIndex;
		Atk_Index = T_Atk_Index;
		Atk_Result = T_Atk_Result;

		// Resetting every counter here lets the move cases use 0 as their first-frame state.
		AniCount_0 = 0.0f;
		AniCount_1 = 0;
		AniCount_2 = 0;
		for(int Count_Index=0; Count_Index<Atk_AniCount.Length; Count_Index++)	Atk_AniCount[Count_Index] = 0.0f;

		// A WM_Mode_Check of 0 in the active save slot leaves the extras off; any other value
		// turns them on.
		if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check == 0) HardModeCheck = false;
		else HardModeCheck = true;

		// Endless play from wave 100 turns the extras on even when the save mode is 0.
		if(MainPlayScript.Endless_Stage_Check && MainPlayScript.Endless_Wave_TotalCount >= 100)
			HardModeCheck = true;


		// Arcing kinds start with an upward step that Shot_Move_Operation adds to y on each frame
		// and lowers by 10 per second. For kind 4, a start of 3.0 reaches its -3.0 limit after 0.6
		// seconds.
		if(Move_Kind == 4)//총알은 늦게 나오는게 보기에 더 좋음
		{
			AniCount_0 = 3.0f;
		}
		else if(Move_Kind == 6 || Move_Kind == 94)
		{
			// Starting from 2.5, the step reaches the -4.0 limit of kinds 6 and 94 after (2.5 +
			// 4.0) / 10 = 0.65 seconds, and the blast goes off then.
			AniCount_0 = 2.5f;
		}
		else if(Move_Kind == 11)
		{
			// GetComponentsInChildren returns this object and every descendant, so a child matches
			// only by its exact name, "0_Shot_Img" through "7_Shot_Img".
			Transform[] search_transform_1 = this.gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform result_element in search_transform_1)
			{
				for(int Img_Index=0; Img_Index<Atk_Shot_Img.Length; Img_Index++)
					if(result_element.name.Equals(Img_Index+"_Shot_Img"))
					{
						Atk_Shot_Img[Img_Index] = result_element.GetComponent<PackedSprite>();
						// Slots 0 to 6 get a random horizontal offset of up to 15 either way so
						// the falling pieces spread out. Slot 7 stays put because case 11 uses it
						// for the impact animation.
						if(Img_Index < 7)
						{
							Atk_Shot_Img[Img_Index].transform.localPosition = new Vector3(Random.Range(-15.0f, 15.0f),	Atk_Shot_Img[Img_Index].transform.localPosition.y,	Atk_Shot_Img[Img_Index].transform.localPosition.z);
						}
					}
			}
		}
		else if(Move_Kind == 701)//납탄
		{
			Transform[] search_transform_1 = this.gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform result_element in search_transform_1)
			{
				for(int Img_Index=0; Img_Index<Atk_Shot_Img.Length; Img_Index++)
					if(result_element.name.Equals(Img_Index+"_Shot_Img"))
						Atk_Shot_Img[Img_Index] = result_element.GetComponent<PackedSprite>();
			}
		}
		else if(Move_Kind == 12 || Move_Kind == 702 || Move_Kind == 1000 || Move_Kind == 1001  || Move_Kind == 95  || Move_Kind == 96)
		{
			Transform[] search_transform_1 = this.gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform result_element in search_transform_1)
			{
				// Only "0_ASP_Effect_Img" and "1_ASP_Effect_Img" are looked up. Both must exist,
				// because the next lines use them without a null check.
				for(int Img_Index=0; Img_Index<2; Img_Index++)
					if(result_element.name.Equals(Img_Index+"_ASP_Effect_Img"))
						Atk_Shot_Img[Img_Index] = result_element.GetComponent<PackedSprite>();
			}

			// Slot 0 is shown only for kinds 12 and 702. Slot 1 stays hidden until the landing
			// phase turns it on.
			if(Move_Kind == 12 || Move_Kind == 702)	Atk_Shot_Img[0].renderer.enabled = true;
			else	Atk_Shot_Img[0].renderer.enabled = false;
			Atk_Shot_Img[1].renderer.enabled = false;

			// Sized by the enemy array. The pass-through cases index it by unit slot, and every
			// entry starts at -1 (not yet hit).
			Through_Index = new int[MainPlayScript.EnemyUnit.Length];
			for(int Unit_Num=0; Unit_Num<Through_Index.Length; Unit_Num++)	Through_Index[Unit_Num] = -1;
			// Recorded once at spawn so the pass-through test can skip units that stood behind the
			// starting point.
			ThroughStartX = Unit_Transform.position.x;
		}
		else if(Move_Kind == 1002)
		{
			Transform[] search_transform_1 = this.gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform result_element in search_transform_1)
			{
				for(int Img_Index=0; Img_Index<2; Img_Index++)
					if(result_element.name.Equals(Img_Index+"_ASP_Effect_Img"))
						Atk_Shot_Img[Img_Index] = result_element.GetComponent<PackedSprite>();
			}

			// Slot 1 holds the landing effect and stays hidden until the move reaches its landing
			// phase.
			Atk_Shot_Img[1].renderer.enabled = false;
		}
		else if(Move_Kind == 1004)
		{
			Transform[] search_transform_1 = this.gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform result_element in search_transform_1)
			{
				// Kind 1004 needs only slot 0.
				for(int Img_Index=0; Img_Index<1; Img_Index++)
					if(result_element.name.Equals(Img_Index+"_ASP_Effect_Img"))
						Atk_Shot_Img[Img_Index] = result_element.GetComponent<PackedSprite>();
			}
		}
		else if(Move_Kind == 1005)
		{
			// Uses the same two-slot lookup as 1002. Slot 1 is the trailing piece that case 1005
			// shows only when it drops.
			Transform[] search_transform_1 = this.gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform result_element in search_transform_1)
			{
				for(int Img_Index=0; Img_Index<2; Img_Index++)
					if(result_element.name.Equals(Img_Index+"_ASP_Effect_Img"))
						Atk_Shot_Img[Img_Index] = result_element.GetComponent<PackedSprite>();
			}
			Atk_Shot_Img[1].renderer.enabled = false;
		}
		else if(Move_Kind == 1006)
		{
			Transform[] search_transform_1 = this.gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform result_element in search_transform_1)
			{
				for(int Img_Index=0; Img_Index<1; Img_Index++)
					if(result_element.name.Equals(Img_Index+"_ASP_Effect_Img"))
						Atk_Shot_Img[Img_Index] = result_element.GetComponent<PackedSprite>();
			}

			Through_Index = new int[MainPlayScript.EnemyUnit.Length];
			for(int Unit_Num=0; Unit_Num<Through_Index.Length; Unit_Num++)	Through_Index[Unit_Num] = -1;
			ThroughStartX = Unit_Transform.position.x;
		}
		else if(Move_Kind == 1007)
		{
			Transform[] search_transform_1 = this.gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform result_element in search_transform_1)
			{
				for(int Img_Index=0; Img_Index<1; Img_Index++)
					if(result_element.name.Equals(Img_Index+"_ASP_Effect_Img"))
					{
						// Kind 1007 uses a SimpleSprite instead of a packed one, so the
						// Atk_Shot_Img slots stay null. The texture is loaded from Resources and
						// sized 400 by 104 here.
						Atk_Special_Img = result_element.GetComponent<SimpleSprite>();

						Texture tex = Resources.Load("1_LoadImg/sp_attack_3_new_reduce") as Texture;
						GameController.Instance.SimpleSpriteSetting(Atk_Special_Img, tex, 400, 104);
					}
			}

			Through_Index = new int[MainPlayScript.EnemyUnit.Length];
			for(int Unit_Num=0; Unit_Num<Through_Index.Length; Unit_Num++)	Through_Index[Unit_Num] = -1;
			ThroughStartX = Unit_Transform.position.x;
		}
		else if(Move_Kind == 25 || Move_Kind == 46)//총알은 늦게 나오는게 보기에 더 좋음
		{
			// Uses the same delayed start as kind 4: the piece first rises, then falls. The burst
			// fires when the step reaches -4.5, which is 0.75 seconds after spawn.
			AniCount_0 = 3.0f;

			Transform[] search_transform_1 = this.gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform result_element in search_transform_1)
			{
				for(int Img_Index=0; Img_Index<Atk_Shot_Img.Length; Img_Index++)
					if(result_element.name.Equals(Img_Index+"_Shot_Img"))
						Atk_Shot_Img[Img_Index] = result_element.GetComponent<PackedSprite>();
			}
		}
		else if(Move_Kind == 31 || Move_Kind == 87 || Move_Kind == 97)
		{
			// These kinds fly left through the player's units, so the hit table is sized by the
			// player array.
			Through_Index = new int[MainPlayScript.PlayerUnit.Length];
			for(int Unit_Num=0; Unit_Num<Through_Index.Length; Unit_Num++)	Through_Index[Unit_Num] = -1;
			ThroughStartX = Unit_Transform.position.x;
		}
		else if(Move_Kind == 700)
		{
			Through_Index = new int[MainPlayScript.PlayerUnit.Length];
			for(int Unit_Num=0; Unit_Num<Through_Index.Length; Unit_Num++)	Through_Index[Unit_Num] = -1;
			ThroughStartX = Unit_Transform.position.x;
		}
	}

	/// <summary>
	/// Advances the shot by one frame according to Move_Kind. Each case moves the object or its
	/// child sprites by Time.deltaTime, tests for a hit, applies damage and calls Shot_Destroy.
	/// Kinds not listed do nothing, so such an object stays until something else removes it.
	/// Unity's Destroy takes effect at the end of the frame, so code after a Shot_Destroy call in
	/// the same case still runs once.
	/// </summary>
	void Shot_Move_Operation()
	{
		float	Shot_Pos = 0.0f;
		int		Unit_Num, Img_Num;
		float		Shot_X, Target_X;

		switch(Move_Kind)
		{
			case 0://유닛공격
				// Travels right at 100 units per second while spinning clockwise at 1000 degrees
				// per second, and strikes when its world x reaches the target's Distace_Point. If
				// the target slot has been cleared, the shot vanishes without dealing damage.
				Shot_Pos = 100.0f;
				Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x + (Time.deltaTime*Shot_Pos)),	Unit_Transform.localPosition.y,	Unit_Transform.localPosition.z);
				Unit_Transform.Rotate(new Vector3(0.0f,0.0f,-(Time.deltaTime*1000.0f)), Space.Self);

				if(MainPlayScript.EnemyUnit[Atk_Index] != null)
				{
					if(Unit_Transform.position.x >= MainPlayScript.EnemyUnit[Atk_Index].Distace_Point.position.x)
					{
						Shot_Operation();
					}
				}
				else
				{
					Shot_Destroy();
				}
				break;

			case 2://노가다
				// Straight, non-spinning version that travels at 200 units per second.
				Shot_Pos = 200.0f;
				Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x + (Time.deltaTime*Shot_Pos)),	Unit_Transform.localPosition.y,	Unit_Transform.localPosition.z);

				if(MainPlayScript.EnemyUnit[Atk_Index] != null)
				{
					if(Unit_Transform.position.x >= MainPlayScript.EnemyUnit[Atk_Index].Distace_Point.position.x)
					{
						Shot_Operation();
					}
				}
				else
				{
					Shot_Destroy();
				}
				break;

			case 4://일반
				Shot_Pos = 50.0f;
				// The arc step is added once per frame and is not scaled by time, while its decay
				// is. The heal lands when the step falls to -3.0 or when the shot passes the
				// target's local x, whichever comes first.
				Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x + (Time.deltaTime*Shot_Pos)),	Unit_Transform.localPosition.y + AniCount_0,	Unit_Transform.localPosition.z);
				AniCount_0 -= (Time.deltaTime * 10.0f);

				if(MainPlayScript.PlayerUnit[Atk_Index] != null)
				{
					if(AniCount_0 <= -3.0f || Unit_Transform.localPosition.x > MainPlayScript.PlayerUnit[Atk_Index].transform.localPosition.x)
					{
						MainPlayScript.Effect_Make(4, new Vector3(MainPlayScript.PlayerUnit[Atk_Index].transform.position.x,	(MainPlayScript.PlayerUnit[Atk_Index].transform.position.y+5.0f),	MainPlayScript.PlayerUnit[Atk_Index].transform.position.z-1.0f),MainPlayScript.PlayerUnit[Atk_Index].transform);
						// Kind 4 heals instead of hurting. Atk_Result is added to NowHP and capped
						// at MaxHP, so 80 of 100 plus 30 gives 100; then the gauge is redrawn.
						MainPlayScript.PlayerUnit[Atk_Index].NowHP += Atk_Result;
						if(MainPlayScript.PlayerUnit[Atk_Index].NowHP >= MainPlayScript.PlayerUnit[Atk_Index].MaxHP)	MainPlayScript.PlayerUnit[Atk_Index].NowHP = MainPlayScript.PlayerUnit[Atk_Index].MaxHP;
						MainPlayScript.PlayerUnit[Atk_Index].HP_Gauge_Setting();

						Shot_Destroy();
					}
				}
				else
				{
					Shot_Destroy();
				}
				break;
 
			case 6://엑시바람의칼날
				// Atk_Index -100 marks the stunning variant, which plays animation 1. In that
				// variant Atk_Index is not a unit slot.
				if(Atk_Index == -100)	Unit_Img.PlayAnim(1);
				else	Unit_Img.PlayAnim(0);

				Shot_Pos = 120.0f;
				Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x + (Time.deltaTime*Shot_Pos)),	
				Unit_Transform.localPosition.y + AniCount_0,	
				Unit_Transform.localPosition.z);
				AniCount_0 -= (Time.deltaTime * 10.0f);

				// Detonates once, 0.65 seconds after spawn, and hits every living enemy in range
				// at that moment.
				if(AniCount_0 <= -4.0f)
				{
					MainPlayScript.Effect_Make(1, new Vector3(Unit_Transform.transform.position.x,	(Unit_Transform.transform.position.y+15.0f),	Unit_Transform.transform.position.z),null);
					SoundEFF_Script.Instance.Play(1);

					for(Unit_Num=0; Unit_Num<MainPlayScript.EnemyUnit_MaxCount; Unit_Num++)
					{
						if(MainPlayScript.EnemyUnit[Unit_Num] != null && MainPlayScript.EnemyUnit[Unit_Num].NowHP > 0)
						{
							Shot_X = Unit_Transform.position.x;
							Target_X = MainPlayScript.EnemyUnit[Unit_Num].Distace_Point.position.x;

							// Distance between two points with y set to 0 is just the horizontal
							// gap. So the range test compares |Target_X - Shot_X| with column 12
							// of the owner's UnitData row (UnitIndex - 1).
							if(Vector2.Distance(new Vector2(Target_X, 0), new Vector2(Shot_X, 0)) <= GameController.Instance.UnitData[(UnitIndex-1), 12])
							{
								// Units with Hide_Count 1 are skipped entirely.
								if(MainPlayScript.EnemyUnit[Unit_Num].Hide_Count != 1)
								{
									MainPlayScript.EnemyUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Unit_Num].Def_Result);
									// Only the -100 variant stuns, and only a surviving unit that
									// is not a base unit. Stun_Setting receives column 23 scaled
									// by 0.01, so 150 becomes 1.5.
									if(MainPlayScript.EnemyUnit[Unit_Num].Die_Check == false && Atk_Index == -100 && MainPlayScript.EnemyUnit[Unit_Num].BaseUnitCheck == false)	MainPlayScript.EnemyUnit[Unit_Num].Stun_Setting(GameController.Instance.UnitData[(UnitIndex-1), 23] * 0.01f);
								}
							}
						}						
					}
					Shot_Destroy();
				}
				break;

			case 94://***_엑시바람의칼날
				// Enemy-side mirror of kind 6: it moves left (factor -1), strikes player units,
				// takes its range from EnemyBossData[3, 7] and never stuns.
				Unit_Img.PlayAnim(0);

				Shot_Pos = 120.0f;
				Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x + (Time.deltaTime*Shot_Pos*-1.0f)),	
				Unit_Transform.localPosition.y + AniCount_0,	
				Unit_Transform.localPosition.z);
				AniCount_0 -= (Time.deltaTime * 10.0f);

				if(AniCount_0 <= -4.0f)
				{
					MainPlayScript.Effect_Make(1, new Vector3(Unit_Transform.transform.position.x,	(Unit_Transform.transform.position.y+15.0f),	Unit_Transform.transform.position.z),null);
					SoundEFF_Script.Instance.Play(1);

					for(Unit_Num=0; Unit_Num<MainPlayScript.PlayerUnit_MaxCount; Unit_Num++)
					{
						if(MainPlayScript.PlayerUnit[Unit_Num] != null && MainPlayScript.PlayerUnit[Unit_Num].NowHP > 0)
						{
							Shot_X = Unit_Transform.position.x;
							Target_X = MainPlayScript.PlayerUnit[Unit_Num].Distace_Point.position.x;

							if(Vector2.Distance(new Vector2(Target_X, 0), new Vector2(Shot_X, 0)) <= GameController.Instance.EnemyBossData[3, 7])
							{
								if(MainPlayScript.PlayerUnit[Unit_Num].Hide_Count != 1)
								{
									MainPlayScript.PlayerUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Unit_Num].Def_Result);
								}
							}
						}						
					}
					Shot_Destroy();
				}
				break;

			case 7://수리검
				// Same travel and single-target hit as kind 2.
				Shot_Pos = 200.0f;
				Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x + (Time.deltaTime*Shot_Pos)),	
				Unit_Transform.localPosition.y,	
				Unit_Transform.localPosition.z);

				if(MainPlayScript.EnemyUnit[Atk_Index] != null)
				{
					if(Unit_Transform.position.x >= MainPlayScript.EnemyUnit[Atk_Index].Distace_Point.position.x)
					{
						Shot_Operation();
					}
				}
				else
				{
					Shot_Destroy();
				}
				break;

			case 700://빙표
				Shot_Pos = 200.0f;
				Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x + (Time.deltaTime*Shot_Pos)),	
				Unit_Transform.localPosition.y,	
				Unit_Transform.localPosition.z);

				// The XOR flips the frame between 0 and 1 every 0.1 seconds.
				Unit_Img.PlayAnim(AniCount_1);
				Atk_AniCount[0] += Time.deltaTime; if(Atk_AniCount[0] >= 0.1f)	
				{Atk_AniCount[0] = 0.0f; AniCount_1 = AniCount_1 ^ 1;}

				for(Unit_Num=0; Unit_Num<MainPlayScript.EnemyUnit_MaxCount; Unit_Num++)
				{
					if(MainPlayScript.EnemyUnit[Unit_Num] != null && MainPlayScript.EnemyUnit[Unit_Num].NowHP > 0)
					{
						// A unit is struck on the first frame the shot's world x is past its
						// Distace_Point. That point must lie ahead of ThroughStartX and the unit
						// must not be hidden. Through_Index is marked before the damage call, so
						// later frames never hit the unit again.
						if(Unit_Transform.position.x > MainPlayScript.EnemyUnit[Unit_Num].Distace_Point.position.x && ThroughStartX < MainPlayScript.EnemyUnit[Unit_Num].Distace_Point.position.x && Through_Index[Unit_Num] == -1 && MainPlayScript.EnemyUnit[Unit_Num].Hide_Count != 1)
						{
							Through_Index[Unit_Num] = 0;
							MainPlayScript.EnemyUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Unit_Num].Def_Result);
						}
					}
				}

				// Removed at local x 400, after passing through everything in its way.
				if(Unit_Transform.localPosition.x >= 400.0f)	Shot_Destroy();
				break;

			case 11://****_조총
				// Each of the eight pieces falls until its world y reaches 280. Its speed grows
				// every frame by deltaTime * (15 - 2 * index), so piece 0 accelerates fastest (15)
				// and piece 7 slowest (1).
				for(Img_Num=0; Img_Num<Atk_Shot_Img.Length; Img_Num++)
				{
					
					if(Atk_Shot_Img[Img_Num].transform.position.y > 280.0f)
					{
						Atk_AniCount[Img_Num] += Time.deltaTime * (15.0f - (Img_Num*2));
						// Translate moves the piece by the accumulated speed on each frame, so the
						// fall accelerates rather than keeping a constant rate.
						Atk_Shot_Img[Img_Num].transform.Translate(0.0f,	-(Atk_AniCount[Img_Num]),	0.0f);
					}
					else if(Img_Num == 0 && AniCount_1 == 0)
					{
						// Piece 0 landing is the trigger. AniCount_1 latches so the volley damages
						// only once, and Atk_AniCount[7] = 1 starts the impact animation below.
						AniCount_1 = 1;
						Atk_AniCount[7] = 1.0f;

						for(Unit_Num=0; Unit_Num<MainPlayScript.EnemyUnit_MaxCount; Unit_Num++)
						{
							if(MainPlayScript.EnemyUnit[Unit_Num] != null && MainPlayScript.EnemyUnit[Unit_Num].NowHP > 0)
							{
								Shot_X = Unit_Transform.position.x;
								Target_X = MainPlayScript.EnemyUnit[Unit_Num].Distace_Point.position.x;

								if(Vector2.Distance(new Vector2(Target_X, 0), new Vector2(Shot_X, 0)) <= GameController.Instance.UnitData[(UnitIndex-1), 12])
								{
									if(MainPlayScript.EnemyUnit[Unit_Num].Hide_Count != 1)
									{
										MainPlayScript.EnemyUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Unit_Num].Def_Result);
										// Random.Range(0, 100) on ints yields 0 to 99, and 100 *
										// (value * 0.01) is just the column itself. So a column 14
										// value of 30 gives a 30 percent shock chance, and column
										// 15 / 100 goes to Shock_Setting.
										if(MainPlayScript.EnemyUnit[Unit_Num].Die_Check == false && Random.Range(0,100) < (100.0f * (GameController.Instance.UnitData[(UnitIndex-1), 14] * 0.01f)) 
										&& MainPlayScript.EnemyUnit[Unit_Num].BaseUnitCheck == false)	MainPlayScript.EnemyUnit[Unit_Num].Shock_Setting(GameController.Instance.UnitData[(UnitIndex-1), 15] * 0.01f);
									}
								}
							}						
						}

						SoundEFF_Script.Instance.Play(42);
					}
				}

				// The impact sprite is hidden on each frame and shown again only while the impact
				// phase is 1. It steps through frames 0 to 4 every 0.1 seconds, with sound 33 on
				// frame 0. Phase 2 then destroys the shot on the next frame.
				Atk_Shot_Img[7].renderer.enabled = false;
				if(Atk_AniCount[7] == 1.0f)
				{
					Atk_Shot_Img[7].renderer.enabled = true;
					Atk_Shot_Img[7].PlayAnim(AniCount_2);
					AniCount_0 += Time.deltaTime; if(AniCount_0 >= 0.1f)	{AniCount_0 = 0.0f; if(AniCount_2 == 0)	SoundEFF_Script.Instance.Play(33);  if((AniCount_2 +=1) >= 5)	{Atk_AniCount[7] = 2.0f; Atk_Shot_Img[7].renderer.enabled = false;}}
				}
				else if(Atk_AniCount[7] == 2.0f)
				{
					Shot_Destroy();
				}
				break;
 
			case 701://****_조총
				// AniCount_1 is the phase: 0 falling, 1 rising recoil, 2 settling back, 3 at rest
				// while the impact animation finishes.
				if(AniCount_1 == 0)
				{
					Atk_Shot_Img[0].PlayAnim(0);

					for(Img_Num=0; Img_Num<2; Img_Num++)
					{ 
						// Only pieces 0 and 1 fall here. They speed up the same way as in kind 11
						// but stop at world y 295.
						if(Atk_Shot_Img[Img_Num].transform.position.y > 295.0f)
						{
							Atk_AniCount[Img_Num] += Time.deltaTime * (15.0f - (Img_Num*2));
							Atk_Shot_Img[Img_Num].transform.Translate(0.0f,	-(Atk_AniCount[Img_Num]),	0.0f);
						}
						else if(Img_Num == 0)
						{
							// Piece 0 landing starts the impact animation on slot 2.
							Atk_AniCount[4] = 1.0f;
						}
						else if(Img_Num == 1)
						{
							// Piece 1 landing deals the damage, switches slot 0 to animation 1,
							// hides piece 1 and begins the recoil. Setting AniCount_1 to 1 keeps
							// this branch from running again.
							AniCount_0 = 0.0f;
							AniCount_1 = 1;
							Atk_Shot_Img[0].PlayAnim(1);
							Atk_Shot_Img[1].renderer.enabled = false;

							for(Unit_Num=0; Unit_Num<MainPlayScript.EnemyUnit_MaxCount; Unit_Num++)
							{
								if(MainPlayScript.EnemyUnit[Unit_Num] != null && MainPlayScript.EnemyUnit[Unit_Num].NowHP > 0)
								{
									Shot_X = Unit_Transform.position.x;
									Target_X = MainPlayScript.EnemyUnit[Unit_Num].Distace_Point.position.x;

									if(Vector2.Distance(new Vector2(Target_X, 0), new Vector2(Shot_X, 0)) <= GameController.Instance.UnitData[(UnitIndex-1), 12])
									{
										if(MainPlayScript.EnemyUnit[Unit_Num].Hide_Count != 1)
										{
											MainPlayScript.EnemyUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Unit_Num].Def_Result);
											if(MainPlayScript.EnemyUnit[Unit_Num].Die_Check == false && Atk_Index == -100 && MainPlayScript.EnemyUnit[Unit_Num].BaseUnitCheck == false)	MainPlayScript.EnemyUnit[Unit_Num].Stun_Setting(GameController.Instance.UnitData[(UnitIndex-1), 23] * 0.01f);
										}
									}
								}
							}
						}
					}
				}
				else if(AniCount_1 == 1)
				{
					// Slot 0 rises 20 units per second for 0.1 seconds (about 2 units), then phase
					// 2 lowers it by the same amount.
					Atk_Shot_Img[0].transform.localPosition = new Vector3(Atk_Shot_Img[0].transform.localPosition.x,	Atk_Shot_Img[0].transform.localPosition.y + (Time.deltaTime*20.0f),	Atk_Shot_Img[0].transform.localPosition.z);

					AniCount_0 += Time.deltaTime; if(AniCount_0 >= 0.1f)	{AniCount_0 = 0.0f; AniCount_1 = 2;}
				}
				else if(AniCount_1 == 2)
				{
					Atk_Shot_Img[0].transform.localPosition = new Vector3(Atk_Shot_Img[0].transform.localPosition.x,	Atk_Shot_Img[0].transform.localPosition.y - (Time.deltaTime*20.0f),	Atk_Shot_Img[0].transform.localPosition.z);

					AniCount_0 += Time.deltaTime; if(AniCount_0 >= 0.1f)	{AniCount_0 = 0.0f; AniCount_1 = 3;}
				}


				Atk_Shot_Img[2].renderer.enabled = false;
				// Same five-frame impact as kind 11, played on slot 2 with its timer in
				// Atk_AniCount[3]. The shot ends when the flag reaches 2.
				if(Atk_AniCount[4] == 1.0f)
				{
					Atk_Shot_Img[2].renderer.enabled = true;
					Atk_Shot_Img[2].PlayAnim(AniCount_2);
					Atk_AniCount[3] += Time.deltaTime; if(Atk_AniCount[3] >= 0.1f)	{Atk_AniCount[3] = 0.0f; if(AniCount_2 == 0)	SoundEFF_Script.Instance.Play(33);  if((AniCount_2 +=1) >= 5)	{Atk_AniCount[4] = 2.0f; Atk_Shot_Img[2].renderer.enabled = false;}}
				}
				else if(Atk_AniCount[4] == 2.0f)
				{
					Shot_Destroy();
				}
				break;

			case 12://호위호_불똥
			case 702:
				// Kind 12 keeps slot 0 hidden. Kind 702 shows it, cycling frames 0 to 2 every 0.1
				// seconds.
				if(Move_Kind == 12)	Atk_Shot_Img[0].renderer.enabled = false;//이펙트2는 안 보이게
				else if(Move_Kind == 702)	
				{
					Atk_Shot_Img[0].renderer.enabled = true;
					Atk_AniCount[0] += Time.deltaTime; if(Atk_AniCount[0] >= 0.1f)	{Atk_AniCount[0] = 0.0f; if((AniCount_1 +=1) >= 3)	{AniCount_1 = 0;}}
					Atk_Shot_Img[0].PlayAnim(AniCount_1);
				}

				// Atk_AniCount[5] delays all movement by 0.1 seconds. Only after that does
				// Atk_AniCount[1] start counting the 0.2-second dive.
				Atk_AniCount[5] += Time.deltaTime;
				if(Atk_AniCount[5] >= 0.1f)
				{
					Atk_AniCount[1] += Time.deltaTime;
					Shot_Pos = 180.0f;

					if(Atk_AniCount[1] <= 0.2f)
					{
						// The dive moves three times faster sideways than down: 540 units per
						// second right and 180 down. At steady frame times that is about 108 by 36
						// units over the 0.2 seconds.
						Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x + (Time.deltaTime*3.0f *Shot_Pos)),	
						Unit_Transform.localPosition.y - (Time.deltaTime*Shot_Pos),	
						Unit_Transform.localPosition.z);

						// The last dive position is saved so the landing phase can shake around
						// it.
						Atk_AniCount[2] = Unit_Transform.localPosition.x;
						Atk_AniCount[3] = Unit_Transform.localPosition.y;

						for(Unit_Num=0; Unit_Num<MainPlayScript.EnemyUnit_MaxCount; Unit_Num++)
						{
							if(MainPlayScript.EnemyUnit[Unit_Num] != null && MainPlayScript.EnemyUnit[Unit_Num].NowHP > 0)
							{
								// Hits every enemy between ThroughStartX and 50 units ahead of the
								// shot's world x, at most once each.
								if(Unit_Transform.position.x+50.0f > MainPlayScript.EnemyUnit[Unit_Num].Distace_Point.position.x)
								{
									if(ThroughStartX < MainPlayScript.EnemyUnit[Unit_Num].Distace_Point.position.x && Through_Index[Unit_Num] == -1 && MainPlayScript.EnemyUnit[Unit_Num].Hide_Count != 1)
									{
										Through_Index[Unit_Num] = 0;
										MainPlayScript.EnemyUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Unit_Num].Def_Result);
										if(MainPlayScript.EnemyUnit[Unit_Num].Die_Check == false && Atk_Index == -100 && MainPlayScript.EnemyUnit[Unit_Num].BaseUnitCheck == false)	MainPlayScript.EnemyUnit[Unit_Num].Stun_Setting(GameController.Instance.UnitData[(UnitIndex-1), 23] * 0.01f);
									}
								}
							}
						}
					}
					else
					{
						// Landing phase: the shot jitters up to 1 unit each way around the saved
						// point while slot 1 plays frames 0 to 2 at 0.1 seconds each. The third
						// step destroys the shot, so the landing lasts about 0.3 seconds.
						Unit_Transform.localPosition = new Vector3(Atk_AniCount[2]+Random.Range(-1.0f, 1.0f),	Atk_AniCount[3]+Random.Range(-1.0f, 1.0f),	Unit_Transform.localPosition.z);

						Atk_AniCount[4] += Time.deltaTime;
						if(Atk_AniCount[4] >= 0.1f)
						{
							Atk_AniCount[4] = 0.0f;

							if((AniCount_2 += 1) >= 3)	{AniCount_2 = 0; Shot_Destroy();}
						}

						Atk_Shot_Img[1].renderer.enabled = true;
						Atk_Shot_Img[1].PlayAnim(AniCount_2);
					}
				}
				break;

			case 95://***_호위호_불똥
			case 96:
				// Enemy-side mirror of kinds 12 and 702: the dive goes left and down, strikes
				// player units, and slot 0 is never shown.
				Atk_Shot_Img[0].renderer.enabled = false;//이펙트2는 안 보이게

				Atk_AniCount[5] += Time.deltaTime;
				if(Atk_AniCount[5] >= 0.1f)
				{
					Atk_AniCount[1] += Time.deltaTime;
					Shot_Pos = 180.0f;

					if(Atk_AniCount[1] <= 0.2f)
					{
						Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x + (Time.deltaTime*3.0f *Shot_Pos*-1.0f)),	
						Unit_Transform.localPosition.y - (Time.deltaTime*Shot_Pos),	
						Unit_Transform.localPosition.z);

						Atk_AniCount[2] = Unit_Transform.localPosition.x;
						Atk_AniCount[3] = Unit_Transform.localPosition.y;

						for(Unit_Num=0; Unit_Num<MainPlayScript.PlayerUnit_MaxCount; Unit_Num++)
						{
							if(MainPlayScript.PlayerUnit[Unit_Num] != null && MainPlayScript.PlayerUnit[Unit_Num].NowHP > 0)
							{
								// Mirrored reach: player units from 50 units behind the shot's
								// world x back to ThroughStartX.
								if(Unit_Transform.position.x-50.0f < MainPlayScript.PlayerUnit[Unit_Num].Distace_Point.position.x)
								{
									if(ThroughStartX > MainPlayScript.PlayerUnit[Unit_Num].Distace_Point.position.x && Through_Index[Unit_Num] == -1 && MainPlayScript.PlayerUnit[Unit_Num].Hide_Count != 1)
									{
										Through_Index[Unit_Num] = 0;
										MainPlayScript.PlayerUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Unit_Num].Def_Result);
										// Only kind 96 can stun. Random.Range(0, 100) <= value
										// gives value + 1 chances in 100, so 19 means 20 percent.
										if(MainPlayScript.PlayerUnit[Unit_Num].Die_Check == false && Move_Kind == 96 && Random.Range(0,100) <= GameController.Instance.EnemyBossData[7, 9])	MainPlayScript.PlayerUnit[Unit_Num].Stun_Setting(GameController.Instance.EnemyBossData[7, 10] * 0.01f);
									}
								}
							}
						}
					}
					else
					{
						Unit_Transform.localPosition = new Vector3(Atk_AniCount[2]+Random.Range(-1.0f, 1.0f),	Atk_AniCount[3]+Random.Range(-1.0f, 1.0f),	Unit_Transform.localPosition.z);

						Atk_AniCount[4] += Time.deltaTime;
						if(Atk_AniCount[4] >= 0.1f)
						{
							Atk_AniCount[4] = 0.0f;
							if((AniCount_2 += 1) >= 3)	{AniCount_2 = 0; Shot_Destroy();}
						}
						Atk_Shot_Img[1].renderer.enabled = true;
						Atk_Shot_Img[1].PlayAnim(AniCount_2);
					}
				}
				break;

			case 1000://이펙트2 고정공격
			case 1001:
				// Same delayed dive as kind 12 but with no hits on the way. The damage is a single
				// burst when the landing begins.
				Atk_AniCount[5] += Time.deltaTime;
				if(Atk_AniCount[5] >= 0.1f)
				{
					Atk_AniCount[1] += Time.deltaTime;
					Shot_Pos = 180.0f;

					if(Move_Kind == 1001)
					{
						// Kind 1001 also flips its own sprite between frames 0 and 1 every 0.1
						// seconds.
						Unit_Img.PlayAnim(AniCount_1);
						Atk_AniCount[0] += Time.deltaTime; if(Atk_AniCount[0] >= 0.1f)	{Atk_AniCount[0] = 0.0f; AniCount_1 = AniCount_1 ^ 1;}
					}

					if(Atk_AniCount[1] <= 0.2f)
					{
						Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x + (Time.deltaTime*3.0f *Shot_Pos)),	
						Unit_Transform.localPosition.y - (Time.deltaTime*Shot_Pos),	
						Unit_Transform.localPosition.z);

						Atk_AniCount[2] = Unit_Transform.localPosition.x;
						Atk_AniCount[3] = Unit_Transform.localPosition.y;
					}
					else
					{
						// Atk_AniCount[6] latches so Damage_Operation_0 runs only on the first
						// landing frame, not on every frame of the shake.
						if(Atk_AniCount[6] == 0.0f)	{Atk_AniCount[6] = 1.0f;	Damage_Operation_0();}

						Unit_Transform.localPosition = new Vector3(Atk_AniCount[2]+Random.Range(-1.0f, 1.0f),	Atk_AniCount[3]+Random.Range(-1.0f, 1.0f),	Unit_Transform.localPosition.z);

						Atk_AniCount[4] += Time.deltaTime;
						if(Atk_AniCount[4] >= 0.1f)
						{
							Atk_AniCount[4] = 0.0f;

							if((AniCount_2 += 1) >= 3)	{AniCount_2 = 0; Shot_Destroy();}
						}

						Atk_Shot_Img[1].renderer.enabled = true;
						Atk_Shot_Img[1].PlayAnim(AniCount_2);
					}
				}
				break;

			case 1002:
				// Same delayed dive and one-time burst as 1000. During landing, slot 0 alternates
				// frames 0 and 1 while slot 1 plays the three-frame effect that ends the shot.
				Atk_AniCount[5] += Time.deltaTime;
				if(Atk_AniCount[5] >= 0.1f)
				{
					Atk_AniCount[1] += Time.deltaTime;
					Shot_Pos = 180.0f;

					if(Atk_AniCount[1] <= 0.2f)
					{
						Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x + (Time.deltaTime*3.0f *Shot_Pos)),	
						Unit_Transform.localPosition.y - (Time.deltaTime*Shot_Pos),	
						Unit_Transform.localPosition.z);

						Atk_AniCount[2] = Unit_Transform.localPosition.x;
						Atk_AniCount[3] = Unit_Transform.localPosition.y;
					}
					else
					{
						if(Atk_AniCount[6] == 0.0f)	{Atk_AniCount[6] = 1.0f;	Damage_Operation_0();}

						Atk_AniCount[0] += Time.deltaTime; if(Atk_AniCount[0] >= 0.1f)	{Atk_AniCount[0] = 0.0f; if((AniCount_1 +=1) >= 2)	{AniCount_1 = 0;}}
						Atk_Shot_Img[0].PlayAnim(AniCount_1);

						Atk_AniCount[4] += Time.deltaTime;
						if(Atk_AniCount[4] >= 0.1f)
						{
							Atk_AniCount[4] = 0.0f;

							if((AniCount_2 += 1) >= 3)	{AniCount_2 = 0; Shot_Destroy();}
						}

						Atk_Shot_Img[1].renderer.enabled = true;
						Atk_Shot_Img[1].PlayAnim(AniCount_2);
					}
				}
				break;
 
			case 1004://창순_1	
				// Atk_AniCount[2] is the phase: 0 the tilted dive, 1 the single strike frame, 2
				// the rise and removal.
				if(Atk_AniCount[2] == 0.0f)
				{
					Atk_AniCount[0] += Time.deltaTime; if(Atk_AniCount[0] >= 0.1f)	{Atk_AniCount[0] = 0.0f; if((AniCount_1 +=1) >= 3)	{AniCount_1 = 0;}}
					Atk_Shot_Img[0].PlayAnim(AniCount_1);

					// Atk_AniCount[1] is 0 only on the first frame, so sound 51 plays once. After
					// 0.25 seconds the strike phase begins.
					if(Atk_AniCount[1] == 0.0f)	SoundEFF_Script.Instance.Play(51);
					Atk_AniCount[1] += Time.deltaTime;	
					if(Atk_AniCount[1] >= 0.25f)	Atk_AniCount[2] = 1.0f;//대기->바로 붙게

					Atk_Shot_Img[0].transform.localRotation = Quaternion.Euler(new Vector3(0.0f,	0.0f,	-20.0f));
					// Only child slot 0 moves, 350 right and 150 down per second; the shot object
					// itself stays where it spawned.
					Atk_Shot_Img[0].transform.localPosition = new Vector3((Atk_Shot_Img[0].transform.localPosition.x + (Time.deltaTime*350.0f)),	
					Atk_Shot_Img[0].transform.localPosition.y - (Time.deltaTime*150.0f),	
					Atk_Shot_Img[0].transform.localPosition.z);
				}
				else if(Atk_AniCount[2] == 1.0f)
				{
					Atk_Shot_Img[0].transform.localRotation = Quaternion.Euler(new Vector3(0.0f,	0.0f,	0.0f));
					Atk_Shot_Img[0].transform.localPosition = new Vector3((Atk_Shot_Img[0].transform.localPosition.x + (Time.deltaTime*350.0f)),	
					Atk_Shot_Img[0].transform.localPosition.y + (Time.deltaTime*150.0f),	
					Atk_Shot_Img[0].transform.localPosition.z);	

					// Phase 1 lasts exactly one frame: it levels the sprite, sets phase 2 at once
					// and does all the damage here.
					Atk_AniCount[2] = 2.0f;											
					MainPlayScript.Effect_Make(0,	new Vector3(Atk_Shot_Img[0].transform.position.x+80.0f - 12.0f,	
					Atk_Shot_Img[0].transform.position.y-80.0f +1.0f,	
					Atk_Shot_Img[0].transform.position.z),null);	
					MainPlayScript.Effect_Make(0,	new Vector3(Atk_Shot_Img[0].transform.position.x+80.0f + 12.0f,	
					Atk_Shot_Img[0].transform.position.y-80.0f -1.0f,	
					Atk_Shot_Img[0].transform.position.z),null);

					for(Unit_Num=0; Unit_Num<MainPlayScript.EnemyUnit_MaxCount; Unit_Num++)
					{
						if(MainPlayScript.EnemyUnit[Unit_Num] != null && MainPlayScript.EnemyUnit[Unit_Num].NowHP > 0)
						{
							// The strike centre is 80 units right of slot 0. Every visible living
							// enemy within 130 units of it horizontally is hit.
							Shot_X = Atk_Shot_Img[0].transform.position.x + 80.0f;
							Target_X = MainPlayScript.EnemyUnit[Unit_Num].Distace_Point.position.x;

							if(Vector2.Distance(new Vector2(Target_X, 0), new Vector2(Shot_X, 0)) <= 130.0f)
							{
								if(MainPlayScript.EnemyUnit[Unit_Num].Hide_Count != 1)
								{
									MainPlayScript.EnemyUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Unit_Num].Def_Result);
									if(MainPlayScript.EnemyUnit[Unit_Num].BaseUnitCheck == false)	
									{
										MainPlayScript.Effect_Make(32,	new Vector3(MainPlayScript.EnemyUnit[Unit_Num].transform.position.x,	
										MainPlayScript.EnemyUnit[Unit_Num].transform.position.y,	
										MainPlayScript.EnemyUnit[Unit_Num].transform.position.z-3.0f),MainPlayScript.EnemyUnit[Unit_Num].transform);	
									}

									// A kill from this strike calls Arale_BurningOperation(1).
									if(MainPlayScript.EnemyUnit[Unit_Num].Die_Check == true)	MainPlayScript.Arale_BurningOperation(1);
								}
							}
						}
					}
				}
				else
				{
					Atk_Shot_Img[0].transform.localPosition = new Vector3((Atk_Shot_Img[0].transform.localPosition.x + (Time.deltaTime*350.0f)),	
					Atk_Shot_Img[0].transform.localPosition.y + (Time.deltaTime*150.0f),	
					Atk_Shot_Img[0].transform.localPosition.z);				

					// Rises for 0.5 seconds after the strike, then removes itself.
					Atk_AniCount[3] += Time.deltaTime;	if(Atk_AniCount[3] >= 0.5f)	Shot_Destroy();
				}
				break;

			case 1005://아랄라_2
				// Slot 0 flips between frames 0 and 1 every 0.1 seconds through all phases.
				Atk_AniCount[0] += Time.deltaTime; if(Atk_AniCount[0] >= 0.1f)	{Atk_AniCount[0] = 0.0f; AniCount_1 = AniCount_1 ^ 1;}
				Atk_Shot_Img[0].PlayAnim(AniCount_1);

				if(Atk_AniCount[2] == 0.0f)
				{
					// Sound 54 plays once on the first frame, and the dive lasts 0.3 seconds.
					if(Atk_AniCount[1] == 0.0f)	SoundEFF_Script.Instance.Play(54);
					Atk_AniCount[1] += Time.deltaTime;	
					if(Atk_AniCount[1] >= 0.3f)	Atk_AniCount[2] = 1.0f;//대기->바로 붙게
					
					Atk_Shot_Img[0].transform.localRotation = Quaternion.Euler(new Vector3(0.0f,	0.0f,	-20.0f));
					Atk_Shot_Img[1].transform.localRotation = Quaternion.Euler(new Vector3(0.0f,	0.0f,	-20.0f));
					Atk_Shot_Img[0].transform.localPosition = new Vector3((Atk_Shot_Img[0].transform.localPosition.x + (Time.deltaTime*350.0f)),	
					Atk_Shot_Img[0].transform.localPosition.y - (Time.deltaTime*150.0f),	
					Atk_Shot_Img[0].transform.localPosition.z);

					// During the dive, slot 1 is pinned 3 units left of and 1 unit below slot 0,
					// so the two move together.
					Atk_Shot_Img[1].transform.localPosition = new Vector3((Atk_Shot_Img[0].transform.localPosition.x - 3.0f),	
					Atk_Shot_Img[0].transform.localPosition.y-1.0f,
					Atk_Shot_Img[0].transform.localPosition.z);
				}
				else if(Atk_AniCount[2] == 1.0f)
				{
					Atk_Shot_Img[0].transform.localRotation = Quaternion.Euler(new Vector3(0.0f,	0.0f,	0.0f));
					Atk_Shot_Img[0].transform.localPosition = new Vector3((Atk_Shot_Img[0].transform.localPosition.x + (Time.deltaTime*350.0f)),	
					Atk_Shot_Img[0].transform.localPosition.y + (Time.deltaTime*150.0f),	
					Atk_Shot_Img[0].transform.localPosition.z);

					// Phase 1 here spans several frames. Slot 0 pulls up while slot 1 drops at 300
					// right and 250 down per second until its local y reaches -100.
					Atk_Shot_Img[1].renderer.enabled = true;
					Atk_Shot_Img[1].transform.localPosition = new Vector3((Atk_Shot_Img[1].transform.localPosition.x + (Time.deltaTime*300.0f)),	
					Atk_Shot_Img[1].transform.localPosition.y - (Time.deltaTime*250.0f),	
					Atk_Shot_Img[1].transform.localPosition.z);

					if(Atk_Shot_Img[1].transform.localPosition.y <= -100.0f)
					{
						Atk_AniCount[2] = 2.0f;
						Atk_Shot_Img[1].renderer.enabled = false;

						MainPlayScript.Effect_Make(1,	new Vector3(Atk_Shot_Img[1].transform.position.x-10.0f,	
						Atk_Shot_Img[1].transform.position.y-10.0f+3.0f,	
						Atk_Shot_Img[1].transform.position.z),null);	
						MainPlayScript.Effect_Make(1,	new Vector3(Atk_Shot_Img[1].transform.position.x+10.0f,	
						Atk_Shot_Img[1].transform.position.y-10.0f-3.0f,	
						Atk_Shot_Img[1].transform.position.z),null);

						for(Unit_Num=0; Unit_Num<MainPlayScript.EnemyUnit_MaxCount; Unit_Num++)
						{
							if(MainPlayScript.EnemyUnit[Unit_Num] != null && MainPlayScript.EnemyUnit[Unit_Num].NowHP > 0)
							{
								// The strike is centred on slot 1 where it landed, with the same
								// 130-unit reach as kind 1004.
								Shot_X = Atk_Shot_Img[1].transform.position.x;
								Target_X = MainPlayScript.EnemyUnit[Unit_Num].Distace_Point.position.x;

								if(Vector2.Distance(new Vector2(Target_X, 0), new Vector2(Shot_X, 0)) <= 130.0f)
								{
									if(MainPlayScript.EnemyUnit[Unit_Num].Hide_Count != 1)
									{
										MainPlayScript.EnemyUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Unit_Num].Def_Result);
										if(MainPlayScript.EnemyUnit[Unit_Num].BaseUnitCheck == false)	
										{
											MainPlayScript.Effect_Make(32,	new Vector3(MainPlayScript.EnemyUnit[Unit_Num].transform.position.x,	
											MainPlayScript.EnemyUnit[Unit_Num].transform.position.y,	
											MainPlayScript.EnemyUnit[Unit_Num].transform.position.z-3.0f),MainPlayScript.EnemyUnit[Unit_Num].transform);	
										}

										if(MainPlayScript.EnemyUnit[Unit_Num].Die_Check == true)	MainPlayScript.Arale_BurningOperation(1);
									}
								}
							}
						}

					}
				}
				else
				{
					Atk_Shot_Img[0].transform.localPosition = new Vector3((Atk_Shot_Img[0].transform.localPosition.x + (Time.deltaTime*350.0f)),	
					Atk_Shot_Img[0].transform.localPosition.y + (Time.deltaTime*150.0f),	
					Atk_Shot_Img[0].transform.localPosition.z);

					Atk_AniCount[3] += Time.deltaTime;	if(Atk_AniCount[3] >= 0.5f)	Shot_Destroy();
				}
				break;

			case 1006://이펙트2 차징공격(창순_3)
				Shot_Pos = 700.0f;
 
				// AniCount_1 is the phase, and AniCount_0 is reused to hold the starting local x
				// recorded on the first frame.
				if(AniCount_1 == 0)
				{
					AniCount_0 = Unit_Transform.localPosition.x;
					AniCount_1 = 1;
				}
				else if(AniCount_1 == 1)
				{
					Unit_Img.PlayAnim(0);
					Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x + (Time.deltaTime*Shot_Pos)),	
					Unit_Transform.localPosition.y,	
					Unit_Transform.localPosition.z);
					// Dashes right at 700 units per second until local x 400, then wraps to -320
					// and keeps dashing from the left edge.
					if(Unit_Transform.localPosition.x >= 400.0f)	
					{
						Unit_Transform.localPosition = new Vector3(-320.0f,	Unit_Transform.localPosition.y,	Unit_Transform.localPosition.z);
						AniCount_1 = 2;
						AniCount_2 = 0;
					}
				}
				else if(AniCount_1 == 2)
				{
					Unit_Img.PlayAnim(1);
					Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x + (Time.deltaTime*Shot_Pos)),	
					Unit_Transform.localPosition.y,	
					Unit_Transform.localPosition.z);
					// Phase 2 ends 80 units short of the start. Phase 3 covers that last stretch
					// at 100 units per second and snaps exactly onto the start.
					if(Unit_Transform.localPosition.x >= AniCount_0-80.0f)	
					{
						AniCount_1 = 3;
						AniCount_2 = 0;
					}
				}
				else if(AniCount_1 == 3)
				{
					Shot_Pos = 100.0f;

					Unit_Img.PlayAnim(1);
					Atk_AniCount[0] += Time.deltaTime; if(Atk_AniCount[0] >= 0.1f)	{Atk_AniCount[0] = 0.0f; AniCount_2 = AniCount_2 ^ 1;}
					Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x + (Time.deltaTime*Shot_Pos)),	
					Unit_Transform.localPosition.y,	
					Unit_Transform.localPosition.z);
					if(Unit_Transform.localPosition.x >= AniCount_0)	
					{
						Unit_Transform.localPosition = new Vector3(AniCount_0,	Unit_Transform.localPosition.y,	Unit_Transform.localPosition.z);
						AniCount_1 = 4;
						AniCount_2 = 0;
					}
				}
				else if(AniCount_1 == 4)
				{
					// Fades slot 0 out over one third of a second, as alpha loses 3 per second,
					// clamped at 0.
					Atk_Shot_Img[0].SetColor(new Color(1.0f, 1.0f, 1.0f, 1.0f - Atk_AniCount[2]));
					Atk_AniCount[2] += Time.deltaTime * 3.0f;	if(Atk_AniCount[2] >= 1.0f)	Atk_AniCount[2] = 1.0f;

					Atk_AniCount[1] += Time.deltaTime;
					// After 0.4 seconds in phase 4, PlayerUnit[0] is moved to the shot's position
					// and its Arale_SP_14_Check is cleared. The map button is then hidden and the
					// shot ends.
					if(Atk_AniCount[1] >= 0.4f)	{MainPlayScript.PlayerUnit[0].transform.localPosition = new Vector3(Unit_Transform.localPosition.x,	Unit_Transform.localPosition.y,	Unit_Transform.localPosition.z); MainPlayScript.PlayerUnit[0].Arale_SP_14_Check = false; MainPlayScript.PlayMapBG_Button.gameObject.SetActive(false);	Shot_Destroy();}
				}


				// Runs in every phase, so enemies are struck as the dash passes them on either
				// lap. There is no ThroughStartX or Hide_Count test; Through_Index alone keeps
				// each enemy to one hit.
				for(Unit_Num=0; Unit_Num<MainPlayScript.EnemyUnit_MaxCount; Unit_Num++)
				{
					if(MainPlayScript.EnemyUnit[Unit_Num] != null && MainPlayScript.EnemyUnit[Unit_Num].NowHP > 0)
					{
						if(Unit_Transform.position.x > MainPlayScript.EnemyUnit[Unit_Num].Distace_Point.position.x && Through_Index[Unit_Num] == -1)
						{
							Through_Index[Unit_Num] = 0;
							MainPlayScript.EnemyUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Unit_Num].Def_Result);
							if(MainPlayScript.EnemyUnit[Unit_Num].BaseUnitCheck == false)	
							{
								MainPlayScript.Effect_Make(30,	new Vector3(MainPlayScript.EnemyUnit[Unit_Num].transform.position.x,	
								MainPlayScript.EnemyUnit[Unit_Num].transform.position.y,	
								MainPlayScript.EnemyUnit[Unit_Num].transform.position.z-3.0f),MainPlayScript.EnemyUnit[Unit_Num].transform);	
							}
						}
					}
				}
				break;

			case 1007:
				Shot_Pos = 500.0f;
				// A Random.Range value is added to y on each frame, so the height drifts as a
				// random walk rather than staying within one unit.
				Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x + (Time.deltaTime*Shot_Pos)),	
				Unit_Transform.localPosition.y+ Random.Range(-1.0f,1.0f),	
				Unit_Transform.localPosition.z);

				for(Unit_Num=0; Unit_Num<MainPlayScript.EnemyUnit_MaxCount; Unit_Num++)
				{
					if(MainPlayScript.EnemyUnit[Unit_Num] != null && MainPlayScript.EnemyUnit[Unit_Num].NowHP > 0)
					{
						if(Unit_Transform.position.x > MainPlayScript.EnemyUnit[Unit_Num].Distace_Point.position.x && Through_Index[Unit_Num] == -1)
						{
							Through_Index[Unit_Num] = 0;
							MainPlayScript.EnemyUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Unit_Num].Def_Result);
							if(MainPlayScript.EnemyUnit[Unit_Num].BaseUnitCheck == false)	
							{
								MainPlayScript.Effect_Make(30,	new Vector3(MainPlayScript.EnemyUnit[Unit_Num].transform.position.x,	
								MainPlayScript.EnemyUnit[Unit_Num].transform.position.y,	
								MainPlayScript.EnemyUnit[Unit_Num].transform.position.z-3.0f),MainPlayScript.EnemyUnit[Unit_Num].transform);	
							}
						}
					}
				}

				// At local x 500 the shot hides PlayMapBG_Button and ends.
				if(Unit_Transform.localPosition.x >= 500.0f)	
				{
					MainPlayScript.PlayMapBG_Button.gameObject.SetActive(false);	
					Shot_Destroy();
				}
				break;

			case 14:
			case 22:
			case 32:
			case 35:
			case 41:
				// Enemy shot: moves left at 150 per second, spinning counter-clockwise. It hits
				// one player unit when its world x reaches that unit's Distace_Point.
				Shot_Pos = 150.0f;
				Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x - (Time.deltaTime*Shot_Pos)),	
				Unit_Transform.localPosition.y,	
				Unit_Transform.localPosition.z);
				Unit_Transform.Rotate(new Vector3(0.0f,0.0f,Time.deltaTime*1000.0f), Space.Self);

				if(MainPlayScript.PlayerUnit[Atk_Index] != null)
				{
					if(Unit_Transform.position.x <= MainPlayScript.PlayerUnit[Atk_Index].Distace_Point.position.x)
					{
						Shot_Operation();
					}
				}
				else
				{
					Shot_Destroy();
				}
				break;

			case 18:
			case 23:
			case 29:
				// Same single-target shot at 200 per second, without spin.
				Shot_Pos = 200.0f;
				Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x - (Time.deltaTime*Shot_Pos)),	
				Unit_Transform.localPosition.y,	
				Unit_Transform.localPosition.z);

				if(MainPlayScript.PlayerUnit[Atk_Index] != null)
				{
					if(Unit_Transform.position.x <= MainPlayScript.PlayerUnit[Atk_Index].Distace_Point.position.x)
					{
						Shot_Operation();
					}
				}
				else
				{
					Shot_Destroy();
				}
				break;		

			case 21:
			case 26:
			case 38:
			case 44:
			case 49:
			case 50:
			case 56:
			case 61:
			case 72:
				Shot_Pos = 150.0f;
				// Falls straight down at 150 per second until local y drops to -5.
				if(Unit_Transform.localPosition.y > (-5.0f))
				{
					Unit_Transform.localPosition = new Vector3(Unit_Transform.localPosition.x,		
					Unit_Transform.localPosition.y - (Time.deltaTime*Shot_Pos),	
					Unit_Transform.localPosition.z);
					// Sound 65 plays once, on the first frame below local y 150; Atk_AniCount[0]
					// is the latch.
					if(Unit_Transform.localPosition.y < 150.0f && Atk_AniCount[0] == 0)	{Atk_AniCount[0] = 1; SoundEFF_Script.Instance.Play(65);}
				}
				else
				{
					MainPlayScript.Effect_Make(1, new Vector3(Unit_Transform.transform.position.x,	(Unit_Transform.transform.position.y-10.0f),	Unit_Transform.transform.position.z),null);
					SoundEFF_Script.Instance.Play(1);

					for(Unit_Num=0; Unit_Num<MainPlayScript.PlayerUnit_MaxCount; Unit_Num++)
					{
						if(MainPlayScript.PlayerUnit[Unit_Num] != null && MainPlayScript.PlayerUnit[Unit_Num].NowHP > 0)
						{
							Shot_X = Unit_Transform.position.x;
							Target_X = MainPlayScript.PlayerUnit[Unit_Num].Distace_Point.position.x;

							// The EnemyData row is UnitIndex - 13, so UnitIndex 21 reads row 8.
							// Column 7 is the blast reach.
							if(Vector2.Distance(new Vector2(Target_X, 0), new Vector2(Shot_X, 0)) <= GameController.Instance.EnemyData[(UnitIndex-13), 7])
							{
								// Player slot 0 takes no damage while its AraleSkillCheck is set.
								// A hit on it also calls Arale_BurningOperation(2).
								if(Unit_Num == 0)
								{
									if(MainPlayScript.PlayerUnit[Unit_Num].AraleSkillCheck == false)
									{
										MainPlayScript.PlayerUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Unit_Num].Def_Result);
										MainPlayScript.Arale_BurningOperation(2);
									}
								}
								else
								{
									MainPlayScript.PlayerUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Unit_Num].Def_Result);
								}

								// Knockback needs four things: hard mode, a surviving target, a
								// roll of 0 to 99 not above column 9, and an owner UnitIndex other
								// than 44, 49, 56, 61 and 72.
								if(MainPlayScript.PlayerUnit[Unit_Num].Die_Check == false && (UnitIndex != 44)&& (UnitIndex != 49)&& (UnitIndex != 56)&& (UnitIndex != 61)&& (UnitIndex != 72) && Random.Range(0,100) <= GameController.Instance.EnemyData[(UnitIndex-13), 9] && HardModeCheck)	MainPlayScript.PlayerUnit[Unit_Num].KnockBack_Setting(0.5f,	100.0f);
							}							
						}						
					}
					Shot_Destroy();
				}
				break;

			case 25://총알은 늦게 나오는게 보기에 더 좋음
			case 46:
				// Cycles frames 0 to 4 every 0.1 seconds while arcing left and turning 150 degrees
				// per second.
				Atk_AniCount[0] += Time.deltaTime; if(Atk_AniCount[0] >= 0.1f)	{Atk_AniCount[0] = 0.0f; if((AniCount_1 +=1) >= 5)	{AniCount_1 = 0;}}
				Atk_Shot_Img[0].PlayAnim(AniCount_1);

				Shot_Pos = 100.0f;
				Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x - (Time.deltaTime*Shot_Pos)),	
				Unit_Transform.localPosition.y + AniCount_0,	
				Unit_Transform.localPosition.z);
				Unit_Transform.Rotate(new Vector3(0.0f,0.0f,Time.deltaTime*150.0f), Space.Self);
				AniCount_0 -= (Time.deltaTime * 10.0f);

				// Bursts when the step reaches -4.5, using the same player damage rules as the
				// falling kinds but without knockback.
				if(AniCount_0 <= -4.5f)
				{
					MainPlayScript.Effect_Make(1, new Vector3(Unit_Transform.transform.position.x,	(Unit_Transform.transform.position.y-10.0f),	Unit_Transform.transform.position.z),null);
					SoundEFF_Script.Instance.Play(1);

					for(Unit_Num=0; Unit_Num<MainPlayScript.PlayerUnit_MaxCount; Unit_Num++)
					{
						if(MainPlayScript.PlayerUnit[Unit_Num] != null && MainPlayScript.PlayerUnit[Unit_Num].NowHP > 0)
						{
							Shot_X = Unit_Transform.position.x;
							Target_X = MainPlayScript.PlayerUnit[Unit_Num].Distace_Point.position.x;

							if(Vector2.Distance(new Vector2(Target_X, 0), new Vector2(Shot_X, 0)) <= GameController.Instance.EnemyData[(UnitIndex-13), 7])
							{
								if(Unit_Num == 0)
								{
									if(MainPlayScript.PlayerUnit[Unit_Num].AraleSkillCheck == false)
									{
										MainPlayScript.PlayerUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Unit_Num].Def_Result);
										MainPlayScript.Arale_BurningOperation(2);
									}
								}
								else
								{
									MainPlayScript.PlayerUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Unit_Num].Def_Result);
								}	
							}
						}

					}
					Shot_Destroy();
				}
				break;

			case 31:
			case 87:
			case 97:
				// Passes leftward through player units at 200 per second. Each unit right of the
				// shot but left of ThroughStartX is hit once.
				Shot_Pos = 200.0f;
				Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x - (Time.deltaTime*Shot_Pos)),	
				Unit_Transform.localPosition.y,	
				Unit_Transform.localPosition.z);

				for(Unit_Num=0; Unit_Num<MainPlayScript.PlayerUnit_MaxCount; Unit_Num++)
				{
					if(MainPlayScript.PlayerUnit[Unit_Num] != null && MainPlayScript.PlayerUnit[Unit_Num].NowHP > 0)
					{
						if(Unit_Transform.position.x < MainPlayScript.PlayerUnit[Unit_Num].Distace_Point.position.x 
						&& ThroughStartX > MainPlayScript.PlayerUnit[Unit_Num].Distace_Point.position.x && Through_Index[Unit_Num] == -1)
						{
							Through_Index[Unit_Num] = 0;
							if(Unit_Num == 0)
							{
								if(MainPlayScript.PlayerUnit[Unit_Num].AraleSkillCheck == false)
								{
									MainPlayScript.PlayerUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Unit_Num].Def_Result);
									MainPlayScript.Arale_BurningOperation(2);
								}
							}
							else
							{
								MainPlayScript.PlayerUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Unit_Num].Def_Result);
							}
							if(MainPlayScript.PlayerUnit[Unit_Num].Die_Check == false)
							{
								// Kinds 31 and 87 stun only in hard mode, with chance and length
								// from the owner's EnemyData row. Kind 97 rolls in every mode,
								// using EnemyBossData row 0.
								if(Move_Kind == 31 || Move_Kind == 87)
								{if(Random.Range(0,100) <= GameController.Instance.EnemyData[(UnitIndex-13), 9] && HardModeCheck)	MainPlayScript.PlayerUnit[Unit_Num].Stun_Setting(GameController.Instance.EnemyData[(UnitIndex-13), 10] * 0.01f);}
								else if(Move_Kind == 97)
								{if(Random.Range(0,100) <= GameController.Instance.EnemyBossData[0, 9])	MainPlayScript.PlayerUnit[Unit_Num].Stun_Setting(GameController.Instance.EnemyBossData[0, 10] * 0.01f);}
							}
						}
					}

				}

				// Ends once it reaches local x -400.
				if(Unit_Transform.localPosition.x <= -400.0f)	Shot_Destroy();
				break;

			case 45:
			case 47:
			case 48:
			case 53:
			case 54:
			case 55:
			case 63:
			case 64:
			case 65:
			case 68:
			case 73:
			case 79:
				// Same drop and blast as the 21 group, without the knockback roll.
				Shot_Pos = 150.0f;
				if(Unit_Transform.localPosition.y > (-5.0f))
				{
					Unit_Transform.localPosition = new Vector3(Unit_Transform.localPosition.x,		
					Unit_Transform.localPosition.y - (Time.deltaTime*Shot_Pos),	
					Unit_Transform.localPosition.z);
					if(Unit_Transform.localPosition.y < 150.0f && Atk_AniCount[0] == 0)	{Atk_AniCount[0] = 1; SoundEFF_Script.Instance.Play(65);}
				}
				else
				{
					MainPlayScript.Effect_Make(1, new Vector3(Unit_Transform.transform.position.x,	(Unit_Transform.transform.position.y-10.0f),	Unit_Transform.transform.position.z),null);
					SoundEFF_Script.Instance.Play(1);

					for(Unit_Num=0; Unit_Num<MainPlayScript.PlayerUnit_MaxCount; Unit_Num++)
					{
						if(MainPlayScript.PlayerUnit[Unit_Num] != null && MainPlayScript.PlayerUnit[Unit_Num].NowHP > 0)
						{
							Shot_X = Unit_Transform.position.x;
							Target_X = MainPlayScript.PlayerUnit[Unit_Num].Distace_Point.position.x;

							if(Vector2.Distance(new Vector2(Target_X, 0), new Vector2(Shot_X, 0)) <= GameController.Instance.EnemyData[(UnitIndex-13), 7])
							{
								if(Unit_Num == 0)
								{
									if(MainPlayScript.PlayerUnit[Unit_Num].AraleSkillCheck == false)
									{
										MainPlayScript.PlayerUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Unit_Num].Def_Result);
										MainPlayScript.Arale_BurningOperation(2);
									}
								}
								else
								{
									MainPlayScript.PlayerUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Unit_Num].Def_Result);
								}
							}
						}

					}
					Shot_Destroy();
				}
				break;

			case 57:
			case 67:
				Shot_Pos = 200.0f;
				Unit_Transform.localPosition = new Vector3((Unit_Transform.localPosition.x - (Time.deltaTime*Shot_Pos)),	
				Unit_Transform.localPosition.y,	
				Unit_Transform.localPosition.z);

				// Flips between frames 0 and 1 every 0.1 seconds. Sound 1 plays as it strikes its
				// single target.
				AniCount_0 += Time.deltaTime; if(AniCount_0 >= 0.1f)	{AniCount_0 = 0.0f; AniCount_1 = AniCount_1 ^ 1;}
				Unit_Img.PlayAnim(AniCount_1);

				if(MainPlayScript.PlayerUnit[Atk_Index] != null)
				{
					if(Unit_Transform.position.x <= MainPlayScript.PlayerUnit[Atk_Index].Distace_Point.position.x)
					{
						SoundEFF_Script.Instance.Play(1);
						Shot_Operation();
					}
				}
				else
				{
					Shot_Destroy();
				}
				break;

			case 66:
			case 77:
			case 83:
				// Does not move: it flickers and plays sound 64 every 0.3 seconds. After 2 seconds
				// it shows its burst 15 units to its left, but the reach of EnemyData column 7 is
				// measured from its own x.
				AniCount_0 += Time.deltaTime; if(AniCount_0 >= 0.1f)	{AniCount_0 = 0.0f; AniCount_1 = AniCount_1 ^ 1;}
				Unit_Img.PlayAnim(AniCount_1);

				Atk_AniCount[1] += Time.deltaTime;
				if(Atk_AniCount[1] >= 0.3f)	{Atk_AniCount[1] = 0.0f; SoundEFF_Script.Instance.Play(64);}
				Atk_AniCount[0] += Time.deltaTime;
				if(Atk_AniCount[0] >= 2.0f)
				{
					
					MainPlayScript.Effect_Make(1, new Vector3(Unit_Transform.transform.position.x-15.0f,	(Unit_Transform.transform.position.y),	Unit_Transform.transform.position.z),null);
					SoundEFF_Script.Instance.Play(1);

					for(Unit_Num=0; Unit_Num<MainPlayScript.PlayerUnit_MaxCount; Unit_Num++)
					{
						if(MainPlayScript.PlayerUnit[Unit_Num] != null && MainPlayScript.PlayerUnit[Unit_Num].NowHP > 0)
						{
							Shot_X = Unit_Transform.position.x;
							Target_X = MainPlayScript.PlayerUnit[Unit_Num].Distace_Point.position.x;

							if(Vector2.Distance(new Vector2(Target_X, 0), new Vector2(Shot_X, 0)) <= GameController.Instance.EnemyData[(UnitIndex-13), 7])
							{
								if(Unit_Num == 0)
								{
									if(MainPlayScript.PlayerUnit[Unit_Num].AraleSkillCheck == false)
									{
										MainPlayScript.PlayerUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Unit_Num].Def_Result);
										MainPlayScript.Arale_BurningOperation(2);
									}
								}
								else
								{
									MainPlayScript.PlayerUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Unit_Num].Def_Result);
								}
							}
						}
					}




					Shot_Destroy();
				}
				break;
		}
	}




	/// <summary>
	/// Destroy is deferred to the end of the current frame, so the caller's remaining code in this
	/// update still runs.
	/// </summary>
	void Shot_Destroy()
	{
		Destroy(gameObject);
	}

	/// <summary>
	/// Damage is applied before removal; the calling case has already checked that the target was
	/// reached.
	/// </summary>
	void Shot_Operation()
	{
		Damage_Operation();
		Shot_Destroy();
	}





	/// <summary>
	/// Single-target hit on Atk_Index. Owners with UnitIndex 12 or below strike EnemyUnit, and
	/// higher indices strike PlayerUnit. A negative Atk_Index, or an empty or dead slot, deals
	/// nothing.
	/// </summary>
	void Damage_Operation()
	{
		if(UnitIndex <= 12)
		{
			if(Atk_Index >= 0 && MainPlayScript.EnemyUnit[Atk_Index] != null && MainPlayScript.EnemyUnit[Atk_Index].NowHP > 0)
			{
				MainPlayScript.EnemyUnit[Atk_Index].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Atk_Index].Def_Result);
				if(MainPlayScript.EnemyUnit[Atk_Index].Die_Check == true)
				{
					// Only a kill by owner 0 calls Arale_BurningOperation(1).
					if(UnitIndex == 0)
					{
						MainPlayScript.Arale_BurningOperation(1);
					}
				}
			}
		}
		else
		{
			if(Atk_Index >= 0 && MainPlayScript.PlayerUnit[Atk_Index] != null && MainPlayScript.PlayerUnit[Atk_Index].NowHP > 0)
			{
				// Same slot 0 rule as the area blasts: skipped while AraleSkillCheck is set,
				// otherwise damaged and followed by Arale_BurningOperation(2).
				if(Atk_Index == 0)
				{
					if(MainPlayScript.PlayerUnit[Atk_Index].AraleSkillCheck == false)	
					{
						MainPlayScript.PlayerUnit[Atk_Index].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Atk_Index].Def_Result);
						MainPlayScript.Arale_BurningOperation(2);
					}
				}
				else
				{
					MainPlayScript.PlayerUnit[Atk_Index].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Atk_Index].Def_Result);
				}
			}
		}
	}



	/// <summary>
	/// Burst for kinds 1000 to 1002. Every living opposing unit whose Distace_Point is within 50
	/// units horizontally of the shot is hit once. Here Atk_Index is a per-kind value, not a slot.
	/// </summary>
	void Damage_Operation_0()
	{
		float	Shot_X=0, Target_X=0;

		if(UnitIndex <= 12)
		{
			for(int Unit_Num=0; Unit_Num<MainPlayScript.EnemyUnit_MaxCount; Unit_Num++)
			{
				if(MainPlayScript.EnemyUnit[Unit_Num] != null && MainPlayScript.EnemyUnit[Unit_Num].NowHP > 0)
				{
					Shot_X = Unit_Transform.position.x;
					Target_X = MainPlayScript.EnemyUnit[Unit_Num].Distace_Point.position.x;

					// Hidden enemies (Hide_Count 1) are skipped; the player-side branch has no
					// such test.
					if(Vector2.Distance(new Vector2(Target_X, 0), new Vector2(Shot_X, 0)) <= 50.0f && MainPlayScript.EnemyUnit[Unit_Num].Hide_Count != 1)
					{
						MainPlayScript.EnemyUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Unit_Num].Def_Result);
						// A kill by owner 0 calls Arale_BurningOperation(1). The extra effects
						// below apply only to survivors that are not base units.
						if(MainPlayScript.EnemyUnit[Unit_Num].Die_Check == true)
						{
							if(UnitIndex == 0)	MainPlayScript.Arale_BurningOperation(1);
						}
						else if(MainPlayScript.EnemyUnit[Unit_Num].BaseUnitCheck == false)
						{
							if(Move_Kind == 1000)	
							{
								if(MainPlayScript.EnemyUnit[Unit_Num].BaseUnitCheck == false)	MainPlayScript.Effect_Make(32,	new Vector3(MainPlayScript.EnemyUnit[Unit_Num].transform.position.x,	
								MainPlayScript.EnemyUnit[Unit_Num].transform.position.y,	
								MainPlayScript.EnemyUnit[Unit_Num].transform.position.z-5.0f),MainPlayScript.EnemyUnit[Unit_Num].transform);	
							}
							else if(Move_Kind == 1001)	
							{
								// Kind 1001 adds an instant-kill roll. Random.Range(0, 100) <=
								// Atk_Index gives Atk_Index + 1 chances in 100, so 9 means 10
								// percent. Bosses are exempt, and a kill deals 9999999 and sets
								// ScreenOut_Check.
								if(MainPlayScript.EnemyUnit[Unit_Num].BaseUnitCheck == false)	MainPlayScript.Effect_Make(32,	new Vector3(MainPlayScript.EnemyUnit[Unit_Num].transform.position.x,	
								MainPlayScript.EnemyUnit[Unit_Num].transform.position.y,	
								MainPlayScript.EnemyUnit[Unit_Num].transform.position.z-5.0f),MainPlayScript.EnemyUnit[Unit_Num].transform);	
								//창순 확률 즉사
								if(Random.Range(0,100) <= Atk_Index && MainPlayScript.EnemyUnit[Unit_Num].BossCheck == false)	
								{MainPlayScript.EnemyUnit[Unit_Num].ATK_Damage_Operation(9999999); MainPlayScript.EnemyUnit[Unit_Num].ScreenOut_Check = true;}
							}
							else if(Move_Kind == 1002)	
							{
								// Kind 1002 stuns every survivor it hits and passes Atk_Index to
								// Stun_Setting unscaled, without the 0.01 factor used elsewhere.
								if(MainPlayScript.EnemyUnit[Unit_Num].BaseUnitCheck == false)	MainPlayScript.Effect_Make(31,	new Vector3(MainPlayScript.EnemyUnit[Unit_Num].transform.position.x,	
								MainPlayScript.EnemyUnit[Unit_Num].transform.position.y,	
								MainPlayScript.EnemyUnit[Unit_Num].transform.position.z-5.0f),MainPlayScript.EnemyUnit[Unit_Num].transform);	
								MainPlayScript.EnemyUnit[Unit_Num].Stun_Setting(Atk_Index);
							}

						}
					}
				}
			}
		}
		else
		{
			// Player-side mirror, with the same slot 0 rule as Damage_Operation.
			for(int Unit_Num=0; Unit_Num<MainPlayScript.PlayerUnit_MaxCount; Unit_Num++)
			{
				if(MainPlayScript.PlayerUnit[Unit_Num] != null && MainPlayScript.PlayerUnit[Unit_Num].NowHP > 0)
				{
					Shot_X = Unit_Transform.position.x;
					Target_X = MainPlayScript.PlayerUnit[Unit_Num].Distace_Point.position.x;

					if(Vector2.Distance(new Vector2(Target_X, 0), new Vector2(Shot_X, 0)) <= 50.0f)
					{
						if(Unit_Num == 0)
						{
							if(MainPlayScript.PlayerUnit[Unit_Num].AraleSkillCheck == false)	
							{
								MainPlayScript.PlayerUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Unit_Num].Def_Result);
								MainPlayScript.Arale_BurningOperation(2);
							}
						}
						else
						{
							MainPlayScript.PlayerUnit[Unit_Num].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Unit_Num].Def_Result);
						}
					}
				}
			}
		}
	}
}//Class
