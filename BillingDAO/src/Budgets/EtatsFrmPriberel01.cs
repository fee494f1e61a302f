/*
 * Builds the tree of time-budget reports, turns one chosen report and its options into a main data
 * filter and runs it, and puts user-defined free-field titles on form controls. The tree builder
 * adds up to four root groups. Each group gets a container node and report nodes, and every node
 * carries its settings in its Tag. The valued groups are added only for users with super-user or
 * budget-valuation rights. LancerEtatsBudgetsFromPriberelEtats01 is the one path that runs a
 * report: it fills a StruTbaTbq with defaults, overrides them from the chosen options and the
 * report's settings, saves a copy, and hands it to EtatPriberel02. The two public launchers build
 * both structures in code and then take that same path.
 */
using System;
using System.Windows.Forms;
using CalneLia.BillingCore.Database;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using BillingDAO.Forms;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Builds the tree of time-budget reports, turns the options chosen for a report into the main
    /// data filter and starts it, and puts user-defined free-field titles on form controls. Every
    /// report node carries a StruGestionEtatPriberel in its Tag, and the report launchers read it back
    /// from there.
    /// </summary>
    public class EtatsFrmPriberel01
    {

        /// <summary>
        /// Shared argument object, kept so that every helper built here and in the methods below
        /// gets the same instance. The filter builder also reads DatasCopyFilesOdbcVALBEDOR from
        /// it.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Shared class set that gives this code its libraries: the rights checks in CoalaIni02,
        /// CopyLibrary.lNullZero for record numbers, EtatPriberel02 to run reports, LibraryBdd for
        /// the database connection, and RensStructTables to read rows.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Supplies the image list for the report tree; the image indexes used when nodes are added
        /// refer to that list.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Stores the two shared objects and builds each helper from the same pair, so all helpers
        /// work against one argument and class context.
        /// </summary>
        public EtatsFrmPriberel01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Adds the last root group, the mission-progress reports, with two report nodes. Both use
        /// free dates and have no break, detail or valuation options. The second node differs in
        /// two ways: bWithoutMissionsBudgetGlobal is true, which reaches
        /// bWithoutMissionsBudgetGlobalFrm in the filter, and bRechDatasInBag is true, which
        /// reaches bRechInBudgetsActivitesGlobauxFrm.
        /// </summary>
        private void ChargerEtatsPriberelForTreeView04(ref StruEtatsPriberel strEtatsPriberelArg)
        {
            StruGestionEtatPriberel strGestionEtatPriberel;
            string szCodeNode;
            string szCodeEtat = "";
            string szLibelle;
            szCodeNode = "Etats d'avancement des missions";
            // Root node added with its text as its key and with image index 1, the same index
            // every root node uses.
            strEtatsPriberelArg.trvTreeView.Nodes.Add(szCodeNode, szCodeNode, 1);
            // lIndiceNode starts at -1 (LancerChargerTreeViewForEtatsPriberel01), so the increment
            // must come before the lookup. The first root added gets index 0, the next one 1, and
            // so on.
            strEtatsPriberelArg.lIndiceNode = strEtatsPriberelArg.lIndiceNode + 1;
            // The index works only while lIndiceNode is kept in step with the count of root nodes
            // (see LancerChargerTreeViewForEtatsPriberel01). The node's text doubles as its key, but
            // roots are looked up by index, not by key.
            var tvwEtatsPriberel = strEtatsPriberelArg.trvTreeView.Nodes[strEtatsPriberelArg.lIndiceNode];
            // The container's settings start from Initialize. Only bNoeudConteneur is set, which
            // marks this node as a group rather than a report.
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.bNoeudConteneur = true;
            tvwEtatsPriberel.Tag = strGestionEtatPriberel;

            // The report code has three uses: it is the child node's key, it is szCodeEtat in the
            // Tag, and it later becomes szNameForFilePdfEtatPRIBEREL in the filter.
            szCodeEtat = "EtatAvancementMissions";
            szLibelle = "Etat d'avancement des missions en cours";
            // The child is added with the code as its key, which lets the next line find it by
            // key. If two children of one group shared a key, the key lookup would return only the
            // first of them.
            tvwEtatsPriberel.Nodes.Add(szCodeEtat, szLibelle, 8);
            var tvwEtatsPriberel01 = tvwEtatsPriberel.Nodes[szCodeEtat];
            // A new settings object, run through Initialize for each report, so that no value set
            // for the previous report carries over to this one.
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = szCodeEtat;
            // With all three break options disabled, none of the break flags can normally be
            // ticked for this report. viGrpRuptureEtatPriberel then stays null in the filter.
            strGestionEtatPriberel.bRuptMissionEnable = false;
            strGestionEtatPriberel.bRuptActiviteEnable = false;
            strGestionEtatPriberel.bRuptCollaboEnable = false;
            strGestionEtatPriberel.bImpressionDetailEnable = false;
            // Valuation is off by default here. The mode name "Collaborateur" is only the
            // displayed default; the filter takes its mode from szCodeModeValorisation in the
            // chosen options.
            strGestionEtatPriberel.bChkValorisationValue = false;
            strGestionEtatPriberel.szModeValorisationVpd = "Collaborateur";
            strGestionEtatPriberel.bDbcValorisationEnable = false;
            strGestionEtatPriberel.bDbcCollaboEnable = false;
            strGestionEtatPriberel.bDbcRspEquipeEnable = false;
            // Free dates, with a grouping of 0 and a period count of 1. viGrpMoisTrimestreAn and
            // vlNoPeriodeCalcul are copied unchanged into viGrpMoisTrimestreAn and
            // vlNoPeriodeTbaFrm of the filter.
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            // Reaches bWithoutMissionsBudgetSansFrm in the filter.
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bRechInProduction = false;
            // With bEcartBudgReel false, viEcartPriberelTempsRealises is set to null instead of 2.
            strGestionEtatPriberel.bEcartBudgReel = false;
            // bRensTagWithTba is not copied into the filter. It is passed as the last argument to
            // EtatPriberel02 when the report runs.
            strGestionEtatPriberel.bRensTagWithTba = false;
            // False for this first report and true for the second one below. The flag reaches
            // bRechInBudgetsActivitesGlobauxFrm.
            strGestionEtatPriberel.bRechDatasInBag = false;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            // All report nodes share the payment-mode context menu held in strEtatsPriberelArg.
            tvwEtatsPriberel01.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            tvwEtatsPriberel01.Tag = strGestionEtatPriberel;

            szCodeEtat = "ActivitesBudgeteesNonRealisees";
            szLibelle = "Activités budgétées non réalisées";
            tvwEtatsPriberel.Nodes.Add(szCodeEtat, szLibelle, 8);
            var tvwEtatsPriberel02 = tvwEtatsPriberel.Nodes[szCodeEtat];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = szCodeEtat;
            strGestionEtatPriberel.bRuptMissionEnable = false;
            strGestionEtatPriberel.bRuptActiviteEnable = false;
            strGestionEtatPriberel.bRuptCollaboEnable = false;
            strGestionEtatPriberel.bImpressionDetailEnable = false;
            strGestionEtatPriberel.bChkValorisationValue = false;
            strGestionEtatPriberel.szModeValorisationVpd = "Collaborateur";
            strGestionEtatPriberel.bDbcValorisationEnable = false;
            strGestionEtatPriberel.bDbcCollaboEnable = false;
            strGestionEtatPriberel.bDbcRspEquipeEnable = false;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            // Set only on this report in the group and reaches bWithoutMissionsBudgetGlobalFrm.
            // Reports that leave it unset keep the value Initialize gives.
            strGestionEtatPriberel.bWithoutMissionsBudgetGlobal = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bEcartBudgReel = false;
            strGestionEtatPriberel.bRensTagWithTba = false;
            strGestionEtatPriberel.bRechDatasInBag = true;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            tvwEtatsPriberel02.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            tvwEtatsPriberel02.Tag = strGestionEtatPriberel;

        }

        /// <summary>
        /// Adds the synthetic group (hours and valuations) with five report nodes. The first two
        /// enable every break and valuation option and use grouping 2 without setting a date mode.
        /// The last three use free dates, show the invoice category and display tabs, search
        /// invoices, and do not exclude missions without a budget.
        /// </summary>
        private void ChargerEtatsPriberelForTreeView03(ref StruEtatsPriberel strEtatsPriberelArg)
        {
            StruGestionEtatPriberel strGestionEtatPriberel;
            string szCodeNode;
            string szCodeEtat = "";
            string szLibelle;
            szCodeNode = "Etats synthétiques (heures && valorisations)";
            strEtatsPriberelArg.trvTreeView.Nodes.Add(szCodeNode, szCodeNode, 1);
            strEtatsPriberelArg.lIndiceNode = strEtatsPriberelArg.lIndiceNode + 1;
            var tvwEtatsPriberel = strEtatsPriberelArg.trvTreeView.Nodes[strEtatsPriberelArg.lIndiceNode];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.bNoeudConteneur = true;
            tvwEtatsPriberel.Tag = strGestionEtatPriberel;

            // For this report, production is not searched and there is no budget/actual gap. The
            // next report has the same settings except that both of these are turned on.
            szCodeEtat = "BudgetsDesTempsSynthetique";
            szLibelle = "Budgets synthétiques des temps valorisés";
            tvwEtatsPriberel.Nodes.Add(szCodeEtat, szLibelle, 8);
            var tvwEtatsPriberel01 = tvwEtatsPriberel.Nodes[szCodeEtat];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = szCodeEtat;
            strGestionEtatPriberel.bRuptMissionEnable = true;
            strGestionEtatPriberel.bRuptActiviteEnable = true;
            strGestionEtatPriberel.bRuptCollaboEnable = true;
            strGestionEtatPriberel.bImpressionDetailEnable = true;
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.szModeValorisationVpd = "Collaborateur";
            strGestionEtatPriberel.bDbcValorisationEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = true;
            strGestionEtatPriberel.bDbcRspEquipeEnable = true;
            // Grouping 2 is passed as it is to viGrpMoisTrimestreAn in the filter.
            // enumDatesForEtatListeFrm is not set, so it keeps the value from Initialize.
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 2;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bEcartBudgReel = false;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            tvwEtatsPriberel01.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            tvwEtatsPriberel01.Tag = strGestionEtatPriberel;

            szCodeEtat = "EcartSynthetiquePRIBERELValorises";
            szLibelle = "Ecart synthétique valorisé budget temps/temps réalisés";
            tvwEtatsPriberel.Nodes.Add(szCodeEtat, szLibelle, 8);
            var tvwEtatsPriberel02 = tvwEtatsPriberel.Nodes[szCodeEtat];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = szCodeEtat;
            strGestionEtatPriberel.bRuptMissionEnable = true;
            strGestionEtatPriberel.bRuptActiviteEnable = true;
            strGestionEtatPriberel.bRuptCollaboEnable = true;
            strGestionEtatPriberel.bImpressionDetailEnable = true;
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.szModeValorisationVpd = "Collaborateur";
            strGestionEtatPriberel.bDbcValorisationEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = true;
            strGestionEtatPriberel.bDbcRspEquipeEnable = true;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 2;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            // These two settings set this gap report apart from the one above. bRechInProduction
            // reaches bRechInProductionFrm, and bEcartBudgReel makes viEcartPriberelTempsRealises
            // 2.
            strGestionEtatPriberel.bRechInProduction = true;
            strGestionEtatPriberel.bEcartBudgReel = true;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            tvwEtatsPriberel02.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            tvwEtatsPriberel02.Tag = strGestionEtatPriberel;

            szCodeEtat = "SyntheseBudgetRealiseFacture";
            szLibelle = "Synthèse budget/réalisé/facturé (heures+ valorisation)";
            tvwEtatsPriberel.Nodes.Add(szCodeEtat, szLibelle, 8);
            var tvwEtatsPriberel03 = tvwEtatsPriberel.Nodes[szCodeEtat];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = szCodeEtat;
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.szModeValorisationVpd = "Collaborateur";
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            // The two tab flags are not copied into the filter by
            // RensStruFiltrePrcp01ForPriberelEtats01. They travel only in the node's Tag.
            strGestionEtatPriberel.bOngletCatFactureVisible = true;
            strGestionEtatPriberel.bOngletAfficherVisible = true;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            // Reaches bRechInFacturesFrm, so invoiced amounts are searched as well as budget and
            // production.
            strGestionEtatPriberel.bRechInFactures = true;
            // False here, unlike most reports, so missions that have no budget are not excluded.
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = false;
            strGestionEtatPriberel.bRechInProduction = true;
            strGestionEtatPriberel.bEcartBudgReel = true;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            tvwEtatsPriberel03.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            tvwEtatsPriberel03.Tag = strGestionEtatPriberel;

            // Same settings as the previous report, except for the forced break flag further down.
            szCodeEtat = "SyntheseBudgetRealiseActivite";
            szLibelle = "Synthèse budget/réalisé par activité (heures + valorisation)";
            tvwEtatsPriberel.Nodes.Add(szCodeEtat, szLibelle, 8);
            var tvwEtatsPriberel04 = tvwEtatsPriberel.Nodes[szCodeEtat];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = szCodeEtat;
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.szModeValorisationVpd = "Collaborateur";
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.bOngletCatFactureVisible = true;
            strGestionEtatPriberel.bOngletAfficherVisible = true;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bRechInFactures = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = false;
            strGestionEtatPriberel.bRechInProduction = true;
            strGestionEtatPriberel.bEcartBudgReel = true;
            // This forces break 6 (billing group and mission) whatever breaks the user ticked,
            // because RensStruFiltrePrcp01ForPriberelEtats01 checks this flag last.
            strGestionEtatPriberel.bRuptureGrpFactAndMission = true;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            tvwEtatsPriberel04.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            tvwEtatsPriberel04.Tag = strGestionEtatPriberel;

            szCodeEtat = "SyntheseBudgetRealiseFactureValor";
            szLibelle = "Synthèse budget/réalisé/facturé (valorisation)";
            tvwEtatsPriberel.Nodes.Add(szCodeEtat, szLibelle, 8);
            var tvwEtatsPriberel05 = tvwEtatsPriberel.Nodes[szCodeEtat];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = szCodeEtat;
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.szModeValorisationVpd = "Collaborateur";
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.bOngletCatFactureVisible = true;
            strGestionEtatPriberel.bOngletAfficherVisible = true;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bRechInFactures = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = false;
            strGestionEtatPriberel.bRechInProduction = true;
            strGestionEtatPriberel.bEcartBudgReel = true;
            // Same forced break 6 as the activity synthesis above, so the breaks the user ticks do
            // not decide this report's grouping.
            strGestionEtatPriberel.bRuptureGrpFactAndMission = true;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            tvwEtatsPriberel05.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            tvwEtatsPriberel05.Tag = strGestionEtatPriberel;

        }

        /// <summary>
        /// Adds the financially valued group with five report nodes. It is loaded only when the
        /// user has valuation rights. Each report enables valuation and sets its own date grouping
        /// and period count. The last report also searches invoices.
        /// </summary>
        private void ChargerEtatsPriberelForTreeView02(ref StruEtatsPriberel strEtatsPriberelArg)
        {
            StruGestionEtatPriberel strGestionEtatPriberel;
            string szCodeNode;
            string szCodeEtat = "";
            string szLibelle;
            szCodeNode = "Etats valorisés financièrement";
            strEtatsPriberelArg.trvTreeView.Nodes.Add(szCodeNode, szCodeNode, 1);
            strEtatsPriberelArg.lIndiceNode = strEtatsPriberelArg.lIndiceNode + 1;
            var tvwEtatsPriberel = strEtatsPriberelArg.trvTreeView.Nodes[strEtatsPriberelArg.lIndiceNode];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.bNoeudConteneur = true;
            tvwEtatsPriberel.Tag = strGestionEtatPriberel;

            // The three-year comparison uses grouping 3 with vlNoPeriodeCalcul 3. The period count
            // reaches vlNoPeriodeTbaFrm, and this is the only place where the number of years
            // compared comes from.
            szCodeEtat = "ComparatifBudgetsTroisAnsValorise";
            szLibelle = "Comparatif budgétaire sur 3 ans valorisé";
            tvwEtatsPriberel.Nodes.Add(szCodeEtat, szLibelle, 8);
            var tvwEtatsPriberel01 = tvwEtatsPriberel.Nodes[szCodeEtat];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = szCodeEtat;
            strGestionEtatPriberel.bRuptMissionEnable = true;
            // This report enables the expert-signatory and file-manager breaks instead of the
            // activity and collaborator breaks.
            strGestionEtatPriberel.bRuptExpertSignataireEnable = true;
            strGestionEtatPriberel.bRuptRspDossierEnable = true;
            strGestionEtatPriberel.bImpressionDetailEnable = true;
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.szModeValorisationVpd = "Collaborateur";
            strGestionEtatPriberel.bDbcValorisationEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = true;
            strGestionEtatPriberel.bDbcRspEquipeEnable = true;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 3;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 3;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bEcartBudgReel = false;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            tvwEtatsPriberel01.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            tvwEtatsPriberel01.Tag = strGestionEtatPriberel;

            szCodeEtat = "GrandLivreBudgetaireValorise";
            szLibelle = "Grand livre budgétaire valorisé";
            tvwEtatsPriberel.Nodes.Add(szCodeEtat, szLibelle, 8);
            var tvwEtatsPriberel02 = tvwEtatsPriberel.Nodes[szCodeEtat];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = szCodeEtat;
            strGestionEtatPriberel.bRuptMissionEnable = true;
            strGestionEtatPriberel.bRuptExpertSignataireEnable = true;
            strGestionEtatPriberel.bRuptRspDossierEnable = true;
            // The detail option starts ticked here, through bImpressionDetailValue, instead of
            // being made available through bImpressionDetailEnable.
            strGestionEtatPriberel.bImpressionDetailValue = true;
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.szModeValorisationVpd = "Collaborateur";
            strGestionEtatPriberel.bDbcValorisationEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = true;
            strGestionEtatPriberel.bDbcRspEquipeEnable = true;
            // The general ledger uses free dates with grouping 0, so the report covers the dates
            // typed in rather than a computed period.
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bEcartBudgReel = false;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            tvwEtatsPriberel02.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            tvwEtatsPriberel02.Tag = strGestionEtatPriberel;

            szCodeEtat = "BudgetsDesTempsValorises";
            szLibelle = "Budgets des temps valorisés";
            tvwEtatsPriberel.Nodes.Add(szCodeEtat, szLibelle, 8);
            var tvwEtatsPriberel03 = tvwEtatsPriberel.Nodes[szCodeEtat];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = szCodeEtat;
            strGestionEtatPriberel.bRuptMissionEnable = true;
            strGestionEtatPriberel.bRuptActiviteEnable = true;
            strGestionEtatPriberel.bRuptCollaboEnable = true;
            strGestionEtatPriberel.bImpressionDetailEnable = true;
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.szModeValorisationVpd = "Collaborateur";
            strGestionEtatPriberel.bDbcValorisationEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = true;
            strGestionEtatPriberel.bDbcRspEquipeEnable = true;
            // Flags the period as a quarter, together with grouping 1. bPeriodeTrimestre is not
            // copied into the filter.
            strGestionEtatPriberel.strDatesForEtat.bPeriodeTrimestre = true;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 1;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bEcartBudgReel = false;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            tvwEtatsPriberel03.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            tvwEtatsPriberel03.Tag = strGestionEtatPriberel;

            szCodeEtat = "EcartBudgetDesTempsValorises";
            szLibelle = "Ecart valorisé budget temps/temps réalisés";
            tvwEtatsPriberel.Nodes.Add(szCodeEtat, szLibelle, 8);
            var tvwEtatsPriberel04 = tvwEtatsPriberel.Nodes[szCodeEtat];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = szCodeEtat;
            strGestionEtatPriberel.bRuptMissionEnable = true;
            strGestionEtatPriberel.bRuptActiviteEnable = true;
            strGestionEtatPriberel.bRuptCollaboEnable = true;
            strGestionEtatPriberel.bImpressionDetailEnable = true;
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.szModeValorisationVpd = "Collaborateur";
            strGestionEtatPriberel.bDbcValorisationEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = true;
            strGestionEtatPriberel.bDbcRspEquipeEnable = true;
            strGestionEtatPriberel.strDatesForEtat.bPeriodeTrimestre = true;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 1;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            // This gap version turns on the production search and viEcartPriberelTempsRealises 2.
            // The report above has the same settings without them.
            strGestionEtatPriberel.bRechInProduction = true;
            strGestionEtatPriberel.bEcartBudgReel = true;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            tvwEtatsPriberel04.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            tvwEtatsPriberel04.Tag = strGestionEtatPriberel;

            szCodeEtat = "ComparatifCAFactureBudgete";
            szLibelle = "Comparatif CA facturé / budget valorisé sur 2 exercices";
            tvwEtatsPriberel.Nodes.Add(szCodeEtat, szLibelle, 8);
            var tvwEtatsPriberel05 = tvwEtatsPriberel.Nodes[szCodeEtat];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = szCodeEtat;
            strGestionEtatPriberel.bRuptMissionEnable = true;
            strGestionEtatPriberel.bRuptExpertSignataireEnable = true;
            strGestionEtatPriberel.bRuptRspDossierEnable = true;
            strGestionEtatPriberel.bImpressionDetailEnable = true;
            strGestionEtatPriberel.bChkValorisationValue = true;
            strGestionEtatPriberel.szModeValorisationVpd = "Collaborateur";
            strGestionEtatPriberel.bDbcValorisationEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = true;
            strGestionEtatPriberel.bDbcRspEquipeEnable = true;
            // Grouping 3 with a period count of 2 gives the two-exercise comparison.
            // bRechInFactures adds the invoiced turnover that is compared with the valued budget.
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 3;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 2;
            strGestionEtatPriberel.bRechInFactures = true;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bEcartBudgReel = false;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            tvwEtatsPriberel05.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            tvwEtatsPriberel05.Tag = strGestionEtatPriberel;

        }

        /// <summary>
        /// Adds the hours group, which every user sees, with five report nodes. No valuation flag
        /// is set for any of them, so they keep what Initialize gives. The local variable names
        /// skip 02, which has no effect.
        /// </summary>
        private void ChargerEtatsPriberelForTreeView01(ref StruEtatsPriberel strEtatsPriberelArg)
        {
            StruGestionEtatPriberel strGestionEtatPriberel;
            string szCodeNode;
            string szCodeEtat = "";
            string szLibelle;
            szCodeNode = "Etats temps (Heures)";
            strEtatsPriberelArg.trvTreeView.Nodes.Add(szCodeNode, szCodeNode, 1);
            strEtatsPriberelArg.lIndiceNode = strEtatsPriberelArg.lIndiceNode + 1;
            var tvwEtatsPriberel = strEtatsPriberelArg.trvTreeView.Nodes[strEtatsPriberelArg.lIndiceNode];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.bNoeudConteneur = true;

            tvwEtatsPriberel.Tag = strGestionEtatPriberel;

            szCodeEtat = "BudgetsDesTemps";
            szLibelle = "Budgets des temps";
            tvwEtatsPriberel.Nodes.Add(szCodeEtat, szLibelle, 8);
            var tvwEtatsPriberel01 = tvwEtatsPriberel.Nodes[szCodeEtat];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = szCodeEtat;
            strGestionEtatPriberel.bRuptMissionEnable = true;
            strGestionEtatPriberel.bRuptActiviteEnable = true;
            strGestionEtatPriberel.bRuptCollaboEnable = true;
            strGestionEtatPriberel.bImpressionDetailEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = true;
            strGestionEtatPriberel.bDbcRspEquipeEnable = true;
            // Grouping 1 with one period. This is also the setting used by the graph report and by
            // the single-file chart launcher.
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 1;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bEcartBudgReel = false;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            tvwEtatsPriberel01.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            tvwEtatsPriberel01.Tag = strGestionEtatPriberel;

            szCodeEtat = "BudgetsDesTempsGraphique";
            szLibelle = "Budgets des temps - graphiques";
            tvwEtatsPriberel.Nodes.Add(szCodeEtat, szLibelle, 8);
            var tvwEtatsPriberel03 = tvwEtatsPriberel.Nodes[szCodeEtat];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = szCodeEtat;
            strGestionEtatPriberel.bRuptMissionEnable = true;
            strGestionEtatPriberel.bRuptActiviteEnable = true;
            strGestionEtatPriberel.bRuptCollaboEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = true;
            strGestionEtatPriberel.bDbcRspEquipeEnable = true;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 1;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bEcartBudgReel = false;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            tvwEtatsPriberel03.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            tvwEtatsPriberel03.Tag = strGestionEtatPriberel;

            szCodeEtat = "EcartBudgetTempsTempsRealises";
            szLibelle = "Ecart budget temps/temps Réalisés";
            tvwEtatsPriberel.Nodes.Add(szCodeEtat, szLibelle, 8);
            var tvwEtatsPriberel04 = tvwEtatsPriberel.Nodes[szCodeEtat];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.bImpressionDetailEnable = true;
            strGestionEtatPriberel.szCodeEtat = szCodeEtat;
            strGestionEtatPriberel.bRuptMissionEnable = true;
            strGestionEtatPriberel.bRuptActiviteEnable = true;
            strGestionEtatPriberel.bRuptCollaboEnable = true;
            strGestionEtatPriberel.bImpressionDetailEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = true;
            strGestionEtatPriberel.bDbcRspEquipeEnable = true;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 1;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            // Production search and the budget/actual gap are turned on only for this report in
            // the hours group.
            strGestionEtatPriberel.bRechInProduction = true;
            strGestionEtatPriberel.bEcartBudgReel = true;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            tvwEtatsPriberel04.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            tvwEtatsPriberel04.Tag = strGestionEtatPriberel;

            szCodeEtat = "ComparatifBudgetsTroisAns";
            szLibelle = "Comparatif budgétaire sur 3 ans";
            tvwEtatsPriberel.Nodes.Add(szCodeEtat, szLibelle, 8);
            var tvwEtatsPriberel05 = tvwEtatsPriberel.Nodes[szCodeEtat];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = szCodeEtat;
            strGestionEtatPriberel.bRuptMissionEnable = true;
            strGestionEtatPriberel.bRuptExpertSignataireEnable = true;
            strGestionEtatPriberel.bRuptRspDossierEnable = true;
            strGestionEtatPriberel.bImpressionDetailEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = true;
            strGestionEtatPriberel.bDbcRspEquipeEnable = true;
            // Grouping 3 over three periods, the same as the valued three-year comparison but
            // without valuation.
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 3;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 3;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bEcartBudgReel = false;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            tvwEtatsPriberel05.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            tvwEtatsPriberel05.Tag = strGestionEtatPriberel;

            szCodeEtat = "GrandLivreBudgetaire";
            szLibelle = "Grand livre budgétaire";
            tvwEtatsPriberel.Nodes.Add(szCodeEtat, szLibelle, 8);
            var tvwEtatsPriberel06 = tvwEtatsPriberel.Nodes[szCodeEtat];
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            strGestionEtatPriberel.Initialize();
            strGestionEtatPriberel.szCodeEtat = szCodeEtat;
            strGestionEtatPriberel.bRuptMissionEnable = true;
            strGestionEtatPriberel.bRuptExpertSignataireEnable = true;
            strGestionEtatPriberel.bRuptRspDossierEnable = true;
            // The detail option cannot be changed here but starts ticked, so the general ledger
            // always asks for detail.
            strGestionEtatPriberel.bImpressionDetailEnable = false;
            strGestionEtatPriberel.bImpressionDetailValue = true;
            strGestionEtatPriberel.bDbcCollaboEnable = true;
            strGestionEtatPriberel.bDbcRspEquipeEnable = true;
            strGestionEtatPriberel.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bEcartBudgReel = false;
            strGestionEtatPriberel.bButtonHelpVisible = true;
            tvwEtatsPriberel06.ContextMenuStrip = strEtatsPriberelArg.contextMenuModeRglt;
            tvwEtatsPriberel06.Tag = strGestionEtatPriberel;

        }

        /// <summary>
        /// Rebuilds the report tree. It can clear the tree first, loads the image list, adds the
        /// hours group, adds the valued and synthetic groups only when the user has rights, adds
        /// the progress group, and expands everything. With rights, the roots are 0 hours, 1
        /// valued, 2 synthetic and 3 progress. Without rights they are 0 hours and 1 progress.
        /// </summary>
        public void LancerChargerTreeViewForEtatsPriberel01(ref StruEtatsPriberel strEtatsPriberelArg, bool bSupprTreeViewArg)
        {
            TreeView01 TreeView01Ctl;
            bool bDroitValorisBudg;
            TreeView01Ctl = new TreeView01(ArgumentsDAO, ClassesDAO);
            // Each group builder finds its root by lIndiceNode, counted from -1. The tree must
            // therefore have no root nodes before the builders run: either the caller asks for
            // clearing here or it passes an empty tree.
            if (bSupprTreeViewArg)
            {
                TreeView01Ctl.SupprimerAllNodesOnTreeView(ref strEtatsPriberelArg.trvTreeView);
            }
            // The image list must be in place before nodes are added, because every node refers to
            // an image index in it. 3 is only the tree-wide default; each added node sets its own
            // index.
            strEtatsPriberelArg.trvTreeView.ImageList = DataGridView01.ChargerListeImagesForTreeView();
            strEtatsPriberelArg.trvTreeView.ImageIndex = 3;
            strEtatsPriberelArg.lIndiceNode = -1;
            ChargerEtatsPriberelForTreeView01(ref strEtatsPriberelArg);
            bDroitValorisBudg = false;
            // The super-user check comes first. The budget-valuation check is made only for users
            // who are not super users. Either check passing gives the valued reports.
            if (!ClassesDAO.CoalaIni02.bDroitsSuperUtilisateur(strEtatsPriberelArg.strArg, true, true))
            {
                if (ClassesDAO.CoalaIni02.bDroitValorisationBudgetsUtilisateur(strEtatsPriberelArg.strArg, true))
                {
                    bDroitValorisBudg = true;
                }
            }
            else
            {
                bDroitValorisBudg = true;
            }
            if (bDroitValorisBudg)
            {
                ChargerEtatsPriberelForTreeView02(ref strEtatsPriberelArg);
                ChargerEtatsPriberelForTreeView03(ref strEtatsPriberelArg);
            }
            // The progress group is loaded last, whatever the rights, so its root index depends on
            // whether the two valued groups came before it.
            ChargerEtatsPriberelForTreeView04(ref strEtatsPriberelArg);
            strEtatsPriberelArg.trvTreeView.ExpandAll();
        }

        /// <summary>
        /// Copies the options chosen for the report (strEtatsPriberelValues) and the report's fixed
        /// settings (strGestionEtatPriberelArg) into the main filter of strTbaTbqArg. Every value
        /// written here overrides what RensStruFiltrePrcp01 put there before.
        /// </summary>
        private void RensStruFiltrePrcp01ForPriberelEtats01(ref StruEtatsPriberel strEtatsPriberelArg, ref StruGestionEtatPriberel strGestionEtatPriberelArg, ref StruTbaTbq strTbaTbqArg)
        {
            // The helper is built on the ODBC data-copy setting held in ArgumentsDAO and is used
            // here only to reset two sub-structures of the filter.
            AppliFiltrePrcp01 AppliFiltrePrcp01;
            AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // Resets the in-progress status selection with false before the five chosen status
            // flags are copied over it. Any status field not copied below keeps the value this
            // call gives.
            AppliFiltrePrcp01.SetValuesToStruSelStatutLigProdEnCours(ref strTbaTbqArg.strFiltrePrcp01.strSelStatutLigProdEnCours, false);
            strTbaTbqArg.strFiltrePrcp01.strSelStatutLigProdEnCours.bGestionEnCoursCoche = strEtatsPriberelArg.strEtatsPriberelValues.strSelStatutLigProdEnCours.bGestionEnCoursCoche;
            strTbaTbqArg.strFiltrePrcp01.strSelStatutLigProdEnCours.bRepriseANEnCoursFacturation = strEtatsPriberelArg.strEtatsPriberelValues.strSelStatutLigProdEnCours.bRepriseANEnCoursFacturation;
            strTbaTbqArg.strFiltrePrcp01.strSelStatutLigProdEnCours.bRepriseANSaisieTPFMFD = strEtatsPriberelArg.strEtatsPriberelValues.strSelStatutLigProdEnCours.bRepriseANSaisieTPFMFD;
            strTbaTbqArg.strFiltrePrcp01.strSelStatutLigProdEnCours.bRepriseANSaisieTpsSimplifiee = strEtatsPriberelArg.strEtatsPriberelValues.strSelStatutLigProdEnCours.bRepriseANSaisieTpsSimplifiee;
            strTbaTbqArg.strFiltrePrcp01.strSelStatutLigProdEnCours.bSaisieTPFMKMFD = strEtatsPriberelArg.strEtatsPriberelValues.strSelStatutLigProdEnCours.bSaisieTPFMKMFD;
            // Product categories get the same treatment: the category selection is reset, and then
            // each category flag chosen on the form is copied over it.
            AppliFiltrePrcp01.SetValuesToStruSelProdCat(ref strTbaTbqArg.strFiltrePrcp01.strSelProdCat, false);
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactFO = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactFO;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactAC = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactAC;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactACFO = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactACFO;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactCO = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactCO;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactRC = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactRC;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactRF = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactRF;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactPR = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactPR;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactRA = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactRA;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactRAFO = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactRAFO;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactACBU = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactACBU;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactACLI = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactACLI;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactRABU = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactRABU;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactRALI = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactRALI;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactFD = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactFD;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactTP = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactTP;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactBU = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactBU;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactLI = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactLI;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactFM = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactFM;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactKM = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactKM;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactAN = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactAN;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactFOAC = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactFOAC;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactFAE = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactFAE;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactEXFOAC = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactEXFOAC;
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelFactEXTP = strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactEXTP;
            // bDataImprDetailExiste selects group 1 or group 101 for the detail printing. Among
            // the callers shown, only the planning launcher sets it to true.
            if (strGestionEtatPriberelArg.bDataImprDetailExiste)
            {
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpImprimerDetailEtatPriberel = 1;
            }
            else
            {
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpImprimerDetailEtatPriberel = 101;
            }
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bImprimerDetailEtatPriberel = strEtatsPriberelArg.strEtatsPriberelValues.bImpressionDetail;
            // Set to true after the category copies, whatever the user chose, so TP production is
            // always selected.
            strTbaTbqArg.strFiltrePrcp01.strSelProdCat.bSelProdTP = true;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm = strEtatsPriberelArg.strDosEntite.vszDosCodeDossier;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = strEtatsPriberelArg.strEtatsPriberelValues.vDateFin;
            // The team filter is written only when the team record number is not 0. Otherwise
            // viGrpEquipeCollabo and vlNoEnreqEquipe keep whatever RensStruFiltrePrcp01 put there.
            if (ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strEqu.vlEquNoEnreg) != 0)
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpEquipeCollabo = 2;
                strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe = strEtatsPriberelArg.strEqu.vlEquNoEnreg;
            }
            // Copied even when no team manager was chosen, so an empty code overwrites the
            // default.
            strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeResponsableEquipe01 = strEtatsPriberelArg.strColRspEquipe.vszColCodeCollabo;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier = strEtatsPriberelArg.strEtatsPriberelValues.vszCodeExpSignataire;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier = strEtatsPriberelArg.strEtatsPriberelValues.vszCodeRspDossier;
            // Product filter fixed at group 1 with every product code and bound null. No product
            // restriction set on the form reaches the report.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpProduit = 1;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit = null;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitDeb = null;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitFin = null;
            // The same pattern repeats for billing group, file, collaborator and mission. A record
            // number of 0 gives group 1 with a null code, and any other number gives group 2 with
            // that record's code. Range bounds are always set to null.
            if (ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strGrp.vlGrpNoEnreg) == 0)
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact = 1;
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation = null;
            }
            else
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact = 2;
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation = strEtatsPriberelArg.strGrp.vszGrpCodeGroupe;
            }
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb = null;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin = null;
            // Only one file can be chosen, for example the single file set by the chart launcher.
            // A file range cannot be set from here.
            if (ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strDosDossier.vlDosNoEnreg) == 0)
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier = 1;
                strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier = null;
            }
            else
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier = 2;
                strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier = strEtatsPriberelArg.strDosDossier.vszDosCodeDossier;
            }
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb = null;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin = null;
            // The planning launcher fills strCol when it works on one collaborator. That record's
            // number is what selects group 2 here.
            if (ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strCol.vlColNoEnreg) == 0)
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi = 1;
                strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur = null;
            }
            else
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi = 2;
                strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur = strEtatsPriberelArg.strCol.vszColCodeCollabo;
            }
            strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb = null;
            strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin = null;
            // The mission code comes from strOneMissionDebut only. The end mission matters only
            // for the vintage range below.
            if (ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strOneMissionDebut.strMic.vlMicNoEnreg) == 0)
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission = 1;
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission = null;
            }
            else
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission = 2;
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission = strEtatsPriberelArg.strOneMissionDebut.strMic.vszMicCodeMission;
            }
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb = null;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin = null;
            // The vintage filter is a range. It is left open (group 1, all null) only when neither
            // the start nor the end vintage is chosen. If just one end is chosen, group 3 is used
            // anyway, and the other end's code is copied as it stands in its struct.
            if (ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strOneMissionDebut.strMim.vlMimNoEnreg) == 0
                && ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strOneMissionFin.strMim.vlMimNoEnreg) == 0)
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
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm = strEtatsPriberelArg.strOneMissionDebut.strMim.vszMimCodeMillesime;
                strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm = strEtatsPriberelArg.strOneMissionFin.strMim.vszMimCodeMillesime;
            }
            // Archive and lock/closure status groups for files, collaborators, missions and
            // mission budgets are copied straight from the form's result values.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive = strEtatsPriberelArg.strEtatsPriberelValues.viGrpDosArchiveResFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive = strEtatsPriberelArg.strEtatsPriberelValues.viGrpColArchiveResFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionVerrou = strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutMissionVerrouResFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionCloture = strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutMissionClotureResFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionVerrouBudget = strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutBudgetMissionVerrouResFrm;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionClotureBudget = strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutBudgetMissionClotureResFrm;

            // Mission start, end and lock date criteria are copied as they are, with no check that
            // the dates agree with their group value.
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpDateDebutMission = strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateDebutMission;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateDebutMissionInfEgale = strEtatsPriberelArg.strEtatsPriberelValues.vDateDebMissDateInfEgale;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpDateFinMission = strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateFinMission;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateDebutMissionEgale = strEtatsPriberelArg.strEtatsPriberelValues.vDateDebMissDateEgale;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateFinMissionSupEgale = strEtatsPriberelArg.strEtatsPriberelValues.vDateFinMissDateSupEgale;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateFinMissionEgale = strEtatsPriberelArg.strEtatsPriberelValues.vDateFinMissDateEgale;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.viGrpDateVerrouillageMission = strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateVerrouillageMission;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissSupEgale = strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissSupEgale;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissInfEgale = strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissInfEgale;
            strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissEgale = strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissEgale;
            strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre = strEtatsPriberelArg.strEtatsPriberelValues.strAffZoneLibre;
            // Display options for the report: extra data, client account name, file code, company
            // name, file manager, and signing accountant.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffDatasSupplOnEtat01Frm = strEtatsPriberelArg.strEtatsPriberelValues.bChkAffDatasSupplOnEtat01ResFrm;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffNomCompteClientFrm = strEtatsPriberelArg.strEtatsPriberelValues.bChkAffNomCompteClientResFrm;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffCodeDossierFrm = strEtatsPriberelArg.strEtatsPriberelValues.bChkAffCodeDossierResFrm;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffRaisonSocialeDossierFrm = strEtatsPriberelArg.strEtatsPriberelValues.bChkAffRaisonSocialeDossierResFrm;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffNomRespDossierFrm = strEtatsPriberelArg.strEtatsPriberelValues.bChkAffNomRespDossierResFrm;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffExpNomComptableSignFrm = strEtatsPriberelArg.strEtatsPriberelValues.bChkAffExpNomComptableSignResFrm;
            // The valuation checkbox from the form decides whether values are computed, whatever
            // bChkValorisationValue the report started with.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bCalcValorisationFrm = strEtatsPriberelArg.strEtatsPriberelValues.bChkValorisation;
            // From here to bRechInFacturesFrm, the values come from the report's fixed settings in
            // the Tag and not from the user's choices.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRechInProductionFrm = strGestionEtatPriberelArg.bRechInProduction;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesDetaillesFrm = strGestionEtatPriberelArg.bRechInBudgetsActivites;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesGlobauxFrm = strGestionEtatPriberelArg.bRechDatasInBag;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetGlobalFrm = strGestionEtatPriberelArg.bWithoutMissionsBudgetGlobal;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetDetailleFrm = strGestionEtatPriberelArg.bWithoutMissionsBudgetDetaille;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetSansFrm = strGestionEtatPriberelArg.bWithoutMissionsBudgetSans;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.vlNoPeriodeTbaFrm = strGestionEtatPriberelArg.strDatesForEtat.vlNoPeriodeCalcul;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRechInFacturesFrm = strGestionEtatPriberelArg.bRechInFactures;
            // Every run asks the report table to be emptied and refilled, so results from an
            // earlier run never mix into this one.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRemplirTbaFrm = true;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bSupprTbaFrm = true;
            // Quantième and periodicity groups are fixed at 101 with null values. The form offers
            // no choice for them.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpQuantieme = 101;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.vlQuantieme = null;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpPeriodiciteBuaTac = 101;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.vlNoEnreqPeriodicite = null;
            // Maps the valuation mode code to a group: "C" gives 1, "A" gives 2 and "N" gives 3.
            // Any other value, including null or an empty string, falls to the default of 1, the
            // same as "C".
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
            // The report's date grouping reaches the filter unchanged, for example 3 for the
            // three-year comparisons.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpMoisTrimestreAn = strGestionEtatPriberelArg.strDatesForEtat.viGrpMoisTrimestreAn;
            // Gap reports set 2. Every other report sets null, so the gap calculation is skipped.
            if (strGestionEtatPriberelArg.bEcartBudgReel)
            {
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viEcartPriberelTempsRealises = 2;
            }
            else
            {
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viEcartPriberelTempsRealises = null;
            }
            // Only one break group is kept. It starts at null and each ticked break overwrites it
            // in order, so the last ticked one wins. For example, with mission and collaborator
            // ticked the result is 3. With nothing ticked it stays null.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpRuptureEtatPriberel = null;
            if (strEtatsPriberelArg.strEtatsPriberelValues.bRuptMission)
            {
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpRuptureEtatPriberel = 1;
            }
            if (strEtatsPriberelArg.strEtatsPriberelValues.bRuptActivite)
            {
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpRuptureEtatPriberel = 2;
            }
            if (strEtatsPriberelArg.strEtatsPriberelValues.bRuptCollabo)
            {
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpRuptureEtatPriberel = 3;
            }
            if (strEtatsPriberelArg.strEtatsPriberelValues.bRuptRspDossier)
            {
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpRuptureEtatPriberel = 4;
            }
            if (strEtatsPriberelArg.strEtatsPriberelValues.bRuptExpertSignataire)
            {
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpRuptureEtatPriberel = 5;
            }
            if (strGestionEtatPriberelArg.bRuptureGrpFactAndMission)
            {
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpRuptureEtatPriberel = 6;
            }
            // The output code comes from the choice dialog, or "E" from the chart launcher. The
            // report always opens through RDLC, and its PDF name is the report code, for example
            // "GrandLivreBudgetaire".
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szChoixSortieForEtatPRIBEREL = strEtatsPriberelArg.szCodeChoixSortie;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bOpenEtatWithRDLC = true;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL = strGestionEtatPriberelArg.szCodeEtat;
            // The separate break flags are passed as well, so the report can still see every break
            // that was ticked, including those overwritten in viGrpRuptureEtatPriberel.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRuptureMissionFrm = strEtatsPriberelArg.strEtatsPriberelValues.bRuptMission;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRuptureActiviteFrm = strEtatsPriberelArg.strEtatsPriberelValues.bRuptActivite;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRuptureCollaboFrm = strEtatsPriberelArg.strEtatsPriberelValues.bRuptCollabo;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRuptureRespDossFrm = strEtatsPriberelArg.strEtatsPriberelValues.bRuptRspDossier;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRuptureExpComptFrm = strEtatsPriberelArg.strEtatsPriberelValues.bRuptExpertSignataire;
            // The gap flag is also passed as a plain boolean, next to the numeric
            // viEcartPriberelTempsRealises set above.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bEcartBudgReelFrm = strGestionEtatPriberelArg.bEcartBudgReel;
            // Only the planning launcher sets this flag, from its bCongesPayesRttSeulsArg. Other
            // reports keep the value Initialize gives.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bCongesPayesRttSeulsFrm = strGestionEtatPriberelArg.bCongesPayesRttSeuls;
        }

        /// <summary>
        /// The single path that runs a report: it builds a StruTbaTbq, fills the default filter
        /// from strArg, applies the report overrides, keeps a copy of the final filter, and starts
        /// the table fill. The override call must come after RensStruFiltrePrcp01. If it came
        /// earlier, the defaults would overwrite the user's choices.
        /// </summary>
        public void LancerEtatsBudgetsFromPriberelEtats01(ref StruEtatsPriberel strEtatsPriberelArg, ref StruGestionEtatPriberel strGestionEtatPriberelArg)
        {
            StruTbaTbq strTbaTbq;

            strTbaTbq = new StruTbaTbq(ArgumentsDAO, ClassesDAO);
            // Initialize with an empty string must run before the filter is filled, so the
            // structure starts from its initial state.
            strTbaTbq.Initialize("");
            strTbaTbq.RensStruFiltrePrcp01(ref strEtatsPriberelArg.strArg);
            strTbaTbq.SetCodeAppliEleFactAndStruArg();

            RensStruFiltrePrcp01ForPriberelEtats01(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg, ref strTbaTbq);
            // The copy is taken after the overrides, so strFiltrePrcp01Sau holds the exact filter
            // this run used.
            strTbaTbq.strFiltrePrcp01Sau = strTbaTbq.strFiltrePrcp01.Clone();
            // The three nulls fill optional arguments that these report launches never use. The
            // report's bRensTagWithTba goes last.
            ClassesDAO.EtatPriberel02.LancerRemplirTablesSqlEtatBudgetCalcEtatsPriberelAndCalcForTagWithStruTbaTbq(ref strTbaTbq, null, null, null, strGestionEtatPriberelArg.bRensTagWithTba);
        }

        /// <summary>
        /// Opens the budget chart for one file over one calendar year. For example, vlYearPriberel 2023
        /// gives 1 Jan 2023 to 31 Dec 2023. The report always breaks by mission and goes to output
        /// "E".
        /// </summary>
        public void LancerOpenReportGraphiquePriberelDossierWithStruMissionBudget(ref StruMissionBudget strMissionBudgetArg)
        {
            StruEtatsPriberel strEtatsPriberel;
            StruGestionEtatPriberel strGestionEtatPriberel;

            // Both structures are created and then Initialized before any field is set, so every
            // value not written below keeps its initial default.
            strEtatsPriberel = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
            strGestionEtatPriberel = new StruGestionEtatPriberel();

            strEtatsPriberel.Initialize();
            strEtatsPriberel.strArg = strMissionBudgetArg.strArg;
            // Limits the run to one file. bTousDossiersConfondusEtatPriberel is false, and
            // strDosDossier is filled, which gives viGrpDossier 2 with this file's code unless the
            // file's record number reads as 0.
            strEtatsPriberel.szCodeDossierPriberelFrm = strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier;
            strEtatsPriberel.bTousDossiersConfondusEtatPriberel = false;
            strEtatsPriberel.strDosDossier = strMissionBudgetArg.strTablesMission.strDosDossier;
            // The year is passed through lNullZero before DateSerial builds the first and last day
            // of that year.
            strEtatsPriberel.strEtatsPriberelValues.vDateDebut = DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.vlYearPriberel), 1, 1);
            strEtatsPriberel.strEtatsPriberelValues.vDateFin = DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.vlYearPriberel), 12, 31);
            strEtatsPriberel.strEtatsPriberelValues.bRuptMission = true;
            strEtatsPriberel.szCodeChoixSortie = "E";

            strGestionEtatPriberel.Initialize();
            // This report code does not appear in the tree. It is used as the PDF name and as the
            // report's code.
            strGestionEtatPriberel.szCodeEtat = "BudgetsDesTempsGraphiqueOneDossierPriberel";
            strGestionEtatPriberel.bRuptMissionEnable = true;
            strGestionEtatPriberel.bRuptActiviteEnable = true;
            strGestionEtatPriberel.bRuptCollaboEnable = true;
            strGestionEtatPriberel.bDbcCollaboEnable = true;
            strGestionEtatPriberel.bDbcRspEquipeEnable = true;
            // Grouping 1 with one period, the same as the hours graph report in the tree. The date
            // range is the whole calendar year set above.
            strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 1;
            strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
            strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
            strGestionEtatPriberel.bRechInProduction = false;
            strGestionEtatPriberel.bEcartBudgReel = false;

            LancerEtatsBudgetsFromPriberelEtats01(ref strEtatsPriberel, ref strGestionEtatPriberel);
        }

        /// <summary>
        /// Runs a collaborator or team planning report over the planning's date range. The output
        /// dialog can be shown first; cancelling it launches nothing. The report code comes from
        /// the caller, and the caller's CP/RTT flag reaches bCongesPayesRttSeulsFrm.
        /// </summary>
        public void LancerOpenReportPlannCollEquipesWithStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg
                        , ref StruGestionPlannMultiColl strGestionPlannMultiCollArg
                        , string szCodeEtatPriberelArg
                        , bool bCongesPayesRttSeulsArg
                        , bool bWithChoixEtatSortieArg
                        )
        {
            StruEtatsPriberel strEtatsPriberel;
            StruGestionEtatPriberel strGestionEtatPriberel;
            bool bGestionEncoursOk;
            string szCodeChoixSortie;
            FrmChoixEtatSortie01 FrmChoixEtatSortie01Ctl;

            strEtatsPriberel = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
            strGestionEtatPriberel = new StruGestionEtatPriberel();
            bGestionEncoursOk = true;
            szCodeChoixSortie = "";

            // When no dialog is shown, szCodeChoixSortie stays the empty string from above and is
            // passed on as the output code.
            if (bWithChoixEtatSortieArg)
            {
                FrmChoixEtatSortie01Ctl = new FrmChoixEtatSortie01(ArgumentsDAO, ClassesDAO);
                FrmChoixEtatSortie01Ctl.ShowDialog();
                // gbValiderResFrm false, the case when the dialog is cancelled, stops the launch,
                // and no report table is filled.
                if (!FrmChoixEtatSortie01Ctl.gbValiderResFrm)
                {
                    bGestionEncoursOk = false;
                }
                else
                {
                    szCodeChoixSortie = FrmChoixEtatSortie01Ctl.gszChoixSortieResFrm;
                }
            }
            if (bGestionEncoursOk)
            {
                strEtatsPriberel.Initialize();
                strEtatsPriberel.strArg = strPlannCollPriberelArg.strArg;
                strEtatsPriberel.szCodeDossierPriberelFrm = null;
                // No file is fixed: the file code is null, and with strDosDossier left as
                // initialized, the file filter falls to group 1.
                strEtatsPriberel.bTousDossiersConfondusEtatPriberel = true;
                strEtatsPriberel.strEtatsPriberelValues.vDateDebut = strPlannCollPriberelArg.strPlannMultiColl.vDateDebutEtat;
                strEtatsPriberel.strEtatsPriberelValues.vDateFin = strPlannCollPriberelArg.strPlannMultiColl.vDateFinEtat;
                strEtatsPriberel.strEtatsPriberelValues.bRuptMission = true;
                strEtatsPriberel.szCodeChoixSortie = szCodeChoixSortie;
                // Detail is always printed, and bDataImprDetailExiste below selects group 1 for
                // it.
                strEtatsPriberel.strEtatsPriberelValues.bImpressionDetail = true;
                // The two flags are checked separately. If both are true, both the team filter and
                // the collaborator filter are applied.
                if (strGestionPlannMultiCollArg.bEstEquipe)
                {
                    strEtatsPriberel.strEqu = strGestionPlannMultiCollArg.strEqu;
                }
                if (strGestionPlannMultiCollArg.bEstCollab)
                {
                    strEtatsPriberel.strCol = strGestionPlannMultiCollArg.strCol;
                }

                strGestionEtatPriberel.Initialize();
                strGestionEtatPriberel.szCodeEtat = szCodeEtatPriberelArg;
                strGestionEtatPriberel.bRuptMissionEnable = true;
                strGestionEtatPriberel.bRuptActiviteEnable = true;
                strGestionEtatPriberel.bRuptCollaboEnable = true;
                strGestionEtatPriberel.bDbcCollaboEnable = true;
                strGestionEtatPriberel.bDbcRspEquipeEnable = true;
                // Grouping 0 with one period, so the report covers exactly the planning's start
                // and end dates.
                strGestionEtatPriberel.strDatesForEtat.viGrpMoisTrimestreAn = 0;
                strGestionEtatPriberel.strDatesForEtat.vlNoPeriodeCalcul = 1;
                strGestionEtatPriberel.bWithoutMissionsBudgetSans = true;
                strGestionEtatPriberel.bRechInProduction = false;
                strGestionEtatPriberel.bEcartBudgReel = false;
                strGestionEtatPriberel.bDataImprDetailExiste = true;

                // Searches both the detailed and the global activity budgets. These reach
                // bRechInBudgetsActivitesDetaillesFrm and bRechInBudgetsActivitesGlobauxFrm.
                strGestionEtatPriberel.bRechInBudgetsActivites = true;
                strGestionEtatPriberel.bRechDatasInBag = true;
                strGestionEtatPriberel.bCongesPayesRttSeuls = bCongesPayesRttSeulsArg;

                LancerEtatsBudgetsFromPriberelEtats01(ref strEtatsPriberel, ref strGestionEtatPriberel);
            }
        }

        /// <summary>
        /// Reads every free-field label that has a non-empty text and puts it on the form control
        /// whose name is the given prefix plus the field number, formatted by szCompleteJMASMH to
        /// width 2. Controls with no label row, or rows with no matching control, are left as they
        /// are.
        /// </summary>
        public void RensTitreZoneLibreOnLabelOrCheckbox(ref StruArg strArgArg, Form sFormArg, string szRadicalNameControlArg)
        {
            ADODB.Recordset rstTable;
            string szNameControl;
            string szRestorZone;
            bool bSortirDo = false;
            TableLibelleZoneLibre TableLibelleZoneLibreCtl = new TableLibelleZoneLibre();

            rstTable = new ADODB.Recordset();
            // Opens the database connection before the query. It is closed at the end through
            // strArgArg.strTbaSql, so both steps must stay in this method together.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI);
            // The IsNull test treats a null label the same as an empty one, so neither case can
            // blank a control's existing text.
            szRestorZone = "Select * From LibelleZoneLibre Where IsNull(lzlLibelleZoneLibre, '') <> ''";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTable, szRestorZone, strArgArg);
            // The loop runs only when the recordset reports at least one row. A RecordCount of -1,
            // which ADO returns for cursors that cannot count, also skips it.
            if (rstTable.RecordCount > 0)
            {
                rstTable.MoveFirst();
                bSortirDo = false;
                // Walks the rows until EOF. MoveNext on each pass moves the loop forward, and the
                // EOF branch ends it.
                while (!bSortirDo)
                {
                    if (!rstTable.EOF)
                    {
                        ClassesDAO.RensStructTables.RensStruTableLibelleZoneLibre(rstTable, TableLibelleZoneLibreCtl);
                        szNameControl = szRadicalNameControlArg + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(TableLibelleZoneLibreCtl.vlLzlNumeroZoneLibre), 2);
                        // Controls.Find with true also searches nested containers such as panels
                        // and tabs. Because Find compares keys without regard to case, the exact
                        // Name test below keeps only controls whose name matches exactly.
                        var controls = sFormArg.Controls.Find(szNameControl, true);
                        foreach (var ctlLocal in controls)
                        {
                            if (ctlLocal.Name == szNameControl)
                            {
                                ctlLocal.Text = TableLibelleZoneLibreCtl.vszLzlLibelleZoneLibre;
                            }
                        }
                        rstTable.MoveNext();
                    }
                    else
                    {
                        bSortirDo = true;
                    }
                }
            }
            // The recordset and the connection are closed after the loop, whether or not any rows
            // were found.
            rstTable.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }

    }
}
