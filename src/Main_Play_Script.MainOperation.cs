/*
 * Runs the main play screen one frame at a time as a state machine keyed on MainPlay_State, and is
 * meant to be called once per frame. The Ready state plays the intro banner animation, GamePlay
 * calls the per-frame game steps, and BossEvent plays the boss entrance, the boss-clear screen or
 * the ending slides. Stage_Clear pulses the star and later shows the next button, and
 * State_Changing does a one-shot handoff. After the switch, SoundCheck drives the music steps.
 * Enemy_Make_Operation turns stage table rows into timed, weighted enemy spawns, and
 * Char_Die_Operation removes flagged units from the unit arrays.
 */
using UnityEngine;

public partial class Main_Play_Script : MonoBehaviour
{
    // 메인 플레이 오퍼레이션
    void MainOperation()
    {
        switch (MainPlay_State)
        {
            case State.Ready:

                // Any non-null entry in Tutorial_Panel slots 11 through 21 counts as an open
                // tutorial and holds the whole intro in place.
                bool TutorialCheck = false;
                for (int i = 0; i < 11; i++)
                {
                    if (MainMenuScript.Tutorial_Panel[11 + i] != null)
                    {
                        TutorialCheck = true;
                        break;
                    }
                }

                // 튜토리얼이 나타나면 속도 0으로 만듬
                if (TutorialCheck)
                {
                    // GamePlayStopCheck is shared with Enemy_Make_Operation, which returns at once
                    // while it is true, so spawning stays frozen behind a tutorial.
                    GamePlayStopCheck = true;
                }
                else
                {
                    GamePlayStopCheck = false;
                    // ReadyState steps 0 → 1 → 2 → 3 → 0, and ReadyAniTime is the timer for each
                    // step. ReadyAniTime is set to 0 at every step change, and the checks against
                    // 0 below depend on that.
                    if (ReadyState == 0)
                    {
                        // Each frame the banner moves 10% of the way toward x = 0, so the speed
                        // depends on frame rate. For example, from x = -10 it goes -9, -8.1, and
                        // so on, and it passes -0.3 after about 34 frames.
                        PUP_Ready_Img.transform.localPosition = new Vector3 (Mathf.Lerp( PUP_Ready_Img.transform.localPosition.x , 0 , 0.1f ),PUP_Ready_Img.transform.localPosition.y , PUP_Ready_Img.transform.localPosition.z );
                        // ReadyAniTime is also the banner's alpha here, so it fades in as the
                        // timer grows.
                        PUP_Ready_Img.SetColor(new Color(1f, 1f, 1f, ReadyAniTime));

                        // This is true only on the first frame of step 0, because ReadyAniTime is
                        // exactly 0 only after a reset. The sound and the button animations
                        // therefore start once each time the intro plays.
                        if (ReadyAniTime == 0)
                        {
                            SoundEFF_Script.Instance.Play(11);
                            if (Left_Button_Img != null)
                            {
                                Left_Button_Img.PlayAnim(0);
                                Right_Button_Img.PlayAnim(0);
                            }
                        }

                        // The fade reaches full opacity after about 0.67 s, and the clamp keeps
                        // alpha at 1.
                        ReadyAniTime += Time.deltaTime * 1.5f;
                        if (ReadyAniTime >= 1f)
                        {
                            ReadyAniTime = 1f;
                        }

                        // The hand-off to step 1 depends on the banner's position, not on the
                        // timer. The Ready banner is hidden, and the Go and spark images are shown
                        // in its place.
                        if (PUP_Ready_Img.transform.localPosition.x >= -0.3f)
                        {
                            PUP_Ready_Img.renderer.enabled = false;
                            PUP_Go_Img.renderer.enabled = true;
                            PUP_Spark_Img.renderer.enabled = true;

                            ReadyState = 1;
                            ReadyAniTime = 0f;
                        }
                    }
                    else if (ReadyState == 1)
                    {
                        // The offset is a fixed amount per frame, not scaled by deltaTime, so how
                        // far the image jumps during the 0.1 s step depends on the frame count.
                        PUP_Go_Img.transform.localPosition = new Vector3( PUP_Go_Img.transform.localPosition.x -0.3f , PUP_Go_Img.transform.localPosition.y +0.3f, PUP_Go_Img.transform.localPosition.z );

                        ReadyAniTime += Time.deltaTime;
                        if (ReadyAniTime >= 0.1f)
                        {
                            ReadyAniTime = 0f;
                            ReadyState = 2;
                            PUP_Spark_Img.renderer.enabled = false;
                        }
                    }
                    else if (ReadyState == 2)
                    {
                        // This moves back the other way by the same per-frame amount for 0.05 s.
                        // It does not always return exactly to where step 1 began.
                        PUP_Go_Img.transform.localPosition = new Vector3( PUP_Go_Img.transform.localPosition.x + 0.3f , PUP_Go_Img.transform.localPosition.y - 0.3f, PUP_Go_Img.transform.localPosition.z );

                        ReadyAniTime += Time.deltaTime;
                        if (ReadyAniTime >= 0.05f)
                        {
                            ReadyAniTime = 0f;
                            ReadyState = 3;
                            PUP_Smoke_Img.renderer.enabled = true;
                        }
                    }
                    else if( ReadyState == 3)
                    {
                        // Unlike steps 1 and 2, this slide is time-based: 600 units per second for
                        // 0.8 s moves the Go image about 480 units to the right.
                        PUP_Go_Img.transform.localPosition = new Vector3( PUP_Go_Img.transform.localPosition.x + Time.deltaTime * 600f , PUP_Go_Img.transform.localPosition.y , PUP_Go_Img.transform.localPosition.z );

                        ReadyAniTime += Time.deltaTime;
                        if (ReadyAniTime >= 0.8f)
                        {
                            ReadyAniTime = 0f;
                            ReadyState = 0;

                            PUP_Ready_Img.renderer.enabled = false;
                            PUP_Go_Img.renderer.enabled = false;
                            PUP_Smoke_Img.renderer.enabled = false;
                            PUP_Spark_Img.renderer.enabled = false;

                            // All four intro images are hidden before play starts. ReadyState is
                            // back at 0, so a later entry into Ready replays the whole intro.
                            MainPlay_State = State.GamePlay;
                        }
                    }

                    // The minimap updates every Ready frame while no tutorial is open, including
                    // during the intro animation.
                    MiniMap_Arale();

                    // On stages where NowStage % 20 is 14 (for example 14, 34 and 54), player unit
                    // slot 1 gets SenbeMoveStopTime = 1 on every intro frame. It therefore still
                    // holds 1 when GamePlay begins.
                    if (NowStage % 20 == 14)
                    {
                        PlayerUnit [1].SenbeMoveStopTime = 1f;
                    }
                }
                
                break;

            case State.GamePlay:

                // Both sort calls run first each frame, before the move, spawn, death and
                // end-of-play steps later in the list.
                EnemyDistanceOrder(); // 적 거리 순서대로 정렬
                PlayerDistanceOrder(); // 플레이어 거리 순서대로 정렬

                Arale_Move_Operation();
                Arale_UI_Operation();
                Stop_Effect_Operation();

                Arale_Burning_UI_AniOperation();

                Gauge_Operation();
                UnitCoolTime_Operation();
                // Enemy_Make_Operation and Char_Die_Operation are defined below.
                // Char_Die_Operation runs after spawning, so units flagged for removal this frame
                // are cleared before the next frame's sort.
                Enemy_Make_Operation();
                Char_Die_Operation();
                PlayEnd_Operation();

                StageClearTime_Operation();
                RandomModeControlIconMove();

                CopyGunAniOperation();

                Endless_Operation();
                
                break;

            case State.BossEvent:

                // 보스 등장 이벤트
                if (BossClearEvent_Check == false)
                {
                    // Every group of ten stages shares one boss row, for example stages 10–19 use
                    // row 1. That index selects both the image row in PBE_Boss_Img and the entry
                    // in BossUnitIndex.
                    int BossIndex = NowStage / 10;
                    float BossFallSpeed = 400f;
                    // PBE_BossAniCount_0 steps through the parts in order: 0 body drops, 1 tail, 2
                    // back (only when that image exists), 3 a one-second pause, and 4 the spawn
                    // and resume.
                    if (PBE_BossAniCount_0 == 0)
                    {
                        // 보스 처음 내려오는 움직임
                        if (PBE_Boss_Img[BossIndex, 0].transform.localPosition.y > PBE_EndPos[0, 1])
                        {
                            // The drop speed is 400 units per second. On the frame the image
                            // passes its end height it is snapped to that height, so the part
                            // never stops below its target.
                            PBE_Boss_Img[BossIndex, 0].transform.localPosition = new Vector3(PBE_Boss_Img[BossIndex, 0].transform.localPosition.x, PBE_Boss_Img[BossIndex, 0].transform.localPosition.y - Time.deltaTime * BossFallSpeed, PBE_Boss_Img[BossIndex, 0].transform.localPosition.z);
                            // 카메라 좌표 지나가면 고정시킴
                            if (PBE_Boss_Img[BossIndex, 0].transform.localPosition.y < PBE_EndPos[0, 1])
                            {
                                PBE_Boss_Img[BossIndex, 0].transform.localPosition = new Vector3(PBE_Boss_Img[BossIndex, 0].transform.localPosition.x, PBE_EndPos[0, 1], PBE_Boss_Img[BossIndex, 0].transform.localPosition.z);
                                PBE_BossAniCount_0 = 1;
                            }
                        }
                    }
                    else if (PBE_BossAniCount_0 == 1)
                    {
                        // 꼬리 올라오는 움직임
                        if (PBE_Boss_Img[BossIndex, 1].transform.localPosition.y < PBE_EndPos[1, 1] || PBE_Boss_Img[BossIndex, 1].transform.localPosition.x < PBE_EndPos[1, 0])
                        {
                            PBE_Boss_Img[BossIndex, 1].transform.localPosition = new Vector3(PBE_Boss_Img[BossIndex, 1].transform.localPosition.x + Time.deltaTime * BossFallSpeed, PBE_Boss_Img[BossIndex, 1].transform.localPosition.y + Time.deltaTime * BossFallSpeed, PBE_Boss_Img[BossIndex, 1].transform.localPosition.z);
                            // 카메라 좌표 지나가면 고정시킴
                            if (PBE_Boss_Img[BossIndex, 1].transform.localPosition.y > PBE_EndPos[1, 1] || PBE_Boss_Img[BossIndex, 1].transform.localPosition.x > PBE_EndPos[1, 0])
                            {
                                PBE_Boss_Img[BossIndex, 1].transform.localPosition = new Vector3(PBE_EndPos[1, 0], PBE_EndPos[1, 1], PBE_Boss_Img[BossIndex, 1].transform.localPosition.z);

                                // 꼬리가 이미지 3개 들어갈 경우
                                if (PBE_Boss_Img[BossIndex, 2] != null)
                                {
                                    PBE_BossAniCount_0 = 2;
                                }
                                // 꼬리가 이미지 2개까지만 들어갈 경우
                                else
                                {
                                    PBE_BossAniCount_0 = 3;
                                    PBE_AniTime = 0f;
                                }
                            }
                        }
                    }
                    else if (PBE_BossAniCount_0 == 2)
                    {
                        // 등짝 올라오는 움직임
                        if (PBE_Boss_Img[BossIndex, 2].transform.localPosition.y < PBE_EndPos[2, 1] || PBE_Boss_Img[BossIndex, 2].transform.localPosition.x > PBE_EndPos[2, 0])
                        {
                            PBE_Boss_Img[BossIndex, 2].transform.localPosition = new Vector3(PBE_Boss_Img[BossIndex, 2].transform.localPosition.x - Time.deltaTime * BossFallSpeed, PBE_Boss_Img[BossIndex, 2].transform.localPosition.y + Time.deltaTime * BossFallSpeed, PBE_Boss_Img[BossIndex, 2].transform.localPosition.z);

                            if (PBE_Boss_Img[BossIndex, 2].transform.localPosition.y > PBE_EndPos[2, 1] || PBE_Boss_Img[BossIndex, 2].transform.localPosition.x < PBE_EndPos[2, 0])
                            {
                                PBE_Boss_Img[BossIndex, 2].transform.localPosition = new Vector3(PBE_EndPos[2, 0], PBE_EndPos[2, 1], PBE_Boss_Img[BossIndex, 2].transform.localPosition.z);
                                PBE_BossAniCount_0 = 3;
                                PBE_AniTime = 0f;
                            }
                        }
                    }
                    else if (PBE_BossAniCount_0 == 3)
                    {
                        PBE_AniTime += Time.deltaTime;
                        if (PBE_AniTime >= 1f)
                        {
                            PBE_AniTime = 0f;
                            PBE_BossAniCount_0 = 4;
                        }
                    }
                    else if (PBE_BossAniCount_0 == 4)
                    {
                        // Step 4 runs on one frame only, because the state switches to GamePlay on
                        // that same frame.
                        Enemy_Unit_Make(BossUnitIndex[BossIndex]);

                        // 보스 등장 넉백
                        for (int i = 0; i < PlayerUnit_MaxCount; i++)
                        {
                            if (PlayerUnit[i] != null && PlayerUnit[i].NowHP > 0)
                            {
                                // Only living player units are pushed back. Empty slots and units
                                // with NowHP at 0 or below are skipped.
                                PlayerUnit[i].KnockBack_BossSetting(1f, 150f);
                            }
                        }

                        Play_BossOpenEvent_Panel.Dismiss();
                        GamePlayStopCheck = false;
                        MainPlay_State = State.GamePlay;

                        // Setting 10 starts the boss music steps in the sound block at the end of
                        // this method, on this same frame.
                        SoundCheck = 10;
                        
                    }
                }

                // 보스 클리어 이벤트
                else
                {
                    // Stages below 99 show the clear animation and move on. Stage 99 and above
                    // open the ending sequence instead.
                    if (NowStage < 99)
                    {
                        // BossClearEventTime is exactly 0 only on the first frame, so the clear
                        // sound plays once.
                        if (BossClearEventTime == 0f)
                        {
                            SoundEFF_Script.Instance.Play(71);
                        }

                        // The angle grows at 150 degrees per second and stops at 90 after 0.6 s.
                        // The image turns from 270 to 360 degrees while its scale grows from 0.1
                        // to 1.0.
                        BossClearImgRotation += Time.deltaTime * 150f;
                        if (BossClearImgRotation >= 90)
                        {
                            BossClearImgRotation = 90;
                        }
                        PBC_Clear_Img.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270 + BossClearImgRotation));
                        PBC_Clear_Img.transform.localScale = new Vector3(0.1f + BossClearImgRotation * 0.01f, 0.1f + BossClearImgRotation * 0.01f, 1);

                        BossClearEventTime += Time.deltaTime;
                        if (BossClearEventTime >= 5f)
                        {
                            BossClearEventTime = 0f;

                            // Main_Operation is switched off on GameController before the state
                            // change, and the handoff happens 5 s after the clear began.
                            GameController.Instance.Main_Operation = false;

                            MainPlay_State = State.State_Changing;
                            StateChangeCount = 0;

                            // StateChangeKind is 2 when NowStage % 20 is 19 and 3 otherwise. For
                            // example, stage 39 gives 2 and stage 29 gives 3.
                            if( NowStage % 20 == 19)
                            {
                                StateChangeKind = 2;
                            }
                            else
                            {
                                StateChangeKind = 3;
                            }
                        }
                    }
                    else
                    {
                        // The timer is used in two phases: 0–5 s is the clear animation, and after
                        // that it times the ending slides.
                        if (BossClearEventTime < 5f)
                        {
                            if (BossClearEventTime == 0f)
                            {
                                SoundEFF_Script.Instance.Play(71);
                            }

                            BossClearImgRotation += Time.deltaTime * 150f;
                            if (BossClearImgRotation >= 90)
                            {
                                BossClearImgRotation = 90;
                            }
                            PBC_Clear_Img.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270 + BossClearImgRotation));
                            PBC_Clear_Img.transform.localScale = new Vector3(0.1f + BossClearImgRotation * 0.01f, 0.1f + BossClearImgRotation * 0.01f, 1);
                            BossClearEventTime += Time.deltaTime;
                            if (BossClearEventTime >= 5f)
                            {
                                // The timer is clamped to exactly 5 so that the slide timing below
                                // starts from a known value. BossEndingIndex starts at 0, and the
                                // first slide change moves it to 1.
                                BossClearEventTime = 5f;
                                BossEndingIndex = 0;
                                Play_BossClearEvent_Panel.Dismiss();

                                Ending_Panel_Open();
                                SoundBGM_Script.Instance.Play(0);
                            }
                        }
                        else
                        {
                            // WM_Mode_Check picks one of two slide lists. Mode 0 uses images 0–7,
                            // and any other value uses ten images that skip 7.
                            if (GameController.Instance.SaveData[GameController.Instance.Slot_Index].WM_Mode_Check == 0)
                            {
                                int[] EndingImgNumber = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };

                                BossClearEventTime += Time.deltaTime;
                                // Each slide stays for 7 s, because the timer runs from 5 up to 12
                                // and is then set back to 5.
                                if (BossClearEventTime >= 12f)
                                {
                                    BossClearEventTime = 5f;

                                    // The index is increased before the check, so array entries 1
                                    // through 7 are loaded in turn. The next change after the last
                                    // slide leaves the screen with StateChangeKind 2.
                                    if ((BossEndingIndex += 1) <= 7)
                                    {
                                        // The texture is loaded by a Resources path built from the
                                        // array value.
                                        Texture EndingImg = Resources.Load("1_LoadImg/Ending/" + EndingImgNumber[BossEndingIndex]) as Texture;
                                        GameController.Instance.SimpleSpriteSetting(EPN_Img, EndingImg, 169f, 116f);
                                    }
                                    else
                                    {
                                        GameController.Instance.Main_Operation = false;

                                        MainPlay_State = State.State_Changing;
                                        StateChangeCount = 0;
                                        StateChangeKind = 2;
                                    }
                                }
                            }
                            else
                            {
                                int[] EndingImgNumber = new int[] { 0, 1, 2, 3, 4, 5, 6 , 8 , 9 , 10 };

                                BossClearEventTime += Time.deltaTime;
                                if (BossClearEventTime >= 12f)
                                {
                                    BossClearEventTime = 5f;

                                    // This list has ten entries, so indices 1 through 9 are shown
                                    // before the state change.
                                    if ((BossEndingIndex += 1) <= 9)
                                    {
                                        Texture EndingImg = Resources.Load("1_LoadImg/Ending/" + EndingImgNumber[BossEndingIndex]) as Texture;
                                        GameController.Instance.SimpleSpriteSetting(EPN_Img, EndingImg, 169f, 116f);
                                    }
                                    else
                                    {
                                        GameController.Instance.Main_Operation = false;

                                        MainPlay_State = State.State_Changing;
                                        StateChangeCount = 0;
                                        StateChangeKind = 2;
                                    }
                                }
                            }
                        }
                    }
                }
                
                break;

            case State.Stage_Clear:

                // PSC_Star_SizeKind flips between 0 and 1 with XOR. The size rises to 0.2 over 1 s
                // and then falls back to 0 over 1 s, again and again.
                if (PSC_Star_SizeKind == 0)
                {
                    PSC_Star_Size += Time.deltaTime * 0.2f;
                    if (PSC_Star_Size >= 0.2f)
                    {
                        PSC_Star_Size = 0.2f;
                        PSC_Star_SizeKind ^= 1;
                    }
                }
                else
                {
                    PSC_Star_Size -= Time.deltaTime * 0.2f;
                    if (PSC_Star_Size <= 0f)
                    {
                        PSC_Star_Size = 0f;
                        PSC_Star_SizeKind ^= 1;
                    }
                }

                // The star's scale therefore pulses between 1.0 and 1.2 on both axes.
                PSC_Star_Img.transform.localScale = new Vector3(1f + PSC_Star_Size, 1f + PSC_Star_Size, 1f);

                // The timer stops at 2 s, so SetActive(true) is called only on the frame the next
                // button first appears.
                if (PSC_ButtonViewTime < 2f)
                {
                    PSC_ButtonViewTime += Time.deltaTime;
                    if (PSC_ButtonViewTime >= 2f)
                    {
                        PSC_Next_Button.gameObject.SetActive(true);
                    }
                }

                break;

            case State.Stage_Fail:

                break;

            case State.Pause:

                break;

            case State.State_Changing:

                // This is a one-shot on entering the state. StateChangeCount moves to 1, so
                // RetryCheck is set at most once per change, and only when StateChangeKind is 1.
                if (StateChangeCount == 0)
                {
                    StateChangeCount = 1;
                    if (StateChangeKind == 1)
                    {
                        RetryCheck = true;
                    }
                }

                break;
        }

        //////// 오퍼레이션 모두 끝났으면 사운드 실행 ////////
        if (GameController.Instance.Option_BG_Sound == 0)
        {
            if (SoundCheck == 0)
            {
                SoundCheck = 1;
                SoundBGM_Script.Instance.Stop();
                // A clip is started through the effects player and its handle is kept in
                // SoundPlayIndex. The next step polls that handle.
                SoundPlayIndex = SoundEFF_Script.Instance.PlayBGM(69);
            }
            else if (SoundCheck == 1)
            {
                // The looping background track starts only after that clip finishes, and the check
                // is repeated every frame until then.
                if (SoundEFF_Script.Instance.IsPlaying(SoundPlayIndex) == false)
                {
                    SoundCheck = 2;
                    SoundBGM_Script.Instance.Play(1);
                }
            }
            else if (SoundCheck == 10)
            {
                SoundCheck = 11;
                SoundBGM_Script.Instance.Stop();
                // The boss sequence stops the current track and plays its own clip first, in the
                // same way as steps 0 and 1.
                SoundPlayIndex = SoundEFF_Script.Instance.PlayBGM(70);
            }
            else if (SoundCheck == 11)
            {
                if (SoundEFF_Script.Instance.IsPlaying(SoundPlayIndex) == false)
                {
                    SoundCheck = 12;
                    SoundBGM_Script.Instance.Play(2);
                }
            }
        }
    }

    // 적 유닛 생성 오퍼레이션
    void Enemy_Make_Operation()
    {
        // 유닛 생성은 보스 등장 이벤트 후에 생성
        if (GamePlayStopCheck == true)
        {
            // While play is stopped the countdown is frozen rather than reset. Spawning picks up
            // from the same remaining time.
            return;
        }

        if (Endless_Stage_Check == false)
        {
            // Enemy_Make_State alternates between two modes. State 0 picks a new delay, and state
            // 1 counts it down and spawns. After each spawn there is one frame at state 0 before
            // the next countdown starts.
            if (Enemy_Make_State == 0)
            {
                Enemy_Make_State = 1;

                // StageData column 6 is a player-unit threshold. At or below it the delay range
                // comes from columns 4 and 5, and above it from columns 7 and 8. For example,
                // values 150 and 300 give a random delay between 1.5 s and 3.0 s, because the
                // range is multiplied by 0.01.
                if (Player_UnitCount <= GameController.Instance.StageData[NowStage, 6])
                {
                    Enemy_MakeTime = UnityEngine.Random.Range((float)GameController.Instance.StageData[NowStage, 4], (float)GameController.Instance.StageData[NowStage, 5]) * 0.01f;
                }
                else
                {
                    Enemy_MakeTime = UnityEngine.Random.Range((float)GameController.Instance.StageData[NowStage, 7], (float)GameController.Instance.StageData[NowStage, 8]) * 0.01f;
                }
            }
            else if (Enemy_Make_State == 1)
            {
                Enemy_MakeTime -= Time.deltaTime;
                if (Enemy_MakeTime <= 0f)
                {
                    Enemy_MakeTime = 0f;

                    Enemy_Make_State = 0;
                    // The roll is 0–99 and the thresholds add up like a running total. For
                    // example, weights of 40, 30, 20 and 10 in columns 10, 12, 14 and 16 make a
                    // roll of 55 land in the second band (40 ≤ 55 < 70), which spawns the unit in
                    // column 11.
                    int ThisRamdomIndex = UnityEngine.Random.Range(0, 100);

                    if (ThisRamdomIndex < GameController.Instance.StageData[NowStage, 10])
                    {
                        Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 9]);
                    }
                    else if (ThisRamdomIndex < GameController.Instance.StageData[NowStage, 10] + GameController.Instance.StageData[NowStage, 12])
                    {
                        Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 11]);
                    }
                    else if (ThisRamdomIndex < GameController.Instance.StageData[NowStage, 10] + GameController.Instance.StageData[NowStage, 12] + GameController.Instance.StageData[NowStage, 14])
                    {
                        Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 13]);
                    }
                    else if (ThisRamdomIndex < GameController.Instance.StageData[NowStage, 10] + GameController.Instance.StageData[NowStage, 12] + GameController.Instance.StageData[NowStage, 14] + GameController.Instance.StageData[NowStage, 16])
                    {
                        Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 15]);
                    }
                    else
                    {
                        // Any roll at or above the sum of the four weights spawns the unit in
                        // column 17.
                        Enemy_Unit_Make(12 + GameController.Instance.StageData[NowStage, 17]);
                    }
                }
            }
        }
        else
        {
            if (Enemy_Make_State == 0)
            {
                Enemy_Make_State = 1;

                // Endless mode reads EndlessStageData by Endless_Wave_Count in the same way.
                // Column 3 is the threshold, columns 1–2 and 4–5 are the two delay ranges, and all
                // are scaled by 0.01.
                if (Player_UnitCount <= GameController.Instance.EndlessStageData[Endless_Wave_Count, 3])
                {
                    Enemy_MakeTime = UnityEngine.Random.Range((float)GameController.Instance.EndlessStageData[Endless_Wave_Count, 1], (float)GameController.Instance.EndlessStageData[Endless_Wave_Count, 2]) * 0.01f;
                }
                else
                {
                    Enemy_MakeTime = UnityEngine.Random.Range((float)GameController.Instance.EndlessStageData[Endless_Wave_Count, 4], (float)GameController.Instance.EndlessStageData[Endless_Wave_Count, 5]) * 0.01f;
                }

                // The delay depends on Endless_Wave_TotalCount. Below 100 it is unchanged, from
                // 100 to 199 it is halved, and from 200 on the factor drops by 0.1 per wave: 0.5
                // at 200, 0.2 at 203, and zero or less from 205. In that last case the countdown
                // ends on its first frame.
                if (Endless_Wave_TotalCount >= 100)
                {
                    if (Endless_Wave_TotalCount < 200)
                    {
                        Enemy_MakeTime = Enemy_MakeTime * 0.5f;
                    }
                    else
                    {
                        Enemy_MakeTime = Enemy_MakeTime * (0.5f - ((Endless_Wave_TotalCount - 200) * 0.1f));
                    }
                }

               
            }
            else if (Enemy_Make_State == 1)
            {
                Enemy_MakeTime -= Time.deltaTime;
                if (Enemy_MakeTime <= 0f)
                {
                    Enemy_MakeTime = 0f;

                    Enemy_Make_State = 0;
                    int ThisRamdomIndex = UnityEngine.Random.Range(0, 100);

                    // The weights are read from columns 7, 9, 11 and 13, and the unit ids from
                    // columns 6, 8, 10 and 12. Any roll at or above the total falls through to
                    // column 14. Every id has 12 added, as in stage mode.
                    if (ThisRamdomIndex < GameController.Instance.EndlessStageData[Endless_Wave_Count, 7])
                    {
                        Enemy_Unit_Make(12 + GameController.Instance.EndlessStageData[Endless_Wave_Count, 6]);
                    }
                    else if (ThisRamdomIndex < GameController.Instance.EndlessStageData[Endless_Wave_Count, 7] + GameController.Instance.EndlessStageData[Endless_Wave_Count, 9])
                    {
                        Enemy_Unit_Make(12 + GameController.Instance.EndlessStageData[Endless_Wave_Count, 8]);
                    }
                    else if (ThisRamdomIndex < GameController.Instance.EndlessStageData[Endless_Wave_Count, 7] + GameController.Instance.EndlessStageData[Endless_Wave_Count, 9] + GameController.Instance.EndlessStageData[Endless_Wave_Count, 11])
                    {
                        Enemy_Unit_Make(12 + GameController.Instance.EndlessStageData[Endless_Wave_Count, 10]);
                    }
                    else if (ThisRamdomIndex < GameController.Instance.EndlessStageData[Endless_Wave_Count, 7] + GameController.Instance.EndlessStageData[Endless_Wave_Count, 9] + GameController.Instance.EndlessStageData[Endless_Wave_Count, 11] + GameController.Instance.EndlessStageData[Endless_Wave_Count, 13])
                    {
                        Enemy_Unit_Make(12 + GameController.Instance.EndlessStageData[Endless_Wave_Count, 12]);
                    }
                    else
                    {
                        Enemy_Unit_Make(12 + GameController.Instance.EndlessStageData[Endless_Wave_Count, 14]);
                    }
                }
            }
        }
    }

    // 파괴 체크된 캐릭터 제거
    void Char_Die_Operation()
    {
        // Units are destroyed here, in this pass, and not at the moment they set Destroy_Check.
        // Setting the slot to null lets later loops skip it.
        for (int i = 0; i < PlayerUnit_MaxCount; i++)
        {
            if (PlayerUnit[i] != null)
            {
                if (PlayerUnit[i].Destroy_Check == true)
                {
                    Destroy(PlayerUnit[i].gameObject);
                    PlayerUnit[i] = null;
                    // Player_UnitCount is decreased once per removed player unit, and it is
                    // clamped at 0 so it never goes negative. Enemy removal below does not change
                    // any count here.
                    Player_UnitCount--;
                    if (Player_UnitCount < 0)
                        Player_UnitCount = 0;
                }
            }
        }

        for (int i = 0; i < EnemyUnit_MaxCount; i++)
        {
            if (EnemyUnit[i] != null)
            {
                if (EnemyUnit[i].Destroy_Check == true)
                {
                    Destroy(EnemyUnit[i].gameObject);
                    EnemyUnit[i] = null;
                }
            }
        }
    }
}
