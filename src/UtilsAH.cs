using System;

/// <summary>
/// Area and grouping helpers of the map script.
/// </summary>
public partial class RMScript : RandomMap
{
	private Random m_GroupingRandom = new Random();

	// ------------------------------------------------------
	//	Trigger location string ("x,0,z") of the centre of the scenario's area of that name, or "" if there is none
	// ------------------------------------------------------
	private string UtilsAH_ConvertAreaToTriggerString(string areaName)
	{
		Area area = GetAreaByName(areaName);
		if (area == null)
		{
			return "";
		}
		return GetTriggerLocationString(area.CenterX, area.CenterZ);
	}

	// ------------------------------------------------------
	//	Place a grouping for the player at (x, z) in metres, turned at random when bRotate
	// ------------------------------------------------------
	private void UtilsAH_AddGrouping(int playerID, string strGrouping, float x, float z, string strTriggerName, int nIndex, bool bRotate)
	{
		float rotation = 0.0f;
		if (bRotate)
		{
			rotation = (float)(m_GroupingRandom.NextDouble() * 360.0);
		}
		PlaceGrouping(playerID, strGrouping, x, z, strTriggerName + nIndex + "_GROUPING_" + m_CurrentGroupIndex, rotation);
		m_CurrentGroupIndex++;
	}
}
