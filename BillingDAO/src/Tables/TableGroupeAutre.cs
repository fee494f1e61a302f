/*
 * Plain record of many nullable settings fields of int, double, string and DateTime type, assigned
 * directly by callers and copied in full by Clone. The class applies no defaults, so a new
 * instance has every setting null, and code that reads a setting must supply its own fallback for
 * each unset value.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableGroupeAutre
    {
		public Nullable<int> vlGraNoEnreg;
		public Nullable<int> vlGraNoEnregGrp;
		public string vszGraRefGuidGrp;
		/// <summary>
		/// Account and section code fields are plain strings; this class does not check their
		/// format or length.
		/// </summary>
		public string vszGraCompteVteTVA;
		public string vszGraCodeSectionAnalytiqueTVA;
		public string vszGraCompteDefautAcompteDeduit;
		public string vszGraCompteDefautTVAAcompteDeduit;
		public string vszGraCodeSectAnaDefautAcompteDeduit;
		public string vszGraCodeSectAnaDefautTVAAcompteDeduit;
		/// <summary>
		/// The vi-prefixed fields are Nullable&lt;int&gt; rather than bool, so the type accepts
		/// null and any integer; which values count as on or off is left to callers.
		/// </summary>
		public Nullable<int> viGraImprFactureAvecCadre;
		public Nullable<int> viGraImprFactureAvecCorrespondanceFrancs;
		public Nullable<int> viGraImprFactureAvecPiedDePagePapillon;
		public Nullable<int> viGraImprFactureAvecQuantiteEgale1;
		public Nullable<int> vlGraImprDecalageAdresseVertical;
		public Nullable<int> viGraImprFactureEnDetail;
		/// <summary>
		/// vlGraImprNoFactureDebut and vlGraImprNoFactureFin are stored independently, so nothing
		/// stops the first from exceeding the second, or either one from being null.
		/// </summary>
		public Nullable<int> vlGraImprNoFactureDebut;
		public Nullable<int> vlGraImprNoFactureFin;
		public string vszGraImprFormatFacture;
		public Nullable<int> viGraLigneComptableAvecNomClient;
		public Nullable<int> viGraLigneComptableSansMois;
		public Nullable<int> viGraLigneComptableSansMillesime;
		public Nullable<int> viGraLigneFactureSansMois;
		public Nullable<int> viGraLigneFactureSansMillesime;
		/// <summary>
		/// The threshold is a Nullable&lt;double&gt;, so null and 0 are distinct values here.
		/// </summary>
		public Nullable<double> vlfGraSeuilMinimumFacturation;
		public string vszGraImprFactNiveauRegroupement;
		public Nullable<int> viGraFactureNonEncoreImprimee;
		public Nullable<int> viGraImprSurPapierEntete;
		public Nullable<int> viGraLigneFactureSansNomColFM;
		public Nullable<int> viGraLigneFactureSansNomColTP;
		public Nullable<int> viGraFactureSansTVA;
		public string vszGraTriListeFacGroupe;
		public Nullable<int> viGraImprFactureSupprEnVotreAimable;
		public Nullable<int> viGraLigneFactureUneSeuleLigneTP;
		public Nullable<int> viGraLigneFactureUneSeuleLigneFM;
		public string vszGraCodeJournalComptabilisation;
		public string vszGraIdentificationZoneRegroupement;
		public Nullable<int> viGraImprSansNbreEtTauxLigneFactureTP;
		public Nullable<int> viGraImprFactureAvecNomPaysClient;
		public Nullable<int> viGraImprFactureSansDetailLignesFOAC;
		public string vszGraImprFactureLibelleSocCapitalEurosChoix;
		public string vszGraImprFactureLibelleSocCapitalEurosLibelleLibre;
		public Nullable<int> viGraImprFactureSansMentionProjet;
		public Nullable<int> viGraImprFactureGenererFichierPDFNumerotation;
		public Nullable<int> viGraImprFactureAlimenterTablesCalculeesNumerotation;
		public Nullable<int> viGraImprEcheancierFactureSurPageDifferenciee;
		/// <summary>
		/// The CO, RC and RF fields come in matching sets of three, and each set is stored as
		/// separate fields rather than as a collection.
		/// </summary>
		public string vszGraImprFactureLibelleLibreForLignesFacturesCO;
		public string vszGraImprFactureLibelleLibreForLignesFacturesRC;
		public string vszGraImprFactureLibelleLibreForLignesFacturesRF;
		public string vszGraImprFactureLibelleLignesFacturesCO;
		public string vszGraImprFactureLibelleLignesFacturesRC;
		public string vszGraImprFactureLibelleLignesFacturesRF;
		public Nullable<int> viGraImprFactureSansTauxLignesFacturesCO;
		public Nullable<int> viGraImprFactureSansTauxLignesFacturesRC;
		public Nullable<int> viGraImprFactureSansTauxLignesFacturesRF;
		public Nullable<int> viGraImprFactureAffPrixUnitaireSiRegrpLigneBU;
		public Nullable<int> viGraImprFactureAffPrixUnitaireSiRegrpLigneLI;
		public Nullable<int> viGraImprFactureAffPrixUnitaireSiRegrpLigneFOAC;
		public Nullable<int> viGraAllMissEntiteForAddFactureManuelle;
		/// <summary>
		/// File names and paths are held only as strings; this class neither checks that they exist
		/// nor opens them.
		/// </summary>
		public string vszGraImprFactModeleNameFactureXml;
		public string vszGraImprFactModeleNameAnnexeXml;
		public string vszGraImprFactModeleNameEcheancierXml;
		public string vszGraImprFactModeleNameFileImage;
		public string vszGraPathFileNameRptFactureForImprFact;
		public string vszGraPathFileNameRptEcheancierForImprFact;
		public string vszGraPathFileNameRptAnnexeForImprFact;
		public string vszGraPositionLogoFactureX;
		public Nullable<int> vlGraNoEnregImg;
		public string vszGraRefGuidImg;
		public string vszGraGuid;
		public Nullable<DateTime> vGraTimeStamp;
        
        /// <summary>
        /// Clone copies every field; all of them are strings or Nullable values, so edits to the
        /// copy leave the original unchanged.
        /// </summary>
        public TableGroupeAutre Clone()
        {
			         return (TableGroupeAutre)this.MemberwiseClone();
        }
    }
}
