/*
 * Calls the camp functions on a freshly loaded script and checks the factory, armies, grouping and
 * trigger chain that they leave in RandomMap.Map, following fired triggers with MapScript.Fired.
 */
using Xunit;

public class CampTests
{
	[Fact]
	public void CampAtLocSpawnsFromItsFactoryAfterItsStartDelay()
	{
		// The result is used as an index into map.Triggers, so the function must return its spawn
		// trigger's ID; the 30f argument shows up as the start Timer and the 20f argument as the
		// spawn Timer.
		int spawnID = (int)MapScript.Call("Core_MakeCampAtLoc", 2, "Ce_Bld_Barracks", "Ce_Inf_Spearman", 30f, 20f, "", false,
			new Class("camps"), 0.5f, 0.25f, "Ce_Camp_Grouping", 5f, 0f, false, "", 0, null, 0f, 0f, 0f, -1);
		GameMap map = RandomMap.Map;

		MapUnit factory = map.Units.Find(u => u.Unit == "Ce_Bld_Barracks");
		Assert.Equal((2, 200f, 100f), (factory.Player, factory.X, factory.Z));
		// Army units are only added by AddUnitsToArmy, which matches ObjectDefID and player, so
		// the factory must have been placed through an object definition; army 0 is the one the
		// spawn deploys into.
		Assert.Equal(new[] { factory.ID }, map.Armies[1].Units);
		MapTrigger spawn = map.Triggers[spawnID];
		Assert.Equal("UtilsCA_CAMPL_1001_TRIGGER_SPAWN", spawn.Name);
		Assert.False(spawn.Active);
		Assert.Equal(new[] { "Timer(20)", "ArmyDistanceToPoint(2, 1, '200,0,100', '<', 10)", "PlayerPopulation(2, '<', 180)",
			"QuestVarCheck('ATTACK_COMPLETE', '==', 0)" }, spawn.Conditions);
		Assert.Equal(new[] { "ArmyDeploy(2, 0, 'Ce_Inf_Spearman', '200,0,100', 1, 'true')" }, spawn.Effects);
		MapTrigger start = MapScript.Trigger(map, "UtilsCA_CAMPL_1001_TRIGGER_START");
		Assert.Equal(new[] { "Timer(30)" }, start.Conditions);
		Assert.Same(spawn, MapScript.Fired(map, start));

		// The label follows UtilsAH_AddGrouping: the trigger name, camp index 1001, then
		// _GROUPING_ and the group counter, also 1001 here.
		MapUnit grouping = map.Units.Find(u => u.Label == "UtilsCA_CAMPL_1001_GROUPING_1001");
		// The point is the factory's (200, 100) moved 5 m along x, and a rotation of 0 is what
		// UtilsAH_AddGrouping gives without bRotate.
		Assert.Equal(("Ce_Camp_Grouping", 2, 205f, 100f, 0f), (grouping.Unit, grouping.Player, grouping.X, grouping.Z, grouping.Rotation));
	}

	[Fact]
	public void CampInAreaWithForcedArmyMovesItToTheTargetAgainAndAgain()
	{
		MapScript.Call("Core_MakeCampInArea", 2, "Ce_Bld_Barracks", "Ce_Inf_Spearman", 0f, 20f, "90,0,90", true,
			new Class("camps"), new Area("camp", 50f, 50f), 0f, 0f, "", 0f, 0f, false, "", 0, -1);
		GameMap map = RandomMap.Map;

		MapTrigger loop = MapScript.Fired(map, MapScript.Trigger(map, "UtilsCA_CAMPA_1001_TRIGGER_MOVE"));
		Assert.Equal(("UtilsCA_CAMPA_1001_TRIGGER_LOOP", true), (loop.Name, loop.Loop));
		Assert.Equal(new[] { "ArmyMove(2, 0, '90,0,90', 'true', -1)" }, loop.Effects);
	}

	[Fact]
	public void CampInAreaWithNoAreaReturnsMinusOneAndMakesNothing()
	{
		object result = MapScript.Call("Core_MakeCampInArea", 2, "Ce_Bld_Barracks", "Ce_Inf_Spearman", 30f, 20f, "", false,
			new Class("camps"), null, 0f, 0f, "", 0f, 0f, false, "", 0, -1);

		// InitializeFromScenario fills only Map.ExternalObjects, so empty Units, Armies and
		// Triggers show that the missing area stopped the camp before it placed or created
		// anything.
		Assert.Equal(-1, result);
		Assert.Empty(RandomMap.Map.Units);
		Assert.Empty(RandomMap.Map.Armies);
		Assert.Empty(RandomMap.Map.Triggers);
	}
}
