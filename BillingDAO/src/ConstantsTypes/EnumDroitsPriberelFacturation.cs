/*
 * Values 1 to 4; ReporterHeures02 passes BudgetTemps to its staff-choice form.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumDroitsPriberelFacturation
    {
        BudgetTemps = 1,
        Facturation = 2,
        Standard = 3,
        Aucun = 4,
    }
}
