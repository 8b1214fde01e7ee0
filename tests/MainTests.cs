using Knights;
using Xunit;

// The stand-in's map is static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainTests
{
    static Trigger Named(string name) => RandomMap.Triggers.Single(t => t.Name == name);

    static Trigger WithEffect(string effect) => RandomMap.Triggers.Single(t => t.Effects.Contains(effect));

    [Fact]
    public void MainBuildsTheInvasionFromTheScenario()
    {
        RMScript script = new RMScript();
        RandomMap.Variables["scenarioFile"] = "Invasion.scn";
        script.Main();

        Assert.Equal("Done.", RandomMap.Status);
        // Start 180, interval 55 and a break of 120 for each finished cycle.
        for (int wave = 1; wave <= 40; wave++)
        {
            Assert.Contains("Timer(" + (180 + (wave - 1) * 55 + (wave - 1) / 10 * 120) + ")", Named("UtilsIM_INVASION_WAVE_" + wave).Conditions);
            Assert.StartsWith("UtilsWA_", WithEffect("QuestVarSet(\"INVASION_WAVE_" + wave + "_READY\", 1)").Name);
        }
        // Wave 11 is lane 1's second cycle: 15 groups 2 s apart from 850, READY on the last.
        Assert.Contains("Timer(878)", WithEffect("QuestVarSet(\"INVASION_WAVE_11_READY\", 1)").Conditions);
        foreach (string spawnArea in new[] { "A", "B", "C", "D" })
            Assert.Equal(10, RandomMap.Areas.Single(a => a.Name.StartsWith("Quest_Area_" + spawnArea + "_CHILD_")).TerrainReplacements.Count);

        Assert.Contains("Timer(740)", WithEffect("ModifyProtoUnit(2, \"Gr_Spc_Priest\", Hitpoints, 500, True)").Conditions);
        Assert.Contains("TechSetStatus(5, \"TechArmorWall3\", 2)", Named("ALLY_SET_WALLTECH").Effects);
        Assert.Contains("Timer(855)", Named("UtilsIM_INVASION_TECH02").Conditions);
        Assert.Contains(RandomMap.Triggers, t => t.Effects.Contains("ModifyProtoUnit(5, \"Mn_Bldg_Wonder2\", BuildPoints, 555, False)"));
        Assert.Contains(RandomMap.Triggers, t => t.Effects.Contains("ModifyProtoUnit(2, \"Npc_SP_Chieftan\", PopulationCount, 1, False)"));
        // External objects stand on their scenario spots, the distance given being 0.
        Assert.Contains(RandomMap.Objects, o => o.Def == "QuestTarget_Temple" && o.Player == 5 && o.X == 200f && o.Z == 200f);
    }

    [Fact]
    public void MainWithoutScenarioFileFailsAndBuildsNothing()
    {
        new RMScript().Main();

        Assert.Equal("Failed to load. Invalid scenarioFile.", RandomMap.Status);
        Assert.Empty(RandomMap.Triggers);
        Assert.Empty(RandomMap.Areas);
        Assert.Empty(RandomMap.Objects);
    }
}
