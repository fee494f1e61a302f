/*
 * Holds the form's state. It declares a few public fields for use outside the form, private flags
 * (most of them reset by the Load handler), settings read at load time, the four custom grids and
 * the designer-created controls. The LignesFact, Echeancier and Acomptes grids each have three
 * flags (load, leave and row validation), while Annexes has only a load flag. Control fields have
 * no initializer and stay null until InitializeComponent creates them. That is why the constructor
 * attaches handlers only after that call.
 */
using BillingDAO.ConstantsTypes;
using System;
using System.Windows.Forms;


namespace BillingDAO.Forms
{
    public partial class FrmFactureModif01
    {
        /// <summary>
        /// These fields are public so code outside the form can assign or read them. The nullable
        /// types allow null as well as a value.
        /// </summary>
        public int? gvlNoEnregFacFrm;
        public bool gbDatasFactureModified;
        public DateTime? gvDatePeriodeFinVpdFrm;

        /// <summary>
        /// gbTestZonesRgltFrm is set false both on Load and on FormClosed. gbLoadDatasOnFrm is true
        /// only during the data load inside Load.
        /// </summary>
        private bool gbTestZonesRgltFrm;
        private bool gbLoadDatasOnFrm;

        /// <summary>
        /// Both are cleared to null at the start of Load.
        /// </summary>
        private string gszCompteTiersParDefautCompte;
        private string gszCompteTiersParDefautSectAna;

        private ConstantsTypes.StruDroitsCollPriberel gStrDroitsCollPriberel;


        /// <summary>
        /// Filled from ClassesDAO.ParametreGI03 at the start of Load, before the invoice data is
        /// loaded. Until then they hold the bool default, false.
        /// </summary>
        private bool gbFactActPrevActivationFrm;
        private bool gbReglesACRABULIActivationFrm;
        private bool gbColumnCodeSectAnaVisibleFrm;
        private bool gbFactureSaisieDeviseEtrangereJalterioFrm;
        private bool gbFactureSaisieCocherAvoirJalterioFrm;

        /// <summary>
        /// Load does not reset these flags. They start false, as bool fields do.
        /// </summary>
        private bool gbAfficherOngletAcompteFactureFrm;
        private bool gbAfficherOngletEcheancesCalculeesFrm;


        /// <summary>
        /// Each grid has three flags: load, leave and row validation. Load sets all nine flags of
        /// these three grids to false.
        /// </summary>
        private bool gbLoadDataGridLstLignesFactFrm;
        private bool gbLeaveDtgGridLstLignesFactFrm;
        private bool gbRowValidatingDtgGridLstLignesFactFrm;

        private bool gbLoadDataGridEcheancierFrm;
        private bool gbLeaveDtgGridEcheancierFrm;
        private bool gbRowValidatingDtgGridEcheancierFrm;

        private bool gbLoadDataGridLstAcomptesFrm;
        private bool gbLeaveDtgGridLstAcomptesFrm;
        private bool gbRowValidatingDtgGridLstAcomptesFrm;

        /// <summary>
        /// Load does not reset this flag, and the Annexes grid has no leave or row-validation
        /// flags.
        /// </summary>
        private bool gbLoadDataGridAnnexesFrm;

        /// <summary>
        /// These fields have no access modifier, so they are private. There is one grid per grid
        /// tab, and each is served by its own button panel wired in the constructor.
        /// </summary>
        Libraries.CustomDataGridView dtgGridEcheancier;
        Libraries.CustomDataGridView dtgGridLignesFact;
        Libraries.CustomDataGridView dtgGridAnnexes;
        Libraries.CustomDataGridView dtgGridAcomptes;

        /// <summary>
        /// This is the designer's container for components that are disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// InitializeComponent creates these controls. Internal ones are visible across the
        /// assembly and public ones to any caller, so renaming or removing a public control can
        /// affect code outside the form.
        /// </summary>
        internal Panel panelButtonsIcones;
        internal MenuStrip MenuStrip1;
        internal ToolStripMenuItem FichierToolStripMenuItem;
        internal ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal ToolStripMenuItem TraitementsToolStripMenuItem;
        internal ToolStripMenuItem mnuVoirCompteClientToolStripMenuItem;
        internal ToolStripMenuItem ParamètresToolStripMenuItem;
        internal ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
        internal TabControl TabControlAttribDatasGen;
        internal TabPage TabPageAttribDetailLettMiss;
        internal CheckBox chkFactureManuelle;
        internal CheckBox chkFacEnvoyeeVersMP100;
        internal Label Label12;
        internal Label Label11;
        internal TextBox txtNumeroPieceFacture;
        internal Label Label8;
        internal TextBox txtNoEnregFacture;
        internal Label Label7;
        internal TextBox txtLibelleGroupeFacturation;
        internal Label Label3;
        internal TextBox txtNomDossier;
        internal Label Label4;
        internal TextBox txtNomEntiteForFacture;
        internal Label Label5;
        internal TabPage TabPageAttribReglement;
        internal Label lblInformationsBancairesMission;
        internal Panel panelJourFactModeDelaiReglt;
        public Label Label33;
        public Label Label35;
        internal Panel PanelDateReglement;
        public Label Label36;
        internal GroupBox grpImpressionFactures;
        internal TabPage TabPageAttribEcheancier;
        internal Panel PanelEcheancier;
        public Label Label37;
        public Label Label38;
        public Label Label39;
        internal TabPage tabPageAttribLibelles;
        public Label lblTxtPiedFactureMission;
        public Label lblTxtLibelleFactureMission;
        public Label lblTxtTitreFactureMission;
        public Label lblTxtCommentaireFactureMission;
        internal TabPage tabPageAttribControleErr;
        internal TabPage tabPageAttribAcompte;
        public Label Label52;
        internal Label lblDateEcheanceFacture;
        public Button cmdChoixCompteClientFacture;
        public TextBox txtCompteClientFacture;
        internal Label lblCompteClient;
        internal SplitContainer SplitContainer1;
        public TextBox txtDescrErreurCtrl;
        public Label Label6;
        internal TabControl TabControlGrids;
        /// <summary>
        /// Together with the Echeancier, Annexes and Acomptes tab pages, these make up the four
        /// grid tabs.
        /// </summary>
        internal TabPage TabPageGridLignesFacture;
        internal TabPage TabPageGridEcheances;
        public Label Label14;
        internal TextBox txtFacCodeGroupe;
        internal TextBox txtFacCodeEntite;
        internal TextBox txtFacCodeDossier;
        internal CheckBox chkFacRepriseAN;
        internal CheckBox chkFacDatasCalculeesRenseignees;
        internal CheckBox chkFacVerrouillee;
        public TextBox txtEnvoiFactureParMail;
        internal Panel panelDataGridLignesFactures;
        internal Panel panelButtonDatasLignesFacture;
        internal Button cmdExportExcelLignesFacture;
        internal Button cmdReafficherLignesFacture;
        internal Panel panelCompteurLignesFactures;
        internal Label lblLstLigneFactMontantHT;
        internal Label lblDescrLstLigneFactMontantHT;
        public Button cmdChoixAcompteLibelle;
        internal Label lblLstLigneFactNbreHeures;
        internal Label lblDescrLstLigneFactNbreHeures;
        internal Button cmdImprimerFacture;
        internal Panel panelDataGridEcheancier;
        internal Panel panelButtonDatasEcheancier;
        internal Button cmdExportExcelEcheancier;
        internal Button cmdReafficherEcheancier;
        internal Panel panelCompteurEcheancier;
        internal Label lblTotalMontantTTCEcheancier;
        internal Label lblDescrTotalMontantTTCEcheancier;
        internal Button cmdAideEnteteFacture;
        /// <summary>
        /// The Annexes tab's button panel holds only reset, export and redisplay buttons.
        /// </summary>
        internal TabPage tabPageGridAnnexes;
        internal Panel panelDataGridAnnexes;
        internal Panel panelButtonDatasAnnexes;
        internal Button cmdRazAnnexes;
        internal Button cmdExportExcelAnnexes;
        internal Button cmdReafficherAnnexes;
        internal Panel panelCompteurAnnexes;
        internal Label lblTotalMontantHTAnnexes;
        internal Label lblDescrTotalMontantHTAnnexes;
        internal TabPage tabPageAttribPrelevement;
        internal Label lblDateReglementFacture;
        public Button cmdChoixCommentairePrlvt;
        public Label lblTxtCommentairePrlvt;
        internal Label lblTotalMontantAPreleverEcheancier;
        internal Label lblDescrTotalMontantAPreleverEcheancier;
        internal Button cmdAideChkFactureNonPrelevee;
        internal Button cmdAideTxtImputationAvoirPrlvt;
        internal Button cmdVoirCompteClient;
        internal ToolStripMenuItem mnuImprimerLaFactureToolStripMenuItem;
        internal TextBox txtFacCodeJournalComptabilisation;
        internal Label Label1;
        internal CheckBox chkFacPdfFactureElectronique;
        internal CheckBox chkFacDatasCalculeesFactureTVA;
        internal TabPage tabPageAttribCalculEnDevise;
        public Label LblTauxConversionDeviseEtrangere;
        public Label Label9;
        internal Label lblLstLigneFactMontantTotalEnDevise;
        internal Label lblDescrLstLigneFactMontantTotalEnDevise;
        internal TabPage TabPageAttribReferences;
        internal TextBox TxtDescrFactureAvoir;
        internal Label Label13;
        internal TextBox TxtDescrFactureVente;
        internal Label Label10;
        internal CheckBox chkFacAcompte;
        /// <summary>
        /// The Acomptes tab has its own add, delete, reset, export and redisplay buttons, all wired
        /// in the constructor.
        /// </summary>
        internal TabPage TabPageGridAcomptes;
        internal Panel PanelOfPanelsAcomptes;
        internal Panel panelDataGridAcomptes;
        internal Panel panelButtonDatasAcomptes;
        internal Button cmdRazGridAcomptes;
        internal Button cmdExportExcelGridAcomptes;
        internal Button cmdReafficherGridAcomptes;
        internal Button cmdDelOneLineGridAcompte;
        internal Button cmdAddOneLineGridAcompte;
        internal Panel panelCompteurAcomptes;
        internal Label lblLstAcomptesMontantDeduit;
        internal Label Label19;
        internal TextBox TxtAcompteMontantEnDeviseEtrangere;
        public Label Label2;

    }
}
