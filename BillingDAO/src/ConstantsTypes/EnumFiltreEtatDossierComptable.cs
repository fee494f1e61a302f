namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumFiltreEtatDossierComptable
    {
        FiltreEtatDossierComptable_Tous = 1,
        FiltreEtatDossierComptable_Unique = 2,
        FiltreEtatDossierComptable_Intervalle = 3
    }
}
