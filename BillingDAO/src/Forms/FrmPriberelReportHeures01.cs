/*
 * Lets the user carry over either the current month or the hours balance, on one collaborator or
 * several, and hands the choice to ClassesDAO.ReporterHeures01. The caller fills the public
 * gvl/gsz fields after construction and before showing the form, because Load reads them. Load
 * fills the collaborator, duration and month combos, then keeps the current-month date returned by
 * the month loader. On validation, TransfDatasToStruPlannCollPriberel copies the caller fields and
 * combo values into a fresh StruPlannCollPriberel, a processing code of 1, 2 or 3 is added, and
 * the form closes only if the processing reports success. gbValiderResFrm carries that outcome
 * back to the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;
using System.Data.SqlClient;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelReportHeures01
    {

        #region Variables partir Form

        /// <summary>
        /// Set by the caller before the dialog is shown; Load and every transfer into
        /// StruPlannCollPriberel read them.
        /// </summary>
        public int? gvlNoEnregTbeForReportHeuresFrm = null;
        public int? gvlNoEnregBuaForReportHeuresFrm = null;
        public int? gvlNoEnregMisForReportHeuresFrm = null;
        public int? gvlNoColonneForReportHeuresFrm = null;
        /// <summary>
        /// Passed to LoadDbcComboDuree during Load, with 30 as the other argument, to fill the
        /// duration combo.
        /// </summary>
        public int? gvlNbreMinutesForReportHeuresFrm = null;
        /// <summary>
        /// During Load, the month-carry-over collaborator combo is preselected with this code.
        /// </summary>
        public string gszCodeCollaboForReportHeuresFrm = null;
        /// <summary>
        /// Filters the collaborator query in Load, so both collaborator combos list only
        /// collaborators returned for this file code.
        /// </summary>
        public string gszCodeDossierForReportHeuresFrm = null;
        public string gszCodeAppliForReportHeuresFrm = null;
        /// <summary>
        /// Copied unchanged into szTypeTraitement on every transfer; this form never reads it.
        /// </summary>
        public string gszTypeTraitement = null;

        #endregion




        #region Variables perso Form

        /// <summary>
        /// Outcome flag for the caller. Load and AbortAndCloseForm reset it to false, and it
        /// becomes true only when processing sets bTraitementOk, just before the form closes.
        /// </summary>
        public bool gbValiderResFrm = false;

        /// <summary>
        /// Each collaborator combo gets its own helper instance, and each runs its own LoadDatas
        /// call on the same query.
        /// </summary>
        LibrariesBdd.ClsForDataCombo clsForDataComboCollaboReportMoisCourant;
        LibrariesBdd.ClsForDataCombo clsForDataComboCollaboReportSoldeHeuresOne;

        /// <summary>
        /// True only while Load runs. The CheckedChanged handlers test it and do nothing while it
        /// is set, so the radio defaults cannot move or show groups while combos are filled. Load
        /// then sets the layout itself.
        /// </summary>
        private bool gbLoadForm = false;

        /// <summary>
        /// Stays null until Load reads it back from the month loader. The transfer made in Load
        /// therefore carries null, and only the transfer made at validation carries the loaded
        /// month.
        /// </summary>
        private DateTime? gvDateMoisCourant = null;

        #endregion





        #region Instanciations


        /// <summary>
        /// The combo helpers are created before InitializeComponent, but every event is wired after
        /// it, because the controls are null until InitializeComponent creates them.
        /// </summary>
        public FrmPriberelReportHeures01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {

            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);


            //*** En local
            this.clsForDataComboCollaboReportMoisCourant = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            this.clsForDataComboCollaboReportSoldeHeuresOne = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            // This call is required by the Windows Form Designer.
            this.InitializeComponent();

            this.Icon = EnumResources.copieTableSqlSvr;

            // Load runs when the form is shown, so the public fields the caller sets after
            // construction are already in place when Load reads them.
            this.Load += new EventHandler(this.FrmPriberelReportHeures01_Load);

            this.cmdAnnuler.Click += new EventHandler(this.cmdAnnuler_Click);
            this.cmdAnnuler.KeyDown += new KeyEventHandler(this.cmdAnnuler_KeyDown);
            this.cmdValider.Click += new EventHandler(this.cmdValider_Click);
            this.cmdValider.KeyDown += new KeyEventHandler(this.cmdValider_KeyDown);
            this.grpReporter01.KeyDown += new KeyEventHandler(this.grpReporter01_KeyDown);
            this.grpReporterMoisCourant.KeyDown += new KeyEventHandler(this.grpReporterMoisCourant_KeyDown);
            this.grpReporterSoldeHeures.KeyDown += new KeyEventHandler(this.grpReporterSoldeHeures_KeyDown);
            this.grpReporterSoldeHeuresOneCollabo.KeyDown += new KeyEventHandler(this.grpReporterSoldeHeuresOneCollabo_KeyDown);
            this.optReporter01MoisCourant.KeyDown += new KeyEventHandler(this.optReporter01MoisCourant_KeyDown);
            this.optReporter01MoisCourant.CheckedChanged += new EventHandler(this.optReporter01MoisCourant_CheckedChanged);
            this.optReporter01SoldeHeures.KeyDown += new KeyEventHandler(this.optReporter01SoldeHeures_KeyDown);
            this.optReporter01SoldeHeures.CheckedChanged += new EventHandler(this.optReporter01SoldeHeures_CheckedChanged);
            this.optReportSoldeHeuresOneCollabo.KeyDown += new KeyEventHandler(this.optReportSoldeHeuresOneCollabo_KeyDown);
            this.optReportSoldeHeuresOneCollabo.CheckedChanged += new EventHandler(this.optReportSoldeHeuresOneCollabo_CheckedChanged);
            this.optReportSoldeHeuresPlusieursCollabos.KeyDown += new KeyEventHandler(this.optReportSoldeHeuresPlusieursCollabos_KeyDown);
            this.optReportSoldeHeuresPlusieursCollabos.CheckedChanged += new EventHandler(this.optReportSoldeHeuresPlusieursCollabos_CheckedChanged);
            this.dbcCollaboReportMoisCourant.KeyDown += new KeyEventHandler(this.dbcCollaboReportMoisCourant_KeyDown);
            this.dbcCollaboReportSoldeHeuresOne.KeyDown += new KeyEventHandler(this.dbcCollaboReportSoldeHeuresOne_KeyDown);
            this.dbcDureeReportMoisCourant.KeyDown += new KeyEventHandler(this.dbcDureeReportMoisCourant_KeyDown);
            this.dbcMoisReportMoisCourant.KeyDown += new KeyEventHandler(this.dbcMoisReportMoisCourant_KeyDown);

        }


        #endregion






        #region Propriétés










        #endregion





        #region Fonctions Privées



        /// <summary>
        /// Builds a new StruPlannCollPriberel and assigns it through ref, so whatever instance the
        /// caller passed is discarded. Combo contents are read at the moment of the call.
        /// </summary>
        private void TransfDatasToStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            TableCollaborateurVerrou tblCollaboVerrou = new TableCollaborateurVerrou();
            TableCollaborateurs tblCollabo = new TableCollaborateurs();
            // The ref parameter is replaced here, and Initialize runs before any field is
            // assigned, so no value from the caller's instance survives.
            strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();
            strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregTbeForReportHeuresFrm = gvlNoEnregTbeForReportHeuresFrm;
            strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregBuaForReportHeuresFrm = gvlNoEnregBuaForReportHeuresFrm;
            strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregMisForReportHeuresFrm = gvlNoEnregMisForReportHeuresFrm;
            strPlannCollPriberelArg.strPlannReportHeures.vlNoColonneForReportHeuresFrm = gvlNoColonneForReportHeuresFrm;
            strPlannCollPriberelArg.strPlannReportHeures.vlNbreMinutesForReportHeuresFrm = gvlNbreMinutesForReportHeuresFrm;
            strPlannCollPriberelArg.strPlannReportHeures.szCodeCollaboForReportHeuresFrm = gszCodeCollaboForReportHeuresFrm;
            strPlannCollPriberelArg.strPlannReportHeures.szCodeDossierForReportHeuresFrm = gszCodeDossierForReportHeuresFrm;
            strPlannCollPriberelArg.strPlannReportHeures.szCodeAppliForReportHeuresFrm = gszCodeAppliForReportHeuresFrm;
            // Stores the selected value (the collaborator code), not the displayed name. When
            // called from Load, this runs before the combos are bound, so these two values come
            // from empty combos.
            strPlannCollPriberelArg.strPlannReportHeures.szCodeCollaboReportMoisCourant = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaboReportMoisCourant);
            strPlannCollPriberelArg.strPlannReportHeures.szCodeCollaboReportSoldeHeuresOne = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaboReportSoldeHeuresOne);
            // The month combo text is turned into the first day of that month. When that result is
            // not null, the next step replaces it with that month's last day.
            strPlannCollPriberelArg.strPlannReportHeures.vMoisForReport = ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcMoisReportMoisCourant));
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannReportHeures.vMoisForReport))
            {
                strPlannCollPriberelArg.strPlannReportHeures.vMoisForReport = ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannReportHeures.vMoisForReport);
            }
            // The duration combo is read through its Text rather than a selected value, so a typed
            // entry counts too. The library turns it into minutes.
            strPlannCollPriberelArg.strPlannReportHeures.vlDureeMinutesReport = ClassesDAO.Library.vlRenvMinutesWithStringNonFormateeHHMM(dbcDureeReportMoisCourant.Text, false, true);
            // Null during Load; after Load it holds the current month that the month loader
            // returned.
            strPlannCollPriberelArg.strPlannReportHeures.vMoisCourantForReport = gvDateMoisCourant;
            strPlannCollPriberelArg.strPlannReportHeures.szTypeTraitement = gszTypeTraitement;
        }





        /// <summary>
        /// The order of steps matters. The structure is filled first because the month loader takes
        /// it by ref and returns the current month in it. Only after that can gvDateMoisCourant be
        /// set for later transfers.
        /// </summary>
        private void FrmPriberelReportHeures01_Load(System.Object sender, System.EventArgs e)
        {

            string szQry;
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);


            // Resets the result so that closing the window without validating reports no
            // validation.
            this.gbValiderResFrm = false;

            this.gbLoadForm = true;


            //Transf in structure "StruPlannCollPriberel"
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);



            // Listes collaborateurs 
            SqlConnection sqlConnect = null;
            // One connection serves both collaborator loads and is closed once both combos are
            // bound.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref sqlConnect, 3);
            // The same query string feeds both collaborator combos.
            szQry = RenvQrySelectCtrl01.szQryCtrlCollaborateurForPRIBERELWithCodeDossier(null, 1, false, gszCodeDossierForReportHeuresFrm, null);
            clsForDataComboCollaboReportMoisCourant.LoadDatas(sqlConnect, szQry, "Collaborateurs");
            clsForDataComboCollaboReportMoisCourant.ConnectDbComboToDatas(dbcCollaboReportMoisCourant, "colNomCodeCollabo0001", "colCodeCollabo");
            // Preselects the caller's collaborator. Only the month-carry-over combo gets a
            // preselection; the single-collaborator balance combo does not.
            dbcCollaboReportMoisCourant.SelectedValue = gszCodeCollaboForReportHeuresFrm;
            clsForDataComboCollaboReportSoldeHeuresOne.LoadDatas(sqlConnect, szQry, "Collaborateurs");
            clsForDataComboCollaboReportSoldeHeuresOne.ConnectDbComboToDatas(dbcCollaboReportSoldeHeuresOne, "colNomCodeCollabo0001", "colCodeCollabo");
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(sqlConnect);

            // Charge la combo durées
            ClassesDAO.Library.LoadDbcComboDuree(ref dbcDureeReportMoisCourant, gvlNbreMinutesForReportHeuresFrm, 30);

            // Charge le mois
            ClassesDAO.ReporterHeures01.LoadDbcComboMoisReporterHeuresForPriberel(ref dbcMoisReportMoisCourant, ref strPlannCollPriberel);
            // Keeps the month the loader computed so that OnValidateFrm's transfer can send it as
            // vMoisCourantForReport.
            gvDateMoisCourant = strPlannCollPriberel.strPlannReportHeures.vMoisCourantForReport;

            // Set Frame Mois Courant visible
            this.SetCtrlReporter01MoisCourantVisibleFrm();

            // From here on, radio changes drive the layout through the CheckedChanged handlers.
            this.gbLoadForm = false;

           

        }




        /// <summary>
        /// Used by Cancel, by Escape, and by Enter on the Cancel button. It always leaves
        /// gbValiderResFrm false.
        /// </summary>
        private void AbortAndCloseForm()
        {
            this.gbValiderResFrm = false;
            this.Close();
        }




        /// <summary>
        /// Gathers the values again at validation time, so the edits the user made after Load are
        /// what gets sent.
        /// </summary>
        private void OnValidateFrm()
        {

            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);


            // Transf in "strPlannCollPriberel" all datas of Forms
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);


            // Maps the radio choices to iTraitement: hours balance with one collaborator gives 1,
            // hours balance with several gives 2, and current month gives 3. When the current
            // month is chosen, the balance sub-option is ignored.
            if (this.optReporter01SoldeHeures.Checked)
            {
                if (optReportSoldeHeuresOneCollabo.Checked)
                {
                    strPlannCollPriberel.strPlannReportHeures.iTraitement = 1; //Traitement une a une
                }
                else
                {
                    strPlannCollPriberel.strPlannReportHeures.iTraitement = 2; //Traitement Global
                }
            }
            else
            {
                strPlannCollPriberel.strPlannReportHeures.iTraitement = 3; //Traitement sur le mois courant
            }

           

            //Reporter les heures sur le budget global de la mission
            ClassesDAO.ReporterHeures01.LancerReporterHeuresBudgetGlobalMissionFromForm(ref strPlannCollPriberel);

            //***Si ok on ferme
            if (strPlannCollPriberel.strPlannReportHeures.bTraitementOk == true)
            {
                // When bTraitementOk is not true, the form stays open with its values, so the user
                // can change them and validate again.
                this.gbValiderResFrm = true;
                this.Close();
            }

        }



        private void cmdAnnuler_Click(System.Object sender, System.EventArgs e)
        {
            this.AbortAndCloseForm();
        }

        private void cmdValider_Click(System.Object sender, System.EventArgs e)
        {
            this.OnValidateFrm();
        }

        /// <summary>
        /// Enter validates and Escape aborts; any other key does nothing. Validation may leave the
        /// form open, as described in OnValidateFrm.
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
        /// Whenever bKeyDownEscapeOrEnter returns true, this aborts. So a key press on the Cancel
        /// button never validates, unlike on every other control.
        /// </summary>
        private void cmdAnnuler_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                this.AbortAndCloseForm();
            }
        }

        /// <summary>
        /// This handler and the group, radio and combo handlers below all forward to
        /// KeyDownOnListAndValider, so Enter and Escape act the same on each of them.
        /// </summary>
        private void cmdValider_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {

            KeyDownOnListAndValider(e);

        }

        private void grpReporter01_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {

            KeyDownOnListAndValider(e);


        }

        private void grpReporterMoisCourant_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {

            KeyDownOnListAndValider(e);


        }

        private void grpReporterSoldeHeures_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void grpReporterSoldeHeuresOneCollabo_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optReporter01MoisCourant_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optReporter01SoldeHeures_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optReportSoldeHeuresOneCollabo_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optReportSoldeHeuresPlusieursCollabos_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcCollaboReportMoisCourant_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcCollaboReportSoldeHeuresOne_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcDureeReportMoisCourant_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcMoisReportMoisCourant_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }











        /// <summary>
        /// Both layout routines assign this value to Point.Y, so it acts as the top offset: groups
        /// are placed 109 px down.
        /// </summary>
        private int lRenvLocationXFrm()
        {
            return 109;
        }

        /// <summary>
        /// Both layout routines assign this value to Point.X, so groups sit 21 px from the left
        /// edge.
        /// </summary>
        private int lRenvLocationYFrm()
        {
            return 21;
        }





        /// <summary>
        /// Hides the month group and moves the balance group to X=21, Y=109. Its height of 73 means
        /// it ends at Y=182. The single-collaborator group is then shown or hidden according to its
        /// option.
        /// </summary>
        private void SetCtrlReporter01SoldeHeuresVisibleFrm()
        {
            this.grpReporterMoisCourant.Visible = false;
            Point pSet = this.grpReporterSoldeHeures.Location;
            pSet.Y = this.lRenvLocationXFrm();
            pSet.X = this.lRenvLocationYFrm();
            this.grpReporterSoldeHeures.Location = pSet;
            this.grpReporterSoldeHeures.Visible = true;
            TestIfOptReportSoldeHeuresOneCollaboIsCheckedFrm();
        }


        private void TestIfOptReportSoldeHeuresOneCollaboIsCheckedFrm()
        {
            if (this.optReportSoldeHeuresOneCollabo.Checked)
            {
                Point pSet = this.grpReporterSoldeHeuresOneCollabo.Location;
                // 195 leaves a 13 px gap below the balance group, which ends at 109 + 73 = 182.
                pSet.Y = 195;
                pSet.X = this.lRenvLocationYFrm();
                this.grpReporterSoldeHeuresOneCollabo.Location = pSet;
                this.grpReporterSoldeHeuresOneCollabo.Visible = true;
            }
            else
            {
                this.grpReporterSoldeHeuresOneCollabo.Visible = false;
            }
        }


        /// <summary>
        /// Hides both balance groups and puts the month group at X=21, Y=109. This is the layout
        /// Load shows, because "Le mois courant" is checked by default.
        /// </summary>
        private void SetCtrlReporter01MoisCourantVisibleFrm()
        {
            this.grpReporterSoldeHeures.Visible = false;
            this.grpReporterSoldeHeuresOneCollabo.Visible = false;
            Point pSet = this.grpReporterMoisCourant.Location;
            pSet.Y = this.lRenvLocationXFrm();
            pSet.X = this.lRenvLocationYFrm();
            this.grpReporterMoisCourant.Location = pSet;
            this.grpReporterMoisCourant.Visible = true;
        }


        /// <summary>
        /// Within a radio pair, both buttons raise CheckedChanged when the choice moves. This
        /// handler and the next therefore each run a layout routine, and both pick the same one for
        /// the same state.
        /// </summary>
        private void optReporter01SoldeHeures_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (this.gbLoadForm == false)
            {
                if (optReporter01SoldeHeures.Checked)
                {
                    this.SetCtrlReporter01SoldeHeuresVisibleFrm();
                }
                else
                {
                    this.SetCtrlReporter01MoisCourantVisibleFrm();
                }
            }
        }

        private void optReporter01MoisCourant_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (this.gbLoadForm == false)
            {
                if (optReporter01MoisCourant.Checked)
                {
                    this.SetCtrlReporter01MoisCourantVisibleFrm();
                }
                else
                {
                    this.SetCtrlReporter01SoldeHeuresVisibleFrm();
                }
            }
        }

        /// <summary>
        /// Applies both the position and the visibility of the single-collaborator group.
        /// </summary>
        private void optReportSoldeHeuresOneCollabo_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (this.gbLoadForm == false)
            {
                this.TestIfOptReportSoldeHeuresOneCollaboIsCheckedFrm();
            }
        }

        /// <summary>
        /// Only toggles visibility. The position comes from
        /// TestIfOptReportSoldeHeuresOneCollaboIsCheckedFrm, which the sibling handler runs on the
        /// same change, so both handlers end with the group in the same state.
        /// </summary>
        private void optReportSoldeHeuresPlusieursCollabos_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (this.gbLoadForm == false)
            {
                if (optReportSoldeHeuresPlusieursCollabos.Checked)
                {
                    this.grpReporterSoldeHeuresOneCollabo.Visible = false;
                }
                else
                {
                    this.grpReporterSoldeHeuresOneCollabo.Visible = true;
                }
            }
        }

      
        #endregion

    }
}
