namespace BillingDAO.Forms
{
	/// <summary>
	/// Mission status filter of the mission pickers (ClsChoixMissionVpd01.gviGrpStatutMission*,
	/// read by RenvQrySelectCtrl01.szRenvSubQryForMissionsVerrClotPriberel): 3 adds no condition.
	/// </summary>
	public enum EnumStatutMission
	{
		Tous = 3
	}
}
