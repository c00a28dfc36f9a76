using System;
using System.IO;
using System.Reflection;
using Xunit;

// The stand-in's map is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the map script as the host part does, and reads the map that it made.
public static class MapScript
{
	/// <summary>
	/// The scenario must be copied to the output folder under src.
	/// </summary>
	public static readonly string ScenarioFile = Path.Combine(AppContext.BaseDirectory, "src", "C03_R2M65_DuckHunt.scn");

	public static GameMap Run(string scenarioFile)
	{
		// A new script replaces the static map, so each run starts empty.
		RMScript script = new RMScript();
		if (scenarioFile != null)
		{
			// null leaves the variable unset, so the script gets its default value.
			RandomMap.Map.Variables["scenarioFile"] = scenarioFile;
		}
		script.Main();
		return RandomMap.Map;
	}

	// Calls one of the script's own functions on a script whose scenario is loaded.
	public static object Call(string name, params object[] args)
	{
		RMScript script = new RMScript();
		script.InitializeFromScenario(ScenarioFile);
		// Only private instance methods are searched. An unknown name makes GetMethod return null,
		// and Invoke then fails.
		return typeof(RMScript).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, args);
	}

	public static MapTrigger Trigger(GameMap map, string name)
	{
		MapTrigger trigger = map.Triggers.Find(t => t.Name == name);
		Assert.NotNull(trigger);
		return trigger;
	}

	// The trigger that the last effect fires: FireEvent's argument, or ArmyMove's last.
	public static MapTrigger Fired(GameMap map, MapTrigger trigger)
	{
		string effect = trigger.Effects[trigger.Effects.Count - 1];
		// The text after the last '(' or space, less ')', is taken. "FireEvent(7)" gives 7, and
		// "ArmyMove(2, 0, 'x', 'true', 5)" gives 5.
		return map.Triggers[Int32.Parse(effect.Substring(effect.LastIndexOfAny(new[] { '(', ' ' }) + 1).TrimEnd(')'))];
	}

	public static string Loc(GameMap map, string areaName)
	{
		return map.Areas[areaName].CenterX + ",0," + map.Areas[areaName].CenterZ;
	}
}
