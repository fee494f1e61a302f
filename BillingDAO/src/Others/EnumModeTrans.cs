namespace BillingDAO.Others
{
    /// <summary>
    /// Connection type passed to OuvrirBaseSqlServerADO (EnumTypeConnectionSql codes). The bulk
    /// mode value is chosen: 3, the default the other callers use (trusted connection or user id).
    /// </summary>
    public enum EnumModeTrans
    {
        EnumOptModeBulk = 3
    }
}
