namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumFiltreStatutTypeGestionBudgetMission
    {
        FiltreStatutTypeGestionBudgetMission_Tous = 1,
        FiltreStatutTypeGestionBudgetMission_Budgeteelle = 2,
        FiltreStatutTypeGestionBudgetMission_Globale = 3,
        FiltreStatutTypeGestionBudgetMission_Libre = 4,
        FiltreStatutTypeGestionBudgetMission_Incoherent = 5
    }
}
