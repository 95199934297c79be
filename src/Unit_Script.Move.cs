/*
 * Moves one unit for the current frame and counts down its status timers. Move_Operation exits at
 * once for dead units or when SenbeModeCheck is set, then ticks ShockTime, KnockBackTime and
 * StunTime. Each active timer freezes normal movement for that frame, and when it runs out it
 * resets the attack fields so the next attack waits a full Atk_delay. Only when no attack, delay,
 * wait or timer blocks the unit does UnitIndex pick a movement rule: indexes up to 12 walk right
 * toward a clamp, and higher indexes walk left and mostly wrap back to EnemyStartXPos. Many enemy
 * groups also bob Unit_Img vertically by AniIndex while shifting Distace_Point the opposite way,
 * and some end the cycle by snapping both to stored JumpMove heights. Horizontal steps scale with
 * Time.deltaTime, but the vertical offsets are fixed amounts per call.
 */
using UnityEngine;

public partial class Unit_Script : MonoBehaviour
{
    #region Update_Move_Func
    /// <summary>
    /// Movement depends on fields rather than parameters. UnitIndex picks the rule, AniKind and
    /// AniIndex pick the phase, and MainPlayScript supplies the shared effect objects and the
    /// stop-effect flag. The three timers are decremented only here, so they expire only while this
    /// method keeps being called. A dead unit, or one with SenbeModeCheck set, keeps its remaining
    /// timer values untouched.
    /// </summary>
    private void Move_Operation()
    {
        if (Die_Check == true || SenbeModeCheck == true)
            return;

        // Any active timer below sets this flag. The timers are separate ifs, so shock, knockback
        // and stun can all tick in the same frame. The flag then joins Atk_Check, a positive
        // Atk_Now_delay and Wait_Check in the single check that returns before any walking code
        // runs.
        bool Stop_Move_Check = false;

        //Shock Effect Condition Option
        if (ShockTime > 0f)
        {
            // The timer is decremented first and then tested for zero or below, so the frame that
            // crosses zero also runs the cleanup. Example: ShockTime 0.05 with deltaTime 0.02
            // gives 0.03, then 0.01, then -0.01, which is clamped to 0 on that third call. The
            // unit still counts as stopped on that third frame because Stop_Move_Check is set
            // after the inner block.
            ShockTime -= Time.deltaTime;
            if(ShockTime <= 0f)
            {
                ShockTime = 0f;
                // Flags the shock effect object held by MainPlayScript at Shock_Effect_OJ_Index
                // for destruction. The index must still point at that effect when the timer runs
                // out.
                MainPlayScript.Effect_OJ[Shock_Effect_OJ_Index].Destroy_Check = true;
                // The same four resets follow every timer expiry. Any attack in progress is
                // cancelled, Atk_Index goes to -1, and Atk_Now_delay is refilled to Atk_delay.
                // With a positive Atk_delay, the later check therefore keeps the unit still until
                // Atk_Now_delay reaches zero or below.
                Atk_Check = false;
                Atk_Operation_Check = false;
                Atk_Now_delay = Atk_delay;
                Atk_Index = -1;
            }
            Stop_Move_Check = true;
        }
        // Knockback uses no effect object here. It forces the Die animation while it lasts, pushes
        // the unit back by KnockBackDistace per second, and restores Stand when it ends. Example:
        // KnockBackTime 0.3 and KnockBackDistace 100 at 50 frames per second move the unit 2 units
        // per frame for 15 frames, about 30 units in total.
        if(KnockBackTime > 0f)
        {
            // The AniKind test means AniPlay is called only when the animation changes, so the Die
            // animation is not restarted every frame.
            if(AniKind != AniState.Die)
                AniPlay(AniState.Die);

            // UnitIndex 0 is not translated itself. Its push is handed to
            // MainPlayScript.Button_LeftMove_Operation with the per-frame distance.
            if(UnitIndex == 0)
            {
                MainPlayScript.Button_LeftMove_Operation(KnockBackDistace*Time.deltaTime);
            }
            else if(UnitIndex <= 12)
            {
                // Indexes 1 to 12, and any negative index, are pushed toward negative x. All
                // higher indexes are pushed toward positive x. Both pushes run along the image's
                // own x axis.
                Unit_Img.transform.Translate(KnockBackDistace*-Time.deltaTime, 0, 0);
            }
            else
            {
                Unit_Img.transform.Translate(KnockBackDistace*Time.deltaTime, 0, 0);
            }

            // Called after the horizontal push in each knockback frame; stun frames below call it
            // as well.
            JumpMoveUnitPos_Setting();

            KnockBackTime -= Time.deltaTime;
            if (KnockBackTime <= 0f)
            {
                KnockBackTime = 0f;
                Atk_Check = false;
                Atk_Operation_Check = false;
                Atk_Now_delay = Atk_delay;
                Atk_Index = -1;
                // AniKind has been Die since knockback began, so this normally switches the unit
                // to Stand. A unit whose animation was set to NoneState in the meantime is left in
                // that state.
                if (AniKind != AniState.NoneState)
                    AniPlay(AniState.Stand);
            }
            Stop_Move_Check = true;
        }

        // Stun holds the unit on Stand and moves nothing horizontally. Unlike knockback, it calls
        // AniPlay(Stand) again every frame unless AniKind is NoneState.
        if(StunTime > 0f)
        {
            if(AniKind != AniState.NoneState)
                AniPlay(AniState.Stand);

            //Stun Condition Option
            JumpMoveUnitPos_Setting();

            // Stun counts down the same way as shock. On the frame it crosses zero, the stun
            // effect at Stun_Effect_OJ_Index is flagged for destruction and the attack state is
            // reset.
            StunTime -= Time.deltaTime;
            if (StunTime <= 0f)
            {
                StunTime = 0f;
                MainPlayScript.Effect_OJ[Stun_Effect_OJ_Index].Destroy_Check = true;
                Atk_Check = false;
                Atk_Operation_Check = false;
                Atk_Now_delay = Atk_delay;
                Atk_Index = -1;
            }
            Stop_Move_Check = true;
        }

        //Check_On_Atk_Motion
        if (Atk_Check == true || Atk_Now_delay > 0f
            || Wait_Check == true || Stop_Move_Check == true)
            return;

        //Except Right&Left Normal Move
        if (UnitIndex == 0)
        {
            // UnitIndex 0 gets no walking here; it moves only during knockback, through
            // MainPlayScript above. Because the chain continues with else if, indexes 10 and 11
            // must be tested before the general up-to-12 branch, or they would never reach their
            // own rule.
            return;
        }

        //Check Unit's Aurora Unit Arale Kind   
        #region Unit_Kind_Check_Aurora_Unit_Arale
        
        else if (UnitIndex == 10 || UnitIndex == 11)
        {
            // Indexes 10 and 11 move only in the RightMove animation. Besides walking like the
            // other right-side units, they bob three objects. Unit_Img moves one way, and
            // Distace_Point and Arale_Aurora_Img move the opposite way.
            if (AniKind == AniState.RightMove)
            {
                #region Unit_Animation_Setting - New

                // A fixed step in world units, applied once per call and not scaled by
                // Time.deltaTime. The total offset for a phase therefore grows with the number of
                // frames that AniIndex stays in that phase.
                float Temp_Len = 0.1f;

                // Cases 0 to 2 raise the image and lower the other two objects, cases 3 and 4 do
                // the reverse, and case 5 snaps all three to JumpMove[0], [1] and [2]. With one
                // call per phase, the image is +0.3 after case 2 and +0.1 after case 4, so the
                // snap clears any leftover offset once per cycle. Other AniIndex values change no
                // height.
                switch (AniIndex)
                {
                    #region Down_Move_Kind
                    case 0:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        Arale_Aurora_Img.transform.position = new Vector3(Arale_Aurora_Img.transform.position.x, Arale_Aurora_Img.transform.position.y - Temp_Len, Arale_Aurora_Img.transform.position.z);
                        break;
                    case 1:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        Arale_Aurora_Img.transform.position = new Vector3(Arale_Aurora_Img.transform.position.x, Arale_Aurora_Img.transform.position.y - Temp_Len, Arale_Aurora_Img.transform.position.z);
                        break;
                    case 2:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        Arale_Aurora_Img.transform.position = new Vector3(Arale_Aurora_Img.transform.position.x, Arale_Aurora_Img.transform.position.y - Temp_Len, Arale_Aurora_Img.transform.position.z);
                        break;
                    #endregion Down_Move_Kind
                    #region Up_Move_Kind
                    case 3:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + Temp_Len, Distace_Point.position.z);
                        Arale_Aurora_Img.transform.position = new Vector3(Arale_Aurora_Img.transform.position.x, Arale_Aurora_Img.transform.position.y + Temp_Len, Arale_Aurora_Img.transform.position.z);
                        break;
                    case 4:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + Temp_Len, Distace_Point.position.z);
                        Arale_Aurora_Img.transform.position = new Vector3(Arale_Aurora_Img.transform.position.x, Arale_Aurora_Img.transform.position.y + Temp_Len, Arale_Aurora_Img.transform.position.z);
                        break;
                    #endregion Up_Move_Kind
                    #region Jump_Move_Kind
                    // This group needs JumpMove to hold at least three values. The snap sets
                    // absolute world y values rather than offsets.
                    case 5:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, JumpMove[0], Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, JumpMove[1], Distace_Point.position.z);
                        Arale_Aurora_Img.transform.position = new Vector3(Arale_Aurora_Img.transform.position.x, JumpMove[2], Arale_Aurora_Img.transform.position.z);
                        break;
                    #endregion Jump_Move_Kind
                }
                #endregion Unit_Animation_Setting - New


                #region Stop_Player_Move

                // When MainPlayScript has no stop effect active, the unit simply walks right and
                // is clamped at PlayerUnitEndXPos.
                if (MainPlayScript.Stop_Effect_Check == false)
                {
                    // Translate moves along the image's own x axis, while the clamp below compares
                    // localPosition.x in parent space.
                    Unit_Img.transform.Translate(Time.deltaTime * Speed, 0, 0);

                    if (Unit_Img.transform.localPosition.x >= PlayerUnitEndXPos)
                        Unit_Img.transform.localPosition = new Vector3(PlayerUnitEndXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                }
                else
                {
                    // With a stop effect active, a unit at or behind the line five units short of
                    // that effect's x may advance only up to that line. Example: with the effect
                    // at x 100, a unit at 93 stepping 3 reaches 96 and is clamped to 95. On the
                    // next frame 95 still passes the test, steps to 98 and is clamped back, so the
                    // unit holds at 95.
                    if (Unit_Img.transform.localPosition.x <= MainPlayScript.Effect_OJ[MainPlayScript.Stop_Effect_OJ_Index].Unit_Transform.localPosition.x - 5f)
                    {
                        Unit_Img.transform.Translate(Time.deltaTime * Speed, 0, 0);

                        if (Unit_Img.transform.localPosition.x >= MainPlayScript.Effect_OJ[MainPlayScript.Stop_Effect_OJ_Index].Unit_Transform.localPosition.x - 5f)
                        {
                            Unit_Img.transform.localPosition = new Vector3(MainPlayScript.Effect_OJ[MainPlayScript.Stop_Effect_OJ_Index].Unit_Transform.localPosition.x - 5f, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                        }
                    }
                    else
                    {
                        // A unit that is already past the stop line when the effect appears is not
                        // held back. It keeps walking to PlayerUnitEndXPos.
                        Unit_Img.transform.Translate(Time.deltaTime * Speed, 0, 0);

                        if (Unit_Img.transform.localPosition.x >= PlayerUnitEndXPos)
                            Unit_Img.transform.localPosition = new Vector3(PlayerUnitEndXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                    }
                }
                #endregion Stop_Player_Move
            }
        }   
        #endregion Unit_Kind_Check_Aurora_Unit_Arale

        //Player Unit Kind
        #region Player_Unit_State
        else if (UnitIndex <= 12)
        {
            // The remaining indexes up to 12 use the same right-walk and stop-line rules as 10 and
            // 11, but without vertical bobbing. This covers 1 to 9, 12 and any negative value.
            if (AniKind == AniState.RightMove)
            {
                #region Stop_Player_Move

                // This repeats the three-way rule from the block above. A change to the stop-line
                // offset of 5 or to the PlayerUnitEndXPos clamp has to be made in both places for
                // the two groups to keep matching.
                if (MainPlayScript.Stop_Effect_Check == false)
                {
                    Unit_Img.transform.Translate(Time.deltaTime * Speed, 0, 0);

                    if (Unit_Img.transform.localPosition.x >= PlayerUnitEndXPos)
                        Unit_Img.transform.localPosition = new Vector3(PlayerUnitEndXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                }
                else
                {
                    if (Unit_Img.transform.localPosition.x <= MainPlayScript.Effect_OJ[MainPlayScript.Stop_Effect_OJ_Index].Unit_Transform.localPosition.x - 5f)
                    {
                        Unit_Img.transform.Translate(Time.deltaTime * Speed, 0, 0);

                        if (Unit_Img.transform.localPosition.x >= MainPlayScript.Effect_OJ[MainPlayScript.Stop_Effect_OJ_Index].Unit_Transform.localPosition.x - 5f)
                        {
                            Unit_Img.transform.localPosition = new Vector3(MainPlayScript.Effect_OJ[MainPlayScript.Stop_Effect_OJ_Index].Unit_Transform.localPosition.x - 5f, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                        }
                    }
                    else
                    {
                        Unit_Img.transform.Translate(Time.deltaTime * Speed, 0, 0);

                        if (Unit_Img.transform.localPosition.x >= PlayerUnitEndXPos)
                            Unit_Img.transform.localPosition = new Vector3(PlayerUnitEndXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                    }
                }
                #endregion Stop_Player_Move
            }
        }
        #endregion Player_Unit_State

        //Enemy Unit Kind
        #region Enemy_Unit_Kind_State
        
        #region General_Enemy_State

        #region Fire_Unit_Kind
        //Enemy Unit Kind: Fire_Unit_Kind
        else if (UnitIndex == 21 || UnitIndex == 26 || UnitIndex == 38 || UnitIndex == 44 || UnitIndex == 49
            || UnitIndex == 50 || UnitIndex == 56 || UnitIndex == 61 || UnitIndex == 72)
        {
            // Enemy groups from here down act only in LeftMove. All of them except indexes 66, 77
            // and 83 wrap back to EnemyStartXPos once they reach EnemyEndXPos. This group's body
            // moves only in AniIndex 1 to 3, which gives a stepping walk rather than a glide.
            if (AniKind == AniState.LeftMove)
            {
                if (AniIndex >= 1 && AniIndex <= 3)
                    Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);

                // Steps are 0.5 world units per call. AniIndex 1 and 2 raise the image, 3 lowers
                // it, and 4 snaps the image to JumpMove[0] and Distace_Point to JumpMove[1]. With
                // one call per phase, the image sits at +0.5, +1.0 and +0.5 before the snap;
                // AniIndex 0 and any other value leave the height alone.
                float Temp_Len = 0.5f;

                switch (AniIndex)
                {
                    #region True_Up_Move
                    case 1:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        break;
                    case 2:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        break;
                    case 3:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + Temp_Len, Distace_Point.position.z);
                        break;
                    #endregion True_Up_Move
                    #region False_Jump_Move
                    case 4:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, JumpMove[0], Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, JumpMove[1], Distace_Point.position.z);
                        break;
                        #endregion
                }

                // Wrap rule: reaching or passing EnemyEndXPos teleports the image to
                // EnemyStartXPos, keeping its y and z. Example: with EnemyEndXPos -200 and
                // EnemyStartXPos 200, a unit at -198 stepping 3 lands at -201 and is moved to 200
                // in the same call.
                if(Unit_Img.transform.localPosition.x <= EnemyEndXPos)
                    Unit_Img.transform.localPosition = 
                        new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);

            }
        }
        #endregion Fire_Unit_Kind
        #region Robot_Pong_Pong_Kind
        //Enemy Unit Kind: Robot_Pong_Pong
        else if (UnitIndex == 25 || UnitIndex == 46)
        {
            // This group follows the same pattern as the one above but with four phases. The body
            // advances in AniIndex 1 to 4, rises 0.5 in 1 and 2, falls 0.5 in 3 and 4, and snaps
            // to the JumpMove heights in 5. With one call per phase, the image returns to its
            // starting height before the snap.
            if (AniKind == AniState.LeftMove)
            {
                if (AniIndex >= 1 && AniIndex <= 4)
                    Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);

                float Temp_Len = 0.5f;

                switch (AniIndex)
                {
                    #region True_Up_Move
                    case 1:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        break;
                    case 2:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        break;
                    case 3:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + Temp_Len, Distace_Point.position.z);
                        break;
                    case 4:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + Temp_Len, Distace_Point.position.z);
                        break;
                    #endregion True_Up_Move
                    #region False_Jump_Move
                    case 5:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, JumpMove[0], Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, JumpMove[1], Distace_Point.position.z);
                        break;
                        #endregion
                }

                if(Unit_Img.transform.localPosition.x <= EnemyEndXPos)
                    Unit_Img.transform.localPosition =
                        new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);

            }
        }
        #endregion Robot_Pong_Pong_Kind
        #region Kato_Lefty_Gatchan_Kind
        //Enemy Unit Kind: Kato_Lefty_Gatchan
        else if (UnitIndex == 30 || UnitIndex == 39 || UnitIndex == 59)
        {
            // This group glides left on every call instead of stepping, with a longer 0.2 bob. The
            // image rises in AniIndex 1 to 4, falls in 5 to 8 and snaps in 9. Four steps up and
            // four down balance, so with equal calls per phase the image is back at its start even
            // before the snap.
            if (AniKind == AniState.LeftMove)
            {
                Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);

                float Temp_Len = 0.2f;

                switch (AniIndex)
                {
                    #region True_Up_Move
                    case 1:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        break;
                    case 2:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        break;
                    case 3:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        break;
                    case 4:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        break;
                    case 5:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + Temp_Len, Distace_Point.position.z);
                        break;
                    case 6:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + Temp_Len, Distace_Point.position.z);
                        break;
                    case 7:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + Temp_Len, Distace_Point.position.z);
                        break;
                    case 8:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + Temp_Len, Distace_Point.position.z);
                        break;
                    #endregion True_Up_Move
                    #region False_Jump_Move
                    case 9:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, JumpMove[0], Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, JumpMove[1], Distace_Point.position.z);
                        break ;
                        #endregion
                }

                if (Unit_Img.transform.localPosition.x <= EnemyEndXPos)
                    Unit_Img.transform.localPosition =
                        new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);

            }
        }
        #endregion Kato_Lefty_Gatchan_Kind
        #region Norimakiman_Kind
        //Enemy Unit Kind: Norimakiman
        else if (UnitIndex == 43 || UnitIndex == 88 || UnitIndex == 98)
        {
            // This group glides left every call. Its 0.2 steps rise in AniIndex 0 to 2 and fall in
            // 3 and 4, so with one call per phase the image is +0.2 above its start when case 5
            // snaps it to JumpMove[0].
            if (AniKind == AniState.LeftMove)
            {
                Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);

                float Temp_Len = 0.2f;

                switch (AniIndex)
                {
                    #region True_Up_Move
                    case 0:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        break;
                    case 1:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        break;
                    case 2:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        break;
                    case 3:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + Temp_Len, Distace_Point.position.z);
                        break;
                    case 4:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + Temp_Len, Distace_Point.position.z);
                        break;
                    #endregion True_Up_Move
                    #region False_Jump_Move
                    case 5:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, JumpMove[0], Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, JumpMove[1], Distace_Point.position.z);
                        break;
                        #endregion
                }

                if (Unit_Img.transform.localPosition.x <= EnemyEndXPos)
                    Unit_Img.transform.localPosition =
                        new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);

            }
        }
        #endregion Norimakiman_Kind
        #region General_Enemy

        #region General_Unit_Kind
        //Enemy Unit Kind: Fire_Unit_Kind, Gatchan, Katou, Lefty, Norimakiman, Popura, Robot_Pong_Pong
        else if (UnitIndex == 45 || UnitIndex == 47 || UnitIndex == 48 || UnitIndex == 53 || UnitIndex == 54
            || UnitIndex == 55 || UnitIndex == 63 || UnitIndex == 64 || UnitIndex == 65 || UnitIndex == 68
            || UnitIndex == 73 || UnitIndex == 79)
        {
            // This group glides left every call with 0.1 steps. The image rises in AniIndex 0 to
            // 3, falls in 4 to 6 and snaps in 7, so with one call per phase it is +0.1 above its
            // start before the snap.
            if (AniKind == AniState.LeftMove)
            {
                Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);

                float Temp_Len = 0.1f;

                switch (AniIndex)
                {
                    #region True_Up_Move
                    case 0:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        break;
                    case 1:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        break;
                    case 2:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        break;
                    case 3:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        break;
                    case 4:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + Temp_Len, Distace_Point.position.z);
                        break;
                    case 5:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + Temp_Len, Distace_Point.position.z);
                        break;
                    case 6:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + Temp_Len, Distace_Point.position.z);
                        break;
                    #endregion True_Up_Move
                    #region False_Jump_Move
                    case 7:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, JumpMove[0], Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, JumpMove[1], Distace_Point.position.z);
                        break;
                        #endregion
                }

                if(Unit_Img.transform.localPosition.x <= EnemyEndXPos)
                    Unit_Img.transform.localPosition =
                        new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);

            }
        }
        #endregion General_Unit_Kind

        #region Popura_Kind
        //Enemy Unit Kind: Maan_Popura
        else if (UnitIndex == 52 || UnitIndex == 75)
        {
            // This group has no vertical motion and moves only while AniIndex is 5 to 8, so in the
            // other phases it stands in place while the animation plays. The wrap check still runs
            // on every LeftMove call.
            if (AniKind == AniState.LeftMove)
            {
                if (AniIndex >= 5 && AniIndex <= 8)
                    Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);

                if(Unit_Img.transform.localPosition.x <= EnemyEndXPos)
                    Unit_Img.transform.localPosition =
                        new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
            }
        }
        #endregion Popura_Kind
        #endregion General_Enemy

        #region Hiper_Rarity_Enemy

        #region Gokura_Coru_Lila_Fan_Kind
        //Enemy Unit Kind: Gokurakuin_Uchuu, Coru_Koroza, Nika_Coo, Fan Khan
        else if (UnitIndex == 58 || UnitIndex == 89 || UnitIndex == 99)
        {
            // The body advances in AniIndex 3 to 5 and 9 to 11; since && binds tighter than ||,
            // the test reads as two separate ranges. Height changes use localPosition rather than
            // world position, and unlike the groups above, Distace_Point is not moved.
            if (AniKind == AniState.LeftMove)
            {
                if (AniIndex >= 3 && AniIndex <= 5 || AniIndex >= 9 && AniIndex <= 11)
                    Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);

                // Frames 0 and 6 lower the image by 0.1, and frames 1 and 7 raise it by 0.1. With
                // one call per phase each pair cancels out. There is no JumpMove snap, so the
                // height stays level only while those paired phases get equal call counts.
                if (AniIndex == 0 || AniIndex == 6)
                {
                    Unit_Img.transform.localPosition =
                    new Vector3(Unit_Img.transform.localPosition.x, Unit_Img.transform.localPosition.y - 0.1f, Unit_Img.transform.localPosition.z);
                }
                else if (AniIndex == 1 || AniIndex == 7)
                {
                    Unit_Img.transform.localPosition =
                    new Vector3(Unit_Img.transform.localPosition.x, Unit_Img.transform.localPosition.y + 0.1f, Unit_Img.transform.localPosition.z);
                }

                if (Unit_Img.transform.localPosition.x <= EnemyEndXPos)
                    Unit_Img.transform.localPosition =
                        new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);

            }
        }
        #endregion Gokura_Coru_Lila_Fan_Kind

        #region Out_Of_Problem_Kind1
        //Out_Of_Problem_Kind1: Shenron, Pirogue
        else if (UnitIndex == 66 || UnitIndex == 77 || UnitIndex == 83)
        {
            // These indexes do not wrap. Walking left stops hard at localPosition x -300, and
            // walking right runs at twice Speed until x 400, where the unit flags itself for
            // destruction.
            if (AniKind == AniState.LeftMove)
            {
                Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);

                // The clamp holds the unit at -300 every frame it stays in LeftMove; it moves on
                // only when AniKind changes.
                if (Unit_Img.transform.localPosition.x <= -300f)
                {
                    Unit_Img.transform.localPosition =
                    new Vector3(-300f, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                }
            }
            else if (AniKind == AniState.RightMove)
            {
                Unit_Img.transform.Translate(Time.deltaTime * (Speed*2f), 0, 0);

                // Destroy_Check is set here and not read in this method, and the right-move branch
                // keeps translating on later calls. Example: Speed 50 gives 100 units per second,
                // so a unit starting at x 0 reaches 400 in about 4 seconds.
                if (Unit_Img.transform.localPosition.x >= 400f)
                {
                    Destroy_Check = true;
                }
            }
        }
        #endregion Out_Of_Problem_Kind1

        #region Norimakiman_Unit_Kind
        //Norimakiman
        else if (UnitIndex == 85 || UnitIndex == 91 || UnitIndex == 101) //Evolution
        {
            // In LeftMove these indexes hide Unit_Img and show Atk_Effect 4 to 7 instead, setting
            // the renderer flags again on every call. Atk_Effect must hold at least eight entries.
            if (AniKind == AniState.LeftMove)
            {
                Unit_Img.renderer.enabled = false;
                Atk_Effect[4].renderer.enabled = true;
                Atk_Effect[5].renderer.enabled = true;
                Atk_Effect[6].renderer.enabled = true;
                Atk_Effect[7].renderer.enabled = true;

                // This else-if ladder maps AniIndex to a clip for Atk_Effect 6 and 7. AniIndex 0
                // to 2 gives clip 0, 3 gives 1, 4 gives 2, 5 gives 3, 6 to 8 give 4, 9 gives 5, 10
                // gives 6 and 11 gives 7. Values above 11 start no clip, and negative values fall
                // into the first step. PlayAnim is called every frame, including frames where the
                // clip does not change.
                if (AniIndex <= 2)
                {
                    Atk_Effect[6].PlayAnim(0);
                    Atk_Effect[7].PlayAnim(0);
                }
                else if (AniIndex <= 3)
                {
                    Atk_Effect[6].PlayAnim(1);
                    Atk_Effect[7].PlayAnim(1);
                }
                else if (AniIndex <= 4)
                {
                    Atk_Effect[6].PlayAnim(2);
                    Atk_Effect[7].PlayAnim(2);
                }
                else if (AniIndex <= 5)
                {
                    Atk_Effect[6].PlayAnim(3);
                    Atk_Effect[7].PlayAnim(3);
                }
                else if (AniIndex <= 8)
                {
                    Atk_Effect[6].PlayAnim(4);
                    Atk_Effect[7].PlayAnim(4);
                }
                else if (AniIndex <= 9)
                {
                    Atk_Effect[6].PlayAnim(5);
                    Atk_Effect[7].PlayAnim(5);
                }
                else if (AniIndex <= 10)
                {
                    Atk_Effect[6].PlayAnim(6);
                    Atk_Effect[7].PlayAnim(6);
                }
                else if (AniIndex <= 11)
                {
                    Atk_Effect[6].PlayAnim(7);
                    Atk_Effect[7].PlayAnim(7);
                }

                // Movement and bobbing copy the 58, 89 and 99 group. The body advances in AniIndex
                // 3 to 5 and 9 to 11, localPosition y shifts by 0.1 in the paired frames, and the
                // unit wraps at EnemyEndXPos. Only Unit_Img is moved, even though it is hidden.
                if (AniIndex >= 3 && AniIndex <= 5 || AniIndex >= 9 && AniIndex <= 11)
                    Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);

                // Frames 0 and 6 lower localPosition y by 0.1; frames 1 and 7 below raise it by
                // the same amount.
                if (AniIndex == 0 || AniIndex == 6) //[Up_Ani]
                {
                    #region Unit_Animation_Setting - New
                    
                    Unit_Img.transform.localPosition =
                        new Vector3(Unit_Img.transform.localPosition.x, 
                            Unit_Img.transform.localPosition.y - 0.1f, Unit_Img.transform.localPosition.z);

                    #endregion Unit_Animation_Setting - New
                }
                else if (AniIndex == 1 || AniIndex == 7) //[Down_Ani]
                {
                    #region Unit_Animation_Setting - New
                    
                    Unit_Img.transform.localPosition =
                        new Vector3(Unit_Img.transform.localPosition.x,
                            Unit_Img.transform.localPosition.y + 0.1f, Unit_Img.transform.localPosition.z);

                    #endregion Unit_Animation_Setting - New
                }

                if (Unit_Img.transform.localPosition.x <= EnemyEndXPos)
                    Unit_Img.transform.localPosition =
                        new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);

            }
        }
        #endregion Norimakiman_Unit_Kind

        #region Arale_Min_Chi_Unit_Kind
        //Arale Min-Chi
        else if (UnitIndex == 92 || UnitIndex == 102) //Evolution
        {
            // For these indexes, a zero JumpMove[0] ends the whole method before any movement or
            // wrap, so the unit stands still that frame. JumpMove[0] has to be nonzero before this
            // unit walks.
            if (AniKind == AniState.LeftMove)
            {
                #region Jump_Down_Check_Option

                if (JumpMove[0] == 0f) //if Jump Value = 0f, return
                    return;

                // This uses exact float equality: only when both objects sit precisely at the
                // stored JumpMove heights does the image jump 20 world units up and Distace_Point
                // 20 down. The check runs before this frame's bob step. Any later step moves the
                // objects off those exact values, so the jump fires again only after they are set
                // back precisely.
                if (Unit_Img.transform.position.y == JumpMove[0]
                    && Distace_Point.position.y == JumpMove[1])
                {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + 20f, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - 20f, Distace_Point.position.z);
                }
                #endregion Jump_Down_Check_Option

                Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);

                 float Temp_Len = 0.2f;

                #region Unit_Animation_Setting_New
                
                // Steps of 0.2 go up in AniIndex 0 and 1 and down in 2 and 3, which balance with
                // one call per phase. This switch has no snap case, so in this branch JumpMove is
                // read only by the two checks above.
                switch (AniIndex)
                {
                    #region Down_Pos_Move
                    case 0:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        break;
                    case 1:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - Temp_Len, Distace_Point.position.z);
                        break;
                    case 2:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + Temp_Len, Distace_Point.position.z);
                        break;
                    case 3:
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - Temp_Len, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + Temp_Len, Distace_Point.position.z);
                        break;
                    #endregion Down_Pos_Move
                }
                #endregion Unit_Animation_Setting_New

                if (Unit_Img.transform.localPosition.x <= EnemyEndXPos)
                    Unit_Img.transform.localPosition =
                        new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);

            }
        }
        #endregion Arale_Min_Chi_Unit_Kind

        #endregion Hiper_Rarity_Enemy

        else if (AniKind == AniState.LeftMove) //Base Unit, Elite Unit, Special Enemy...
        {
            // Fallback for every UnitIndex above 12 that is not listed in a group above: a plain
            // glide left at Speed per second with the EnemyEndXPos wrap. Listed groups never reach
            // it, even outside LeftMove, because the else-if chain stops at the first match. A new
            // enemy index gets this rule unless it is added to one of the branches.
            Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);

            if (Unit_Img.transform.localPosition.x <= EnemyEndXPos)
                Unit_Img.transform.localPosition =
                    new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
        }
        #endregion General_Enemy_State
        #endregion Enemy_Unit_Kind_State
    }
    #endregion Update_Move_Func
}
