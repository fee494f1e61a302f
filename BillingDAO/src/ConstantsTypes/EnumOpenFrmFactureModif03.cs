/*
 * Same numbering as EnumOpenFrmFactureModif02, with ProductionLignesToutes as 3.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumOpenFrmFactureModif03
    {
        LigneFacture = 1,
        Facture = 2,
        ProductionLignesToutes = 3,
    }
}
