namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumFiltreCodeMission
    {
        FiltreCodeMission_Tous = 1,
        FiltreCodeMission_Unique = 2,
        FiltreCodeMission_Intervalle = 3
    }
}
