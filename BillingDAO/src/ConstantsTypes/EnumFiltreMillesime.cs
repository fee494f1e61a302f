namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumFiltreMillesime
    {
        FiltreMillesime_Tous = 1,
        FiltreMillesime_Unique = 2,
        FiltreMillesime_Intervalle = 3
    }
}
