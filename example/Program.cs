// The host's part: loads RMScript, hands it its variables (name=value; civN=Gr is player N's
// civ), calls Main and prints what the map engine stand-in recorded.
using System.Globalization;
using Knights;

// Creates the script before reading the arguments, because the RandomMap constructor clears the
// shared variables, civs and records. The arguments then fill those shared dictionaries, Main runs
// the script, and the host prints each recorded area, placed object and trigger.
RMScript script = new RMScript();
foreach (string arg in args)
{
    // Splits at the first '=' only, so a value may itself contain '='.
    string[] pair = arg.Split('=', 2);
    // For example, civ3=Eg makes Eg player 3's civ. Any other name becomes a variable, empty when
    // no '=' was given. That includes a name like civic, whose rest is not a number.
    if (pair[0].StartsWith("civ") && int.TryParse(pair[0].Substring(3), out int player))
        RandomMap.PlayerCivs[player] = pair[1];
    else
        RandomMap.Variables[pair[0]] = pair.Length > 1 ? pair[1] : "";
}
script.Main();

// Makes the {X:0.#} numbers below print with '.' as the decimal point, whatever the machine's
// culture.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
foreach (AreaRecord area in RandomMap.Areas)
    Console.WriteLine($"AREA {area.Name} parent={area.Parent} at ({area.X:0.#}, {area.Z:0.#}) r={area.Radius:0.#} built={area.Built} terrain={area.Terrain} {string.Join(" ", area.Settings)} {string.Join(", ", area.TerrainReplacements)}");
foreach (PlacedObject placed in RandomMap.Objects)
    Console.WriteLine($"OBJECT {placed.ID} {placed.Type ?? "(point)"} of player {placed.Player} as {placed.Def} at ({placed.X:0.#}, {placed.Z:0.#}) facing {placed.Facing}");
foreach (Trigger trigger in RandomMap.Triggers)
{
    Console.WriteLine($"TRIGGER {trigger.ID} {trigger.Name} active={trigger.Active} runImmediately={trigger.RunImmediately} loop={trigger.Loop} priority={trigger.Priority}");
    trigger.Conditions.ForEach(condition => Console.WriteLine("  IF " + condition));
    trigger.Effects.ForEach(effect => Console.WriteLine("  DO " + effect));
}
