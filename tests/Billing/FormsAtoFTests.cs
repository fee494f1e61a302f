/*
 * Checks that billing windows come up from the code that opens them in the application, with no
 * database server answering. Most tests hand FormsHarness.Opens the expected form type, a control
 * name to find (or null) and the expected caption. They also pass a callback that receives the
 * harness's ArgumentsDAO and ClassesDAO and triggers the window, through an action code, a module
 * method, the Handlers table, a parent form's handler found by reflection, or direct construction.
 * Optional trailing arguments carry the action code and extra argument XML. A few tests call Start
 * and Run themselves to drive a form and inspect what was shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BillingDAO;
using BillingDAO.Budgets;
using BillingDAO.ConstantsTypes;
using BillingDAO.ElementsFacturation;
using BillingDAO.Factures;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.Missions;
using BillingDAO.ProduitsCategorie;
using Xunit;

namespace Tests.Billing
{
    // The forms A to F open from their callers (no SQL Server: their Load reaches the
    // code's own error handling or an unopened recordset, the window still comes up).
    public class FormsAtoFTests
    {
        /// <summary>
        /// Each row gives the action code, the form it must open, a control expected on that form
        /// and its caption. A null control passes no name to look for, and the two choosers with an
        /// empty caption are expected to set none.
        /// </summary>
        [Theory]
        [InlineData("SAIS_PATH_FILENAME_XLS", "FrmExportExcel01", "txtPathXls", "Export vers Excel : chemin et nom de fichier")]
        [InlineData("FERMETURE_FACTURATION", "FrmFermetureFacturation01", "chkMajBulletinsLignesComptables", "Fermeture de la facturation")]
        [InlineData("DIMENSIONS_FACTURATION", "FrmDimensions01", "txtPourcentageY", "Paramètres de VALBEDOR")]
        [InlineData("TRANSFERT_MISSIONS_COMPLET", "FrmChgtMisGrp01", "chkTesterEntiteGrpDossier", "Mission(s) : changement de l'entité/groupe/dossier/mission/millésime - 127.0.0.1")]
        [InlineData("TRANSFERT_MISSIONS_SIMPLIFIE", "FrmChgtMisGrp02", "optLancerTransfertMission", "Transfert de missions simplifié")]
        [InlineData("COMPACT_GITEMPSMDB", "FrmCompactGitempsMdb01", null, "Compacter / réparer les bases GiTemps.Mdb")]
        [InlineData("GERER_DATAS_HISTO_ENTCOL", "FrmDatasHistoEntCol01", "Label15", "Données historiques entité - collaborateur")]
        [InlineData("GERER_DATAS_DISTKILOMDOQ", "FrmDistKilomDoq01", "panelGridDistKilomDoq", "Saisie des distances kilométriques sur les dossiers")]
        [InlineData("GERER_DATAS_DISTKILOMSITEGEO", "FrmDistKilomSiteGeo01", "panelGridDistKilomSiteGeo", "Saisie des distances kilométriques")]
        [InlineData("EXPORT_DATAS_DOSSIERS_XLS", "FrmExportExcelDossiers01", "TabControl1", "Export des données dossiers / contacts / collaborateurs vers Excel")]
        [InlineData("EXPORT_DATAS_PROFACMIS_XLS", "FrmExportExcelProFacReg01", "cmdExporterProduction", "Exporter vers Excel les temps, factures, missions")]
        [InlineData("AFFECTER_ACOMPTES_MAROC", "FrmAffecterAcomptesMaroc", "txtMontantMaximum", "Sage Maroc - factures - acompte et devise étrangère")]
        [InlineData("CHOISIR_ONE_DOSSIER", "FrmChoixDossier01", null, "")]
        [InlineData("CHOISIR_ONE_COLLABO", "FrmChoixCollabo02", null, "")]
        [InlineData("CHOISIR_ONE_DEVISE", "FrmChoixDevise01", null, "Choix d'une devise")]
        [InlineData("DOSSIERS_MAJ_EXO_SELECT", "FrmDossiersMajExo01", "panelCompteur01", "Export des données comptables en base SQL")]
        [InlineData("ATTACH_DB_SQL", "FrmChoixServeurInstanceSql01", "cmdAideTxtPassWordSaSql", "Choix serveur / instance Sql")]
        [InlineData("FILTRER_DOSS_MISS_FACTU", "FrmFiltreFenFactu01", "chkMasquerFacturesImprimees", "Filtrer les dossiers, missions et factures")]
        [InlineData("CREER_MISSIONS_WITH_MODELE", "FrmChoixModeleMission01", null, "Choix d'un modèle de mission")]
        [InlineData("IMPR_LSTMISS_PRIBEREL_ONE_DOSS", "FrmChoixEtatSortie01", null, "Choix de la sortie")]
        public void OpensFromItsActionCode(string action, string form, string control, string text)
        {
            // SwitchMain takes no parameter here. The action code reaches it through a and c,
            // which Opens builds from its last argument.
            FormsHarness.Opens(form, control, text, (a, c) => new TypeActionDAO(a, c).SwitchMain(), action);
        }

        [Fact]
        public void StatementsWindowOpensFromEtatFactu01()
        {
            // No action code is given to Opens, and the module method reads the harness's own
            // a.strArg just as its callers pass theirs.
            FormsHarness.Opens("FrmFactuEtats01", "TabControlAttributs", "Sage Gestion Cabinet Experts",
                (a, c) => new EtatFactu01(a, c).LancerOuvrirNewEtatsAccessVBNetWithStruArg(a.strArg));
        }

        // The argument file names the kind of invoice to add; "all missions of the entity" picks the second window.
        [Theory]
        [InlineData("FrmAjoutFactureMan01", "")]
        [InlineData("FrmAjoutFactureMan02", "<bAllMissEntiteForAddFactureManuelleFrm>1</bAllMissEntiteForAddFactureManuelleFrm>")]
        public void ManualInvoiceWindowsOpenFromFactureManuelle02(string form, string allMissions)
        {
            // Both rows run under the FORMS action with the flag for a manual invoice added from
            // the invoice window. The second row appends the all-missions flag, and the same
            // caption is expected for both windows.
            FormsHarness.Opens(form, "cmdValider", "Ajouter une facture manuelle", (a, c) => new FactureManuelle02(a, c).LancerOuvrirFormAjoutFactureManuelle(a.strArg),
                "FORMS", "<bAddFactureManuelleForFactureFrm>1</bAddFactureManuelleForFactureFrm>" + allMissions);
        }

        [Fact]
        public void NewMissionWindowOpensFromMissions05()
        {
            // LancerCreerOneMission gets its parameters only from a.strArg, the structure the
            // harness prepared.
            FormsHarness.Opens("FrmAjoutMission01", "lblInfoSelectModele", "Création d'une mission",
                (a, c) => new Missions05(a, c).LancerCreerOneMission(a.strArg));
        }

        // LettMiss11.AppelFenetresChoixForLettMissLstFact01 opens it from a grid click on an invoice
        // line: the invoice record and the period end are set, then ShowDialog.
        [Fact]
        public void InvoiceEditWindowOpensAsLettMiss11OpensIt()
        {
            // The form is built and filled by hand instead of through LettMiss11, because the grid
            // row it needs only exists when read from the base.
            FormsHarness.Opens("FrmFactureModif01", "cmdImprimerFacture", "Edition de la facture", (a, c) =>
            {
                FrmFactureModif01 form = new FrmFactureModif01(a, c);
                // Both fields must be assigned before ShowDialog, which blocks until the window
                // closes, so anything set after it would never reach the open window.
                form.gvlNoEnregFacFrm = 1;
                form.gvDatePeriodeFinVpdFrm = new DateTime(2024, 1, 31);
                form.ShowDialog();
            });
        }

        // The print mode comes from the local Coala.Ini: only CHOIX asks the user in a window.
        [Fact]
        public void PrintModeWindowOpensWhenCoalaIniSaysChoix()
        {
            // The window carries no control to check, so only its type and caption are compared.
            FormsHarness.Opens("FrmChoixImprFactures01", null, "Impression des factures", (a, c) =>
            {
                // The local Coala.Ini folder comes from the configuration object with backslashes
                // turned into slashes, so the path also works where '/' is the separator.
                // CreateDirectory does nothing if the folder already exists.
                string dir = c.CoalaIni.szPathCoalaIniLocalBin().Replace('\\', '/');
                Directory.CreateDirectory(dir);
                // The file must be written before SwitchMain reads the print mode. Its only
                // content is the [GI] section with IMPRESSIONFACTURE=CHOIX, using CRLF line ends.
                File.WriteAllText(Path.Combine(dir, "Coala.Ini"), "[GI]\r\nIMPRESSIONFACTURE=CHOIX\r\n");
                new TypeActionDAO(a, c).SwitchMain();
            }, "CHOIX_MODE_IMPR_FACTURES");
        }

        // Handlers of the module that open the window first (grid header menus get an empty grid).
        private static readonly Dictionary<string, Action<ArgumentsDAO, ClassesDAO>> Handlers = new Dictionary<string, Action<ArgumentsDAO, ClassesDAO>>
        {
            { "FrmAideContextuelle01", (a, c) => c.Library.AppelFenetreAideContextuelle("Aide") },
            { "FrmChoixProduit01", (a, c) => new ClsFrmChoixProduit01(a, c).ShowDialog() },
            { "FrmChoixProduit03", (a, c) => new ClsFrmChoixProduit03(a, c).ShowDialog() },
            { "FrmChoixCategorie02", (a, c) => new ClsChoixCategorie02(a, c).AppelFormForListeCategorie() },
            { "FrmChoixTypeBudgetMission01", (a, c) => { var g = new StruGridGenerForm(a, c); c.GestionMissions03.RenseignerTypeBudgMissTableauGeneriqueHeaderColumnForForm(ref g); } },
            { "FrmChoixInfoBancaires01", (a, c) => { var g = new StruGridGenerForm(a, c); c.GestionMissions03.RenseignerInfoBancairesMissTableauGeneriqueHeaderColumnForForm(ref g); } },
            { "FrmDialog01", (a, c) => { var g = new StruGridGenerForm(a, c); c.GestionMissions04.RensRefFactActPrevDateActivationHeaderColumnForForm(ref g); } },
            { "FrmChoixDatesDebutFin01", (a, c) => { var g = new StruGridGenerForm(a, c); c.Missions10.SelectNewDatesBudgetForMissionsWithStruGridGenerForm(ref g); } },
            { "FrmAjoutSemaineTypeCld01", (a, c) => { var p = new StruPlannCollPriberel(a, c); c.Calendriers02.bAddOneSemaineTypePriberelFrmPriberelCalend03(ref p); } },
            { "FrmAjoutCalendrierCld01", (a, c) => { var p = new StruPlannCollPriberel(a, c); p.Initialize(); c.Calendriers01.bAddOneCalendarCldPriberelFrmPriberelCalend02(ref p); } },
            { "FrmCreerBudgetRafale02", (a, c) => { var m = new StruModeleBudget(a, c); var g = new StruGestionModele(); c.ModelesBudgets02.LancerCreerPriberelRafaleFromModeleWithStruModeleBudget(ref m, ref g); } },
        };

        /// <summary>
        /// The form argument is the key into Handlers, so a row whose form has no entry fails with
        /// KeyNotFoundException at the lookup instead of inside the harness. Several handlers build
        /// a fresh StruGridGenerForm, StruPlannCollPriberel or StruModeleBudget and pass it by ref
        /// as their module callers do, so each window starts from an empty structure.
        /// </summary>
        [Theory]
        [InlineData("FrmAideContextuelle01", "cmdCopyClipboard", "FrmAideContextuelle01")]
        [InlineData("FrmChoixProduit01", "dbcActiviteSelectCode", "Choix du produit")]
        [InlineData("FrmChoixProduit03", "dbcActiviteSelectCode", "Sage Gestion Cabinet Experts - Choix d'un produit")]
        [InlineData("FrmChoixCategorie02", null, "Choix d'une catégorie")]
        [InlineData("FrmChoixTypeBudgetMission01", null, "Type de budget de la mission")]
        [InlineData("FrmChoixInfoBancaires01", null, "Informations bancaires")]
        [InlineData("FrmDialog01", null, "Mise à jour de la date d'activation")]
        [InlineData("FrmChoixDatesDebutFin01", null, "Dates de début et de fin")]
        [InlineData("FrmAjoutSemaineTypeCld01", "cmdValider", "Paramètres d'une nouvelle semaine type")]
        [InlineData("FrmAjoutCalendrierCld01", "dbcSemaineType", "Paramètres d'un nouveau calendrier")]
        [InlineData("FrmCreerBudgetRafale02", "dbcAnneeReconduction", "Création des budgets en rafale")]
        public void OpensFromItsHandler(string form, string control, string text)
        {
            // The table's delegate itself is the callback, and no action code is given, so the
            // harness's defaults apply.
            FormsHarness.Opens(form, control, text, Handlers[form]);
        }

        // The parent window is shown and its handler run; what follows the child window works on
        // the parent's rows, which no SQL Server filled, so its errors are not this test's.
        [Theory]
        [InlineData("FrmFiltreFenFactu01", "cmdSelectChoixLibelleMission_Click", "FrmChoixMissionCode01", null, "Choix d'une mission")]
        [InlineData("FrmFiltreFenFactu01", "cmdSelectChoixCodeMillesime_Click", "FrmChoixMissionMillesime01", null, "Choix d'un millésime")]
        [InlineData("FrmGridGener05", "cmdAddOneLineInDataGrid_Click", "FrmAjoutMissionCode01", "cmdAideCodeProduit", "Création d'un libellé de mission")]
        [InlineData("FrmGridGener06", "cmdAddOneLineInDataGrid_Click", "FrmAjoutMissionMillesime01", "lblLibelleActivite", "Création d'un millésime")]
        [InlineData("FrmModeleBudget01", "AddOneModeleFrm", "FrmAjoutModelePriberelMiss01", "dbcTypeBudgetMission", "Création d'un modèle de mission / budget")]
        [InlineData("FrmModeleBudget01", "mnuChoixDesCouleursToolStripMenuItem_Click", "FrmChoiceColorsGrid01", "chkColorsGridSetDefaultFromWindows", "Choix des couleurs pour les tableaux de saisie")]
        [InlineData("FrmPeriodicitePriberel01", "mnuAddPeriodiciteToolStripMenuItem_Click", "FrmAjoutPeriodicitePriberel01", "cmdValider", "Nouvelle périodicité / saisonnalité de budget des temps")]
        [InlineData("FrmDatasHistoEntCol01", "mnuAddQualificationToolStripMenuItem_Click", "FrmAjoutProduit01", "cmdAideCodeProduit", "Sage Gestion Cabinet Experts - Création d'une qualification")]
        [InlineData("FrmFactureModif02", "FiltrerDatasFrm", "FrmFactureModif03", "dbcCodeEntiteSelMis", "Filtrer les lignes de production")]
        [InlineData("FrmAjoutMission01", "cmdChoixCompteClient_Click", "FrmChoixCompte01", null, "Choix d'un compte")]
        [InlineData("FrmVerrDeverrMiss01", "bFixerTauxAugmentationPlanFactFrm", "FrmFixerTxAugment01", null, "Fixer l'augmentation du plan de facturation")]
        [InlineData("FrmPriberelCalend01", "AffecterUnCalendrier", "FrmChoixCalendrierPriberel01", null, "Choix d'un calendrier")]
        public void OpensFromItsParentForm(string parent, string handler, string form, string control, string text)
        {
            // Each row names a parent form, one of its methods, the child window that method
            // opens, and that child's control and caption.
            FormsHarness.Opens(form, control, text, (a, c) =>
            {
                // The parent type is looked up by name in the assembly holding FrmFactureModif01,
                // under BillingDAO.Forms, and CreateInstance picks its (ArgumentsDAO, ClassesDAO)
                // constructor. A misspelt parent makes GetType return null, and CreateInstance
                // then throws.
                Form p = (Form)Activator.CreateInstance(typeof(FrmFactureModif01).Assembly.GetType("BillingDAO.Forms." + parent), a, c);
                // Show, not ShowDialog, returns at once, so the handler can then be called on the
                // live parent window.
                p.Show();
                // The handler may be private or public, hence both flags. Click handlers such as
                // cmdX_Click and plain methods such as AddOneModeleFrm are found the same way.
                MethodInfo m = p.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                // Arguments are built per parameter type: EventArgs gets EventArgs.Empty, a by-ref
                // StruGridGenerForm (matched through GetElementType) gets a new structure, a plain
                // bool gets false, and anything else, such as the sender, gets null. For example,
                // cmdAddOneLineInDataGrid_Click(object, EventArgs) receives { null,
                // EventArgs.Empty }.
                object[] args = m.GetParameters().Select(x => x.ParameterType == typeof(EventArgs) ? EventArgs.Empty
                    : x.ParameterType.GetElementType() == typeof(StruGridGenerForm) ? new StruGridGenerForm(a, c) : x.ParameterType == typeof(bool) ? (object)false : null).ToArray();
                // Failures inside the handler arrive wrapped in TargetInvocationException and are
                // dropped, so only the child window's appearance decides the test. Errors raised
                // by Invoke itself, such as a wrong argument count, still fail it.
                try { m.Invoke(p, args); } catch (TargetInvocationException) { }
            });
        }

        // "Tout cocher" of the Facturer column's menu on the empty grid (no current cell) checks nothing and does not fail.
        [Fact]
        public void CheckAllOnTheEmptyUnplannedActivitiesGridDoesNotFail()
        {
            ClassesDAO c;
            // Start prepares the arguments for the FORMS action and returns the ClassesDAO through
            // out. The body then runs inside Run.
            ArgumentsDAO a = FormsHarness.Start("FORMS", out c);
            FormsHarness.Run(() =>
            {
                // Created as FacturationAnp01 creates it (filter from the main filter), shown without waiting.
                StruGridGenerForm g = new StruGridGenerForm(a, c);
                // A ref argument needs a variable, so a.strArg is first assigned to a local.
                StruArg arg = a.strArg;
                c.FacturationAnp01.RensStruGridGenerFormForFacturationAnp(ref arg, ref g);
                FrmFacturationAnp01 f = new FrmFacturationAnp01(a, c);
                // The form and the grid structure go by ref to the module method that fills the
                // form, before the form is shown.
                c.FacturationAnp01.RensFormFrmFacturationAnp01WithStruGridGenerForm(ref f, ref g);
                f.Show();
                // The menu field is private and read by reflection. If it were renamed, GetField
                // would return null and the GetValue call would throw.
                ContextMenuStrip menu = (ContextMenuStrip)typeof(FrmFacturationAnp01).GetField("contextMenuChkBoxFacturer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                // PerformClick raises the item's Click as a user's choice would. With no rows and
                // no current cell the handler has to return without touching a row, so the test
                // passes only if nothing is thrown.
                menu.Items["cocher"].PerformClick();
            });
        }

        // The "..." button beside the dossier/group file field opens the file picker (its Click was not wired).
        [Fact]
        public void GroupFileButtonOpensThePicker()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("FORMS", out c);
            // Run returns the forms recorded while the body ran, and the assertion searches that
            // list.
            List<SeenForm> seen = FormsHarness.Run(() =>
            {
                FrmChgtMisGrp01 f = new FrmChgtMisGrp01(a, c);
                f.Show();
                // OnClick is protected on Button, so it is invoked by reflection on the button
                // instance. That raises Click, reaching whatever handler the form attached to it.
                typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f.cmdChoixFichierDossierGroupe, new object[] { EventArgs.Empty });
            });
            // Contains passes as soon as any recorded window has that type name, whatever else was
            // shown.
            Assert.Contains(seen, s => s.Type == "DialogForm"); // Mono's window of the OpenFileDialog
        }

        // Their callers stop before them with no SQL Server (the record, mission or month they
        // check is read first), or call them from a grid cell of rows read from the base; ImprFact01
        // shows FrmChoixEtatForImprFac01 only for a count of statements it never raises. Each is
        // created as its caller creates it, and shown.
        [Theory]
        [InlineData("FrmAppliquerModeleOnMission01", "chkAvecAttributsDuBudget", "FrmAppliquerModeleOnMission01")]
        [InlineData("FrmAppliquerModeleOnMission02", "chkAvecPlanFacturation", "FrmAppliquerModeleOnMission02")]
        [InlineData("FrmAppliquerModeleOnMission03", "chkAvecListeActivitesPrevues", "FrmAppliquerModeleOnMission03")]
        [InlineData("FrmAppliquerModeleOnMission04", "chkAvecAttributsFacturation", "FrmAppliquerModeleOnMission04")]
        [InlineData("FrmEnregMissionOnModele01", "chkAvecAttributsDuBudget", "Enregistrement comme modèle de la mission")]
        [InlineData("FrmEnregMissionOnModele02", "chkAvecPlanFacturation", "FrmEnregMissionOnModele02")]
        [InlineData("FrmEnregMissionOnModele03", "chkAvecListeActivitesPrevues", "Enregistrement comme modèle de la mission")]
        [InlineData("FrmEnregMissionOnModele04", "chkAvecAttributsFacturation", "FrmEnregMissionOnModele04")]
        [InlineData("FrmChoixAcompte01", null, "Choix d'un acompte")]
        [InlineData("FrmFactureModif02", "cmdFiltrerDatas", "Détail de la ligne de facture")]
        [InlineData("FrmChoixTypeFacture01", null, "Type de facture")]
        [InlineData("FrmCreerBudgetRafale01", "panelCompteur01", "Création des budgets des temps - Sélection des dossiers")]
        [InlineData("FrmCreerMissionsRafale01", "chkAjoutMissAvecActivitesBudgetModele", "Création des missions avec le modèle")]
        [InlineData("FrmChoixGroupeDossier01", "dbcChoix", "Choix du groupe de dossiers")]
        [InlineData("FrmFactuEtats02", "chkPrendreEnCompteJournauxAN", "Grand livre client")]
        [InlineData("FrmFacturationAnp01", "panelCompteur01", "Saisie des temps : état des activités non prévues/exceptionnelles")]
        [InlineData("FrmAttachDatabase01", "cmdEmplacementBase", "Emplacement des fichiers de la base de données")]
        [InlineData("FrmChoixEtatForImprFac01", "chkFactureDocumentPrincipal", "Choix des documents de la facture à imprimer")]
        [InlineData("FrmChoixCategorie01", null, "Choix d'une catégorie")]
        [InlineData("FrmChoixCollabo01", null, "Choix d'un collaborateur")]
        [InlineData("FrmChoixCollabo03", null, "Choix d'un collaborateur")]
        [InlineData("FrmChoixCommentaire01", "dbcChoix", "Choix du libellé")]
        [InlineData("FrmChoixCompte02", "dbcChoix", "Choix du compte")]
        [InlineData("FrmChoixDocxForFiliere01", null, "Choix du document de la filière")]
        [InlineData("FrmChoixDossier02", "dbcChoix", "Choix du dossier")]
        [InlineData("FrmChoixGroupeFacturation01", "dbcChoix", "Choix du groupe de facturation")]
        [InlineData("FrmChoixGroupeFacturation02", "dbcChoix", "Choix du groupe de facturation")]
        [InlineData("FrmChoixJourCalendrier01", "calJour", "Choix du jour")]
        [InlineData("FrmChoixMillesime01", null, "Choix d'un millésime")]
        [InlineData("FrmChoixMission01", "dbcChoix", "Choix de la mission")]
        [InlineData("FrmChoixMission02", null, "Choix d'une mission")]
        [InlineData("FrmChoixPeriodicitePRIBEREL01", null, "Choix d'une périodicité")]
        [InlineData("FrmChoixProduit02", "dbcActiviteSelectCode", "Choix du produit")]
        [InlineData("FrmChoixProduit04", "ListView1", "Choix du produit")]
        [InlineData("FrmChoixProduit05", null, "Choix d'un produit")]
        [InlineData("FrmChoixSectionAnalytique02", "dbcChoix", "Choix de la section analytique")]
        [InlineData("FrmChoixSemaineType01", "dbcSemaineType", "Choix de la semaine type")]
        public void OpensAsItsCallerCreatesIt(string form, string control, string text)
        {
            // The form type is found by name, as the parent forms are above, and shown modally.
            // The using disposes it after ShowDialog returns, since closing a modal form does not
            // dispose it.
            FormsHarness.Opens(form, control, text, (a, c) =>
            {
                using (Form f = (Form)Activator.CreateInstance(typeof(FrmFactureModif01).Assembly.GetType("BillingDAO.Forms." + form), a, c))
                    f.ShowDialog();
            });
        }

        // ARCH_DESARCH_DOSS_GRPDOSS: the group picker offers the groups of the client Coala.ini
        // (plain entries), without the inactive files' group for a user who is not a system user.
        [Fact]
        public void GroupPickerOffersTheClientCoalaIniGroups()
        {
            // A new GUID-named folder under the temp directory holds this test's client Coala.Ini,
            // so runs never share one.
            string client = Path.Combine(Path.GetTempPath(), "bgrp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(client);
            // DISQUES ties L1 to the client folder, and DOSSIERS lists two quoted groups on L1:
            // GRP1 and DOSSIERS INACTIFS.
            File.WriteAllText(Path.Combine(client, "Coala.Ini"), "[Configuration]\r\nDISQUES=L1 " + client + "\r\nDOSSIERS=\"GRP1\":L1\\GRP1;\"DOSSIERS INACTIFS\":L1\\INACTIFS\r\n");
            ClassesDAO c;
            // The extra argument XML points szPathRacineCoalaExe at the client folder where the
            // Coala.Ini was just written.
            ArgumentsDAO a = FormsHarness.Start("ARCH_DESARCH_DOSS_GRPDOSS", out c, "<szPathRacineCoalaExe>" + client + "</szPathRacineCoalaExe>");
            // gbWithoutDossiersInactifs is set in the initializer, so it is in place before Show
            // raises Load.
            using (FrmChoixGroupeDossier01 form = new FrmChoixGroupeDossier01(a, c) { gbWithoutDossiersInactifs = true })
            {
                form.Show();
                // The combo is found by name at any depth among the form's controls. Its items are
                // compared as strings, in order, so exactly one entry, GRP1, is expected.
                Assert.Equal(new[] { "GRP1" }, ((ComboBox)form.Controls.Find("dbcChoix", true)[0]).Items.Cast<string>());
            }
        }

        // FactureManuelle02.LancerOuvrirFormAjoutAvoirFacture reads the sold invoice first; the
        // window gets the credit-note structure it builds.
        [Fact]
        public void CreditNoteWindowOpensAsFactureManuelle02OpensIt()
        {
            FormsHarness.Opens("FrmAjoutFactureMan03", "cmdValider", "Créer un avoir", (a, c) =>
            {
                StruFactureMan man = new StruFactureMan(a, c);
                // Initialize runs first, so the structure is set up before the filter and
                // attributes are copied into it.
                man.Initialize();
                StruArg arg = a.strArg;
                // The main filter is taken from a local copy of a.strArg because the method takes
                // it by ref.
                man.RensStruFiltrePrcp01(ref arg);
                // EnumTypeFactureForAdd.Avoir selects the credit-note kind for the copied
                // attributes.
                man.CopyAttributes(false, EnumTypeFactureForAdd.Avoir, null);
                FrmAjoutFactureMan03 form = new FrmAjoutFactureMan03(a, c);
                // gStrFactureMan must be assigned before ShowDialog, which blocks until the window
                // closes.
                form.gStrFactureMan = man;
                form.ShowDialog();
            });
        }
    }
}
