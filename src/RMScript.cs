/*
 * Sets up a wave-based invasion mode and enemy spawn camps by turning parameters into timed map
 * triggers. UtilsIM_InvasionSetup runs once, saves the invasion settings into shared fields, and
 * builds the wave, bonus, milestone, tech and end-of-game triggers. UtilsIM_InvasionLand reads
 * those fields to schedule each wave's spawns at the same times as the wave triggers, and raises
 * the per-wave READY quest variables that the bonus triggers check. The two Core_MakeCamp methods
 * place a spawner object and build a repeating deploy trigger, plus optional move triggers, with
 * m_CurrentCampIndex keeping their names unique. The remaining helpers repaint terrain in child
 * areas named with m_CurrentAreaIndex.
 */
using System;
using System.Collections.Generic;



public partial class RMScript : RandomMap
{
  //must be run at the very beginning of map generation because of the assumptions it relies on
  public void UtilsIM_InvasionSetup(int nHumanPlayerID, int nComputerEnemyID, int nCoopPlayerID,
                                    int nTier, int nScoreAdjust, int nMaxCycles, float nStartDelay, float nWaveInterval, float nCycleBreak, bool bUseScore,
                                    List<WaveTechSet> InvasionTechList)
  {
    // Only the first call does anything, so the settings, triggers and wave numbering are built
    // once and later calls are ignored.
    if (m_InvasionModeSet == false)
    {
      m_InvasionModeSet = true;
      m_InvasionModeHumanID = nHumanPlayerID;
      m_InvasionModeEnemyID = nComputerEnemyID;
      m_InvasionModeCoopID = nCoopPlayerID;
      m_InvasionModeTier = nTier;
      m_InvasionModeMaxCycles = nMaxCycles;
      m_InvasionModeStartDelay = nStartDelay;
      m_InvasionModeWaveInterval = nWaveInterval;
      m_InvasionModeCycleBreak = nCycleBreak;
      m_InvasionModeUseScore = bUseScore;

      // The tier is shifted by 2 and the score adjustment, then clamped to at least 1. For
      // example, tier 1 with an adjustment of -4 gives -1, which becomes 1. This value scales
      // per-kill, time and cycle points.
      m_ScoreAdjustedTier = 2 + nTier + nScoreAdjust;
      if (m_ScoreAdjustedTier < 1)
      {
        m_ScoreAdjustedTier = 1; //absolutely min 1
      }

      // Qst_Spawn1 and m_InvasionLocPrimary are converted from the same area, one for the minimap
      // flare and one for the unit-create effects below.
      string Qst_Spawn1 = UtilsAH_ConvertAreaToTriggerString("Quest_Area_E");
      string humBaseLoc = UtilsAH_ConvertAreaToTriggerString("Player1");
      string coopBaseLoc = UtilsAH_ConvertAreaToTriggerString("Player2");
      m_InvasionLocPrimary = UtilsAH_ConvertAreaToTriggerString("Quest_Area_E");

      // The effects up to the next trigger switch go into this kicker trigger.
      CreateTrigger("UtilsIM_INVASION_KICKER", true, true);


      RMScript.AddTriggerEffect("Invasion: Set Level");
      if (m_InvasionModeUseScore == true)
      {
        TriggerEffect_InvasionSetPointsPerKill(0); //reset the earned points
      }
      TriggerEffect_QuestVarSet("INVASION_TIER", m_InvasionModeTier);//will be adjusted by difficulty level
      TriggerEffect_FlareMinimap(m_InvasionModeHumanID, 10, Qst_Spawn1, "true");
      TriggerEffect_FlareMinimap(m_InvasionModeCoopID, 10, Qst_Spawn1, "true"); //off-map, but shows up if you look over there
      TriggerEffect_FlareMinimap(m_InvasionModeHumanID, 10, humBaseLoc, "true"); //off-map, but shows up if you look over there
      TriggerEffect_FlareMinimap(m_InvasionModeCoopID, 10, coopBaseLoc, "true"); //off-map, but shows up if you look over there

      // Total run time counts ten waves per cycle plus a break between cycles. For example, 3
      // cycles, a 60 s interval, a 120 s break and a 30 s delay give 1800 + 240 + 30 = 2070 s.
      float playtime = m_InvasionModeMaxCycles * 10 * m_InvasionModeWaveInterval;
      float cyclebreaks = (m_InvasionModeMaxCycles - 1) * m_InvasionModeCycleBreak;
      float totalplaytime = m_InvasionModeStartDelay + playtime + cyclebreaks;

      float min2minutes = 120.0f;//to ensure that AI gets credit if player X is only alive partway through.

      // The first ATTACK_COMPLETE trigger waits for the full run time and also needs the enemy
      // population below 1 before it creates the Qst_SpawnPoint1 unit.
      SwitchToTrigger(UtilsAH_AddTrigger_ATTACK_COMPLETE(totalplaytime, true));//AI wins if out of points or playtime
        TriggerCondition_PlayerPopulation(m_InvasionModeEnemyID,"<",1);
      TriggerEffect_UnitCreate(m_InvasionModeHumanID, "Qst_SpawnPoint1", m_InvasionLocPrimary);

      // This one has no condition besides the timer, so it fires 120 s after the run time whatever
      // the state.
      SwitchToTrigger(UtilsAH_AddTrigger_ATTACK_COMPLETE(totalplaytime + min2minutes, true));//or they both survive 2 mins
        TriggerEffect_UnitCreate(m_InvasionModeHumanID, "Qst_SpawnPoint1", m_InvasionLocPrimary);

      // Time 0 means these two fire as soon as their unit-count conditions hold. This one needs
      // both players at zero units of the victory type.
      SwitchToTrigger(UtilsAH_AddTrigger_ATTACK_COMPLETE(0, true));//Player wins if all invasion forces are destroyed
        TriggerCondition_PlayerUnitCount(m_InvasionModeHumanID,"LogicalTypeNeededForVictory","==",0);
        TriggerCondition_PlayerUnitCount(m_InvasionModeCoopID,"LogicalTypeNeededForVictory","==",0);
  
      // This one needs the human player to have zero units of all three wonder types.
      SwitchToTrigger(UtilsAH_AddTrigger_ATTACK_COMPLETE(0, true));//or if they get the cheater-wonder
        TriggerCondition_PlayerUnitCount(m_InvasionModeHumanID,"Mn_Bldg_Wonder","==",0);
        TriggerCondition_PlayerUnitCount(m_InvasionModeHumanID,"Mn_Bldg_Wonder2","==",0);
        TriggerCondition_PlayerUnitCount(m_InvasionModeHumanID,"Mn_Bldg_Wonder3","==",0);
      
      // Techs are sorted into one list per cycle by CyclePreReq. Entries whose CyclePreReq is
      // outside 1 to 4, or whose TierPreReq is above the tier, are dropped.
      List<String> InvasionTech01 = new List<String>();//old barbs
      List<String> InvasionTech02 = new List<String>();//new barbs
      List<String> InvasionTech03 = new List<String>();//walls
      List<String> InvasionTech04 = new List<String>();//new econ
      foreach (WaveTechSet WaveTech in InvasionTechList)
      {
        if (m_InvasionModeTier >= WaveTech.TierPreReq)
        {
          switch (WaveTech.CyclePreReq)
            {
            case 1:
            InvasionTech01.Add(WaveTech.TechString);
            break;
            case 2:
            InvasionTech02.Add(WaveTech.TechString);
            break;
            case 3:
            InvasionTech03.Add(WaveTech.TechString);
            break;
            case 4:
            InvasionTech04.Add(WaveTech.TechString);
            break;
            }
        }
      }
      // Cycle-1 techs are set without a start time. Later cycles pass a start time that lines up
      // with their first wave.
      UtilsCT_SetTechActive(InvasionTech01, m_InvasionModeEnemyID, "UtilsIM_INVASION_TECH01");

      // Resource credits shrink as the tier rises. Tier 1 gives 1000 and 1000, tier 3 gives 800
      // and 600, and tier 4 gives 500 and 400. The tech credit drops by 200 per tier.
      float BonusAgeR = 1000f; //6 ages, uses a base resource credit of 1000%
      float BonusTechR = 1000f - ((m_InvasionModeTier - 1) * 200); //5 techs
      if (m_InvasionModeTier > 3)
      {
        BonusAgeR = 500f;
      }else if (m_InvasionModeTier > 2)
      {
        BonusAgeR = 800f;
      }

      // The checks are nested, so cycle N's techs and bonus only exist when MaxCycles is above
      // N-1.
      if (m_InvasionModeMaxCycles > 1)
      {
        // For a 30 s delay, 60 s interval and 120 s break this is 755 s. Wave 11's trigger time is
        // 30 + 600 + 120 = 750 s, so the techs come 5 s after it.
        float cycle02start = m_InvasionModeStartDelay + m_InvasionModeCycleBreak + (10 * m_InvasionModeWaveInterval) + 5f; //adds 5 seconds so trigger has a chance to exit first.
        UtilsCT_SetTechActive(InvasionTech02, m_InvasionModeEnemyID, "UtilsIM_INVASION_TECH02", cycle02start);

        if (m_InvasionModeUseScore == true)
        {
          // The grant time is cycle02start minus the break plus 5. With the numbers above that is
          // 640 s: 10 s after the last cycle-1 wave's interval ends and inside the break.
          int trigID = UtilsCT_GrantResources(m_InvasionModeHumanID, BonusAgeR, BonusAgeR, BonusAgeR, BonusTechR,cycle02start - m_InvasionModeCycleBreak + 5f);
          UtilsCT_GrantResources(m_InvasionModeCoopID, BonusAgeR, BonusAgeR, BonusAgeR, BonusTechR,cycle02start - m_InvasionModeCycleBreak + 5f);
          // The popup, points and sound are added to the human player's grant trigger only, so
          // they play once and not again for the coop grant.
          SwitchToTrigger(trigID);
          TriggerEffect_PopupText(m_InvasionModeTextType,m_InvasionModeCycleBonus,0.5f,0.2f);
          // The cycle bonus doubles per cycle: ×1 here, ×2 for cycle 3 and ×4 for cycle 4, all
          // scaled by m_ScoreAdjustedTier.
          TriggerEffect_InvasionAwardPoints(m_ScoreAdjustedTier * m_ScoreBaseCycleBonus);
          if (string.IsNullOrEmpty(m_InvasionModeSound) == false)
          {
            TriggerEffect_PlaySoundSet(m_InvasionModeSound);
          }
        }


        if (m_InvasionModeMaxCycles > 2)
        {
          // As with cycle 2, this lines up 5 s after wave 21's trigger time, which has two breaks
          // added.
          float cycle03start = m_InvasionModeStartDelay + (2 * m_InvasionModeCycleBreak) + (20 * m_InvasionModeWaveInterval) + 5f; //adds 5 seconds so trigger has a chance to exit first.
          UtilsCT_SetTechActive(InvasionTech03, m_InvasionModeEnemyID, "UtilsIM_INVASION_TECH03", cycle03start);

          if (m_InvasionModeUseScore == true)
          {
            int trigID = UtilsCT_GrantResources(m_InvasionModeHumanID, BonusAgeR, BonusAgeR, BonusAgeR, BonusTechR,cycle03start - m_InvasionModeCycleBreak + 5f);
            UtilsCT_GrantResources(m_InvasionModeCoopID, BonusAgeR, BonusAgeR, BonusAgeR, BonusTechR,cycle03start - m_InvasionModeCycleBreak + 5f);
            SwitchToTrigger(trigID);
            TriggerEffect_PopupText(m_InvasionModeTextType,m_InvasionModeCycleBonus,0.5f,0.2f);
            TriggerEffect_InvasionAwardPoints(m_ScoreAdjustedTier * m_ScoreBaseCycleBonus * 2);
            if (string.IsNullOrEmpty(m_InvasionModeSound) == false)
            {
              TriggerEffect_PlaySoundSet(m_InvasionModeSound);
            }
          }

          if (m_InvasionModeMaxCycles > 3)
          {
            float cycle04start = m_InvasionModeStartDelay + (3 * m_InvasionModeCycleBreak) + (30 * m_InvasionModeWaveInterval) + 5f; //adds 5 seconds so trigger has a chance to exit first.
            UtilsCT_SetTechActive(InvasionTech04, m_InvasionModeEnemyID, "UtilsIM_INVASION_TECH04", cycle04start);
            
            if (m_InvasionModeUseScore == true)
            {
              int trigID = UtilsCT_GrantResources(m_InvasionModeHumanID, BonusAgeR, BonusAgeR, BonusAgeR, BonusTechR,cycle04start - m_InvasionModeCycleBreak + 5f);
              UtilsCT_GrantResources(m_InvasionModeCoopID, BonusAgeR, BonusAgeR, BonusAgeR, BonusTechR,cycle04start - m_InvasionModeCycleBreak + 5f);
              SwitchToTrigger(trigID);
              TriggerEffect_PopupText(m_InvasionModeTextType,m_InvasionModeCycleBonus,0.5f,0.2f);
              TriggerEffect_InvasionAwardPoints(m_ScoreAdjustedTier * m_ScoreBaseCycleBonus * 4);
              if (string.IsNullOrEmpty(m_InvasionModeSound) == false)
              {
                TriggerEffect_PlaySoundSet(m_InvasionModeSound);
              }
            }
          }

        }
      }

      // Each wave gets its own numbered spawn trigger, bonus trigger and, on milestone waves, a
      // milestone trigger. The names carry the wave number.
      int MaxWave = m_InvasionModeMaxCycles * 10;
      int Milestone10Trigger = 0;
      int MilestoneCounter = 0;
      for (int i=1; i<=MaxWave; i++)
      {
        //AI Spawn controller
        string WaveTrigstringName = "UtilsIM_INVASION_WAVE_" + i;
        int WaveTrigID = RandomMap.CreateTrigger(WaveTrigstringName);
        // A cycle break is added for each of waves 11, 21 and 31 already reached, so at most three
        // breaks. For example, wave 21 with a 30 s delay, 60 s interval and 120 s break fires at
        // 30 + 1200 + 240 = 1470 s.
        float WaveTrigTime = m_InvasionModeStartDelay + ((i-1) * m_InvasionModeWaveInterval);
          if (i > 30){WaveTrigTime = WaveTrigTime + m_InvasionModeCycleBreak;}
          if (i > 20){WaveTrigTime = WaveTrigTime + m_InvasionModeCycleBreak;}
          if (i > 10){WaveTrigTime = WaveTrigTime + m_InvasionModeCycleBreak;}
        TriggerCondition_Timer(WaveTrigTime);
        TriggerCondition_QuestVarCheck("ATTACK_COMPLETE","==",0); //if all invading units are not dead, game over.
        TriggerEffect_QuestVarSet("INVASION_WAVECOUNT", i);
        // Setting INVASION_WAVECOUNT here makes this wave's bonus trigger eligible, because it
        // checks for this exact count.
        TriggerEffect_InvasionSetWaveNumber(i);
        if (m_InvasionModeUseScore == true)
        {
          // Points per kill grow linearly with the wave number. Wave 3 at adjusted tier 4 gives 12
          // times m_ScoreBaseKillValue.
          TriggerEffect_InvasionSetPointsPerKill(i * m_ScoreAdjustedTier * m_ScoreBaseKillValue);
        }
        TriggerEffect_UnitCreate(m_InvasionModeHumanID, "AIStart", m_InvasionLocPrimary);

        //Player Score Awarder
        RandomMap.CreateTrigger("UtilsIM_INVASION_BONUS_" + i);
        // The bonus needs this wave to be current and its spawn trigger to have set the READY
        // variable. The game must not be complete and the enemy population must be below 1.
        TriggerCondition_QuestVarCheck("INVASION_WAVECOUNT","==",i);
          TriggerCondition_QuestVarCheck("INVASION_WAVE_" + i + "_READY","==",1); //should be redundant, but in case devs change spawn time.
          TriggerCondition_QuestVarCheck("ATTACK_COMPLETE","==",0);
          TriggerCondition_PlayerPopulation(m_InvasionModeEnemyID,"<",1); //if the enemy is dead, no bonus.

        if (m_InvasionModeUseScore == true)
        {
          // The counter and time bonus refer to the wave trigger by name, so WaveTrigstringName
          // must match the name the spawn trigger was created with.
          TriggerEffect_CounterAddTimer(WaveTrigstringName, (int)m_InvasionModeWaveInterval, 0, "", -1);
          TriggerEffect_InvasionCalculateXpTimeBonus(WaveTrigstringName, i * m_ScoreAdjustedTier * m_ScoreBaseTimeBonus, 1);
        }
        if (m_InvasionModeUseScore == true)
        {
          TriggerEffect_PopupText(m_InvasionModeTextType,m_InvasionModeWaveCompleteV1,0.5f,0.25f);
          
          if (string.IsNullOrEmpty(m_InvasionModeBonusSound) == false)
          {
            TriggerEffect_PlaySoundSet(m_InvasionModeBonusSound);
          }
        }else
        {
          TriggerEffect_PopupText(m_InvasionModeTextType,m_InvasionModeWaveCompleteV2,0.5f,0.25f);
          
          if (string.IsNullOrEmpty(m_InvasionModeSound) == false)
          {
            TriggerEffect_PlaySoundSet(m_InvasionModeSound);
          }
        }

        if (m_InvasionModeUseScore == true)
        {
          // The counter runs 1 to 10 and repeats. Milestones fall on the 4th and 10th wave of each
          // cycle, for example waves 4, 10, 14, 20, 24 and 30 over three cycles.
          MilestoneCounter++;
          int MileBonus = 0;
          if (MilestoneCounter == 4)//note: when if spawn is 180 secs, the first 10 waves are in 30 mins. 05, 06, & 07 award at 39, 45, 51
          {
            MileBonus = m_ScoreBaseWave04Bonus;
          }else if (MilestoneCounter == 10)//also note: due to how 04's bonus is timed, 14 checks for that as well
          {
            MileBonus = m_ScoreBaseWave10Bonus;
            MilestoneCounter = 0;//start count over.
          }

          if (MileBonus > 0)//Award Diff-related lump sum
          {
            // The milestone trigger is created inactive. It only runs when a later wave trigger
            // fires it as an event, then waits 5 s.
            int MilestoneTrigID = CreateTrigger("UtilsIM_INVASION_MILESTONE_" + i,false,false);
            TriggerCondition_Timer(5.0f); //so popup waits until wave complete message shows
            TriggerCondition_QuestVarCheck("ATTACK_COMPLETE","==",0); //won't get xp for more waves, but it'll show the milestone message alone...
            // This award scales with the raw m_InvasionModeTier, not m_ScoreAdjustedTier, and with
            // the wave number.
            TriggerEffect_InvasionAwardPoints(i * m_InvasionModeTier * MileBonus);
            TriggerEffect_PopupText(m_InvasionModeTextType, m_InvasionModeMilestone, 0.5f, 0.25f);
            if (string.IsNullOrEmpty(m_InvasionModeSurvivalSound) == false)
            {
              TriggerEffect_PlaySoundSet(m_InvasionModeSurvivalSound);
            }
            if (i != MaxWave) //filter because the last milestone's check trigger can't exist in order to roll at the stop of the game.
            {
              Milestone10Trigger = MilestoneTrigID;//connected to a later wave trigger
            }
          }else if (Milestone10Trigger > 0 && (MilestoneCounter == 5 || MilestoneCounter == 1))
          {
            // The next wave after a milestone has counter 5 (after 4) or 1 (after 10 resets to 0).
            // Its spawn trigger gets the event that fires the stored milestone, so wave 4's
            // milestone runs when wave 5 starts.
            SwitchToTrigger(WaveTrigID);
            TriggerEffect_FireEvent(Milestone10Trigger);
            Milestone10Trigger = 0;
          }else
          {
            Milestone10Trigger = 0;//essentially, once the trigID gets passed on, this sets it back to zero so an old one doesn't get added to the next.
          }
        }
      }
    }
  }
        

  //effect function has to be in .cs format for map editor to be able to see it.
  public void UtilsIM_InvasionLand(int nWaveIndex, WaveDataSet Data) 
  {
    // Grouping values are shared by all cycles of this wave index. Each cycle gets its own unit
    // data.
    int GrpCount = Data.GroupingData.GroupCount;
    float GrpInt = Data.GroupingData.GroupInterval;

    // Each block schedules the same wave slot in one cycle. The wave step is the index plus 10 per
    // earlier cycle, and the delay adds one cycle break per earlier cycle, matching the wave
    // trigger times in UtilsIM_InvasionSetup. For example, index 3 in cycle 2 is step 13 at 30 +
    // 720 + 120 = 870 s.
    if (m_InvasionModeMaxCycles > 0)
    {
      int WaveStep01 = nWaveIndex;
      float SpawnDelay01 = m_InvasionModeStartDelay + ((WaveStep01 - 1) * m_InvasionModeWaveInterval);

      int cyc01TrigID = UtilsWA_SpawnWave(SpawnDelay01, m_InvasionModeEnemyID, Data.Cycle01_UnitData, GrpCount, GrpInt, Data.SpawnLocList, Data.TargetLocList);
      SwitchToTrigger(cyc01TrigID);
      // The READY flag is set by the spawn trigger itself, which is what the matching
      // UtilsIM_INVASION_BONUS trigger waits for.
      TriggerEffect_QuestVarSet("INVASION_WAVE_" + WaveStep01 + "_READY", 1);

    }

    if (m_InvasionModeMaxCycles > 1)
    {
      int WaveStep02 = 10 + nWaveIndex;
      float SpawnDelay02 = m_InvasionModeStartDelay + ((WaveStep02 - 1) * m_InvasionModeWaveInterval) + m_InvasionModeCycleBreak;

      int cyc02TrigID = UtilsWA_SpawnWave(SpawnDelay02, m_InvasionModeEnemyID, Data.Cycle02_UnitData, GrpCount, GrpInt, Data.SpawnLocList, Data.TargetLocList);
      SwitchToTrigger(cyc02TrigID);
      TriggerEffect_QuestVarSet("INVASION_WAVE_" + WaveStep02 + "_READY", 1);
    }
    
    if (m_InvasionModeMaxCycles > 2)
    {
      int WaveStep03 = 20 + nWaveIndex;
      float SpawnDelay03 = m_InvasionModeStartDelay + ((WaveStep03 - 1) * m_InvasionModeWaveInterval) + m_InvasionModeCycleBreak + m_InvasionModeCycleBreak;
      
      int cyc03TrigID = UtilsWA_SpawnWave(SpawnDelay03, m_InvasionModeEnemyID, Data.Cycle03_UnitData, GrpCount, GrpInt, Data.SpawnLocList, Data.TargetLocList);
      SwitchToTrigger(cyc03TrigID);
      TriggerEffect_QuestVarSet("INVASION_WAVE_" + WaveStep03 + "_READY", 1);
    }

    if (m_InvasionModeMaxCycles > 3)
    {
      int WaveStep04 = 30 + nWaveIndex;
      float SpawnDelay04 = m_InvasionModeStartDelay + ((WaveStep04 - 1) * m_InvasionModeWaveInterval) + m_InvasionModeCycleBreak + m_InvasionModeCycleBreak + m_InvasionModeCycleBreak;
      
      int cyc04TrigID = UtilsWA_SpawnWave(SpawnDelay04, m_InvasionModeEnemyID, Data.Cycle04_UnitData, GrpCount, GrpInt, Data.SpawnLocList, Data.TargetLocList);
      SwitchToTrigger(cyc04TrigID);
      TriggerEffect_QuestVarSet("INVASION_WAVE_" + WaveStep04 + "_READY", 1);
    }

  }

  public void UtilsIM_ForceAreaUnbuilable(string strAreaName) //used in Barrier
  { //demands players fly to the quest area.
    // Nothing happens if the named area is not found.
    Area ActiveArea = RandomMap.FindArea(strAreaName);
    if (ActiveArea != null)
    {
      // The child name includes m_CurrentAreaIndex, which is incremented after Build, so repeated
      // calls on one area get distinct names.
      Area childArea = ActiveArea.CreateChildArea(strAreaName + "_CHILD_" + m_CurrentAreaIndex);
      childArea.SetSize(0f, 0.2f);
      // Each listed terrain is swapped for its NOBUILD script-only variant. Terrains not listed
      // keep their type.
      childArea.AddTerrainReplacement("Minoan\\Dirt51_df", "Minoan\\SCRIPTONLY_Dirt51_NOBUILD_df");
      childArea.AddTerrainReplacement("Minoan\\Grass50_df", "Minoan\\SCRIPTONLY_Grass50_NOBUILD_df");
      childArea.AddTerrainReplacement("Minoan\\Grass51_df", "Minoan\\SCRIPTONLY_Grass51_NOBUILD_df");
      childArea.AddTerrainReplacement("Minoan\\Grass52_df", "Minoan\\SCRIPTONLY_Grass52_NOBUILD_df");
      childArea.AddTerrainReplacement("Minoan\\Grass53_df", "Minoan\\SCRIPTONLY_Grass53_NOBUILD_df");
      childArea.AddTerrainReplacement("Minoan\\Shore51_df", "Minoan\\SCRIPTONLY_Shore51_NOBUILD_df");
      childArea.AddTerrainReplacement("Minoan\\Shore52_df", "Minoan\\SCRIPTONLY_Shore52_NOBUILD_df");
      // The two Greek shore terrains map onto the Minoan NOBUILD shore variants.
      childArea.AddTerrainReplacement("Greek\\Shore01_df", "Minoan\\SCRIPTONLY_Shore51_NOBUILD_df");
      childArea.AddTerrainReplacement("Greek\\Shore02_df", "Minoan\\SCRIPTONLY_Shore52_NOBUILD_df");
      childArea.AddTerrainReplacement("Minoan\\ForestFloor51_df", "Minoan\\SCRIPTONLY_ForestFloor51_NOBUILD_df");
      childArea.Build();
      m_CurrentAreaIndex++;
    }
  }

  public void UtilsIM_TestArea(string strAreaName, float nMinEdgeConstraint)
  {//makes 100 copies of the area to check for bias
    // The converted strings are discarded. Only the 100 conversions themselves, each with the
    // Env_GreekBush argument and the edge constraint, take effect.
    for (int i = 0; i < 100; i++)
    {
      UtilsAH_ConvertAreaToTriggerString(strAreaName,nMinEdgeConstraint,"Env_GreekBush");
    }
          
    // If the area exists, a child covering it is repainted with the default Greek grass and given
    // a fresh m_CurrentAreaIndex name.
    Area ActiveArea = RandomMap.FindArea(strAreaName);
      if (ActiveArea != null)
      {
        Area childArea = ActiveArea.CreateChildArea(strAreaName + "_CHILD_" + m_CurrentAreaIndex);
        childArea.SetSize(0f, 1f);
        childArea.SetTerrainType("Greek\\GrassDefault_df");
        childArea.Build();
        m_CurrentAreaIndex++;
      }
  }

  //PRIMARY REMAP CHALLENGES

  int Core_MakeCampInArea(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, bool bForceArmy, Class cSpawnerClass, Area spawnArea, float nEdgeDist, float nClassDist, string strCampGrouping, float offsetX, float offsetZ, bool bRotate, string strReqQuestVar, int MaintainCount,
    int nPredefinedArmyID)
  {
    // With no spawn area or no factory unit, no camp is made and -1 is returned instead of a
    // trigger ID.
    if (spawnArea == null || String.IsNullOrEmpty(strFactoryUnit))
    {
      return -1;
    }
    float factoryX = 0;
    float factoryZ = 0;

    string strCampVar = "UtilsCA_CAMPA_";
    string strFacingString = "true";
    string strFactoryPositionString = null;
    int MoveToEventRef = -1;
    int MoveArmyBackEventRef = -1;
    int CampSpawnTrigID = -1;
    // A caller-supplied army is reused. -1 means a new deploy army is created for this camp.
    int nArmyToDeploy = nPredefinedArmyID;
    if (nArmyToDeploy == -1)
    {
      nArmyToDeploy = CreateArmy(playerID, strCampVar + m_CurrentCampIndex + "_ARMY_DEPLOY");
    }

    // One factory is placed in the area. The edge and class distance constraints are only added
    // when their distances are positive.
    ObjectDef Factory = new ObjectDef(strCampVar + m_CurrentCampIndex + "_FACTORY");
    Factory.AddItem(strFactoryUnit, 1, 0.0f);
    Factory.AddToClass(cSpawnerClass);
    if (nEdgeDist > 0.0f)
    {
      Constraint cEdgeConstraint = new EdgeDistanceConstraint(strCampVar + m_CurrentCampIndex + "_EDGE", spawnArea, nEdgeDist);
      Factory.AddConstraint(cEdgeConstraint);
    }
    if (nClassDist > 0.0f)
    {
      Constraint cClassConstraint = new ClassDistanceConstraint(strCampVar + m_CurrentCampIndex + "_CLASS", cSpawnerClass, nClassDist);
      Factory.AddConstraint(cClassConstraint);
    }
    Factory.PlaceInArea(playerID, spawnArea, 1);

    // The position where the factory was actually placed becomes the deploy point for spawns and
    // the anchor for the grouping offset.
    GetUnitPosition(Factory.GetUnitPlacedOfPlayer(playerID), out factoryX, out factoryZ);
    strFactoryPositionString = GetTriggerLocationString(factoryX, factoryZ);
    // The factory goes into its own army so the spawn trigger can check that it stays within 10 of
    // its placed position.
    int nWaveArmy = CreateArmy(playerID, strCampVar + m_CurrentCampIndex + "_ARMY_SPAWN");
    AddUnitsToArmy(playerID, nWaveArmy, Factory.mID);

    if (String.IsNullOrEmpty(strCampGrouping) == false)
    {
      UtilsAH_AddGrouping(playerID, strCampGrouping, (factoryX + offsetX), (factoryZ + offsetZ), strCampVar, m_CurrentCampIndex, bRotate);
    }

    if (String.IsNullOrEmpty(strTargetLoc) == false)
    {
      // With bForceArmy, an extra trigger is built that moves the deploy army after a 19 s timer.
      // Its ID is passed to the move effect below.
      if (bForceArmy == true)
      {
        MoveArmyBackEventRef = CreateTrigger(strCampVar + m_CurrentCampIndex + "_TRIGGER_LOOP", false, false, true);
        TriggerCondition_Timer(19);
        TriggerEffect_ArmyMove(playerID, nArmyToDeploy, strTargetLoc, "true");
      }

      // The move trigger is inactive and only runs when the spawn trigger fires it after each
      // deploy.
      MoveToEventRef = CreateTrigger(strCampVar + m_CurrentCampIndex + "_TRIGGER_MOVE", false, false);
      TriggerEffect_ArmyMove(playerID, nArmyToDeploy, strTargetLoc, "true", MoveArmyBackEventRef);
    }

    // The spawn trigger repeats every nSpawnInterval while all conditions hold: factory nearby,
    // below MaintainCount, quest var at 0, population below the cap, and game not complete.
    CampSpawnTrigID = CreateTrigger(strCampVar + m_CurrentCampIndex + "_TRIGGER_SPAWN", true, false, true);
    TriggerCondition_Timer(nSpawnInterval);
    if (nWaveArmy > -1)
    {
      TriggerCondition_ArmyDistanceToPoint(playerID, nWaveArmy, strFactoryPositionString, "<", 10.0f);
    }
    if (MaintainCount > 0)
    {
      TriggerCondition_PlayerUnitCount(playerID, strDeployUnit, "<", MaintainCount);
    }
    if (String.IsNullOrEmpty(strReqQuestVar) == false)
    {
      TriggerCondition_QuestVarCheck(strReqQuestVar, "==", 0);
    }
    TriggerCondition_PlayerPopulation(playerID, "<", m_MaxPopAllowed);//reduce lag at low end devices
    TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);

    // One deploy unit is added to the deploy army at the factory position on each firing.
    TriggerEffect_ArmyDeploy(playerID, nArmyToDeploy, strDeployUnit, strFactoryPositionString, 1, strFacingString);

    if (MoveToEventRef > -1)
    {
      TriggerEffect_FireEvent(MoveToEventRef);
    }

    // SetTriggerActive applies to the spawn trigger, since it is still current. That must happen
    // before the start trigger is created, which fires the spawn trigger once after nStartDelay.
    if (nStartDelay > 0.0f)
    {
      SetTriggerActive(false);
      CreateTrigger(strCampVar + m_CurrentCampIndex + "_TRIGGER_START", true, false);
      TriggerCondition_Timer(nStartDelay);
      TriggerEffect_FireEvent(CampSpawnTrigID);
    }

    // Both camp methods share this counter, so names stay unique across CAMPA and CAMPL camps.
    m_CurrentCampIndex = m_CurrentCampIndex + 1;

    return CampSpawnTrigID;
  }

  int Core_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, bool bForceArmy, Class cSpawnerClass, float locX, float locZ, string strCampGrouping, float offsetX, float offsetZ, bool bRotate, string strReqQuestVar, int MaintainCount,
      List<Constraint> factoryConstraints,
      float minFactoryDistance = 3.0f,
      float maxFactoryDistance = 8.0f,
      float nLoopDelay = 19.0f,
      int nPredefinedArmyID = -1)
  {
    float factoryX = 0;
    float factoryZ = 0;

    string strCampVar = "UtilsCA_CAMPL_";
    string strFacingString = "true";
    string strFactoryPositionString = null;
    int MoveToEventRef = -1;
    int MoveArmyBackEventRef = -1;
    int CampSpawnTrigID = -1;
    int nWaveArmy = -1;
    // As in Core_MakeCampInArea, -1 creates a new deploy army, otherwise the given army ID is
    // used.
    int nArmyToDeploy = nPredefinedArmyID;
    if (nArmyToDeploy == -1)
    {
      nArmyToDeploy = CreateArmy(playerID, strCampVar + m_CurrentCampIndex + "_ARMY_DEPLOY");
    }

    // With a factory unit, it is placed near the given location within the min and max distances
    // plus any extra constraints. Without one, locX and locZ are turned from map fractions into
    // meters and used directly.
    if (String.IsNullOrEmpty(strFactoryUnit) == false)
    {
      ObjectDef Factory = new ObjectDef(strCampVar + m_CurrentCampIndex + "_FACTORY");
      Factory.AddItem(strFactoryUnit, 1, 0.0f);
      Factory.SetMinDistance(minFactoryDistance);
      Factory.SetMaxDistance(maxFactoryDistance);
      Factory.AddToClass(cSpawnerClass);

      if (factoryConstraints != null)
      {
        foreach(Constraint constraint in factoryConstraints)
        {
          Factory.AddConstraint(constraint);
        }
      }
      
      Factory.PlaceAtLoc(playerID, locX, locZ, 1);

      GetUnitPosition(Factory.GetUnitPlacedOfPlayer(playerID), out factoryX, out factoryZ);
      strFactoryPositionString = GetTriggerLocationString(factoryX, factoryZ);
      // The spawn army exists only when a factory is placed. Otherwise nWaveArmy stays -1 and the
      // distance condition below is skipped.
      nWaveArmy = CreateArmy(playerID, strCampVar + m_CurrentCampIndex + "_ARMY_SPAWN");
      AddUnitsToArmy(playerID, nWaveArmy, Factory.mID);
    } else {
      // We don't have a special factory, so deploy at given location
      factoryX = XFractionToMeters(locX);
      factoryZ = ZFractionToMeters(locZ);
      strFactoryPositionString = GetTriggerLocationString(factoryX, factoryZ);
    }

    if (String.IsNullOrEmpty(strCampGrouping) == false)
    {
      UtilsAH_AddGrouping(playerID, strCampGrouping, (factoryX + offsetX), (factoryZ + offsetZ), strCampVar, m_CurrentCampIndex, bRotate);
    }

    if (String.IsNullOrEmpty(strTargetLoc) == false)
    {
      if (bForceArmy == true)
      {
        // The loop delay is configurable here, with a default of 19 s, where Core_MakeCampInArea
        // uses a fixed 19.
        MoveArmyBackEventRef = CreateTrigger(strCampVar + m_CurrentCampIndex + "_TRIGGER_LOOP", false, false, true);
        TriggerCondition_Timer(nLoopDelay);
        TriggerEffect_ArmyMove(playerID, nArmyToDeploy, strTargetLoc, "true");
      }

      MoveToEventRef = CreateTrigger(strCampVar + m_CurrentCampIndex + "_TRIGGER_MOVE", false, false);
      TriggerEffect_ArmyMove(playerID, nArmyToDeploy, strTargetLoc, "true", MoveArmyBackEventRef);
    }

    CampSpawnTrigID = CreateTrigger(strCampVar + m_CurrentCampIndex + "_TRIGGER_SPAWN", true, false, true);
    if (nSpawnInterval <= 5.0f)
    {
      // this is a temporary camp
      // Don't let players target the camp faster than is practical
      SetTriggerPriority(4);
    }
    TriggerCondition_Timer(nSpawnInterval);
    // Only camps with a placed factory need it within 10 of its placed position before spawning.
    if (nWaveArmy > -1)
    {
      TriggerCondition_ArmyDistanceToPoint(playerID, nWaveArmy, strFactoryPositionString, "<", 10.0f);
    }
    if (MaintainCount > 0)
    {
      TriggerCondition_PlayerUnitCount(playerID, strDeployUnit, "<", MaintainCount);
    }
    if (String.IsNullOrEmpty(strReqQuestVar) == false)
    {
      TriggerCondition_QuestVarCheck(strReqQuestVar, "==", 0);
    }
    TriggerCondition_PlayerPopulation(playerID, "<", m_MaxPopAllowed);//reduce lag at low end devices
    TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);

    // Each firing deploys one unit at the factory position, or at the converted location when
    // there is no factory.
    TriggerEffect_ArmyDeploy(playerID, nArmyToDeploy, strDeployUnit, strFactoryPositionString, 1, strFacingString);

    if (MoveToEventRef > -1)
    {
      TriggerEffect_FireEvent(MoveToEventRef);
    }

    // A positive start delay leaves the spawn trigger inactive until the start trigger fires it.
    if (nStartDelay > 0.0f)
    {
      SetTriggerActive(false);
      CreateTrigger(strCampVar + m_CurrentCampIndex + "_TRIGGER_START", true, false);
      TriggerCondition_Timer(nStartDelay);
      TriggerEffect_FireEvent(CampSpawnTrigID);
    }

    // The ID returned is the spawn trigger's, which callers can fire or switch to.
    m_CurrentCampIndex = m_CurrentCampIndex + 1;

    return CampSpawnTrigID;
  }
}
