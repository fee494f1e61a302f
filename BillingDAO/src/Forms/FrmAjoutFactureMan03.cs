/*
 * Runs a dialog that builds a credit note against a sales invoice, keeping all its data in
 * gStrFactureMan, which is passed by reference to the FactureManuelle helpers. On load, references
 * to the form's controls are stored in that structure and the header fields are filled.
 * Validating, by button or by the Return key in any field, first re-reads the structure, including
 * the typed credit-note date, then starts the creation. The caller reads gbValidateResFrm and
 * gvlFacNoEnregResFrm once the form has closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmAjoutFactureMan03
    {
        #region Properties
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Supplies the CopyLibrary, Library and FactureManuelle01/02 helpers that every handler
        /// below relies on.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        #endregion Properties

        /// <summary>
        /// Constructeur de ma classe FrmAjoutFactureMan03
        /// </summary>
        /// <param name="myArgumentsDAO"></param>
        /// <param name="myClassesDAO"></param>
        public FrmAjoutFactureMan03(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO) : base()
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            // Must come before the event wiring below, because the controls it subscribes to are
            // only created here.
            this.InitializeComponent();

            this.Icon = BillingDAO.EnumResources.copieTableSqlSvr;

            Load += FrmAjoutFactureMan03_Load;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            TxtDateFactureAvoir.KeyDown += TxtDateFactureAvoir_KeyDown;
            TxtDateFactureAvoir.Validated += TxtDateFactureAvoir_Validated;
            TxtEntiteFacturation.KeyDown += TxtEntiteFacturation_KeyDown;
            TxtGroupeFacturation.KeyDown += TxtGroupeFacturation_KeyDown;
            TxtNomDossier.KeyDown += TxtNomDossier_KeyDown;
            TxtNumeroFactureVente.KeyDown += TxtNumeroFactureVente_KeyDown;
            TxtMontantHTFactureVente.KeyDown += TxtMontantHTFactureVente_KeyDown;
            TxtDateFactureVente.KeyDown += TxtDateFactureVente_KeyDown;
        }

        /// <summary>
        /// Déchargement de la fenêtre de façon sécurisée
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it exists and the call comes from Dispose() rather
            // than a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every call to FactureManuelle02 or FactureManuelle01 is preceded by this method. It
        /// stores the control references in the structure and then reloads it, so those helpers can
        /// use the controls and fresh data.
        /// </summary>
        private void RensStruFactureManFrm(bool readDateAvoir)
        {
            gStrFactureMan.strFrmFactMan.txtEntiteFacturation = this.TxtEntiteFacturation;
            gStrFactureMan.strFrmFactMan.txtNomDossier = this.TxtNomDossier;
            gStrFactureMan.strFrmFactMan.txtGroupeFacturation = this.TxtGroupeFacturation;
            gStrFactureMan.strFrmFactMan.TxtNumeroFactureVente = this.TxtNumeroFactureVente;
            gStrFactureMan.strFrmFactMan.TxtMontantHTFactureVente = this.TxtMontantHTFactureVente;
            gStrFactureMan.strFrmFactMan.TxtDateFactureVente = this.TxtDateFactureVente;
            gStrFactureMan.strFrmFactMan.TxtDateFactureAvoir = this.TxtDateFactureAvoir;
            gStrFactureMan.strFrmFactMan.TxtExplicationAvoir = this.TxtExplicationAvoir;
            gStrFactureMan.strFrmFactMan.panelButtonsValiderAnnulerAddFactMan = this.panelButtonsValiderAnnulerAddFactMan;
            gStrFactureMan.strFrmFactMan.grpDatasPHFAddFactMan = this.grpDatasPHFAddFactMan;

            // On load the masked date field is still empty, so the date is read only after
            // validation or when the field has been validated.
            if (readDateAvoir)
            {
                // The text typed under the 00/00/0000 mask is first turned into a string by
                // vszRenvoieVariantChaine, and then into a date by vRenvoieDateWithJJMMAAAA.
                gStrFactureMan.vDateFactureAvoirFrm = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtDateFactureAvoir.Text, true));
            }
            // This runs after the control references are stored, so the loader sees this form's
            // controls.
            ClassesDAO.FactureManuelle02.LoadOnStruFactureManDatasEntGrpDosFactureManuelle(ref gStrFactureMan);
        }

        private void FrmAjoutFactureMan03_Load(System.Object sender, System.EventArgs e)
        {
            RensStruFactureManFrm(false);
            ClassesDAO.FactureManuelle02.RensDonneesEnteteForFrmAjoutFactureManuelleOnLoadForm(ref gStrFactureMan);
            // Réinitialisation des varibales de sortie
            gbValidateResFrm = false;
        }
        #region Routines and events for My.MyForm

        private void AbortAndCloseForm()
        {
            Close();
        }

        private void OnValidateFrm()
        {
            // Réactualisation des données après validation
            RensStruFactureManFrm(true);
            // Lancement de la validation de mon avoir
            ClassesDAO.FactureManuelle01.LancerAjouterAvoirFacture(ref gStrFactureMan);
            // When bOk is false the form stays open, so the user can correct the input and try
            // again.
            if (gStrFactureMan.bOk)
            {
                Close();
                // The output fields are set on the instance after Close. The caller reads them
                // from the form object once it has closed.
                gvlFacNoEnregResFrm = gStrFactureMan.strNau.vlNauNoEnregFac;
                gbValidateResFrm = true;
            }

        }

        private void cmdAnnuler_Click(System.Object sender, System.EventArgs e)
        {
            AbortAndCloseForm();
        }
        private void cmdValider_Click(System.Object sender, System.EventArgs e)
        {
            OnValidateFrm();
        }

        // Gestion des touches à taper diréctement dans les zones de saisie
        // Traitements communs à toutes les zones
        private void KeyDownOnListAndValider(System.Windows.Forms.KeyEventArgs e)
        {
            // Return validates from any field wired to this method, even though most fields are
            // read-only. The Escape test below uses the same key event, so only one of the two
            // branches can run.
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        private void TxtDateFactureAvoir_Validated(System.Object sender, System.EventArgs e)
        {
            // Re-reads the structure with the freshly validated date before
            // SetValueToTxtDateFactureAvoir receives it.
            RensStruFactureManFrm(true);
            ClassesDAO.FactureManuelle02.SetValueToTxtDateFactureAvoir(ref gStrFactureMan);
        }
        private void cmdAnnuler_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // On the cancel button, any key that ClassesDAO.Library.bKeyDownEscapeOrEnter accepts
            // closes the form. Return therefore cancels here instead of validating.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }
        private void cmdValider_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void TxtDateFactureAvoir_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void TxtEntiteFacturation_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void TxtGroupeFacturation_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void TxtNomDossier_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void TxtNumeroFactureVente_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void TxtMontantHTFactureVente_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void TxtDateFactureVente_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        #endregion
    }
}
