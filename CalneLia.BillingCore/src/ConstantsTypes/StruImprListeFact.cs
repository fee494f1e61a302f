/*
 * Holds the criteria for printing an invoice list: a due-date range, a payment mode, a sort
 * criterion, two group numbers and many include or exclude flags. Initialize does not reset any of
 * them. Clone returns an independent copy because every member is a value or an immutable string.
 */
using System;

namespace CalneLia.BillingCore.ConstantsTypes
{
    // Fichier StruImprListeFact.cs
    /// <summary>
    ///définition du type StruImprListeFact
    /// </summary>
    public class StruImprListeFact
    {
        #region Déclarations des variables liées aux fonctions
        /// <summary>
        /// The start and end of the due-date range are separate nullable values. Nothing here
        /// checks that start comes before end or that both are set.
        /// </summary>
        public Nullable<DateTime> vDateEcheanceFactureDebutFrm;
        public Nullable<DateTime> vDateEcheanceFactureFinFrm;
        public string vszImprFactModeRegltFrm;
        public bool bImprFactSansPHFNonVerrouillesFrm;
        public bool bImprFactSansPHFVerrouillesFrm;
        public bool bImprFactSansFacturesProjetFrm;
        public bool bImprFactSansFacturesComptaFrm;
        public bool bImprFactSansFacturesImprFrm;
        public bool bImprFactSansFactureVerrFrm;
        public string vszImprFactCritereTriFrm;
        /// <summary>
        /// Nullable group numbers stay null until assigned.
        /// </summary>
        public Nullable<int> viGrpFacturesRepriseANFrm;
        public Nullable<int> viGrpFactVerrFacturePHFFrm;
        public bool bImprFactSansFacturesFrm;
        public bool bImprFactSansPHFFrm;
        public bool bImprFactAvecFacturesAcompteFrm;
        public bool bImprFactAvecDetailFrm;
        public bool bImprFactClotureDefinitiveFrm;
        /// <summary>
        /// This series of bools with the JoDeFa prefix shares one naming pattern, and each defaults
        /// to false. They are separate fields with no grouping or mask behind them.
        /// </summary>
        public bool bJoDeFaFOFrm;
        public bool bJoDeFaACFrm;
        public bool bJoDeFaRAFrm;
        public bool bJoDeFaTPFrm;
        public bool bJoDeFaLIFrm;
        public bool bJoDeFaBUFrm;
        public bool bJoDeFaFDFrm;
        public bool bJoDeFaFMFrm;
        public bool bJoDeFaCOFrm;
        public bool bJoDeFaRCFrm;
        public bool bJoDeFaRFFrm;
        public bool bJoDeFaPRFrm;
        public bool bJoDeFaACFOFrm;
        public bool bJoDeFaRAFOFrm;
        public bool bJoDeFaANFrm;
        public bool bJoDeFaFOACFrm;
        public bool bJoDeFaACBUFrm;
        public bool bJoDeFaACLIFrm;
        public bool bJoDeFaRABUFrm;
        public bool bJoDeFaRALIFrm;

        #endregion

        /// <summary>
        /// Function <b>Initialize</b> .
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Function <b>Clone</b> .
        /// </summary>
        public StruImprListeFact Clone()
        {
            // A memberwise copy is enough here because there are no reference members besides
            // strings.
            var Obj = (StruImprListeFact)this.MemberwiseClone();

            return Obj;
        }
    }
}
