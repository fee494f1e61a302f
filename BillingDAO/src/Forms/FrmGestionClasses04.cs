/*
 * Shows a dialog where the user picks one of four Sage Production Experts versions, with each
 * radio button labelled by a path read from the database when the form loads. Load opens the
 * database, fills the paths into a StruGridGenerForm, rewrites the labels, closes the connection
 * and then wires the keyboard handlers. Validating or cancelling sets the two public result fields
 * before closing, so the caller reads gbValiderResFrm and gviGrpChoixVersionCoalaResFrm once the
 * form has closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    public partial class FrmGestionClasses04 : Form
    {

        #region "Déclarations"
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// True only after a version was chosen and validated; it stays at its default false on
        /// cancel or on any other way of closing.
        /// </summary>
        public bool gbValiderResFrm;
        /// <summary>
        /// Version code from 1 to 4 after validation, or null when cancelled.
        /// </summary>
        public int? gviGrpChoixVersionCoalaResFrm;

        BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        #endregion

        #region Constructeur
        public FrmGestionClasses04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) : base()
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.InitializeComponent();

            //Gestion des icones
            this.Icon = EnumResources.copieTableSqlSvr;

            // Keyboard handlers for the validate button, the group and the radio buttons are
            // attached later, in Load.
            this.Load += FrmGestionClasses04_Load;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
        }
        #endregion

        #region "fonctions générales"

        /// <summary>
        /// Maps the checked radio button to a code: client 1, parc 2, dev 3, plus un 4. It returns
        /// null when none is checked, and each later test overwrites an earlier one.
        /// </summary>
        int? viRenvChoixVersionCoalaFrm()
        {
            int? functionReturnValue = null;

            if (this.optCoaVersionClient.Checked == true)
            {
                functionReturnValue = 1;
            }

            if (this.optCoaVersionParc.Checked == true)
            {
                functionReturnValue = 2;
            }

            if (this.optCoaVersionDev.Checked == true)
            {
                functionReturnValue = 3;
            }

            if (this.optCoaVersionPlusUn.Checked == true)
            {
                functionReturnValue = 4;
            }

            return functionReturnValue;
        }

        #endregion

        #region "Evènements du formulaire"

        private void FrmGestionClasses04_Load(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm bTabllGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            bTabllGridGenerForm.Initialize();
            bTabllGridGenerForm.strArg = ArgumentsDAO.strArg;

            bTabllGridGenerForm.SetCodePaysAndDecimalesForMonnaie();

            // The connection must be open before RechercherPathAllVersionsCoala reads the paths;
            // it is closed once the labels are set.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(bTabllGridGenerForm.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
            // Passed by ref so the paths filled into strGestClass are read back from this same
            // variable.
            ClassesDAO.ClassesAppli02.RechercherPathAllVersionsCoala(ref bTabllGridGenerForm);

            this.optCoaVersionClient.Text = "Version client : " + bTabllGridGenerForm.strGestClass.szPathVersionClient;
            this.optCoaVersionParc.Text = "Version parc : " + bTabllGridGenerForm.strGestClass.szPathVersionParc;
            this.optCoaVersionDev.Text = "Version dev : " + bTabllGridGenerForm.strGestClass.szPathVersionDev;
            this.optCoaVersionPlusUn.Text = "Version plus un : " + bTabllGridGenerForm.strGestClass.szPathVersionPlusUn;

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(bTabllGridGenerForm.strArg.strTbaSql);

            // Enter validates and Escape cancels from the validate button, the group and any of
            // the radio buttons.
            cmdValider.KeyDown += KeyDownOnListAndValider;
            grpChoixVersionCoala.KeyDown += KeyDownOnListAndValider;
            optCoaVersionClient.KeyDown += KeyDownOnListAndValider;
            optCoaVersionDev.KeyDown += KeyDownOnListAndValider;
            optCoaVersionParc.KeyDown += KeyDownOnListAndValider;
            optCoaVersionPlusUn.KeyDown += KeyDownOnListAndValider;
        }

        #endregion

        #region "Evènements de Cmd"

        private void AbortAndCloseForm()
        {
            // Both results are reset so that a cancel always reads as no choice.
            gviGrpChoixVersionCoalaResFrm = null;
            gbValiderResFrm = false;
            Close();
        }

        private void OnValidateFrm()
        {
            gviGrpChoixVersionCoalaResFrm = viRenvChoixVersionCoalaFrm();
            // The form closes only when a code was obtained; otherwise a message asks for a choice
            // and the form stays open.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(gviGrpChoixVersionCoalaResFrm) == false)
            {
                gbValiderResFrm = true;
                Close();
            }
            else
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Choisir une version Sage Production Experts", "Sage Gestion Cabinet Experts");
            }
        }        

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        private void KeyDownOnListAndValider(object sender, KeyEventArgs e)
        {
            //Mode envoi sur le bouton correspondant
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
        /// This button is not wired to KeyDownOnListAndValider, so a key here can only cancel, when
        /// bKeyDownEscapeOrEnter returns true.
        /// </summary>
        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            if ((ClassesDAO.Library.bKeyDownEscapeOrEnter(e) == true))
            {
                AbortAndCloseForm();
            }
        }
        #endregion

    }

}
