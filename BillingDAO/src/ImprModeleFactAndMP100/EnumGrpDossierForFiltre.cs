namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// File group choice of the main filter.
    /// </summary>
    public enum EnumGrpDossierForFiltre
    {
        Monodossier = 0,
    }
}
