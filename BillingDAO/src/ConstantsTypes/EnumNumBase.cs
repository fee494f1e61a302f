namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Number of the base that Devise01 opens, passed to LibraryBdd.OuvrirBaseSqlServerADO as its
    /// connection type. eNumTbaGI, the GI base, is 3: the number the other callers pass for that base
    /// (EnumTypeConnectionSql.TrustedConnectionOrUserId, the parameter's default).
    /// </summary>
    public static class EnumNumBase
    {
        public const int eNumTbaGI = 3;
    }
}
