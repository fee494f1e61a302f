/*
 * Collects the filters for a fee increase on missions and their billing rules, then hands them to
 * FrmMissionAugmentRegles02. The caller sets the public key fields before showing the form. Load
 * reads two boolean parameters and the main filter, fills the category combo and the mission
 * combos from BaseGI, then preselects combos from the mission record, or from the entity, group
 * and dossier codes when that mission is not found. Validating, by button or by Enter in a filter
 * field, copies every combo and text value into a StruMissionBudget's clsAugmentHonor01 and
 * requires an entity. It then opens the second form modally and closes this one.
 */
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Dossiers;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ProduitsCategorie;

namespace BillingDAO.Forms
{
    public partial class FrmMissionAugmentRegles01 : Form
    {
        #region "Initialisation des variables liées à la Frm"

        /// <summary>
        /// Controls built and laid out by InitializeComponent in the Designer part; as class fields
        /// they stay null until the constructor has called it.
        /// </summary>
        internal Label Label1;

        internal Button cmdAideSelectMiss;

        internal Label Label10;
        internal ComboBox dbcDosExpertComptable;

        internal Label Label39;
        internal ComboBox dbcCollaborateurMission;

        internal Label Label33;
        internal ComboBox dbcResponsableMission;

        /// <summary>
        /// Free-text amount filter, reformatted by the library's two-decimal money check, both on
        /// its Validating event and from OnValidateFrm when it still holds the focus.
        /// </summary>
        internal TextBox txtMontantRegleFiltre;
        public Label Label5;

        /// <summary>
        /// Masked as 00/00/0000 like the three other date boxes; OnValidateFrm turns its Text into
        /// a date through vRenvoieDateWithJJMMAAAA.
        /// </summary>
        internal MaskedTextBox txtDateDebutRegle;

        internal Label Label17;
        internal ComboBox dbcDosResponsableDossier;

        /// <summary>
        /// Entity filter: the only combo OnValidateFrm refuses to leave empty.
        /// </summary>
        internal ComboBox dbcCodeEntiteMiss01;

        internal MaskedTextBox txtDateFinRegle;

        internal Label Label26;

        internal Label Label19;

        internal ComboBox dbcDossierClientMiss01;

        internal ComboBox dbcCodeLibelleMissionMiss01;

        internal MaskedTextBox txtDateDebutMissionMiss01;
        internal ComboBox dbcMillesimeMiss01;

        internal Label Label41;
        internal ComboBox dbcCategorieRegles;

        internal Label Label2;
        /// <summary>
        /// Runs OnValidateFrm on click; Load also attaches KeyDownOnListAndValider to it, so Enter
        /// and Escape act on it too.
        /// </summary>
        internal Button cmdValider;
        internal ComboBox dbcGroupeFacturationMiss01;
        internal MaskedTextBox txtDateFinMissionMiss01;

        internal Label Label25;

        internal Label Label21;

        internal Label Label24;

        internal Label Label22;

        internal Label Label23;

        internal Button cmdAnnuler;

        /// <summary>
        /// The caption of grpSelectionMissions is quoted inside the confirmation message built in
        /// OnValidateFrm, so changing it changes that message.
        /// </summary>
        internal GroupBox grpSelectionRegles;
        internal GroupBox grpSelectionMissions;

        #endregion "Initialisation des variables liées à la Frm"

        /// <summary>
        /// Context objects received from the caller, passed on to every helper built here and to
        /// the second form.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Builds the query text for most of the mission combos in LoadDbComboFrm.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        //--------------------------------------------------------
        //- Initialiser les classes liées à la combo
        //--------------------------------------------------------

        //- Missions
        private ClsForDataCombo clsForDataComboEntiteMiss01;
        /// <summary>
        /// One ClsForDataCombo per combo, created in the constructor, loaded in LoadDbComboFrm or
        /// LoadDbComboCategorieFrm and each bound to a single combo there.
        /// </summary>
        private ClsForDataCombo clsForDataComboGrpMiss01;
        private ClsForDataCombo clsForDataComboDosMiss01;
        private ClsForDataCombo clsForDataComboCodeLibMisMiss01;
        private ClsForDataCombo clsForDataComboMilMiss01;
        private ClsForDataCombo clsForDataComboRspDosOld;
        private ClsForDataCombo clsForDataComboRspMisOld;
        private ClsForDataCombo clsForDataComboCollMisOld;
        private ClsForDataCombo clsForDataComboExpSignDos;
        private ClsForDataCombo clsForDataComboCategorieRegle;

        #region "Gestion des variables contenant le SQL"

        //- Pour le filtrage des combos
        private CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;

        #endregion "Gestion des variables contenant le SQL"

        //- Suite au test du paramètre de la refact de l'activité non prévue
        private bool gbFactActPrevActivationFrm;

        //- Suite au test du paramètre des règles issues de AC_LIEN_CPTD
        private bool gbReglesACRABULIActivationFrm;

        //- Clefs de sélection transmises à la Frm
        public string gszCodeEntiteVpdFrm;
        /// <summary>
        /// Keys set by the caller before the form is shown; SetSelectedValueToDbComboFrm uses them
        /// only when the lookup by mission number fails.
        /// </summary>
        public string gszCodeGroupeFacturationVpdFrm;
        public string gszCodeDossierVpdFrm;
        /// <summary>
        /// Mission number tried first in SetSelectedValueToDbComboFrm; when that mission is found,
        /// the keys above are not read.
        /// </summary>
        public int? gvlNoEnregMisVpdFrm;

        #region "Constructer"

        /// <summary>
        /// Only stores the context, builds the helpers and wires events; no data is read here, so
        /// the caller can still set the public key fields before Load runs.
        /// </summary>
        public FrmMissionAugmentRegles01(ArgumentsDAO myArgumentsDAO,
                                         ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            // The helpers need only the context objects, not the controls, so they can be created
            // before InitializeComponent.
            clsForDataComboEntiteMiss01 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboGrpMiss01 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosMiss01 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCodeLibMisMiss01 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMilMiss01 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboRspDosOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboRspMisOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCollMisOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboExpSignDos = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCategorieRegle = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            // The controls exist only after this call, so every handler attached below must come
            // after it.
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;
            // Loading the combos is left to the Load event, which fires when the form is first
            // shown, after the caller's key fields are set.
            Load += FrmMissionAugmentRegles01_Load;
            FormClosed += FrmMissionAugmentRegles01_FormClosed;

            // Only the amount box gets a Validating handler; the dates rely on their masks and are
            // parsed at validation time.
            txtMontantRegleFiltre.Validating += txtMontantRegleFiltre_Validating;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdAideSelectMiss.KeyDown += cmdAideSelectMiss_KeyDown;
            cmdAideSelectMiss.Click += cmdAideSelectMiss_Click;
        }

        #endregion "Constructer"

        #region "LOAD_Frm ------ LOAD_Frm ------ LOAD_Frm ------ LOAD_Frm"

        //--------------------------------------------------------------------
        //- Remplir la combo avec TOUTES les categories issu d'agrement
        //--------------------------------------------------------------------
        private void LoadDbComboCategorieFrm()
        {
            // Builds and runs the category query; it must run after Load has set gStrFiltrePrcp01
            // and the two parameter flags, as their values are copied in here.
            var clsChoixCategorie3 = new clsChoixCategorie03(ArgumentsDAO, ClassesDAO);
            // Called before any option is assigned, so the reset cannot wipe the values set below.
            clsChoixCategorie3.RazElementsForResultat();

            clsChoixCategorie3.gEnumOrderByChoixCategorieFamilleVpdFrm = EnumOrderByChoixCategorieFamille.WithCode;
            clsChoixCategorie3.gEnumCodeCategorieFamilleSaisieVpdFrm = EnumCodeCategorieFamilleSaisie.CodeLibelle;

            //- Filtrage de la combo des categories
            clsChoixCategorie3.gStrFiltrePrcp01 = gStrFiltrePrcp01;
            // Options read by szQryCtrlCategorie when it builds the query text further down.
            clsChoixCategorie3.gbWithCategorieNullVpdFrm = true;
            clsChoixCategorie3.gbLibelleDeBaseVpdFrm = true;
            // Both flags come from the parameters read in Load before this method is called; if it
            // were called earlier, they would still hold false, the default of a bool field.
            clsChoixCategorie3.gbFactActPrevActivationVpdFrm = gbFactActPrevActivationFrm;

            //- Suite au parmamètre AC_LIEN_CPTD
            clsChoixCategorie3.gbReglesACRABULIActivationVpdFrm = gbReglesACRABULIActivationFrm;

            //- Structure de la sélection
            ClassesDAO.Produits03.SetStruSelFactCatOnACACFOFOCO(ref clsChoixCategorie3.gStrSelProdCat, true);

            // Opened through the library call below and closed at the end of this method.
            System.Data.SqlClient.SqlConnection bd = null;

            //--------------------------------------
            //- Ouverture bd en ADO.NET
            //--------------------------------------
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref bd, (int)EnumBaseOpened.BaseGI);

            // Set just before the query text is produced, together with the selection structure
            // filled by SetStruSelFactCatOnACACFOFOCO above.
            clsChoixCategorie3.gEnumChoixCategorieFamilleVpdFrm = EnumChoixCategorieFamille.WithStruSelFactCat;
            // The rows go into a table named CategorieFamille and are bound with
            // cafNomCodeCategorie001 and cafNoEnreg; OnValidateFrm reads the selected value back
            // as an integer into vlNoEnregCafFiltre.
            clsForDataComboCategorieRegle.LoadDatas(bd, clsChoixCategorie3.szQryCtrlCategorie(), "CategorieFamille");
            clsForDataComboCategorieRegle.ConnectDbComboToDatas(dbcCategorieRegles, "cafNomCodeCategorie001", "cafNoEnreg");
            //- Fermeture de la bd
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(bd);
        }

        //--------------------------------------------------------------------
        //- Remplir les combos de sélection de dos, mis, etc...
        //--------------------------------------------------------------------
        private void LoadDbComboFrm()
        {

            //- Instance de la classe de selection des dossiers
            var strSqlQrySelDos = new ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
            // Reset before the dossier options are assigned further down.
            strSqlQrySelDos.RazElementsForResultat();

            // One connection serves all eight combo loads below and is closed once, at the end.
            System.Data.SqlClient.SqlConnection bd = null;

            //-------------------------------------
            //- Ouverture bd GI_DEV en ADO.NET
            //-------------------------------------
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref bd, (int)EnumBaseOpened.BaseGI);

            //- Charges dans les combos, les mis et dos des règles de facturation
            //--------------------------------------------
            //- Entite
            //--------------------------------------------
            clsForDataComboEntiteMiss01.LoadDatas(bd, RenvQrySelectCtrl01.szQryCtrlEntites(false, EnumChoixDossierWithMission.Autre), "Dossiers");
            // The cafNoEnreg-style id column here, dosNoEnreg, is the kind of id
            // SetSelectedValueToDbComboFrm later writes to SelectedValue (vlDosNoEnreg), so those
            // numbers must match.
            clsForDataComboEntiteMiss01.ConnectDbComboToDatas(dbcCodeEntiteMiss01, "dosNomCodeDossier001", "dosNoEnreg");

            //--------------------------------------------
            //- Groupes de facturation
            //--------------------------------------------
            clsForDataComboGrpMiss01.LoadDatas(bd, RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true, true), "Groupes");
            // Bound on grpNoEnreg, which matches the vlGrpNoEnreg values written to SelectedValue
            // during preselection.
            clsForDataComboGrpMiss01.ConnectDbComboToDatas(dbcGroupeFacturationMiss01, "grpLibCodeGroupe0001", "grpNoEnreg");

            //--------------------------------------------
            //- Dossiers clients
            //--------------------------------------------
            strSqlQrySelDos.gEnumChoixDossierWithMissionVpdFrm = EnumChoixDossierWithMission.DossierWithMissionExist;
            // Both dossier options are set before szQryCtrlDossiers builds its text;
            // DossierWithMissionExist is passed as the mission choice for this list.
            strSqlQrySelDos.gbWithDossierNullVpdFrm = true;
            clsForDataComboDosMiss01.LoadDatas(bd, strSqlQrySelDos.szQryCtrlDossiers(), "Dossiers");
            // Same column names as the entity combo, since both lists come from dossier rows.
            clsForDataComboDosMiss01.ConnectDbComboToDatas(dbcDossierClientMiss01, "dosNomCodeDossier001", "dosNoEnreg");
            // Shows up to 15 rows when dropped down, instead of the WinForms default of 8.
            dbcDossierClientMiss01.MaxDropDownItems = 15;

            //--------------------------------------------
            //- Code et libellé de mission
            //--------------------------------------------
            clsForDataComboCodeLibMisMiss01.LoadDatas(bd, RenvQrySelectCtrl01.szQryCtrlCodeLibelleMission(true), "MissionCode");
            // Bound on micNoEnreg; preselection writes vlMicNoEnreg straight into it without its
            // own lookup.
            clsForDataComboCodeLibMisMiss01.ConnectDbComboToDatas(dbcCodeLibelleMissionMiss01, "micLibCodeMission001", "micNoEnreg");

            //--------------------------------------------
            //- Millesime des missions
            //--------------------------------------------
            clsForDataComboMilMiss01.LoadDatas(bd, RenvQrySelectCtrl01.szQryCtrlMissionMillesime(true), "MissionMillesime");
            // Bound on mimNoEnreg; preselection writes vlMimNoEnreg straight into it.
            clsForDataComboMilMiss01.ConnectDbComboToDatas(dbcMillesimeMiss01, "mimCodeMillesime", "mimNoEnreg");

            //--------------------------------------------
            //- Resp. dossier
            //--------------------------------------------
            clsForDataComboRspDosOld.LoadDatas(bd, RenvQrySelectCtrl01.szQryCtrlResponsableDossier(true), "Dossiers");
            // The three collaborator combos share the display column colNomCodeCollabo0001 but
            // each has its own value column; OnValidateFrm keeps their values as strings, not
            // integers.
            clsForDataComboRspDosOld.ConnectDbComboToDatas(dbcDosResponsableDossier, "colNomCodeCollabo0001", "dosResponsableDossier");

            //--------------------------------------------
            //- Resp. mission
            //--------------------------------------------
            clsForDataComboRspMisOld.LoadDatas(bd, RenvQrySelectCtrl01.szQryCtrlResponsableMission(true), "Missions");
            clsForDataComboRspMisOld.ConnectDbComboToDatas(dbcResponsableMission, "colNomCodeCollabo0001", "misResponsableMission");

            //--------------------------------------------
            //- Collaborateur mission
            //--------------------------------------------
            clsForDataComboCollMisOld.LoadDatas(bd, RenvQrySelectCtrl01.szQryCtrlCollaborateurMission(true), "Missions");
            clsForDataComboCollMisOld.ConnectDbComboToDatas(dbcCollaborateurMission, "colNomCodeCollabo0001", "misCollaborateurMission");

            //--------------------------------------------
            //- Expert Comptable du dossier
            //--------------------------------------------
            clsForDataComboExpSignDos.LoadDatas(bd, RenvQrySelectCtrl01.szQryCtrlExpertComptableSignataire(true), "DossierSuppl");
            // Value column colCodeCollabo; its selected value becomes vszCodeExpertComptableFiltre
            // as a string.
            clsForDataComboExpSignDos.ConnectDbComboToDatas(dbcDosExpertComptable, "colNomCodeCollabo0001", "colCodeCollabo");

            //- Fermeture de la bd
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(bd);
        }

        //--------------------------------------------------------------------
        //- Rechercher les infos liées à la sélection de la clef si existante
        //--------------------------------------------------------------------
        private void SetSelectedValueToDbComboFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            //- Initialser la base GI
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                                strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);

            //- Recherche uniquement sur le numéro de la mission
            strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg = gvlNoEnregMisVpdFrm;
            // Looks the mission up by gvlNoEnregMisVpdFrm. When it is not found, the combos are
            // preselected from the caller's codes; when it is found, from the ids held in the
            // mission's own record.
            if (!ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(
                                            strMissionBudgetArg.strArg,
                                            strMissionBudgetArg.strTablesMission.strMis,
                                            strMissionBudgetArg.strTablesMission.strMia,
                                            strMissionBudgetArg.strTablesMission.strMic,
                                            strMissionBudgetArg.strTablesMission.strMim))
            {
                //- Recherche des infos dossier sur code dossier
                strMissionBudgetArg.strTablesMission.strDosEntite.vszDosCodeDossier = gszCodeEntiteVpdFrm;
                // Fallback path: the entity is looked up by gszCodeEntiteVpdFrm, and the combo is
                // set only if that lookup succeeds.
                if (ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(
                                                         strMissionBudgetArg.strArg,
                                                         strMissionBudgetArg.strTablesMission.strDosEntite))
                {
                    dbcCodeEntiteMiss01.SelectedValue = strMissionBudgetArg.strTablesMission.strDosEntite.vlDosNoEnreg;
                }
                strMissionBudgetArg.strTablesMission.strGrp.vszGrpCodeGroupe = gszCodeGroupeFacturationVpdFrm;
                // The group lookup by code also receives the entity structure, so it runs after
                // the entity lookup above.
                if (ClassesDAO.RechEnregTables.
                                            bRechEnregTableGroupesWithCode(
                                           strMissionBudgetArg.strArg,
                                           strMissionBudgetArg.strTablesMission.strGrp,
                                           strMissionBudgetArg.strTablesMission.strGra,
                                           strMissionBudgetArg.strTablesMission.strDosEntite))
                {
                    dbcGroupeFacturationMiss01.SelectedValue = strMissionBudgetArg.strTablesMission.strGrp.vlGrpNoEnreg;
                }
                // The dossier comes from gszCodeDossierVpdFrm. Mission code and millesime stay
                // unselected on this path.
                strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier = gszCodeDossierVpdFrm;
                if (ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(
                                                         strMissionBudgetArg.strArg,
                                                         strMissionBudgetArg.strTablesMission.strDosDossier))
                {
                    dbcDossierClientMiss01.SelectedValue = strMissionBudgetArg.strTablesMission.strDosDossier.vlDosNoEnreg;
                }
            }
            else
            {
                //- Recherche du groupe de facturation
                strMissionBudgetArg.strTablesMission.strGrp.vlGrpNoEnreg = strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnregGrp;
                // The group id comes from the mission record (vlMisNoEnregGrp) read by the search
                // above.
                if (ClassesDAO.RechEnregTables.
                                            bRechEnregTableGroupesWithNoEnreg(
                                            strMissionBudgetArg.strArg,
                                            strMissionBudgetArg.strTablesMission.strGrp,
                                            strMissionBudgetArg.strTablesMission.strGra))
                {
                    dbcGroupeFacturationMiss01.SelectedValue = strMissionBudgetArg.strTablesMission.strGrp.vlGrpNoEnreg;
                }
                //- Recherche de l'entité
                strMissionBudgetArg.strTablesMission.strDosEntite.vlDosNoEnreg = strMissionBudgetArg.strTablesMission.strGrp.vlGrpNoEnregDos;
                // The entity id is taken from the group structure after the group lookup
                // (vlGrpNoEnregDos), so this step has to follow that lookup.
                if (ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(
                                                         strMissionBudgetArg.strArg,
                                                         strMissionBudgetArg.strTablesMission.strDosEntite))
                {
                    dbcCodeEntiteMiss01.SelectedValue = strMissionBudgetArg.strTablesMission.strDosEntite.vlDosNoEnreg;
                }
                //- Recherche des infos dossier
                strMissionBudgetArg.strTablesMission.strDosDossier.vlDosNoEnreg = strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnregDos;
                // The dossier id comes from the mission record itself, not from the group.
                if (ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(
                                                         strMissionBudgetArg.strArg,
                                                         strMissionBudgetArg.strTablesMission.strDosDossier))
                {
                    dbcDossierClientMiss01.SelectedValue = strMissionBudgetArg.strTablesMission.strDosDossier.vlDosNoEnreg;
                }
                //- Recherche du code mission et du millesime
                dbcCodeLibelleMissionMiss01.SelectedValue = strMissionBudgetArg.strTablesMission.strMic.vlMicNoEnreg;
                // Mission code and millesime ids are taken from strMic and strMim, which were
                // passed to the mission search, with no separate lookup.
                dbcMillesimeMiss01.SelectedValue = strMissionBudgetArg.strTablesMission.strMim.vlMimNoEnreg;
            }

            //- Fermer la bd
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// The order matters. The main filter and the two flags are set first because
        /// LoadDbComboCategorieFrm copies them. Both combo loads must come before
        /// SetSelectedValueToDbComboFrm, since SelectedValue can only pick items already bound.
        /// </summary>
        private void FrmMissionAugmentRegles01_Load(object sender, EventArgs e)
        {
            //- Initialser les variables de la sélection des dossiers et missions
            var budget5 = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            // budget5 is used only to fill gStrFiltrePrcp01 and, passed by ref, as the workspace
            // for the lookups in SetSelectedValueToDbComboFrm.
            budget5.Initialize();
            budget5.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            gStrFiltrePrcp01 = budget5.strFiltrePrcp01;
            budget5.SetCodePaysAndDecimalesForMonnaie();

            //- Récupérer le parmètre de la refact de l'activité non prévue
            gbFactActPrevActivationFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.RefacturationActivitesNonPrevues, EnumCloseDatabase.Yes);

            //- Suite au parmamètre AC_LIEN_CPTD
            gbReglesACRABULIActivationFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.GestionAcomptesOnDatasBULI, EnumCloseDatabase.Yes);

            //- Combo des categories
            LoadDbComboCategorieFrm();

            //- Charges dans les combos, les mis et dos des règles de facturation
            LoadDbComboFrm();

            // Runs after both combo loads; setting SelectedValue on combos with no data bound
            // would select nothing.
            SetSelectedValueToDbComboFrm(ref budget5);

            // The Enter and Escape handlers are attached only at the end of Load, after loading
            // and preselection, on the buttons, both group boxes and every filter control.
            cmdValider.KeyDown += KeyDownOnListAndValider;
            grpSelectionMissions.KeyDown += KeyDownOnListAndValider;
            dbcCodeEntiteMiss01.KeyDown += KeyDownOnListAndValider;
            dbcGroupeFacturationMiss01.KeyDown += KeyDownOnListAndValider;
            dbcDossierClientMiss01.KeyDown += KeyDownOnListAndValider;
            dbcCodeLibelleMissionMiss01.KeyDown += KeyDownOnListAndValider;
            dbcMillesimeMiss01.KeyDown += KeyDownOnListAndValider;
            txtDateDebutMissionMiss01.KeyDown += KeyDownOnListAndValider;
            txtDateFinMissionMiss01.KeyDown += KeyDownOnListAndValider;
            dbcDosExpertComptable.KeyDown += KeyDownOnListAndValider;
            dbcCollaborateurMission.KeyDown += KeyDownOnListAndValider;
            dbcResponsableMission.KeyDown += KeyDownOnListAndValider;
            dbcDosResponsableDossier.KeyDown += KeyDownOnListAndValider;
            grpSelectionRegles.KeyDown += KeyDownOnListAndValider;
            dbcCategorieRegles.KeyDown += KeyDownOnListAndValider;
            txtMontantRegleFiltre.KeyDown += KeyDownOnListAndValider;
            txtDateDebutRegle.KeyDown += KeyDownOnListAndValider;
            txtDateFinRegle.KeyDown += KeyDownOnListAndValider;
        }

        /// <summary>
        /// Empty; no cleanup is done when the form closes.
        /// </summary>
        private void FrmMissionAugmentRegles01_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        #endregion "LOAD_Frm ------ LOAD_Frm ------ LOAD_Frm ------ LOAD_Frm"

        #region "txtMontantRegleFiltre"

        //--------------------------------------------------------------------
        //- Procédure appelé pour le done edit (appelé par le bouton valider)
        //--------------------------------------------------------------------
        private void ValidatingTxtMontantRegleFiltre()
        {
            // Passes the textbox by ref; the enum lets both positive and negative amounts through
            // the two-decimal money check.
            ClassesDAO.Library.OnEventValidatingTextBoxMonetaireDeuxDecimales(ref txtMontantRegleFiltre, EnumValidatingTxtMonetaire.MontantPositifEtNegatif);
        }

        /// <summary>
        /// Runs the same check as the validation path, so leaving the box and pressing Valider
        /// reformat the amount the same way.
        /// </summary>
        private void txtMontantRegleFiltre_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidatingTxtMontantRegleFiltre();
        }
        #endregion

        #region "VALID_&_ABORT_Frm ------ VALID_&_ABORT_Frm ------ VALID_&_ABORT_Frm"

        /// <summary>
        /// Closes without building any filter; used by Annuler and by the Escape key in every key
        /// handler.
        /// </summary>
        private void AbortAndCloseForm()
        {
            Close();
            return;
        }

        //--------------------------------------------------------------------
        //- Valider les infos dans le cas de la modif et création des missions en cours
        //--------------------------------------------------------------------
        private void OnValidateFrm()
        {
            // A fresh budget is built on each validation, so nothing from budget5 in Load carries
            // over except the main filter copied below.
            var budget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            budget.Initialize();
            budget.strArg = ArgumentsDAO.strArg;

            //- Filtrage des combos
            budget.strFiltrePrcp01 = gStrFiltrePrcp01;

            //- Recherche du filtre sur la structure nationale et internationale
            budget.SetCodePaysAndDecimalesForMonnaie();

            // When Enter is pressed in the amount box, KeyDownOnListAndValider calls this method
            // while the box still has the focus. Its Validating event has not run yet, so the
            // check is run here before the Text is read.
            if (txtMontantRegleFiltre.ContainsFocus)
            {
                ValidatingTxtMontantRegleFiltre();
            }

            //-----------------------------------
            //- SET des infos sur le dossier
            //- (tout est mis dans clsAugmentHonor01)
            //-----------------------------------
            budget.clsAugmentHonor01.bAugmentationHonoraires = true;
            // Each id combo's selected value is read as a string and then turned into an integer;
            // bTesteIsNull below decides whether it counts as filled.
            budget.clsAugmentHonor01.vlNoEnregEntiteFiltre = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteMiss01), true, true);
            budget.clsAugmentHonor01.vlNoEnregGroupeFacturationFiltre = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationMiss01), true, true);
            budget.clsAugmentHonor01.vlNoEnregDossierClientFiltre = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierClientMiss01), true, true);
            budget.clsAugmentHonor01.vlNoEnregMicFiltre = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeLibelleMissionMiss01), true, true);
            budget.clsAugmentHonor01.vlNoEnregMimFiltre = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcMillesimeMiss01), true, true);

            // Empty mask text gives the value later tested with bTesteIsNull; a typed date such as
            // 01/02/2024 goes through vRenvoieDateWithJJMMAAAA.
            budget.clsAugmentHonor01.vDateDebutMissionFiltre = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutMissionMiss01.Text, true));
            budget.clsAugmentHonor01.vDateFinMissionFiltre = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinMissionMiss01.Text, true));
            // The four collaborator codes stay strings; only the id combos are turned into
            // integers.
            budget.clsAugmentHonor01.vszCodeExpertComptableFiltre = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosExpertComptable);
            budget.clsAugmentHonor01.vszCodeCollaborateurMissionFiltre = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateurMission);
            budget.clsAugmentHonor01.vszCodeResponsableMissionFiltre = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcResponsableMission);
            budget.clsAugmentHonor01.vszCodeDosResponsableDossierFiltre = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosResponsableDossier);
            // Category, amount and rule dates are copied into clsAugmentHonor01 but none of them
            // is checked below.
            budget.clsAugmentHonor01.vlNoEnregCafFiltre = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCategorieRegles), true, true);
            // The amount text is first passed through the decimal-separator formatter and only
            // then turned into a double.
            budget.clsAugmentHonor01.vlfMontantRegleFiltre = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtMontantRegleFiltre.Text, false)), true, false);
            budget.clsAugmentHonor01.vDateDebutRegleFiltre = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutRegle.Text, true));
            budget.clsAugmentHonor01.vDateFinRegleFiltre = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinRegle.Text, true));

            //---------------------------------------------
            //- Tester la cohérence des infos saisies
            //- à savoir si au moins un dos est renseigné
            //- 1) dbcCodeEntiteMiss01
            //- 2) dbcGroupeFacturationMiss01
            //- 3) dbcDossierClientMiss01
            //- 4) dbcCodeLibelleMissionMiss01
            //- 5) dbcMillesimeMiss01
            //- 6) Dates de mission
            //- 7) Collaborateurs
            //---------------------------------------------
            bool _bReturn = true;
            // _bReturn decides whether the second form opens; bAuMoinsUnFiltreMission records
            // whether at least one mission filter is filled in.
            bool bAuMoinsUnFiltreMission = false;
            string szMessage;
            //----------------------------
            //- Contrôle du filtre dossier
            //----------------------------
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(budget.clsAugmentHonor01.vlNoEnregEntiteFiltre))
            {
                bAuMoinsUnFiltreMission = true;
            }
            else
            {
                // With no entity, this message is shown, every later check is skipped, and the
                // form stays open with its entries.
                szMessage = "Vous n'avez pas renseigné l'entité";
                ClassesDAO.CopyLibrary.DialogMess(true,
                                   szMessage,
                                   "Suite Facturation Pro");
                _bReturn = false;
            }
            // Each filled mission field below sets the flag on its own, whatever the others hold.
            if (_bReturn)
            {
                //----------------------------
                //- Contrôle du filtre missions
                //----------------------------
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(budget.clsAugmentHonor01.vlNoEnregGroupeFacturationFiltre))
                {
                    bAuMoinsUnFiltreMission = true;
                }
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(budget.clsAugmentHonor01.vlNoEnregDossierClientFiltre))
                {
                    bAuMoinsUnFiltreMission = true;
                }

                if (!ClassesDAO.CopyLibrary.bTesteIsNull(budget.clsAugmentHonor01.vlNoEnregMicFiltre))
                {
                    bAuMoinsUnFiltreMission = true;
                }

                if (!ClassesDAO.CopyLibrary.bTesteIsNull(budget.clsAugmentHonor01.vlNoEnregMimFiltre))
                {
                    bAuMoinsUnFiltreMission = true;
                }

                // The start and end dates count separately, so a start date with no end date is
                // enough for the flag.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(budget.clsAugmentHonor01.vDateDebutMissionFiltre))
                {
                    bAuMoinsUnFiltreMission = true;
                }
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(budget.clsAugmentHonor01.vDateFinMissionFiltre))
                {
                    bAuMoinsUnFiltreMission = true;
                }

                // The collaborator codes are tested as strings, unlike the integer ids above.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(budget.clsAugmentHonor01.vszCodeExpertComptableFiltre))
                {
                    bAuMoinsUnFiltreMission = true;
                }
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(budget.clsAugmentHonor01.vszCodeCollaborateurMissionFiltre))
                {
                    bAuMoinsUnFiltreMission = true;
                }
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(budget.clsAugmentHonor01.vszCodeResponsableMissionFiltre))
                {
                    bAuMoinsUnFiltreMission = true;
                }
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(budget.clsAugmentHonor01.vszCodeDosResponsableDossierFiltre))
                {
                    bAuMoinsUnFiltreMission = true;
                }

                //- Confirmation de la sélection
                if (!bAuMoinsUnFiltreMission)
                {
                    // The group box caption is wrapped in apostrophes by
                    // szEntourerChaineWithApostrophes before it goes into the question.
                    szMessage = "Vous n'avez pas renseigné une des zones de ";
                    szMessage += ClassesDAO.Library.szEntourerChaineWithApostrophes(grpSelectionMissions.Text);
                    szMessage += ".\r\n";
                    szMessage += "Confirmez-vous votre sélection ?";
                    // Yes is the default button; answering No clears _bReturn, so the form stays
                    // open.
                    if (!ClassesDAO.Library.bDialogMess(true,
                                         szMessage,
                                         "Suite Facturation Pro",
                                         EnumDefaultButtonMsgBoxYesNo.Yes))
                    {
                        _bReturn = false;
                    }
                }
            }

            //- Ouvrir la fenêtre finale
            if (_bReturn)
            {
                // Only clsAugmentHonor01 is handed over, not the whole budget, so any filter the
                // second form needs has to be copied into it above.
                var frmMissionAugmentRegles02 = new FrmMissionAugmentRegles02(ArgumentsDAO, ClassesDAO);
                frmMissionAugmentRegles02.gClsAugmentHonorVpdFrm = budget.clsAugmentHonor01;
                // The call is modal, so Close below runs only once the second form has been
                // dismissed.
                frmMissionAugmentRegles02.ShowDialog();
                Close();
            }
        }

        #endregion "VALID_&_ABORT_Frm ------ VALID_&_ABORT_Frm ------ VALID_&_ABORT_Frm"

        #region "C_&_V ------ C_&_V ------ C_&_V ------ C_&_V ------ C_&_V"

        /// <summary>
        /// Same path as Escape: the form closes and nothing is validated.
        /// </summary>
        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        /// <summary>
        /// Same path as Enter in any filter field.
        /// </summary>
        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        //--------------------------------------------------------------------
        //- gestion des touches clavier sur le bouton valider
        //--------------------------------------------------------------------
        private void KeyDownOnListAndValider(object sender, KeyEventArgs e)
        {
            // Enter runs the full validation, which may leave the form open if a check fails or
            // the user answers No; Escape closes at once; any other key is ignored.
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        /// <summary>
        /// Closes when ClassesDAO.Library.bKeyDownEscapeOrEnter accepts the key; this button has no
        /// Enter path to validation.
        /// </summary>
        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        /// <summary>
        /// Only Escape is handled here; every other key on the help button is ignored.
        /// </summary>
        private void cmdAideSelectMiss_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:

                    {
                        AbortAndCloseForm();
                        break;
                    }
            }
        }

        private void cmdAideSelectMiss_Click(object sender, EventArgs e)
        {
            // Text shown in the help window; its second sentence matches the entity check in
            // OnValidateFrm.
            string szMess = "Les missions clôturées ne sont pas prises en compte.\r\n\r\n";
            szMess += "La sélection de l'entité est obligatoire.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMess);
        }
        #endregion "C_&_V ------ C_&_V ------ C_&_V ------ C_&_V ------ C_&_V"
    }
}
