/*
 * Drives a dialog for entering up to three absence reasons for one day, each with a duration, a
 * code combo and a label combo, plus a read-only day and a total duration. Most handlers follow
 * the same path: TransfDatasToStruPlannCollPriberel builds a fresh StruPlannCollPriberel from the
 * public input fields, the form's controls and the parsed minute values. It then hands that struct
 * to a ClassesDAO.Calendriers03 routine that loads, clears, recalculates, cascades or validates.
 * The input fields must be set before the form is shown, because Load reads them. gbLoadForm and
 * four flags shared by the combo handlers stop events raised while those routines change the
 * controls from re-entering the cascade, and Valider or Annuler leave their outcome in two public
 * result fields.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelAbsences03
    {
        /// <summary>
        /// One data-combo helper per combo (label and code, for each of the three reasons); they
        /// are handed to Calendriers03 inside the struct on every call, so the same instances serve
        /// load, clear, cascade and validation.
        /// </summary>
        private ClsForDataCombo clsForDataComboPremMotifAbsLibelle;
        private ClsForDataCombo clsForDataComboDeuxMotifAbsLibelle;
        private ClsForDataCombo clsForDataComboTroisMotifAbsLibelle;
        private ClsForDataCombo clsForDataComboPremMotifAbsCode;
        private ClsForDataCombo clsForDataComboDeuxMotifAbsCode;
        private ClsForDataCombo clsForDataComboTroisMotifAbsCode;
        /// <summary>
        /// Input values from here down to gvlNoEnregPscVpdFrm are copied into the struct by
        /// TransfDatasToStruPlannCollPriberel, which first runs from Load, so they must be assigned
        /// before the form is shown.
        /// </summary>
        public EnumSaisieCodeActivite gEnumSaisieColumnCodeActiviteVpdFrm;
        public string gvszOrigDataVpdFrm;
        public DateTime? gvJourSelectionneVpdFrm;
        public string gvszCodeCollaboVpdFrm;
        public int? gvlNoEnregCalVpdFrm;
        public int? gvlNoEnregPttVpdFrm;
        public int? gvlNoEnregPtcVpdFrm;
        public int? gvlNoEnregPtaVpdFrm;
        public int? gvlNoEnregPscVpdFrm;
        /// <summary>
        /// Result fields. Both are reset at Load and by AbortAndCloseForm, so closing the window
        /// any other way leaves them false; only a successful OnValidateFrm sets gbValiderResFrm to
        /// true.
        /// </summary>
        public bool gbValiderResFrm;
        public bool gbDatasModifiedResFrm;
        /// <summary>
        /// True only while LoadFrmPriberelAbsencesMotifs fills the controls.
        /// bTesterOnValidatedOrOnSelectedValueChangeFrm and AfterValidatingDureeOneMotif both
        /// return without work while it is set.
        /// </summary>
        private bool gbLoadForm;
        /// <summary>
        /// Re-entrancy flags, one per kind of combo event. The cascade runs only when all four are
        /// true; each handler lowers one of them for the length of its Calendriers03 call, so
        /// events raised by that call on the sibling combo are ignored.
        /// </summary>
        private bool gbOnValidatedDbComboLibelle;
        private bool gbOnValidatedDbComboCode;
        private bool gbOnSelectedValueChangeDbComboLibelle;
        private bool gbOnSelectedValueChangeDbComboCode;

        /// <summary>
        /// Shared context objects received from the constructor and passed on to every helper and
        /// struct built by this form.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ContextMenuStrip01 ContextMenuStrip01 { get; set; }

        /// <summary>
        /// The six combo helpers are created before InitializeComponent. Event subscriptions come
        /// after it, because the controls they attach to exist only once InitializeComponent has
        /// run.
        /// </summary>
        public FrmPriberelAbsences03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ContextMenuStrip01 = new ContextMenuStrip01(myArgumentsDAO, myClassesDAO);
            clsForDataComboPremMotifAbsLibelle = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDeuxMotifAbsLibelle = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboTroisMotifAbsLibelle = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboPremMotifAbsCode = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDeuxMotifAbsCode = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboTroisMotifAbsCode = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            //
            InitializeComponent();
            //
            Icon = EnumResources.copieTableSqlSvr;
            //
            Load += FrmPriberelAbsences02_Load;
            // Every input control gets a KeyDown handler routed to KeyDownOnListAndValider, so
            // Enter validates and Escape cancels from any field. The duration boxes also get
            // Validated, and each combo gets both Validated and SelectedValueChanged.
            cmdEffacer.Click += cmdEffacer_Click;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            txtDeuxDureeNonTravaillee.KeyDown += txtDeuxDureeNonTravaillee_KeyDown;
            txtDeuxDureeNonTravaillee.Validated += txtDeuxDureeNonTravaillee_Validated;
            txtDureeTotalNonTravaillee.KeyDown += txtDureeTotalNonTravaillee_KeyDown;
            txtJourAbsence.KeyDown += txtJourAbsence_KeyDown;
            txtPremDureeNonTravaillee.KeyDown += txtPremDureeNonTravaillee_KeyDown;
            txtPremDureeNonTravaillee.Validated += txtPremDureeNonTravaillee_Validated;
            txtTroisDureeNonTravaillee.KeyDown += txtTroisDureeNonTravaillee_KeyDown;
            txtTroisDureeNonTravaillee.Validated += txtTroisDureeNonTravaillee_Validated;
            dbcPremMotifAbsenceLibelle.KeyDown += dbcPremMotifAbsenceLibelle_KeyDown;
            dbcPremMotifAbsenceLibelle.Validated += dbcPremMotifAbsenceLibelle_Validated;
            dbcPremMotifAbsenceLibelle.SelectedValueChanged += dbcPremMotifAbsenceLibelle_SelectedValueChanged;
            dbcDeuxMotifAbsenceLibelle.KeyDown += dbcDeuxMotifAbsenceLibelle_KeyDown;
            dbcDeuxMotifAbsenceLibelle.Validated += dbcDeuxMotifAbsenceLibelle_Validated;
            dbcDeuxMotifAbsenceLibelle.SelectedValueChanged += dbcDeuxMotifAbsenceLibelle_SelectedValueChanged;
            dbcTroisMotifAbsenceLibelle.KeyDown += dbcTroisMotifAbsenceLibelle_KeyDown;
            dbcTroisMotifAbsenceLibelle.Validated += dbcTroisMotifAbsenceLibelle_Validated;
            dbcTroisMotifAbsenceLibelle.SelectedValueChanged += dbcTroisMotifAbsenceLibelle_SelectedValueChanged;
            dbcPremMotifAbsenceCode.KeyDown += dbcPremMotifAbsenceCode_KeyDown;
            dbcPremMotifAbsenceCode.Validated += dbcPremMotifAbsenceCode_Validated;
            dbcPremMotifAbsenceCode.SelectedValueChanged += dbcPremMotifAbsenceCode_SelectedValueChanged;
            dbcDeuxMotifAbsenceCode.KeyDown += dbcDeuxMotifAbsenceCode_KeyDown;
            dbcDeuxMotifAbsenceCode.Validated += dbcDeuxMotifAbsenceCode_Validated;
            dbcDeuxMotifAbsenceCode.SelectedValueChanged += dbcDeuxMotifAbsenceCode_SelectedValueChanged;
            dbcTroisMotifAbsenceCode.KeyDown += dbcTroisMotifAbsenceCode_KeyDown;
            dbcTroisMotifAbsenceCode.Validated += dbcTroisMotifAbsenceCode_Validated;
            dbcTroisMotifAbsenceCode.SelectedValueChanged += dbcTroisMotifAbsenceCode_SelectedValueChanged;
        }

        //
        // Description :
        // - Transfert des datas fenetre  vers la structure StruPlannCollPriberel
        //  
        private void TransfDatasToStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            TableCollaborateurVerrou tableCollaborateurVerrouLoc = new TableCollaborateurVerrou();
            TableCollaborateurs tableCollaborateurs = new TableCollaborateurs();
            // The ref parameter is replaced by a new instance here, so whatever struct the caller
            // created is discarded and every call starts from the state set by Initialize.
            strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();
            // The application code for the table layer is taken from the shared arguments object
            // of this same struct, so strArg must be assigned before the line that reads it.
            strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();
            // Variable
            strPlannCollPriberelArg.strPlannMotifAbsence.vszOrigData = gvszOrigDataVpdFrm;
            // The day, employee code and the five record numbers come from the public input
            // fields, not from the controls; they stay the same for the form's whole life.
            strPlannCollPriberelArg.strPlannMotifAbsence.vJourForAbsenceFrm = gvJourSelectionneVpdFrm;
            strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeCollaboAbs = gvszCodeCollaboVpdFrm;
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregCalFrm = gvlNoEnregCalVpdFrm;
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPttFrm = gvlNoEnregPttVpdFrm;
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtcFrm = gvlNoEnregPtcVpdFrm;
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtaFrm = gvlNoEnregPtaVpdFrm;
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPscFrm = gvlNoEnregPscVpdFrm;
            //
            strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceCode = dbcPremMotifAbsenceCode;
            // The struct carries references to the live controls rather than copies of their
            // values, so the Calendriers03 routines read and write the form directly, and their
            // changes to combo selections raise this form's events.
            strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceCode = dbcDeuxMotifAbsenceCode;
            strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceCode = dbcTroisMotifAbsenceCode;
            strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceLibelle = dbcPremMotifAbsenceLibelle;
            strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceLibelle = dbcDeuxMotifAbsenceLibelle;
            strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceLibelle = dbcTroisMotifAbsenceLibelle;
            strPlannCollPriberelArg.strPlannMotifAbsence.txtPremDureeNonTravaillee = txtPremDureeNonTravaillee;
            strPlannCollPriberelArg.strPlannMotifAbsence.txtDeuxDureeNonTravaillee = txtDeuxDureeNonTravaillee;
            strPlannCollPriberelArg.strPlannMotifAbsence.txtTroisDureeNonTravaillee = txtTroisDureeNonTravaillee;
            strPlannCollPriberelArg.strPlannMotifAbsence.txtDureeTotalNonTravaillee = txtDureeTotalNonTravaillee;
            strPlannCollPriberelArg.strPlannMotifAbsence.lblJourAbsence = lblJourAbsence;
            strPlannCollPriberelArg.strPlannMotifAbsence.txtJourAbsence = txtJourAbsence;
            //
            strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboPremMotifAbsCode = clsForDataComboPremMotifAbsCode;
            // The helpers travel with the struct so Calendriers03 can fill or re-select the combos
            // through the same objects on every call.
            strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboDeuxMotifAbsCode = clsForDataComboDeuxMotifAbsCode;
            strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboTroisMotifAbsCode = clsForDataComboTroisMotifAbsCode;
            strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboPremMotifAbsLibelle = clsForDataComboPremMotifAbsLibelle;
            strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboDeuxMotifAbsLibelle = clsForDataComboDeuxMotifAbsLibelle;
            strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboTroisMotifAbsLibelle = clsForDataComboTroisMotifAbsLibelle;
            //
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs = ClassesDAO.Library.vlRenvMinutesWithStringNonFormateeHHMM(txtPremDureeNonTravaillee.Text, false, true);
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDeuxAbs = ClassesDAO.Library.vlRenvMinutesWithStringNonFormateeHHMM(txtDeuxDureeNonTravaillee.Text, false, true);
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinTroisAbs = ClassesDAO.Library.vlRenvMinutesWithStringNonFormateeHHMM(txtTroisDureeNonTravaillee.Text, false, true);
            //
            strPlannCollPriberelArg.strPlannMotifAbsence.vszCodePremAbs = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPremMotifAbsenceCode);
            strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeDeuxAbs = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDeuxMotifAbsenceCode);
            // The total-duration calculation that follows receives the struct only after all
            // minutes and codes are set, and it runs on every transfer, so each handler that calls
            // this method also recalculates the total.
            strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeTroisAbs = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcTroisMotifAbsenceCode);
            //
            ClassesDAO.Calendriers03.CalcDureeTotaleNonTravailleeForSaisieMotifAbsence(ref strPlannCollPriberelArg);
        }

        //
        // Description :
        // - Form Load
        //
        private void FrmPriberelAbsences02_Load(object sender, System.EventArgs e)
        {
            //
            StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            // Results start false so that closing the window without Valider reports no validation
            // and no change.
            gbValiderResFrm = false;
            gbDatasModifiedResFrm = false;
            //
            gbOnValidatedDbComboCode = false;
            // The four flags are lowered before loading; with gbLoadForm they make
            // bTesterOnValidatedOrOnSelectedValueChangeFrm return false for every event raised
            // while the combos are filled.
            gbOnValidatedDbComboLibelle = false;
            gbOnSelectedValueChangeDbComboLibelle = false;
            gbOnSelectedValueChangeDbComboCode = false;
            // The cascade is switched off before the combos are filled. While gbLoadForm is true
            // and the four flags are false, neither combo handlers nor duration Validated handlers
            // react to the values that LoadFrmPriberelAbsencesMotifs puts into the controls.
            gbLoadForm = true;
            // The transfer runs before any control is filled, so its total calculation works on
            // the empty designer state. The load routine then receives the struct holding the
            // control references and fills them.
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLoc);
            ClassesDAO.Calendriers03.LoadFrmPriberelAbsencesMotifs(ref strPlannCollPriberelLoc);
            //
            gbLoadForm = false;
            // Raised only after loading ends: from here on, all four flags are true and gbLoadForm
            // is false, which is the one state in which the combo handlers act.
            gbOnValidatedDbComboCode = true;
            gbOnValidatedDbComboLibelle = true;
            gbOnSelectedValueChangeDbComboLibelle = true;
            gbOnSelectedValueChangeDbComboCode = true;
        }

        //
        // Description :
        // - Effacement des zones pour les motifs de saisie des absences
        //
        private void cmdEffacer_Click(object sender, System.EventArgs e)
        {
            // Clearing goes through the same transfer, so the routine sees current control
            // contents. The flags are not lowered here, so any combo selection it changes runs the
            // normal cascade handlers.
            StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLoc);
            ClassesDAO.Calendriers03.cmdEffacerFrmPriberelAbsencesMotifs(ref strPlannCollPriberelLoc);
        }

        //
        // Description :
        // - Sortie de la fenetre avec abandon de modif
        //
        private void AbortAndCloseForm()
        {
            // Both results are forced false even after earlier edits, so cancelling never reports
            // a change.
            gbValiderResFrm = false;
            gbDatasModifiedResFrm = false;
            this.Close();
        }
        //
        // Description :
        // - Validation :
        //   - Controle de la saisie des datas fenetre avant validation
        //   - Si validation en ondue : Transfert des datas de la fenetre dans la structure
        //   - Lance l'ordre de validation de la saisie avec transfert dans la base
        //
        private void OnValidateFrm()
        {
            // Durations are displayed again first, from the text as typed, before the validation
            // routine decides whether the entry can be saved.
            StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLoc);
            ClassesDAO.Calendriers03.AffDureesAbsencesFrm(ref strPlannCollPriberelLoc);
            // When the routine returns false the form stays open, and the result fields keep the
            // values they had; the user can correct and validate again.
            if (ClassesDAO.Calendriers03.bLancerValiderSaisieMotifAbsence(ref strPlannCollPriberelLoc))
            {
                gbValiderResFrm = true;
                // The modified flag comes from the struct after validation, so it reflects what
                // the validation routine recorded, not whether any control was touched.
                gbDatasModifiedResFrm = strPlannCollPriberelLoc.strPlannMotifAbsence.bDatasModified;
                this.Close();
            }
        }

        //
        // Description :
        // - Sortie avec annulation de la saisie
        //
        private void cmdAnnuler_Click(System.Object sender, System.EventArgs e)
        {
            // Cancelling by mouse goes through the same path as Escape, so both leave identical
            // results.
            AbortAndCloseForm();
        }
        //
        // Description :
        // - Validation de la saisie des datas fenetre
        //
        private void cmdValider_Click(System.Object sender, System.EventArgs e)
        {
            // Clicking Valider uses the same OnValidateFrm as pressing Enter in any field.
            OnValidateFrm();
        }
        //
        // Description :
        // - Traitement sur la touche USE
        //
        private void KeyDownOnListAndValider(System.Windows.Forms.KeyEventArgs e)
        {
            //
            if (e.KeyCode == Keys.Return)
            {
                // Return and Escape are tested separately, but a KeyEventArgs holds one KeyCode,
                // so at most one branch runs; any other key does nothing here and keeps its normal
                // behaviour.
                OnValidateFrm();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape cancels from any field wired to this method, without any check on the
                // entered data.
                AbortAndCloseForm();
            }
        }
        //
        // Description :
        // - Key Down pour Cmd Annuler ou Escape on sort de la fenetre sans modif
        //
        private void cmdAnnuler_KeyDown(System.Object sender, KeyEventArgs e)
        {
            // Unlike the other controls, the cancel button treats Enter the same as Escape, as
            // decided by the library test, so Enter on Annuler abandons the entry instead of
            // validating it.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }
        //
        // Description :
        // - Key Down pour Cmd Valider ou KeyEnter on controle la validation de la fenetre
        //
        private void cmdValider_KeyDown(System.Object sender, KeyEventArgs e)
        {
            // On the Valider button Enter validates and Escape cancels, through the shared key
            // routine.
            KeyDownOnListAndValider(e);
        }
        //
        // Description :
        // - Touches KeyDown pour TxtDureeXX
        //
        private void txtDeuxDureeNonTravaillee_KeyDown(System.Object sender, KeyEventArgs e)
        {
            // The four text boxes, the read-only day box included, all share the Enter-validates
            // and Escape-cancels rule.
            KeyDownOnListAndValider(e);
        }
        private void txtDureeTotalNonTravaillee_KeyDown(System.Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void txtJourAbsence_KeyDown(System.Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void txtPremDureeNonTravaillee_KeyDown(System.Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void txtTroisDureeNonTravaillee_KeyDown(System.Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        //
        // Description :
        // - Touches KeyDown pour dbcMotifAbsenceLibelle
        //
        private void dbcPremMotifAbsenceLibelle_KeyDown(System.Object sender, KeyEventArgs e)
        {
            // The three label combos route their keys the same way as the text boxes.
            KeyDownOnListAndValider(e);
        }
        private void dbcDeuxMotifAbsenceLibelle_KeyDown(System.Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void dbcTroisMotifAbsenceLibelle_KeyDown(System.Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        //
        // Description :
        // - Touches KeyDown pour dbcMotifAbsenceCode
        //
        private void dbcPremMotifAbsenceCode_KeyDown(System.Object sender, KeyEventArgs e)
        {
            // The three code combos route their keys the same way as the text boxes.
            KeyDownOnListAndValider(e);
        }
        private void dbcDeuxMotifAbsenceCode_KeyDown(System.Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void dbcTroisMotifAbsenceCode_KeyDown(System.Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        //
        // Description :
        // - Affichage des durees pour Abs apres saisie d'un motif d'absence
        //
        private void AfterValidatingDureeOneMotif()
        {
            StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            // While LoadFrmPriberelAbsencesMotifs is filling the form, duration Validated events must
            // not trigger a recalculation on half-loaded controls.
            if (!gbLoadForm)
            {
                // The transfer reads all three durations, not just the box that was left, so the
                // displayed values and the total always match the full form.
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLoc);
                // This only refreshes the displayed durations; nothing is validated or saved until
                // OnValidateFrm.
                ClassesDAO.Calendriers03.AffDureesAbsencesFrm(ref strPlannCollPriberelLoc);
            }
        }
        //
        // Description :
        // - Validated pour TxtDureeXXX pour controle saisie de la durée
        //
        private void txtPremDureeNonTravaillee_Validated(System.Object sender, System.EventArgs e)
        {
            // All three duration boxes share one recalculation, so leaving any of them refreshes
            // every duration shown.
            AfterValidatingDureeOneMotif();
        }
        private void txtDeuxDureeNonTravaillee_Validated(System.Object sender, System.EventArgs e)
        {
            AfterValidatingDureeOneMotif();
        }
        private void txtTroisDureeNonTravaillee_Validated(System.Object sender, System.EventArgs e)
        {
            AfterValidatingDureeOneMotif();
        }
        //
        // Description :
        // - dbcLibelle.OnValidated : Appel AfterSelectedValueChanged 
        // - dbcLibelle.OnSelectedValueChanged : Appel AfterSelectedValueChanged 
        // - dbcCode.OnValidated : Appel AfterSelectedValueChanged 
        // - dbcCode.OnSelectedValueChanged : Appel AfterSelectedValueChanged 
        // - Cela conduit à faire la mise à jour à chaque fois que modifié sur premier puis en cascade sur deux et trois
        //
        private bool bTesterOnValidatedOrOnSelectedValueChangeFrm()
        {
            //
            if (gbLoadForm == false && gbOnValidatedDbComboCode == true && gbOnValidatedDbComboLibelle == true && gbOnSelectedValueChangeDbComboLibelle == true && gbOnSelectedValueChangeDbComboCode == true)
            {
                // Returns true only when loading is over and no combo handler is running. For
                // example, while dbcPremMotifAbsenceCode_Validated runs,
                // gbOnValidatedDbComboLibelle is false, so a SelectedValueChanged raised on the
                // label combo by that handler's call returns false here and does nothing.
                return true;
            }
            return false;
        }
        //
        // Description :
        // - On affecte à gbOnValidatedDbComboCode = false pour dbcCode
        // 
        private void dbcPremMotifAbsenceLibelle_Validated(object sender, System.EventArgs e)
        {
            //
            if (bTesterOnValidatedOrOnSelectedValueChangeFrm())
            {
                // Lowering a flag blocks the handlers of both combos, not just the code combo,
                // because the test above needs all four flags true.
                gbOnValidatedDbComboCode = false;
                StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLoc);
                // The number picks which reason (1 to 3) the routine updates; true marks that the
                // change came from the label combo, so the routine works from the label side.
                ClassesDAO.Calendriers03.AfterSelectedValueChangedOneMotif(ref strPlannCollPriberelLoc, 1, true);
                // The flag is restored only after the call returns; no try/finally is used, so if
                // the call throws, the flag stays false and every combo handler stays inactive for
                // the rest of the form's life.
                gbOnValidatedDbComboCode = true;
            }
        }
        private void dbcDeuxMotifAbsenceLibelle_Validated(object sender, System.EventArgs e)
        {
            if (bTesterOnValidatedOrOnSelectedValueChangeFrm())
            {
                // Same as the first reason, for reason 2; the source is still the label combo, so
                // the call passes true.
                gbOnValidatedDbComboCode = false;
                StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLoc);
                ClassesDAO.Calendriers03.AfterSelectedValueChangedOneMotif(ref strPlannCollPriberelLoc, 2, true);
                gbOnValidatedDbComboCode = true;
            }
        }
        private void dbcTroisMotifAbsenceLibelle_Validated(object sender, System.EventArgs e)
        {
            if (bTesterOnValidatedOrOnSelectedValueChangeFrm())
            {
                // Same as the first reason, for reason 3, with the label combo as the source.
                gbOnValidatedDbComboCode = false;
                StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLoc);
                ClassesDAO.Calendriers03.AfterSelectedValueChangedOneMotif(ref strPlannCollPriberelLoc, 3, true);
                gbOnValidatedDbComboCode = true;
            }
        }
        //
        // Description :
        // - On affecte à gbOnValidatedDbComboLibelle = false pour dbcLibelle
        //
        private void dbcPremMotifAbsenceCode_Validated(object sender, System.EventArgs e)
        {
            //
            if (bTesterOnValidatedOrOnSelectedValueChangeFrm())
            {
                // Leaving a code combo passes false, meaning the change came from the code side,
                // for reason 1; the lowered flag keeps the label combo's events from running the
                // cascade back.
                gbOnValidatedDbComboLibelle = false;
                StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLoc);
                // This is the same call that the code combo's SelectedValueChanged makes, so
                // picking a code and then leaving the combo runs the cascade twice with the same
                // data.
                ClassesDAO.Calendriers03.AfterSelectedValueChangedOneMotif(ref strPlannCollPriberelLoc, 1, false);
                gbOnValidatedDbComboLibelle = true;
            }
        }
        private void dbcDeuxMotifAbsenceCode_Validated(object sender, System.EventArgs e)
        {
            //
            if (bTesterOnValidatedOrOnSelectedValueChangeFrm())
            {
                // Reason 2 version of the code-combo Validated handler.
                gbOnValidatedDbComboLibelle = false;
                StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLoc);
                ClassesDAO.Calendriers03.AfterSelectedValueChangedOneMotif(ref strPlannCollPriberelLoc, 2, false);
                gbOnValidatedDbComboLibelle = true;
            }
        }
        private void dbcTroisMotifAbsenceCode_Validated(object sender, System.EventArgs e)
        {
            //
            if (bTesterOnValidatedOrOnSelectedValueChangeFrm())
            {
                // Reason 3 version of the code-combo Validated handler.
                gbOnValidatedDbComboLibelle = false;
                StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLoc);
                ClassesDAO.Calendriers03.AfterSelectedValueChangedOneMotif(ref strPlannCollPriberelLoc, 3, false);
                gbOnValidatedDbComboLibelle = true;
            }
        }
        //
        // Description :
        // - On affecte à gbOnSelectedValueChangeDbComboLibelee = false pour dbcCode
        //
        private void dbcPremMotifAbsenceCode_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            //
            if (bTesterOnValidatedOrOnSelectedValueChangeFrm())
            {
                // Runs as soon as the code selection changes, before the combo is left, so the
                // matching label and the durations update while the user is still on the code.
                gbOnSelectedValueChangeDbComboLibelle = false;
                StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLoc);
                ClassesDAO.Calendriers03.AfterSelectedValueChangedOneMotif(ref strPlannCollPriberelLoc, 1, false);
                gbOnSelectedValueChangeDbComboLibelle = true;
            }
        }
        private void dbcDeuxMotifAbsenceCode_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            if (bTesterOnValidatedOrOnSelectedValueChangeFrm())
            {
                // Reason 2 version; it uses the same flag as reason 1, since any lowered flag
                // blocks all combos.
                gbOnSelectedValueChangeDbComboLibelle = false;
                StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLoc);
                ClassesDAO.Calendriers03.AfterSelectedValueChangedOneMotif(ref strPlannCollPriberelLoc, 2, false);
                gbOnSelectedValueChangeDbComboLibelle = true;
            }
        }
        private void dbcTroisMotifAbsenceCode_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            //
            if (bTesterOnValidatedOrOnSelectedValueChangeFrm())
            {
                // Reason 3 version of the code-combo selection handler.
                gbOnSelectedValueChangeDbComboLibelle = false;
                StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLoc);
                ClassesDAO.Calendriers03.AfterSelectedValueChangedOneMotif(ref strPlannCollPriberelLoc, 3, false);
                gbOnSelectedValueChangeDbComboLibelle = true;
            }
        }
        //
        // Description :
        // - On affecte à gbOnSelectedValueChangeDbComboCode = false pour dbcLibelle
        //
        private void dbcPremMotifAbsenceLibelle_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            //
            if (bTesterOnValidatedOrOnSelectedValueChangeFrm())
            {
                // Label-side counterpart of the code selection handler: true tells the routine the
                // label was picked. Any code combo selection it sets is ignored by the code
                // handlers while this flag is down.
                gbOnSelectedValueChangeDbComboCode = false;
                StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLoc);
                ClassesDAO.Calendriers03.AfterSelectedValueChangedOneMotif(ref strPlannCollPriberelLoc, 1, true);
                gbOnSelectedValueChangeDbComboCode = true;
            }
        }
        private void dbcDeuxMotifAbsenceLibelle_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            //
            if (bTesterOnValidatedOrOnSelectedValueChangeFrm())
            {
                // Reason 2 version of the label-combo selection handler.
                gbOnSelectedValueChangeDbComboCode = false;
                StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLoc);
                ClassesDAO.Calendriers03.AfterSelectedValueChangedOneMotif(ref strPlannCollPriberelLoc, 2, true);
                gbOnSelectedValueChangeDbComboCode = true;
            }
        }
        private void dbcTroisMotifAbsenceLibelle_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            if (bTesterOnValidatedOrOnSelectedValueChangeFrm())
            {
                // Reason 3 version of the label-combo selection handler.
                gbOnSelectedValueChangeDbComboCode = false;
                StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLoc);
                ClassesDAO.Calendriers03.AfterSelectedValueChangedOneMotif(ref strPlannCollPriberelLoc, 3, true);
                gbOnSelectedValueChangeDbComboCode = true;
            }
        }
    }
}
