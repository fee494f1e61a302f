namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumFiltreStatutMissionProductionFacturation
    {
        FiltreStatutMissionProductionFacturation_Tous = 1,
        FiltreStatutMissionProductionFacturation_EnProductionFacturation = 2,
        FiltreStatutMissionProductionFacturation_EnProductionFacturationEtFacture = 3
    }
}
