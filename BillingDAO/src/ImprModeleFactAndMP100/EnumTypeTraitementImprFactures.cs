/*
 * Gives names to the invoice job codes 20 to 38, one per value with no gaps, so none of them
 * overlaps the codes 9, 10 and 12 that callers set as plain numbers.
 */
namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// The invoice job kinds held in StruImprFactures.iTypeTraitement (an int: 9 and 10 are the accounting exports, 12 the mail batch, set as numbers by their callers).
    /// </summary>
    public static class EnumTypeTraitementImprFactures
    {
        public const int ConcatenerPDFFacturesElectro = 20;
        public const int GenererPDFFacturesElectro = 21;
        public const int ImprimerFactures = 22;
        /// <summary>
        /// ConstGestionAbonnements.gcDatasEnvoiMp100_ImprimerLesFactures also has the value 23 and
        /// is documented for the same iTypeTraitement field, so a stored 23 matches both names.
        /// </summary>
        public const int ComptabiliserFactures = 23;
        public const int GenererFacturesTransfert = 24;
        public const int GenererPDFFacturePrelevement = 25;
        public const int GenererPDFFacturePrelevementEcheance = 26;
        public const int DenumeroterFactures = 27;
        public const int VerrouillerFactures = 28;
        public const int GenererPDFVerrouillerFacturePrelevement = 29;
        public const int DeverrouillerFactures = 30;
        public const int GenererPDFDeverrouillerFacturePrelevement = 31;
        public const int GenererPDFRegenererFactures = 32;
        public const int GenererPDFFactures = 33;
        public const int GenererPDFFactModelisees = 34;
        public const int GenererPDFFactureOneOnlyModelisees = 35;
        public const int GenererPDFFactureOnly = 36;
        public const int AlimenterDonneesCalculeesFactures = 37;
        /// <summary>
        /// The highest code here, so 39 is the next value this class does not use.
        /// </summary>
        public const int GenererFichiersJSONFactures = 38;
    }
}
