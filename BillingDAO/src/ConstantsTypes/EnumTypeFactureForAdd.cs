/*
 * Invoice kinds; Facture is 0, so an unset value reads as Facture.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumTypeFactureForAdd
    {
        Facture = 0,
        PrlvtHorsFacture = 1,
        Avoir = 2,
        Acompte = 3
    }
}
