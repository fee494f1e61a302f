/*
 * Confirmation dialog for the record-saving step: the user accepts or cancels, and the caller
 * reads gbValider once the form has closed. Clicks on the Valider and Annuler buttons, and Enter
 * or Escape on the buttons, go through OnValidateFrm or AbortAndCloseForm. Those two methods set
 * the flag first and then close the form. The Aide button only opens a help window that describes
 * the pricing hierarchy.
 */
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPeriodeChevFOAC01 : Form
    {
        /// <summary>
        /// Result read by the caller after closing: only OnValidateFrm sets it to true, so closing
        /// by any other route leaves it false.
        /// </summary>
        public bool gbValider = false;

        #region Constructor / Load
        public FrmPeriodeChevFOAC01(ArgumentsDAO myArgumentsDAO, 
                              ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(
                                                 myArgumentsDAO, myClassesDAO);

            InitializeComponent();
            this.Icon = EnumResources.copieTableSqlSvr;

            // Handlers are attached after InitializeComponent because the buttons do not exist
            // before it runs.
            this.Load += new EventHandler(FrmPeriodeChevFOAC01_Load);
            this.cmdAide.Click += new EventHandler(cmdAide_Click);
            this.cmdAide.KeyDown += 
                             new KeyEventHandler(cmdAide_KeyDown);
            this.cmdAnnuler.Click += new EventHandler(cmdAnnuler_Click);
            this.cmdAnnuler.KeyDown += 
                             new KeyEventHandler(cmdAnnuler_KeyDown);
            this.cmdValider.Click += new EventHandler(cmdValider_Click);
            this.cmdValider.KeyDown += 
                             new KeyEventHandler(cmdValider_KeyDown);
        }

        private void FrmPeriodeChevFOAC01_Load(object sender, EventArgs e)
        {
            // Reset on each load, so an instance shown again starts as not confirmed until Valider
            // is chosen.
            gbValider = false;
        }

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        #endregion

        private void cmdAide_Click(object sender, EventArgs e)
        {
            // Lines are numbered in the order the pricing data is taken into account, from the
            // most specific level to the most general.
            string sMessage = "Hiérarchie lors de la valorisation : ";
            sMessage += "ordre de prise en compte des données\r\n\r\n";
            sMessage += "1 - Dossier de la mission : tarif dégressif par tranche.\r\n";
            sMessage += "2 - Dossier de la mission : tarif dégressif au volume.\r\n";
            sMessage += "3 - Dossier de la mission : tarif hors tranche.\r\n";
            sMessage += "4 - Entité de la mission : tarif dégressif par tranche.\r\n";
            sMessage += "5 - Entité de la mission : tarif dégressif au volume.\r\n";
            sMessage += "6 - Entité de la mission : tarif hors tranche.\r\n";
            sMessage += "7 - Toutes entités et tous dossiers confondus.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(sMessage);
        }

        private void AbortAndCloseForm()
        {
            // The flag is set before Close so that it already holds its value when the caller
            // resumes.
            this.gbValider = false;
            this.Close();
        }

        private void OnValidateFrm()
        {
            this.gbValider = true;
            this.Close();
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
        /// Shared by the Valider and Aide buttons, so Enter on Aide also confirms; Escape cancels
        /// and other keys are ignored.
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

        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            // On the cancel button, any key that the library helper accepts cancels, so Enter
            // never confirms here.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void cmdAide_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
    }
}
