/*
 * Lets the user enter up to three absence reasons, each with a non-worked duration, for the day
 * given in gvJourSelectionneVpdFrm, and exposes the outcome through public flags. Every handler
 * follows one path: build a fresh StruPlannCollPriberel, fill it through
 * TransfDatasToStruPlannCollPriberel with the caller's gv...VpdFrm fields and references to this
 * form's controls, then pass it by ref to a Calendriers03 method that loads, clears, recalculates
 * or validates. The caller must set the gv...VpdFrm fields before the form is shown, because Load
 * copies them. After Close, gbValiderResFrm and gbDatasModifiedResFrm hold the result.
 * gbLoadFormFrm silences recalculation while Load fills the controls.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelAbsences02
    {
        #region Properties ArgumentsDAO, ClassesDAO and RenvQrySelectCtrl01

        /// <summary>
        /// Kept for building each StruPlannCollPriberel; its strArg is copied into every structure
        /// that TransfDatasToStruPlannCollPriberel produces.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Supplies Library, which parses durations and reads combo values, and Calendriers03,
        /// which holds the loading, clearing, recalculation and validation logic called by every
        /// handler.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        #endregion
        
        #region Variables ClsForDataCombo

        /// <summary>
        /// One helper per reason combo, created once in the constructor. The same instances are
        /// handed to every structure, so they outlive the structure, which is rebuilt on each
        /// event.
        /// </summary>
        ClsForDataCombo clsForDataComboPremMotifAbsLibelle = null;
        ClsForDataCombo clsForDataComboDeuxMotifAbsLibelle = null;
        ClsForDataCombo clsForDataComboTroisMotifAbsLibelle = null;
        
        #endregion

        #region Variables et Methodes globales à Vpd

        /// <summary>
        /// Caller-supplied context. It is re-read by TransfDatasToStruPlannCollPriberel on every
        /// event, not only at Load, so a change made while the form is open reaches the next
        /// recalculation.
        /// </summary>
        public EnumSaisieCodeActivite gEnumSaisieColumnCodeActiviteVpdFrm;
        public string gvszOrigDataVpdFrm;
        public DateTime? gvJourSelectionneVpdFrm;
        public string gvszCodeCollaboVpdFrm;
        /// <summary>
        /// Nullable record numbers passed unchanged to the structure; this form never reads or
        /// alters them itself.
        /// </summary>
        public int? gvlNoEnregCalVpdFrm;
        public int? gvlNoEnregPttVpdFrm;
        public int? gvlNoEnregPtcVpdFrm;
        public int? gvlNoEnregPtaVpdFrm;
        public int? gvlNoEnregPscVpdFrm;
        
        #endregion

        #region Variables et Methodes globales à Form

        /// <summary>
        /// Results for the caller after Close. Load and AbortAndCloseForm set both to false.
        /// gbValiderResFrm becomes true only when bLancerValiderSaisieMotifAbsence succeeds, and
        /// gbDatasModifiedResFrm then takes the structure's bDatasModified.
        /// </summary>
        public bool gbValiderResFrm;
        public bool gbDatasModifiedResFrm;

        /// <summary>
        /// True only while FrmPriberelAbsences02_Load runs. The Validated and SelectedValueChanged
        /// handlers test it so that filling the controls does not trigger recalculation.
        /// </summary>
        bool gbLoadFormFrm;

        #endregion

        #region Methode Constructeur

        /// <summary>
        /// The helpers are created before InitializeComponent; the handlers are attached after it,
        /// because the controls only exist once InitializeComponent has run. Filling is deferred to
        /// the Load event.
        /// </summary>
        public FrmPriberelAbsences02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            //Arguments et Classes
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            //Sql et Tables

            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            clsForDataComboPremMotifAbsLibelle = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDeuxMotifAbsLibelle = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboTroisMotifAbsLibelle = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            //Initialisation IU
            this.InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;

            //MyFormLoad
            this.Load += new EventHandler(this.FrmPriberelAbsences02_Load);
            #region Events

            // Effacer clears through Calendriers03 and leaves the form open, unlike Annuler, whose
            // Click and KeyDown both close it.
            cmdEffacer.Click += new EventHandler(this.cmdEffacer_Click);

            cmdAnnuler.Click += new EventHandler(this.cmdAnnuler_Click);
            cmdAnnuler.KeyDown += new KeyEventHandler(this.cmdAnnuler_KeyDown);

            cmdValider.Click += new EventHandler(this.cmdValider_Click);
            cmdValider.KeyDown += new KeyEventHandler(this.cmdValider_KeyDown);

            // Only the three per-reason duration boxes get Validated handlers. The total box and
            // the read-only day box get KeyDown only, so editing them never triggers
            // recalculation.
            txtDeuxDureeNonTravaillee.KeyDown += new KeyEventHandler(this.txtDeuxDureeNonTravaillee_KeyDown);
            txtDeuxDureeNonTravaillee.Validated += new EventHandler(this.txtDeuxDureeNonTravaillee_Validated);

            txtDureeTotalNonTravaillee.KeyDown += new KeyEventHandler(this.txtDureeTotalNonTravaillee_KeyDown);

            txtJourAbsence.KeyDown += new KeyEventHandler(this.txtJourAbsence_KeyDown);

            txtPremDureeNonTravaillee.KeyDown += new KeyEventHandler(this.txtPremDureeNonTravaillee_KeyDown);
            txtPremDureeNonTravaillee.Validated += new EventHandler(this.txtPremDureeNonTravaillee_Validated);

            txtTroisDureeNonTravaillee.KeyDown += new KeyEventHandler(this.txtTroisDureeNonTravaillee_KeyDown);
            txtTroisDureeNonTravaillee.Validated += new EventHandler(this.txtTroisDureeNonTravaillee_Validated);

            dbcPremMotifAbsenceLibelle.KeyDown += new KeyEventHandler(this.dbcPremMotifAbsenceLibelle_KeyDown);
            dbcPremMotifAbsenceLibelle.SelectedValueChanged += new EventHandler(this.dbcPremMotifAbsenceLibelle_SelectedValueChanged);

            dbcDeuxMotifAbsenceLibelle.KeyDown += new KeyEventHandler(this.dbcDeuxMotifAbsenceLibelle_KeyDown);
            dbcDeuxMotifAbsenceLibelle.SelectedValueChanged += new EventHandler(this.dbcDeuxMotifAbsenceLibelle_SelectedValueChanged);

            dbcTroisMotifAbsenceLibelle.KeyDown += new KeyEventHandler(this.dbcTroisMotifAbsenceLibelle_KeyDown);
            dbcTroisMotifAbsenceLibelle.SelectedValueChanged += new EventHandler(this.dbcTroisMotifAbsenceLibelle_SelectedValueChanged);

            #endregion
        }

        #endregion

        #region Methode Privee TransfDatasToStruPlannCollPriberel

        /// <summary>
        /// The ref argument is replaced by a new, initialised structure, so whatever instance the
        /// caller passed is discarded. The structure receives the caller context, references to the
        /// live controls (not copies of their text) so Calendriers03 can read and write them, each
        /// duration converted to minutes, and each combo's selected code. The final call computes
        /// the total, so every handler works on an up-to-date total.
        /// </summary>
        private void TransfDatasToStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            TableCollaborateurVerrou tCollaborateurVerrou = new TableCollaborateurVerrou();
            TableCollaborateurs tCollaborateurs = new TableCollaborateurs();

            // Initialize runs before any field is set, so the assignments below are not
            // overwritten.
            strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();

            strPlannCollPriberelArg.strArg = this.ArgumentsDAO.strArg;

            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();

            strPlannCollPriberelArg.strPlannMotifAbsence.vszOrigData = this.gvszOrigDataVpdFrm;
            strPlannCollPriberelArg.strPlannMotifAbsence.vJourForAbsenceFrm = this.gvJourSelectionneVpdFrm;
            strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeCollaboAbs = this.gvszCodeCollaboVpdFrm;

            strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregCalFrm = this.gvlNoEnregCalVpdFrm;
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPttFrm = this.gvlNoEnregPttVpdFrm;
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtcFrm = this.gvlNoEnregPtcVpdFrm;
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPtaFrm = this.gvlNoEnregPtaVpdFrm;
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNoEnregPscFrm = this.gvlNoEnregPscVpdFrm;

            // Controls are passed by reference; any change Calendriers03 makes to their text or
            // items shows directly on this form.
            strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceLibelle = this.dbcPremMotifAbsenceLibelle;
            strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceLibelle = this.dbcDeuxMotifAbsenceLibelle;
            strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceLibelle = this.dbcTroisMotifAbsenceLibelle;

            // This form has only label combos, so the code combos and their helpers are explicitly
            // null. The Calendriers03 methods must cope with their absence.
            strPlannCollPriberelArg.strPlannMotifAbsence.dbcPremMotifAbsenceCode = null;
            strPlannCollPriberelArg.strPlannMotifAbsence.dbcDeuxMotifAbsenceCode = null;
            strPlannCollPriberelArg.strPlannMotifAbsence.dbcTroisMotifAbsenceCode = null;

            strPlannCollPriberelArg.strPlannMotifAbsence.txtPremDureeNonTravaillee = this.txtPremDureeNonTravaillee;
            strPlannCollPriberelArg.strPlannMotifAbsence.txtDeuxDureeNonTravaillee = this.txtDeuxDureeNonTravaillee;
            strPlannCollPriberelArg.strPlannMotifAbsence.txtTroisDureeNonTravaillee = this.txtTroisDureeNonTravaillee;
            strPlannCollPriberelArg.strPlannMotifAbsence.txtDureeTotalNonTravaillee = this.txtDureeTotalNonTravaillee;

            strPlannCollPriberelArg.strPlannMotifAbsence.lblJourAbsence = this.lblJourAbsence;
            strPlannCollPriberelArg.strPlannMotifAbsence.txtJourAbsence = this.txtJourAbsence;

            strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboPremMotifAbsLibelle = this.clsForDataComboPremMotifAbsLibelle;
            strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboDeuxMotifAbsLibelle = this.clsForDataComboDeuxMotifAbsLibelle;
            strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboTroisMotifAbsLibelle = this.clsForDataComboTroisMotifAbsLibelle;

            strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboPremMotifAbsCode = null;
            strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboDeuxMotifAbsCode = null;
            strPlannCollPriberelArg.strPlannMotifAbsence.clsForDataComboTroisMotifAbsCode = null;

            // Each duration box's text is converted to minutes by the same library call with the
            // same two flags, so the three reasons are parsed alike.
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinPremAbs = this.ClassesDAO.Library.vlRenvMinutesWithStringNonFormateeHHMM(this.txtPremDureeNonTravaillee.Text, false, true);
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinDeuxAbs = this.ClassesDAO.Library.vlRenvMinutesWithStringNonFormateeHHMM(this.txtDeuxDureeNonTravaillee.Text, false, true);
            strPlannCollPriberelArg.strPlannMotifAbsence.vlNbMinTroisAbs = this.ClassesDAO.Library.vlRenvMinutesWithStringNonFormateeHHMM(this.txtTroisDureeNonTravaillee.Text, false, true);

            // The reason code is taken from each combo's selected value, not from its displayed
            // label.
            strPlannCollPriberelArg.strPlannMotifAbsence.vszCodePremAbs = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcPremMotifAbsenceLibelle);
            strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeDeuxAbs = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcDeuxMotifAbsenceLibelle);
            strPlannCollPriberelArg.strPlannMotifAbsence.vszCodeTroisAbs = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcTroisMotifAbsenceLibelle);

            // Runs last so that the total is computed from the minutes and codes filled in just
            // above.
            this.ClassesDAO.Calendriers03.CalcDureeTotaleNonTravailleeForSaisieMotifAbsence(ref strPlannCollPriberelArg);
        }

        #endregion

        #region Methode Privee FrmLoad

        /// <summary>
        /// Resets both result flags, then fills the controls through LoadFrmPriberelAbsencesMotifs
        /// with the load flag raised.
        /// </summary>
        private void FrmPriberelAbsences02_Load(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            this.gbValiderResFrm = false;
            this.gbDatasModifiedResFrm = false;
            // Raised before any controls are filled, so the SelectedValueChanged and Validated
            // handlers that fire while the combos and durations are loaded skip their
            // recalculation. It is cleared only after LoadFrmPriberelAbsencesMotifs returns.
            this.gbLoadFormFrm = true;

            this.TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

            // Fills the combos and boxes through the control references set in the structure. Any
            // Validated or SelectedValueChanged events it raises are skipped because gbLoadFormFrm
            // is still true.
            this.ClassesDAO.Calendriers03.LoadFrmPriberelAbsencesMotifs(ref strPlannCollPriberel);

            this.gbLoadFormFrm = false;
        }

        #endregion

        #region Methode Privee AbortAndCloseForm

        /// <summary>
        /// Used by the Annuler button and by Escape. Both flags are forced to false before closing,
        /// so the caller sees neither validation nor modification.
        /// </summary>
        private void AbortAndCloseForm()
        {
            this.gbValiderResFrm = false;
            this.gbDatasModifiedResFrm = false;
            Close();
        }

        #endregion

        #region Methode Privee OnValidateFrm

        /// <summary>
        /// Refreshes the displayed durations first, then validates. Only when validation returns
        /// true are the flags set and the form closed. Otherwise the form stays open and both flags
        /// keep the false values set at Load.
        /// </summary>
        private void OnValidateFrm()
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            this.TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

            this.ClassesDAO.Calendriers03.AffDureesAbsencesFrm(ref strPlannCollPriberel);

            if (this.ClassesDAO.Calendriers03.bLancerValiderSaisieMotifAbsence(ref strPlannCollPriberel))
            {
                this.gbValiderResFrm = true;
                this.gbDatasModifiedResFrm = strPlannCollPriberel.strPlannMotifAbsence.bDatasModified;
                Close();
            }
        }

        #endregion

        #region Methodes Privees OnClickCommandes

        /// <summary>
        /// Builds a current structure so that cmdEffacerFrmPriberelAbsencesMotifs can clear the
        /// controls it references. The result flags are not touched.
        /// </summary>
        private void cmdEffacer_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            this.TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

            this.ClassesDAO.Calendriers03.cmdEffacerFrmPriberelAbsencesMotifs(ref strPlannCollPriberel);
        }

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            this.AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            this.OnValidateFrm();
        }

        #endregion

        #region Methodes Privees KeyDowns

        /// <summary>
        /// Shared by every input and the Valider button. Return runs the full validation, Escape
        /// closes without saving, and any other key is ignored. The two tests are independent, and
        /// only one key code can match.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.OnValidateFrm();
            }

            if (e.KeyCode == Keys.Escape)
            {
                this.AbortAndCloseForm();
            }
        }

        /// <summary>
        /// Unlike the other inputs, any key that bKeyDownEscapeOrEnter accepts, Enter included,
        /// cancels here instead of validating.
        /// </summary>
        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                this.AbortAndCloseForm();
            }
        }

        /// <summary>
        /// Return on Valider calls OnValidateFrm directly, alongside its Click handler.
        /// </summary>
        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            this.KeyDownOnListAndValider(e);
        }

        private void txtDeuxDureeNonTravaillee_KeyDown(object sender, KeyEventArgs e)
        {
            this.KeyDownOnListAndValider(e);
        }

        private void txtDureeTotalNonTravaillee_KeyDown(object sender, KeyEventArgs e)
        {
            this.KeyDownOnListAndValider(e);
        }

        /// <summary>
        /// The day box is read-only but still receives key presses, so Return and Escape work from
        /// it.
        /// </summary>
        private void txtJourAbsence_KeyDown(object sender, KeyEventArgs e)
        {
            this.KeyDownOnListAndValider(e);
        }

        private void txtPremDureeNonTravaillee_KeyDown(object sender, KeyEventArgs e)
        {
            this.KeyDownOnListAndValider(e);
        }

        private void txtTroisDureeNonTravaillee_KeyDown(object sender, KeyEventArgs e)
        {
            this.KeyDownOnListAndValider(e);
        }

        private void dbcPremMotifAbsenceLibelle_KeyDown(object sender, KeyEventArgs e)
        {
            this.KeyDownOnListAndValider(e);
        }

        private void dbcDeuxMotifAbsenceLibelle_KeyDown(object sender, KeyEventArgs e)
        {
            this.KeyDownOnListAndValider(e);
        }

        private void dbcTroisMotifAbsenceLibelle_KeyDown(object sender, KeyEventArgs e)
        {
            this.KeyDownOnListAndValider(e);
        }

        #endregion

        #region Methodes Privees SelectedValueChanged

        /// <summary>
        /// Called when focus leaves a per-reason duration box. Outside loading, it rebuilds the
        /// structure, which already recomputes the total, then lets AffDureesAbsencesFrm display
        /// the durations.
        /// </summary>
        private void AfterValidatingDureeOneMotif()
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            if (!this.gbLoadFormFrm)
            {
                this.TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

                this.ClassesDAO.Calendriers03.AffDureesAbsencesFrm(ref strPlannCollPriberel);
            }
        }

        /// <summary>
        /// Each of the three duration boxes uses the same recalculation; which box changed is not
        /// passed on.
        /// </summary>
        private void txtPremDureeNonTravaillee_Validated(object sender, EventArgs e)
        {
            this.AfterValidatingDureeOneMotif();
        }

        private void txtDeuxDureeNonTravaillee_Validated(object sender, EventArgs e)
        {
            this.AfterValidatingDureeOneMotif();
        }

        private void txtTroisDureeNonTravaillee_Validated(object sender, EventArgs e)
        {
            this.AfterValidatingDureeOneMotif();
        }

        /// <summary>
        /// Outside loading, a change of the first reason is handed to
        /// AfterSelectedValueChangedOneMotif with slot number 1. The second and third combos pass 2
        /// and 3, and all three pass true.
        /// </summary>
        private void dbcPremMotifAbsenceLibelle_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.gbLoadFormFrm)
            {
                StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

                this.TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

                this.ClassesDAO.Calendriers03.AfterSelectedValueChangedOneMotif(ref strPlannCollPriberel, 1, true);
            }
        }

        /// <summary>
        /// Same path as the first combo, with slot number 2.
        /// </summary>
        private void dbcDeuxMotifAbsenceLibelle_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.gbLoadFormFrm)
            {
                StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

                this.TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

                this.ClassesDAO.Calendriers03.AfterSelectedValueChangedOneMotif(ref strPlannCollPriberel, 2, true);
            }
        }

        /// <summary>
        /// Same path as the first combo, with slot number 3, the last reason slot on the form.
        /// </summary>
        private void dbcTroisMotifAbsenceLibelle_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.gbLoadFormFrm)
            {
                StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

                this.TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

                this.ClassesDAO.Calendriers03.AfterSelectedValueChangedOneMotif(ref strPlannCollPriberel, 3, true);
            }
        }

        #endregion
    }
}
