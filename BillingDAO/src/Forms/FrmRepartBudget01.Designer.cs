using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using Libraries = BillingDAO.Libraries;

// ReSharper disable ConvertToUsingDeclaration
namespace BillingDAO.Forms {
    public partial class FrmRepartBudget01 : Form
    {
        public string gvszTypeTraitementRepartFrm;
        public string gvszCodeModeleForRepartPriberelFrm;
        public string gvszCodeDossierForRepartPriberelFrm;
        public int? gvlNoEnregMissionFrm;
        public string gszTypeTraitement;
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private CustomDataGridView dtgGrid;
        private DataGridView01 DataGridView01 { get; set; }
        private AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }
        private StruFiltrePrcp01 gStrFiltrePrcp01;
        private bool gbLeaveDtgGridFrm;
        private int? gvlNbreMinutesTotalesRepartitionMission;
        private int? gvlNoEnregPrdVpdForAddFrm;
        private string gvszCodeCollaboVpdForAddFrm;
        private int? gvlNoEnregMbuVpdForAddFrm;
        private DateTime? gvDateDebutBudgetMisForAddFrm;
        private DateTime? gvDateFinBudgetMisForAddFrm;
        public bool gbEffectuerRepartitionResFrm;
        private System.ComponentModel.IContainer components;
        public FrmRepartBudget01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
            AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;
            Load += FrmRecondBudget02_Load;
            cmdEnregDataGridView.Click += cmdEnregDataGridView_Click;
            cmdEnregDataGridView.MouseHover += cmdEnregDataGridView_MouseHover;
            cmdAddOneLineInDataGrid.MouseHover += cmdAddOneLineInDataGrid_MouseHover;
            cmdAddOneLineInDataGrid.Click += cmdAddOneLineInDataGrid_Click;
            cmdDelOneLineInDataGrid04.MouseHover += cmdDelOneLineInDataGrid_MouseHover;
            cmdDelOneLineInDataGrid04.Click += cmdDelOneLineInDataGrid04_Click;
            mnuEffectuerRepartition.Click += mnuEffectuerRepartition_Click;
            mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
            cmdAideGridRepartition.Click += cmdAideGridRepartition_Click;
        }

        private void TransfDatasToStruRecondPriberel(ref StruRecondPriberel strRecondPriberelArg)
        {
            strRecondPriberelArg = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelArg.Initialize();
            strRecondPriberelArg.strArg = ArgumentsDAO.strArg;
            strRecondPriberelArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();
            strRecondPriberelArg.lblTotalPourcentage = lblTotalPourcentage;
            strRecondPriberelArg.lblTotalHeure = lblTotalHeures;
            switch (gvszTypeTraitementRepartFrm)
            {
                case "REPART_MIS_DETAILLE":
                    // NE PAS MODIFIER, cette variable contient le code dossier
                    strRecondPriberelArg.szCodeDossierOrModele = gvszCodeDossierForRepartPriberelFrm;
                    strRecondPriberelArg.vlNoEnregMisOld = gvlNoEnregMissionFrm;
                    strRecondPriberelArg.szCodeAppliRepart = "CALC_REPART_DET_PRIBEREL";
                    break;
                case "REPART_MOD_DETAILLE":
                    strRecondPriberelArg.szCodeDossierOrModele = gvszCodeModeleForRepartPriberelFrm;
                    strRecondPriberelArg.vlNoEnregMisOld = 1;
                    // La Table BUDGET_MODELE n'a pas de No_Enreg comme clé unique.
                    // Il faut utiliser le Code Déclencher du paramétrage du modèle.
                    strRecondPriberelArg.szCodeAppliRepart = "PRIBEREL_MODELE";
                    break;
            }

            strRecondPriberelArg.vlNbreMinutesTotalesRepartitionMission = gvlNbreMinutesTotalesRepartitionMission;
            strRecondPriberelArg.vlNoEnregPrdVpdForAdd = gvlNoEnregPrdVpdForAddFrm;
            strRecondPriberelArg.vszCodeCollaboVpdForAdd = gvszCodeCollaboVpdForAddFrm;
            strRecondPriberelArg.vlNoEnregMbuVpdForAdd = gvlNoEnregMbuVpdForAddFrm;
            strRecondPriberelArg.vDateDebutBudgetMisForAdd = gvDateDebutBudgetMisForAddFrm;
            strRecondPriberelArg.vDateFinBudgetMisForAdd = gvDateFinBudgetMisForAddFrm;
            strRecondPriberelArg.szTypeTraitementRepart = gvszTypeTraitementRepartFrm;
        }
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.lblCompteur = lblCompteur01;
            strGridGenerFormArg.szTypeTraitement = gszTypeTraitement;
        }
        private void cmdEnregDataGridView_Click(object sender, EventArgs e)
        {
            EffectuerRepartitionPriberelFrm();
        }
        private void cmdEnregDataGridView_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.RepartBudgets01.
                    infoBulleEnregistrerLignesTableauRepartPriberelOneMission(sender,
                                                                         e);
        }
        private void cmdAddOneLineInDataGrid_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }
        private void cmdDelOneLineInDataGrid_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }
        private void AddDataGridFrm()
        {
            // Ajouter la grille en tant que contrôle sur le Form
            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            Controls.Add(dtgGrid);
            panelForGrid1333.Controls.Add(dtgGrid);
            dtgGrid.Dock = DockStyle.Fill;
            dtgGrid.Location = new Point(2, 2);
            dtgGrid.Margin = new Padding(3, 3, 3, 3);
            dtgGrid.Size = new Size(700, 550);
            dtgGrid.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGrid.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGrid.CellLeave += dtgDataGridView_CellLeave;
            dtgGrid.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGrid.CellParsing += dtgDataGridView_CellParsing;
            dtgGrid.CellValidated += dtgViewForRepartPriberelDet01_CellValidated;
            dtgGrid.CellMouseClick += dtgViewForRepartPriberelDet01_CellMouseClick;
            dtgGrid.CellMouseDoubleClick += dtgViewForRepartPriberelDet01_CellMouseDoubleClick;
            dtgGrid.RowValidating += dtgViewForRepartPriberelDet01_RowValidating;
            dtgGrid.Leave += dtgViewForRepartPriberelDet01_Leave;
            dtgGrid.GotFocus += dtgViewForRepartPriberelDet01_GotFocus;
        }
        private void dtgViewForRepartPriberelDet01_GotFocus(object sender, EventArgs e)
        {
            gbLeaveDtgGridFrm = false;
        }
        private void dtgViewForRepartPriberelDet01_Leave(object sender, EventArgs e)
        {
            gbLeaveDtgGridFrm = true;
        }
        private void dtgViewForRepartPriberelDet01_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            var strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();
            if (!gbLeaveDtgGridFrm)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
                TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);
                if (!ClassesDAO.RepartBudgets02.
                        bTesterOneLineForForRepartPriberelDet(ref strGridGenerFormLoc,
                                                         ref strRecondPriberelLoc,
                                                         args.RowIndex,
                                                         true))
                {
                    args.Cancel = true;
                    DataGridView01.
                            SetCurrentRowAndCurrentCell(ref dtgGrid,
                                                        args.RowIndex,
                                                        strRecondPriberelLoc.lNoZoneInError,
                                                        true);
                }
            }
        }
        private void dtgViewForRepartPriberelDet01_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            var strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();
            if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
            {
                return;
            }
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);
            ClassesDAO.RepartBudgets02.
                    dtgViewForRepartPriberelDetCellValidated(ref strGridGenerFormLoc,
                                                        ref strRecondPriberelLoc,
                                                        e.RowIndex,
                                                        e.ColumnIndex);
        }
        private void appelFenetresChoixForRepartPriberelDet01Frm(int lRowIndexArg,
                                                            int iColumnIndexArg,
                                                            DataGridViewCellMouseEventArgs e)
        {
            var strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);
            ClassesDAO.RepartBudgets02.
                    AppelFenetresChoixForRepartPriberelDet(ref strGridGenerFormLoc,
                                                      ref strRecondPriberelLoc,
                                                      lRowIndexArg,
                                                      iColumnIndexArg,
                                                      e);
        }
        private void dtgViewForRepartPriberelDet01_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForRepartPriberelDet01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }
        private void dtgViewForRepartPriberelDet01_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            {
                appelFenetresChoixForRepartPriberelDet01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }
        private void FrmRecondBudget02_Load(object sender, EventArgs e)
        {
            var strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();

            gStrFiltrePrcp01 = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            AddDataGridFrm();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);
            var szMessageHorsTvaLoc = "Cliquer sur le menu 'Traitements' pour ";
            szMessageHorsTvaLoc += "effectuer la répartition des budgets";
            lblCompteur01.Text = szMessageHorsTvaLoc;
            szMessageHorsTvaLoc = "Répartition du budget ";
            switch (strRecondPriberelLoc.szTypeTraitementRepart)
            {
                case "REPART_MIS_DETAILLE":
                    ClassesDAO.RecondBudgets01.RechNombreMinutesTotalesBudgetRepartitionMission(ref strRecondPriberelLoc);
                    gvlNbreMinutesTotalesRepartitionMission =
                        strRecondPriberelLoc.vlNbreMinutesTotalesRepartitionMission;
                    gvDateDebutBudgetMisForAddFrm = strRecondPriberelLoc.vDateDebutBudgetMisForAdd;
                    gvDateFinBudgetMisForAddFrm = strRecondPriberelLoc.vDateFinBudgetMisForAdd;
                    ClassesDAO.RepartBudgets02.
                            ChargerTableauGeneriqueForRepartPriberelDetForMission(ref strGridGenerFormLoc,
                                                                             ref strRecondPriberelLoc);
                    szMessageHorsTvaLoc += "de la mission";
                    break;
                case "REPART_MOD_DETAILLE":
                    ClassesDAO.RecondBudgets01.RechNombreMinutesTotalesBudgetRepartitionModele(ref strRecondPriberelLoc);
                    gvlNbreMinutesTotalesRepartitionMission =
                        strRecondPriberelLoc.vlNbreMinutesTotalesRepartitionMission;
                    ClassesDAO.RepartBudgets02.
                            ChargerTableauGeneriqueForRepartPriberelDetForModele(ref strGridGenerFormLoc,
                                                                            ref strRecondPriberelLoc);
                    szMessageHorsTvaLoc += "du modèle";
                    break;
            }

            gbLeaveDtgGridFrm = false;
            if (dtgGrid.CanFocus)
            {
                ActiveControl = dtgGrid;
            }

            szMessageHorsTvaLoc += " en fonction d'un pourcentage - Heures totales : ";
            szMessageHorsTvaLoc += ClassesDAO.Library.
                                    szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(gvlNbreMinutesTotalesRepartitionMission),
                                                                    true);
            Text = szMessageHorsTvaLoc;
        }
        private void EffectuerRepartitionPriberelFrm()
        {
            var strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);

            // It is the only line there
            // Forbidden must be at minimum one line in the datagridview

            bool bTestOnlyLineDataGridView;
            if (dtgGrid.Rows.Count > 0)
            {
                bTestOnlyLineDataGridView =
                        ClassesDAO.
                                RepartBudgets02.
                                bTesterOneLineForForRepartPriberelDet(ref strGridGenerFormLoc,
                                                                 ref strRecondPriberelLoc,
                                                                 dtgGrid.CurrentRow.Index,
                                                                 true);
            }
            else
            {
                bTestOnlyLineDataGridView = false;
                ClassesDAO.RecondBudgets01.DialogBoxEnregImpossibleInGridWithoutLine();
            }

            if (bTestOnlyLineDataGridView)
            {
                switch (strRecondPriberelLoc.szTypeTraitementRepart)
                {
                    case "REPART_MIS_DETAILLE":
                        ClassesDAO.RepartBudgets02.
                                EffectuerRepartitionBudgetMissionOrModeleDet(ref strGridGenerFormLoc, ref strRecondPriberelLoc);
                        if (strRecondPriberelLoc.bEffectuerRepartition)
                        {
                            gbEffectuerRepartitionResFrm = true;
                            ClassesDAO.RepartBudgets02.
                                    ChargerTableauGeneriqueForRepartPriberelDetForMission(ref strGridGenerFormLoc, ref strRecondPriberelLoc);
                        }

                        break;
                    case "REPART_MOD_DETAILLE":
                        ClassesDAO.RepartBudgets02.
                                EffectuerRepartitionBudgetMissionOrModeleDet(ref strGridGenerFormLoc, ref strRecondPriberelLoc);
                        if (strRecondPriberelLoc.bEffectuerRepartition)
                        {
                            gbEffectuerRepartitionResFrm = true;
                            ClassesDAO.RepartBudgets02.
                                    ChargerTableauGeneriqueForRepartPriberelDetForModele(ref strGridGenerFormLoc, ref strRecondPriberelLoc);
                        }

                        break;
                }
            }

            if (dtgGrid.CanFocus)
            {
                ActiveControl = dtgGrid;
            }
        }
        private void mnuEffectuerRepartition_Click(object sender, EventArgs e)
        {
            EffectuerRepartitionPriberelFrm();
        }
        private void cmdDelOneLineInDataGrid04_Click(object sender, EventArgs e)
        {
            var strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);
            ClassesDAO.RepartBudgets02.
                    DelOneLineInDataGridPriberelWithStruRecondPriberelRepartPriberelDet(ref strGridGenerFormLoc,
                                                                         ref strRecondPriberelLoc);
            if (dtgGrid.CanFocus)
            {
                ActiveControl = dtgGrid;
            }
        }
        private void cmdAddOneLineInDataGrid_Click(object sender, EventArgs e)
        {
            var strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);
            if (ClassesDAO.RepartBudgets02.bAddOneLineInDataGridPriberelWithStruRecondPriberelRepartPriberelDet(ref strGridGenerFormLoc,
                                                                                                 ref strRecondPriberelLoc))
            {
                gvlNoEnregPrdVpdForAddFrm = strRecondPriberelLoc.vlNoEnregPrdVpdForAdd;
                gvszCodeCollaboVpdForAddFrm = strRecondPriberelLoc.vszCodeCollaboVpdForAdd;
                gvlNoEnregMbuVpdForAddFrm = strRecondPriberelLoc.vlNoEnregMbuVpdForAdd;
            }

            if (dtgGrid.CanFocus)
            {
                ActiveControl = dtgGrid;
            }
        }
        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void cmdAideGridRepartition_Click(object sender, EventArgs e)
        {
            var strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);
            var szConstanteMsgErrLoc = ClassesDAO.RepartBudgets01.
                                        szRenvAideForRepartititionBudgetPourcentage(ref strRecondPriberelLoc);
            ClassesDAO.Library.AppelFenetreAideContextuelle(szConstanteMsgErrLoc);
        }
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }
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

        //Form remplace Dispose pour nettoyer la liste des composants.
        protected override void Dispose(bool disposing)
        {
            if(disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRepartBudget01));
            this.panelForGrid1333 = new System.Windows.Forms.Panel();
            this.panelCompteur01 = new System.Windows.Forms.Panel();
            this.lblTotalHeures = new System.Windows.Forms.Label();
            this.lblTotalPourcentage = new System.Windows.Forms.Label();
            this.lblCompteur01 = new System.Windows.Forms.Label();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEffectuerRepartition = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBoutonsDataGrid = new System.Windows.Forms.Panel();
            this.cmdEnregDataGridView = new System.Windows.Forms.Button();
            this.cmdAddOneLineInDataGrid = new System.Windows.Forms.Button();
            this.cmdDelOneLineInDataGrid04 = new System.Windows.Forms.Button();
            this.cmdAideGridRepartition = new System.Windows.Forms.Button();
            this.panelCompteur01.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.panelBoutonsDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelForGrid1333
            // 
            this.panelForGrid1333.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForGrid1333.Location = new System.Drawing.Point(21, 24);
            this.panelForGrid1333.Name = "panelForGrid1333";
            this.panelForGrid1333.Size = new System.Drawing.Size(825, 455);
            this.panelForGrid1333.TabIndex = 2;
            // 
            // panelCompteur01
            // 
            this.panelCompteur01.Controls.Add(this.lblTotalHeures);
            this.panelCompteur01.Controls.Add(this.lblTotalPourcentage);
            this.panelCompteur01.Controls.Add(this.lblCompteur01);
            this.panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCompteur01.Location = new System.Drawing.Point(0, 479);
            this.panelCompteur01.Name = "panelCompteur01";
            this.panelCompteur01.Size = new System.Drawing.Size(846, 31);
            this.panelCompteur01.TabIndex = 3;
            // 
            // lblTotalHeures
            // 
            this.lblTotalHeures.AutoSize = true;
            this.lblTotalHeures.Location = new System.Drawing.Point(659, 9);
            this.lblTotalHeures.Name = "lblTotalHeures";
            this.lblTotalHeures.Size = new System.Drawing.Size(72, 13);
            this.lblTotalHeures.TabIndex = 2;
            this.lblTotalHeures.Text = "Total heures :";
            // 
            // lblTotalPourcentage
            // 
            this.lblTotalPourcentage.AutoSize = true;
            this.lblTotalPourcentage.Location = new System.Drawing.Point(481, 9);
            this.lblTotalPourcentage.Name = "lblTotalPourcentage";
            this.lblTotalPourcentage.Size = new System.Drawing.Size(48, 13);
            this.lblTotalPourcentage.TabIndex = 1;
            this.lblTotalPourcentage.Text = "Total % :";
            // 
            // lblCompteur01
            // 
            this.lblCompteur01.AutoSize = true;
            this.lblCompteur01.Location = new System.Drawing.Point(12, 9);
            this.lblCompteur01.Name = "lblCompteur01";
            this.lblCompteur01.Size = new System.Drawing.Size(74, 13);
            this.lblCompteur01.TabIndex = 0;
            this.lblCompteur01.Text = "lblCompteur01";
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.TraitementsToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(846, 24);
            this.MenuStrip1.TabIndex = 0;
            this.MenuStrip1.Text = "MenuStrip1";
            // 
            // FichierToolStripMenuItem
            // 
            this.FichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFermerToolStripMenuItem});
            this.FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
            this.FichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.FichierToolStripMenuItem.Text = "Fichier";
            // 
            // mnuFermerToolStripMenuItem
            // 
            this.mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
            this.mnuFermerToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.mnuFermerToolStripMenuItem.Text = "Fermer";
            // 
            // TraitementsToolStripMenuItem
            // 
            this.TraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEffectuerRepartition});
            this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            this.TraitementsToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.TraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuEffectuerRepartition
            // 
            this.mnuEffectuerRepartition.Name = "mnuEffectuerRepartition";
            this.mnuEffectuerRepartition.Size = new System.Drawing.Size(249, 22);
            this.mnuEffectuerRepartition.Text = "Effectuer la répartition du budget";
            // 
            // panelBoutonsDataGrid
            // 
            this.panelBoutonsDataGrid.Controls.Add(this.cmdAideGridRepartition);
            this.panelBoutonsDataGrid.Controls.Add(this.cmdEnregDataGridView);
            this.panelBoutonsDataGrid.Controls.Add(this.cmdAddOneLineInDataGrid);
            this.panelBoutonsDataGrid.Controls.Add(this.cmdDelOneLineInDataGrid04);
            this.panelBoutonsDataGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelBoutonsDataGrid.Location = new System.Drawing.Point(0, 24);
            this.panelBoutonsDataGrid.Name = "panelBoutonsDataGrid";
            this.panelBoutonsDataGrid.Size = new System.Drawing.Size(21, 455);
            this.panelBoutonsDataGrid.TabIndex = 1;
            // 
            // cmdEnregDataGridView
            // 
            this.cmdEnregDataGridView.Image = EnumResources.save;
            this.cmdEnregDataGridView.Location = new System.Drawing.Point(0, 81);
            this.cmdEnregDataGridView.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdEnregDataGridView.Name = "cmdEnregDataGridView";
            this.cmdEnregDataGridView.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEnregDataGridView.Size = new System.Drawing.Size(19, 19);
            this.cmdEnregDataGridView.TabIndex = 2;
            this.cmdEnregDataGridView.UseVisualStyleBackColor = true;
            // 
            // cmdAddOneLineInDataGrid
            // 
            this.cmdAddOneLineInDataGrid.Image = EnumResources.Ajouter;
            this.cmdAddOneLineInDataGrid.Location = new System.Drawing.Point(0, 36);
            this.cmdAddOneLineInDataGrid.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdAddOneLineInDataGrid.Name = "cmdAddOneLineInDataGrid";
            this.cmdAddOneLineInDataGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddOneLineInDataGrid.Size = new System.Drawing.Size(19, 19);
            this.cmdAddOneLineInDataGrid.TabIndex = 0;
            this.cmdAddOneLineInDataGrid.UseVisualStyleBackColor = true;
            // 
            // cmdDelOneLineInDataGrid04
            // 
            this.cmdDelOneLineInDataGrid04.Image = EnumResources.Supprimer;
            this.cmdDelOneLineInDataGrid04.Location = new System.Drawing.Point(0, 58);
            this.cmdDelOneLineInDataGrid04.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdDelOneLineInDataGrid04.Name = "cmdDelOneLineInDataGrid04";
            this.cmdDelOneLineInDataGrid04.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDelOneLineInDataGrid04.Size = new System.Drawing.Size(19, 19);
            this.cmdDelOneLineInDataGrid04.TabIndex = 1;
            this.cmdDelOneLineInDataGrid04.UseVisualStyleBackColor = true;
            // 
            // cmdAideGridRepartition
            // 
            this.cmdAideGridRepartition.Location = new System.Drawing.Point(0, 105);
            this.cmdAideGridRepartition.Name = "cmdAideGridRepartition";
            this.cmdAideGridRepartition.Size = new System.Drawing.Size(19, 19);
            this.cmdAideGridRepartition.TabIndex = 3;
            this.cmdAideGridRepartition.Text = "?";
            this.cmdAideGridRepartition.UseVisualStyleBackColor = true;
            // 
            // FrmRepartBudget01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(846, 510);
            this.Controls.Add(this.panelForGrid1333);
            this.Controls.Add(this.panelBoutonsDataGrid);
            this.Controls.Add(this.panelCompteur01);
            this.Controls.Add(this.MenuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRepartBudget01";
            this.Text = "Répartition du budget de la mission en fonction d\'un pourcentage";
            this.panelCompteur01.ResumeLayout(false);
            this.panelCompteur01.PerformLayout();
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.panelBoutonsDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Panel panelForGrid1333;
        internal System.Windows.Forms.Panel panelCompteur01;
        internal System.Windows.Forms.Label lblCompteur01;
        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem TraitementsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuEffectuerRepartition;
        internal System.Windows.Forms.Panel panelBoutonsDataGrid;
        internal System.Windows.Forms.Button cmdEnregDataGridView;
        internal System.Windows.Forms.Button cmdAddOneLineInDataGrid;
        internal System.Windows.Forms.Button cmdDelOneLineInDataGrid04;
        internal System.Windows.Forms.Label lblTotalHeures;
        internal System.Windows.Forms.Label lblTotalPourcentage;
        internal System.Windows.Forms.Button cmdAideGridRepartition;
    }
}
