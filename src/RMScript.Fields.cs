using System;
using System.Collections.Generic;
using System.Linq;
using Knights;

public partial class RMScript: RandomMap
{
	public Dictionary<String, TerrainData> terrainList = new Dictionary<String, TerrainData>();
	public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();
	Class playerGroupingClass = new Class("player Grouping");

	/// <summary>
	/// Same popup key as m_InvasionModeCycleBonus.
	/// </summary>
	private string m_PopupTextResourceBonus = "{61954}";
	// changing delays for waves (scaling).
	// total waiting time : m_StartDelay + ((wave-1) * m_WaveInterval) + ( m_CycleBreak * number of cycles we are on )
	int m_CurrentCTTriggerIndex = 1001; // Index for cheat triggers
	int m_CurrentCHTriggerIndex = 1001; // Index for cheat text/sound triggers

	// =================================
	// === Tech Tracking Structures  ===
	int m_TechStatusActive = 2;
	/// <summary>
	/// Status values for tracked techs; obtainable is 1, active is 2.
	/// </summary>
	int m_TechStatusObtainable = 1;
	/// <summary>
	/// Each entry lines up by row with m_TechData_Age, m_TechData_ChampionAge and
	/// m_TechData_DummyAge, so adding or reordering a tech means changing all four tables together.
	/// </summary>
	int[] m_TechData_Start = {74,  // Loom
	                          113, // Town Watch
							780, // Bow Saw
							833, // Horse Collar
							1916, // Double-Bit Axe
							1420, // Gold Mining
							1576, // Stone Mining
							2364}; // Cuman Mercenaries

	// Array has three columns: [Normal Age] [Post Age] [Post Age Champion]
	int[,] m_TechData_Age = { {0,  1,  2},	           // Loom (74)
							{110,  111, 112},	    // Town Watch (113)
							{773,  774, 775},	    // Bow Saw (780)
							{830,  831, 832},	    // Horse Collar (833)
							{1917, 1918, 1919},	    // Double-Bit Axe (1916)
							{1483, 1418, 1419},	    // Gold Mining (1420)
							{1573, 1574, 1575},	    // Stone Mining (1576)
							{2365, 2366, 2367}};    // Cuman Mercenaries (2364)

	// Specific techs for FE Champions.  The post-age techs have been manually extracted from their tech tree and 
	// defines where the original ones were being tracked.
	int[,] m_TechData_ChampionAge = { {0,  1498, 1179},	   // Loom (74)  [CybersageTree - Loom (IE)]
							{110,  111, 112},	    // Town Watch (113)
							{1777, 1499, 1181},	    // Bow Saw (780)  [TeutTree - ElephantArcher (IE)]
							{1757, 1500, 1180},	    // Horse Collar (833) [CybersageTree - CavalryArcher(IE)]
							{1917, 1992, 1993},	    // Double-Bit Axe (1916) [YamatoTree - Cavalier(CA) & Monk(CA)]
							{1483, 1501, 1505},	    // Gold Mining (1420) [CybersageTree - Bombard Cannon(IE)]
							{1744, 1646, 1648},	    // Stone Mining (1576) [SaracenTree - Condottieri(CA)]
							{2365, 2467, 2468}};    // Cuman Mercenaries (2364) [AztecTree - Capped Ram(CA)]
	// Some techs have no Post Age versions at all. Placeholder them all to be safe.
	int[,] m_TechData_DummyAge = { {-1, -1, -1},	   // Loom (74)
							{442, 443, 444},	    // Town Watch (113)  
							{-1, -1, -1},	    // Bow Saw (780)  
							{-1, -1, -1},	    // Horse Collar (833) 
							{-1, -1, -1},	    // Double-Bit Axe (1916) 
							{1484, -1, -1},	    // Gold Mining (1420) 
							{-1, -1, -1},   	// Stone Mining (1576) 
							{-1, -1, -1}};      	// Cuman Mercenaries (2364)



	// == Lord Godtouch Upgrade Tracking ==

	int _gtCurrentTrackingIndex = 1001;

	/// <summary>
	/// With five levels per tier, tiers cover levels in blocks of five up to _gtMaxPlayerLevel of
	/// 40. Play starts at level 20.
	/// </summary>
	readonly int _gtLevelsPerTier = 5;

	readonly int _gtMaxPlayerLevel = 40;

	/// <summary>
	/// One entry per tier, so these arrays hold five values to match m_Tier. Index 0 is tier 1.
	/// </summary>
	readonly float[] _gtNuggetHp = new float[]
	{
		150f,
		180f,
		225f,
		450f,
		700f
	};

	readonly float[] _gtNuggetMeleeDps = new float[]
	{
		0.18f,
		0.18f,
		0.27f,
		0.55f,
		0.7f
	};

	readonly float[] _gtNuggetRangedDps = new float[]
	{
		0.15f,
		0.15f,
		0.27f,
		0.55f,
		0.7f
	};

	readonly string _gtPlayerTier = "GT_PlayerTier";

	readonly int _gtStartingPlayerLevel = 20;

	// random variables used for tracking the next available index
	int m_CurrentCampIndex = 1001;
	int m_CurrentGroupIndex = 1001;
	/// <summary>
	/// Indexing here starts at 1 while the other counters start at 1001; other code depends on this
	/// starting value.
	/// </summary>
	int m_CurrentForceCompleteIndex = 1;  // DO NOT CHANGE FROM 1! saveCampVoiceLines etc will break
	int m_CurrentObjectIndex = 1;
	int m_CurrentAreaIndex = 1;
	int m_MaxPopAllowed = 180;

	///////////////////////
	//Invasion 2018 Stuff//
	///////////////////////

	// Invasion mode strings for popups and sounds

	string m_InvasionModeWaveCompleteV1 = "{61951}";
	string m_InvasionModeWaveCompleteV2 = "{61952}";
	string m_InvasionModeMilestone = "{61953}";
	string m_InvasionModeCycleBonus = "{61954}";
	string m_InvasionModeTextType = "QuestObjectiveComplete";
	string m_InvasionModeSurvivalSound = "UI_QuestBonus_Survival";
	string m_InvasionModeBonusSound = "UI_QuestBonus_Enemies";
	string m_InvasionModeSound = "UI_QuestReminderUpdate";
  
  int m_ScoreBaseKillValue = 1;
  int m_ScoreBaseTimeBonus = 10;
  int m_ScoreBaseWave04Bonus = 500;
  int m_ScoreBaseWave10Bonus = 1000;
  int m_ScoreBaseCycleBonus = 1000;

	// Invasion mode state, written once by UtilsIM_InvasionSetup and read by the rest.
	bool m_InvasionModeSet = false;
	int m_InvasionModeHumanID;
	int m_InvasionModeEnemyID;
	int m_InvasionModeCoopID;
	int m_InvasionModeTier;
	int m_InvasionModeMaxCycles;
	float m_InvasionModeStartDelay;
	float m_InvasionModeWaveInterval;
	float m_InvasionModeCycleBreak;
	bool m_InvasionModeUseScore;
	string m_InvasionLocPrimary;
	int m_ScoreAdjustedTier;

	///////////////////////
	// Global variables //
	///////////////////////

	// Custom player IDs to identify each group of players and/or AI functions
	int m_HumanPlayerID = 1;
	int m_EnemyPlayerID = 2;
	int m_CoopPlayerID = 3;
	int m_AllyPlayerID = 5;

	/// <summary>
	/// Tiers run 1 to 5, and the _gtNugget arrays hold one value per tier.
	/// </summary>
	int m_Tier = 5;

	// Experimental.  Trying out manual calculation of multipliers
	int m_MaxCycles = 4;

	float m_StartDelay = 180.0f; // seconds before first wave.
	float m_WaveInterval = 55.0f; // time between waves.  (55)
	float m_CycleBreak = 120.0f; // time between cycles.
	int m_ScoreAdjust = 0; // offsets the tier for scoring.
	//////////////////////

	// 'This' function is called each time an active Y time trigger is hit
	// We use it to figure out which wave we are dealing with, and thus how
	// long until the wave is due. This allows us to vary the time between
	// waves
	float GetWaveStartTime(int nWave)
	{
		// Wave 1 starts at m_StartDelay alone; each later wave adds m_WaveInterval. Example: wave
		// 12 is 180 + 11 * 55 = 785 seconds before the cycle break is added.
		float WaveStartTime = m_StartDelay + ((nWave - 1) * m_WaveInterval);

		// The three checks are independent, not else-if, so a wave past 30 collects three breaks,
		// one past 20 two, one past 10 one. Waves 1 to 10 get none. Waves beyond 40 still get only
		// three.
		if (nWave > 30)
			WaveStartTime += m_CycleBreak; // Sum for cycle 4
		if (nWave > 20)
			WaveStartTime += m_CycleBreak; // Sum for cycle 3
		if (nWave > 10)
			WaveStartTime += m_CycleBreak; // Sum for cycle 2
		return WaveStartTime;
	}
}
