/*
 * Checks that windows whose type names run from Q to Z, plus some of their child windows, open
 * from the module's entry points without a SQL Server. Most tests use FormsHarness.Opens: action
 * codes through SwitchMain, launchers taking strArg or a filled structure, a parent window's
 * private menu or button handler called by reflection, or direct construction followed by
 * ShowDialog. Some windows have closing handlers that need the base or end the process. For those,
 * the module is started with Start only, and the window is built and disposed without being shown,
 * so that only its title and control tree are checked.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using BillingDAO;
using BillingDAO.Budgets;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.SaisieTemps;
using BillingDAO.TgiEtats;
using Xunit;

namespace Tests.Billing
{
    // The forms Q to Z open from their callers (no SQL Server here).
    public class FormsQtoZTests
    {
        /// <summary>
        /// Same pattern as the P tests: the action code is written into the argument file, and
        /// SwitchMain must open the named window.
        /// </summary>
        [Theory]
        [InlineData("RAZ_ACCRECEPT_GITEMPSMDB", "FrmRazAccRecept01", "optRazAccReceptOneCollabo", "Supprimer l'historique des envois de temps des saisies décentralisées")]
        [InlineData("RECUP_TPS_ZENTERA", "FrmRecupZentera01", "txtPathFileNameBaseZenteraMdb", "Récupération temps Quadratus")]
        [InlineData("RECH_DOSS_INEXISTANTS_DP", "FrmRechDossiersInexistDP01", "chkArchiverDossiers", "Rechercher les dossiers inexistants comme DP")]
        [InlineData("RECH_COLL_INEXISTANTS_IN_COALA", "FrmRechCollabosInexist01", "chkArchiverCollabos", "Rechercher les collaborateurs inexistants dans Sage Production Experts")]
        [InlineData("VERR_DEVERR_MISSIONS", "FrmVerrDeverrMiss01", "panelGrid01", "Missions à déverrouiller pour le groupe")]
        [InlineData("SAISIE_IDENTIF_MP100", "FrmSage100UidPwd01", "txtUserNameMP100", "Logiciels Sage 100")]
        [InlineData("RECUP_HISTO_COLL_EXCEL", "FrmRecupHistoColl01", "txtPathFileNameExcel", "Import de l'historique des collaborateurs")]
        public void OpensFromItsActionCode(string action, string form, string control, string text)
        {
            // The action code is passed as Opens' last argument instead of the default "FORMS".
            FormsHarness.Opens(form, control, text, (a, c) => new TypeActionDAO(a, c).SwitchMain(), action);
        }

        // With a file code in the main filter RECOND_PRIBEREL_DOSSALLDOSS opens the file-level window.
        [Fact]
        public void FileBudgetRenewalWindowOpensFromItsActionCode()
        {
            // The title prefix identifies the file-level window; the all-files window below has a
            // different title.
            FormsHarness.Opens("FrmRecondBudget05", "grpOrigData", "Reconduction des budgets du dossier", (a, c) =>
            {
                // The filter is set on the arguments that Start already loaded, just before
                // SwitchMain runs. The argument file itself carries no file code.
                a.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier = "DOS01";
                new TypeActionDAO(a, c).SwitchMain();
            }, "RECOND_PRIBEREL_DOSSALLDOSS");
        }

        // Without a file code it is the all-files window, whose FormClosed saves its controls in the
        // base (no SQL Server: the modal loop does not end): created as the caller creates it, unshown.
        [Fact]
        public void AllFilesBudgetRenewalWindowIsCreatedAsItsCallerCreatesIt()
        {
            ClassesDAO c;
            // Start loads the arguments and classes without going through Run. No timer watches
            // for windows here, and nothing is shown.
            ArgumentsDAO a = FormsHarness.Start("RECOND_PRIBEREL_DOSSALLDOSS", out c);
            // The window is created with the budget type and treatment code its caller sets. The
            // using block disposes it without it ever being shown, so its Load never runs.
            using (FrmRecondBudget06 form = new FrmRecondBudget06(a, c) { gszTypeGestionBudgetMissionReconduitFrm = "PRIBEREL_DETAILLE", gszTypeTraitement = "RECOND_PRIBEREL_DOSSALLDOSS" })
            {
                Assert.StartsWith("Reconduction des budgets : tous dossiers", form.Text);
                // Controls.Find with true searches the whole control tree, so a control nested in
                // panels or tabs is also found.
                Assert.NotEmpty(form.Controls.Find("dbcAnneeReconduction", true));
            }
        }

        // Its caller asks for it before any query.
        [Fact]
        public void MissionBudgetRenewalChoiceOpensFromRecondBudgets01()
        {
            // The launcher gets a renewal structure rather than strArg alone, and the window is
            // expected before any query runs.
            FormsHarness.Opens("FrmRecondBudget01", "grpOrigData", "Reconduction des budgets de la mission", (a, c) =>
            {
                // Initialize runs on the new structure, and then strArg is copied in from the
                // loaded arguments before it is handed over by ref.
                StruRecondMission recond = new StruRecondMission(a, c);
                recond.Initialize();
                recond.strArg = a.strArg;
                c.RecondBudgets01.LancerReconduireBudgetOneMissionWithStruRecondMission(ref recond);
            });
        }

        // Windows opened by a menu or button of their parent window (created unshown as its caller does).
        [Theory]
        [InlineData("FrmRelevesRelances01", "cmdEnvoiParMail_Click", "FrmRelevesRelances03", "panelGrid01", "Envoi des relevés et relances par mail")]
        [InlineData("FrmValidationDevisLM01", "mnuSelectionnerDevisAfficherToolStripMenuItem_Click", "FrmValidationDevisLM02", "grpDevisExpires", "Choix des devis")]
        [InlineData("FrmValidationDevisLMPriberel01", "mnuSelectionnerDevisAfficherToolStripMenuItem_Click", "FrmValidationDevisLMPriberel02", "optAfficherDevisWithPriberelToCreate", "Choix des devis")]
        public void OpensFromItsParentWindow(string parent, string handler, string form, string control, string text)
        {
            // Each row gives the parent type, the private handler to call and the child window
            // expected. Only the child is recorded, because the parent is never shown.
            FormsHarness.Opens(form, control, text, (a, c) =>
            {
                // The parent type is looked up by name in the assembly that holds FrmQueryDtg01,
                // under BillingDAO.Forms, and built with (a, c). Its non-public instance handler
                // is invoked with the parent as sender and EventArgs.Empty. A wrong type or
                // handler name makes CreateInstance or the Invoke line throw, and the parent is
                // disposed when the using block ends.
                using (Form owner = (Form)Activator.CreateInstance(typeof(FrmQueryDtg01).Assembly.GetType("BillingDAO.Forms." + parent), a, c))
                    owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { owner, EventArgs.Empty });
            });
        }

        // Windows whose caller first reads the base (no SQL Server here, so it stops before them), works
        // on a grid row, or (FrmRelevesRelances04) first creates the report viewer, whose OleDb connection
        // Mono lacks: created with the values their caller gives, then shown.
        [Theory]
        [InlineData("FrmQuantiemePriberel01", "optDebutTrimestreCivil", "Modification des dates de budget")]
        [InlineData("FrmRecondBudget02", "panelForGrid333", "Reconduction des budgets détaillés")]
        [InlineData("FrmRecondBudget03", "panelForGrid222", "Reconduction des budgets globaux")]
        [InlineData("FrmRecondBudget04", "panelForGrid555", "Reconduction des budgets")]
        [InlineData("FrmRelevesRelances02", "panelValiderAnnuler", "Détail des factures : pour un dossier")]
        [InlineData("FrmRelevesRelances04", "cmdValider", "Imprimer les envois des relevés-relances par mail")]
        [InlineData("FrmRepartBudget01", "cmdAideGridRepartition", "Répartition du budget")]
        [InlineData("FrmRepartBudget02", "dbcActiviteSelectLibelle", "Budget : ajout d'une activité")]
        [InlineData("FrmRepartBudget03", "cmdAideGridRepartition", "Répartition du budget")]
        [InlineData("FrmSaisNoPatchDate01", "txtPathPatchDest", "Création d'un patch")]
        [InlineData("FrmSaisieTemps02", "optTraitAjouter", "Justificatifs")]
        [InlineData("FrmSaisieTemps03", "panelDataGridSaisieTemps", "Saisie décentralisée des frais et débours")]
        [InlineData("FrmSaisieTemps05", "dbcJustificatifsFM", "Justificatifs")]
        [InlineData("FrmSauvegarderBaseSQL01", "txtPathSauvegardeSQL", "Sauvegarder la base SQL")]
        [InlineData("FrmSiteGeo01", "panelGridSiteGeo001", "Sites géographiques")]
        [InlineData("FrmSupprProduit01", "cmdSupprimer", "Supprimer un produit")]
        [InlineData("FrmUserWinInSqlEnreg01", "txtUserNameWindows", "Enregistrer un utilisateur Windows")]
        [InlineData("FrmUserWinInSqlSuppr01", "txtUserNameWindows", "Supprimer un utilisateur Windows")]
        [InlineData("FrmValidationDevisLM03", "dbcChoixLibelle", "Libellé de la règle de facturation")]
        [InlineData("FrmValidationDevisLM04", null, "Compte et section analytique")]
        [InlineData("FrmValidationDevisLM05", "grpChoixTraitement", "Choix du code statistique")]
        [InlineData("FrmValidationDevisLM06", "grpChoixTraitement", "Propagation des règles")]
        [InlineData("FrmValidationDevisLM07", "chkCreerBudgetsTemps", "Création des missions en facturation")]
        public void OpensAsItsCallerCreatesIt(string form, string control, string text)
        {
            // The harness sets DialogResult.Cancel on a modal window, which ends ShowDialog. A
            // window closed from ShowDialog is not disposed by WinForms, so the using block
            // disposes it.
            FormsHarness.Opens(form, control, text, (a, c) => { using (Form f = AsItsCallerCreatesIt(form, a, c)) f.ShowDialog(); });
        }

        /// <summary>
        /// Builds each window with the fields its caller gives. The default case builds
        /// FrmValidationDevisLM07, so a new row needs its own case. FrmRecondBudget02 and 03 take
        /// the application code from the loaded arguments' constants rather than a fixed value.
        /// </summary>
        private static Form AsItsCallerCreatesIt(string form, ArgumentsDAO a, ClassesDAO c)
        {
            switch (form)
            {
                case "FrmQuantiemePriberel01": return new FrmQuantiemePriberel01(a, c);
                // gvlNoEnregMisOld and gvlNoEnregMisNew are given different record numbers, 1 and
                // 2.
                case "FrmRecondBudget02": return new FrmRecondBudget02(a, c) { gszOrigDataRecondBudgetBudget = "TempsSaisis", gvlNoEnregMisOld = 1, gvlNoEnregMisNew = 2, gszCodeDossier = "DOS01", gszTypeGestionBudgetMissionReconduit = "PRIBEREL_DETAILLE", gszCodeApplicationTmiForCreePriberel = a.strArg.strArgConst.vszCodeApplicationTmiFrm, gszTypeTraitement = "RECOND_PRIBEREL_ONE_MISS" };
                case "FrmRecondBudget03": return new FrmRecondBudget03(a, c) { gszOrigDataRecondBudgetBudget = "TempsSaisis", gvlNoEnregMisOld = 1, gvlNoEnregMisNew = 2, gszCodeDossierOrModele = "DOS01", gszTypeGestionBudgetMissionReconduit = "PRIBEREL_GLOBAL", gszCodeApplicationTmiForCreePriberel = a.strArg.strArgConst.vszCodeApplicationTmiFrm, gszTypeTraitement = "RECOND_PRIBEREL_ONE_MISS" };
                case "FrmRecondBudget04": return new FrmRecondBudget04(a, c) { gszOrigDataRecondBudgetBudget = "BudgetExistant", gszCodeDossier = "DOS01", gszTypeGestionBudgetMissionReconduit = "PRIBEREL_DETAILLE", gvlYearForRecondPriberel = 2024, gszTypeTraitement = "RECOND_PRIBEREL_DOSSALLDOSS" };
                case "FrmRelevesRelances02": return new FrmRelevesRelances02(a, c) { gszNoCompteForDetail = "411DOS01", gszNomDossierForDetail = "Dossier 1", gszCodeDossierForDetail = "DOS01", glNoEnregTrr = 1 };
                // The current year is passed as null, so the field takes a nullable value.
                case "FrmRelevesRelances04": return new FrmRelevesRelances04(a, c) { gbDbDossierClientEnableVpdFrm = true, gvszCodeEntiteVpdFrm = "ENT01", gvszCodeDossierVpdFrm = "DOS01", gvlYearCurrentVpdFrm = null };
                case "FrmRepartBudget01": return new FrmRepartBudget01(a, c) { gvszCodeDossierForRepartPriberelFrm = "DOS01", gvlNoEnregMissionFrm = 1, gvszTypeTraitementRepartFrm = "REPART_MIS_DETAILLE", gszTypeTraitement = "REPART_PRIBEREL_ONE_MISS" };
                case "FrmRepartBudget03": return new FrmRepartBudget03(a, c) { gvszCodeDossierForRepartPriberelFrm = "DOS01", gvlNoEnregMissionFrm = 1, gvszTypeTraitementRepartFrm = "REPART_MIS_GLOBAL", gszTypeTraitement = "REPART_PRIBEREL_ONE_MISS" };
                case "FrmRepartBudget02":
                    // The rights settings are set on the object the window holds after it is
                    // constructed, so they are assigned in separate statements.
                    FrmRepartBudget02 repart = new FrmRepartBudget02(a, c) { gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.BudgetMission, gviChoixLettreMissionFrm = 3, gviChoixVerrouProduitFrm = 1, gbCollaboObligatoireFrm = true, gviGrpColArchive = 1 };
                    repart.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = EnumDroitsPriberelFacturation.BudgetTemps;
                    repart.clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm = "DOS01";
                    return repart;
                // Both patch paths point to the system temp folder, which always exists.
                case "FrmSaisNoPatchDate01": return new FrmSaisNoPatchDate01(a, c) { gszPathPatchOrigVpdFrm = System.IO.Path.GetTempPath(), gszPathPatchDestVpdFrm = System.IO.Path.GetTempPath() };
                // A new GUID is generated for each run.
                case "FrmSaisieTemps02": return new FrmSaisieTemps02(a, c) { gbDroitModifJustifsVpdFrm = true, gszProGuidVpdFrm = Guid.NewGuid().ToString(), gszPathJustificatifsVpdFrm = System.IO.Path.GetTempPath() };
                // The selected month is March 2024, from its first day to its last.
                case "FrmSaisieTemps03": return new FrmSaisieTemps03(a, c) { gszCodeCollaboVpdFrm = "COL01", gvDateDebutMoisSelectionneFrm = new DateTime(2024, 3, 1), gvDateFinMoisSelectionneFrm = new DateTime(2024, 3, 31) };
                case "FrmSaisieTemps05": return new FrmSaisieTemps05(a, c) { gbDroitModifJustifsVpdFrm = true, gvlNoEnregProVpdFrm = 1 };
                case "FrmSauvegarderBaseSQL01": return new FrmSauvegarderBaseSQL01(a, c);
                case "FrmSiteGeo01": return new FrmSiteGeo01(a, c) { gbDroitsLectureSeuleFrm = false };
                case "FrmSupprProduit01": return new FrmSupprProduit01(a, c) { glNoEnregCafFrm = 1, glNoEnregFamFrm = 1, gviChoixLettreMissionFrm = 3, gviChoixVerrouProduitFrm = 3 };
                case "FrmUserWinInSqlEnreg01": return new FrmUserWinInSqlEnreg01(a, c);
                case "FrmUserWinInSqlSuppr01": return new FrmUserWinInSqlSuppr01(a, c);
                case "FrmValidationDevisLM03": return new FrmValidationDevisLM03(a, c) { gvlNoEnregDosEntiteFrm = 1 };
                case "FrmValidationDevisLM04": return new FrmValidationDevisLM04(a, c) { gszCodeCompteVpdFrm = "706000", gszCodeSectionAnalytiqueVpdFrm = "SA1", gszCodeEntiteVpdFrm = "ENT01", giTypeChoixCompteVpdFrm = 1 };
                case "FrmValidationDevisLM05": return new FrmValidationDevisLM05(a, c);
                case "FrmValidationDevisLM06": return new FrmValidationDevisLM06(a, c) { gbAffTexteExplicatif = false, gvDateFinMissionFrm = new DateTime(2024, 12, 31), gszCodeCategorieFrm = "HON" };
                default: return new FrmValidationDevisLM07(a, c) { gbMissionDejaCreeFrm = false, gbCreerMissFromEnteteDevisFrm = true };
            }
        }

        // Shown from FORM_RELEVES_RELANCES it opens, but its FormClosed saves every control's value
        // in the base and, with no SQL Server, its modal loop never ends: checked unshown here.
        [Fact]
        public void StatementsAndRemindersWindowIsCreatedAsSwitchMainCreatesIt()
        {
            ClassesDAO c;
            // Only Start is called, so the arguments carry FORM_RELEVES_RELANCES without the
            // rights element that Opens adds.
            ArgumentsDAO a = FormsHarness.Start("FORM_RELEVES_RELANCES", out c);
            using (FrmRelevesRelances01 form = new FrmRelevesRelances01(a, c))
            {
                // This title is checked with Equal, so it must match exactly, not just by prefix.
                Assert.Equal("Relevés et relances", form.Text);
                Assert.NotEmpty(form.Controls.Find("cmdEnvoiParMail", true));
            }
        }

        // Closing it ends the program (its FormClosed calls Environment.Exit): checked unshown.
        [Fact]
        public void TorsaniaWindowIsCreatedAsSwitchMainCreatesIt()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("ALIMENTER_BASES_MDB_TORSANIA", out c);
            // The window is created and disposed without being shown, so its FormClosed path is
            // never taken during the test.
            using (FrmTorsania01 form = new FrmTorsania01(a, c))
            {
                Assert.Equal("Mettre à jour les bases Access : TORSANIA", form.Text);
                Assert.NotEmpty(form.Controls.Find("cmdChoixBaseMdb", true));
            }
        }

        // Shown from RECUP_TPS_EXCEL / RECUP_FACTURES_EXCEL they open, but with no SQL Server their
        // closing handlers fail and the modal loop never ends: created as SwitchMain does, unshown.
        [Fact]
        public void ExcelImportWindowsAreCreatedAsSwitchMainCreatesThem()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("RECUP_TPS_EXCEL", out c);
            // Both windows are built on the same arguments started with RECUP_TPS_EXCEL.
            using (FrmRecupTempsExcel01 form = new FrmRecupTempsExcel01(a, c))
            {
                Assert.Equal("Import des temps depuis un fichier Excel", form.Text);
                Assert.NotEmpty(form.Controls.Find("cmdAideFormat7", true));
            }
            // Only the control is checked for the invoice import window; its title is not
            // asserted.
            using (FrmRecupFactureExcel01 form = new FrmRecupFactureExcel01(a, c))
                Assert.NotEmpty(form.Controls.Find("cmdChoixFileExcel", true));
        }

        [Fact]
        public void TimeEntryWindowOpensFromSaisieTemps01()
        {
            // The launcher receives strArg, and the last recorded FrmSaisieTemps01 must contain
            // the split container.
            FormsHarness.Opens("FrmSaisieTemps01", "splitContainerPrincipal", "Saisie des temps",
                (a, c) => new SaisieTemps01(a, c).LancerOuvrirSaisieTempsOneColl(a.strArg));
        }

        [Theory]
        [InlineData("FrmValidationDevisLM01", "tabPageDevisDossierEntete", "Lettre de mission : création des missions en facturation")]
        [InlineData("FrmValidationDevisLMPriberel01", "panelDataGridPriberel", "Lettre de mission : transfert des activités vers les budgets des temps")]
        [InlineData("FrmVoirCompteClient01", "panelDataGrid", "Voir le compte client")]
        public void QuoteAndAccountWindowsOpenFromBudgetsActivites03(string form, string control, string text)
        {
            // The launcher is chosen by the form name. The last branch opens
            // FrmVoirCompteClient01, and any other name added to the rows would also go to it.
            FormsHarness.Opens(form, control, text, (a, c) =>
            {
                BudgetsActivites03 caller = new BudgetsActivites03(a, c);
                if (form == "FrmValidationDevisLM01") caller.LancerOuvrirTransfererDevisVersFacturation(a.strArg);
                else if (form == "FrmValidationDevisLMPriberel01") caller.LancerOuvrirTransfererDevisVersBudgetsTemps(a.strArg);
                else caller.LancerOuvrirVoirCompteClientForMain(a.strArg);
            });
        }

        // FrmMaintenanceSQL01 sets the title, data set name and query before Tgi34 shows the grid.
        [Fact]
        public void QueryGridWindowOpensFromTgi34()
        {
            FormsHarness.Opens("FrmQueryDtg01", "dataGrid02", "Dossiers présents dans plusieurs groupes", (a, c) =>
            {
                // The title, data set name and query are stored on the arguments before Tgi34 is
                // built. The expected window title is the same string as szTitleFenetre.
                a.StruFrmQueryDtg01.szTitleFenetre = "Dossiers présents dans plusieurs groupes";
                a.StruFrmQueryDtg01.szNameDataSet = "TempEntGrpDos";
                a.StruFrmQueryDtg01.szQrySql = "Select * From TempEntGrpDos";
                // Tgi34 is built on the same arguments, so it sees the values set just above.
                new Tgi34(a, c).AfficherQueryInFrmQueryDtg01(true);
            });
        }
    }
}
