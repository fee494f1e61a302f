/*
 * Builds a two-level TreeView of planning and budget report choices and, once one is chosen, runs
 * that report. LancerChargerTreeViewForEtatsPriberel02 always adds a root of raw planning reports.
 * It adds a second root of valued reports only for super users or users with the budget
 * valorisation right. Each leaf stores a StruGestionEtatPriberel in its Tag, and that value's
 * szCodeEtat names the report. LancerEtatsBudgetsFromPriberelEtats02 takes such a settings value
 * and the user's criteria, builds a StruTbaTbq filter, fills temporary tables through ClassesDAO,
 * then exports to Excel or opens a report viewer.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System.Windows.Forms;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// EtatsFrmPriberel02 - Gestion des Budgets - Mission - Activités - Etats budgets
    /// </summary>
    public class EtatsFrmPriberel02
    {
        #region Initialisations

        //Déclarations _____________________
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Shared service holder. This class reads several things from it without any null check:
        /// the rights checks in CoalaIni02, the zero tests in CopyLibrary.lNullZero, the Tgi03,
        /// Tgi07, Tgi08, Tgi10 and Tgi11 table fillers, and the EtatPriberel01 and EtatPriberel04
        /// output classes.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Only its ChargerListeImagesForTreeView is used here. It gives the tree the image list
        /// that the indexes 1 (roots), 3 (tree default) and 8 (leaves) point into.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="myArgumentsDAO"></param>
        /// <param name="myClassesDAO"></param>
        public EtatsFrmPriberel02(ArgumentsDAO myArgumentsDAO,
                             ClassesDAO myClassesDAO)
        {
            //Constructeur _____________________

            //Initialisation des structures en liaison avec les arguments du programme appelant
            this.ArgumentsDAO = myArgumentsDAO;
            // Both references are kept as given and passed to every helper built here. The
            // TreeView01, StruTbaTbq and StruEtatBudget objects created later also receive them,
            // so all of them share the same arguments and services.
            this.ClassesDAO = myClassesDAO;

            //Initialisations Bdd
            this.RazStructTables = new RazStructTables();

            //Init classes locales
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            //Init classes externes dll
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        #endregion

        #region Preparations avant edition etats
        /// <summary>
        /// Charger les états dans le tree view 
        /// </summary>
        /// <param name="strEtatsPriberelArg"></param>
        private void ChargerEtatsPriberelForTreeView01(ref StruEtatsPriberel strEtatsPriberelArg)
        {
            // Déclarations ___________________________ 
            string szLibelleCategorieIhmp;
            TreeNode ndeSelCategPrinc;
            string szLibelleGestionEtat;
            StruGestionEtatPriberel strGestionEtatPriberel;
            TreeNode ndeSelGestionEtat;

            // Init diverses __________________________
            if (strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel == true)
            {
                // The root label is plural when the tree covers all collaborators and singular for
                // one. The same flag later decides whether the collaborator and team-lead controls
                // are enabled on every leaf.
                szLibelleCategorieIhmp = "Plannings collaborateurs";
            }
            else
            {
                szLibelleCategorieIhmp = "Planning collaborateur";
            }
            // Root nodes use the label as both key and text, so the root's key differs between the
            // one-collaborator and all-collaborator variants. Image index 1 refers to the list
            // assigned in LancerChargerTreeViewForEtatsPriberel02 before this method runs.
            strEtatsPriberelArg.trvTreeView.Nodes.Add(szLibelleCategorieIhmp, szLibelleCategorieIhmp, 1);
            strEtatsPriberelArg.lIndiceNode++;
            // The node just added is read back by position, so lIndiceNode must always equal the
            // index of the last root node. It starts at -1 in LancerChargerTreeViewForEtatsPriberel02
            // and each category adds one root and increments once; adding a root elsewhere without
            // incrementing would make every later category pick up the wrong node.
            ndeSelCategPrinc = strEtatsPriberelArg.trvTreeView.Nodes[strEtatsPriberelArg.lIndiceNode];
            // The root gets its own initialized settings value with bNoeudConteneur set. It
            // receives no szCodeEtat and no context menu, unlike every leaf added below.
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.bNoeudConteneur = true;
            ndeSelCategPrinc.Tag = strGestionEtatPriberel;

            // Id des gestions d'états ______________ 
            szLibelleGestionEtat = "Activités planifiées journalières avec coordonnées dossier";
            // Leaves are added with a key equal to their report code and image index 8, then read
            // back with the key indexer. WinForms matches keys case-insensitively and returns the
            // first match, so keys under one root must stay unique or the settings would land on
            // an earlier node. This code maps to output group 1 and is filled by Tgi11's
            // LancerRemplirEtatsTempPlannColl01WithStruEtatBudget.
            ndeSelCategPrinc.Nodes.Add("TpsCollaboWithAdrCumul", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["TpsCollaboWithAdrCumul"];
            // Each leaf gets a newly created and initialized settings value. Flags set on one
            // leaf, such as bCongesPayesRttSeuls further down, therefore do not carry over into
            // the next leaf.
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "TpsCollaboWithAdrCumul";
            strGestionEtatPriberel.bChkValorisationValue = false;
            strGestionEtatPriberel.bChkValorisationEnable = false;
            strGestionEtatPriberel.bDbcValorisationEnable = false;
            // The collaborator and team-lead controls are enabled only when the tree lists all
            // collaborators. With a single collaborator, both are disabled on every leaf of both
            // roots.
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            // Free dates with grouping 0 and calculation period 1 are used by the daily, weekly
            // and list entries. The monthly-total entries further down switch to DatesImposees
            // with grouping 1.
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            // Every leaf in both roots uses the same search combination. Budget activities and the
            // data bag are searched, production is not, and only bWithoutMissionsBudgetSans of the
            // three exclusion flags is set. When the filter is built, bRechInBudgetsActivites
            // feeds bRechInBudgetsActivitesDetaillesFrm and bRechDatasInBag feeds
            // bRechInBudgetsActivitesGlobauxFrm.
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            // Every leaf shares the same context menu from the caller, while each keeps its own
            // settings value in Tag.
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Activités planifiées journalières sans coordonnées dossier";
            // Set up exactly like the entry above apart from its key and code. It maps to output
            // group 2 and, like group 1, is filled by Tgi11's
            // LancerRemplirEtatsTempPlannColl01WithStruEtatBudget.
            ndeSelCategPrinc.Nodes.Add("TpsCollaboWithOutAdrCumul", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["TpsCollaboWithOutAdrCumul"];

            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "TpsCollaboWithOutAdrCumul";
            strGestionEtatPriberel.bChkValorisationValue = false;
            strGestionEtatPriberel.bChkValorisationEnable = false;
            strGestionEtatPriberel.bDbcValorisationEnable = false;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Activités planifiées : récapitulatif hebdomadaire";
            // Output group 3. This is the only code whose temporary data is filled by Tgi08's
            // LancerRemplirEtatsTempPlannColl02WithStruEtatBudget.
            ndeSelCategPrinc.Nodes.Add("TpsCollaboRecapHebdomadaire", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["TpsCollaboRecapHebdomadaire"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "TpsCollaboRecapHebdomadaire";
            strGestionEtatPriberel.bChkValorisationValue = false;
            strGestionEtatPriberel.bChkValorisationEnable = false;
            strGestionEtatPriberel.bDbcValorisationEnable = false;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Activités planifiées journalières par dossier";
            // Output group 4. Although it is listed per dossier, it shares the Tgi11 PlannColl01
            // filler with the two TpsCollabo daily entries.
            ndeSelCategPrinc.Nodes.Add("TpsDossierWithoutAdr", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["TpsDossierWithoutAdr"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "TpsDossierWithoutAdr";
            strGestionEtatPriberel.bChkValorisationValue = false;
            strGestionEtatPriberel.bChkValorisationEnable = false;
            strGestionEtatPriberel.bDbcValorisationEnable = false;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Activités à planifier par dossier";
            // First of four raw activity entries, groups 5 to 8, that all go through Tgi03's
            // LancerRemplirEtatsTempBudgAct12WithStruEtatBudget. The valued entries with the same
            // labels in the second root use groups 105 to 108 and the Tgi07 WithValo variant of
            // that filler.
            ndeSelCategPrinc.Nodes.Add("ActivitesAPlanifierParDossierBrut", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["ActivitesAPlanifierParDossierBrut"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "ActivitesAPlanifierParDossierBrut";
            strGestionEtatPriberel.bChkValorisationValue = false;
            strGestionEtatPriberel.bChkValorisationEnable = false;
            strGestionEtatPriberel.bDbcValorisationEnable = false;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Activités budgetées par collaborateur";
            // Output group 6. The key keeps a lowercase "par". The code must match the strings in
            // viRenvGrpEtatSortieWithCode and in the launch switch character for character,
            // because a C# string switch is case-sensitive while the TreeView key lookup is not.
            ndeSelCategPrinc.Nodes.Add("ActivitesBudgeteesparCollaborateurBrut", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["ActivitesBudgeteesparCollaborateurBrut"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "ActivitesBudgeteesparCollaborateurBrut";
            strGestionEtatPriberel.bChkValorisationValue = false;
            strGestionEtatPriberel.bChkValorisationEnable = false;
            strGestionEtatPriberel.bDbcValorisationEnable = false;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Activités restant à planifier";
            // Output group 7, with the same dates, search flags and disabled valorisation settings
            // as the three entries around it.
            ndeSelCategPrinc.Nodes.Add("ActivitesRestantPlanifBrut", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["ActivitesRestantPlanifBrut"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "ActivitesRestantPlanifBrut";
            strGestionEtatPriberel.bChkValorisationValue = false;
            strGestionEtatPriberel.bChkValorisationEnable = false;
            strGestionEtatPriberel.bDbcValorisationEnable = false;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Activités totalement planifiées";
            // Output group 8, the last of the four raw entries handled by Tgi03's BudgAct12
            // filler.
            ndeSelCategPrinc.Nodes.Add("ActivitesTotalementPlanifieesBrut", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["ActivitesTotalementPlanifieesBrut"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "ActivitesTotalementPlanifieesBrut";
            strGestionEtatPriberel.bChkValorisationValue = false;
            strGestionEtatPriberel.bChkValorisationEnable = false;
            strGestionEtatPriberel.bDbcValorisationEnable = false;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Ecart d'activités par collaborateur";
            // From here the raw entries switch to imposed dates with grouping 1 and calculation
            // period 1. This gap report (group 9) and the two monthly-total entries after it
            // (groups 10 and 11) are all filled by Tgi10's
            // LancerRemplirEtatsTempBudgAct03WithStruEtatBudget.
            ndeSelCategPrinc.Nodes.Add("EcartActivitesParCollaboParMois", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["EcartActivitesParCollaboParMois"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "EcartActivitesParCollaboParMois";
            strGestionEtatPriberel.bChkValorisationValue = false;
            strGestionEtatPriberel.bChkValorisationEnable = false;
            strGestionEtatPriberel.bDbcValorisationEnable = false;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            // When the filter is built, viGrpMoisTrimestreAn is copied into
            // strRemplirTba.viGrpMoisTrimestreAn and vlNoPeriodeCalcul into
            // strRemplirTba.vlNoPeriodeTbaFrm.
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesImposees;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 1;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Planning par dossier : totaux mensuels";
            // Output group 10. It uses the same imposed monthly dates and the same Tgi10 filler as
            // the gap report above.
            ndeSelCategPrinc.Nodes.Add("ActivitesPlanifieesDossierParMoisBrut", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["ActivitesPlanifieesDossierParMoisBrut"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "ActivitesPlanifieesDossierParMoisBrut";
            strGestionEtatPriberel.bChkValorisationValue = false;
            strGestionEtatPriberel.bChkValorisationEnable = false;
            strGestionEtatPriberel.bDbcValorisationEnable = false;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesImposees;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 1;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Planning par mission / activité : totaux mensuels";
            // Output group 11, the third code sent to Tgi10's BudgAct03 filler. Its valued twin in
            // the second root also sets bPeriodeTrimestre.
            ndeSelCategPrinc.Nodes.Add("ActivitesPlanifieesMisActParMoisBrut", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["ActivitesPlanifieesMisActParMoisBrut"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "ActivitesPlanifieesMisActParMoisBrut";
            strGestionEtatPriberel.bChkValorisationValue = false;
            strGestionEtatPriberel.bChkValorisationEnable = false;
            strGestionEtatPriberel.bDbcValorisationEnable = false;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesImposees;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 1;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Etat des congés payés : totaux mensuels";
            // The only entry that sets bCongesPayesRttSeuls to true.
            // RensStruFiltrePrcp01ForPriberelEtats02 passes that value on as
            // strRemplirTba.bCongesPayesRttSeulsFrm.
            ndeSelCategPrinc.Nodes.Add("CongesPayesCollabMensuel", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["CongesPayesCollabMensuel"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "CongesPayesCollabMensuel";
            strGestionEtatPriberel.bChkValorisationValue = false;
            strGestionEtatPriberel.bChkValorisationEnable = false;
            strGestionEtatPriberel.bDbcValorisationEnable = false;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesImposees;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 1;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bCongesPayesRttSeuls = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Etat des absences : totaux mensuels";
            // Uses the same settings as the paid-leave entry above but sets bCongesPayesRttSeuls
            // explicitly to false, so the two entries differ only in that flag, their key and
            // their label.
            ndeSelCategPrinc.Nodes.Add("AbsencesCollabMensuel", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["AbsencesCollabMensuel"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "AbsencesCollabMensuel";
            strGestionEtatPriberel.bChkValorisationValue = false;
            strGestionEtatPriberel.bChkValorisationEnable = false;
            strGestionEtatPriberel.bDbcValorisationEnable = false;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesImposees;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 1;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bCongesPayesRttSeuls = false;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;
        }

        /// <summary>
        /// Adds the second root, of valued plannings, with eight leaves, following the same pattern
        /// as ChargerEtatsPriberelForTreeView01. Every leaf turns on the valorisation settings and
        /// bCalcValorisationOnTba. It is called only when the rights checks allow it, and always
        /// after the first root has been added.
        /// </summary>
        private void ChargerEtatsPriberelForTreeView02(ref StruEtatsPriberel strEtatsPriberelArg)
        {
            // Déclarations ___________________________ 
            string szLibelleCategorieIhmp;
            TreeNode ndeSelCategPrinc;
            string szLibelleGestionEtat;
            StruGestionEtatPriberel strGestionEtatPriberel;
            TreeNode ndeSelGestionEtat;

            // Init diverses __________________________
            if (strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel == true)
            {
                szLibelleCategorieIhmp = "Plannings valorisés collaborateurs";
            }
            else
            {
                szLibelleCategorieIhmp = "Planning valorisé collaborateur";
            }
            strEtatsPriberelArg.trvTreeView.Nodes.Add(szLibelleCategorieIhmp, szLibelleCategorieIhmp, 1);
            // Worked case: after the first root, lIndiceNode is 0. Adding this root gives the tree
            // two roots, and the increment makes the index 1, which is this root's position.
            strEtatsPriberelArg.lIndiceNode++;
            ndeSelCategPrinc = strEtatsPriberelArg.trvTreeView.Nodes[strEtatsPriberelArg.lIndiceNode];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.bNoeudConteneur = true;
            ndeSelCategPrinc.Tag = strGestionEtatPriberel;

            // Id des gestions d'états ______________ 
            szLibelleGestionEtat = "Activités à planifier par dossier";
            ndeSelCategPrinc.Nodes.Add("ActivitesAPlanifierParDossierValo", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["ActivitesAPlanifierParDossierValo"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "ActivitesAPlanifierParDossierValo";
            // Valued leaves set bChkValorisationValue, bChkValorisationEnable and
            // bDbcValorisationEnable to true, where every raw leaf sets them to false.
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.bChkValorisationEnable = true;
            strGestionEtatPriberel.bDbcValorisationEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            // bCalcValorisationOnTba becomes strRemplirTba.bCalcValorisationFrm when the filter is
            // built. No leaf of the raw root sets it.
            strGestionEtatPriberel.bCalcValorisationOnTba = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Activités budgetées par collaborateur";
            // Output group 106. Like its raw twin, the key keeps the lowercase "par" that the
            // switches must match exactly.
            ndeSelCategPrinc.Nodes.Add("ActivitesBudgeteesparCollaborateurValo", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["ActivitesBudgeteesparCollaborateurValo"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "ActivitesBudgeteesparCollaborateurValo";
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.bChkValorisationEnable = true;
            strGestionEtatPriberel.bDbcValorisationEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bCalcValorisationOnTba = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Activités restant à planifier";
            ndeSelCategPrinc.Nodes.Add("ActivitesRestantPlanifValo", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["ActivitesRestantPlanifValo"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "ActivitesRestantPlanifValo";
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.bChkValorisationEnable = true;
            strGestionEtatPriberel.bDbcValorisationEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bCalcValorisationOnTba = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Activités totalement planifiées";
            ndeSelCategPrinc.Nodes.Add("ActivitesTotalementPlanifieesValo", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["ActivitesTotalementPlanifieesValo"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "ActivitesTotalementPlanifieesValo";
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.bChkValorisationEnable = true;
            strGestionEtatPriberel.bDbcValorisationEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bCalcValorisationOnTba = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Planning par dossier : totaux mensuels";
            ndeSelCategPrinc.Nodes.Add("ActivitesPlanifieesDossierParMoisValo", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["ActivitesPlanifieesDossierParMoisValo"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "ActivitesPlanifieesDossierParMoisValo";
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.bChkValorisationEnable = true;
            strGestionEtatPriberel.bDbcValorisationEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            // The monthly valued dossier totals use grouping 1 like the raw monthly entries and
            // also set bPeriodeTrimestre. The quarterly entry just below uses grouping 2 and does
            // not set it.
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesImposees;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 1;
            strGestionEtatPriberel.strDatesForEtat.bPeriodeTrimestre = true;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bCalcValorisationOnTba = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Planning par dossier : totaux trimestriels";
            // The dossier quarterly entry (group 112) and the mission/activity quarterly entry
            // (group 113) are the only leaves with grouping 2. Both are filled by Tgi07's
            // LancerRemplirEtatsTempBudgAct05WithValoWithStruEtatBudget, while their monthly
            // counterparts use BudgAct04.
            ndeSelCategPrinc.Nodes.Add("ActivitesPlanifieesDossierParTrimValo", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["ActivitesPlanifieesDossierParTrimValo"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "ActivitesPlanifieesDossierParTrimValo";
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.bChkValorisationEnable = true;
            strGestionEtatPriberel.bDbcValorisationEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesImposees;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 2;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bCalcValorisationOnTba = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Planning par mission / activité : totaux mensuels";
            // Output group 111. It sits after the group-112 entry in the tree, so the group
            // number, not the tree position, identifies the report.
            ndeSelCategPrinc.Nodes.Add("ActivitesPlanifieesMisActParMoisValo", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["ActivitesPlanifieesMisActParMoisValo"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "ActivitesPlanifieesMisActParMoisValo";
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.bChkValorisationEnable = true;
            strGestionEtatPriberel.bDbcValorisationEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesImposees;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 1;
            strGestionEtatPriberel.strDatesForEtat.bPeriodeTrimestre = true;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bCalcValorisationOnTba = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;

            szLibelleGestionEtat = "Planning par mission / activité : totaux trimestriels";
            ndeSelCategPrinc.Nodes.Add("ActivitesPlanifieesMisActParTrimValo", szLibelleGestionEtat, 8);
            ndeSelGestionEtat = ndeSelCategPrinc.Nodes["ActivitesPlanifieesMisActParTrimValo"];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = "ActivitesPlanifieesMisActParTrimValo";
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.bChkValorisationEnable = true;
            strGestionEtatPriberel.bDbcValorisationEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.bDbcRspEquipeEnable = strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesImposees;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 2;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            strGestionEtatPriberel.bOngletAttribut02Visible = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bRechInBudgetsActivites = true;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetDetaille = false;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bCalcValorisationOnTba = true;
            ndeSelGestionEtat.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            ndeSelGestionEtat.Tag = strGestionEtatPriberel;
        }

        /// <summary>
        /// Lancer le chargement des états (niveau d'accès)
        /// et éventuellement la suppression des états déjà listés dans le tree view 
        /// </summary>
        /// <param name="strEtatsPriberelArg"></param>
        /// <param name="bSupprTreeViewArg"></param>
        public void LancerChargerTreeViewForEtatsPriberel02(ref StruEtatsPriberel strEtatsPriberelArg, bool bSupprTreeViewArg)
        {
            // Déclarations ___________________________ 
            TreeView01 TreeView01 = new TreeView01(this.ArgumentsDAO, this.ClassesDAO);
            // Starts false and becomes true only through one of the two rights checks below.
            bool bChargerPlanningsValo = false;

            // Init diverses __________________________
            if (bSupprTreeViewArg == true)
            {
                // With bSupprTreeViewArg false nothing is removed, yet lIndiceNode is still reset
                // to -1 below. The lookup by position then reaches the new root only if the tree
                // had no root nodes, so a caller passing false needs an empty tree.
                TreeView01.SupprimerAllNodesOnTreeView(ref strEtatsPriberelArg.trvTreeView);
            }
            // The image list is assigned before any node is added. Nodes use indexes 1 and 8 in
            // it, and ImageIndex 3 applies to any node without its own index.
            strEtatsPriberelArg.trvTreeView.ImageList = this.DataGridView01.ChargerListeImagesForTreeView();
            strEtatsPriberelArg.trvTreeView.ImageIndex = 3;
            strEtatsPriberelArg.lIndiceNode = -1;
            // The raw planning root is always loaded; only the valued root depends on the rights
            // checks below.
            ChargerEtatsPriberelForTreeView01(ref strEtatsPriberelArg);


            // A super user gets the valued root with no further check. Any other user needs
            // bDroitValorisationBudgetsUtilisateur to return true, and both checks use
            // strEtatsPriberelArg.strArg.
            if (this.ClassesDAO.CoalaIni02.bDroitsSuperUtilisateur(strEtatsPriberelArg.strArg, true, true)== false)
            {
                if (this.ClassesDAO.CoalaIni02.bDroitValorisationBudgetsUtilisateur(strEtatsPriberelArg.strArg, true) == true)
                {
                    bChargerPlanningsValo = true;
                }
            }
            else
            {
                bChargerPlanningsValo = true;
            }
            if (bChargerPlanningsValo == true)
            {
                ChargerEtatsPriberelForTreeView02(ref strEtatsPriberelArg);
            }

            //Déployer le tree : afficher en entier ou tout masquer
            strEtatsPriberelArg.trvTreeView.ExpandAll();
        }

        //---------------------------------------------
        /// <param name="szCodeEtatArg"></param>
        /// <returns></returns>
        private int? viRenvGrpEtatSortieWithCode(string szCodeEtatArg)
        {
            //Déclarations lancement méthode _________________ 
            int? viRenvGrpEtatSortieWithCodeRet;

            //---------------------------------------------
            switch (szCodeEtatArg)
            {
                // Each report code maps to the output group the filter carries. Valued reports use
                // the raw report's number plus 100 (ActivitesRestantPlanifBrut 7,
                // ActivitesRestantPlanifValo 107), and the quarterly valued reports take 112 and
                // 113. A new code must be added here, in the tree, and in the switch of
                // LancerEtatsBudgetsFromPriberelEtats02.
                case "TpsCollaboWithAdrCumul":
                    // Groups 1 to 4 are the daily and weekly planning entries of the raw root,
                    // numbered in tree order.
                    viRenvGrpEtatSortieWithCodeRet = 1;
                    break;
                case "TpsCollaboWithOutAdrCumul":
                    viRenvGrpEtatSortieWithCodeRet = 2;
                    break;
                case "TpsCollaboRecapHebdomadaire":
                    viRenvGrpEtatSortieWithCodeRet = 3;
                    break;
                case "TpsDossierWithoutAdr":
                    viRenvGrpEtatSortieWithCodeRet = 4;
                    break;
                case "ActivitesAPlanifierParDossierBrut":
                    viRenvGrpEtatSortieWithCodeRet = 5;
                    break;
                case "ActivitesBudgeteesparCollaborateurBrut":
                    viRenvGrpEtatSortieWithCodeRet = 6;
                    break;
                case "ActivitesRestantPlanifBrut":
                    viRenvGrpEtatSortieWithCodeRet = 7;
                    break;
                case "ActivitesTotalementPlanifieesBrut":
                    viRenvGrpEtatSortieWithCodeRet = 8;
                    break;
                case "EcartActivitesParCollaboParMois":
                    viRenvGrpEtatSortieWithCodeRet = 9;
                    break;
                case "ActivitesPlanifieesDossierParMoisBrut":
                    viRenvGrpEtatSortieWithCodeRet = 10;
                    break;
                case "ActivitesPlanifieesMisActParMoisBrut":
                    viRenvGrpEtatSortieWithCodeRet = 11;
                    break;
                case "ActivitesAPlanifierParDossierValo":
                    viRenvGrpEtatSortieWithCodeRet = 105;
                    break;
                case "ActivitesBudgeteesparCollaborateurValo":
                    viRenvGrpEtatSortieWithCodeRet = 106;
                    break;
                case "ActivitesRestantPlanifValo":
                    viRenvGrpEtatSortieWithCodeRet = 107;
                    break;
                case "ActivitesTotalementPlanifieesValo":
                    viRenvGrpEtatSortieWithCodeRet = 108;
                    break;
                case "ActivitesPlanifieesDossierParMoisValo":
                    // Dossier monthly valued is 110 and dossier quarterly 112, while
                    // mission/activity monthly is 111 and quarterly 113, so the cases here are not
                    // listed in numeric order.
                    viRenvGrpEtatSortieWithCodeRet = 110;
                    break;
                case "ActivitesPlanifieesDossierParTrimValo":
                    viRenvGrpEtatSortieWithCodeRet = 112;
                    break;
                case "ActivitesPlanifieesMisActParMoisValo":
                    viRenvGrpEtatSortieWithCodeRet = 111;
                    break;
                case "ActivitesPlanifieesMisActParTrimValo":
                    viRenvGrpEtatSortieWithCodeRet = 113;
                    break;
                default:
                    // Any code not listed falls here and gives null, including a null code or a
                    // casing variant such as "ActivitesBudgeteesParCollaborateurBrut". The int?
                    // return type allows this, and the null is stored unchanged in
                    // viGrpEtatSortieFrm.
                    viRenvGrpEtatSortieWithCodeRet = null;
                    break;
            }

            //Renvoi de la méthode ___________________
            return viRenvGrpEtatSortieWithCodeRet;
        }

        /// <param name="strEtatsPriberelArg"></param>
        /// <param name="strGestionEtatPriberelArg"></param>
        /// <param name="strTbaTbqArg"></param>
        private void RensStruFiltrePrcp01ForPriberelEtats02(
                    ref StruEtatsPriberel strEtatsPriberelArg,
                    ref StruGestionEtatPriberel strGestionEtatPriberelArg,
                    ref StruTbaTbq strTbaTbqArg)
        {
            // Overwrites, on a filter already filled by the generic
            // StruTbaTbq.RensStruFiltrePrcp01, every field this report family depends on. The
            // user's criteria come from StruEtatsPriberel, and the report's search and date flags
            // from StruGestionEtatPriberel. bSelProdTP is always forced to true.
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelProdTP = true;
            // The output group is derived from the report code; a code unknown to
            // viRenvGrpEtatSortieWithCode stores null here.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm =
                                viRenvGrpEtatSortieWithCode(strGestionEtatPriberelArg.szCodeEtat);
            // The entity code is taken from the dossier code of strDosEntite, not from
            // strDosDossier, which feeds the dossier filter further down.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm =
                                       strEtatsPriberelArg.strDosEntite.vszDosCodeDossier;
            // The start and end dates are copied straight from the user's values, with no check of
            // their order here.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut =
                                       strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin =
                                       strEtatsPriberelArg.strEtatsPriberelValues.vDateFin;
            // The team filter is touched only when a team is set. For example, vlEquNoEnreg 12
            // gives viGrpEquipeCollabo 2 and vlNoEnreqEquipe 12. A result of 0 from lNullZero
            // leaves both fields as the earlier generic fill set them. The team is matched by
            // record number, not by code.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strEqu.vlEquNoEnreg) != 0)
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpEquipeCollabo = 2;
                strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe =
                                       strEtatsPriberelArg.strEqu.vlEquNoEnreg;
            }

            // The team-lead, signing-expert and dossier-manager codes are copied as they are, null
            // included, with no group selector set beside them.
            strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeResponsableEquipe01 =
                                       strEtatsPriberelArg.strColRspEquipe.vszColCodeCollabo;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier =
                                       strEtatsPriberelArg.strEtatsPriberelValues.vszCodeExpSignataire;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01 =
                                       strEtatsPriberelArg.strEtatsPriberelValues.vszCodeRspDossier;

            // This selection pattern repeats below for billing group, dossier, collaborator and
            // mission. A record number that lNullZero turns into 0 gives group 1 with the code
            // cleared; any other number gives group 2 with that record's code. Example:
            // vlPrdNoEnreg 0 gives viGrpProduit 1 and vszCodeProduit null.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strPrd.vlPrdNoEnreg) == 0)
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpProduit = 1;
                strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit = null;
            }
            else
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpProduit = 2;
                strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit =
                                          strEtatsPriberelArg.strPrd.vszPrdCodeProduit;
            }
            // The range bounds are cleared whichever branch ran, so no range left by the earlier
            // generic fill remains beside the single-code choice. The same clearing follows the
            // billing group, dossier, collaborator and mission choices.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitDeb = null;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitFin = null;

            if (this.ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strGrp.vlGrpNoEnreg) == 0)
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact = 1;
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation = null;
            }
            else
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact = 2;
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation = 
                                           strEtatsPriberelArg.strGrp.vszGrpCodeGroupe;
            }
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb = null;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin = null;

            if (this.ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strDosDossier.vlDosNoEnreg) == 0)
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier = 1;
                strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier = null;
            }
            else
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier = 2;
                strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier =
                                           strEtatsPriberelArg.strDosDossier.vszDosCodeDossier;
            }
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb = null;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin = null;

            // The archive and lock/closure status selectors for dossiers, collaborators, missions
            // and mission budgets are copied directly from the user's ResFrm values.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive = 
                                       strEtatsPriberelArg.strEtatsPriberelValues.viGrpDosArchiveResFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive =
                                       strEtatsPriberelArg.strEtatsPriberelValues.viGrpColArchiveResFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionVerrou =
                                       strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutMissionVerrouResFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionCloture =
                                       strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutMissionClotureResFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionVerrouBudget =
                                       strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutBudgetMissionVerrouResFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionClotureBudget =
                                       strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutBudgetMissionClotureResFrm;

            // Each mission date selector, for start, end and lock dates, is copied together with
            // its bound values. The fields are independent, so their assignment order has no
            // effect.
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpDateDebutMission =
                                       strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateDebutMission;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateDebutMissionInfEgale =
                                       strEtatsPriberelArg.strEtatsPriberelValues.vDateDebMissDateInfEgale;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpDateFinMission =
                                       strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateFinMission;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateDebutMissionEgale =
                                       strEtatsPriberelArg.strEtatsPriberelValues.vDateDebMissDateEgale;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateFinMissionSupEgale =
                                       strEtatsPriberelArg.strEtatsPriberelValues.vDateFinMissDateSupEgale;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateFinMissionEgale =
                                       strEtatsPriberelArg.strEtatsPriberelValues.vDateFinMissDateEgale;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpDateVerrouillageMission =
                                       strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateVerrouillageMission;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissSupEgale =
                                       strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissSupEgale;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissInfEgale =
                                       strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissInfEgale;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissEgale =
                                       strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissEgale;

            // The collaborator choice follows the same zero-or-code pattern and reads strCol.
            // strColRspEquipe only feeds the team-lead code above.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strCol.vlColNoEnreg) == 0)
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi = 1;
                strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur = null;
            }
            else
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi = 2;
                strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur =
                                           strEtatsPriberelArg.strCol.vszColCodeCollabo;
            }
            strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb = null;
            strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin = null;

            // Only the start mission's strMic record sets the mission code. strOneMissionFin
            // contributes only its millesime to the range below.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strOneMissionDebut.strMic.vlMicNoEnreg) == 0)
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission = 1;
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission = null;
            }
            else
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission = 2;
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission =
                                           strEtatsPriberelArg.strOneMissionDebut.strMic.vszMicCodeMission;
            }
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb = null;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin = null;

            // Millesime is the one range filter built here. Only when both start and end record
            // numbers are 0 does it get group 1 with all codes null. Otherwise group 3 takes the
            // start code as lower bound and the end code as upper bound. If only one side was
            // picked, the other bound is whatever code that side's strMim holds.
            // vszMillesime001Frm is null in both branches.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strOneMissionDebut.strMim.vlMimNoEnreg) == 0 &&
                this.ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strOneMissionFin.strMim.vlMimNoEnreg) == 0)
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpMillesime = 1;
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm = null;
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm = null;
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm = null;
            }
            else
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpMillesime = 3;
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm = null;
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm =
                                                             strEtatsPriberelArg.strOneMissionDebut.strMim.vszMimCodeMillesime;
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm =
                                                             strEtatsPriberelArg.strOneMissionFin.strMim.vszMimCodeMillesime;
            }

            // The free-zone settings are assigned as a whole from the user's values.
            strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre = strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre;

            // Display options (extra data, client account name, dossier code, company name,
            // dossier manager name, signing accountant name) are each copied from their ResFrm
            // counterpart.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffDatasSupplOnEtat01Frm =
                                       strEtatsPriberelArg.strEtatsPriberelValues.bChkAffDatasSupplOnEtat01ResFrm;

            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffNomCompteClientFrm =
                                       strEtatsPriberelArg.strEtatsPriberelValues.bChkAffNomCompteClientResFrm;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffCodeDossierFrm =
                                       strEtatsPriberelArg.strEtatsPriberelValues.bChkAffCodeDossierResFrm;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffRaisonSocialeDossierFrm =
                                       strEtatsPriberelArg.strEtatsPriberelValues.bChkAffRaisonSocialeDossierResFrm;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffNomRespDossierFrm =
                                       strEtatsPriberelArg.strEtatsPriberelValues.bChkAffNomRespDossierResFrm;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffExpNomComptableSignFrm =
                                       strEtatsPriberelArg.strEtatsPriberelValues.bChkAffExpNomComptableSignResFrm;

            // From here the report-specific flags come from the settings value, not from the
            // user's criteria: valorisation calculation, search scopes, mission-budget exclusions,
            // calculation period and bRechInFactures.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bCalcValorisationFrm =
                                       strGestionEtatPriberelArg.bCalcValorisationOnTba;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRechInProductionFrm =
                                       strGestionEtatPriberelArg.bRechInProduction;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesDetaillesFrm =
                                       strGestionEtatPriberelArg.bRechInBudgetsActivites;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesGlobauxFrm =
                                       strGestionEtatPriberelArg.bRechDatasInBag;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetGlobalFrm =
                                       strGestionEtatPriberelArg.bWithoutMissionsBudgetGlobal;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetDetailleFrm =
                                       strGestionEtatPriberelArg.bWithoutMissionsBudgetDetaille;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetSansFrm =
                                       strGestionEtatPriberelArg.bWithoutMissionsBudgetSans;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.vlNoPeriodeTbaFrm =
                                       strGestionEtatPriberelArg.strDatesForEtat.vlNoPeriodeCalcul;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRechInFacturesFrm =
                                       strGestionEtatPriberelArg.bRechInFactures;
            // These processing flags are the same for every report launched here: the Tco, Mte and
            // Tba tables are filled, Tba and Tco are cleared, and break type 1 is used.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRemplirTcoFrm = true;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRemplirMteFrm = true;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRemplirTbaFrm = true;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bSupprTbaFrm = true;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bSupprTcoFrm = true;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.iTypeRuptureTbaFrm = 1;

            // Quantieme: 0 after lNullZero gives group 101 with no value; 15 gives group 2 with
            // vlQuantieme 15. The periodicity below also uses 101 for none but uses group 1, not
            // 2, when a record is chosen, so the two selectors do not share a numbering.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strEtatsPriberelValues.vlQuantiemeResFrm) == 0)
            {
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpQuantieme = 101;
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.vlQuantieme = null;
            }
            else
            {
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpQuantieme = 2;
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.vlQuantieme =
                                       strEtatsPriberelArg.strEtatsPriberelValues.vlQuantiemeResFrm;
            }

            if (this.ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregMbuResFrm) == 0)
            {
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpPeriodiciteBuaTac = 101;
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.vlNoEnreqPeriodicite = null;
            }
            else
            {
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpPeriodiciteBuaTac = 1;
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.vlNoEnreqPeriodicite =
                                       strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregMbuResFrm;
            }
            // Valorisation mode letter to group: "C" gives 1, "A" gives 2 and "N" gives 3. Any
            // other value goes to the default and gets 1, the same as "C". That includes null, an
            // empty string or lowercase "a", because the match is exact.
            switch (strEtatsPriberelArg.strEtatsPriberelValues.szCodeModeValorisation)
            {
                case "C":
                    strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpModeValorisation = 1;
                    break;
                case "A":
                    strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpModeValorisation = 2;
                    break;
                case "N":
                    strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpModeValorisation = 3;
                    break;
                default:
                    strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpModeValorisation = 1;
                    break;
            }
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpMoisTrimestreAn =
                                       strGestionEtatPriberelArg.strDatesForEtat.viGrpMoisTrimestreAn;
            // The output choice stored here is what LancerEtatsBudgetsFromPriberelEtats02 reads
            // back to choose between the Excel export ("XL") and the report viewer.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szChoixSortieForEtatPRIBEREL =
                                       strEtatsPriberelArg.szCodeChoixSortie;
            // Every launch asks for the RDLC report and uses the report code as the PDF file name,
            // for example "ActivitesRestantPlanifValo".
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bOpenEtatWithRDLC = true;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL =
                                       strGestionEtatPriberelArg.szCodeEtat;

            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bCongesPayesRttSeulsFrm = 
                                       strGestionEtatPriberelArg.bCongesPayesRttSeuls;
        }

        //---------------------------------------------
        /// <param name="strEtatsPriberelArg"></param>
        /// <param name="strGestionEtatPriberelArg"></param>
        public void LancerEtatsBudgetsFromPriberelEtats02(ref StruEtatsPriberel strEtatsPriberelArg,
                                                     ref StruGestionEtatPriberel strGestionEtatPriberelArg)
        {
            //Déclarations lancement méthode _________________ 
            StruEtatBudget strEtatBudgetLoc01 = new StruEtatBudget(this.ArgumentsDAO, this.ClassesDAO);
            // Public entry point that runs one report. Both working structures are created for
            // each call with this instance's arguments and services, so nothing from a previous
            // launch carries over. The settings value's szCodeEtat drives the output group, the
            // filler switch and the PDF name.
            StruTbaTbq strTbaTbq01Loc01 = new StruTbaTbq(this.ArgumentsDAO, this.ClassesDAO);

            //---------------------------------------------
            //Remplir première struture de filtres de tba = Parent
            strTbaTbq01Loc01.Initialize("");
            // The generic fill from the caller's strArg and SetCodeAppliEleFactAndStruArg prepare
            // the freshly initialized filter before the report-specific values are written over
            // it.
            strTbaTbq01Loc01.RensStruFiltrePrcp01(ref strEtatsPriberelArg.strArg);
            strTbaTbq01Loc01.SetCodeAppliEleFactAndStruArg();

            // This runs after the generic fill, so for every field both set, the report-specific
            // value is the one that stays.
            RensStruFiltrePrcp01ForPriberelEtats02(ref strEtatsPriberelArg, 
                                              ref strGestionEtatPriberelArg, 
                                              ref strTbaTbq01Loc01);

            // The saved copy is taken after the report-specific values are in place, so
            // strFiltrePrcp01Sau matches the filter the report runs with.
            strTbaTbq01Loc01.strFiltrePrcp01Sau = strTbaTbq01Loc01.strFiltrePrcp01.Clone();


            //Remplir table locale temp
            strEtatBudgetLoc01.Initialize();
            // The budget structure first gets its own generic filter from strArg. Its
            // strFiltrePrcp01 is then replaced by the filter built above, so the tables are filled
            // from the user's criteria. bNoAffichageFormFrm is set to false only after that
            // replacement.
            strEtatBudgetLoc01.RensStruFiltrePrcp01(ref strEtatsPriberelArg.strArg, true, false);
            strEtatBudgetLoc01.strFiltrePrcp01 = strTbaTbq01Loc01.strFiltrePrcp01;
            strEtatBudgetLoc01.strArg.strArgTrait.bNoAffichageFormFrm = false;

            // The StruTbaTbq takes its application code from the budget structure, so the output
            // call, which receives only strTbaTbq01Loc01, works with the same code as the fillers.
            strTbaTbq01Loc01.vszCodeApplicationTbaTbqFrm = strEtatBudgetLoc01.vszCodeApplicationForTbt;
            // Every report code goes through this Tba fill first. The report-specific filler
            // chosen below then runs on the same strEtatBudgetLoc01.
            this.ClassesDAO.Tgi03.LancerRemplirTableTbaWithBuaAndTagWithStruEtatBudget(ref strEtatBudgetLoc01);

            // Dispatches on the report code to the filler that builds that report's temporary
            // data. A code with no case here runs nothing in this switch, and execution goes
            // straight on to the output step with only the Tba fill done.
            switch (strGestionEtatPriberelArg.szCodeEtat)
            {
                case "TpsCollaboWithAdrCumul":
                    // The two TpsCollabo daily codes and TpsDossierWithoutAdr all share this Tgi11
                    // filler; only the weekly recap uses Tgi08.
                    this.ClassesDAO.Tgi11.LancerRemplirEtatsTempPlannColl01WithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "TpsCollaboWithOutAdrCumul":
                    this.ClassesDAO.Tgi11.LancerRemplirEtatsTempPlannColl01WithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "TpsCollaboRecapHebdomadaire":
                    this.ClassesDAO.Tgi08.LancerRemplirEtatsTempPlannColl02WithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "TpsDossierWithoutAdr":
                    this.ClassesDAO.Tgi11.LancerRemplirEtatsTempPlannColl01WithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "ActivitesAPlanifierParDossierBrut":
                    this.ClassesDAO.Tgi03.LancerRemplirEtatsTempBudgAct12WithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "ActivitesBudgeteesparCollaborateurBrut":
                    this.ClassesDAO.Tgi03.LancerRemplirEtatsTempBudgAct12WithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "ActivitesRestantPlanifBrut":
                    this.ClassesDAO.Tgi03.LancerRemplirEtatsTempBudgAct12WithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "ActivitesTotalementPlanifieesBrut":
                    this.ClassesDAO.Tgi03.LancerRemplirEtatsTempBudgAct12WithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "EcartActivitesParCollaboParMois":
                    this.ClassesDAO.Tgi10.LancerRemplirEtatsTempBudgAct03WithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "ActivitesPlanifieesDossierParMoisBrut":
                    this.ClassesDAO.Tgi10.LancerRemplirEtatsTempBudgAct03WithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "ActivitesPlanifieesMisActParMoisBrut":
                    this.ClassesDAO.Tgi10.LancerRemplirEtatsTempBudgAct03WithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "ActivitesAPlanifierParDossierValo":
                    // The four valued list codes share this Tgi07 filler. The monthly valued
                    // totals use BudgAct04 and the quarterly ones BudgAct05.
                    this.ClassesDAO.Tgi07.LancerRemplirEtatsTempBudgAct12WithValoWithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "ActivitesBudgeteesparCollaborateurValo":
                    this.ClassesDAO.Tgi07.LancerRemplirEtatsTempBudgAct12WithValoWithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "ActivitesRestantPlanifValo":
                    this.ClassesDAO.Tgi07.LancerRemplirEtatsTempBudgAct12WithValoWithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "ActivitesTotalementPlanifieesValo":
                    this.ClassesDAO.Tgi07.LancerRemplirEtatsTempBudgAct12WithValoWithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "ActivitesPlanifieesDossierParMoisValo":
                    // Both monthly valued codes, for dossier and for mission/activity, go through
                    // BudgAct04 even though their output groups differ (110 and 111).
                    this.ClassesDAO.Tgi07.LancerRemplirEtatsTempBudgAct04WithValoWithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "ActivitesPlanifieesDossierParTrimValo":
                    this.ClassesDAO.Tgi07.LancerRemplirEtatsTempBudgAct05WithValoWithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "ActivitesPlanifieesMisActParMoisValo":
                    this.ClassesDAO.Tgi07.LancerRemplirEtatsTempBudgAct04WithValoWithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
                case "ActivitesPlanifieesMisActParTrimValo":
                    this.ClassesDAO.Tgi07.LancerRemplirEtatsTempBudgAct05WithValoWithStruEtatBudget(ref strEtatBudgetLoc01);
                    break;
            }

            //marteau temp
            ArgumentsDAO.CacherFenFrmMain01();

            //Ouvrir l'état
            if (strTbaTbq01Loc01.strFiltrePrcp01.strRemplirTba.szChoixSortieForEtatPRIBEREL == "XL")
            {
                // Only the exact string "XL" selects the Excel export; any other output choice,
                // null included, opens the report viewer. The choice is read from the filter,
                // where it was copied from szCodeChoixSortie.
                this.ClassesDAO.EtatPriberel04.LancerExporterExcelForEtatsPriberel(ref strTbaTbq01Loc01);
            }
            else
            {
                // The viewer path receives the same StruTbaTbq by ref as the Excel path, with the
                // report code as its PDF name.
                this.ClassesDAO.EtatPriberel01.OpenReportViewerForTbqEtatsPriberelOpenCloseDatabase(ref strTbaTbq01Loc01);
            }
        }
        #endregion
    }
}
