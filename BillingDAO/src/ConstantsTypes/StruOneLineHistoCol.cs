namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Carries one row of dated values with each column stored twice, once with suffix New and once
    /// with suffix Old. The columns are start and end dates, hourly cost and sale rates, a
    /// per-kilometre cost, three text fields, a valuation coefficient and a post number. The
    /// tranche, the GUID string and the record number appear once and belong to the row rather than
    /// to either copy. Text fields stay plain strings here, so no format or length is checked.
    /// </summary>
    public class StruOneLineHistoCol
    {
        public int? vlTrancheCohst;

        public System.DateTime? vDateDebutCohstNew;

        public System.DateTime? vDateFinCohstNew;

        public double? vlfPrixRevientHoraireCohstNew;

        public double? vlfPrixVenteHoraireCohstNew;

        public double? vlfPrixRevientKilometriqueCohstNew;

        public string vszPuissanceFiscaleCohstNew;

        public string vszTypeVehiculeCohstNew;

        public string vszNumeroMineralogiqueCohstNew;

        public double? vlfCoefficientValorisationCohstNew;

        public string vszNumeroPosteCohstNew;

        /// <summary>
        /// The GUID is kept as a plain string; nothing in this class parses or validates it.
        /// </summary>
        public string vszGuidCoHst;

        /// <summary>
        /// Record number for the whole row, shared by the New and Old copies.
        /// </summary>
        public int? vlNoEnregCohst;

        public System.DateTime? vDateDebutCohstOld;

        public System.DateTime? vDateFinCohstOld;

        public double? vlfPrixRevientHoraireCohstOld;

        public double? vlfPrixVenteHoraireCohstOld;

        public double? vlfPrixRevientKilometriqueCohstOld;

        public string vszPuissanceFiscaleCohstOld;

        public string vszTypeVehiculeCohstOld;

        public string vszNumeroMineralogiqueCohstOld;

        public double? vlfCoefficientValorisationCohstOld;

        public string vszNumeroPosteCohstOld;

        /// <summary>
        /// Sets all twenty-three fields to null. Strings become null, not empty, and the nullable
        /// numbers and dates lose their value, so HasValue is false on each of them afterwards.
        /// </summary>
        public void Initialize()
        {
            vlTrancheCohst = default(int?);

            vDateDebutCohstNew = default(System.DateTime?);

            vDateFinCohstNew = default(System.DateTime?);

            vlfPrixRevientHoraireCohstNew = default(double?);

            vlfPrixVenteHoraireCohstNew = default(double?);

            vlfPrixRevientKilometriqueCohstNew = default(double?);

            vszPuissanceFiscaleCohstNew = default(string);

            vszTypeVehiculeCohstNew = default(string);

            vszNumeroMineralogiqueCohstNew = default(string);

            vlfCoefficientValorisationCohstNew = default(double?);

            vszNumeroPosteCohstNew = default(string);

            vszGuidCoHst = default(string);

            vlNoEnregCohst = default(int?);

            vDateDebutCohstOld = default(System.DateTime?);

            vDateFinCohstOld = default(System.DateTime?);

            vlfPrixRevientHoraireCohstOld = default(double?);

            vlfPrixVenteHoraireCohstOld = default(double?);

            vlfPrixRevientKilometriqueCohstOld = default(double?);

            vszPuissanceFiscaleCohstOld = default(string);

            vszTypeVehiculeCohstOld = default(string);

            vszNumeroMineralogiqueCohstOld = default(string);

            vlfCoefficientValorisationCohstOld = default(double?);

            vszNumeroPosteCohstOld = default(string);
        }
    }
}
