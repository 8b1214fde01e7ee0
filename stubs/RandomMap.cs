// Stand-in for the game's map engine, not the game. It holds the members that the map script
// calls, keeps the map being built as its own state (areas, placed objects, triggers) so that a
// run can be read, and plays nothing: a trigger is its name, flags and recorded lines.
using System.Globalization;
using Knights;

public abstract class RandomMap
{
    // Set by the host before Main: its variables and each player's civ as its unit prefix.
    public static readonly Dictionary<string, string> Variables = new Dictionary<string, string>();
    public static readonly Dictionary<int, string> PlayerCivs = new Dictionary<int, string>();

    // The record, read by the host after Main.
    public static readonly List<AreaRecord> Areas = new List<AreaRecord>();
    public static readonly List<PlacedObject> Objects = new List<PlacedObject>();
    public static readonly List<Trigger> Triggers = new List<Trigger>();
    public static readonly List<string> Armies = new List<string>();
    public static readonly List<ExternalObject> ExternalObjects = new List<ExternalObject>();
    public static string Status = "";
    public static bool SkipBeautify;
    public static float MapSize;

    static readonly Dictionary<string, Area> s_ScenarioAreas = new Dictionary<string, Area>();
    static readonly List<(int Player, Func<string, string> Replace)> s_UnitReplacements = new List<(int, Func<string, string>)>();
    static Random s_Random = new Random(1);
    static Trigger s_CurrentTrigger;
    static int s_ObjectDefCount;

    /// <summary>Each new map starts empty, with the same random sequence.</summary>
    protected RandomMap()
    {
        Variables.Clear();
        PlayerCivs.Clear();
        Areas.Clear();
        Objects.Clear();
        Triggers.Clear();
        Armies.Clear();
        ExternalObjects.Clear();
        s_ScenarioAreas.Clear();
        s_UnitReplacements.Clear();
        Status = "";
        SkipBeautify = false;
        MapSize = 0f;
        s_Random = new Random(1);
        s_CurrentTrigger = null;
        s_ObjectDefCount = 0;
    }

    public abstract void Main();

    // === Host side ===

    public static string VariableGet(string name, string defaultValue) => Variables.TryGetValue(name, out string value) ? value : defaultValue;

    public static int VariableGet(string name, int defaultValue) => Variables.TryGetValue(name, out string value) && int.TryParse(value, out int number) ? number : defaultValue;

    /// <summary>A player the host gave no civ plays the Greek one.</summary>
    public static string GetPlayerCiv(int player) => PlayerCivs.TryGetValue(player, out string civ) ? civ : "Gr";

    public static void SetStatusText(string text, float progress)
    {
        Status = text;
        Console.WriteLine("STATUS [" + progress.ToString(CultureInfo.InvariantCulture) + "]: " + text);
    }

    public static void Info(string text) => Console.WriteLine(text);

    public static void SetSkipBeautify(bool skip) => SkipBeautify = skip;

    /// <summary>
    /// Reads a plain text scenario, one entry a line: "size METRES", "area NAME X Z RADIUS",
    /// "unit PLAYER TYPE X Z" and "external NAME PLAYER TYPE X Z", spots as map fractions and '#'
    /// starting a comment. The scenario's units pass through the replacements registered before.
    /// </summary>
    public static void InitializeFromScenario(string path)
    {
        foreach (string line in File.ReadAllLines(path))
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith('#'))
                continue;
            switch (words[0])
            {
                case "size":
                    MapSize = Number(words[1]);
                    break;
                case "area":
                    Area area = new Area(words[1]);
                    area.Record.X = XFractionToMeters(Number(words[2]));
                    area.Record.Z = ZFractionToMeters(Number(words[3]));
                    area.Record.Radius = Number(words[4]);
                    area.Record.Built = true;
                    s_ScenarioAreas[words[1]] = area;
                    break;
                case "unit":
                    int player = int.Parse(words[1]);
                    string type = words[2];
                    foreach (var rule in s_UnitReplacements.Where(r => r.Player == player))
                        type = rule.Replace(type);
                    PlaceObject("scenario", type, player, XFractionToMeters(Number(words[3])), ZFractionToMeters(Number(words[4])));
                    break;
                case "external":
                    ExternalObjects.Add(new ExternalObject(words[1], int.Parse(words[2]), words[3], Number(words[4]), Number(words[5])));
                    break;
            }
        }
    }

    /// <summary>Registers, before the scenario loads, a rule that turns a player's scenario unit type into another.</summary>
    public static void AddScenarioUnitReplacement(int player, Func<string, string> replace) => s_UnitReplacements.Add((player, replace));

    public static Area FindArea(string name) => s_ScenarioAreas.TryGetValue(name, out Area area) ? area : null;

    // === Triggers ===

    public static int CreateTrigger(string name, bool active = true, bool runImmediately = false, bool loop = false)
    {
        s_CurrentTrigger = new Trigger { ID = Triggers.Count, Name = name, Active = active, RunImmediately = runImmediately, Loop = loop };
        Triggers.Add(s_CurrentTrigger);
        return s_CurrentTrigger.ID;
    }

    public static void SwitchToTrigger(int id) => s_CurrentTrigger = Triggers[id];
    public static void SetTriggerActive(bool active) => s_CurrentTrigger.Active = active;
    public static void SetTriggerPriority(int priority) => s_CurrentTrigger.Priority = priority;
    public static void AddTriggerEffect(string name) => s_CurrentTrigger.Effects.Add(name);

    public static void TriggerCondition_Timer(float seconds) => Condition("Timer", seconds);
    public static void TriggerCondition_QuestVarCheck(string questVar, string op, int value) => Condition("QuestVarCheck", questVar, op, value);
    public static void TriggerCondition_PlayerPopulation(int player, string op, int count) => Condition("PlayerPopulation", player, op, count);
    public static void TriggerCondition_PlayerUnitCount(int player, string unitType, string op, int count) => Condition("PlayerUnitCount", player, unitType, op, count);
    public static void TriggerCondition_ArmyDistanceToPoint(int player, int army, string location, string op, float distance) => Condition("ArmyDistanceToPoint", player, army, location, op, distance);

    public static void TriggerEffect_QuestVarSet(string questVar, int value) => Effect("QuestVarSet", questVar, value);
    public static void TriggerEffect_FireEvent(int triggerID) => Effect("FireEvent", triggerID);
    public static void TriggerEffect_FlareMinimap(int player, int seconds, string location, string visible) => Effect("FlareMinimap", player, seconds, location, visible);
    public static void TriggerEffect_UnitCreate(int player, string unitType, string location) => Effect("UnitCreate", player, unitType, location);
    public static void TriggerEffect_PopupText(string textType, string textKey, float x, float y) => Effect("PopupText", textType, textKey, x, y);
    public static void TriggerEffect_PlaySoundSet(string soundSet) => Effect("PlaySoundSet", soundSet);
    public static void TriggerEffect_CounterAddTimer(string name, int seconds, int stopAt, string text, int eventID) => Effect("CounterAddTimer", name, seconds, stopAt, text, eventID);
    public static void TriggerEffect_InvasionSetWaveNumber(int wave) => Effect("InvasionSetWaveNumber", wave);
    public static void TriggerEffect_InvasionSetPointsPerKill(int points) => Effect("InvasionSetPointsPerKill", points);
    public static void TriggerEffect_InvasionAwardPoints(int points) => Effect("InvasionAwardPoints", points);
    public static void TriggerEffect_InvasionCalculateXpTimeBonus(string counterName, int points, int multiplier) => Effect("InvasionCalculateXpTimeBonus", counterName, points, multiplier);
    public static void TriggerEffect_ArmyDeploy(int player, int army, string unitType, string location, int count, string facing) => Effect("ArmyDeploy", player, army, unitType, location, count, facing);
    public static void TriggerEffect_ArmyMove(int player, int army, string location, string run, int eventID = -1) => Effect("ArmyMove", player, army, location, run, eventID);
    public static void TriggerEffect_TechSetStatus(int player, string tech, int status) => Effect("TechSetStatus", player, tech, status);
    public static void TriggerEffect_ModifyProtoUnit(int player, string unitType, Enum field, float value, bool relative) => Effect("ModifyProtoUnit", player, unitType, field, value, relative);
    public static void TriggerEffect_ResourceAdd(int player, string resource, float amount) => Effect("ResourceAdd", player, resource, amount);
    public static void TriggerEffect_SetAge(int player, int age) => Effect("SetAge", player, age);
    public static void TriggerEffect_SetTechLevel(int player, Enum track, int level) => Effect("SetTechLevel", player, track, level);
    public static void TriggerEffect_ForbidUnit(int player, string unitType) => Effect("ForbidUnit", player, unitType);

    static void Condition(string name, params object[] args) => s_CurrentTrigger.Conditions.Add(Line(name, args));
    static void Effect(string name, params object[] args) => s_CurrentTrigger.Effects.Add(Line(name, args));

    /// <summary>A recorded line: the name and its arguments, strings quoted, numbers in the invariant culture.</summary>
    internal static string Line(string name, params object[] args) =>
        name + "(" + string.Join(", ", args.Select(a => a is string text ? "\"" + text + "\"" : string.Format(CultureInfo.InvariantCulture, "{0}", a))) + ")";

    // === Armies and units ===

    public static int CreateArmy(int player, string name)
    {
        Armies.Add(name + " (player " + player + ")");
        return Armies.Count - 1;
    }

    public static void AddUnitsToArmy(int player, int army, int objectDefID) => Armies[army] += " + def " + objectDefID + " of player " + player;

    public static void GetUnitPosition(int unitID, out float x, out float z)
    {
        x = unitID < 0 ? 0f : Objects[unitID].X;
        z = unitID < 0 ? 0f : Objects[unitID].Z;
    }

    public static string GetTriggerLocationString(float x, float z) => string.Format(CultureInfo.InvariantCulture, "{0:0.##},{1:0.##}", x, z);

    internal static PlacedObject PlaceObject(string def, string type, int player, float x, float z, float facing = 0f)
    {
        PlacedObject placed = new PlacedObject { ID = Objects.Count, Def = def, Type = type, Player = player, X = x, Z = z, Facing = facing };
        Objects.Add(placed);
        return placed;
    }

    internal static int NextObjectDefID() => s_ObjectDefCount++;

    // === Numbers ===

    /// <summary>Both ends included.</summary>
    public static int RandInt(int min, int max) => s_Random.Next(min, max + 1);

    internal static float RandFloat(float min, float max) => min + (float)s_Random.NextDouble() * (max - min);

    /// <summary>A random point of the ring between rMin and rMax around (x, z), spread evenly over its surface.</summary>
    internal static void PointInRing(float x, float z, float rMin, float rMax, out float pointX, out float pointZ)
    {
        double r = Math.Sqrt(RandFloat(rMin * rMin, rMax * rMax));
        double angle = RandFloat(0f, 2f * MathF.PI);
        pointX = x + (float)(r * Math.Cos(angle));
        pointZ = z + (float)(r * Math.Sin(angle));
    }

    public static bool NoCaseCompare(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

    public static float XFractionToMeters(float fraction) => fraction * MapSize;
    public static float ZFractionToMeters(float fraction) => fraction * MapSize;

    /// <summary>A tile is a square metre of the square map.</summary>
    public static float AreaTilesToFraction(int tiles) => tiles / (MapSize * MapSize);

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);
}
