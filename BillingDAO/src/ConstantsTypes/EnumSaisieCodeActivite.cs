/*
 * Six members numbered 1 to 6 with Other last; the default 0 is unnamed.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumSaisieCodeActivite
    {
        FraisEtDebours = 1,
        SaisieTemps = 2,
        ModeleMission = 3,
        LettreMission = 4,
        BudgetMission = 5,
        Other = 6,
    }
}
