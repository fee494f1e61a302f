namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Holds one row with hourly cost and sale rates and their start and end dates, each in a New
    /// and an Old copy. A tranche, a GUID string and a record number are kept once for the row.
    /// </summary>
    public class StruOneLineHistoQualif
    {
        public int? vlTrancheHqa;

        public System.DateTime? vDateDebutHqaNew;

        public System.DateTime? vDateFinHqaNew;

        public double? vlfTauxHoraireRevientHqaNew;

        public double? vlfTauxHoraireVenteHqaNew;

        public string vszGuidHqa;

        public int? vlNoEnregHqa;

        public System.DateTime? vDateDebutHqaOld;

        public System.DateTime? vDateFinHqaOld;

        public double? vlfTauxHoraireRevientHqaOld;

        public double? vlfTauxHoraireVenteHqaOld;

        /// <summary>
        /// Clears all eleven fields to null. Afterwards vlfTauxHoraireVenteHqaNew.HasValue is
        /// false, even if it held, say, 45.0 before.
        /// </summary>
        public void Initialize()
        {
            vlTrancheHqa = default(int?);

            vDateDebutHqaNew = default(System.DateTime?);

            vDateFinHqaNew = default(System.DateTime?);

            vlfTauxHoraireRevientHqaNew = default(double?);

            vlfTauxHoraireVenteHqaNew = default(double?);

            vszGuidHqa = default(string);

            vlNoEnregHqa = default(int?);

            vDateDebutHqaOld = default(System.DateTime?);

            vDateFinHqaOld = default(System.DateTime?);

            vlfTauxHoraireRevientHqaOld = default(double?);

            vlfTauxHoraireVenteHqaOld = default(double?);
        }
    }
}
