/*
 * Builds a scenario-based map: Main loads the scenario named by the scenarioFile variable, places
 * its objects, runs the GT setup helpers and then PostInitSetup, which advances ages, unlocks
 * co-op techs, and schedules enemy transport loops and warship patrols. Core_MakeCampInArea and
 * Core_MakeCampAtLoc each place a factory object, build a repeating spawn trigger that deploys
 * units into an army, and optionally add move, loop and delayed-start triggers. Both camp helpers
 * share m_CurrentCampIndex, which makes every trigger and army name unique and advances once per
 * successful camp. The ATTACK_COMPLETE quest variable links them: the 880 timer in PostInitSetup
 * sets it to 1, and every camp spawn trigger requires it to be 0.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Contains all of the Core Map Scripting functions that make up a map script.
/// </summary>
public partial class RMScript : RandomMap
{
	public Dictionary<string,TerrainData> terrainList = new Dictionary<string,TerrainData>();
	
	public Dictionary<TerrainPickerRegionType,AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType,AnimalCollective>();

	// Class to tag a player starting area
	private Class playerGroupingClass = new Class("player Grouping");
	
	private string m_PopupTextResourceBonus = "{61954}"; //Resource_Bonus
	private int m_CurrentCTTriggerIndex = 1001;
	private int m_CurrentCHTriggerIndex = 1001;

	// Create to track different Global Tech values
	private int m_TechStatusActive = Constants.TechStatus_Active;
	private int m_TechStatusObtainable = Constants.TechStatus_Obtainable;
	
	/// <summary>
	/// Holds the starting values copied into m_TechStatusActive and m_TechStatusObtainable, so
	/// editing a constant changes the matching field's initial value.
	/// </summary>
	private static class Constants
	{
		public const int TechStatus_Active = 2;
		public const int TechStatus_Obtainable = 1;
	}
	
	/// <summary>
	/// Each entry lines up by position with the row of the same index in m_TechData_Age,
	/// m_TechData_ChampionAge and m_TechData_DummyAge, so all four tables must keep eight entries
	/// in the same order.
	/// </summary>
	private int[] m_TechData_Start = new int[]
	{
		74,		//LumberCamp
		113,	//Stonemason Workshop
		780, 	//BragaSettlement
		833,	//TownCenter
		1916,	//TownCenter_5
		1420, 	//Horecraft
		1576,	//Archery_Range
		2364	//Mechanized Squad
	};

	/// <summary>
	/// Eight rows of three ids, one row per m_TechData_Start entry in the same order; read a value
	/// as [row, column] with column 0 to 2.
	/// </summary>
	private int[,] m_TechData_Age = new int[,]
	{
		{0,1,2},			//LumberCamp
		{110,111,112},		//Stonemason Workshop
		{773,774,775},		//BragaSettlement
		{830,831,832},		//TownCenter
		{1917,1918,1919},	//TownCenter_5
		{1483,1418,1419},	//Horecraft
		{1573,1574,1575},	//Archery_Range
		{2365,2366,2367}	//Mechanized Squad
	};
	
	/// <summary>
	/// Same 8 by 3 layout and row order as m_TechData_Age, so one [row, column] index selects the
	/// matching cell in either table.
	/// </summary>
	private int[,] m_TechData_ChampionAge = new int[,]
	{
		{0,1498,1179},		//LumberCamp
		{110,111,112},		//Stonemason Workshop
		{1777,1499,1181},	//BragaSettlement
		{1757,1500,1180},	//TownCenter
		{1917,1992,1993},	//TownCenter_5
		{1483,1501,1505},	//Horecraft
		{1744,1646,1648},	//Archery_Range
		{2365,2467,2468}	//Mechanized Squad
	};

	/// <summary>
	/// Same 8 by 3 layout; most cells hold -1, with other values only in the Stonemason Workshop
	/// row and the first column of the Horecraft row.
	/// </summary>
	private int[,] m_TechData_DummyAge = new int[,]
	{
		{-1,-1,-1},		//LumberCamp
		{442,443,444},	//Stonemason Workshop
		{-1,-1,-1},		//BragaSettlement
		{-1,-1,-1},		//TownCenter
		{-1,-1,-1},		//TownCenter_5
		{1484,-1,-1},	//Horecraft
		{-1,-1,-1},		//Archery_Range
		{-1,-1,-1}		//Mechanized Squad
	};

	//
	//******* Variables for setting up the Barbarian Tracking trigger *****************
	//
	// ========================
	// Trigger tracking index
	// ========================
	private int _gtCurrentTrackingIndex = 1001;

	// ========================
	// How many levels to activate each stage of barbarian types
	// ========================
	private readonly int _gtLevelsPerTier = 5;

	// ========================
	// MaxLevel
	// ========================
	private readonly int _gtMaxPlayerLevel = 40;

	// ========================
	// Health and Dps Values for spawning nuggets
	// ========================
	private readonly float[] _gtNuggetHp = new[] { 150.0f, 180.0f, 225f, 450.0f, 700.0f };
	/// <summary>
	/// The HP, melee and ranged arrays each hold five values, so any index into them must stay
	/// between 0 and 4.
	/// </summary>
	private readonly float[] _gtNuggetMeleeDps = new[] { 0.18f, 0.18f, 0.27f, 0.55f, 0.7f };
	private readonly float[] _gtNuggetRangedDps = new[] { 0.15f, 0.15f, 0.27f, 0.55f, 0.7f };

	// ========================
	// What is the variable name to be tracking
	// ========================
	private readonly string _gtPlayerTier = "GT_PlayerTier";

	// ========================
	// Starting level
	// ========================
	private readonly int _gtStartingPlayerLevel = 20;


	// =======================
	// Per Script Variables
	// =======================
	private int m_CurrentCampIndex = 1001;
	private int m_CurrentGroupIndex = 1001;
	/// <summary>
	/// Used as the suffix of the finish trigger name in PostInitSetup, giving
	/// zz_UtilsWA_ATTACK_COMPLETE_1; this code does not advance it.
	/// </summary>
	private int m_CurrentForceCompleteIndex = 1;
	private int m_CurrentObjectIndex = 1;
	private int m_CurrentAreaIndex = 1;

	/// <summary>
	/// Both camp helpers add a population-below-this condition to every spawn trigger, so a player
	/// at 180 or more gets no deploys until the count drops.
	/// </summary>
	private int m_MaxPopAllowed = 180;

	/// <summary>
	/// Passed to GetTerrain in Main before the scenario is loaded.
	/// </summary>
	private string m_DefaultTerrain = "Celtic Shore";

	//
	// Player ID Definitions
	//
	private int m_HumanPlayerID = 1;
	/// <summary>
	/// Every transport loop and patrol in PostInitSetup is spawned for this player; ID 1 receives
	/// the age advance and ID 3 the co-op tech unlock.
	/// </summary>
	private int m_EnemyPlayerID = 2;
	private int m_CoopPlayerID = 3;
	private int m_AllyPlayerID = 4;

    //************* Core Map Scripting functions*********************

    private int Core_MakeCampInArea(
        int playerID,
        string strFactoryUnit,
        string strDeployUnit,
        float nStartDelay,
        float nSpawnInterval,
        string strTargetLoc,
        bool bForceArmy,
        Class cSpawnerClass,
        Area spawnArea,
        float nEdgeDist,
        float nClassDist,
        string strCampGrouping,
        float offsetX,
        float offsetZ,
        bool bRotate,
        string strReqQuestVar,
        int MaintainCount,
        int nPredefinedArmyID)
    {
        // Returns -1 before any army, object or trigger is created and before m_CurrentCampIndex
        // moves, so a rejected call leaves the next camp's names unchanged.
        if (spawnArea == null || String.IsNullOrEmpty(strFactoryUnit))
        {
            return -1;
        }

        // Fill out these constants as needed.
        float spawnLocX = 0.0f;
        float spawnLocZ = 0.0f;
        string strSpawnLoc = null;
        // Every name built from this prefix also carries m_CurrentCampIndex; for example, the
        // first camp's spawn trigger is UtilsCA_CAMPA_1001_TRIGGER_SPAWN.
        string strTriggerName = "UtilsCA_CAMPA_";
        string strActiveState = "true";

        // Declare trigger variables.
        int nMainLoopTrigger = -1;
        int nMoveTrigger = -1;
        int nMainTrigger = -1;
        int spawnArmy = -1;
        // An army id of -1 means a new deploy army is made for this camp; any other id lets
        // several camps deploy into one shared army.
        int properArmy = nPredefinedArmyID;

        // Main body of script.
        if (properArmy == -1)
        {
            properArmy = CreateArmy(playerID, strTriggerName + m_CurrentCampIndex + "_ARMY_DEPLOY");
        }

        // Factory Object Setup.
        ObjectDef factoryObject = new ObjectDef(strTriggerName + m_CurrentCampIndex + "_FACTORY");
        factoryObject.AddItem(strFactoryUnit, 1, 0);
        factoryObject.AddToClass(cSpawnerClass);

        // A distance of zero or less skips the constraint, so placement is then limited only by
        // spawnArea and the class rule.
        if (nEdgeDist > 0)
        {
            Constraint edgeConstraint = new EdgeDistanceConstraint(strTriggerName + m_CurrentCampIndex + "_EDGE", spawnArea,
                nEdgeDist);
            factoryObject.AddConstraint(edgeConstraint);
        }
        if (nClassDist > 0)
        {
            // The factory joined cSpawnerClass just above, so this keeps it nClassDist away from
            // other factories in that class and spreads camps that share it.
            Constraint classConstraint =
                new ClassDistanceConstraint(strTriggerName + m_CurrentCampIndex + "_CLASS", cSpawnerClass, nClassDist);
            factoryObject.AddConstraint(classConstraint);
        }

        // Telling the factory object to get "1" placed in area.
        factoryObject.PlaceInArea(playerID, spawnArea, 1);

        // Get position of the factory and convert it to a Trigger Coordinate String.  Then make the string immutable.
        GetUnitPosition(factoryObject.GetUnitPlacedOfPlayer(playerID), out spawnLocX, out spawnLocZ);
        // The point read back is where placement actually put the factory, so the deploy location
        // and distance check follow wherever it landed.
        strSpawnLoc = GetTriggerLocationString(spawnLocX, spawnLocZ);

        // Spawn Army Setup - Created new during each loop.
        spawnArmy = CreateArmy(playerID, strTriggerName + m_CurrentCampIndex + "_ARMY_SPAWN");
        // The spawn army holds the factory object's units, which lets the distance condition on
        // the spawn trigger track the factory.
        AddUnitsToArmy(playerID, spawnArmy, factoryObject.mID);

        // Grouping Setup.
        if (!String.IsNullOrEmpty(strCampGrouping))
        {
            // The grouping is centred on the factory position plus the offsets; a factory at (100,
            // 50) with offsets (5, -5) puts it at (105, 45).
            UtilsAH_AddGrouping(playerID, strCampGrouping, spawnLocX + offsetX, spawnLocZ + offsetZ, strTriggerName,
                m_CurrentCampIndex, bRotate);
        }

        //Target Location Setup.
        if (!String.IsNullOrEmpty(strTargetLoc))
        {
            if (bForceArmy)
            {
                // With bForceArmy, a loop trigger re-issues the move to strTargetLoc on a fixed
                // 19-second timer, where Core_MakeCampAtLoc takes nLoopDelay instead.
                nMainLoopTrigger = CreateTrigger(strTriggerName + m_CurrentCampIndex + "_TRIGGER_LOOP", false, false, true);
                TriggerCondition_Timer(19f);
                TriggerEffect_ArmyMove(playerID, properArmy, strTargetLoc, "true");
            }

            nMoveTrigger = CreateTrigger(strTriggerName + m_CurrentCampIndex + "_TRIGGER_MOVE", false, false);
            // Receives the loop trigger id, which is still -1 when bForceArmy is false.
            TriggerEffect_ArmyMove(playerID, properArmy, strTargetLoc, "true", nMainLoopTrigger);
        }

        // Main Trigger Setup.
        nMainTrigger = CreateTrigger(strTriggerName + m_CurrentCampIndex + "_TRIGGER_SPAWN", true, false, true);

        // These conditions are added right after CreateTrigger, so they gate the spawn trigger:
        // interval timer, factory within 10 of its spot, optional unit cap, optional quest
        // variable at 0, population cap and ATTACK_COMPLETE still 0.
        TriggerCondition_Timer(nSpawnInterval);
        if (spawnArmy > -1)
        {
            TriggerCondition_ArmyDistanceToPoint(playerID, spawnArmy, strSpawnLoc, "<", 10f);
        }
        if (MaintainCount > 0)
        {
            // Uses <=, so with MaintainCount 3 a deploy can still fire at 3 units and reach 4;
            // Core_MakeCampAtLoc uses < and stops at 3.
            TriggerCondition_PlayerUnitCount(playerID, strDeployUnit, "<=", MaintainCount);
        }
        if (!String.IsNullOrEmpty(strReqQuestVar))
        {
            TriggerCondition_QuestVarCheck(strReqQuestVar, "==", 0);
        }
        TriggerCondition_PlayerPopulation(playerID, "<", m_MaxPopAllowed);
        // PostInitSetup sets ATTACK_COMPLETE to 1 at 880, which stops further deploys from every
        // camp built here.
        TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
        // Each firing deploys one strDeployUnit at the factory location into properArmy.
        TriggerEffect_ArmyDeploy(playerID, properArmy, strDeployUnit, strSpawnLoc, 1, strActiveState);

        if (nMoveTrigger > -1)
        {
            // Each deploy also fires the move trigger, sending properArmy toward strTargetLoc.
            TriggerEffect_FireEvent(nMoveTrigger);
        }

        // If needed, create the starting trigger.
        if (nStartDelay > 0)
        {
            // Called before the start trigger is created, so it applies to the spawn trigger; the
            // start trigger then fires the spawn trigger once nStartDelay has passed.
            SetTriggerActive(false);
            CreateTrigger(strTriggerName + m_CurrentCampIndex + "_TRIGGER_START", true, false);
            TriggerCondition_Timer(nStartDelay);
            TriggerEffect_FireEvent(nMainTrigger);
        }

        // Advanced only after every name for this camp has been built, so all of them share one
        // index.
        m_CurrentCampIndex++;
        return nMainTrigger;
    }

    	// ------------------------------------------------------
	//	Main function to make the spawning factory
    // This will create a new spawner at the specified location in line with how the old style work
	// ------------------------------------------------------
    private int Core_MakeCampAtLoc(
        int playerID,
        string strFactoryUnit,
        string strDeployUnit,
        float nStartDelay,
        float nSpawnInterval,
        string strTargetLoc,
        bool bForceArmy,
        Class cSpawnerClass,
        float locX,
        float locZ,
        string strCampGrouping,
        float offsetX,
        float offsetZ,
        bool bRotate,
        string strReqQuestVar,
        int MaintainCount,
		List<Constraint> factoryConstraints,
		float minFactoryDistance,
		float maxFactoryDistance,
		float nLoopDelay,
        int nPredefinedArmyID)
    {
        // Fill out these constants as needed.
        float spawnLocX = 0.0f;
        float spawnLocZ = 0.0f;
        string strSpawnLoc = null;
        // The CAMPL_ prefix keeps these names apart from CAMPA_ names while both helpers share
        // m_CurrentCampIndex; one call of each gives UtilsCA_CAMPA_1001_ names, then
        // UtilsCA_CAMPL_1002_ names.
        string strTriggerName = "UtilsCA_CAMPL_";
        string strActiveState = "true";

        // Declare trigger variables.
        int nMainLoopTrigger = -1;
        int nMoveTrigger = -1;
        int nMainTrigger = -1;
        int spawnArmy = -1;
        int properArmy = -1;

        // Main body of script.
        properArmy = nPredefinedArmyID;
        if (properArmy == -1)
        {
            properArmy = CreateArmy(playerID, strTriggerName + m_CurrentCampIndex + "_ARMY_DEPLOY");
        }

        // Factory Object Placement, Location, and Trigger string Creation
        if (!String.IsNullOrEmpty(strFactoryUnit))
        {
            ObjectDef factoryObject = new ObjectDef(strTriggerName + m_CurrentCampIndex + "_FACTORY");
            factoryObject.AddItem(strFactoryUnit, 1, 0);
			
			// Min and max distances are set before placement so they shape where PlaceAtLoc may
			// put the factory around (locX, locZ).
			factoryObject.SetMinDistance(minFactoryDistance);		
			factoryObject.SetMaxDistance(maxFactoryDistance);

            factoryObject.AddToClass(cSpawnerClass);
            // A null list adds nothing; each constraint is added as given, alongside the distance
            // limits and class.
            if (factoryConstraints != null)
            {
                foreach (Constraint aCons in factoryConstraints)
                {
                    factoryObject.AddConstraint(aCons);
                }
            }

            // Telling the factory object to get "1" placed at location.
            //***********   This leaves the possiblity of there not being enough room in the target area.**************
            factoryObject.PlaceAtLoc(playerID, locX, locZ, 1);

            // Get position of the factory and convert it to a Trigger Coordinate String.  Then make the string immutable.
            GetUnitPosition(factoryObject.GetUnitPlacedOfPlayer(playerID), out spawnLocX, out spawnLocZ);
            strSpawnLoc = GetTriggerLocationString(spawnLocX, spawnLocZ);

            // Spawn Army Setup - Created new during each loop.
            spawnArmy = CreateArmy(playerID, strTriggerName + m_CurrentCampIndex + "_ARMY_SPAWN");
            AddUnitsToArmy(playerID, spawnArmy, factoryObject.mID);
        }
        else // if there is no factory object but we have been passed a target, then just zero out for grouping
        {
            // In this branch locX and locZ are treated as fractions and converted to meters, while
            // the factory branch passes them unconverted to PlaceAtLoc.
            spawnLocX = XFractionToMeters(locX);
            spawnLocZ = ZFractionToMeters(locZ);
            strSpawnLoc = GetTriggerLocationString(spawnLocX, spawnLocZ);
        }

        // Grouping Setup.
        if (!String.IsNullOrEmpty(strCampGrouping))
        {
            UtilsAH_AddGrouping(playerID, strCampGrouping, spawnLocX + offsetX, spawnLocZ + offsetZ, strTriggerName,
                m_CurrentCampIndex, bRotate);
        }

        //Target Location Setup.
        if (!String.IsNullOrEmpty(strTargetLoc))
        {
            if (bForceArmy)
            {
                nMainLoopTrigger = CreateTrigger(strTriggerName + m_CurrentCampIndex + "_TRIGGER_LOOP", false, false, true);
                // The loop interval comes from nLoopDelay rather than the fixed 19 used by
                // Core_MakeCampInArea.
                TriggerCondition_Timer(nLoopDelay);
                TriggerEffect_ArmyMove(playerID, properArmy, strTargetLoc, "true");
            }

            nMoveTrigger = CreateTrigger(strTriggerName + m_CurrentCampIndex + "_TRIGGER_MOVE", false, false);
            TriggerEffect_ArmyMove(playerID, properArmy, strTargetLoc, "true", nMainLoopTrigger);
        }

        // Main Trigger Setup.
        nMainTrigger = CreateTrigger(strTriggerName + m_CurrentCampIndex + "_TRIGGER_SPAWN", true, false, true);

        // this fixes the issue where we are stomping other units with our short cycled units
        if (nSpawnInterval <= 5.0f)
        {
            // Intervals of 5 seconds or less get priority 4; 5.0 qualifies, while 5.5 sets no
            // priority.
            SetTriggerPriority(4);
        }

        TriggerCondition_Timer(nSpawnInterval);
        if (spawnArmy > -1)
        {
            TriggerCondition_ArmyDistanceToPoint(playerID, spawnArmy, strSpawnLoc, "<", 10f);
        }
        if (MaintainCount > 0)
        {
            // Strictly less than: with MaintainCount 3, deploys stop once 3 units exist.
            TriggerCondition_PlayerUnitCount(playerID, strDeployUnit, "<", MaintainCount);
        }
        if (!String.IsNullOrEmpty(strReqQuestVar))
        {
            TriggerCondition_QuestVarCheck(strReqQuestVar, "==", 0);
        }
        TriggerCondition_PlayerPopulation(playerID, "<", m_MaxPopAllowed);
        TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
        TriggerEffect_ArmyDeploy(playerID, properArmy, strDeployUnit, strSpawnLoc, 1, strActiveState);

        if (nMoveTrigger > -1)
        {
            TriggerEffect_FireEvent(nMoveTrigger);
        }

        // If needed, create the starting trigger.
        if (nStartDelay > 0)
        {
            //if start delay is greater than 0 then we need to deactivate the start time as this should be inactive
            //until activated by start delay
            SetTriggerActive(false);
            CreateTrigger(strTriggerName + m_CurrentCampIndex + "_TRIGGER_START", true, false);
            TriggerCondition_Timer(nStartDelay);
            TriggerEffect_FireEvent(nMainTrigger);
        }

        m_CurrentCampIndex++;
        return nMainTrigger;
    }

    public override void Main()
	{
		// UtilsGT_PreInit runs before the scenario loads and UtilsGT_Init only after
		// PlaceExternalObjects, so keep that order when adding steps.
		UtilsGT_PreInit();
        SetStatusText("", 0.01f);

        // In this case, we need to use the player settlements.
        string strScenarioFile = VariableGet("scenarioFile", "");
        // Without a scenarioFile variable, the script shows a status message and stops; no
        // terrain, objects or triggers are created.
        if (String.IsNullOrEmpty(strScenarioFile))
        {
            RandomMap.SetStatusText("Failed to load. Invalid scenarioFile.", 1f);
            return;
        }

        // The default terrain is requested before the scenario loads, and SetSkipBeautify is set
        // after the load.
        GetTerrain(m_DefaultTerrain);
        InitializeFromScenario(strScenarioFile);
        SetSkipBeautify(true); // soley for the reserved area stuff

        // Create the questTargets class.
        Class questTargets = new Class("questTargets");
        new ClassDistanceConstraint("quest target constraint", questTargets, 30);

        // Place the external objects.
        PlaceExternalObjects(questTargets, 0);

        UtilsGT_Init();

        FinishMapVisuals();
        // PostInitSetup creates all gameplay triggers and runs last, after placement and visuals.
        PostInitSetup();

		SetStatusText("Done.", 1f);
    }

    private void FinishMapVisuals()
    {
    }

    private void PostInitSetup()
    {
        // --- Advance Age
        TechLevelSet set1 = new TechLevelSet();
        // Only the human player's age is set here; the co-op player is handled by the civ check
        // below.
        set1.PlayerAge = 2;
        UtilsCH_UpgradeTech(m_HumanPlayerID, set1, 0f);

        // Allow techs on Co-Op if it is not Greek civ.
        if ( String.Compare( GetPlayerCiv(m_CoopPlayerID),"Greek",true) != 0 )
        {
        	UtilsCH_BulkTechUnlock(m_CoopPlayerID,0,2,4,true,false,false);
        }
        
        // --- Finish the map after 880 seconds.
        RandomMap.CreateTrigger("zz_UtilsWA_ATTACK_COMPLETE_" + m_CurrentForceCompleteIndex);
        // When this timer reaches 880, ATTACK_COMPLETE becomes 1, which every camp spawn trigger
        // checks, ending their deploys.
        TriggerCondition_Timer(880);
        TriggerEffect_QuestVarSet("ATTACK_COMPLETE", 1);
        //
        // --- Water Transport spawning based on locations.
        // --- Get a ton of Connectors setup.
        List<string> strConnectorA = new List<string>();
        // Connectors A to N each hold one literal location string, and O to S one converted quest
        // area each; the single-item lists are what the spawn helpers take.
        strConnectorA.Add("387,0,201");

        List<string> strConnectorB = new List<string>();
        strConnectorB.Add("387,0,310");

        List<string> strConnectorC = new List<string>();
        strConnectorC.Add("368,0,383");

        List<string> strConnectorD = new List<string>();
        strConnectorD.Add("288,0,383");

        List<string> strConnectorE = new List<string>();
        strConnectorE.Add("180,0,383");

        List<string> strConnectorF = new List<string>();
        strConnectorF.Add("89,0,383");

        List<string> strConnectorG = new List<string>();
        strConnectorG.Add("14,0,381");

        List<string> strConnectorH = new List<string>();
        strConnectorH.Add("12,0,322");

        List<string> strConnectorI = new List<string>();
        strConnectorI.Add("12,0,263");

        List<string> strConnectorJ = new List<string>();
        strConnectorJ.Add("12,0,202");

        List<string> strConnectorK = new List<string>();
        strConnectorK.Add("12,0,117");

        List<string> strConnectorL = new List<string>();
        strConnectorL.Add("12,0,22");

        List<string> strConnectorM = new List<string>();
        strConnectorM.Add("213,12,");

        List<string> strConnectorN = new List<string>();
        strConnectorN.Add("288,0,12");

        List<string> strConnectorO = new List<string>();
        // Areas are looked up by name and converted to trigger strings, so these names must match
        // areas in the loaded scenario for the lists to hold real locations.
        strConnectorO.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_A"));

        List<string> strConnectorP = new List<string>();
        strConnectorP.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_B"));

        List<string> strConnectorQ = new List<string>();
        strConnectorQ.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_C"));

        List<string> strConnectorR = new List<string>();
        strConnectorR.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_D"));

        List<string> strConnectorS = new List<string>();
        strConnectorS.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_E"));

        List<string> strConnectorT = new List<string>();
        // T, U and V hold the same kind of quest areas in different insertion orders, and lists
        // keep that order when passed to patrols.
        strConnectorT.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_A"));
        strConnectorT.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_B"));
        strConnectorT.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_C"));
        strConnectorT.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_D"));

        List<string> strConnectorU = new List<string>();
        strConnectorU.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_C"));
        strConnectorU.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_D"));
        strConnectorU.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_B"));
        strConnectorU.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_A"));

        List<string> strConnectorV = new List<string>();
        strConnectorV.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_E"));
        strConnectorV.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_D"));
        strConnectorV.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_C"));
        strConnectorV.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_A"));
        strConnectorV.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_B"));

        List<string> strConnectorW = new List<string>();
        // W, X and Y list Player1 to Player4 rotated or reversed, giving the sea patrols three
        // different orderings of the player areas.
        strConnectorW.Add(UtilsAH_ConvertAreaToTriggerString("Player1"));
        strConnectorW.Add(UtilsAH_ConvertAreaToTriggerString("Player2"));
        strConnectorW.Add(UtilsAH_ConvertAreaToTriggerString("Player3"));
        strConnectorW.Add(UtilsAH_ConvertAreaToTriggerString("Player4"));

        List<string> strConnectorX = new List<string>();
        strConnectorX.Add(UtilsAH_ConvertAreaToTriggerString("Player2"));
        strConnectorX.Add(UtilsAH_ConvertAreaToTriggerString("Player3"));
        strConnectorX.Add(UtilsAH_ConvertAreaToTriggerString("Player4"));
        strConnectorX.Add(UtilsAH_ConvertAreaToTriggerString("Player1"));

        List<string> strConnectorY = new List<string>();
        strConnectorY.Add(UtilsAH_ConvertAreaToTriggerString("Player4"));
        strConnectorY.Add(UtilsAH_ConvertAreaToTriggerString("Player3"));
        strConnectorY.Add(UtilsAH_ConvertAreaToTriggerString("Player2"));
        strConnectorY.Add(UtilsAH_ConvertAreaToTriggerString("Player1"));

        // Each destination holds one literal location; all transport loops use destination 1
        // except the Spearman loop at 280, which uses destination 2.
        List<string> strDestinationConnector1 = new List<string>();
        strDestinationConnector1.Add("371,0,25");

        List<string> strDestinationConnector2 = new List<string>();
        strDestinationConnector2.Add("148,0,86");

        // --- Generate a bunch of transports over time.
        UtilsWA_SpawnTransportLoop(180, m_EnemyPlayerID, "Ce_Civ_UtilityBoat", "Ce_Inf_WoadRaider", 5, strConnectorA, strConnectorO,
                                    58.0f, true, strDestinationConnector1);
        UtilsWA_SpawnTransportLoop(210, m_EnemyPlayerID, "Ce_Civ_UtilityBoat", "Ce_Inf_LongSwordsman", 6, strConnectorJ, strConnectorP,
                                    53.0f, true, strDestinationConnector1);
        UtilsWA_SpawnTransportLoop(280, m_EnemyPlayerID, "Ce_Civ_UtilityBoat", "Ce_Inf_Spearman", 5, strConnectorN, strConnectorR,
                                    61.0f, true, strDestinationConnector2);

        // Quest area connector Q serves both the 300 and 360 loops, so those two send different
        // units toward the same area.
        UtilsWA_SpawnTransportLoop(300, m_EnemyPlayerID, "Ce_Civ_UtilityBoat", "Ce_Inf_WoadRaider", 4, strConnectorG, strConnectorQ,
                                    45.0f, true, strDestinationConnector1);
        UtilsWA_SpawnTransportLoop(330, m_EnemyPlayerID, "Ce_Civ_UtilityBoat", "Ce_Inf_LongSwordsman", 4, strConnectorE, strConnectorS,
                                    46.0f, true, strDestinationConnector1);
        UtilsWA_SpawnTransportLoop(360, m_EnemyPlayerID, "Ce_Civ_UtilityBoat", "Ce_Inf_Spearman", 6, strConnectorC, strConnectorQ,
                                    47.0f, true, strDestinationConnector1);

        // --- Patrols in Place
        UtilsWA_SpawnPatrol(180, m_EnemyPlayerID, "Ce_Shp_Warship", 2, strConnectorE, strConnectorT);
        UtilsWA_SpawnPatrol(220, m_EnemyPlayerID, "Ce_Shp_Warship", 2, strConnectorH, strConnectorU);
        UtilsWA_SpawnPatrol(250, m_EnemyPlayerID, "Ce_Shp_Warship", 2, strConnectorN, strConnectorV);

        UtilsWA_SpawnPatrol(310, m_EnemyPlayerID, "Ce_Shp_Warship", 1, strConnectorA, strConnectorT);
        UtilsWA_SpawnPatrol(345, m_EnemyPlayerID, "Ce_Shp_Warship", 1, strConnectorG, strConnectorT);
        UtilsWA_SpawnPatrol(375, m_EnemyPlayerID, "Ce_Shp_Warship", 1, strConnectorK, strConnectorU);
        UtilsWA_SpawnPatrol(405, m_EnemyPlayerID, "Ce_Shp_Warship", 1, strConnectorL, strConnectorV);
        UtilsWA_SpawnPatrol(435, m_EnemyPlayerID, "Ce_Shp_Warship", 2, strConnectorB, strConnectorT);

        UtilsWA_SpawnPatrol(470, m_EnemyPlayerID, "Ce_Shp_Warship", 2, strConnectorG, strConnectorT);
        UtilsWA_SpawnPatrol(500, m_EnemyPlayerID, "Ce_Shp_Warship", 1, strConnectorK, strConnectorU);
        UtilsWA_SpawnPatrol(530, m_EnemyPlayerID, "Ce_Shp_Warship", 1, strConnectorL, strConnectorV);
        UtilsWA_SpawnPatrol(560, m_EnemyPlayerID, "Ce_Shp_Warship", 1, strConnectorB, strConnectorT);
        UtilsWA_SpawnPatrol(610, m_EnemyPlayerID, "Ce_Shp_Warship", 1, strConnectorC, strConnectorU);
        UtilsWA_SpawnPatrol(650, m_EnemyPlayerID, "Ce_Shp_Warship", 1, strConnectorF, strConnectorT);
        UtilsWA_SpawnPatrol(690, m_EnemyPlayerID, "Ce_Shp_Warship", 2, strConnectorA, strConnectorV);
        UtilsWA_SpawnPatrol(730, m_EnemyPlayerID, "Ce_Shp_Warship", 2, strConnectorG, strConnectorT);
        UtilsWA_SpawnPatrol(770, m_EnemyPlayerID, "Ce_Shp_Warship", 2, strConnectorI, strConnectorU);

        // From 810 on, calls come every 10, and the last three use a count of 3, the highest in
        // the list.
        UtilsWA_SpawnPatrol(810, m_EnemyPlayerID, "Ce_Shp_Warship", 1, strConnectorB, strConnectorT);
        UtilsWA_SpawnPatrol(820, m_EnemyPlayerID, "Ce_Shp_Warship", 1, strConnectorL, strConnectorU);

        UtilsWA_SpawnPatrol(830, m_EnemyPlayerID, "Ce_Shp_Warship", 1, strConnectorB, strConnectorT);
        UtilsWA_SpawnPatrol(840, m_EnemyPlayerID, "Ce_Shp_Warship", 2, strConnectorB, strConnectorV);

        UtilsWA_SpawnPatrol(850, m_EnemyPlayerID, "Ce_Shp_Warship", 3, strConnectorH, strConnectorV);
        UtilsWA_SpawnPatrol(860, m_EnemyPlayerID, "Ce_Shp_Warship", 3, strConnectorN, strConnectorV);
        UtilsWA_SpawnPatrol(870, m_EnemyPlayerID, "Ce_Shp_Warship", 3, strConnectorG, strConnectorV);

        // --- Patrol out to sea.
        UtilsWA_SpawnPatrol(180, m_EnemyPlayerID, "Ce_Shp_Warship", 2, strConnectorL, strConnectorW);
        UtilsWA_SpawnPatrol(320, m_EnemyPlayerID, "Ce_Shp_Warship", 2, strConnectorK, strConnectorX);

        UtilsWA_SpawnPatrol(460, m_EnemyPlayerID, "Ce_Shp_Warship", 1, strConnectorH, strConnectorY);
        UtilsWA_SpawnPatrol(540, m_EnemyPlayerID, "Ce_Shp_Warship", 1, strConnectorE, strConnectorY);

        UtilsWA_SpawnPatrol(600, m_EnemyPlayerID, "Ce_Shp_Warship", 2, strConnectorN, strConnectorY);
        UtilsWA_SpawnPatrol(720, m_EnemyPlayerID, "Ce_Shp_Warship", 2, strConnectorE, strConnectorY);
    }

}
