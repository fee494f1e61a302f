/*
 * Checks that the billing windows from G to O come up from their callers, with no database server
 * answering. FormsHarness.Opens gets the expected type, control name and caption, plus a callback
 * that reaches the window through an action code, a parent form's menu, a module method or direct
 * construction. Windows whose Load or closing would need the base are only constructed, and their
 * caption or controls are checked without showing them. The private Click and Item helpers find a
 * menu item by name in a parent form's ToolStrips, searching submenus depth first, and click it.
 */
using System.Linq;
using System.Windows.Forms;
using BillingDAO;
using BillingDAO.Budgets;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.ImprModeleFactAndMP100;
using BillingDAO.Missions;
using BillingDAO.RelevesRelances;
using Xunit;

namespace Tests.Billing
{
    // The forms G to O open from their callers (no SQL Server here).
    public class FormsGtoOTests
    {
        /// <summary>
        /// Every row goes through SwitchMain, with the action code passed as the last argument to
        /// Opens.
        /// </summary>
        [Theory]
        [InlineData("MAINT_BASE_SQL01", "FrmMaintenanceSQL01", "tabPageDossiers1", "Maintenance Base SQL : gestion des codes, rechercher, corriger - 127.0.0.1")]
        [InlineData("MAINT_BASE_SQL02", "FrmMaintenanceSQL02", "cmdMissLancer", "Maintenance Base SQL : production, facturation, missions - 127.0.0.1")]
        [InlineData("MAINT_BASE_SQL04", "FrmMaintenanceSQL04", "cmdChangerCodesDossier", "Changement de codes dossier - 127.0.0.1")]
        [InlineData("MAINT_BASE_SQL05", "FrmMaintenanceSQL05", "Label12", "Maintenance : suppression des obligations légales - 127.0.0.1")]
        [InlineData("MAINT_BASE_SQL06", "FrmMaintenanceSQL06", "dbcCodeEntiteSelProd", "Mettre à nul la date de génération de prélèvement des factures - 127.0.0.1")]
        [InlineData("MAINT_BASE_SQL07", "FrmMaintenanceSQL07", "txtTableName", "Export sous format SQL - 127.0.0.1")]
        [InlineData("MAINT_BASE_SQL08", "FrmMaintenanceSQL08", "grpSupprDatasExo", "Suppression des exercices comptables - 127.0.0.1")]
        [InlineData("MAINT_BASE_SQL09", "FrmMaintenanceSQL09", "cmdLancerSupprExos", "Suppression des données indicateurs sociaux")]
        [InlineData("GERER_CODES_PRODUITS", "FrmGestionCodeProduits01", "trvActivites", "Gestion des codes produits")]
        [InlineData("MODIF_TAUX_TVA_MISSIONS", "FrmModifTauxTVA01", "txtTauxTVASaisi", "Affectation du taux de TVA de l'entité aux missions")]
        [InlineData("MODIF_COMPTE_VENTE_MISFACMOF", "FrmModifComptesRegMisFac01", "txtCompteNew", "Modification des comptes de vente")]
        [InlineData("GESTION_MISSIONCODE", "FrmGridGener05", "cmdEnregDataGridView", "Libellés et codes mission")]
        [InlineData("GESTION_MISSIONMILLESIME", "FrmGridGener06", "cmdEnregDataGridView", "Millésimes des missions")]
        [InlineData("RAZ_CHGTMISSION_GITEMPSMDB", "FrmGridGener02", "panelGrid01", "Suppression de l'historique des transferts de mission")]
        public void OpensFromItsActionCode(string action, string form, string control, string text)
        {
            FormsHarness.Opens(form, control, text, (a, c) => new TypeActionDAO(a, c).SwitchMain(), action);
        }

        // These jobs run only on a fully installed site (the flag abNewLifeFlagMajStruBaseOthDatFrm).
        [Theory]
        [InlineData("INSTALL_AUTRE_INSTANCE_SQL_PORTABLE", "FrmInstanceSqlPortable01", "grpDefinitionInstance", "Installation de l'instance Sql Server du portable")]
        [InlineData("MAJ_INSTALL_SQL_FOR_SERVEUR", "FrmInstanceSqlServeur01", "txtPathDatabaseGI", "Installation de l'instance Sql Server du serveur")]
        [InlineData("MAJ_MODIFY_IDENTIF_SQL_FOR_SERVEUR", "FrmInstanceSqlServeur02", "txtPassWordSaSql", "Modifier les identifiants Sql Server du serveur")]
        [InlineData("MAINTENANCE_BASESQL_SERVEUR", "FrmMaintenanceBaseSql", "optActiveAutoShrink", "Maintenance de la base SQL")]
        public void SqlServerWindowsOpenFromTheirActionCodesOnAnInstalledSite(string action, string form, string control, string text)
        {
            // The extra XML sets abNewLifeFlagMajStruBaseOthDatFrm to 1 in the argument file,
            // ahead of the action code that needs it.
            FormsHarness.Opens(form, control, text, (a, c) => new TypeActionDAO(a, c).SwitchMain(), action,
                "<abNewLifeFlagMajStruBaseOthDatFrm>1</abNewLifeFlagMajStruBaseOthDatFrm>");
        }

        // The class manager is created as ClassesAppli01 creates it and never shown (closing it saves in the base).
        [Theory]
        [InlineData("mnuAppliquerUnFiltreToolStripMenuItem", "FrmGestionClasses02", "txtClaRangClassement", "Choix du filtre : gestionnaire de classes")]
        [InlineData("ConfigurerLesRepertoiresToolStripMenuItem", "FrmGestionClasses03", "txtPathSauverVersionParc", "Configuration")]
        public void ClassManagerMenusOpenTheirWindows(string item, string form, string control, string text)
        {
            // The parent is created and clicked without being shown, and the using disposes it
            // once the click returns.
            FormsHarness.Opens(form, control, text, (a, c) =>
            {
                // Click searches the parent's ToolStrips even though the parent was never
                // displayed.
                using (FrmGestionClasses01 parent = new FrmGestionClasses01(a, c))
                    Click(parent, item);
            });
        }

        // Adding services asks for the deletion options only of a system user.
        [Theory]
        [InlineData("mnuMajDatasModelesDevisAjoutPrestToolStripMenuItem", "FrmModeleDevis02", "chkSupprPrestations", "Mettre à jour les données des modèles de devis")]
        [InlineData("mnuMajDatasModelesDevisMajPrestToolStripMenuItem", "FrmModeleDevis03", "cmdSelectPrestation", "Mettre à jour les données des modèles de devis")]
        [InlineData("mnuMajDatasModelesDevisSupprPrestToolStripMenuItem", "FrmModeleDevis04", "chkSupprInPrestations", "Modèles de devis : supprimer une prestation")]
        public void QuoteModelMenusOpenTheirWindows(string item, string form, string control, string text)
        {
            // szUserIdCoala SYSTEME makes the harness user a system user, which the first row's
            // window requires.
            FormsHarness.Opens(form, control, text, (a, c) =>
            {
                // Unlike the class manager, this parent is shown before the click and is not
                // disposed by the test.
                FrmModeleDevis01 parent = new FrmModeleDevis01(a, c);
                parent.Show();
                Click(parent, item);
            }, "FORMS", "<szUserIdCoala>SYSTEME</szUserIdCoala>");
        }

        // With no SQL Server their callers stop before them (the tree, grid or combo that holds the
        // chosen row is empty; the planning report's caller builds an OleDb connection, which Mono
        // lacks): each is created with the fields its caller sets and shown as it shows it.
        [Theory]
        [InlineData("FrmGridGener01", "panelGrid01", "Supprimer les activités")]
        [InlineData("FrmGridGener03", "cmdAddOneLineInDataGrid", "Budget des temps détaillés : modification des activités ponctuelles/annuelles")]
        [InlineData("FrmGridGener04", "cmdEnregDataGridView", "Planning collaborateur : envoi de l'activité vers la saisie des temps")]
        [InlineData("FrmGestionClasses04", "optCoaVersionParc", "Choix de la version Sage Production Experts")]
        [InlineData("FrmMissionAugmentRegles02", "panelDataGridRegles", "Missions : augmentation des honoraires")]
        [InlineData("FrmModeleBudget02", "chkMettreNumeroLibelleRegles", "Propagation des règles")]
        [InlineData("FrmImprPlanningMoisColl01", "optSortieExportExcel", "Imprimer le planning de la semaine")]
        public void WindowsOpenAsTheirCallersOpenThem(string form, string control, string text)
        {
            FormsHarness.Opens(form, control, text, (a, c) =>
            {
                // Each case sets the public fields its caller sets, then calls ShowDialog. The
                // default branch serves the last row, so a new row added without its own case
                // would open FrmImprPlanningMoisColl01 instead.
                switch (form)
                {
                    case "FrmGridGener01": // FrmGestionCodeProduits01's "supprimerProduits"
                        new FrmGridGener01(a, c) { gszCategorieProduit = "TP", gbNiveauSuperieurArbre = true, gszTypeTraitement = "SUPPR_PRODUITS" }.ShowDialog(); break;
                    case "FrmGridGener03": // FrmModifActAnnuellePriberel01.cmdLancer
                        new FrmGridGener03(a, c) { gszTypeTraitement = "MODIF_ACT_ANNUELLE_PRIBEREL01" }.ShowDialog(); break;
                    case "FrmGridGener04": // GestionBudgets05, a planning alert's time entry
                        new FrmGridGener04(a, c) { gszTypeTraitement = "TACHE_COLL_SAISIE_TEMPS" }.ShowDialog(); break;
                    case "FrmGestionClasses04": // FrmGestionClasses01.cmdOuvrirFichierSource
                        new FrmGestionClasses04(a, c).ShowDialog(); break;
                    case "FrmMissionAugmentRegles02": // FrmMissionAugmentRegles01.cmdValider
                        // An empty ClsAugmentHonor is assigned so the field is not null when the
                        // window opens.
                        new FrmMissionAugmentRegles02(a, c) { gClsAugmentHonorVpdFrm = new ClsAugmentHonor() }.ShowDialog(); break;
                    case "FrmModeleBudget02": // ModelesBudgets05, a click on a rule's amount
                        new FrmModeleBudget02(a, c) { gszCodeCategorieFrm = "TP" }.ShowDialog(); break;
                    default: // EtatPriberelPlannCollMois01.LancerRemplitTempPlannColl01ForPlannCollMoisDetaille
                        new FrmImprPlanningMoisColl01(a, c) { gbPlanningSemaine = true }.ShowDialog(); break;
                }
            });
        }

        // Enter in the multi-line query box of the SQL export starts a new line: it does not run the
        // export's validation (whose first check, the fields being empty, shows its message).
        [Fact]
        public void EnterInTheSqlExportQueryBoxDoesNotValidate()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("MAINT_BASE_SQL07", out c);
            // Run returns every form recorded while the body ran.
            var seen = FormsHarness.Run(() =>
            {
                FrmMaintenanceSQL07 f = new FrmMaintenanceSQL07(a, c);
                f.Show();
                // OnKeyDown is protected on Control, so it is called by reflection on the query
                // box, found by name at any depth, raising KeyDown with Return as a key press
                // would.
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(f.Controls.Find("txtRequeteSQL", true)[0], new object[] { new KeyEventArgs(Keys.Return) });
            });
            // The recorded types must be exactly the export window, so any other window recorded
            // during the key press makes the sequences differ.
            Assert.Equal(new[] { "FrmMaintenanceSQL07" }, seen.Select(s => s.Type));
        }

        // Its Load opens the base with the fatal flag and no dialog, which ends the program when no
        // SQL Server answers: the window is created as SwitchMain creates it, and checked unshown.
        [Fact]
        public void SqlMaintenance03IsCreatedAsSwitchMainCreatesIt()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("MAINT_BASE_SQL03", out c);
            // Load is raised only when a form is first shown, so constructing the form and
            // searching its controls never reaches the base.
            using (FrmMaintenanceSQL03 form = new FrmMaintenanceSQL03(a, c))
                Assert.NotEmpty(form.Controls.Find("cmdEnregistrerLfi", true));
        }

        // Shown from their callers they open, but closing them saves every control in the base,
        // one connection timeout each with no SQL Server: created as their callers create them.
        [Fact]
        public void ClassManagerAndOldLetterPrintWindowsAreCreatedAsTheirCallersCreateThem()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("FORMS", out c);
            using (FrmGestionClasses01 form = new FrmGestionClasses01(a, c))
            {
                // The caption comes from construction, so it can be compared without showing the
                // form.
                Assert.Equal("Gestionnaire de version - Sage Gestion Cabinet Experts", form.Text);
                Assert.NotEmpty(form.Controls.Find("cmdAjoutListeClassesFichiers", true));
            }
            // The second window gets the same unshown checks, and its own using disposes it.
            using (FrmImprLettMissOld01 form = new FrmImprLettMissOld01(a, c))
            {
                Assert.Equal("Imprimer la lettre de mission", form.Text);
                Assert.NotEmpty(form.Controls.Find("cmdValider", true));
            }
        }

        [Fact]
        public void BudgetModelWindowOpensFromModelesBudgets01()
        {
            // Opens is given no action code for this and the next module calls, and each method
            // reads the a.strArg the harness built.
            FormsHarness.Opens("FrmModeleBudget01", "TabControlGrids", "Sage Budgets des temps Experts - Modèles de budget",
                (a, c) => new ModelesBudgets01(a, c).LancerOuvrirModeleBudgetOrMission(a.strArg));
        }

        [Fact]
        public void InvoiceMailWindowOpensFromMailFacture01()
        {
            FormsHarness.Opens("FrmMailFacture01", "txtPathBaseFileSignature", "Envoi des factures par mail",
                (a, c) => new MailFacture01(a, c).LancerOpenFormMailFacture(a.strArg));
        }

        [Fact]
        public void ReminderMailWindowOpensFromRelevesRelances04()
        {
            // The expected caption equals the form's type name.
            FormsHarness.Opens("FrmMailRelRel01", "chkDmaAccuseLectureMailRelRel", "FrmMailRelRel01",
                (a, c) => new RelevesRelances04(a, c).LancerOpenFormMailRelRel(a.strArg));
        }

        [Fact]
        public void FeeIncreaseWindowOpensFromHonoraires01()
        {
            FormsHarness.Opens("FrmMissionAugmentRegles01", "grpSelectionRegles", "Missions : augmentation des honoraires",
                (a, c) => new Honoraires01(a, c).LancerAugmentationHonorairesMissions(a.strArg));
        }

        [Fact]
        public void QuoteModelWindowOpensFromBudgetsActivites03()
        {
            FormsHarness.Opens("FrmModeleDevis01", "panelForGrid002", "Mise à jour des données des modèles de devis",
                (a, c) => new BudgetsActivites03(a, c).LancerOuvrirMajDatasModeleDevis(a.strArg));
        }

        [Fact]
        public void PaymentModeWindowOpensFromBudgetsActivites03()
        {
            FormsHarness.Opens("FrmModeRglt01", "cmdEnregistrer", "Modes de règlement prédéfinis",
                (a, c) => new BudgetsActivites03(a, c).LancerOuvrirModeRgltPredefini(a.strArg));
        }

        [Fact]
        public void YearlyActivityWindowOpensFromBudgetsActivites03()
        {
            FormsHarness.Opens("FrmModifActAnnuellePriberel01", "grpSelectionMissions", "Budget des temps : missions",
                (a, c) => new BudgetsActivites03(a, c).LancerOuvrirModifActAnnuellePriberel01(a.strArg));
        }

        [Fact]
        public void OldLetterModelWindowOpensFromBudgetsActivites03()
        {
            FormsHarness.Opens("FrmImprLettMissOld02", "optTraitModLocalRenommer", "Lettre de mission : modifier un modèle d'impression",
                (a, c) => new BudgetsActivites03(a, c).LancerModifierModelesLettreMissionOld(a.strArg));
        }

        /// <summary>Clicks a menu item of a parent window, as the user does.</summary>
        private static void Click(Form parent, string name)
        {
            // Only ToolStrips placed directly on the parent are searched, and a MenuStrip counts
            // as one. Select is lazy, so the first strip holding a match ends the search, and
            // FirstOrDefault gives null when no strip does.
            ToolStripItem item = parent.Controls.OfType<ToolStrip>().Select(strip => Item(strip.Items, name)).FirstOrDefault(found => found != null);
            // The message names the missing item, so a renamed menu entry fails with its name
            // instead of a null reference.
            Assert.True(item != null, "no menu item " + name);
            // PerformClick raises the item's Click even though its menu is not open.
            item.PerformClick();
        }

        /// <summary>
        /// Depth-first search by Name: each item is tested before its drop-down children, and the
        /// first match in collection order is returned. For a path Outils &gt; X, X is found by the
        /// recursive call made for Outils.
        /// </summary>
        private static ToolStripItem Item(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripDropDownItem menu = item as ToolStripDropDownItem;
                // Items that are not ToolStripDropDownItem have no children, so the search moves
                // on to the next item.
                ToolStripItem found = item.Name == name ? item : menu == null ? null : Item(menu.DropDownItems, name);
                if (found != null) return found;
            }
            // Null tells the caller, or the level above in the recursion, that neither this
            // collection nor its submenus hold that name.
            return null;
        }
    }
}
