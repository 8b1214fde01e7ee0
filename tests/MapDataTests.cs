/*
 * Checks RMScript's map data helpers: region-based hunting areas, random animal picks with
 * exclusions, tiered unit and group counts, per-civ unit rules and threshold health triggers. Most
 * tests construct an RMScript first and load Invasion.scn when they need areas or objects, then
 * assert on RandomMap's objects, areas and triggers. FromCentre measures an object's distance from
 * an area's centre in the X–Z plane.
 */
using Knights;
using Xunit;

public class MapDataTests
{
    static float FromCentre(PlacedObject o, AreaRecord area) => MathF.Sqrt((o.X - area.X) * (o.X - area.X) + (o.Z - area.Z) * (o.Z - area.Z));

    [Fact]
    public void HuntingAreasFollowTheirRegionAndPlaceTheirAnimalsAndDecorations()
    {
        new RMScript();
        RandomMap.InitializeFromScenario("Invasion.scn");
        // The mixed-case region name still yields the Celtic forest floor.
        RMScript.DeerHuntingArea deer = new RMScript.DeerHuntingArea("celtic ALPS", 4);
        // Indian regions are unknown to the generic area: the Greek default.
        RMScript.GenericHuntingArea boars = new RMScript.GenericHuntingArea("Indian Marsh", "boar", 3);

        Assert.Equal("Celt\\forestfloor41_df", deer.MainArea.Record.Terrain);
        Assert.Equal("Greek\\forestfloor11_df", boars.MainArea.Record.Terrain);
        // Place returns true for both areas, and the counts below show that it placed exactly the
        // requested animals.
        Assert.True(deer.Place());
        Assert.True(boars.Place());
        AreaRecord deerArea = deer.MainArea.Record;
        List<PlacedObject> deerPlaced = RandomMap.Objects.Where(o => o.Type == "deer").ToList();
        Assert.Equal(4, deerPlaced.Count);
        // Animals must lie at least 2 inside the edge and trees no more than 2 inside it, so the
        // two bands meet only at radius − 2. The 0.01 absorbs float error.
        Assert.All(deerPlaced, o => Assert.True(FromCentre(o, deerArea) <= deerArea.Radius - 1.99f));
        List<PlacedObject> trees = RandomMap.Objects.Where(o => o.Type == "TreeCeltAlpPine").ToList();
        // Trees come in one or two, unlike the exact animal count.
        Assert.InRange(trees.Count, 1, 2);
        Assert.All(trees, o => Assert.True(FromCentre(o, deerArea) >= deerArea.Radius - 2.01f));
        Assert.Equal(3, RandomMap.Objects.Count(o => o.Type == "boar"));
        Assert.InRange(RandomMap.Objects.Count(o => o.Type == "TreeGreekPine"), 1, 2);
        Assert.InRange(RandomMap.Objects.Count(o => o.Type == "Env_GreekBush" || o.Type == "Env_GreekRocks"), 1, 3);
    }

    [Fact]
    public void RandomAnimalDataNeverAnswersAnExcludedEntry()
    {
        new RMScript();
        List<RMScript.AnimalCollective.AnimalData> animals = new List<RMScript.AnimalCollective.AnimalData>()
        {
            new RMScript.AnimalCollective.AnimalData { Protounit = "lion" },
            new RMScript.AnimalCollective.AnimalData { Protounit = "wolf", ExcludeList = new List<string>() { "Greek" } },
            new RMScript.AnimalCollective.AnimalData { Protounit = "bear", ExcludeList = new List<string>() { "Celt", "Greek" } },
        };
        // Wolf and bear both exclude Greek, so all fifty draws must return the lion. A single
        // other pick fails the test.
        for (int i = 0; i < 50; i++)
            Assert.Equal("lion", default(RMScript.AnimalCollective).GetRandomAnimalData(animals, "Greek").Protounit);
    }

    [Fact]
    public void TieredDataSetsPickTheTiersCountAndOneOutsideTheTiers()
    {
        // The last argument picks the tier. Tier 3 gives the third count, 6. Tier 0 lies outside
        // the tiers and gives 1.
        Assert.Equal(6, new RMScript.UnitDataSet("Gr_Inf_Spearman", 2, 4, 6, 8, 10, 3).UnitCount);
        Assert.Equal(1, new RMScript.UnitDataSet("Gr_Inf_Spearman", 2, 4, 6, 8, 10, 0).UnitCount);
        Assert.Equal(5, new RMScript.GroupingDataSet(3f, 1, 2, 3, 4, 5, 5).GroupCount);
        // Tier 6 lies past the five counts, so the group count falls back to 1 and the interval of
        // 3 is kept.
        RMScript.GroupingDataSet outside = new RMScript.GroupingDataSet(3f, 2, 2, 3, 4, 5, 6);
        Assert.Equal(1, outside.GroupCount);
        Assert.Equal(3f, outside.GroupInterval);
    }

    [Fact]
    public void CivRulesFollowEachPlayersCiv()
    {
        RMScript script = new RMScript();
        RandomMap.PlayerCivs[1] = "Eg";
        RandomMap.PlayerCivs[3] = "Mn";
        // The test expects these rules, given before Invasion.scn loads, to shape the objects that
        // the load places.
        script.UtilsCH_ReplaceUnitToMatchPlayerCiv("Gr_Bldg_GuardTower", 1);
        script.UtilsCH_ForceWallsToMatchPlayerCiv(1);
        RandomMap.InitializeFromScenario("Invasion.scn");
        script.UtilsCH_ForbidUnitTypeBySuffix(3, "Bldg_Dock");
        script.UtilsCH_FullUnitUnlock(1, 4, false);

        Assert.Equal(new[] { "Eg_Bldg_GuardTower", "Eg_Bldg_WallLong" }, RandomMap.Objects.Where(o => o.Player == 1).Select(o => o.Type));
        // Player 5 has no rule, so its guard tower keeps the Gr prefix.
        Assert.Equal("Gr_Bldg_GuardTower", RandomMap.Objects.Single(o => o.Player == 5).Type);
        Assert.Equal("Mn_Sie_Palintonon", script.UtilsCH_GetCivPalintonon(3));
        // The dock suffix gets player 3's Mn prefix.
        Assert.Equal(new[] { "ForbidUnit(3, \"Mn_Bldg_Dock\")" }, RandomMap.Triggers[0].Effects);
        List<string> unlock = RandomMap.Triggers[1].Effects;
        // Twelve effects in all. The test checks the age, one tech level set to 4 and the naval
        // level left at 0.
        Assert.Equal(12, unlock.Count);
        Assert.Contains("SetAge(1, 4)", unlock);
        Assert.Contains("SetTechLevel(1, TechSPC, 4)", unlock);
        Assert.Contains("SetTechLevel(1, TechNAV, 0)", unlock);
    }

    [Fact]
    public void ThresholdHealthBoostsWatchTheUnitCountAndStack()
    {
        RMScript script = new RMScript();
        // Each call adds its own trigger that watches player 1's Palintonon count. The thresholds
        // of 10 and 20 modify hitpoints of player 2's catapult by 500 and 1000, and neither
        // trigger replaces the other.
        script.UtilsCT_ModifyUnitHealth(2, "Eg_Sie_Catapult", 500f, 0f, 1, "Gr_Sie_Palintonon", ">=", 10);
        script.UtilsCT_ModifyUnitHealth(2, "Eg_Sie_Catapult", 1000f, 0f, 1, "Gr_Sie_Palintonon", ">=", 20);

        Assert.Equal(2, RandomMap.Triggers.Count);
        Assert.Equal(new[] { "PlayerUnitCount(1, \"Gr_Sie_Palintonon\", \">=\", 10)" }, RandomMap.Triggers[0].Conditions);
        Assert.Equal(new[] { "ModifyProtoUnit(2, \"Eg_Sie_Catapult\", Hitpoints, 500, True)" }, RandomMap.Triggers[0].Effects);
        Assert.Equal(new[] { "ModifyProtoUnit(2, \"Eg_Sie_Catapult\", Hitpoints, 1000, True)" }, RandomMap.Triggers[1].Effects);
    }
}
