/*
 * Shows a grid of mission rows that the user can check or uncheck, add to, delete from and save.
 * At load the form creates the grid, puts it inside panelGrid001 and sends its key, cell and
 * format events to DataGridView01. It builds a four-item check/uncheck context menu and fills the
 * grid through GestionMissionMillesime01. Every handler rebuilds a StruGridGenerForm with
 * TransfDatasToStruGridGenerForm, which carries the grid, the counter label, gszTypeTraitement and
 * the shared menu to the routine it calls. The caller must set gszTypeTraitement and
 * gbDroitsLectureSeuleFrm before the form loads, because the load and click code reads them.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Missions;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmGridGener06 : Form
    {
        #region MEMBRES DE FORMULAIRE DE LA CLASSE
        public string gszTypeTraitement;
        /// <summary>
        /// When true, the grid is made read-only at load and the context-menu check/uncheck actions
        /// do nothing.
        /// </summary>
        public bool gbDroitsLectureSeuleFrm;
        //************************************************************************************************************
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        //************************************************************************************************************
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        //************************************************************************************************************
        private GestionMissionMillesime01 GestionMissionMillesime01 { get; set; }
        //************************************************************************************************************
        private ContextMenuStrip contextMenuChkBoxGridDeverrouillerFrm = new ContextMenuStrip();
        #endregion MEMBRES DE FORMULAIRE DE LA CLASSE

        #region CONSTRUCTEUR DE FORMULAIRE DE LA CLASSE
        /// <summary>
        /// Creates the helper objects before InitializeComponent, so they already exist when the
        /// handlers wired below first fire.
        /// </summary>
        public FrmGridGener06(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
            GestionMissionMillesime01 = new Missions.GestionMissionMillesime01(ArgumentsDAO, ClassesDAO);

            InitializeComponent();

            this.Icon = EnumResources.copieTableSqlSvr;

            // The handler keeps its own name, FrmGridGener05_Load. The grid is built there and not
            // in InitializeComponent.
            this.Load += new System.EventHandler(this.FrmGridGener05_Load);
            //************************************************************************************************************
            this.cmdEnregDataGridView.MouseHover += new System.EventHandler(this.cmdEnregDataGridView_MouseHover);
            this.cmdEnregDataGridView.Click += new System.EventHandler(this.cmdEnregDataGridView_Click);
            //************************************************************************************************************
            this.cmdAddOneLineInDataGrid.MouseHover += new System.EventHandler(this.cmdAddOneLineInDataGrid_MouseHover);
            this.cmdAddOneLineInDataGrid.Click += new System.EventHandler(this.cmdAddOneLineInDataGrid_Click);
            //************************************************************************************************************
            this.cmdDelOneLineInDataGrid04.MouseHover += new System.EventHandler(this.cmdDelOneLineInDataGrid_MouseHover);
            this.cmdDelOneLineInDataGrid04.Click += new System.EventHandler(this.cmdDelOneLineInDataGrid_Click);
            //************************************************************************************************************
        }
        #endregion CONSTRUCTEUR DE FORMULAIRE DE LA CLASSE

        #region METHODES DE LA CLASSE
        /// <summary>
        /// Shared click handler for all four context-menu items. The sender's Name picks which
        /// check/uncheck routine runs.
        /// </summary>
        private void contextMenuGridDeverrouillerFrm_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            //**************************************
            if (!gbDroitsLectureSeuleFrm)
            {
                // TransfDatasToStruGridGenerForm assigns a new structure through ref, so the one
                // set up just above is replaced by one that holds the grid and the menu.
                TransfDatasToStruGridGenerForm(ref strGridGenerFormArg);
                // The action name is stored before the switch. "cocher" and "decocher" call the
                // same routine, and this field is the only way it can tell them apart;
                // "toutCocher" and "toutDecocher" work the same way.
                strGridGenerFormArg.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;
                switch (strGridGenerFormArg.szActionCocherDecocher)
                {
                    case "cocher": { ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueMultiLinesForForm(ref strGridGenerFormArg); break; }
                    case "decocher": { ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueMultiLinesForForm(ref strGridGenerFormArg); break; }
                    case "toutCocher": { ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormArg); break; }
                    case "toutDecocher": { ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormArg); break; }
                }
            }
        }
        //****************************************************************************************************************
        private void InitialiseContextMenuStripGridDeverrouillerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            // clear the existing context menu
            contextMenuChkBoxGridDeverrouillerFrm.Items.Clear();

            // create context menu item one
            ToolStripMenuItem ctxMiOne = new ToolStripMenuItem();
            // These Name values must match the case labels in
            // contextMenuGridDeverrouillerFrm_Click exactly. A renamed item would fall through the
            // switch and do nothing.
            ctxMiOne.Name = "cocher";
            ctxMiOne.Text = "Cocher les lignes sélectionnées";

            // The menu is cleared first, so calling this again replaces the four items instead of
            // adding copies.
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(ctxMiOne);
            // All four items share one handler, and each item subscribes once because a new item
            // is created on every call.
            ctxMiOne.Click += new System.EventHandler(this.contextMenuGridDeverrouillerFrm_Click);

            // create context menu item two
            ToolStripMenuItem ctxMiTwo = new ToolStripMenuItem();
            ctxMiTwo.Name = "decocher";
            ctxMiTwo.Text = "Décocher les lignes sélectionnées";

            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(ctxMiTwo);
            ctxMiTwo.Click += new System.EventHandler(this.contextMenuGridDeverrouillerFrm_Click);

            // create context menu item three
            ToolStripMenuItem ctxMiThree = new ToolStripMenuItem();
            ctxMiThree.Name = "toutCocher";
            ctxMiThree.Text = "Cocher toutes les lignes";

            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(ctxMiThree);
            ctxMiThree.Click += new System.EventHandler(this.contextMenuGridDeverrouillerFrm_Click);

            // create context menu item four
            ToolStripMenuItem ctxMiFour = new ToolStripMenuItem();
            ctxMiFour.Name = "toutDecocher";
            ctxMiFour.Text = "Décocher toutes les lignes";

            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(ctxMiFour);
            ctxMiFour.Click += new System.EventHandler(this.contextMenuGridDeverrouillerFrm_Click);
        }
        //****************************************************************************************************************
        //****************************************************************************************************************
        private void TransfDatasToStruGridGenerForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            //ref * strGridGenerFormArg init et transfert des donnees a la structure
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            // Starts from a freshly initialized structure on every call, so no values from an
            // earlier action carry over.
            strGridGenerFormArg.Initialize();
            //***********************
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            // dtgGrid is created only in AddDataGridFrm, so this must run after it. Before that
            // call the field is still null.
            strGridGenerFormArg.grdDataGrid = this.dtgGrid;
            strGridGenerFormArg.lblCompteur = this.lblCompteur01;
            strGridGenerFormArg.szTypeTraitement = gszTypeTraitement;
            // Sets the check/uncheck column to 1 for every structure built here.
            strGridGenerFormArg.lNoColCocherDecocher = 1;
            // Passes the form's single menu instance, so every structure refers to the items built
            // in InitialiseContextMenuStripGridDeverrouillerFrm.
            strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller = contextMenuChkBoxGridDeverrouillerFrm;
        }
        //****************************************************************************************************************
        //****************************************************************************************************************
        //****************************************************************************************************************
        private void AddDataGridFrm()
        {
            //Add a CustomDataGridView to the form and initialize its layout.
            this.dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            // The read-only flag is read only at this point. Changing gbDroitsLectureSeuleFrm
            // after load leaves the grid's ReadOnly as it was.
            if (gbDroitsLectureSeuleFrm)
            {
                dtgGrid.ReadOnly = true;
            }
            this.Controls.Add(this.dtgGrid);
            // A WinForms control has one parent, so this Add moves the grid from the form into
            // panelGrid001, where it stays.
            panelGrid001.Controls.Add(this.dtgGrid);
            // With Dock set to Fill, the grid takes the panel's whole client area, and the
            // Location and Size set below are overridden by docking.
            this.dtgGrid.Dock = DockStyle.Fill;
            this.dtgGrid.Location = new System.Drawing.Point(2, 2);
            this.dtgGrid.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.dtgGrid.Size = new System.Drawing.Size(700, 550);
            //************************************************************************************************************
            this.dtgGrid.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dtgDataGridView_PreviewKeyDown);
            // Leaving a cell is forwarded to DataGridView01, like the key event above.
            this.dtgGrid.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgDataGridView_CellLeave);
            //*************************************************************************************************************
            this.dtgGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgDataGridView_CellFormatting);
            // Formatting controls how stored cell values are displayed, and parsing turns typed
            // text back into values. Both are handled by DataGridView01.
            dtgGrid.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dtgDataGridView_CellParsing);
            //*************************************************************************************************************
        }
        //****************************************************************************************************************
        private void FrmGridGener05_Load(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            // The grid must exist before the transfer on the next line, which stores a reference
            // to it.
            AddDataGridFrm();
            TransfDatasToStruGridGenerForm(ref strGridGenerFormArg);
            string szTexteCompteur1 = "Pour enregistrer ";
            szTexteCompteur1 += ", il faut cliquer sur le bouton enregistrer";
            // Puts the save hint in the counter label before loading. The routines that receive
            // lblCompteur through the structure can still write to it.
            lblCompteur01.Text = szTexteCompteur1; ;
            //*************************************************************************
            InitialiseContextMenuStripGridDeverrouillerFrm(ref strGridGenerFormArg);
            //*************************************************************************
            GestionMissionMillesime01.ChargerTableauGeneriqueForGridMissionMillesimeForForm(ref strGridGenerFormArg);

            //*************************************************************************
            //*************************************************************************
            if (dtgGrid.CanFocus)
            {
                this.ActiveControl = dtgGrid;
            }
        }
        //****************************************************************************************************************
        private void cmdEnregDataGridView_MouseHover(object sender, EventArgs e)
        {
            // Hover handlers only forward to DataGridView01, which shows the tooltip for the
            // button under the pointer.
            DataGridView01.infoBulleEnregistrerLignesTableau(sender, e);
        }
        private void cmdAddOneLineInDataGrid_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }
        private void cmdDelOneLineInDataGrid_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }
        private void cmdDelOneLineInDataGrid_Click(object sender, EventArgs e)
        {
            //******************************************************
            StruGridGenerForm strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            TransfDatasToStruGridGenerForm(ref strGridGenerFormArg);
            // With an empty grid the delete routine is not called, so clicking the button does
            // nothing.
            if (dtgGrid.Rows.Count > 0)
            {
                GestionMissionMillesime01.SupprimerOneLineInGridTableauMissionMillesime(ref strGridGenerFormArg);
            }
        }
        private void cmdAddOneLineInDataGrid_Click(object sender, EventArgs e)
        {
            //******************************************************
            StruGridGenerForm strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            // The add dialog is created and shown modally. The grid is reloaded only when the
            // dialog reports validation.
            FrmAjoutMissionMillesime01 frmAjoutMissionMillesime01 = new FrmAjoutMissionMillesime01(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            TransfDatasToStruGridGenerForm(ref strGridGenerFormArg);
            frmAjoutMissionMillesime01.ShowDialog();
            // If the dialog is closed without validating, gbValiderResFrm stays false and the grid
            // keeps its current rows.
            if (frmAjoutMissionMillesime01.gbValiderResFrm)
            {
                GestionMissionMillesime01.ChargerTableauGeneriqueForGridMissionMillesimeForForm(ref strGridGenerFormArg);
            }
        }

        private void cmdEnregDataGridView_Click(object sender, EventArgs e)
        {
            //******************************************************
            StruGridGenerForm strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            TransfDatasToStruGridGenerForm(ref strGridGenerFormArg);
            // Saves the checked and unchecked state first, then reloads the grid on the next line
            // so it shows what was stored.
            GestionMissionMillesime01.EnregistrerCocherDecocherTableauMissionMillesime(ref strGridGenerFormArg);
            GestionMissionMillesime01.ChargerTableauGeneriqueForGridMissionMillesimeForForm(ref strGridGenerFormArg);
        }
        //****************************************************************************************************************
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Forwards the dirty-state event to DataGridView01 unchanged.
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }
        //****************************************************************************************************************
        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Key handling before normal processing is done by DataGridView01.
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }
        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }
        //****************************************************************************************************************
        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }
        //****************************************************************************************************************
        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }
        #endregion METHODES DE LA CLASSE
    }
}
