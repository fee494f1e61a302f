namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumFiltreStatutMissionCloture
    {
        FiltreStatutMissionCloture_Tous = 1,
        FiltreStatutMissionCloture_Ouverte = 2,
        FiltreStatutMissionCloture_Cloturee = 3
    }
}
