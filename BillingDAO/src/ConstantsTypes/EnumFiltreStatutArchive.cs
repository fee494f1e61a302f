namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumFiltreStatutArchive
    {
        FiltreStatutArchive_Tous = 1,
        FiltreStatutArchive_GroupeEnCours = 2,
        FiltreStatutArchive_GroupeArchive = 3
    }
}
