/*
 * Lets the user edit the dossier, mission and invoice filter, with pickers for dossier, mission
 * label and millésime, and help and reset buttons. The one shared state is gStrFiltrePrcp01, which
 * Load captures from the main filter and which every later TransfererDatasToStruMissionBudgetFrm
 * call copies into a fresh StruMissionBudget. That copy is the source of the entity, group and
 * dossier codes, which drive the database lookups that lock those controls and decide whether
 * validation saves. Load must run first, then the combo binding, the date defaults, the locking,
 * and the option fill from FiltrerDossMissFact01, in that order. Valider reads every control into
 * a new copy, hands it to FiltrerDossMissFact02 and may save it; Annuler and Escape just close.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Others;
using BillingDAO.Tables;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;


namespace BillingDAO.Forms
{
    /// <summary>
    /// Dialog that edits the dossier, mission and invoice filter. Load fills the controls from the
    /// main filter. Valider builds a new StruMissionBudget from the controls, passes it to
    /// FiltrerDossMissFact02, saves it in some cases and closes.
    /// </summary>
    public class FrmFiltreFenFactu01 : Form
    {
        private System.ComponentModel.IContainer components;

        internal Label Label10;

        /// <summary>
        /// Bound in LoadDbComboWithDataSetFrm with colCodeCollabo as its value column. Its
        /// SelectedValue becomes vszCodeExpertComptableFiltre on validation.
        /// </summary>
        internal ComboBox dbcDosExpertComptableSel001;

        internal Label Label39;

        /// <summary>
        /// Its value column is misCollaborateurMission, and its SelectedValue becomes
        /// vszCodeCollaborateurMissionFiltre.
        /// </summary>
        internal ComboBox dbcCollaborateurMissionSel001;

        internal Label Label33;

        /// <summary>
        /// Its value column is misResponsableMission, and its SelectedValue becomes
        /// vszCodeResponsableMissionFiltre.
        /// </summary>
        internal ComboBox dbcResponsableMissionSel001;

        internal Label Label17;

        /// <summary>
        /// Its value column is dosResponsableDossier, and its SelectedValue becomes
        /// vszCodeDosResponsableDossierFiltre.
        /// </summary>
        internal ComboBox dbcDosResponsableDossierSel001;

        internal Label Label26;

        internal Label Label25;

        internal Label Label24;

        internal Label Label22;

        internal Label Label23;

        /// <summary>
        /// Uses the "00/00/0000" mask. Its text passes through vszRenvoieVariantChaine and
        /// vRenvoieDateWithJJMMAAAA into vDateDebutMissionFiltre.
        /// </summary>
        internal MaskedTextBox txtDateDebutMissionMiss01;

        internal Label Label41;

        /// <summary>
        /// Same mask and same conversion as the start box, feeding vDateFinMissionFiltre.
        /// </summary>
        internal MaskedTextBox txtDateFinMissionMiss01;

        internal Label Label21;

        /// <summary>
        /// The designer makes it disabled and read-only. SetSelectedValueToDbComboFrm writes the
        /// entity name into it, and OnValidateFrm never reads it.
        /// </summary>
        internal TextBox txtNomEntite;

        /// <summary>
        /// The group combo. Its selected value is the grpNoEnreg column, which OnValidateFrm turns
        /// into an integer record number.
        /// </summary>
        internal ComboBox dbcGroupeFacturationMiss01;

        /// <summary>
        /// Holds the display text of the dossier, either the name from the load lookup or the
        /// string built by the picker. That text, not a code, becomes vszNomDossier.
        /// </summary>
        internal TextBox txtNomDossier;

        internal TextBox txtLibelleMission;

        internal TextBox txtCodeMillesime;

        /// <summary>
        /// Its Text, not a selected value, is read into vszOperateurOnMillesime through
        /// szRenvContenuDbComboWithTextBis.
        /// </summary>
        internal ComboBox dbcOperateurMillesimeSel001;

        internal Button cmdAnnuler;

        internal Button cmdValider;

        internal TabControl TabControl1;

        internal TabPage TabPage1;

        internal TabPage TabPage2;

        /// <summary>
        /// Each of the twelve check boxes on TabPage2 maps to one bMasquer flag in OnValidateFrm.
        /// RensChkOptionsApercuFrmFiltreFenFactu01 sets their starting state at Load.
        /// </summary>
        internal CheckBox chkMasquerMissionsTransferees;

        internal CheckBox chkMasquerGroupeArchive;

        internal CheckBox chkMasquerGroupeVide;

        internal CheckBox chkMasquerFacturesComptabilisees;

        internal CheckBox chkMasquerFacturesImprimees;

        internal CheckBox chkMasquerFacturesVerrouillees;

        internal CheckBox chkMasquerFacturesProjet;

        internal CheckBox chkMasquerFacturesPHF;

        internal CheckBox chkMasquerMisMilExercicePcdt;

        internal CheckBox chkMasquerMissionsCloturees;

        internal CheckBox chkMasquerMissionsVerrouillees;

        internal CheckBox chkMasquerToutesMissions;

        /// <summary>
        /// This combo and the next are filled by LoadDbcOperateurDateDebFinMissFrmFiltreFenFactu01,
        /// and their Text is read on validation as the date operators.
        /// </summary>
        internal ComboBox dbcOperDateDebutMissionMiss01;

        internal ComboBox dbcOperDateFinMissionMiss01;

        /// <summary>
        /// The clear button empties both dates and both date operators through
        /// RazDateDebFinMissionFrm.
        /// </summary>
        internal Button cmdRazDateDebFinMission;

        internal Button cmdAideChkMasquerMisMilExercicePcdt;

        public Button cmdSelectChoixLibelleMission;

        /// <summary>
        /// SetNomDossierToTxtFrm disables this button together with txtNomDossier when the main
        /// filter's dossier is found.
        /// </summary>
        public Button cmdSelectChoixNomDossier;

        public Button cmdSelectChoixCodeMillesime;

        /// <summary>
        /// Re-binds the combos and clears the entry fields on the Général tab. The option check
        /// boxes are left as they are.
        /// </summary>
        internal Button cmdReinitialiser;

        internal Button cmdAideCmdReinitialiser;

        /// <summary>
        /// Both services are passed to every helper and to every StruMissionBudget built in this
        /// form. ArgumentsDAO.strArg is copied into each of them.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO   ClassesDAO   { get; set; }

        /// <summary>
        /// Supplies the five SQL query strings that LoadDbComboWithDataSetFrm loads into the
        /// combos.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Loads the operator lists, fills the option check boxes at Load, and performs the save on
        /// validation.
        /// </summary>
        private FiltrerDossMissFact01 FiltrerDossMissFact01 { get; set; }
        /// <summary>
        /// Its LancerRensNauFromFrmFiltreFenFactu01 is called twice: once at the end of Load with
        /// false, and once in OnValidateFrm with true.
        /// </summary>
        private FiltrerDossMissFact02 FiltrerDossMissFact02 { get; set; }

        /// <summary>
        /// These holders are reused. cmdReinitialiser_Click calls LoadDatas on the same instances
        /// again rather than creating new ones.
        /// </summary>
        private ClsForDataCombo clsForDataComboGrpMiss01;
        private ClsForDataCombo clsForDataComboRspDosOld;
        private ClsForDataCombo clsForDataComboRspMisOld;
        private ClsForDataCombo clsForDataComboCollMisOld;
        private ClsForDataCombo clsForDataComboExpSignDos;

        /// <summary>
        /// This is set only in Load. Every later TransfererDatasToStruMissionBudgetFrm copies it
        /// into a new StruMissionBudget.
        /// </summary>
        private StruFiltrePrcp01 gStrFiltrePrcp01;

        /// <summary>
        /// Builds the helpers and wires the button handlers only. No database is touched until
        /// Load.
        /// </summary>
        public FrmFiltreFenFactu01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) 
            : base()
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            this.FiltrerDossMissFact01 = new FiltrerDossMissFact01(myArgumentsDAO, myClassesDAO);
            this.FiltrerDossMissFact02 = new FiltrerDossMissFact02(myArgumentsDAO, myClassesDAO);
            this.clsForDataComboGrpMiss01 = new ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
            this.clsForDataComboRspDosOld = new ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
            this.clsForDataComboRspMisOld = new ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
            this.clsForDataComboCollMisOld = new ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
            this.clsForDataComboExpSignDos = new ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
            
            // Controls exist only after this call, and every handler wired below depends on it.
            this.InitializeComponent();

            // This is set after InitializeComponent so that it overrides the icon read from
            // resources there.
            this.Icon = (global::System.Drawing.Icon)EnumResources.copieTableSqlSvr;
            // Load is wired here. The Enter and Escape handler shared by the input controls is
            // attached inside Load itself, after the controls are filled.
            this.Load += new System.EventHandler(FrmFiltreFenFactu01_Load);
            // Annuler has both a click handler and a key handler. The key handler cancels on Enter
            // as well as Escape.
            this.cmdAnnuler.Click += new System.EventHandler(cmdAnnuler_Click);
            this.cmdAnnuler.KeyDown += new System.Windows.Forms.KeyEventHandler(cmdAnnuler_KeyDown);
            this.cmdValider.Click += new System.EventHandler(cmdValider_Click);
            // A tooltip is created on each hover rather than once in the constructor.
            this.cmdRazDateDebFinMission.MouseHover += new System.EventHandler(cmdRazDateDebFinMission_MouseHover);
            this.cmdRazDateDebFinMission.KeyDown += new System.Windows.Forms.KeyEventHandler(cmdRazDateDebFinMission_KeyDown);
            this.cmdRazDateDebFinMission.Click += new System.EventHandler(cmdRazDateDebFinMission_Click);
            this.cmdSelectChoixCodeMillesime.KeyDown += new System.Windows.Forms.KeyEventHandler(cmdSelectChoixCodeMillesime_KeyDown);
            this.cmdSelectChoixCodeMillesime.Click += new System.EventHandler(cmdSelectChoixCodeMillesime_Click);
            this.cmdSelectChoixLibelleMission.KeyDown += new System.Windows.Forms.KeyEventHandler(cmdSelectChoixLibelleMission_KeyDown);
            this.cmdSelectChoixLibelleMission.Click += new System.EventHandler(cmdSelectChoixLibelleMission_Click);
            this.cmdSelectChoixNomDossier.KeyDown += new System.Windows.Forms.KeyEventHandler(cmdSelectChoixNomDossier_KeyDown);
            this.cmdSelectChoixNomDossier.Click += new System.EventHandler(cmdSelectChoixNomDossier_Click);
            this.cmdAideChkMasquerMisMilExercicePcdt.KeyDown += new System.Windows.Forms.KeyEventHandler(cmdAideChkMasquerMisMilExercicePcdt_KeyDown);
            this.cmdAideChkMasquerMisMilExercicePcdt.Click += new System.EventHandler(cmdAideChkMasquerMisMilExercicePcdt_Click);
            this.cmdAideCmdReinitialiser.KeyDown += new System.Windows.Forms.KeyEventHandler(cmdAideCmdReinitialiser_KeyDown);
            this.cmdAideCmdReinitialiser.Click += new System.EventHandler(cmdAideCmdReinitialiser_Click);
            this.cmdReinitialiser.Click += new System.EventHandler(cmdReinitialiser_Click);
        }

        /// <summary>
        /// Called from Load, OnValidateFrm, the dossier picker, the help button and the reset
        /// button. Each caller therefore works on an object whose entity, group and dossier codes
        /// come from the filter captured at Load.
        /// </summary>
        private void TransfererDatasToStruMissionBudgetFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            // Whatever the caller passed is discarded here, along with the caller's own
            // construction and Initialize. The only state carried over is strArg and
            // gStrFiltrePrcp01.
            strMissionBudgetArg = new StruMissionBudget(this.ArgumentsDAO, this.ClassesDAO);
            strMissionBudgetArg.Initialize();
            strMissionBudgetArg.strArg = this.ArgumentsDAO.strArg;
            strMissionBudgetArg.strFiltrePrcp01 = this.gStrFiltrePrcp01;
            // This runs after strArg and strFiltrePrcp01 are in place on the new object.
            strMissionBudgetArg.SetCodePaysAndDecimalesForMonnaie();
            // These three read strFiltrePrcp01 from the argument, so they must stay after it is
            // assigned above.
            strMissionBudgetArg.szCodeEntiteForFiltreDosMisFac = this.szRenvCodeEntiteFrm(ref strMissionBudgetArg);
            strMissionBudgetArg.szCodeGroupeForFiltreDosMisFac = this.szRenvCodeGroupeFrm(ref strMissionBudgetArg);
            strMissionBudgetArg.szCodeDossierForFiltreDosMisFac = this.szRenvCodeDossierFrm(ref strMissionBudgetArg);
            // This fixed code is set on every copy built here.
            strMissionBudgetArg.szCodeAppliForFiltreDosMisFac = "DICOVAL_FILTRE";            
        }

        /// <summary>
        /// Runs at Load and again on reset. Each run re-queries all five lists and rebinds each
        /// combo, which drops the current selections.
        /// </summary>
        private void LoadDbComboWithDataSetFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            // This must run first, because the group query below needs strDosEntite.vlDosNoEnreg,
            // which this lookup fills from the entity code.
            this.RechEntiteInTableDossiersFrm(ref strMissionBudgetArg);
			// One connection serves all five loads and is closed at the end. Each combo has its
			// own ClsForDataCombo, so their data sets stay separate.
			SqlConnection sqlCnn = null;
			this.ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref sqlCnn, 3);
            this.clsForDataComboGrpMiss01.LoadDatas(sqlCnn, this.RenvQrySelectCtrl01.szQryCtrlGroupeFacturationWithNoEnregEntite(strMissionBudgetArg.strTablesMission.strDosEntite.vlDosNoEnreg, true), "Groupes");
            // The value column grpNoEnreg matches vlGrpNoEnreg, which SetSelectedValueToDbComboFrm
            // assigns to SelectedValue. OnValidateFrm reads the same value back as an integer.
            this.clsForDataComboGrpMiss01.ConnectDbComboToDatas(this.dbcGroupeFacturationMiss01, "grpLibCodeGroupe0001", "grpNoEnreg");

            this.clsForDataComboRspDosOld.LoadDatas(sqlCnn, this.RenvQrySelectCtrl01.szQryCtrlResponsableDossier(true), "Dossiers");
            // The three collaborator combos share the display column colNomCodeCollabo0001 but use
            // different value columns. A code taken from one combo therefore lands in a different
            // filter field than the same code taken from another.
            this.clsForDataComboRspDosOld.ConnectDbComboToDatas(this.dbcDosResponsableDossierSel001, "colNomCodeCollabo0001", "dosResponsableDossier");

            this.clsForDataComboRspMisOld.LoadDatas(sqlCnn, this.RenvQrySelectCtrl01.szQryCtrlResponsableMission(true), "Missions");
            this.clsForDataComboRspMisOld.ConnectDbComboToDatas(this.dbcResponsableMissionSel001, "colNomCodeCollabo0001", "misResponsableMission");
            
            this.clsForDataComboCollMisOld.LoadDatas(sqlCnn, this.RenvQrySelectCtrl01.szQryCtrlCollaborateurMission(true), "Missions");
            this.clsForDataComboCollMisOld.ConnectDbComboToDatas(this.dbcCollaborateurMissionSel001, "colNomCodeCollabo0001", "misCollaborateurMission");

            this.clsForDataComboExpSignDos.LoadDatas(sqlCnn, this.RenvQrySelectCtrl01.szQryCtrlExpertComptableSignataire(true), "DossierSuppl");
            this.clsForDataComboExpSignDos.ConnectDbComboToDatas(this.dbcDosExpertComptableSel001, "colNomCodeCollabo0001", "colCodeCollabo");
			this.ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(sqlCnn);
		}

        /// <summary>
        /// Reads the entity code from the filter header on the argument, meaning the copy of
        /// gStrFiltrePrcp01 and not the field itself. The empty initial value is always
        /// overwritten.
        /// </summary>
        private string szRenvCodeEntiteFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            string szCodeEntiteRes = "";
                
            szCodeEntiteRes = strMissionBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;

            return szCodeEntiteRes;
        }

        /// <summary>
        /// Reads the billing group code from the mission part of the argument's filter. An empty
        /// result makes OnValidateFrm treat the group as unset.
        /// </summary>
        private string szRenvCodeGroupeFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            string szCodeGroupeRes = "";

            szCodeGroupeRes = strMissionBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation;

            return szCodeGroupeRes;
        }

        /// <summary>
        /// Reads the dossier code from the dossier part of the argument's filter. Together with the
        /// group code, it decides whether validation saves.
        /// </summary>
        private string szRenvCodeDossierFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            string szCodeDossierRes = "";

            szCodeDossierRes = strMissionBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier;

            return szCodeDossierRes;
        }

        /// <summary>
        /// Looks up the dossier named by the main filter, keyed on its code, and locks the dossier
        /// entry when the lookup succeeds.
        /// </summary>
        private void SetNomDossierToTxtFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            // The base is opened with the same arguments as in the other lookups, and it is closed
            // after the lookup whether or not a record was found.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier = szRenvCodeDossierFrm(ref strMissionBudgetArg);
            // When the dossier is found, its name is shown and both the text box and its picker
            // are locked. When it isn't found, both stay editable.
            if (this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strDosDossier))
            {
                this.txtNomDossier.Text = strMissionBudgetArg.strTablesMission.strDosDossier.vszDosNomDossier;
                this.cmdSelectChoixNomDossier.Enabled = false;
                this.txtNomDossier.Enabled = false;
            }
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Fills strDosEntite by looking the entity code up in the dossiers table, and ignores
        /// whether the lookup succeeded. During Load it runs twice, once from the combo load and
        /// once from SetSelectedValueToDbComboFrm, and it runs twice again on reset.
        /// </summary>
        private void RechEntiteInTableDossiersFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            strMissionBudgetArg.strTablesMission.strDosEntite.vszDosCodeDossier = this.szRenvCodeEntiteFrm(ref strMissionBudgetArg);
            this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strDosEntite);
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Shows the entity name and, when the main filter's group is found for that entity,
        /// preselects and locks the group combo.
        /// </summary>
        private void SetSelectedValueToDbComboFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            // This runs before the open below, since it opens and closes the same base on its own.
            this.RechEntiteInTableDossiersFrm(ref strMissionBudgetArg);
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            // This is set whatever the entity lookup returned, so a failed lookup shows whatever
            // strDosEntite holds.
            this.txtNomEntite.Text = strMissionBudgetArg.strTablesMission.strDosEntite.vszDosNomDossier;
            strMissionBudgetArg.strTablesMission.strGrp.vszGrpCodeGroupe = this.szRenvCodeGroupeFrm(ref strMissionBudgetArg);
            // The group lookup uses the group code together with strGra and the entity. When it
            // fails, the combo stays enabled and nothing is preselected.
            if (this.ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithCode(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strGrp, strMissionBudgetArg.strTablesMission.strGra, strMissionBudgetArg.strTablesMission.strDosEntite))
            {
                // SelectedValue only finds the item once the combo is bound to the group list. The
                // combo is then locked, so the filter stays on this entity's group.
                this.dbcGroupeFacturationMiss01.SelectedValue = strMissionBudgetArg.strTablesMission.strGrp.vlGrpNoEnreg;
                this.dbcGroupeFacturationMiss01.Enabled = false;
            } 
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Loads the three operator lists and fills the default date window around the period end
        /// returned by vRenvDatePeriodeFinCoalaWithStruArgTrait.
        /// </summary>
        private void LoadDbComboOperateurFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            // DateAdd with "y" (day of year) moves by days, so the window runs from 371 days
            // before the period end to 81 days after it, 452 days in all, before vRechDateDebMois
            // and vRechDateFinMois are applied to its two ends.
            System.DateTime? vDateDebut = this.ClassesDAO.CopyLibrary.vRechDateDebMois(Microsoft.VisualBasic.DateAndTime.DateAdd("y", (double)-371, this.ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strMissionBudgetArg.strArg.strArgConst)));
            System.DateTime? vDateFin = this.ClassesDAO.CopyLibrary.vRechDateFinMois(Microsoft.VisualBasic.DateAndTime.DateAdd("y", (double)81, this.ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strMissionBudgetArg.strArg.strArgConst)));
            // The operator lists must be filled before their Text is set at the end of this
            // method.
            this.FiltrerDossMissFact01.LoadDbcOperateurMillesimeFrmFiltreFenFactu01(this.dbcOperateurMillesimeSel001);
            this.FiltrerDossMissFact01.LoadDbcOperateurDateDebFinMissFrmFiltreFenFactu01(this.dbcOperDateDebutMissionMiss01, "");
            this.FiltrerDossMissFact01.LoadDbcOperateurDateDebFinMissFrmFiltreFenFactu01(this.dbcOperDateFinMissionMiss01, "");
            // The bounds are crossed: the later bound fills the start box and the earlier one
            // fills the end box. With "<=" on the start and ">=" on the end, set below, a mission
            // passes when it starts before the window closes and ends after it opens, that is,
            // when it overlaps the window. Changing either assignment means changing its operator
            // too.
            this.txtDateDebutMissionMiss01.Text = this.ClassesDAO.Library.szRenvoieDatePourExportCoala((System.DateTime?)vDateFin);
            this.txtDateFinMissionMiss01.Text = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(vDateDebut);
            this.dbcOperDateDebutMissionMiss01.Text = "<=";
            this.dbcOperDateFinMissionMiss01.Text = ">=";
        }





        /// <summary>
        /// Load runs in this order: capture the filter, build the working copy, bind the combos,
        /// set the date defaults, lock the entity, group and dossier where set, fill the options,
        /// then hook the keys.
        /// </summary>
        private void FrmFiltreFenFactu01_Load(System.Object sender, System.EventArgs e)
        {

            // This first object serves only to read the main filter. RensStruFiltrePrcp01 fills
            // its strFiltrePrcp01 from strArg.
            StruMissionBudget strMissionBudgetLoc = new StruMissionBudget(this.ArgumentsDAO, this.ClassesDAO);
            strMissionBudgetLoc.Initialize();

            strMissionBudgetLoc.RensStruFiltrePrcp01(this.ArgumentsDAO.strArg);
            // Keep this capture before TransfererDatasToStruMissionBudgetFrm. That call replaces
            // strMissionBudgetLoc with a fresh instance and gets the filter back only through
            // gStrFiltrePrcp01.
            this.gStrFiltrePrcp01 = strMissionBudgetLoc.strFiltrePrcp01;

            strMissionBudgetLoc.SetCodePaysAndDecimalesForMonnaie();
            
            this.TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetLoc);
            // Order matters here. The combos must be bound before SetSelectedValueToDbComboFrm
            // sets SelectedValue, and the operator lists must be loaded before their text is set.
            this.LoadDbComboWithDataSetFrm(ref strMissionBudgetLoc);
            // This fills the operator lists and the date defaults. It must come before the option
            // fill and the final FiltrerDossMissFact02 call, which both run with the controls
            // already filled.
            this.LoadDbComboOperateurFrm(ref strMissionBudgetLoc);
            this.SetSelectedValueToDbComboFrm(ref strMissionBudgetLoc);
            // This runs after the group step. The dossier text box and its picker are locked only
            // when the main filter's dossier is found.
            this.SetNomDossierToTxtFrm(ref strMissionBudgetLoc);
            
            // The form itself is passed so the helper can set the check boxes on TabPage2
            // directly.
            this.FiltrerDossMissFact01.RensChkOptionsApercuFrmFiltreFenFactu01(ref strMissionBudgetLoc, this);

            // This is the same call as on validation, here with false. It runs after every control
            // has been filled.
            this.FiltrerDossMissFact02.LancerRensNauFromFrmFiltreFenFactu01(ref strMissionBudgetLoc, false);
    		
            // Enter in any of these controls validates and Escape cancels. cmdAnnuler,
            // cmdRazDateDebFinMission, the picker buttons and the help buttons have their own
            // handlers, where Escape cancels and Enter does not validate.
            cmdValider.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            dbcDosExpertComptableSel001.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            dbcCollaborateurMissionSel001.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            dbcResponsableMissionSel001.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            dbcDosResponsableDossierSel001.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            txtDateDebutMissionMiss01.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            txtDateFinMissionMiss01.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            txtNomEntite.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            dbcGroupeFacturationMiss01.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            txtNomDossier.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            txtLibelleMission.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            txtCodeMillesime.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            dbcOperateurMillesimeSel001.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            cmdReinitialiser.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            TabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            TabPage1.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            TabPage2.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            chkMasquerMissionsTransferees.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            chkMasquerGroupeArchive.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            chkMasquerGroupeVide.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            chkMasquerFacturesComptabilisees.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            chkMasquerFacturesImprimees.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            chkMasquerFacturesVerrouillees.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            chkMasquerFacturesProjet.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            chkMasquerFacturesPHF.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            chkMasquerMisMilExercicePcdt.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            chkMasquerMissionsCloturees.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            chkMasquerMissionsVerrouillees.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            chkMasquerToutesMissions.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
    		
        }

        /// <summary>
        /// Closes without building, passing or saving any filter, which is the only difference from
        /// OnValidateFrm.
        /// </summary>
        private void AbortAndCloseForm()
        {
            this.Close();
        }

        /// <summary>
        /// Builds the filter from the current control values, passes it on, saves it when no
        /// dossier or group is fixed, and closes.
        /// </summary>
        private void OnValidateFrm()
        {
            StruMissionBudget strMissionBudgetTrait = new StruMissionBudget(this.ArgumentsDAO, this.ClassesDAO);
            this.TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTrait);
            // The group combo's selected value is turned back into a record number.
            strMissionBudgetTrait.strFiltreDosMisFac.vlNoEnregGroupeFacturation = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcGroupeFacturationMiss01), true, true);
            // Each free-text field goes through vszRenvoieVariantChaine with true before it is
            // stored.
            strMissionBudgetTrait.strFiltreDosMisFac.vszNomDossier = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtNomDossier.Text, true);
            strMissionBudgetTrait.strFiltreDosMisFac.vszLibelleMission = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtLibelleMission.Text, true);
            strMissionBudgetTrait.strFiltreDosMisFac.vszCodeMillesime = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtCodeMillesime.Text, true);
            strMissionBudgetTrait.strFiltreDosMisFac.vszOperateurOnMillesime = this.ClassesDAO.Library.szRenvContenuDbComboWithTextBis(this.dbcOperateurMillesimeSel001);
            // After RazDateDebFinMissionFrm the text is empty, so this conversion then receives an
            // empty string and the operators below read as empty.
            strMissionBudgetTrait.strFiltreDosMisFac.vDateDebutMissionFiltre = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateDebutMissionMiss01.Text, true));
            strMissionBudgetTrait.strFiltreDosMisFac.vDateFinMissionFiltre = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateFinMissionMiss01.Text, true));
            strMissionBudgetTrait.strFiltreDosMisFac.vszOperDateDebutMissionFiltre = this.ClassesDAO.Library.szRenvContenuDbComboWithTextBis(this.dbcOperDateDebutMissionMiss01);
            strMissionBudgetTrait.strFiltreDosMisFac.vszOperDateFinMissionFiltre = this.ClassesDAO.Library.szRenvContenuDbComboWithTextBis(this.dbcOperDateFinMissionMiss01);
            // These four codes come from SelectedValue, so a name typed into a combo without
            // picking an item is not what gets stored.
            strMissionBudgetTrait.strFiltreDosMisFac.vszCodeExpertComptableFiltre = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcDosExpertComptableSel001);
            strMissionBudgetTrait.strFiltreDosMisFac.vszCodeCollaborateurMissionFiltre = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCollaborateurMissionSel001);
            strMissionBudgetTrait.strFiltreDosMisFac.vszCodeResponsableMissionFiltre = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcResponsableMissionSel001);
            strMissionBudgetTrait.strFiltreDosMisFac.vszCodeDosResponsableDossierFiltre = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcDosResponsableDossierSel001);
            // Each box is read by vbRenvCheckBoxEnBool with false, and bNullBoolean turns that
            // result into the plain flag.
            strMissionBudgetTrait.strFiltreDosMisFac.bMasquerToutesMissions = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkMasquerToutesMissions, false));
            strMissionBudgetTrait.strFiltreDosMisFac.bMasquerMissionsVerrouillees = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkMasquerMissionsVerrouillees, false));
            strMissionBudgetTrait.strFiltreDosMisFac.bMasquerMissionsCloturees = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkMasquerMissionsCloturees, false));
            strMissionBudgetTrait.strFiltreDosMisFac.bMasquerMisMilExercicePcdt = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkMasquerMisMilExercicePcdt, false));
            strMissionBudgetTrait.strFiltreDosMisFac.bMasquerFacturesPHF = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkMasquerFacturesPHF, false));
            strMissionBudgetTrait.strFiltreDosMisFac.bMasquerFacturesProjet = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkMasquerFacturesProjet, false));
            strMissionBudgetTrait.strFiltreDosMisFac.bMasquerFacturesVerrouillees = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkMasquerFacturesVerrouillees, false));
            strMissionBudgetTrait.strFiltreDosMisFac.bMasquerFacturesImprimees = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkMasquerFacturesImprimees, false));
            strMissionBudgetTrait.strFiltreDosMisFac.bMasquerFacturesComptabilisees = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkMasquerFacturesComptabilisees, false));
            strMissionBudgetTrait.strFiltreDosMisFac.bMasquerGroupeVide = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkMasquerGroupeVide, false));
            strMissionBudgetTrait.strFiltreDosMisFac.bMasquerGroupeArchive = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkMasquerGroupeArchive, false));
            strMissionBudgetTrait.strFiltreDosMisFac.bMasquerMissionsTransferees = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkMasquerMissionsTransferees, false));
            
            // This runs after every field above has been set and before the save check reads the
            // codes.
            this.FiltrerDossMissFact02.LancerRensNauFromFrmFiltreFenFactu01(ref strMissionBudgetTrait, true);

            // The filter is saved only when the main filter carries neither a dossier code nor a
            // group code. A dialog opened on a fixed dossier or group passes its filter on but
            // leaves the saved one untouched.
            if (this.ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetTrait.szCodeDossierForFiltreDosMisFac) == "" && this.ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetTrait.szCodeGroupeForFiltreDosMisFac) == "")
            {
                // The form is passed so the save can read the controls itself, in addition to
                // strMissionBudgetTrait.
                this.FiltrerDossMissFact01.SaveAllCtrlsFrmFiltreFenFactu01(ref strMissionBudgetTrait, this);
            }

            // Neither this path nor AbortAndCloseForm sets DialogResult, so Valider and Annuler
            // close the form the same way. They differ only in the call and the save above.
            this.Close();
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
        /// Other keys pass through untouched, and the two checks are independent.
        /// </summary>
        private void KeyDownOnListAndValider(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Keys.Return and Keys.Enter are the same key value.
            if ((Keys)e.KeyCode == Keys.Return)
            {
                this.OnValidateFrm();
            }

			if ((Keys) e.KeyCode == Keys.Escape)
			{
                this.AbortAndCloseForm();
			}
        }

        private void cmdAnnuler_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter cancels here as well as Escape, so Enter on this button never validates.
            if (this.ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                this.AbortAndCloseForm();
            }
        }

        private void cmdRazDateDebFinMission_MouseHover(System.Object sender, System.EventArgs e)
        {
            ToolTip vTooltip = new ToolTip();
            
            vTooltip.IsBalloon = true;
            vTooltip.ToolTipTitle = "Effacement du filtre sur les dates";
            // AutomaticDelay 150 sets the other delays from it: 150 ms before showing, 1500 ms on
            // screen and 30 ms before reshowing.
            vTooltip.AutomaticDelay = 150;
            // The "\r\n" splits the tooltip text over two lines.
            vTooltip.SetToolTip((sender as Control), "Effacer le filtre sur les dates \r\ndébut et fin de mission");
        }

        /// <summary>
        /// Unlike cmdAnnuler_KeyDown, this only handles Escape, so Enter keeps the button's normal
        /// behaviour.
        /// </summary>
        private void cmdRazDateDebFinMission_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((Keys)e.KeyCode == Keys.Escape)
            {
                this.AbortAndCloseForm();
            }
        }

        /// <summary>
        /// Escape cancels the dialog, and Enter is left to the picker button.
        /// </summary>
        private void cmdSelectChoixCodeMillesime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((Keys)e.KeyCode == Keys.Escape)
            {
                this.AbortAndCloseForm();
            }
        }

        /// <summary>
        /// Escape cancels the dialog, and Enter is left to the picker button.
        /// </summary>
        private void cmdSelectChoixLibelleMission_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((Keys)e.KeyCode == Keys.Escape)
            {
                this.AbortAndCloseForm();
            }
        }

        /// <summary>
        /// Escape cancels the dialog, and Enter is left to the picker button.
        /// </summary>
        private void cmdSelectChoixNomDossier_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((Keys)e.KeyCode == Keys.Escape)
            {
                this.AbortAndCloseForm();
            }
        }

        /// <summary>
        /// Escape cancels the dialog, and Enter is left to the help button.
        /// </summary>
        private void cmdAideChkMasquerMisMilExercicePcdt_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((Keys)e.KeyCode == Keys.Escape)
            {
                this.AbortAndCloseForm();
            }
        }

        /// <summary>
        /// Called by the clear button and by reset. In both cases the dates end empty rather than
        /// returning to the window LoadDbComboOperateurFrm set at Load.
        /// </summary>
        private void RazDateDebFinMissionFrm()
        {
            this.txtDateDebutMissionMiss01.Text = "";
            this.txtDateFinMissionMiss01.Text = "";
            // The operators are cleared too, so no date filter survives into validation.
            this.dbcOperDateDebutMissionMiss01.Text = "";
            this.dbcOperDateFinMissionMiss01.Text = "";
        }

        private void cmdRazDateDebFinMission_Click(System.Object sender, System.EventArgs e)
        {
            this.RazDateDebFinMissionFrm();
        }

        /// <summary>
        /// Builds a throwaway copy only to reach strArg.strArgConst for the period end shown in the
        /// message.
        /// </summary>
        private void cmdAideChkMasquerMisMilExercicePcdt_Click(System.Object sender, System.EventArgs e)
        {
            StruMissionBudget strMissionBudgetTmp = new StruMissionBudget(this.ArgumentsDAO, this.ClassesDAO);
            this.TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp);
            string szMsgLoc;
            // The message starts with the check box's own caption followed by a blank line.
            szMsgLoc = this.chkMasquerMisMilExercicePcdt.Text + "\r\n" + "\r\n";
            szMsgLoc = szMsgLoc + "Si cette case est cochée, les missions sélectionnées devront avoir ";
            szMsgLoc = szMsgLoc + "leur date fin supérieure ou égale au ";
            // This is the same period end that LoadDbComboOperateurFrm builds the default date
            // window around.
            szMsgLoc = szMsgLoc + this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strMissionBudgetTmp.strArg.strArgConst));
            szMsgLoc = szMsgLoc + ".";
			this.ClassesDAO.Library.AppelFenetreAideContextuelle(szMsgLoc);
        }

        private void cmdSelectChoixNomDossier_Click(System.Object sender, System.EventArgs e)
        {
            FrmChoixDossier01 frmChoixDossierLoc = new FrmChoixDossier01(this.ArgumentsDAO, this.ClassesDAO);
            TableDossiers cleTableDossiers = new TableDossiers();
            // This is built only to get strArg for opening the base below.
            StruMissionBudget strMissionBudgetTmp = new StruMissionBudget(this.ArgumentsDAO, this.ClassesDAO);
            this.TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp);
            
            // The picker's choice object is reset first, and only then are its archive, prospect
            // and entity options set.
            frmChoixDossierLoc.clsChoixDossier03VpdFrm.RazElementsForResultat();
            frmChoixDossierLoc.clsChoixDossier03VpdFrm.gviGrpDosArchiveVpdFrm = 1;
            frmChoixDossierLoc.clsChoixDossier03VpdFrm.gbChoixOnDossiersArchivesVpdFrm = false;

            frmChoixDossierLoc.clsChoixDossier03VpdFrm.gviGrpDosProspProdChoixVpdFrm = 1;
            frmChoixDossierLoc.clsChoixDossier03VpdFrm.gbChoixOnDossiersProspectsOrDevisVpdFrm = false;

            frmChoixDossierLoc.clsChoixDossier03VpdFrm.gbChoixOnDossierEntiteVpdFrm = true;

            // The picker is modal, so the result fields below are read only after it closes.
            frmChoixDossierLoc.ShowDialog();



            // A cancelled choice or an empty code leaves the text box as it was.
            if (frmChoixDossierLoc.gbValider && Microsoft.VisualBasic.Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(frmChoixDossierLoc.gszCodeDossier)) > 0)
            {
                cleTableDossiers.vszDosCodeDossier = frmChoixDossierLoc.gszCodeDossier;
                this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetTmp.strArg, 3, EnumBaseOpened.BaseGI);
                // The lookup result is not checked. If no record is found, the text is built from
                // whatever cleTableDossiers holds, with szNullVide applied to vszDosNomDossier and
                // vszDosRaisonSociale.
                this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strMissionBudgetTmp.strArg, cleTableDossiers);
                this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetTmp.strArg.strTbaSql);
                // The text box receives a string combined from the name, the company name and the
                // picked code. The code itself is not kept anywhere else in this form.
                this.txtNomDossier.Text = this.ClassesDAO.Library.szRenvChaineWith3Chaines(this.ClassesDAO.CopyLibrary.szNullVide(cleTableDossiers.vszDosNomDossier), this.ClassesDAO.CopyLibrary.szNullVide(cleTableDossiers.vszDosRaisonSociale), frmChoixDossierLoc.gszCodeDossier);
            }
        }

        private void cmdSelectChoixLibelleMission_Click(System.Object sender, System.EventArgs e)
        {
            FrmChoixMissionCode01 frmChoixMisCodeLoc = new FrmChoixMissionCode01(this.ArgumentsDAO, this.ClassesDAO);

            // Mission codes without a product are allowed. The 3 passed next is handed to the
            // picker as is.
            frmChoixMisCodeLoc.gbWithProduitNullFrm = true;
            frmChoixMisCodeLoc.gviChoixLettreMissionFrm = 3;
            frmChoixMisCodeLoc.ShowDialog();
            // The label is taken only when the choice was validated and the record number is not
            // zero after lNullZero.
            if (frmChoixMisCodeLoc.gbValiderResFrm && this.ClassesDAO.CopyLibrary.lNullZero(frmChoixMisCodeLoc.gvlNoEnregMissionCodeResFrm) != 0)
            {
                // Only the label is taken. The picked record number is checked but not stored.
                this.txtLibelleMission.Text = frmChoixMisCodeLoc.gszLibelleMissionCodeResFrm;
            }
        }

        private void cmdSelectChoixCodeMillesime_Click(System.Object sender, System.EventArgs e)
        {
            FrmChoixMissionMillesime01 frmChoixMisMilLoc = new FrmChoixMissionMillesime01(this.ArgumentsDAO, this.ClassesDAO);

            // Millésimes without a product are allowed, as in the mission label picker.
            frmChoixMisMilLoc.gbWithProduitNullFrm = true;
            frmChoixMisMilLoc.ShowDialog();
            // The same rule as for the mission label applies: the choice must be validated and the
            // record number must be non-zero.
            if (frmChoixMisMilLoc.gbValiderResFrm && this.ClassesDAO.CopyLibrary.lNullZero(frmChoixMisMilLoc.gvlNoEnregMimResFrm) != 0)
            {
                // Only the millésime code is taken. The picked record number is checked but not
                // stored.
                this.txtCodeMillesime.Text = frmChoixMisMilLoc.gszCodeMillesimeResFrm;
            }
        }

        /// <summary>
        /// Escape cancels the dialog, and Enter is left to the help button.
        /// </summary>
        private void cmdAideCmdReinitialiser_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((Keys)e.KeyCode == Keys.Escape)
            {
                this.AbortAndCloseForm();
            }
        }

        private void cmdAideCmdReinitialiser_Click(System.Object sender, System.EventArgs e)
        {
            string szMsgLoc = "";
            // The message is built from the live button and tab texts, so the help follows any
            // rename.
            szMsgLoc = "Le bouton " + this.ClassesDAO.Library.szEntourerChaineWithGuillemets(this.cmdReinitialiser.Text);
            szMsgLoc = szMsgLoc + " efface tous les filtres qui ont pu être définis dans l'onglet ";
            szMsgLoc = szMsgLoc + this.ClassesDAO.Library.szEntourerChaineWithGuillemets(this.TabPage1.Text) + ".";
			this.ClassesDAO.Library.AppelFenetreAideContextuelle(szMsgLoc);
        }

        private void cmdReinitialiser_Click(System.Object sender, System.EventArgs e)
        {
            // This copy carries the entity and group codes that the two reload calls below use.
            StruMissionBudget strMissionBudgetLoc = new StruMissionBudget(this.ArgumentsDAO, this.ClassesDAO);
            // The defaults come from gStrFiltrePrcp01 as captured at load, not from anything saved
            // since.
            this.TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetLoc);
            // Only the Général tab is reset, as the text in cmdAideCmdReinitialiser_Click says;
            // the check boxes on the options tab keep their state.
            this.RazDateDebFinMissionFrm();
            // Rebinding the combos drops their selections. The group is then reselected and locked
            // again if the main filter names one.
            this.LoadDbComboWithDataSetFrm(ref strMissionBudgetLoc);
            this.SetSelectedValueToDbComboFrm(ref strMissionBudgetLoc);
            // SetNomDossierToTxtFrm is not run again, so txtNomDossier and its picker keep
            // whatever Enabled state Load gave them.
            this.txtNomDossier.Text = "";
            this.txtLibelleMission.Text = "";
            this.txtCodeMillesime.Text = "";
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the Général tab with the entry controls and the Options d'aperçu tab with the
        /// twelve check boxes and their help button. Valider, Annuler, Réinitialiser and its help
        /// button sit outside the tabs. The icon read from resources here is replaced in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmFiltreFenFactu01));
            this.Label10 = new System.Windows.Forms.Label();
            this.dbcDosExpertComptableSel001 = new System.Windows.Forms.ComboBox();
            this.Label39 = new System.Windows.Forms.Label();
            this.dbcCollaborateurMissionSel001 = new System.Windows.Forms.ComboBox();
            this.Label33 = new System.Windows.Forms.Label();
            this.dbcResponsableMissionSel001 = new System.Windows.Forms.ComboBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.dbcDosResponsableDossierSel001 = new System.Windows.Forms.ComboBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.Label25 = new System.Windows.Forms.Label();
            this.Label24 = new System.Windows.Forms.Label();
            this.Label22 = new System.Windows.Forms.Label();
            this.Label23 = new System.Windows.Forms.Label();
            this.txtDateDebutMissionMiss01 = new System.Windows.Forms.MaskedTextBox();
            this.Label41 = new System.Windows.Forms.Label();
            this.txtDateFinMissionMiss01 = new System.Windows.Forms.MaskedTextBox();
            this.Label21 = new System.Windows.Forms.Label();
            this.txtNomEntite = new System.Windows.Forms.TextBox();
            this.dbcGroupeFacturationMiss01 = new System.Windows.Forms.ComboBox();
            this.txtNomDossier = new System.Windows.Forms.TextBox();
            this.txtLibelleMission = new System.Windows.Forms.TextBox();
            this.txtCodeMillesime = new System.Windows.Forms.TextBox();
            this.dbcOperateurMillesimeSel001 = new System.Windows.Forms.ComboBox();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.cmdSelectChoixCodeMillesime = new System.Windows.Forms.Button();
            this.cmdSelectChoixLibelleMission = new System.Windows.Forms.Button();
            this.cmdSelectChoixNomDossier = new System.Windows.Forms.Button();
            this.cmdRazDateDebFinMission = new System.Windows.Forms.Button();
            this.dbcOperDateDebutMissionMiss01 = new System.Windows.Forms.ComboBox();
            this.dbcOperDateFinMissionMiss01 = new System.Windows.Forms.ComboBox();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.cmdAideChkMasquerMisMilExercicePcdt = new System.Windows.Forms.Button();
            this.chkMasquerMissionsTransferees = new System.Windows.Forms.CheckBox();
            this.chkMasquerGroupeArchive = new System.Windows.Forms.CheckBox();
            this.chkMasquerGroupeVide = new System.Windows.Forms.CheckBox();
            this.chkMasquerFacturesComptabilisees = new System.Windows.Forms.CheckBox();
            this.chkMasquerFacturesImprimees = new System.Windows.Forms.CheckBox();
            this.chkMasquerFacturesVerrouillees = new System.Windows.Forms.CheckBox();
            this.chkMasquerFacturesProjet = new System.Windows.Forms.CheckBox();
            this.chkMasquerFacturesPHF = new System.Windows.Forms.CheckBox();
            this.chkMasquerMisMilExercicePcdt = new System.Windows.Forms.CheckBox();
            this.chkMasquerMissionsCloturees = new System.Windows.Forms.CheckBox();
            this.chkMasquerMissionsVerrouillees = new System.Windows.Forms.CheckBox();
            this.chkMasquerToutesMissions = new System.Windows.Forms.CheckBox();
            this.cmdReinitialiser = new System.Windows.Forms.Button();
            this.cmdAideCmdReinitialiser = new System.Windows.Forms.Button();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.TabPage2.SuspendLayout();
            this.SuspendLayout();
            // Label10
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(17, 259);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(137, 13);
            this.Label10.TabIndex = 27;
            this.Label10.Text = "Expert comptable signataire";
            // dbcDosExpertComptableSel001
            this.dbcDosExpertComptableSel001.FormattingEnabled = true;
            this.dbcDosExpertComptableSel001.Location = new System.Drawing.Point(177, 256);
            this.dbcDosExpertComptableSel001.Name = "dbcDosExpertComptableSel001";
            this.dbcDosExpertComptableSel001.Size = new System.Drawing.Size(337, 21);
            this.dbcDosExpertComptableSel001.TabIndex = 28;
            // Label39
            this.Label39.AutoSize = true;
            this.Label39.Location = new System.Drawing.Point(17, 232);
            this.Label39.Name = "Label39";
            this.Label39.Size = new System.Drawing.Size(106, 13);
            this.Label39.TabIndex = 25;
            this.Label39.Text = "Collaborateur mission";
            // dbcCollaborateurMissionSel001
            this.dbcCollaborateurMissionSel001.FormattingEnabled = true;
            this.dbcCollaborateurMissionSel001.Location = new System.Drawing.Point(177, 229);
            this.dbcCollaborateurMissionSel001.Name = "dbcCollaborateurMissionSel001";
            this.dbcCollaborateurMissionSel001.Size = new System.Drawing.Size(337, 21);
            this.dbcCollaborateurMissionSel001.TabIndex = 26;
            // Label33
            this.Label33.AutoSize = true;
            this.Label33.Location = new System.Drawing.Point(17, 205);
            this.Label33.Name = "Label33";
            this.Label33.Size = new System.Drawing.Size(106, 13);
            this.Label33.TabIndex = 23;
            this.Label33.Text = "Responsable mission";
            // dbcResponsableMissionSel001
            this.dbcResponsableMissionSel001.FormattingEnabled = true;
            this.dbcResponsableMissionSel001.Location = new System.Drawing.Point(177, 202);
            this.dbcResponsableMissionSel001.Name = "dbcResponsableMissionSel001";
            this.dbcResponsableMissionSel001.Size = new System.Drawing.Size(337, 21);
            this.dbcResponsableMissionSel001.TabIndex = 24;
            // Label17
            this.Label17.AutoSize = true;
            this.Label17.Location = new System.Drawing.Point(17, 178);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(105, 13);
            this.Label17.TabIndex = 21;
            this.Label17.Text = "Responsable dossier";
            // dbcDosResponsableDossierSel001
            this.dbcDosResponsableDossierSel001.FormattingEnabled = true;
            this.dbcDosResponsableDossierSel001.Location = new System.Drawing.Point(177, 175);
            this.dbcDosResponsableDossierSel001.Name = "dbcDosResponsableDossierSel001";
            this.dbcDosResponsableDossierSel001.Size = new System.Drawing.Size(337, 21);
            this.dbcDosResponsableDossierSel001.TabIndex = 22;
            // Label26
            this.Label26.AutoSize = true;
            this.Label26.Location = new System.Drawing.Point(17, 19);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(34, 13);
            this.Label26.TabIndex = 0;
            this.Label26.Text = "Entité";
            // Label25
            this.Label25.AutoSize = true;
            this.Label25.Location = new System.Drawing.Point(17, 73);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(42, 13);
            this.Label25.TabIndex = 4;
            this.Label25.Text = "Dossier";
            // Label24
            this.Label24.AutoSize = true;
            this.Label24.Location = new System.Drawing.Point(17, 100);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(42, 13);
            this.Label24.TabIndex = 7;
            this.Label24.Text = "Mission";
            // Label22
            this.Label22.AutoSize = true;
            this.Label22.Location = new System.Drawing.Point(17, 46);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(110, 13);
            this.Label22.TabIndex = 2;
            this.Label22.Text = "Groupe de facturation";
            // Label23
            this.Label23.AutoSize = true;
            this.Label23.Location = new System.Drawing.Point(17, 127);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(49, 13);
            this.Label23.TabIndex = 10;
            this.Label23.Text = "Millésime";
            // txtDateDebutMissionMiss01
            this.txtDateDebutMissionMiss01.Location = new System.Drawing.Point(208, 149);
            this.txtDateDebutMissionMiss01.Mask = "00/00/0000";
            this.txtDateDebutMissionMiss01.Name = "txtDateDebutMissionMiss01";
            this.txtDateDebutMissionMiss01.Size = new System.Drawing.Size(70, 20);
            this.txtDateDebutMissionMiss01.TabIndex = 16;
            this.txtDateDebutMissionMiss01.ValidatingType = typeof(System.DateTime);
            // Label41
            this.Label41.AutoSize = true;
            this.Label41.Location = new System.Drawing.Point(17, 152);
            this.Label41.Name = "Label41";
            this.Label41.Size = new System.Drawing.Size(97, 13);
            this.Label41.TabIndex = 14;
            this.Label41.Text = "Date début mission";
            // txtDateFinMissionMiss01
            this.txtDateFinMissionMiss01.Location = new System.Drawing.Point(444, 149);
            this.txtDateFinMissionMiss01.Mask = "00/00/0000";
            this.txtDateFinMissionMiss01.Name = "txtDateFinMissionMiss01";
            this.txtDateFinMissionMiss01.Size = new System.Drawing.Size(70, 20);
            this.txtDateFinMissionMiss01.TabIndex = 19;
            this.txtDateFinMissionMiss01.ValidatingType = typeof(System.DateTime);
            // Label21
            this.Label21.AutoSize = true;
            this.Label21.Location = new System.Drawing.Point(288, 152);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(81, 13);
            this.Label21.TabIndex = 17;
            this.Label21.Text = "Date fin mission";
            // txtNomEntite
            this.txtNomEntite.Enabled = false;
            this.txtNomEntite.Location = new System.Drawing.Point(155, 16);
            this.txtNomEntite.Name = "txtNomEntite";
            this.txtNomEntite.ReadOnly = true;
            this.txtNomEntite.Size = new System.Drawing.Size(251, 20);
            this.txtNomEntite.TabIndex = 1;
            // dbcGroupeFacturationMiss01
            this.dbcGroupeFacturationMiss01.FormattingEnabled = true;
            this.dbcGroupeFacturationMiss01.Location = new System.Drawing.Point(155, 43);
            this.dbcGroupeFacturationMiss01.Name = "dbcGroupeFacturationMiss01";
            this.dbcGroupeFacturationMiss01.Size = new System.Drawing.Size(251, 21);
            this.dbcGroupeFacturationMiss01.TabIndex = 3;
            // txtNomDossier
            this.txtNomDossier.Location = new System.Drawing.Point(155, 70);
            this.txtNomDossier.Name = "txtNomDossier";
            this.txtNomDossier.Size = new System.Drawing.Size(251, 20);
            this.txtNomDossier.TabIndex = 5;
            // txtLibelleMission
            this.txtLibelleMission.Location = new System.Drawing.Point(155, 97);
            this.txtLibelleMission.Name = "txtLibelleMission";
            this.txtLibelleMission.Size = new System.Drawing.Size(251, 20);
            this.txtLibelleMission.TabIndex = 8;
            // txtCodeMillesime
            this.txtCodeMillesime.Location = new System.Drawing.Point(312, 123);
            this.txtCodeMillesime.Name = "txtCodeMillesime";
            this.txtCodeMillesime.Size = new System.Drawing.Size(94, 20);
            this.txtCodeMillesime.TabIndex = 12;
            // dbcOperateurMillesimeSel001
            this.dbcOperateurMillesimeSel001.FormattingEnabled = true;
            this.dbcOperateurMillesimeSel001.Location = new System.Drawing.Point(155, 122);
            this.dbcOperateurMillesimeSel001.Name = "dbcOperateurMillesimeSel001";
            this.dbcOperateurMillesimeSel001.Size = new System.Drawing.Size(141, 21);
            this.dbcOperateurMillesimeSel001.TabIndex = 11;
            // cmdAnnuler
            this.cmdAnnuler.Location = new System.Drawing.Point(276, 335);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 2;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // cmdValider
            this.cmdValider.Location = new System.Drawing.Point(112, 335);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 1;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // TabControl1
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.Location = new System.Drawing.Point(12, 12);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(611, 317);
            this.TabControl1.TabIndex = 1;
            // TabPage1
            this.TabPage1.Controls.Add(this.cmdSelectChoixCodeMillesime);
            this.TabPage1.Controls.Add(this.cmdSelectChoixLibelleMission);
            this.TabPage1.Controls.Add(this.cmdSelectChoixNomDossier);
            this.TabPage1.Controls.Add(this.cmdRazDateDebFinMission);
            this.TabPage1.Controls.Add(this.dbcOperDateDebutMissionMiss01);
            this.TabPage1.Controls.Add(this.dbcOperDateFinMissionMiss01);
            this.TabPage1.Controls.Add(this.dbcDosResponsableDossierSel001);
            this.TabPage1.Controls.Add(this.dbcOperateurMillesimeSel001);
            this.TabPage1.Controls.Add(this.txtCodeMillesime);
            this.TabPage1.Controls.Add(this.Label17);
            this.TabPage1.Controls.Add(this.txtLibelleMission);
            this.TabPage1.Controls.Add(this.txtNomDossier);
            this.TabPage1.Controls.Add(this.dbcResponsableMissionSel001);
            this.TabPage1.Controls.Add(this.dbcGroupeFacturationMiss01);
            this.TabPage1.Controls.Add(this.Label33);
            this.TabPage1.Controls.Add(this.txtNomEntite);
            this.TabPage1.Controls.Add(this.Label26);
            this.TabPage1.Controls.Add(this.dbcCollaborateurMissionSel001);
            this.TabPage1.Controls.Add(this.Label25);
            this.TabPage1.Controls.Add(this.txtDateDebutMissionMiss01);
            this.TabPage1.Controls.Add(this.Label24);
            this.TabPage1.Controls.Add(this.Label39);
            this.TabPage1.Controls.Add(this.Label22);
            this.TabPage1.Controls.Add(this.Label41);
            this.TabPage1.Controls.Add(this.Label23);
            this.TabPage1.Controls.Add(this.dbcDosExpertComptableSel001);
            this.TabPage1.Controls.Add(this.txtDateFinMissionMiss01);
            this.TabPage1.Controls.Add(this.Label21);
            this.TabPage1.Controls.Add(this.Label10);
            this.TabPage1.Location = new System.Drawing.Point(4, 22);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage1.Size = new System.Drawing.Size(603, 291);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "Général";
            this.TabPage1.UseVisualStyleBackColor = true;
            // cmdSelectChoixCodeMillesime
            this.cmdSelectChoixCodeMillesime.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSelectChoixCodeMillesime.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSelectChoixCodeMillesime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSelectChoixCodeMillesime.Location = new System.Drawing.Point(414, 124);
            this.cmdSelectChoixCodeMillesime.Name = "cmdSelectChoixCodeMillesime";
            this.cmdSelectChoixCodeMillesime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSelectChoixCodeMillesime.Size = new System.Drawing.Size(24, 19);
            this.cmdSelectChoixCodeMillesime.TabIndex = 13;
            this.cmdSelectChoixCodeMillesime.Text = "...";
            this.cmdSelectChoixCodeMillesime.UseVisualStyleBackColor = false;
            // cmdSelectChoixLibelleMission
            this.cmdSelectChoixLibelleMission.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSelectChoixLibelleMission.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSelectChoixLibelleMission.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSelectChoixLibelleMission.Location = new System.Drawing.Point(414, 97);
            this.cmdSelectChoixLibelleMission.Name = "cmdSelectChoixLibelleMission";
            this.cmdSelectChoixLibelleMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSelectChoixLibelleMission.Size = new System.Drawing.Size(24, 19);
            this.cmdSelectChoixLibelleMission.TabIndex = 9;
            this.cmdSelectChoixLibelleMission.Text = "...";
            this.cmdSelectChoixLibelleMission.UseVisualStyleBackColor = false;
            // cmdSelectChoixNomDossier
            this.cmdSelectChoixNomDossier.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSelectChoixNomDossier.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSelectChoixNomDossier.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSelectChoixNomDossier.Location = new System.Drawing.Point(414, 70);
            this.cmdSelectChoixNomDossier.Name = "cmdSelectChoixNomDossier";
            this.cmdSelectChoixNomDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSelectChoixNomDossier.Size = new System.Drawing.Size(24, 19);
            this.cmdSelectChoixNomDossier.TabIndex = 6;
            this.cmdSelectChoixNomDossier.Text = "...";
            this.cmdSelectChoixNomDossier.UseVisualStyleBackColor = false;
            // cmdRazDateDebFinMission
            this.cmdRazDateDebFinMission.Image = global::BillingDAO.EnumResources.SupprCroixRouge;
            this.cmdRazDateDebFinMission.Location = new System.Drawing.Point(520, 149);
            this.cmdRazDateDebFinMission.Name = "cmdRazDateDebFinMission";
            this.cmdRazDateDebFinMission.Size = new System.Drawing.Size(19, 19);
            this.cmdRazDateDebFinMission.TabIndex = 20;
            this.cmdRazDateDebFinMission.UseVisualStyleBackColor = true;
            // dbcOperDateDebutMissionMiss01
            this.dbcOperDateDebutMissionMiss01.FormattingEnabled = true;
            this.dbcOperDateDebutMissionMiss01.Location = new System.Drawing.Point(155, 149);
            this.dbcOperDateDebutMissionMiss01.Name = "dbcOperDateDebutMissionMiss01";
            this.dbcOperDateDebutMissionMiss01.Size = new System.Drawing.Size(47, 21);
            this.dbcOperDateDebutMissionMiss01.TabIndex = 15;
            // dbcOperDateFinMissionMiss01
            this.dbcOperDateFinMissionMiss01.FormattingEnabled = true;
            this.dbcOperDateFinMissionMiss01.Location = new System.Drawing.Point(389, 149);
            this.dbcOperDateFinMissionMiss01.Name = "dbcOperDateFinMissionMiss01";
            this.dbcOperDateFinMissionMiss01.Size = new System.Drawing.Size(47, 21);
            this.dbcOperDateFinMissionMiss01.TabIndex = 18;
            // TabPage2
            this.TabPage2.Controls.Add(this.cmdAideChkMasquerMisMilExercicePcdt);
            this.TabPage2.Controls.Add(this.chkMasquerMissionsTransferees);
            this.TabPage2.Controls.Add(this.chkMasquerGroupeArchive);
            this.TabPage2.Controls.Add(this.chkMasquerGroupeVide);
            this.TabPage2.Controls.Add(this.chkMasquerFacturesComptabilisees);
            this.TabPage2.Controls.Add(this.chkMasquerFacturesImprimees);
            this.TabPage2.Controls.Add(this.chkMasquerFacturesVerrouillees);
            this.TabPage2.Controls.Add(this.chkMasquerFacturesProjet);
            this.TabPage2.Controls.Add(this.chkMasquerFacturesPHF);
            this.TabPage2.Controls.Add(this.chkMasquerMisMilExercicePcdt);
            this.TabPage2.Controls.Add(this.chkMasquerMissionsCloturees);
            this.TabPage2.Controls.Add(this.chkMasquerMissionsVerrouillees);
            this.TabPage2.Controls.Add(this.chkMasquerToutesMissions);
            this.TabPage2.Location = new System.Drawing.Point(4, 22);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage2.Size = new System.Drawing.Size(603, 291);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "Options d\'aperçu";
            this.TabPage2.UseVisualStyleBackColor = true;
            // cmdAideChkMasquerMisMilExercicePcdt
            this.cmdAideChkMasquerMisMilExercicePcdt.Location = new System.Drawing.Point(294, 78);
            this.cmdAideChkMasquerMisMilExercicePcdt.Name = "cmdAideChkMasquerMisMilExercicePcdt";
            this.cmdAideChkMasquerMisMilExercicePcdt.Size = new System.Drawing.Size(24, 19);
            this.cmdAideChkMasquerMisMilExercicePcdt.TabIndex = 23;
            this.cmdAideChkMasquerMisMilExercicePcdt.Text = "?";
            this.cmdAideChkMasquerMisMilExercicePcdt.UseVisualStyleBackColor = true;
            // chkMasquerMissionsTransferees
            this.chkMasquerMissionsTransferees.AutoSize = true;
            this.chkMasquerMissionsTransferees.Location = new System.Drawing.Point(31, 240);
            this.chkMasquerMissionsTransferees.Name = "chkMasquerMissionsTransferees";
            this.chkMasquerMissionsTransferees.Size = new System.Drawing.Size(180, 17);
            this.chkMasquerMissionsTransferees.TabIndex = 11;
            this.chkMasquerMissionsTransferees.Text = "Masquer les missions transférées";
            this.chkMasquerMissionsTransferees.UseVisualStyleBackColor = true;
            // chkMasquerGroupeArchive
            this.chkMasquerGroupeArchive.AutoSize = true;
            this.chkMasquerGroupeArchive.Location = new System.Drawing.Point(31, 220);
            this.chkMasquerGroupeArchive.Name = "chkMasquerGroupeArchive";
            this.chkMasquerGroupeArchive.Size = new System.Drawing.Size(167, 17);
            this.chkMasquerGroupeArchive.TabIndex = 10;
            this.chkMasquerGroupeArchive.Text = "Masquer les groupes archivés";
            this.chkMasquerGroupeArchive.UseVisualStyleBackColor = true;
            // chkMasquerGroupeVide
            this.chkMasquerGroupeVide.AutoSize = true;
            this.chkMasquerGroupeVide.Location = new System.Drawing.Point(31, 200);
            this.chkMasquerGroupeVide.Name = "chkMasquerGroupeVide";
            this.chkMasquerGroupeVide.Size = new System.Drawing.Size(152, 17);
            this.chkMasquerGroupeVide.TabIndex = 9;
            this.chkMasquerGroupeVide.Text = "Masquer les groupes vides";
            this.chkMasquerGroupeVide.UseVisualStyleBackColor = true;
            // chkMasquerFacturesComptabilisees
            this.chkMasquerFacturesComptabilisees.AutoSize = true;
            this.chkMasquerFacturesComptabilisees.Location = new System.Drawing.Point(31, 180);
            this.chkMasquerFacturesComptabilisees.Name = "chkMasquerFacturesComptabilisees";
            this.chkMasquerFacturesComptabilisees.Size = new System.Drawing.Size(196, 17);
            this.chkMasquerFacturesComptabilisees.TabIndex = 8;
            this.chkMasquerFacturesComptabilisees.Text = "Masquer les factures comptabilisées";
            this.chkMasquerFacturesComptabilisees.UseVisualStyleBackColor = true;
            // chkMasquerFacturesImprimees
            this.chkMasquerFacturesImprimees.AutoSize = true;
            this.chkMasquerFacturesImprimees.Location = new System.Drawing.Point(31, 160);
            this.chkMasquerFacturesImprimees.Name = "chkMasquerFacturesImprimees";
            this.chkMasquerFacturesImprimees.Size = new System.Drawing.Size(185, 17);
            this.chkMasquerFacturesImprimees.TabIndex = 7;
            this.chkMasquerFacturesImprimees.Text = "Masquer les factures imprimées (I)";
            this.chkMasquerFacturesImprimees.UseVisualStyleBackColor = true;
            // chkMasquerFacturesVerrouillees
            this.chkMasquerFacturesVerrouillees.AutoSize = true;
            this.chkMasquerFacturesVerrouillees.Location = new System.Drawing.Point(31, 140);
            this.chkMasquerFacturesVerrouillees.Name = "chkMasquerFacturesVerrouillees";
            this.chkMasquerFacturesVerrouillees.Size = new System.Drawing.Size(196, 17);
            this.chkMasquerFacturesVerrouillees.TabIndex = 6;
            this.chkMasquerFacturesVerrouillees.Text = "Masquer les factures verrouillées (V)";
            this.chkMasquerFacturesVerrouillees.UseVisualStyleBackColor = true;
            // chkMasquerFacturesProjet
            this.chkMasquerFacturesProjet.AutoSize = true;
            this.chkMasquerFacturesProjet.Location = new System.Drawing.Point(31, 120);
            this.chkMasquerFacturesProjet.Name = "chkMasquerFacturesProjet";
            this.chkMasquerFacturesProjet.Size = new System.Drawing.Size(169, 17);
            this.chkMasquerFacturesProjet.TabIndex = 5;
            this.chkMasquerFacturesProjet.Text = "Masquer les factures projet (P)";
            this.chkMasquerFacturesProjet.UseVisualStyleBackColor = true;
            // chkMasquerFacturesPHF
            this.chkMasquerFacturesPHF.AutoSize = true;
            this.chkMasquerFacturesPHF.Location = new System.Drawing.Point(31, 100);
            this.chkMasquerFacturesPHF.Name = "chkMasquerFacturesPHF";
            this.chkMasquerFacturesPHF.Size = new System.Drawing.Size(243, 17);
            this.chkMasquerFacturesPHF.TabIndex = 4;
            this.chkMasquerFacturesPHF.Text = "Masquer les prélèvements hors factures (PHF)";
            this.chkMasquerFacturesPHF.UseVisualStyleBackColor = true;
            // chkMasquerMisMilExercicePcdt
            this.chkMasquerMisMilExercicePcdt.AutoSize = true;
            this.chkMasquerMisMilExercicePcdt.Location = new System.Drawing.Point(31, 80);
            this.chkMasquerMisMilExercicePcdt.Name = "chkMasquerMisMilExercicePcdt";
            this.chkMasquerMisMilExercicePcdt.Size = new System.Drawing.Size(226, 17);
            this.chkMasquerMisMilExercicePcdt.TabIndex = 3;
            this.chkMasquerMisMilExercicePcdt.Text = "Masquer les millésimes exercice précédent";
            this.chkMasquerMisMilExercicePcdt.UseVisualStyleBackColor = true;
            // chkMasquerMissionsCloturees
            this.chkMasquerMissionsCloturees.AutoSize = true;
            this.chkMasquerMissionsCloturees.Location = new System.Drawing.Point(31, 60);
            this.chkMasquerMissionsCloturees.Name = "chkMasquerMissionsCloturees";
            this.chkMasquerMissionsCloturees.Size = new System.Drawing.Size(171, 17);
            this.chkMasquerMissionsCloturees.TabIndex = 2;
            this.chkMasquerMissionsCloturees.Text = "Masquer les missions clôturées";
            this.chkMasquerMissionsCloturees.UseVisualStyleBackColor = true;
            // chkMasquerMissionsVerrouillees
            this.chkMasquerMissionsVerrouillees.AutoSize = true;
            this.chkMasquerMissionsVerrouillees.Location = new System.Drawing.Point(31, 40);
            this.chkMasquerMissionsVerrouillees.Name = "chkMasquerMissionsVerrouillees";
            this.chkMasquerMissionsVerrouillees.Size = new System.Drawing.Size(181, 17);
            this.chkMasquerMissionsVerrouillees.TabIndex = 1;
            this.chkMasquerMissionsVerrouillees.Text = "Masquer les missions verrouillées";
            this.chkMasquerMissionsVerrouillees.UseVisualStyleBackColor = true;
            // chkMasquerToutesMissions
            this.chkMasquerToutesMissions.AutoSize = true;
            this.chkMasquerToutesMissions.Location = new System.Drawing.Point(31, 20);
            this.chkMasquerToutesMissions.Name = "chkMasquerToutesMissions";
            this.chkMasquerToutesMissions.Size = new System.Drawing.Size(157, 17);
            this.chkMasquerToutesMissions.TabIndex = 0;
            this.chkMasquerToutesMissions.Text = "Masquer toutes les missions";
            this.chkMasquerToutesMissions.UseVisualStyleBackColor = true;
            // cmdReinitialiser
            this.cmdReinitialiser.Location = new System.Drawing.Point(440, 335);
            this.cmdReinitialiser.Name = "cmdReinitialiser";
            this.cmdReinitialiser.Size = new System.Drawing.Size(115, 29);
            this.cmdReinitialiser.TabIndex = 3;
            this.cmdReinitialiser.Text = "Réinitialiser";
            this.cmdReinitialiser.UseVisualStyleBackColor = true;
            // cmdAideCmdReinitialiser
            this.cmdAideCmdReinitialiser.Image = global::BillingDAO.EnumResources.AideSepa;
            this.cmdAideCmdReinitialiser.Location = new System.Drawing.Point(561, 340);
            this.cmdAideCmdReinitialiser.Name = "cmdAideCmdReinitialiser";
            this.cmdAideCmdReinitialiser.Size = new System.Drawing.Size(24, 19);
            this.cmdAideCmdReinitialiser.TabIndex = 5;
            this.cmdAideCmdReinitialiser.UseVisualStyleBackColor = true;
            // FrmFiltreFenFactu01
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 378);
            this.Controls.Add(this.cmdAideCmdReinitialiser);
            this.Controls.Add(this.cmdReinitialiser);
            this.Controls.Add(this.TabControl1);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.cmdAnnuler);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmFiltreFenFactu01";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filtrer les dossiers, missions et factures";
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.TabPage1.PerformLayout();
            this.TabPage2.ResumeLayout(false);
            this.TabPage2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
