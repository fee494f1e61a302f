namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice of a pre-billing selection option (from 1, in the order its cases are tested).
    /// </summary>
    public enum EnumElementsGestionBudgetMissions
    {
        BudgetDetaille = 1,
        BudgetGlobal = 2,
        SansBudget = 3,
        PasDeGestionBudget = 4,
    }
}
