/*
 * Modes 1 to 3; LigneFacture and Facture have the same numbers as in EnumOpenFrmFactureModif03.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumOpenFrmFactureModif02
    {
        LigneFacture = 1,
        Facture = 2,
        ProductionLignes = 3,
    }
}
