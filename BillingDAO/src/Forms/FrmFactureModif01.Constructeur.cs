/*
 * Sets up the invoice editing form. It stores the caller's ArgumentsDAO and ClassesDAO pair and
 * creates the helper objects that work from that pair. It then runs the designer setup and
 * subscribes the form's handlers for the Acomptes, LignesFacture, Annexes and Echeancier grid
 * buttons, the menu, text validation, hover help and the payment-date options. Nothing is read
 * from the database here: the data load waits for the Load handler, which runs when the form is
 * first shown. Each subscription is made once, so each handler runs once per event raised.
 */
using BillingDAO.Libraries;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using BillingDAO.Others;

namespace BillingDAO.Forms
{
    public partial class FrmFactureModif01 : Form
    {
        /// <summary>
        /// The shared argument object is kept for the life of the form. The helpers below receive
        /// this same instance.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Each helper is built from the same ArgumentsDAO and ClassesDAO pair, so all of them work
        /// against the context the caller passed in.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Comptes01 Comptes01 { get; set; }

        /// <summary>
        /// Both arguments are stored before the helpers are built, and each helper receives the
        /// same two references. A null argument is stored and passed on unchanged, since nothing
        /// here checks it.
        /// </summary>
        public FrmFactureModif01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Some helpers get the parameters and others get the properties that were just
            // assigned. Both hold the same references at this point, so the result is identical.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO,myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
            // RazStructTables is the only helper built without the argument pair.
            RazStructTables = new RazStructTables();
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO,myClassesDAO);
            Comptes01 = new Comptes01(ArgumentsDAO, ClassesDAO);

            // InitializeComponent must run before every subscription below. It creates the
            // controls, and until then the control fields are null, so adding a handler to one
            // would throw a NullReferenceException.
            InitializeComponent();
            // The icon is assigned after InitializeComponent, so this value replaces whatever the
            // designer set.
            Icon = EnumResources.copieTableSqlSvr;

            // évènements sur le form
            Load += FrmFactureModif01_Load;

            // Load runs after this constructor has finished, when the form is first displayed.
            // FormClosed runs once the form has closed and clears two of the flags that Load sets.
            FormClosed += FrmFactureModif01_FormClosed;

            // évènements sur les datagridviews associés à la mission
            cmdReafficherGridAcomptes.Click += cmdReafficherGridAcomptes_Click;
            cmdReafficherGridAcomptes.MouseHover += cmdReafficherGridAcomptes_MouseHover;
            cmdExportExcelGridAcomptes.Click += cmdExportExcelGridAcomptes_Click;
            cmdExportExcelGridAcomptes.MouseHover += cmdExportExcelGridAcomptes_MouseHover;
            // The Acomptes grid gets add and delete buttons, in addition to redisplay, export and
            // reset.
            cmdAddOneLineGridAcompte.Click += cmdAddOneLineGridAcompte_Click;
            cmdAddOneLineGridAcompte.MouseHover += cmdAddOneLineGridAcompte_MouseHover;
            cmdDelOneLineGridAcompte.MouseHover += cmdDelOneLineGridAcompte_MouseHover;
            cmdDelOneLineGridAcompte.Click += cmdDelOneLineGridAcompte_Click;
            cmdRazGridAcomptes.MouseHover += cmdRazGridAcomptes_MouseHover;
            cmdRazGridAcomptes.Click += cmdRazGridAcomptes_Click;

            // évènements sur les datagridviews associés à la mission
            cmdReafficherLignesFacture.Click += cmdReafficherLignesFacture_Click;
            cmdReafficherLignesFacture.MouseHover += cmdReafficherLignesFacture_MouseHover;
            cmdExportExcelLignesFacture.Click += cmdExportExcelLignesFacture_Click;
            cmdExportExcelLignesFacture.MouseHover += cmdExportExcelLignesFacture_MouseHover;
            cmdAddOneLineLignesFacture.Click += cmdAddOneLineLignesFacture_Click;
            cmdAddOneLineLignesFacture.MouseHover += cmdAddOneLineLignesFacture_MouseHover;
            cmdDelOneLineLignesFacture.MouseHover += cmdDelOneLineLignesFacture_MouseHover;
            cmdDelOneLineLignesFacture.Click += cmdDelOneLineLignesFacture_Click;
            cmdRazLignesFactures.MouseHover += cmdRazLignesFactures_MouseHover;
            cmdRazLignesFactures.Click += cmdRazLignesFactures_Click;



            // évènements sur les datagridviews associés à la mission
            cmdExportExcelAnnexes.Click += cmdExportExcelAnnexes_Click;
            cmdExportExcelAnnexes.MouseHover += cmdExportExcelAnnexes_MouseHover;
            cmdRazAnnexes.MouseHover += cmdRazAnnexes_MouseHover;
            cmdRazAnnexes.Click += cmdRazAnnexes_Click;
            cmdReafficherAnnexes.Click += cmdReafficherAnnexes_Click;
            cmdReafficherAnnexes.MouseHover += cmdReafficherAnnexes_MouseHover;


            // évènements sur les datagridviews associés à la mission
            cmdExportExcelEcheancier.Click += cmdExportExcelEcheancier_Click;
            cmdExportExcelEcheancier.MouseHover += cmdExportExcelEcheancier_MouseHover;
            cmdDelOneLineEcheancier.MouseHover += cmdDelOneLineEcheancier_MouseHover;
            cmdDelOneLineEcheancier.Click += cmdDelOneLineEcheancier_Click;
            cmdAddOneLineEcheancier.Click += cmdAddOneLineEcheancier_Click;
            cmdAddOneLineEcheancier.MouseHover += cmdAddOneLineEcheancier_MouseHover;
            cmdRazEcheancier.MouseHover += cmdRazEcheancier_MouseHover;
            cmdRazEcheancier.Click += cmdRazEcheancier_Click;
            cmdReafficherEcheancier.Click += cmdReafficherEcheancier_Click;
            cmdReafficherEcheancier.MouseHover += cmdReafficherEcheancier_MouseHover;





            // menu bar
            mnuVoirCompteClientToolStripMenuItem.Click += mnuVoirCompteClientToolStripMenuItem_Click;
            mnuImprimerLaFactureToolStripMenuItem.Click += mnuImprimerLaFactureToolStripMenuItem_Click;
            mnuChoixDesCouleursToolStripMenuItem.Click += mnuChoixDesCouleursToolStripMenuItem_Click;
            mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;

            // Validating fires when focus leaves each of these boxes. A handler that sets e.Cancel
            // keeps focus in the box until the value passes its check.
            txtAcompteMontant.Validating += txtAcompteMontant_Validating;
            txtTauxConversionDeviseEtrangere.Validating += txtTauxConversionDeviseEtrangere_Validating;
            txtFacImputationAvoirPrlvt.Validating += txtFacImputationAvoirPrlvt_Validating;

            txtFacDateFacture.MouseHover += txtFacDateFacture_MouseHover;
            txtFacDateFacture.Validating += txtDateFacture_Validating;

            chkFactureManuelle.MouseHover += chkFactureManuelle_MouseHover;
            chkFacAcompte.MouseHover += chkFacAcompte_MouseHover;
            chkFacLimiterFraisComplAuxFO_AC.MouseHover += chkFacLimiterFraisComplAuxFO_AC_MouseHover;
            chkFacSansLeNom.MouseHover += chkFacSansLeNom_MouseHover;
            chkFacAvecTvaIntra.MouseHover += chkFacAvecTvaIntra_MouseHover;
            txtTitreFactureMission.MouseHover += txtTitreFactureMission_MouseHover;
            txtCommentairePrlvt.MouseHover += txtCommentairePrlvt_MouseHover;
            txtCommentaireFactureMission.MouseHover += txtCommentaireFactureMission_MouseHover;
            txtPiedFactureMission.MouseHover += txtPiedFactureMission_MouseHover;
            txtLibelleComptabilisation.MouseHover += txtLibelleComptabilisation_MouseHover;


            cmdAideTxtImputationAvoirPrlvt.Click += cmdAideTxtImputationAvoirPrlvt_Click;
            cmdAideChkFactureNonPrelevee.Click += cmdAideChkFactureNonPrelevee_Click;
            cmdAideEnteteFacture.Click += cmdAideEnteteFacture_Click;
            cmdImprimerFacture.Click += cmdImprimerFacture_Click;
            cmdImprimerFacture.MouseHover += cmdImprimerLignesFacture_MouseHover;
            cmdVoirCompteClient.Click += cmdVoirCompteClient_Click;
            cmdVoirCompteClient.MouseHover += cmdVoirCompteClient_MouseHover;

            CmdChoixDeviseEtrangere.MouseHover += CmdChoixDeviseEtrangere_MouseHover;
            CmdChoixDeviseEtrangere.Click += CmdChoixDeviseEtrangere_Click;
            cmdChoixCompteClientFacture.MouseHover += cmdChoixCompteClientFacture_MouseHover;

            cmdChoixCompteClientFacture.Click += cmdChoixCompteClientFacture_Click;

            // Only the Click handlers of the choice buttons are attached here. Their MouseHover
            // handlers come from ClassesDAO.Factures01 and are attached in Load.
            cmdChoixAcompteLibelle.Click += cmdChoixAcompteLibelle_Click;
            cmdChoixCommentairePrlvt.Click += cmdChoixCommentairePrlvt_Click;
            cmdChoixCommentaireFactureMission.Click += cmdChoixCommentaireFactureMission_Click;
            cmdChoixLibelleComptabilisation.Click += cmdChoixLibelleComptabilisation_Click;
            cmdChoixLibelleFactureMission.Click += cmdChoixLibelleFactureMission_Click;
            cmdChoixPiedFactureMission.Click += cmdChoixPiedFactureMission_Click;
            cmdChoixTitreFactureMission.Click += cmdChoixTitreFactureMission_Click;


            // Besides user selections, a ComboBox also raises SelectedValueChanged when its data
            // source or selection is set in code, for example while the form is being filled.
            dbcDelaiReglement.SelectedValueChanged += dbcDelaiReglement_SelectedValueChanged;

            // Radio buttons in one container raise CheckedChanged both for the button being
            // cleared and for the one being checked. Switching options therefore runs two of these
            // handlers in turn.
            optDateRgltDateDeFacture.CheckedChanged += optDateRgltDateDeFacture_CheckedChanged;
            optDateRgltDeCeMois.CheckedChanged += optDateRgltDeCeMois_CheckedChanged;
            optDateRgltFinDeMois.CheckedChanged += optDateRgltFinDeMois_CheckedChanged;
            optDateRgltIndefini.CheckedChanged += optDateRgltIndefini_CheckedChanged;
            optDateRgltMoisSuivant.CheckedChanged += optDateRgltMoisSuivant_CheckedChanged;
            optDateRgltMoisSuivant10.CheckedChanged += optDateRgltMoisSuivant10_CheckedChanged;
            optDateRgltMoisSuivant20.CheckedChanged += optDateRgltMoisSuivant20_CheckedChanged;

            // These two boxes are validated on focus leave, like the amount boxes above.
            txtJourDateReglement.Validating += txtJourDateReglement_Validating;
            txtFacDateEcheanceFacture.Validating += txtFacDateEcheanceFacture_Validating;

            // Like the delay combo box, dbcTypeEcheance also reacts to selections made in code as
            // well as by the user.
            dbcTypeEcheance.SelectedValueChanged += dbcTypeEcheance_SelectedValueChanged;
        }
    }
}
