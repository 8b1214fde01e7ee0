/*
 * Holds the data shapes that the RMScript random map code passes around, plus one family of
 * placement helpers. Most types are plain structs and enums for terrain, animals, tech levels,
 * units and attack waves, and their constructors only copy arguments or pick a value by tier.
 * HuntingArea does the most work: its constructor builds an Area, an animal ObjectDef and two
 * constraints tied to that area. Its Add methods queue decoration ObjectDefs that use those
 * constraints, and Place builds the area and then places everything into it. DeerHuntingArea and
 * GenericHuntingArea add a floor texture and decorations chosen by region name on top of that
 * base.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap {
    /// <summary>
    /// Pairs a string-keyed lookup of object definitions with a string-keyed lookup of groupings.
    /// The constructor keeps the dictionary references it receives, so changes made through the
    /// caller's references show up here as well.
    /// </summary>
    struct ExternalObjectSet  {
        public Dictionary<String, ObjectDef> ObjectList;
        public Dictionary<String, Grouping> GroupingList;

        public ExternalObjectSet(Dictionary<string, ObjectDef> ObjectDefIDList, Dictionary<string, Grouping> GroupingIDList) {
            ObjectList = ObjectDefIDList;
            GroupingList = GroupingIDList;
        }
    }

    /// <summary>
    /// Sorts animal options into four category lists. GetRandomAnimalData works only on the list
    /// passed to it and never reads these fields itself, so callers choose which category to draw
    /// from.
    /// </summary>
    public struct AnimalCollective
    {
        public List<AnimalData> Predators;
        public List<AnimalData> Dangerous;
        public List<AnimalData> Herdables;
        public List<AnimalData> Huntables;



        /// <summary>
        /// Draws random entries from dataList until one is allowed in regionName. An entry
        /// qualifies when its ExcludeList is null or does not contain the region. The list must be
        /// non-empty and hold at least one entry usable for the region, because the loop stops only
        /// on a match. For example, with entry A excluding "Celtic Alps" and entry B having no
        /// list, a request for "Celtic Alps" keeps drawing until B comes up.
        /// </summary>
        public AnimalData GetRandomAnimalData(List<AnimalData> dataList, String regionName)
        {
            bool bValidGroup = false;
            // This is only an initial value. The loop body runs at least once and overwrites it
            // before the method returns.
            AnimalData nResultData = new AnimalData();

            while (!bValidGroup)
            {
                // Grabs a random type from the specific animal category we gave it

                int nRandomNum = RandInt(0, dataList.Count - 1);
                // The indexer returns a copy of the struct, but the copy's ExcludeList still
                // points at the same list object as the stored entry.
                nResultData = dataList[nRandomNum];

                // Continues to look up a type until we find one that isn't in the exclude list
                if (nResultData.ExcludeList == null || nResultData.ExcludeList.Contains(regionName) == false) 
                    bValidGroup = true;
            }
            // Returns the first qualifying entry drawn, not a preferred or weighted one.
            return nResultData;
        }
        
        /// <summary>
        /// Describes one animal option: a proto unit name, a suggested count, and the region names
        /// in which it must not be picked.
        /// </summary>
        public struct AnimalData
        {
            public String Protounit;
            public int SuggestedNumber;
            /// <summary>
            /// The method above checks this list with List.Contains, which uses default string
            /// equality and is case-sensitive. A region name spelled with different casing is
            /// therefore not excluded.
            /// </summary>
            public List<String> ExcludeList;
        }
    }

    public class HuntingArea {
        /// <summary>
        /// Everything is placed into this area. The subclasses call SetTerrainType on it again
        /// after the base constructor has run.
        /// </summary>
        public Area MainArea;

        public ObjectDef Animals;
        /// <summary>
        /// Starts at 0 and is the count Place passes for the animals, so it must be set before
        /// Place. Both subclasses set it in their constructors.
        /// </summary>
        public int NumAnimals;

        /// <summary>
        /// Holds one queued decoration: its definition and how many copies to place.
        /// </summary>
        private class ObjectInfo {
            public ObjectDef Def;
            public int Count;
        }

        /// <summary>
        /// Filled by the two Add methods and read by Place in insertion order.
        /// </summary>
        private List<ObjectInfo> Decorations = new List<ObjectInfo>();

        /// <summary>
        /// Shared by the animals and the inside decorations. It is built from MainArea with a
        /// distance of 2.0.
        /// </summary>
        private Constraint AreaEdgeConstraint;
        /// <summary>
        /// Given only to edge decorations. It is the max-distance constraint type, built with the
        /// same 2.0 distance.
        /// </summary>
        private Constraint AreaNearEdgeConstraint;

        /// <summary>
        /// Shared by every HuntingArea instance and appended to object names so that each area's
        /// Area, constraints and animal definition get distinct names.
        /// </summary>
        private static int Counter;

        /// <summary>
        /// Configures MainArea, creates both constraints from it, and creates the animal definition
        /// that uses the inside constraint. Decorations and NumAnimals are left to the caller or
        /// subclass.
        /// </summary>
        public HuntingArea(string terrainTexture, string animalType) {
            MainArea = new Area("hunting area" + Counter);
            // Both sizes are given in tiles (60 and 80) and converted to map fractions by
            // AreaTilesToFraction.
            MainArea.SetSize(AreaTilesToFraction(60), AreaTilesToFraction(80));
            MainArea.SetTerrainType(terrainTexture);
            MainArea.SetCoherence(0.6f);
            MainArea.SetSmoothDistance(3);
            MainArea.SetConstraintBufferParameters(3.0f, 0.3f, 0.7f);
            MainArea.SetWarnFailure(false);
            AreaEdgeConstraint = new EdgeDistanceConstraint("deer edge" + Counter, MainArea, 2.0f);
            AreaNearEdgeConstraint = new EdgeMaxDistanceConstraint("deer near edge" + Counter, MainArea, 2.0f);

            Animals = new ObjectDef("hunting animal" + Counter);
            // The definition holds one animal type with weight 1.0, is created as a herd, and has
            // both its minimum and maximum distance set to 0.0.
            Animals.AddItem(animalType, 1, 1.0f);
            Animals.SetMinDistance(0.0f); Animals.SetMaxDistance(0.0f);
            Animals.SetCreateHerd(true);
            Animals.AddConstraint(AreaEdgeConstraint);

            // Incremented last, so every name built in this constructor uses the same number. Add
            // calls made afterwards see the new value.
            Counter++;
        }

        /// <summary>
        /// Queues a decoration that uses AreaEdgeConstraint, the same constraint as the animals.
        /// The name joins the current Counter with the decoration's index in the list. For example,
        /// the first decoration added while Counter is 3 gets "hunting area inside def 3-0".
        /// </summary>
        public void AddInsideDecoration(string decorationType, int count) {
            ObjectInfo info = new ObjectInfo();
            info.Def = new ObjectDef("hunting area inside def " + Counter + "-" + Decorations.Count);
            info.Count = count;
            info.Def.AddItem(decorationType, 1, 1.0f);
            info.Def.SetMinDistance(0.0f); info.Def.SetMaxDistance(0.0f);
            info.Def.AddConstraint(AreaEdgeConstraint);

            Decorations.Add(info);
        }

        /// <summary>
        /// Works like AddInsideDecoration, but uses AreaNearEdgeConstraint and names its
        /// definitions "hunting area edge def".
        /// </summary>
        public void AddEdgeDecoration(string decorationType, int count) {
            ObjectInfo info = new ObjectInfo();
            info.Def = new ObjectDef("hunting area edge def " + Counter + "-" + Decorations.Count);
            info.Count = count;
            info.Def.AddItem(decorationType, 1, 1.0f);
            info.Def.SetMinDistance(0.0f); info.Def.SetMaxDistance(0.0f);
            info.Def.AddConstraint(AreaNearEdgeConstraint);

            Decorations.Add(info);
        }

        /// <summary>
        /// Builds MainArea, then places NumAnimals animals, then places each queued decoration with
        /// its own count. Only the Build result is returned. Placement still runs when Build
        /// returns false, and nothing from PlaceInArea is checked.
        /// </summary>
        public bool Place() {
            // Build runs before any placement call so that the objects are placed into an area
            // that has already been built.
            bool result = MainArea.Build();
            Animals.PlaceInArea(0, MainArea, NumAnimals);
            foreach(ObjectInfo di in Decorations) {
                di.Def.PlaceInArea(0, MainArea, di.Count);
            }

            return result;
        }
    }

    /// <summary>
    /// The base constructor supplies a Greek forest floor and the "deer" type; the region name then
    /// picks a texture and decorations. Every branch adds one edge decoration with a RandInt(1, 2)
    /// count. Only "Greek Inland" and the fallback also add one inside decoration: bush or rocks,
    /// chosen by RandInt(0, 1), with a RandInt(1, 3) count.
    /// </summary>
    public class DeerHuntingArea : HuntingArea {
        public DeerHuntingArea(string regionName, int count) : base("Greek\\forestfloor11_df", "deer") {
            // Must be set here because the base constructor leaves NumAnimals at 0.
            NumAnimals = count;
            // Branches are tested in order with NoCaseCompare, and the first match wins. Several
            // regions share textures or trees, for example the three Egyptian floors.
            if (NoCaseCompare(regionName, "Greek Inland")) {
                MainArea.SetTerrainType("Greek\\forestfloor21_df");
                AddEdgeDecoration("TreeGreekOak", RandInt(1, 2));    
                if (RandInt(0, 1) == 0) {
                    AddInsideDecoration("Env_GreekBush", RandInt(1, 3));
                } else {
                    AddInsideDecoration("Env_GreekRocks", RandInt(1, 3));
                }
            } else if (NoCaseCompare(regionName, "Celtic Alps")) {
                MainArea.SetTerrainType("Celt\\forestfloor41_df");
                AddEdgeDecoration("TreeCeltAlpPine", RandInt(1, 2));    
            } else if (NoCaseCompare(regionName, "Celtic Valley")) {
                MainArea.SetTerrainType("Celt\\forestfloor44_df");
                AddEdgeDecoration("TreeCeltMaple", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Celtic Shore")) {
                MainArea.SetTerrainType("Celt\\forestfloor47_df");
                AddEdgeDecoration("TreeCeltBeech", RandInt(1, 2));    
            } else if (NoCaseCompare(regionName, "Egyptian Sand")) {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianPalm", RandInt(1, 2));    
            } else if (NoCaseCompare(regionName, "Egyptian Marsh")) {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianPalm", RandInt(1, 2));    
            } else if (NoCaseCompare(regionName, "Egyptian Rock")) {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianSycamore", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Persian Rock")) {
                MainArea.SetTerrainType("Persian\\PersianRock_ForestFloor_df");
                AddEdgeDecoration("TreeEgyptianSycamore", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Minoan Crete")) {
                MainArea.SetTerrainType("Minoan\\forestfloor51_df");
                AddEdgeDecoration("TreeMinoanOlive", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Persian Valley")) { 
                MainArea.SetTerrainType("Persian\\PersianValley_ForestFloor_df");
                AddEdgeDecoration("TreePersianSycamore", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Celtic Autumn")) {
                MainArea.SetTerrainType("Celeste\\AutumnForestFloor44_df");
                AddEdgeDecoration("TreeAutumnMaple", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Northern Tundra")) {
                MainArea.SetTerrainType("Celt\\TundraForestFloor51_df");
                AddEdgeDecoration("TreeTundraWillow", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Roman Inland")) {
                MainArea.SetTerrainType("Roman\\RomanForestFloor21_df");
                AddEdgeDecoration("TreeRomanPine", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Roman Country")) {
                MainArea.SetTerrainType("Roman\\RomanCountryForestFloor01_df");
                AddEdgeDecoration("TreeRomanSycamore", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Indian Marsh")) {
                MainArea.SetTerrainType("Indian\\ForestFloor01_df");
                AddEdgeDecoration("TreeIndianPalm", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Indian Rocky")) {
                MainArea.SetTerrainType("Indian\\ForestFloor02_df");
                AddEdgeDecoration("TreeIndianTeak", RandInt(1, 2));
            } else {
                MainArea.SetTerrainType("Greek\\forestfloor11_df");
                AddEdgeDecoration("TreeGreekPine", RandInt(1, 2));    
                if (RandInt(0, 1) == 0) {
                    AddInsideDecoration("Env_GreekBush", RandInt(1, 3));
                } else {
                    AddInsideDecoration("Env_GreekRocks", RandInt(1, 3));
                }
             }
        }
    }

    /// <summary>
    /// Uses the same region table as DeerHuntingArea, but the animal type comes from huntableName.
    /// It has no "Indian Marsh" or "Indian Rocky" branches, so those regions get the fallback Greek
    /// floor and decorations.
    /// </summary>
    public class GenericHuntingArea : HuntingArea {
        public GenericHuntingArea(string regionName, string huntableName, int count) : base("Greek\\forestfloor11_df", huntableName) {
            NumAnimals = count;
            if (NoCaseCompare(regionName, "Greek Inland")) {
                MainArea.SetTerrainType("Greek\\forestfloor21_df");
                AddEdgeDecoration("TreeGreekOak", RandInt(1, 2));    
                if (RandInt(0, 1) == 0) {
                    AddInsideDecoration("Env_GreekBush", RandInt(1, 3));
                } else {
                    AddInsideDecoration("Env_GreekRocks", RandInt(1, 3));
                }
            } else if (NoCaseCompare(regionName, "Celtic Alps")) {
                MainArea.SetTerrainType("Celt\\forestfloor41_df");
                AddEdgeDecoration("TreeCeltAlpPine", RandInt(1, 2));    
            } else if (NoCaseCompare(regionName, "Celtic Valley")) {
                MainArea.SetTerrainType("Celt\\forestfloor44_df");
                AddEdgeDecoration("TreeCeltMaple", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Celtic Shore")) {
                MainArea.SetTerrainType("Celt\\forestfloor47_df");
                AddEdgeDecoration("TreeCeltBeech", RandInt(1, 2));    
            } else if (NoCaseCompare(regionName, "Egyptian Sand")) {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianPalm", RandInt(1, 2));    
            } else if (NoCaseCompare(regionName, "Egyptian Marsh")) {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianPalm", RandInt(1, 2));    
            } else if (NoCaseCompare(regionName, "Egyptian Rock")) {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianSycamore", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Persian Rock")) {
                MainArea.SetTerrainType("Persian\\PersianRock_ForestFloor_df");
                AddEdgeDecoration("TreeEgyptianSycamore", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Minoan Crete")) {
                MainArea.SetTerrainType("Minoan\\forestfloor51_df");
                AddEdgeDecoration("TreeMinoanOlive", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Persian Valley")) { 
                MainArea.SetTerrainType("Persian\\PersianValley_ForestFloor_df");
                AddEdgeDecoration("TreePersianSycamore", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Celtic Autumn")) {
                MainArea.SetTerrainType("Celeste\\AutumnForestFloor44_df");
                AddEdgeDecoration("TreeAutumnMaple", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Northern Tundra")) {
                MainArea.SetTerrainType("Celt\\TundraForestFloor51_df");
                AddEdgeDecoration("TreeTundraWillow", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Roman Inland")) {
                MainArea.SetTerrainType("Roman\\RomanForestFloor21_df");
                AddEdgeDecoration("TreeRomanPine", RandInt(1, 2));
            } else if (NoCaseCompare(regionName, "Roman Country")) {
                MainArea.SetTerrainType("Roman\\RomanCountryForestFloor01_df");
                AddEdgeDecoration("TreeRomanSycamore", RandInt(1, 2));
            } else {
                MainArea.SetTerrainType("Greek\\forestfloor11_df");
                AddEdgeDecoration("TreeGreekPine", RandInt(1, 2));    
                if (RandInt(0, 1) == 0) {
                    AddInsideDecoration("Env_GreekBush", RandInt(1, 3));
                } else {
                    AddInsideDecoration("Env_GreekRocks", RandInt(1, 3));
                }
             }
        }
    }
    
    /// <summary>
    /// Holds a player age and eleven per-category tech levels. The category prefixes match the
    /// eleven MiscTechType values.
    /// </summary>
    public struct TechLevelSet
    {
        public int PlayerAge;
        public int TOW_TechLevel;
        public int WAL_TechLevel;
        public int ECO_TechLevel;
        public int ARM_TechLevel;
        public int HAL_TechLevel;
        public int INF_TechLevel;
        public int ARC_TechLevel;
        public int CAV_TechLevel;
        public int NAV_TechLevel;
        public int SIE_TechLevel;
        public int SPC_TechLevel;
        /// <summary>
        /// Sets all twelve fields to one value. For example, new TechLevelSet(2) gives an age of 2
        /// and every tech level 2.
        /// </summary>
        public TechLevelSet(int defaultLevel)
        {
            PlayerAge = defaultLevel;
            TOW_TechLevel = defaultLevel;
            WAL_TechLevel = defaultLevel;
            ECO_TechLevel = defaultLevel;
            ARM_TechLevel = defaultLevel;
            HAL_TechLevel = defaultLevel;
            INF_TechLevel = defaultLevel;
            ARC_TechLevel = defaultLevel;
            CAV_TechLevel = defaultLevel;
            NAV_TechLevel = defaultLevel;
            SIE_TechLevel = defaultLevel;
            SPC_TechLevel = defaultLevel;
        }
    }

    /// <summary>
    /// Describes one unit: type name, champion tech number, minimum age, FactorySubType, advisor
    /// flag, class, role and attack kind. The constructor copies the arguments in that order.
    /// </summary>
    public struct UnitTechInfo
    {
        public string UnitType;
        public int ChampionTech;
        public int MinAge;
        public FactorySubType SubType;
        public bool IsAdvisor;
        public UnitClassType UnitClass;
        public UnitRoleType UnitRole;
        public UnitAttackInfo Attack;

        public UnitTechInfo(string strUnitType, int nChampionTech, int nMinAge, FactorySubType nSubType, bool bIsAdvisor, UnitClassType nClass, UnitRoleType nRole, UnitAttackInfo nUnitAttackInfo)
        {
            UnitType = strUnitType;
            ChampionTech = nChampionTech;
            MinAge = nMinAge;
            SubType = nSubType;
            IsAdvisor = bIsAdvisor;
            UnitClass = nClass;
            UnitRole = nRole;
            Attack = nUnitAttackInfo;
        }
    }

    /// <summary>
    /// Describes a building with a minimum age. Both its own SubType and its UnitProductionType use
    /// the FactorySubType enum.
    /// </summary>
    public struct FactoryTechInfo
    {
        public string FactoryType;
        public int MinAge;
        public FactorySubType SubType;
        public FactorySubType UnitProductionType;

        public FactoryTechInfo(string strFactoryType, int nMinAge, FactorySubType nSubType, FactorySubType nUnitProductionType)
        {
            FactoryType = strFactoryType;
            MinAge = nMinAge;
            SubType = nSubType;
            UnitProductionType = nUnitProductionType;
        }
    }

    /// <summary>
    /// Links a building type to a tech ID, minimum age, tech category and auto-granted flag. The
    /// constructor copies these as given.
    /// </summary>
    public struct MiscTechInfo
    {
        public string BuildingType;
        public int TechID;
        public int MinAge;
        public MiscTechType TechType;
        public bool IsAutoGranted;

        public MiscTechInfo(string strBuildingType, int nTechID, int nMinAge, MiscTechType nTechType, bool bIsAutoGranted)
        {
            BuildingType = strBuildingType;
            TechID = nTechID;
            MinAge = nMinAge;
            TechType = nTechType;
            IsAutoGranted = bIsAutoGranted;
        }
    }

    /// <summary>
    /// Pairs a milestone tech name with its numeric tech ID.
    /// </summary>
    public struct MilestoneTechInfo
    {
        public string MilestoneTech;
        public int TechID;

        public MilestoneTechInfo(string strMilestoneTech, int nTechID)
        {
            MilestoneTech = strMilestoneTech;
            TechID = nTechID;
        }
    }


    /// <summary>
    /// Two-component holder whose components are named X and Z. It has no Y component.
    /// </summary>
    public class Vector<T>
    {
        public T X { get; set; }
        public T Z { get; set; }

        /// <summary>
        /// Leaves X and Z at default(T), for example 0 for int or null for a reference type.
        /// </summary>
        public Vector() { }
        public Vector(T newX, T newZ)
        {
            X = newX;
            Z = newZ;
        }
    }

    /// <summary>
    /// One unit entry: a type, a count, and MaintainCount. The constructors that take no maintain
    /// argument store -1 there.
    /// </summary>
    public struct UnitDataSet
    {
        public String UnitType;
        public int UnitCount;
        public int MaintainCount;
        public UnitDataSet(String strUnitType, int nUnitCount)
        {
            UnitType = strUnitType;
            UnitCount = nUnitCount;
            MaintainCount = -1;
        }
        public UnitDataSet(String strUnitType, int nUnitCount, int nMaintainCount)
        {
            UnitType = strUnitType;
            UnitCount = nUnitCount;
            MaintainCount = nMaintainCount;
        }

        /// <summary>
        /// Picks UnitCount from five per-tier counts using nTier. With counts 2, 4, 6, 8 and 10,
        /// tier 3 gives 6. A tier outside 1 to 5 keeps the starting count of 1. MaintainCount is
        /// always -1 for this constructor.
        /// </summary>
        public UnitDataSet(string strUnitType, int nUnitCountT1, int nUnitCountT2, int nUnitCountT3, int nUnitCountT4, int nUnitCountT5, int nTier)
        {
            UnitType = strUnitType;
            UnitCount = 1;
            MaintainCount = -1;
            switch (nTier)
            {
                case 1:
                    UnitCount = nUnitCountT1;
                    break;
                case 2:
                    UnitCount = nUnitCountT2;
                    break;
                case 3:
                    UnitCount = nUnitCountT3;
                    break;
                case 4:
                    UnitCount = nUnitCountT4;
                    break;
                case 5:
                    UnitCount = nUnitCountT5;
                    break;
                default:
                    break;
            }

        }

    }

    /// <summary>
    /// Pairs a float interval with a group count.
    /// </summary>
    public struct GroupingDataSet
    {
        public float GroupInterval;
        public int GroupCount;
        public GroupingDataSet(float nGroupInterval, int nGroupCount)
        {
            GroupInterval = nGroupInterval;
            GroupCount = nGroupCount;
        }
        /// <summary>
        /// Chooses GroupCount by tier the same way UnitDataSet does: a tier outside 1 to 5 leaves
        /// it at 1. GroupInterval is copied whatever the tier.
        /// </summary>
        public GroupingDataSet(float nGroupInterval, int nGroupCountT1, int nGroupCountT2, int nGroupCountT3, int nGroupCountT4, int nGroupCountT5, int nTier)
        {
            GroupInterval = nGroupInterval;
            GroupCount = 1;
            switch (nTier)
            {
                case 1:
                    GroupCount = nGroupCountT1;
                    break;
                case 2:
                    GroupCount = nGroupCountT2;
                    break;
                case 3:
                    GroupCount = nGroupCountT3;
                    break;
                case 4:
                    GroupCount = nGroupCountT4;
                    break;
                case 5:
                    GroupCount = nGroupCountT5;
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Stores a tech string together with the tier and cycle values it is tagged with as
    /// prerequisites.
    /// </summary>
    public struct WaveTechSet
    {
        public int TierPreReq;
        public int CyclePreReq;
        public string TechString;

        public WaveTechSet(int nTierPreReq, int nCyclePreReq, string nTechString)
        {
            TierPreReq = nTierPreReq;
            CyclePreReq = nCyclePreReq;
            TechString = nTechString;
        }
    }

    /// <summary>
    /// Used as the SubType of both UnitTechInfo and FactoryTechInfo, and as FactoryTechInfo's
    /// UnitProductionType.
    /// </summary>
    public enum FactorySubType
    {
        INF01,
        INF02,
        ARC01,
        ARC02,
        CAV01,
        CAV02,
        NAV01,
        SIE01,
        SPC01,
        SPC02,
        SPC03,
        OFC01,
        FORT,
        PALI
    };

    /// <summary>
    /// Has one value for each per-category level field in TechLevelSet, in the same order.
    /// </summary>
    public enum MiscTechType
    {
        TechTOW,
        TechWAL,
        TechECO,
        TechARM,
        TechHAL,
        TechINF,
        TechARC,
        TechCAV,
        TechNAV,
        TechSIE,
        TechSPC
    }

    /// <summary>
    /// No values are set explicitly, so each member's underlying int follows its position from 0.
    /// Inserting or reordering members changes every later value.
    /// </summary>
    public enum ModifyProtoUnitFields
    {
        Hitpoints,
        Speed,
        LOS,
        TrainPoints,
        BuildPoints,
        MaxContained,
        PopulationCount,
        PopCapAddition,
        Lifespan,
        RechargeTime,
        BuildLimit,
        Range,
        MinimumRange,
        HealingRate,
        HealingRange,
        CostGold,
        CostWood,
        CostFood,
        CostStone,
        CostHomeCityResources,
        CostXP,
        CostShips,
        CarryCapacityGold,
        CarryCapacityWood,
        CarryCapacityFood,
        CarryCapacityStone,
        CarryCapacityHomeCityResources,
        CarryCapacityXP,
        CarryCapacityShips,
        ArmorHack,
        ArmorPierce,
        ArmorCrush,
        HandAttackHack,
        HandAttackPierce,
        HandAttackCrush,
        RangedAttackHack,
        RangedAttackPierce,
        RangedAttackCrush,
        HandBonusVsHero,
        HandBonusVsAbstractCavalry,
        HandBonusVsAbstractInfantry,
        HandBonusVsAbstractArcher,
        HandBonusVsAbstractSiege,
        HandBonusVsTower,
        HandBonusVsShip,
        HandBonusVsBuilding,
        HandBonusVsAbstractVillager,
        HandBonusVsHuntable,
        RangedBonusVsHero,
        RangedBonusVsAbstractCavalry,
        RangedBonusVsAbstractInfantry,
        RangedBonusVsAbstractArcher,
        RangedBonusVsAbstractSiege,
        RangedBonusVsTower,
        RangedBonusVsShip,
        RangedBonusVsBuilding,
        RangedBonusVsAbstractVillager,
        RangedBonusVsHuntable,
        HitPercent,
        HitPercentDamageMultiplier,
        HitPercentType,
        BuildingWorkRate,
        ResearchPoints,
        BuildBounty,
        PopulationCapBonus,
        PopulationCapExtra,
        RevealLOS,
        WorkRateSpecific,
        XPRate
        
    }

    /// <summary>
    /// Per-terrain settings. Each Suggested count sits beside the animal type string of the same
    /// category. In a default instance LightingSets is null and the booleans are false.
    /// </summary>
    public struct TerrainData
    {
        public String BaseMix;
        public String ForestMix;
        public String ForestType;
        public String WaterType;
        public String CliffType;
        public String Standard01TreeType;
        public String Standard02TreeType;
        public String Standard2x2TreeType;
        public String Alt2x2TreeType;
        public String StragglerTreeType;
        public String GrassBladesType;
        public String ForestTerrainTexture;
        public String FishType;
        public String PredatorType;
        public String DangerousType;
        public String HerdableType;
        public String HuntableType;
        public int SuggestedPredatorNum;
        public int SuggestedDangerousNum;
        public int SuggestedHerdableNum;
        public int SuggestedHuntableNum;
        public string BirdType;
        public List<string> LightingSets;
        public bool AllowedInPvP;
        public TerrainPickerRegionType RegionType;
        public bool PlaceHerdablesInSkirmish;
    }

    public enum TerrainPickerRegionType
    {
        /// <summary>
        /// Greek, Minoan, Roman
        /// </summary>
        Greek,
        /// <summary>
        /// Egypt, Persian, Indian,
        /// </summary>
        Egypt,
        /// <summary>
        /// Pretty Much European
        /// </summary>
        Celt
    }

    /// <summary>
    /// Kinds of attack a unit has, stored in UnitTechInfo.Attack.
    /// </summary>
    public enum UnitAttackInfo
    {
        None,
        Melee,
        Ranged,
        Both
    }

    public enum UnitClassType
    {
        Infantry,
        Archery,
        Cavalry,
        Siege,
        Priest,
        Ship
    }

    public enum UnitRoleType
    {
        Basic,
        AntiInfantry,
        AntiArchery,
        AntiCavalry,
        Ranged,
        Heavy,
        Ram,
        RangedSiege,
        Trebuchet,
        HealOnly,
        Unique,
        Convert,
        AntiShip,
        AdvisorUnit,
        Any
    }

    /// <summary>
    /// Values are fixed explicitly from 0 to 4. eNumTimesOfDay is 5, which is the number of members
    /// before it, counting Random.
    /// </summary>
    public enum timeOfDay
    {
        eTimeOfDayMorning = 0,
        eTimeOfDayNoon = 1,
        eTimeOfDayAfternoon = 2,
        eTimeOfDayEvening = 3,
        eTimeOfDayRandom = 4,
        eNumTimesOfDay = 5,
    };

    /// <summary>
    /// One attack wave: spawn and target location names, grouping settings, and four unit lists,
    /// one per cycle. GroupingData is held by value; the lists are references and are null in a
    /// default instance.
    /// </summary>
    public struct WaveDataSet
    {
        public List<String> SpawnLocList;
        public List<String> TargetLocList;
        public GroupingDataSet GroupingData;
        public List<UnitDataSet> Cycle01_UnitData;
        public List<UnitDataSet> Cycle02_UnitData;
        public List<UnitDataSet> Cycle03_UnitData;
        public List<UnitDataSet> Cycle04_UnitData;

    }
}
