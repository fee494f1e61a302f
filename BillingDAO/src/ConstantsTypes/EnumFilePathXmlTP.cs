namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Folder a time-entry XML file goes to, kept as an integer (iTypeFilePathXmlTP); the callers
    /// both cast these values and assign them straight to int fields, so they are integer constants.
    /// </summary>
    public static class EnumFilePathXmlTP
    {
        public const int CoalaAMi = 1;
        public const int Ged = 2;
        public const int Multisite = 3;
        public const int fromCliXmlTP = 4;
    }
}
