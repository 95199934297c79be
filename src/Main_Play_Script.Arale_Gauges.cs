/*
 * Runs the play screen's per-call logic for the Arale unit: the wave warning countdown, the HP
 * dial, the minimap gauge and wave triggers for each map kind, the time-stop timers, the burning
 * star gauge, the copy gun and robovitan refills, unit cooldown buttons, experience gain and
 * end-of-play flags. All timers step by Time.deltaTime and read or write fields of this partial
 * class, plus the active save slot and data tables on GameController.Instance. A wave trigger sets
 * EnemyMake_WarningTime and EnemyMake_WarningCount, and the top of Arale_UI_Operation counts these
 * down on later calls. Arale_BurningOperation refreshes the burning UI through
 * Arale_BurningGaugeSetting, which sets BurningAniCheck. Arale_Burning_UI_AniOperation pulses the
 * effect only while that flag is set.
 */
using UnityEngine;

public partial class Main_Play_Script : MonoBehaviour
{
    //----------------------------------------
    // Function - PUP 관련 함수
    //----------------------------------------
    // Arale UI 연산
    void Arale_UI_Operation()
    {
        // 몬스터 웨이브 알람 타이머
        if (EnemyMake_WarningTime > 0)
        {
            // A trigger resets the count to 0, so the next call plays sound 7 and moves the count
            // to 1. Once the two-second timer is at 1 or less it plays again and moves to 2,
            // giving two plays about a second apart. Triggers below set the timer after this block
            // has already run, so the first play lands on the following call.
            if (EnemyMake_WarningCount == 0)
            {
                EnemyMake_WarningCount = 1;
                SoundEFF_Script.Instance.Play(7);
            }
            else if (EnemyMake_WarningCount == 1 && EnemyMake_WarningTime <= 1)
            {
                EnemyMake_WarningCount = 2;
                SoundEFF_Script.Instance.Play(7);
            }

            // When the timer crosses zero it is clamped to 0 so the outer check stops the
            // countdown, and the warning image is hidden.
            EnemyMake_WarningTime -= Time.deltaTime;
            if (EnemyMake_WarningTime <= 0)
            {
                EnemyMake_WarningTime = 0;
                PUP_Warning_Img.renderer.enabled = false;
            }
        }

        // Without the Arale unit everything below is skipped, including the minimap gauge and the
        // wave triggers of every map kind.
        if (PlayerUnit[Arale] == null)
            return;

        // The dial angle runs from -90 degrees at zero HP to 0 at full HP; at half HP it is -90 +
        // 45 = -45.
        PUP_Arale_HP_Img.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90 + PlayerUnit[Arale].NowHP * 90 / PlayerUnit[Arale].MaxHP));

        // 맵 종류 - 기본단계
        if (MiniMapKind == 0)
        {
            // 미니맵 게이지 출력
            if (BaseDieCheck == false && EnemyUnit[0] != null)
            {
                // The gauge sprite is 55 units wide at full base HP and 6 tall, and its width
                // shrinks in proportion to HP.
                PUP_MiniMap_Gauge_Img.SetSize(55 * EnemyUnit[0].NowHP / EnemyUnit[0].MaxHP, 6);

                // PosX is the visible share of the source rect width. Offsetting x by width - PosX
                // keeps the right-hand end of the texture, so it is cut rather than squashed. For
                // example, width 100 at half HP gives PosX 50, starting 50 in.
                float PosX = MiniMap_Gauge_Rect.width * EnemyUnit[0].NowHP / EnemyUnit[0].MaxHP;
                PUP_MiniMap_Gauge_Img.SetUVs(new Rect(MiniMap_Gauge_Rect.x + (MiniMap_Gauge_Rect.width - PosX),
                                                      MiniMap_Gauge_Rect.y,
                                                      PosX,
                                                      MiniMap_Gauge_Rect.height));

                // 기지 HP 50%
                if (WarningPointCheck[2] == true &&
                    EnemyUnit[0].NowHP <= EnemyUnit[0].MaxHP * 0.5f)
                {
                    // WarningPointCheck[2] is a one-shot flag for the 50 percent base point.
                    // Clearing it first stops this block from firing again on later calls while HP
                    // stays low.
                    WarningPointCheck[2] = false;
                    PUP_Warning_Img.renderer.enabled = true;
                    // Timer 2 and count 0 restart the warning sequence handled at the top of this
                    // method.
                    EnemyMake_WarningTime = 2;
                    EnemyMake_WarningCount = 0;

                    // Two passes over stage columns 9, 11, 13, 15 and 17: each nonzero value v
                    // leads to Enemy_Unit_Make(12 + v), and zero columns are skipped. One trigger
                    // can therefore make up to ten calls.
                    for (int i = 0; i < 2; i++)
                    {
                        if (GameController.Instance.StageData[NowStage, 9] != 0)
                            Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 9]);
                        if (GameController.Instance.StageData[NowStage, 11] != 0)
                            Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 11]);
                        if (GameController.Instance.StageData[NowStage, 13] != 0)
                            Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 13]);
                        if (GameController.Instance.StageData[NowStage, 15] != 0)
                            Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 15]);
                        if (GameController.Instance.StageData[NowStage, 17] != 0)
                            Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 17]);
                    }

                    // Every living player unit, Arale included, gets Stun_Setting(2) when a wave
                    // point fires; null slots and units at 0 HP or below are passed over.
                    for (int i = 0; i < PlayerUnit_MaxCount; i++)
                    {
                        if (PlayerUnit[i] != null && PlayerUnit[i].NowHP > 0)
                        {
                            PlayerUnit[i].Stun_Setting(2);
                        }
                    }
                }
            }
            else
            {
                // With the base destroyed or absent, the gauge collapses to zero width.
                PUP_MiniMap_Gauge_Img.SetSize(0, 6);
            }
        }

        // 맵 종류 - 랜덤 모드
        else if (MiniMapKind == 1)
        {
            // Random mode scales the same 55-unit gauge and UV crop by RandomMode_HPSum against
            // the stage total in column 3 of the stage row.
            PUP_MiniMap_Gauge_Img.SetSize(55 * RandomMode_HPSum / GameController.Instance.StageData[NowStage, 3], 6);

            float PosX = MiniMap_Gauge_Rect.width * RandomMode_HPSum / GameController.Instance.StageData[NowStage, 3];
            PUP_MiniMap_Gauge_Img.SetUVs(new Rect(MiniMap_Gauge_Rect.x + (MiniMap_Gauge_Rect.width - PosX),
                                                  MiniMap_Gauge_Rect.y,
                                                  PosX,
                                                  MiniMap_Gauge_Rect.height));

            // Index 0 fires below 60 percent of the stage total and index 1 below 30 percent, so a
            // total of 1000 gives points under 600 and under 300. One large drop can fire both in
            // the same call, since the loop checks i = 0 and then i = 1.
            for (int i = 0; i < 2; i++)
            {
                // 지점 체크, 총 HP량 비례
                if (WarningPointCheck[i] == true &&
                    RandomMode_HPSum < GameController.Instance.StageData[NowStage, 3] * (0.6f - i * 0.3f))
                {
                    WarningPointCheck[i] = false;
                    PUP_Warning_Img.renderer.enabled = true;
                    EnemyMake_WarningTime = 2;
                    EnemyMake_WarningCount = 0;
                    for (int j = 0; j < 2; j++)
                    {
                        if (GameController.Instance.StageData[NowStage, 9] != 0)
                            Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 9]);
                        if (GameController.Instance.StageData[NowStage, 11] != 0)
                            Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 11]);
                        if (GameController.Instance.StageData[NowStage, 13] != 0)
                            Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 13]);
                        if (GameController.Instance.StageData[NowStage, 15] != 0)
                            Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 15]);
                        if (GameController.Instance.StageData[NowStage, 17] != 0)
                            Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 17]);
                    }

                    for (int j = 0; j < PlayerUnit_MaxCount; j++)
                    {
                        if (PlayerUnit[j] != null && PlayerUnit[j].NowHP > 0)
                        {
                            PlayerUnit[j].Stun_Setting(2);
                        }
                    }
                }
            }
        }

        // 맵 종류 - 추격형
        else if (MiniMapKind == 2)
        {
            // Chase mode maps the local x of PlayerUnit[1] onto the minimap at a 24/280 scale and
            // clamps the left edge at -24. For example, x = 560 gives 48, while x = -560 gives
            // -48, which becomes -24. While PlayerUnit[1] is null the icon keeps its last
            // position, and the checks below still compare against it.
            if (PlayerUnit[1] != null)
            {
                PUP_MiniMap_EndIcon_Img[1].transform.localPosition = new Vector3(PlayerUnit[1].transform.localPosition.x * 24 / 280, 0.5f, -2);
                if (PUP_MiniMap_EndIcon_Img[1].transform.localPosition.x < -24)
                    PUP_MiniMap_EndIcon_Img[1].transform.localPosition = new Vector3(-24, 0.5f, -2);
            }

            for (int i = 0; i < 2; i++)
            {
                if (WarningPointCheck[i])
                {
                    // A wave point fires once the icon's x passes that wave marker's x. The marker
                    // positions are read from their transforms and are not computed here.
                    if (PUP_MiniMap_EndIcon_Img[1].transform.localPosition.x >
                        PUP_MiniMap_EnemyWave_Img[i].transform.localPosition.x)
                    {
                        WarningPointCheck[i] = false;
                        PUP_Warning_Img.renderer.enabled = true;
                        EnemyMake_WarningTime = 2;
                        EnemyMake_WarningCount = 0;
                        for (int j = 0; j < 2; j++)
                        {
                            if (GameController.Instance.StageData[NowStage, 9] != 0)
                                Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 9]);
                            if (GameController.Instance.StageData[NowStage, 11] != 0)
                                Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 11]);
                            if (GameController.Instance.StageData[NowStage, 13] != 0)
                                Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 13]);
                            if (GameController.Instance.StageData[NowStage, 15] != 0)
                                Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 15]);
                            if (GameController.Instance.StageData[NowStage, 17] != 0)
                                Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 17]);
                        }

                        for (int j = 0; j < PlayerUnit_MaxCount; j++)
                        {
                            if (PlayerUnit[j] != null && PlayerUnit[j].NowHP > 0)
                            {
                                PlayerUnit[j].Stun_Setting(2);
                            }
                        }
                    }
                }
            }
        }

        // 맵 종류 - 무한챌린지
        else if (MiniMapKind == 3)
        {
            // 단계 필요 HP량 보정
            int NeedHP = GameController.Instance.EndlessStageData[Endless_Wave_Count, 0];
            // From 100 total endless waves on, the HP needed is doubled, which also moves both
            // warning points. A table value of 500 becomes 1000, putting the points at 600 and
            // 300.
            if (Endless_Wave_TotalCount >= 100)
                NeedHP = GameController.Instance.EndlessStageData[Endless_Wave_Count, 0] * 2;

            // The gauge and UV crop follow the same scheme as the other modes, using
            // Endless_Wave_HPSum over NeedHP.
            PUP_MiniMap_Gauge_Img.SetSize(55 * Endless_Wave_HPSum / NeedHP, 6);

            float PosX = MiniMap_Gauge_Rect.width * Endless_Wave_HPSum / NeedHP;
            PUP_MiniMap_Gauge_Img.SetUVs(new Rect(MiniMap_Gauge_Rect.x + (MiniMap_Gauge_Rect.width - PosX),
                                                  MiniMap_Gauge_Rect.y,
                                                  PosX,
                                                  MiniMap_Gauge_Rect.height));

            for (int i = 0; i < 2; i++)
            {
                // 지점 체크, 총 HP량 비례
                if (WarningPointCheck[i] == true &&
                    Endless_Wave_HPSum < NeedHP * (0.6f - i * 0.3f))
                {
                    WarningPointCheck[i] = false;
                    PUP_Warning_Img.renderer.enabled = true;
                    EnemyMake_WarningTime = 2;
                    EnemyMake_WarningCount = 0;
                    for (int j = 0; j < 2; j++)
                    {
                        // Endless mode reads enemy values from even columns 6 to 14 of the wave
                        // row instead of the stage row's odd columns. It keeps the 12 offset and
                        // the two passes.
                        if (GameController.Instance.EndlessStageData[Endless_Wave_Count, 6] != 0)
                            Enemy_Unit_Make(12 + GameController.Instance.EndlessStageData[Endless_Wave_Count, 6]);
                        if (GameController.Instance.EndlessStageData[Endless_Wave_Count, 8] != 0)
                            Enemy_Unit_Make(12 + GameController.Instance.EndlessStageData[Endless_Wave_Count, 8]);
                        if (GameController.Instance.EndlessStageData[Endless_Wave_Count, 10] != 0)
                            Enemy_Unit_Make(12 + GameController.Instance.EndlessStageData[Endless_Wave_Count, 10]);
                        if (GameController.Instance.EndlessStageData[Endless_Wave_Count, 12] != 0)
                            Enemy_Unit_Make(12 + GameController.Instance.EndlessStageData[Endless_Wave_Count, 12]);
                        if (GameController.Instance.EndlessStageData[Endless_Wave_Count, 14] != 0)
                            Enemy_Unit_Make(12 + GameController.Instance.EndlessStageData[Endless_Wave_Count, 14]);
                    }

                    for (int j = 0; j < PlayerUnit_MaxCount; j++)
                    {
                        if (PlayerUnit[j] != null && PlayerUnit[j].NowHP > 0)
                        {
                            PlayerUnit[j].Stun_Setting(2);
                        }
                    }
                }
            }
        }
    }

    // 시간정지 연산
    void Stop_Effect_Operation()
    {
        // 시간정지 능력 체크
        if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[26] > 0)
        {
            // 쿨타임이 없는 경우
            if (Stop_Effect_CoolTime == 0)
            {
                // 시간정지 효과 시간
                if (Stop_Effect_Time > 0)
                {
                    // The method does nothing unless the grade at ability index 26 is above zero.
                    // The run only counts down while Stop_Effect_Time is positive and the cooldown
                    // is zero. On expiry it clears Stop_Effect_Check, starts the cooldown at
                    // Stop_Effect_CoolTimeMAX, flags the effect object at Stop_Effect_OJ_Index for
                    // destruction and plays animation 2 on the stop icon.
                    Stop_Effect_Time -= Time.deltaTime;
                    if (Stop_Effect_Time <= 0)
                    {
                        Stop_Effect_Check = false;
                        Stop_Effect_Time = 0;
                        Stop_Effect_CoolTime = Stop_Effect_CoolTimeMAX;

                        Effect_OJ[Stop_Effect_OJ_Index].Destroy_Check = true;
                        PUP_Arale_Stop_Img.PlayAnim(2);
                    }
                }
            }

            // 쿨타임이 있는 경우
            else
            {
                // When the cooldown reaches zero, every time-stop field returns to its idle value
                // and the icon goes back to animation 0. The zero cooldown is what lets the branch
                // above run again.
                Stop_Effect_CoolTime -= Time.deltaTime;
                if (Stop_Effect_CoolTime <= 0)
                {
                    Stop_Effect_Check = false;
                    Stop_Effect_OJ_Index = 0;
                    Stop_Effect_Time = 0;
                    Stop_Effect_CoolTime = 0;

                    PUP_Arale_Stop_Img.PlayAnim(0);
                }
            }
        }
    }

    // 버닝스타 벌어 Animation
    void Arale_Burning_UI_AniOperation()
    {
        // Alpha moves at 2 per second between 0 and 1, so each fade takes 0.5 seconds and a full
        // pulse takes 1 second. XOR with 1 flips the direction between 0 and 1 at each end.
        if (!BurningAniCheck)
            return;

        if (BurningAniDirection == 0)
        {
            BurningAniAlpha -= Time.deltaTime * 2;
            if (BurningAniAlpha <= 0)
            {
                BurningAniAlpha = 0;
                BurningAniDirection ^= 1;
            }
        }
        else
        {
            BurningAniAlpha += Time.deltaTime * 2;
            if (BurningAniAlpha >= 1)
            {
                BurningAniAlpha = 1;
                BurningAniDirection ^= 1;
            }
        }

        // The current alpha is applied to the effect image on every call while the flag is set,
        // including calls where it just hit an end.
        PUP_Arale_Bur_Star_Eff_Img.SetColor(new Color(1, 1, 1, BurningAniAlpha));
    }

    // 버닝스타 적립
    public void Arale_BurningOperation(int PlusNum)
    {
        // The earned amount is doubled, then raised by the ability 22 percentage, with the bonus
        // truncated. For example, 5 doubles to 10; grade 2 with a table value of 10 gives 0.2,
        // adding (int)2 for a total of 12.
        PlusNum *= 2;
        // 어빌리티 - 버닝스타 이득
        float Bonus = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[22] * GameController.Instance.AbilityData[22, 3] * 0.01f;
        PlusNum += (int)(PlusNum * Bonus);

        BurningGauge += PlusNum;

        // 어빌리티 - 버닝스타 한계
        if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[25] == 0)
        {
            // The cap depends on the grade at ability index 25: grade 0 caps at 100, grade 1 at
            // 200, and any other grade at 300. The full 300 tier below is therefore reachable only
            // from grade 2 up.
            if (BurningGauge >= 100)
                BurningGauge = 100;
        }
        else if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[25] == 1)
        {
            if (BurningGauge >= 200)
                BurningGauge = 200;
        }
        else
        {
            if (BurningGauge >= 300)
                BurningGauge = 300;
        }

        // The UI is refreshed on every gain, even when the cap leaves the gauge unchanged.
        Arale_BurningGaugeSetting();
    }

    // 버닝스타 상태 UI 세팅
    void Arale_BurningGaugeSetting()
    {
        // Each full 100 of gauge lights one more ring segment and a higher star and number
        // animation. At exactly 300 all three segments sit at 0 degrees.
        if (BurningGauge == 300)
        {
            // 버닝스타 벌어 Animation
            BurningAniCheck = true;

            PUP_Arale_Bur_Star_Eff_Img.renderer.enabled = true;
            PUP_Arale_Bur_Star_Img.PlayAnim(3);
            PUP_Arale_Bur_Star_Num_Img.renderer.enabled = true;
            PUP_Arale_Bur_Star_Num_Img.PlayAnim(2);
            PUP_Arale_Burning_Img[1].renderer.enabled = true;
            PUP_Arale_Burning_Img[2].renderer.enabled = true;

            PUP_Arale_Burning_Img[0].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            PUP_Arale_Burning_Img[1].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            PUP_Arale_Burning_Img[2].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
        }
        else if (BurningGauge >= 200)
        {
            // 버닝스타 벌어 Animation
            BurningAniCheck = true;

            PUP_Arale_Bur_Star_Eff_Img.renderer.enabled = true;
            PUP_Arale_Bur_Star_Img.PlayAnim(2);
            PUP_Arale_Bur_Star_Num_Img.renderer.enabled = true;
            PUP_Arale_Bur_Star_Num_Img.PlayAnim(1);

            PUP_Arale_Burning_Img[0].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            PUP_Arale_Burning_Img[1].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            PUP_Arale_Burning_Img[1].renderer.enabled = true;
            PUP_Arale_Burning_Img[2].renderer.enabled = true;
            // A partial segment starts at 90 degrees when its tier begins and turns toward 0 as
            // the tier fills; a gauge of 250 gives 90 - 50 * 90 / 100 = 45 degrees.
            PUP_Arale_Burning_Img[2].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90 - (BurningGauge - 200) * 90 / 100));
        }
        else if (BurningGauge >= 100)
        {
            // 버닝스타 벌어 Animation
            BurningAniCheck = true;

            PUP_Arale_Bur_Star_Eff_Img.renderer.enabled = true;
            PUP_Arale_Bur_Star_Img.PlayAnim(1);
            PUP_Arale_Bur_Star_Num_Img.renderer.enabled = true;
            PUP_Arale_Bur_Star_Num_Img.PlayAnim(0);

            PUP_Arale_Burning_Img[0].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            PUP_Arale_Burning_Img[1].renderer.enabled = true;
            // In the 100 to 199 tier only the second segment turns; a gauge of 130 gives 90 - 27 =
            // 63 degrees.
            PUP_Arale_Burning_Img[1].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90 - (BurningGauge - 100) * 90 / 100));
        }
        else
        {
            PUP_Arale_Bur_Star_Img.PlayAnim(0);

            // Below 100 only the first segment turns; a gauge of 40 gives 90 - 36 = 54 degrees.
            PUP_Arale_Burning_Img[0].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90 - BurningGauge * 90 / 100));
        }
    }


    //----------------------------------------
    // Function - 연산 관련 함수
    //----------------------------------------
    // 게이지 연산
    void Gauge_Operation()
    {
        // 일시정지 체크 or 튜토리얼
        if (GamePlayStopCheck || NowStage % 20 == 4)
            return;

        // 카피건 게이지
        if (CopyGun_Now_Battery < CopyGun_Max_Battery)
        {
            // Refill ticks come every AraleData[14] hundredths of a second, so a value of 50 means
            // one tick per 0.5 seconds. The timer is set to 0 on a tick, dropping any overshoot
            // past the interval.
            CopyGun_Now_Time += Time.deltaTime;
            if (CopyGun_Now_Time >= GameController.Instance.AraleData[14] * 0.01f)
            {
                CopyGun_Now_Time = 0;

                // Each tick adds the base AraleData[13]. The cheat flag fills the battery, and the
                // clamp below keeps the later bonuses from passing the maximum.
                CopyGun_Now_Battery += GameController.Instance.AraleData[13];

                if (GameController.Instance.Cheat_Check_3)
                    CopyGun_Now_Battery = CopyGun_Max_Battery;

                // 보유 칩셋 체크
                float Bonus = 0;
                // Every slot holding chipset 9 adds its own percentage: ItemData[8,1] plus
                // ItemData[8,2] per grade step, with Ability_Chipset_Up counted in the grade. For
                // example, 10 + 5 * 2 = 20 percent, which adds 0.6 to a base of 3. The percentages
                // are summed and applied to the base, not compounded.
                for (int i = 0; i < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot.Length; i++)
                {
                    if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[i] == 9)
                    {
                        Bonus += (GameController.Instance.ItemData[8, 1] + GameController.Instance.ItemData[8, 2] * 
                                    (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Slot[i] + Ability_Chipset_Up)) * 0.01f;
                    }
                }
                CopyGun_Now_Battery += GameController.Instance.AraleData[13] * Bonus;

                // 어빌리티 보유 체크
                Bonus = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[10] *
                                    GameController.Instance.AbilityData[10, 3] * 0.01f;
                // The ability 10 percentage is also taken from the base amount, then the total is
                // clamped to the maximum.
                CopyGun_Now_Battery += GameController.Instance.AraleData[13] * Bonus;

                if (CopyGun_Now_Battery > CopyGun_Max_Battery)
                    CopyGun_Now_Battery = CopyGun_Max_Battery;
            }
        }

        // 카피건 배터리 출력
        PUP_CopyGun_Battery_Img.SetSize((int)CopyGun_Now_Battery * 24 / (int)CopyGun_Max_Battery, 13);
        // The bar width uses integer math on truncated values; 37.8 of 100 gives 37 * 24 / 100 = 8
        // units. The text shows the truncated battery as well.
        PUP_CopyGun_Now_Battery_Text.Text = string.Empty + (int)CopyGun_Now_Battery;

        // 로보비탄 게이지
        if (Robovitan_Now_Gauge < Robovitan_Max_Gauge)
        {
            Robovitan_Now_Time += Time.deltaTime;
            // Robovitan follows the copy gun scheme: interval AraleData[11], base AraleData[10],
            // chipset 7 with ItemData row 6, and ability 7.
            if (Robovitan_Now_Time >= GameController.Instance.AraleData[11] * 0.01f)
            {
                Robovitan_Now_Time = 0;

                Robovitan_Now_Gauge += GameController.Instance.AraleData[10];

                if (GameController.Instance.Cheat_Check_4)
                    Robovitan_Now_Gauge = Robovitan_Max_Gauge;

                // 보유 칩셋 체크
                float Bonus = 0;
                for (int i = 0; i < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot.Length; i++)
                {
                    if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[i] == 7)
                    {
                        Bonus += (GameController.Instance.ItemData[6, 1] + GameController.Instance.ItemData[6, 2] * 
                                    (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Slot[i] + Ability_Chipset_Up)) * 0.01f;
                    }
                }
                Robovitan_Now_Gauge += GameController.Instance.AraleData[10] * Bonus;

                // 어빌리티 보유 체크
                Bonus = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[7] *
                                    GameController.Instance.AbilityData[7, 3] * 0.01f;
                Robovitan_Now_Gauge += GameController.Instance.AraleData[10] * Bonus;

                if (Robovitan_Now_Gauge > Robovitan_Max_Gauge)
                    Robovitan_Now_Gauge = Robovitan_Max_Gauge;

                //=======================================
                // 스킬 버튼
                //=======================================
                for (int i = 0; i < PUP_Skill_Button.Length; i++)
                {
                    // Skill slots store the skill row plus one, with zero meaning empty, and the
                    // cost is SkillData column 2 of that row. The icon plays the row index when
                    // the gauge covers the cost and the row index plus 12 when it does not; a slot
                    // value of 3 plays 2 or 14. These icons change only on a refill tick, so this
                    // method does not refresh them while the gauge is full.
                    if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] > 0)
                    {
                        if (Robovitan_Now_Gauge >=
                            GameController.Instance.SkillData[GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] - 1, 2])   // 값 비용 게이지
                        {
                            PUP_Skill_Img[i].PlayAnim(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] - 1);
                        }
                        else
                        {
                            PUP_Skill_Img[i].PlayAnim(GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Skill_Slot[i] - 1 + 12);
                        }
                    }
                }
            }
        }

        // 로보비탄 배터리 출력
        PUP_Robovitan_Gauge_Img.SetSize((int)Robovitan_Now_Gauge * 24 / (int)Robovitan_Max_Gauge, 13);
        // The robovitan bar and text use the same truncated integer math as the copy gun display.
        PUP_Robovitan_Now_Gauge_Text.Text = string.Empty + (int)Robovitan_Now_Gauge;
    }

    // 쿨타임 연산
    void UnitCoolTime_Operation()
    {
        // 일시정지 체크 or 튜토리얼
        if (GamePlayStopCheck || NowStage % 20 == 4)
            return;

        // Each positive cooldown counts down in seconds; zero entries are left alone.
        for (int i = 0; i < Unit_CoolTime.Length; i++)
        {
            if (Unit_CoolTime[i] > 0)
            {
                Unit_CoolTime[i] -= Time.deltaTime;

                // 어빌리티 보유 체크
                float Bonus = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[11] *
                                    GameController.Instance.AbilityData[11, 3] * 0.01f;

                // Temp is the unit's cooldown from UnitData column 1, reduced by the ability 11
                // percentage and held in hundredths of a second. A value of 500 with a 10 percent
                // bonus gives 450, which is 4.5 seconds.
                float Temp = GameController.Instance.UnitData[i, 1] - GameController.Instance.UnitData[i, 1] * Bonus;

                // 버튼 이미지 쿨타임
                PUP_UnitCoolTime_Img[i].SetSize(24, Unit_CoolTime[i] * 23.5f / (Temp * 0.01f));

                // The overlay height is 23.5 units times the remaining share, so 2.25 of 4.5
                // seconds gives 11.75. The UV rect keeps the same share of the source height,
                // offset by height - PosY, so the picture is cut rather than stretched.
                float PosY = Unit_CoolTime_Rect[i].height * Unit_CoolTime[i] / (Temp * 0.01f);
                PUP_UnitCoolTime_Img[i].SetUVs(new Rect(Unit_CoolTime_Rect[i].x,
                                                        Unit_CoolTime_Rect[i].y + (Unit_CoolTime_Rect[i].height - PosY),
                                                        Unit_CoolTime_Rect[i].width,
                                                        PosY));

                // On reaching zero the cooldown is clamped, the overlay hidden and sound 35
                // played. This happens once per cooldown, because the outer check fails from then
                // on.
                if (Unit_CoolTime[i] <= 0)
                {
                    Unit_CoolTime[i] = 0;
                    PUP_UnitCoolTime_Img[i].renderer.enabled = false;
                    SoundEFF_Script.Instance.Play(35);
                }
            }
        }

        //=======================================
        // 버튼 이미지, UI 적용
        //=======================================
        for (int i = 0; i < PUP_Unit_Button.Length; i++)
        {
            // Only units whose Unit_Lock value is 100 get their icon updated. Unit i owns
            // animations 2i and 2i + 1 and plays the odd one when the battery covers the cost in
            // UnitData column 0; unit 3 plays 7 or 6.
            if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Unit_Lock[i] == 100)
            {
                if (CopyGun_Now_Battery >= GameController.Instance.UnitData[i, 0])
                {
                    PUP_UnitIcon_Img[i].PlayAnim(1 + i * 2);
                }
                else
                {
                    PUP_UnitIcon_Img[i].PlayAnim(0 + i * 2);
                }
            }
        }
    }


    //----------------------------------------
    // Public Function
    //----------------------------------------
    // 경험치 연산
    public void Arale_LevelUp_Check(int ExpResult)
    {
        // 레벨업 체크
        if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Level < 200)
        {
            // 보유 칩셋 체크
            float Bonus = 0;
            // Every slot holding chipset 1 multiplies the gain again, so these bonuses compound,
            // with each step truncated. Two 10 percent slots turn 100 into 110 and then 121.
            for (int i = 0; i < GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot.Length; i++)
            {
                if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Slot[i] == 1)
                {
                    Bonus = (GameController.Instance.ItemData[0, 1] + GameController.Instance.ItemData[0, 2] *
                                (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Chipset_Grade_Slot[i] + Ability_Chipset_Up)) * 0.01f;

                    ExpResult += (int)(ExpResult * Bonus);
                }
            }

            // 어빌리티 보유 체크
            Bonus = GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[0] *
                        GameController.Instance.AbilityData[0, 3] * 0.01f;
            // The ability 0 percentage applies on top of the chipset result, again truncated.
            ExpResult += (int)(ExpResult * Bonus);

            //=======================================
            // 무한챌린지 경험치 획득량 출력
            //=======================================
            if (Endless_Stage_Check)
                Endless_Wave_EXPSum += ExpResult;

            // The endless tally and the saved EXP both receive the amount after bonuses. At most
            // one level is gained per call, and reaching the threshold sets EXP to 0, so any
            // surplus over the threshold is not kept.
            GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_EXP += ExpResult;

            // 레벨업
            if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_EXP >= GameController.Instance.AraleLevelUpData[GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Level - 1])
            {
                // 경험치
                GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_EXP = 0;
                // 레벨
                GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Level++;

                // 스킬포인트
                GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_SkillPoint++;
                // Each level grants one skill point, capped at MainMenuScript.SkillPointMAX.
                if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_SkillPoint >= MainMenuScript.SkillPointMAX)
                    GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_SkillPoint = MainMenuScript.SkillPointMAX;

                //=======================================
                // 업적 - 아라레 레벨 200 달성
                //=======================================
                if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[24] == 0 &&
                    GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Level == 200)
                {
                    // Achievement 24 is set once, on reaching level 200. From then on the outer
                    // level check skips all experience, including the endless tally.
                    GameController.Instance.SaveData[GameController.Instance.Slot_Index].AchieveCheck[24] = 1;
                }

                // The save is written only on a level-up; ordinary EXP gains are not saved by this
                // method.
                GameController.Instance.FileSave();

                PUP_Arale_Level_Text.Text = string.Empty + GameController.Instance.SaveData[GameController.Instance.Slot_Index].Char_Level;
                // A kill can still pay out after the hero has fallen and been removed.
                if (PlayerUnit[Arale] != null)
                {
                    // The unit runs its level-up setting, and effect 7 is made one unit nearer on
                    // z than the unit, passing the unit's transform.
                    PlayerUnit[Arale].Arale_LevelUp_Setting();
                    Effect_Make(7, new Vector3(PlayerUnit[Arale].transform.position.x,
                                                PlayerUnit[Arale].transform.position.y,
                                                PlayerUnit[Arale].transform.position.z - 1), PlayerUnit[Arale].transform);
                }
            }
        }
    }

    // 게임 종료 체크
    public void PlayEndCheck(int Kind)
    {
        // DieCheckTime is set to 1 for any Kind, including values outside 0 to 2, which set no
        // flag.
        DieCheckTime = 1;

        // 아라레 사망
        if (Kind == 0)
        {
            AraleDieCheck = true;
        }
        // 기지 파괴
        else if (Kind == 1)
        {
            BaseDieCheck = true;
            // Base destruction also calls Enemy_Unit_Make(1001) after setting its flag.
            Enemy_Unit_Make(1001);
        }
        // 보스 격파
        else if (Kind == 2)
        {
            BossDieCheck = true;
        }
    }
}
