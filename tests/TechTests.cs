/*
 * Checks the tech triggers made for the human and coop players by matching their effects against
 * expected SetTechStatus strings, in order.
 */
using System.IO;
using System.Linq;
using Xunit;

public class TechTests
{
	private static string[] TechStatus(int playerID, int status, params int[] techs)
	{
		return techs.Select(tech => "SetTechStatus(" + playerID + ", " + tech + ", " + status + ")").ToArray();
	}

	[Fact]
	public void HumanAdvancesToAgeTwoAndCoopPlayerGetsItsTechsUnlocked()
	{
		GameMap map = MapScript.Run(MapScript.ScenarioFile);

		MapTrigger upgrade = MapScript.Trigger(map, "UtilsCH_UPGRADE_1001");
		Assert.Equal(new[] { "Timer(0)" }, upgrade.Conditions);
		// These are the eight building lines' Age II techs at status 2. The dummies 442 and 1484
		// sit right after 110 and 1483, because UtilsCH_UpgradeTech adds a line's dummy next to
		// its age tech.
		Assert.Equal(TechStatus(1, 2, 0, 110, 442, 773, 830, 1917, 1483, 1484, 1573, 2365), upgrade.Effects);
		// Start techs come first, then the eight lines for Age II, III and IV at status 1, with no
		// dummies.
		Assert.Equal(TechStatus(3, 1, 74, 113, 780, 833, 1916, 1420, 1576, 2364,
			0, 110, 773, 830, 1917, 1483, 1573, 2365,
			1, 111, 774, 831, 1918, 1418, 1574, 2366,
			2, 112, 775, 832, 1919, 1419, 1575, 2367), MapScript.Trigger(map, "UtilsCH_UNLOCK_1002").Effects);
	}

	[Fact]
	public void GreekCoopPlayerGetsNoUnlock()
	{
		string scenario = Path.GetTempFileName();
		File.WriteAllText(scenario, File.ReadAllText(MapScript.ScenarioFile).Replace("player 3 Egyptian", "player 3 greek"));

		GameMap map = MapScript.Run(scenario);
		File.Delete(scenario);

		Assert.Equal("Done.", map.StatusTexts[map.StatusTexts.Count - 1]);
		Assert.DoesNotContain(map.Triggers, t => t.Name.StartsWith("UtilsCH_UNLOCK_"));
	}

	[Fact]
	public void UnlockOfChampionTechsWithDummies()
	{
		MapScript.Call("UtilsCH_BulkTechUnlock", 3, 5f, 3, 3, false, true, true);

		MapTrigger unlock = MapScript.Trigger(RandomMap.Map, "UtilsCH_UNLOCK_1001");
		Assert.Equal(new[] { "Timer(5)" }, unlock.Conditions);
		// Champion Age III techs still take their dummies from m_TechData_DummyAge, so 443 follows
		// 111, the only line with an Age III dummy.
		Assert.Equal(TechStatus(3, 1, 1498, 111, 443, 1499, 1500, 1992, 1501, 1646, 2467), unlock.Effects);
	}
}
