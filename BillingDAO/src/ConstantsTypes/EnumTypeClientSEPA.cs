namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// SEPA direct-debit sequence types; the callers use them as strings, so they are the codes
    /// themselves.
    /// </summary>
    public static class EnumTypeClientSEPA
    {
        public const string FRST = "FRST";
        public const string RCUR = "RCUR";
        public const string OOFF = "OOFF";
        public const string FNAL = "FNAL";
    }
}
