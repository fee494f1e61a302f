/*
 * Holds the settings for printing an invoice: paths and file names for layout descriptions, JSON
 * data and output files, a modelling address, output and mode choices, record numbers and filter
 * flags. Initialize leaves these values untouched, and Clone returns a fully separate copy.
 */
using System;

namespace CalneLia.BillingCore.ConstantsTypes
{
    // Fichier StruImprFactureXml.cs
    /// <summary>
    ///définition du type StruImprFactureXml
    /// </summary>
    public class StruImprFactureXml
    {
        #region Déclarations des variables liées aux fonctions
        public string vszPathFileNameLigneFactureDescrXml;
        public string vszPathFileNameLigneAnnexeDescrXml;
        public string vszPathFileNameLigneEcheancierDescrXml;
        public string vszPathFileNameLigneTVADescrXml;
        public string vszPathFileNameEntetePiedFactureDescrXml;
        public string vszPathFileNameEntetePiedFactureDatasJson;
        public string vszPathFileNameConfigXmlFactureModelisation;
        public string vszAdresseHttpForModelisation;
        public string vszPathFileNamePSImprFactFrm;
        public string vszPathFileNamePDFImprFactFrm;
        public string vszPathFileNamePDFElectroImprFactFrm;
        public string vszDestinationImprFactPDFFileNamePathFrm;
        public string vszFileNamePSImprFactFrm;
        public string vszFileNamePDFImprFactFrm;
        public string vszFileNamePDFElectroImprFactFrm;
        public string vszDestinationImprFactPDFFileNameFrm;
        public string vszClasseDescrForImprFactFrm;
        public string vszChoixModeImprFactures;
        public string vszChoixSortieForImprFacFrm;
        /// <summary>
        /// Both record numbers are nullable and stay null until assigned, so zero counts as a real
        /// value rather than "none".
        /// </summary>
        public Nullable<int> vlNoEnregFacForImprFacFrm;
        public Nullable<int> vlNoEnregFacFrm;
        /// <summary>
        /// The Only flags default to false, which means no restriction applies until one is set.
        /// </summary>
        public bool bOnlyPHFForImprFacFrm;
        public bool bOnlyNonEnvoyeesParMailForImprFacFrm;
        public bool bChoixModeReglementForImprFacFrm;
        public bool bOnlyFacturesProjetForImprFacFrm;
        public bool bOnlyFacturesAcompteForImprFacFrm;
        public bool bOnlyFacturesAvoirForImprFacFrm;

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
        public StruImprFactureXml Clone()
        {
            // The members are strings, nullable ints and bools, so the memberwise copy shares
            // nothing that can change.
            var Obj = (StruImprFactureXml)this.MemberwiseClone();

            return Obj;
        }
    }
}
