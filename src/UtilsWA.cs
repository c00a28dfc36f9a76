using System.Collections.Generic;

/// <summary>
/// Water attack functions of the map script: transports that land troops and warship patrols.
/// </summary>
public partial class RMScript : RandomMap
{
	// ------------------------------------------------------
	//	Move an army along a route of trigger locations. route[0] is where the army stands; the move to each next
	//	point waits until the army is within 10 m of the point before it, and fires the next move. The last move
	//	fires nEndTrigger (-1 for none). Looping moves stay active once fired. Returns the first move's trigger.
	// ------------------------------------------------------
	private int UtilsWA_MoveAlongRoute(int playerID, int armyID, List<string> route, bool bLoop, int nEndTrigger, string strMoveName)
	{
		// Built from the last point backwards so that each move already knows the trigger it
		// fires. For route [A, B, C] the move to C, which fires nEndTrigger, is made first; the
		// move to B, which fires it, is made next.
		int nNextTrigger = nEndTrigger;
		// route[0] is only the starting point, so n points give n - 1 moves. The trigger for point
		// i is named strMoveName + i.
		for (int i = route.Count - 1; i > 0; i--)
		{
			// Created inactive, so the move runs only when fired.
			int nMoveTrigger = CreateTrigger(strMoveName + i, false, false, bLoop);
			// The condition and effect go to the trigger created last, so they must follow its
			// CreateTrigger.
			TriggerCondition_ArmyDistanceToPoint(playerID, armyID, route[i - 1], "<", 10f);
			TriggerEffect_ArmyMove(playerID, armyID, route[i], "true", nNextTrigger);
			nNextTrigger = nMoveTrigger;
		}
		// With fewer than two points no move is made, and nEndTrigger itself comes back.
		return nNextTrigger;
	}

	// ------------------------------------------------------
	//	From startTime, and then every loopInterval seconds until the attack is complete, a transport sails from the
	//	first spawn connector through the rest and the target connectors, lands its cargo at the last target point
	//	and, when bLeave, sails on through the destination connectors.
	// ------------------------------------------------------
	private void UtilsWA_SpawnTransportLoop(float startTime, int playerID, string strTransportUnit, string strCargoUnit, int cargoCount,
		List<string> spawnConnectors, List<string> targetConnectors, float loopInterval, bool bLeave, List<string> destinationConnectors)
	{
		string strTriggerName = "UtilsWA_TRANSPORT_";
		// The landing point is the last target connector, so targetConnectors must not be empty.
		// spawnConnectors must not be empty either.
		string strLandingLoc = targetConnectors[targetConnectors.Count - 1];

		// One transport army and one cargo army serve every transport of this call, and each spawn
		// deploys into them again.
		int transportArmy = CreateArmy(playerID, strTriggerName + m_CurrentCampIndex + "_ARMY_TRANSPORT");
		int cargoArmy = CreateArmy(playerID, strTriggerName + m_CurrentCampIndex + "_ARMY_CARGO");

		// --- Leaving after the landing.
		int nLeaveTrigger = -1;
		// The triggers are built leave, land, move, spawn, start, so that each one exists before
		// the trigger that fires it.
		if (bLeave)
		{
			List<string> leaveRoute = new List<string>();
			// The leave route starts at the landing point because route[0] is where the army
			// already stands.
			leaveRoute.Add(strLandingLoc);
			leaveRoute.AddRange(destinationConnectors);
			nLeaveTrigger = UtilsWA_MoveAlongRoute(playerID, transportArmy, leaveRoute, false, -1,
				strTriggerName + m_CurrentCampIndex + "_TRIGGER_LEAVE_");
		}

		// --- Landing the cargo at the last target point.
		int nLandTrigger = CreateTrigger(strTriggerName + m_CurrentCampIndex + "_TRIGGER_LAND", false, false);
		TriggerCondition_ArmyDistanceToPoint(playerID, transportArmy, strLandingLoc, "<", 10f);
		TriggerEffect_ArmyDeploy(playerID, cargoArmy, strCargoUnit, strLandingLoc, cargoCount, "true");
		// With bLeave false the id is -1 and nothing is fired, so the transport stays at the
		// landing point.
		if (nLeaveTrigger > -1)
		{
			TriggerEffect_FireEvent(nLeaveTrigger);
		}

		// --- Sailing from the spawn through the target connectors.
		List<string> route = new List<string>(spawnConnectors);
		// The route ends at the landing point, so its last move fires the landing.
		route.AddRange(targetConnectors);
		int nMoveTrigger = UtilsWA_MoveAlongRoute(playerID, transportArmy, route, false, nLandTrigger,
			strTriggerName + m_CurrentCampIndex + "_TRIGGER_MOVE_");

		// --- Spawning again and again until the attack is complete.
		int nMainTrigger = CreateTrigger(strTriggerName + m_CurrentCampIndex + "_TRIGGER_SPAWN", false, false, true);
		// This trigger is inactive until the start trigger fires it. From then on it repeats every
		// loopInterval seconds while ATTACK_COMPLETE is 0.
		TriggerCondition_Timer(loopInterval);
		TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
		TriggerEffect_ArmyDeploy(playerID, transportArmy, strTransportUnit, spawnConnectors[0], 1, "true");
		TriggerEffect_FireEvent(nMoveTrigger);

		// --- The first transport at startTime; the loop sends the next ones.
		CreateTrigger(strTriggerName + m_CurrentCampIndex + "_TRIGGER_START", true, false);
		TriggerCondition_Timer(startTime);
		TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
		TriggerEffect_ArmyDeploy(playerID, transportArmy, strTransportUnit, spawnConnectors[0], 1, "true");
		TriggerEffect_FireEvent(nMoveTrigger);
		// The first transport sails at startTime, and the loop sends the next one a loopInterval
		// later.
		TriggerEffect_FireEvent(nMainTrigger);

		// The counter keeps trigger and army names distinct between calls. The patrol shares it.
		m_CurrentCampIndex++;
	}

	// ------------------------------------------------------
	//	At startTime, count units come at the first spawn connector, sail through the rest and then patrol: to each
	//	patrol point in turn, and after the last from the first again, for as long as the map runs.
	// ------------------------------------------------------
	private void UtilsWA_SpawnPatrol(float startTime, int playerID, string strUnit, int count, List<string> spawnConnectors,
		List<string> patrolConnectors)
	{
		string strTriggerName = "UtilsWA_PATROL_";
		int patrolArmy = CreateArmy(playerID, strTriggerName + m_CurrentCampIndex + "_ARMY");

		// --- The patrol round, back to its first point.
		List<string> patrolRoute = new List<string>(patrolConnectors);
		// Closing the round on the first point lets the looping moves go round again.
		patrolRoute.Add(patrolConnectors[0]);
		int nPatrolTrigger = UtilsWA_MoveAlongRoute(playerID, patrolArmy, patrolRoute, true, -1,
			strTriggerName + m_CurrentCampIndex + "_TRIGGER_PATROL_");

		// --- From the spawn to the first patrol point.
		List<string> route = new List<string>(spawnConnectors);
		// This route ends where the patrol round begins, so its last move fires the round's first
		// move.
		route.Add(patrolConnectors[0]);
		int nMoveTrigger = UtilsWA_MoveAlongRoute(playerID, patrolArmy, route, false, nPatrolTrigger,
			strTriggerName + m_CurrentCampIndex + "_TRIGGER_MOVE_");

		// The patrol has no ATTACK_COMPLETE check, so completing the attack does not stop it.
		CreateTrigger(strTriggerName + m_CurrentCampIndex + "_TRIGGER_SPAWN", true, false);
		TriggerCondition_Timer(startTime);
		TriggerEffect_ArmyDeploy(playerID, patrolArmy, strUnit, spawnConnectors[0], count, "true");
		TriggerEffect_FireEvent(nMoveTrigger);

		m_CurrentCampIndex++;
	}
}
