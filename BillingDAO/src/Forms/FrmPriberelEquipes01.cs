/*
 * Drives a window that shows a tree of teams and their collaborators beside tabbed grids for one
 * selected month, and opens planning, absence, alert, budget and report screens for the selected
 * node. Most actions first rebuild a StruPlannCollPriberel from the form through
 * TransfDatasToStruPlannCollPriberelFrm and hand it, often with the selected node's
 * StruGestionPlannMultiColl, to the ClassesDAO helpers. Load must run first: it reads the user's
 * rights into gStrDroitsCollPriberel, builds the context menus and the four grids, then fills the
 * month combo and the tree. Three flags gate reentry: month reloads, tree-selection handling and
 * lower-grid validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelEquipes01 : System.Windows.Forms.Form
    {        
        /// <summary>
        /// Rights loaded once in Load and copied into every StruPlannCollPriberel built afterwards.
        /// </summary>
        private BillingDAO.ConstantsTypes.StruDroitsCollPriberel gStrDroitsCollPriberel;
        /// <summary>
        /// Gate for the reload paths. LoadTreeViewAfterSelectionMonthFrm does nothing while it is
        /// false, and LoadDatasAfterSelectionMonthFrm does nothing unless it is true or the caller
        /// forces a collaborator reload. Load opens it only after menus and grids exist,
        /// trvEquipesColl_AfterSelect closes it while it loads, and FormClosed closes it again.
        /// </summary>
        private bool gbTestZonesRgltFrm;
        /// <summary>
        /// True only while LoadTreeViewAfterSelectionMonthFrm rebuilds the tree, so
        /// trvEquipesColl_AfterSelect ignores the selection changes raised by that rebuild instead
        /// of loading grids for a half-built tree.
        /// </summary>
        private bool gbLoadTreeViewFrm;
        /// <summary>
        /// Cleared while LoadGridActivitesTacTagFrm refills the lower collaborator grid and set
        /// again afterwards; dtgGridActivitesTacTag_CellValidated does nothing while it is false,
        /// so values put in by the refill are not taken for user edits. Load sets it true once the
        /// grids are built.
        /// </summary>
        private bool gbEvtValidatedActivateFrm;

        /// <summary>
        /// The grids are created in code by the AddDataGrid...Frm methods during Load, not in the
        /// designer file, so these fields are null until Load has run. The two team grids sit in
        /// the first two tab pages and are forced read-only at the end of Load.
        /// </summary>
        private BillingDAO.Libraries.CustomDataGridView dtgGridEquActPlan;
        private BillingDAO.Libraries.CustomDataGridView dtgGridEquCongesRtt;
        /// <summary>
        /// The two collaborator grids share the Collaborateur tab, in the upper and lower halves of
        /// SplitContainerGridsCollabo. They are read-only when bDroitsLectureSeulePriberelFrm is
        /// set, and their clicks and edits go through the GestionBudgets helpers.
        /// </summary>
        private BillingDAO.Libraries.CustomDataGridView dtgGridActivitesBua;
        private BillingDAO.Libraries.CustomDataGridView dtgGridActivitesTacTag;

        // Variables publiques
        public System.Nullable<System.DateTime> gvMoisSelectionneFrm;

        // Gestion des onglets :
        BillingDAO.Libraries.ClsTabControl clsTabAttributsEquActPlan = new BillingDAO.Libraries.ClsTabControl();
        /// <summary>
        /// Each ClsTabControl pairs a tab page with its bSupprime flag, which records whether the
        /// page is currently out of TabControlGrids. HideAllOngletsGridFrm and
        /// AfficherTabPageGridFrm keep flag and TabPages collection in step, so a page is not
        /// removed or added twice.
        /// </summary>
        BillingDAO.Libraries.ClsTabControl clsTabAttributsEquCongesRtt = new BillingDAO.Libraries.ClsTabControl();
        BillingDAO.Libraries.ClsTabControl clsTabAttributsCollaborateur = new BillingDAO.Libraries.ClsTabControl();

        // ContextMenuStrip
        ContextMenuStrip contextMenuNoeudPrincip = new ContextMenuStrip();
        /// <summary>
        /// One context menu per node kind: the root node, a team and a collaborator. They are built
        /// in Load and passed to the tree loader through strPlannMultiColl; every item they hold is
        /// handled by contextMenuNoeudPrincipFrm_Click.
        /// </summary>
        ContextMenuStrip contextMenuEquipe = new ContextMenuStrip();
        ContextMenuStrip contextMenuCollab = new ContextMenuStrip();

        // Classes utilisées dans cette fiche :
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Helpers built in the constructor from its two arguments. ContextMenuStrip01 adds the
        /// separators to the context menus and DataGridView01 receives the generic grid events
        /// forwarded by the dtg... handlers at the end of the class.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private BillingDAO.Libraries.ContextMenuStrip01 ContextMenuStrip01 { get; set; }
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// The helpers are created before InitializeComponent because they need only the two
        /// arguments; icon, button images and event handlers are assigned after it, because the
        /// designer code creates those controls and they are null before it runs.
        /// </summary>
        public FrmPriberelEquipes01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
                               BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ContextMenuStrip01 = new BillingDAO.Libraries.ContextMenuStrip01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new BillingDAO.Libraries.DataGridView01(ArgumentsDAO, ClassesDAO);

            InitializeComponent();

            // Ajouter toute initialisation après l'appel InitializeComponent().
            this.Icon = EnumResources.copieTableSqlSvr;
            this.cmdEtatsPlannings.Image = EnumResources.RectangleTiretsFull;
            this.cmdModifPriberelAndMissions.Image = EnumResources.RectangleAndRed;
            this.cmdPlanningCollabo.Image = EnumResources.Planning;
            this.cmdCalendPlanning.Image = EnumResources.tableau;
            this.cmdGraphiqueCollab.Image = EnumResources.graphique;
            this.cmdPlanChargeCollabo.Image = EnumResources.Collabo;
            this.cmdEtatsBudgets.Image = EnumResources.RectangleTirets;
            this.cmdOuvrirAbsences.Image = EnumResources.Absences;
            this.cmdAlertesCollabo.Image = EnumResources.alert;
            this.cmdPlanifierTachesCollabo.Image = EnumResources.agenda;


            // Gestion des événements : System.Windows.Forms.Form.Events                  
               this.FormClosed += FrmPriberelEquipes01_FormClosed;
               // Load builds the grids, the context menus, the month list and the tree; until it
               // has run the grid fields are still null.
               this.Load += FrmPriberelEquipes01_Load;

            // Gestion des événements : Control.Click
               this.mnuChoixDesCouleursToolStripMenuItem.Click += mnuChoixDesCouleursToolStripMenuItem_Click;

            // Gestion des événements : Control.MouseClick
               this.trvEquipesColl.NodeMouseClick += trvEquipesColl_NodeMouseClick;

            // Gestion des événements : Control.AfterSelect 
               this.trvEquipesColl.AfterSelect += trvEquipesColl_AfterSelect;

            // Gestion des événements : Control.SelectedValueChanged 
               this.dbcMoisPlanning.SelectedValueChanged += dbcMoisPlanning_SelectedValueChanged;

            // Gestion des événements : Control.Click
               this.cmdMoisPcdt.Click += cmdMoisPcdt_Click;
               this.cmdMoisPcdt.MouseHover += cmdMoisPcdt_MouseHover;
               this.cmdMoisSvt.Click += cmdMoisSvt_Click;
               this.cmdMoisSvt.MouseHover += cmdMoisSvt_MouseHover;
               // Toolbar buttons are wired in pairs: Click opens a screen through one of the
               // Ouvrir...Frm methods, and MouseHover shows a hint through a BudgetsActivites03
               // method.
               this.cmdPlanningCollabo.Click += cmdPlanningCollabo_Click;
               this.cmdPlanningCollabo.MouseHover += cmdPlanningCollabo_MouseHover;
               this.cmdModifPriberelAndMissions.Click += cmdModifPriberelAndMissions_Click;
               this.cmdModifPriberelAndMissions.MouseHover += cmdModifPriberelAndMissions_MouseHover;
               this.cmdGraphiqueCollab.Click += cmdGraphiqueCollab_Click;
               this.cmdGraphiqueCollab.MouseHover += cmdGraphiqueCollab_MouseHover;
               this.cmdCalendPlanning.Click += cmdCalendPlanning_Click;
               this.cmdCalendPlanning.MouseHover += cmdCalendPlanning_MouseHover;
               this.cmdOuvrirAbsences.Click += cmdOuvrirAbsences_Click;
               this.cmdOuvrirAbsences.MouseHover += cmdOuvrirAbsences_MouseHover;
               this.cmdPlanChargeCollabo.Click += cmdPlanChargeCollabo_Click;
               this.cmdPlanChargeCollabo.MouseHover += cmdPlanChargeCollabo_MouseHover;
               this.cmdEtatsPlannings.Click += cmdEtatsPlannings_Click;
               this.cmdEtatsPlannings.MouseHover += cmdEtatsPlannings_MouseHover;
               this.cmdEtatsBudgets.Click += cmdEtatsBudgets_Click;
               this.cmdEtatsBudgets.MouseHover += cmdEtatsBudgets_MouseHover;
               this.cmdAlertesCollabo.Click += cmdAlertesCollabo_Click;
               this.cmdAlertesCollabo.MouseHover += cmdAlertesCollabo_MouseHover;
               this.cmdPlanifierTachesCollabo.Click += cmdPlanifierTachesCollabo_Click;
               this.cmdPlanifierTachesCollabo.MouseHover += cmdPlanifierTachesCollabo_MouseHover;

               // The help button has no hover hint; its click shows a help text instead.
               this.cmdAideDbcMoisPlanning.Click += cmdAideDbcMoisPlanning_Click;

               // Several menu items reuse toolbar actions: Affecter / reporter / clôturer runs
               // OuvrirPriberelPlanning01Frm like cmdPlanifierTachesCollabo, Alertes runs
               // OuvrirAlertesCollaboFrm like cmdAlertesCollabo, and Ouvrir le planning runs
               // OuvrirPlanningCollaboFrm like cmdPlanningCollabo.
               this.mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Click += mnuAffecterReporterCloturerLesActivitesToolStripMenuItem_Click;
               this.mnuModifPriberelAndMissionsToolStripMenuItem.Click += mnuModifPriberelAndMissionsToolStripMenuItem_Click;
               this.mnuAlertesToolStripMenuItem.Click += mnuAlertesToolStripMenuItem_Click;               
               this.mnuEtatsBudgetsDesTempsToolStripMenuItem.Click += mnuEtatsBudgetsDesTempsToolStripMenuItem_Click;
               this.mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;                     
               this.mnuPlanDeChargeCollaborateurToolStripMenuItem.Click += mnuPlanDeChargeCollaborateurToolStripMenuItem_Click;
               this.mnuEtatsPlanningsCollabToolStripMenuItem.Click += mnuEtatsPlanningsCollabToolStripMenuItem_Click;

               this.mnuReafficherEquipesToolStripMenuItem.Click += mnuReafficherEquipesToolStripMenuItem_Click;

               this.mnuCalendrierPlanningToolStripMenuItem.Click += mnuCalendrierPlanningToolStripMenuItem_Click;
               this.mnuImprimerLePlanningToolStripMenuItem.Click += mnuImprimerLePlanningToolStripMenuItem_Click;
               this.mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Click += mnuImprCollabAvecPlanningGlobalToolStripMenuItem_Click;
               this.mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Click += mnuImprCollabAvecPlanningDetailleToolStripMenuItem_Click;
               this.mnuImprActivitesRestantAPlanifierToolStripMenuItem.Click += mnuImprActivitesRestantAPlanifierToolStripMenuItemClick;
               this.mnuImprActEvtEEToolStripMenuItem.Click += mnuImprActEvtEEToolStripMenuItem_Click;
               this.mnuImprAbsencesToolStripMenuItem.Click += mnuImprAbsencesToolStripMenuItem_Click;               
               // The three upper-grid items call one GestionBudgets02 routine with codes 1, 2 and
               // 3; the single lower-grid item calls a GestionBudgets03 routine instead.
               this.mnuBuaCloturerLesActivitesToolStripMenuItem.Click += mnuBuaCloturerLesActivitesToolStripMenuItem_Click;               
               this.mnuBuaDecloturerLesActivitesToolStripMenuItem.Click += mnuBuaDecloturerLesActivitesToolStripMenuItem_Click;
               this.mnuBuaReporterLesActivitesToolStripMenuItem.Click += mnuBuaReporterLesActivitesToolStripMenuItem_Click;
               this.mnuTacTagReporterLesActivitesToolStripMenuItem.Click += mnuTacTagReporterLesActivitesToolStripMenuItem_Click;

               this.mnuModeAffichagePlanningToolStripMenuItem.Click += mnuModeAffichagePlanningToolStripMenuItem_Click;
               this.mnuOuvrirPlanningCollaboToolStripMenuItem.Click += mnuOuvrirPlanningCollaboToolStripMenuItem_Click;
               this.mnuImprLesActivitesReporteesToolStripMenuItem.Click += mnuImprLesActivitesReporteesToolStripMenuItem_Click;
        }

        void mnuChoixDesCouleursToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The colour dialog is opened for the current user's identifier; the grids are
            // reloaded only when the dialog reports gbValiderFrm, so cancelling leaves the display
            // as it was.
            BillingDAO.Forms.FrmChoiceColorsGrid01 FrmChoiceColorsGrid01 = new BillingDAO.Forms.FrmChoiceColorsGrid01(ArgumentsDAO, ClassesDAO);

            FrmChoiceColorsGrid01.gszCodeCollaboFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm();
            FrmChoiceColorsGrid01.ShowDialog();

            if (FrmChoiceColorsGrid01.gbValiderFrm)
            {
                // False as the second argument means this reload still obeys gbTestZonesRgltFrm,
                // so nothing reloads before Load has finished or after the form was closed.
                LoadDatasAfterSelectionMonthFrm(true, false);
            }
        }

        // Gestion du ContextMenuStrip
        private void InitialiseContextMenuStripCollab()
        {            

            // Création du menu contextuel de l'arborescence du collaborateur :
            contextMenuCollab.Items.Clear();

            // Imprimer les états :
            // --------------------
            // Imprimer le planning  :  totaux hebdomadaires            
            ToolStripMenuItem MenuItem = new ToolStripMenuItem();
            // Each item's Name, not its Text, is the key that contextMenuNoeudPrincipFrm_Click
            // switches on, so renaming an item without changing the matching case makes the click
            // do nothing. The menu is cleared first, so a second call does not duplicate the
            // items.
            MenuItem.Name = "imprimerLesPlanningsSemaine";
            MenuItem.Text = "Imprimer le planning : totaux hebdomadaires";
            contextMenuCollab.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Imprimer les congés payés :  totaux mensuels            
            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "imprimerLesCongesPayesMensuel";
            MenuItem.Text = "Imprimer les congés payés : totaux mensuels";
            contextMenuCollab.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Imprimer les absences  :  totaux mensuels            
            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "imprimerLesAbsencesMensuel";
            MenuItem.Text = "Imprimer les absences : totaux mensuels";
            contextMenuCollab.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Imprimer les absences  :  totaux hebdomadaires            
            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "imprimerLesAbsencesSemaine";
            MenuItem.Text = "Imprimer les absences : totaux hebdomadaires";
            contextMenuCollab.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Voir le plan de charge
            ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuCollab);

            // The same item names are used in the team and root menus, so one switch serves all
            // three menus; the collaborator menu says "le plan de charge" where the other two say
            // "les plans de charge".
            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "voirPlanDeCharge";
            MenuItem.Text = "Voir le plan de charge";
            contextMenuCollab.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Etat des heures par jour
            ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuCollab);

            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "repartitionHeuresParJour";
            MenuItem.Text = "Répartition des heures par jour";
            contextMenuCollab.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Pour le collaborateur           
            ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuCollab);
            // Imprimer le planning  :  activités planifiées
            MenuItem = new ToolStripMenuItem();
            // From here on the items exist only in the collaborator menu. Their cases give
            // BudgetsActivites04 the struct alone, without the node struct, so the collaborator
            // concerned can only come from szCodeCollaboBua, which is set for a collaborator node.
            MenuItem.Name = "imprimerLePlanningOneColl";
            MenuItem.Text = "Imprimer le planning : activités planifiées";
            contextMenuCollab.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Imprimer les activités restant à planifier                    
            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "imprimerActivitesRestantAPlanifierOneColl";
            MenuItem.Text = "Imprimer les activités restant à planifier";
            contextMenuCollab.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Imprimer les absences 
            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "imprimerAbsencesOneColl";
            MenuItem.Text = "Imprimer les absences : détail";
            contextMenuCollab.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;
        }

        /// <summary>
        /// Builds the team menu: five print items starting with the weekly time-entry report that
        /// the collaborator menu lacks, then the workload view and the hours-per-day chart, each
        /// behind a separator.
        /// </summary>
        private void InitialiseContextMenuStripEquipe()
        {            
            // Imprimer les états :
            // --------------------
            contextMenuEquipe.Items.Clear();

            // Imprimer la saisie des temps passés  :  totaux hebdomadaires
            ToolStripMenuItem MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "imprimerLesTempsPassesSemaine";
            MenuItem.Text = "Imprimer la saisie des temps passés : totaux hebdomadaires";
            contextMenuEquipe.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;


            // Imprimer le planning  :  totaux hebdomadaires            
            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "imprimerLesPlanningsSemaine";
            MenuItem.Text = "Imprimer le planning : totaux hebdomadaires";
            contextMenuEquipe.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Imprimer les congés payés :  totaux mensuels            
            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "imprimerLesCongesPayesMensuel";
            MenuItem.Text = "Imprimer les congés payés : totaux mensuels";
            contextMenuEquipe.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Imprimer les absences  :  totaux mensuels
            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "imprimerLesAbsencesMensuel";
            MenuItem.Text = "Imprimer les absences : totaux mensuels";
            contextMenuEquipe.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Imprimer les absences  :  totaux hebdomadaires
            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "imprimerLesAbsencesSemaine";
            MenuItem.Text = "Imprimer les absences : totaux hebdomadaires";
            contextMenuEquipe.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Voir les plans de charge
            ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuEquipe);
            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "voirPlanDeCharge";
            MenuItem.Text = "Voir les plans de charge";
            contextMenuEquipe.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Etat des heures par jour
            ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuEquipe);
            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "repartitionHeuresParJour";
            MenuItem.Text = "Répartition des heures par jour";
            contextMenuEquipe.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;
        }

        /// <summary>
        /// Builds the root-node menu with the same items, names and texts as the team menu; the
        /// handler tells root and team apart only through the node recorded in trvEquipesColl.Tag,
        /// not through which menu was opened.
        /// </summary>
        private void InitialiseContextMenuStripNoeudPrincipal()
        {

            // Imprimer les états :
            // --------------------
            contextMenuNoeudPrincip.Items.Clear();

            // Imprimer la saisie des temps passés  :  totaux hebdomadaires
            ToolStripMenuItem MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "imprimerLesTempsPassesSemaine";
            MenuItem.Text = "Imprimer la saisie des temps passés : totaux hebdomadaires";
            contextMenuNoeudPrincip.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Imprimer le planning  :  totaux hebdomadaires
            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "imprimerLesPlanningsSemaine";
            MenuItem.Text = "Imprimer le planning : totaux hebdomadaires";
            contextMenuNoeudPrincip.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Imprimer les congés payés :  totaux mensuels            
            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "imprimerLesCongesPayesMensuel";
            MenuItem.Text = "Imprimer les congés payés : totaux mensuels";
            contextMenuNoeudPrincip.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Imprimer les absences  :  totaux mensuels            
            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "imprimerLesAbsencesMensuel";
            MenuItem.Text = "Imprimer les absences : totaux mensuels";
            contextMenuNoeudPrincip.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Imprimer les absences  :  totaux hebdomadaires            
            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "imprimerLesAbsencesSemaine";
            MenuItem.Text = "Imprimer les absences : totaux hebdomadaires";
            contextMenuNoeudPrincip.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Voir les plans de charge
            ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuNoeudPrincip);

            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "voirPlanDeCharge";
            MenuItem.Text = "Voir les plans de charge";
            contextMenuNoeudPrincip.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;

            // Etat des heures par jour
            ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuNoeudPrincip);

            MenuItem = new ToolStripMenuItem();
            MenuItem.Name = "repartitionHeuresParJour";
            MenuItem.Text = "Répartition des heures par jour";
            contextMenuNoeudPrincip.Items.Add(MenuItem);
            MenuItem.Click += contextMenuNoeudPrincipFrm_Click;
        }

        /// <summary>
        /// Handles every context-menu item. Three checks run in turn: a right-clicked node is
        /// recorded, that node is the selected node, and a month is chosen. The first failure shows
        /// a message, except the first check which stops silently; the report then runs for the
        /// selected node with a struct rebuilt from the form.
        /// </summary>
        private void contextMenuNoeudPrincipFrm_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruGestionPlannMultiColl strGestionPlannMultiNodeSelected;
            BillingDAO.ConstantsTypes.StruGestionPlannMultiColl strGestionPlannMultiNodeForContext;

            // bTraiter carries each check's result to the next block; once it is false no later
            // block runs.
            bool bTraiter = true;

            // Rebuilt first so the month bounds tested below come from the combo as it stands at
            // the moment of the click.
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);

            // The selected node, not the right-clicked one, is what every report below receives.
            strGestionPlannMultiNodeSelected = strRenvStruGestionPlannMultiCollNodeSelected();

            // trvEquipesColl_NodeMouseClick stores the right-clicked node here, or null after a
            // click with another button; with nothing recorded the item does nothing and shows no
            // message.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(trvEquipesColl.Tag))
            {
                bTraiter = false;
            }

            if (bTraiter)
            {
                // The right-clicked node's own Tag holds its StruGestionPlannMultiColl; the cast
                // assumes every node in the tree carries one.
                strGestionPlannMultiNodeForContext = (BillingDAO.ConstantsTypes.StruGestionPlannMultiColl)(((TreeNode)(trvEquipesColl.Tag)).Tag);
                // A right click does not change SelectedNode in a TreeView, so the menu can be
                // opened on another node than the selected one, and that case is refused. Example:
                // a team is selected and a collaborator is right-clicked, so the message is built
                // from that collaborator's flags and reads "Sélectionner un collaborateur.".
                if (strGestionPlannMultiNodeSelected.bTestIfNodeDifferent(ref strGestionPlannMultiNodeForContext))
                {
                    string szMess = "Sélectionner ";
                    if (strGestionPlannMultiNodeForContext.bNoeudPrincip)
                    {
                        // Character 39 is the single quote, so for the root node the message reads
                        // Sélectionner 'Equipes'.
                        szMess += (char)(39) + "Equipes" + (char)(39);
                    }

                    if (strGestionPlannMultiNodeForContext.bEstEquipe)
                    {
                        szMess += "une équipe";
                    }

                    if (strGestionPlannMultiNodeForContext.bEstCollab)
                    {
                        szMess += "un collaborateur";
                    }

                    szMess += ".";

                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    bTraiter = false;
                }
            }

            if (bTraiter)
            {
                // Both month bounds come from the combo through
                // TransfDatasToStruPlannCollPriberelFrm; if either is null no month is selected
                // and no report is launched.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberel.vDateDebutBua)
                    || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberel.vDateFinBua))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un mois.", "Sage Gestion Cabinet Experts");
                    bTraiter = false;
                }
            }

            if (bTraiter)
            {
                // The sender is the clicked ToolStripMenuItem and its Name picks the action; a
                // name without a case falls to default and nothing happens.
                switch (((System.Windows.Forms.ToolStripMenuItem)(sender)).Name)
                {
                    case "imprimerLesTempsPassesSemaine":
                        // The weekly reports and the hours-per-day chart cover exactly the
                        // selected month, their report dates copied from vDateDebutBua and
                        // vDateFinBua.
                        strPlannCollPriberel.strPlannMultiColl.vDateDebutEtat = strPlannCollPriberel.vDateDebutBua;
                        strPlannCollPriberel.strPlannMultiColl.vDateFinEtat = strPlannCollPriberel.vDateFinBua;
                        ClassesDAO.EtatsFrmPriberel01.LancerOpenReportPlannCollEquipesWithStruPlannCollPriberel(ref strPlannCollPriberel, ref strGestionPlannMultiNodeSelected, "EtatsCabinetPRDTotauxHebdomadaires", false, true);
                        break;
                    case "imprimerLesPlanningsSemaine":
                        strPlannCollPriberel.strPlannMultiColl.vDateDebutEtat = strPlannCollPriberel.vDateDebutBua;
                        strPlannCollPriberel.strPlannMultiColl.vDateFinEtat = strPlannCollPriberel.vDateFinBua;
                        ClassesDAO.EtatsFrmPriberel01.LancerOpenReportPlannCollEquipesWithStruPlannCollPriberel(ref strPlannCollPriberel, ref strGestionPlannMultiNodeSelected, "PlanningSemaine", false, true);
                        break;
                    case "imprimerLesCongesPayesMensuel":
                        // The two monthly-total reports span the calendar-year bounds that
                        // vRechDateDebAnneeCivile and vRechDateFinAnneeCivile derive from the
                        // month start; the paid-leave report is the only call here with true as
                        // fourth argument.
                        strPlannCollPriberel.strPlannMultiColl.vDateDebutEtat = ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberel.vDateDebutBua);
                        strPlannCollPriberel.strPlannMultiColl.vDateFinEtat = ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberel.vDateDebutBua);
                        ClassesDAO.EtatsFrmPriberel01.LancerOpenReportPlannCollEquipesWithStruPlannCollPriberel(ref strPlannCollPriberel, ref strGestionPlannMultiNodeSelected, "CongesPayesEquipeMensuel", true, true);
                        break;
                    case "imprimerLesAbsencesMensuel":
                        strPlannCollPriberel.strPlannMultiColl.vDateDebutEtat = ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberel.vDateDebutBua);
                        strPlannCollPriberel.strPlannMultiColl.vDateFinEtat = ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberel.vDateDebutBua);
                        ClassesDAO.EtatsFrmPriberel01.LancerOpenReportPlannCollEquipesWithStruPlannCollPriberel(ref strPlannCollPriberel, ref strGestionPlannMultiNodeSelected, "AbsencesEquipeMensuel", false, true);
                        break;
                    case "imprimerLesAbsencesSemaine":
                        strPlannCollPriberel.strPlannMultiColl.vDateDebutEtat = strPlannCollPriberel.vDateDebutBua;
                        strPlannCollPriberel.strPlannMultiColl.vDateFinEtat = strPlannCollPriberel.vDateFinBua;
                        ClassesDAO.EtatsFrmPriberel01.LancerOpenReportPlannCollEquipesWithStruPlannCollPriberel(ref strPlannCollPriberel, ref strGestionPlannMultiNodeSelected, "AbsencesSemaine", false, true);
                        break;
                    case "voirPlanDeCharge":
                        // The workload view gets no report dates and false as its last argument,
                        // where OuvrirPlanDeChargeCollaboFrm, behind the toolbar button and menu
                        // item, passes true.
                        ClassesDAO.EtatPlanChargeColl01.LancerOpenFormForPlanChargesCollaboWithStruPlannCollPriberel(ref strPlannCollPriberel, ref strGestionPlannMultiNodeSelected, false);
                        break;
                    case "repartitionHeuresParJour":
                        strPlannCollPriberel.strPlannMultiColl.vDateDebutEtat = strPlannCollPriberel.vDateDebutBua;
                        strPlannCollPriberel.strPlannMultiColl.vDateFinEtat = strPlannCollPriberel.vDateFinBua;
                        // The chart depends on the selected node kind: a collaborator gets the
                        // ...Coll report, a team or the root node the ...Equip report.
                        if (strGestionPlannMultiNodeSelected.bEstCollab)
                        {
                            ClassesDAO.EtatsFrmPriberel01.LancerOpenReportPlannCollEquipesWithStruPlannCollPriberel(ref strPlannCollPriberel, ref strGestionPlannMultiNodeSelected, "GraphiqueHeuresParJourDuMoisColl", false, true);
                        }
                        else
                        {
                            ClassesDAO.EtatsFrmPriberel01.LancerOpenReportPlannCollEquipesWithStruPlannCollPriberel(ref strPlannCollPriberel, ref strGestionPlannMultiNodeSelected, "GraphiqueHeuresParJourDuMoisEquip", false, true);
                        }
                        break;
                    case "imprimerLePlanningOneColl":
                        // These three cases come only from the collaborator menu and make the same
                        // calls as the matching Imprimer menu items; here the check that the
                        // right-clicked collaborator is the selected node replaces
                        // bExistsCollabSelecFrm.
                        ClassesDAO.BudgetsActivites04.LancerImprimerPlanningMoisSemaineTempsPriberel05ForForm(ref strPlannCollPriberel);
                        break;
                    case "imprimerActivitesRestantAPlanifierOneColl":
                        ClassesDAO.BudgetsActivites04.LancerEditerEtatsForActRestPlanTempsPriberel01ForForm(ref strPlannCollPriberel, "TAC_TAG", false, true, true);
                        break;
                    case "imprimerAbsencesOneColl":
                        ClassesDAO.BudgetsActivites04.LancerEditerAbsencesCollaboPriberelPlanning(ref strPlannCollPriberel, "TAC_TAG");
                        break;
                    default:
                        break;
                }
            }            
        }

        /// <summary>
        /// Reads the current user's collaborator data and rights through BudgetsActivites00 into
        /// the struct's strArg and strDroitsCollPriberel and into a local StruGestCollOnLoadForm,
        /// then sets the window title from a fixed text followed by that local's
        /// szFinTitreFenForFact. Load calls it between two struct rebuilds so the stored rights
        /// reach later structs.
        /// </summary>
        private void LoadCollaboAndDroitUtilisateurFrm(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            BillingDAO.ConstantsTypes.StruGestCollOnLoadForm strGestCollOnLoadForm = new BillingDAO.ConstantsTypes.StruGestCollOnLoadForm();

            ClassesDAO.BudgetsActivites00.LoadCollaboAndDroitUtilisateurForPriberel(ref strPlannCollPriberelArg.strArg, ref strPlannCollPriberelArg.strDroitsCollPriberel, ref strGestCollOnLoadForm, true);
            
            // The rights are kept in a field, because every later TransfDatasToStruPlannCollPriberelFrm
            // copies them from here into the new struct.
            gStrDroitsCollPriberel = strPlannCollPriberelArg.strDroitsCollPriberel;

            string szMess = "Sage Budgets des temps Experts - Plannings multi-collaborateurs";
            szMess += strGestCollOnLoadForm.szFinTitreFenForFact;
            this.Text = szMess;
        }

        /// <summary>
        /// Replaces the caller's grid struct with a new initialised one, copies the application
        /// arguments, sets currency country and decimals, then points grdDataGrid at the
        /// collaborator grid the enum names. Any Initialize a caller ran on its struct is therefore
        /// superseded; for an enum value other than the two handled, grdDataGrid stays as the fresh
        /// struct leaves it.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg,
                                                     BillingDAO.ConstantsTypes.EnumTypeGridForBuaTacTag enumTypeGridForBuaTacTagArg)
        {
            strGridGenerFormArg = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();                                    

            // Les arguments de l'application :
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
                default:
                    break;
            }

            
        }

        /// <summary>
        /// Rebuilds the whole StruPlannCollPriberel from the form's current state: rights, tree, context
        /// menus, team grids, selected month and, for a collaborator node, the display options. The
        /// incoming struct is replaced through the ref, so anything a caller set on it before the
        /// call is lost.
        /// </summary>
        private void TransfDatasToStruPlannCollPriberelFrm(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Stays a freshly constructed record for root, team or no selection; its display flag
            // is still copied into strPlannForAffecter at the end, so that flag reflects stored
            // data only for a collaborator node.
            BillingDAO.Tables.TableCollaborateurVerrou strCollaborateurVerrou = new BillingDAO.Tables.TableCollaborateurVerrou();
            BillingDAO.Tables.TableCollaborateurs strCollab = new BillingDAO.Tables.TableCollaborateurs();

            // [STRU01]-> module exploitation
            strPlannCollPriberelArg = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();

            // La chaine de connection de système r GI :
            strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;

            // Code de l'application :
            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();

            // Les droits utilisateurs en budget :
            strPlannCollPriberelArg.strDroitsCollPriberel = gStrDroitsCollPriberel;

            // Les objets à passer :
            strPlannCollPriberelArg.strPlannMultiColl.trvTreeView = trvEquipesColl;

            // The struct carries the form's own tree, menus and team grids, not copies, since
            // these are reference-type controls; whatever the loaders do to them shows on this
            // form.
            strPlannCollPriberelArg.strPlannMultiColl.contextMenuNoeudPrincip = contextMenuNoeudPrincip;
            strPlannCollPriberelArg.strPlannMultiColl.contextMenuEquipe = contextMenuEquipe;
            strPlannCollPriberelArg.strPlannMultiColl.contextMenuCollab = contextMenuCollab;

            
            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquActPlan = dtgGridEquActPlan;
            strPlannCollPriberelArg.strPlannMultiColl.grdDataGridEquCongesRtt = dtgGridEquCongesRtt;

            // La période en cours :

            strPlannCollPriberelArg.vDateDebutBua = ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcMoisPlanning));

            // The combo text is turned into the first day of its month. When that gives null, as
            // with nothing selected, the end date and year are cleared too, which is what the
            // month checks in the context-menu handler rely on.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateDebutBua))
            {
                // End of month and year are both derived from the start, so the three values
                // always describe the same month.
                strPlannCollPriberelArg.vDateFinBua = ClassesDAO.CopyLibrary.vRechDateFinMois((System.DateTime)strPlannCollPriberelArg.vDateDebutBua);
                strPlannCollPriberelArg.vlYearBua = ClassesDAO.CopyLibrary.lAnneeDate((System.DateTime)strPlannCollPriberelArg.vDateDebutBua);
            }
            else
            {
                strPlannCollPriberelArg.vDateFinBua = null;
                strPlannCollPriberelArg.vlYearBua = null;
            }


            // Les options :
            BillingDAO.ConstantsTypes.StruGestionPlannMultiColl strGestionPlannMultiNodeSelected = strRenvStruGestionPlannMultiCollNodeSelected();

            // Only a collaborator node sets szCodeCollaboBua; root, team or no selection leave it
            // null, which is how bExistsCollabSelecFrm detects a missing collaborator.
            if (strGestionPlannMultiNodeSelected.bEstCollab)
            {
                strPlannCollPriberelArg.szCodeCollaboBua = strGestionPlannMultiNodeSelected.strCol.vszColCodeCollabo;
                // ===============================================================
                // ======= Demande d'un verrou pour récupérer les options ========
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg,
                                                               3,
                                                               BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                                                               CalneLia.BillingCore.Database.EnumAffDialogException.No,
                                                               CalneLia.BillingCore.Database.EnumEndPrgException.No);

                // The GI database is opened just for this lookup; RechOrAddInCollaborateurVerrou
                // receives the collaborator and the month end and fills strCollaborateurVerrou,
                // whose viCvrAffichePlanningMissionBudgetGlobal holds the collaborator's display
                // choice.
                strCollab.vszColCodeCollabo = strPlannCollPriberelArg.szCodeCollaboBua;

                ClassesDAO.BudgetsActivites01.RechOrAddInCollaborateurVerrou(ref strPlannCollPriberelArg.strArg, ref strCollaborateurVerrou, ref strCollab, ref strPlannCollPriberelArg.vDateFinBua);


                // Each rebuild for a collaborator node repeats this open, lookup and close, and a
                // rebuild happens on every button, menu action, grid reload and validation while a
                // collaborator is selected.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
                strPlannCollPriberelArg.bAfficheCollaboPlanningGlobalBua = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strCollaborateurVerrou.viCvrAffichePlanningMissionBudgetGlobal);
            }
            else
            {
                strPlannCollPriberelArg.szCodeCollaboBua = null;
            }

            // ---- pour l'affectation / report / clôture

            strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter = strPlannCollPriberelArg.szCodeCollaboBua;
            // strPlannForAffecter reads the combo again for its own month start, and
            // vDateDebutMonthOfDbCombo keeps that same combo month next to
            // vDateDebutMonthForAffecter.
            strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter = ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcMoisPlanning));
            strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthOfDbCombo = strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter;

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter))
            {
                strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter = ClassesDAO.CopyLibrary.vRechDateFinMois((System.DateTime)strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter);
            }
            else
            {
                strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter = null;
            }

            // Always true when the struct is built from this form.
            strPlannCollPriberelArg.strPlannForAffecter.bAffColonneDateForAffecter = true;
            strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strCollaborateurVerrou.viCvrAffichePlanningMissionBudgetGlobal);
        }

        /// <summary>
        /// Rebuilds the tree from a fresh struct and then hides every tab, so no grid shows until a
        /// node is selected again. It is reached from the Réafficher les équipes item and does
        /// nothing before Load finishes or after the form closed.
        /// </summary>
        private void LoadTreeViewAfterSelectionMonthFrm()
        {
            if (gbTestZonesRgltFrm)
            {
                // Raised for the whole rebuild so trvEquipesColl_AfterSelect skips the selection
                // changes it causes, then lowered at the end.
                gbLoadTreeViewFrm = true;

                BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                BillingDAO.ConstantsTypes.StruGestionPlannMultiColl strGestionPlannMultiNodeSelected;

                // Si on a sélectionné un collaborateur, on ne recharge QUE LUI :
                strGestionPlannMultiNodeSelected = strRenvStruGestionPlannMultiCollNodeSelected();

                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);

                // The same call and flag as in Load, but with the struct rebuilt from the current
                // combo month.
                ClassesDAO.EquipesPriberel01.LancerChargerTreeViewForPlannMultiColl(ref strPlannCollPriberel, true);

                HideAllOngletsGridFrm();

                gbLoadTreeViewFrm = false;
            }
        }

        /// <summary>
        /// bRecalcIfPriberelGlobalArg is passed unchanged to both collaborator grid loads.
        /// </summary>
        private void LoadDatasAfterSelectionMonthFrm(bool bRecalcIfPriberelGlobalArg, bool bLoadDatasFromCollArg)
        {
            // bLoadDatasFromCollArg lets collaborator actions reload even while gbTestZonesRgltFrm
            // is false; trvEquipesColl_AfterSelect depends on this, since it closes the gate and
            // then reloads through LoadDatasForOneCollaboFrm, which passes true.
            if (gbTestZonesRgltFrm 
                || bLoadDatasFromCollArg)
            {                
                BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                BillingDAO.ConstantsTypes.StruGestionPlannMultiColl strGestionPlannMultiNodeSelected;

                // Si on a sélectionné un collaborateur, on ne recharge QUE LUI :
                strGestionPlannMultiNodeSelected = strRenvStruGestionPlannMultiCollNodeSelected();

                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);

                // For a collaborator the two grid loaders rebuild their own structs, so the struct
                // built above serves only the team branch.
                if (strGestionPlannMultiNodeSelected.bEstCollab)
                {
                    // The upper grid of activities to assign is loaded before the lower grid of
                    // planned activities.
                    LoadGridActivitesBuaFrm(bRecalcIfPriberelGlobalArg);
                    LoadGridActivitesTacTagFrm(bRecalcIfPriberelGlobalArg);
                }

                if (strGestionPlannMultiNodeSelected.bNoeudPrincip
                    || strGestionPlannMultiNodeSelected.bEstEquipe)
                {
                    // Root and team nodes reload both team grids and their underlying reports.
                    LoadDatasForOneEquipeFrm(ref strPlannCollPriberel, ref strGestionPlannMultiNodeSelected);
                }
            }
        }     
        
        /// <summary>
        /// Closing both flags makes later month or tree reloads return at once;
        /// trvEquipesColl_AfterSelect is gated only by gbLoadTreeViewFrm and is not stopped by
        /// this.
        /// </summary>
        private void FrmPriberelEquipes01_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            gbTestZonesRgltFrm = false;
            gbLoadTreeViewFrm = false;
        }

        private void FrmPriberelEquipes01_Load(object sender, System.EventArgs e)
        {
            // Load runs in a fixed order. TransfDatasToStruPlannCollPriberelFrm fills the struct,
            // LoadCollaboAndDroitUtilisateurFrm reads the user's rights into gStrDroitsCollPriberel,
            // and a second TransfDatasToStruPlannCollPriberelFrm copies those rights into the struct
            // that is later passed to the tree loader. Everything below that reads
            // gStrDroitsCollPriberel (grid ReadOnly, menu visibility, the combo and tree loading)
            // depends on that second step having run.
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            // gbTestZonesRgltFrm starts closed so month reloads raised during setup are skipped;
            // gbLoadTreeViewFrm false leaves AfterSelect handling active.
            gbTestZonesRgltFrm = false;
            gbLoadTreeViewFrm = false;
		
		    // 	1.Tout recevoir
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
        
            // 	2.Rechercher le collaborateur dans la BddTBA - > qui contiendra la période en cours :
            LoadCollaboAndDroitUtilisateurFrm(ref strPlannCollPriberel);

            // 	3.Tout retransferer avec les données :
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);

            // 	4. charger les onglets :
            clsTabAttributsEquActPlan.tabPage = TabPageEquActPlan;
            // The pages are attached before HideAllOngletsGridFrm runs, since that method removes
            // them through these objects.
            clsTabAttributsEquCongesRtt.tabPage = TabPageEquCongesRtt;            
            clsTabAttributsCollaborateur.tabPage = TabPageCollaborateur;

            // 	5.Création des menus contextuel pour les équipes et les collaborateurs
        
            // Menus contextuel pour le noeud principal :
            InitialiseContextMenuStripNoeudPrincipal();

            // Menus contextuel pour chaque équipe :
            InitialiseContextMenuStripEquipe();

            // Menus contextuel pour chaque collaborateur :
            InitialiseContextMenuStripCollab();

            // les datagrids :
            AddDataGridEquActPlanFrm();
            // Grids are created only after the rights are known, because
            // AddDataGridActivitesBuaFrm and AddDataGridActivitesTacTagFrm set ReadOnly from
            // gStrDroitsCollPriberel.
            AddDataGridEquCongesRttFrm();
            AddDataGridActivitesBuaFrm();
            AddDataGridActivitesTacTagFrm();

            // Removes the three pages and hides the tab control, so the window opens with only the
            // tree until a node is selected.
            HideAllOngletsGridFrm();

            // Opened only now, after menus and grids exist, so the combo filling and tree loading
            // below run with month reloads allowed.
            gbTestZonesRgltFrm = true;
            gbEvtValidatedActivateFrm = true;

            // A user with no planning rights gets neither the month list nor the tree, and the
            // Réafficher les équipes item is hidden.
            if (!gStrDroitsCollPriberel.bDroitsAucunPriberelFrm)
            {
                // gvMoisSelectionneFrm is public, so whatever a caller assigned to it before Load
                // is passed as the month to preselect; the remaining arguments are three nulls and
                // 15.
                ClassesDAO.BudgetsActivites00.LoadDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning, this.gvMoisSelectionneFrm, null, null, null, 15);
                // Charger les équipes puis les collaborateurs rattachés à ces équipes :
                ClassesDAO.EquipesPriberel01.LancerChargerTreeViewForPlannMultiColl(ref strPlannCollPriberel, true);
            }
            else
            {
                this.mnuReafficherEquipesToolStripMenuItem.Visible = false;
            }

            
            // These texts repeat the values the designer code already gave the same items.
            this.mnuTraitementsToolStripMenuItem.Text = "Traitements";
            this.mnuImprimerToolStripMenuItem.Text  = "Imprimer";
            this.mnuEtatsPlanningsCollabToolStripMenuItem.Text = "Etats plannings collaborateurs";
    

            // The workload menu item and the matching toolbar button follow the same right, hidden
            // and disabled together.
            this.mnuPlanDeChargeCollaborateurToolStripMenuItem.Visible = gStrDroitsCollPriberel.bDroitVoirLesPlansDeCharges;
            this.cmdPlanChargeCollabo.Enabled = gStrDroitsCollPriberel.bDroitVoirLesPlansDeCharges;

            // Users who are neither budget administrator nor manager lose the calendar button and
            // item, the time-budget reports and the two collaborator list prints; the workload
            // right above is tested separately.
            if (!gStrDroitsCollPriberel.bDroitAdmPriberel
                && !gStrDroitsCollPriberel.bDroitManager)
            {
                this.cmdCalendPlanning.Enabled = false;
                this.mnuCalendrierPlanningToolStripMenuItem.Visible = false;

                this.mnuEtatsBudgetsDesTempsToolStripMenuItem.Visible = false;
                this.mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Visible = false;
                this.mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Visible = false;
                this.cmdEtatsBudgets.Enabled = false;
                
            }

            // The team grids are always read-only. Only the collaborator grids can be editable,
            // depending on bDroitsLectureSeulePriberelFrm.
            this.dtgGridEquActPlan.ReadOnly = true;
            this.dtgGridEquCongesRtt.ReadOnly = true;
            
        }

        /// <summary>
        /// Adds the page back at the end of TabPages only when its flag says it is out, then shows
        /// the tab control. Example: selecting a team after a collaborator, HideAllOngletsGridFrm
        /// removes the Collaborateur page, then two calls append Activités planifiées and Congés
        /// payés et RTT, which become tabs 0 and 1 in that order.
        /// </summary>
        private void AfficherTabPageGridFrm(ref BillingDAO.Libraries.ClsTabControl clsTabControlArg)
        {
            if (clsTabControlArg.bSupprime)
            {
                TabControlGrids.TabPages.Add(clsTabControlArg.tabPage);
                clsTabControlArg.bSupprime = false;
            }

            this.TabControlGrids.Visible = true;
        }

        private void HideAllOngletsGridFrm()
        {
            // The whole control is hidden first, so an empty TabControlGrids is not left on
            // screen; in this class only AfficherTabPageGridFrm makes it visible again.
            this.TabControlGrids.Visible = false;

            // Activités planifiées
            if (!clsTabAttributsEquActPlan.bSupprime)
            {
                // The flag is set together with the removal; the three pages follow the same
                // pattern.
                clsTabAttributsEquActPlan.bSupprime = true;
                TabControlGrids.TabPages.Remove(clsTabAttributsEquActPlan.tabPage);
            }

            // Congés payés et RTT
            if (!clsTabAttributsEquCongesRtt.bSupprime)
            {
                clsTabAttributsEquCongesRtt.bSupprime = true;
                TabControlGrids.TabPages.Remove(clsTabAttributsEquCongesRtt.tabPage);
            }

            // Collaborateur
            if (!clsTabAttributsCollaborateur.bSupprime)
            {
                clsTabAttributsCollaborateur.bSupprime = true;
                TabControlGrids.TabPages.Remove(clsTabAttributsCollaborateur.tabPage);
            }
        }

        /// <summary>
        /// Returns the selected node's StruGestionPlannMultiColl taken from its Tag; with no
        /// selection it returns the freshly built struct, whose flags then decide which branch each
        /// caller takes. The cast assumes every node's Tag holds that struct type.
        /// </summary>
        private BillingDAO.ConstantsTypes.StruGestionPlannMultiColl strRenvStruGestionPlannMultiCollNodeSelected()
        {
            TreeNode nodeSelected;
            BillingDAO.ConstantsTypes.StruGestionPlannMultiColl strGestionPlannMultiNodeSelected = new BillingDAO.ConstantsTypes.StruGestionPlannMultiColl(ArgumentsDAO, ClassesDAO);

            nodeSelected = trvEquipesColl.SelectedNode;
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(nodeSelected))
            {
                strGestionPlannMultiNodeSelected = (BillingDAO.ConstantsTypes.StruGestionPlannMultiColl)(nodeSelected.Tag);
            }

            return strGestionPlannMultiNodeSelected;
        }

        /// <summary>
        /// Records the node under a right click in the tree's Tag for
        /// contextMenuNoeudPrincipFrm_Click and clears it on any other button, so a left click
        /// after a right click forgets the node.
        /// </summary>
        private void trvEquipesColl_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                trvEquipesColl.Tag = e.Node;
            }
            else
            {
                trvEquipesColl.Tag = null;
            }
        }

        /// <summary>
        /// Loads both team grids for the node: each of the two reports is launched over the
        /// selected month with false as last argument, then
        /// ChargerTableauGeneriqueForEquActPlanBudgForForm fills a grid, with true after the
        /// planning report and false after the absences report. The dates are set again before the
        /// second report because the launcher receives the struct by reference.
        /// </summary>
        private void LoadDatasForOneEquipeFrm(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, 
                                                ref BillingDAO.ConstantsTypes.StruGestionPlannMultiColl strGestionPlannMultiCollArg)
        {            
            // Charment des états des heures du noeud selectionné :
            strPlannCollPriberelArg.strPlannMultiColl.vDateDebutEtat = strPlannCollPriberelArg.vDateDebutBua;
            strPlannCollPriberelArg.strPlannMultiColl.vDateFinEtat = strPlannCollPriberelArg.vDateFinBua;
            ClassesDAO.EtatsFrmPriberel01.LancerOpenReportPlannCollEquipesWithStruPlannCollPriberel(ref strPlannCollPriberelArg, ref strGestionPlannMultiCollArg, "PlanningSemaine", false, false);
                       
            ClassesDAO.EquipesPriberel02.ChargerTableauGeneriqueForEquActPlanBudgForForm(ref strPlannCollPriberelArg, ref strGestionPlannMultiCollArg, true);

            // Charment des états des absences du noeud selectionné :
            strPlannCollPriberelArg.strPlannMultiColl.vDateDebutEtat = strPlannCollPriberelArg.vDateDebutBua;
            strPlannCollPriberelArg.strPlannMultiColl.vDateFinEtat = strPlannCollPriberelArg.vDateFinBua;
            ClassesDAO.EtatsFrmPriberel01.LancerOpenReportPlannCollEquipesWithStruPlannCollPriberel(ref strPlannCollPriberelArg, ref strGestionPlannMultiCollArg, "AbsencesSemaine", false, false);

            ClassesDAO.EquipesPriberel02.ChargerTableauGeneriqueForEquActPlanBudgForForm(ref strPlannCollPriberelArg, ref strGestionPlannMultiCollArg, false);
        }

        /// <summary>
        /// Sets both collaborator grid titles, then reloads both grids with recalculation, forcing
        /// the reload past gbTestZonesRgltFrm through its second argument.
        /// </summary>
        private void LoadDatasForOneCollaboFrm(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, 
                                                 ref BillingDAO.ConstantsTypes.StruGestionPlannMultiColl strGestionPlannMultiCollArg)
        {
            lblTitreListeActivitesBua.Text = "Activités à affecter : table d'affectation";
            // The lower grid's title follows the display mode stored in the collaborator's lock
            // record, read during TransfDatasToStruPlannCollPriberelFrm.
            if (strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter)
            {
                lblTitreListeActivitesTacTag.Text = "Planning global du collaborateur : tâches affectées";
            }
            else
            {
                lblTitreListeActivitesTacTag.Text = "Planning détaillé du collaborateur : tâches affectées";
            }

            LoadDatasAfterSelectionMonthFrm(true, true);
        }

        /// <summary>
        /// Handles every selection change except those raised while
        /// LoadTreeViewAfterSelectionMonthFrm rebuilds the tree. It hides all tabs, shows the ones
        /// for the node kind and loads them; the month gate is closed meanwhile so no nested month
        /// reload runs, and it is reopened at the end whatever its earlier state.
        /// </summary>
        private void trvEquipesColl_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {

            if (!gbLoadTreeViewFrm)
            {
                BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

                gbTestZonesRgltFrm = false;

                // Si on a sélectionné un collaborateur, on ne recharge QUE LUI :
                BillingDAO.ConstantsTypes.StruGestionPlannMultiColl strGestionPlannMultiNodeSelected = strRenvStruGestionPlannMultiCollNodeSelected();

                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
                HideAllOngletsGridFrm();

                // Collaborator: one tab. Root or team: two tabs. A node with none of these flags
                // leaves every tab hidden.
                if (strGestionPlannMultiNodeSelected.bEstCollab)
                {
                    AfficherTabPageGridFrm(ref clsTabAttributsCollaborateur);
                    LoadDatasForOneCollaboFrm(ref strPlannCollPriberel, ref strGestionPlannMultiNodeSelected);
                }

                if (strGestionPlannMultiNodeSelected.bNoeudPrincip
                    || strGestionPlannMultiNodeSelected.bEstEquipe)
                {
                    // Activités planifiées is added before Congés payés et RTT, so it becomes the
                    // first tab.
                    AfficherTabPageGridFrm(ref clsTabAttributsEquActPlan);
                    AfficherTabPageGridFrm(ref clsTabAttributsEquCongesRtt);
                    LoadDatasForOneEquipeFrm(ref strPlannCollPriberel, ref strGestionPlannMultiNodeSelected);
                }

                gbTestZonesRgltFrm = true;
            }
        }

        /// <summary>
        /// A month change reloads the shown node's grids with recalculation, subject to
        /// gbTestZonesRgltFrm.
        /// </summary>
        private void dbcMoisPlanning_SelectedValueChanged(object sender, System.EventArgs e)
        {
            LoadDatasAfterSelectionMonthFrm(true, false);
        }

        /// <summary>
        /// The arrow handlers do not reload anything themselves; a reload can only follow from
        /// SelectedValueChanged if the helper changes the combo selection.
        /// </summary>
        private void cmdMoisPcdt_Click(object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.MoisPcdtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning );
        }

        private void cmdMoisPcdt_MouseHover(object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonMoisPrecedentCollaboPriberel(sender, e);
        }

        private void cmdMoisSvt_Click(object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.MoisSvtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }

        private void cmdMoisSvt_MouseHover(object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonMoisSuivantCollaboPriberel(sender, e);
        }       

        /// <summary>
        /// Rebuilds the caller's struct from the form, discarding what the caller put in it, and
        /// returns whether a collaborator node is selected; otherwise it shows "Sélectionner un
        /// collaborateur." and returns false. Most Ouvrir and Imprimer handlers use it as their
        /// guard, so it is also where their struct gets filled.
        /// </summary>
        private bool bExistsCollabSelecFrm(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            bool bExistsCollabSelecFrm;
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

            if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.szCodeCollaboBua) == "")
            {
                bExistsCollabSelecFrm = false;
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un collaborateur.", "Sage Gestion Cabinet Experts");
            }
            else
            {
                bExistsCollabSelecFrm = true;
            }

            return bExistsCollabSelecFrm;
        }

        /// <summary>
        /// No collaborator check: the budget reports dialog gets no dossier code and the year of
        /// the selected month, which is null when no month is chosen.
        /// </summary>
        private void OuvrirEtatsBudgetsFrm()
        {
            BillingDAO.Forms.FrmPriberelEtats01 FrmPriberelEtats01 = new BillingDAO.Forms.FrmPriberelEtats01(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            FrmPriberelEtats01.gszCodeDossierPriberelFrm = null;
            FrmPriberelEtats01.gvlYearCurrentVpdFrm = strPlannCollPriberel.vlYearBua;

            FrmPriberelEtats01.ShowDialog();
        }

        /// <summary>
        /// No collaborator check: the planning reports receive only the arguments and the year of
        /// the selected month, with null as third argument.
        /// </summary>
        private void OuvrirEtatsPlanningCollaborateurFrm()
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);

            ClassesDAO.EtatPriberel03.LancerOpenEtatsAccessForPriberelOnReportViewerWithStruArg(ref strPlannCollPriberel.strArg, strPlannCollPriberel.vlYearBua, null);
        }

        /// <summary>
        /// Works for any node kind: the selected node's struct and the rebuilt planning struct go
        /// to the workload view with true as last argument.
        /// </summary>
        private void OuvrirPlanDeChargeCollaboFrm()
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruGestionPlannMultiColl strGestionPlannMultiCollArg = strRenvStruGestionPlannMultiCollNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            ClassesDAO.EtatPlanChargeColl01.LancerOpenFormForPlanChargesCollaboWithStruPlannCollPriberel(ref strPlannCollPriberel, ref strGestionPlannMultiCollArg, true);
        }

        /// <summary>
        /// Shows the hours-per-day chart for one collaborator over the selected month; the team
        /// version of this chart is reached only from the context menu.
        /// </summary>
        private void OuvrirGraphiqueOneCollaboFrm()
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            if(bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                BillingDAO.ConstantsTypes.StruGestionPlannMultiColl strGestionPlannMultiCollArg = strRenvStruGestionPlannMultiCollNodeSelected();

                strPlannCollPriberel.strPlannMultiColl.vDateDebutEtat = strPlannCollPriberel.vDateDebutBua;
                strPlannCollPriberel.strPlannMultiColl.vDateFinEtat = strPlannCollPriberel.vDateFinBua;
                ClassesDAO.EtatsFrmPriberel01.LancerOpenReportPlannCollEquipesWithStruPlannCollPriberel(ref strPlannCollPriberel, ref strGestionPlannMultiCollArg, "GraphiqueHeuresParJourDuMoisColl", false, true);
            }
        }

        /// <summary>
        /// The planning dialog receives the last day of the selected month, not the first, and the
        /// collaborator code from the selected node's strCol.
        /// </summary>
        private void OuvrirPlanningCollaboFrm()
        {
            BillingDAO.Forms.FrmPriberelPlanning05 FrmPriberelPlanning05 = new BillingDAO.Forms.FrmPriberelPlanning05(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                BillingDAO.ConstantsTypes.StruGestionPlannMultiColl strGestionPlannMultiCollArg = strRenvStruGestionPlannMultiCollNodeSelected();

                FrmPriberelPlanning05.gvMoisSelectionneFrm = strPlannCollPriberel.vDateFinBua;
                FrmPriberelPlanning05.gvszCodeCollaboFrm = strGestionPlannMultiCollArg.strCol.vszColCodeCollabo;
                FrmPriberelPlanning05.ShowDialog();

                // Reloads only when the planning form reports a change. OuvrirPriberelPlanning01Frm
                // reloads unconditionally instead.
                if (FrmPriberelPlanning05.gbActiviteModifiee)
                {
                    LoadDatasAfterSelectionMonthFrm(true, true);
                }
            }
        }

        /// <summary>
        /// Opens calendars and plannings for the selected collaborator with the struct filled by
        /// the guard; nothing is reloaded afterwards.
        /// </summary>
        private void OuvrirCalendrierPlanningCollaboFrm()
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                ClassesDAO.BudgetsActivites03.LancerOuvrirCalendriersEtPlanningsPriberelWithStruPlannCollPriberel(ref strPlannCollPriberel);
            }
        }

        /// <summary>
        /// The alerts dialog gets the month end, the collaborator code from the struct and a fixed
        /// processing type; nothing is reloaded after it closes.
        /// </summary>
        private void OuvrirAlertesCollaboFrm()
        {
            BillingDAO.Forms.FrmPriberelAlertes01 FrmPriberelAlertes01 = new BillingDAO.Forms.FrmPriberelAlertes01(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                FrmPriberelAlertes01.gvMoisSelectionneFrm = strPlannCollPriberel.vDateFinBua;
                FrmPriberelAlertes01.gvszCodeCollaboFrm = strPlannCollPriberel.szCodeCollaboBua;
                FrmPriberelAlertes01.gszTypeTraitement = "ALERTES_PRIBEREL_PLANNINGS";

                FrmPriberelAlertes01.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the assign / report / close screen for the collaborator and reloads both
        /// collaborator grids once it closes, whatever happened in it.
        /// </summary>
        private void OuvrirPriberelPlanning01Frm()
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                BillingDAO.Forms.FrmPriberelPlanning01 FrmPriberelPlanning01 = new BillingDAO.Forms.FrmPriberelPlanning01(ArgumentsDAO, ClassesDAO);
                FrmPriberelPlanning01.gvMoisSelectionneFrm = strPlannCollPriberel.vDateFinBua;
                FrmPriberelPlanning01.gszCodeCollaboVpdFrm = strPlannCollPriberel.szCodeCollaboBua;
                FrmPriberelPlanning01.ShowDialog();

                LoadDatasAfterSelectionMonthFrm(true, true);
            }
        }

        /// <summary>
        /// Same pattern as the alerts dialog, with its own fixed processing type and no reload
        /// afterwards.
        /// </summary>
        private void OuvrirAbsencesCollaboFrm()
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            
            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                BillingDAO.Forms.FrmPriberelAbsences01 FrmPriberelAbsences01 = new BillingDAO.Forms.FrmPriberelAbsences01(ArgumentsDAO, ClassesDAO);
                FrmPriberelAbsences01.gvMoisSelectionneFrm = strPlannCollPriberel.vDateFinBua;
                FrmPriberelAbsences01.gvszCodeCollaboFrm = strPlannCollPriberel.szCodeCollaboBua;
                FrmPriberelAbsences01.gszTypeTraitement = "ABSENCES_PRIBEREL_PLANNINGS";
                FrmPriberelAbsences01.ShowDialog();
            }
        }
        
        private void cmdPlanningCollabo_Click(object sender, System.EventArgs e)
        {
            OuvrirPlanningCollaboFrm();
        }

        private void cmdPlanningCollabo_MouseHover(object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonPlanningCollaboPriberel(sender, e );
        }

        private void cmdModifPriberelAndMissions_Click(object sender, System.EventArgs e)
        {
            OpenModifPriberelAndMissionsFrm();
        }

        private void cmdModifPriberelAndMissions_MouseHover(object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonOpenModifPriberelAndMissions(sender, e);
        }

        private void cmdGraphiqueCollab_Click(object sender, System.EventArgs e)
        {
            OuvrirGraphiqueOneCollaboFrm();
        }

        private void cmdGraphiqueCollab_MouseHover(object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleGraphiqueCollabRepartHeureJour(sender, e);
        }

        private void cmdCalendPlanning_Click(object sender, System.EventArgs e)
        {
            OuvrirCalendrierPlanningCollaboFrm();
        }

        private void cmdCalendPlanning_MouseHover(object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleCalendrierPlanning(sender, e);
        }

        private void cmdOuvrirAbsences_Click(object sender, System.EventArgs e)
        {
            OuvrirAbsencesCollaboFrm();
        }

        private void cmdOuvrirAbsences_MouseHover(object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonAbsencesCollaboPriberel(sender, e );
        }

        private void cmdPlanChargeCollabo_Click(object sender, System.EventArgs e)
        {
            OuvrirPlanDeChargeCollaboFrm();
        }

        private void cmdPlanChargeCollabo_MouseHover(object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonPlanChargeCollabo(sender, e);
        }

        private void cmdEtatsPlannings_Click(object sender, System.EventArgs e)
        {
            OuvrirEtatsPlanningCollaborateurFrm();
        }

        private void cmdEtatsBudgets_Click(object sender, System.EventArgs e)
        {
            OuvrirEtatsBudgetsFrm();
        }

        private void cmdEtatsPlannings_MouseHover(object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonEtatsPlanningsCollabor(sender, e );
        }

        private void cmdEtatsBudgets_MouseHover(object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonEtatsBudgets(sender, e );
        }

        private void cmdAlertesCollabo_Click(object sender, System.EventArgs e)
        {
            OuvrirAlertesCollaboFrm();
        }

        private void cmdAlertesCollabo_MouseHover(object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonAlertesCollaboPriberel(sender, e );
        }

        private void cmdPlanifierTachesCollabo_Click(object sender, System.EventArgs e)
        {
            OuvrirPriberelPlanning01Frm();
        }

        private void cmdPlanifierTachesCollabo_MouseHover(object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonAffecterReporterCloturerActivites(sender, e );
        }

        /// <summary>
        /// The help text is three fixed sentences about which teams a user may see, followed by the
        /// text returned by szRenvAideOnPlanningsCollaboAccess, shown in the contextual help
        /// window.
        /// </summary>
        private void cmdAideDbcMoisPlanning_Click(object sender, System.EventArgs e)
        {
            string szMess = "Si vous êtes manager ou administrateur budgets temps / planning, ";
            szMess += "vous pouvez consulter toutes les équipes ; sinon, ";
            szMess += "vous ne voyez que les équipes dont vous êtes le responsable.";
            szMess += ClassesDAO.BudgetsActivites03.szRenvAideOnPlanningsCollaboAccess(true);

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMess);
        }

        private void mnuAffecterReporterCloturerLesActivitesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OuvrirPriberelPlanning01Frm();
        }

        /// <summary>
        /// Works for any node kind. After the modification screen returns,
        /// LoadDatasAfterSelectionMonthFrm is forced past the month gate, so it reloads the grids
        /// of whichever node kind is selected.
        /// </summary>
        private void OpenModifPriberelAndMissionsFrm()
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);

            ClassesDAO.BudgetsActivites03.LancerOuvrirModifActAnnuellePriberel01(strPlannCollPriberel.strArg);

            LoadDatasAfterSelectionMonthFrm(true, true);
        }

        private void mnuModifPriberelAndMissionsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenModifPriberelAndMissionsFrm();
        }

        private void mnuAlertesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OuvrirAlertesCollaboFrm();
        }

        private void mnuEtatsBudgetsDesTempsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OuvrirEtatsBudgetsFrm();
        }

        /// <summary>
        /// Closing raises FormClosed, which closes both reload gates.
        /// </summary>
        private void mnuFermerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void mnuPlanDeChargeCollaborateurToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OuvrirPlanDeChargeCollaboFrm();
        }

        private void mnuEtatsPlanningsCollabToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OuvrirEtatsPlanningCollaborateurFrm();
        }
        
        /// <summary>
        /// The only route to LoadTreeViewAfterSelectionMonthFrm in this class.
        /// </summary>
        private void mnuReafficherEquipesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            LoadTreeViewAfterSelectionMonthFrm();
        }

        private void mnuCalendrierPlanningToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OuvrirCalendrierPlanningCollaboFrm();
        }

        /// <summary>
        /// Prints the selected collaborator's planning for the month; the same call as the
        /// collaborator menu's imprimerLePlanningOneColl.
        /// </summary>
        private void mnuImprimerLePlanningToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                ClassesDAO.BudgetsActivites04.LancerImprimerPlanningMoisSemaineTempsPriberel05ForForm(ref strPlannCollPriberel);
            }
        }

        /// <summary>
        /// The global and detailed lists share one routine, told apart by its boolean: true here
        /// for the global list, false in the next handler for the detailed one. Neither checks for
        /// a selected collaborator.
        /// </summary>
        private void mnuImprCollabAvecPlanningGlobalToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);

            ClassesDAO.BudgetsActivites02.LancerImprimerCollabosAvecPlanningGlobal(ref strPlannCollPriberel, true);
        }

        private void mnuImprCollabAvecPlanningDetailleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);

            ClassesDAO.BudgetsActivites02.LancerImprimerCollabosAvecPlanningGlobal(ref strPlannCollPriberel, false);
        }

        /// <summary>
        /// This handler and the next two guard with bExistsCollabSelecFrm and then pass only the
        /// filled struct to a BudgetsActivites04 routine; the restant-à-planifier and absences
        /// calls use the same arguments as the matching collaborator context-menu items.
        /// </summary>
        private void mnuImprActivitesRestantAPlanifierToolStripMenuItemClick(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                ClassesDAO.BudgetsActivites04.LancerEditerEtatsForActRestPlanTempsPriberel01ForForm(ref strPlannCollPriberel, "TAC_TAG", false, true, true);
            }
        }

        private void mnuImprActEvtEEToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                ClassesDAO.BudgetsActivites04.LancerEditerActEvtEEOneCollOneMonthForForm(ref strPlannCollPriberel);
            }
        }

        private void mnuImprAbsencesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                ClassesDAO.BudgetsActivites04.LancerEditerAbsencesCollaboPriberelPlanning(ref strPlannCollPriberel, "TAC_TAG");
            }
        }

        /// <summary>
        /// Applies action code 1 of bTraiterLignesInGridForAffecterTempsPriberel01ForForm to the
        /// upper grid; on success only that grid is reloaded, without recalculation. The Initialize
        /// calls above are superseded, as both structs are rebuilt by the Transf methods that
        /// follow.
        /// </summary>
        private void mnuBuaCloturerLesActivitesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerForm = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            // The grid struct is filled before the collaborator check, so it is built even when
            // the check then fails.
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm, BillingDAO.ConstantsTypes.EnumTypeGridForBuaTacTag.clGrdActivitesBua);
            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                if (ClassesDAO.GestionBudgets02.bTraiterLignesInGridForAffecterTempsPriberel01ForForm(ref strGridGenerForm, ref strPlannCollPriberel, 1))
                {
                    LoadGridActivitesBuaFrm(false);
                }

            }

        }

        /// <summary>
        /// Same flow as the closing action, with action code 3.
        /// </summary>
        private void mnuBuaDecloturerLesActivitesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerForm = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm, BillingDAO.ConstantsTypes.EnumTypeGridForBuaTacTag.clGrdActivitesBua);
            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                if (ClassesDAO.GestionBudgets02.bTraiterLignesInGridForAffecterTempsPriberel01ForForm(ref strGridGenerForm, ref strPlannCollPriberel, 3))
                {
                    LoadGridActivitesBuaFrm(false);
                }
            }
        }

        /// <summary>
        /// Same flow as the closing action, with action code 2.
        /// </summary>
        private void mnuBuaReporterLesActivitesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerForm = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm, BillingDAO.ConstantsTypes.EnumTypeGridForBuaTacTag.clGrdActivitesBua);
            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                if (ClassesDAO.GestionBudgets02.bTraiterLignesInGridForAffecterTempsPriberel01ForForm(ref strGridGenerForm, ref strPlannCollPriberel, 2))
                {
                    LoadGridActivitesBuaFrm(false);
                }
            }
        }

        /// <summary>
        /// Reports lines of the lower grid through GestionBudgets03; on success only the lower grid
        /// is reloaded, and with recalculation, unlike the three upper-grid actions.
        /// </summary>
        private void mnuTacTagReporterLesActivitesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerForm = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);

            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm, BillingDAO.ConstantsTypes.EnumTypeGridForBuaTacTag.clGrdActivitesTacTag);
            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                if (ClassesDAO.GestionBudgets03.bTraiterLignesInGridForReporterTempsPriberel05ForForm(ref strGridGenerForm, ref strPlannCollPriberel))
                {
                    LoadGridActivitesTacTagFrm(true);
                }

            }
        }

        /// <summary>
        /// Changes the selected collaborator's display mode; nothing happens without a collaborator
        /// or when the change routine returns false.
        /// </summary>
        private void mnuModeAffichagePlanningToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            if (bExistsCollabSelecFrm(ref strPlannCollPriberel))
            {
                BillingDAO.ConstantsTypes.StruGestionPlannMultiColl strGestionPlannMultiCollArg = strRenvStruGestionPlannMultiCollNodeSelected();
                // After a mode change, the struct is refilled before reloading, because the
                // display flag is read again from the lock record by
                // TransfDatasToStruPlannCollPriberelFrm.
                if (ClassesDAO.BudgetsActivites01.bChgtModeAffichagePlanningOneCollabo(ref strPlannCollPriberel, ref strGestionPlannMultiCollArg))
                {
                    TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
                    LoadDatasForOneCollaboFrm(ref strPlannCollPriberel, ref strGestionPlannMultiCollArg);
                }
            }
        }

        private void mnuOuvrirPlanningCollaboToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OuvrirPlanningCollaboFrm();
        }

        /// <summary>
        /// No collaborator check: the struct is rebuilt and passed as is, so for a root or team
        /// node its szCodeCollaboBua is null.
        /// </summary>
        private void mnuImprLesActivitesReporteesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            ClassesDAO.BudgetsActivites04.EditerActReportOnCollForAffecterTempsPriberel01ForForm(ref strPlannCollPriberel);
        }

        /*
        // Les datagrids 
        */

        private void AddDataGridEquActPlanFrm()
        {
            
            // Lower-level team grid for planned activities. It gets the five generic handlers
            // forwarded to DataGridView01 but no CellClick or CellValidated, and Load later makes
            // it read-only.
            this.dtgGridEquActPlan = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);           

            // Adding the grid to the form and then to the tab page leaves it in the tab page,
            // because a control has a single parent and joining a second Controls collection takes
            // it out of the first.
            this.Controls.Add(this.dtgGridEquActPlan);
            this.TabPageEquActPlan.Controls.Add(this.dtgGridEquActPlan);

            // With Dock set to Fill, the layout sizes the grid to its page, so the Location and
            // Size that follow do not decide where it ends up.
            this.dtgGridEquActPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgGridEquActPlan.Location = new System.Drawing.Point(2, 2);
            this.dtgGridEquActPlan.Margin = new System.Windows.Forms.Padding(3);
            this.dtgGridEquActPlan.Size = new System.Drawing.Size(700, 550);

            this.dtgGridEquActPlan.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            this.dtgGridEquActPlan.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            this.dtgGridEquActPlan.CellLeave += dtgDataGridView_CellLeave;
            this.dtgGridEquActPlan.CellFormatting += dtgDataGridView_CellFormatting;
            this.dtgGridEquActPlan.CellParsing += dtgDataGridView_CellParsing;
        }

        /// <summary>
        /// Same setup as the planned-activities team grid, placed in the paid-leave and RTT page.
        /// </summary>
        private void AddDataGridEquCongesRttFrm()
        {

            this.dtgGridEquCongesRtt = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

            this.Controls.Add(this.dtgGridEquCongesRtt);
            this.TabPageEquCongesRtt.Controls.Add(this.dtgGridEquCongesRtt);

            this.dtgGridEquCongesRtt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgGridEquCongesRtt.Location = new System.Drawing.Point(2, 2);
            this.dtgGridEquCongesRtt.Margin = new System.Windows.Forms.Padding(3);
            this.dtgGridEquCongesRtt.Size = new System.Drawing.Size(700, 550);

            this.dtgGridEquCongesRtt.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            this.dtgGridEquCongesRtt.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            this.dtgGridEquCongesRtt.CellLeave += dtgDataGridView_CellLeave;
            this.dtgGridEquCongesRtt.CellFormatting += dtgDataGridView_CellFormatting;
            this.dtgGridEquCongesRtt.CellParsing += dtgDataGridView_CellParsing;
        }

        /// <summary>
        /// For data rows of column 10, copies the column's tooltip onto each cell as it is
        /// formatted, so the hint shows on every cell of that column; header cells, with RowIndex
        /// -1, are skipped.
        /// </summary>
        private void dtgGridActivitesBua_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 10)
            {
                this.dtgGridActivitesBua.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridActivitesBua.Columns[e.ColumnIndex].ToolTipText;
            }
        }

        /// <summary>
        /// A click on a data cell of column 10 runs the assignment routine for that row; when the
        /// struct then reports bActiviteModifieeForBua, the shown node is reloaded without
        /// recalculation, subject to gbTestZonesRgltFrm.
        /// </summary>
        private void dtgGridActivitesBua_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerForm = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            if (e.RowIndex >= 0 && e.ColumnIndex == 10)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm, BillingDAO.ConstantsTypes.EnumTypeGridForBuaTacTag.clGrdActivitesBua);
                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
                // lIndiceLigne tells the routine which row was clicked.
                strGridGenerForm.lIndiceLigne = e.RowIndex;
                ClassesDAO.GestionBudgets02.ClickOnButtonInGridForAffecterTempsPriberel01ForForm(ref strGridGenerForm, ref strPlannCollPriberel);
                if (strPlannCollPriberel.bActiviteModifieeForBua)
                {
                    LoadDatasAfterSelectionMonthFrm(false, false);
                }
            }
        }

        /// <summary>
        /// Creates the upper collaborator grid in panelGridActivitesBuaGrid. ReadOnly follows
        /// bDroitsLectureSeulePriberelFrm, so gStrDroitsCollPriberel must already be loaded; only
        /// CellFormatting, dirty-state tracking and CellClick are wired.
        /// </summary>
        private void AddDataGridActivitesBuaFrm()
        {
            this.dtgGridActivitesBua = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

            if (gStrDroitsCollPriberel.bDroitsLectureSeulePriberelFrm)
            {
                dtgGridActivitesBua.ReadOnly = true;
            }


            this.Controls.Add(this.dtgGridActivitesBua);
            panelGridActivitesBuaGrid.Controls.Add(this.dtgGridActivitesBua);

            this.dtgGridActivitesBua.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgGridActivitesBua.Location = new System.Drawing.Point(2, 2);
            this.dtgGridActivitesBua.Margin = new System.Windows.Forms.Padding(3);
            this.dtgGridActivitesBua.Size = new System.Drawing.Size(700, 550);

            this.dtgGridActivitesBua.CellFormatting += dtgGridActivitesBua_CellFormatting;
            this.dtgGridActivitesBua.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;

            this.dtgGridActivitesBua.CellClick += dtgGridActivitesBua_CellClick;
        }

        /// <summary>
        /// Refills the lower grid through ReaffCalcTableauActivitesPlanifiees, recalculating when
        /// asked. The validation flag is lowered around the call so any CellValidated or
        /// CellValueChanged raised by the refill is ignored by
        /// dtgGridActivitesTacTag_CellValidated.
        /// </summary>
        private void LoadGridActivitesTacTagFrm(bool bRecalcIfPriberelGlobalArg)
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerForm = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetForAffecter = new BillingDAO.ConstantsTypes.StruEtatBudget(ArgumentsDAO, ClassesDAO);

            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();
            strEtatBudgetForAffecter.Initialize();

            gbEvtValidatedActivateFrm = false;
            
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm, BillingDAO.ConstantsTypes.EnumTypeGridForBuaTacTag.clGrdActivitesTacTag);

            ClassesDAO.GestionBudgets03.ReaffCalcTableauActivitesPlanifiees(ref strGridGenerForm, ref strPlannCollPriberel, bRecalcIfPriberelGlobalArg);
            gbEvtValidatedActivateFrm = true;
        }

        /// <summary>
        /// Refills the upper grid through ReaffCalcTableauActivitesAPlanifier. The validation flag
        /// is left alone here; the upper grid has no CellValidated handler.
        /// </summary>
        private void LoadGridActivitesBuaFrm(bool bRecalcIfPriberelGlobalArg)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerForm = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm, BillingDAO.ConstantsTypes.EnumTypeGridForBuaTacTag.clGrdActivitesBua);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);

            ClassesDAO.GestionBudgets02.ReaffCalcTableauActivitesAPlanifier(ref strGridGenerForm, ref strPlannCollPriberel, bRecalcIfPriberelGlobalArg);
        }

        /// <summary>
        /// Columns 11 to 14 of a data row run the lower grid's routines named for time entry,
        /// comment, delete and report. After a change, 11 reloads only the upper grid, 12 only the
        /// lower grid, and 13 and 14 both, lower first.
        /// </summary>
        private void dtgGridActivitesTacTag_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerForm = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();      

            bool bLoadDatasFromCollab = false;

            if (e.RowIndex >= 0)
            {
                switch (e.ColumnIndex)
                {
                    case 11:
                        TransfDatasToStruGridGenerFrm(ref strGridGenerForm, BillingDAO.ConstantsTypes.EnumTypeGridForBuaTacTag.clGrdActivitesTacTag);
                        TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
                        strGridGenerForm.lIndiceLigne = e.RowIndex;
                        ClassesDAO.GestionBudgets03.ClickOnButtonSaisieTempsInGridForAffectTpsPriberel02ForForm(ref strGridGenerForm, ref strPlannCollPriberel);

                        // bActiviteModifOrSupprForTac is read from the struct after the routine
                        // returns; when it is false no grid reloads.
                        if (strPlannCollPriberel.bActiviteModifOrSupprForTac)
                        {
                            bLoadDatasFromCollab = true;
                        }
                        break; 
                    
                    case 12:
                        TransfDatasToStruGridGenerFrm(ref strGridGenerForm, BillingDAO.ConstantsTypes.EnumTypeGridForBuaTacTag.clGrdActivitesTacTag);
                        TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
                        strGridGenerForm.lIndiceLigne = e.RowIndex;
                        ClassesDAO.GestionBudgets03.ClickOnButtonCommentaireInGridForAffectTpsPriberel02ForForm(ref strGridGenerForm, ref strPlannCollPriberel);

                        if (strPlannCollPriberel.bActiviteModifOrSupprForTac)
                        {                            
                            LoadGridActivitesTacTagFrm(false);
                        }
                        break; 

                    case 13:
                        TransfDatasToStruGridGenerFrm(ref strGridGenerForm, BillingDAO.ConstantsTypes.EnumTypeGridForBuaTacTag.clGrdActivitesTacTag);
                        TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
                        strGridGenerForm.lIndiceLigne = e.RowIndex;
                        ClassesDAO.GestionBudgets03.ClickOnButtonSupprimerInGridForAffectTpsPriberel02ForForm(ref strGridGenerForm, ref strPlannCollPriberel);

                        if (strPlannCollPriberel.bActiviteModifOrSupprForTac)
                        {
                            bLoadDatasFromCollab = true;

                            LoadGridActivitesTacTagFrm(false);
                        }
                        break;

                    case 14:
                        TransfDatasToStruGridGenerFrm(ref strGridGenerForm, BillingDAO.ConstantsTypes.EnumTypeGridForBuaTacTag.clGrdActivitesTacTag);
                        TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
                        strGridGenerForm.lIndiceLigne = e.RowIndex;
                        ClassesDAO.GestionBudgets03.ClickOnButtonReportInGridForAffectTpsPriberel02ForForm(ref strGridGenerForm, ref strPlannCollPriberel);

                        if (strPlannCollPriberel.bActiviteModifOrSupprForTac)
                        {
                            bLoadDatasFromCollab = true;

                            LoadGridActivitesTacTagFrm(false);
                        }
                        break;

                    default:
                        break;
                }
            }   
            

            // The upper-grid reload is deferred to here so it runs once, after any lower-grid
            // reload done inside the switch.
            if (bLoadDatasFromCollab)
            {
                LoadGridActivitesBuaFrm(false);
            }
        }

        /// <summary>
        /// Writes one edited cell of the lower grid to the database. The row is copied into a line
        /// struct and tested for change; then column 0, 5 or 10 is checked by routines named for
        /// date, hours and done, and the edit is either written or rolled back onto the row. Other
        /// columns and unchanged rows do nothing.
        /// </summary>
        private void dtgGridActivitesTacTag_CellValidated(object sender,
                                                          System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerForm = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruOneLinePlannCollPriberel02 strOneLinePlannCollPriberel02 = new BillingDAO.ConstantsTypes.StruOneLinePlannCollPriberel02();
            
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            bool bLoadDatasFromCollab = false;

            if (gbEvtValidatedActivateFrm)
            {
                // The new-row placeholder is skipped before any struct is filled.
                if (((BillingDAO.Libraries.CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }

                TransfDatasToStruGridGenerFrm(ref strGridGenerForm, BillingDAO.ConstantsTypes.EnumTypeGridForBuaTacTag.clGrdActivitesTacTag);

                // The row is copied into strOneLinePlannCollPriberel02 first. Both the change test and
                // the rollback below work on that copy, not on the cells.
                ClassesDAO.GestionBudgets03.TransfertOneLineOnStruPlannCollPriberel02DataGrid(ref strGridGenerForm, ref strOneLinePlannCollPriberel02, e.RowIndex);

                // On analyse si la ligne a été modifiée :
                if (ClassesDAO.GestionBudgets03.bLigneModifieeForAffectTpsPriberel02DataGrid(ref strOneLinePlannCollPriberel02))
                {

                    switch (e.ColumnIndex)
                    {
                        case 0:
                            // The struct is refilled from the form before each check, because the
                            // check receives strPlannCollPriberel and not the grid line.
                            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
                            // On teste les heures par rapport à la plage AM - PM (horaires de travail) pour tester si on peut ou non mettre à jour la base :
                            if (!ClassesDAO.GestionBudgets03.bModifCurrentLineForAffectTpsPriberel02PossibleDateHeure(ref strPlannCollPriberel))
                            {
                                // Dans ce cas, il faut annuler et remettre anciennes datas:
                                ClassesDAO.GestionBudgets03.RemettreOldValuesOnStruOneLinePlannCollPriberel02(ref strOneLinePlannCollPriberel02);
                                // The restored values are written back into row e.RowIndex, so the
                                // grid again shows what the line held before the edit.
                                ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref strGridGenerForm, ref strOneLinePlannCollPriberel02, e.RowIndex);
                            }
                            else
                            {
                                // Transfert dans la structure du principal :
                                strPlannCollPriberel.strOneLinePlannCollPriberel02 = strOneLinePlannCollPriberel02;

                                // Tester la zone :
                                if (ClassesDAO.GestionBudgets03.bTesterZoneGrdLstAffTpsPriberel02Date(ref strGridGenerForm, ref strPlannCollPriberel, e.RowIndex))
                                {

                                    // Modifier la base des donnees :
                                    ClassesDAO.BudgetsActivites03.SetTacheCollaborateurGlobalDateForPlanning(ref strPlannCollPriberel);
                                    // Remettre old value :
                                    ClassesDAO.GestionBudgets03.RemettreOldValuesWithNewValuesOnStruOneLinePlannCollPriberel02(ref strPlannCollPriberel.strOneLinePlannCollPriberel02);
                                    // Transfert dans la grdList :
                                    ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref strGridGenerForm, ref strOneLinePlannCollPriberel02, e.RowIndex);

                                }
                            }
                            
                            // A date edit that passes the working-hours check is written only if
                            // bTesterZoneGrdLstAffTpsPriberel02Date also accepts it; otherwise
                            // this method neither writes nor restores the row. Unlike column 5, a
                            // date edit does not reload the upper grid.
                            break;
                        // Hours edits skip the zone test and write through
                        // SetTacheCollaborateurGlobalHeuresAffecteesForPlanning; on success
                        // bLoadDatasFromCollab is set, so the upper grid is reloaded at the end.
                        case 5:
                            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
                            // On teste les heures par rapport à la plage AM - PM (horaires de travail) pour tester si on peut ou non mettre à jour la base :
                            if (!ClassesDAO.GestionBudgets03.bModifCurrentLineForAffectTpsPriberel02PossibleDateHeure(ref strPlannCollPriberel))
                            {
                                // Dans ce cas, il faut annuler et remettre anciennes datas:
                                ClassesDAO.GestionBudgets03.RemettreOldValuesOnStruOneLinePlannCollPriberel02(ref strOneLinePlannCollPriberel02);
                                ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref strGridGenerForm, ref strOneLinePlannCollPriberel02, e.RowIndex);
                            }
                            else
                            {
                                // Transfert dans la structure du principal :
                                strPlannCollPriberel.strOneLinePlannCollPriberel02 = strOneLinePlannCollPriberel02;

                                // Modifier la base des donnees :
                                ClassesDAO.BudgetsActivites03.SetTacheCollaborateurGlobalHeuresAffecteesForPlanning(ref strPlannCollPriberel);
                                // Remettre old value :
                                ClassesDAO.GestionBudgets03.RemettreOldValuesWithNewValuesOnStruOneLinePlannCollPriberel02(ref strPlannCollPriberel.strOneLinePlannCollPriberel02);
                                // Transfert dans la grdList :
                                ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref strGridGenerForm, ref strOneLinePlannCollPriberel02, e.RowIndex);
                                bLoadDatasFromCollab = true;
                            }
                            break;
                        // Column 10 uses its own check,
                        // bModifCurrentLineForAffectTpsPriberel02PossibleFait. A refusal restores the
                        // previous values in the row. Success writes through
                        // SetTacheCollaborateurEnActiviteFaiteForPlanning without reloading the
                        // Bua grid.
                        case 10:
                            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
                            // Tester la zone :                   
                            if (!ClassesDAO.GestionBudgets03.bModifCurrentLineForAffectTpsPriberel02PossibleFait(ref strPlannCollPriberel))
                            {
                                // Dans ce cas, il faut annuler et remettre anciennes datas:                        
                                ClassesDAO.GestionBudgets03.RemettreOldValuesOnStruOneLinePlannCollPriberel02(ref strOneLinePlannCollPriberel02);
                                ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref strGridGenerForm, ref strOneLinePlannCollPriberel02, e.RowIndex);
                            }
                            else
                            {
                                // Transfert dans la structure du principal :
                                strPlannCollPriberel.strOneLinePlannCollPriberel02 = strOneLinePlannCollPriberel02;

                                // Modifier la base des donnees :
                                ClassesDAO.BudgetsActivites03.SetTacheCollaborateurEnActiviteFaiteForPlanning(ref strPlannCollPriberel);
                                // Remettre old value :
                                ClassesDAO.GestionBudgets03.RemettreOldValuesWithNewValuesOnStruOneLinePlannCollPriberel02(ref strPlannCollPriberel.strOneLinePlannCollPriberel02);
                                // Transfert dans la grdList :
                                ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref strGridGenerForm, ref strOneLinePlannCollPriberel02, e.RowIndex);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // Only a successful column 5 edit reaches this reload.
            if (bLoadDatasFromCollab)
            {
                LoadGridActivitesBuaFrm(false);
            }
        }
        
        /// <summary>
        /// Creates the lower grid with the generic handlers plus a second CellFormatting handler;
        /// both run for each formatted cell, the generic one first, in subscription order.
        /// </summary>
        private void AddDataGridActivitesTacTagFrm()
        {
            this.dtgGridActivitesTacTag = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

            if (gStrDroitsCollPriberel.bDroitsLectureSeulePriberelFrm)
            {
                dtgGridActivitesTacTag.ReadOnly = true;
            }

            this.Controls.Add(this.dtgGridActivitesTacTag);
            panelActivitesTacTagGrid.Controls.Add(this.dtgGridActivitesTacTag);

            this.dtgGridActivitesTacTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgGridActivitesTacTag.Location = new System.Drawing.Point(2, 2);
            this.dtgGridActivitesTacTag.Margin = new System.Windows.Forms.Padding(3);
            this.dtgGridActivitesTacTag.Size = new System.Drawing.Size(700, 550);

            this.dtgGridActivitesTacTag.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            this.dtgGridActivitesTacTag.CellLeave += dtgDataGridView_CellLeave;
            this.dtgGridActivitesTacTag.CellFormatting += dtgDataGridView_CellFormatting;
            this.dtgGridActivitesTacTag.CellParsing += dtgDataGridView_CellParsing;
            this.dtgGridActivitesTacTag.CellFormatting += dtgAffTpsPlannCollaboPriberel_CellFormatting;
            this.dtgGridActivitesTacTag.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;

            this.dtgGridActivitesTacTag.CellClick += dtgGridActivitesTacTag_CellClick;
            this.dtgGridActivitesTacTag.CellValidated += dtgGridActivitesTacTag_CellValidated;
            // The same handler serves CellValidated and CellValueChanged, so one edit can reach it
            // twice. It writes to the database only when bLigneModifieeForAffectTpsPriberel02DataGrid
            // reports the line as changed.
            this.dtgGridActivitesTacTag.CellValueChanged += dtgGridActivitesTacTag_CellValidated;
        }

        /// <summary>
        /// These forwarders pass the generic grid events unchanged to the shared DataGridView01
        /// helper, so every grid they are attached to handles dirty state, keys, cell leave,
        /// formatting and parsing the same way.
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        private void dtgDataGridView_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }

        private void dtgDataGridView_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }

        private void dtgDataGridView_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }

        private void dtgDataGridView_CellParsing(object sender, System.Windows.Forms.DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }

        /// <summary>
        /// Extra formatting attached to the lower grid only, delegated to GestionBudgets03.
        /// </summary>
        private void dtgAffTpsPlannCollaboPriberel_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            ClassesDAO.GestionBudgets03.dtgAffTpsPlannCollaboPriberel_CellFormatting(sender, e);
        }
    }
}
