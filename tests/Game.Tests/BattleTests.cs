/*
 * Plays battles through the front end as a player would and then checks the results in the battle
 * script's fields, the SD arrays and the on-screen texts. Most setup is written into SD and GC
 * before ToMenu, and a few tests also change GC values in the middle of a fight. The helpers drive
 * time through Until, which counts 30 frames per second to match the stub's fixed frame length.
 * EnterStage or EnterEndless, then StartFight, must come before any helper that reads Play, Hero
 * or Base. Several tests end with Restart to check what the battle kept. Gold is checked against a
 * starting value of 1000.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Battles started from the world map and played with the battle buttons.
/// The fights are the scripts' own: the tests only press buttons, run frames and read results.
/// </summary>
public class BattleTests : GameTest
{
    /// <summary>
    /// Looked up on every use rather than cached, so it always reads the object named 0_Script at
    /// that moment.
    /// </summary>
    static Main_Play_Script Play { get { return GameObject.Find("0_Script").GetComponent<Main_Play_Script>(); } }
    /// <summary>
    /// The hero sits in slot 0. Deployed allies fill the slots from 1 on, which is why the tests
    /// read PlayerUnit[1] after the first deploy.
    /// </summary>
    static Unit_Script Hero { get { return Play.PlayerUnit[0]; } }
    static Unit_Script Base { get { return Play.EnemyUnit[0]; } }
    /// <summary>
    /// Minus one for the hero: a hero and one deployed pig give 2 - 1 = 1.
    /// </summary>
    static int Allies { get { return Play.PlayerUnit.Count(u => u != null) - 1; } }
    /// <summary>
    /// The base counts too, so a stage with nothing out but its base gives 1.
    /// </summary>
    static int Enemies { get { return Play.EnemyUnit.Count(u => u != null); } }
    /// <summary>
    /// Parses the on-screen label, so it throws a FormatException if that text is not a whole
    /// number.
    /// </summary>
    static int Gauge { get { return int.Parse(Text("10_PUP_Robovitan_Now_Gauge_Text")); } }

    // The world map, the stage's area and the stage, as a player taps them; the stage is opened
    // in the save as the clears before it would have.
    void EnterStage(int stage)
    {
        // Twenty stages per area. Stage 21 gives area 1 and index 1, so the taps go to
        // 3_WMP_Stage_Button and then 3_WMS_Stage_Button. Stage 99 gives 6_WMP and 21_WMS.
        int area = stage / 20;
        SD.WM_Open[0, area] = true;
        SD.WM_StageOpen[0, area, stage % 20] = true;
        Tap("8_MMP_WorldMap_Button");
        CloseTutorials();
        Tap((2 + area) + "_WMP_Stage_Button");
        CloseTutorials();
        Tap((2 + stage % 20) + "_WMS_Stage_Button");
        // A tenth of a second is three frames for the stage to come up.
        Wait(0.1f);
    }

    // Reads the stage's tutorial pages and sits through Ready and Go (about 3 s).
    void StartFight()
    {
        CloseTutorials();
        Wait(3.5f);
    }

    // Runs frame by frame, doing what the player does on each, until the condition holds; false
    // if it did not within the time.
    static bool Until(Func<bool> done, float seconds, Action each = null)
    {
        // At the stub's 1/30 s per frame, 300 seconds is 9000 frames. done is tested before each
        // action and frame and once more after the last frame, so a condition met on the final
        // frame still counts. A condition that already holds returns without running a frame.
        for (int f = 0; f < seconds * 30; f++)
        {
            if (done()) return true;
            if (each != null) each();
            Engine.Frame();
        }
        return done();
    }

    void Hold(string button, float seconds)
    {
        // Only the press's result is asserted; the release's result is ignored.
        Assert.True(FrontEnd.Hold(button, true));
        Wait(seconds);
        FrontEnd.Hold(button, false);
    }

    // Deploys the unit of that slot as soon as the battery pays for it.
    static void Deploy(int slot)
    {
        // The cost is column 0 of the slot's UnitData row. The tap must then add exactly one ally,
        // so an unowned slot or one on cooldown fails here.
        Assert.True(Until(() => Play.CopyGun_Now_Battery >= GC.UnitData[slot, 0], 30));
        int allies = Allies;
        Assert.True(FrontEnd.Tap((20 + slot) + "_PUP_Unit_Button"));
        Assert.Equal(allies + 1, Allies);
    }

    // Shown(), cheap enough to ask on every frame.
    static bool Open(string panel) { return GameObject.Find(panel) != null; }

    /// <summary>
    /// Searches every Transform under the unit by name. First throws if no Transform has that name.
    /// </summary>
    static Transform Child(Component unit, string name)
    {
        return unit.gameObject.GetComponentsInChildren<Transform>().First(t => t.name == name);
    }

    // Units owned at a level, as the Police screen would have left them.
    static void Own(int level, params int[] slots)
    {
        // Because of params, a whole range can be passed as an array, as in Own(30,
        // Enumerable.Range(0, 12).ToArray()).
        foreach (int slot in slots)
        {
            SD.Unit_Lock[slot] = 100;
            SD.Unit_Level[slot] = level;
        }
    }

    static void Ability(int index, int grade)
    {
        SD.Arale_Ability_Bag[index] = 1;
        SD.Arale_Ability_Grade_Bag[index] = grade;
    }

    [Fact]
    public void TheBattleWaitsUntilTheTutorialPagesAreClosed()
    {
        ToMenu();
        EnterStage(0);

        Assert.True(Shown("Tutorial_11_Panel"));
        Assert.True(GC.TutorialCheck[8]);
        // Ten seconds with a tutorial page open: the battery stays at 0 and only the base is out,
        // so the fight has not begun.
        Wait(10);
        Assert.Equal("0", Text("6_PUP_CopyGun_Now_Battery_Text"));
        Assert.Equal(1, Enemies);

        // Pages 12 to 16 follow in order, and the sixth Next tap closes the last one.
        for (int page = 12; page <= 16; page++)
        {
            Tap("100_Next_BG_Button");
            Assert.True(Shown("Tutorial_" + page + "_Panel"));
        }
        Tap("100_Next_BG_Button");
        Assert.DoesNotContain("Tutorial_", FrontEnd.Look());
        // 3.5 s cover Ready and Go. After 3 more seconds the battery reads 30.
        Wait(3.5f + 3);
        Assert.Equal("30", Text("6_PUP_CopyGun_Now_Battery_Text"));
    }

    [Fact]
    public void TheHeroMovesByTheControlsTheOptionChooses()
    {
        GC.Option_Control = 1;
        ToMenu();
        EnterStage(0);
        StartFight();
        Transform camera = GameObject.Find("Camera_Play").transform;
        Assert.Equal(-250f, Hero.transform.localPosition.x);

        // With Option_Control 1 the Right button leaves the hero at -250, while holding the right
        // side of the screen walks it.
        Hold("51_PUP_Right_Button", 1);
        Assert.Equal(-250f, Hero.transform.localPosition.x);
        FrontEnd.Hold("3_PUP_ScreenRight_Button", true);
        Wait(2);
        Assert.Equal(Unit_Script.AniState.RightMove, Hero.AniKind);
        FrontEnd.Hold("3_PUP_ScreenRight_Button", false);
        Wait(0.1f);
        // After 2 s the hero has moved 2 * AraleData[15]. The camera comment's 60 steps of 2 units
        // make that 120, so the speed is 60 per second. The last argument rounds the comparison to
        // one decimal place.
        Assert.Equal(-250f + 2 * GC.AraleData[15], Hero.transform.localPosition.x, 1);
        Assert.Equal(Unit_Script.AniState.Stand, Hero.AniKind);
        // The camera follows once the hero is past x -200: 36 of the 60 steps.
        Assert.Equal(-150f + 36 * 2, camera.localPosition.x, 1);

        // Under option 0, one second on the screen's right side leaves the hero at -250 + 120 =
        // -130. One second on the Left button then takes it back 60, to -190.
        GC.Option_Control = 0;
        Hold("3_PUP_ScreenRight_Button", 1);
        Assert.Equal(-130f, Hero.transform.localPosition.x, 1);
        Hold("50_PUP_Left_Button", 1);
        Assert.Equal(-190f, Hero.transform.localPosition.x, 1);

        GC.Option_Control = 2;
        FrontEnd.Hold("3_PUP_ScreenRight_Button", true);
        Hold("50_PUP_Left_Button", 3);
        FrontEnd.Hold("3_PUP_ScreenRight_Button", false);
        // Three seconds left at 60 per second from -190 would reach -370, yet the hero ends at
        // -280. The camera goes back to -150.
        Assert.Equal(-280f, Hero.transform.localPosition.x);
        Assert.Equal(-150f, camera.localPosition.x);
    }

    [Fact]
    public void WithEffectSoundsOffTheHeroStillWalksAndStops()
    {
        GC.Option_Eff_Sound = 1;
        ToMenu();
        EnterStage(0);
        StartFight();

        // The hero covers one second's AraleData[15], and after a tenth of a second it is back to
        // Stand even with this option changed.
        Hold("51_PUP_Right_Button", 1);
        Wait(0.1f);
        Assert.Equal(Unit_Script.AniState.Stand, Hero.AniKind);
        Assert.Equal(-250f + GC.AraleData[15], Hero.transform.localPosition.x, 1);
    }

    [Fact]
    public void AUnitDeploysOnlyWhenOwnedPaidForAndOffCooldown()
    {
        ToMenu();
        EnterStage(0);
        StartFight();

        // The battery starts empty after Go, so this first tap deploys nothing.
        Tap("20_PUP_Unit_Button");
        Assert.Equal(0, Allies);
        Assert.True(Until(() => Play.CopyGun_Now_Battery == Play.CopyGun_Max_Battery, 15));
        Tap("20_PUP_Unit_Button");
        Assert.Equal(1, Allies);
        // The battery is read as full just before the tap, so it must be 120 here, less the cost
        // in UnitData[0, 0].
        Assert.Equal(120 - GC.UnitData[0, 0], Play.CopyGun_Now_Battery);
        Unit_Script pig = Play.PlayerUnit[1];
        // The new unit appears near x -319, behind the hero's -250.
        Assert.InRange(pig.transform.localPosition.x, -320f, -318f);

        // Slot 0 is now on cooldown and slot 1 deploys nothing, so the count and the battery stay
        // as they were.
        Tap("20_PUP_Unit_Button");
        Tap("21_PUP_Unit_Button");
        Assert.Equal(1, Allies);
        Assert.Equal(120 - GC.UnitData[0, 0], Play.CopyGun_Now_Battery);

        // UnitData[0, 1] is read as hundredths of a second: a value of 250 would wait 2.5 s.
        Wait(GC.UnitData[0, 1] * 0.01f);
        Assert.True(pig.transform.localPosition.x > -300f);
        Tap("20_PUP_Unit_Button");
        Assert.Equal(2, Allies);

        // The stop line needs its ability, which a new save lacks.
        Tap("12_PUP_Arale_Stop_Button");
        Assert.False(Play.Stop_Effect_Check);
    }

    [Fact]
    public void ASkillSpendsTheRobovitanGaugeAndHitsAhead()
    {
        ToMenu();
        EnterStage(0);
        StartFight();

        // Before the gauge reaches the skill's cost in SkillData[0, 2], the tap leaves the hero
        // standing.
        Tap("40_PUP_Skill_Button");
        Assert.Equal(Unit_Script.AniState.Stand, Hero.AniKind);
        Assert.True(Until(() => Gauge >= GC.SkillData[0, 2], 10));
        int gauge = Gauge;
        Tap("40_PUP_Skill_Button");
        Assert.Equal(Unit_Script.AniState.Arale_SP_1, Hero.AniKind);
        // The gauge drops by exactly the cost.
        Assert.Equal(gauge - GC.SkillData[0, 2], Gauge);
        Wait(0.5f);
        // The base is among the targets ahead; in a frame where an enemy has just come, the
        // targeting list still names it twice, so it can take the hit twice.
        int lost = Base.MaxHP - Base.NowHP;
        Assert.True(lost > 0);
        // Each hit takes SkillData[0, 0] + SkillData[0, 1], so the loss is one or two whole hits.
        Assert.Equal(0, lost % (GC.SkillData[0, 0] + GC.SkillData[0, 1]));

        Assert.True(Until(() => Gauge >= GC.SkillData[0, 2] && Hero.AniKind == Unit_Script.AniState.Stand, 10));
        gauge = Gauge;
        // The second skill button, with the gauge able to pay, neither spends it nor starts a
        // skill.
        Tap("41_PUP_Skill_Button");
        Assert.Equal(gauge, Gauge);
        Assert.False(Hero.AraleSkillCheck);
    }

    [Fact]
    public void TheBoostFiresItsTierAtGauge100_200And300()
    {
        SD.Char_Level = 20;
        Ability(22, 5);
        Ability(25, 2);
        ToMenu();
        EnterStage(21);
        StartFight();

        // Tapping before the gauge reaches 100 does nothing, and Main_Operation stays false.
        Tap("13_PUP_Arale_Burning_Button");
        Assert.False(GC.Main_Operation);
        int[] tiers = { 100, 200, 300 };
        Unit_Script.AniState[] skills = { Unit_Script.AniState.Arale_SP_14, Unit_Script.AniState.Arale_SP_13, Unit_Script.AniState.Arale_SP_15 };
        // Each tap sets the gauge back to 0, so the next tier has to fill from 0. Tiers 100, 200
        // and 300 start SP_14, SP_13 and SP_15 in that order. The wait also needs the hero
        // standing and free of knock-back, so that the tap is not lost.
        for (int t = 0; t < 3; t++)
        {
            // Enemy shots on the hero and the hero's kills fill the gauge.
            Assert.True(Until(() => Play.BurningGauge >= tiers[t] && Hero.AniKind == Unit_Script.AniState.Stand && Hero.KnockBackTime == 0, 600));
            // The skill holds Main_Operation true and shows 0_PMI_BG_Button, and Main_Operation is
            // false again within half a second.
            Tap("13_PUP_Arale_Burning_Button");
            Assert.Equal(skills[t], Hero.AniKind);
            Assert.Equal(0, Play.BurningGauge);
            Assert.True(GC.Main_Operation);
            Assert.NotNull(GameObject.Find("0_PMI_BG_Button"));
            Wait(0.5f);
            Assert.False(GC.Main_Operation);
        }
    }

    [Fact]
    public void TheStopLineHoldsAlliesUntilCancelledThenCoolsDown()
    {
        // The stop line needs ability 26; a new save lacks it.
        Ability(26, 5);
        ToMenu();
        EnterStage(0);
        StartFight();
        Deploy(0);
        Unit_Script pig = Play.PlayerUnit[1];

        Tap("12_PUP_Arale_Stop_Button");
        Assert.True(Play.Stop_Effect_Check);
        // The line is read just after the tap, 10 past the hero. The pig halts 5 short of it and
        // keeps the RightMove animation.
        float line = Hero.transform.localPosition.x + 10;
        Wait(4);
        Assert.Equal(line - 5, pig.transform.localPosition.x);
        Assert.Equal(Unit_Script.AniState.RightMove, pig.AniKind);

        // A second tap cancels the line. A third tap within a second does not bring it back.
        Tap("12_PUP_Arale_Stop_Button");
        Assert.False(Play.Stop_Effect_Check);
        Wait(1);
        Assert.True(pig.transform.localPosition.x > line);
        Tap("12_PUP_Arale_Stop_Button");
        Assert.False(Play.Stop_Effect_Check);
    }

    [Fact]
    public void ARandomStageIsPlayedWithTheDrawnIconsAndWonWhenItsPoolIsDrained()
    {
        // Stage 4 opens with Tutorial_17 and is played through drawn icons instead of the usual
        // control panel.
        ToMenu();
        EnterStage(4);
        Assert.True(Shown("Tutorial_17_Panel"));
        StartFight();
        Assert.Contains("buttons: 2_PRU_Select_Button 3_PRU_Select_Button 4_PRU_Select_Button 5_PRU_Select_Button", FrontEnd.Look());
        Assert.False(Shown("Play_Control_UI_Panel"));

        // A skill icon is used as soon as the hero can; unit icons only when the queue fills up.
        int units = 0, skills = 0;
        Assert.True(Until(() => Open("Play_Stage_Clear_Panel"), 300, () =>
        {
            // Range(2, 9) covers the buttons 2 to 10. Missing ones are dropped.
            GameObject[] icons = Enumerable.Range(2, 9).Select(i => GameObject.Find(i + "_PRU_Select_Button")).Where(b => b != null).ToArray();
            // An icon counts as a skill while its 1_Skill_Img renderer is on.
            GameObject skill = icons.FirstOrDefault(b => Child(b.transform, "1_Skill_Img").GetComponent<PackedSprite>().renderer.enabled);
            // A skill is used only while the hero stands or attacks, so that the tap takes effect.
            // Otherwise, once six or more icons are queued, the first icon that is not the skill
            // is spent on a unit.
            if (skill != null && (Hero.AniKind == Unit_Script.AniState.Stand || Hero.AniKind == Unit_Script.AniState.Attack))
            {
                FrontEnd.Tap(skill.name);
                Assert.True(Hero.AraleSkillCheck);
                skills++;
            }
            else if (icons.Length >= 6)
            {
                int allies = Allies;
                FrontEnd.Tap(icons.First(b => b != skill).name);
                Assert.Equal(allies + 1, Allies);
                units++;
            }
        }));
        // The win must have used both kinds of icon.
        Assert.True(units > 0 && skills > 0);
        // Clearing stage 4 sets LastClearStage to 5 and opens stage 5.
        Assert.Equal(5, SD.LastClearStage);
        Assert.True(SD.WM_StageOpen[0, 0, 5]);
    }

    [Fact]
    public void PauseFreezesTheBattleResumeGoesOnAndExitKeepsNothing()
    {
        ToMenu();
        EnterStage(0);
        StartFight();
        Deploy(0);
        // Waits for a kill, so that gold is at stake when the battle is left.
        Assert.True(Until(() => Play.StageClearGetGold > 0, 60));

        // While paused, the pig's position and the battery text stay the same for 3 s.
        Tap("60_PUP_Pause_Button");
        Assert.True(Shown("Pause_Panel"));
        float pig = Play.PlayerUnit[1].transform.localPosition.x;
        string battery = Text("6_PUP_CopyGun_Now_Battery_Text");
        Wait(3);
        Assert.Equal(pig, Play.PlayerUnit[1].transform.localPosition.x);
        Assert.Equal(battery, Text("6_PUP_CopyGun_Now_Battery_Text"));

        Tap("3_PAP_Resume_Button");
        Assert.False(Shown("Pause_Panel"));
        Wait(1);
        Assert.NotEqual(pig, Play.PlayerUnit[1].transform.localPosition.x);

        Tap("60_PUP_Pause_Button", "2_PAP_EXIT_Button");
        Wait(0.5f);
        Assert.Equal(GameController.State.MainMenu, GC.Main_State);
        Assert.True(Shown("WorldMap_Stage_Panel"));
        // Leaving from the pause menu drops the gold earned, and Restart shows that none was
        // saved, unlike the fail panel's exit.
        Assert.Equal(1000, SD.Char_Gold);
        Restart();
        Assert.Equal(1000, SD.Char_Gold);
    }

    // Deploys the slot's unit and uses the first skill whenever they are ready, until the
    // clear panel shows.
    static bool FightToClear(int slot, float seconds)
    {
        // Taps go to the buttons on every frame and their results are not checked, so taps that
        // are not yet paid for or are on cooldown simply do nothing.
        return Until(() => Open("Play_Stage_Clear_Panel"), seconds, () =>
        {
            FrontEnd.Tap((20 + slot) + "_PUP_Unit_Button");
            FrontEnd.Tap("40_PUP_Skill_Button");
        });
    }

    [Fact]
    public void DestroyingTheBaseWinsStarsGoldDropsAndTheNextStageAllSaved()
    {
        ToMenu();
        EnterStage(0);
        StartFight();
        // Kept before the fight, so the NowHP check after the clear reads the same unit.
        Unit_Script enemyBase = Base;
        Assert.True(FightToClear(0, 150));

        Assert.Equal(0, enemyBase.NowHP);
        int gold = int.Parse(Text("7_PSC_Gold_Text"));
        // The gold shown is at least StageData[0, 21] and is added in full to the saved gold.
        Assert.True(gold >= GC.StageData[0, 21]);
        Assert.Equal(1000 + gold, SD.Char_Gold);
        int stars = SD.WM_ClearStar[0, 0, 0];
        Assert.InRange(stars, 1, 5);
        Assert.Equal(stars, SD.Char_Star);
        // The star image's frame is the star count minus one.
        Assert.Equal(stars - 1, GameObject.Find("10_PSC_Star_Img").GetComponent<PackedSprite>().CurAnimIndex);
        // Item images 7 to 9 whose frame is not 9 must match, each frame plus one, the non-zero
        // chipset bag entries in order.
        int[] shown = Enumerable.Range(7, 3).Select(i => GameObject.Find(i + "_PSC_Item_Img").GetComponent<PackedSprite>().CurAnimIndex).Where(a => a != 9).ToArray();
        Assert.Equal(shown.Select(a => a + 1), SD.Arale_Chipset_Bag.Where(k => k != 0));
        Assert.True(SD.WM_StageOpen[0, 0, 1]);
        Assert.Equal(1, SD.LastClearStage);

        // On the clear panel the back key neither pauses nor closes the panel.
        Back();
        Assert.False(Shown("Pause_Panel"));
        Assert.True(Shown("Play_Stage_Clear_Panel"));
        Wait(2.1f);
        Tap("11_PSC_Next_Button");
        Wait(0.5f);
        Assert.True(Shown("WorldMap_Stage_Panel"));

        // Gold, stars, the opened stage, the last clear and the chipsets all survive Restart.
        Restart();
        Assert.Equal(1000 + gold, SD.Char_Gold);
        Assert.Equal(stars, SD.WM_ClearStar[0, 0, 0]);
        Assert.True(SD.WM_StageOpen[0, 0, 1]);
        Assert.Equal(1, SD.LastClearStage);
        Assert.Equal(shown.Length, SD.Arale_Chipset_Bag.Count(k => k != 0));
    }

    [Fact]
    public void OnABossStageTheBaseCallsTheBossAndKillingItWins()
    {
        SD.Char_Level = 20;
        // Slots 0 and 1 owned at level 20, both deployed on every frame until the boss event
        // opens.
        Own(20, 0, 1);
        ToMenu();
        EnterStage(9);
        StartFight();
        Assert.True(Until(() => Open("Play_BossOpenEvent_Panel"), 150, () =>
        {
            FrontEnd.Tap("21_PUP_Unit_Button");
            FrontEnd.Tap("20_PUP_Unit_Button");
        }));
        // On this stage the base has 9999999 HP.
        Assert.Equal(9999999, Play.EnemyUnit.First(u => u != null && u.BaseUnitCheck).MaxHP);
        // Back during the boss event does not pause, and the boss comes within 10 s.
        Back();
        Assert.False(Shown("Pause_Panel"));
        Assert.True(Until(() => Play.EnemyUnit.Any(u => u != null && u.BossCheck), 10));
        Unit_Script boss = Play.EnemyUnit.First(u => u != null && u.BossCheck);
        // The boss's HP comes from EnemyBossData[0, 2].
        Assert.Equal(GC.EnemyBossData[0, 2], boss.MaxHP);
        Assert.False(Shown("Play_BossOpenEvent_Panel"));

        Assert.True(FightToClear(1, 200));
        Assert.Equal(0, boss.NowHP);
        // Killing the boss clears stage 9: the last clear is 10 and AchieveCheck[2] is 1.
        Assert.Equal(10, SD.LastClearStage);
        Assert.Equal(1, SD.AchieveCheck[2]);
        Wait(2.1f);
        Tap("11_PSC_Next_Button");
        // Next leads through Play_BossClearEvent_Panel, which gives way to the world map within
        // 5.5 s.
        Assert.True(Shown("Play_BossClearEvent_Panel"));
        Wait(5.5f);
        Assert.True(Shown("WorldMap_Stage_Panel"));
    }

    [Fact]
    public void OnADefenceStageTheEscortReachingTheEndLineWins()
    {
        SD.Char_Level = 20;
        Own(20, 0);
        ToMenu();
        EnterStage(14);
        Assert.True(Shown("Tutorial_19_Panel"));
        StartFight();
        Unit_Script escort = Play.PlayerUnit[1];
        // On stage 14 the escort takes slot 1 before any deploy, with its HP from StageData[14,
        // 3].
        Assert.Equal(GC.StageData[14, 3], escort.MaxHP);

        Assert.True(FightToClear(0, 200));
        Assert.True(escort.NowHP > 0);
        // The win comes with the escort alive at x 250.
        Assert.Equal(250f, escort.transform.localPosition.x);
        Assert.Equal(15, SD.LastClearStage);
        Assert.True(SD.WM_StageOpen[0, 0, 15]);
    }

    [Fact]
    public void ClearingStage99ShowsTheEndingThenTheWorldMap()
    {
        SD.Char_Level = 200;
        // Every one of abilities 0 to 26 at its grade from column 1 of AbilityData, skills 11, 10,
        // 6 and 5 at grade 50, and unit slots 0 to 11 at level 30.
        for (int k = 0; k < 27; k++) Ability(k, GC.AbilityData[k, 1]);
        for (int s = 0; s < 4; s++)
        {
            SD.Arale_Skill_Slot[s] = new[] { 11, 10, 6, 5 }[s];
            SD.Arale_Skill_Grade_Slot[s] = 50;
        }
        Own(30, Enumerable.Range(0, 12).ToArray());
        ToMenu();
        EnterStage(99);
        StartFight();
        // Units 12 and 11 in turn whenever the battery is full, and every skill when it can be paid.
        Assert.True(Until(() => Open("Play_Stage_Clear_Panel"), 300, () =>
        {
            // An even number of allies taps slot 11 and an odd number taps slot 10, so the two
            // alternate.
            if (Play.CopyGun_Now_Battery == Play.CopyGun_Max_Battery)
                FrontEnd.Tap(Allies % 2 == 0 ? "31_PUP_Unit_Button" : "30_PUP_Unit_Button");
            for (int b = 40; b < 44; b++) FrontEnd.Tap(b + "_PUP_Skill_Button");
        }));
        // Stage 99 cleared gives a last clear of 100.
        Assert.Equal(100, SD.LastClearStage);
        Wait(2.1f);
        Tap("11_PSC_Next_Button");
        Wait(5.5f);
        Assert.True(Shown("Ending_Panel"));
        // Eight sevens, 56 s, for the ending before the world map returns with
        // 20_WMP_MenuKInd_Button.
        Wait(7 * 8);
        Assert.True(Shown("WorldMap_Panel"));
        Assert.Contains("20_WMP_MenuKInd_Button", FrontEnd.Look());
    }

    [Fact]
    public void WhenTheHeroFallsTheGoldIsKeptAndTheStageCanBeRetriedOrLeft()
    {
        // Stage 21 on a new save with no input is expected to be lost within 300 s.
        ToMenu();
        EnterStage(21);
        StartFight();
        Assert.True(Until(() => Open("Play_Stage_Fail_Panel"), 300));
        int gold = int.Parse(Text("5_PSF_Gold_Text"));
        Assert.True(gold > 0);
        // Unlike leaving from the pause menu, a loss keeps the gold it earned and clears nothing.
        Assert.Equal(1000 + gold, SD.Char_Gold);
        Assert.Equal(0, SD.LastClearStage);
        Back();
        Assert.True(Shown("Play_Stage_Fail_Panel"));

        Tap("6_PSF_Retry_Button");
        Wait(0.5f);
        Assert.False(Shown("Play_Stage_Fail_Panel"));
        // Retry starts again with the hero at full HP and the stage gold at 0.
        Assert.Equal(Hero.MaxHP, Hero.NowHP);
        Assert.Equal(0, Play.StageClearGetGold);
        Assert.True(Until(() => Open("Play_Stage_Fail_Panel"), 300));
        int gold2 = int.Parse(Text("5_PSF_Gold_Text"));
        Tap("7_PSF_Exit_Button");
        Wait(0.5f);
        Assert.True(Shown("WorldMap_Stage_Panel"));

        Restart();
        // The gold of both lost runs is saved.
        Assert.Equal(1000 + gold + gold2, SD.Char_Gold);
    }

    // Through the world map's endless panel into a run.
    void EnterEndless()
    {
        // Set before ToMenu, so the endless stage is open on the world map.
        SD.LastClearStage = 10;
        ToMenu();
        Tap("8_MMP_WorldMap_Button");
        CloseTutorials();
        Tap("7_WMP_Stage_Button");
        Assert.True(Shown("WorldMap_Endless_Panel"));
        Tap("3_WEP_Start_Button");
        Wait(0.1f);
    }

    [Fact]
    public void AnEndlessRunGoesThroughWavesUntilTheHeroFallsAndIsRanked()
    {
        EnterEndless();
        Assert.True(Shown("Tutorial_21_Panel"));
        StartFight();
        Assert.Equal("1", Text("1_PEW_Wave_Text"));

        Assert.True(Until(() => Open("Play_EndlessClear_Panel"), 600));
        // Endless_Wave_TotalCount counts the waves finished. The clear panel shows one more, the
        // wave the hero fell in.
        int waves = Play.Endless_Wave_TotalCount;
        Assert.True(waves > 0);
        // Every enemy is of a kind the rows of the waves played draw (offsets in columns 6-14).
        int[] hp = Enumerable.Range(0, waves + 1).SelectMany(w => new[] { 6, 8, 10, 12, 14 }.Select(c => GC.EndlessStageData[w, c]))
            .Where(v => v != 0).Select(v => GC.EnemyData[v - 1, 2]).ToArray();
        // For 2 finished waves, rows 0 to 2 are read, each at columns 6, 8, 10, 12 and 14. A
        // non-zero value v names EnemyData row v - 1.
        Assert.All(Play.EnemyUnit.Where(u => u != null), u => Assert.Contains(u.MaxHP, hp));
        Assert.Equal("" + (waves + 1), Text("4_PEC_WaveClear_Text"));
        // A single run is ranked first.
        Assert.Equal(waves, SD.EndlessWaveCount[0]);

        // Retry starts a new run from wave 1 with the count at 0.
        Tap("11_PEC_Retry_Button");
        Wait(3.5f);
        Assert.Equal(0, Play.Endless_Wave_TotalCount);
        Assert.Equal("1", Text("1_PEW_Wave_Text"));
        Assert.True(Until(() => Open("Play_EndlessClear_Panel"), 600));
        int waves2 = Play.Endless_Wave_TotalCount;
        Tap("12_PEC_Exit_Button");
        Wait(0.5f);
        Assert.True(Shown("WorldMap_Panel"));

        // More waves rank first, then the shorter run.
        Restart();
        // After two runs the ranks are sorted by waves, highest first, and the third rank stays 0.
        Assert.Equal(new[] { Math.Max(waves, waves2), Math.Min(waves, waves2), 0 }, SD.EndlessWaveCount);
        // With equal waves, the run with less total play time ranks first.
        Assert.True(SD.EndlessWaveCount[0] > SD.EndlessWaveCount[1] || SD.Endless_PlayTime_Total[0] <= SD.Endless_PlayTime_Total[1]);
    }

    [Fact]
    public void AnEndlessBossWaveCallsItsBossAndGoesOnAfterIt()
    {
        SD.Char_Level = 60;
        Own(30, 4);
        EnterEndless();
        StartFight();
        // Keeps deploying slot 4 until 8 allies are out.
        Action deploy = () => { if (Allies < 8) FrontEnd.Tap("24_PUP_Unit_Button"); };
        // The boss state turns 1 once 9 waves are done, and the boss has the same HP as on the
        // boss stage.
        Assert.True(Until(() => Play.Endless_Wave_BossState == 1, 600, deploy));
        Assert.Equal(9, Play.Endless_Wave_TotalCount);
        Unit_Script boss = Play.EnemyUnit.First(u => u != null && u.BossCheck);
        Assert.Equal(GC.EnemyBossData[0, 2], boss.MaxHP);
        // After the boss, the run goes on to wave 10 with the boss state back at 0.
        Assert.True(Until(() => Play.Endless_Wave_TotalCount == 10, 120, deploy));
        Assert.True(boss == null);
        Assert.Equal(0, Play.Endless_Wave_BossState);

        Tap("60_PUP_Pause_Button", "2_PAP_EXIT_Button");
        Wait(0.5f);
        Assert.True(Shown("WorldMap_Panel"));
        // Leaving an endless run from the pause menu ranks nothing.
        Assert.Equal(new[] { 0, 0, 0 }, SD.EndlessWaveCount);
    }

    [Fact]
    public void EnemiesComeAsTheStageRowDrawsThemAndTheHalfBaseCallsAWarningBurst()
    {
        ToMenu();
        EnterStage(0);
        StartFight();
        // Stage 0 draws kinds 13 and 15 (offsets 1 and 3).
        int[] hp = { GC.EnemyData[0, 2], GC.EnemyData[2, 2] };
        // Four or more enemies, the base included, before any is compared.
        Assert.True(Until(() => Enemies >= 4, 60));
        Assert.All(Play.EnemyUnit.Where(u => u != null && !u.BaseUnitCheck), u => Assert.Contains(u.MaxHP, hp));

        PackedSprite warning = GameObject.Find("4_PUP_Warning_Img").GetComponent<PackedSprite>();
        Assert.False(warning.renderer.enabled);
        // Four deploys of slot 0, each waiting out the cooldown.
        for (int i = 0; i < 4; i++)
        {
            Deploy(0);
            Wait(GC.UnitData[0, 1] * 0.01f);
        }
        Assert.True(Until(() => Base.NowHP <= Base.MaxHP / 2, 150));
        // One more frame after the half-HP check lets the warning show.
        Engine.Frame();
        Assert.True(warning.renderer.enabled);
        // The burst puts at least four enemies at x 300.
        Assert.True(Play.EnemyUnit.Count(u => u != null && u.transform.localPosition.x == 300f) >= 4);
        // Every living ally is stunned, while the hero is not.
        Assert.All(Play.PlayerUnit.Skip(1).Where(u => u != null && u.NowHP > 0), u => Assert.True(u.StunTime > 0));
        Assert.Equal(0, Hero.StunTime);
        Wait(2.1f);
        Assert.False(warning.renderer.enabled);
    }

    [Fact]
    public void ABossKindDrawnWhileEverySlotIsTakenComesOnALaterDraw()
    {
        GC.StageData[0, 9] = 31;    // stage 0 sends kind 43, one of the one-at-a-time kinds
        GC.StageData[0, 10] = 100;
        GC.StageData[0, 4] = GC.StageData[0, 5] = 100;  // a draw a second
        ToMenu();
        EnterStage(0);
        // Every enemy slot but the base's holds the base itself, so a draw finds no free slot.
        for (int i = 1; i < Play.EnemyUnit.Length; i++) Play.EnemyUnit[i] = Base;
        StartFight();
        Wait(2);
        // Once the slots are freed, the kind drawn earlier must come within 5 s.
        for (int i = 1; i < Play.EnemyUnit.Length; i++) Play.EnemyUnit[i] = null;
        Assert.True(Until(() => Enemies == 2, 5));
    }

    [Fact]
    public void TheBackKeyPausesAndResumesOnlyDuringPlay()
    {
        ToMenu();
        EnterStage(0);
        CloseTutorials();
        // The back key during Ready and Go does not pause.
        Back();
        Wait(3.5f);
        Assert.False(Shown("Pause_Panel"));

        // During play it pauses and sets Main_Operation, and the battery text stays the same while
        // paused.
        Back();
        Assert.True(Shown("Pause_Panel"));
        Assert.True(GC.Main_Operation);
        string battery = Text("6_PUP_CopyGun_Now_Battery_Text");
        Wait(2);
        Assert.Equal(battery, Text("6_PUP_CopyGun_Now_Battery_Text"));
        // A second press resumes the fight, and the battery moves on again.
        Back();
        Assert.False(Shown("Pause_Panel"));
        Assert.False(GC.Main_Operation);
        Wait(2);
        Assert.NotEqual(battery, Text("6_PUP_CopyGun_Now_Battery_Text"));
    }

    [Fact]
    public void EachKillPaysItsGoldAndExpOnceAndTheHeroLevelsUp()
    {
        ToMenu();
        EnterStage(0);
        StartFight();
        // The stage gold after the first kill is that enemy's gold, from column 13 of EnemyData,
        // and the experience is from column 14.
        Assert.True(Until(() => Play.StageClearGetGold > 0, 60));
        Wait(0.2f);
        // Stage 0 sends kinds 13 and 15 (EnemyData rows 0 and 2).
        Assert.Contains(Play.StageClearGetGold, new[] { GC.EnemyData[0, 13], GC.EnemyData[2, 13] });
        Assert.Contains(SD.Char_EXP, new[] { GC.EnemyData[0, 14], GC.EnemyData[2, 14] });

        // Level 2 leaves the experience at 0, gives one skill point and sets MaxHP to AraleData[6]
        // + AraleData[7] with the hero at full HP. Restart keeps the level and the point.
        Assert.True(Until(() => SD.Char_Level == 2, 200));
        Assert.Equal(0, SD.Char_EXP);
        Assert.Equal(1, SD.Char_SkillPoint);
        Assert.Equal("2", Text("11_PUP_Arale_Level_Text"));
        Assert.Equal(GC.AraleData[6] + GC.AraleData[7], Hero.MaxHP);
        Assert.Equal(Hero.MaxHP, Hero.NowHP);
        Restart();
        Assert.Equal(2, SD.Char_Level);
        Assert.Equal(1, SD.Char_SkillPoint);
    }

    [Fact]
    public void AKnockBackRollOfUnit8HoldsForThatAttackOnly()
    {
        Own(1, 7);
        GC.UnitData[7, 19] = 100;   // every attack in the hero's aura is special
        GC.UnitData[7, 22] = 100;   // and its knock-back roll succeeds
        GC.StageData[0, 4] = GC.StageData[0, 5] = 100;  // an enemy a second
        ToMenu();
        EnterStage(0);
        StartFight();
        Deploy(7);
        // Slot 7's unit, the first deployed, takes PlayerUnit[1].
        Unit_Script gao = Play.PlayerUnit[1];
        // The hero walks right behind unit 8, keeping it in the aura.
        Action follow = () => FrontEnd.Hold("51_PUP_Right_Button", Hero.transform.localPosition.x < gao.transform.localPosition.x - 30);
        // Waits for the first knock-back while the rolls still succeed.
        Assert.True(Until(() => Play.EnemyUnit.Any(u => u != null && u.KnockBackTime > 0), 60, follow));

        GC.UnitData[7, 22] = 0;     // from now on every roll fails
        // Only these enemies may still be knocked back once every roll fails.
        var knocked = Play.EnemyUnit.Where(u => u != null && u.KnockBackTime > 0).ToList();
        int specials = 0;
        bool special = false;
        // Counts special attacks as they start, each once, on an enemy less than 25 ahead of the
        // unit and more than 30 from the base. After three such attacks, no new enemy may have
        // been knocked back.
        Assert.True(Until(() =>
        {
            bool now = gao.AniKind == Unit_Script.AniState.SpecialAttack;
            float x = gao.transform.localPosition.x;
            if (now && !special && Math.Abs(Base.transform.localPosition.x - x) > 30 && Play.EnemyUnit.Any(u => u != null && !u.BaseUnitCheck
                && u.NowHP > 0 && u.transform.localPosition.x > x && u.transform.localPosition.x - x < 25)) specials++;
            special = now;
            // Checked on every frame, so a knock-back that appears even briefly fails the test.
            Assert.DoesNotContain(Play.EnemyUnit, u => u != null && u.KnockBackTime > 0 && !knocked.Contains(u));
            return specials == 3;
        }, 60, follow));
    }

    // Stage 0 against the wall, sending kind 43 only; the first one is returned as it comes on.
    Unit_Script FirstKind43()
    {
        // Owns slot 2 at level 30, deployed by the tests that call this.
        Own(30, 2);                 // the wall, which never strikes back
        GC.StageData[0, 9] = 31;    // stage 0 sends kind 43 (offset 31) only
        GC.StageData[0, 10] = 100;
        ToMenu();
        EnterStage(0);
        StartFight();
        // Two enemies means the base and the first kind 43, which this takes to be in slot 1.
        Assert.True(Until(() => Enemies == 2, 30));
        return Play.EnemyUnit[1];
    }

    [Fact]
    public void TheBeamOfKind43StartsFromTheSamePointOnEveryAttack()
    {
        Unit_Script drampire = FirstKind43();
        // The beam's start point at rest, before any attack.
        Transform start = Child(drampire, "Effect_1_Img");
        Vector3 rest = start.localPosition;
        Deploy(2);
        Unit_Script wall = Play.PlayerUnit[1];

        // At least 4 HP lost means the wall has taken hits. Once the unit is out of its attack,
        // the start must be back where it was, to 3 decimal places.
        Assert.True(Until(() => wall.MaxHP - wall.NowHP >= 4 && drampire.AniKind != Unit_Script.AniState.Attack, 120));
        Assert.Equal(rest.x, start.localPosition.x, 3);
        Assert.Equal(rest.y, start.localPosition.y, 3);
    }

    [Fact]
    public void ABeamCutShortByAStunShowsTheUnitAgainAndPutsItsStartBack()
    {
        Unit_Script drampire = FirstKind43();
        Transform start = Child(drampire, "Effect_1_Img");
        Vector3 rest = start.localPosition;
        Deploy(2);

        // The start has moved, so a beam is under way when the stun comes.
        Assert.True(Until(() => start.localPosition.x != rest.x, 120));
        // One frame after the stun, Distace_Point shows again and the start is back.
        drampire.Stun_Setting(1);
        Engine.Frame();
        Assert.True(drampire.Distace_Point.renderer.enabled);
        Assert.Equal(rest.x, start.localPosition.x, 3);
    }

    [Fact]
    public void AnEnemyThatFallsBurningTakesNoMoreBurnHits()
    {
        SD.Char_Level = 20;
        SD.Arale_Skill_Slot[0] = 8;     // the multi-hit that sets enemies burning
        SD.Arale_Skill_Grade_Slot[0] = 1;
        GC.StageData[0, 9] = 33;        // stage 0 sends kind 45 only, whose fall lasts 1.2 s
        GC.StageData[0, 10] = 100;
        ToMenu();
        EnterStage(0);
        StartFight();
        // A fallen enemy keeps the effects it fell with; a burn tick on it would add a hit effect.
        var fallen = new Dictionary<Unit_Script, Effect_Script[]>();
        // Taps the skill on every frame until four enemies have fallen.
        Assert.True(Until(() => fallen.Count >= 4, 120, () =>
        {
            FrontEnd.Tap("40_PUP_Skill_Button");
            // A fallen enemy's effects are recorded on the first frame it is seen. On later
            // frames, any Effect_Script not in that record fails the test.
            foreach (Unit_Script u in Play.EnemyUnit.Where(u => u != null && u.Die_Check && !u.BaseUnitCheck))
            {
                Effect_Script[] now = u.gameObject.GetComponentsInChildren<Effect_Script>();
                if (!fallen.ContainsKey(u)) fallen[u] = now;
                else Assert.Empty(now.Except(fallen[u]));
            }
        }));
    }
}
