/*
 * Drives a planning window for one collaborator. A collaborator combo and a month combo choose
 * what is shown, and two grids built at load time list the activities still to assign and the
 * tasks already planned for that month. Nearly every action rebuilds a StruPlannCollPriberel from
 * the current combo selections through TransfDatasToStruPlannCollPriberelFrm, then hands it to
 * ClassesDAO helpers or to modal child forms. The rights stored in gStrDroitsCollPriberel during
 * Load decide whether the grids are read-only and which buttons and menus stay available. Load
 * must run its steps in order (rights, then grids, then combos) before combo events can reload the
 * grids, and each grid edit writes through ClassesDAO and then refreshes one or both grids.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using System.Data.SqlClient;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelPlanning08 : Form
    {

        #region "Variables pour propriétés privées"
        /// <summary>
        /// Backing field for ArgumentsDAO. The constructor sets it once, and its strArg is copied
        /// into every planning and grid struct this form builds.
        /// </summary>
        private ArgumentsDAO _ArgumentsDAO;

        /// <summary>
        /// Propriété : définition d'un argument
        /// </summary>
        private ArgumentsDAO ArgumentsDAO
        {
            get { return _ArgumentsDAO; }
            set { _ArgumentsDAO = value; }
        }

        /// <summary>
        /// Backing field for the ClassesDAO bundle. Every database lookup, grid fill, report and
        /// child-form launch in this form goes through it, so it must be set before
        /// InitializeComponent and before any handler can fire.
        /// </summary>
        private ClassesDAO _ClassesDAO;

        /// <summary>
        /// Classes DAO utilisées dans ce Form
        /// </summary>
        private ClassesDAO ClassesDAO
        {
            get { return _ClassesDAO; }
            set { _ClassesDAO = value; }
        }

        /// <summary>
        /// Classe utilisée pour la génération d'un Query Select Table pour un contrôle Combo
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Classe DataGridView01
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }
        #endregion

        /// <summary>
        /// The helpers are created before InitializeComponent and the handlers are attached after
        /// it, because the handler lines need the controls that InitializeComponent creates. The
        /// two grids are not built here but in Load, once the user's rights are known, because
        /// their read-only state depends on those rights.
        /// </summary>
        public FrmPriberelPlanning08(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            //Maj des propriétés liées aux arguments + classes
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO,myClassesDAO);
            // DataGridView01 gets the same two arguments. The shared key, leave, formatting,
            // parsing and dirty-state handlers near the end of the class forward to this instance,
            // so it must exist before either grid is built.
            DataGridView01 = new DataGridView01(ArgumentsDAO,ClassesDAO);
            // Created before Load, which fills it from SQL Server and binds dbcCollaborateur to
            // the result.
            clsForDataComboCollabo = new ClsForDataCombo(ArgumentsDAO,ClassesDAO);
            InitializeComponent();

            //Icône du form
            Icon = EnumResources.copieTableSqlSvr;

            // FormClosed clears gbTestZonesRgltFrm, so a gated reload requested after closing does
            // nothing.
            FormClosed += FrmPriberelPlanning08_FormClosed;
            Load += FrmPriberelPlanning08_Load;
            mnuChoixDesCouleursToolStripMenuItem.Click += mnuChoixDesCouleursToolStripMenuItem_Click;
            // Both combo handlers are attached before Load binds any data. As a result, the
            // selections Load makes on dbcCollaborateur, and on dbcMoisPlanning when it is filled,
            // already run these handlers and load the grids.
            dbcMoisPlanning.SelectedValueChanged += dbcMoisPlanning_SelectedValueChanged;
            dbcCollaborateur.SelectedValueChanged += dbcCollaborateur_SelectedValueChanged;
            cmdMoisPcdt.Click += cmdMoisPcdt_Click;
            cmdMoisPcdt.MouseHover += cmdMoisPcdt_MouseHover;
            cmdMoisSvt.Click += cmdMoisSvt_Click;
            cmdMoisSvt.MouseHover += cmdMoisSvt_MouseHover;
            // Each toolbar button below and its matching menu item call the same Ouvrir... method,
            // so a change to one of those methods affects both entry points.
            cmdPlanningMultiColl.Click += cmdPlanningMultiColl_Click;
            cmdPlanningMultiColl.MouseHover += cmdPlanningMultiColl_MouseHover;
            cmdPlanningCollabo.Click += cmdPlanningCollabo_Click;
            cmdPlanningCollabo.MouseHover += cmdPlanningCollabo_MouseHover;
            cmdGraphiqueCollab.Click += cmdGraphiqueCollab_Click;
            cmdGraphiqueCollab.MouseHover += cmdGraphiqueCollab_MouseHover;
            cmdCalendPlanning.Click += cmdCalendPlanning_Click;
            cmdCalendPlanning.MouseHover += cmdCalendPlanning_MouseHover;
            cmdOuvrirAbsences.Click += cmdOuvrirAbsences_Click;
            cmdOuvrirAbsences.MouseHover += cmdOuvrirAbsences_MouseHover;
            cmdPlanChargeCollabo.Click += cmdPlanChargeCollabo_Click;
            cmdPlanChargeCollabo.MouseHover += cmdPlanChargeCollabo_MouseHover;
            cmdEtatsBudgets.Click += cmdEtatsBudgets_Click;
            cmdEtatsBudgets.MouseHover += cmdEtatsBudgets_MouseHover;
            cmdEtatsPlannings.Click += cmdEtatsPlannings_Click;
            cmdEtatsPlannings.MouseHover += cmdEtatsPlannings_MouseHover;
            cmdAlertesCollabo.Click += cmdAlertesCollabo_Click;
            cmdAlertesCollabo.MouseHover += cmdAlertesCollabo_MouseHover;
            cmdPlanifierTachesCollabo.Click += cmdPlanifierTachesCollabo_Click;
            cmdPlanifierTachesCollabo.MouseHover += cmdPlanifierTachesCollabo_MouseHover;
            cmdAideDbcCollaborateur.Click += cmdAideDbcCollaborateur_Click;
            mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Click += mnuAffecterReporterCloturerLesActivitesToolStripMenuItem_Click;
            mnuOuvrirLesAlertesToolStripMenuItem.Click += mnuOuvrirLesAlertesToolStripMenuItem_Click;
            mnuEtatsBudgetsDesTempsToolStripMenuItem.Click += mnuEtatsBudgetsDesTempsToolStripMenuItem_Click;
            mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
            mnuPlanDeChargeCollaborateurToolStripMenuItem.Click += mnuPlanDeChargeCollaborateurToolStripMenuItem_Click;
            mnuEtatsPlanningCollabToolStripMenuItem.Click += mnuEtatsPlanningCollabToolStripMenuItem_Click;
            mnuCalendrierPlanningToolStripMenuItem.Click += mnuCalendrierPlanningToolStripMenuItem_Click;
            mnuImprActEvtEEToolStripMenuItem.Click += mnuImprActEvtEEToolStripMenuItem_Click;
            mnuImprimerLePlanningToolStripMenuItem.Click += mnuImprimerLePlanningToolStripMenuItem_Click;
            mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Click += mnuImprCollabAvecPlanningGlobalToolStripMenuItem_Click;
            mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Click += mnuImprCollabAvecPlanningDetailleToolStripMenuItem_Click;
            mnuImprActivitesRestantAPlanifierToolStripMenuItem.Click += mnuImprActivitesRestantAPlanifierToolStripMenuItemClick;
            mnuImprLesActivitesReporteesToolStripMenuItem.Click += mnuImprLesActivitesReporteesToolStripMenuItem_Click;
            mnuImprAbsencesToolStripMenuItem.Click += mnuImprAbsencesToolStripMenuItem_Click;
            mnuBuaCloturerLesActivitesToolStripMenuItem.Click += mnuBuaCloturerLesActivitesToolStripMenuItem_Click;
            mnuBuaDecloturerLesActivitesToolStripMenuItem.Click += mnuBuaDecloturerLesActivitesToolStripMenuItem_Click;
            mnuBuaReporterLesActivitesToolStripMenuItem.Click += mnuBuaReporterLesActivitesToolStripMenuItem_Click;
            mnuTacTagReporterLesActivitesToolStripMenuItem.Click += mnuTacTagReporterLesActivitesToolStripMenuItem_Click;
            mnuModeAffichagePlanningToolStripMenuItem.Click += mnuModeAffichagePlanningToolStripMenuItem_Click;
            mnuOuvrirPlanningCollaboToolStripMenuItem.Click += mnuOuvrirPlanningCollaboToolStripMenuItem_Click;
            mnuPlanningsMulticollaborateursToolStripMenuItem.Click += mnuPlanningsMulticollaborateursToolStripMenuItem_Click;
        }

        #region "Variables pour contrôles au niveau de ce Form"

        /// <summary>
        /// Gestion des DataGrids
        /// </summary>
        private CustomDataGridView dtgGridActivitesBua;
        /// <summary>
        /// Both grids stay null until Load calls AddDataGridActivitesBuaFrm and
        /// AddDataGridActivitesTacTagFrm. TransfDatasToStruGridGenerFrm hands whichever one is
        /// asked for to StruGridGenerForm as it stands at that moment.
        /// </summary>
        private CustomDataGridView dtgGridActivitesTacTag;

        #endregion

        #region "Variables pour FormDesigner"

        /// <summary>
        /// Déclaration pour récupération de la connection de l'autre form
        /// </summary>
        private System.Data.OleDb.OleDbConnection ObjetConnection = null;

        /// <summary>
        /// Classe utilisée pour les combos priberel_collaborateur
        /// </summary>
        private ClsForDataCombo clsForDataComboCollabo;

        /// <summary>
        /// Variable globale structure Struct_DroitsCollPriberel
        /// </summary>
        private StruDroitsCollPriberel gStrDroitsCollPriberel;

        #endregion

        #region "Variables globales au niveau de ce Form"
        /// <summary>
        /// False from the start of Load until its last steps, and false again after FormClosed.
        /// LoadDatasAfterSelectionMonthFrm reads it only when its second argument is false, to
        /// decide whether those reloads go ahead.
        /// </summary>
        private bool gbTestZonesRgltFrm;
        private bool gbLoadTreeViewFrm;
        /// <summary>
        /// LoadGridActivitesTacTagFrm sets this false while it refills the planned grid and true
        /// afterwards. dtgGridActivitesTacTag_CellValidated does nothing while it is false, so
        /// values written by a refill are not treated as user edits.
        /// </summary>
        private bool gbEvtValidatedActivateFrm;

        /// <summary>
        /// Variable pour passage des datas relatif à Struct_PlannCollPriberel vers FrmPriberelPlanning08
        /// </summary>
        public DateTime? gvMoisSelectionneFrm;

        /// <summary>
        /// Variable pour passage des datas relatif à gszCodeCollaboVpdFrm vers FrmPriberelPlanning08
        /// </summary>
        public string gszCodeCollaboVpdFrm;
        #endregion


        #region "Procédures liées aux combos"

        /// <summary>
        /// Menu : choix des couleurs
        /// </summary>
        private void mnuChoixDesCouleursToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        }

        #endregion

        #region "Procédures liées aux procédures système"

        /// <summary>
        /// Fills the rights inside the struct passed in by calling BudgetsActivites00, copies them
        /// to gStrDroitsCollPriberel and appends the caption suffix returned by the same call. The
        /// struct must already have its strArg set, which TransfDatasToStruPlannCollPriberelFrm
        /// does.
        /// </summary>
        private void LoadCollaboAndDroitUtilisateurFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Local struct used only to collect the caption suffix szFinTitreFenForFact from the
            // load call.
            var strGestCollOnLoadForm = new StruGestCollOnLoadForm();
            ClassesDAO.BudgetsActivites00.LoadCollaboAndDroitUtilisateurForPriberel(ref strPlannCollPriberelArg.strArg
                                                        ,ref strPlannCollPriberelArg.strDroitsCollPriberel
                                                        ,ref strGestCollOnLoadForm, true);
            // This copy to the form-level field lets later rebuilds, the AddDataGrid methods and
            // the menu masking in Load see the loaded rights.
            gStrDroitsCollPriberel = strPlannCollPriberelArg.strDroitsCollPriberel;
            // The caption restarts from the fixed base text each time, so a second call replaces
            // the suffix instead of stacking another one.
            string szCaptionForm = "Sage Budgets des temps Experts - Planning collaborateur";
            szCaptionForm += strGestCollOnLoadForm.szFinTitreFenForFact;
            Text = szCaptionForm;
        }

        #endregion

        #region "Procédures générales"

        /// <summary>
        /// Builds a fresh StruGridGenerForm that points at one of the two grids. The ref argument
        /// is replaced, not updated, so anything the caller stored in it beforehand is lost; this
        /// is why every caller sets lIndiceLigne after this call. An enum value other than the two
        /// cases leaves grdDataGrid as Initialize set it.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg, EnumTypeGridForBuaTacTag enumTypeGridForBuaTacTagArg)
        {
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            switch (enumTypeGridForBuaTacTagArg)
            {
                case EnumTypeGridForBuaTacTag.clGrdActivitesBua:
                    strGridGenerFormArg.grdDataGrid = dtgGridActivitesBua;
                    break;
                case EnumTypeGridForBuaTacTag.clGrdActivitesTacTag:
                    strGridGenerFormArg.grdDataGrid = dtgGridActivitesTacTag;
                    break;
            }
        }

        /// <summary>
        /// Must run after TransfDatasToStruPlannCollPriberelFrm, which fills strPlannMultiColl.strCol
        /// from the collaborator table.
        /// </summary>
        private void TransfDatasToStruGestionPlannMultiColl(ref StruPlannCollPriberel strPlannCollPriberelArg
                                                            ,ref StruGestionPlannMultiColl strGestionPlannMultiCollArg)
        {
            //L'info collab ou équipe est necessaire pour tester via la fonction générique l'affectation collab sur les activités
            strGestionPlannMultiCollArg.bEstCollab = true;
            // Only bEstCollab and strCol are set here. Every other member of
            // strGestionPlannMultiCollArg keeps the value its constructor gave it.
            strGestionPlannMultiCollArg.strCol = strPlannCollPriberelArg.strPlannMultiColl.strCol;
        }

        /// <summary>
        /// Rebuilds the planning struct from the two combos and from the rights held in
        /// gStrDroitsCollPriberel. Every call opens and closes the SQL Server base and looks up or adds
        /// the LTA_Collaborateur_verrou row. Callers that run it twice, once directly and once
        /// through bExistsCollabSelecFrm, do that work twice.
        /// </summary>
        private void TransfDatasToStruPlannCollPriberelFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Holds the LTA_Collaborateur_verrou row that RechOrAddInCollaborateurVerrou finds or
            // creates. Only its viCvrAffichePlanningMissionBudgetGlobal value is read afterwards,
            // to set both global-planning flags.
            var StrEnrCollaborateurVerrou = new TableCollaborateurVerrou();
            // The ref argument is replaced by a new struct, so every field the caller set before
            // this call is dropped. Callers that need extra fields, such as
            // strOneLinePlannCollPriberel02 in the cell validation handler, set them after this
            // call returns.
            strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();
            strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();
            // The rights come from the form field. Before LoadCollaboAndDroitUtilisateurFrm has
            // run, this copies the field's default value.
            strPlannCollPriberelArg.strDroitsCollPriberel = gStrDroitsCollPriberel;

            // The month combo's displayed text becomes the first day of that month. When
            // bTesteIsNull reports no start date, for instance with the month list still empty,
            // the else branch sets both the end date and the year to null. Otherwise the end date
            // comes from vRechDateFinMois and the year from lAnneeDate, both using the same start
            // date.
            strPlannCollPriberelArg.vDateDebutBua = ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcMoisPlanning));
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateDebutBua))
            {
                strPlannCollPriberelArg.vDateFinBua = ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.vDateDebutBua);
                strPlannCollPriberelArg.vlYearBua = ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.vDateDebutBua);
            }
            else
            {
                strPlannCollPriberelArg.vDateFinBua = null;
                strPlannCollPriberelArg.vlYearBua = null;
            }

            // The collaborator code is read from the combo's SelectedValue, which is the
            // colCodeCollabo column bound in Load, not from its displayed name.
            strPlannCollPriberelArg.szCodeCollaboBua = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateur);

            //Ouvrir la base sql server avec base active
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg,3, EnumBaseOpened.BaseGI);

            //Recherche / rensgt datas pour le collaborateur
            strPlannCollPriberelArg.strPlannMultiColl.strCol.vszColCodeCollabo = strPlannCollPriberelArg.szCodeCollaboBua;
            // Runs the collaborator lookup on strCol while the SQL Server base opened just above
            // is still open. The boolean it returns is not used.
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strPlannMultiColl.strCol);

            //Recherche ou ajout dans la table LTA_Collaborateur_verrou
            ClassesDAO.BudgetsActivites01.RechOrAddInCollaborateurVerrou(ref strPlannCollPriberelArg.strArg
                                                                                                , ref StrEnrCollaborateurVerrou
                                                                                                , ref strPlannCollPriberelArg.strPlannMultiColl.strCol
                                                                                                , ref strPlannCollPriberelArg.vDateFinBua);

            //Fermer la base sql server avec base <> zéro auparavant
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

            //Calcul des datas après avoir fermé la base
            strPlannCollPriberelArg.bAfficheCollaboPlanningGlobalBua = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(StrEnrCollaborateurVerrou.viCvrAffichePlanningMissionBudgetGlobal);

            #region "Maj Struct_PlanningsForAffecter pour procédure des plans de charges"
            // strPlannForAffecter repeats the collaborator and month for the plan de charge
            // procedures. Its start month is computed again from the combo text with the same
            // helper, so it equals vDateDebutBua.
            strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter = strPlannCollPriberelArg.szCodeCollaboBua;
            strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter = ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcMoisPlanning));
            // Both month fields start equal here. The code keeps the combo's month separately from
            // the affecter start month.
            strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthOfDbCombo = strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter;
            // Same null handling as above: without a start month, the affecter end month is null
            // as well.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter)) {
                strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter = ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter);
            }
            else {
                strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter = null;
            }
            // This form always turns the date column on for the affecter procedures.
            strPlannCollPriberelArg.strPlannForAffecter.bAffColonneDateForAffecter = true;
            // Uses the same integer-to-boolean conversion as the Bua flag above.
            // LoadDatasForOneCollaboFrm reads this copy to choose the planned grid's title.
            strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(StrEnrCollaborateurVerrou.viCvrAffichePlanningMissionBudgetGlobal);
            #endregion

        }

        /// <summary>
        /// Reloads the assign grid first, then the planned grid, passing bRecalcIfPriberelGlobalArg
        /// to both loaders. When bLoadDatasFromCollArg is true the reload always happens. When it
        /// is false the reload depends on gbTestZonesRgltFrm, which is true only between the end of
        /// Load and FormClosed.
        /// </summary>
        private void LoadDatasAfterSelectionMonthFrm(bool bRecalcIfPriberelGlobalArg
                                                        ,bool bLoadDatasFromCollArg)
        {
            // The single | evaluates both flags. With bool operands it gives the same result as
            // ||.
            if (gbTestZonesRgltFrm | bLoadDatasFromCollArg)
            {
                LoadGridActivitesBuaFrm(bRecalcIfPriberelGlobalArg);
                LoadGridActivitesTacTagFrm(bRecalcIfPriberelGlobalArg);
            }
        }
        #endregion

        #region "Procédures liées au chargement du formulaire"

        private void FrmPriberelPlanning08_FormClosed(object sender
                                                ,FormClosedEventArgs e)
        {
            // After this, any reload requested through LoadDatasAfterSelectionMonthFrm with false
            // as its second argument skips both grids.
            gbTestZonesRgltFrm = false;
        }

        /// <summary>
        /// The order of the steps matters. The rights must be loaded before the grids are built,
        /// because the grids read gStrDroitsCollPriberel to decide read-only. The grids must exist
        /// before dbcCollaborateur is bound and selected, because that raises SelectedValueChanged,
        /// which loads them. The month list is filled last, after the flags are set.
        /// </summary>
        private void FrmPriberelPlanning08_Load(object sender
                                            ,System.EventArgs e)
        {
            //Initialisations des variables globales
            gbTestZonesRgltFrm = false;

            // The first rebuild runs while both combos are still empty. It only gives strArg and
            // the other fields a defined state for LoadCollaboAndDroitUtilisateurFrm. The second
            // rebuild then copies the freshly loaded rights from gStrDroitsCollPriberel into the
            // struct.
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            //Tranfert des données du Form vers les variables globales structures pour limiter le passage de paramètres
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            
            //Récupération des données collaborateur
            LoadCollaboAndDroitUtilisateurFrm(ref strPlannCollPriberel);
            //Tranfert des données du Form vers les variables globales stucturepour limiter le passage de paramètres
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);

            //add datagrids
            AddDataGridActivitesBuaFrm();
            // AddDataGridActivitesTacTagFrm also subscribes all the editing handlers of the
            // planned grid, so any refill from here on can raise its CellValueChanged events.
            AddDataGridActivitesTacTagFrm();

            //Prépare le requêtage pour les contrôles
            string szQrySelect = ClassesDAO.BudgetsActivites00.szRenvQryForCtrlCollaboPriberel01(ref strPlannCollPriberel,false);
            // The collaborator-list query is built from the struct that now holds the loaded
            // rights. It runs on its own SqlConnection, separate from the ADO base that each
            // rebuild opens and closes.
            SqlConnection objetSqlConnect = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref objetSqlConnect,3);

            //Mise en place des combos
            clsForDataComboCollabo.LoadDatas(objetSqlConnect, szQrySelect, "Collaborateurs");
            // The combo shows colNomCodeCollabo0001 and uses colCodeCollabo as its value. Binding
            // here, and the SelectedValue assignment below, can raise
            // dbcCollaborateur_SelectedValueChanged, which reloads both grids while this
            // connection is still open.
            clsForDataComboCollabo.ConnectDbComboToDatas(dbcCollaborateur, "colNomCodeCollabo0001", "colCodeCollabo");

            #region "Selection items dans les combos Code collaborateur Vpd et Moi"
            // When the caller passed no code through gszCodeCollaboVpdFrm, the combo starts on the
            // code returned by GetUserIdCoalaFrm. A caller that wants a given collaborator must
            // set gszCodeCollaboVpdFrm before the form loads.
            if (ClassesDAO.CopyLibrary.szNullVide(gszCodeCollaboVpdFrm) == "")
            {
                dbcCollaborateur.SelectedValue = ArgumentsDAO.strArg.GetUserIdCoalaFrm();
            }
            else
            {
                dbcCollaborateur.SelectedValue = gszCodeCollaboVpdFrm;
            }
            #endregion

            //Fermer la Base
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(objetSqlConnect);

            // From here on, reloads requested with false as the second argument of
            // LoadDatasAfterSelectionMonthFrm go ahead.
            gbTestZonesRgltFrm = true;
            // Each refill of the planned grid also sets this flag when it ends. Setting it here
            // covers the case where no refill ran during Load.
            gbEvtValidatedActivateFrm = true;

            // The month list is filled only when the user has some planning right. Otherwise
            // dbcMoisPlanning stays empty and every rebuild gives null dates and a null year. The
            // call receives gvMoisSelectionneFrm, so a caller that sets that field before showing
            // the form chooses the first month selected.
            if (!gStrDroitsCollPriberel.bDroitsAucunPriberelFrm)
            {
                ClassesDAO.BudgetsActivites00.LoadDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning
                                                        ,gvMoisSelectionneFrm, null, null, null, 15);
            }

            #region "Libellés des menus"
            mnuTraitementsToolStripMenuItem.Text = "Traitements";
            
            mnuImprimerToolStripMenuItem.Text = "Imprimer";

            mnuEtatsPlanningCollabToolStripMenuItem.Text = "Etats planning collaborateur";

            // One right controls both entry points: the plan-de-charge button is disabled and its
            // menu item hidden together.
            cmdPlanChargeCollabo.Enabled = gStrDroitsCollPriberel.bDroitVoirLesPlansDeCharges;
            mnuPlanDeChargeCollaborateurToolStripMenuItem.Visible = gStrDroitsCollPriberel.bDroitVoirLesPlansDeCharges;
            
            #endregion

            #region "Masquer des choix menu si droits non adaptés"
            // Users who hold neither the admin right nor the manager right lose the calendar, the
            // budget reports, the two collaborator-list prints and the multi-collaborator planning
            // button. The single & evaluates both operands but gives the same result as && for
            // bools.
            if (!gStrDroitsCollPriberel.bDroitAdmPriberel
                & !gStrDroitsCollPriberel.bDroitManager) {
                cmdCalendPlanning.Enabled = false;
                mnuCalendrierPlanningToolStripMenuItem.Visible = false;

                mnuEtatsBudgetsDesTempsToolStripMenuItem.Visible = false;
                mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Visible = false;
                mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Visible = false;
                cmdEtatsBudgets.Enabled = false;
                cmdPlanningMultiColl.Enabled = false;
            }
            #endregion
        }

        #endregion

        #region "Procédures liées au chargement des infos spécifiques au collaborateur"

        /// <summary>
        /// The global-planning flag set during the rebuild chooses the planned grid's title. Both
        /// grids are then reloaded with recalculation, whatever gbTestZonesRgltFrm holds, because
        /// the second argument is true.
        /// </summary>
        private void LoadDatasForOneCollaboFrm(ref StruPlannCollPriberel strPlannCollPriberelArg
                                                ,ref StruGestionPlannMultiColl strGestionPlannMultiCollArg)
        {
            #region "Maj des libellés des datagrids"
            lblTitreListeActivitesBua.Text = "Activités à affecter : table d'affectation";
            if (strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter)
            {
                lblTitreListeActivitesTacTag.Text = "Planning global du collaborateur : tâches affectées";
            }
            else
            {
                lblTitreListeActivitesTacTag.Text = "Planning détaillé du collaborateur : tâches affectées";
            }
            #endregion

            LoadDatasAfterSelectionMonthFrm(true, true);
        }

        /// <summary>
        /// Procédure qui charges les données d'un collaborateur après changement
        /// </summary>
        private void LoadDatasForOneCollaboAfterChgtFrm()
        {
            // Shared by both combo handlers. The struct is rebuilt from the current selections,
            // the multi-collaborator struct is derived from it, and only then is the load run,
            // because TransfDatasToStruGestionPlannMultiColl copies strCol from the rebuilt
            // struct.
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var struGestionPlannMultiColl = new StruGestionPlannMultiColl(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            TransfDatasToStruGestionPlannMultiColl(ref strPlannCollPriberel, ref struGestionPlannMultiColl);
            LoadDatasForOneCollaboFrm(ref strPlannCollPriberel, ref struGestionPlannMultiColl);
        }

        #endregion

        private void dbcMoisPlanning_SelectedValueChanged(System.Object sender
                                            ,EventArgs e)
        {
            // A month change reloads exactly as a collaborator change does. Each change costs one
            // rebuild with its database round trip here, plus one more rebuild inside each of the
            // two grid loaders.
            LoadDatasForOneCollaboAfterChgtFrm();
        }

        /// <summary>
        /// Affichage des datas pour un collaborateur déterminé
        /// </summary>
        private void dbcCollaborateur_SelectedValueChanged(System.Object sender
                                            ,EventArgs e)
        {
            LoadDatasForOneCollaboAfterChgtFrm();
        }

        #region "Procédures de gestion des boutons"
        /// <summary>
        /// Bouton : mois précédent
        /// </summary>
        private void cmdMoisPcdt_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Bouton : mois précédent    infobulle
        /// </summary>
        private void cmdMoisPcdt_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Bouton : mois suivant
        /// </summary>
        private void cmdMoisSvt_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Bouton : mois suivant   infobulle
        /// </summary>
        private void cmdMoisSvt_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Collaborateur sélectionné ?
        /// </summary>
        private bool bExistsCollabSelecFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Rebuilds the caller's struct from the combos and then tests the collaborator code.
            // If szNullVide returns an empty string, a message is shown and false is returned, so
            // the caller skips its action. On true, the caller's struct is fully filled and is
            // used directly.
            bool bExistsCollabSelecFrmRetour;
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
            if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.szCodeCollaboBua) == "")
            {
                bExistsCollabSelecFrmRetour = false;
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un collaborateur.", "Sage Gestion Cabinet Experts");
            }
            else {
                bExistsCollabSelecFrmRetour = true;
            }
            return bExistsCollabSelecFrmRetour;
        }

        /// <summary>
        /// Ouvrir les états collab : planning
        /// </summary>
        private void OuvrirEtatsPlanningCollaborateurFrm()
        {
            // The report receives the year of the selected month and the collaborator code. With
            // no month selected, the year passed is null.
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                ClassesDAO.EtatPriberel03.LancerOpenEtatsAccessForPriberelOnReportViewerWithStruArg(ref strPlannCollPriberel.strArg, strPlannCollPriberel.vlYearBua, strPlannCollPriberel.szCodeCollaboBua);
            }
        }

        /// <summary>
        /// Ouvrir les états budgets des temps
        /// </summary>
        private void OuvrirEtatsBudgetsFrm()
        {
            // No collaborator check here. Only the year is passed, and gszCodeDossierPriberelFrm is set
            // to null.
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            // The dialog's fields are set before ShowDialog, so they are in place when it opens.
            // Nothing in this form is reloaded after it closes.
            var frmPriberelEtats01 = new FrmPriberelEtats01(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            frmPriberelEtats01.gszCodeDossierPriberelFrm = null;
            // Only the year of the selected month is passed on. With no month selected, vlYearBua
            // is null and the dialog receives a null year.
            frmPriberelEtats01.gvlYearCurrentVpdFrm = strPlannCollPriberel.vlYearBua;
            frmPriberelEtats01.ShowDialog();
        }

        /// <summary>
        /// Unlike most openers, this one does not test for a selected collaborator, so an empty
        /// selection is passed to EtatPlanChargeColl01 unchanged. The multi-collaborator struct is
        /// derived after the rebuild because it copies strCol from it.
        /// </summary>
        private void OuvrirPlanDeChargeCollaboFrm()
        {
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var struGestionPlannMultiColl = new StruGestionPlannMultiColl(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            TransfDatasToStruGestionPlannMultiColl(ref strPlannCollPriberel, ref struGestionPlannMultiColl);
            ClassesDAO.EtatPlanChargeColl01.LancerOpenFormForPlanChargesCollaboWithStruPlannCollPriberel(ref strPlannCollPriberel, ref struGestionPlannMultiColl, true);
        }

        private void OuvrirGraphiqueOneCollaboFrm()
        {
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var struGestionPlannMultiColl = new StruGestionPlannMultiColl(ArgumentsDAO, ClassesDAO);

            // There is no separate rebuild before this: bExistsCollabSelecFrm fills
            // strPlannCollPriberel itself.
            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                //Charger les données relatives aux plannings multi-collaborateurs (pour réutilisation fonction)
                TransfDatasToStruGestionPlannMultiColl(ref strPlannCollPriberel, ref struGestionPlannMultiColl);

                //Affecter toutes les dates concernées au niveau structure plannings multicollab
                strPlannCollPriberel.strPlannMultiColl.vDateDebutEtat = strPlannCollPriberel.vDateDebutBua;
                // The report range is the selected month, from its first day to the end date given
                // by vRechDateFinMois. Both dates are null when no month is selected. The string
                // argument chooses the report by name.
                strPlannCollPriberel.strPlannMultiColl.vDateFinEtat = strPlannCollPriberel.vDateFinBua;

                //Traitements dépendant du groupe planning multicollaborateur
                ClassesDAO.EtatsFrmPriberel01.LancerOpenReportPlannCollEquipesWithStruPlannCollPriberel(ref strPlannCollPriberel,ref struGestionPlannMultiColl,"GraphiqueHeuresParJourDuMoisColl",false,true);
            }
        }

        private void OuvrirPlanningCollaboFrm() {
            // The child form is created before the collaborator test, so it also exists when
            // nothing is selected and it is never shown. It receives the month's end date, not its
            // start, and the collaborator code taken from the derived strCol.
            var frmPriberelPlanning05 = new FrmPriberelPlanning05(ArgumentsDAO,ClassesDAO);
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var struGestionPlannMultiColl = new StruGestionPlannMultiColl(ArgumentsDAO, ClassesDAO);
            if (bExistsCollabSelecFrm(ref strPlannCollPriberel)) {
                TransfDatasToStruGestionPlannMultiColl(ref strPlannCollPriberel, ref struGestionPlannMultiColl);
                frmPriberelPlanning05.gvMoisSelectionneFrm = strPlannCollPriberel.vDateFinBua;
                frmPriberelPlanning05.gvszCodeCollaboFrm = struGestionPlannMultiColl.strCol.vszColCodeCollabo;
                frmPriberelPlanning05.ShowDialog();
                // Both grids are reloaded with recalculation only when the child form reports a
                // change through gbActiviteModifiee.
                if (frmPriberelPlanning05.gbActiviteModifiee) {
                    LoadDatasAfterSelectionMonthFrm(true, true);
                }
            }
        }

        /// <summary>
        /// Ouvrir le calendrier du planning en global ou par activités
        /// </summary>
        private void OuvrirCalendrierPlanningCollaboFrm()
        {
            // The calendar opens only when a collaborator is selected. It receives the whole
            // rebuilt struct, dates and rights included.
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                ClassesDAO.BudgetsActivites03.LancerOuvrirCalendriersEtPlanningsPriberelWithStruPlannCollPriberel(ref strPlannCollPriberel);
            }
        }

        private void OuvrirAlertesCollaboFrm() {
            // As with the planning form, the alerts form is built before the test. It receives the
            // month end date, the collaborator code and the fixed type string
            // ALERTES_PRIBEREL_PLANNINGS, and is shown modally. Nothing is reloaded afterwards.
            FrmPriberelAlertes01 frmPriberelAlertes01 = new FrmPriberelAlertes01(ArgumentsDAO,ClassesDAO);
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            if (bExistsCollabSelecFrm(ref strPlannCollPriberel)) {
                frmPriberelAlertes01.gvMoisSelectionneFrm = strPlannCollPriberel.vDateFinBua;
                frmPriberelAlertes01.gvszCodeCollaboFrm = strPlannCollPriberel.szCodeCollaboBua;
                frmPriberelAlertes01.gszTypeTraitement = "ALERTES_PRIBEREL_PLANNINGS";
                frmPriberelAlertes01.ShowDialog();
            }
        }

        /// <summary>
        /// Ouvrir la gestion des plannings
        /// </summary>
        private void OuvrirPriberelPlanning01Frm() {
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            if (bExistsCollabSelecFrm(ref strPlannCollPriberel)) {

                // After this dialog closes, both grids are always reloaded with recalculation.
                // OuvrirPlanningCollaboFrm, by contrast, reloads only when its child form reports
                // gbActiviteModifiee.
                FrmPriberelPlanning01 frmPriberelPlanning01 = new FrmPriberelPlanning01(ArgumentsDAO,ClassesDAO);
                frmPriberelPlanning01.gvMoisSelectionneFrm = strPlannCollPriberel.vDateFinBua;
                frmPriberelPlanning01.gszCodeCollaboVpdFrm = strPlannCollPriberel.szCodeCollaboBua;
                frmPriberelPlanning01.ShowDialog();
                LoadDatasAfterSelectionMonthFrm(true, true);
            }
        }

        private void OuvrirAbsencesCollaboFrm()
        {
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                // Same pattern as the alerts dialog, with the type ABSENCES_PRIBEREL_PLANNINGS. No
                // grid reload follows.
                FrmPriberelAbsences01 frmPriberelAbsences01 = new FrmPriberelAbsences01(ArgumentsDAO,ClassesDAO);
                frmPriberelAbsences01.gvMoisSelectionneFrm = strPlannCollPriberel.vDateFinBua;
                frmPriberelAbsences01.gvszCodeCollaboFrm = strPlannCollPriberel.szCodeCollaboBua;
                frmPriberelAbsences01.gszTypeTraitement = "ABSENCES_PRIBEREL_PLANNINGS";
                frmPriberelAbsences01.ShowDialog();
            }
        }

        private void OuvrirPlanningsMultiCollaboFrm()
        {
            // No collaborator test here: LancerOuvrirPlannMultiColl receives only strArg. Both
            // grids are then reloaded with recalculation, whatever happened in that window.
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            ClassesDAO.EquipesPriberel01.LancerOuvrirPlannMultiColl(strPlannCollPriberel.strArg);

            LoadDatasAfterSelectionMonthFrm(true, true);
        }

        private void cmdPlanningMultiColl_Click(object sender, EventArgs e)
        {
            OuvrirPlanningsMultiCollaboFrm();
        }

        private void cmdPlanningMultiColl_MouseHover(object sender, EventArgs e)
        {
        }

        private void cmdPlanningCollabo_Click(object sender, EventArgs e)
        {
            OuvrirPlanningCollaboFrm();
        }
        private void cmdPlanningCollabo_MouseHover(object sender, EventArgs e)
        {
        }

        private void cmdGraphiqueCollab_Click(object sender, EventArgs e)
        {
            OuvrirGraphiqueOneCollaboFrm();
        }
        private void cmdGraphiqueCollab_MouseHover(object sender, EventArgs e)
        {
        }

        private void cmdCalendPlanning_Click(object sender, EventArgs e)
        {
            OuvrirCalendrierPlanningCollaboFrm();
        }
        private void cmdCalendPlanning_MouseHover(object sender, EventArgs e)
        {
        }

        private void cmdOuvrirAbsences_Click(object sender, EventArgs e)
        {
            OuvrirAbsencesCollaboFrm();
        }
        private void cmdOuvrirAbsences_MouseHover(object sender, EventArgs e)
        {
        }


        private void cmdPlanChargeCollabo_Click(object sender, EventArgs e)
        {
            OuvrirPlanDeChargeCollaboFrm();
        }

        private void cmdPlanChargeCollabo_MouseHover(object sender, EventArgs e)
        {
        }

        private void cmdEtatsBudgets_Click(object sender, EventArgs e)
        {
            OuvrirEtatsBudgetsFrm();
        }
        private void cmdEtatsPlannings_Click(object sender, EventArgs e)
        {
            OuvrirEtatsPlanningCollaborateurFrm();
        }
        private void cmdEtatsPlannings_MouseHover(object sender, EventArgs e)
        {
        }
        private void cmdEtatsBudgets_MouseHover(object sender, EventArgs e)
        {
        }
        private void cmdAlertesCollabo_Click(object sender, EventArgs e)
        {
            OuvrirAlertesCollaboFrm();
        }
        private void cmdAlertesCollabo_MouseHover(object sender, EventArgs e)
        {
        }

        private void cmdPlanifierTachesCollabo_Click(object sender, EventArgs e)
        {
            OuvrirPriberelPlanning01Frm();
        }
        private void cmdPlanifierTachesCollabo_MouseHover(object sender, EventArgs e)
        {
        }
        private void cmdAideDbcCollaborateur_Click(object sender, EventArgs e)
        {
        }
        private void mnuAffecterReporterCloturerLesActivitesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OuvrirPriberelPlanning01Frm();
        }
        private void mnuOuvrirLesAlertesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OuvrirAlertesCollaboFrm();
        }
        private void mnuEtatsBudgetsDesTempsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OuvrirEtatsBudgetsFrm();
        }
        private void mnuFermerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Close raises FormClosed, which clears gbTestZonesRgltFrm.
            Close();
        }
        private void mnuPlanDeChargeCollaborateurToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OuvrirPlanDeChargeCollaboFrm();
        }

        private void mnuEtatsPlanningCollabToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OuvrirEtatsPlanningCollaborateurFrm();
        }

        private void mnuCalendrierPlanningToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OuvrirCalendrierPlanningCollaboFrm();
        }
        private void mnuImprActEvtEEToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        }

        private void mnuImprimerLePlanningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Traitement non effectué
        }

        private void mnuImprCollabAvecPlanningGlobalToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //Traitement non effectué
        }
        private void mnuImprCollabAvecPlanningDetailleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //Traitement non effectué
        }

        private void mnuImprActivitesRestantAPlanifierToolStripMenuItemClick(object sender, System.EventArgs e)
        {
            //Traitement non effectué
        }
        private void mnuImprLesActivitesReporteesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //Traitement non effectué
        }


        private void mnuImprAbsencesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //Traitement non effectué
        }

        private void mnuBuaCloturerLesActivitesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        }
        private void mnuBuaDecloturerLesActivitesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        }
        private void mnuBuaReporterLesActivitesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        }

        private void mnuTacTagReporterLesActivitesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        }

        private void mnuModeAffichagePlanningToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //Traitement non effectué
        }

        private void mnuOuvrirPlanningCollaboToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OuvrirPlanningCollaboFrm();
         }

        private void mnuPlanningsMulticollaborateursToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OuvrirPlanningsMultiCollaboFrm();
        }
        #endregion

        private void dtgGridActivitesBua_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // For every data row of the planning column, the cell's tooltip is copied from the
            // column's tooltip. The header row, with RowIndex -1, is skipped. This runs on every
            // formatting pass, so a changed column tooltip shows on the next repaint.
            if (e.RowIndex >= 0 && e.ColumnIndex == (int)EnumColonnesStruPlannCollabPriberelBua.clCPriberelBuaPlanning) {
                dtgGridActivitesBua.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridActivitesBua.Columns[e.ColumnIndex].ToolTipText;
            }
        }

        private void dtgGridActivitesBua_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // Both structs are created and initialised on every click, even outside the planning
            // column. They are rebuilt by the two Transf calls only when the click lands on a data
            // row of that column.
            var strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            strPlannCollPriberelArg.Initialize();
            strGridGenerFormArg.Initialize();

            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == (int)EnumColonnesStruPlannCollabPriberelBua.clCPriberelBuaPlanning)
                {
                    //transfert infos FrmForm vers Struct_GridGenerForm
                    TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg, EnumTypeGridForBuaTacTag.clGrdActivitesBua);
                    TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

                    //Infos relatif à la gestion du click sur un message d'une ligne message
                    strGridGenerFormArg.lIndiceLigne = e.RowIndex;
                    // The row index was set after TransfDatasToStruGridGenerFrm because that call
                    // replaces the struct. GestionBudgets02 reports a change through
                    // bActiviteModifieeForBua, and only then are both grids reloaded, without
                    // recalculation. This reload goes through the gated path, so it does nothing
                    // once the form has closed.
                    ClassesDAO.GestionBudgets02.ClickOnButtonInGridForAffecterTempsPriberel01ForForm(ref strGridGenerFormArg, ref strPlannCollPriberelArg);
                    if (strPlannCollPriberelArg.bActiviteModifieeForBua) {
                        LoadDatasAfterSelectionMonthFrm(false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Initialisation du datagrid activités à planifier
        /// </summary>
        private void AddDataGridActivitesBuaFrm()
        {
            //créer grid
            dtgGridActivitesBua = new CustomDataGridView(ArgumentsDAO,ClassesDAO);

            //Lecture seule
            if (gStrDroitsCollPriberel.bDroitsLectureSeulePriberelFrm)
            {
                // gStrDroitsCollPriberel must already hold the loaded rights, so this method must run
                // after LoadCollaboAndDroitUtilisateurFrm.
                dtgGridActivitesBua.ReadOnly = true;
            }
            //ajout du datagridview au form
            Controls.Add(dtgGridActivitesBua);

            //ajout du datagridview au panel
            panelGridActivitesBuaGrid.Controls.Add(dtgGridActivitesBua);

            //définition du datagrid afin qu'il remplisse l'espace du panel
            dtgGridActivitesBua.Dock = DockStyle.Fill;
            dtgGridActivitesBua.Location = new System.Drawing.Point(2, 2);
            dtgGridActivitesBua.Margin = new System.Windows.Forms.Padding(3);
            dtgGridActivitesBua.Size = new System.Drawing.Size(700, 550);

            //Events
            dtgGridActivitesBua.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgGridActivitesBua_CellFormatting);
            // The assign grid shares the dirty-state handler with the planned grid. Besides that,
            // this form handles only clicks and formatting on it; it has no CellValidated handler.
            dtgGridActivitesBua.CurrentCellDirtyStateChanged += new EventHandler(dtgGrid_CurrentCellDirtyStateChanged);
            dtgGridActivitesBua.CellClick += new DataGridViewCellEventHandler(dtgGridActivitesBua_CellClick);
        }

        /// <summary>
        /// Procédure qui recharge le datagridview : activités planifiées
        /// </summary>
        private void LoadGridActivitesTacTagFrm(bool bRecalcIfPriberelGlobalArg)
        {
            // gbEvtValidatedActivateFrm is set false before the refill and true afterwards, so the
            // CellValueChanged events raised while GestionBudgets03 fills the grid do not run
            // dtgGridActivitesTacTag_CellValidated. If the refill throws, the flag stays false and
            // later edits in the planned grid do nothing.
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strEtatBudgetArg = new StruEtatBudget(ArgumentsDAO, ClassesDAO);

            //Désactiver l'affichage message supression
            gbEvtValidatedActivateFrm = false;

            strPlannCollPriberel.Initialize();
            strGridGenerFormArg.Initialize();
            
            //Préparation des datas pour passage dans les fonctions
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            // The grid reference comes from the form field, so this loader must not run before
            // AddDataGridActivitesTacTagFrm.
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg,EnumTypeGridForBuaTacTag.clGrdActivitesTacTag);

            //Réaffichage calculé du grid
            ClassesDAO.GestionBudgets03.ReaffCalcTableauActivitesPlanifiees(ref strGridGenerFormArg, ref strPlannCollPriberel, bRecalcIfPriberelGlobalArg);

            //Activer l'affichage des messages
            gbEvtValidatedActivateFrm = true;
        }

        /// <summary>
        /// Chargements des datas pour grid : Activités à affecter : table d'affectation
        /// </summary>
        private void LoadGridActivitesBuaFrm(bool bRecalcIfPriberelGlobalArg)
        {
            // Prepared the same way as the planned grid, but gbEvtValidatedActivateFrm is not
            // changed because the assign grid has no CellValidated handler. The recalculation flag
            // is passed on to GestionBudgets02.
            var strGridGenerInitEnr = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            strPlannCollPriberel.Initialize();
            strGridGenerInitEnr.Initialize();
            //Réinitialisations du datagridview
            TransfDatasToStruGridGenerFrm(ref strGridGenerInitEnr, EnumTypeGridForBuaTacTag.clGrdActivitesBua);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            
            //Affichage des activités à affecter au collab (table : activités à affecter)
            ClassesDAO.GestionBudgets02.ReaffCalcTableauActivitesAPlanifier(ref strGridGenerInitEnr, ref strPlannCollPriberel, bRecalcIfPriberelGlobalArg);
        }

        #region "Procédures Datagrid : liées au clic dans la grille activités planifiées"
        /// <summary>saisie du temps passé, ajout ou rectif de commentaire saisie temps, supprimer, report</summary>
        /// <remarks>
        /// Le traitement du code est facilité par le fait que pour la durée de l'enregistrement du temps la tâche ne peut être queclôturée ou reportée
        /// dans les autres états de la tâche : le temps passé n'existe pas encore
        /// l'affectation a donc forcement été faite pour permettre la saisie du temps
        /// </remarks>
        private void dtgGridActivitesTacTag_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Each action column calls its own GestionBudgets03 method for the clicked row and
            // then reads bActiviteModifOrSupprForTac. Time entry reloads only the assign grid, at
            // the end. A comment change reloads only the planned grid. Delete and postpone reload
            // the planned grid at once and the assign grid at the end. Clicks on other columns, or
            // on the header row, do nothing.
            var struGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO,ClassesDAO);

            //Déclaration variable locale
            bool bActiviteModifOrSupprForTacLoc = false;

            strPlannCollPriberelArg.Initialize();
            struGridGenerFormArg.Initialize();

            if (e.RowIndex >= 0)
            {
                switch (e.ColumnIndex)
                {
                    case (int)EnumColonnesStruPlannCollabPriberelTac.clCPriberelTacSaisie:
                        //Saisie du temps passé pour cette activité
                        TransfDatasToStruGridGenerFrm(ref struGridGenerFormArg, EnumTypeGridForBuaTacTag.clGrdActivitesTacTag);
                        TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

                        // The row index is set after TransfDatasToStruGridGenerFrm because that
                        // call replaces the struct.
                        struGridGenerFormArg.lIndiceLigne = e.RowIndex;
                        ClassesDAO.GestionBudgets03.ClickOnButtonSaisieTempsInGridForAffectTpsPriberel02ForForm(ref struGridGenerFormArg, ref strPlannCollPriberelArg);
                        // For a time entry the planned grid is not reloaded here. Only the local
                        // flag is set, so the assign grid reloads after the switch.
                        if (strPlannCollPriberelArg.bActiviteModifOrSupprForTac)
                        {
                            //Si activité modifiée ou supprimée : recharger la grille des activités à affecter
                            bActiviteModifOrSupprForTacLoc = true;
                        }
                        break;

                    case (int)EnumColonnesStruPlannCollabPriberelTac.clCPriberelTacComment:
                        //Saisie ou modif du commentaire de saisie temps pour cette activité
                        TransfDatasToStruGridGenerFrm(ref struGridGenerFormArg, EnumTypeGridForBuaTacTag.clGrdActivitesTacTag);
                        TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
                        struGridGenerFormArg.lIndiceLigne = e.RowIndex;
                        ClassesDAO.GestionBudgets03.ClickOnButtonCommentaireInGridForAffectTpsPriberel02ForForm(ref struGridGenerFormArg, ref strPlannCollPriberelArg);
                        // A comment change reloads only the planned grid, so the local flag stays
                        // false and the assign grid is left unchanged.
                        if (strPlannCollPriberelArg.bActiviteModifOrSupprForTac)
                        {
                            //Si activité modifiée : recharger la grille des activités planifiées
                            LoadGridActivitesTacTagFrm(false);
                        }
                        break;

                    case (int)EnumColonnesStruPlannCollabPriberelTac.clCPriberelTacSupprimer:
                        //Supprimer l'activité
                        TransfDatasToStruGridGenerFrm(ref struGridGenerFormArg, EnumTypeGridForBuaTacTag.clGrdActivitesTacTag);
                        TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
                        struGridGenerFormArg.lIndiceLigne = e.RowIndex;
                        ClassesDAO.GestionBudgets03.ClickOnButtonSupprimerInGridForAffectTpsPriberel02ForForm(ref struGridGenerFormArg, ref strPlannCollPriberelArg);
                        if (strPlannCollPriberelArg.bActiviteModifOrSupprForTac)
                        {
                            //Si activité modifiée ou supprimée : recharger les grilles
                            bActiviteModifOrSupprForTacLoc = true;
                            // The planned grid is reloaded without recalculation first. The assign
                            // grid follows after the switch because the local flag is now true.
                            LoadGridActivitesTacTagFrm(false);
                        }
                        break;
                    case (int)EnumColonnesStruPlannCollabPriberelTac.clCPriberelTacReport:
                        //Reporter l'activité
                        TransfDatasToStruGridGenerFrm(ref struGridGenerFormArg, EnumTypeGridForBuaTacTag.clGrdActivitesTacTag);
                        TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
                        struGridGenerFormArg.lIndiceLigne = e.RowIndex;
                        ClassesDAO.GestionBudgets03.ClickOnButtonReportInGridForAffectTpsPriberel02ForForm(ref struGridGenerFormArg, ref strPlannCollPriberelArg);
                        if (strPlannCollPriberelArg.bActiviteModifOrSupprForTac)
                        {
                            //Si activité modifiée ou supprimée : recharger les grilles
                            bActiviteModifOrSupprForTacLoc = true;
                            LoadGridActivitesTacTagFrm(false);
                        }
                        break;
                }

                if (bActiviteModifOrSupprForTacLoc)
                {
                    LoadGridActivitesBuaFrm(false);
                }
            }
        }

        /// <summary>modif date and duree, themes et etat de l'activité</summary>
        private void dtgGridActivitesTacTag_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // This handler is subscribed to both CellValidated and CellValueChanged, so one edit
            // can reach it more than once. Its work depends on gbEvtValidatedActivateFrm and on
            // the result of bLigneModifieeForAffectTpsPriberel02DataGrid for the row.
            var struGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO,ClassesDAO);
            var strOneLinePlannCollPriberel02Arg = new StruOneLinePlannCollPriberel02();

            //Déclaration variable locale
            bool bLigneModifieeLoc = false;
            bool bActiviteModifieeForBuaLoc = false;

            strPlannCollPriberelArg.Initialize();
            struGridGenerFormArg.Initialize();

            // False while LoadGridActivitesTacTagFrm refills the grid, so values written by a
            // refill skip the save logic below.
            if (gbEvtValidatedActivateFrm)
            {
                // The grid's new-row placeholder has no task behind it, so edits on that row are
                // ignored.
                if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }

                //Préparation des infos pour passage dans les fonctions
                //Transfert de la grille vers la structure d'une ligne PriberelPlanning02
                TransfDatasToStruGridGenerFrm(ref struGridGenerFormArg, EnumTypeGridForBuaTacTag.clGrdActivitesTacTag);
                // Copies the edited row into strOneLinePlannCollPriberel02Arg. The permission,
                // rollback and save calls below read and write this copy, and it is later written
                // back to the same row index.
                ClassesDAO.GestionBudgets03.TransfertOneLineOnStruPlannCollPriberel02DataGrid(ref struGridGenerFormArg, ref strOneLinePlannCollPriberel02Arg, e.RowIndex);

                //Test de la modif d'une ligne
                bLigneModifieeLoc = ClassesDAO.GestionBudgets03.bLigneModifieeForAffectTpsPriberel02DataGrid(ref strOneLinePlannCollPriberel02Arg);

                if (bLigneModifieeLoc)
                {
                    //Tests zones : heures affectées, date planning, fait : exécution code Update
                    switch (e.ColumnIndex)
                    {
                        //Date de début de planning + maj du collaborateur global pour le planning
                        case (int)EnumColonnesStruPlannCollabPriberelTac.clCPriberelTacDateP0001:
                            //Recherche de la tache collab en global ou non :  si oui modif durée prévue ou date début + date fin
                            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
                            // When the date or hours change is refused, the row struct is rolled
                            // back to its old values and written back into the grid row, which
                            // undoes the edit on screen.
                            if (!ClassesDAO.GestionBudgets03.bModifCurrentLineForAffectTpsPriberel02PossibleDateHeure(ref strPlannCollPriberelArg))
                            {
                                //Remettre les anciennes valeurs de la grille
                                ClassesDAO.GestionBudgets03.RemettreOldValuesOnStruOneLinePlannCollPriberel02(ref strOneLinePlannCollPriberel02Arg);
                                ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref struGridGenerFormArg, ref strOneLinePlannCollPriberel02Arg, e.RowIndex);
                            }
                            else
                            {
                                // This is set only after TransfDatasToStruPlannCollPriberelFrm, because
                                // that call replaces the whole struct and would drop the row.
                                strPlannCollPriberelArg.strOneLinePlannCollPriberel02 = strOneLinePlannCollPriberel02Arg;
                                //Traitement date début planning tâche globale collaborateur
                                if (ClassesDAO.GestionBudgets03.bTesterZoneGrdLstAffTpsPriberel02Date(ref struGridGenerFormArg, ref strPlannCollPriberelArg, e.RowIndex))
                                {
                                    // Only when bTesterZoneGrdLstAffTpsPriberel02Date accepts the
                                    // date is the global task date saved, the row's old values
                                    // reset to the new ones and the row written back. Otherwise
                                    // none of these three steps runs.
                                    ClassesDAO.BudgetsActivites03.SetTacheCollaborateurGlobalDateForPlanning(ref strPlannCollPriberelArg);

                                    ClassesDAO.GestionBudgets03.RemettreOldValuesWithNewValuesOnStruOneLinePlannCollPriberel02(ref strPlannCollPriberelArg.strOneLinePlannCollPriberel02);
                                    //maj du grid : Transfert enr
                                    ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref struGridGenerFormArg, ref strOneLinePlannCollPriberel02Arg, e.RowIndex);
                                }
                            }

                            break;

                        //Durée prevue + maj du collaborateur global pour le planning
                        case (int)EnumColonnesStruPlannCollabPriberelTac.clCPriberelTacDossH0009:
                            //Recherche de la tache collab en global ou non :  si oui modif durée prévue ou date début + date fin
                            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
                            if (!ClassesDAO.GestionBudgets03.bModifCurrentLineForAffectTpsPriberel02PossibleDateHeure(ref strPlannCollPriberelArg))
                            {
                                //Remettre les anciennes valeurs de la grille
                                ClassesDAO.GestionBudgets03.RemettreOldValuesOnStruOneLinePlannCollPriberel02(ref strOneLinePlannCollPriberel02Arg);
                                ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref struGridGenerFormArg, ref strOneLinePlannCollPriberel02Arg, e.RowIndex);
                            }
                            else
                            {
                                // Planned hours are saved without a separate zone test. This is
                                // the only edit here that sets bActiviteModifieeForBuaLoc, so only
                                // a change of planned hours reloads the assign grid.
                                strPlannCollPriberelArg.strOneLinePlannCollPriberel02 = strOneLinePlannCollPriberel02Arg;
                                //Traitement heures affectées tâche globale collaborateur
                                ClassesDAO.BudgetsActivites03.SetTacheCollaborateurGlobalHeuresAffecteesForPlanning(ref strPlannCollPriberelArg);

                                ClassesDAO.GestionBudgets03.RemettreOldValuesWithNewValuesOnStruOneLinePlannCollPriberel02(ref strPlannCollPriberelArg.strOneLinePlannCollPriberel02);
                                //maj du grid : Transfert enr
                                ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref struGridGenerFormArg, ref strOneLinePlannCollPriberel02Arg, e.RowIndex);
                                bActiviteModifieeForBuaLoc = true;
                            }
                            break;

                        //Click sur checkbox tâche faite + maj du collaborateur global pour le planning
                        case (int)EnumColonnesStruPlannCollabPriberelTac.clCPriberelTacFait:
                            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
                            // The done checkbox uses its own permission test,
                            // bModifCurrentLineForAffectTpsPriberel02PossibleFait, not the
                            // date-and-hours test.
                            if (!ClassesDAO.GestionBudgets03.bModifCurrentLineForAffectTpsPriberel02PossibleFait(ref strPlannCollPriberelArg))
                            {
                                //Remettre les anciennes valeurs de la grille
                                ClassesDAO.GestionBudgets03.RemettreOldValuesOnStruOneLinePlannCollPriberel02(ref strOneLinePlannCollPriberel02Arg);
                                ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref struGridGenerFormArg, ref strOneLinePlannCollPriberel02Arg, e.RowIndex);
                            }
                            else
                            {
                                //Traitements
                                strPlannCollPriberelArg.strOneLinePlannCollPriberel02 = strOneLinePlannCollPriberel02Arg;

                                //Activité faite pour la tâche collaborateur du planning
                                ClassesDAO.BudgetsActivites03.SetTacheCollaborateurEnActiviteFaiteForPlanning(ref strPlannCollPriberelArg);

                                ClassesDAO.GestionBudgets03.RemettreOldValuesWithNewValuesOnStruOneLinePlannCollPriberel02(ref strPlannCollPriberelArg.strOneLinePlannCollPriberel02);

                                //maj du grid : Transfert enr
                                ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref struGridGenerFormArg, ref strOneLinePlannCollPriberel02Arg, e.RowIndex);
                            }
                            break;
                    }

                    // Reloads the assign grid without recalculation; this happens only after a
                    // saved hours change.
                    if (bActiviteModifieeForBuaLoc)
                    {
                        LoadGridActivitesBuaFrm(false);
                    }
                }
            }
        }
        #endregion

        #region "Gestion des datagridviews : actitivés planifiées"
        /// <summary>Initialisation du datagrid activités planifiées</summary>
        private void AddDataGridActivitesTacTagFrm()
        {
            //créer grid
            dtgGridActivitesTacTag = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            //Lecture seule
            if (gStrDroitsCollPriberel.bDroitsLectureSeulePriberelFrm)
            {
                // gStrDroitsCollPriberel must already hold the loaded rights, so this method must run
                // after LoadCollaboAndDroitUtilisateurFrm.
                dtgGridActivitesTacTag.ReadOnly = true;
            }

            //ajout du datagridview au form
            Controls.Add(dtgGridActivitesTacTag);

            //ajout du datagridview au panel
            panelActivitesTacTagGrid.Controls.Add(dtgGridActivitesTacTag);

            //définition du datagrid afin qu'il remplisse l'espace du panel
            dtgGridActivitesTacTag.Dock = DockStyle.Fill;
            dtgGridActivitesTacTag.Location = new System.Drawing.Point(2, 2);
            dtgGridActivitesTacTag.Margin = new System.Windows.Forms.Padding(3);
            dtgGridActivitesTacTag.Size = new System.Drawing.Size(700, 550);

            //Events
            dtgGridActivitesTacTag.PreviewKeyDown += new PreviewKeyDownEventHandler(dtgDataGridView_PreviewKeyDown);
            dtgGridActivitesTacTag.CellLeave += new DataGridViewCellEventHandler(dtgDataGridView_CellLeave);
            // Key, leave, formatting and parsing events go to the shared DataGridView01 handlers.
            // CellFormatting has two handlers, the shared one and the GestionBudgets03 one, and a
            // multicast event calls them in subscription order.
            dtgGridActivitesTacTag.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            dtgGridActivitesTacTag.CellParsing += new DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);
            dtgGridActivitesTacTag.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgAffTpsPlannCollaboPriberel_CellFormatting);
            dtgGridActivitesTacTag.CurrentCellDirtyStateChanged += new EventHandler(dtgGrid_CurrentCellDirtyStateChanged);
            dtgGridActivitesTacTag.CellClick += new DataGridViewCellEventHandler(dtgGridActivitesTacTag_CellClick);
            dtgGridActivitesTacTag.CellValidated += new DataGridViewCellEventHandler(dtgGridActivitesTacTag_CellValidated);
            // Because CellValueChanged shares the CellValidated handler, a committed value change
            // runs the save logic right away, without waiting for the user to leave the cell.
            dtgGridActivitesTacTag.CellValueChanged += new DataGridViewCellEventHandler(dtgGridActivitesTacTag_CellValidated);
        }

        #region "Procédures de la classe DataGridView01"
        /// <summary>datagridview passage en mode d'édition de suite cellule booléene active ou non</summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Forwards to the DataGridView01 instance built in the constructor. Both grids use
            // this handler.
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        /// <summary>datagridview saut de ligne si shift enter et appui sur enter</summary>
        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }

        /// <summary>datagridview formattage des cellules multilignes pour que le formatage puisse s'appliquer dans la cellule</summary>
        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }

        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }

        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }
        #endregion

        private void dtgAffTpsPlannCollaboPriberel_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Second formatting handler of the planned grid. For the same cell it runs after the
            // shared DataGridView01 handler, so its formatting is applied last.
            ClassesDAO.GestionBudgets03.dtgAffTpsPlannCollaboPriberel_CellFormatting(sender, e);
        }
        #endregion
    }
}
