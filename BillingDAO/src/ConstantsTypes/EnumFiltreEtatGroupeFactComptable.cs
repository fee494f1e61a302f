namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumFiltreEtatGroupeFactComptable
    {
        FiltreEtatGroupeFact_Tous = 1,
        FiltreEtatGroupeFact_Unique = 2,
        FiltreEtatGroupeFact_Intervalle = 3
    }
}
