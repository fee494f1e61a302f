namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumFiltreStatutMissionTransfert
    {
        FiltreStatutMissionTransfert_Tous = 1,
        FiltreStatutMissionTransfert_Courant = 2,
        FiltreStatutMissionTransfert_Transfere = 3
    }
}
