/*
 * Collects a folder and a file name for an Excel export, then reports the resulting full path
 * through ClassesDAO.ContenuRepertoire01, together with the arguments held in ArgumentsDAO.strArg.
 * On load, the name box is prefilled from those arguments. The folder comes from a directory
 * picker, opened either by the "..." button or by clicking the path box. Validating with both
 * fields filled reports the combined path and closes the form, while cancelling reports an empty
 * string and closes. Keyboard handlers map Return and Escape onto these same two outcomes.
 */
using BillingDAO.LibrariesBdd;
using System;
using BillingDAO.Libraries;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmExportExcel01 : Form
    {

        #region New, Dispose

        #region New, Dispose

        //Form remplace la méthode Dispose pour nettoyer la liste des composants.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        #endregion



        #region New


        /// <summary>
        /// Both injected objects must be non-null, because the handlers dereference them without
        /// checks.
        /// </summary>
        public FrmExportExcel01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            InitializeComponent();

            // This must come after InitializeComponent, which assigns the icon from the form
            // resources; if it came earlier, it would be overwritten.
            Icon = EnumResources.copieTableSqlSvr;

            Load += FrmExportExcel01_Load;

            cmdChoixPathXls.Click += cmdChoixPathXls_Click;
            cmdChoixPathXls.KeyDown += cmdChoixPathXls_KeyDown;
            txtPathXls.Click += txtPathXls_Click;
            txtPathXls.KeyDown += txtPathXls_KeyDown;

            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;

            txtNomFichierXls.KeyDown += txtNomFichierXls_KeyDown;
        }



        private void cmdChoixPathXls_Click(object eventSender, EventArgs eventArgs)
        {
            choixCheminXlsFrm();
        }

        private void choixCheminXlsFrm()
        {
            string szPathXls;

            szPathXls = ClassesDAO.Library
                    .szGetCSharpDirectory("Choix du répertoire du fichier Excel", "");

            // An empty return from the picker leaves the current path text unchanged rather than
            // clearing it.
            if (szPathXls != "")
            {
                txtPathXls.Text = szPathXls;
            }
        }

        private void txtPathXls_Click(object eventSender, EventArgs eventArgs)
        {
            choixCheminXlsFrm();
        }
        #endregion New


       #endregion


        #region Methodes Privées

        private void FrmExportExcel01_Load(object eventSender, EventArgs eventArgs)
        {
            txtNomFichierXls.Text = ArgumentsDAO.strArg
                    .strArgTrait.vszFileNameXlsFrm;
        }

        /// <summary>
        /// An empty string is what this form reports on cancellation; the form then closes
        /// unconditionally.
        /// </summary>
        private void AbortAndCloseForm()
        {
            ClassesDAO.ContenuRepertoire01
                .LancerEcrireResultStringInFileNameResultTest(
                            ArgumentsDAO.strArg, "");
            Close();
        }

        private void OnValidateFrm()
        {
            string vstrPath;
            string vstrFileName;
            string vstrFichierXls = "";
            bool vbIsOk = false;

            vstrPath = ClassesDAO.CopyLibrary
                    .vszRenvoieVariantChaine(txtPathXls.Text, true);

            vstrFileName = ClassesDAO.CopyLibrary
                    .vszRenvoieVariantChaine(txtNomFichierXls.Text, true);

            // Both fields are normalized by vszRenvoieVariantChaine first; if either then tests as
            // null, the user gets a message and no path is built.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vstrPath) ||
                    ClassesDAO.CopyLibrary.bTesteIsNull(vstrFileName))
            {
                ClassesDAO.CopyLibrary
                        .DialogMess(true, "Renseigner le chemin et le " +
                        "nom du fichier Excel.", "Sage Gestion Cabinet Experts");
            }
            else
            {
                // The folder result from szRajouteAntiBarre is concatenated directly with the
                // name, with nothing inserted between them. For example, a name of "fact.xls" is
                // appended right after whatever that call returns for the folder.
                vstrFichierXls = ClassesDAO.CopyLibrary
                        .szRajouteAntiBarre(
                                ClassesDAO.CopyLibrary.szNullVide(
                                        vstrPath))
                        + ClassesDAO.CopyLibrary.szNullVide(vstrFileName);
                vbIsOk = true;
            }

            // This runs on both branches, so a failed validation still reports an empty string,
            // but the form stays open for correction.
            ClassesDAO.ContenuRepertoire01
                .LancerEcrireResultStringInFileNameResultTest(
                        ArgumentsDAO.strArg,
                        ClassesDAO.CopyLibrary.szNullVide(vstrFichierXls));
            // Only a successful validation closes the form, so the user can fix the fields and
            // retry.
            if (vbIsOk)
            {
                Close();
            }
        }

        #endregion Methodes Privées



        #region Menu et Controles

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            // Return and Escape are tested separately, and at most one can match a given key
            // press.
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            // On this button, Return cancels too, whenever bKeyDownEscapeOrEnter accepts the key,
            // unlike the other controls where Return validates.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void cmdChoixPathXls_KeyDown(object sender, KeyEventArgs e)
        {
            // The picker button handles only Escape, so Return there neither validates nor opens
            // the picker through this handler.
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        private void txtNomFichierXls_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void txtPathXls_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        #endregion Menu et Controles
    }
}
