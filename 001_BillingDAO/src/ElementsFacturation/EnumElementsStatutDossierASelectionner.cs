namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice of a pre-billing selection criterion (the order its cases are tested in).
    /// </summary>
    public enum EnumElementsStatutDossierASelectionner
    {
        TousStatutDossierCoches = 0,
        NonArchive = 1,
        Archive = 2,
    }
}
