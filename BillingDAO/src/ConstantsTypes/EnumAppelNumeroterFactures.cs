/*
 * Nine contiguous codes, 0 to 8; the default 0 is Numeroter, and None is 8.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumAppelNumeroterFactures
    {
        Numeroter = 0,
        Imprimer = 1,
        AlimenterDonneesCalculees = 2,
        GenererFichiersJson = 3,
        GenererFactureElectro = 4,
        GenererPDF = 5,
        RegenererPDF = 6,
        OuvrirDesignerModel = 7,
        None = 8,
    }
}
