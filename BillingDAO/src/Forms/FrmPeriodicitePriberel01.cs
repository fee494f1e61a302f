/*
 * Shows periodicities in a tree and lets a user edit one periodicity's label, duration and lock
 * flag, plus its detail rows in a grid. Load reads the user's rights into gStrDroitsCollPriberel
 * first, and those rights decide whether the context menu, grid and field handlers are set up and
 * whether editing is allowed. Selecting a node fills the fields from the StruGestionPeriodicite in
 * its Tag and asks GestionDatasPeriodicite01 to fill the grid. Leaving a field saves the record
 * and rewrites that Tag. Most handlers build a fresh StruDatasPeriodicite from form state and pass
 * it to helper objects; rename, delete and menu actions then rebuild the tree under flags that
 * mute AfterSelect.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.PeriodicitePriberel;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPeriodicitePriberel01 : Form
    {
        /// <summary>
        /// The argument and helper objects received by the constructor; each helper object below is
        /// built from this same pair.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Provides the grid button tooltips, the row-add check and the grid event handlers that
        /// this form forwards to.
        /// </summary>
        DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// PeriodicitePriberel01 runs the delete from the context menu and PeriodicitePriberel02
        /// runs the code rename; both take a StruChgtMis built by TransfererDatasToStruChgtMis.
        /// </summary>
        PeriodicitePriberel01 PeriodicitePriberel01 { get; set; }
        PeriodicitePriberel02 PeriodicitePriberel02 { get; set; }

        /// <summary>
        /// GestionDatasPeriodicite01 loads the tree and the detail grid and saves or clears grid
        /// lines; ReecritAjoutEnreg01 writes the edited periodicity row.
        /// </summary>
        GestionDatasPeriodicite01 GestionDatasPeriodicite01 { get; set; }
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Holds the single delete item built in InitialiseContextMenuStrip; it reaches the tree
        /// loader through StruDatasPeriodicite.contextMenuPeriodicite.
        /// </summary>
        private ContextMenuStrip contextMenuPeriodiciteFrm = new ContextMenuStrip();

        public string gszTypeTraitement;
        /// <summary>
        /// Rights of the current user, filled only in LoadCollaboAndDroitUtilisateurFrm during
        /// Load. Until then it holds its default value, so grid setup, handler setup and every
        /// structure transfer that needs real rights must run after that call.
        /// </summary>
        StruDroitsCollPriberel gStrDroitsCollPriberel;
        /// <summary>
        /// Set to false while AfterSelect loads a detail and when the form closes, and set to true
        /// after a selection and at the end of Load.
        /// </summary>
        bool gbTestZonesRgltFrm;
        /// <summary>
        /// When false, AfterSelect still runs but loads no detail; it is false only while
        /// LancerChargerTreeViewForGestionDatasPeriodiciteFrm rebuilds the tree.
        /// </summary>
        bool gbTrvAfterSelectFrm;
        /// <summary>
        /// True only during a tree rebuild; AfterSelect then returns at once, so the loader's own
        /// selection changes do not open a detail.
        /// </summary>
        bool gbLoadTreeViewFrm;
        /// <summary>
        /// Built in code by AddDataGridViewesPeriodiciteOnForm, which Load calls only when the user
        /// has some rights; without rights it stays unassigned.
        /// </summary>
        private CustomDataGridView dtgDataPeriodicite;

        // ***********************************************************
        // ***                                                     ***
        // ***           CONSTRUCTEUR / LOAD DE LA FORM            ***
        // ***                                                     ***
        // *************************************************************
        public FrmPeriodicitePriberel01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // Every helper gets the same argument and helper pair, and all of them exist before
            // any event handler below can run.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new(myArgumentsDAO, myClassesDAO);
            PeriodicitePriberel01 = new(myArgumentsDAO, myClassesDAO);
            PeriodicitePriberel02 = new(myArgumentsDAO, myClassesDAO);
            GestionDatasPeriodicite01 = new(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new(myArgumentsDAO, myClassesDAO);

            InitializeComponent();

            // InitializeComponent already sets Icon from the form's resources; this assignment
            // after it replaces that icon.
            Icon = EnumResources.copieTableSqlSvr;
            // The handlers are attached only after InitializeComponent, because the controls do
            // not exist before it.
            Load += FrmPeriodicitePriberel01_Load;
            FormClosed += FrmPeriodicitePriberel01_FormClosed;
            cmdRenommerCodePeriodicite.MouseHover += cmdRenommerCodePeriodicite_MouseHover;
            cmdRenommerCodePeriodicite.Click += cmdRenommerCodePeriodicite_Click;
            mnuChoixDesCouleursToolStripMenuItem.Click += mnuChoixDesCouleursToolStripMenuItem_Click;
            trvPeriodicite.NodeMouseClick += trvPeriodicite_NodeMouseClick;
            trvPeriodicite.AfterSelect += trvPeriodicite_AfterSelect;
            mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
            mnuAddPeriodiciteToolStripMenuItem.Click += mnuAddPeriodiciteToolStripMenuItem_Click;
            mnuAfficherPeriodicitesVerrouilleesToolStripMenuItem.Click += mnuAfficherPeriodicitesVerrouilleesToolStripMenuItem_Click;
            cmdSupprOneLinePeriodicite.MouseHover += cmdSupprOneLinePeriodicite_MouseHover;
            cmdSupprOneLinePeriodicite.Click += cmdSupprOneLinePeriodicite_Click;
            cmdAjoutOneLinePeriodicite.MouseHover += cmdAjoutOneLinePeriodicite_MouseHover;
            cmdAjoutOneLinePeriodicite.Click += cmdAjoutOneLinePeriodicite_Click;
            cmdSauverGridPeriodicite.MouseHover += cmdSauverGridPeriodicite_MouseHover;
            cmdSauverGridPeriodicite.Click += cmdSauverGridPeriodicite_Click;
            cmdRazAllLinesPeriodicite.MouseHover += cmdRazAllLinesPeriodicite_MouseHover;
            cmdRazAllLinesPeriodicite.Click += cmdRazAllLinesPeriodicite_Click;
        }
        /// <summary>
        /// A new balloon ToolTip is created and bound to the button on each hover; AutomaticDelay
        /// of 150 sets its show and reshow delays from that one value in milliseconds.
        /// </summary>
        private void cmdRenommerCodePeriodicite_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new()
            {
                IsBalloon = true,
                ToolTipTitle = "Changer le code périodicité",
                AutomaticDelay = 150
            };
            toolTip1.SetToolTip((Control)sender, "Renommer / changer le code de la périodicité");
        }
        /// <summary>
        /// Renames the selected periodicity's code. The selected node gives the record,
        /// TransfererDatasToStruChgtMis marks the request as a rename (delete flag false), and
        /// PeriodicitePriberel02 performs it and reports success.
        /// </summary>
        private void cmdRenommerCodePeriodicite_Click(object sender, EventArgs e)
        {
            StruDatasPeriodicite strDatasPeriodiciteLoc = new(ArgumentsDAO, ClassesDAO);
            StruGestionPeriodicite strGestionPeriodiciteLoc;

            StruChgtMis strChgtMisLoc = new(ArgumentsDAO, ClassesDAO);

            strGestionPeriodiciteLoc = strRenvStruGestionPeriodiciteNodeSelected();

            // Initialize runs before the transfer, so the form values written by the transfer are
            // the ones that remain.
            strDatasPeriodiciteLoc.Initialize();
            TransfererDatasToStruDatasPeriodicite(ref strDatasPeriodiciteLoc);

            TransfererDatasToStruChgtMis(ref strChgtMisLoc, ref strDatasPeriodiciteLoc, ref strGestionPeriodiciteLoc, false);
            // The tree is reloaded only when the rename succeeds.
            if (PeriodicitePriberel02.bRenommerCodePeriodicitePriberel(ref strChgtMisLoc))
            {
                // Lancer rechargement des périodicités
                ReaffPeriodicitesFrm();
            }
        }
        /// <summary>
        /// Opens the colour dialog modally for the current user id; gbValiderFrm is read only after
        /// the dialog has closed.
        /// </summary>
        private void mnuChoixDesCouleursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmChoiceColorsGrid01 frmChoiceColorsGrid01Loc = new(ArgumentsDAO, ClassesDAO)
            {
                gszCodeCollaboFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm()
            };
            _ = frmChoiceColorsGrid01Loc.ShowDialog();
            // The colour dialog only asks for a redraw when it was validated.
            if (frmChoiceColorsGrid01Loc.gbValiderFrm)
            {
                ReaffPeriodicitesFrm();
            }
        }
        /// <summary>
        /// Creates the detail grid, applies read-only rights, hosts it in panelDataGridPeriodicite
        /// and forwards four of its events to DataGridView01. Load calls this after the rights load
        /// and before AddHandlerToControlsPeriodicite, whose read-only branch disables this grid.
        /// </summary>
        private void AddDataGridViewesPeriodiciteOnForm()
        {
            dtgDataPeriodicite = new(ArgumentsDAO, ClassesDAO)
            {
                Enabled = true
            };
            // The grid is made read-only for read-only rights. This needs gStrDroitsCollPriberel to be
            // loaded first.
            if (gStrDroitsCollPriberel.bDroitsLectureSeulePriberelFrm)
            {
                dtgDataPeriodicite.ReadOnly = true;
            }
            Controls.Add(dtgDataPeriodicite);

            // A control has one parent, so this Add moves the grid from the form's Controls into
            // the panel, where the Dock.Fill below sizes it to the panel.
            panelDataGridPeriodicite.Controls.Add(dtgDataPeriodicite);
            dtgDataPeriodicite.Location = new Point(28, 25);
            dtgDataPeriodicite.Margin = new Padding(3, 3, 3, 3);
            dtgDataPeriodicite.Size = new Size(663, 330);
            dtgDataPeriodicite.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgDataPeriodicite.CellLeave += dtgDataGridView_CellLeave;
            dtgDataPeriodicite.CellFormatting += dtgDataGridView_CellFormatting;
            dtgDataPeriodicite.CellParsing += dtgDataGridView_CellParsing;
            dtgDataPeriodicite.Visible = true;
            dtgDataPeriodicite.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// Clearing first means a second call still leaves one item, not two. The item Name must
        /// match the case label in contextMenuPeriodiciteFrm_Click, which dispatches on it.
        /// </summary>
        private void InitialiseContextMenuStrip()
        {
            contextMenuPeriodiciteFrm.Items.Clear();

            ToolStripMenuItem newItem = new()
            {
                Name = "supprimerPeriodicite",
                Text = "Supprimer la périodicité"
            };
            _ = contextMenuPeriodiciteFrm.Items.Add(newItem);
            newItem.Click += contextMenuPeriodiciteFrm_Click;
        }
        /// <summary>
        /// Rebuilds the tree through GestionDatasPeriodicite01 with selection handling muted. Load
        /// and ReaffPeriodicitesFrm pass (true, false); the add menu passes (false, true), which
        /// asks for a Refresh instead.
        /// </summary>
        private void LancerChargerTreeViewForGestionDatasPeriodiciteFrm(ref StruDatasPeriodicite strDatasPeriodiciteArg, bool bSupprTreeViewArg, bool bRefreshTreeviewArg)
        {
            // While the tree is rebuilt, selection events must not load a detail.
            // gbLoadTreeViewFrm makes AfterSelect do nothing, and the detail panel stays hidden
            // until the user selects a node.
            gbTrvAfterSelectFrm = false;
            gbLoadTreeViewFrm = true;
            panelDescrPeriodicite.Visible = false;

            // bSupprTreeViewArg goes straight to the loader; the detail panel hidden above stays
            // hidden after the rebuild.
            GestionDatasPeriodicite01.LancerChargerTreeViewForGestionDatasPeriodicite(ref strDatasPeriodiciteArg, bSupprTreeViewArg);

            if (bRefreshTreeviewArg)
            {
                trvPeriodicite.Refresh();
            }

            // These resets come after the loader returns; if it throws, both flags keep the values
            // set above and AfterSelect keeps ignoring selections.
            gbTrvAfterSelectFrm = true;
            gbLoadTreeViewFrm = false;
        }
        /// <summary>
        /// Handles the context menu. The delete runs only when the right-clicked node kept in
        /// trvPeriodicite.Tag is the same record as the selected node. A right-click does not
        /// change TreeView.SelectedNode by itself, so the user must also have selected that node.
        /// </summary>
        private void contextMenuPeriodiciteFrm_Click(object sender, EventArgs e)
        {
            StruDatasPeriodicite strDatasPeriodiciteLoc = new(ArgumentsDAO, ClassesDAO);

            StruGestionPeriodicite strGestionPeriodiciteNodeClickLoc;
            StruGestionPeriodicite strGestionPeriodiciteLoc = new();
            bool bTesteNoNodeLoc = true;
            // With no right-clicked node kept, the handler ends silently without showing a
            // message.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(trvPeriodicite.Tag))
            {
                bTesteNoNodeLoc = false;
            }
            if (bTesteNoNodeLoc)
            {
                // The Tag of every tree node is expected to hold a StruGestionPeriodicite.
                strGestionPeriodiciteNodeClickLoc = (StruGestionPeriodicite)((TreeNode)trvPeriodicite.Tag).Tag;
                strGestionPeriodiciteLoc = strRenvStruGestionPeriodiciteNodeSelected();
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strGestionPeriodiciteLoc))
                {
                    bTesteNoNodeLoc = false;
                }
                else if (ClassesDAO.CopyLibrary.lNullZero(strGestionPeriodiciteNodeClickLoc.strMbu.vlMbuNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(strGestionPeriodiciteLoc.strMbu.vlMbuNoEnreg))
                {
                    bTesteNoNodeLoc = false;
                }
                if (!bTesteNoNodeLoc)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner la périodicité à supprimer.", "Sage Gestion Cabinet Experts");
                    bTesteNoNodeLoc = false;
                }
            }
            if (bTesteNoNodeLoc)
            {
                strDatasPeriodiciteLoc.Initialize();
                TransfererDatasToStruDatasPeriodicite(ref strDatasPeriodiciteLoc);

                // Dispatches on the Name set in InitialiseContextMenuStrip; any other name does
                // nothing.
                switch (((ToolStripMenuItem)sender).Name)
                {
                    // Supprimer une périodicité
                    case "supprimerPeriodicite":
                        StruChgtMis strChgtMisLoc = new(ArgumentsDAO, ClassesDAO);

                        TransfererDatasToStruChgtMis(ref strChgtMisLoc, ref strDatasPeriodiciteLoc, ref strGestionPeriodiciteLoc, true);

                        // The outcome comes back through the ref structure, in
                        // strMaintSql.strSupprOneData.bOkSupprPrd, which is read just below.
                        PeriodicitePriberel01.LancerSuppressionOnePeriodiciteWithStruChgtMis(ref strChgtMisLoc, true, true);
                        // The tree is reloaded only when the delete reports success.
                        if (strChgtMisLoc.strMaintSql.strSupprOneData.bOkSupprPrd)
                        {
                            // Reafficher les périodicités
                            ReaffPeriodicitesFrm();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Returns the selected node's Tag as the periodicity record; rename, save, the grid
        /// actions and the delete check all read the record this way.
        /// </summary>
        private StruGestionPeriodicite strRenvStruGestionPeriodiciteNodeSelected()
        {
            TreeNode NodeSelectedLocTrvLoc;
            StruGestionPeriodicite strGestionPeriodiciteReturnLoc = new();
            NodeSelectedLocTrvLoc = trvPeriodicite.SelectedNode;

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(NodeSelectedLocTrvLoc))
            {
                // With no node selected, an empty default structure is returned. Callers compare
                // its record number against 0 or against another node's.
                strGestionPeriodiciteReturnLoc = (StruGestionPeriodicite)NodeSelectedLocTrvLoc.Tag;
            }
            return strGestionPeriodiciteReturnLoc;
        }

        private void LoadCollaboAndDroitUtilisateurFrm(ref StruDatasPeriodicite strDatasPeriodiciteArg)
        {
            StruGestCollOnLoadForm strGestCollOnLoadFormLoc = new();

            // The ref structures are handed to BudgetsActivites00, which fills both the rights and
            // the title suffix read below.
            ClassesDAO.BudgetsActivites00.LoadCollaboAndDroitUtilisateurForPriberel(ref strDatasPeriodiciteArg.strArg, ref strDatasPeriodiciteArg.strDroitsCollPriberel, ref strGestCollOnLoadFormLoc, true);

            // Every later TransfererDatasToStruDatasPeriodicite copies this field into new
            // structures, so this is the only place the rights are refreshed.
            gStrDroitsCollPriberel = strDatasPeriodiciteArg.strDroitsCollPriberel;

            string strCaptionLoc = "Sage Budgets des temps Experts - Périodicités / saisonnalités";
            // The suffix comes from the user and rights loading above.
            strCaptionLoc += strGestCollOnLoadFormLoc.szFinTitreFenForFact;
            Text = strCaptionLoc;
        }

        /// <summary>
        /// Builds the request used by both rename and delete from the selected record and the
        /// shared arguments.
        /// </summary>
        private void TransfererDatasToStruChgtMis(ref StruChgtMis strChgtMisArg, ref StruDatasPeriodicite strDatasPeriodiciteArg, ref StruGestionPeriodicite strGestionPeriodiciteArg, bool bSupprPeriodiciteArg)
        {
            // The ref argument is replaced, so whatever the caller built before is discarded.
            strChgtMisArg = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strChgtMisArg.Initialize();

            // The filter fields come from the shared arguments, not from the form.
            strChgtMisArg.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            // Set for both actions, so the rename request carries it too.
            strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
            // The target record always comes from strGestionPeriodiciteArg. For both delete and
            // rename, that is the selected node.
            strChgtMisArg.strMaintSql.vlMbuNoEnregSuppr = strGestionPeriodiciteArg.strMbu.vlMbuNoEnreg;
            // The same structure serves both actions: true for a delete, false for a rename.
            strChgtMisArg.strMaintSql.bSupprPeriodicite = bSupprPeriodiciteArg;
            // Both actions report errors under this one application code.
            strChgtMisArg.szCodeAppliForErreur = "SUPPR_RENAME_MBU";
        }
        /// <summary>
        /// Snapshots form state into the structure the helpers use: arguments, tree, grid, rights,
        /// context menu and the locked-periodicity menu check. Values are read at call time, so a
        /// later change on the form is not seen by a structure already built.
        /// </summary>
        private void TransfererDatasToStruDatasPeriodicite(ref StruDatasPeriodicite strDatasPeriodiciteArg)
        {
            strDatasPeriodiciteArg.strArg = ArgumentsDAO.strArg;
            strDatasPeriodiciteArg.trvTreeView = trvPeriodicite;
            strDatasPeriodiciteArg.grdDataGridPeriodicite = dtgDataPeriodicite;
            strDatasPeriodiciteArg.strDroitsCollPriberel = gStrDroitsCollPriberel;
            strDatasPeriodiciteArg.contextMenuPeriodicite = contextMenuPeriodiciteFrm;
            strDatasPeriodiciteArg.bAffPeriodicitesVerrouillees = mnuAfficherPeriodicitesVerrouilleesToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Disables every edit control, including the grid, so the grid must already exist; Load
        /// ensures this by creating it before AddHandlerToControlsPeriodicite. Used for read-only
        /// rights and for periodicities defined automatically.
        /// </summary>
        private void SetEnableFalseToControls()
        {
            chkPeriodiciteVerrouillee.Enabled = false;
            txtCodePeriodicite.Enabled = false;
            txtNomPeriodicite.Enabled = false;
            txtDureePeriodicite.Enabled = false;

            cmdAjoutOneLinePeriodicite.Enabled = false;
            cmdRazAllLinesPeriodicite.Enabled = false;
            cmdSauverGridPeriodicite.Enabled = false;
            cmdSupprOneLinePeriodicite.Enabled = false;

            dtgDataPeriodicite.Enabled = false;
        }
        private void AddHandlerToControlsPeriodicite()
        {
            // With read-only rights, no Validating handler is attached, so editing a field never
            // triggers a save.
            if (gStrDroitsCollPriberel.bDroitsLectureSeulePriberelFrm)
            {
                SetEnableFalseToControls();
                return;
            }
            // All four fields share one handler, attached once during Load; calling this method
            // again would attach it a second time.
            chkPeriodiciteVerrouillee.Validating += controlPeriodicite_Validating;
            txtCodePeriodicite.Validating += controlPeriodicite_Validating;
            txtNomPeriodicite.Validating += controlPeriodicite_Validating;
            txtDureePeriodicite.Validating += controlPeriodicite_Validating;
        }
        /// <summary>
        /// This runs on leaving the lock box, label or duration. Each field is saved at once, and
        /// cancelling keeps focus in the field until the record is valid or restored.
        /// </summary>
        private void controlPeriodicite_Validating(object sender, CancelEventArgs e)
        {
            // A failed save has already reported the reason and restored the fields.
            if (!bEnregistrerOnePeriodiciteFrm())
            {
                e.Cancel = true;
                return;
            }
            // Clearing Cancel lets focus move on after a successful save or when no periodicity is
            // selected.
            e.Cancel = false;
        }
        private void trvPeriodicite_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The right-clicked node is kept in the tree's Tag for the context menu. Any other
            // click clears it, so a delete always needs a fresh right-click.
            if (e.Button == MouseButtons.Right)
            {
                trvPeriodicite.Tag = e.Node;
                return;
            }
            trvPeriodicite.Tag = null;
        }
        /// <summary>
        /// Shows one periodicity: the panel is made visible, LoadDatasForOnePeriodicite fills the
        /// fields and sets enablement, and then the grid is filled for the same record.
        /// </summary>
        private void trvPeriodicite_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // AfterSelect is ignored during a tree load and only acts once gbTrvAfterSelectFrm is
            // set again.
            if (!gbLoadTreeViewFrm)
            {
                StruDatasPeriodicite strDatasPeriodiciteLoc = new(ArgumentsDAO, ClassesDAO);

                // Stays false for the length of this load and is set back to true afterwards, even
                // when gbTrvAfterSelectFrm skipped the load.
                gbTestZonesRgltFrm = false;
                if (gbTrvAfterSelectFrm)
                {
                    StruGestionPeriodicite strGestionPeriodiciteLoc = strRenvStruGestionPeriodiciteNodeSelected();

                    strDatasPeriodiciteLoc.Initialize();
                    TransfererDatasToStruDatasPeriodicite(ref strDatasPeriodiciteLoc);

                    // **********************************************************************
                    // Affichage detail 1 periodicite :  chargement, controle admi/user, etc.
                    // **********************************************************************
                    panelDescrPeriodicite.Visible = true;

                    LoadDatasForOnePeriodicite(ref strDatasPeriodiciteLoc, ref strGestionPeriodiciteLoc);

                    // **********************************************************************
                    // Affichage detail 1 periodicite : tableau developpement detail periodicte
                    // **********************************************************************
                    GestionDatasPeriodicite01.ChargerTableauDatasOnePeriodicitePriberel(ref strDatasPeriodiciteLoc, ref strGestionPeriodiciteLoc);
                }
                gbTestZonesRgltFrm = true;
            }
        }
        /// <summary>
        /// Validates and saves the selected periodicity from the form fields, returning false when
        /// refused. Each check runs only if all earlier ones passed, so only the first failure's
        /// message is shown: existence, auto-defined flag, empty label, label over 100, duration
        /// not above 0, duration over 18. Example: an empty label with duration 24 reports only the
        /// label.
        /// </summary>
        private bool bEnregistrerOnePeriodiciteFrm()
        {
            StruDatasPeriodicite strDatasPeriodiciteLoc = new(ArgumentsDAO, ClassesDAO);

            StruGestionPeriodicite strGestionPeriodiciteLoc;
            TablePeriodicite tabPeriodiciteLoc = new();
            bool bTesteControleLoc = true;
            // Cleared only when no periodicity is selected; every block below then skips its work,
            // including the message.
            bool bTesteSaisieAEnregistrerLoc = true;

            string szMessLoc = "";
            strGestionPeriodiciteLoc = strRenvStruGestionPeriodiciteNodeSelected();

            strDatasPeriodiciteLoc.Initialize();
            TransfererDatasToStruDatasPeriodicite(ref strDatasPeriodiciteLoc);

            // Every path below falls through to the close at the end of the method, with no early
            // return. Keep it that way, or the connection stays open.
            _ = ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasPeriodiciteLoc.strArg, 3, EnumBaseOpened.BaseGI);

            // A record number of 0 means no periodicity is selected. The method then runs no
            // check, shows no message and returns true, so a field can be left without anything
            // being saved.
            if (ClassesDAO.CopyLibrary.lNullZero(strGestionPeriodiciteLoc.strMbu.vlMbuNoEnreg) == 0)
            {
                bTesteControleLoc = true;
                bTesteSaisieAEnregistrerLoc = false;
            }

            // Vérification existence de la périodicité
            if (bTesteControleLoc)
            {
                if (bTesteSaisieAEnregistrerLoc)
                {
                    tabPeriodiciteLoc.vlMbuNoEnreg = strGestionPeriodiciteLoc.strMbu.vlMbuNoEnreg;
                    // This checks that the row still exists. The restore branch further down reads
                    // the label back from tabPeriodiciteLoc after this same call, so this call
                    // fills it with the stored values, which the form fields then overwrite.
                    if (!ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strDatasPeriodiciteLoc.strArg, tabPeriodiciteLoc))
                    {
                        szMessLoc = "Cette périodicité n'existe plus dans la base de données.";
                        bTesteControleLoc = false;
                    }
                }
            }
            if (bTesteControleLoc)
            {
                if (bTesteSaisieAEnregistrerLoc)
                {
                    // The three editable values are copied from the form into the row just read,
                    // so its other columns keep their stored values for the update.
                    tabPeriodiciteLoc.viMbuVerrouille = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPeriodiciteVerrouillee, false));
                    tabPeriodiciteLoc.vszMbuLibellePeriodicite = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNomPeriodicite.Text, true);
                    // The duration text is converted to an integer; the mask already limits it to
                    // two digits.
                    tabPeriodiciteLoc.vlMbuDureePeriodiciteMois = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDureePeriodicite.Text, true), true, false);
                    // The auto-defined flag is read from the tree node's cached record, not from
                    // the row just read back. It only stays current because the Tag is rewritten
                    // after each save.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionPeriodiciteLoc.strMbu.viMbuPeriodiciteDefinieAutomatiquement))
                    {
                        szMessLoc = "Cette périodicité est définie automatiquement.";
                        bTesteControleLoc = false;
                    }
                }
            }

            if (bTesteControleLoc)
            {
                if (bTesteSaisieAEnregistrerLoc)
                {
                    if (ClassesDAO.CopyLibrary.szNullVide(tabPeriodiciteLoc.vszMbuLibellePeriodicite) == "")
                    {
                        szMessLoc = "Renseigner le libellé de la périodicité.";
                        bTesteControleLoc = false;
                    }
                }
            }
            if (bTesteControleLoc)
            {
                if (bTesteSaisieAEnregistrerLoc)
                {
                    // The limit is counted in characters: a 100-character label passes and a
                    // 101-character one is refused.
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(tabPeriodiciteLoc.vszMbuLibellePeriodicite)) > 100)
                    {
                        szMessLoc = "Le libellé de la périodicité ne peut dépasser ";
                        szMessLoc += Convert.ToString(100);
                        szMessLoc += " caractères.";
                        bTesteControleLoc = false;
                    }
                }
            }
            if (bTesteControleLoc)
            {
                if (bTesteSaisieAEnregistrerLoc)
                {
                    // A blank duration field fails here if it converts to null or 0, so the
                    // duration is mandatory.
                    if (ClassesDAO.CopyLibrary.lNullZero(tabPeriodiciteLoc.vlMbuDureePeriodiciteMois) <= 0)
                    {
                        szMessLoc = "Renseigner la durée de la périodicité.";
                        bTesteControleLoc = false;
                    }
                }
            }
            if (bTesteControleLoc)
            {
                if (bTesteSaisieAEnregistrerLoc)
                {
                    // The "99" mask lets 19 to 99 be typed, so this check is what holds the
                    // duration to the range 1 to 18 months.
                    if (ClassesDAO.CopyLibrary.lNullZero(tabPeriodiciteLoc.vlMbuDureePeriodiciteMois) > 18)
                    {
                        szMessLoc = "La durée de la périodicité ne peut dépasser ";
                        szMessLoc += Convert.ToString(18) + " mois.";
                        bTesteControleLoc = false;
                    }
                }
            }
            // On any refusal the fields are reloaded from the database before the message is
            // shown. The user's edit is discarded and the form shows the stored values again.
            if (!bTesteControleLoc)
            {
                if (bTesteSaisieAEnregistrerLoc)
                {
                    // The row is read again because the copy above now holds the user's values;
                    // reading it back restores the stored ones before they are written to the
                    // fields.
                    tabPeriodiciteLoc.vlMbuNoEnreg = strGestionPeriodiciteLoc.strMbu.vlMbuNoEnreg;
                    _ = ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strDatasPeriodiciteLoc.strArg, tabPeriodiciteLoc);
                    txtNomPeriodicite.Text = tabPeriodiciteLoc.vszMbuLibellePeriodicite;

                    // __________________________ Recherche durée de la périodicité
                    txtDureePeriodicite.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(tabPeriodiciteLoc.vlMbuDureePeriodiciteMois));

                    chkPeriodicitePeriodiciteDefinieAutomatiquement.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tabPeriodiciteLoc.viMbuPeriodiciteDefinieAutomatiquement));
                    chkPeriodiciteVerrouillee.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tabPeriodiciteLoc.viMbuVerrouille));
                }
            }

            // =============================================== Enregistrement de la période (table)
            if (bTesteControleLoc)
            {
                if (bTesteSaisieAEnregistrerLoc)
                {
                    // The update is sent with the row that holds the stored columns plus the three
                    // form values.
                    ReecritAjoutEnreg01.bUpdateEnregTablePeriodicite(ref strDatasPeriodiciteLoc.strArg, ref tabPeriodiciteLoc);

                    // The node's Tag and Text are updated in place, so the tree shows the new
                    // label without a reload. Later reads of the selected node also see the saved
                    // values.
                    strGestionPeriodiciteLoc.strMbu = tabPeriodiciteLoc;
                    trvPeriodicite.SelectedNode.Tag = strGestionPeriodiciteLoc;
                    trvPeriodicite.SelectedNode.Text = tabPeriodiciteLoc.vszMbuLibellePeriodicite;
                    // Reloading the fields from the saved row reformats the duration and applies
                    // the enablement rules again for the record.
                    LoadDatasForOnePeriodicite(ref strDatasPeriodiciteLoc, ref strGestionPeriodiciteLoc);
                }
            }

            if (!bTesteControleLoc)
            {
                if (bTesteSaisieAEnregistrerLoc)
                {
                    // Every refusal ends with this line, so the user knows nothing was written.
                    szMessLoc += "\r\nEnregistrement non réalisé.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessLoc, "Sage Gestion Cabinet Experts");
                }
            }
            // Fermer Bdd
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasPeriodiciteLoc.strArg.strTbaSql);

            // The result becomes the Validating cancel flag, so a refusal keeps focus in the
            // field.
            return bTesteControleLoc;
        }
        /// <summary>
        /// Sets up the form once it loads: rights first, then either the full editing setup with a
        /// tree load, or a reduced form without rights.
        /// </summary>
        private void FrmPeriodicitePriberel01_Load(object sender, EventArgs e)
        {
            StruDatasPeriodicite strDatasPeriodiciteLoc = new(ArgumentsDAO, ClassesDAO);
            strDatasPeriodiciteLoc.Initialize();
            // This structure is filled before the grid exists, so the structure passed to the
            // first tree load carries the grid field's value from before
            // AddDataGridViewesPeriodiciteOnForm runs.
            TransfererDatasToStruDatasPeriodicite(ref strDatasPeriodiciteLoc);

            // __________________________________ Chargement droits utilisateurs
            gbLoadTreeViewFrm = false;

            // Rights must be loaded before the test below, and before the grid and handlers are
            // set up, since those read gStrDroitsCollPriberel. This call fills strDroitsCollPriberel by ref,
            // replacing the default copied into it earlier.
            LoadCollaboAndDroitUtilisateurFrm(ref strDatasPeriodiciteLoc);

            // Charger treeview des périodicités : si pas interdit d'accès
            if (!gStrDroitsCollPriberel.bDroitsAucunPriberelFrm)
            {
                // Order matters here: the grid must exist before AddHandlerToControlsPeriodicite
                // may disable it, and the context menu item is built before the tree load receives
                // the menu.
                InitialiseContextMenuStrip();

                AddDataGridViewesPeriodiciteOnForm();

                AddHandlerToControlsPeriodicite();

                LancerChargerTreeViewForGestionDatasPeriodiciteFrm(ref strDatasPeriodiciteLoc, true, false);
            }
            // pas de droits
            else
            {
                // Without any rights, the tree and detail are hidden and adding is disabled; the
                // grid, context menu item and field handlers are not created or attached.
                SplitContainer1111.Visible = false;

                mnuAddPeriodiciteToolStripMenuItem.Enabled = false;
            }

            // Set here as well as in InitializeComponent, so the title holds whichever branch ran.
            grpDatasPeriodicite.Text = "Détail de la périodicité";

            // The flag is set only once loading has finished.
            gbTestZonesRgltFrm = true;
        }
        private void FrmPeriodicitePriberel01_FormClosed(object sender, FormClosedEventArgs e)
        {
            gbLoadTreeViewFrm = false;
            gbTestZonesRgltFrm = false;
        }
        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fills the detail fields from the record cached in the node's Tag, then decides
        /// enablement. Periodicities defined automatically get all edit controls disabled; others
        /// get the lock box, label, duration, grid buttons and grid enabled.
        /// </summary>
        private void LoadDatasForOnePeriodicite(ref StruDatasPeriodicite strDatasPeriodiciteArg, ref StruGestionPeriodicite strGestionPeriodiciteArg)
        {
            string szTxtMbuCodeLoc = strGestionPeriodiciteArg.strMbu.vszMbuCodePeriodicite;

            // In development mode the record number is appended, for example a code "TRIM" with
            // record 42 shows as "TRIM / 42".
            if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
            {
                szTxtMbuCodeLoc += Strings.Space(1) + "/" + Strings.Space(1);
                szTxtMbuCodeLoc += Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGestionPeriodiciteArg.strMbu.vlMbuNoEnreg));
            }
            txtCodePeriodicite.Text = szTxtMbuCodeLoc;

            txtNomPeriodicite.Text = strGestionPeriodiciteArg.strMbu.vszMbuLibellePeriodicite;
            txtDureePeriodicite.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strGestionPeriodiciteArg.strMbu.vlMbuDureePeriodiciteMois));

            chkPeriodicitePeriodiciteDefinieAutomatiquement.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionPeriodiciteArg.strMbu.viMbuPeriodiciteDefinieAutomatiquement));
            chkPeriodiciteVerrouillee.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionPeriodiciteArg.strMbu.viMbuVerrouille));

            // Periodicities defined automatically are never editable here, whatever the user's
            // rights.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionPeriodiciteArg.strMbu.viMbuPeriodiciteDefinieAutomatiquement))
            {
                SetEnableFalseToControls();
                return;
            }

            chkPeriodiciteVerrouillee.Enabled = true;
            // The code stays disabled; it is changed only through the rename button.
            txtCodePeriodicite.Enabled = false;
            txtNomPeriodicite.Enabled = true;
            txtDureePeriodicite.Enabled = true;

            cmdAjoutOneLinePeriodicite.Enabled = true;
            cmdRazAllLinesPeriodicite.Enabled = true;
            cmdSauverGridPeriodicite.Enabled = true;
            cmdSupprOneLinePeriodicite.Enabled = true;

            dtgDataPeriodicite.Enabled = true;
        }
        /// <summary>
        /// The structure is taken before the add dialog opens, so the reload after a validated add
        /// uses the locked-periodicity setting of that moment. This reload passes false for
        /// bSupprTreeViewArg and asks for a Refresh.
        /// </summary>
        private void mnuAddPeriodiciteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruDatasPeriodicite strDatasPeriodiciteLoc = new(ArgumentsDAO, ClassesDAO);

            FrmAjoutPeriodicitePriberel01 frmAjoutPeriodicitePriberel01Loc = new(ArgumentsDAO, ClassesDAO);

            strDatasPeriodiciteLoc.Initialize();
            TransfererDatasToStruDatasPeriodicite(ref strDatasPeriodiciteLoc);

            _ = frmAjoutPeriodicitePriberel01Loc.ShowDialog();
            if (frmAjoutPeriodicitePriberel01Loc.gbValiderResFrm)
            {
                // Lancer rechargement des périodicités
                LancerChargerTreeViewForGestionDatasPeriodiciteFrm(ref strDatasPeriodiciteLoc, false, true);
            }
        }
        /// <summary>
        /// Shared reload used by rename, delete, colour choice and the locked-periodicity option;
        /// it takes a fresh snapshot each time it runs.
        /// </summary>
        private void ReaffPeriodicitesFrm()
        {
            StruDatasPeriodicite strDatasPeriodiciteLoc = new(ArgumentsDAO, ClassesDAO);

            strDatasPeriodiciteLoc.Initialize();
            TransfererDatasToStruDatasPeriodicite(ref strDatasPeriodiciteLoc);

            // Lancer rechargement des périodicités
            LancerChargerTreeViewForGestionDatasPeriodiciteFrm(ref strDatasPeriodiciteLoc, true, false);
        }
        /// <summary>
        /// CheckOnClick has already flipped Checked when Click fires, so the reload reads the new
        /// setting through TransfererDatasToStruDatasPeriodicite.
        /// </summary>
        private void mnuAfficherPeriodicitesVerrouilleesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReaffPeriodicitesFrm();
        }
        /// <summary>
        /// The three grid-button tooltips come from DataGridView01; only the clear-all button
        /// builds its own.
        /// </summary>
        private void cmdSupprOneLinePeriodicite_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }
        private void cmdAjoutOneLinePeriodicite_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdSauverGridPeriodicite_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleEnregistrerLignesTableau(sender, e);
        }

        /// <summary>
        /// DataGridView01 first decides, with 0 as its second argument, whether a row may be added;
        /// only then is a blank row appended and numbered.
        /// </summary>
        private void cmdAjoutOneLinePeriodicite_Click(object sender, EventArgs e)
        {
            if (DataGridView01.bAjouterLigneOnTableauDataGridView(ref dtgDataPeriodicite, 0))
            {
                // The new row is numbered as the last row of the grid, so numbering must follow
                // Rows.Add.
                _ = dtgDataPeriodicite.Rows.Add();
                ClassesDAO.GestionCodeProduit01.SetNoTrancheToLastLineAddedTableauDataGridView(ref dtgDataPeriodicite);
            }
        }
        private void cmdRazAllLinesPeriodicite_MouseHover(object sender, EventArgs e)
        {
            ToolTip ToolTipLoc = new()
            {
                IsBalloon = true,
                ToolTipTitle = "Supprimer le 'Détail de la périodicité'",
                AutomaticDelay = 150
            };
            ToolTipLoc.SetToolTip((Control)sender, "Supprimer toutes les lignes du 'Détail de la périodicité'.");
        }
        /// <summary>
        /// Deletes every detail line of the selected periodicity through GestionDatasPeriodicite01
        /// and, on success, reloads the grid from storage.
        /// </summary>
        private void cmdRazAllLinesPeriodicite_Click(object sender, EventArgs e)
        {
            StruDatasPeriodicite strDatasPeriodiciteLoc = new(ArgumentsDAO, ClassesDAO);
            StruGestionPeriodicite strGestionPeriodiciteLoc = strRenvStruGestionPeriodiciteNodeSelected();

            strDatasPeriodiciteLoc.Initialize();
            TransfererDatasToStruDatasPeriodicite(ref strDatasPeriodiciteLoc);

            // Suppression de toutes les saisonnalités
            if (GestionDatasPeriodicite01.bSuppressionAllLinesDetailPeriodiciteLigne(ref strDatasPeriodiciteLoc, ref strGestionPeriodiciteLoc))
            {
                GestionDatasPeriodicite01.ChargerTableauDatasOnePeriodicitePriberel(ref strDatasPeriodiciteLoc, ref strGestionPeriodiciteLoc);
            }
        }
        private void cmdSupprOneLinePeriodicite_Click(object sender, EventArgs e)
        {
            // This does nothing on an empty grid or when there is no current row.
            if (dtgDataPeriodicite.Rows.Count > 0 && !ClassesDAO.CopyLibrary.bTesteIsNull(dtgDataPeriodicite.CurrentRow))
            {
                // Only the grid is changed here; nothing is stored until the save button is used.
                dtgDataPeriodicite.Rows.RemoveAt(dtgDataPeriodicite.CurrentRow.Index);
            }
        }
        /// <summary>
        /// Saves the grid's rows for the selected periodicity through GestionDatasPeriodicite01,
        /// using the record cached in the selected node.
        /// </summary>
        private void cmdSauverGridPeriodicite_Click(object sender, EventArgs e)
        {
            StruDatasPeriodicite strDatasPeriodiciteLoc = new(ArgumentsDAO, ClassesDAO);
            StruGestionPeriodicite strGestionPeriodiciteLoc = strRenvStruGestionPeriodiciteNodeSelected();
            strDatasPeriodiciteLoc.Initialize();
            TransfererDatasToStruDatasPeriodicite(ref strDatasPeriodiciteLoc);
            if (GestionDatasPeriodicite01.bEnregistrerDataGridDatasPeriodicitePriberel(ref strDatasPeriodiciteLoc, ref strGestionPeriodiciteLoc))
            {
                // After a successful save, the table is reloaded from what was stored.
                GestionDatasPeriodicite01.ChargerTableauDatasOnePeriodicitePriberel(ref strDatasPeriodiciteLoc, ref strGestionPeriodiciteLoc);
            }
        }

        // Tableau DataGridView
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }
        /// <summary>
        /// These forwarders are the handlers attached in AddDataGridViewesPeriodiciteOnForm; each
        /// passes the grid event unchanged to DataGridView01.
        /// </summary>
        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }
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

        // ***************************************************
        // *** DECLARATION LIGNE GENEREE PAR LE CONCEPTEUR ***
        // ***                      FORM                   ***
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components is not null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        internal MenuStrip MenuStrip1;
        internal ToolStripMenuItem FichierToolStripMenuItem;
        internal ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal ToolStripMenuItem TraitementsToolStripMenuItem;
        internal ToolStripMenuItem mnuAddPeriodiciteToolStripMenuItem;
        internal SplitContainer SplitContainer1111;
        internal TreeView trvPeriodicite;
        internal Panel panelDescrPeriodicite;
        internal Panel panelDatasPeriodicite;
        public TextBox txtCodePeriodicite;
        public Label Label9;
        public TextBox txtNomPeriodicite;
        public Label Label11;
        internal GroupBox grpDatasPeriodicite;
        internal Panel panelDataGridPeriodicite;
        /// <summary>
        /// Holds the four grid buttons, docked to the left of the grid panel.
        /// </summary>
        internal Panel panelButtonDatasPuissFiscaleVehic;
        internal Button cmdSauverGridPeriodicite;
        internal Button cmdSupprOneLinePeriodicite;
        internal Button cmdAjoutOneLinePeriodicite;
        internal CheckBox chkPeriodiciteVerrouillee;
        internal CheckBox chkPeriodicitePeriodiciteDefinieAutomatiquement;
        public Label Label1;
        /// <summary>
        /// The mask "99" accepts up to two digits; the 1 to 18 range is enforced in
        /// bEnregistrerOnePeriodiciteFrm.
        /// </summary>
        internal MaskedTextBox txtDureePeriodicite;
        internal ToolStripMenuItem mnuAfficherPeriodicitesVerrouilleesToolStripMenuItem;
        internal ToolStripMenuItem ParamètresToolStripMenuItem;
        internal ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
        public Button cmdRenommerCodePeriodicite;
        internal Button cmdRazAllLinesPeriodicite;

        /// <summary>
        /// Designer layout: a menu strip with three top menus over a split container, with the tree
        /// on the left. On the right, a top panel of fields sits above a group holding the button
        /// strip and the grid panel. Layout is suspended while controls are added and resumed at
        /// the end. The split container is added before the menu strip, so the menu docks to the
        /// top first and the fill takes the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new(typeof(FrmPeriodicitePriberel01));
            MenuStrip1 = new MenuStrip();
            FichierToolStripMenuItem = new ToolStripMenuItem();
            mnuFermerToolStripMenuItem = new ToolStripMenuItem();
            TraitementsToolStripMenuItem = new ToolStripMenuItem();
            mnuAddPeriodiciteToolStripMenuItem = new ToolStripMenuItem();
            mnuAfficherPeriodicitesVerrouilleesToolStripMenuItem = new ToolStripMenuItem();
            ParamètresToolStripMenuItem = new ToolStripMenuItem();
            mnuChoixDesCouleursToolStripMenuItem = new ToolStripMenuItem();
            SplitContainer1111 = new SplitContainer();
            trvPeriodicite = new TreeView();
            panelDescrPeriodicite = new Panel();
            grpDatasPeriodicite = new GroupBox();
            panelDataGridPeriodicite = new Panel();
            panelButtonDatasPuissFiscaleVehic = new Panel();
            cmdRazAllLinesPeriodicite = new Button();
            cmdSauverGridPeriodicite = new Button();
            cmdSupprOneLinePeriodicite = new Button();
            cmdAjoutOneLinePeriodicite = new Button();
            panelDatasPeriodicite = new Panel();
            cmdRenommerCodePeriodicite = new Button();
            txtDureePeriodicite = new MaskedTextBox();
            Label1 = new Label();
            chkPeriodiciteVerrouillee = new CheckBox();
            chkPeriodicitePeriodiciteDefinieAutomatiquement = new CheckBox();
            txtCodePeriodicite = new TextBox();
            Label9 = new Label();
            txtNomPeriodicite = new TextBox();
            Label11 = new Label();
            MenuStrip1.SuspendLayout();
            SplitContainer1111.Panel1.SuspendLayout();
            SplitContainer1111.Panel2.SuspendLayout();
            SplitContainer1111.SuspendLayout();
            panelDescrPeriodicite.SuspendLayout();
            grpDatasPeriodicite.SuspendLayout();
            panelButtonDatasPuissFiscaleVehic.SuspendLayout();
            panelDatasPeriodicite.SuspendLayout();
            SuspendLayout();

            // MenuStrip1
            MenuStrip1.Items.AddRange(new ToolStripItem[] { FichierToolStripMenuItem, TraitementsToolStripMenuItem, ParamètresToolStripMenuItem });
            MenuStrip1.Location = new Point(0, 0);
            MenuStrip1.Name = "MenuStrip1";
            MenuStrip1.Size = new Size(852, 24);
            MenuStrip1.TabIndex = 12;
            MenuStrip1.Text = "MenuStrip1";

            // FichierToolStripMenuItem
            FichierToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuFermerToolStripMenuItem });
            FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
            FichierToolStripMenuItem.Size = new Size(54, 20);
            FichierToolStripMenuItem.Text = "Fichier";

            // mnuFermerToolStripMenuItem
            mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
            mnuFermerToolStripMenuItem.Size = new Size(111, 22);
            mnuFermerToolStripMenuItem.Text = "Fermer";

            // TraitementsToolStripMenuItem
            TraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuAddPeriodiciteToolStripMenuItem, mnuAfficherPeriodicitesVerrouilleesToolStripMenuItem });
            TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            TraitementsToolStripMenuItem.Size = new Size(82, 20);
            TraitementsToolStripMenuItem.Text = "Traitements";

            // mnuAddPeriodiciteToolStripMenuItem
            mnuAddPeriodiciteToolStripMenuItem.Name = "mnuAddPeriodiciteToolStripMenuItem";
            mnuAddPeriodiciteToolStripMenuItem.Size = new Size(260, 22);
            mnuAddPeriodiciteToolStripMenuItem.Text = "Ajouter une périodicité";

            // mnuAfficherPeriodicitesVerrouilleesToolStripMenuItem
            mnuAfficherPeriodicitesVerrouilleesToolStripMenuItem.CheckOnClick = true;
            mnuAfficherPeriodicitesVerrouilleesToolStripMenuItem.Name = "mnuAfficherPeriodicitesVerrouilleesToolStripMenuItem";
            mnuAfficherPeriodicitesVerrouilleesToolStripMenuItem.Size = new Size(260, 22);
            mnuAfficherPeriodicitesVerrouilleesToolStripMenuItem.Text = "Afficher les périodicités verrouillées";

            // ParamètresToolStripMenuItem
            ParamètresToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuChoixDesCouleursToolStripMenuItem });
            ParamètresToolStripMenuItem.Name = "ParamètresToolStripMenuItem";
            ParamètresToolStripMenuItem.Size = new Size(78, 20);
            ParamètresToolStripMenuItem.Text = "Paramètres";

            // mnuChoixDesCouleursToolStripMenuItem
            mnuChoixDesCouleursToolStripMenuItem.Name = "mnuChoixDesCouleursToolStripMenuItem";
            mnuChoixDesCouleursToolStripMenuItem.Size = new Size(173, 22);
            mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";

            // SplitContainer1111
            SplitContainer1111.Dock = DockStyle.Fill;
            SplitContainer1111.Location = new Point(0, 24);
            SplitContainer1111.Name = "SplitContainer1111";

            // SplitContainer1111.Panel1
            SplitContainer1111.Panel1.Controls.Add(trvPeriodicite);

            // SplitContainer1111.Panel2
            SplitContainer1111.Panel2.Controls.Add(panelDescrPeriodicite);
            SplitContainer1111.Size = new Size(852, 460);
            SplitContainer1111.SplitterDistance = 216;
            SplitContainer1111.TabIndex = 13;

            // trvPeriodicite
            trvPeriodicite.Dock = DockStyle.Fill;
            trvPeriodicite.Location = new Point(0, 0);
            trvPeriodicite.Name = "trvPeriodicite";
            trvPeriodicite.Size = new Size(216, 460);
            trvPeriodicite.TabIndex = 4;

            // panelDescrPeriodicite
            panelDescrPeriodicite.Controls.Add(grpDatasPeriodicite);
            panelDescrPeriodicite.Controls.Add(panelDatasPeriodicite);
            panelDescrPeriodicite.Dock = DockStyle.Fill;
            panelDescrPeriodicite.Location = new Point(0, 0);
            panelDescrPeriodicite.Name = "panelDescrPeriodicite";
            panelDescrPeriodicite.Size = new Size(632, 460);
            panelDescrPeriodicite.TabIndex = 109;

            // grpDatasPeriodicite
            grpDatasPeriodicite.Controls.Add(panelDataGridPeriodicite);
            grpDatasPeriodicite.Controls.Add(panelButtonDatasPuissFiscaleVehic);
            grpDatasPeriodicite.Dock = DockStyle.Fill;
            grpDatasPeriodicite.Location = new Point(0, 69);
            grpDatasPeriodicite.Name = "grpDatasPeriodicite";
            grpDatasPeriodicite.Size = new Size(632, 391);
            grpDatasPeriodicite.TabIndex = 1;
            grpDatasPeriodicite.TabStop = false;
            grpDatasPeriodicite.Text = "Détail de la périodicité";

            // panelDataGridPeriodicite
            panelDataGridPeriodicite.Dock = DockStyle.Fill;
            panelDataGridPeriodicite.Location = new Point(33, 16);
            panelDataGridPeriodicite.Name = "panelDataGridPeriodicite";
            panelDataGridPeriodicite.Size = new Size(596, 372);
            panelDataGridPeriodicite.TabIndex = 1;

            // panelButtonDatasPuissFiscaleVehic
            panelButtonDatasPuissFiscaleVehic.Controls.Add(cmdRazAllLinesPeriodicite);
            panelButtonDatasPuissFiscaleVehic.Controls.Add(cmdSauverGridPeriodicite);
            panelButtonDatasPuissFiscaleVehic.Controls.Add(cmdSupprOneLinePeriodicite);
            panelButtonDatasPuissFiscaleVehic.Controls.Add(cmdAjoutOneLinePeriodicite);
            panelButtonDatasPuissFiscaleVehic.Dock = DockStyle.Left;
            panelButtonDatasPuissFiscaleVehic.Location = new Point(3, 16);
            panelButtonDatasPuissFiscaleVehic.Name = "panelButtonDatasPuissFiscaleVehic";
            panelButtonDatasPuissFiscaleVehic.Size = new Size(30, 372);
            panelButtonDatasPuissFiscaleVehic.TabIndex = 0;

            // cmdRazAllLinesPeriodicite
            cmdRazAllLinesPeriodicite.Image = EnumResources.SupprCroixRouge;
            cmdRazAllLinesPeriodicite.Location = new Point(4, 72);
            cmdRazAllLinesPeriodicite.Name = "cmdRazAllLinesPeriodicite";
            cmdRazAllLinesPeriodicite.Size = new Size(19, 19);
            cmdRazAllLinesPeriodicite.TabIndex = 4;
            cmdRazAllLinesPeriodicite.UseVisualStyleBackColor = true;

            // cmdSauverGridPeriodicite
            cmdSauverGridPeriodicite.Image = EnumResources.save;
            cmdSauverGridPeriodicite.Location = new Point(4, 50);
            cmdSauverGridPeriodicite.Margin = new Padding(0, 0, 3, 3);
            cmdSauverGridPeriodicite.Name = "cmdSauverGridPeriodicite";
            cmdSauverGridPeriodicite.RightToLeft = RightToLeft.No;
            cmdSauverGridPeriodicite.Size = new Size(19, 19);
            cmdSauverGridPeriodicite.TabIndex = 2;
            cmdSauverGridPeriodicite.UseVisualStyleBackColor = true;

            // cmdSupprOneLinePeriodicite
            cmdSupprOneLinePeriodicite.Image = EnumResources.Supprimer;
            cmdSupprOneLinePeriodicite.Location = new Point(4, 28);
            cmdSupprOneLinePeriodicite.Margin = new Padding(0, 0, 3, 3);
            cmdSupprOneLinePeriodicite.Name = "cmdSupprOneLinePeriodicite";
            cmdSupprOneLinePeriodicite.RightToLeft = RightToLeft.No;
            cmdSupprOneLinePeriodicite.Size = new Size(19, 19);
            cmdSupprOneLinePeriodicite.TabIndex = 1;
            cmdSupprOneLinePeriodicite.UseVisualStyleBackColor = true;

            // cmdAjoutOneLinePeriodicite
            cmdAjoutOneLinePeriodicite.Image = EnumResources.Ajouter;
            cmdAjoutOneLinePeriodicite.Location = new Point(4, 6);
            cmdAjoutOneLinePeriodicite.Margin = new Padding(0, 0, 3, 3);
            cmdAjoutOneLinePeriodicite.Name = "cmdAjoutOneLinePeriodicite";
            cmdAjoutOneLinePeriodicite.RightToLeft = RightToLeft.No;
            cmdAjoutOneLinePeriodicite.Size = new Size(19, 19);
            cmdAjoutOneLinePeriodicite.TabIndex = 0;
            cmdAjoutOneLinePeriodicite.UseVisualStyleBackColor = true;

            // panelDatasPeriodicite
            panelDatasPeriodicite.Controls.Add(cmdRenommerCodePeriodicite);
            panelDatasPeriodicite.Controls.Add(txtDureePeriodicite);
            panelDatasPeriodicite.Controls.Add(Label1);
            panelDatasPeriodicite.Controls.Add(chkPeriodiciteVerrouillee);
            panelDatasPeriodicite.Controls.Add(chkPeriodicitePeriodiciteDefinieAutomatiquement);
            panelDatasPeriodicite.Controls.Add(txtCodePeriodicite);
            panelDatasPeriodicite.Controls.Add(Label9);
            panelDatasPeriodicite.Controls.Add(txtNomPeriodicite);
            panelDatasPeriodicite.Controls.Add(Label11);
            panelDatasPeriodicite.Dock = DockStyle.Top;
            panelDatasPeriodicite.Location = new Point(0, 0);
            panelDatasPeriodicite.Name = "panelDatasPeriodicite";
            panelDatasPeriodicite.Size = new Size(632, 69);
            panelDatasPeriodicite.TabIndex = 0;

            // cmdRenommerCodePeriodicite
            cmdRenommerCodePeriodicite.BackColor = SystemColors.Control;
            cmdRenommerCodePeriodicite.Cursor = Cursors.Default;
            cmdRenommerCodePeriodicite.ForeColor = SystemColors.ControlText;
            cmdRenommerCodePeriodicite.Location = new Point(593, 12);
            cmdRenommerCodePeriodicite.Name = "cmdRenommerCodePeriodicite";
            cmdRenommerCodePeriodicite.RightToLeft = RightToLeft.No;
            cmdRenommerCodePeriodicite.Size = new Size(28, 20);
            cmdRenommerCodePeriodicite.TabIndex = 4;
            cmdRenommerCodePeriodicite.Text = "...";
            cmdRenommerCodePeriodicite.UseVisualStyleBackColor = false;

            // txtDureePeriodicite
            txtDureePeriodicite.Location = new Point(160, 39);
            txtDureePeriodicite.Mask = "99";
            txtDureePeriodicite.Name = "txtDureePeriodicite";
            txtDureePeriodicite.Size = new Size(27, 20);
            txtDureePeriodicite.TabIndex = 6;

            // Label1
            Label1.BackColor = SystemColors.Control;
            Label1.Cursor = Cursors.Default;
            Label1.ForeColor = SystemColors.ControlText;
            Label1.Location = new Point(19, 43);
            Label1.Name = "Label1";
            Label1.RightToLeft = RightToLeft.No;
            Label1.Size = new Size(135, 20);
            Label1.TabIndex = 5;
            Label1.Text = "Durée périodicité (mois)";

            // chkPeriodiciteVerrouillee
            chkPeriodiciteVerrouillee.AutoSize = true;
            chkPeriodiciteVerrouillee.Location = new Point(461, 42);
            chkPeriodiciteVerrouillee.Name = "chkPeriodiciteVerrouillee";
            chkPeriodiciteVerrouillee.Size = new Size(126, 17);
            chkPeriodiciteVerrouillee.TabIndex = 8;
            chkPeriodiciteVerrouillee.Text = "Périodicité verrouillée";
            chkPeriodiciteVerrouillee.UseVisualStyleBackColor = true;

            // chkPeriodicitePeriodiciteDefinieAutomatiquement
            chkPeriodicitePeriodiciteDefinieAutomatiquement.AutoSize = true;
            chkPeriodicitePeriodiciteDefinieAutomatiquement.Enabled = false;
            chkPeriodicitePeriodiciteDefinieAutomatiquement.Location = new Point(212, 42);
            chkPeriodicitePeriodiciteDefinieAutomatiquement.Name = "chkPeriodicitePeriodiciteDefinieAutomatiquement";
            chkPeriodicitePeriodiciteDefinieAutomatiquement.Size = new Size(193, 17);
            chkPeriodicitePeriodiciteDefinieAutomatiquement.TabIndex = 7;
            chkPeriodicitePeriodiciteDefinieAutomatiquement.Text = "Périodicité définie automatiquement";
            chkPeriodicitePeriodiciteDefinieAutomatiquement.UseVisualStyleBackColor = true;

            // txtCodePeriodicite
            txtCodePeriodicite.AcceptsReturn = true;
            txtCodePeriodicite.BackColor = SystemColors.Window;
            txtCodePeriodicite.Cursor = Cursors.IBeam;
            txtCodePeriodicite.Enabled = false;
            txtCodePeriodicite.ForeColor = SystemColors.WindowText;
            txtCodePeriodicite.Location = new Point(411, 14);
            txtCodePeriodicite.MaxLength = 0;
            txtCodePeriodicite.Name = "txtCodePeriodicite";
            txtCodePeriodicite.ReadOnly = true;
            txtCodePeriodicite.RightToLeft = RightToLeft.No;
            txtCodePeriodicite.Size = new Size(176, 20);
            txtCodePeriodicite.TabIndex = 3;

            // Label9
            Label9.BackColor = SystemColors.Control;
            Label9.Cursor = Cursors.Default;
            Label9.ForeColor = SystemColors.ControlText;
            Label9.Location = new Point(355, 17);
            Label9.Name = "Label9";
            Label9.RightToLeft = RightToLeft.No;
            Label9.Size = new Size(50, 20);
            Label9.TabIndex = 2;
            Label9.Text = "Code";

            // txtNomPeriodicite
            txtNomPeriodicite.AcceptsReturn = true;
            txtNomPeriodicite.BackColor = SystemColors.Window;
            txtNomPeriodicite.Cursor = Cursors.IBeam;
            txtNomPeriodicite.ForeColor = SystemColors.WindowText;
            txtNomPeriodicite.Location = new Point(69, 14);
            txtNomPeriodicite.MaxLength = 0;
            txtNomPeriodicite.Name = "txtNomPeriodicite";
            txtNomPeriodicite.RightToLeft = RightToLeft.No;
            txtNomPeriodicite.Size = new Size(261, 20);
            txtNomPeriodicite.TabIndex = 1;

            // Label11
            Label11.BackColor = SystemColors.Control;
            Label11.Cursor = Cursors.Default;
            Label11.ForeColor = SystemColors.ControlText;
            Label11.Location = new Point(17, 16);
            Label11.Name = "Label11";
            Label11.RightToLeft = RightToLeft.No;
            Label11.Size = new Size(66, 20);
            Label11.TabIndex = 0;
            Label11.Text = "Libellé";

            // FrmPeriodicitePriberel01
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(852, 484);
            Controls.Add(SplitContainer1111);
            Controls.Add(MenuStrip1);
            Icon = (Icon)(resources.GetObject("$this.Icon"));
            Name = "FrmPeriodicitePriberel01";
            Text = "Périodicités / saisonnalités : budgets des temps";
            MenuStrip1.ResumeLayout(false);
            MenuStrip1.PerformLayout();
            SplitContainer1111.Panel1.ResumeLayout(false);
            SplitContainer1111.Panel2.ResumeLayout(false);
            SplitContainer1111.ResumeLayout(false);
            panelDescrPeriodicite.ResumeLayout(false);
            grpDatasPeriodicite.ResumeLayout(false);
            panelButtonDatasPuissFiscaleVehic.ResumeLayout(false);
            panelDatasPeriodicite.ResumeLayout(false);
            panelDatasPeriodicite.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
