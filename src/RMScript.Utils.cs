using System;
using System.Collections.Generic;
using Knights;

public partial class RMScript : RandomMap
{
  // =================================
  // === Area Helpers              ===

  /// <summary>
  /// Builds another copy of the area and a point at least nMinEdgeConstraint inside its edge, marked
  /// with strMarkerUnit when one is given, and answers that point as a trigger location string. A
  /// missing area answers null.
  /// </summary>
  public string UtilsAH_ConvertAreaToTriggerString(string strAreaName, float nMinEdgeConstraint = 0.0f, string strMarkerUnit = null)
  {
    Area ActiveArea = RandomMap.FindArea(strAreaName);
    if (ActiveArea == null)
    {
      return null;
    }
    Area copyArea = ActiveArea.CreateChildArea(strAreaName + "_COPY_" + m_CurrentAreaIndex);
    copyArea.SetSize(1f, 1f);
    copyArea.Build();
    m_CurrentAreaIndex++;

    ObjectDef Point = new ObjectDef(strAreaName + "_POINT_" + m_CurrentObjectIndex);
    if (String.IsNullOrEmpty(strMarkerUnit) == false)
    {
      Point.AddItem(strMarkerUnit, 1, 0.0f);
    }
    if (nMinEdgeConstraint > 0.0f)
    {
      Point.AddConstraint(new EdgeDistanceConstraint(strAreaName + "_POINT_EDGE_" + m_CurrentObjectIndex, copyArea, nMinEdgeConstraint));
    }
    Point.PlaceInArea(0, copyArea, 1);
    m_CurrentObjectIndex++;

    float pointX = 0;
    float pointZ = 0;
    GetUnitPosition(Point.GetUnitPlacedOfPlayer(0), out pointX, out pointZ);
    return GetTriggerLocationString(pointX, pointZ);
  }

  /// <summary>
  /// A trigger that sets ATTACK_COMPLETE once, after nTime when above 0. The caller adds its own
  /// conditions and effects to the answered trigger.
  /// </summary>
  public int UtilsAH_AddTrigger_ATTACK_COMPLETE(float nTime, bool bActive)
  {
    int TrigID = CreateTrigger("UtilsAH_ATTACK_COMPLETE_" + m_CurrentForceCompleteIndex, bActive);
    m_CurrentForceCompleteIndex++;
    if (nTime > 0.0f)
    {
      TriggerCondition_Timer(nTime);
    }
    TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
    TriggerEffect_QuestVarSet("ATTACK_COMPLETE", 1);
    return TrigID;
  }

  public void UtilsAH_AddGrouping(int playerID, string strGrouping, float x, float z, string strPrefix, int nIndex, bool bRotate)
  {
    Grouping NewGrouping = new Grouping(strPrefix + nIndex + "_GROUPING_" + m_CurrentGroupIndex, strGrouping);
    NewGrouping.PlaceAt(playerID, x, z, bRotate ? RandInt(0, 359) : 0f);
    m_CurrentGroupIndex++;
  }

  // =================================
  // === Wave Helpers              ===

  /// <summary>nRepeat groups of nCount strUnitType, nGap seconds apart, the first at nStartTime.</summary>
  public int UtilsWA_SpawnWave(float nStartTime, int playerID, string strUnitType, int nCount, int nRepeat, float nGap, List<String> SpawnLocList, List<String> TargetLocList)
  {
    List<UnitDataSet> UnitData = new List<UnitDataSet>() { new UnitDataSet(strUnitType, nCount) };
    return UtilsWA_SpawnWave(nStartTime, playerID, UnitData, nRepeat, nGap, SpawnLocList, TargetLocList);
  }

  /// <summary>
  /// nGroupCount groups, nGroupInterval seconds apart and the first at nStartTime. Each deploys all
  /// of UnitData at one of the spawn spots and moves to one of the targets, unless ATTACK_COMPLETE
  /// is set. Answers the trigger that sends the last group.
  /// </summary>
  public int UtilsWA_SpawnWave(float nStartTime, int playerID, List<UnitDataSet> UnitData, int nGroupCount, float nGroupInterval, List<String> SpawnLocList, List<String> TargetLocList)
  {
    int GroupTrigID = -1;
    for (int i = 0; i < nGroupCount; i++)
    {
      string strGroupVar = "UtilsWA_GROUP_" + m_CurrentGroupIndex;
      string strSpawnLoc = SpawnLocList[RandInt(0, SpawnLocList.Count - 1)];
      string strTargetLoc = TargetLocList[RandInt(0, TargetLocList.Count - 1)];
      int nArmyID = CreateArmy(playerID, strGroupVar + "_ARMY");

      GroupTrigID = CreateTrigger(strGroupVar + "_TRIGGER_SPAWN");
      TriggerCondition_Timer(nStartTime + (i * nGroupInterval));
      TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
      foreach (UnitDataSet Unit in UnitData)
      {
        TriggerEffect_ArmyDeploy(playerID, nArmyID, Unit.UnitType, strSpawnLoc, Unit.UnitCount, "true");
      }
      TriggerEffect_ArmyMove(playerID, nArmyID, strTargetLoc, "true");
      m_CurrentGroupIndex++;
    }
    return GroupTrigID;
  }

  // =================================
  // === Cheat Triggers            ===

  public void UtilsCT_SetTechActive(List<String> TechList, int playerID, string strTriggerName, float nStartTime = 0.0f)
  {
    CreateTrigger(strTriggerName);
    if (nStartTime > 0.0f)
    {
      TriggerCondition_Timer(nStartTime);
    }
    foreach (string strTech in TechList)
    {
      TriggerEffect_TechSetStatus(playerID, strTech, m_TechStatusActive);
    }
  }

  public void UtilsCT_ModifyUnitBuildTime(int playerID, List<String> UnitList, float nTime)
  {
    CreateTrigger("UtilsCT_BUILD_TIME_" + m_CurrentCTTriggerIndex);
    m_CurrentCTTriggerIndex++;
    foreach (string strUnit in UnitList)
    {
      TriggerEffect_ModifyProtoUnit(playerID, strUnit, ModifyProtoUnitFields.BuildPoints, nTime, false);
    }
  }

  /// <summary>
  /// Adds nAmount to the unit's hitpoints after nStartTime when above 0 and, given a watched unit,
  /// while nWatchPlayerID's count of it compares strOp nCount. Each call is its own trigger, so
  /// calls for one unit stack.
  /// </summary>
  public void UtilsCT_ModifyUnitHealth(int playerID, string strUnitType, float nAmount, float nStartTime, int nWatchPlayerID = 0, string strWatchUnit = null, string strOp = null, int nCount = 0)
  {
    CreateTrigger("UtilsCT_HEALTH_" + m_CurrentCTTriggerIndex);
    m_CurrentCTTriggerIndex++;
    if (nStartTime > 0.0f)
    {
      TriggerCondition_Timer(nStartTime);
    }
    if (String.IsNullOrEmpty(strWatchUnit) == false)
    {
      TriggerCondition_PlayerUnitCount(nWatchPlayerID, strWatchUnit, strOp, nCount);
    }
    TriggerEffect_ModifyProtoUnit(playerID, strUnitType, ModifyProtoUnitFields.Hitpoints, nAmount, true);
  }

  /// <summary>Gives each unit a population cost of 1, so the population conditions count it.</summary>
  public void UtilsCT_ForcePlayerPopCosts(int playerID, List<String> UnitList)
  {
    CreateTrigger("UtilsCT_POP_COSTS_" + m_CurrentCTTriggerIndex);
    m_CurrentCTTriggerIndex++;
    foreach (string strUnit in UnitList)
    {
      TriggerEffect_ModifyProtoUnit(playerID, strUnit, ModifyProtoUnitFields.PopulationCount, 1f, false);
    }
  }

  public int UtilsCT_GrantResources(int playerID, float nFood, float nWood, float nGold, float nFavor, float nTime)
  {
    int TrigID = CreateTrigger("UtilsCT_GRANT_RESOURCES_" + m_CurrentCTTriggerIndex);
    m_CurrentCTTriggerIndex++;
    TriggerCondition_Timer(nTime);
    TriggerEffect_ResourceAdd(playerID, "Food", nFood);
    TriggerEffect_ResourceAdd(playerID, "Wood", nWood);
    TriggerEffect_ResourceAdd(playerID, "Gold", nGold);
    TriggerEffect_ResourceAdd(playerID, "Favor", nFavor);
    return TrigID;
  }

  // =================================
  // === Civ Helpers               ===

  public string UtilsCH_GetCivPalintonon(int playerID)
  {
    return GetPlayerCiv(playerID) + "_Sie_Palintonon";
  }

  /// <summary>Registered before the scenario loads: the player's scenario units of this type become its civ's.</summary>
  public void UtilsCH_ReplaceUnitToMatchPlayerCiv(string strUnitType, int playerID)
  {
    AddScenarioUnitReplacement(playerID, strType => strType == strUnitType ? UtilsCH_GetCivUnitType(strType, playerID) : strType);
  }

  public void UtilsCH_ForceWallsToMatchPlayerCiv(int playerID)
  {
    AddScenarioUnitReplacement(playerID, strType => strType.Contains("_Bldg_Wall") ? UtilsCH_GetCivUnitType(strType, playerID) : strType);
  }

  /// <summary>The unit type with its civ prefix swapped for the player's.</summary>
  string UtilsCH_GetCivUnitType(string strUnitType, int playerID)
  {
    return GetPlayerCiv(playerID) + strUnitType.Substring(strUnitType.IndexOf('_'));
  }

  /// <summary>
  /// Raises the player at the start to nLevel: its age and every tech track, the naval track only
  /// with bNaval.
  /// </summary>
  public void UtilsCH_FullUnitUnlock(int playerID, int nLevel, bool bNaval)
  {
    TechLevelSet Levels = new TechLevelSet(nLevel);
    if (bNaval == false)
    {
      Levels.NAV_TechLevel = 0;
    }
    // In MiscTechType order.
    int[] TrackLevels = { Levels.TOW_TechLevel, Levels.WAL_TechLevel, Levels.ECO_TechLevel, Levels.ARM_TechLevel, Levels.HAL_TechLevel, Levels.INF_TechLevel,
                          Levels.ARC_TechLevel, Levels.CAV_TechLevel, Levels.NAV_TechLevel, Levels.SIE_TechLevel, Levels.SPC_TechLevel };

    CreateTrigger("UtilsCH_UNLOCK_" + m_CurrentCHTriggerIndex);
    m_CurrentCHTriggerIndex++;
    TriggerEffect_SetAge(playerID, Levels.PlayerAge);
    foreach (MiscTechType Track in Enum.GetValues<MiscTechType>())
    {
      TriggerEffect_SetTechLevel(playerID, Track, TrackLevels[(int)Track]);
    }
  }

  public void UtilsCH_ForbidUnitTypeBySuffix(int playerID, string strSuffix)
  {
    CreateTrigger("UtilsCH_FORBID_" + m_CurrentCHTriggerIndex);
    m_CurrentCHTriggerIndex++;
    TriggerEffect_ForbidUnit(playerID, GetPlayerCiv(playerID) + "_" + strSuffix);
  }

  // =================================
  // === Map Data                  ===

  TerrainData GetTerrain(string strName)
  {
    TerrainData Terrain;
    terrainList.TryGetValue(strName, out Terrain);
    return Terrain;
  }

  /// <summary>Places each of the scenario's external objects in cClass for its player, within nDistance of its spot.</summary>
  ExternalObjectSet PlaceExternalObjects(Class cClass, float nDistance)
  {
    ExternalObjectSet ObjectSet = new ExternalObjectSet(new Dictionary<string, ObjectDef>(), new Dictionary<string, Grouping>());
    foreach (ExternalObject External in ExternalObjects)
    {
      ObjectDef ExternalDef = new ObjectDef(External.Name);
      ExternalDef.AddItem(External.Type, 1, 0.0f);
      ExternalDef.SetMinDistance(0.0f);
      ExternalDef.SetMaxDistance(nDistance);
      ExternalDef.AddToClass(cClass);
      ExternalDef.PlaceAtLoc(External.Player, External.X, External.Z, 1);
      ObjectSet.ObjectList[External.Name] = ExternalDef;
    }
    return ObjectSet;
  }
}
