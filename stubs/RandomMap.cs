// Plain stand-in for the game's random-map engine, not the engine: it keeps the map that a script makes
// (status texts, terrain, placed units, armies, and triggers with their conditions and effects as text)
// so that the script can run and its map be read. Nothing here plays the triggers out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

public class MapUnit
{
	public int ID;
	public string Unit;
	public string Label;
	public int Player;
	public float X;
	public float Z;
	public float Rotation;
	public int ObjectDefID = -1;
}

public class MapArmy
{
	public int ID;
	public int Player;
	public string Name;
	public List<int> Units = new List<int>();
}

public class MapTrigger
{
	public int ID;
	public string Name;
	public bool Active;
	public bool RunImmediately;
	public bool Loop;
	public int Priority;
	public List<string> Conditions = new List<string>();
	public List<string> Effects = new List<string>();
}

public class GameMap
{
	public Dictionary<string, string> Variables = new Dictionary<string, string>();
	public List<string> StatusTexts = new List<string>();
	public string Terrain;
	public bool SkipBeautify;
	public float SizeX;
	public float SizeZ;
	public Dictionary<int, string> Civs = new Dictionary<int, string>();
	public Dictionary<string, Area> Areas = new Dictionary<string, Area>();
	public List<MapUnit> ExternalObjects = new List<MapUnit>();
	public List<MapUnit> Units = new List<MapUnit>();
	public List<MapArmy> Armies = new List<MapArmy>();
	public List<MapTrigger> Triggers = new List<MapTrigger>();
	public int ObjectDefCount;

	public MapUnit AddUnit(string unit, string label, int player, float x, float z)
	{
		MapUnit placed = new MapUnit { ID = Units.Count, Unit = unit, Label = label, Player = player, X = x, Z = z };
		Units.Add(placed);
		return placed;
	}
}

public abstract class RandomMap
{
	// The map of the script being run: a new script object starts a new map.
	public static GameMap Map = new GameMap();

	protected RandomMap()
	{
		Map = new GameMap();
	}

	public abstract void Main();

	private static MapTrigger CurrentTrigger
	{
		get { return Map.Triggers[Map.Triggers.Count - 1]; }
	}

	private static string Line(string name, params object[] args)
	{
		return name + "(" + String.Join(", ", Array.ConvertAll(args,
			arg => arg is string ? "'" + arg + "'" : Convert.ToString(arg, CultureInfo.InvariantCulture))) + ")";
	}

	private static float Number(string text)
	{
		return Single.Parse(text, CultureInfo.InvariantCulture);
	}

	public static void SetStatusText(string text, float progress)
	{
		Map.StatusTexts.Add(text);
	}

	public string VariableGet(string name, string defaultValue)
	{
		string value;
		return Map.Variables.TryGetValue(name, out value) ? value : defaultValue;
	}

	public TerrainData GetTerrain(string name)
	{
		Map.Terrain = name;
		return new TerrainData(name);
	}

	// The scenario is plain text, a line each: "size X Z", "player ID Civ", "area Name X Z", "object Unit Player X Z"
	// (metres); blank lines and lines starting with # are passed over.
	public void InitializeFromScenario(string fileName)
	{
		foreach (string text in File.ReadAllLines(fileName))
		{
			string[] words = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#"))
			{
				continue;
			}
			switch (words[0])
			{
				case "size":
					Map.SizeX = Number(words[1]);
					Map.SizeZ = Number(words[2]);
					break;
				case "player":
					Map.Civs[Int32.Parse(words[1])] = words[2];
					break;
				case "area":
					Map.Areas[words[1]] = new Area(words[1], Number(words[2]), Number(words[3]));
					break;
				case "object":
					Map.ExternalObjects.Add(new MapUnit { Unit = words[1], Label = "external", Player = Int32.Parse(words[2]),
						X = Number(words[3]), Z = Number(words[4]) });
					break;
			}
		}
	}

	public void SetSkipBeautify(bool skip)
	{
		Map.SkipBeautify = skip;
	}

	public void PlaceExternalObjects(Class objectClass, int flags)
	{
		foreach (MapUnit external in Map.ExternalObjects)
		{
			Map.AddUnit(external.Unit, external.Label, external.Player, external.X, external.Z);
		}
	}

	public Area GetAreaByName(string name)
	{
		Area area;
		return Map.Areas.TryGetValue(name, out area) ? area : null;
	}

	public void PlaceGrouping(int playerID, string grouping, float x, float z, string name, float rotation)
	{
		Map.AddUnit(grouping, name, playerID, x, z).Rotation = rotation;
	}

	public string GetPlayerCiv(int playerID)
	{
		string civ;
		return Map.Civs.TryGetValue(playerID, out civ) ? civ : "";
	}

	public float XFractionToMeters(float fraction)
	{
		return fraction * Map.SizeX;
	}

	public float ZFractionToMeters(float fraction)
	{
		return fraction * Map.SizeZ;
	}

	public string GetTriggerLocationString(float x, float z)
	{
		return Convert.ToString(x, CultureInfo.InvariantCulture) + ",0," + Convert.ToString(z, CultureInfo.InvariantCulture);
	}

	public void GetUnitPosition(int unitID, out float x, out float z)
	{
		x = Map.Units[unitID].X;
		z = Map.Units[unitID].Z;
	}

	// --- Armies
	public int CreateArmy(int playerID, string name)
	{
		Map.Armies.Add(new MapArmy { ID = Map.Armies.Count, Player = playerID, Name = name });
		return Map.Armies.Count - 1;
	}

	public void AddUnitsToArmy(int playerID, int armyID, int objectDefID)
	{
		foreach (MapUnit placed in Map.Units)
		{
			if (placed.ObjectDefID == objectDefID && placed.Player == playerID)
			{
				Map.Armies[armyID].Units.Add(placed.ID);
			}
		}
	}

	// --- Triggers: conditions and effects go to the trigger created last.
	public static int CreateTrigger(string name, bool active = true, bool runImmediately = false, bool loop = false)
	{
		Map.Triggers.Add(new MapTrigger { ID = Map.Triggers.Count, Name = name, Active = active, RunImmediately = runImmediately,
			Loop = loop });
		return Map.Triggers.Count - 1;
	}

	public void SetTriggerActive(bool active)
	{
		CurrentTrigger.Active = active;
	}

	public void SetTriggerPriority(int priority)
	{
		CurrentTrigger.Priority = priority;
	}

	public void TriggerCondition_Timer(float seconds)
	{
		CurrentTrigger.Conditions.Add(Line("Timer", seconds));
	}

	public void TriggerCondition_ArmyDistanceToPoint(int playerID, int armyID, string location, string op, float distance)
	{
		CurrentTrigger.Conditions.Add(Line("ArmyDistanceToPoint", playerID, armyID, location, op, distance));
	}

	public void TriggerCondition_PlayerUnitCount(int playerID, string unit, string op, int count)
	{
		CurrentTrigger.Conditions.Add(Line("PlayerUnitCount", playerID, unit, op, count));
	}

	public void TriggerCondition_QuestVarCheck(string name, string op, int value)
	{
		CurrentTrigger.Conditions.Add(Line("QuestVarCheck", name, op, value));
	}

	public void TriggerCondition_PlayerPopulation(int playerID, string op, int population)
	{
		CurrentTrigger.Conditions.Add(Line("PlayerPopulation", playerID, op, population));
	}

	public void TriggerCondition_PlayerLevel(int playerID, string op, int level)
	{
		CurrentTrigger.Conditions.Add(Line("PlayerLevel", playerID, op, level));
	}

	// fireTrigger: the trigger fired on arrival (-1 for none).
	public void TriggerEffect_ArmyMove(int playerID, int armyID, string location, string run, int fireTrigger = -1)
	{
		CurrentTrigger.Effects.Add(Line("ArmyMove", playerID, armyID, location, run, fireTrigger));
	}

	public void TriggerEffect_ArmyDeploy(int playerID, int armyID, string unit, string location, int count, string active)
	{
		CurrentTrigger.Effects.Add(Line("ArmyDeploy", playerID, armyID, unit, location, count, active));
	}

	public void TriggerEffect_FireEvent(int triggerID)
	{
		CurrentTrigger.Effects.Add(Line("FireEvent", triggerID));
	}

	public void TriggerEffect_QuestVarSet(string name, int value)
	{
		CurrentTrigger.Effects.Add(Line("QuestVarSet", name, value));
	}

	public void TriggerEffect_SetTechStatus(int playerID, int techID, int status)
	{
		CurrentTrigger.Effects.Add(Line("SetTechStatus", playerID, techID, status));
	}

	public void TriggerEffect_SetNuggetStats(float hp, float meleeDps, float rangedDps)
	{
		CurrentTrigger.Effects.Add(Line("SetNuggetStats", hp, meleeDps, rangedDps));
	}
}
