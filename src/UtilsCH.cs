/// <summary>
/// The techs a player is given: the age to advance to.
/// </summary>
public class TechLevelSet
{
	public int PlayerAge;
}

/// <summary>
/// Tech functions of the map script. Tech table columns are Age II, Age III and Age IV.
/// </summary>
public partial class RMScript : RandomMap
{
	// ------------------------------------------------------
	//	After nDelay seconds, set active for each building line its age tech of every age from Age II up to
	//	set.PlayerAge, with its dummy age tech where there is one
	// ------------------------------------------------------
	private void UtilsCH_UpgradeTech(int playerID, TechLevelSet set, float nDelay)
	{
		CreateTrigger("UtilsCH_UPGRADE_" + m_CurrentCHTriggerIndex, true, false);
		TriggerCondition_Timer(nDelay);
		for (int line = 0; line < m_TechData_Age.GetLength(0); line++)
		{
			for (int age = 2; age <= set.PlayerAge; age++)
			{
				TriggerEffect_SetTechStatus(playerID, m_TechData_Age[line, age - 2], m_TechStatusActive);
				if (m_TechData_DummyAge[line, age - 2] > -1)
				{
					TriggerEffect_SetTechStatus(playerID, m_TechData_DummyAge[line, age - 2], m_TechStatusActive);
				}
			}
		}
		m_CurrentCHTriggerIndex++;
	}

	// ------------------------------------------------------
	//	After nDelay seconds, make obtainable the start techs (bStartTechs) and, for every age from nFromAge to
	//	nToAge, each building line's tech of that age (champion techs when bChampion), with its dummy when bDummy
	// ------------------------------------------------------
	private void UtilsCH_BulkTechUnlock(int playerID, float nDelay, int nFromAge, int nToAge, bool bStartTechs, bool bChampion,
		bool bDummy)
	{
		int[,] ageTechs = bChampion ? m_TechData_ChampionAge : m_TechData_Age;

		CreateTrigger("UtilsCH_UNLOCK_" + m_CurrentCHTriggerIndex, true, false);
		TriggerCondition_Timer(nDelay);
		if (bStartTechs)
		{
			foreach (int tech in m_TechData_Start)
			{
				TriggerEffect_SetTechStatus(playerID, tech, m_TechStatusObtainable);
			}
		}
		for (int age = nFromAge; age <= nToAge; age++)
		{
			for (int line = 0; line < ageTechs.GetLength(0); line++)
			{
				TriggerEffect_SetTechStatus(playerID, ageTechs[line, age - 2], m_TechStatusObtainable);
				if (bDummy && m_TechData_DummyAge[line, age - 2] > -1)
				{
					TriggerEffect_SetTechStatus(playerID, m_TechData_DummyAge[line, age - 2], m_TechStatusObtainable);
				}
			}
		}
		m_CurrentCHTriggerIndex++;
	}
}
