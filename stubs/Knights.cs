// Stand-in for the game's map engine, not the game: the records it keeps of what a map script
// asked for, so that a run can be read.
namespace Knights
{
    public class Trigger
    {
        public int ID;
        public string Name;
        public bool Active, RunImmediately, Loop;
        public int Priority;
        public readonly List<string> Conditions = new List<string>();
        public readonly List<string> Effects = new List<string>();
    }

    public class PlacedObject
    {
        public int ID;
        public string Def;
        /// <summary>Null for a bare point: a placement of an object definition that has no item.</summary>
        public string Type;
        public int Player;
        public float X, Z, Facing;
    }

    public class AreaRecord
    {
        public string Name, Parent, Terrain;
        public float X, Z, Radius;
        public bool Built;
        public readonly List<string> TerrainReplacements = new List<string>();
        public readonly List<string> Settings = new List<string>();
    }

    /// <summary>An object of the scenario that the script places itself; X and Z are map fractions.</summary>
    public record ExternalObject(string Name, int Player, string Type, float X, float Z);
}
