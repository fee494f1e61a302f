namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumFiltreStatutMissionVerrou
    {
        FiltreStatutMissionVerrou_Tous = 1,
        FiltreStatutMissionVerrou_Deverrouillee = 2,
        FiltreStatutMissionVerrou_Verrouillee = 3
    }
}
