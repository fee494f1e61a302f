namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Holds one row with two numbered pairs of unit cost and sale prices, 01 and 02, plus start
    /// and end dates, each kept in a New and an Old copy. The tranche number, the GUID string and
    /// the record number are stored once.
    /// </summary>
    public class StruOneLineHistoOneDossier
    {
        public int? vlNoTranche;

        public System.DateTime? vDateDebutChddNew;

        public System.DateTime? vDateFinChddNew;

        /// <summary>
        /// The 01 and 02 pairs are independent fields; setting one pair leaves the other null.
        /// </summary>
        public double? vlfPrixUnitaireRevient01ChddNew;

        public double? vlfPrixUnitaireVente01ChddNew;

        public double? vlfPrixUnitaireRevient02ChddNew;

        public double? vlfPrixUnitaireVente02ChddNew;

        public string vszGuidChdd;

        public int? vlNoEnregChdd;

        public System.DateTime? vDateDebutChddOld;

        public System.DateTime? vDateFinChddOld;

        public double? vlfPrixUnitaireRevient01ChddOld;

        public double? vlfPrixUnitaireVente01ChddOld;

        public double? vlfPrixUnitaireRevient02ChddOld;

        public double? vlfPrixUnitaireVente02ChddOld;

        /// <summary>
        /// Sets all fifteen fields to null, so both copies and the keys start empty before the next
        /// row is filled in.
        /// </summary>
        public void Initialize()
        {
            vlNoTranche = default(int?);

            vDateDebutChddNew = default(System.DateTime?);

            vDateFinChddNew = default(System.DateTime?);

            vlfPrixUnitaireRevient01ChddNew = default(double?);

            vlfPrixUnitaireVente01ChddNew = default(double?);

            vlfPrixUnitaireRevient02ChddNew = default(double?);

            vlfPrixUnitaireVente02ChddNew = default(double?);

            vszGuidChdd = default(string);

            vlNoEnregChdd = default(int?);

            vDateDebutChddOld = default(System.DateTime?);

            vDateFinChddOld = default(System.DateTime?);

            vlfPrixUnitaireRevient01ChddOld = default(double?);

            vlfPrixUnitaireVente01ChddOld = default(double?);

            vlfPrixUnitaireRevient02ChddOld = default(double?);

            vlfPrixUnitaireVente02ChddOld = default(double?);
        }
    }
}
