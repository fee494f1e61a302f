/*
 * Selection kinds 1 to 5; none is 5, so default 0 matches no member.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumTypeDataSelectEntCol
    {
        entite = 1,
        collaborateur = 2,
        qualification = 3,
        puissanceFiscale  = 4,
        none = 5
    }
}
