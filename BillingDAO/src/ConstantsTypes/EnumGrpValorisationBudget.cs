namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumGrpValorisationBudget
    {
        Tgi02BudgetsDossier = 1,
        Tgi02BudgetsProfession = 2,
        Tgi02Budgetscollaborateur = 3
    }
}
