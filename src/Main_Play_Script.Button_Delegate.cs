/*
 * Routes UI button presses and the Escape key into the play-screen state machine held in
 * MainPlay_State, and moves PlayerUnit[Arale] left or right each frame with the camera following.
 * MainPlay_Button_Delegate runs only in GameController's PlayGame state, then dispatches on
 * MainPlay_State and matches the pressed object by its GameObject name. Presses that leave the
 * stage set MainPlay_State to State_Changing with a StateChangeKind of 1, 2 or 3 and a zeroed
 * StateChangeCount. GameController.Instance.Main_Operation is set true on pausing or boosting and
 * false on resuming or changing state. EnemyDistanceOrder and PlayerDistanceOrder rebuild the
 * index tables EDO and PDO sorted by x, and Arale_Move_Operation turns the control option and
 * button states into a direction for the left and right move helpers, which clamp both the unit
 * and the camera.
 */
using UnityEngine;

public partial class Main_Play_Script : MonoBehaviour {

	public void MainPlay_Button_Delegate(IUIObject obj)
	{
		// Every branch below can assume the play screen is active, because presses in any other
		// GameController state are dropped here.
		if(GameController.Instance.Main_State != GameController.State.PlayGame)
		{
			return;
		}
	
		switch(MainPlay_State)
		{
			case State.Ready:
				if(obj.gameObject.name.Equals("100_Next_BG_Button"))	// 다음버튼
				{
					// Walks panels 11 to 15 in order. The first one still open is dismissed and
					// the next index is opened, then the loop breaks, so each press advances one
					// step. Panel 16 is closed only when Sum reaches 5, which means none of 11 to
					// 15 was open. Example: if panel 13 is open (Sum 2), it is dismissed and
					// Tutorial_Panel_Open(14) is called.
					for(int Sum=0; Sum<6; Sum++)
					{
						if(Sum == 5)
						{
							if(MainMenuScript.Tutorial_Panel[16] != null)
							{
								MainMenuScript.Tutorial_Panel[16].Dismiss();
								// Nulling the slot after Dismiss is how the chain records
								// progress; the null checks on the next press skip it.
								MainMenuScript.Tutorial_Panel[16] = null;
								// Sound 5 plays when a chain ends with no further panel opened,
								// and sound 4 plays when the next panel opens.
								SoundEFF_Script.Instance.Play(5);
							}
						}
						else
						{
							if(MainMenuScript.Tutorial_Panel[11+Sum] != null)
							{
								MainMenuScript.Tutorial_Panel[11+Sum].Dismiss();
								MainMenuScript.Tutorial_Panel[11+Sum] = null;
								MainMenuScript.Tutorial_Panel_Open(12+Sum);
								
								SoundEFF_Script.Instance.Play(4);
								break;
							}
						}
					}
					
					// 보스 출연
					if(MainMenuScript.Tutorial_Panel[17]!= null)
					{
						// Independently of the loop, the same press also advances the pair 17→18
						// and the chain 19→20→21. Each uses if/else-if, so at most one panel per
						// group changes. Panel 21 is only closed here, never opened.
						MainMenuScript.Tutorial_Panel[17].Dismiss();
						MainMenuScript.Tutorial_Panel[17] = null;
						MainMenuScript.Tutorial_Panel_Open(18);
						
						SoundEFF_Script.Instance.Play(4);
					}
					else if(MainMenuScript.Tutorial_Panel[18]!= null)
					{
						MainMenuScript.Tutorial_Panel[18].Dismiss();
						MainMenuScript.Tutorial_Panel[18] = null;
						
						SoundEFF_Script.Instance.Play(5);
					}
					
					// 보스 잡기
					if(MainMenuScript.Tutorial_Panel[19]!= null)
					{
						MainMenuScript.Tutorial_Panel[19].Dismiss();
						MainMenuScript.Tutorial_Panel[19] = null;
						MainMenuScript.Tutorial_Panel_Open(20);
						
						SoundEFF_Script.Instance.Play(4);
					}
					else if(MainMenuScript.Tutorial_Panel[20] != null)
					{
						MainMenuScript.Tutorial_Panel[20].Dismiss();
						MainMenuScript.Tutorial_Panel[20] = null;
						
						SoundEFF_Script.Instance.Play(5);
					}
					else if(MainMenuScript.Tutorial_Panel[21] != null)
					{
						MainMenuScript.Tutorial_Panel[21].Dismiss();
						MainMenuScript.Tutorial_Panel[21] = null;
					
						SoundEFF_Script.Instance.Play(5);
					}
				}
				break;
				
			case State.GamePlay:
				// 일시정지 버튼
				if(obj.gameObject.name.Equals("60_PUP_Pause_Button"))
				{
					// While GamePlayStopCheck is set, the pause button does nothing and the state
					// stays GamePlay.
					if(GamePlayStopCheck)
					{
						return;
					}

					// This sets the same flags as the Escape path in Cancel_Key_Check, so both
					// routes leave identical pause state; the resume button sets Main_Operation
					// back to false.
					GameController.Instance.Main_Operation = true;
					MainPlay_State = State.Pause;		// Pause 상태로 전환
					// 일시정지
					Pause_Panel_Open();
					SoundEFF_Script.Instance.Play(5);
				}
				// 아랄 스톱 버튼
				else if(obj.gameObject.name.Equals("12_PUP_Arale_Stop_Button") && PlayerUnit[Arale] != null)
				{
					// 능력치가 있고 쿨이 없으면
					if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[26] > 0 && Stop_Effect_CoolTime == 0.0f)
					{
						// 비활성화 상태면
						if(Stop_Effect_Time == 0.0f)
						{
							// The stop effect is a toggle, and Stop_Effect_Time of 0 marks it as
							// off. Duration is ability grade 26 times AbilityData[26,3]; for
							// example, grade 2 with a value of 1.5 gives 3.0. Both turning it on
							// and turning it off require Stop_Effect_CoolTime to be exactly 0.
							Stop_Effect_Time = (float)GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[26] * GameController.Instance.AbilityData[26,3];
							Stop_Effect_Check = true;
							// The index returned by Effect_Make is kept so the second press can
							// flag this same effect for destruction. It spawns 10 right and 5 up
							// from the unit, at z 99.
							Stop_Effect_OJ_Index = Effect_Make(12, new Vector3(PlayerUnit[Arale].transform.position.x+10.0f,PlayerUnit[Arale].transform.position.y+5.0f,99.0f), null);

							// Stop 사운드 체크
							SoundEFF_Script.Instance.Play(45);
							
							PUP_Arale_Stop_Img.PlayAnim(1);
						}
						// 활성화 상태면
						else
						{
							// Switching off early clears the timer and starts the full
							// Stop_Effect_CoolTimeMAX cooldown. The outer check then blocks the
							// button until the cooldown is back to 0.
							Stop_Effect_Check = false;
							Stop_Effect_Time = 0.0f;
							Stop_Effect_CoolTime = Stop_Effect_CoolTimeMAX;
							Effect_OJ[Stop_Effect_OJ_Index].Destroy_Check = true;

							PUP_Arale_Stop_Img.PlayAnim(2);

							// Stop 사운드 체크
							SoundEFF_Script.Instance.Play(44);
						}
					}
				}
				// 아랄 부스트 버튼
				else if(obj.gameObject.name.Equals("13_PUP_Arale_Burning_Button") && PlayerUnit[Arale] != null)
				{
					// Boost fires only in the Stand, RightMove, Attack or LeftMove animation and
					// with zero knockback and stun. The same gate recurs for skills and pick-ups
					// below.
					if(PlayerUnit[Arale].AniKind == Unit_Script.AniState.Stand || PlayerUnit[Arale].AniKind == Unit_Script.AniState.RightMove
						|| PlayerUnit[Arale].AniKind == Unit_Script.AniState.Attack || PlayerUnit[Arale].AniKind == Unit_Script.AniState.LeftMove)
					{
						if(PlayerUnit[Arale].KnockBackTime == 0.0f && PlayerUnit[Arale].StunTime == 0.0f)
						{
							// 치트 모드
							if(GameController.Instance.Cheat_Check_2)
							{
								// The cheat path fires shot 14 at grade 1 without reading or
								// spending BurningGauge.
								PlayMapBG_Button.gameObject.SetActive(true);
								
								GameController.Instance.Main_Operation = true;
								BurningStartTime = 0.5f;
								// 부스트 사운드 체크
								SoundEFF_Script.Instance.Play(61);
								
								PlayerUnit[Arale].AraleSkillShot(14,1);
							}
							else
							{
								// The gauge tier picks the shot id: exactly 300 gives 14, 200 and
								// up gives 12, and 100 and up gives 13. Below 100 nothing fires
								// and Shot_Check stays false. The grade passed is ability grade 21
								// times AbilityData[21,3]. Example: a gauge of 250 fires shot 12.
								bool Shot_Check = false;
								
								// 부스트 300이상이면 					
								if(BurningGauge == 300)
								{
									PlayerUnit[Arale].AraleSkillShot(14,GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[21] * GameController.Instance.AbilityData[21,3]);
									Shot_Check = true;
								}
								// 부스트 200이상이면 					
								else if(BurningGauge >= 200)
								{
									PlayerUnit[Arale].AraleSkillShot(12,GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[21] * GameController.Instance.AbilityData[21,3]);
									Shot_Check = true;
								}
								// 부스트 100이상이면 					
								else if(BurningGauge >= 100)
								{
									PlayerUnit[Arale].AraleSkillShot(13,GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[21] * GameController.Instance.AbilityData[21,3]);
									Shot_Check = true;
								}
								
								if(Shot_Check == true)
								{
									// 부스트 초기화
									BurningGauge = 0;
									// Spending the boost resets the gauge to 0 and rewinds its
									// visuals: star animation frame 0, star effect and number
									// hidden, and the three burning images rotated to 90 degrees.
									PUP_Arale_Bur_Star_Img.PlayAnim(0);
									// 부스트 별 갯수 끄기
									PUP_Arale_Bur_Star_Eff_Img.renderer.enabled = false;
									PUP_Arale_Bur_Star_Num_Img.renderer.enabled = false;
									
									PUP_Arale_Burning_Img[0].transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f , 90.0f));
									PUP_Arale_Burning_Img[1].transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f , 90.0f));
									PUP_Arale_Burning_Img[2].transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f , 90.0f));
									
									// These three steps match the cheat path. Arale_Move_Check is
									// also cleared, as the skill paths below do.
									PlayMapBG_Button.gameObject.SetActive(true);
									
									GameController.Instance.Main_Operation = true;
									BurningStartTime = 0.5f;
									// 아랄 이동체크
									Arale_Move_Check = false;
									
									// 부스트 사운드 체크
									SoundEFF_Script.Instance.Play(61);
								}
							}
						}
					}
				}
				// 유닛 버튼
				for(int Unit_Count =0; Unit_Count<PUP_Unit_Button.Length; Unit_Count++)
				{
					// for문에 체크융하
					if((obj.gameObject.name.Equals(string.Concat(Unit_Count + 20,"_PUP_Unit_Button"))) && PlayerUnit[Arale] != null)
					{
						// 치트 모드
						if(GameController.Instance.Cheat_Check_3)
						{
							// Unit buttons are matched by the name "<index+20>_PUP_Unit_Button";
							// for example, index 0 is "20_PUP_Unit_Button". The unit id passed is
							// index+1. This cheat path skips the lock, battery, cooldown and
							// 150-unit checks.
							Player_Unit_Make(Unit_Count+1);	// 냥 유닛 생성 (유닛버튼이라 1추가)
							
							PUP_UnitCoolTime_Img[Unit_Count].renderer.enabled = true;
							
							// Cooldown is UnitData[i,1] × 0.01, cut by ability 11 as a percent.
							// Example: 500 gives 5.0; grade 2 × 10 gives 20%, so the cooldown is
							// 5.0 − 1.0 = 4.0.
							Unit_CoolTime[Unit_Count] = GameController.Instance.UnitData[Unit_Count,1] * 0.01f;
							float Ability = (float)GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[11] * GameController.Instance.AbilityData[11,3] * 0.01f;
							Unit_CoolTime[Unit_Count] -= Unit_CoolTime[Unit_Count] * Ability;
							
							Player_UnitCount ++;
							// 아이콘 번째 표시
							if(PMI_CopyGunAniTime == 0.0f)
							{
								// The 0.2 animation timer starts only when idle, so quick repeated
								// presses do not restart an animation that is already running.
								PMI_CopyGunAniTime = 0.2f;
							}
							// 유닛 생산 사운드
							SoundEFF_Script.Instance.Play(34);
						}
						// 유닛 갯수 체크, 유닛 락 체크
						else if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[Unit_Count] == 100 && CopyGun_Now_Battery >= GameController.Instance.UnitData[Unit_Count,0]
							&& Unit_CoolTime[Unit_Count] == 0 && Player_UnitCount < 150)
						{
							// This normal path needs Unit_Lock to equal 100, battery of at least
							// UnitData[i,0], a cooldown of exactly 0, and fewer than 150 units;
							// the cost is then deducted.
							CopyGun_Now_Battery -= GameController.Instance.UnitData[Unit_Count,0];
							// 음수 되지않게 체크
							if(CopyGun_Now_Battery <= 0)
							{
								CopyGun_Now_Battery = 0;
							}
							
							Player_Unit_Make(Unit_Count+1);	// 냥 유닛 생성 (유닛버튼이라 1추가)
							
							PUP_UnitCoolTime_Img[Unit_Count].renderer.enabled = true;
							
							Unit_CoolTime[Unit_Count] = GameController.Instance.UnitData[Unit_Count,1] * 0.01f;
							float Ability = (float)GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[11] * GameController.Instance.AbilityData[11,3] * 0.01f;
							Unit_CoolTime[Unit_Count] -= Unit_CoolTime[Unit_Count] * Ability;
							
							Player_UnitCount ++;
							// 아이콘 번째 표시
							if(PMI_CopyGunAniTime == 0.0f)
							{
								PMI_CopyGunAniTime = 0.2f;
							}
							// 유닛 생산 사운드
							SoundEFF_Script.Instance.Play(34);
						}
						// The search stops at the first name match whether or not a unit was
						// produced.
						break;
					}
				}
				// 유닛 스킬 버튼
				for(int Skill_Count =0; Skill_Count< PUP_Skill_Button.Length; Skill_Count++)
				{
					// for문에체크함
					if((obj.gameObject.name.Equals(string.Concat(Skill_Count + 40,"_PUP_Skill_Button"))) && PlayerUnit[Arale] != null )
					{
						if(PlayerUnit[Arale].AniKind == Unit_Script.AniState.Stand || PlayerUnit[Arale].AniKind == Unit_Script.AniState.RightMove
							|| PlayerUnit[Arale].AniKind == Unit_Script.AniState.Attack || PlayerUnit[Arale].AniKind == Unit_Script.AniState.LeftMove)
						{
							// 치트 모드
							if(GameController.Instance.Cheat_Check_4)
							{
								
								// Skill buttons are matched by "<index+40>_PUP_Skill_Button".
								// Arale_Skill_Slot holds skill id + 1, with 0 meaning empty, hence
								// the >= 1 check and the -1 when indexing SkillData or calling
								// AraleSkillShot. The cheat path skips the gauge cost.
								if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[Skill_Count] >= 1
									&& PlayerUnit[Arale].KnockBackTime == 0.0f && PlayerUnit[Arale].StunTime == 0.0f)
								{
									PlayerUnit[Arale].AraleSkillShot(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[Skill_Count]-1
										,GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Slot[Skill_Count]);
										
									// 아랄 이동체크
									Arale_Move_Check = false;
								}
							}
							else if(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[Skill_Count] >= 1 &&
								Robovitan_Now_Gauge >= GameController.Instance.SkillData[GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[Skill_Count]-1,2]
									&& PlayerUnit[Arale].KnockBackTime == 0.0f && PlayerUnit[Arale].StunTime == 0.0f)
							{
								// 로비탄선언
								float	Robovitan = GameController.Instance.SkillData[GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[Skill_Count]-1,2];
								// 어빌리티 체크
								float	Ability = (float)GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[8] * GameController.Instance.AbilityData[8,3] * 0.01f;
								// The gauge check above uses the full SkillData[id,2] cost, but
								// the amount deducted is cut by ability 8 as a percent. Example:
								// cost 60 and 3 × 5 = 15% means 60 − 9 = 51 is deducted.
								Robovitan -= Robovitan * Ability;
								Robovitan_Now_Gauge -= Robovitan;

								// 음수되지 않게 체크
								if(Robovitan_Now_Gauge <= 0)
								{
									Robovitan_Now_Gauge = 0;
								}
								
								PlayerUnit[Arale].AraleSkillShot(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[Skill_Count]-1
									,GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Slot[Skill_Count]);
									
								// 아랄 이동체크
								Arale_Move_Check = false;
							}
						}
					}
				}
				// 픽업 버튼 체크
				for(int Pick_Count =0; Pick_Count< PRU_Select_Button.Length; Pick_Count++)
				{
					// 픽업버튼 누르면
					if((obj.gameObject.name.Equals(string.Concat(Pick_Count + 2,"_PRU_Select_Button"))) && PlayerUnit[Arale] != null)
					{
						// 선택 체크
						if(PRU_IconUnit_Check[Pick_Count])
						{
							// Pick-up buttons are matched by "<index+2>_PRU_Select_Button". When
							// PRU_IconUnit_Check is set, the slot holds a unit with id
							// PRU_IconUnit_Index+1, made with no state, battery or cap check.
							// Otherwise the slot holds a skill, fired at skill-bag grade plus
							// ability 24 grade, with a minimum of 1.
							Player_Unit_Make(1 + PRU_IconUnit_Index[Pick_Count]);	// 냥 유닛 생성 (유닛버튼이라 1추가)
							Player_UnitCount ++;
							// 픽업 버튼 숨기기
							PRU_Select_Button[Pick_Count].transform.localPosition = new Vector3(110, PRU_Select_Button[Pick_Count].transform.localPosition.y, PRU_Select_Button[Pick_Count].transform.localPosition.z);
							PRU_Select_Button[Pick_Count].gameObject.SetActive(false);
							PRU_UnitIcon_Img[Pick_Count].renderer.enabled = false;
							Skill_Img[Pick_Count].renderer.enabled = false;
							
							// 픽업유닛 생산 사운드
							SoundEFF_Script.Instance.Play(4);
						}
						else if(PlayerUnit[Arale].AniKind == Unit_Script.AniState.Stand || PlayerUnit[Arale].AniKind == Unit_Script.AniState.RightMove
							|| PlayerUnit[Arale].AniKind == Unit_Script.AniState.Attack || PlayerUnit[Arale].AniKind == Unit_Script.AniState.LeftMove)
						{
							if(PlayerUnit[Arale].KnockBackTime == 0.0f && PlayerUnit[Arale].StunTime == 0.0f)
							{
								// 능력치 적용
								PlayerUnit[Arale].AraleSkillShot(PRU_IconUnit_Index[Pick_Count],
									Mathf.Max(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Grade_Bag[PRU_IconUnit_Index[Pick_Count]] +
									GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[24],1));
								// 픽업 버튼 숨기기
								PRU_Select_Button[Pick_Count].transform.localPosition = new Vector3(110, PRU_Select_Button[Pick_Count].transform.localPosition.y, PRU_Select_Button[Pick_Count].transform.localPosition.z);
								PRU_Select_Button[Pick_Count].gameObject.SetActive(false);
								PRU_UnitIcon_Img[Pick_Count].renderer.enabled = false;
								Skill_Img[Pick_Count].renderer.enabled = false;
				
								// 픽업유닛 생산 사운드
								SoundEFF_Script.Instance.Play(4);
							}
						}
						// The break happens even when the unit-state gate refused the skill, so
						// the pick-up button stays visible for another try.
						break;
					}
				}
				break;
				
			case State.BossEvent:
				// Presses are ignored during the boss event, which is entered from Stage_Clear
				// below.
				break;
				
			case State.Stage_Clear:
				// 다음 버튼
				if(obj.gameObject.name.Equals("11_PSC_Next_Button"))
				{
					// 보스 이벤트가 아니면
					if(BossClearEvent_Check == false)
					{
						// A normal clear goes to State_Changing with kind 3. A boss clear instead
						// swaps the clear panel for the boss event panel, resets
						// BossClearEventTime and enters BossEvent.
						GameController.Instance.Main_Operation = false;
						MainPlay_State = State.State_Changing;	// 상태 전화
						StateChangeCount = 0;				// 상태변경카운트
						StateChangeKind = 3;
					}
					// 보스는 이벤트가 있음
					else
					{
						// 스테이지 클리어 닫기
						Play_Stage_Clear_Panel.Dismiss();
						// 보스 Enemy가 사라지면서 보스 말풍선 이벤트
						Play_BossClearEvent_Panel_Open();
						BossClearEventTime = 0.0f;
						
						MainPlay_State = State.BossEvent;
					}

					// 게임 사운드 종료 
					SoundEFF_Script.Instance.Stop();
					
					SoundEFF_Script.Instance.Play(5);
				}
				break;
				
			case State.Stage_Fail:
				// 실패할 경우
				if(Endless_Stage_Check == false)
				{
					// 다시하기 버튼
					if(obj.gameObject.name.Equals("6_PSF_Retry_Button"))
					{
						// Normal and endless fail panels use different button names (PSF and PEC).
						// Retry is kind 1 in both; Exit is kind 3 normally and kind 2 in endless.
						// Pause Exit below uses the same 3/2 split.
						GameController.Instance.Main_Operation = false;
						MainPlay_State = State.State_Changing;	// 상태 전화
						StateChangeCount = 0;				// 상태변경카운트
						StateChangeKind = 1;
						
						// 게임 사운드 종료 
						SoundEFF_Script.Instance.Stop();
						
						SoundEFF_Script.Instance.Play(5);
					}
					// 종료 버튼
					else if(obj.gameObject.name.Equals("7_PSF_Exit_Button"))
					{
						GameController.Instance.Main_Operation = false;
						MainPlay_State = State.State_Changing;	// 상태 전화
						StateChangeCount = 0;				// 상태변경카운트
						StateChangeKind = 3;
						
						// 게임 사운드 종료 
						SoundEFF_Script.Instance.Stop();
						
						SoundEFF_Script.Instance.Play(5);
					}
				}
				// 엔드리스일 경우
				else
				{
					// 다시하기 버튼
					if(obj.gameObject.name.Equals("11_PEC_Retry_Button"))
					{
						GameController.Instance.Main_Operation = false;
						MainPlay_State = State.State_Changing;	// 상태 전화
						StateChangeCount = 0;				// 상태변경카운트
						StateChangeKind = 1;
						
						// 게임 사운드 종료 
						SoundEFF_Script.Instance.Stop();
						
						SoundEFF_Script.Instance.Play(5);
					}
					// 종료 버튼
					else if(obj.gameObject.name.Equals("12_PEC_Exit_Button"))
					{
						GameController.Instance.Main_Operation = false;
						MainPlay_State = State.State_Changing;	// 상태 전화
						StateChangeCount = 0;				// 상태변경카운트
						StateChangeKind = 2;
						
						// 게임 사운드 종료 
						SoundEFF_Script.Instance.Stop();
						
						SoundEFF_Script.Instance.Play(5);
					}
				}
				break;
				
			case State.Pause:
				// 일시정지 나가기 버튼
				if(obj.gameObject.name.Equals("2_PAP_EXIT_Button"))
				{
					if(Endless_Stage_Check == false)
					{
						GameController.Instance.Main_Operation = false;
						MainPlay_State = State.State_Changing;	// 상태 전화
						StateChangeCount = 0;				// 상태변경카운트
						StateChangeKind = 3;
					}
					// 엔드레스일때 나가기 버튼
					else
					{
						GameController.Instance.Main_Operation = false;
						MainPlay_State = State.State_Changing;	// 상태 전화
						StateChangeCount = 0;				// 상태변경카운트
						StateChangeKind = 2;
					}
					
					// 게임 사운드 종료 
					SoundEFF_Script.Instance.Stop();
					
					SoundEFF_Script.Instance.Play(5);
				}
				// 계속하기 버튼
				else if(obj.gameObject.name.Equals("3_PAP_Resume_Button"))
				{
					// Resume undoes the pause: Main_Operation is set false, the state returns to
					// GamePlay and the panel is dismissed.
					GameController.Instance.Main_Operation = false;
					MainPlay_State = State.GamePlay;
					// 일시정지 꺼짐
					Pause_Panel.Dismiss();
					SoundEFF_Script.Instance.Play(5);
				}
				break;
		}
	}
	
	// 취소키 체크
	private void Cancel_Key_Check()
	{
		// Reacts when Escape is released, and only in GamePlay and Pause, mirroring the pause and
		// resume buttons. Unlike the pause button, this path does not consult GamePlayStopCheck.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			switch(MainPlay_State)
			{
				case State.Ready:
					break;
					
				case State.GamePlay:
					GameController.Instance.Main_Operation = true;
					MainPlay_State = State.Pause;		// Pause상태로 전환
					// 일시정지 켜짐
					Pause_Panel_Open();
					
					SoundEFF_Script.Instance.Play(5);
					break;
					
				case State.BossEvent:
					break;
					
				case State.Stage_Clear:
					break;
					
				case State.Stage_Fail:
					break;
					
					
				case State.Pause:
					GameController.Instance.Main_Operation = false;
					MainPlay_State = State.GamePlay;
					// 일시정지 꺼짐
					Pause_Panel.Dismiss();
					SoundEFF_Script.Instance.Play(5);
					break;
			}
		}
	}
	
	// 적 거리 비교
	private void EnemyDistanceOrder()
	{
		// EDO 초기화
		for(int Sum = 0; Sum < EnemyUnit_MaxCount; Sum++)
		{
			// Builds EDO as enemy slot indices ordered left to right by local x, with EDO_X
			// swapped alongside so both arrays stay paired. Empty slots use x 1000 and so sort
			// after any enemy below 1000. Example: x values [50, empty, -20] give EDO [2,0,1].
			EDO[Sum] = Sum;
			//NullCheck(삭제되서)
			if(EnemyUnit[Sum] != null)
			{
				EDO_X[Sum] = EnemyUnit[Sum].transform.localPosition.x;
			}
			else
			{
				EDO_X[Sum] = 1000;
			}
		}
	
		// 왼쪽 부터 순서 정렬
		for(int Sum1 = 0; Sum1 < EnemyUnit_MaxCount -1; Sum1++)
		{
			for(int Sum2 = Sum1 + 1; Sum2 < EnemyUnit_MaxCount; Sum2++)
			{
				if(EDO_X[Sum1] > EDO_X[Sum2])
				{
					float	X_Temp;
					int		EDO_Temp;
					X_Temp = EDO_X[Sum1];
					EDO_X[Sum1] = EDO_X[Sum2];
					EDO_X[Sum2] = X_Temp;
					
					EDO_Temp = EDO[Sum1];
					EDO[Sum1] = EDO[Sum2];
					EDO[Sum2] = EDO_Temp;
				}
			}
		}
	}
	
	// 플레이어 거리 비교
	private void PlayerDistanceOrder()
	{
		// PDO 초기화
		for(int Sum = 0; Sum < PlayerUnit_MaxCount; Sum++)
		{
			// PDO is ordered right to left, with the largest x first. Empty slots also get 1000,
			// which in this descending order puts them ahead of any unit below x 1000.
			PDO[Sum] = Sum;
			
			if(PlayerUnit[Sum] != null)
			{
				PDO_X[Sum] = PlayerUnit[Sum].transform.localPosition.x;
			}
			else
			{
				PDO_X[Sum] = 1000;
			}
		}

		// 오른쪽 부터 순서 정렬
		for(int Sum1 = 0; Sum1 < PlayerUnit_MaxCount -1; Sum1++)
		{
			for(int Sum2 = Sum1 + 1; Sum2 < PlayerUnit_MaxCount; Sum2++)
			{
				// Example: x values [10, -50, 30] give PDO [2,0,1] and PDO_X [30,10,-50].
				if(PDO_X[Sum1] < PDO_X[Sum2])
				{
					float	X_Temp;
					int		PDO_Temp;
					X_Temp = PDO_X[Sum1];
					PDO_X[Sum1] = PDO_X[Sum2];
					PDO_X[Sum2] = X_Temp;
					
					PDO_Temp = PDO[Sum1];
					PDO[Sum1] = PDO[Sum2];
					PDO[Sum2] = PDO_Temp;
				}
			}
		}
	}
		
	// 아랄 이동
	private void Arale_Move_Operation()
	{
		// NULL이거나 죽었으면, 스테이지 실패, 클리어, 보스스테이지면 멈추기
		if(PlayerUnit[Arale] == null || PlayerUnit[Arale].AniKind == Unit_Script.AniState.Die || (NowStage % 20) == 4
			|| PlayerUnit[Arale].AraleSkillCheck == true || PlayerUnit[Arale].ShockTime != 0.0f || PlayerUnit[Arale].KnockBackTime != 0.0f
			|| PlayerUnit[Arale].StunTime != 0.0f)
		{
			// 버튼
			if(PlayerUnit[Arale] != null && PlayerUnit[Arale].AraleSkillCheck == true && Left_Button_Img != null)
			{
				// Movement is skipped when the unit is missing or dead, when NowStage % 20 is 4,
				// or during a skill, shock, knockback or stun. Only in the skill case are both
				// arrow images reset to frame 0.
				Left_Button_Img.PlayAnim(0);
				Right_Button_Img.PlayAnim(0);
			}
			return;
		}
		
		// Button Speed
		float Arale_Speed = Time.deltaTime *  GameController.Instance.AraleData[15];
		// Speed is frame time times AraleData[15]; for example, 0.02 s × 100 gives 2 units this
		// frame. Arale_Move_Control uses 0 for none, 1 for left and 2 for right.
		int Arale_Move_Control = 0;

		// 컨트롤 방식 버튼
		if(GameController.Instance.Option_Control == 0)
		{
			// Left_Button 체크
			if(PUP_Left_Button != null && PUP_Left_Button.controlState == UIButton.CONTROL_STATE.ACTIVE)
			{
				// Option_Control 0 reads the on-screen buttons, 1 reads the screen halves, and 2
				// reads both, buttons first. In every mode left is checked before right, so
				// holding both moves left.
				Arale_Move_Control = 1;
				Left_Button_Img.PlayAnim(1);
			}
			// Right_Button 체크
			else if(PUP_Right_Button != null && PUP_Right_Button.controlState == UIButton.CONTROL_STATE.ACTIVE)
			{
				Arale_Move_Control = 2;
				Right_Button_Img.PlayAnim(1);
			}
		}
		// 컨트롤 방식 스크린
		else if(GameController.Instance.Option_Control == 1)
		{
			// Left_Screen_Button 체크
			if(PUP_ScreenLeft_Button != null && PUP_ScreenLeft_Button.controlState == UIButton.CONTROL_STATE.ACTIVE)
			{
				// Screen-half input keeps both arrow images at frame 0; only the arrow buttons
				// show the pressed frame 1.
				Arale_Move_Control = 1;
				
				// 버튼
				Left_Button_Img.PlayAnim(0);
				Right_Button_Img.PlayAnim(0);
			}
			// Right_Button 체크
			else if(PUP_ScreenRight_Button != null && PUP_ScreenRight_Button.controlState == UIButton.CONTROL_STATE.ACTIVE)
			{
				Arale_Move_Control = 2;
				
				// 버튼
				Left_Button_Img.PlayAnim(0);
				Right_Button_Img.PlayAnim(0);
			}
		}
		// 버튼+스크린
		else if(GameController.Instance.Option_Control == 2)
		{
			// Left_Button 체크
			if(PUP_Left_Button != null && PUP_Left_Button.controlState == UIButton.CONTROL_STATE.ACTIVE)
			{
				Arale_Move_Control = 1;
				Left_Button_Img.PlayAnim(1);
			}
			// Right_Button 체크
			else if(PUP_Right_Button != null && PUP_Right_Button.controlState == UIButton.CONTROL_STATE.ACTIVE)
			{
				Arale_Move_Control = 2;
				Right_Button_Img.PlayAnim(1);
			}
			// Left_Screen_Button 체크
			else if(PUP_ScreenLeft_Button != null && PUP_ScreenLeft_Button.controlState == UIButton.CONTROL_STATE.ACTIVE)
			{
				Arale_Move_Control = 1;
				
				// 버튼
				Left_Button_Img.PlayAnim(0);
				Right_Button_Img.PlayAnim(0);
			}
			// Right_Button 체크
			else if(PUP_ScreenRight_Button != null && PUP_ScreenRight_Button.controlState == UIButton.CONTROL_STATE.ACTIVE)
			{
				Arale_Move_Control = 2;
				
				// 버튼
				Left_Button_Img.PlayAnim(0);
				Right_Button_Img.PlayAnim(0);
			}
		}
		
		// 왼쪽 컨트롤 방식
		if(Arale_Move_Control == 1)
		{
			// The animation and looping sound 46 restart only on a change of direction. Any
			// previous loop is stopped by its index first, and -1 means no loop is playing.
			if(PlayerUnit[Arale].AniKind != Unit_Script.AniState.LeftMove)
			{
				PlayerUnit[Arale].AniPlay(Unit_Script.AniState.LeftMove);
				
				// 아랄 이동 사운드
				if(AraleMoveSoundIndex != -1)
				{
					SoundEFF_Script.Instance.Stop(AraleMoveSoundIndex);
				}
				AraleMoveSoundIndex = SoundEFF_Script.Instance.Play(46, true);
			}
			// 아랄 이동 버튼
			Button_LeftMove_Operation(Arale_Speed);
			Arale_Move_Check = true;
		}
		// 오른쪽 컨트롤 방식
		else if(Arale_Move_Control == 2)
		{
			if(PlayerUnit[Arale].AniKind != Unit_Script.AniState.RightMove)
			{
				PlayerUnit[Arale].AniPlay(Unit_Script.AniState.RightMove);
				
				// 아랄 이동 사운드
				if(AraleMoveSoundIndex != -1)
				{
					SoundEFF_Script.Instance.Stop(AraleMoveSoundIndex);
				}
				AraleMoveSoundIndex = SoundEFF_Script.Instance.Play(46, true);
			}
			// 아랄 이동 버튼
			Button_RightMove_Operation(Arale_Speed);
			Arale_Move_Check = true;
		}
		// 움직이고 있다가 멈추면 
		else if(Arale_Move_Check == true && Arale_Move_Control == 0)
		{
			// 버튼
			Left_Button_Img.PlayAnim(0);
			// This branch runs only if Arale_Move_Check is still true, so it is skipped after a
			// boost or skill has cleared it.
			Right_Button_Img.PlayAnim(0);
			PlayerUnit[Arale].AniPlay(Unit_Script.AniState.Stand);
			Arale_Move_Check = false;
			SoundEFF_Script.Instance.Stop(AraleMoveSoundIndex);
			AraleMoveSoundIndex = -1;
		}
		
		// 미니맵 아랄 체크
		MiniMap_Arale();
	}
	
	// 아랄 왼쪽 이동 버튼
	public void Button_LeftMove_Operation(float Arale_Speed)
	{
		// Translate moves in the unit's own space; local x is then clamped at -280. The camera
		// pans by the same amount only while x is at most 100 and is clamped at -150. Example: a
		// unit at 100 moving 2 ends at 98 and the camera pans -2.
		PlayerUnit[Arale].transform.Translate(-Arale_Speed ,0,0);
		// X값이 -280 이하면 -280유지
		if(PlayerUnit[Arale].transform.localPosition.x <= -280)
		{
			PlayerUnit[Arale].transform.localPosition = new Vector3(-280,PlayerUnit[Arale].transform.localPosition.y, PlayerUnit[Arale].transform.localPosition.z);
		}
		// PlayerUnit[Arale].transform.localPosition.x <= 100이면 카메라 이동
		if(PlayerUnit[Arale].transform.localPosition.x <= 100)
		{
			CameraScript.Play_Camera_Translate(new Vector3(-Arale_Speed ,0,0));
		
			// 카메라 xPos -150이상 안가게
			if(CameraScript.Play_Camera_V3().x <= -150)
			{
				CameraScript.Play_Camera_Pos(new Vector3(-150,0,0));
			}
		}
	}
	
	// 아랄 오른쪽 이동 버튼
	private void Button_RightMove_Operation(float Arale_Speed)
	{
		// The right edge is 280, or 235 in endless. The camera follows while x is at least -200
		// and stops at 150, so between -200 and 100 both directions pan the camera.
		int	RightEdge = 280;
		// 엔들리스일때 XPos가 235까지 유지
		if(Endless_Stage_Check == true)
		{
			RightEdge = 235;
		}
		PlayerUnit[Arale].transform.Translate(Arale_Speed ,0,0);
		// X값이 280 이상이면 280유지
		if(PlayerUnit[Arale].transform.localPosition.x >= RightEdge)
		{
			PlayerUnit[Arale].transform.localPosition = new Vector3(RightEdge,PlayerUnit[Arale].transform.localPosition.y, PlayerUnit[Arale].transform.localPosition.z);
		}

		// PlayerUnit[Arale].transform.localPosition.x >= -200이면 카메라 이동
		if(PlayerUnit[Arale].transform.localPosition.x >= -200)
		{
			CameraScript.Play_Camera_Translate(new Vector3(Arale_Speed ,0,0));
		
			// 카메라 xPos 150이상 안가게
			if(CameraScript.Play_Camera_V3().x >= 150)
			{
				CameraScript.Play_Camera_Pos(new Vector3(150,0,0));
			}
		}
	}
}
