namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumGrpCodeDossier
    {
        GrpCodeDossierChoisi = 1
    }
}
