public partial class RMScript : RandomMap
{
    /// <summary>
    /// Main builds the whole match in one pass, in this order: it reads the scenario path and menu
    /// values, sets civ-matching options and terrain, loads the scenario, configures the human,
    /// co-op, ally and enemy players, queues timed and conditional enemy health boosts, registers
    /// the invasion, and then fills ten wave slots that it hands to UtilsIM_InvasionLand. Every
    /// scheduled time below is built from m_StartDelay and m_WaveInterval, and the health boosts
    /// also add m_CycleBreak. Changing one of those fields moves all the events that use it
    /// together.
    /// </summary>
    public override void Main()
    {
        RandomMap.SetStatusText("", 0.01f);
        // VariableGet is given "" as its default, and String.IsNullOrEmpty treats null and empty
        // the same way. A missing variable and an empty one therefore both take the early exit
        // below.
        string scenarioFile = RandomMap.VariableGet("scenarioFile", "");
        if (String.IsNullOrEmpty(scenarioFile))
        {
            // On this path the status is set with 1f and the method returns before any setup runs.
            // No scenario is loaded, no player is configured and no wave is registered.
            RandomMap.SetStatusText("Failed to load. Invalid scenarioFile.", 1f);
            return;
        }
        // Each of the three dropdown indices defaults to 0 when its variable is absent. In this
        // method they are read only so they can be written to the log line below. m_Tier,
        // m_MaxCycles and the timing fields used later are not computed from them here.
        int levelSelection = RandomMap.VariableGet("LevelDropDown", 0);
        int lengthSelection = RandomMap.VariableGet("LengthDropDown", 0);
        int settingSelection = RandomMap.VariableGet("SettingDropDown", 0);
        RandomMap.Info("FETCHED DATA: scenarioFile:[" + scenarioFile + "], UIData01:[" + levelSelection + "], UIData02:[" + lengthSelection + "], UIData03:[" + settingSelection + "]");
        // These three calls run before InitializeFromScenario. All the per-player unlocks,
        // restrictions and tech changes that follow run after the load.
        UtilsCH_ReplaceUnitToMatchPlayerCiv("Gr_Bldg_GuardTower", 1);
        UtilsCH_ForceWallsToMatchPlayerCiv(1);
        GetTerrain("Greek Coast");
        RandomMap.InitializeFromScenario(scenarioFile);
        // Skip-beautify is switched on immediately after the scenario is loaded, before any player
        // is configured.
        RandomMap.SetSkipBeautify(true);
        // The human and co-op players get identical calls: a full unlock with arguments 4 and
        // false, then a ban on unit types matching the suffix "Bldg_Dock". The ally and enemy IDs
        // are not passed to these four calls.
        UtilsCH_FullUnitUnlock(m_HumanPlayerID, 4, false);
        UtilsCH_FullUnitUnlock(m_CoopPlayerID, 4, false);
        UtilsCH_ForbidUnitTypeBySuffix(m_HumanPlayerID, "Bldg_Dock");
        UtilsCH_ForbidUnitTypeBySuffix(m_CoopPlayerID, "Bldg_Dock");
        // One questTargets instance is shared by two steps. The distance constraint is built
        // around it with 30f, and PlaceExternalObjects then receives the same instance with 0f.
        // The constraint is created before placement runs.
        Class questTargets = new Class("questTargets");
        new ClassDistanceConstraint("quest target constraint", questTargets, 30f);
        PlaceExternalObjects(questTargets, 0f);

        // The three armor-wall techs go only to the ally, under the key "ALLY_SET_WALLTECH", with
        // 0f as the time argument. The scheduled health boosts below pass computed times instead.
        System.Collections.Generic.List<string> wallTechs = new System.Collections.Generic.List<string>();
        wallTechs.Add("TechArmorWall1");
        wallTechs.Add("TechArmorWall2");
        wallTechs.Add("TechArmorWall3");
        UtilsCT_SetTechActive(wallTechs, m_AllyPlayerID, "ALLY_SET_WALLTECH", 0f);
        // The ally's three wonder types all get the same build time, 555f. The other players are
        // not touched by this call.
        System.Collections.Generic.List<string> wonderTypes = new System.Collections.Generic.List<string>();
        wonderTypes.Add("Mn_Bldg_Wonder");
        wonderTypes.Add("Mn_Bldg_Wonder2");
        wonderTypes.Add("Mn_Bldg_Wonder3");
        UtilsCT_ModifyUnitBuildTime(m_AllyPlayerID, wonderTypes, 555f);

        // The result is total match length in minutes, used here only for the log line that
        // follows. Each cycle counts ten wave intervals. For example, m_StartDelay 120,
        // m_MaxCycles 4 and m_WaveInterval 60 give (120 + 4·10·60) / 60 = 2520 / 60 = 42 minutes.
        // Dividing by 60f makes the result a float even when the sum is whole.
        float nTotalMinutes = (m_StartDelay + m_MaxCycles * 10 * m_WaveInterval) / 60f;
        RandomMap.Info("CALCULATED DATA: m_Tier:[" + m_Tier + "], m_MaxCycles:[" + m_MaxCycles + "], nTotalMinutes:[" + nTotalMinutes + "]");

        // The list holds 47 tech entries, and it is handed to UtilsIM_InvasionSetup as its last
        // argument. Every entry passes 5 as its first argument. The second argument runs from 1 to
        // 4, with 3, 10, 15 and 19 entries at each value. Within a unit line the value climbs with
        // the tech's rank: Spearman1 is at 1, Spearman2 at 2, Spearman3 at 3 and SpearmanS at 4.
        System.Collections.Generic.List<RMScript.WaveTechSet> waveTechs = new System.Collections.Generic.List<RMScript.WaveTechSet>()
        {
            new WaveTechSet(5, 1, "TechConversionResist1"),
            new WaveTechSet(5, 1, "GreekTechPriestRange1"),
            new WaveTechSet(5, 1, "GreekTechSpearman1"),
            new WaveTechSet(5, 2, "GreekTechSpearman2"),
            new WaveTechSet(5, 3, "GreekTechSpearman3"),
            new WaveTechSet(5, 4, "GreekTechSpearmanS"),
            new WaveTechSet(5, 2, "GreekTechToxotai2"),
            new WaveTechSet(5, 3, "GreekTechToxotai3"),
            new WaveTechSet(5, 4, "GreekTechToxotaiS"),
            new WaveTechSet(5, 2, "GreekTechSarissophoroi2"),
            new WaveTechSet(5, 3, "GreekTechSarissophoroi3"),
            new WaveTechSet(5, 4, "GreekTechSarissophoroiS"),
            new WaveTechSet(5, 2, "GreekTechHypaspist2"),
            new WaveTechSet(5, 3, "GreekTechHypaspist3"),
            new WaveTechSet(5, 4, "GreekTechHypaspistS"),
            new WaveTechSet(5, 3, "GreekTechHoplite3"),
            new WaveTechSet(5, 4, "GreekTechHopliteS"),
            new WaveTechSet(5, 3, "GreekTechPeltast3"),
            new WaveTechSet(5, 4, "GreekTechPeltastS"),
            new WaveTechSet(5, 3, "GreekTechPodromos3"),
            new WaveTechSet(5, 4, "GreekTechPodromosS"),
            new WaveTechSet(5, 3, "GreekTechRam3"),
            new WaveTechSet(5, 4, "GreekTechRamS"),
            new WaveTechSet(5, 4, "EgyptTechChariotArcherS"),
            new WaveTechSet(5, 4, "GreekTechBallistaS"),
            new WaveTechSet(5, 4, "GreekTechGastrophesS"),
            new WaveTechSet(5, 4, "GreekTechHippikonS"),
            new WaveTechSet(5, 2, "TechInfAttack1"),
            new WaveTechSet(5, 2, "TechArchAttack1"),
            new WaveTechSet(5, 2, "TechCavAttack1"),
            new WaveTechSet(5, 3, "TechInfAttack2"),
            new WaveTechSet(5, 3, "TechArchAttack2"),
            new WaveTechSet(5, 3, "TechCavAttack2"),
            new WaveTechSet(5, 4, "TechInfAttack3"),
            new WaveTechSet(5, 4, "TechArchAttack3"),
            new WaveTechSet(5, 4, "TechCavAttack3"),
            new WaveTechSet(5, 2, "GrStar_CavAttack1"),
            new WaveTechSet(5, 2, "GrStar_InfAttack1"),
            new WaveTechSet(5, 2, "GrStar_ArcAttack1"),
            new WaveTechSet(5, 3, "GrStar_ArcSpeed1"),
            new WaveTechSet(5, 3, "GrStar_InfSpeed1"),
            new WaveTechSet(5, 3, "GrStar_CavSpeed1"),
            new WaveTechSet(5, 3, "GrStar_SiegSpeed1"),
            new WaveTechSet(5, 4, "GrStar_CavHp1"),
            new WaveTechSet(5, 4, "GrStar_InfHp1"),
            new WaveTechSet(5, 4, "GrStar_ArcHp1"),
            new WaveTechSet(5, 4, "GrStar_SiegHp1")
        };

        // The three boost times are exactly ten wave intervals apart. Unlike the extra spawns
        // below, they include m_CycleBreak. For example, m_StartDelay 120, m_CycleBreak 30 and
        // m_WaveInterval 60 give 120 + 30 + 480 = 630, then 1230, then 1830.
        float healthBoostTime1 = m_StartDelay + m_CycleBreak + 8f * m_WaveInterval;
        float healthBoostTime2 = m_StartDelay + m_CycleBreak + 18f * m_WaveInterval;
        float healthBoostTime3 = m_StartDelay + m_CycleBreak + 28f * m_WaveInterval;
        // This first timed group adds 500 to five enemy unit types at healthBoostTime1. Some types
        // appear in more than one group: Eg_Arc_ElephantArcher also gets a boost at
        // healthBoostTime2, and Eg_Cav_WarElephant at both healthBoostTime2 and healthBoostTime3.
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Arc_ElephantArcher", 500f, healthBoostTime1);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Sie_Catapult", 500f, healthBoostTime1);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Inf_Spearman", 500f, healthBoostTime1);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Spc_Priest", 500f, healthBoostTime1);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Sie_Helepolis_C", 500f, healthBoostTime1);
        // The second timed group adds 500 to five unit types at healthBoostTime2.
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Cav_WarElephant", 500f, healthBoostTime2);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Inf_Somatophylaz_C", 500f, healthBoostTime2);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Inf_Phalanx_C", 500f, healthBoostTime2);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Npc_SP_Chieftan", 500f, healthBoostTime2);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Arc_ElephantArcher", 500f, healthBoostTime2);
        // In the third timed group, Eg_Cav_WarElephant gets 500 and the other four types get 1000,
        // all at healthBoostTime3.
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Cav_WarElephant", 500f, healthBoostTime3);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Cav_Hetairoi_C", 1000f, healthBoostTime3);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Cav_EliteElephant_C", 1000f, healthBoostTime3);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Sie_Ballista", 1000f, healthBoostTime3);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Cav_Hippikon", 1000f, healthBoostTime3);

        // These conditional boosts use a different overload. The time argument is 0f, and the call
        // also takes the human player's ID, the type name returned by UtilsCH_GetCivPalintonon,
        // the operator string ">=" and a threshold. The block has 15 entries at threshold 10, 11
        // at 20 and 10 at 30. The amounts generally grow with the threshold, up to 3000 for
        // Eg_Sie_Catapult at 30.
        string humanPalintonon = UtilsCH_GetCivPalintonon(m_HumanPlayerID);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Arc_ElephantArcher", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Sie_Catapult", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Inf_Spearman", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Spc_Priest", 1500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Sie_Helepolis_C", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Inf_Somatophylaz_C", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Cav_WarElephant", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Inf_Phalanx_C", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Npc_SP_Chieftan", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Cav_WarElephant", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Cav_Hetairoi_C", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Cav_EliteElephant_C", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Sie_Ballista", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Cav_Hippikon", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Arc_Gastrophes", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 10);
        // These are the threshold-20 entries for the human player. Gr_Spc_Priest stays at 1500,
        // the same as at threshold 10. Most other types get 500 to 1500.
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Cav_WarElephant", 1500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Inf_Somatophylaz_C", 1000f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Inf_Phalanx_C", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Npc_SP_Chieftan", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Cav_Hetairoi_C", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Cav_EliteElephant_C", 1000f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Sie_Ballista", 1500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Sie_Catapult", 1000f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Cav_Hippikon", 500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Arc_Gastrophes", 1000f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Spc_Priest", 1500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 20);
        // These are the threshold-30 entries for the human player. This is the largest step, with
        // 1500 to 3000 per type. Gr_Inf_Spearman, Eg_Arc_ElephantArcher, Gr_Sie_Helepolis_C and
        // Gr_Spc_Priest have no entry at this level.
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Cav_WarElephant", 2000f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Inf_Somatophylaz_C", 2500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Inf_Phalanx_C", 2000f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Npc_SP_Chieftan", 1500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Cav_Hetairoi_C", 1500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Cav_EliteElephant_C", 2500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Sie_Ballista", 2000f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Sie_Catapult", 3000f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Cav_Hippikon", 2000f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Arc_Gastrophes", 2500f, 0f, m_HumanPlayerID, humanPalintonon, ">=", 30);

        // This block follows the human block but uses the co-op player's ID and co-op type name.
        // It has the same entries and amounts at thresholds 10 and 20. At threshold 30 three
        // values differ: Eg_Cav_WarElephant is 1500 here against 2000, Gr_Sie_Ballista is 3000
        // against 2000, and Eg_Sie_Catapult is 2000 against 3000. The two tables are written out
        // separately, so an edit to one does not reach the other.
        string coopPalintonon = UtilsCH_GetCivPalintonon(m_CoopPlayerID);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Arc_ElephantArcher", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Sie_Catapult", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Inf_Spearman", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Spc_Priest", 1500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Sie_Helepolis_C", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Inf_Somatophylaz_C", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Cav_WarElephant", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Inf_Phalanx_C", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Npc_SP_Chieftan", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Cav_WarElephant", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Cav_Hetairoi_C", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Cav_EliteElephant_C", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Sie_Ballista", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Cav_Hippikon", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Arc_Gastrophes", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 10);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Cav_WarElephant", 1500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Inf_Somatophylaz_C", 1000f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Inf_Phalanx_C", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Npc_SP_Chieftan", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Cav_Hetairoi_C", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Cav_EliteElephant_C", 1000f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Sie_Ballista", 1500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Sie_Catapult", 1000f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Cav_Hippikon", 500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Arc_Gastrophes", 1000f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Spc_Priest", 1500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 20);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Cav_WarElephant", 1500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Inf_Somatophylaz_C", 2500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Inf_Phalanx_C", 2000f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Npc_SP_Chieftan", 1500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Cav_Hetairoi_C", 1500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Cav_EliteElephant_C", 2500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Sie_Ballista", 3000f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Eg_Sie_Catapult", 2000f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Cav_Hippikon", 2000f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 30);
        UtilsCT_ModifyUnitHealth(m_EnemyPlayerID, "Gr_Arc_Gastrophes", 2500f, 0f, m_CoopPlayerID, coopPalintonon, ">=", 30);

        // Setup receives all three player IDs, the tier, score adjustment, cycle count, the three
        // timing fields, false, and the wave tech list built above. It runs before any of the ten
        // UtilsIM_InvasionLand calls at the end of the method, which is the only order used here.
        UtilsIM_InvasionSetup(m_HumanPlayerID, m_EnemyPlayerID, m_CoopPlayerID, m_Tier, m_ScoreAdjust, m_MaxCycles, m_StartDelay, m_WaveInterval, m_CycleBreak, false, waveTechs);

        // The player areas and Quest_Area_E use the single-argument overload. Quest_Area_A through
        // Quest_Area_D are converted with an extra 8f.
        string player1Area = UtilsAH_ConvertAreaToTriggerString("Player1");
        string player2Area = UtilsAH_ConvertAreaToTriggerString("Player2");
        string player3Area = UtilsAH_ConvertAreaToTriggerString("Player3");
        string player4Area = UtilsAH_ConvertAreaToTriggerString("Player4");
        string questAreaA = UtilsAH_ConvertAreaToTriggerString("Quest_Area_A", 8f);
        string questAreaB = UtilsAH_ConvertAreaToTriggerString("Quest_Area_B", 8f);
        string questAreaC = UtilsAH_ConvertAreaToTriggerString("Quest_Area_C", 8f);
        string questAreaD = UtilsAH_ConvertAreaToTriggerString("Quest_Area_D", 8f);
        string questAreaE = UtilsAH_ConvertAreaToTriggerString("Quest_Area_E");

        System.Collections.Generic.List<string> targetAreasPlusPlayer1 = new System.Collections.Generic.List<string>();
        targetAreasPlusPlayer1.Add(player3Area);
        targetAreasPlusPlayer1.Add(player4Area);
        targetAreasPlusPlayer1.Add(questAreaE);
        targetAreasPlusPlayer1.Add(player1Area);
        // Three spawn lists are used by the waves. spawnAreasA, with Quest_Area_A alone, serves
        // only specialWave. spawnAreasAB serves elephantWave and every UtilsWA_SpawnWave call.
        // spawnAreasAll serves the other eight wave slots.
        System.Collections.Generic.List<string> spawnAreasA = new System.Collections.Generic.List<string>();
        spawnAreasA.Add(questAreaA);
        System.Collections.Generic.List<string> spawnAreasAB = new System.Collections.Generic.List<string>();
        spawnAreasAB.Add(questAreaA);
        spawnAreasAB.Add(questAreaB);
        System.Collections.Generic.List<string> spawnAreasAll = new System.Collections.Generic.List<string>();
        spawnAreasAll.Add(questAreaA);
        spawnAreasAll.Add(questAreaB);
        spawnAreasAll.Add(questAreaC);
        spawnAreasAll.Add(questAreaD);
        // targetAreas holds Player3, Player4 and Quest_Area_E. It is the target list for all ten
        // waves and for every extra spawn in this method.
        System.Collections.Generic.List<string> targetAreas = new System.Collections.Generic.List<string>();
        targetAreas.Add(player3Area);
        targetAreas.Add(player4Area);
        targetAreas.Add(questAreaE);
        System.Collections.Generic.List<string> playerAreasWithPlayer1 = new System.Collections.Generic.List<string>();
        playerAreasWithPlayer1.Add(player3Area);
        playerAreasWithPlayer1.Add(player4Area);
        playerAreasWithPlayer1.Add(player1Area);
        System.Collections.Generic.List<string> playerAreasWithPlayer2 = new System.Collections.Generic.List<string>();
        playerAreasWithPlayer2.Add(player3Area);
        playerAreasWithPlayer2.Add(player4Area);
        playerAreasWithPlayer2.Add(player2Area);

        // Each of the ten wave locals starts from default(WaveDataSet). Each then has its spawn
        // list, target list, grouping data and four per-cycle unit lists assigned before it is
        // passed to UtilsIM_InvasionLand at the end.
        RMScript.WaveDataSet infantryWave1 = default(RMScript.WaveDataSet);
        RMScript.WaveDataSet infantryWave2 = default(RMScript.WaveDataSet);
        RMScript.WaveDataSet infantryWave3 = default(RMScript.WaveDataSet);
        RMScript.WaveDataSet specialWave = default(RMScript.WaveDataSet);
        RMScript.WaveDataSet archerWave1 = default(RMScript.WaveDataSet);
        RMScript.WaveDataSet archerWave2 = default(RMScript.WaveDataSet);
        RMScript.WaveDataSet archerWave3 = default(RMScript.WaveDataSet);
        RMScript.WaveDataSet cavalryWave1 = default(RMScript.WaveDataSet);
        RMScript.WaveDataSet cavalryWave2 = default(RMScript.WaveDataSet);
        RMScript.WaveDataSet elephantWave = default(RMScript.WaveDataSet);

        // The four spawn areas are passed here by their area names, not by the trigger strings
        // converted above. Quest_Area_E, a target area, is not included.
        UtilsIM_ForceAreaUnbuilable("Quest_Area_A");
        UtilsIM_ForceAreaUnbuilable("Quest_Area_B");
        UtilsIM_ForceAreaUnbuilable("Quest_Area_C");
        UtilsIM_ForceAreaUnbuilable("Quest_Area_D");

        // The list holds 31 enemy unit types. Every unit type that the wave slots and extra spawns
        // below name appears in it, along with a few that are never spawned here. A unit added to
        // a wave without being added here is left out of this call.
        System.Collections.Generic.List<string> popCostUnits = new System.Collections.Generic.List<string>();
        popCostUnits.Add("Gr_Inf_Spearman");
        popCostUnits.Add("Gr_Inf_Hypaspist");
        popCostUnits.Add("Gr_Inf_Hoplite");
        popCostUnits.Add("Gr_Arc_Toxotai");
        popCostUnits.Add("Gr_Arc_Peltast");
        popCostUnits.Add("Gr_Arc_Gastrophes");
        popCostUnits.Add("Gr_Cav_Sarissophoroi");
        popCostUnits.Add("Gr_Cav_Podromos");
        popCostUnits.Add("Gr_Cav_Hippikon");
        popCostUnits.Add("Eg_Arc_ChariotArcher");
        popCostUnits.Add("Gr_Inf_Pezhetairoi_C");
        popCostUnits.Add("Eg_Cav_WarElephant");
        popCostUnits.Add("Gr_Inf_Somatophylaz_C");
        popCostUnits.Add("Gr_Cav_Hetairoi_C");
        popCostUnits.Add("Eg_Arc_ElephantArcher");
        popCostUnits.Add("Eg_Cav_EliteElephant_C");
        popCostUnits.Add("Gr_Inf_Phalanx_C");
        popCostUnits.Add("Eg_Cav_NomadCav_C");
        popCostUnits.Add("Eg_Inf_NomadInf_C");
        popCostUnits.Add("Eg_Arc_NomadArc_C");
        popCostUnits.Add("Eg_Inf_Khopesh_C");
        popCostUnits.Add("Eg_Sie_Catapult");
        popCostUnits.Add("Gr_Sie_Ballista");
        popCostUnits.Add("Gr_Sie_BatteringRam");
        popCostUnits.Add("Gr_Sie_Helepolis_C");
        popCostUnits.Add("Gr_Sie_Palintonon");
        popCostUnits.Add("Gr_Spc_Priest");
        popCostUnits.Add("Eg_Spc_PriestRa");
        popCostUnits.Add("Eg_Spc_PriestSet");
        popCostUnits.Add("Eg_Spc_PriestPtah");
        popCostUnits.Add("Npc_SP_Chieftan");
        UtilsCT_ForcePlayerPopCosts(m_EnemyPlayerID, popCostUnits);

        // Slot 1 draws on all four spawn areas and targets targetAreas. The four CycleNN lists
        // give the unit mix for each of the four cycles. Here it moves from 3 spearmen up to
        // phalanx, hoplites and 2 ballistas by cycle 4.
        infantryWave1.SpawnLocList = spawnAreasAll;
        infantryWave1.TargetLocList = targetAreas;
        // The first wave of each unit family (infantry, archer and cavalry) uses the grouping (2f,
        // 15). The second uses (7f, 4), or (8f, 4) for cavalry, and the third uses (15f, 2). Unit
        // counts rise as the second value falls.
        infantryWave1.GroupingData = new GroupingDataSet(2f, 15);
        infantryWave1.Cycle01_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Inf_Spearman", 3) };
        infantryWave1.Cycle02_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Inf_Hypaspist", 5), new UnitDataSet("Gr_Inf_Spearman", 1) };
        infantryWave1.Cycle03_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Inf_Hoplite", 3), new UnitDataSet("Gr_Inf_Hypaspist", 1) };
        infantryWave1.Cycle04_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Inf_Phalanx_C", 4), new UnitDataSet("Gr_Inf_Hoplite", 2), new UnitDataSet("Gr_Sie_Ballista", 2) };
        // Each slot's extra spawns use interval multipliers n−1, n+9, n+19 and n+29 for slot n,
        // plus a few seconds of offset. This matches the ten-intervals-per-cycle stride used for
        // nTotalMinutes. With m_StartDelay 120 and m_WaveInterval 60, slot 1 spawns at 120+30 =
        // 150, 120+610 = 730, 1320 and 1920.
        float extraWave1Time1 = m_StartDelay + (0f * m_WaveInterval + 30f);
        UtilsWA_SpawnWave(extraWave1Time1, m_EnemyPlayerID, "Gr_Inf_Somatophylaz_C", 3, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave1Time2 = m_StartDelay + (10f * m_WaveInterval + 10f);
        // All four extra spawns for slot 1 come from spawnAreasAB. The unit type moves from
        // Gr_Inf_Somatophylaz_C to Helepolis, then Catapult, then Ballista across the four times,
        // and the 0f argument becomes 4f for the last two.
        UtilsWA_SpawnWave(extraWave1Time2, m_EnemyPlayerID, "Gr_Sie_Helepolis_C", 5, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave1Time3 = m_StartDelay + (20f * m_WaveInterval + 0f);
        UtilsWA_SpawnWave(extraWave1Time3, m_EnemyPlayerID, "Eg_Sie_Catapult", 5, 3, 4f, spawnAreasAB, targetAreas);
        float extraWave1Time4 = m_StartDelay + (30f * m_WaveInterval + 0f);
        UtilsWA_SpawnWave(extraWave1Time4, m_EnemyPlayerID, "Gr_Sie_Ballista", 5, 5, 4f, spawnAreasAB, targetAreas);

        // Slot 2 adds Eg_Inf_Khopesh_C from cycle 2 onward, always 5 units. The main infantry
        // count climbs from 5 to 11 to 15.
        infantryWave2.SpawnLocList = spawnAreasAll;
        infantryWave2.TargetLocList = targetAreas;
        infantryWave2.GroupingData = new GroupingDataSet(7f, 4);
        infantryWave2.Cycle01_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Inf_Spearman", 5) };
        infantryWave2.Cycle02_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Inf_Hypaspist", 11), new UnitDataSet("Eg_Inf_Khopesh_C", 5) };
        infantryWave2.Cycle03_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Inf_Hoplite", 11), new UnitDataSet("Eg_Inf_Khopesh_C", 5) };
        infantryWave2.Cycle04_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Inf_Phalanx_C", 15), new UnitDataSet("Eg_Inf_Khopesh_C", 5) };
        // Slot 2 uses multipliers 1, 11, 21 and 31 with offsets 30, 15, 5 and 0. For example, with
        // m_StartDelay 120 and m_WaveInterval 60 the first is 120 + 60 + 30 = 210.
        float extraWave2Time1 = m_StartDelay + (1f * m_WaveInterval + 30f);
        UtilsWA_SpawnWave(extraWave2Time1, m_EnemyPlayerID, "Gr_Inf_Somatophylaz_C", 3, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave2Time2 = m_StartDelay + (11f * m_WaveInterval + 15f);
        UtilsWA_SpawnWave(extraWave2Time2, m_EnemyPlayerID, "Gr_Sie_Helepolis_C", 5, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave2Time3 = m_StartDelay + (21f * m_WaveInterval + 5f);
        UtilsWA_SpawnWave(extraWave2Time3, m_EnemyPlayerID, "Eg_Sie_Catapult", 5, 3, 4f, spawnAreasAB, targetAreas);
        float extraWave2Time4 = m_StartDelay + (31f * m_WaveInterval + 0f);
        UtilsWA_SpawnWave(extraWave2Time4, m_EnemyPlayerID, "Gr_Sie_Ballista", 5, 6, 4f, spawnAreasAB, targetAreas);

        // Slot 3 carries the largest infantry counts. It starts with 10 spearmen and then holds 11
        // Gr_Inf_Somatophylaz_C alongside 22 to 32 line infantry in cycles 2 to 4.
        infantryWave3.SpawnLocList = spawnAreasAll;
        infantryWave3.TargetLocList = targetAreas;
        infantryWave3.GroupingData = new GroupingDataSet(15f, 2);
        infantryWave3.Cycle01_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Inf_Spearman", 10) };
        infantryWave3.Cycle02_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Inf_Hypaspist", 22), new UnitDataSet("Gr_Inf_Somatophylaz_C", 11) };
        infantryWave3.Cycle03_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Inf_Hoplite", 22), new UnitDataSet("Gr_Inf_Somatophylaz_C", 11) };
        infantryWave3.Cycle04_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Inf_Phalanx_C", 32), new UnitDataSet("Gr_Inf_Somatophylaz_C", 11) };
        // Slot 3's extra spawns follow the same pattern one interval later than slot 2, using
        // multipliers 2, 12, 22 and 32.
        float extraWave3Time1 = m_StartDelay + (2f * m_WaveInterval + 30f);
        UtilsWA_SpawnWave(extraWave3Time1, m_EnemyPlayerID, "Gr_Inf_Somatophylaz_C", 3, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave3Time2 = m_StartDelay + (12f * m_WaveInterval + 15f);
        UtilsWA_SpawnWave(extraWave3Time2, m_EnemyPlayerID, "Gr_Sie_Helepolis_C", 5, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave3Time3 = m_StartDelay + (22f * m_WaveInterval + 5f);
        UtilsWA_SpawnWave(extraWave3Time3, m_EnemyPlayerID, "Eg_Sie_Catapult", 5, 3, 4f, spawnAreasAB, targetAreas);
        float extraWave3Time4 = m_StartDelay + (32f * m_WaveInterval + 0f);
        UtilsWA_SpawnWave(extraWave3Time4, m_EnemyPlayerID, "Gr_Sie_Ballista", 5, 6, 4f, spawnAreasAB, targetAreas);

        // specialWave is the only slot that spawns from Quest_Area_A alone. Its cycles move from
        // priests with spearmen, to priests with chieftains, to chieftains with elite elephants,
        // and reach 20 of each in cycle 4.
        specialWave.SpawnLocList = spawnAreasA;
        specialWave.TargetLocList = targetAreas;
        specialWave.GroupingData = new GroupingDataSet(4f, 2);
        specialWave.Cycle01_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Spc_Priest", 9), new UnitDataSet("Gr_Inf_Spearman", 9) };
        specialWave.Cycle02_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Spc_Priest", 10), new UnitDataSet("Npc_SP_Chieftan", 15) };
        specialWave.Cycle03_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Npc_SP_Chieftan", 20), new UnitDataSet("Eg_Cav_EliteElephant_C", 10) };
        specialWave.Cycle04_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Npc_SP_Chieftan", 20), new UnitDataSet("Eg_Cav_EliteElephant_C", 20) };
        // Slot 4's extra spawns start at multiplier 3. Its Helepolis counts are 6 and 8, where the
        // other slots use 5.
        float extraWave4Time1 = m_StartDelay + (3f * m_WaveInterval + 10f);
        UtilsWA_SpawnWave(extraWave4Time1, m_EnemyPlayerID, "Gr_Sie_Helepolis_C", 6, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave4Time2 = m_StartDelay + (13f * m_WaveInterval + 15f);
        UtilsWA_SpawnWave(extraWave4Time2, m_EnemyPlayerID, "Gr_Sie_Helepolis_C", 8, 1, 0f, spawnAreasAB, targetAreas);
        UtilsWA_SpawnWave(extraWave4Time2, m_EnemyPlayerID, "Gr_Sie_Ballista", 5, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave4Time3 = m_StartDelay + (23f * m_WaveInterval + 5f);
        UtilsWA_SpawnWave(extraWave4Time3, m_EnemyPlayerID, "Gr_Sie_Ballista", 8, 1, 4f, spawnAreasAB, targetAreas);
        UtilsWA_SpawnWave(extraWave4Time2, m_EnemyPlayerID, "Eg_Cav_WarElephant", 5, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave4Time4 = m_StartDelay + (33f * m_WaveInterval + 0f);
        UtilsWA_SpawnWave(extraWave4Time4, m_EnemyPlayerID, "Gr_Sie_Ballista", 4, 5, 3f, spawnAreasAB, targetAreas);
        UtilsWA_SpawnWave(extraWave4Time2, m_EnemyPlayerID, "Eg_Cav_WarElephant", 3, 4, 5f, spawnAreasAB, targetAreas);

        // Slot 5 is the first archer slot. Each cycle adds one ranged type: Toxotai, then
        // NomadArc, then Gastrophes, which fills cycle 4 alone with 6 units.
        archerWave1.SpawnLocList = spawnAreasAll;
        archerWave1.TargetLocList = targetAreas;
        archerWave1.GroupingData = new GroupingDataSet(2f, 15);
        archerWave1.Cycle01_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Arc_Toxotai", 3) };
        archerWave1.Cycle02_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Eg_Arc_NomadArc_C", 3), new UnitDataSet("Gr_Arc_Toxotai", 3) };
        archerWave1.Cycle03_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Arc_Gastrophes", 3), new UnitDataSet("Eg_Arc_NomadArc_C", 3) };
        archerWave1.Cycle04_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Arc_Gastrophes", 6) };
        // Slot 5 starts its extra spawns at multiplier 4 and switches the first extra spawn to
        // Eg_Arc_ElephantArcher. The cavalry and elephant slots after it keep that change.
        float extraWave5Time1 = m_StartDelay + (4f * m_WaveInterval + 30f);
        UtilsWA_SpawnWave(extraWave5Time1, m_EnemyPlayerID, "Eg_Arc_ElephantArcher", 3, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave5Time2 = m_StartDelay + (14f * m_WaveInterval + 15f);
        UtilsWA_SpawnWave(extraWave5Time2, m_EnemyPlayerID, "Gr_Sie_Helepolis_C", 5, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave5Time3 = m_StartDelay + (24f * m_WaveInterval + 5f);
        UtilsWA_SpawnWave(extraWave5Time3, m_EnemyPlayerID, "Eg_Sie_Catapult", 5, 3, 4f, spawnAreasAB, targetAreas);
        float extraWave5Time4 = m_StartDelay + (34f * m_WaveInterval + 0f);
        UtilsWA_SpawnWave(extraWave5Time4, m_EnemyPlayerID, "Gr_Sie_Ballista", 5, 6, 4f, spawnAreasAB, targetAreas);

        // Slot 6 grows to a single type per cycle in its later cycles: 15 chariot archers in cycle
        // 3 and 20 elephant archers in cycle 4.
        archerWave2.SpawnLocList = spawnAreasAll;
        archerWave2.TargetLocList = targetAreas;
        archerWave2.GroupingData = new GroupingDataSet(7f, 4);
        archerWave2.Cycle01_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Arc_Toxotai", 11) };
        archerWave2.Cycle02_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Eg_Arc_NomadArc_C", 11), new UnitDataSet("Eg_Arc_ChariotArcher", 5) };
        archerWave2.Cycle03_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Eg_Arc_ChariotArcher", 15) };
        archerWave2.Cycle04_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Eg_Arc_ElephantArcher", 20) };
        // Slot 6 uses multipliers 5, 15, 25 and 35. Its last Ballista spawn passes 4 where slots 5
        // and 7 pass 5.
        float extraWave6Time1 = m_StartDelay + (5f * m_WaveInterval + 30f);
        UtilsWA_SpawnWave(extraWave6Time1, m_EnemyPlayerID, "Eg_Arc_ElephantArcher", 3, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave6Time2 = m_StartDelay + (15f * m_WaveInterval + 15f);
        UtilsWA_SpawnWave(extraWave6Time2, m_EnemyPlayerID, "Gr_Sie_Helepolis_C", 5, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave6Time3 = m_StartDelay + (25f * m_WaveInterval + 5f);
        UtilsWA_SpawnWave(extraWave6Time3, m_EnemyPlayerID, "Eg_Sie_Catapult", 5, 3, 4f, spawnAreasAB, targetAreas);
        float extraWave6Time4 = m_StartDelay + (35f * m_WaveInterval + 0f);
        UtilsWA_SpawnWave(extraWave6Time4, m_EnemyPlayerID, "Gr_Sie_Ballista", 5, 4, 4f, spawnAreasAB, targetAreas);

        // Slot 7 is the largest archer slot, reaching 40 Gr_Arc_Gastrophes in cycle 4 under the
        // (15f, 2) grouping.
        archerWave3.SpawnLocList = spawnAreasAll;
        archerWave3.TargetLocList = targetAreas;
        archerWave3.GroupingData = new GroupingDataSet(15f, 2);
        archerWave3.Cycle01_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Arc_Toxotai", 22) };
        archerWave3.Cycle02_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Eg_Arc_NomadArc_C", 22), new UnitDataSet("Gr_Arc_Gastrophes", 3) };
        archerWave3.Cycle03_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Eg_Arc_ChariotArcher", 32) };
        archerWave3.Cycle04_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Arc_Gastrophes", 40) };
        // Slot 7's extra spawns use multipliers 6, 16, 26 and 36.
        float extraWave7Time1 = m_StartDelay + (6f * m_WaveInterval + 30f);
        UtilsWA_SpawnWave(extraWave7Time1, m_EnemyPlayerID, "Eg_Arc_ElephantArcher", 3, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave7Time2 = m_StartDelay + (16f * m_WaveInterval + 15f);
        UtilsWA_SpawnWave(extraWave7Time2, m_EnemyPlayerID, "Gr_Sie_Helepolis_C", 5, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave7Time3 = m_StartDelay + (26f * m_WaveInterval + 5f);
        UtilsWA_SpawnWave(extraWave7Time3, m_EnemyPlayerID, "Eg_Sie_Catapult", 5, 3, 4f, spawnAreasAB, targetAreas);
        float extraWave7Time4 = m_StartDelay + (36f * m_WaveInterval + 0f);
        UtilsWA_SpawnWave(extraWave7Time4, m_EnemyPlayerID, "Gr_Sie_Ballista", 5, 5, 4f, spawnAreasAB, targetAreas);

        // Slot 8 is the first cavalry slot. It goes from 2 Sarissophoroi up to 5 Hetairoi with 2
        // nomad cavalry.
        cavalryWave1.SpawnLocList = spawnAreasAll;
        cavalryWave1.TargetLocList = targetAreas;
        cavalryWave1.GroupingData = new GroupingDataSet(2f, 15);
        cavalryWave1.Cycle01_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Cav_Sarissophoroi", 2) };
        cavalryWave1.Cycle02_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Cav_Podromos", 2), new UnitDataSet("Gr_Cav_Sarissophoroi", 2) };
        cavalryWave1.Cycle03_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Cav_Hippikon", 4), new UnitDataSet("Gr_Cav_Podromos", 3) };
        cavalryWave1.Cycle04_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Cav_Hetairoi_C", 5), new UnitDataSet("Eg_Cav_NomadCav_C", 2) };
        // Slot 8 uses multipliers 7, 17, 27 and 37.
        float extraWave8Time1 = m_StartDelay + (7f * m_WaveInterval + 30f);
        UtilsWA_SpawnWave(extraWave8Time1, m_EnemyPlayerID, "Eg_Arc_ElephantArcher", 3, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave8Time2 = m_StartDelay + (17f * m_WaveInterval + 15f);
        UtilsWA_SpawnWave(extraWave8Time2, m_EnemyPlayerID, "Gr_Sie_Helepolis_C", 5, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave8Time3 = m_StartDelay + (27f * m_WaveInterval + 5f);
        UtilsWA_SpawnWave(extraWave8Time3, m_EnemyPlayerID, "Eg_Sie_Catapult", 5, 3, 4f, spawnAreasAB, targetAreas);
        float extraWave8Time4 = m_StartDelay + (37f * m_WaveInterval + 0f);
        UtilsWA_SpawnWave(extraWave8Time4, m_EnemyPlayerID, "Gr_Sie_Ballista", 5, 5, 4f, spawnAreasAB, targetAreas);

        // Slot 9 uses (8f, 4), where the other second-tier slots use 7f. It ends with 15 Hetairoi
        // and 6 Hippikon.
        cavalryWave2.SpawnLocList = spawnAreasAll;
        cavalryWave2.TargetLocList = targetAreas;
        cavalryWave2.GroupingData = new GroupingDataSet(8f, 4);
        cavalryWave2.Cycle01_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Cav_Sarissophoroi", 10) };
        cavalryWave2.Cycle02_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Cav_Podromos", 10), new UnitDataSet("Eg_Cav_NomadCav_C", 5) };
        cavalryWave2.Cycle03_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Cav_Hippikon", 10), new UnitDataSet("Eg_Cav_NomadCav_C", 5) };
        cavalryWave2.Cycle04_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Gr_Cav_Hetairoi_C", 15), new UnitDataSet("Gr_Cav_Hippikon", 6) };
        // Slot 9's extra spawns use multipliers 8, 18, 28 and 38. The 8, 18 and 28 line up with
        // the timed health boosts, but the boosts also add m_CycleBreak.
        float extraWave9Time1 = m_StartDelay + (8f * m_WaveInterval + 30f);
        UtilsWA_SpawnWave(extraWave9Time1, m_EnemyPlayerID, "Eg_Arc_ElephantArcher", 3, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave9Time2 = m_StartDelay + (18f * m_WaveInterval + 15f);
        UtilsWA_SpawnWave(extraWave9Time2, m_EnemyPlayerID, "Gr_Sie_Helepolis_C", 5, 1, 0f, spawnAreasAB, targetAreas);
        float extraWave9Time3 = m_StartDelay + (28f * m_WaveInterval + 5f);
        UtilsWA_SpawnWave(extraWave9Time3, m_EnemyPlayerID, "Eg_Sie_Catapult", 5, 3, 4f, spawnAreasAB, targetAreas);
        float extraWave9Time4 = m_StartDelay + (38f * m_WaveInterval + 0f);
        UtilsWA_SpawnWave(extraWave9Time4, m_EnemyPlayerID, "Gr_Sie_Ballista", 5, 5, 4f, spawnAreasAB, targetAreas);

        // Slot 10 spawns from Quest_Area_A and Quest_Area_B only. It pairs war elephants with
        // infantry, and in cycle 4 adds elite elephants and Hetairoi.
        elephantWave.SpawnLocList = spawnAreasAB;
        elephantWave.TargetLocList = targetAreas;
        elephantWave.GroupingData = new GroupingDataSet(4f, 2);
        elephantWave.Cycle01_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Eg_Cav_WarElephant", 2), new UnitDataSet("Gr_Inf_Spearman", 20) };
        elephantWave.Cycle02_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Eg_Cav_WarElephant", 8), new UnitDataSet("Gr_Inf_Somatophylaz_C", 26) };
        elephantWave.Cycle03_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Eg_Cav_WarElephant", 12), new UnitDataSet("Gr_Inf_Somatophylaz_C", 18) };
        elephantWave.Cycle04_UnitData = new System.Collections.Generic.List<RMScript.UnitDataSet>() { new UnitDataSet("Eg_Cav_WarElephant", 20), new UnitDataSet("Eg_Cav_EliteElephant_C", 10), new UnitDataSet("Gr_Cav_Hetairoi_C", 10) };
        // Slot 10 uses multipliers 9, 19, 29 and 39. It queues two extra spawns at each of the
        // first three times, all with 2f as the sixth argument.
        float extraWave10Time1 = m_StartDelay + (9f * m_WaveInterval + 5f);
        UtilsWA_SpawnWave(extraWave10Time1, m_EnemyPlayerID, "Gr_Cav_Hetairoi_C", 4, 3, 2f, spawnAreasAB, targetAreas);
        UtilsWA_SpawnWave(extraWave10Time1, m_EnemyPlayerID, "Eg_Sie_Catapult", 4, 6, 2f, spawnAreasAB, targetAreas);
        float extraWave10Time2 = m_StartDelay + (19f * m_WaveInterval + 0f);
        UtilsWA_SpawnWave(extraWave10Time2, m_EnemyPlayerID, "Gr_Cav_Hetairoi_C", 4, 4, 2f, spawnAreasAB, targetAreas);
        UtilsWA_SpawnWave(extraWave10Time2, m_EnemyPlayerID, "Gr_Sie_Ballista", 4, 3, 2f, spawnAreasAB, targetAreas);
        float extraWave10Time3 = m_StartDelay + (29f * m_WaveInterval + 5f);
        UtilsWA_SpawnWave(extraWave10Time3, m_EnemyPlayerID, "Gr_Cav_Hetairoi_C", 4, 6, 2f, spawnAreasAB, targetAreas);
        UtilsWA_SpawnWave(extraWave10Time3, m_EnemyPlayerID, "Gr_Sie_Ballista", 4, 4, 2f, spawnAreasAB, targetAreas);
        float extraWave10Time4 = m_StartDelay + (39f * m_WaveInterval + 0f);
        UtilsWA_SpawnWave(extraWave10Time4, m_EnemyPlayerID, "Gr_Sie_Ballista", 4, 6, 2f, spawnAreasAB, targetAreas);

        // The slot number passed here is the n behind that wave's n−1 multiplier for its extra
        // spawns. Each wave is passed only after all its fields are set. Changing a slot number
        // without moving its extra spawn times breaks that pairing.
        UtilsIM_InvasionLand(1, infantryWave1);
        UtilsIM_InvasionLand(2, infantryWave2);
        UtilsIM_InvasionLand(3, infantryWave3);
        UtilsIM_InvasionLand(4, specialWave);
        UtilsIM_InvasionLand(5, archerWave1);
        UtilsIM_InvasionLand(6, archerWave2);
        UtilsIM_InvasionLand(7, archerWave3);
        UtilsIM_InvasionLand(8, cavalryWave1);
        UtilsIM_InvasionLand(9, cavalryWave2);
        UtilsIM_InvasionLand(10, elephantWave);
        // The status is set with 1f only here and at the early-exit path near the top.
        RandomMap.SetStatusText("Done.", 1f);
    }
}
