namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Holds one row of tax settings with each column kept in a New and an Old copy: start and end
    /// dates, normal and reduced rates, the accounts for each rate, a mode string and two default
    /// account strings. The tranche number, the GUID string and the record number are stored once
    /// for the row. Accounts and the mode are free text here, and no allowed set of values is
    /// enforced.
    /// </summary>
    public class StruOneLineHistoEnt
    {
        public int? vlTrancheCehst;

        public System.DateTime? vDateDebutCehstNew;

        public System.DateTime? vDateFinCehstNew;

        /// <summary>
        /// Rates are plain doubles, so nothing here fixes their scale; a value of 20 and one of 0.2
        /// are both accepted as given.
        /// </summary>
        public double? vlfTauxTVANormalCehstNew;

        public double? vlfTauxTVAReduitCehstNew;

        public string vszCompteTVANormalCehstNew;

        public string vszCompteTVAReduitCehstNew;

        public string vszModeTVA_AcquitteeSelonCehstNew;

        public string vszCompteDefautAcompteDeduitCehstNew;

        public string vszCompteDefautTVAAcompteDeduitCehstNew;

        /// <summary>
        /// Shared by both copies and kept as an unparsed string.
        /// </summary>
        public string vszGuidCehst;

        public int? vlNoEnregCehst;

        public System.DateTime? vDateDebutCehstOld;

        public System.DateTime? vDateFinCehstOld;

        public double? vlfTauxTVANormalCehstOld;

        public double? vlfTauxTVAReduitCehstOld;

        public string vszCompteTVANormalCehstOld;

        public string vszCompteTVAReduitCehstOld;

        public string vszModeTVA_AcquitteeSelonCehstOld;

        public string vszCompteDefautAcompteDeduitCehstOld;

        public string vszCompteDefautTVAAcompteDeduitCehstOld;

        /// <summary>
        /// Resets all twenty-one fields to null, the account and mode strings included. Afterwards
        /// HasValue is false on every rate and date.
        /// </summary>
        public void Initialize()
        {
            vlTrancheCehst = default(int?);

            vDateDebutCehstNew = default(System.DateTime?);

            vDateFinCehstNew = default(System.DateTime?);

            vlfTauxTVANormalCehstNew = default(double?);

            vlfTauxTVAReduitCehstNew = default(double?);

            vszCompteTVANormalCehstNew = default(string);

            vszCompteTVAReduitCehstNew = default(string);

            vszModeTVA_AcquitteeSelonCehstNew = default(string);

            vszCompteDefautAcompteDeduitCehstNew = default(string);

            vszCompteDefautTVAAcompteDeduitCehstNew = default(string);

            vszGuidCehst = default(string);

            vlNoEnregCehst = default(int?);

            vDateDebutCehstOld = default(System.DateTime?);

            vDateFinCehstOld = default(System.DateTime?);

            vlfTauxTVANormalCehstOld = default(double?);

            vlfTauxTVAReduitCehstOld = default(double?);

            vszCompteTVANormalCehstOld = default(string);

            vszCompteTVAReduitCehstOld = default(string);

            vszModeTVA_AcquitteeSelonCehstOld = default(string);

            vszCompteDefautAcompteDeduitCehstOld = default(string);

            vszCompteDefautTVAAcompteDeduitCehstOld = default(string);
        }
    }
}
