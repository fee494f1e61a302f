/*
 * Edits thirteen path settings stored as parameter rows in the BaseGI SQL Server base. On load it
 * opens the base, reads each parameter code into its text box, closes the base, and then hooks
 * Enter and Escape on every text box, group box and the Valider button. Validation requires eight
 * of the fields to be filled and the TablesVues file to exist before it reopens the base, writes
 * all thirteen codes back, closes it and closes the form. Cancelling, by button or Escape, closes
 * the form without writing anything. Each database pass follows the same order: open, read or
 * write, close.
 */
using CalneLia.BillingCore.Database;
using CalneLia.Billing;
using System;
using BillingDAO.Tables;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmGestionClasses03 : Form
    {
        /// <summary>
        /// The two shared objects are stored before anything else because both helpers and every
        /// handler reach the database through them.
        /// </summary>
        public FrmGestionClasses03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // Both helpers are built from the same arguments and classes pair as the form;
            // ReecritAjoutEnreg01 performs the writes in OnValidateFrm.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            // The handlers are attached only after InitializeComponent, because the button fields
            // are null until it creates them.
            InitializeComponent();
            this.Icon = EnumResources.copieTableSqlSvr;

            // Loading is deferred to the Load event, so the base is opened only when the form is
            // actually shown, not when it is constructed.
            this.Load += FrmGestionClasses03_Load;

            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
        }
        #region Objets divers
        /// <summary>
        /// These properties are set only in the constructor and read by the load and validate
        /// paths.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        #endregion Objets divers

        private void FrmGestionClasses03_Load(object sender, EventArgs e)
        {
            // One row object serves every lookup: each step sets the parameter code and then reads
            // vszJalterioValeurChaine into the matching text box.
            TableParametreGI rowTableParametreGI = new TableParametreGI() ;

            // The base must be open before the first lookup, and it stays open for all thirteen
            // reads until the single close after the last one.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            rowTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_PATH_RAD_REF";
            // The boolean result of the lookup is not checked; the text box is filled from the
            // row's value field whatever the lookup returned.
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, rowTableParametreGI);
            txtPathReferenceRadical.Text = rowTableParametreGI.vszJalterioValeurChaine;

            rowTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_PATH_PATCH_DEV";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, rowTableParametreGI);
            txtPathPatchDev.Text = rowTableParametreGI.vszJalterioValeurChaine;

            rowTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_PATH_PATCH_PLUSUN";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, rowTableParametreGI);
            txtPathPatchPlusUn.Text = rowTableParametreGI.vszJalterioValeurChaine;

            rowTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_PATH_PATCH_CLIENT";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, rowTableParametreGI);
            txtPathPatchClient.Text = rowTableParametreGI.vszJalterioValeurChaine;

            rowTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_PATH_PATCH_PARC";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, rowTableParametreGI);
            txtPathPatchParc.Text = rowTableParametreGI.vszJalterioValeurChaine;

            rowTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_PATH_SAUVER_PARC";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, rowTableParametreGI);
            txtPathSauverVersionParc.Text = rowTableParametreGI.vszJalterioValeurChaine;

            rowTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_PATH_SAUVER_PLUSUN";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, rowTableParametreGI);
            txtPathSauverVersionPlusUn.Text = rowTableParametreGI.vszJalterioValeurChaine;

            rowTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_PATH_SAUVER_CLIENT";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, rowTableParametreGI);
            txtPathSauverVersionClient.Text = rowTableParametreGI.vszJalterioValeurChaine;

            rowTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_PATH_VERSION_DEV";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, rowTableParametreGI);
            txtPathVersionDev.Text = rowTableParametreGI.vszJalterioValeurChaine;

            rowTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_PATH_VERSION_PARC";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, rowTableParametreGI);
            txtPathVersionParc.Text = rowTableParametreGI.vszJalterioValeurChaine;

            rowTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_PATH_VERSION_CLIENT";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, rowTableParametreGI);
            txtPathVersionClient.Text = rowTableParametreGI.vszJalterioValeurChaine;

            rowTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_PATH_VERSION_PLUSUN";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, rowTableParametreGI);
            txtPathVersionPlusUn.Text = rowTableParametreGI.vszJalterioValeurChaine;

            rowTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_PATH_FILENAME_TABLESVUES_MDB";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, rowTableParametreGI);
            txtPathFileNameTablesVuesMdb.Text = rowTableParametreGI.vszJalterioValeurChaine;

            // The close uses the table name held in the same argument structure that was passed to
            // the open.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

            // The key hooks are attached after the values are loaded. Enter in any of the thirteen
            // text boxes submits the form as if Valider were clicked, and Escape cancels.
            cmdValider.KeyDown += KeyDownOnListAndValider;
            grpEmplacementSauvegardes.KeyDown += KeyDownOnListAndValider;
            grpEmplacementVersions.KeyDown += KeyDownOnListAndValider;
            grpRepertoirePatches.KeyDown += KeyDownOnListAndValider;
            grpRepertoiresDivers.KeyDown += KeyDownOnListAndValider;
            txtPathPatchClient.KeyDown += KeyDownOnListAndValider;
            txtPathPatchParc.KeyDown += KeyDownOnListAndValider;
            txtPathPatchPlusUn.KeyDown += KeyDownOnListAndValider;
            txtPathPatchDev.KeyDown += KeyDownOnListAndValider;
            txtPathReferenceRadical.KeyDown += KeyDownOnListAndValider;
            txtPathSauverVersionClient.KeyDown += KeyDownOnListAndValider;
            txtPathVersionParc.KeyDown += KeyDownOnListAndValider;
            txtPathFileNameTablesVuesMdb.KeyDown += KeyDownOnListAndValider;
            txtPathVersionPlusUn.KeyDown += KeyDownOnListAndValider;
            txtPathVersionClient.KeyDown += KeyDownOnListAndValider;
            txtPathVersionDev.KeyDown += KeyDownOnListAndValider;
            txtPathSauverVersionPlusUn.KeyDown += KeyDownOnListAndValider;
            txtPathSauverVersionParc.KeyDown += KeyDownOnListAndValider;
        }

        /// <summary>
        /// Closing here skips every write, so the stored parameters keep the values read at load
        /// time.
        /// </summary>
        private void AbortAndCloseForm()
        {
            Close();
        }

        /// <summary>
        /// Validates the fields, and only if every check passes does it touch the database. Each
        /// failure shows a message and leaves the form open with its text intact.
        /// </summary>
        private void OnValidateFrm()
        {
            // The TablesVues file name is normalised once and reused for the empty check, the
            // existence check, the write and the error message.
            string pszFileNameTablesVues = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameTablesVuesMdb.Text, true);

            // Only eight fields are required: patch dev, both plus-un and client backups, the four
            // version paths and the TablesVues file. The reference/radical path, the other three
            // patch paths and the parc backup may be blank and are still written.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathPatchDev.Text, true))
                || ClassesDAO.CopyLibrary.bTesteIsNull(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathSauverVersionPlusUn.Text, true)) 
                || ClassesDAO.CopyLibrary.bTesteIsNull(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathSauverVersionClient.Text, true)) 
                || ClassesDAO.CopyLibrary.bTesteIsNull(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathVersionClient.Text, true)) 
                || ClassesDAO.CopyLibrary.bTesteIsNull(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathVersionDev.Text, true))
                || ClassesDAO.CopyLibrary.bTesteIsNull(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathVersionParc.Text, true)) 
                || ClassesDAO.CopyLibrary.bTesteIsNull(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathVersionPlusUn.Text, true)) 
                || ClassesDAO.CopyLibrary.bTesteIsNull(pszFileNameTablesVues))
            {
                // Nothing has been opened or written at this point, so the user can correct the
                // field and validate again.
                ClassesDAO.CopyLibrary.DialogMess(true, "Au moins une zone n'est pas renseignée.", "Sage Gestion Cabinet Experts");
            }
            else
            {
                // The existence check runs before the base is opened, so a missing file never
                // leaves a connection open.
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(pszFileNameTablesVues, EnumAffDialogException.Yes))
                {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                    // These are the same thirteen codes read in the load handler, so reopening the
                    // form shows the values saved here.
                    ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "Classes.CLA_PATH_RAD_REF", ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathReferenceRadical.Text, true));
                    ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "Classes.CLA_PATH_FILENAME_TABLESVUES_MDB", pszFileNameTablesVues);
                    ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "Classes.CLA_PATH_PATCH_DEV", ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathPatchDev.Text, true));
                    ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "Classes.CLA_PATH_PATCH_PLUSUN", ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathPatchPlusUn.Text, true));
                    ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "Classes.CLA_PATH_PATCH_CLIENT", ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathPatchClient.Text, true));
                    ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "Classes.CLA_PATH_PATCH_PARC", ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathPatchParc.Text, true));
                    ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "Classes.CLA_PATH_SAUVER_PLUSUN", ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathSauverVersionPlusUn.Text, true));
                    ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "Classes.CLA_PATH_SAUVER_PARC", ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathSauverVersionParc.Text, true));
                    ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "Classes.CLA_PATH_SAUVER_CLIENT", ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathSauverVersionClient.Text, true));
                    ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "Classes.CLA_PATH_VERSION_DEV", ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathVersionDev.Text, true));
                    ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "Classes.CLA_PATH_VERSION_PARC", ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathVersionParc.Text, true));
                    ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "Classes.CLA_PATH_VERSION_CLIENT", ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathVersionClient.Text, true));
                    ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "Classes.CLA_PATH_VERSION_PLUSUN", ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathVersionPlusUn.Text, true));

                    // The base is closed before the form closes, which keeps each open paired with
                    // its close on this path.
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                    // The form closes only after all thirteen writes have been issued.
                    Close();
                }
                else
                {
                    // The file name in the message is the normalised value that was tested, not
                    // the raw text box content.
                    ClassesDAO.CopyLibrary.DialogMess(true, "Le fichier " + pszFileNameTablesVues + " n'existe pas.", "Sage Gestion Cabinet Experts");
                }
            }
        }

        /// <summary>
        /// This delegates to the shared close path so that the button and Escape cancel in the same
        /// way.
        /// </summary>
        private void cmdAnnuler_Click(System.Object sender, System.EventArgs e)
        {
            AbortAndCloseForm();
        }

        /// <summary>
        /// This delegates to OnValidateFrm, the same routine the Enter key uses, so both run
        /// identical checks.
        /// </summary>
        private void cmdValider_Click(System.Object sender, System.EventArgs e)
        {
            OnValidateFrm();
        }
        #region Touches sur les éléments

        /// <summary>
        /// The two keys are tested independently. A successful Enter closes the form, while a
        /// failed one leaves it open for correction.
        /// </summary>
        private void KeyDownOnListAndValider(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) OnValidateFrm();

            if (e.KeyCode == Keys.Escape) AbortAndCloseForm();
        }

        /// <summary>
        /// The Annuler button has its own handler, not the shared one, so Enter on it never
        /// submits. Whenever the library's key test returns true, the form closes without saving.
        /// </summary>
        private void cmdAnnuler_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e)) AbortAndCloseForm();
        }

        #endregion Touches sur les éléments
    }
}
