// Stand-in for the game's map engine, not the game: areas, object definitions, classes,
// constraints and groupings as the map script uses them. Areas are discs and objects points; only
// the edge constraints are solved, the rest are recorded.
using Knights;

public class Area
{
    public readonly AreaRecord Record;
    readonly Area m_Parent;
    float m_MinSize, m_MaxSize;

    /// <summary>A top-level area: its size is a share of the map's surface.</summary>
    public Area(string name) : this(name, null) { }

    Area(string name, Area parent)
    {
        m_Parent = parent;
        Record = new AreaRecord { Name = name, Parent = parent?.Record.Name };
        RandomMap.Areas.Add(Record);
    }

    /// <summary>A child area: its size is a share of its parent's surface.</summary>
    public Area CreateChildArea(string name) => new Area(name, this);

    public void SetSize(float minShare, float maxShare)
    {
        m_MinSize = minShare;
        m_MaxSize = maxShare;
    }

    /// <summary>Puts the area at a random spot wholly inside its parent, or inside the map.</summary>
    public bool Build()
    {
        float share = RandomMap.RandFloat(m_MinSize, m_MaxSize);
        if (m_Parent == null)
        {
            float size = RandomMap.MapSize;
            Record.Radius = MathF.Sqrt(share * size * size / MathF.PI);
            float margin = Math.Min(Record.Radius, size / 2f);
            Record.X = RandomMap.RandFloat(margin, size - margin);
            Record.Z = RandomMap.RandFloat(margin, size - margin);
        }
        else
        {
            AreaRecord parent = m_Parent.Record;
            Record.Radius = parent.Radius * MathF.Sqrt(share);
            RandomMap.PointInRing(parent.X, parent.Z, 0f, parent.Radius - Record.Radius, out Record.X, out Record.Z);
        }
        Record.Built = true;
        return true;
    }

    public void SetTerrainType(string terrain) => Record.Terrain = terrain;
    public void AddTerrainReplacement(string terrain, string replacement) => Record.TerrainReplacements.Add(terrain + " -> " + replacement);
    public void SetCoherence(float coherence) => Record.Settings.Add(RandomMap.Line("Coherence", coherence));
    public void SetSmoothDistance(int distance) => Record.Settings.Add(RandomMap.Line("SmoothDistance", distance));
    public void SetConstraintBufferParameters(float buffer, float minShare, float maxShare) => Record.Settings.Add(RandomMap.Line("ConstraintBuffer", buffer, minShare, maxShare));
    public void SetWarnFailure(bool warn) => Record.Settings.Add(RandomMap.Line("WarnFailure", warn));
}

public class Class
{
    public readonly string Name;
    public Class(string name) => Name = name;
}

public class Constraint
{
    public readonly string Name;
    public Constraint(string name) => Name = name;
}

/// <summary>Keeps a placed object at least Distance inside the area's edge.</summary>
public class EdgeDistanceConstraint : Constraint
{
    public readonly Area Area;
    public readonly float Distance;
    public EdgeDistanceConstraint(string name, Area area, float distance) : base(name) { Area = area; Distance = distance; }
}

/// <summary>Keeps a placed object within Distance of the area's edge.</summary>
public class EdgeMaxDistanceConstraint : Constraint
{
    public readonly Area Area;
    public readonly float Distance;
    public EdgeMaxDistanceConstraint(string name, Area area, float distance) : base(name) { Area = area; Distance = distance; }
}

public class ClassDistanceConstraint : Constraint
{
    public readonly Class Class;
    public readonly float Distance;
    public ClassDistanceConstraint(string name, Class cClass, float distance) : base(name) { Class = cClass; Distance = distance; }
}

public class ObjectDef
{
    public readonly int mID = RandomMap.NextObjectDefID();
    public readonly string Name;
    public readonly List<Class> Classes = new List<Class>();
    public readonly List<Constraint> Constraints = new List<Constraint>();
    public bool CreateHerd;
    readonly List<(string Type, int Count)> m_Items = new List<(string, int)>();
    readonly List<PlacedObject> m_Placed = new List<PlacedObject>();
    float m_MinDistance, m_MaxDistance;

    public ObjectDef(string name) => Name = name;

    public void AddItem(string type, int count, float clusterDistance) => m_Items.Add((type, count));
    public void AddToClass(Class cClass) => Classes.Add(cClass);
    public void AddConstraint(Constraint constraint) => Constraints.Add(constraint);
    public void SetMinDistance(float distance) => m_MinDistance = distance;
    public void SetMaxDistance(float distance) => m_MaxDistance = distance;
    public void SetCreateHerd(bool herd) => CreateHerd = herd;

    /// <summary>Puts n units at random points of the area, within the edge constraints' bands.</summary>
    public void PlaceInArea(int player, Area area, int n)
    {
        AreaRecord record = area.Record;
        float rMin = 0f;
        float rMax = record.Radius;
        foreach (Constraint constraint in Constraints)
        {
            if (constraint is EdgeDistanceConstraint inside)
                rMax = Math.Min(rMax, record.Radius - inside.Distance);
            else if (constraint is EdgeMaxDistanceConstraint nearEdge)
                rMin = Math.Max(rMin, record.Radius - nearEdge.Distance);
        }
        rMax = Math.Max(rMax, 0f);
        rMin = Math.Min(rMin, rMax);
        for (int i = 0; i < n; i++)
        {
            RandomMap.PointInRing(record.X, record.Z, rMin, rMax, out float x, out float z);
            Place(player, x, z);
        }
    }

    /// <summary>Puts n units between the min and max distance of a spot given as map fractions.</summary>
    public void PlaceAtLoc(int player, float xFraction, float zFraction, int n)
    {
        for (int i = 0; i < n; i++)
        {
            RandomMap.PointInRing(RandomMap.XFractionToMeters(xFraction), RandomMap.ZFractionToMeters(zFraction), m_MinDistance, m_MaxDistance, out float x, out float z);
            Place(player, x, z);
        }
    }

    /// <summary>The first unit placed for the player, or -1.</summary>
    public int GetUnitPlacedOfPlayer(int player) => m_Placed.Find(placed => placed.Player == player)?.ID ?? -1;

    /// <summary>Each item's units stand at the point; a definition with no item leaves a bare point.</summary>
    void Place(int player, float x, float z)
    {
        if (m_Items.Count == 0)
            m_Placed.Add(RandomMap.PlaceObject(Name, null, player, x, z));
        foreach (var item in m_Items)
            for (int i = 0; i < item.Count; i++)
                m_Placed.Add(RandomMap.PlaceObject(Name, item.Type, player, x, z));
    }
}

public class Grouping
{
    readonly string m_Name, m_Type;

    public Grouping(string name, string groupingType)
    {
        m_Name = name;
        m_Type = groupingType;
    }

    /// <summary>Puts the grouping for the player at a spot in metres, turned by facing degrees.</summary>
    public void PlaceAt(int player, float x, float z, float facing) => RandomMap.PlaceObject(m_Name, m_Type, player, x, z, facing);
}
