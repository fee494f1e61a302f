namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice of a pre-billing selection criterion (the order its cases are tested in).
    /// </summary>
    public enum EnumElementsGestionBudgetMissions
    {
        BudgetDetaille = 0,
        BudgetGlobal = 1,
        SansBudget = 2,
        PasDeGestionBudget = 3,
    }
}
