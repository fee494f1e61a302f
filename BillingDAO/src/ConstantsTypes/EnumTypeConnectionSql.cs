namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// How a SQL Server connection signs in; callers that pass the number write 3 for the choice
    /// the configuration makes.
    /// </summary>
    public enum EnumTypeConnectionSql
    {
        TrustedConnection = 1,
        UserId = 2,
        TrustedConnectionOrUserId = 3,
    }
}
