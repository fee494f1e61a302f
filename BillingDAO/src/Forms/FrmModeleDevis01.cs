/*
 * Shows a grid loaded by GestionModeleDevis01 and runs bulk check, uncheck, add, update, delete
 * and search actions on it from the Traitements menu and two context menus. Each action builds a
 * StruGridGenerForm through TransfDatasToStruGridGenerFrm. That structure holds the grid, the
 * counter label, the check column number and both context menus, and is passed by ref to
 * GestionModeleDevis01 or to ClassesDAO.GestionCodeProduit11. Load must run first because it
 * creates the grid and fills the menus that the structure carries. Add, update and delete first
 * show a modal dialog or a confirmation, and they call the save routine only when the user
 * validates, with lTypeTraitement set to 1, 2 or 4.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Others;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmModeleDevis01 : Form
    {
        /// <summary>
        /// Read-only flag, public so the opener can set it. It must be set before the form loads,
        /// because AddDataGridFrm reads it once during Load to make the grid ReadOnly. The two
        /// context-menu handlers read it on every click and do nothing while it is true.
        /// </summary>
        public bool gbDroitsLectureSeuleFrm;

        /// <summary>
        /// Two-item menu with the names 'cocher' and 'decocher', built in
        /// InitialiseContextMenuStripChkMajModeleDevisFrm. This form never attaches it to a control
        /// itself; it passes it out through the structure's contextMenuForChkBoxMajModeleDevis
        /// field.
        /// </summary>
        private ContextMenuStrip contextMenuChkBoxMajModeleDevis = new ContextMenuStrip();
        /// <summary>
        /// Four-item grid menu built in InitialiseContextMenuStripGridFrm and handed out the same
        /// way, as contextMenuChkBoxGridDeverrouiller.
        /// </summary>
        private ContextMenuStrip contextMenuChkBoxGridFrm = new ContextMenuStrip();
        /// <summary>
        /// Shared arguments and service container; every helper and child dialog in this class
        /// receives these same two instances.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        private GestionModeleDevis01 GestionModeleDevis01 { get; set; }

        public FrmModeleDevis01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // The three helpers are built from the two shared objects before the controls exist.
            // DataGridView01 receives the grid events forwarded at the bottom of the class, and
            // GestionModeleDevis01 does the loading, saving and searching.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
            GestionModeleDevis01 = new GestionModeleDevis01(ArgumentsDAO, ClassesDAO);

            // Creates the controls. Every event subscription below must follow this call, because
            // the menu item fields stay null until InitializeComponent runs.
            InitializeComponent();

            this.Icon = EnumResources.copieTableSqlSvr;

            // The grid and context menus are built in Load, not in the constructor, so a
            // gbDroitsLectureSeuleFrm value set after construction but before showing still takes
            // effect.
            Load += FrmModeleDevis01_Load;
            mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
            mnuMajDatasModelesDevisMajPrestToolStripMenuItem.Click += mnuMajDatasModelesDevisMajPrestToolStripMenuItem_Click;
            mnuMajDatasModelesDevisAjoutPrestToolStripMenuItem.Click += mnuMajDatasModelesDevisAjoutPrestToolStripMenuItem_Click;
            mnuMajDatasModelesDevisSupprPrestToolStripMenuItem.Click += mnuMajDatasModelesDevisSupprPrestToolStripMenuItem_Click;
            mnuRechPrestationsNonEligiblesToolStripMenuItem.Click += mnuRechPrestationsNonEligiblesToolStripMenuItem_Click;
            mnuDecocherToutesLesLignesToolStripMenuItem.Click += mnuDecocherToutesLesLignesToolStripMenuItem_Click;
            mnuCocherToutesLesLignesToolStripMenuItem.Click += mnuCocherToutesLesLignesToolStripMenuItem_Click;
        }

        /// <summary>
        /// Items.Clear means a second call rebuilds the menu instead of appending a duplicate set.
        /// All four items share one Click handler that tells them apart by Name, so these Name
        /// strings must match the case labels in contextMenuGridCocherFrm_Click exactly.
        /// </summary>
        private void InitialiseContextMenuStripGridFrm()
        {
            this.contextMenuChkBoxGridFrm.Items.Clear();

            ToolStripMenuItem contextItem = new ToolStripMenuItem();
            contextItem.Name = "cocher";
            contextItem.Text = "Cocher les lignes sélectionnées";
            this.contextMenuChkBoxGridFrm.Items.Add(contextItem);
            contextItem.Click += contextMenuGridCocherFrm_Click;

            contextItem = new ToolStripMenuItem();
            contextItem.Name = "decocher";
            contextItem.Text = "Décocher les lignes sélectionnées";
            this.contextMenuChkBoxGridFrm.Items.Add(contextItem);
            contextItem.Click += contextMenuGridCocherFrm_Click;

            contextItem = new ToolStripMenuItem();
            contextItem.Name = "toutCocher";
            contextItem.Text = "Cocher toutes les lignes";
            this.contextMenuChkBoxGridFrm.Items.Add(contextItem);
            contextItem.Click += contextMenuGridCocherFrm_Click;

            contextItem = new ToolStripMenuItem();
            contextItem.Name = "toutDecocher";
            contextItem.Text = "Décocher toutes les lignes";
            this.contextMenuChkBoxGridFrm.Items.Add(contextItem);
            contextItem.Click += contextMenuGridCocherFrm_Click;
        }

        /// <summary>
        /// Applies the action chosen in the grid context menu. The item Name is copied unchanged
        /// into szActionCocherDecocher, so for the whole-column items the callee receives
        /// 'toutCocher' or 'toutDecocher'. Example: 'Cocher les lignes sélectionnées' has Name
        /// 'cocher', which selects the multi-line routine. A Name that matches no case makes no
        /// call.
        /// </summary>
        private void contextMenuGridCocherFrm_Click(Object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormFct;
            DatasHistoCollEntiteProduits.GestionCodeProduit11 classCodeGest;

            strGridGenerFormFct = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFct.Initialize();
            classCodeGest = ClassesDAO.GestionCodeProduit11;

            // In read-only mode the click is ignored: no structure is filled and no routine runs.
            if (!gbDroitsLectureSeuleFrm)
            {
                // This call replaces strGridGenerFormFct with a new instance, so the action string
                // has to be set afterwards, as it is here, or it would be lost.
                this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFct);

                strGridGenerFormFct.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

                switch (strGridGenerFormFct.szActionCocherDecocher)
                {
                    // Both per-selection cases call the same routine; they differ only in the
                    // action string already stored.
                    case "cocher":
                        {
                            classCodeGest.CocherDecocherTableauGeneriqueMultiLinesForForm(ref strGridGenerFormFct);
                            return;
                        }
                    case "decocher":
                        {
                            classCodeGest.CocherDecocherTableauGeneriqueMultiLinesForForm(ref strGridGenerFormFct);
                            return;
                        }
                    // The whole-column cases use the header-column routine instead of the
                    // multi-line one.
                    case "toutCocher":
                        {
                            classCodeGest.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormFct);
                            return;
                        }
                    case "toutDecocher":
                        {
                            classCodeGest.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormFct);
                            return;
                        }
                }
            }
        }

        // contextMenuChkBoxMajModeleDevis
        private void InitialiseContextMenuStripChkMajModeleDevisFrm()
        {
            // Uses the same clear-then-add pattern as the grid menu. The names 'cocher' and
            // 'decocher' are what the handler forwards as the action.
            this.contextMenuChkBoxMajModeleDevis.Items.Clear();

            ToolStripMenuItem contextItem = new ToolStripMenuItem();
            contextItem.Name = "cocher";
            contextItem.Text = "Tout cocher";
            this.contextMenuChkBoxMajModeleDevis.Items.Add(contextItem);
            contextItem.Click += contextMenuChkBoxMajModeleDevis_Click;

            contextItem = new ToolStripMenuItem();
            contextItem.Name = "decocher";
            contextItem.Text = "Tout décocher";
            this.contextMenuChkBoxMajModeleDevis.Items.Add(contextItem);
            contextItem.Click += contextMenuChkBoxMajModeleDevis_Click;
        }

        /// <summary>
        /// Unlike the grid menu handler, this one has no switch: every item goes straight to the
        /// header-column routine, and its Name is forwarded as the action. It does nothing in
        /// read-only mode.
        /// </summary>
        private void contextMenuChkBoxMajModeleDevis_Click(Object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormFct;
            DatasHistoCollEntiteProduits.GestionCodeProduit11 classCodeGest;

            strGridGenerFormFct = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFct.Initialize();
            classCodeGest = ClassesDAO.GestionCodeProduit11;

            if (!gbDroitsLectureSeuleFrm)
            {
                this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFct);

                strGridGenerFormFct.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

                classCodeGest.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormFct);
            }
        }

        /// <summary>
        /// The grid is created at Load time so that it can apply gbDroitsLectureSeuleFrm.
        /// </summary>
        private void AddDataGridFrm()
        {
            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            if (gbDroitsLectureSeuleFrm)
            {
                dtgGrid.ReadOnly = true;
            }
            // A WinForms control has a single parent, so adding the grid to panelForGrid002 on the
            // next line moves it out of the form's own Controls. The grid ends up inside the panel
            // only.
            this.Controls.Add(dtgGrid);
            panelForGrid002.Controls.Add(dtgGrid);
            // With Dock Fill, the panel's layout decides position and size, so the Location and
            // Size assigned below are overridden once layout runs.
            dtgGrid.Dock = DockStyle.Fill;
            var originalPoint = new System.Drawing.Point(2, 2);
            dtgGrid.Location = originalPoint;
            var paddingMarging = new Padding() { Top = 3, Bottom = 3, Left = 3, Right = 3 };
            dtgGrid.Margin = paddingMarging;
            var sizeOfDataGrid = new System.Drawing.Size() { Width = 700, Height = 550 };
            dtgGrid.Size = sizeOfDataGrid;

            // This is the only grid event subscribed here; dtgGrid_CurrentCellDirtyStateChanged
            // forwards it to DataGridView01.
            dtgGrid.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
        }

        /// <summary>
        /// Rebuilds the structure from scratch: the ref parameter is overwritten with a new,
        /// initialized instance, so anything the caller stored in it beforehand is discarded.
        /// Callers therefore set action strings and update flags only after calling this. It reads
        /// dtgGrid, so it must run after AddDataGridFrm.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            // strArg is assigned first, so the setup call on the next line runs on a structure
            // that already holds it.
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;

            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.lblCompteur = lblCompteur01;
            // Every check or uncheck routine that receives this structure is told that the check
            // column number is 1.
            strGridGenerFormArg.lNoColCocherDecocher = 1;
            strGridGenerFormArg.contextMenuForChkBoxMajModeleDevis = this.contextMenuChkBoxMajModeleDevis;
            strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller = this.contextMenuChkBoxGridFrm;
        }

        /// <summary>
        /// Order matters here. The grid must exist before TransfDatasToStruGridGenerFrm copies its
        /// reference, and the menus are filled before they are handed over, so the loading routine
        /// receives a complete structure.
        /// </summary>
        private void FrmModeleDevis01_Load(object sender, System.EventArgs e)
        {
            StruGridGenerForm strGridGenerFormFct;
            string szTextFct;

            strGridGenerFormFct = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFct.Initialize();

            szTextFct = "La mise à jour est effectuée par le menu 'Traitements'.";

            this.AddDataGridFrm();
            this.InitialiseContextMenuStripChkMajModeleDevisFrm();
            this.InitialiseContextMenuStripGridFrm();

            this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFct);
            // The label gets a hint that points users to the Traitements menu. It is the same
            // label object the structure holds.
            lblCompteur01.Text = szTextFct;

            this.GestionModeleDevis01.ChargerTableauMajDatasModeleDevisForForm(ref strGridGenerFormFct);
        }

        private void mnuFermerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Update flow: shows FrmModeleDevis03 modally. Only if the dialog returns with
        /// gbValiderFrm true are its choices copied into strMajDatasModelesDevis and saved with
        /// lTypeTraitement 2. If the dialog is not validated, no save routine is called.
        /// </summary>
        private void mnuMajDatasModelesDevisMajPrestToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            StruGridGenerForm strGridGenerFormFct;
            FrmModeleDevis03 FrmModeleDevis03;

            strGridGenerFormFct = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            FrmModeleDevis03 = new FrmModeleDevis03(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFct.Initialize();

            this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFct);

            FrmModeleDevis03.ShowDialog();
            if (FrmModeleDevis03.gbValiderFrm)
            {
                // Twenty per-field selection flags are copied one to one from the dialog, one for
                // each property it lets the user choose to update.
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationModeValorisation = FrmModeleDevis03.gbPrestationModeValorisation;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationTypeEcriture = FrmModeleDevis03.gbPrestationTypeEcriture;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationTypeFacture = FrmModeleDevis03.gbPrestationTypeFacture;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationProduitRegroupement = FrmModeleDevis03.gbPrestationProduitRegroupement;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationQualification = FrmModeleDevis03.gbPrestationQualification;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationDevisNonFacturable = FrmModeleDevis03.gbPrestationDevisNonFacturable;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationLieeLogicielComptabilite = FrmModeleDevis03.gbPrestationLieeLogicielComptabilite;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationEffectueeParClientDevis = FrmModeleDevis03.gbPrestationEffectueeParClientDevis;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationVisibleInDimTravailDevis = FrmModeleDevis03.gbPrestationVisibleInDimTravailDevis;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationQuantieme = FrmModeleDevis03.gbPrestationQuantieme;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationQteForfaitActivite = FrmModeleDevis03.gbPrestationQteForfaitActivite;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationForfaitActivite = FrmModeleDevis03.gbPrestationForfaitActivite;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationNombre = FrmModeleDevis03.gbPrestationNombre;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationCollaborateur = FrmModeleDevis03.gbPrestationCollaborateur;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationPeriodicite = FrmModeleDevis03.gbPrestationPeriodicite;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationNombreSecondesParOperationDevis = FrmModeleDevis03.gbPrestationNombreSecondesParOperationDevis;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis = FrmModeleDevis03.gbPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationValorProdRegrpt = FrmModeleDevis03.gbPrestationValorProdRegrpt;
                strGridGenerFormFct.strMajDatasModelesDevis.bPrestationCritereQualitat = FrmModeleDevis03.gbPrestationCritereQualitat;
                strGridGenerFormFct.strMajDatasModelesDevis.bCritQualitatCoefficient = FrmModeleDevis03.gbCritQualitatCoefficient;

                // The target scopes and the selected record number returned by the dialog complete
                // the request.
                strGridGenerFormFct.strMajDatasModelesDevis.bMajPrestations = FrmModeleDevis03.gbMajPrestationsResult;
                strGridGenerFormFct.strMajDatasModelesDevis.bMajDimTrav = FrmModeleDevis03.gbMajDimTravResult;
                strGridGenerFormFct.strMajDatasModelesDevis.bMajQualitatResult = FrmModeleDevis03.gbMajQualitatResult;
                strGridGenerFormFct.strMajDatasModelesDevis.vlMajPrestationNoEnregPrd = FrmModeleDevis03.gvlNoEnregPrdResult;
                strGridGenerFormFct.strMajDatasModelesDevis.lTypeTraitement = 2;
                GestionModeleDevis01.EnregistrerCocherDecocherMajDatasModeleDevisForForm(ref strGridGenerFormFct);
            }
        }

        /// <summary>
        /// Add flow, using lTypeTraitement 1. When bUtilisateurSystemeOrEnDev returns true, the
        /// user picks the four suppression options in FrmModeleDevis02. Otherwise a yes/no
        /// confirmation is shown, and on yes all four options are forced to false.
        /// </summary>
        private void mnuMajDatasModelesDevisAjoutPrestToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            StruGridGenerForm strGridGenerFormFct;
            FrmModeleDevis02 FrmModeleDevis02;
            string szMessage;

            strGridGenerFormFct = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFct.Initialize();

            this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFct);

            if (ClassesDAO.CoalaIni02.bUtilisateurSystemeOrEnDev(strGridGenerFormFct.strArg))
            {
                FrmModeleDevis02 = new FrmModeleDevis02(ArgumentsDAO, ClassesDAO);
                FrmModeleDevis02.ShowDialog();
                if (FrmModeleDevis02.gbValiderFrm)
                {
                    strGridGenerFormFct.strMajDatasModelesDevis.bSupprPrestations = FrmModeleDevis02.gbSupprPrestationsResult;
                    strGridGenerFormFct.strMajDatasModelesDevis.bSupprDimTrav = FrmModeleDevis02.gbSupprDimTravResult;
                    strGridGenerFormFct.strMajDatasModelesDevis.bSupprQualitat = FrmModeleDevis02.gbSupprQualitatResult;
                    strGridGenerFormFct.strMajDatasModelesDevis.bSupprMissionsModelesWithoutDatas = FrmModeleDevis02.gbSupprMissionsModelesWithoutDatasResult;
                    strGridGenerFormFct.strMajDatasModelesDevis.lTypeTraitement = 1;
                    GestionModeleDevis01.EnregistrerCocherDecocherMajDatasModeleDevisForForm(ref strGridGenerFormFct);
                }
            }
            else
            {
                // The message is the explanatory text from GestionModeleDevis01, then a line
                // break, then the confirmation question. The dialog's default button is Yes.
                szMessage = GestionModeleDevis01.szRenvTexteExplicatifMajModeleDevis(true) + "\r\n";
                szMessage = szMessage + "Confirmez-vous le lancement du traitement ?";

                if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    strGridGenerFormFct.strMajDatasModelesDevis.bSupprPrestations = false;
                    strGridGenerFormFct.strMajDatasModelesDevis.bSupprDimTrav = false;
                    strGridGenerFormFct.strMajDatasModelesDevis.bSupprQualitat = false;
                    strGridGenerFormFct.strMajDatasModelesDevis.bSupprMissionsModelesWithoutDatas = false;
                    strGridGenerFormFct.strMajDatasModelesDevis.lTypeTraitement = 1;
                    GestionModeleDevis01.EnregistrerCocherDecocherMajDatasModeleDevisForForm(ref strGridGenerFormFct);
                }
            }
        }

        /// <summary>
        /// Delete flow: once FrmModeleDevis04 is validated, sends lTypeTraitement 4 with the three
        /// target scopes and the record number to remove.
        /// </summary>
        private void mnuMajDatasModelesDevisSupprPrestToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            StruGridGenerForm strGridGenerFormFct;
            FrmModeleDevis04 FrmModeleDevis04;

            strGridGenerFormFct = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            FrmModeleDevis04 = new FrmModeleDevis04(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFct.Initialize();

            this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFct);

            FrmModeleDevis04.ShowDialog();
            if (FrmModeleDevis04.gbValiderFrm)
            {
                strGridGenerFormFct.strMajDatasModelesDevis.lTypeTraitement = 4;
                strGridGenerFormFct.strMajDatasModelesDevis.bMajSupprInPrestations = FrmModeleDevis04.gbSupprInPrestationsResult;
                strGridGenerFormFct.strMajDatasModelesDevis.bMajSupprInDimTrav = FrmModeleDevis04.gbSupprInDimTravResult;
                strGridGenerFormFct.strMajDatasModelesDevis.bMajSupprInCritQualitat = FrmModeleDevis04.gbSupprInCritQualitatResult;
                strGridGenerFormFct.strMajDatasModelesDevis.vlMajSupprPrestationNoEnregPrd = FrmModeleDevis04.gvlNoEnregPrdResult;
                GestionModeleDevis01.EnregistrerCocherDecocherMajDatasModeleDevisForForm(ref strGridGenerFormFct);
            }
        }

        /// <summary>
        /// Runs the search directly on the current structure; no dialog or confirmation comes
        /// first.
        /// </summary>
        private void mnuRechPrestationsNonEligiblesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormFct;
            strGridGenerFormFct = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFct.Initialize();
            this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFct);
            GestionModeleDevis01.RechercherPrestationsNonEligiblesModeleDevisForForm(ref strGridGenerFormFct);
        }

        /// <summary>
        /// Unchecks the whole column from the Traitements menu. It passes 'decocher' to the
        /// header-column routine, the same action string the check-box context menu sends.
        /// </summary>
        private void mnuDecocherToutesLesLignesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormFct;
            DatasHistoCollEntiteProduits.GestionCodeProduit11 classCodeGest;

            strGridGenerFormFct = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFct.Initialize();
            classCodeGest = ClassesDAO.GestionCodeProduit11;

            this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFct);
            strGridGenerFormFct.szActionCocherDecocher = "decocher";
            classCodeGest.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormFct);
        }

        /// <summary>
        /// Mirror of the previous handler, passing 'cocher'.
        /// </summary>
        private void mnuCocherToutesLesLignesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormFct;
            DatasHistoCollEntiteProduits.GestionCodeProduit11 classCodeGest;

            strGridGenerFormFct = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFct.Initialize();
            classCodeGest = ClassesDAO.GestionCodeProduit11;

            this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFct);
            strGridGenerFormFct.szActionCocherDecocher = "cocher";
            classCodeGest.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormFct);
        }

        /// <summary>
        /// Forwards the dirty-state event subscribed in AddDataGridFrm to DataGridView01, with the
        /// same sender and arguments.
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        /// <summary>
        /// Passes the event to DataGridView01 with the sender and arguments unchanged; the three
        /// handlers below follow the same pattern.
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
    }
}
