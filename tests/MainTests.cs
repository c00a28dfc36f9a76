/*
 * Runs the whole script with the scenario file and without one, and checks the last status text
 * and what gets set up.
 */
using Xunit;

public class MainTests
{
	[Fact]
	public void WithScenarioPlacesItsObjectsEndsOnDoneAndCompletesTheAttackAt880()
	{
		GameMap map = MapScript.Run(MapScript.ScenarioFile);

		Assert.Equal("Done.", map.StatusTexts[map.StatusTexts.Count - 1]);
		Assert.Contains(map.Units, u => u.Unit == "Eg_Bld_TownCenter" && u.Player == 3 && u.X == 240 && u.Z == 160);
		// Setting ATTACK_COMPLETE to 1 at 880 s ends the transport loops, whose start and spawn
		// triggers require it to be 0.
		MapTrigger complete = MapScript.Trigger(map, "zz_UtilsWA_ATTACK_COMPLETE_1");
		Assert.Equal(new[] { "Timer(880)" }, complete.Conditions);
		Assert.Equal(new[] { "QuestVarSet('ATTACK_COMPLETE', 1)" }, complete.Effects);
	}

	[Fact]
	public void WithoutScenarioFileFailsAndSetsNothingUp()
	{
		GameMap map = MapScript.Run(null);

		Assert.Equal("Failed to load. Invalid scenarioFile.", map.StatusTexts[map.StatusTexts.Count - 1]);
		Assert.Empty(map.Units);
		Assert.DoesNotContain(map.Triggers, t => t.Name.StartsWith("zz_UtilsWA_") || t.Name.StartsWith("UtilsWA_TRANSPORT_"));
	}
}
