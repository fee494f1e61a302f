/*
 * Holds one row as two parallel sets of nullable values, one set of fields ending in New and one
 * ending in Old. Both sets cover the same start and end dates, unit and flat-rate prices for the
 * BULI, FD, TP and PACKNAM groups, and a discount amount and percentage. The tranche number,
 * vlVapNoEnreg and szCodeCategorie exist only once and belong to both sets. The class computes and
 * checks nothing; it only carries values, and Initialize clears the dated and priced fields so an
 * instance can be refilled.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruOneLineAllEntAllDos
    {
        /// <summary>
        /// Stored once for the whole row and shared by the New and Old sets; it is null until a
        /// caller assigns it.
        /// </summary>
        public int? vlNoTranche;

        public System.DateTime? vDateDebutNew;

        public System.DateTime? vDateFinNew;

        public double? vlfPrixRevientUnitaireBULINew;

        public double? vlfPrixVenteUnitaireBULINew;

        public double? vlfPrixRevientUnitaireFDNew;

        public double? vlfPrixVenteUnitaireFDNew;

        public double? vlfPrixForfaitaireFDNew;

        public double? vlfPrixVenteHoraireTPNew;

        public double? vlfPrixRevientForfaitaireTPNew;

        public double? vlfPrixVenteForfaitaireTPNew;

        public double? vlfPrixRevientUnitairePACKNAMNew;

        public double? vlfPrixVenteUnitairePACKNAMNew;

        public double? vlfMontantREMISENew;

        public double? vlfPourcentageREMISENew;

        /// <summary>
        /// Single record number for the row, not split into a New and an Old copy.
        /// </summary>
        public int? vlVapNoEnreg;

        public string szCodeCategorie;

        /// <summary>
        /// The Old block mirrors the New block field for field. Nothing here links a New field to
        /// its Old partner, so any comparison has to pair them by name.
        /// </summary>
        public System.DateTime? vDateDebutOld;

        public System.DateTime? vDateFinOld;

        public double? vlfPrixRevientUnitaireBULIOld;

        public double? vlfPrixVenteUnitaireBULIOld;

        public double? vlfPrixRevientUnitaireFDOld;

        public double? vlfPrixVenteUnitaireFDOld;

        public double? vlfPrixForfaitaireFDOld;

        public double? vlfPrixVenteHoraireTPOld;

        public double? vlfPrixRevientForfaitaireTPOld;

        public double? vlfPrixVenteForfaitaireTPOld;

        public double? vlfPrixRevientUnitairePACKNAMOld;

        public double? vlfPrixVenteUnitairePACKNAMOld;

        public double? vlfMontantREMISEOld;

        public double? vlfPourcentageREMISEOld;

        /// <summary>
        /// Sets the tranche, vlVapNoEnreg and each New and Old date, price and discount to null, so
        /// HasValue is false afterwards. For example, a vlfMontantREMISENew holding 12.5 reads as
        /// null after the call. A new instance already starts with these nulls, so the call matters
        /// when one instance is reused.
        /// </summary>
        public void Initialize()
        {
            vlNoTranche = default(int?);

            vDateDebutNew = default(System.DateTime?);

            vDateFinNew = default(System.DateTime?);

            vlfPrixRevientUnitaireBULINew = default(double?);

            vlfPrixVenteUnitaireBULINew = default(double?);

            vlfPrixRevientUnitaireFDNew = default(double?);

            vlfPrixVenteUnitaireFDNew = default(double?);

            vlfPrixForfaitaireFDNew = default(double?);

            vlfPrixVenteHoraireTPNew = default(double?);

            vlfPrixRevientForfaitaireTPNew = default(double?);

            vlfPrixVenteForfaitaireTPNew = default(double?);

            vlfPrixRevientUnitairePACKNAMNew = default(double?);

            vlfPrixVenteUnitairePACKNAMNew = default(double?);

            vlfMontantREMISENew = default(double?);

            vlfPourcentageREMISENew = default(double?);

            vlVapNoEnreg = default(int?);

            vDateDebutOld = default(System.DateTime?);

            vDateFinOld = default(System.DateTime?);

            vlfPrixRevientUnitaireBULIOld = default(double?);

            vlfPrixVenteUnitaireBULIOld = default(double?);

            vlfPrixRevientUnitaireFDOld = default(double?);

            vlfPrixVenteUnitaireFDOld = default(double?);

            vlfPrixForfaitaireFDOld = default(double?);

            vlfPrixVenteHoraireTPOld = default(double?);

            vlfPrixRevientForfaitaireTPOld = default(double?);

            vlfPrixVenteForfaitaireTPOld = default(double?);

            vlfPrixRevientUnitairePACKNAMOld = default(double?);

            vlfPrixVenteUnitairePACKNAMOld = default(double?);

            vlfMontantREMISEOld = default(double?);

            vlfPourcentageREMISEOld = default(double?);
        }
    }
}
