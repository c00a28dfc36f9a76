/*
 * Checks that each band of player levels sets exactly one tier, and that each tier sets one set of
 * nugget stats.
 */
using System.Collections.Generic;
using Xunit;

public class TierTrackingTests
{
	[Fact]
	public void PlayerLevelSetsTheTierAndTheTierSetsTheNuggetStats()
	{
		GameMap map = MapScript.Run(MapScript.ScenarioFile);
		string[] nuggetStats = { "SetNuggetStats(150, 0.18, 0.15)", "SetNuggetStats(180, 0.18, 0.15)", "SetNuggetStats(225, 0.27, 0.27)",
			"SetNuggetStats(450, 0.55, 0.55)", "SetNuggetStats(700, 0.7, 0.7)" };

		for (int tier = 0; tier < 5; tier++)
		{
			// Levels start at 20, with 5 levels a tier. Tier 4 gets no upper bound because 40 + 5
			// passes the maximum level.
			int level = 20 + 5 * tier;
			List<string> levels = new List<string> { "PlayerLevel(1, '>=', " + level + ")" };
			if (tier < 4)
			{
				levels.Add("PlayerLevel(1, '<', " + (level + 5) + ")");
			}
			MapTrigger tracking = MapScript.Trigger(map, "UtilsGT_TRACKING_" + (1001 + tier));
			Assert.Equal(levels, tracking.Conditions);
			Assert.Equal(new[] { "QuestVarSet('GT_PlayerTier', " + tier + ")" }, tracking.Effects);

			// Nugget triggers go on from 1006 because UtilsGT_Init shares the tracking counter and
			// comes after the five tracking triggers.
			MapTrigger nuggets = MapScript.Trigger(map, "UtilsGT_NUGGETS_" + (1006 + tier));
			Assert.Equal(new[] { "QuestVarCheck('GT_PlayerTier', '==', " + tier + ")" }, nuggets.Conditions);
			Assert.Equal(new[] { nuggetStats[tier] }, nuggets.Effects);
		}
	}
}
