namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Which GI base a NumAutoUser lookup reads: the main one (OpenRecordSetADODB), the second
    /// (OpenRecordSetADODBBis) or the third (OpenRecordSetADODBTer). The callers pass 1 for the main
    /// base; 2 and 3 follow in the order of the three openers.
    /// </summary>
    public static class GenInterEntites
    {
        public const int BaseGI = 1;
        public const int BaseGIBis = 2;
        public const int BaseGITer = 3;
    }
}
