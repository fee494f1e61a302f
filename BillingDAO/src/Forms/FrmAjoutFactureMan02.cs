/*
 * Runs the dialog for adding one manual invoice record of the kind given by
 * gStrFactureMan.enumTypeFactureForAddFrm (Facture, PrlvtHorsFacture, Avoir or Acompte). The
 * constructor builds the combo helpers and attaches every event handler. Load copies the controls
 * and their parsed values into gStrFactureMan and has FactureManuelle02 fill the header. It then
 * adapts the layout to the record type. Afterwards, selection changes set requery flags on the
 * record and hand the refresh to FactureManuelle02. Validating snapshots the screen again and
 * passes the record to FactureManuelle01, which adds the invoice.
 */
using System;
using System.ComponentModel;

using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
    public partial class FrmAjoutFactureMan02 : Form
    {
        /// <summary>
        /// Shared argument and service objects from the caller; every library and business call in
        /// this form goes through ClassesDAO.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// One ClsForDataCombo per data-bound list. Each is handed to the business layer through
        /// gStrFactureMan.strFrmFactMan together with its combo box, so that layer can fill or
        /// requery it.
        /// </summary>
        private ClsForDataCombo clsForDataComboGrpFacture;
        private ClsForDataCombo clsForDataComboGrpFactSelMis;
        private ClsForDataCombo clsForDataComboDossierSelMis;
        private ClsForDataCombo clsForDataComboMissionSelMis;
        private ClsForDataCombo clsForDataComboMillesimeSelMis;
        /// <summary>
        /// Working record shared with FactureManuelle01/02. It holds references to this form's
        /// controls and the values parsed from them, and it is passed by ref so the business layer
        /// can write back into it.
        /// </summary>
        public StruFactureMan gStrFactureMan;
        /// <summary>
        /// Results read by the caller once the form is closed. gbValidateResFrm becomes true and
        /// gvlFacNoEnregResFrm receives the new record number only when the add reports bOk.
        /// Otherwise they stay false and null.
        /// </summary>
        public bool gbValidateResFrm;
        public int? gvlFacNoEnregResFrm;
        /// <summary>
        /// False (its default) until the last steps of Load, so most change handlers ignore
        /// SelectedValueChanged and LostFocus events raised while Load fills the controls.
        /// </summary>
        private bool gbNoLoadFrm;

        /// <summary>
        /// The helpers are created before InitializeComponent. Every event handler is attached here
        /// rather than in the designer file, so a control needing a new event must be wired in this
        /// list.
        /// </summary>
        public FrmAjoutFactureMan02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            clsForDataComboGrpFacture = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboGrpFactSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDossierSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMissionSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMillesimeSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;
            this.Load += new EventHandler(FrmAjoutFactureMan02_Load);
            this.cmdAnnuler.Click += new EventHandler(cmdAnnuler_Click);
            this.cmdAnnuler.KeyDown += new KeyEventHandler(cmdAnnuler_KeyDown);
            this.cmdValider.Click += new EventHandler(cmdValider_Click);
            this.cmdValider.KeyDown += new KeyEventHandler(cmdValider_KeyDown);
            this.txtDateEcheancePHF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDateEcheancePHF_KeyDown);
            this.txtDateEcheancePHF.LostFocus += new System.EventHandler(this.txtDateEcheancePHF_LostFocus);
            this.txtMontantEcheanceAcomptePHF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMontantEcheancePHF_KeyDown);
            this.txtMontantEcheanceAcomptePHF.Validating += new System.ComponentModel.CancelEventHandler(this.txtMontantEcheancePHF_Validating);
            this.txtTauxTVA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTauxTVA_KeyDown);
            this.txtTauxTVA.Validating += new System.ComponentModel.CancelEventHandler(this.txtTauxTVA_Validating);
            this.txtJourFacturation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtJourFacturation_KeyDown);
            this.txtJourFacturation.LostFocus += new System.EventHandler(this.txtJourFacturation_LostFocus);
            this.dbcGroupeFacturationSelMis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbcGroupeFacturationSelMis_KeyDown);
            this.dbcGroupeFacturationSelMis.SelectedValueChanged += new System.EventHandler(this.dbcGroupeFacturationSelMis_SelectedValueChanged);
            this.dbcGroupeFacturationFacture.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbcGroupeFacturationFacture_KeyDown);
            this.dbcDossierClientSelMis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbcDossierClientSelMis_KeyDown);
            this.dbcDossierClientSelMis.SelectedValueChanged += new System.EventHandler(this.dbcDossierClientSelMis_SelectedValueChanged);
            this.dbcCodeLibelleMissionSelMis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbcCodeLibelleMissionSelMis_KeyDown);
            this.dbcCodeLibelleMissionSelMis.SelectedValueChanged += new System.EventHandler(this.dbcCodeLibelleMissionSelMis_SelectedValueChanged);
            this.dbcMillesimeSelMis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbcMillesimeSelMis_KeyDown);
            this.dbcMillesimeSelMis.SelectedValueChanged += new System.EventHandler(this.dbcMillesimeSelMis_SelectedValueChanged);
            this.chkVerrouOnAcomptePHF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkVerrouOnPHF_KeyDown);
            this.txtEntiteFacturation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEntiteFacturation_KeyDown);
            this.txtMoisFacturation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMoisFacturation_KeyDown);
        }
        /// <summary>
        /// Brings gStrFactureMan in line with the screen. It first stores the combo helpers and
        /// control references, then parses the current entries, then lets FactureManuelle02 load
        /// entity, group and folder data into the record. It is called before each business call,
        /// so the record never works from stale values.
        /// </summary>
        private void RensStruFactureManFrm()
        {
            gStrFactureMan.strFrmFactMan.clsForDataComboGrpFacture = clsForDataComboGrpFacture;
            gStrFactureMan.strFrmFactMan.clsForDataComboGrpFactSelMis = clsForDataComboGrpFactSelMis;
            gStrFactureMan.strFrmFactMan.clsForDataComboDossierSelMis = clsForDataComboDossierSelMis;
            gStrFactureMan.strFrmFactMan.clsForDataComboMissionSelMis = clsForDataComboMissionSelMis;
            gStrFactureMan.strFrmFactMan.clsForDataComboMillesimeSelMis = clsForDataComboMillesimeSelMis;
            gStrFactureMan.strFrmFactMan.dbcGroupeFacturationFacture = dbcGroupeFacturationFacture;
            gStrFactureMan.strFrmFactMan.dbcGroupeFacturationSelMis = dbcGroupeFacturationSelMis;
            gStrFactureMan.strFrmFactMan.dbcDossierClientSelMis = dbcDossierClientSelMis;
            gStrFactureMan.strFrmFactMan.dbcCodeLibelleMissionSelMis = dbcCodeLibelleMissionSelMis;
            gStrFactureMan.strFrmFactMan.dbcMillesimeSelMis = dbcMillesimeSelMis;
            gStrFactureMan.strFrmFactMan.dbcModeReglement = dbcModeReglement;
            gStrFactureMan.strFrmFactMan.txtTauxTVA = txtTauxTVA;
            gStrFactureMan.strFrmFactMan.txtJourFacturation = txtJourFacturation;
            gStrFactureMan.strFrmFactMan.txtEntiteFacturation = txtEntiteFacturation;
            gStrFactureMan.strFrmFactMan.txtMoisFacturation = txtMoisFacturation;
            gStrFactureMan.strFrmFactMan.txtDateEcheancePHF = txtDateEcheancePHF;
            gStrFactureMan.strFrmFactMan.txtMontantEcheancePHF = txtMontantEcheanceAcomptePHF;
            gStrFactureMan.strFrmFactMan.panelButtonsValiderAnnulerAddFactMan = panelButtonsValiderAnnulerAddFactMan;
            gStrFactureMan.strFrmFactMan.grpDatasPHFAddFactMan = grpDatasPHFAddFactMan;

            // The mission record number is taken from the millésime combo's selected value, not
            // from the mission combo.
            gStrFactureMan.vlNoEnregMisFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcMillesimeSelMis), true, true);
            gStrFactureMan.vlNoEnregGroupeFacture = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationFacture), true, true);
            // txtJourFacturation's mask "99" accepts one or two optional digits, so the text may
            // hold a blank or a single digit before this conversion.
            gStrFactureMan.vlJourFacturationFrm =  ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtJourFacturation.Text, true), true, true);

            // The due date text comes from the "00/00/0000" mask and is converted to a date value
            // here.
            gStrFactureMan.vDateEcheanceAcomptePHFFrm = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA( ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateEcheancePHF.Text, true));
            // Amount and VAT rate text pass through the decimal-separator formatting helper before
            // being parsed to double.
            gStrFactureMan.vlfMontantEcheanceAcomptePHFFrm = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString( ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal( ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtMontantEcheanceAcomptePHF.Text, false)), true, false);
            gStrFactureMan.vlfTauxTVAAcompteFrm = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString( ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal( ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtTauxTVA.Text, false)), true, false);
            gStrFactureMan.bAcomptePHFVerrouilleFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkVerrouOnAcomptePHF, false));
            // The payment mode is stored as a code looked up from the combo's displayed label, not
            // from its selected value.
            gStrFactureMan.vszCodeModeReglement = ClassesDAO.ImprFact02.szRenvCodeModeReglementWithLibelle( ClassesDAO.Library.szRenvContenuDbComboWithTextAndPointInterrogation(dbcModeReglement));

            // This call comes last because it works on the record once the control references and
            // parsed values above are in place.
            ClassesDAO.FactureManuelle02.LoadOnStruFactureManDatasEntGrpDosFactureManuelle(ref gStrFactureMan);
        }
        /// <summary>
        /// Hides the VAT rate box and its label. Every record type except Acompte takes this path.
        /// </summary>
        private void SetInvisibleTauxTVA()
        {
            txtTauxTVA.Visible = false;
            lblTauxTVA.Visible = false;
        }
        /// <summary>
        /// Hides the payment mode combo and its label. As with the VAT rate, only Acompte keeps
        /// them.
        /// </summary>
        private void SetInvisibleModeReglement()
        {
            dbcModeReglement.Visible = false;
            LblModeReglement.Visible = false;

        }
        /// <summary>
        /// Turns the direct-debit group into a deposit block: it relabels the amount, date and lock
        /// fields, and hides the lock checkbox and the billing day. The payment mode combo and its
        /// label move to Y 44 and 47, the same row as the VAT rate box (44) and its label (47). The
        /// payment mode list is then loaded.
        /// </summary>
        private void SetControlsForAcompteFrm()
        {
            lblMontantEcheanceAcomptePHF.Text = "Montant versé";
            lblDateEcheanceAcomptePHF.Text = "Date du versement";
            chkVerrouOnAcomptePHF.Text = "Acompte verrouillé";
            chkVerrouOnAcomptePHF.Visible = false;
            lblJourFacturation.Visible = false;
            txtJourFacturation.Visible = false;
            grpDatasPHFAddFactMan.Text = "Acompte";
            // Point is a struct, so the location is copied, changed and assigned back; setting
            // Location.Y directly would not compile.
            Point mySetmyLocation = dbcModeReglement.Location;
            mySetmyLocation.Y = 44;
            dbcModeReglement.Location = mySetmyLocation;
            mySetmyLocation = LblModeReglement.Location;
            mySetmyLocation.Y = 47;
            LblModeReglement.Location = mySetmyLocation;
            ClassesDAO.Missions06.LoadDbcModeReglement(ref dbcModeReglement, false);
        }
        /// <summary>
        /// The order matters. The record is filled from the controls first, then header data is
        /// written back into the controls, and only then is the type-specific layout applied.
        /// </summary>
        private void FrmAjoutFactureMan02_Load(object sender, System.EventArgs e)
        {
            RensStruFactureManFrm();
            ClassesDAO.FactureManuelle02.RensDonneesEnteteForFrmAjoutFactureManuelleOnLoadForm(ref gStrFactureMan);
            switch (gStrFactureMan.enumTypeFactureForAddFrm)
            {
                case EnumTypeFactureForAdd.Facture:
                    SetInvisibleTauxTVA();
                    SetInvisibleModeReglement();
                    break;
                case EnumTypeFactureForAdd.PrlvtHorsFacture:
                    SetInvisibleTauxTVA();
                    SetInvisibleModeReglement();
                    break;
                case EnumTypeFactureForAdd.Avoir:
                    SetInvisibleTauxTVA();
                    SetInvisibleModeReglement();
                    break;
                // SetControlsForAcompteFrm has just loaded the payment mode list, so the record is
                // refreshed again before FactureManuelle02 writes the VAT rate into txtTauxTVA.
                case EnumTypeFactureForAdd.Acompte:
                    SetControlsForAcompteFrm();
                    RensStruFactureManFrm();
                    ClassesDAO.FactureManuelle02.SetTauxTVAOnControleTxt(ref gStrFactureMan);
                    break;
            }
            // From here on the guarded change handlers react to user edits. gbValidateResFrm is
            // reset to false.
            gbNoLoadFrm = true;
            gbValidateResFrm = false;
        }
        private void AbortAndCloseForm()
        {
            this.Close();
        }
        /// <summary>
        /// On failure (bOk false) the form stays open with the user's entries intact. The result
        /// fields are assigned right after Close() returns; the caller reads them, this form does
        /// not.
        /// </summary>
        private void OnValidateFrm()
        {
            RensStruFactureManFrm();
            ClassesDAO.FactureManuelle01.LancerAjouterFactureManuelle(gStrFactureMan);
            if (gStrFactureMan.bOk)
            {
                Close();
                gbValidateResFrm = true;
                gvlFacNoEnregResFrm = gStrFactureMan.strFac.vlFacNoEnreg;
            }
        }
        private void cmdAnnuler_Click(object sender, System.EventArgs e)
        {
            AbortAndCloseForm();
        }
        private void cmdValider_Click(object sender, System.EventArgs e)
        {
            OnValidateFrm();
        }
        /// <summary>
        /// Shared key handler: Enter validates as if cmdValider were clicked, Escape closes without
        /// saving, and other keys pass through untouched. It is wired to cmdValider and to every
        /// input control except the payment mode combo.
        /// </summary>
        private void KeyDownOnListAndValider(System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                OnValidateFrm();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }
        /// <summary>
        /// Unlike the other controls, any key accepted by ClassesDAO.Library.bKeyDownEscapeOrEnter
        /// here only closes the form and never validates.
        /// </summary>
        private void cmdAnnuler_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }
        private void cmdValider_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);

        }
        private void txtDateEcheancePHF_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void txtMontantEcheancePHF_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void txtTauxTVA_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void txtJourFacturation_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void dbcGroupeFacturationSelMis_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void dbcGroupeFacturationFacture_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void dbcDossierClientSelMis_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void dbcCodeLibelleMissionSelMis_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void dbcMillesimeSelMis_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void chkVerrouOnPHF_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void txtEntiteFacturation_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void txtMoisFacturation_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        /// <summary>
        /// The lists cascade: a folder change flags the billing group list, a group change flags
        /// the mission list, and a mission change flags the millésime list. FactureManuelle02
        /// performs the requery according to these flags.
        /// </summary>
        private void dbcDossierClientSelMis_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (gbNoLoadFrm)
            {
                RensStruFactureManFrm();
                gStrFactureMan.strFrmFactMan.bRequeryDos = false;
                gStrFactureMan.strFrmFactMan.bRequeryGrp = true;
                gStrFactureMan.strFrmFactMan.bRequeryMic = false;
                gStrFactureMan.strFrmFactMan.bRequeryMil = false;
                ClassesDAO.FactureManuelle02.RequeryCtrlsForFrmAjoutFactureManuelle(ref gStrFactureMan, false);
            }
        }
        /// <summary>
        /// Whatever bGriserDossierVpdFrm holds, only the mission list (bRequeryMic) is flagged for
        /// requery.
        /// </summary>
        private void dbcGroupeFacturationSelMis_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (gbNoLoadFrm)
            {
                RensStruFactureManFrm();
                if (!gStrFactureMan.bGriserDossierVpdFrm)
                {
                    gStrFactureMan.strFrmFactMan.bRequeryDos = false;
                    gStrFactureMan.strFrmFactMan.bRequeryGrp = false;
                    gStrFactureMan.strFrmFactMan.bRequeryMic = true;
                    gStrFactureMan.strFrmFactMan.bRequeryMil = false;
                }
                else
                {
                    gStrFactureMan.strFrmFactMan.bRequeryDos = false;
                    gStrFactureMan.strFrmFactMan.bRequeryGrp = false;
                    gStrFactureMan.strFrmFactMan.bRequeryMic = true;
                    gStrFactureMan.strFrmFactMan.bRequeryMil = false;
                }
                ClassesDAO.FactureManuelle02.RequeryCtrlsForFrmAjoutFactureManuelle(ref gStrFactureMan, false);
            }
        }
        /// <summary>
        /// This handler has no gbNoLoadFrm check, so it also runs for mission selections made
        /// during Load. It does not assign bRequeryGrp, which keeps whatever value an earlier
        /// handler left in the record.
        /// </summary>
        private void dbcCodeLibelleMissionSelMis_SelectedValueChanged(object sender, System.EventArgs e)
        {
            RensStruFactureManFrm();
            gStrFactureMan.strFrmFactMan.bRequeryDos = false;
            gStrFactureMan.strFrmFactMan.bRequeryMic = false;
            gStrFactureMan.strFrmFactMan.bRequeryMil = true;
            ClassesDAO.FactureManuelle02.RequeryCtrlsForFrmAjoutFactureManuelle(ref gStrFactureMan, false);
        }
        /// <summary>
        /// A new millésime changes the mission record number read in RensStruFactureManFrm. The
        /// record is refreshed before FactureManuelle02 handles the change.
        /// </summary>
        private void dbcMillesimeSelMis_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (gbNoLoadFrm)
            {
                RensStruFactureManFrm();
                ClassesDAO.FactureManuelle02.dbcMillesimeSelMisOnSelectedValueChangedForFrmAjoutFactureManuelle(ref gStrFactureMan);
            }
        }

        /// <summary>
        /// The billing day is rechecked by FactureManuelle02 when the box loses focus, and only
        /// after Load has finished.
        /// </summary>
        private void txtJourFacturation_LostFocus(object sender, System.EventArgs e)
        {
            if (gbNoLoadFrm)
            {
                RensStruFactureManFrm();
                ClassesDAO.FactureManuelle02.txtJourFacturationOnLostFocusForFrmAjoutFactureManuelle(ref gStrFactureMan);
            }
        }
        /// <summary>
        /// The due date is handled the same way: the record is refreshed, then passed to
        /// FactureManuelle02 once Load has finished.
        /// </summary>
        private void txtDateEcheancePHF_LostFocus(object sender, System.EventArgs e)
        {
            if (gbNoLoadFrm)
            {
                RensStruFactureManFrm();
                ClassesDAO.FactureManuelle02.txtDateEcheancePHFOnLostFocusForFrmAjoutFactureManuelle(ref gStrFactureMan);
            }
        }
        /// <summary>
        /// The library checks the amount as a positive monetary value with two decimals. The event
        /// args are not passed on, so these Validating handlers never cancel the focus change
        /// themselves.
        /// </summary>
        private void txtMontantEcheancePHF_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ClassesDAO.Library.OnEventValidatingTextBoxMonetaireDeuxDecimales(ref txtMontantEcheanceAcomptePHF, EnumValidatingTxtMonetaire.MontantPositif);
        }
        /// <summary>
        /// The VAT rate is checked as a positive real number with 2 decimals.
        /// </summary>
        private void txtTauxTVA_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ClassesDAO.Library.OnEventValidatingTextBoxReal(ref txtTauxTVA, EnumValidatingTxtMonetaire.MontantPositif, 2);
        }


    }
}
