/*
 * Runs the hit step of a unit's attack animation, reading the current animation state from AniKind
 * and the current frame from AniIndex. Each call returns at once unless an attack is under way and
 * the unit is neither dead nor waiting. Otherwise one branch of a single else-if chain is chosen
 * by UnitIndex and AniKind. That branch spawns a projectile through Shot_Make, deals damage
 * directly through ATK_Damage_Operation on MainPlayScript's EnemyUnit or PlayerUnit arrays, or
 * runs one of the Arale_SP skill states. Atk_Operation_Check is the shared latch that makes each
 * hit happen once, and the last branch clears it, Atk_Check, Atk_Index and AraleSkillCheck when
 * the final frame is reached. Because that closing branch sits last in the chain, it runs only on
 * calls where every earlier branch was skipped.
 */
using UnityEngine;

public partial class Unit_Script : MonoBehaviour
{
    //기본 공격
    private void Atk_Operation()
    {
        // Nothing happens unless an attack is in progress and the unit is alive and not waiting.
        // An early return here changes none of the attack state.
        if (!Atk_Check || Die_Check || Wait_Check)
            return;
        // A normal hit happens on the one frame where AniIndex equals this unit's entry in
        // Atk_Frame, and only once, because the first step inside is setting the latch. Units 2
        // and 8 and an active Arale skill are kept out of this branch and have their own branches
        // further down.
        if (Atk_Frame[UnitIndex] == AniIndex && !Atk_Operation_Check && UnitIndex != 2 && UnitIndex != 8 && !AraleSkillCheck) //공격 타이밍 체크 //총기 계열, 아랄 스킬 제외
        {
            // Until the end branch or an early reset clears it, later calls on the same frame skip
            // this branch and fall through the chain to the others.
            Atk_Operation_Check = true; //여러번 발사 방지용
            // Units in this list attack only by spawning a projectile whose id is their own
            // UnitIndex. Indexes below 13 are the side that targets EnemyUnit elsewhere in this
            // method, so for them the shot is spawned without looking at the chosen ally slot.
            if (UnitIndex == 0 || UnitIndex == 4 || UnitIndex == 6 || UnitIndex == 14 || UnitIndex == 18 || UnitIndex == 23 || UnitIndex == 29 || UnitIndex == 35 || UnitIndex == 41 || UnitIndex == 21 || UnitIndex == 26 || UnitIndex == 38 || UnitIndex == 44 || UnitIndex == 49 || UnitIndex == 50 || UnitIndex == 56 || UnitIndex == 61 || UnitIndex == 72 || UnitIndex == 22 || UnitIndex == 32 || UnitIndex == 25 || UnitIndex == 46 || UnitIndex == 31 ||
                UnitIndex == 87 || UnitIndex == 45 || UnitIndex == 47 || UnitIndex == 48 || UnitIndex == 53 || UnitIndex == 54 || UnitIndex == 55 || UnitIndex == 63 || UnitIndex == 64 || UnitIndex == 65 || UnitIndex == 68 || UnitIndex == 73 || UnitIndex == 79 || UnitIndex == 57 || UnitIndex == 67 || UnitIndex == 94 || UnitIndex == 95 || UnitIndex == 96 || UnitIndex == 97)
            {
                // An enemy's shot is aimed at the ally it chose, so nothing is fired when that
                // ally is already gone.
                if (UnitIndex < 13 || MainPlayScript.PlayerUnit[Atk_Index])
                    Shot_Make(UnitIndex); //발사체 생성
            }
            else if (UnitIndex == 7) //키리하라
            {
                // The projectile is picked by animation: its own index for Attack and id 700 for
                // SpecialAttack. On any other AniKind the hit frame spawns nothing, although the
                // latch has already been set.
                if (AniKind == AniState.Attack)
                    Shot_Make(UnitIndex); //발사체 생성
                else if (AniKind == AniState.SpecialAttack)
                    Shot_Make(700); //발사체 생성
            }
            else if (UnitIndex == 11) //켄카
            {
                // SpecialAttack uses projectile id 701 for this unit. Both drop onto the chosen
                // enemy, so nothing is fired when that enemy is already gone.
                if (AniKind == AniState.Attack && MainPlayScript.EnemyUnit[Tubo_Atk_Index])
                    Shot_Make(UnitIndex); //발사체 생성
                else if (AniKind == AniState.SpecialAttack && MainPlayScript.EnemyUnit[Tubo_Atk_Index])
                    Shot_Make(701); //발사체 생성
            }
            else if (UnitIndex == 12) //썬메이드
            {
                // Same pattern as unit 7, with id 702 for SpecialAttack.
                if (AniKind == AniState.Attack)
                    Shot_Make(UnitIndex); //발사체 생성
                else if (AniKind == AniState.SpecialAttack)
                    Shot_Make(702); //발사체 생성
            }
            else if (UnitIndex == 66 || UnitIndex == 77 || UnitIndex == 83) //각각 적중형 이펙트
            {
                // Units 66, 77 and 83 finish their attack right here instead of waiting for the
                // end branch. The projectile is spawned, and then the same fields that the end
                // branch resets are reset on this hit frame.
                Shot_Make(UnitIndex); //발사체 생성
                Atk_Check = false;
                Atk_Operation_Check = false;
                // Atk_Now_delay is reloaded from Atk_delay, matching the end branch, and Atk_Index
                // goes back to -1, meaning no target.
                Atk_Now_delay = Atk_delay;
                Atk_Index = -1; //임시 초기화
                // AraleSkillCheck is not cleared here and Stand is never played. The unit switches
                // to RightMove, and AniPlay is not called again when RightMove is already the
                // running state.
                if (AniKind != AniState.RightMove) AniPlay(AniState.RightMove); //이펙트 생성 후 즉시 이동 - 추가된 유닛들 모션 특성상 아래의 코드외 따로 실행되는 부분 적용 불가 문제
            }
            //기본 근접
            else if (UnitIndex == 5) //리프렘
            {
                // Unit 5 strikes every living enemy in range at once rather than only Atk_Index.
                // It walks all EnemyUnit_MaxCount slots and skips the empty ones.
                for (int i = 0; i < MainPlayScript.EnemyUnit_MaxCount; i++)
                {
                    if (MainPlayScript.EnemyUnit[i])
                    {
                        if (MainPlayScript.EnemyUnit[i].NowHP > 0)
                        {
                            float minX = this.Distace_Point.position.x;
                            float maxX = MainPlayScript.EnemyUnit[i].Distace_Point.position.x;
                            // Both points are placed at y = 0, so the distance is just the
                            // absolute gap in x, and enemies on either side count. Example: own x
                            // 100, enemy x 130 and Atk_Distacne 40 give a gap of 30, which is in
                            // range; an enemy at x 150 (gap 50) is not.
                            if (Vector2.Distance(new Vector2(maxX, 0), new Vector2(minX, 0)) <= Atk_Distacne) //거리가 공격범위 안에 있는 상황
                            {
                                // Enemies whose Hide_Count is exactly 1 are passed over; any other
                                // value, including 0, lets the hit land.
                                if (MainPlayScript.EnemyUnit[i].Hide_Count != 1)
                                {
                                    // Damage is Atk_Result minus the target's Def_Result with no
                                    // floor applied here. The value handed to ATK_Damage_Operation
                                    // can therefore be zero or negative when defence is higher.
                                    MainPlayScript.EnemyUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[i].Def_Result); //공격
                                    // Base units never take knockback. The flag is read for each
                                    // target and cleared only after the loop, so one true flag
                                    // pushes back every non-base enemy hit in this swing.
                                    if (Unit_5_KnockBackCheck && !MainPlayScript.EnemyUnit[i].BaseUnitCheck) MainPlayScript.EnemyUnit[i].KnockBack_Setting(0.5f, 100); //넉백
                                }
                            }
                        }
                    }
                }
                // Clearing the flag here limits the knockback to this one swing.
                Unit_5_KnockBackCheck = false;
                Unit_ATK_Init();
            }
            else if (UnitIndex == 9) //부우
            {
                // Unit 9 uses the same area hit as unit 5, with Unit_9_KnockBackCheck as its own
                // one-swing knockback flag.
                for (int i = 0; i < MainPlayScript.EnemyUnit_MaxCount; i++)
                {
                    if (MainPlayScript.EnemyUnit[i])
                    {
                        if (MainPlayScript.EnemyUnit[i].NowHP > 0)
                        {
                            float minX = this.Distace_Point.position.x;
                            float maxX = MainPlayScript.EnemyUnit[i].Distace_Point.position.x;
                            if (Vector2.Distance(new Vector2(maxX, 0), new Vector2(minX, 0)) <= Atk_Distacne) //거리가 공격범위 안에 있는 상황
                            {
                                if (MainPlayScript.EnemyUnit[i].Hide_Count != 1)
                                {
                                    MainPlayScript.EnemyUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[i].Def_Result); //공격
                                    if (Unit_9_KnockBackCheck && !MainPlayScript.EnemyUnit[i].BaseUnitCheck) MainPlayScript.EnemyUnit[i].KnockBack_Setting(0.5f, 100); //넉백
                                }
                            }
                        }
                    }
                }
                Unit_9_KnockBackCheck = false;
                Unit_ATK_Init();
            }
            else if (UnitIndex == 10) //다고스
            {
                // Unit 10 uses the same area hit again, but its extra effect is a shock or a
                // chance-based knockback instead of a flagged knockback.
                for (int i = 0; i < MainPlayScript.EnemyUnit_MaxCount; i++)
                {
                    if (MainPlayScript.EnemyUnit[i])
                    {
                        if (MainPlayScript.EnemyUnit[i].NowHP > 0)
                        {
                            float minX = this.Distace_Point.position.x;
                            float maxX = MainPlayScript.EnemyUnit[i].Distace_Point.position.x;
                            if (Vector2.Distance(new Vector2(maxX, 0), new Vector2(minX, 0)) <= Atk_Distacne) //거리가 공격범위 안에 있는 상황
                            {
                                if (MainPlayScript.EnemyUnit[i].Hide_Count != 1)
                                {
                                    MainPlayScript.EnemyUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[i].Def_Result); //공격
                                    // Status effects are applied only to a target whose Die_Check
                                    // is still false after the damage call.
                                    if (MainPlayScript.EnemyUnit[i].Die_Check == false)
                                    {
                                        if (Unit_10_ShockCheck && !MainPlayScript.EnemyUnit[i].BaseUnitCheck)
                                        {
                                            // UnitData is indexed from UnitIndex - 1, so unit 10
                                            // reads row 9. Column 23 is scaled by 0.01, so a
                                            // stored 150 becomes a shock value of 1.5.
                                            MainPlayScript.EnemyUnit[i].Shock_Setting(GameController.Instance.UnitData[UnitIndex - 1, 23] * 0.01f); //경직
                                        }
                                        else if (Random.Range(0, 100) < 100f * (GameController.Instance.UnitData[UnitIndex - 1, 14] * 0.01f) && !MainPlayScript.EnemyUnit[i].BaseUnitCheck) //기존 능력(기록용)
                                        {
                                            // This path runs when the shock flag is off.
                                            // Random.Range(0, 100) returns 0 to 99 and is compared
                                            // with column 14 taken as a percentage, so a value of
                                            // 25 lets 0 to 24 pass, a 25 percent chance.
                                            MainPlayScript.EnemyUnit[i].KnockBack_Setting(0.5f, 100); //넉백
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Like the knockback flags of units 5 and 9, the shock flag covers one swing only.
                Unit_10_ShockCheck = false;
                Unit_ATK_Init();
            }
            else
            {
                //기본 근접/원거리 공격
                if (UnitIndex <= 12)
                {
                    // Any other unit from 0 to 12 hits only its chosen enemy. Atk_Index of -1
                    // means there is no target. The slot and its NowHP are checked here at the hit
                    // frame, not only when the target was chosen.
                    if (Atk_Index >= 0)
                    {
                        if (MainPlayScript.EnemyUnit[Atk_Index])
                        {
                            if (MainPlayScript.EnemyUnit[Atk_Index].NowHP > 0)
                            {
                                MainPlayScript.EnemyUnit[Atk_Index].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Atk_Index].Def_Result); //공격
                                // Unit_ATK_Init is reached only when the hit lands; a missing or
                                // dead target leaves the call out.
                                Unit_ATK_Init();
                            }
                        }
                    }
                }
                else if (UnitIndex == 43 || UnitIndex == 88 || UnitIndex == 98) //쵸코
                {
                    // Units 43, 88 and 98 sweep every allied slot and hit each living ally inside
                    // a band that runs from just behind their first attack effect to just past
                    // themselves.
                    for (int i = 0; i < MainPlayScript.PlayerUnit_MaxCount; i++)
                    {
                        if (MainPlayScript.PlayerUnit[i])
                        {
                            if (MainPlayScript.PlayerUnit[i].NowHP > 0)
                            {
                                // The lower bound is 40 to the left of Atk_Effect[0]. With the
                                // effect at x 200 and the unit at x 300, allies whose
                                // Distace_Point x lies strictly between 160 and 310 are hit.
                                if (Atk_Effect[0].transform.position.x - 40 < MainPlayScript.PlayerUnit[i].Distace_Point.position.x) //거리가 공격범위 안에 있는 상황
                                {
                                    // The upper bound is 10 past the unit's own x; both
                                    // comparisons are strict.
                                    if (this.Unit_Transform.position.x + 10 > MainPlayScript.PlayerUnit[i].Distace_Point.position.x) //유닛안의 유닛옆
                                    {
                                        // Slot 0 is handled this way in every enemy branch below.
                                        // It is hit only while its AraleSkillCheck is false, and
                                        // each hit on it also calls Arale_BurningOperation(2),
                                        // whereas the Arale skill states further down pass 1 when
                                        // an enemy dies.
                                        if (i == 0) //아랄 은신 상태가 아닐 시 공격
                                        {
                                            if (!MainPlayScript.PlayerUnit[0].AraleSkillCheck)
                                            {
                                                MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result); //공격
                                                MainPlayScript.Arale_BurningOperation(2); //아랄 스킬 처리
                                            }
                                        }
                                        else
                                        {
                                            MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result); //공격
                                        }
                                        if (MainPlayScript.PlayerUnit[i].Die_Check == false)
                                        {
                                            // EnemyData rows start at unit 13, so the row is
                                            // UnitIndex - 13 and unit 43 reads row 30.
                                            // Random.Range(0, 100) <= column 9 passes for column 9
                                            // + 1 of the 100 values, so 30 gives 31 percent. Units
                                            // 43 and 88 need HardModeCheck, while 98 reads boss
                                            // row 2 and rolls in any mode.
                                            if ((UnitIndex == 43 || UnitIndex == 88) && UnityEngine.Random.Range(0, 100) <= GameController.Instance.EnemyData[UnitIndex - 13, 9] && HardModeCheck) MainPlayScript.PlayerUnit[i].KnockBack_Setting(0.5f, 100); //하드 모드 확률 넉백
                                            else if (UnitIndex == 98 && UnityEngine.Random.Range(0, 100) <= GameController.Instance.EnemyBossData[2, 9]) MainPlayScript.PlayerUnit[i].KnockBack_Setting(0.5f, 100);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (UnitIndex == 76 || UnitIndex == 84 || UnitIndex == 90 || UnitIndex == 100) //류타
                {
                    // Units 76, 84, 90 and 100 hit each living ally whose Distace_Point lies left
                    // of their own Unit_Transform x; this test has no lower bound.
                    for (int i = 0; i < MainPlayScript.PlayerUnit_MaxCount; i++)
                    {
                        if (MainPlayScript.PlayerUnit[i])
                        {
                            if (MainPlayScript.PlayerUnit[i].NowHP > 0)
                            {
                                //거리는 기본 시스템으로 처리, 데미지 처리는 따로
                                if (this.Unit_Transform.position.x > MainPlayScript.PlayerUnit[i].Distace_Point.position.x) //유닛안의 유닛옆
                                {
                                    if (i == 0) //아랄 은신 상태가 아닐 시 공격
                                    {
                                        if (!MainPlayScript.PlayerUnit[0].AraleSkillCheck)
                                        {
                                            MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result); //공격
                                            MainPlayScript.Arale_BurningOperation(2); //아랄 스킬 처리
                                        }
                                    }
                                    else
                                    {
                                        MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result); //공격
                                    }
                                    if (MainPlayScript.PlayerUnit[i].Die_Check == false)
                                    {
                                        if (UnitIndex == 76 || UnitIndex == 84 || UnitIndex == 90)
                                        {
                                            // The shock value is 0.01 times column 10 of the same
                                            // row, rolled with the same inclusive percent test as
                                            // above and only in hard mode. Unit 100 uses boss row
                                            // 5 instead, with no hard-mode test.
                                            if (UnityEngine.Random.Range(0, 100) <= GameController.Instance.EnemyData[UnitIndex - 13, 9] && HardModeCheck) MainPlayScript.PlayerUnit[i].Shock_Setting(GameController.Instance.EnemyData[UnitIndex - 13, 10] * 0.01f); //하드 모드 확률 경직
                                        }
                                        else if (UnityEngine.Random.Range(0, 100) <= GameController.Instance.EnemyBossData[5, 9]) MainPlayScript.PlayerUnit[i].Shock_Setting(GameController.Instance.EnemyBossData[5, 10] * 0.01f);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (UnitIndex == 85 || UnitIndex == 91 || UnitIndex == 101) //타로
                {
                    //거리 판정 위의 타로 패턴에서 처리됨
                    for (int i = 0; i < MainPlayScript.PlayerUnit_MaxCount; i++)
                    {
                        // Units 85, 91 and 101 measure their reach from Atk_Effect[3] instead of
                        // from themselves.
                        if (MainPlayScript.PlayerUnit[i])
                        {
                            if (MainPlayScript.PlayerUnit[i].NowHP > 0)
                            {
                                // Any living ally to the right of that effect's x minus 30 is hit,
                                // with no upper bound. For example, with the effect at x 250,
                                // allies beyond x 220 are hit.
                                if (Atk_Effect[3].transform.position.x - 30 < MainPlayScript.PlayerUnit[i].Distace_Point.position.x) //이펙트간 가장 거리가 먼 이펙트를 기준으로 거리 체크
                                {
                                    //거리는 기본 시스템으로 처리, 데미지 처리는 따로
                                    if (i == 0) //아랄 은신 상태가 아닐 시 공격
                                    {
                                        if (!MainPlayScript.PlayerUnit[0].AraleSkillCheck)
                                        {
                                            MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result); //공격
                                            MainPlayScript.Arale_BurningOperation(2); //아랄 스킬 처리
                                        }
                                    }
                                    else
                                    {
                                        MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result); //공격
                                    }
                                    if (MainPlayScript.PlayerUnit[i].Die_Check == false)
                                    {
                                        if (UnitIndex == 85 || UnitIndex == 91)
                                        {
                                            // Knockback is rolled as for unit 43: only in hard
                                            // mode for 85 and 91, and on boss row 8 in any mode
                                            // for 101.
                                            if (UnityEngine.Random.Range(0, 100) <= GameController.Instance.EnemyData[UnitIndex - 13, 9] && HardModeCheck) MainPlayScript.PlayerUnit[i].KnockBack_Setting(0.5f, 100); //하드 모드 확률 넉백
                                        }
                                        else if (UnityEngine.Random.Range(0, 100) <= GameController.Instance.EnemyBossData[8, 9]) MainPlayScript.PlayerUnit[i].KnockBack_Setting(0.5f, 100);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (UnitIndex == 92 || UnitIndex == 102) //박카
                {
                    // Units 92 and 102 use the same left-of-self test as the unit 76 group, then
                    // may kill outright.
                    for (int i = 0; i < MainPlayScript.PlayerUnit_MaxCount; i++)
                    {
                        if (MainPlayScript.PlayerUnit[i])
                        {
                            if (MainPlayScript.PlayerUnit[i].NowHP > 0)
                            {
                                //거리는 기본 시스템으로 처리, 데미지 처리는 따로
                                if (this.Unit_Transform.position.x > MainPlayScript.PlayerUnit[i].Distace_Point.position.x) //유닛안의 유닛옆
                                {
                                    if (i == 0) //아랄 은신 상태가 아닐 시 공격
                                    {
                                        if (!MainPlayScript.PlayerUnit[0].AraleSkillCheck)
                                        {
                                            MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result); //공격
                                            MainPlayScript.Arale_BurningOperation(2); //아랄 스킬 처리
                                        }
                                    }
                                    else
                                    {
                                        MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result); //공격
                                    }
                                    if (MainPlayScript.PlayerUnit[i].Die_Check == false)
                                    {
                                        // The instant-kill chance uses the inclusive percent roll
                                        // on EnemyData column 9 for unit 92 or on boss row 9 for
                                        // unit 102, in any mode.
                                        if ((UnitIndex == 92 && UnityEngine.Random.Range(0, 100) <= GameController.Instance.EnemyData[UnitIndex - 13, 9]) || (UnitIndex == 102 && UnityEngine.Random.Range(0, 100) <= GameController.Instance.EnemyBossData[9, 9])) //확률 즉사 - 아랄 제외
                                        {
                                            // Slot 0 has already taken the normal hit above but is
                                            // exempt from the kill; continue moves on to the next
                                            // ally.
                                            if (i == 0) continue;
                                            // The kill is a damage call of 9999999, followed by
                                            // setting ScreenOut_Check to true on that ally.
                                            MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(9999999);
                                            MainPlayScript.PlayerUnit[i].ScreenOut_Check = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //이펙트형 미사일/아닌 이펙트
                else
                {
                    // Any enemy unit not handled above hits only Atk_Index, after the same -1,
                    // empty-slot and NowHP checks as the single-target branch for units up to 12.
                    if (Atk_Index >= 0)
                    {
                        if (MainPlayScript.PlayerUnit[Atk_Index])
                        {
                            if (MainPlayScript.PlayerUnit[Atk_Index].NowHP > 0)
                            {
                                //유니티엣 타로의 사출형 이펙트 데미지 적용이 안되서 중앙에서 체크, 이펙트가 잘 안보이지만 사실상 미사일 개념이므로 넘어감
                                if (Atk_Index == 0) //아랄 은신 상태가 아닐 시 공격
                                {
                                    if (!MainPlayScript.PlayerUnit[0].AraleSkillCheck)
                                    {
                                        MainPlayScript.PlayerUnit[Atk_Index].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Atk_Index].Def_Result); //공격
                                        MainPlayScript.Arale_BurningOperation(2); //아랄 스킬 처리
                                    }
                                }
                                else
                                {
                                    MainPlayScript.PlayerUnit[Atk_Index].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Atk_Index].Def_Result); //공격
                                    // This hit sound plays only for hits on slots other than 0,
                                    // and only for the units in this list.
                                    if (UnitIndex == 13 || UnitIndex == 15 || UnitIndex == 16 || UnitIndex == 17 || UnitIndex == 19 || UnitIndex == 20 || UnitIndex == 40 || UnitIndex == 30 || UnitIndex == 39 || UnitIndex == 59 || UnitIndex == 24 || UnitIndex == 37 || UnitIndex == 28 || UnitIndex == 34 || UnitIndex == 62 || UnitIndex == 57 || UnitIndex == 67 || UnitIndex == 52 || UnitIndex == 75 || UnitIndex == 33 || UnitIndex == 36 || UnitIndex == 42) SoundEFF_Script.Instance.Play(62); //금타 전용 타격음
                                }
                                // From here on the target's Die_Check is read after the hit, so
                                // the extra effects apply only to a survivor.
                                if (MainPlayScript.PlayerUnit[Atk_Index].Die_Check == false)
                                {
                                    if (UnitIndex == 28)
                                    {
                                        // Unit 28 rolls knockback on EnemyData row 15 (28 - 13)
                                        // with the inclusive percent test, in hard mode only.
                                        if (UnityEngine.Random.Range(0, 100) <= GameController.Instance.EnemyData[UnitIndex - 13, 9] && HardModeCheck) MainPlayScript.PlayerUnit[Atk_Index].KnockBack_Setting(0.5f, 100); //하드 모드 확률 넉백
                                    }
                                    else if (UnitIndex == 58 || UnitIndex == 89 || UnitIndex == 99) //갈봉이, 레제타, 반야
                                    {
                                        // Units 58 and 89 roll an instant kill on their own
                                        // EnemyData column 9, and unit 99 rolls on boss row 4, in
                                        // any mode.
                                        if (UnitIndex == 58 || UnitIndex == 89)
                                        {
                                            if (UnityEngine.Random.Range(0, 100) <= GameController.Instance.EnemyData[UnitIndex - 13, 9]) //즉사
                                            {
                                                // Slot 0 is exempt. The return leaves the method,
                                                // which here has the same effect as skipping the
                                                // kill, because nothing else follows on this path.
                                                if (Atk_Index == 0) return;
                                                MainPlayScript.PlayerUnit[Atk_Index].ATK_Damage_Operation(9999999);
                                                MainPlayScript.PlayerUnit[Atk_Index].ScreenOut_Check = true;
                                            }
                                        }
                                        else if (UnitIndex == 99)
                                        {
                                            if (UnityEngine.Random.Range(0, 100) <= GameController.Instance.EnemyBossData[4, 9]) //즉사
                                            {
                                                if (Atk_Index == 0) return;
                                                MainPlayScript.PlayerUnit[Atk_Index].ATK_Damage_Operation(9999999);
                                                MainPlayScript.PlayerUnit[Atk_Index].ScreenOut_Check = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        else if (!Atk_Operation_Check && AraleSkillCheck) //아랄 스킬 사용 시
        {
            Atk_Operation_Check = true; //여러번 발사 방지용
            // These counters are shared by the skill states below. MultiCount is either a
            // remaining-target budget or an enemy slot, depending on the state.
            int MultiCount, MultiCount2, i, i2;
            // Each Arale_SP state normally runs once per skill animation because of the latch set
            // above; SP_13 and SP_14 clear it again so that they also run on later frames.
            if (AniKind == AniState.Arale_SP_1) //아랄 버머 스킬 1 전단
            {
                // The target budget is column 3 plus the grade divided by column 3, in integer
                // arithmetic, so column 3 must not be 0. Example: column 3 = 3 and grade 7 give 3
                // + 7 / 3 = 3 + 2 = 5 targets.
                MultiCount = GameController.Instance.SkillData[AraleSkill_Index, 3] + AraleSkill_Grade / GameController.Instance.SkillData[AraleSkill_Index, 3]; //현재 처리 가능 수 카운트
                for (i = 0; i < MainPlayScript.EnemyUnit_MaxCount; i++)
                {
                    // EDO maps each loop step to an enemy slot, so targets are taken in the order
                    // EDO lists them rather than by slot number.
                    MultiCount2 = MainPlayScript.EDO[i]; //오브젝트 풀 순차 처리
                    if (MainPlayScript.EnemyUnit[MultiCount2])
                    {
                        if (MainPlayScript.EnemyUnit[MultiCount2].NowHP > 0)
                        {
                            // Only enemies whose Distace_Point x is greater than this unit's are
                            // hit; SP_1 has no distance limit.
                            if (Distace_Point.position.x < MainPlayScript.EnemyUnit[MultiCount2].Distace_Point.position.x)
                            {
                                //데미지 공식 ((데미지 + (데미지 계수 * 현재 레벨)) - 방어력) -공격 효과 계열 별도 적용
                                MainPlayScript.EnemyUnit[MultiCount2].ATK_Damage_Operation(GameController.Instance.SkillData[AraleSkill_Index, 0] + (GameController.Instance.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade) - MainPlayScript.EnemyUnit[MultiCount2].Def_Result);
                                // When Cheat_Check_0 is on, a second call of 9999999 follows the
                                // normal damage on the same enemy.
                                if (GameController.Instance.Cheat_Check_0) MainPlayScript.EnemyUnit[MultiCount2].ATK_Damage_Operation(9999999); //기본 인게임 즉사
                                if (MainPlayScript.EnemyUnit[MultiCount2].BaseUnitCheck == false) MainPlayScript.Effect_Make(32, new Vector3(MainPlayScript.EnemyUnit[MultiCount2].transform.position.x, MainPlayScript.EnemyUnit[MultiCount2].transform.position.y, MainPlayScript.EnemyUnit[MultiCount2].transform.position.z - 5), MainPlayScript.EnemyUnit[MultiCount2].transform); //효과음
                                // Die_Check is read after the damage, and each kill calls
                                // Arale_BurningOperation(1).
                                if (MainPlayScript.EnemyUnit[MultiCount2].Die_Check == true) MainPlayScript.Arale_BurningOperation(1); //아랄 스킬 처리
                                // Only enemies actually hit spend from the budget. With a budget
                                // of 5 the loop stops right after the fifth hit, and it simply
                                // ends if fewer enemies are ahead.
                                if (--MultiCount <= 0) break; //연산 범위 최대치 도달 시 중단
                            }
                        }
                    }
                }
            }
            else if (AniKind == AniState.Arale_SP_2) //아랄 버머 스킬 2 중단
            {
                // SP_2 hits a single enemy: the first one in EDO order that is alive and ahead,
                // after which the loop breaks.
                for (i2 = 0; i2 < MainPlayScript.EnemyUnit_MaxCount; i2++)
                {
                    MultiCount = MainPlayScript.EDO[i2]; //오브젝트 풀 순차 처리
                    if (MainPlayScript.EnemyUnit[MultiCount])
                    {
                        if (MainPlayScript.EnemyUnit[MultiCount].NowHP > 0)
                        {
                            if (Distace_Point.position.x < MainPlayScript.EnemyUnit[MultiCount].Distace_Point.position.x)
                            {
                                //데미지 공식 ((데미지 + (데미지 계수 * 현재 레벨)) - 방어력) -공격 효과 계열 별도 적용
                                MainPlayScript.EnemyUnit[MultiCount].ATK_Damage_Operation(GameController.Instance.SkillData[AraleSkill_Index, 0] + (GameController.Instance.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade) - MainPlayScript.EnemyUnit[MultiCount].Def_Result);
                                if (MainPlayScript.EnemyUnit[MultiCount].BaseUnitCheck == false) MainPlayScript.Effect_Make(32, new Vector3(MainPlayScript.EnemyUnit[MultiCount].transform.position.x, MainPlayScript.EnemyUnit[MultiCount].transform.position.y, MainPlayScript.EnemyUnit[MultiCount].transform.position.z - 5), MainPlayScript.EnemyUnit[MultiCount].transform); //효과음
                                if (MainPlayScript.EnemyUnit[MultiCount].Die_Check == true) MainPlayScript.Arale_BurningOperation(1); //아랄 스킬 처리
                                else //사망 상황 제외 후 진행
                                {
                                    // The shock value is column 6 plus the grade divided by column
                                    // 7, using integer division, so column 7 must not be 0.
                                    // Example: column 6 = 1, column 7 = 3 and grade 7 give 1 + 2 =
                                    // 3. Base units are skipped.
                                    if (MainPlayScript.EnemyUnit[MultiCount].BaseUnitCheck == false) MainPlayScript.EnemyUnit[MultiCount].Shock_Setting(GameController.Instance.SkillData[AraleSkill_Index, 6] + (AraleSkill_Grade / GameController.Instance.SkillData[AraleSkill_Index, 7])); //경직, 기지 제외
                                }
                                break; //무조건 단일 타격
                            }
                        }
                    }
                }
                // This sound plays after the loop whether or not any enemy was hit.
                SoundEFF_Script.Instance.Play(74); //중단 격돌음 재생
            }
            else if (AniKind == AniState.Arale_SP_3) //아랄 버머 스킬 3 분노의 질타 이펙트
            {
                // SP_3, SP_4, SP_7, SP_10, SP_11 and SP_15 only spawn a projectile with a fixed id
                // here; this method deals no damage for those states.
                Shot_Make(1000);
            }
            else if (AniKind == AniState.Arale_SP_4) //아랄 버머 스킬 4 역사의 창조 이펙트
            {
                Shot_Make(1001);
            }
            else if (AniKind == AniState.Arale_SP_5) //아랄 버머 스킬 5 분노의 질타
            {
                // SP_5 hits every living enemy ahead within 200 units in x, with no target budget.
                for (i = 0; i < MainPlayScript.EnemyUnit_MaxCount; i++)
                {
                    MultiCount = MainPlayScript.EDO[i]; //오브젝트 풀 순차 처리
                    if (MainPlayScript.EnemyUnit[MultiCount])
                    {
                        if (MainPlayScript.EnemyUnit[MultiCount].NowHP > 0)
                        {
                            if (Distace_Point.position.x < MainPlayScript.EnemyUnit[MultiCount].Distace_Point.position.x)
                            {
                                // The range test is inclusive: an enemy exactly 200 ahead is hit,
                                // one at 201 is not.
                                if (MainPlayScript.EnemyUnit[MultiCount].Distace_Point.position.x - Distace_Point.position.x <= 200) //사정거리 제한
                                {
                                    //데미지 공식 ((데미지 + (데미지 계수 * 현재 레벨)) - 방어력) -공격 효과 계열 별도 적용
                                    MainPlayScript.EnemyUnit[MultiCount].ATK_Damage_Operation(GameController.Instance.SkillData[AraleSkill_Index, 0] + (GameController.Instance.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade) - MainPlayScript.EnemyUnit[MultiCount].Def_Result);
                                    if (MainPlayScript.EnemyUnit[MultiCount].BaseUnitCheck == false) MainPlayScript.Effect_Make(32, new Vector3(MainPlayScript.EnemyUnit[MultiCount].transform.position.x, MainPlayScript.EnemyUnit[MultiCount].transform.position.y, MainPlayScript.EnemyUnit[MultiCount].transform.position.z - 5), MainPlayScript.EnemyUnit[MultiCount].transform); //효과음
                                    if (MainPlayScript.EnemyUnit[MultiCount].Die_Check == true) MainPlayScript.Arale_BurningOperation(1); //아랄 스킬 처리
                                }
                            }
                        }
                    }
                }
            }
            else if (AniKind == AniState.Arale_SP_6) //아랄 버머 스킬 6 역사의 창조
            {
                // SP_6 combines the SP_1 budget formula with the 200-unit range of SP_5. The
                // parentheses leave the result unchanged, since division is done before addition
                // anyway.
                MultiCount = GameController.Instance.SkillData[AraleSkill_Index, 3] + (AraleSkill_Grade / GameController.Instance.SkillData[AraleSkill_Index, 3]); //현재 처리 가능 수 카운트
                for (i = 0; i < MainPlayScript.EnemyUnit_MaxCount; i++)
                {
                    MultiCount2 = MainPlayScript.EDO[i]; //오브젝트 풀 순차 처리
                    if (MainPlayScript.EnemyUnit[MultiCount2])
                    {
                        if (MainPlayScript.EnemyUnit[MultiCount2].NowHP > 0)
                        {
                            if (Distace_Point.position.x < MainPlayScript.EnemyUnit[MultiCount2].Distace_Point.position.x)
                            {
                                if (MainPlayScript.EnemyUnit[MultiCount2].Distace_Point.position.x - Distace_Point.position.x <= 200) //사정거리 제한
                                {
                                    //데미지 공식 ((데미지 + (데미지 계수 * 현재 레벨)) - 방어력) -공격 효과 계열 별도 적용
                                    MainPlayScript.EnemyUnit[MultiCount2].ATK_Damage_Operation(GameController.Instance.SkillData[AraleSkill_Index, 0] + (GameController.Instance.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade) - MainPlayScript.EnemyUnit[MultiCount2].Def_Result);
                                    if (MainPlayScript.EnemyUnit[MultiCount2].Die_Check == true) MainPlayScript.Arale_BurningOperation(1); //아랄 스킬 처리
                                    else //사망 상황 제외 후 진행
                                    {
                                        // Survivors that are not base units get effect 31 and a
                                        // knockback; kills only feed Arale_BurningOperation(1).
                                        if (MainPlayScript.EnemyUnit[MultiCount2].BaseUnitCheck == false)
                                        {
                                            MainPlayScript.Effect_Make(31, new Vector3(MainPlayScript.EnemyUnit[MultiCount2].transform.position.x, MainPlayScript.EnemyUnit[MultiCount2].transform.position.y, MainPlayScript.EnemyUnit[MultiCount2].transform.position.z - 3), MainPlayScript.EnemyUnit[MultiCount2].transform); //효과음
                                            MainPlayScript.EnemyUnit[MultiCount2].KnockBack_Setting(0.5f, 100); //넉백
                                        }
                                    }
                                    // The budget counts every enemy hit, whether it was killed or
                                    // not.
                                    if (--MultiCount <= 0) break; //연산 범위 최대치 도달 시 중단
                                }
                            }
                        }
                    }
                }
            }
            else if (AniKind == AniState.Arale_SP_7) //아랄 버머 스킬 7 종언의 겁화 이펙트
            {
                Shot_Make(1002);
            }
            else if (AniKind == AniState.Arale_SP_8) //아랄 버머 스킬 8 종언의 겁화
            {
                // SP_8 uses the same budget formula but has no range limit.
                MultiCount = GameController.Instance.SkillData[AraleSkill_Index, 3] + (AraleSkill_Grade / GameController.Instance.SkillData[AraleSkill_Index, 3]); //현재 처리 가능 수 카운트
                for (i = 0; i < MainPlayScript.EnemyUnit_MaxCount; i++)
                {
                    MultiCount2 = MainPlayScript.EDO[i]; //오브젝트 풀 순차 처리
                    if (MainPlayScript.EnemyUnit[MultiCount2])
                    {
                        if (MainPlayScript.EnemyUnit[MultiCount2].NowHP > 0)
                        {
                            if (Distace_Point.position.x < MainPlayScript.EnemyUnit[MultiCount2].Distace_Point.position.x)
                            {
                                //데미지 공식 ((데미지 + (데미지 계수 * 현재 레벨)) - 방어력) -공격 효과 계열 별도 적용
                                MainPlayScript.EnemyUnit[MultiCount2].ATK_Damage_Operation(GameController.Instance.SkillData[AraleSkill_Index, 0] + (GameController.Instance.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade) - MainPlayScript.EnemyUnit[MultiCount2].Def_Result);
                                if (MainPlayScript.EnemyUnit[MultiCount2].Die_Check == true) MainPlayScript.Arale_BurningOperation(1); //아랄 스킬 처리
                                else
                                {
                                    if (MainPlayScript.EnemyUnit[MultiCount2].BaseUnitCheck == false) MainPlayScript.Effect_Make(32, new Vector3(MainPlayScript.EnemyUnit[MultiCount2].transform.position.x, MainPlayScript.EnemyUnit[MultiCount2].transform.position.y, MainPlayScript.EnemyUnit[MultiCount2].transform.position.z - 5), MainPlayScript.EnemyUnit[MultiCount2].transform); //효과음
                                    //지속 피해 갱신 개념으로 등록하면 이펙트 풀 적재로는 중지 불가, 지속 피해량만 갱신 처리
                                    if (!MainPlayScript.EnemyUnit[MultiCount2].BossCheck && !MainPlayScript.EnemyUnit[MultiCount2].BaseUnitCheck) //보스와 기지 제외
                                    {
                                        // A DotDamage of 0 marks an enemy with no damage-over-time
                                        // running yet. Only then is effect 5 created and its index
                                        // stored in DotDamage_Effect_OJ_Index, so a repeat hit
                                        // does not add a second effect.
                                        if (MainPlayScript.EnemyUnit[MultiCount2].DotDamage == 0) MainPlayScript.EnemyUnit[MultiCount2].DotDamage_Effect_OJ_Index = MainPlayScript.Effect_Make(5, new Vector3(MainPlayScript.EnemyUnit[MultiCount2].Distace_Point.position.x, MainPlayScript.EnemyUnit[MultiCount2].transform.position.y, MainPlayScript.EnemyUnit[MultiCount2].transform.position.z - 1), MainPlayScript.EnemyUnit[MultiCount2].transform);
                                        // Each surviving non-boss, non-base enemy hit, whether for
                                        // the first time or again, has DotDamage set to column 6
                                        // plus column 7 times the grade. The new amount replaces
                                        // the old one rather than adding to it, for example 10 + 4
                                        // * 3 = 22.
                                        MainPlayScript.EnemyUnit[MultiCount2].DotDamage = GameController.Instance.SkillData[AraleSkill_Index, 6] + (GameController.Instance.SkillData[AraleSkill_Index, 7] * AraleSkill_Grade);
                                    }
                                }
                                if (--MultiCount <= 0) break; //연산 범위 최대치 도달 시 중단
                            }
                        }
                    }
                }
            }
            else if (AniKind == AniState.Arale_SP_9) //아랄 버머 스킬 9 치료의 광선
            {
                MainPlayScript.Effect_Make(4, new Vector3(Unit_Transform.position.x, Unit_Transform.position.y + 5, Unit_Transform.position.z - 1), Unit_Transform);
                // Heals slot 0 by column 6 plus column 7 times the grade, for example 40 + 5 * 3 =
                // 55.
                MainPlayScript.PlayerUnit[0].NowHP += (GameController.Instance.SkillData[AraleSkill_Index, 6] + (GameController.Instance.SkillData[AraleSkill_Index, 7] * AraleSkill_Grade)); //아랄의 HP 회복(아랄의 0번 인덱스는 확정이므로 문제 없음 - 스킬은 아랄만 쓰는 확정)
                // HP is clamped to MaxHP before the gauge is refreshed, so the gauge is set from
                // the clamped value.
                if (MainPlayScript.PlayerUnit[0].NowHP >= MainPlayScript.PlayerUnit[0].MaxHP) MainPlayScript.PlayerUnit[0].NowHP = MainPlayScript.PlayerUnit[0].MaxHP;
                MainPlayScript.PlayerUnit[0].HP_Gauge_Setting();
                SoundEFF_Script.Instance.Play(50); //효과음 재생
            }
            else if (AniKind == AniState.Arale_SP_10) //아랄 버머 스킬 10 광휘의 천축선 이펙트
            {
                Shot_Make(1004);
            }
            else if (AniKind == AniState.Arale_SP_11) //아랄 버머 스킬 11 웅대한 규모의 기계장치 이펙트
            {
                Shot_Make(1005);
            }
            else if (AniKind == AniState.Arale_SP_12) //아랄 버머 스킬 12 충전의 빛
            {
                MainPlayScript.Effect_Make(11, new Vector3(Unit_Transform.position.x, Unit_Transform.position.y + 10, Unit_Transform.position.z - 1), Unit_Transform);
                MainPlayScript.CopyGun_Now_Battery += GameController.Instance.SkillData[AraleSkill_Index, 6] + (GameController.Instance.SkillData[AraleSkill_Index, 7] * AraleSkill_Grade); //배터리 회복
                // The battery gain uses the same column 6 plus column 7 times grade form and is
                // capped at CopyGun_Max_Battery.
                if (MainPlayScript.CopyGun_Now_Battery > MainPlayScript.CopyGun_Max_Battery) MainPlayScript.CopyGun_Now_Battery = MainPlayScript.CopyGun_Max_Battery;
                SoundEFF_Script.Instance.Play(48); //효과음 재생
            }
            else if (AniKind == AniState.Arale_SP_13) //아랄 버머 스킬 13 고름의 비
            {
                // SP_13 clears the latch on frames 0 and 1, so the branch is entered again on each
                // call. From frame 2 onward the latch stays set, so the damage below is dealt once
                // for that animation.
                if (AniIndex < 2)
                    Atk_Operation_Check = false; //2개의 이펙트쯤 처리하면 비가 시작됨 - HP 변경
                else
                {
                    // Every living enemy ahead is hit, with no budget and no range limit.
                    for (i = 0; i < MainPlayScript.EnemyUnit_MaxCount; i++)
                    {
                        //적 스킬이나 아랄 스킬은 오브젝트 풀 처리
                        MultiCount = MainPlayScript.EDO[i]; //오브젝트 풀 순차 처리
                        if (MainPlayScript.EnemyUnit[MultiCount])
                        {
                            if (MainPlayScript.EnemyUnit[MultiCount].NowHP > 0)
                            {
                                if (Distace_Point.position.x < MainPlayScript.EnemyUnit[MultiCount].Distace_Point.position.x)
                                {
                                    //데미지 공식 ((데미지 + (데미지 계수 * 현재 레벨)) - 방어력) -공격 효과 계열 별도 적용 - 하드 코드 방식
                                    MainPlayScript.EnemyUnit[MultiCount].ATK_Damage_Operation(GameController.Instance.SkillData[AraleSkill_Index, 0] + (GameController.Instance.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade) - MainPlayScript.EnemyUnit[MultiCount].Def_Result);
                                    if (MainPlayScript.EnemyUnit[MultiCount].BaseUnitCheck == false) MainPlayScript.Effect_Make(30, new Vector3(MainPlayScript.EnemyUnit[MultiCount].transform.position.x, MainPlayScript.EnemyUnit[MultiCount].transform.position.y, MainPlayScript.EnemyUnit[MultiCount].transform.position.z - 5), MainPlayScript.EnemyUnit[MultiCount].transform); //효과음
                                    if (MainPlayScript.EnemyUnit[MultiCount].Die_Check == true) MainPlayScript.Arale_BurningOperation(1); //아랄 스킬 처리
                                }
                            }
                        }
                    }
                }
            }
            else if (AniKind == AniState.Arale_SP_14) //아랄 버머 스킬 14 증식의 목마
            {
                // Clearing the latch first makes SP_14 run on every call for as long as the
                // animation stays in this state.
                Atk_Operation_Check = false; //끊임없이 아랄 어택탕
                if (AniIndex == 0)
                {
                    // Arale_SP_14_Check makes projectile 1006 spawn only once, even while frame 0
                    // repeats.
                    if (!Arale_SP_14_Check)
                    {
                        Shot_Make(1006); //복사본 증식의 목마 처리기 불러오기
                        Arale_SP_14_Check = true; //1회성 증식 방지
                        SoundEFF_Script.Instance.Play(58); //효과음 재생
                    }
                }
                else if (AniIndex == 2)
                {
                    // On frame 2 the frame is pulled back to 1, so frames 1 and 2 loop for as long
                    // as Arale_SP_14_Check stays true.
                    --AniIndex;
                    if (!Arale_SP_14_Check)
                    {
                        Atk_Operation_Check = true; //공격 중지
                        // Once the flag reads false, the latch is set and the frame jumps to
                        // Length - 2, which is 4 for a 6-frame animation. The end branch can then
                        // fire when the frame reaches Length - 1.
                        AniIndex = AniData[UnitIndex][(int)AniKind].Length - 2; //실행 끝나면 스킬 초기 상태로
                    }
                }
            }
            else if (AniKind == AniState.Arale_SP_15) //아랄 버머 스킬 15 프로그램 방정식
            {
                Shot_Make(1007); //광선
                SoundEFF_Script.Instance.Play(60); //효과음 재생
            }
        }
        else if (UnitIndex == 2 && !Atk_Operation_Check) //아카잔 전용 타격 범위 등록 방식
        {
            if (AniKind == AniState.Attack)
            {
                if (Atk_Frame[UnitIndex] == AniIndex)
                {
                    Atk_Operation_Check = true; //여러번 발사 방지용
                    Shot_Make(UnitIndex); //발사체 생성
                }
            }
            else if (AniKind == AniState.SpecialAttack)
            {
                // SpecialAttack spawns on frames 1, 3 and 5, and only while Atk_AniTime_0 is 0.
                // Because the latch is set only on frame 5, frames 1 and 3 can each spawn, and the
                // attack can end only after the frame-5 spawn.
                if ((AniIndex == 1 || AniIndex == 3 || AniIndex == 5) && Atk_AniTime_0 == 0) //2타, 4타, 6타 시동음 통합
                {
                    Shot_Make(UnitIndex); //발사체 생성
                    if (AniIndex == 5) Atk_Operation_Check = true; //마지막 타는 무조건 하나 만들어지면 끝(스킬 중복 방지)
                }
            }
        }
        else if (UnitIndex == 8 && !Atk_Operation_Check) //가오 전용 타격 범위 등록 방식
        {
            // Unit 8 deals damage straight to Atk_Index with no projectile. For Attack it does so
            // on its Atk_Frame, with the same target checks as the branch for units up to 12.
            if (AniKind == AniState.Attack)
            {
                if (Atk_Frame[UnitIndex] == AniIndex)
                {
                    Atk_Operation_Check = true; //여러번 발사 방지용
                    if (Atk_Index >= 0)
                    {
                        if (MainPlayScript.EnemyUnit[Atk_Index])
                        {
                            if (MainPlayScript.EnemyUnit[Atk_Index].NowHP > 0)
                            {
                                MainPlayScript.EnemyUnit[Atk_Index].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Atk_Index].Def_Result); //공격
                                Unit_ATK_Init();
                            }
                        }
                    }
                }
            }
            else if (AniKind == AniState.SpecialAttack)
            {
                // SpecialAttack lands on frame 3, and the knockback flag is applied to non-base
                // targets.
                if (AniIndex == 3) //발광 시작 지점
                {
                    Atk_Operation_Check = true; //여러번 발사 방지용
                    if (Atk_Index >= 0)
                    {
                        if (MainPlayScript.EnemyUnit[Atk_Index])
                        {
                            if (MainPlayScript.EnemyUnit[Atk_Index].NowHP > 0)
                            {
                                MainPlayScript.EnemyUnit[Atk_Index].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Atk_Index].Def_Result); //공격
                                if (Unit_8_KnockBackCheck && !MainPlayScript.EnemyUnit[Atk_Index].BaseUnitCheck) MainPlayScript.EnemyUnit[Atk_Index].KnockBack_Setting(0.5f, 100); //넉백
                                Unit_ATK_Init();
                            }
                        }
                    }
                    // Cleared after use, as units 5, 9 and 10 do, so the roll holds for this
                    // attack only.
                    Unit_8_KnockBackCheck = false;
                }
            }
        }
        //공격 종료
        else if (AniData[UnitIndex][(int)AniKind].Length - 1 <= AniIndex)
        {
            Atk_Check = false;
            Atk_Operation_Check = false;
            Atk_Now_delay = Atk_delay;
            Atk_Index = -1; //임시 초기화
            AraleSkillCheck = false; //아랄 스킬 종료
            // Unlike the early finish of units 66, 77 and 83, this path also clears
            // AraleSkillCheck and returns the unit to Stand.
            AniPlay(AniState.Stand);
        }
    }
}
