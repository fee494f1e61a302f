namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumFiltreLibelleMission
    {
        FiltreLibelleMission_Tous = 1,
        FiltreLibelleMission_Unique = 2,
        FiltreLibelleMission_Intervalle = 3
    }
}
