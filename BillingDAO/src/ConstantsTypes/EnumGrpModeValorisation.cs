namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumGrpModeValorisation
    {
        CollaboTpsNormal = 1,
        ActivitetActiviteForte = 2,
        NiveauEtQualifEtNiveauECEtQualifEC = 3,
        GrpModeValorisationPrixRevient = 4
    }
}
