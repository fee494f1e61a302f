/*
 * Bundles the state of a time-entry screen: grid, tree view, total label and context menu, many
 * feature flags and column-visibility settings, FM and KM amounts, and the current line with its
 * running totals. Initialize builds the mission tables and the current line and sets the grid
 * choice to Aucun.
 */
namespace BillingDAO.ConstantsTypes
{
    using System.Windows.Forms;
    using BillingDAO.Libraries;
    using BillingDAO.Tables;
    using ADODB;

    /// <summary>
    /// Description résumée de StruSaisieTemps.
    /// </summary>
    public class StruSaisieTemps
    {
        #region Membres

	    /// <summary>
	    /// Created and initialized only by Initialize; it is null until that call.
	    /// </summary>
	    public StruTablesMission strTablesMission;

        public CustomDataGridView grdDataGridTP;
        public TreeView trvTreeView;
        public Label lblTotalHeuresTP;

        public int lNoZoneInError;

        public bool bSaisieAssisteeSaisieTemps;
        public bool bSaisieColonneCodeActiviteSaisieTemps;
        public bool bSaisieColonneCodeActiviteFraisDebours;
        public bool bSaisieLibelleLibreSaisieFD;
        public bool bTesterSaisieColonneActiviteNonPrevueSaisieTemps;
        public bool bSaisieForfaitActivite;
        public bool bAfficherCalendCollOnYearFrm;
        public bool bFactActPrevActivation;
        public bool bStockageJustificatifFMInBddSql;
        public bool bReglesACRABULIActivation;

        public bool bMoisTempsVerrouilleFrm;
        public int lIndiceLigne;

        public string vszLieuSaisieTempsFrm;
        public string vszCommentaireFacturationFrm;
        public double? vlfMontantTTCForFM;
        public double? vlfMontantTVAForFM;
        public double? vlfNombreForKM;
        public int? vlNoEnregProFMKM;
        public string vszProGuidFMKM;
        public string vszLibelleForFMKM;
        public string szCodeCategorieFMKM;
        public string szCodeProduitFMKM;
        public bool bSupprEnregFMKM;

        public EnumGridSaisieTemps enumGridSaisieTemps;
        public EnumImprSaisieTemps enumImprSaisieTemps;

        /// <summary>
        /// Each Initialize call replaces it with a new, initialized instance, so any earlier line
        /// state is dropped rather than cleared in place.
        /// </summary>
        public StruOneLineSaisieTemps strOneLineSaisieTemps;

        public double? vlfSumNbreHeures;
        public int? vlRowIndexTPCurrent;
        public bool bReadOnly;
        public bool bVisibleFDAll;
        public bool bVisibleTPAll;

        public bool bFirstColumnsVisible;
        public bool bColumnNoJourVisible;
        public bool bColumnDateVisible;
        public bool bColumnActNonPrevVisible;
        public bool bColumnLibelleLibreVisible;
        public bool bColumnCmdCommentFacturationVisible;
        public bool bColumnsForfaitActiviteVisible;
        public bool bColumnCodeActiviteVisible;
        public string szColumnNameCodeActivite;
        public string szColumnNameLibelleActivite;
        public string szColumnNameLibelleLibre;
        public string szColumnNameNombrePro;

        public int lIndexNewColumn;
        public int lIndexNewRow;

        public ContextMenuStrip contextMenuCollabSemaine;

        #endregion

        /// <summary>
        /// Sets only the nested mission tables, the current line and the grid enum. The UI
        /// references, flags, column settings and FM and KM fields are untouched, so a reused
        /// instance keeps them.
        /// </summary>
        public void Initialize()
        {
	        this.strTablesMission = new StruTablesMission();

            this.strOneLineSaisieTemps = new StruOneLineSaisieTemps(); 
            this.strOneLineSaisieTemps.Initialize();

            this.strTablesMission.Initialize();
	        // Resets the grid choice to Aucun, even if a grid was chosen earlier.
	        this.enumGridSaisieTemps = EnumGridSaisieTemps.Aucun;
        }
    }
}
