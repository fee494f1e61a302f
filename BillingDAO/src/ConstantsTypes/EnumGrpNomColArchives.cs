namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumGrpNomColArchives
    {
        GrpDosArchivesNon = 1,
        GrpDosArchivesOui = 2,
        GrpColArchivesNon = 3,
        GrpColArchivesOui = 4
    }
}
