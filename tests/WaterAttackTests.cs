/*
 * Follows the transport and patrol trigger chains link by link with MapScript.Fired, checking each
 * trigger's conditions and the point that each move heads for.
 */
using System.Collections.Generic;
using Xunit;

public class WaterAttackTests
{
	[Fact]
	public void FirstTransportLandsWoadRaidersAtQuestAreaAAgainAndAgainAndLeaves()
	{
		GameMap map = MapScript.Run(MapScript.ScenarioFile);
		string questA = MapScript.Loc(map, "Quest_Area_A");

		MapTrigger start = MapScript.Trigger(map, "UtilsWA_TRANSPORT_1001_TRIGGER_START");
		Assert.Equal(new[] { "Timer(180)", "QuestVarCheck('ATTACK_COMPLETE', '==', 0)" }, start.Conditions);
		// The start trigger's last effect fires the looping spawn trigger, whose Timer(58) is the
		// loop interval.
		MapTrigger spawn = MapScript.Fired(map, start);
		Assert.True(spawn.Loop);
		Assert.Equal(new[] { "Timer(58)", "QuestVarCheck('ATTACK_COMPLETE', '==', 0)" }, spawn.Conditions);
		// Army 0 is the transport army and army 1 the cargo army, created in that order by
		// UtilsWA_SpawnTransportLoop.
		Assert.Equal("ArmyDeploy(2, 0, 'Ce_Civ_UtilityBoat', '387,0,201', 1, 'true')", spawn.Effects[0]);
		// The first transport sails at 180 s, not a loop interval later.
		Assert.Equal(spawn.Effects, start.Effects.GetRange(0, spawn.Effects.Count));
		MapTrigger move = MapScript.Fired(map, spawn);
		Assert.Equal(new[] { "ArmyDistanceToPoint(2, 0, '387,0,201', '<', 10)" }, move.Conditions);
		// The only move goes straight to Quest_Area_A, so the route is just the spawn point and
		// that one target point.
		Assert.StartsWith("ArmyMove(2, 0, '" + questA + "', 'true', ", move.Effects[0]);
		MapTrigger land = MapScript.Fired(map, move);
		Assert.Equal(new[] { "ArmyDistanceToPoint(2, 0, '" + questA + "', '<', 10)" }, land.Conditions);
		Assert.Equal("ArmyDeploy(2, 1, 'Ce_Inf_WoadRaider', '" + questA + "', 5, 'true')", land.Effects[0]);
		// The landing fires the leave chain. Its single move, to 371,0,25, fires nothing (-1)
		// because it is the last move of the route.
		MapTrigger leave = MapScript.Fired(map, land);
		Assert.Equal(new[] { "ArmyMove(2, 0, '371,0,25', 'true', -1)" }, leave.Effects);
	}

	[Fact]
	public void TransportThatDoesNotLeaveSailsItsWholeRouteAndStaysAfterTheLanding()
	{
		MapScript.Call("UtilsWA_SpawnTransportLoop", 10f, 2, "Boat", "Raider", 3, new List<string> { "0,0,0", "20,0,20" },
			new List<string> { "50,0,50", "90,0,90" }, 30f, false, new List<string> { "9,0,9" });
		GameMap map = RandomMap.Map;

		MapTrigger move = MapScript.Fired(map, MapScript.Trigger(map, "UtilsWA_TRANSPORT_1001_TRIGGER_SPAWN"));
		// The route 0,0,0, 20,0,20, 50,0,50, 90,0,90 gives three moves, and each fires the next
		// through ArmyMove's last argument.
		foreach (string point in new[] { "20,0,20", "50,0,50", "90,0,90" })
		{
			Assert.StartsWith("ArmyMove(2, 0, '" + point + "'", move.Effects[0]);
			move = MapScript.Fired(map, move);
		}
		Assert.Equal("UtilsWA_TRANSPORT_1001_TRIGGER_LAND", move.Name);
		Assert.Equal(new[] { "ArmyDeploy(2, 1, 'Raider', '90,0,90', 3, 'true')" }, move.Effects);
		// Without bLeave no leave route is built, so the destination point is never used.
		Assert.DoesNotContain(map.Triggers, t => t.Effects.Exists(e => e.Contains("9,0,9")));
	}

	[Fact]
	public void FirstPatrolGoesRoundQuestAreasAToDAndBackToA()
	{
		GameMap map = MapScript.Run(MapScript.ScenarioFile);
		string[] route = { "180,0,383", MapScript.Loc(map, "Quest_Area_A"), MapScript.Loc(map, "Quest_Area_B"),
			MapScript.Loc(map, "Quest_Area_C"), MapScript.Loc(map, "Quest_Area_D"), MapScript.Loc(map, "Quest_Area_A") };

		MapTrigger move = MapScript.Trigger(map, "UtilsWA_PATROL_1007_TRIGGER_SPAWN");
		Assert.Equal(new[] { "Timer(180)" }, move.Conditions);
		// The spawn deploys two warships at the single spawn point and then fires the move to
		// Quest_Area_A.
		Assert.Equal("ArmyDeploy(2, 12, 'Ce_Shp_Warship', '180,0,383', 2, 'true')", move.Effects[0]);
		for (int i = 1; i < route.Length; i++)
		{
			// Step 1 is the one-off move from the spawn to A, and steps 2 to 5 are the patrol
			// round. The last step (D to A) fires nothing, so the loop stops before following it.
			move = MapScript.Fired(map, move);
			Assert.Equal(new[] { "ArmyDistanceToPoint(2, 12, '" + route[i - 1] + "', '<', 10)" }, move.Conditions);
			Assert.StartsWith("ArmyMove(2, 12, '" + route[i] + "'", move.Effects[0]);
			// The patrol's moves stay active once fired, so the round goes on.
			Assert.Equal(i > 1, move.Loop);
		}
	}
}
