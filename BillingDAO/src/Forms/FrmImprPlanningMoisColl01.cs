/*
 * Dialog that collects the options for printing a planning: whether to include comments and which
 * output mode (screen, printer, PDF, Excel). The caller sets gbPlanningSemaine before the form
 * loads, then reads gbValiderResFrm, gszChoixSortieResFrm and gbAvecCommentaireResFrm once it has
 * closed. Load sets the title and resets the validation flag. The Valider button, or Enter on it,
 * on either group or on any option, runs OnValidateFrm, which copies the radio choices into the
 * public fields and closes. Annuler, or Escape on those controls, closes with the flag left false.
 */
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmImprPlanningMoisColl01 : Form
    {
        /// <summary>
        /// Output code set by OnValidateFrm: "E" for screen, "I" for printer, "P" for PDF, "XL" for
        /// Excel. It keeps its previous value (null on a new form) if the form is cancelled.
        /// </summary>
        public string gszChoixSortieResFrm;
        /// <summary>
        /// True only when the form closed through OnValidateFrm; cancelling, or closing the window
        /// any other way, leaves it false.
        /// </summary>
        public bool gbValiderResFrm;
        public bool gbAvecCommentaireResFrm;
        /// <summary>
        /// Must be set before the form loads, because Load reads it to choose between the week and
        /// month titles.
        /// </summary>
        public bool gbPlanningSemaine;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        #region INITIALISATIONS (CONSTRUCTEUR)

        public FrmImprPlanningMoisColl01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            // Must run before the event subscriptions below, because the controls they attach to
            // are created here.
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;

            #region EVENEMENTS

            Load += FrmImprPlanningMoisColl01_Load;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;

            grpChoixCommentaire.KeyDown += grpChoixCommentaire_KeyDown;
            grpChoixModeSortie.KeyDown += grpChoixModeSortie_KeyDown;
            optAvecCommentaire.KeyDown += optAvecCommentaire_KeyDown;
            optSansCommentaire.KeyDown += optSansCommentaire_KeyDown;
            optSortieEcran.KeyDown += optSortieEcran_KeyDown;
            optSortieExportExcel.KeyDown += optSortieExportExcel_KeyDown;
            optSortieGenerationPDF.KeyDown += optSortieGenerationPDF_KeyDown;
            optSortieImprimante.KeyDown += optSortieImprimante_KeyDown;
            #endregion
        }

        #endregion

        private void FrmImprPlanningMoisColl01_Load(object sender, EventArgs e)
        {
            if (gbPlanningSemaine == true)
            {
                Text = "Imprimer le planning de la semaine";
            }
            else
            {
                Text = "Imprimer le planning du mois";
            }
            // Reset here so a form closed by the title bar, without passing through either helper,
            // still reports that it was not validated.
            gbValiderResFrm = false;
        }

        private void AbortAndCloseForm()
        {
            gbValiderResFrm = false;
            Close();
        }

        private void OnValidateFrm()
        {
            gbValiderResFrm = true;

            // These checks are independent, but the four output buttons sit in one group box and
            // so exclude each other; with Ecran checked by default, exactly one code is always
            // assigned.
            if (optSortieEcran.Checked == true)
            {
                this.gszChoixSortieResFrm = "E";
            }
            if (optSortieImprimante.Checked == true)
            {
                this.gszChoixSortieResFrm = "I";
            }
            if (optSortieGenerationPDF.Checked == true)
            {
                this.gszChoixSortieResFrm = "P";
            }
            if (optSortieExportExcel.Checked == true)
            {
                this.gszChoixSortieResFrm = "XL";
            }
            if (optAvecCommentaire.Checked == true)
            {
                this.gbAvecCommentaireResFrm = true;
            }
            if (optSansCommentaire.Checked == true)
            {
                this.gbAvecCommentaireResFrm = false;
            }

            // Closing comes last so the fields are already filled when the caller regains control.
            Close();
        }

        #region EVENEMENTS

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        /// <summary>
        /// Shared by the Valider button, both group boxes and all six radio buttons. Enter
        /// validates with the current selection, Escape cancels, and any other key is ignored.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                OnValidateFrm();
            }
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }
        /// <summary>
        /// Key filtering is left to the library helper; when it returns true the form is cancelled,
        /// so a key pressed on this button never validates.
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

        private void grpChoixCommentaire_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void grpChoixModeSortie_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optAvecCommentaire_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optSansCommentaire_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optSortieEcran_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optSortieExportExcel_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optSortieGenerationPDF_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optSortieImprimante_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        #endregion
    }
}
