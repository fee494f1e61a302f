namespace BillingDAO.Forms
{
	/// <summary>
	/// Connection type passed by FrmPriberelEtats02 to OuvrirBaseSqlServerADO and
	/// OpenConnectionSQLWithSqlConnection: 3, the connection the other callers open.
	/// </summary>
	internal enum EnumModeSql
	{
		READ = 3
	}
}
