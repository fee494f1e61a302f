/*
 * Dialog that sets a production line's billing status (to bill, already billed, not billable, or
 * billable from a later date) and whether the line can be revalued. Before showing the form, the
 * caller fills the public ...VpdFrm fields and the activation flags. Load turns them into a radio
 * selection and shows or hides the date field, with gbLoadFormFrm muting the CheckedChanged
 * handlers meanwhile. Validate, by button or Enter, copies the selection into the ...ResFrm fields
 * and closes; Cancel or Escape closes with gbValiderResFrm false. The caller must check
 * gbValiderResFrm before using any ResFrm value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;


namespace BillingDAO.Forms
{
    public partial class FrmPriberelLettMiss03 : Form
    {
        /// <summary>
        /// Stores the DAO arguments and helpers that Load and validation reach through the
        /// ArgumentsDAO and ClassesDAO properties.
        /// </summary>
        public FrmPriberelLettMiss03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            // InitializeComponent creates the controls, so every event hookup below must come
            // after it or it would reference null fields.
            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;
            Load += new System.EventHandler(FrmPriberelLettMiss03_Load);
            cmdValider.Click += new EventHandler(cmdValider_Click);
            cmdValider.KeyDown += new KeyEventHandler(cmdValider_KeyDown);
            cmdAnnuler.Click += new EventHandler(cmdAnnuler_Click);
            cmdAnnuler.KeyDown += new KeyEventHandler(cmdAnnuler_KeyDown);
            grpFacturation.KeyDown+=new KeyEventHandler(grpFacturation_KeyDown);
            grpValorisation.KeyDown+=new KeyEventHandler(grpValorisation_KeyDown);
            // Every control except the Cancel button routes KeyDown to KeyDownOnListAndValider, so
            // Enter validates and Escape cancels wherever the focus is.
            optLigneAFacturer.KeyDown+=new KeyEventHandler(optLigneAFacturer_KeyDown);
            optLigneAFacturer.CheckedChanged+=new EventHandler(optLigneAFacturer_CheckedChanged);
            optLigneAFacturerUlterieurement.KeyDown+=new KeyEventHandler(optLigneAFacturerUlterieurement_KeyDown);
            optLigneAFacturerUlterieurement.CheckedChanged+=new EventHandler(optLigneAFacturerUlterieurement_CheckedChanged);
            optLigneFacturee.KeyDown+=new KeyEventHandler(optLigneFacturee_KeyDown);
            optLigneFacturee.CheckedChanged+=new EventHandler(optLigneFacturee_CheckedChanged);
            optLigneNonFacturable.KeyDown+=new KeyEventHandler(optLigneNonFacturable_KeyDown);
            optLigneNonFacturable.CheckedChanged+=new EventHandler(optLigneNonFacturable_CheckedChanged);
            optLigneNonValorisable.KeyDown+=new KeyEventHandler(optLigneNonValorisable_KeyDown);
            optLigneValorisable.KeyDown+=new KeyEventHandler(optLigneValorisable_KeyDown);
            txtProDateFacturationUlterieure.KeyDown+=new KeyEventHandler(txtProDateFacturationUlterieure_KeyDown);
        }

        #region Definitions de variables.

            // Variables générales.
            bool gbLoadFormFrm;

            /// <summary>
            /// Rebuilt on each Load; only its strFlagsDroitsAppli.bDroitsGenerationExpertFrm flag
            /// is read in this form.
            /// </summary>
            CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;

        #endregion

        #region Proprietes.

            /// <summary>
            /// Set once by the constructor and read by Load and validation.
            /// </summary>
            private ArgumentsDAO ArgumentsDAO { get; set; }
            private ClassesDAO ClassesDAO { get; set; }
            private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        #endregion

        #region Variables des valeurs passées à la fenêtre.

        /// <summary>
        /// Results read by the caller after the form closes. gbValiderResFrm is true only when
        /// OnValidateFrm completed and closed the window.
        /// </summary>
        public bool gbValiderResFrm;
        public bool gbLigneAFacturerResFrm;
        public bool gbLigneDejaFactureeResFrm;
        public bool gbLigneNonFacturableResFrm;
        public bool gbLigneNonRevalorisableResFrm;
        public DateTime? gvDateFacturationUlterieureResFrm;
        /// <summary>
        /// Inputs the caller sets before showing the form; Load reads them to preselect the
        /// options.
        /// </summary>
        public bool gbLigneAFacturerVpdFrm;
        public bool gbLigneDejaFactureeVpdFrm;
        public bool gbLigneNonFacturableVpdFrm;
        public bool gbLigneNonRevalorisableVpdFrm;
        public DateTime? gvDateFacturationUlterieureVpdFrm;
        /// <summary>
        /// Must be true, together with the expert rights flag, for the deferred billing option to
        /// be offered.
        /// </summary>
        public bool gbFactActPrevActivationFrm;
        public bool gbReglesACRABULIActivationFrm;


        #endregion

        #region Procédures liées à l'ouverture de la fenêtre.

        private void FrmPriberelLettMiss03_Load(System.Object sender, System.EventArgs e)
        {
            // Reset so that closing the window other than through validation, for example with the
            // title-bar close box, reports no result.
            gbValiderResFrm = false;

            // Raised while the radio buttons are set in code, so their CheckedChanged handlers
            // leave the date field to the explicit calls below; cleared at the end of Load.
            gbLoadFormFrm = true;
            gStrFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            gStrFiltrePrcp01.Initialize();

            CalneLia.BillingCore.Database.AppliFiltrePrcp01 classStruFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // Fills the structure from ArgumentsDAO.strFiltrePrcp01, passed by reference, using
            // ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.
            gStrFiltrePrcp01 = classStruFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);

            // Si je n'ai pas les droits sur Experts, ou si le "curseur" date future n'est pas activé, je
            // n'affiche pas l'option de saisie d'une date future.
            if (!gStrFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm || !gbFactActPrevActivationFrm)
            {
                // Dropping the incoming date also stops the later date branch from selecting the
                // option that is now hidden.
                gvDateFacturationUlterieureVpdFrm = null;
                optLigneAFacturerUlterieurement.Visible = false;
            }

            // J'initialise sur la saisie vraie.
            if (gbLigneAFacturerVpdFrm == true)
            {
                // The branches below run in order, and each later match replaces the earlier
                // choice because the options share one group. The non-null date test comes last,
                // so it wins. Example: AFacturer true, DejaFacturee true, NonFacturable false and
                // a null date select optLigneAFacturer here, then optLigneFacturee in the third
                // branch.
                optLigneAFacturer.Checked = true;
                SetVisibleCtrlDateFacturationUlterieureFrm(false);
            }

            // si je n'ai pas tout éliminé et si je n'ai pas retourné de ligne à facturer ultérieurement.
            if (gbLigneDejaFactureeVpdFrm == false && gbLigneNonFacturableVpdFrm == false && ClassesDAO.CopyLibrary.bTesteIsNull(gvDateFacturationUlterieureVpdFrm))
            {
                // When neither exclusion flag is set and there is no date, the line is treated as
                // to bill even if gbLigneAFacturerVpdFrm is false.
                optLigneAFacturer.Checked = true;
                SetVisibleCtrlDateFacturationUlterieureFrm(false);
            }

            if (gbLigneDejaFactureeVpdFrm == true && gbLigneNonFacturableVpdFrm == false && ClassesDAO.CopyLibrary.bTesteIsNull(gvDateFacturationUlterieureVpdFrm))
            {
                optLigneFacturee.Checked = true;
                SetVisibleCtrlDateFacturationUlterieureFrm(false);
            }

            if (gbLigneDejaFactureeVpdFrm == false && gbLigneNonFacturableVpdFrm == true && ClassesDAO.CopyLibrary.bTesteIsNull(gvDateFacturationUlterieureVpdFrm))
            {
                optLigneNonFacturable.Checked = true;
                SetVisibleCtrlDateFacturationUlterieureFrm(false);
            }

            // A stored date marks the deferred case whatever the three flags say.
            // szRenvoieDatePourExportCoala formats the date for the masked box.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(gvDateFacturationUlterieureVpdFrm))
            {
                txtProDateFacturationUlterieure.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(gvDateFacturationUlterieureVpdFrm);
                optLigneAFacturerUlterieurement.Checked = true;
                SetVisibleCtrlDateFacturationUlterieureFrm(true);
            }

            // The two tests cover both values of the flag, so exactly one valorisation option ends
            // up checked.
            if (gbLigneNonRevalorisableVpdFrm == true)
                optLigneNonValorisable.Checked = true;
            if (gbLigneNonRevalorisableVpdFrm == false)
                optLigneValorisable.Checked = true;

            // From here on, user clicks drive the visibility of the date field.
            gbLoadFormFrm = false;
        }

        #endregion

        #region Procédures liées à la fermeture de la fenêtre.

        /// <summary>
        /// Interruption procédure pour sortir de la fenêtre.
        /// </summary>
        private void AbortAndCloseForm()
        {
            // Clears the flag before closing so the caller ignores the ResFrm fields.
            gbValiderResFrm = false;
            Close();
        }

        /// <summary>
        /// Validation de la saisie, ce qui ferme la fenêtre.
        /// </summary>
        private void OnValidateFrm()
        {
            // Validation.
            gbValiderResFrm = true;

            // Résultat à facturer.
            if (optLigneAFacturer.Checked == true)
            {
                // Each branch writes all four billing results, so no value from an earlier
                // validation survives. Only one option of the group can be checked at a time.
                gbLigneDejaFactureeResFrm = false;
                gbLigneAFacturerResFrm = true;
                gbLigneNonFacturableResFrm = false;
                gvDateFacturationUlterieureResFrm = null;
            }

            // Ligne déjà facturée.
            if (optLigneFacturee.Checked == true)
            {
                gbLigneDejaFactureeResFrm = true;
                gbLigneAFacturerResFrm = false;
                gbLigneNonFacturableResFrm = false;
                gvDateFacturationUlterieureResFrm = null;
            }

            // Ligne non facturable.
            if (optLigneNonFacturable.Checked == true)
            {
                gbLigneDejaFactureeResFrm = false;
                gbLigneAFacturerResFrm = false;
                gbLigneNonFacturableResFrm = true;
                gvDateFacturationUlterieureResFrm = null;
            }
            
            // Ligne à facturer ultérieurement.
            if (optLigneAFacturerUlterieurement.Checked == true)
            {
                // All three flags are false in this case, so the caller can tell a deferred line
                // apart only by its non-null date.
                gbLigneDejaFactureeResFrm = false;
                gbLigneAFacturerResFrm = false;
                gbLigneNonFacturableResFrm = false;
                // Converts the masked text into a date. A null result is treated as a missing
                // entry.
                gvDateFacturationUlterieureResFrm = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProDateFacturationUlterieure.Text, true));
                if (ClassesDAO.CopyLibrary.bTesteIsNull(gvDateFacturationUlterieureResFrm))
                {
                    string v_Message;
                    v_Message = "La zone '" + lblTxtProDateFacturationUlterieure.Text;
                    v_Message = v_Message + "' doit être renseignée.";
                    ClassesDAO.CopyLibrary.DialogMess(true, v_Message, "Sage Gestion Cabinet Experts");

                    // Clearing the flag skips the Close below, so the window stays open for the
                    // user to correct the date. The valorisation result is still written.
                    gbValiderResFrm = false;
                }
            }

            // Non revalorisable.
            if (optLigneNonValorisable.Checked == true)
                gbLigneNonRevalorisableResFrm = true;

            // Revalorisable.
            if (optLigneValorisable.Checked == true)
                gbLigneNonRevalorisableResFrm = false;

            // Fermeture.
            if (gbValiderResFrm == true) Close();
        }

        #endregion

        #region Procédure liées aux touches de fonction et au mouvement de la souris.

        /// <summary>
        /// Shared key handler: Enter validates and Escape cancels. Any other key does nothing here.
        /// </summary>
        private void KeyDownOnListAndValider(System.Windows.Forms.KeyEventArgs e)
        {
            // Touche ENTREE.
            if (e.KeyCode == Keys.Return) OnValidateFrm();

            // Touche ECHAP.
            if (e.KeyCode == Keys.Escape) AbortAndCloseForm();
        }

        private void cmdValider_Click(System.Object sender, System.EventArgs e)
        {
            OnValidateFrm();
        }

        private void cmdAnnuler_Click(System.Object sender, System.EventArgs e)
        {
            AbortAndCloseForm();
        }

        #endregion

        #region KeyDown.

        private void cmdAnnuler_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The Cancel button uses its own key test instead of KeyDownOnListAndValider, so no
            // key pressed on it can validate.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
                AbortAndCloseForm();
        }

        private void cmdValider_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void grpFacturation_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void grpValorisation_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optLigneAFacturer_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optLigneAFacturerUlterieurement_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optLigneFacturee_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optLigneNonFacturable_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optLigneNonValorisable_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optLigneValorisable_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void txtProDateFacturationUlterieure_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        /// <summary>
        /// Shows or hides the date label and input box together. Called from Load and from the
        /// CheckedChanged handlers.
        /// </summary>
        private void SetVisibleCtrlDateFacturationUlterieureFrm(bool bVisibleArg)
        {
            lblTxtProDateFacturationUlterieure.Visible = bVisibleArg;
            txtProDateFacturationUlterieure.Visible = bVisibleArg;
        }

        #endregion
        #region CheckedChanged.

        /// <summary>
        /// Outside Load, any state change of this option hides the date field.
        /// </summary>
        private void optLigneAFacturer_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (gbLoadFormFrm == false)
            {
                SetVisibleCtrlDateFacturationUlterieureFrm(false);
            }
        }

        /// <summary>
        /// Outside Load, a state change of the deferred option shows the date field so a date can
        /// be entered before validation.
        /// </summary>
        private void optLigneAFacturerUlterieurement_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (gbLoadFormFrm == false)
            {
                SetVisibleCtrlDateFacturationUlterieureFrm(true);
            }
        }

        /// <summary>
        /// Outside Load, hides the date field, which applies only to deferred billing.
        /// </summary>
        private void optLigneFacturee_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (gbLoadFormFrm == false)
            {
                SetVisibleCtrlDateFacturationUlterieureFrm(false);
            }
        }

        /// <summary>
        /// Outside Load, hides the date field, as for the other non-deferred options.
        /// </summary>
        private void optLigneNonFacturable_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (gbLoadFormFrm == false)
            {
                SetVisibleCtrlDateFacturationUlterieureFrm(false);
            }
        }

        #endregion
    }
}
