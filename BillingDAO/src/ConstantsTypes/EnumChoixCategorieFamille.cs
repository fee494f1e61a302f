/*
 * Selection modes numbered 1 to 15 with gaps. The values 12 and 14 are unused, so casting either
 * one yields an unnamed value.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumChoixCategorieFamille
    {
        WithStruSelProdCat = 1,
        WithProduits = 2,
        ForTPFD = 3,
        ForRegleMission = 4,
        ForProduction = 5,
        ForfaitAcompte = 6,
        FAEAN = 7,
        Autre = 8,
        ForLigneFactureAutomatique = 9,
        ForLigneFactureManuelle = 10,
        ForLigneFacturePHF = 11,
        WithStruSelFactCat = 13,
        ForLigneFactureFactureAcompte = 15,
    }
}
