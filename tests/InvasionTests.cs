/*
 * Exercises RMScript's invasion helpers and then reads back the triggers, areas and objects left
 * in the shared RandomMap state. Some tests load Invasion.scn before calling a helper. Each test
 * builds a fresh RMScript before acting. Assertions that index RandomMap.Triggers by position
 * expect that construction to leave the list empty. Named and WithEffect find triggers by exact
 * name or by exact effect text.
 */
using Knights;
using Xunit;

public class InvasionTests
{
    /// <summary>
    /// Single throws when no trigger or more than one trigger has the name, so each lookup also
    /// checks that the name is unique.
    /// </summary>
    static Trigger Named(string name) => RandomMap.Triggers.Single(t => t.Name == name);

    static List<Trigger> WithEffect(string effect) => RandomMap.Triggers.Where(t => t.Effects.Contains(effect)).ToList();

    [Fact]
    public void SetupWithScoreAwardsPointsBonusesAndMilestonesOnce()
    {
        RMScript script = new RMScript();
        // The tier 4 entry is expected to be left out. The TECH02 trigger below carries only the
        // tier 3 entry's effect.
        List<RMScript.WaveTechSet> techs = new List<RMScript.WaveTechSet>() { new RMScript.WaveTechSet(3, 2, "TechKept"), new RMScript.WaveTechSet(4, 2, "TechAboveTier") };
        // Tier 3 with no adjustment scores at tier 5; start 60, interval 180, break 120.
        script.UtilsIM_InvasionSetup(1, 2, 3, 3, 0, 4, 60f, 180f, 120f, true, techs);

        Assert.Contains("InvasionSetPointsPerKill(60)", Named("UtilsIM_INVASION_WAVE_12").Effects);
        Assert.Contains("InvasionCalculateXpTimeBonus(\"UtilsIM_INVASION_WAVE_12\", 600, 1)", Named("UtilsIM_INVASION_BONUS_12").Effects);
        // 1985 = 60 + 1920 + 5. Ten 180 s intervals plus the 120 s break make a 1920 s cycle, so
        // this fires 5 s after the second cycle begins. That is the same 5 s offset the wave
        // timers use.
        Assert.Equal(new[] { "Timer(1985)" }, Named("UtilsIM_INVASION_TECH02").Conditions);
        Assert.Equal(new[] { "TechSetStatus(2, \"TechKept\", 2)" }, Named("UtilsIM_INVASION_TECH02").Effects);
        // Cycle bonuses double each cycle and come 10 s after the cycle's last full interval.
        foreach ((int time, int points) in new[] { (1870, 5000), (3790, 10000), (5710, 20000) })
        {
            // Single also proves that each bonus amount appears in exactly one trigger.
            Trigger humanGrant = WithEffect("InvasionAwardPoints(" + points + ")").Single();
            Assert.Equal(new[] { "Timer(" + time + ")" }, humanGrant.Conditions);
            Assert.Contains("ResourceAdd(1, \"Food\", 800)", humanGrant.Effects);
            Assert.Contains("ResourceAdd(1, \"Favor\", 600)", humanGrant.Effects);
            // Player 3's gold grant is searched among all triggers with that effect and matched by
            // timer, so it need not be the same trigger as the human grant.
            Assert.Contains(WithEffect("ResourceAdd(3, \"Gold\", 800)"), t => t.Conditions.Contains("Timer(" + time + ")"));
        }
        Trigger milestone4 = Named("UtilsIM_INVASION_MILESTONE_4");
        // The milestone starts inactive and is reached through the wave trigger that fires its ID.
        Assert.False(milestone4.Active);
        Assert.Contains("InvasionAwardPoints(6000)", milestone4.Effects);
        Assert.Contains("FireEvent(" + milestone4.ID + ")", Named("UtilsIM_INVASION_WAVE_5").Effects);
        // The wave 10 milestone is handed on to wave 11, where the counter has restarted at 1.
        Trigger milestone10 = Named("UtilsIM_INVASION_MILESTONE_10");
        Assert.Contains("InvasionAwardPoints(30000)", milestone10.Effects);
        Assert.Contains("FireEvent(" + milestone10.ID + ")", Named("UtilsIM_INVASION_WAVE_11").Effects);
        // The AI wins when the whole schedule, 7620 s, runs out, or 120 s later.
        List<Trigger> attackComplete = WithEffect("QuestVarSet(\"ATTACK_COMPLETE\", 1)");
        // 7620 = 60 + 4 × 1800 + 3 × 120: four cycles of ten intervals, with breaks only between
        // cycles. This first trigger also needs the variable still at 0 and player 2's population
        // below 1.
        Assert.Equal(new[] { "Timer(7620)", "QuestVarCheck(\"ATTACK_COMPLETE\", \"==\", 0)", "PlayerPopulation(2, \"<\", 1)" }, attackComplete[0].Conditions);
        Assert.Contains("Timer(7740)", attackComplete[1].Conditions);
        // The third trigger sets the same variable without any timer condition.
        Assert.DoesNotContain(attackComplete[2].Conditions, c => c.StartsWith("Timer"));

        // A second setup with different arguments must add no triggers, so only the first setup
        // takes effect.
        int triggerCount = RandomMap.Triggers.Count;
        script.UtilsIM_InvasionSetup(1, 2, 3, 1, 0, 1, 10f, 10f, 10f, false, techs);
        Assert.Equal(triggerCount, RandomMap.Triggers.Count);
    }

    [Fact]
    public void LandForTwoCyclesSpawnsOnlyTheirWaves()
    {
        RMScript script = new RMScript();
        script.UtilsIM_InvasionSetup(1, 2, 3, 5, 0, 2, 60f, 180f, 120f, false, new List<RMScript.WaveTechSet>());
        RMScript.WaveDataSet lane = new RMScript.WaveDataSet
        {
            SpawnLocList = new List<string>() { "10,10" },
            TargetLocList = new List<string>() { "50,50" },
            GroupingData = new RMScript.GroupingDataSet(5f, 2),
            Cycle01_UnitData = new List<RMScript.UnitDataSet>() { new RMScript.UnitDataSet("CycleOneUnit", 3) },
            Cycle02_UnitData = new List<RMScript.UnitDataSet>() { new RMScript.UnitDataSet("CycleTwoUnit", 4) },
        };
        // Landing lane 3 places wave 3 in each cycle, so with two cycles it yields waves 3 and 13.
        script.UtilsIM_InvasionLand(3, lane);

        Trigger wave3 = WithEffect("QuestVarSet(\"INVASION_WAVE_3_READY\", 1)").Single();
        Trigger wave13 = WithEffect("QuestVarSet(\"INVASION_WAVE_13_READY\", 1)").Single();
        // 425 = 60 + 2 × 180 + 5. Wave 13 adds one 1920 s cycle to reach 2345.
        Assert.Contains("Timer(425)", wave3.Conditions);
        Assert.Contains("Timer(2345)", wave13.Conditions);
        // Wave 13 deploys the cycle 2 unit with count 4 at the lane's only spawn point.
        Assert.Contains(wave13.Effects, e => e.StartsWith("ArmyDeploy(2, ") && e.EndsWith("\"CycleTwoUnit\", \"10,10\", 4, \"true\")"));
        // No other wave gets a READY trigger, because only one lane was landed.
        Assert.Equal(2, RandomMap.Triggers.Count(t => t.Effects.Any(e => e.EndsWith("_READY\", 1)"))));
    }

    [Fact]
    public void ForceAreaUnbuildableAddsTheNoBuildChildOfAnExistingArea()
    {
        RMScript script = new RMScript();
        RandomMap.InitializeFromScenario("Invasion.scn");
        script.UtilsIM_ForceAreaUnbuilable("Quest_Area_B");
        // The newest area is read right after the first call, before the call on a missing name.
        AreaRecord child = RandomMap.Areas.Last();
        // The count taken here shows that the missing area name adds no area.
        int areaCount = RandomMap.Areas.Count;
        script.UtilsIM_ForceAreaUnbuilable("Nowhere");

        Assert.Equal("Quest_Area_B", child.Parent);
        Assert.True(child.Built);
        Assert.Equal(10, child.TerrainReplacements.Count);
        Assert.Contains("Greek\\Shore01_df -> Minoan\\SCRIPTONLY_Shore51_NOBUILD_df", child.TerrainReplacements);
        Assert.Equal(areaCount, RandomMap.Areas.Count);
    }

    [Fact]
    public void TestAreaMarksHundredCopiesInsideTheAreaAndAddsTheGrassChild()
    {
        RMScript script = new RMScript();
        RandomMap.InitializeFromScenario("Invasion.scn");
        script.UtilsIM_TestArea("Quest_Area_E", 5f);

        // Quest_Area_E: centre (200, 200), radius 25.
        List<PlacedObject> bushes = RandomMap.Objects.Where(o => o.Type == "Env_GreekBush").ToList();
        Assert.Equal(100, bushes.Count);
        // A margin of 5 inside radius 25 leaves a circle of radius 20 for the 100 bushes. The
        // extra 0.01 absorbs float rounding.
        Assert.All(bushes, b => Assert.True(MathF.Sqrt((b.X - 200f) * (b.X - 200f) + (b.Z - 200f) * (b.Z - 200f)) <= 20.01f));
        Assert.Single(RandomMap.Areas, a => a.Parent == "Quest_Area_E" && a.Terrain == "Greek\\GrassDefault_df" && a.Built);
    }

    [Fact]
    public void SpawnWaveSendsItsGroupsAtTheirGapsAndAnswersTheLast()
    {
        RMScript script = new RMScript();
        List<string> spawns = new List<string>() { "1,1", "2,2" };
        // Start at 100 s, player 2, 5 catapults per group, 3 groups 4 s apart, two possible spawn
        // points and one target.
        int lastID = script.UtilsWA_SpawnWave(100f, 2, "Eg_Sie_Catapult", 5, 3, 4f, spawns, new List<string>() { "9,9" });

        Assert.Equal(3, RandomMap.Triggers.Count);
        // The returned ID is that of the third trigger, the last group.
        Assert.Equal(RandomMap.Triggers[2].ID, lastID);
        for (int group = 0; group < 3; group++)
        {
            Trigger spawn = RandomMap.Triggers[group];
            // Group g fires at 100 + 4g (100, 104, 108), only while ATTACK_COMPLETE is 0, and uses
            // army number g.
            Assert.Equal(new[] { "Timer(" + (100 + 4 * group) + ")", "QuestVarCheck(\"ATTACK_COMPLETE\", \"==\", 0)" }, spawn.Conditions);
            // Either spawn point is accepted, since the test doesn't fix which one a group uses.
            Assert.Contains(spawns, s => spawn.Effects[0] == "ArmyDeploy(2, " + group + ", \"Eg_Sie_Catapult\", \"" + s + "\", 5, \"true\")");
            Assert.Equal("ArmyMove(2, " + group + ", \"9,9\", \"true\", -1)", spawn.Effects[1]);
        }
    }

    [Fact]
    public void ConvertAreaAnswersAPointInsideTheEdgeOrNullForAMissingArea()
    {
        RMScript script = new RMScript();
        RandomMap.InitializeFromScenario("Invasion.scn");

        Assert.Null(script.UtilsAH_ConvertAreaToTriggerString("Nowhere"));
        // Quest_Area_A: centre (40, 200), radius 20, so at most 12 from the centre.
        float[] point = script.UtilsAH_ConvertAreaToTriggerString("Quest_Area_A", 8f).Split(',').Select(n => float.Parse(n, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        Assert.True(MathF.Sqrt((point[0] - 40f) * (point[0] - 40f) + (point[1] - 200f) * (point[1] - 200f)) <= 12.01f);
    }
}
