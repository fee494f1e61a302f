/*
 * Groups per-country decimal settings: a country code, decimal counts for several kinds of
 * amounts, a plural currency label and matching grid format strings. Initialize is empty, so every
 * field keeps its default of null or zero until a caller assigns it.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruDecimalisation
    {
        public string               szCodePaysFacturation;
       
        public int                  lNbreDecimalesForMonnaie;
        public int                  lNbreDecimalesForMonnaiePrixUnitaire;
        public int                  lNbreDecimalesForMonnaieTroisForPU;
        public int                  lNbreDecimalesForMonnaieTauxKM;

        public string               szLibelleMonnaiePluriel;

        public string               szFormatDtgMonnaiePrixUnitaire;
        public string               szFormatDtgMonnaieTroisForPU;
        public string               szFormatDtgMonnaieTauxKM;

        public void Initialize()
        {
        }
    }
}
