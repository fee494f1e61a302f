/*
 * Shows a dialog that edits one ClsTableClassesAppli record, gClsCla, either as a filter for the
 * class manager or as the new values for selected rows, depending on gbFiltreDatasVpdFrm. The
 * opener sets gClsCla and the mode flag before the form is shown. Load then fills the three combos
 * from the database, copies every integer flag of the record into its checkbox, and wires Enter
 * and Escape on nearly every control. Validating resets the record, rebuilds it from the controls,
 * sets gbValiderResFrm to true and closes. Cancelling closes with the flag false, and both public
 * fields stay readable after the form has closed.
 */
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Others;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Security.AccessControl;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmGestionClasses02 : Form
    {
        /// <summary>
        /// One data-combo helper per combo, so each keeps its own loaded rows. All three are
        /// created in the constructor and filled again on every call to LoadDatasForFiltreFrm.
        /// </summary>
        private ClsForDataCombo clsForDataComboClaCategorieClassFile;
        private ClsForDataCombo clsForDataComboClaCodeClassFile;
        private ClsForDataCombo clsForDataComboClaNomClassFile;
        /// <summary>
        /// Result flag: OnValidateFrm sets it true and AbortAndCloseForm sets it false, each just
        /// before Close. Closing the window by any other route leaves it as it was, which on a
        /// fresh form is the bool default, false.
        /// </summary>
        public bool gbValiderResFrm;
        /// <summary>
        /// Mode flag read by Load, LoadDatasForFiltreFrm and OnValidateFrm. True is filter mode,
        /// where the code and name combos are shown, restored and read back. False hides them, and
        /// their record fields stay in the reset state on validation. It must be set before the
        /// form is shown, because Load reads it.
        /// </summary>
        public bool gbFiltreDatasVpdFrm;

        /// <summary>
        /// The record shared with the opener. It is copied into the controls on Load and on RAZ,
        /// and rebuilt from them on validation. It is created empty here, so the opener must fill
        /// it before Load if the controls are to show existing values.
        /// </summary>
        public ClsTableClassesAppli gClsCla;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Supplies the SELECT text for each of the three combos, built from the same two DAO
        /// objects as the rest of the form.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Builds the helpers and the record first, then creates the controls. Handlers are
        /// attached only after InitializeComponent, because the button fields are null until it has
        /// run and subscribing earlier would throw.
        /// </summary>
        public FrmGestionClasses02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            clsForDataComboClaCategorieClassFile = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboClaCodeClassFile = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboClaNomClassFile = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            gClsCla = new ClsTableClassesAppli(ArgumentsDAO, ClassesDAO);

            InitializeComponent();

            this.Icon = EnumResources.copieTableSqlSvr;

            // Load runs only when the form is shown, so the opener can still set gClsCla and
            // gbFiltreDatasVpdFrm between construction and display.
            this.FormClosed += FrmGestionClasses02_FormClosed;
            this.Load += FrmGestionClasses02_Load;

            cmdRazCtrl.Click += cmdRazCtrl_Click;
            cmdRazCtrl.KeyDown += cmdRazCtrl_KeyDown;

            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;

            // cmdValider gets only Click here; its Enter/Escape KeyDown handler is attached in
            // Load along with the other controls.
            cmdValider.Click += cmdValider_Click;

        }

        private void FrmGestionClasses02_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Fills the combos, then pushes the record into the controls. The order matters: a combo's
        /// SelectedValue can only match a row once its data is bound, so the selection lines at the
        /// end must come after the three loads. Called from Load and again from RAZ, so each call
        /// reopens a connection and reruns all three queries.
        /// </summary>
        private void LoadDatasForFiltreFrm()
        {
            // Passed by ref so the library can open the connection and hand it back. The same
            // connection serves all three loads and is closed once, after the last one.
            SqlConnection varCnnChn = null;

            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref varCnnChn, 3);

            // Each combo follows the same pair of steps: load rows with its own query under the
            // table name ClassesAppli, then bind the combo to them with the column name passed
            // twice.
            clsForDataComboClaCategorieClassFile.LoadDatas(varCnnChn, RenvQrySelectCtrl01.szQryCtrlClaCategorieClassFile(), "ClassesAppli");
            clsForDataComboClaCategorieClassFile.ConnectDbComboToDatas(dbcClaCategorieClassFile, "claCategorieClassFile", "claCategorieClassFile", null);

            clsForDataComboClaCodeClassFile.LoadDatas(varCnnChn, RenvQrySelectCtrl01.szQryCtrlClaCodeClassFile(), "ClassesAppli");
            clsForDataComboClaCodeClassFile.ConnectDbComboToDatas(dbcClaCodeClassFile, "claCodeClassFile", "claCodeClassFile", null);

            clsForDataComboClaNomClassFile.LoadDatas(varCnnChn, RenvQrySelectCtrl01.szQryCtrlClaNomClassFile(), "ClassesAppli");
            clsForDataComboClaNomClassFile.ConnectDbComboToDatas(dbcClaNomClassFile, "claNomClassFile", "claNomClassFile", null);

            // The connection is closed before the checkbox pass, because everything after this
            // point reads only gClsCla.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(varCnnChn);

            // Depuis la table
            // ***************
            chkClaVersionDev.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaVersionDev));
            // Each integer flag becomes a value through CopyLibrary.vbRenvBooleanWithInteger, then
            // a CheckState through Library.bChkNullFalse. The designer starts every checkbox as
            // Indeterminate, so this pass decides what the user sees first. Every checkbox here
            // has a matching write in OnValidateFrm; a new flag needs a line in both places, or it
            // will not make the round trip.
            chkClaVersionParc.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaVersionParc));
            chkClaVersionClient.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaVersionClient));
            chkClaVersionPlusUn.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaVersionPlusUn));

            // Patch inclusion flags, one per target (dev, plus un, client, parc), shown in the
            // Patch group.
            chkClaInclureDansPatchDev.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaInclureDansPatchDev));
            chkClaInclureDansPatchPlusUn.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaInclureDansPatchPlusUn));
            chkClaInclureDansPatchClient.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaInclureDansPatchClient));
            chkClaInclureDansPatchParc.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaInclureDansPatchParc));

            chkClaPatchDevSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaPatchDevSansTestDate));
            chkClaPatchPlusUnSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaPatchPlusUnSansTestDate));
            chkClaPatchClientSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaPatchClientSansTestDate));
            chkClaPatchParcSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaPatchParcSansTestDate));

            // The six copy "without date test" flags, which live in the separate grpCopieTestDate
            // group rather than in the Copie group.
            chkClaCopyPathFileVersVersionPlusUnSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopyPathFileVersVersionPlusUnSansTestDate));
            chkClaCopyPathFileVersVersionParcSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopyPathFileVersVersionParcSansTestDate));
            chkClaCopyPathFileVersVersionClientSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopyPathFileVersVersionClientSansTestDate));
            chkClaCopyDevVersVersionPlusUnSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopyDevVersVersionPlusUnSansTestDate));
            chkClaCopyDevVersVersionParcSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopyDevVersVersionParcSansTestDate));
            chkClaCopyDevVersVersionClientSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopyDevVersVersionClientSansTestDate));

            chkClaRechInSubDirectories.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaRechInSubDirectories));
            chkClaPatchDevSetDateHourNow.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaPatchDevSetDateHourNow));
            chkClaPatchPlusUnSetDateHourNow.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaPatchPlusUnSetDateHourNow));
            chkClaPatchClientSetDateHourNow.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaPatchClientSetDateHourNow));
            chkClaPatchParcSetDateHourNow.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaPatchParcSetDateHourNow));

            chkClaCopierDevVersVersionClient.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopierDevVersVersionClient));
            chkClaCopierParcVersVersionClient.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopierParcVersVersionClient));
            chkClaCopierVersionClientVersDev.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopierVersionClientVersDev));
            chkClaCopierVersionPlusUnVersDev.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopierVersionPlusUnVersDev));
            chkClaCopierVersionParcVersDev.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopierVersionParcVersDev));
            chkClaCopierVersionClientVersParc.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopierVersionClientVersParc));
            chkClaCopierDevVersVersionPlusUn.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopierDevVersVersionPlusUn));
            chkClaCopierDevVersVersionParc.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopierDevVersVersionParc));
            chkClaCopierPathFileVersPlusUn.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopierPathFileVersPlusUn));
            chkClaCopierPathFileVersParc.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopierPathFileVersParc));
            chkClaCopierPathFileVersClient.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopierPathFileVersClient));
            chkClaSupprimerAvantCopie.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaSupprimerAvantCopie));

            // The save flags and the copy-to-another-file flag, all in the grpSauvegardePlusUn
            // group.
            chkClaSauverVersionPlusUn.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaSauverVersionPlusUn));
            chkClaSauverVersionParc.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaSauverVersionParc));
            chkClaSauverVersionClient.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaSauverVersionClient));
            chkClaCopyFileToAnotherFile.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaCopyFileToAnotherFile));

            chkClaClasseCoala.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaClasseCoala));

            // Application flags, one per checkbox in grpApplication, in the same order as they are
            // written back in OnValidateFrm.
            chkClaAppliPRIBERELCal.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaAppliPRIBERELCal));
            chkClaAppliGestCab.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaAppliGestCab));
            chkClaAppliCommun.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaAppliCommun));
            chkClaAppliDossier.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaAppliDossier));

            chkClaAppliInstallSqlServer.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaAppliInstallSqlServer));
            chkClaAppliGestCont.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaAppliGestCont));
            chkClaAppliDecisionnel.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaAppliDecisionnel));
            chkClaAppliAdminSite.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaAppliAdminSite));
            chkClaAppliGI1.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaAppliGI1));
            chkClaAppliEE.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaAppliEE));
            chkClaAppliPaye.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaAppliPaye));
            chkClaAppliCompta.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(gClsCla.viClaAppliCompta));

            // The rank integer is formatted by Library.vszFixWithInteger, then passed through
            // CopyLibrary.szNullVide before it reaches the text box. OnValidateFrm parses this
            // text back into vlClaRangClassement.
            txtClaRangClassement.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(gClsCla.vlClaRangClassement));

            // The category is selected only when bTesteIsNull reports a value in the record.
            // Otherwise the combo keeps whatever selection binding gave it.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(gClsCla.vszClaCategorieClassFile)) { dbcClaCategorieClassFile.SelectedValue = gClsCla.vszClaCategorieClassFile; }

            // Code and name are restored only in filter mode, where those combos are visible. In
            // the other mode Load hides them and OnValidateFrm never reads them.
            if (gbFiltreDatasVpdFrm)
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(gClsCla.vszClaCodeClassFile)) { dbcClaCodeClassFile.SelectedValue = gClsCla.vszClaCodeClassFile; }
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(gClsCla.vszClaNomClassFile)) { dbcClaNomClassFile.SelectedValue = gClsCla.vszClaNomClassFile; }
            }
        }

        private void FrmGestionClasses02_Load(object sender, EventArgs e)
        {
            // The filter-mode title repeats the one set in the designer; only the edit mode
            // actually changes the caption.
            if (gbFiltreDatasVpdFrm) { this.Text = "Choix du filtre : gestionnaire de classes"; }
            else
            {
                this.Text = "Modification des lignes sélectionnées";

                // Hiding both combos and their labels keeps code and name out of the edit mode.
                // This matches OnValidateFrm, which skips them when the flag is false.
                dbcClaCodeClassFile.Visible = false;
                lblCodeClasseFichier.Visible = false;
                dbcClaNomClassFile.Visible = false;
                lblNomClasseFichier.Visible = false;
            }

            // The title and visibility are settled before the data pass, so the pass always runs
            // against the final mode.
            this.LoadDatasForFiltreFrm();

            // Enter validates and Escape cancels from the Valider button, the panel, each group
            // box, every checkbox, the text box and the three combos. Labels are not wired, and
            // neither are the Annuler and RAZ buttons, which keep their own handlers from the
            // constructor. A control added to the panel needs its own line here to get the same
            // keys.
            cmdValider.KeyDown += KeyDownOnListAndValider;

            panelGrpAndCheckBoxes.KeyDown += KeyDownOnListAndValider;

            // Group box first, then each of its checkboxes, following the same grouping as the
            // designer; the later blocks keep this pattern.
            grpCopieTestDate.KeyDown += KeyDownOnListAndValider;
            chkClaCopyDevVersVersionParcSansTestDate.KeyDown += KeyDownOnListAndValider;
            chkClaCopyPathFileVersVersionParcSansTestDate.KeyDown += KeyDownOnListAndValider;
            chkClaCopyPathFileVersVersionClientSansTestDate.KeyDown += KeyDownOnListAndValider;
            chkClaCopyDevVersVersionClientSansTestDate.KeyDown += KeyDownOnListAndValider;
            chkClaCopyDevVersVersionPlusUnSansTestDate.KeyDown += KeyDownOnListAndValider;
            chkClaCopyPathFileVersVersionPlusUnSansTestDate.KeyDown += KeyDownOnListAndValider;

            grpApplication.KeyDown += KeyDownOnListAndValider;
            chkClaAppliGI1.KeyDown += KeyDownOnListAndValider;
            chkClaAppliEE.KeyDown += KeyDownOnListAndValider;
            chkClaAppliPaye.KeyDown += KeyDownOnListAndValider;
            chkClaAppliCompta.KeyDown += KeyDownOnListAndValider;
            chkClaAppliInstallSqlServer.KeyDown += KeyDownOnListAndValider;
            chkClaAppliGestCont.KeyDown += KeyDownOnListAndValider;
            chkClaAppliDecisionnel.KeyDown += KeyDownOnListAndValider;
            chkClaAppliAdminSite.KeyDown += KeyDownOnListAndValider;
            chkClaAppliPRIBERELCal.KeyDown += KeyDownOnListAndValider;
            chkClaAppliGestCab.KeyDown += KeyDownOnListAndValider;
            chkClaAppliCommun.KeyDown += KeyDownOnListAndValider;
            chkClaAppliDossier.KeyDown += KeyDownOnListAndValider;

            grpChkCopie.KeyDown += KeyDownOnListAndValider;
            chkClaCopierDevVersVersionParc.KeyDown += KeyDownOnListAndValider;
            chkClaCopierPathFileVersParc.KeyDown += KeyDownOnListAndValider;
            chkClaCopierVersionParcVersDev.KeyDown += KeyDownOnListAndValider;
            chkClaCopierPathFileVersClient.KeyDown += KeyDownOnListAndValider;
            chkClaCopierVersionPlusUnVersDev.KeyDown += KeyDownOnListAndValider;
            chkClaRechInSubDirectories.KeyDown += KeyDownOnListAndValider;
            chkClaCopierPathFileVersPlusUn.KeyDown += KeyDownOnListAndValider;
            chkClaCopierParcVersVersionClient.KeyDown += KeyDownOnListAndValider;
            chkClaCopierVersionClientVersParc.KeyDown += KeyDownOnListAndValider;
            chkClaSupprimerAvantCopie.KeyDown += KeyDownOnListAndValider;
            chkClaCopierDevVersVersionClient.KeyDown += KeyDownOnListAndValider;
            chkClaCopierVersionClientVersDev.KeyDown += KeyDownOnListAndValider;
            chkClaCopierDevVersVersionPlusUn.KeyDown += KeyDownOnListAndValider;

            grpChkPatch.KeyDown += KeyDownOnListAndValider;
            chkClaInclureDansPatchClient.KeyDown += KeyDownOnListAndValider;
            chkClaPatchClientSansTestDate.KeyDown += KeyDownOnListAndValider;
            chkClaPatchClientSetDateHourNow.KeyDown += KeyDownOnListAndValider;
            chkClaPatchParcSetDateHourNow.KeyDown += KeyDownOnListAndValider;
            chkClaPatchParcSansTestDate.KeyDown += KeyDownOnListAndValider;
            chkClaInclureDansPatchParc.KeyDown += KeyDownOnListAndValider;
            chkClaPatchDevSetDateHourNow.KeyDown += KeyDownOnListAndValider;
            chkClaPatchPlusUnSetDateHourNow.KeyDown += KeyDownOnListAndValider;
            chkClaPatchPlusUnSansTestDate.KeyDown += KeyDownOnListAndValider;
            chkClaPatchDevSansTestDate.KeyDown += KeyDownOnListAndValider;
            chkClaInclureDansPatchDev.KeyDown += KeyDownOnListAndValider;
            chkClaInclureDansPatchPlusUn.KeyDown += KeyDownOnListAndValider;

            // The rank text box also validates on Enter, so a typed rank is parsed without leaving
            // the field.
            txtClaRangClassement.KeyDown += KeyDownOnListAndValider;

            dbcClaNomClassFile.KeyDown += KeyDownOnListAndValider;

            dbcClaCodeClassFile.KeyDown += KeyDownOnListAndValider;

            grpSauvegardePlusUn.KeyDown += KeyDownOnListAndValider;
            chkClaSauverVersionParc.KeyDown += KeyDownOnListAndValider;
            chkClaSauverVersionClient.KeyDown += KeyDownOnListAndValider;
            chkClaSauverVersionPlusUn.KeyDown += KeyDownOnListAndValider;
            chkClaCopyFileToAnotherFile.KeyDown += KeyDownOnListAndValider;

            dbcClaCategorieClassFile.KeyDown += KeyDownOnListAndValider;

            chkClaClasseCoala.KeyDown += KeyDownOnListAndValider;

            grpLocalisation.KeyDown += KeyDownOnListAndValider;
            chkClaVersionParc.KeyDown += KeyDownOnListAndValider;
            chkClaVersionDev.KeyDown += KeyDownOnListAndValider;
            chkClaVersionClient.KeyDown += KeyDownOnListAndValider;
            chkClaVersionPlusUn.KeyDown += KeyDownOnListAndValider;
        }

        /// <summary>
        /// Resets the record, then reruns the full load, so every control shows the reset values.
        /// This also reopens the database and reloads the three combos.
        /// </summary>
        private void cmdRazCtrl_Click(object sender, EventArgs e)
        {
            gClsCla.RazStruTableClassesAppli();
            LoadDatasForFiltreFrm();
        }

        /// <summary>
        /// Cancel path: the flag is cleared before Close, so the opener sees no validation,
        /// whatever the controls hold.
        /// </summary>
        private void AbortAndCloseForm()
        {
            gbValiderResFrm = false;
            Close();
        }

        /// <summary>
        /// Resets the record before copying, so every field not written below stays in its reset
        /// state. That means the code and name when gbFiltreDatasVpdFrm is false. Only the
        /// controls' current state is kept; nothing carries over from what was loaded.
        /// </summary>
        private void OnValidateFrm()
        {
            gClsCla.RazStruTableClassesAppli();
            if (gbFiltreDatasVpdFrm)
            {
                // Code and name are read through Library.szRenvContenuDbComboWithSelectedValue,
                // the same helper used for the category below.
                gClsCla.vszClaCodeClassFile = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcClaCodeClassFile);
                gClsCla.vszClaNomClassFile = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcClaNomClassFile);
            }

            // The rank text goes through CopyLibrary.vszRenvoieVariantChaine, then
            // Library.vlRenvoieVariantIntegerWithString, both called with true. The result lands
            // in vlClaRangClassement, the field that LoadDatasForFiltreFrm formats back into the
            // text box.
            gClsCla.vlClaRangClassement = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtClaRangClassement.Text, true), true);

            gClsCla.vszClaCategorieClassFile = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcClaCategorieClassFile);

            // Reverse of the load pass: each checkbox is read by Library.vbRenvCheckBoxEnBool (by
            // ref, with true) and stored as an integer by Library.viRenvIntegerWithBoolean. Each
            // line touches one field only, so the order of these assignments does not matter.
            gClsCla.viClaVersionDev = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaVersionDev, true));
            gClsCla.viClaVersionParc = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaVersionParc, true));
            gClsCla.viClaVersionClient = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaVersionClient, true));
            gClsCla.viClaVersionPlusUn = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaVersionPlusUn, true));

            gClsCla.viClaInclureDansPatchDev = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaInclureDansPatchDev, true));
            gClsCla.viClaInclureDansPatchPlusUn = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaInclureDansPatchPlusUn, true));
            gClsCla.viClaInclureDansPatchClient = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaInclureDansPatchClient, true));
            gClsCla.viClaInclureDansPatchParc = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaInclureDansPatchParc, true));

            gClsCla.viClaPatchDevSansTestDate = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaPatchDevSansTestDate, true));
            gClsCla.viClaPatchPlusUnSansTestDate = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaPatchPlusUnSansTestDate, true));
            gClsCla.viClaPatchClientSansTestDate = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaPatchClientSansTestDate, true));
            gClsCla.viClaPatchParcSansTestDate = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaPatchParcSansTestDate, true));

            gClsCla.viClaCopyPathFileVersVersionPlusUnSansTestDate = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopyPathFileVersVersionPlusUnSansTestDate, true));
            gClsCla.viClaCopyPathFileVersVersionParcSansTestDate = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopyPathFileVersVersionParcSansTestDate, true));
            gClsCla.viClaCopyPathFileVersVersionClientSansTestDate = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopyPathFileVersVersionClientSansTestDate, true));
            gClsCla.viClaCopyDevVersVersionPlusUnSansTestDate = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopyDevVersVersionPlusUnSansTestDate, true));
            gClsCla.viClaCopyDevVersVersionParcSansTestDate = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopyDevVersVersionParcSansTestDate, true));
            gClsCla.viClaCopyDevVersVersionClientSansTestDate = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopyDevVersVersionClientSansTestDate, true));

            gClsCla.viClaRechInSubDirectories = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaRechInSubDirectories, true));
            gClsCla.viClaPatchDevSetDateHourNow = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaPatchDevSetDateHourNow, true));
            gClsCla.viClaPatchPlusUnSetDateHourNow = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaPatchPlusUnSetDateHourNow, true));
            gClsCla.viClaPatchClientSetDateHourNow = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaPatchClientSetDateHourNow, true));
            gClsCla.viClaPatchParcSetDateHourNow = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaPatchParcSetDateHourNow, true));

            // The thirteen copy flags of the Copie group, including the subdirectory search flag
            // written just above.
            gClsCla.viClaCopierDevVersVersionClient = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierDevVersVersionClient, true));
            gClsCla.viClaCopierParcVersVersionClient = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierParcVersVersionClient, true));
            gClsCla.viClaCopierVersionClientVersDev = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierVersionClientVersDev, true));
            gClsCla.viClaCopierVersionPlusUnVersDev = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierVersionPlusUnVersDev, true));
            gClsCla.viClaCopierVersionParcVersDev = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierVersionParcVersDev, true));
            gClsCla.viClaCopierVersionClientVersParc = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierVersionClientVersParc, true));
            gClsCla.viClaCopierDevVersVersionPlusUn = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierDevVersVersionPlusUn, true));
            gClsCla.viClaCopierDevVersVersionParc = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierDevVersVersionParc, true));
            gClsCla.viClaCopierPathFileVersPlusUn = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierPathFileVersPlusUn, true));
            gClsCla.viClaCopierPathFileVersParc = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierPathFileVersParc, true));
            gClsCla.viClaCopierPathFileVersClient = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierPathFileVersClient, true));
            gClsCla.viClaSupprimerAvantCopie = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaSupprimerAvantCopie, true));

            gClsCla.viClaSauverVersionPlusUn = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaSauverVersionPlusUn, true));
            gClsCla.viClaSauverVersionParc = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaSauverVersionParc, true));
            gClsCla.viClaSauverVersionClient = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaSauverVersionClient, true));
            gClsCla.viClaCopyFileToAnotherFile = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopyFileToAnotherFile, true));

            // Written separately because its checkbox sits directly on the panel, not inside a
            // group box.
            gClsCla.viClaClasseCoala = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaClasseCoala, true));

            gClsCla.viClaAppliPRIBERELCal = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliPRIBERELCal, true));
            gClsCla.viClaAppliGestCab = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliGestCab, true));
            gClsCla.viClaAppliCommun = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliCommun, true));
            gClsCla.viClaAppliDossier = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliDossier, true));

            gClsCla.viClaAppliInstallSqlServer = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliInstallSqlServer, true));
            gClsCla.viClaAppliGestCont = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliGestCont, true));
            gClsCla.viClaAppliDecisionnel = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliDecisionnel, true));
            gClsCla.viClaAppliAdminSite = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliAdminSite, true));
            gClsCla.viClaAppliGI1 = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliGI1, true));
            gClsCla.viClaAppliEE = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliEE, true));
            gClsCla.viClaAppliPaye = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliPaye, true));
            gClsCla.viClaAppliCompta = ClassesDAO.Library.viRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliCompta, true));

            // The flag is set only after every field has been copied. If a helper above throws,
            // execution never reaches this line, so the flag is not set and Close is not called.
            gbValiderResFrm = true;
            Close();
        }

        /// <summary>
        /// The Annuler button's click takes the same path as Escape.
        /// </summary>
        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        /// <summary>
        /// Click path for validation; the Enter key reaches the same method through
        /// KeyDownOnListAndValider.
        /// </summary>
        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        /// <summary>
        /// Shared by nearly every control. The two tests are independent, but one event carries one
        /// key code, so at most one action runs. The handler never sets e.Handled, so other keys
        /// keep their normal behaviour.
        /// </summary>
        private void KeyDownOnListAndValider(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { OnValidateFrm(); }
            if (e.KeyCode == Keys.Escape) { AbortAndCloseForm(); }
        }

        /// <summary>
        /// Cancels whenever Library.bKeyDownEscapeOrEnter accepts the key event, and this button
        /// does not go through KeyDownOnListAndValider. As a result, no key pressed on this button
        /// can validate.
        /// </summary>
        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e)) { AbortAndCloseForm(); }
        }

        /// <summary>
        /// The RAZ button reacts only to Escape, by cancelling. Enter pressed on it neither
        /// validates nor resets through this handler.
        /// </summary>
        private void cmdRazCtrl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { AbortAndCloseForm(); }
        }
    }
}
