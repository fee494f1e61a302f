namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Base a search opens, passed to LibraryBdd.OuvrirBaseSqlServerADO as its connection type. The
    /// first commit holds no value for BaseAccountancyEtSage: it is given 3, the connection type
    /// the other callers of that method pass (EnumTypeConnectionSql.TrustedConnectionOrUserId).
    /// </summary>
    public static class EnumOpenBaseRecherche
    {
        public const int BaseAccountancyEtSage = 3;
    }
}
