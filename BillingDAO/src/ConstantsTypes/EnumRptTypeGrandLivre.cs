/*
 * General, Collaborateur or Mission, numbered 1 to 3.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumRptTypeGrandLivre
    {
        General = 1,
        Collaborateur = 2,
        Mission = 3,
    }
}
