/*
 * DatesLibres, DatesImposees or AucuneDate, numbered 1 to 3.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumDatesForEtatListe
    {
        DatesLibres = 1,
        DatesImposees = 2,
        AucuneDate = 3,
    }
}
