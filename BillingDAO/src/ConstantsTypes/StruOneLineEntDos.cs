/*
 * Holds one row with a New and an Old copy of its start and end dates, flat-rate cost and sale
 * prices, and discount amount and percentage. A tranche number, two record numbers and a product
 * label are stored once and are not duplicated.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruOneLineEntDos
    {
        public int? vlNoTranche;

        public System.DateTime? vDateDebutNew;

        public System.DateTime? vDateFinNew;

        public double? vlfPrixRevientForfaitaireNew;

        public double? vlfPrixVenteForfaitaireNew;

        public double? vlfMontantREMISENew;

        public double? vlfPourcentageREMISENew;

        /// <summary>
        /// vlVplNoEnreg and vlVpeNoEnreg are two separate keys; each stays null until it is set.
        /// </summary>
        public int? vlVplNoEnreg;

        public int? vlVpeNoEnreg;

        public string vszLibelleProduitFOAC;

        public System.DateTime? vDateDebutOld;

        public System.DateTime? vDateFinOld;

        public double? vlfPrixRevientForfaitaireOld;

        public double? vlfPrixVenteForfaitaireOld;

        public double? vlfMontantREMISEOld;

        public double? vlfPourcentageREMISEOld;

        /// <summary>
        /// Resets all sixteen fields to null, covering both copies and the shared keys, so a reused
        /// instance carries nothing over from its previous row.
        /// </summary>
        public void Initialize()
        {
            vlNoTranche = default(int?);

            vDateDebutNew = default(System.DateTime?);

            vDateFinNew = default(System.DateTime?);

            vlfPrixRevientForfaitaireNew = default(double?);

            vlfPrixVenteForfaitaireNew = default(double?);

            vlfMontantREMISENew = default(double?);

            vlfPourcentageREMISENew = default(double?);

            vlVplNoEnreg = default(int?);

            vlVpeNoEnreg = default(int?);

            vszLibelleProduitFOAC = default(string);

            vDateDebutOld = default(System.DateTime?);

            vDateFinOld = default(System.DateTime?);

            vlfPrixRevientForfaitaireOld = default(double?);

            vlfPrixVenteForfaitaireOld = default(double?);

            vlfMontantREMISEOld = default(double?);

            vlfPourcentageREMISEOld = default(double?);
        }
    }
}
