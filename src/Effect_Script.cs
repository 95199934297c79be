/*
 * Plays one short visual effect per object, chosen by a kind number. Awake finds the play
 * controller and the child sprites named "0_Effect_Img" to "2_Effect_Img". Effect_Init then sets
 * the kind and resets the counters. Each Update advances that kind's animation unless the game is
 * on the main screen or paused. The meaning of AniCount_0, AniCount_1 and each AniCountTime slot
 * differs from branch to branch. Most kinds destroy themselves when a timer or frame count runs
 * out, while kinds 5, 6, 8 and 12 wait for Destroy_Check to be set from outside.
 */
using UnityEngine;

public class Effect_Script : MonoBehaviour {

	//Main_Script에서 접근하기 쉽게하기 위해서 스크립트 파일을 전역으로 추출함.
	private Main_Play_Script MainPlayScript;
	//Prefab_Structure 스프라이트 구조
	public Transform Unit_Transform;
	/// <summary>
	/// Filled by name in Awake; a slot stays null if no child matches, so kinds that use
	/// Effect_Img[1] need that child to exist.
	/// </summary>
	private PackedSprite[] Effect_Img = new PackedSprite[3];
	private int Effect_KInd;
	/// <summary>
	/// Holds either a sprite frame index or a phase number, depending on the kind.
	/// </summary>
	private int AniCount_0;
	private int AniCount_1;
	//이펙트 사이즈 길이 백업용.
	private Rect Effect_Rect;
	/// <summary>
	/// Ends the looping kinds 5, 6 and 8, and makes kind 12 shrink before it is removed; the other
	/// kinds never read it.
	/// </summary>
	public bool Destroy_Check;
	//애니메이션 카운트
	float[] AniCountTime = new float[5];

	void Awake() {
		// The scene must contain an object named "0_Script" when this wakes, or GetComponent is
		// called on null and throws.
		MainPlayScript = GameObject.Find ("0_Script").GetComponent<Main_Play_Script> ();
		Unit_Transform = GetComponent<Transform>();
		// GetComponentsInChildren searches the whole hierarchy, including this object, so the
		// sprites may be nested at any depth.
		Transform[] Child_list = gameObject.GetComponentsInChildren<Transform>();
		foreach(Transform child in Child_list ) {
			for(int i = 0; i < Effect_Img.Length; i++) {
				if(child.name.Equals(i + "_Effect_Img")) {
					Effect_Img[i] = child.GetComponent<PackedSprite>();
				}
			}
		}
	}

	// Update is called once per frame
	void Update () {
		//메인 대기 화면이거나, 게임 플레이 중지상태
		if(GameController.Instance.Main_Operation || MainPlayScript.GamePlayStopCheck) {
			// Returning early also stops every timer, because deltaTime is added only inside
			// Effect_Ani_Operation.
			return;
		}
		Effect_Ani_Operation();
	}

	/// <summary>
	/// Resets every counter and stores Effect_Img[0]'s full UV rectangle, which kind 12 later
	/// crops; it throws if Awake found no "0_Effect_Img" child.
	/// </summary>
	public void Effect_Init(int T_Effect_KInd) {
		Effect_KInd = T_Effect_KInd;
		AniCount_0 = 0;
		AniCount_1 = 0;
		for(int i = 0; i < AniCountTime.Length; i++) {
			AniCountTime[i] = 0F;
		}
		Effect_Rect = Effect_Img[0].GetUVs();
	}
	//이펙트
	void Effect_Ani_Operation() {
		switch(Effect_KInd) {
		//격추 이펙
		case 0:
			Effect_Img[0].PlayAnim(AniCount_0);
			AniCountTime[0] += Time.deltaTime;
			// Advances one frame every 0.1 s, so seven frames end the effect after about 0.7 s.
			if(AniCountTime[0] >= 0.1f) {
				AniCountTime[0] = 0F;
				if(++AniCount_0 >= 7) {
					Effect_Destroy();
				}
			}
			// The fade grows at 1.2 per second and is capped at 1; at 0.7 s the alpha is about 1 -
			// 0.84 = 0.16.
			AniCountTime[1] += Time.deltaTime * 1.2f;
			if(AniCountTime[1] >= 1F) {
				AniCountTime[1] = 1F;
			}
			Effect_Img[0].SetColor(new Color(1F, 1F, 1F, (1F - AniCountTime[1])));
			break;
		//보스 격추 이펙
		case 1:
			Effect_Img[0].PlayAnim(AniCount_0);
			AniCountTime[0] += Time.deltaTime;
			if(AniCountTime[0] >= 0.1f) {
				AniCountTime[0] = 0F;
				// Same as kind 0 but with six frames, so it ends after about 0.6 s.
				if(++AniCount_0 >= 6) {
					Effect_Destroy();
				}
			}
			AniCountTime[1] += Time.deltaTime * 1.2f;
			if(AniCountTime[1] >= 1F) {
				AniCountTime[1] = 1F;
			}
			Effect_Img[0].SetColor(new Color(1F, 1F, 1F, (1F - AniCountTime[1])));
			break;
		//몬스터 격추시 효과
		case 2:
		case 20:
		case 21:
		case 22:
			// Phase 0 runs only on the first frame and picks a random spin; phase 1 grows the
			// scale to 1.2, then phase 2 shrinks it toward 0.5.
			if(AniCount_0 == 0) {
				AniCount_0 = 1;
				Effect_Img[0].transform.localRotation = Quaternion.Euler(new Vector3(0F, 0F, Random.Range(0F, 360F)));
			}
			Effect_Img[0].transform.localScale = new Vector3(1F + AniCountTime[2], 1F + AniCountTime[2], 1F);
			if(AniCount_0 == 1) {
				AniCountTime[2] += Time.deltaTime * 1.2f;
				// Growing 0.2 at 1.2 per second takes about 0.17 s, and shrinking to -0.5 takes
				// about 0.58 s more.
				if(AniCountTime[2] >= 0.2) {
					AniCountTime[2] = 0.2f;
					AniCount_0 = 2;
				}
			}
			else if(AniCount_0 == 2) {
				AniCountTime[2] -= Time.deltaTime * 1.2f;
				if(AniCountTime[2] <= -0.5) {
					AniCountTime[2] = -0.5f;
				}
			}
			Effect_Img[0].SetColor(new Color(1F, 1F, 1F, (1F - AniCountTime[1])));
			// The fade lasts 1 / 1.2 ≈ 0.83 s, so the shrink has reached 0.5 before the effect is
			// removed.
			AniCountTime[1] += Time.deltaTime * 1.2f;
			if(AniCountTime[1] >= 1F) {
				// Unity's Destroy takes effect at the end of the frame, so the rest of this branch
				// still runs on this frame.
				Effect_Destroy();
			}
			// For kinds 20 to 22, a second sprite grows to 1.2 and jumps between +1.5 and -1.5 in
			// y every 0.1 s. This makes it shake around its start point.
			if(Effect_KInd == 20 || Effect_KInd == 21 || Effect_KInd == 22) {
				Effect_Img[1].transform.localScale = new Vector3(1F + AniCountTime[3], 1F + AniCountTime[3], 1F);
				AniCountTime[3] += Time.deltaTime * 1.2f;
				if(AniCountTime[3] >= 0.2) {
					AniCountTime[3] = 0.2f;
				}
				AniCountTime[4] += Time.deltaTime;
				if(AniCountTime[4] >= 0.1f) {
					AniCountTime[4] = 0F;
					if(AniCount_1 == 0) {
						AniCount_1 = 1;
						Effect_Img[1].transform.localPosition = new Vector3(Effect_Img[1].transform.localPosition.x, Effect_Img[1].transform.localPosition.y + 1.5f, Effect_Img[1].transform.localPosition.z);
					}
					else if(AniCount_1 == 1) {
						AniCount_1 = 0;
						Effect_Img[1].transform.localPosition = new Vector3(Effect_Img[1].transform.localPosition.x, Effect_Img[1].transform.localPosition.y - 1.5f, Effect_Img[1].transform.localPosition.z);
					}
				}
			}
			break;
		//보스 격추시 효과
		case 3:
		case 30:
		case 31:
		case 32:
			if(AniCount_0 == 0) {
				AniCount_0 = 1;
				Effect_Img[0].transform.localRotation = Quaternion.Euler(new Vector3(0F, 0F, Random.Range(0F, 360F)));
			}
			Effect_Img[0].transform.localScale = new Vector3(1F + AniCountTime[2], 1F + AniCountTime[2], 1F);
			if(AniCount_0 == 1) {
				// Kinds 3 and 30 to 32 grow, shrink and fade at 1.0 per second instead of 1.2, so
				// they last a full second.
				AniCountTime[2] += Time.deltaTime;
				if(AniCountTime[2] >= 0.2) {
					AniCountTime[2] = 0.2f;
					AniCount_0 = 2;
				}
			}
			else if(AniCount_0 == 2) {
				AniCountTime[2] -= Time.deltaTime;
				if(AniCountTime[2] <= -0.5) {
					AniCountTime[2] = -0.5f;
				}
			}
			Effect_Img[0].SetColor(new Color(1F, 1F, 1F, (1F - AniCountTime[1])));
			AniCountTime[1] += Time.deltaTime * 1.0f;
			if(AniCountTime[1] >= 1F) {
				Effect_Destroy();
			}
			if(Effect_KInd == 30 || Effect_KInd == 31 || Effect_KInd == 32) {
				Effect_Img[1].transform.localScale = new Vector3(1F + AniCountTime[3], 1F + AniCountTime[3], 1F);
				AniCountTime[3] += Time.deltaTime * 1.2f;
				if(AniCountTime[3] >= 0.2) {
					AniCountTime[3] = 0.2f;
				}
				AniCountTime[4] += Time.deltaTime;
				if(AniCountTime[4] >= 0.1f) {
					AniCountTime[4] = 0F;
					if(AniCount_1 == 0) {
						AniCount_1 = 1;
						Effect_Img[1].transform.localPosition = new Vector3(Effect_Img[1].transform.localPosition.x, Effect_Img[1].transform.localPosition.y + 1.5f, Effect_Img[1].transform.localPosition.z);
					}
					else if(AniCount_1 == 1) {
						AniCount_1 = 0;
						Effect_Img[1].transform.localPosition = new Vector3(Effect_Img[1].transform.localPosition.x, Effect_Img[1].transform.localPosition.y - 1.5f, Effect_Img[1].transform.localPosition.z);
					}
				}
			}
			break;
		//몬스터 드랍 100골드
		case 4:
			// AniCountTime[0] only marks the first run. AniCountTime[1] is the upward step per
			// frame, starting at 1. Each frame it drops by AniCountTime[2], which itself keeps
			// growing. At a steady 60 fps the step reaches zero after about 35 frames.
			if(AniCountTime[0] == 0) {
				AniCountTime[0] = 1;
				AniCountTime[1] = 1;
			}
			AniCountTime[1] -= AniCountTime[2];
			AniCountTime[2] += Time.deltaTime * 0.1f;
			Effect_Img[0].transform.localPosition = new Vector3(Effect_Img[0].transform.localPosition.x, Effect_Img[0].transform.localPosition.y + AniCountTime[1], Effect_Img[0].transform.localPosition.z);
			//100골드 이펙트가 목표점에 다다를시 서서히 삭제함.
			if(AniCountTime[1] <= 0) {
				// Once the step turns negative, the sprite drifts back down while it fades over
				// 0.25 s.
				Effect_Img[0].SetColor(new Color(1F, 1F, 1F, (1F - AniCountTime[3])));
				AniCountTime[3] += Time.deltaTime * 4f;
				if(AniCountTime[3] >= 1F) {
					Effect_Destroy();
				}
			}
			break;
		//레이져 오른쪽
		case 5:
			// Loops three frames at 0.1 s each until Destroy_Check is set.
			Effect_Img[0].PlayAnim(AniCount_0);
			AniCountTime[0] += Time.deltaTime;
			if(AniCountTime[0] >= 0.1f) {
				AniCountTime[0] = 0F;
				if(++AniCount_0 >= 3) {
					AniCount_0 = 0;
				}
			}
			if(Destroy_Check) {
				Effect_Destroy();
			}
			break;
		//레이져 왼쪽
		case 6:
			Effect_Img[0].PlayAnim(AniCount_0);
			AniCountTime[0] += Time.deltaTime;
			if(AniCountTime[0] >= 0.1f) {
				AniCountTime[0] = 0F;
				if(++AniCount_0 >= 3) {
					AniCount_0 = 0;
				}
			}
			// Rises 20 units per second and snaps back to y = 0 every second, so it repeats the
			// same one-second sweep.
			Effect_Img[0].transform.localPosition = new Vector3(Effect_Img[0].transform.localPosition.x, Effect_Img[0].transform.localPosition.y + Time.deltaTime * 20, Effect_Img[0].transform.localPosition.z);
			AniCountTime[1] += Time.deltaTime;
			if(AniCountTime[1] >= 1f) {
				AniCountTime[1] = 0F;
				Effect_Img[0].transform.localPosition = new Vector3(Effect_Img[0].transform.localPosition.x, 0F, Effect_Img[0].transform.localPosition.z);
			}
			if(Destroy_Check) {
				Effect_Destroy();
			}
			break;
		//몬스터 한줄 지났을 경우의 경고
		case 7:
		case 9:
			Effect_Img[0].PlayAnim(AniCount_0);
			AniCountTime[0] += Time.deltaTime;
			if(AniCountTime[0] >= 0.1f) {
				AniCountTime[0] = 0F;
				// XOR flips the frame between 0 and 1 every 0.1 s.
				AniCount_0 ^= 1;
			}
			//X표시 올라가는 연출
			if(AniCount_1 == 0) {
				// Phase 0 raises the second sprite 60 units per second for 0.6 s, which is 36
				// units. Phase 1 then fades both sprites over 0.5 s.
				Effect_Img[1].transform.localPosition = new Vector3(Effect_Img[1].transform.localPosition.x, Effect_Img[1].transform.localPosition.y + Time.deltaTime * 60f, Effect_Img[1].transform.localPosition.z);
				AniCountTime[1] += Time.deltaTime;
				if(AniCountTime[1] >= 0.6f) {
					AniCountTime[1] = 0F;
					AniCount_1 = 1;
				}
			}
			//느낌표 삭제
			else if(AniCount_1 == 1) {
				Effect_Img[0].SetColor(new Color(1F, 1F, 1F, (1F - AniCountTime[1])));
				Effect_Img[1].SetColor(new Color(1F, 1F, 1F, (1F - AniCountTime[1])));
				AniCountTime[1] += Time.deltaTime * 2f;
				if(AniCountTime[1] >= 1F) {
					Effect_Destroy();
					// The 9 warning this spawns uses this same branch, but only kind 7 passes this
					// test, so the chain stops after one repeat. It happens only in PlayGame, so
					// no warning appears during other states, nor once the hero has been removed.
					if(GameController.Instance.Main_State == GameController.State.PlayGame && Effect_KInd == 7 && MainPlayScript.PlayerUnit[0] != null) {
						MainPlayScript.Effect_Make(9, new Vector3(MainPlayScript.PlayerUnit[0].transform.position.x, MainPlayScript.PlayerUnit[0].transform.position.y, MainPlayScript.PlayerUnit[0].transform.position.z - 1F), MainPlayScript.PlayerUnit[0].transform);
					}
				}
			}
			break;
		//몬스터 한줄 돌입시의 경고
		case 8:
			Effect_Img[0].PlayAnim(AniCount_0);
			AniCountTime[0] += Time.deltaTime;
			if(AniCountTime[0] >= 0.1f) {
				AniCountTime[0] = 0F;
				// Loops six frames until Destroy_Check is set.
				if(++AniCount_0 >= 6) {
					AniCount_0 = 0;
				}
			}
			if(Destroy_Check) {
				Effect_Destroy();
			}
			break;
		//몬스터 클릭시 데미지 표시
		case 10:
			// Rises 75 units per second and fades over 1 / 1.5 ≈ 0.67 s, so it travels about 50
			// units.
			Effect_Img[0].transform.localPosition = new Vector3(Effect_Img[0].transform.localPosition.x, Effect_Img[0].transform.localPosition.y + Time.deltaTime * 75f, Effect_Img[0].transform.localPosition.z);
			AniCountTime[0] += Time.deltaTime * 1.5f;
			Effect_Img[0].SetColor(new Color(1F, 1F, 1F, (1F - AniCountTime[0])));
			if(AniCountTime[0] >= 1F) {
				Effect_Destroy();
			}
			break;
		//몬스터 드랍 300점
		case 11:
			if(AniCountTime[0] == 0) {
				AniCountTime[0] = 1;
				AniCountTime[1] = 1;
			}
			// Same deceleration, reversal and fade as kind 4.
			AniCountTime[1] -= AniCountTime[2];
			AniCountTime[2] += Time.deltaTime * 0.1f;
			Effect_Img[0].transform.localPosition = new Vector3(Effect_Img[0].transform.localPosition.x, Effect_Img[0].transform.localPosition.y + AniCountTime[1], Effect_Img[0].transform.localPosition.z);
			//이펙트가 목표점에 다다를시 서서히 삭제함.
			if(AniCountTime[1] <= 0) {
				Effect_Img[0].SetColor(new Color(1F, 1F, 1F, (1F - AniCountTime[3])));
				AniCountTime[3] += Time.deltaTime * 4f;
				if(AniCountTime[3] >= 1F) {
					Effect_Destroy();
				}
			}
			break;
		//플레이어 체력 표시
		case 12:
			Effect_Img[0].renderer.enabled = true;
			if(!Destroy_Check) {
				if(AniCountTime[0] < 1F) {
					AniCountTime[0] += Time.deltaTime * 1.5f;
					if(AniCountTime[0] >= 1F) {
						AniCountTime[0] = 1F;
					}
					// The height grows from 0 to 64 over about 0.67 s. The UVs keep only the upper
					// part of the stored rectangle, at the same fraction as the height. At t = 0.5
					// the sprite is 32 tall and shows the region's upper half, so the bar is
					// revealed rather than stretched.
					Effect_Img[0].SetSize(11F, 64F * AniCountTime[0]);
					float Output_Rect = Effect_Rect.height * (AniCountTime[0]);
					Effect_Img[0].SetUVs(new Rect(Effect_Rect.x, Effect_Rect.y + (Effect_Rect.height - Output_Rect), Effect_Rect.width, Output_Rect));
				}
			}
			else {
				// Runs the same crop in reverse, then destroys the bar on the first frame after it
				// reaches zero.
				if(AniCountTime[0] > 0F) {
					AniCountTime[0] -= Time.deltaTime * 1.5f;
					if(AniCountTime[0] <= 0F) {
						AniCountTime[0] = 0F;
					}
					Effect_Img[0].SetSize(11F, 64F * AniCountTime[0]);
					float Output_Rect = Effect_Rect.height * (AniCountTime[0]);
					Effect_Img[0].SetUVs(new Rect(Effect_Rect.x, Effect_Rect.y + (Effect_Rect.height - Output_Rect), Effect_Rect.width, Output_Rect));
				}
				else {
					Effect_Destroy();
				}
			}
			break;
		//플레이어 체력이 나갈시 나가는 연출
		case 13:
			// Rises 60 units per second with the timer running at double speed, so it climbs 18
			// units in 0.3 s. It then fades out over 0.5 s.
			if(AniCount_1 == 0) {
				Effect_Img[0].transform.localPosition = new Vector3(Effect_Img[0].transform.localPosition.x, Effect_Img[0].transform.localPosition.y + Time.deltaTime * 60f, Effect_Img[0].transform.localPosition.z);
				AniCountTime[1] += Time.deltaTime * 2f;
				if(AniCountTime[1] >= 0.6f) {
					AniCountTime[1] = 0F;
					AniCount_1 = 1;
				}
			}
			else if(AniCount_1 == 1) {
				Effect_Img[0].SetColor(new Color(1F, 1F, 1F, (1F - AniCountTime[1])));
				AniCountTime[1] += Time.deltaTime * 2f;
				if(AniCountTime[1] >= 1F) {
					Effect_Destroy();
				}
			}
			break;
		}
	}
	/// <summary>
	/// Public so outside code can remove an effect directly; the removal happens at the end of the
	/// frame.
	/// </summary>
	public void Effect_Destroy() {
		Destroy (gameObject);
	}
}
