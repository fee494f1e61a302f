/*
 * A dialog that loads the settings for building a patch from the GI parameter table, lets the user
 * edit them, and on validation writes them back and exposes them through public result fields. The
 * caller fills the two path fields before the form loads, shows the form, then reads
 * gbValiderResFrm and the other Res fields once it closes. Load and validation each open the GI
 * base, do their reads or updates, then close it again. Enter in the editing controls validates,
 * and Escape cancels.
 */
using System;
using System.Windows.Forms;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    public partial class FrmSaisNoPatchDate01 : Form
    {
        /// <summary>
        /// Set to true only after a validation that wrote every parameter; set to false on cancel
        /// or when the patch number or date is missing. Closing from the title bar leaves it as it
        /// was, which is false unless set earlier.
        /// </summary>
        public bool gbValiderResFrm;
        /// <summary>
        /// These result fields are filled from the controls at the start of every validation
        /// attempt, even one that is then refused.
        /// </summary>
        public string gszNumeroPatchResFrm;
        /// <summary>
        /// Nullable so that a date field with no usable date can be detected by bTesteIsNull before
        /// anything is saved.
        /// </summary>
        public DateTime? gvDateDebutFichierResFrm;
        public string gszVersionCoalaResFrm;
        public string gszDescriptifResFrm;
        public string gszPreRequisResFrm;
        public bool gbAvecFichierStrClsResFrm;
        public bool gbFormat7zResFrm;

        /// <summary>
        /// Inputs, not results: Load copies them into the disabled, read-only path boxes, so they
        /// must be set before the form is shown, and the form never changes them.
        /// </summary>
        public string gszPathPatchOrigVpdFrm;
        public string gszPathPatchDestVpdFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// The helper objects are created before InitializeComponent, but the handlers are attached
        /// after it, because the controls only exist once InitializeComponent has run.
        /// </summary>
        public FrmSaisNoPatchDate01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;

            this.Load += FrmSaisNoPatchDate01_Load;

            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            txtNumeroPatch.KeyDown += txtNumeroPatch_KeyDown;
            txtDateDebutFichier.KeyDown += txtDateDebutFichier_KeyDown;
            txtVersionCoala.KeyDown += txtVersionCoala_KeyDown;
            txtDescriptif.KeyDown += txtDescriptif_KeyDown;
            txtPreRequis.KeyDown += txtPreRequis_KeyDown;
            chkAvecFichierStrCls.KeyDown += chkAvecFichierStrCls_KeyDown;
            chkFormat7z.KeyDown += chkFormat7z_KeyDown;
            grpControls.KeyDown += grpControls_KeyDown;
        }

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        /// <summary>
        /// A single TableParametreGI record is reused for every lookup: each step sets the
        /// parameter code and then reads that code's value into the record before copying it to a
        /// control. All lookups run between opening and closing the GI base.
        /// </summary>
        private void FrmSaisNoPatchDate01_Load(object sender, EventArgs e)
        {
            var myTableParametreGI = new TableParametreGI();

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(this.ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);

            myTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_NO_PATCH";

            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(this.ArgumentsDAO.strArg, myTableParametreGI);

            txtNumeroPatch.Text = myTableParametreGI.vszJalterioValeurChaine;

            myTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_DATE_DEBUT_FICHIER";

            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(this.ArgumentsDAO.strArg, myTableParametreGI);

            // The stored DateTime is turned into text by the library before being assigned, so it
            // has to fit the 00/00/0000 mask of the date box.
            txtDateDebutFichier.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(myTableParametreGI.vJalterioValeurDateTime);

            myTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_DESCRIPTIF";

            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(this.ArgumentsDAO.strArg, myTableParametreGI);

            txtDescriptif.Text = myTableParametreGI.vszJalterioValeurChaine;

            myTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_PRE_REQUIS";

            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(this.ArgumentsDAO.strArg, myTableParametreGI);

            txtPreRequis.Text = myTableParametreGI.vszJalterioValeurChaine;

            myTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_VERSION_COALA";

            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(this.ArgumentsDAO.strArg, myTableParametreGI);

            txtVersionCoala.Text = myTableParametreGI.vszJalterioValeurChaine;

            myTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_AVEC_STR_CLS";

            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(this.ArgumentsDAO.strArg, myTableParametreGI);

            // The small-integer flag goes through the null-to-zero and integer-to-boolean helpers
            // and then becomes a CheckState; the same chain is used for the 7z flag below.
            chkAvecFichierStrCls.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(ClassesDAO.CopyLibrary.lNullZero(myTableParametreGI.viJalterioValeurSmallInt)));

            myTableParametreGI.vszJalterioCodeParametre = "Classes.CLA_FORMAT_7Z";

            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(this.ArgumentsDAO.strArg, myTableParametreGI);

            chkFormat7z.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.vbRenvBooleanWithInteger(ClassesDAO.CopyLibrary.lNullZero(myTableParametreGI.viJalterioValeurSmallInt)));

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(this.ArgumentsDAO.strArg.strTbaSql);

            // The path boxes come from the caller's fields, not from the database, so they are
            // filled after the base is closed.
            txtPathPatchDest.Text = this.gszPathPatchDestVpdFrm;
            txtPathPatchOrig.Text = this.gszPathPatchOrigVpdFrm;
        }

        /// <summary>
        /// Copies every control into the result fields, then requires a patch number and a date.
        /// For example, patch "12" with a blank date shows the message, sets gbValiderResFrm to
        /// false and keeps the form open; patch "12" with a valid date writes all seven parameters
        /// and closes the form.
        /// </summary>
        private void OnValidateFrm()
        {
            gszNumeroPatchResFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNumeroPatch.Text, true);
            gvDateDebutFichierResFrm = ClassesDAO.CopyLibrary.vRenvoieDateWithString(txtDateDebutFichier.Text);
            gszVersionCoalaResFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtVersionCoala.Text, true);
            gszDescriptifResFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDescriptif.Text, true);
            gszPreRequisResFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPreRequis.Text, true);
            gbAvecFichierStrClsResFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecFichierStrCls, true));
            gbFormat7zResFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFormat7z, true));

            // The patch number is tested through szNullVide, so a null result counts as length
            // zero instead of failing.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(gszNumeroPatchResFrm)) == 0 ||
                ClassesDAO.CopyLibrary.bTesteIsNull(gvDateDebutFichierResFrm))
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Saisir la date et le numéro de patch.", "Sage Gestion Cabinet Experts");

                gbValiderResFrm = false;
            }
            else
            {
                // All seven updates share one open of the GI base, which is closed before the
                // result flag is set.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(this.ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);

                this.ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "Classes.CLA_NO_PATCH", gszNumeroPatchResFrm);
                this.ReecritAjoutEnreg01.UpdateEnregParametreGIValueDateTime(ArgumentsDAO.strArg, "Classes.CLA_DATE_DEBUT_FICHIER", gvDateDebutFichierResFrm);
                this.ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "Classes.CLA_VERSION_COALA", gszVersionCoalaResFrm);
                this.ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "Classes.CLA_DESCRIPTIF", gszDescriptifResFrm);
                this.ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "Classes.CLA_PRE_REQUIS", gszPreRequisResFrm);
                // The checkbox boolean is converted to an integer and back before it is stored, in
                // the same way as the 7z flag on the next line.
                this.ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(ArgumentsDAO.strArg, "Classes.CLA_AVEC_STR_CLS", ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(gbAvecFichierStrClsResFrm)));
                this.ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(ArgumentsDAO.strArg, "Classes.CLA_FORMAT_7Z", ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(gbFormat7zResFrm)));

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(this.ArgumentsDAO.strArg.strTbaSql);

                gbValiderResFrm = true;
            }

            // The form closes only on success, which leaves it open so the user can correct the
            // inputs after the warning.
            if (gbValiderResFrm)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The flag is cleared before Close so that a caller reading it afterwards sees a
        /// cancellation; no parameter is written on this path.
        /// </summary>
        private void AbortAndCloseForm()
        {
            gbValiderResFrm = false;

            this.Close();
        }

        #region "Touches fonctions clavier"

        /// <summary>
        /// Handles the keys shared by the editing controls and the Valider button: Return runs the
        /// same validation as the button, and Escape cancels. Any other key is ignored.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }

            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        /// <summary>
        /// The Annuler button bypasses the shared routine: the library test decides whether the key
        /// is Escape or Enter, so Enter here cancels instead of validating.
        /// </summary>
        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        /// <summary>
        /// Each input control forwards its key to the shared routine, so pressing Enter in any
        /// field validates the whole form.
        /// </summary>
        private void txtNumeroPatch_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void txtDateDebutFichier_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void txtVersionCoala_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void txtDescriptif_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void txtPreRequis_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkAvecFichierStrCls_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkFormat7z_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        /// <summary>
        /// The group box gets the same handling as the controls it contains.
        /// </summary>
        private void grpControls_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        #endregion //Touches fonctions clavier
    }
}
