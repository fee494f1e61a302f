/*
 * Builds and submits the entry screen for a manual invoice, credit note, out-of-invoice direct
 * debit or deposit, keeping all working state in the shared structure gStrFactureMan. Before each
 * call into the FactureManuelle routines, RensStruFactureManFrm copies control references and the
 * parsed field values into that structure, so the routines always see the current input and can
 * write back to the controls. On Load, the header data is filled in, and the type read from the
 * structure decides which controls stay visible and how they are labelled. Changing the group,
 * dossier or mission combo sets requery flags so that only the combos below it are repopulated.
 * Validation submits the structure and, on success, exposes the saved record number and closes the
 * form.
 */
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmAjoutFactureMan01 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplied by the caller; ClassesDAO is the entry point for every library and business
        /// routine the handlers call.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// One data-combo helper per cascading combo (group, dossier, mission, millésime). Their
        /// references are handed to the structure so shared requery code can reload each combo.
        /// </summary>
        private LibrariesBdd.ClsForDataCombo clsForDataComboGrpFactSelMis;
        private LibrariesBdd.ClsForDataCombo clsForDataComboDossierSelMis;
        private LibrariesBdd.ClsForDataCombo clsForDataComboMissionSelMis;
        private LibrariesBdd.ClsForDataCombo clsForDataComboMillesimeSelMis;
        /// <summary>
        /// Shared state between the form and the FactureManuelle routines. Most of those routines
        /// receive it by ref so they can write results back, and OnValidateFrm reads bOk and strFac
        /// from it after the add routine runs.
        /// </summary>
        public ConstantsTypes.StruFactureMan gStrFactureMan;
        /// <summary>
        /// Holds the saved invoice record number, set only when validation succeeds; otherwise it
        /// keeps its default null.
        /// </summary>
        public System.Nullable<int> gvlFacNoEnregResFrm;
        /// <summary>
        /// Becomes true only after a successful add, and is reset to false at the end of Load, so a
        /// caller that sees false knows nothing was saved.
        /// </summary>
        public bool gbValidateResFrm;
        /// <summary>
        /// Stays false until Load has finished. It guards the group, dossier and millésime
        /// selection handlers and the two LostFocus handlers, so combos filled during loading do
        /// not trigger requeries or date reprocessing.
        /// </summary>
        bool gbNoLoadFrm;

        /// <summary>
        /// The combo helpers are created before InitializeComponent so that they already exist when
        /// Load hands them to the structure.
        /// </summary>
        public FrmAjoutFactureMan01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            clsForDataComboGrpFactSelMis = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDossierSelMis = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMissionSelMis = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMillesimeSelMis = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            // Cet appel est requis par le concepteur.
            InitializeComponent();

            // Ajoutez une initialisation quelconque après l'appel InitializeComponent().
            this.Icon = EnumResources.copieTableSqlSvr;

            // Handlers are attached only after InitializeComponent, because the control fields are
            // null until it has run.
            this.Load += FrmAjoutFactureMan01_Load;

            // dans ajoutFactMan.frm
            this.cmdAnnuler.Click += cmdAnnuler_Click;
            this.cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            this.cmdValider.Click += cmdValider_Click;
            this.cmdValider.KeyDown += cmdValider_KeyDown;
            this.txtJourFacturation.KeyDown += txtJourFacturation_KeyDown;
            this.txtJourFacturation.LostFocus += txtJourFacturation_LostFocus;
            this.txtDateEcheanceAcomptePHF.KeyDown += txtDateEcheancePHF_KeyDown;
            this.txtDateEcheanceAcomptePHF.LostFocus += txtDateEcheancePHF_LostFocus;
            this.txtMontantEcheanceAcomptePHF.KeyDown += txtMontantEcheancePHF_KeyDown;
            this.txtMontantEcheanceAcomptePHF.Validating += txtMontantEcheancePHF_Validating;
            this.txtTauxTVA.KeyDown += txtTauxTVA_KeyDown;
            this.txtTauxTVA.Validating += txtTauxTVA_Validating;

            this.dbcGroupeFacturationSelMis.KeyDown += dbcGroupeFacturationSelMis_KeyDown;
            this.dbcGroupeFacturationSelMis.SelectedValueChanged += dbcGroupeFacturationSelMis_SelectedValueChanged;
            this.dbcDossierClientSelMis.KeyDown += dbcDossierClientSelMis_KeyDown;
            this.dbcDossierClientSelMis.SelectedValueChanged += dbcDossierClientSelMis_SelectedValueChanged;
            this.dbcCodeLibelleMissionSelMis.KeyDown += dbcCodeLibelleMissionSelMis_KeyDown;
            this.dbcCodeLibelleMissionSelMis.SelectedValueChanged += dbcCodeLibelleMissionSelMis_SelectedValueChanged;
            this.dbcMillesimeSelMis.KeyDown += dbcMillesimeSelMis_KeyDown;
            this.dbcMillesimeSelMis.SelectedValueChanged += dbcMillesimeSelMis_SelectedValueChanged;
            this.chkVerrouOnAcomptePHF.KeyDown += chkVerrouOnPHF_KeyDown;
            this.txtEntiteFacturation.KeyDown += txtEntiteFacturation_KeyDown;
            this.txtMoisFacturation.KeyDown += txtMoisFacturation_KeyDown;
        }

        /// <summary>
        /// Called before every delegated routine, so the structure is rebuilt from the screen each
        /// time instead of being kept in sync. It first stores references to the controls, then
        /// converts their current text into typed fields.
        /// </summary>
        private void RensStruFactureManFrm()
        {
            gStrFactureMan.strFrmFactMan.clsForDataComboGrpFactSelMis = this.clsForDataComboGrpFactSelMis;
            gStrFactureMan.strFrmFactMan.clsForDataComboDossierSelMis = this.clsForDataComboDossierSelMis;
            gStrFactureMan.strFrmFactMan.clsForDataComboMissionSelMis = this.clsForDataComboMissionSelMis;
            gStrFactureMan.strFrmFactMan.clsForDataComboMillesimeSelMis = this.clsForDataComboMillesimeSelMis;

            gStrFactureMan.strFrmFactMan.dbcGroupeFacturationSelMis = this.dbcGroupeFacturationSelMis;
            gStrFactureMan.strFrmFactMan.dbcDossierClientSelMis = this.dbcDossierClientSelMis;
            gStrFactureMan.strFrmFactMan.dbcCodeLibelleMissionSelMis = this.dbcCodeLibelleMissionSelMis;
            gStrFactureMan.strFrmFactMan.dbcMillesimeSelMis = this.dbcMillesimeSelMis;
            gStrFactureMan.strFrmFactMan.dbcModeReglement = this.dbcModeReglement;
            gStrFactureMan.strFrmFactMan.txtTauxTVA = this.txtTauxTVA;
            gStrFactureMan.strFrmFactMan.txtJourFacturation = this.txtJourFacturation;
            gStrFactureMan.strFrmFactMan.txtEntiteFacturation = this.txtEntiteFacturation;
            gStrFactureMan.strFrmFactMan.txtMoisFacturation = this.txtMoisFacturation;
            gStrFactureMan.strFrmFactMan.txtDateEcheancePHF = this.txtDateEcheanceAcomptePHF;
            gStrFactureMan.strFrmFactMan.txtMontantEcheancePHF = this.txtMontantEcheanceAcomptePHF;
            gStrFactureMan.strFrmFactMan.panelButtonsValiderAnnulerAddFactMan = this.panelButtonsValiderAnnulerAddFactMan;
            gStrFactureMan.strFrmFactMan.grpDatasPHFAddFactMan = this.grpDatasPHFAddFactMan;

            // The mission record number is read from the millésime combo's selected value, not
            // from the mission combo, so it changes only when a millésime is chosen.
            gStrFactureMan.vlNoEnregMisFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcMillesimeSelMis), true, true);
            // txtJourFacturation uses the mask "99", so the text holds at most two digits before
            // it is converted to an integer.
            gStrFactureMan.vlJourFacturationFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtJourFacturation.Text, true), true, true);
            gStrFactureMan.vDateEcheanceAcomptePHFFrm = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateEcheanceAcomptePHF.Text, true));
            // Amount and VAT text are passed through decimal-separator formatting before being
            // converted to double, so either separator typed by the user reaches the conversion in
            // one form.
            gStrFactureMan.vlfMontantEcheanceAcomptePHFFrm = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtMontantEcheanceAcomptePHF.Text, false)), true, false);
            gStrFactureMan.vlfTauxTVAAcompteFrm = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtTauxTVA.Text, false)), true, false);
            // The check box is passed by ref to the library helper, and its result is folded into
            // a non-null bool for bAcomptePHFVerrouilleFrm.
            gStrFactureMan.bAcomptePHFVerrouilleFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkVerrouOnAcomptePHF, false));
            // The payment-mode code is found from the combo's displayed text rather than from a
            // selected value.
            gStrFactureMan.vszCodeModeReglement = ClassesDAO.ImprFact02.szRenvCodeModeReglementWithLibelle(ClassesDAO.Library.szRenvContenuDbComboWithTextAndPointInterrogation(this.dbcModeReglement));
        }

        /// <summary>
        /// Used for every invoice type except Acompte, which keeps the VAT rate field.
        /// </summary>
        private void SetInvisibleTauxTVA()
        {
            this.txtTauxTVA.Visible = false;
            this.lblTauxTVA.Visible = false;
        }

        /// <summary>
        /// Paired with SetInvisibleTauxTVA for the same three non-deposit types.
        /// </summary>
        private void SetInvisibleModeReglement()
        {
            this.dbcModeReglement.Visible = false;
            this.LblModeReglement.Visible = false;
        }

        /// <summary>
        /// Rebuilds the direct-debit group box as a deposit group box: it relabels the amount, date
        /// and box title, and hides the lock check box and the billing-day field.
        /// </summary>
        private void SetControlsForAcompteFrm()
        {
            // Labels...
            this.lblMontantEcheanceAcomptePHF.Text = "Montant versé";
            this.lblDateEcheanceAcomptePHF.Text = "Date du versement";
            // Check box
            this.chkVerrouOnAcomptePHF.Text = "Acompte verrouillé";

            this.chkVerrouOnAcomptePHF.Visible = false;
            this.lblJourFacturation.Visible = false;
            this.txtJourFacturation.Visible = false;
            this.grpDatasPHFAddFactMan.Text = "Acompte";

            // The moved combo and label then fill the row left free by the hidden check box. In
            // the designer the combo sits at Y 60 and is 21 high, ending at 81 inside a group box
            // 70 high. At Y 44 it ends at 65, level with the VAT field.
            System.Drawing.Point myPoint = new System.Drawing.Point();
            // The dbcModeReglement combo box
            myPoint = this.dbcModeReglement.Location;
            // Point is a value type, so Location is copied, changed and assigned back. Setting
            // Location.Y directly would not compile.
            myPoint.Y = 44;
            this.dbcModeReglement.Location = myPoint;
            // The Mode de reglement label
            myPoint = this.LblModeReglement.Location;
            myPoint.Y = 47;
            this.LblModeReglement.Location = myPoint;

            // populate dbc
            ClassesDAO.Missions06.LoadDbcModeReglement(ref this.dbcModeReglement, false);
        }
        /// <summary>
        /// The structure must be filled first, so the header routine has the control references it
        /// writes into.
        /// </summary>
        private void FrmAjoutFactureMan01_Load(object sender, System.EventArgs e)
        {
            RensStruFactureManFrm();
            ClassesDAO.FactureManuelle02.RensDonneesEnteteForFrmAjoutFactureManuelleOnLoadForm(ref gStrFactureMan);

            // Facture, PrlvtHorsFacture and Avoir get the same layout, with VAT and payment mode
            // hidden. Only Acompte shows them and switches the layout.
            switch (gStrFactureMan.enumTypeFactureForAddFrm)
            {
                case ConstantsTypes.EnumTypeFactureForAdd.Facture:
                    this.SetInvisibleTauxTVA();
                    this.SetInvisibleModeReglement();
                    break;
                case ConstantsTypes.EnumTypeFactureForAdd.PrlvtHorsFacture:
                    this.SetInvisibleTauxTVA();
                    this.SetInvisibleModeReglement();
                    break;
                case ConstantsTypes.EnumTypeFactureForAdd.Avoir:
                    this.SetInvisibleTauxTVA();
                    this.SetInvisibleModeReglement();
                    break;

                case ConstantsTypes.EnumTypeFactureForAdd.Acompte:
                    this.SetControlsForAcompteFrm();

                    // Important Afin de rensigner la strustyture pour les acomptes 
                    RensStruFactureManFrm();
                    // The VAT rate is written into txtTauxTVA through the reference stored in the
                    // refreshed structure.
                    ClassesDAO.FactureManuelle02.SetTauxTVAOnControleTxt(ref gStrFactureMan);
                    break;
            }

            // ok
            gbNoLoadFrm = true;
            // Both flags are set only after all setup is done. Selection events raised while
            // combos were being filled have therefore been ignored, and the result starts as not
            // validated.
            gbValidateResFrm = false;
        }
        /// <summary>
        /// Closes without touching the result fields, so the caller sees gbValidateResFrm false and
        /// gvlFacNoEnregResFrm unchanged.
        /// </summary>
        private void AbortAndCloseForm()
        {
            this.Close();
        }
        /// <summary>
        /// Re-reads the screen, then runs the add routine. If bOk is false, the form stays open so
        /// the user can correct the input.
        /// </summary>
        private void OnValidateFrm()
        {
            RensStruFactureManFrm();
            ClassesDAO.FactureManuelle01.LancerAjouterFactureManuelle(gStrFactureMan);
            if (gStrFactureMan.bOk)
            {
                gbValidateResFrm = true;
                // The new record number comes from strFac, filled in the structure by the add
                // routine.
                gvlFacNoEnregResFrm = gStrFactureMan.strFac.vlFacNoEnreg;
                this.Close();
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
        /// Shared by nearly every input control. Return anywhere submits the form, Escape cancels
        /// it, and any other key passes through.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)  
        {
            // dans ajoutFactMan.frm
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        /// <summary>
        /// On the cancel button, the keys accepted by the library test close the form. Unlike the
        /// other controls, Return here never submits.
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

        private void txtJourFacturation_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void txtDateEcheancePHF_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void txtMontantEcheancePHF_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void txtTauxTVA_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void dbcGroupeFacturationSelMis_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void dbcDossierClientSelMis_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void dbcCodeLibelleMissionSelMis_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void dbcMillesimeSelMis_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkVerrouOnPHF_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void txtEntiteFacturation_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void txtMoisFacturation_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        /// <summary>
        /// Changes at the top of the cascade requery the levels below. When bGriserDossierVpdFrm is
        /// false, the dossier combo is reloaded. When it is true, the dossier level is skipped and
        /// the mission combo is reloaded directly.
        /// </summary>
        private void dbcGroupeFacturationSelMis_SelectedValueChanged(object sender, EventArgs e)
        {
            // ' C'est une combo amont (de niveau 1)
            // dans ajoutFactMan.frm
            // Populate all the descendant control : Niveau 2, 3 et 4
            if (gbNoLoadFrm)
            {
                RensStruFactureManFrm();
                if (gStrFactureMan.bGriserDossierVpdFrm == false)
                {
                    // Exactly one requery flag is true per call, naming the first level that the
                    // shared routine reloads.
                    gStrFactureMan.strFrmFactMan.bRequeryDos = true;
                    gStrFactureMan.strFrmFactMan.bRequeryMic = false;
                    gStrFactureMan.strFrmFactMan.bRequeryMil = false;
                }
                else
                {
                    gStrFactureMan.strFrmFactMan.bRequeryDos = false;
                    gStrFactureMan.strFrmFactMan.bRequeryMic = true;
                    gStrFactureMan.strFrmFactMan.bRequeryMil = false;
                }
                ClassesDAO.FactureManuelle02.RequeryCtrlsForFrmAjoutFactureManuelle(ref gStrFactureMan, false);
            }
        }
        /// <summary>
        /// A new dossier invalidates the mission list, so only missions are requeried.
        /// </summary>
        private void dbcDossierClientSelMis_SelectedValueChanged(object sender, EventArgs e)
        {
            // dans ajoutFactMan.frm
            // Populate all the descendant control : Niveau 3 et 4
            if (gbNoLoadFrm)
            {
                RensStruFactureManFrm();
                gStrFactureMan.strFrmFactMan.bRequeryDos = false;
                gStrFactureMan.strFrmFactMan.bRequeryMic = true;
                gStrFactureMan.strFrmFactMan.bRequeryMil = false;
                ClassesDAO.FactureManuelle02.RequeryCtrlsForFrmAjoutFactureManuelle(ref gStrFactureMan, false);
            }
        }

        /// <summary>
        /// This handler does not check gbNoLoadFrm, so it also runs while the mission combo is
        /// being filled during Load. It requests a requery of the millésime level only.
        /// </summary>
        private void dbcCodeLibelleMissionSelMis_SelectedValueChanged(object sender, EventArgs e)
        {
            // dans ajoutFactMan.frm
            // Populate all the descendant control : Niveau 4
            RensStruFactureManFrm();
            gStrFactureMan.strFrmFactMan.bRequeryDos = false;
            gStrFactureMan.strFrmFactMan.bRequeryMic = false;
            gStrFactureMan.strFrmFactMan.bRequeryMil = true;
            ClassesDAO.FactureManuelle02.RequeryCtrlsForFrmAjoutFactureManuelle(ref gStrFactureMan, false);
        }

        /// <summary>
        /// The millésime choice is the one that sets vlNoEnregMisFrm, so the structure is refreshed
        /// before the routine uses it.
        /// </summary>
        private void dbcMillesimeSelMis_SelectedValueChanged(object sender, EventArgs e)
        {
            // dans ajoutFactMan.frm
            // Si il n'y a pas d'echeance ET l'entite de la mission est designe
            // comme une entite de recouvrement alors le champ [echeancefac]
            // est initialisé avec la valeur du champ [dtEcheance]
            // de la table missions
            if (gbNoLoadFrm)
            {
                RensStruFactureManFrm();
                ClassesDAO.FactureManuelle02.dbcMillesimeSelMisOnSelectedValueChangedForFrmAjoutFactureManuelle(ref gStrFactureMan);
            }
        }
        /// <summary>
        /// The structure is refreshed so the routine sees the billing day just typed.
        /// </summary>
        private void txtJourFacturation_LostFocus(object sender, EventArgs e)
        {
            // dans ajoutFactMan.frm
            if (gbNoLoadFrm)
            {
                RensStruFactureManFrm();
                ClassesDAO.FactureManuelle02.txtJourFacturationOnLostFocusForFrmAjoutFactureManuelle(ref gStrFactureMan);
            }
        }

        private void txtDateEcheancePHF_LostFocus(object sender, EventArgs e)
        {
            // dans ajoutFactMan.frm
            // parce qu'il peut peut etre refuse la date choisi
            // ils remplace par une autre si il y echet meme

            // ce lostfocus permet de retraiter la date saisie et evt de substituer a la date saisie une autre date. 
            // evt disabled=true
            if (gbNoLoadFrm)
            {
                // The routine receives the structure by ref and can replace the typed date through
                // the stored control reference.
                RensStruFactureManFrm();
                ClassesDAO.FactureManuelle02.txtDateEcheancePHFOnLostFocusForFrmAjoutFactureManuelle(ref gStrFactureMan);
            }
        }
        /// <summary>
        /// Validation is delegated: the text box is passed by ref with the positive-amount rule,
        /// and this handler leaves e.Cancel untouched.
        /// </summary>
        private void txtMontantEcheancePHF_Validating(object sender, CancelEventArgs e)
        {
            // dans ClassesDAO.FactureManuelle02
            ClassesDAO.Library.OnEventValidatingTextBoxMonetaireDeuxDecimales(ref txtMontantEcheanceAcomptePHF, ConstantsTypes.EnumValidatingTxtMonetaire.MontantPositif);
        }

        /// <summary>
        /// The VAT rate follows the same positive-value rule as the amount, checked as a real
        /// number with an extra argument of 2.
        /// </summary>
        private void txtTauxTVA_Validating(object sender, CancelEventArgs e)
        {
            // dans ClassesDAO.FactureManuelle02
            ClassesDAO.Library.OnEventValidatingTextBoxReal(ref txtTauxTVA, ConstantsTypes.EnumValidatingTxtMonetaire.MontantPositif, 2);
        }
    }
}
