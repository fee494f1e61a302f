namespace BillingDAO
{
    /// <summary>
    /// Values shared by the billing jobs.
    /// </summary>
    public static class ModGlobaleDAO
    {
        /// <summary>
        /// Billing-group choice of the mission filter (strFiltreMissions.viGrpGroupeFact).
        /// </summary>
        public enum EnumGrpGroupeFact
        {
            GrpGroupeFact_SansGroupeFact = 1,
            GrpGroupeFact_UserGroupeFact = 2,
        }
    }
}
