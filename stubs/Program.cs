// Host part of the engine stand-in, not the game: runs the map script on the scenario file named by the first
// argument (the map variable scenarioFile) and prints the map that it made.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		RMScript script = new RMScript();
		if (args.Length > 0)
		{
			RandomMap.Map.Variables["scenarioFile"] = args[0];
		}
		script.Main();

		GameMap map = RandomMap.Map;
		foreach (string text in map.StatusTexts)
		{
			Console.WriteLine("Status: " + text);
		}
		foreach (MapUnit unit in map.Units)
		{
			Console.WriteLine("Unit " + unit.ID + " " + unit.Unit + " (" + unit.Label + ") player " + unit.Player + " at " + unit.X + "," + unit.Z + " rotation " + unit.Rotation);
		}
		foreach (MapArmy army in map.Armies)
		{
			Console.WriteLine("Army " + army.ID + " " + army.Name + " player " + army.Player + " units [" + String.Join(", ", army.Units) + "]");
		}
		foreach (MapTrigger trigger in map.Triggers)
		{
			Console.WriteLine("Trigger " + trigger.ID + " " + trigger.Name + (trigger.Active ? " active" : " inactive") + (trigger.RunImmediately ? " immediate" : "") + (trigger.Loop ? " loop" : "") + " priority " + trigger.Priority);
			trigger.Conditions.ForEach(condition => Console.WriteLine("  if " + condition));
			trigger.Effects.ForEach(effect => Console.WriteLine("  do " + effect));
		}
	}
}
