namespace BillingDAO.Forms
{
	/// <summary>
	/// Connection type passed by FrmPriberelAlertes01 to OpenConnectionSQLWithSqlConnection (an
	/// int): 3, the connection the other callers open.
	/// </summary>
	internal static class EnumTypeApplication
	{
		public const int TbaApplic = 3;
	}
}
