/// <summary>
/// Barbarian tier tracking of the map script: the human player's level gives the tier, the tier the nuggets' stats.
/// </summary>
public partial class RMScript : RandomMap
{
	// ------------------------------------------------------
	//	One trigger a tier: the human player's level within the tier's levels sets the tier quest var
	// ------------------------------------------------------
	private void UtilsGT_PreInit()
	{
		int tier = 0;
		for (int level = _gtStartingPlayerLevel; level <= _gtMaxPlayerLevel; level += _gtLevelsPerTier)
		{
			CreateTrigger("UtilsGT_TRACKING_" + _gtCurrentTrackingIndex, true, false);
			TriggerCondition_PlayerLevel(m_HumanPlayerID, ">=", level);
			if (level + _gtLevelsPerTier <= _gtMaxPlayerLevel)
			{
				TriggerCondition_PlayerLevel(m_HumanPlayerID, "<", level + _gtLevelsPerTier);
			}
			TriggerEffect_QuestVarSet(_gtPlayerTier, tier);
			_gtCurrentTrackingIndex++;
			tier++;
		}
	}

	// ------------------------------------------------------
	//	One trigger a tier: the tier quest var sets the stats of the spawning nuggets
	// ------------------------------------------------------
	private void UtilsGT_Init()
	{
		for (int tier = 0; tier < _gtNuggetHp.Length; tier++)
		{
			CreateTrigger("UtilsGT_NUGGETS_" + _gtCurrentTrackingIndex, true, false);
			TriggerCondition_QuestVarCheck(_gtPlayerTier, "==", tier);
			TriggerEffect_SetNuggetStats(_gtNuggetHp[tier], _gtNuggetMeleeDps[tier], _gtNuggetRangedDps[tier]);
			_gtCurrentTrackingIndex++;
		}
	}
}
