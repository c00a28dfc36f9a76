// Plain stand-in for the random-map engine's placement classes, not the engine: they keep what the script gives
// them and place plainly (in an area at its centre, at a location at the metres of its fractions).
using System.Collections.Generic;

public class Class
{
	public string Name;

	public Class(string name)
	{
		Name = name;
	}
}

public class Area
{
	public string Name;
	public float CenterX;
	public float CenterZ;

	public Area(string name, float centerX, float centerZ)
	{
		Name = name;
		CenterX = centerX;
		CenterZ = centerZ;
	}
}

public class Constraint
{
	public string Name;
	public float Distance;

	public Constraint(string name, float distance)
	{
		Name = name;
		Distance = distance;
	}
}

public class EdgeDistanceConstraint : Constraint
{
	public Area Area;

	public EdgeDistanceConstraint(string name, Area area, float distance) : base(name, distance)
	{
		Area = area;
	}
}

public class ClassDistanceConstraint : Constraint
{
	public Class Class;

	public ClassDistanceConstraint(string name, Class constraintClass, float distance) : base(name, distance)
	{
		Class = constraintClass;
	}
}

public class ObjectDef
{
	public int mID;
	public string Name;
	public List<(string Unit, int Count)> Items = new List<(string Unit, int Count)>();
	public List<Class> Classes = new List<Class>();
	public List<Constraint> Constraints = new List<Constraint>();
	public float MinDistance;
	public float MaxDistance;

	public ObjectDef(string name)
	{
		mID = RandomMap.Map.ObjectDefCount++;
		Name = name;
	}

	public void AddItem(string unit, int count, float clusterDistance)
	{
		Items.Add((unit, count));
	}

	public void AddToClass(Class objectClass)
	{
		Classes.Add(objectClass);
	}

	public void AddConstraint(Constraint constraint)
	{
		Constraints.Add(constraint);
	}

	public void SetMinDistance(float distance)
	{
		MinDistance = distance;
	}

	public void SetMaxDistance(float distance)
	{
		MaxDistance = distance;
	}

	public void PlaceInArea(int playerID, Area area, int count)
	{
		Place(playerID, area.CenterX, area.CenterZ, count);
	}

	public void PlaceAtLoc(int playerID, float xFraction, float zFraction, int count)
	{
		Place(playerID, xFraction * RandomMap.Map.SizeX, zFraction * RandomMap.Map.SizeZ, count);
	}

	private void Place(int playerID, float x, float z, int count)
	{
		for (int i = 0; i < count; i++)
		{
			foreach ((string unit, int itemCount) in Items)
			{
				for (int j = 0; j < itemCount; j++)
				{
					RandomMap.Map.AddUnit(unit, Name, playerID, x, z).ObjectDefID = mID;
				}
			}
		}
	}

	// The first unit that this definition placed for the player, or -1.
	public int GetUnitPlacedOfPlayer(int playerID)
	{
		MapUnit placed = RandomMap.Map.Units.Find(unit => unit.ObjectDefID == mID && unit.Player == playerID);
		return placed == null ? -1 : placed.ID;
	}
}

public class TerrainData
{
	public string Name;

	public TerrainData(string name)
	{
		Name = name;
	}
}

public class TerrainPickerRegionType
{
}

public class AnimalCollective
{
}
