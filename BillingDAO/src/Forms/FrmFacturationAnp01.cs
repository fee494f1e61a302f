/*
 * Shows the grid of unplanned or exceptional activities and lets the user mark each line in one of
 * three mutually exclusive checkbox columns (12, 13 and 14) or in the independent columns 15 and
 * 16, then save the marks and either close to launch invoice preparation or reload. Every handler
 * builds a fresh StruGridGenerForm through TransfDatasToStruGridGenerFrm, hands it to
 * ClassesDAO.FacturationAnp01 for the real work, and then calls ReloadGridFactAnpAfterRecordFrm.
 * That method reloads the grid and puts the cursor back only when the struct says a line was
 * recorded. A set of boolean flags shared by the grid handlers stops one handler's writes or
 * reload from re-entering the others. Closing goes through bAbortOnFermerFormFrm, which asks for
 * confirmation while the billing treatment is active, unless preparation was launched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BillingDAO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    public partial class FrmFacturationAnp01 : Form
    {
        /// <summary>
        /// Shared context that is handed to every helper and copied into each StruGridGenerForm.
        /// AppliFiltrePrcp01 is built from its DatasCopyFilesOdbcVALBEDOR in the constructor.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Holds the shared grid behaviour. The generic grid events are forwarded to it, and it
        /// moves the cursor with SetCurrentRowAndCurrentCell after a reload or a failed row check.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }
        /// <summary>
        /// Created in AddDataGridFrm during Load, so it is null before Load runs.
        /// TransfDatasToStruGridGenerFrm passes it to FacturationAnp01 as grdDataGrid.
        /// </summary>
        private CustomDataGridView dtgGrid;

        private AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }
        /// <summary>
        /// Filled at Load from AppliFiltrePrcp01.GetStruFiltrePrcp01. It is copied into each
        /// struct, and its strFlagsCommonAppli.szTypeActionFrm becomes szTypeTraitement.
        /// </summary>
        private StruFiltrePrcp01 gStrFiltrePrcp01;

        /// <summary>
        /// Becomes true once closing has been accepted. FormClosing then lets the close through
        /// without asking a second time.
        /// </summary>
        private bool gbOnCloseFrm;
        /// <summary>
        /// Copy of strFacturerAnp.bExistsDatasFOACInGrid taken after every load and fed into every
        /// new struct. ReloadGridFactAnpAfterRecordFrm only reloads while it is true.
        /// </summary>
        private bool gbExistsDatasFOACInGridFrm;

        // variables reçues en arguments au lancement du formulaire
        public bool gbLancerPreparerFacturesFrm;
        /// <summary>
        /// Only read in TransfDatasToStruGridGenerFrm, where it is copied into strFacturerAnp
        /// together with gszCodeCollaboSaisieTPFrm. Both must be set before the form loads to take
        /// effect on the first load.
        /// </summary>
        public bool gbMajEtatFromSaisieTempsFrm;
        public string gszCodeCollaboSaisieTPFrm;

        /// <summary>
        /// Supplies the entity code and the billing group code written into each struct, and is
        /// also copied whole into strFacturerAnp.strFacturerAnpFiltre.
        /// </summary>
        public StruFacturerAnpFiltre gStrFacturerAnpFiltreFrm;
        public StruDroitsCollPriberel gStrDroitsCollPriberel;

        /// <summary>
        /// True from the grid's Leave until its GotFocus. RowValidating skips its check meanwhile,
        /// because Leave has already tested the current row.
        /// </summary>
        private bool gbLeaveDtgGridFacturationAnpFrm;
        /// <summary>
        /// True while LoadGridActivitesNonPrevuesFactAnpFrm fills the grid. The cell and row
        /// handlers then ignore the events that the fill raises.
        /// </summary>
        private bool gbLoadDtgGridFacturationAnpFrm;
        /// <summary>
        /// Each of the next five flags is true only while its own handler or the bulk check runs.
        /// CellValidating, CellValidated and CellValueChanged do nothing if any of them is set, so
        /// a reload or a value written by one path does not trigger validation and another reload
        /// from the others.
        /// </summary>
        private bool gbRowValidatingDtgGridFacturationAnpFrm;
        private bool gbCellValidatedDtgGridFacturationAnpFrm;
        private bool gbCellValidatingDtgGridFacturationAnpFrm;
        private bool gbCellValueChangeDtgGridFacturationAnpFrm;
        private bool gbCocherCheckBoxOnGridAnpFrm;

        /// <summary>
        /// Created once per form, and their items are rebuilt at Load. The same instances are
        /// handed to each StruGridGenerForm so that the shared grid code always gets these objects.
        /// </summary>
        private ContextMenuStrip contextMenuChkBoxFacturer = new ContextMenuStrip();
        private ContextMenuStrip contextMenuChkBoxNePasFacturer = new ContextMenuStrip();
        private ContextMenuStrip contextMenuChkBoxDejaFacture = new ContextMenuStrip();
        private ContextMenuStrip contextMenuChkBoxNonRevalorisable = new ContextMenuStrip();
        private ContextMenuStrip contextMenuChkBoxGridFrm = new ContextMenuStrip();

        /// <summary>
        /// Creates the helpers before InitializeComponent and wires the form and menu events. The
        /// grid itself is not created here; Load creates it.
        /// </summary>
        public FrmFacturationAnp01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(this.ArgumentsDAO, this.ClassesDAO);
            // The filter helper reads the ODBC copy data held by ArgumentsDAO; Load then asks it
            // for gStrFiltrePrcp01.
            this.AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            this.InitializeComponent();

            this.Icon = EnumResources.copieTableSqlSvr;
            this.Load += this.FrmFacturationAnp01_Load;
            this.FormClosing += this.FrmFacturationAnp01_FormClosing;
            this.mnuFermerToolStripMenuItem.Click += this.mnuFermerToolStripMenuItem_Click;
            this.mnuNePasPreparerLesFacturesToolStripMenuItem.Click += this.mnuNePasPreparerLesFacturesToolStripMenuItem_Click;
            this.mnuPreparerLesFacturesToolStripMenuItem.Click += this.mnuPreparerLesFacturesToolStripMenuItem_Click;
            this.mnuChoixDesCouleursToolStripMenuItem.Click += this.mnuChoixDesCouleursToolStripMenuItem_Click;

            this.mnuCocherFacturerToolStripMenuItem.Click += this.mnuCocherFacturerToolStripMenuItem_Click;
            this.mnuCocherNePasFacturerToolStripMenuItem.Click += this.mnuCocherNePasFacturerToolStripMenuItem_Click;
            this.mnuCocherDejaFactureToolStripMenuItem.Click += this.mnuCocherDejaFactureToolStripMenuItem_Click;
            this.mnuDecocherFacturerToolStripMenuItem.Click += this.mnuDecocherFacturerToolStripMenuItem_Click;
            this.mnuDecocherNePasFacturerToolStripMenuItem.Click += this.mnuDecocherNePasFacturerToolStripMenuItem_Click;
            this.mnuDecocherDejaFactureToolStripMenuItem.Click += this.mnuDecocherDejaFactureToolStripMenuItem_Click;

            this.mnuExporterVersExcelToolStripMenuItem.Click += this.mnuExporterVersExcelToolStripMenuItem_Click;
        }

        /// <summary>
        /// Replaces the caller's struct with a newly built and initialized one, because the
        /// parameter is passed by ref. Anything the caller set on it before the call is lost, which
        /// is why callers set lNoColCocherDecocher and szActionCocherDecocher afterwards. The new
        /// struct is then filled from the form's current state: filter, grid, counter label,
        /// context menus, entity and group codes, and the flags received from the caller.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.strFiltrePrcp01 = gStrFiltrePrcp01;

            // Called after strArg and strFiltrePrcp01 are assigned, so the country and currency
            // decimals are set from this form's arguments.
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();

            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.lblCompteur = lblCompteur01;
            // Default checkbox column. Every check or uncheck path overrides it with 12, 13, 14 or
            // 16 after this call.
            strGridGenerFormArg.lNoColCocherDecocher = 1;

            strGridGenerFormArg.contextMenuChkBoxFacturer = contextMenuChkBoxFacturer;
            strGridGenerFormArg.contextMenuChkBoxNePasFacturer = contextMenuChkBoxNePasFacturer;
            strGridGenerFormArg.contextMenuChkBoxDejaFacture = contextMenuChkBoxDejaFacture;
            strGridGenerFormArg.contextMenuChkBoxNonRevalorisable = contextMenuChkBoxNonRevalorisable;

            strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller = contextMenuChkBoxGridFrm;

            strGridGenerFormArg.szCodeEntiteFrm = this.gStrFacturerAnpFiltreFrm.vszCodeEntite;
            strGridGenerFormArg.szCodeGroupeFrm = this.gStrFacturerAnpFiltreFrm.vszCodeGroupeFacturation;
            strGridGenerFormArg.szTypeTraitement = strGridGenerFormArg.strFiltrePrcp01.strFlagsCommonAppli.szTypeActionFrm;

            // Passes on the FOAC flag from the last load so that ReloadGridFactAnpAfterRecordFrm
            // can test it on this struct.
            strGridGenerFormArg.strFacturerAnp.bExistsDatasFOACInGrid = this.gbExistsDatasFOACInGridFrm;
            strGridGenerFormArg.strFacturerAnp.bMajEtatFromSaisieTemps = this.gbMajEtatFromSaisieTempsFrm;
            strGridGenerFormArg.strFacturerAnp.szCodeCollaboSaisieTP = this.gszCodeCollaboSaisieTPFrm;
            strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre = this.gStrFacturerAnpFiltreFrm;
            strGridGenerFormArg.strDroitsCollPriberel = gStrDroitsCollPriberel;
        }

        /// <summary>
        /// Attaches the leaf items under one parent entry: four items when the non-revalorisable
        /// column is visible, otherwise the first three. The refs are only read, never reassigned.
        /// </summary>
        private void AddMenusOnContextMenuStripGridFrm(ref StruGridGenerForm strGridGenerFormArg, ref ToolStripMenuItem toolStripMenuItemArg, ref ToolStripMenuItem mnuFacturerToolStripMenuItemArg,
            ref ToolStripMenuItem mnuNePasFacturerToolStripMenuItemArg, ref ToolStripMenuItem mnuDejaFactureToolStripMenuItemArg, ref ToolStripMenuItem mnuNonValorisableToolStripMenuItemArg)
        {
            if (strGridGenerFormArg.strFacturerAnp.bColumnChkProNonRevalorisableVisible)
                toolStripMenuItemArg.DropDownItems.AddRange(new ToolStripItem[] { mnuFacturerToolStripMenuItemArg, mnuNePasFacturerToolStripMenuItemArg, mnuDejaFactureToolStripMenuItemArg, mnuNonValorisableToolStripMenuItemArg });
            else
                toolStripMenuItemArg.DropDownItems.AddRange(new ToolStripItem[] { mnuFacturerToolStripMenuItemArg, mnuNePasFacturerToolStripMenuItemArg, mnuDejaFactureToolStripMenuItemArg });
        }

        /// <summary>
        /// Builds the grid's right-click menu with four parent entries: check selected, uncheck
        /// selected, check all and uncheck all. Each has Facturer, Ne pas facturer, Déjà facturé
        /// and, when column 16 is visible, Non valorisable. Every leaf routes to
        /// contextMenuGridCocherFrm_Click, which dispatches on the item Name, so each Name set here
        /// must match a case in that switch.
        /// </summary>
        private void InitialiseContextMenuStripGridFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            ToolStripMenuItem contextMenuGridCocherItem;
            ToolStripMenuItem mnuFacturerGridItem;
            ToolStripMenuItem mnuNePasFacturerGridItem;
            ToolStripMenuItem mnuDejaFactureGridItem;
            // Starts as a throw-away item so the variable is assigned when passed by ref even when
            // column 16 is hidden. In that case AddMenusOnContextMenuStripGridFrm does not add it.
            ToolStripMenuItem mnuNonValorisableGridItem = new ToolStripMenuItem();

            bool bTraitementFacturer;

            string szFacturerText = "Facturer";
            string szNePasFacturerText = "Ne pas facturer";
            string szDejaFactureText = "Déjà facturé";
            string szNonValorisableText = "Non valorisable";

            // Computed once and used to hide every Facturer leaf when the billing treatment is not
            // active.
            bTraitementFacturer = ClassesDAO.FacturationAnp01.bTraitementFacturerActivitesNonPrevues(ref strGridGenerFormArg);

            // Clearing first keeps a rebuild from adding the four parent entries a second time.
            contextMenuChkBoxGridFrm.Items.Clear();

            // Each block creates new instances instead of reusing the previous ones, because a
            // ToolStripItem can sit in only one collection; adding it to another parent would move
            // it.
            contextMenuGridCocherItem = new ToolStripMenuItem();
            contextMenuGridCocherItem.Name = "cocher";
            contextMenuGridCocherItem.Text = "Cocher les lignes sélectionnées";

            mnuFacturerGridItem = new ToolStripMenuItem();
            mnuFacturerGridItem.Name = "CocherLineSelectFacturer";
            mnuFacturerGridItem.Text = szFacturerText;
            mnuFacturerGridItem.Visible = bTraitementFacturer;
            mnuFacturerGridItem.Click += contextMenuGridCocherFrm_Click;

            mnuNePasFacturerGridItem = new ToolStripMenuItem();
            mnuNePasFacturerGridItem.Name = "CocherLineSelectNePasFacturer";
            mnuNePasFacturerGridItem.Text = szNePasFacturerText;
            mnuNePasFacturerGridItem.Click += contextMenuGridCocherFrm_Click;

            mnuDejaFactureGridItem = new ToolStripMenuItem();
            mnuDejaFactureGridItem.Name = "CocherLineSelectDejaFacturer";
            mnuDejaFactureGridItem.Text = szDejaFactureText;
            mnuDejaFactureGridItem.Click += contextMenuGridCocherFrm_Click;

            // Column 16 items exist only when the struct reports the non-revalorisable column as
            // visible. The flag is read as it stands when this method runs at Load.
            if (strGridGenerFormArg.strFacturerAnp.bColumnChkProNonRevalorisableVisible)
            {
                mnuNonValorisableGridItem = new ToolStripMenuItem();
                mnuNonValorisableGridItem.Name = "CocherLineSelectNonValorisable";
                mnuNonValorisableGridItem.Text = szNonValorisableText;
                mnuNonValorisableGridItem.Click += contextMenuGridCocherFrm_Click;
            }

            this.AddMenusOnContextMenuStripGridFrm(ref strGridGenerFormArg, ref contextMenuGridCocherItem, ref mnuFacturerGridItem, ref mnuNePasFacturerGridItem,
                ref mnuDejaFactureGridItem, ref mnuNonValorisableGridItem);

            contextMenuChkBoxGridFrm.Items.Add(contextMenuGridCocherItem);

            // Same structure as the block above; only the Name prefix differs,
            // "Decocher…LineSelect" instead of "Cocher…LineSelect".
            contextMenuGridCocherItem = new ToolStripMenuItem();
            contextMenuGridCocherItem.Name = "decocher";
            contextMenuGridCocherItem.Text = "Décocher les lignes sélectionnées";

            mnuFacturerGridItem = new ToolStripMenuItem();
            mnuFacturerGridItem.Name = "DecocherLineSelectFacturer";
            mnuFacturerGridItem.Text = szFacturerText;
            mnuFacturerGridItem.Visible = bTraitementFacturer;
            mnuFacturerGridItem.Click += contextMenuGridCocherFrm_Click;

            mnuNePasFacturerGridItem = new ToolStripMenuItem();
            mnuNePasFacturerGridItem.Name = "DecocherLineSelectNePasFacturer";
            mnuNePasFacturerGridItem.Text = szNePasFacturerText;
            mnuNePasFacturerGridItem.Click += contextMenuGridCocherFrm_Click;

            mnuDejaFactureGridItem = new ToolStripMenuItem();
            mnuDejaFactureGridItem.Name = "DecocherLineSelectDejaFacturer";
            mnuDejaFactureGridItem.Text = szDejaFactureText;
            mnuDejaFactureGridItem.Click += contextMenuGridCocherFrm_Click;

            if (strGridGenerFormArg.strFacturerAnp.bColumnChkProNonRevalorisableVisible)
            {
                mnuNonValorisableGridItem = new ToolStripMenuItem();
                mnuNonValorisableGridItem.Name = "DecocherLineSelectNonValorisable";
                mnuNonValorisableGridItem.Text = szNonValorisableText;
                mnuNonValorisableGridItem.Click += contextMenuGridCocherFrm_Click;
            }

            this.AddMenusOnContextMenuStripGridFrm(ref strGridGenerFormArg, ref contextMenuGridCocherItem, ref mnuFacturerGridItem, ref mnuNePasFacturerGridItem,
                ref mnuDejaFactureGridItem, ref mnuNonValorisableGridItem);

            contextMenuChkBoxGridFrm.Items.Add(contextMenuGridCocherItem);

            // The "AllLines" names send the click to the whole-column routine rather than the
            // selected-rows routine.
            contextMenuGridCocherItem = new ToolStripMenuItem();
            contextMenuGridCocherItem.Name = "toutCocher";
            contextMenuGridCocherItem.Text = "Cocher toutes les lignes";

            mnuFacturerGridItem = new ToolStripMenuItem();
            mnuFacturerGridItem.Name = "CocherAllLinesFacturer";
            mnuFacturerGridItem.Text = szFacturerText;
            mnuFacturerGridItem.Visible = bTraitementFacturer;
            mnuFacturerGridItem.Click += contextMenuGridCocherFrm_Click;

            mnuNePasFacturerGridItem = new ToolStripMenuItem();
            mnuNePasFacturerGridItem.Name = "CocherAllLinesNePasFacturer";
            mnuNePasFacturerGridItem.Text = szNePasFacturerText;
            mnuNePasFacturerGridItem.Click += contextMenuGridCocherFrm_Click;

            mnuDejaFactureGridItem = new ToolStripMenuItem();
            mnuDejaFactureGridItem.Name = "CocherAllLinesDejaFacturer";
            mnuDejaFactureGridItem.Text = szDejaFactureText;
            mnuDejaFactureGridItem.Click += contextMenuGridCocherFrm_Click;

            if (strGridGenerFormArg.strFacturerAnp.bColumnChkProNonRevalorisableVisible)
            {
                mnuNonValorisableGridItem = new ToolStripMenuItem();
                mnuNonValorisableGridItem.Name = "CocherAllLinesNonValorisable";
                mnuNonValorisableGridItem.Text = szNonValorisableText;
                mnuNonValorisableGridItem.Click += contextMenuGridCocherFrm_Click;
            }

            this.AddMenusOnContextMenuStripGridFrm(ref strGridGenerFormArg, ref contextMenuGridCocherItem, ref mnuFacturerGridItem, ref mnuNePasFacturerGridItem,
                ref mnuDejaFactureGridItem, ref mnuNonValorisableGridItem);

            contextMenuChkBoxGridFrm.Items.Add(contextMenuGridCocherItem);

            contextMenuGridCocherItem = new ToolStripMenuItem();
            contextMenuGridCocherItem.Name = "toutDecocher";
            contextMenuGridCocherItem.Text = "Décocher toutes les lignes";

            mnuFacturerGridItem = new ToolStripMenuItem();
            mnuFacturerGridItem.Name = "DecocherAllLinesFacturer";
            mnuFacturerGridItem.Text = szFacturerText;
            mnuFacturerGridItem.Visible = bTraitementFacturer;
            mnuFacturerGridItem.Click += contextMenuGridCocherFrm_Click;

            mnuNePasFacturerGridItem = new ToolStripMenuItem();
            mnuNePasFacturerGridItem.Name = "DecocherAllLinesNePasFacturer";
            mnuNePasFacturerGridItem.Text = szNePasFacturerText;
            mnuNePasFacturerGridItem.Click += contextMenuGridCocherFrm_Click;

            mnuDejaFactureGridItem = new ToolStripMenuItem();
            mnuDejaFactureGridItem.Name = "DecocherAllLinesDejaFacturer";
            mnuDejaFactureGridItem.Text = szDejaFactureText;
            mnuDejaFactureGridItem.Click += contextMenuGridCocherFrm_Click;

            if (strGridGenerFormArg.strFacturerAnp.bColumnChkProNonRevalorisableVisible)
            {
                mnuNonValorisableGridItem = new ToolStripMenuItem();
                mnuNonValorisableGridItem.Name = "DecocherAllLinesNonValorisable";
                mnuNonValorisableGridItem.Text = szNonValorisableText;
                mnuNonValorisableGridItem.Click += contextMenuGridCocherFrm_Click;
            }

            this.AddMenusOnContextMenuStripGridFrm(ref strGridGenerFormArg, ref contextMenuGridCocherItem, ref mnuFacturerGridItem, ref mnuNePasFacturerGridItem,
                ref mnuDejaFactureGridItem, ref mnuNonValorisableGridItem);

            contextMenuChkBoxGridFrm.Items.Add(contextMenuGridCocherItem);
        }

        /// <summary>
        /// Records the current cell so ReloadGridFactAnpAfterRecordFrm can put the cursor back
        /// after reloading. Without a current cell it records nothing.
        /// </summary>
        private void GetCurrentRowAndCurrentColumnFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            if (strGridGenerFormArg.grdDataGrid.CurrentCell == null)
                return;

            strGridGenerFormArg.strFacturerAnp.lColumnIndexCurrentCell = strGridGenerFormArg.grdDataGrid.CurrentCell.ColumnIndex;
            strGridGenerFormArg.strFacturerAnp.lRowIndexCurrentCell = strGridGenerFormArg.grdDataGrid.CurrentCell.RowIndex;
        }

        /// <summary>
        /// Writes bCocherArg into column lNoColCocherDecocher for every row of the grid. When
        /// checking, it clears the other two of columns 12, 13 and 14. Example: for column 13
        /// checked, each row gets 13 = true and 12 = 14 = false. Unchecking touches only the target
        /// column. Each row is then tested with bTesterOneLineForForFacturerAnp01, and the grid is
        /// reloaded once after the loop rather than once per row.
        /// </summary>
        private void CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref StruGridGenerForm strGridGenerFormArg, bool bCocherArg)
        {
            int Index;

            // Records the current cell before any write so the single reload at the end can put
            // the cursor back there.
            this.GetCurrentRowAndCurrentColumnFrm(ref strGridGenerFormArg);
            // Set before the writes so that the CellValueChanged and validation handlers ignore
            // every programmatic change made in the loop.
            gbCocherCheckBoxOnGridAnpFrm = true;

            for (Index = 0; Index <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; Index++)
            {
                // The row index is kept in the struct and passed through CopyLibrary.lNullZero
                // every time it is used as an index.
                strGridGenerFormArg.vlNoEnregLigne = Index;

                strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = bCocherArg;

                if (bCocherArg)
                {
                    switch (strGridGenerFormArg.lNoColCocherDecocher)
                    {
                        // Columns 15 and 16 are independent of the exclusive trio, so checking
                        // them clears nothing. The same holds for any column not listed, such as
                        // the default 1.
                        case 15:
                        case 16:
                            break;

                        case 12:
                            strGridGenerFormArg.grdDataGrid[13, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = false;
                            strGridGenerFormArg.grdDataGrid[14, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = false;
                            break;

                        case 13:
                            strGridGenerFormArg.grdDataGrid[12, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = false;
                            strGridGenerFormArg.grdDataGrid[14, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = false;
                            break;

                        case 14:
                            strGridGenerFormArg.grdDataGrid[12, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = false;
                            strGridGenerFormArg.grdDataGrid[13, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = false;
                            break;
                    }
                }

                // The third argument is false here, while RowValidating passes true. Its boolean
                // result is ignored, so a failing row does not stop the bulk operation.
                ClassesDAO.FacturationAnp01.bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne), false);
            }

            // Passed false, so any reload uses ChargerTableauFacturationAnpForForm01.
            this.ReloadGridFactAnpAfterRecordFrm(ref strGridGenerFormArg, false);

            // Cleared only after the reload, so events raised by the reload are ignored as well.
            gbCocherCheckBoxOnGridAnpFrm = false;
        }

        /// <summary>
        /// Applies the check or uncheck to the selected rows, or to the current row when nothing is
        /// selected. It uses the same exclusive-column clearing and the same per-row test as the
        /// whole-column routine, then does one reload.
        /// </summary>
        private void CocherDecocherTableauGeneriqueMultiLinesForFrm(ref StruGridGenerForm strGridGenerFormArg, bool bCocherArg)
        {
            int Index;

            this.GetCurrentRowAndCurrentColumnFrm(ref strGridGenerFormArg);
            gbCocherCheckBoxOnGridAnpFrm = true;

            if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
            {
                for (Index = 0; Index <= strGridGenerFormArg.grdDataGrid.SelectedRows.Count - 1; Index++)
                {
                    // Here the index is a position in SelectedRows, not a grid row number.
                    // Example: with grid rows 2 and 5 selected, it takes the values 0 and 1, while
                    // the test below receives each row's own Index (2 or 5).
                    strGridGenerFormArg.vlNoEnregLigne = Index;
                    strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.lNoColCocherDecocher].Value = bCocherArg;

                    if (bCocherArg)
                    {
                        switch (strGridGenerFormArg.lNoColCocherDecocher)
                        {
                            case 15:
                            case 16:
                                break;

                            case 12:
                                strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[13].Value = false;
                                strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[14].Value = false;
                                break;

                            case 13:
                                strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[12].Value = false;
                                strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[14].Value = false;
                                break;

                            case 14:
                                strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[12].Value = false;
                                strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[13].Value = false;
                                break;
                        }
                    }

                    // Passes the selected row's grid index, not the loop position, so the test
                    // examines the row that was actually changed.
                    ClassesDAO.FacturationAnp01.bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Index, false);
                }
            }
            else if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
            {
                // With no selection but at least one row, only the current row is changed.
                strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;

                strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.lNoColCocherDecocher].Value = bCocherArg;

                if (bCocherArg)
                {
                    switch (strGridGenerFormArg.lNoColCocherDecocher)
                    {
                        case 15:
                        case 16:
                            break;

                        case 12:
                            strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[13].Value = false;
                            strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[14].Value = false;
                            break;

                        case 13:
                            strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[12].Value = false;
                            strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[14].Value = false;
                            break;
                        case 14:
                            strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[12].Value = false;
                            strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[13].Value = false;
                            break;
                    }
                }

                ClassesDAO.FacturationAnp01.bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne), false);
            }

            this.ReloadGridFactAnpAfterRecordFrm(ref strGridGenerFormArg, false);

            gbCocherCheckBoxOnGridAnpFrm = false;
        }

        /// <summary>
        /// Shared click handler for every leaf of the grid context menu. The item Name selects the
        /// column (Facturer 12, NePasFacturer 13, DejaFacturer 14, NonValorisable 16), the prefix
        /// selects check or uncheck, and LineSelect or AllLines selects the multi-line or
        /// whole-column routine. A Name not listed does nothing.
        /// </summary>
        private void contextMenuGridCocherFrm_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();
            this.TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

            // Read after TransfDatasToStruGridGenerFrm because that call replaces the struct and
            // would discard it.
            strGridGenerForm.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

            switch (strGridGenerForm.szActionCocherDecocher)
            {
                case "CocherLineSelectFacturer":
                    strGridGenerForm.lNoColCocherDecocher = 12;
                    this.CocherDecocherTableauGeneriqueMultiLinesForFrm(ref strGridGenerForm, true);
                    break;

                case "CocherLineSelectNePasFacturer":
                    strGridGenerForm.lNoColCocherDecocher = 13;
                    this.CocherDecocherTableauGeneriqueMultiLinesForFrm(ref strGridGenerForm, true);
                    break;

                case "CocherLineSelectDejaFacturer":
                    strGridGenerForm.lNoColCocherDecocher = 14;
                    this.CocherDecocherTableauGeneriqueMultiLinesForFrm(ref strGridGenerForm, true);
                    break;

                case "CocherLineSelectNonValorisable":
                    strGridGenerForm.lNoColCocherDecocher = 16;
                    this.CocherDecocherTableauGeneriqueMultiLinesForFrm(ref strGridGenerForm, true);
                    break;

                case "DecocherLineSelectFacturer":
                    strGridGenerForm.lNoColCocherDecocher = 12;
                    this.CocherDecocherTableauGeneriqueMultiLinesForFrm(ref strGridGenerForm, false);
                    break;

                case "DecocherLineSelectNePasFacturer":
                    strGridGenerForm.lNoColCocherDecocher = 13;
                    this.CocherDecocherTableauGeneriqueMultiLinesForFrm(ref strGridGenerForm, false);
                    break;

                case "DecocherLineSelectDejaFacturer":
                    strGridGenerForm.lNoColCocherDecocher = 14;
                    this.CocherDecocherTableauGeneriqueMultiLinesForFrm(ref strGridGenerForm, false);
                    break;

                case "DecocherLineSelectNonValorisable":
                    strGridGenerForm.lNoColCocherDecocher = 16;
                    this.CocherDecocherTableauGeneriqueMultiLinesForFrm(ref strGridGenerForm, false);
                    break;

                case "CocherAllLinesFacturer":
                    strGridGenerForm.lNoColCocherDecocher = 12;
                    this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerForm, true);
                    break;

                case "CocherAllLinesNePasFacturer":
                    strGridGenerForm.lNoColCocherDecocher = 13;
                    this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerForm, true);
                    break;

                case "CocherAllLinesDejaFacturer":
                    strGridGenerForm.lNoColCocherDecocher = 14;
                    this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerForm, true);
                    break;

                case "CocherAllLinesNonValorisable":
                    strGridGenerForm.lNoColCocherDecocher = 16;
                    this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerForm, true);
                    break;

                case "DecocherAllLinesFacturer":
                    strGridGenerForm.lNoColCocherDecocher = 12;
                    this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerForm, false);
                    break;

                case "DecocherAllLinesNePasFacturer":
                    strGridGenerForm.lNoColCocherDecocher = 13;
                    this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerForm, false);
                    break;

                case "DecocherAllLinesDejaFacturer":
                    strGridGenerForm.lNoColCocherDecocher = 14;
                    this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerForm, false);
                    break;

                case "DecocherAllLinesNonValorisable":
                    strGridGenerForm.lNoColCocherDecocher = 16;
                    this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerForm, false);
                    break;
            }
        }

        /// <summary>
        /// Fills the menu passed as contextMenuChkBoxFacturer with "cocher" and "decocher" items.
        /// Its handler compares the item Name to "cocher", so renaming that item would turn "Tout
        /// cocher" into an uncheck.
        /// </summary>
        private void InitialiseContextMenuStripChkFacturerFrm()
        {
            contextMenuChkBoxFacturer.Items.Clear();

            ToolStripMenuItem cocherItem = new ToolStripMenuItem();
            cocherItem.Name = "cocher";
            cocherItem.Text = "Tout cocher";
            this.contextMenuChkBoxFacturer.Items.Add(cocherItem);
            cocherItem.Click += contextMenuChkBoxFacturer_Click;

            ToolStripMenuItem decocherItem = new ToolStripMenuItem();
            decocherItem.Name = "decocher";
            decocherItem.Text = "Tout décocher";
            this.contextMenuChkBoxFacturer.Items.Add(decocherItem);
            decocherItem.Click += contextMenuChkBoxFacturer_Click;
        }

        /// <summary>
        /// Whole-column check or uncheck of column 12. Any Name other than "cocher" unchecks.
        /// </summary>
        private void contextMenuChkBoxFacturer_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm;

            strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            this.TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

            strGridGenerForm.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

            strGridGenerForm.lNoColCocherDecocher = 12;

            if (strGridGenerForm.szActionCocherDecocher == "cocher")
                this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerForm, true);
            else
                this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerForm, false);
        }

        /// <summary>
        /// Same two-item menu for column 13.
        /// </summary>
        private void InitialiseContextMenuStripChkNePasFacturerFrm()
        {
            contextMenuChkBoxNePasFacturer.Items.Clear();

            ToolStripMenuItem cocherItem = new ToolStripMenuItem();
            cocherItem.Name = "cocher";
            cocherItem.Text = "Tout cocher";
            this.contextMenuChkBoxNePasFacturer.Items.Add(cocherItem);
            cocherItem.Click += contextMenuChkBoxNePasFacturer_Click;

            ToolStripMenuItem decocherItem = new ToolStripMenuItem();
            decocherItem.Name = "decocher";
            decocherItem.Text = "Tout décocher";
            this.contextMenuChkBoxNePasFacturer.Items.Add(decocherItem);
            decocherItem.Click += contextMenuChkBoxNePasFacturer_Click;
        }

        /// <summary>
        /// Whole-column check or uncheck of column 13, which clears 12 and 14 when checking.
        /// </summary>
        private void contextMenuChkBoxNePasFacturer_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            this.TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

            strGridGenerForm.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

            strGridGenerForm.lNoColCocherDecocher = 13;

            if (strGridGenerForm.szActionCocherDecocher == "cocher")
                this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerForm, true);
            else
                this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerForm, false);
        }

        /// <summary>
        /// Same two-item menu for column 14.
        /// </summary>
        private void InitialiseContextMenuStripChkDejaFactureFrm()
        {
            contextMenuChkBoxDejaFacture.Items.Clear();

            ToolStripMenuItem cocherItem = new ToolStripMenuItem();
            cocherItem.Name = "cocher";
            cocherItem.Text = "Tout cocher";
            this.contextMenuChkBoxDejaFacture.Items.Add(cocherItem);
            cocherItem.Click += contextMenuChkBoxDejaFacture_Click;

            ToolStripMenuItem decocherItem = new ToolStripMenuItem();
            decocherItem.Name = "decocher";
            decocherItem.Text = "Tout décocher";
            this.contextMenuChkBoxDejaFacture.Items.Add(decocherItem);
            decocherItem.Click += contextMenuChkBoxDejaFacture_Click;
        }

        /// <summary>
        /// Built at every Load, even when column 16 is not visible.
        /// </summary>
        private void InitialiseContextMenuStripChkNonRevalorisableFrm()
        {
            contextMenuChkBoxNonRevalorisable.Items.Clear();

            ToolStripMenuItem cocherItem = new ToolStripMenuItem();
            cocherItem.Name = "cocher";
            cocherItem.Text = "Tout cocher";
            this.contextMenuChkBoxNonRevalorisable.Items.Add(cocherItem);
            cocherItem.Click += contextMenuChkBoxNonRevalorisable_Click;

            ToolStripMenuItem decocherItem = new ToolStripMenuItem();
            decocherItem.Name = "decocher";
            decocherItem.Text = "Tout décocher";
            this.contextMenuChkBoxNonRevalorisable.Items.Add(decocherItem);
            decocherItem.Click += contextMenuChkBoxNonRevalorisable_Click;
        }

        /// <summary>
        /// Whole-column check or uncheck of column 14, which clears 12 and 13 when checking.
        /// </summary>
        private void contextMenuChkBoxDejaFacture_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm;

            strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            this.TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

            strGridGenerForm.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

            strGridGenerForm.lNoColCocherDecocher = 14;

            if (strGridGenerForm.szActionCocherDecocher == "cocher")
                this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerForm, true);
            else
                this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerForm, false);
        }

        /// <summary>
        /// Whole-column check or uncheck of column 16. Column 16 is outside the exclusive trio, so
        /// no other column changes.
        /// </summary>
        private void contextMenuChkBoxNonRevalorisable_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm;

            strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            this.TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

            strGridGenerForm.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

            strGridGenerForm.lNoColCocherDecocher = 16;

            if (strGridGenerForm.szActionCocherDecocher == "cocher")
                this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerForm, true);
            else
                this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerForm, false);
        }

        /// <summary>
        /// Runs the line's cell validation through dtgViewForFacturerAnpCellValidating01 and then
        /// reloads with bAppelFromCellValidated true, which selects
        /// ChargerTableauFacturationAnpForForm02. It does nothing while any re-entry flag is set,
        /// and it never sets e.Cancel.
        /// </summary>
        private void dtgGridFacturationAnp_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!gbLoadDtgGridFacturationAnpFrm && !gbCellValueChangeDtgGridFacturationAnpFrm && !gbCellValidatedDtgGridFacturationAnpFrm &&
                !gbCellValidatingDtgGridFacturationAnpFrm && !gbRowValidatingDtgGridFacturationAnpFrm && !gbCocherCheckBoxOnGridAnpFrm)
            {
                // Set before any work so that events raised by the validation or the reload do not
                // start this chain again.
                gbCellValidatingDtgGridFacturationAnpFrm = true;

                StruGridGenerForm strGridGenerFormFrm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
                strGridGenerFormFrm.Initialize();

                // Sinon ça crée un enreg vierge
                if (!((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                {
                    this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFrm);
                    // The current cell is recorded so that a reload returns the cursor to it.
                    this.GetCurrentRowAndCurrentColumnFrm(ref strGridGenerFormFrm);

                    ClassesDAO.FacturationAnp01.dtgViewForFacturerAnpCellValidating01(ref strGridGenerFormFrm, e.RowIndex, e.ColumnIndex);

                    this.ReloadGridFactAnpAfterRecordFrm(ref strGridGenerFormFrm, true);
                }

                gbCellValidatingDtgGridFacturationAnpFrm = false;
            }
        }

        /// <summary>
        /// Same guard and new-row skip as CellValidating, but it calls
        /// dtgViewForFacturerAnpCellValidated01. It does not record the current cell itself, so the
        /// reload uses whatever position the struct holds after that call.
        /// </summary>
        private void dtgGridFacturationAnp_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (!gbLoadDtgGridFacturationAnpFrm && !gbCellValueChangeDtgGridFacturationAnpFrm && !gbCellValidatedDtgGridFacturationAnpFrm && 
                !gbCellValidatingDtgGridFacturationAnpFrm && !gbRowValidatingDtgGridFacturationAnpFrm && !gbCocherCheckBoxOnGridAnpFrm)
            {
                gbCellValidatedDtgGridFacturationAnpFrm = true;

                StruGridGenerForm strGridGenerFormFrm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
                strGridGenerFormFrm.Initialize();

                // non : car ça crée un enreg vierge
                if (!((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                {
                    this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFrm);
                    ClassesDAO.FacturationAnp01.dtgViewForFacturerAnpCellValidated01(ref strGridGenerFormFrm, e.RowIndex, e.ColumnIndex);

                    this.ReloadGridFactAnpAfterRecordFrm(ref strGridGenerFormFrm, true);
                }

                gbCellValidatedDtgGridFacturationAnpFrm = false;
            }
        }

        /// <summary>
        /// Re-arms the RowValidating check once the grid has focus again.
        /// </summary>
        private void dtgGridFacturationAnp_GotFocus(object sender, EventArgs e)
        {
            gbLeaveDtgGridFacturationAnpFrm = false;
        }
        /// <summary>
        /// When focus leaves a non-empty grid, tests the current row and reloads if the struct asks
        /// for it. The flag is set afterwards so a RowValidating raised while focus is away does
        /// not test the row again. The test result is ignored, so leaving is never blocked.
        /// </summary>
        private void dtgGridFacturationAnp_Leave(object sender, EventArgs e)
        {
            if (dtgGrid.Rows.Count > 0)
            {
                StruGridGenerForm strGridGenerFormFrm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
                strGridGenerFormFrm.Initialize();
                this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFrm);
                this.GetCurrentRowAndCurrentColumnFrm(ref strGridGenerFormFrm);

                ClassesDAO.FacturationAnp01.bTesterOneLineForForFacturerAnp01(ref strGridGenerFormFrm, strGridGenerFormFrm.grdDataGrid.CurrentRow.Index, false);
                this.ReloadGridFactAnpAfterRecordFrm(ref strGridGenerFormFrm, false);
            }

            gbLeaveDtgGridFacturationAnpFrm = true;
        }

        /// <summary>
        /// Tests the row being left with the strict flag true. On failure it cancels the row change
        /// and moves the cursor to the failing row and to the column reported in lNoZoneInError; on
        /// success it reloads. Its own flag is set for the whole handler, so the cell handlers stay
        /// idle while it runs.
        /// </summary>
        private void dtgGridFacturationAnp_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            gbRowValidatingDtgGridFacturationAnpFrm = true;

            // Skipped while the grid has lost focus, because Leave already tested the row, and
            // while a load is filling the grid.
            if (!gbLeaveDtgGridFacturationAnpFrm && !gbLoadDtgGridFacturationAnpFrm)
            {
                StruGridGenerForm strGridGenerFormFrm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
                strGridGenerFormFrm.Initialize();
                this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFrm);
                this.GetCurrentRowAndCurrentColumnFrm(ref strGridGenerFormFrm);

                if (!ClassesDAO.FacturationAnp01.bTesterOneLineForForFacturerAnp01(ref strGridGenerFormFrm, args.RowIndex, true))
                {
                    // Cancelling keeps the user on the invalid row until it passes the test.
                    args.Cancel = true;
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGrid, args.RowIndex, strGridGenerFormFrm.lNoZoneInError, true);
                }
                else
                {
                    this.ReloadGridFactAnpAfterRecordFrm(ref strGridGenerFormFrm, true);
                }

            }
            gbRowValidatingDtgGridFacturationAnpFrm = false;
        }

        /// <summary>
        /// Creates the grid at Load and hosts it in panelForGrid0022. Adding it to the panel after
        /// adding it to the form moves it there, because a control has a single parent. It then
        /// subscribes the generic handlers forwarded to DataGridView01 and the handlers specific to
        /// this form.
        /// </summary>
        private void AddDataGridFrm()
        {
            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

            this.Controls.Add(this.dtgGrid);
            this.panelForGrid0022.Controls.Add(this.dtgGrid);
            dtgGrid.Dock = DockStyle.Fill;

            dtgGrid.Location = new Point(2, 2);
            dtgGrid.Margin = new Padding(3, 3, 3, 3);
            dtgGrid.Size = new Size(700, 550);

            dtgGrid.CellClick += dtgGridFacturationAnp_CellClick;
            dtgGrid.CellValueChanged += dtgGridFacturationAnp_CellValueChanged;
            dtgGrid.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGrid.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGrid.CellLeave += dtgDataGridView_CellLeave;
            // Both CellFormatting handlers are attached. Handlers run in the order they were
            // added, so the generic formatting runs before the tooltip handling of this form.
            dtgGrid.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGrid.CellFormatting += dtgGridFacturationAnp_CellFormatting;
            dtgGrid.CellParsing += dtgDataGridView_CellParsing;
            dtgGrid.CellValidated += dtgGridFacturationAnp_CellValidated;
            dtgGrid.CellValidating += dtgGridFacturationAnp_CellValidating;
            dtgGrid.RowValidating += dtgGridFacturationAnp_RowValidating;
            dtgGrid.Leave += dtgGridFacturationAnp_Leave;
            dtgGrid.GotFocus += dtgGridFacturationAnp_GotFocus;
        }

        /// <summary>
        /// Copies the column tooltip into each data cell of columns 4, 15, 16 and 18, and skips
        /// header rows (RowIndex &lt; 0). For column 17 it builds a struct each time a cell is
        /// formatted and lets SetToolTipTextColFactAnpCommentaireFacturationNew set the tooltip.
        /// That call receives the struct, which holds the recorded current cell, not e.RowIndex.
        /// </summary>
        private void dtgGridFacturationAnp_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CustomDataGridView dtgFacturerAnpCellFormatting = (CustomDataGridView)sender;

            if (e.RowIndex < 0)
                return;

            switch (e.ColumnIndex)
            {
                case 4:
                    dtgFacturerAnpCellFormatting.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgFacturerAnpCellFormatting.Columns[e.ColumnIndex].ToolTipText;
                    break;

                case 17:
                    StruGridGenerForm strGridGenerFormFrm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
                    strGridGenerFormFrm.Initialize();
                    this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFrm);
                    this.GetCurrentRowAndCurrentColumnFrm(ref strGridGenerFormFrm);
                    ClassesDAO.FacturationAnp01.SetToolTipTextColFactAnpCommentaireFacturationNew(ref strGridGenerFormFrm);
                    break;
                case 18:
                    dtgFacturerAnpCellFormatting.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgFacturerAnpCellFormatting.Columns[e.ColumnIndex].ToolTipText;
                    break;

                case 15:
                    dtgFacturerAnpCellFormatting.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgFacturerAnpCellFormatting.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case 16:
                    dtgFacturerAnpCellFormatting.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgFacturerAnpCellFormatting.Columns[e.ColumnIndex].ToolTipText;
                    break;
            }
        }

        #region datagridview01

        /// <summary>
        /// The handlers of this region pass their arguments unchanged to DataGridView01, so the
        /// key, leave, formatting and parsing behaviour shared with other grids lives there.
        /// </summary>
        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }

        /// <summary>
        /// Suite à un LostFocus sur un DataGridView standard, en cas de validation avec écran en 125%
        /// le 'dirty' ne passe pas à False.  Dans cette procédure, en force, via la propriété CommitEdit
        /// A partir de NetFrameword 4.0, Microsoft a introduit la propriété CommitEdit
        /// pour traiter ce problème.  Elle est utilisée ici vis à vis d'un DataGridViewCheckBoxCell
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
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
        #endregion


        /// <summary>
        /// Guarded by the same six flags, so it runs only for changes the user makes. It calls the
        /// cell-validating routine rather than a separate value-changed routine, and reloads with
        /// false (ChargerTableauFacturationAnpForForm01). Header cells are ignored.
        /// </summary>
        private void dtgGridFacturationAnp_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!gbLoadDtgGridFacturationAnpFrm && !gbCellValueChangeDtgGridFacturationAnpFrm && !gbCellValidatedDtgGridFacturationAnpFrm && 
                !gbCellValidatingDtgGridFacturationAnpFrm && !gbRowValidatingDtgGridFacturationAnpFrm && !gbCocherCheckBoxOnGridAnpFrm)
            {
                gbCellValueChangeDtgGridFacturationAnpFrm = true;

                if (e.RowIndex >= 0)
                {
                    StruGridGenerForm strGridGenerFormFrm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
                    strGridGenerFormFrm.Initialize();
                    this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFrm);
                    this.GetCurrentRowAndCurrentColumnFrm(ref strGridGenerFormFrm);

                    ClassesDAO.FacturationAnp01.dtgViewForFacturerAnpCellValidating01(ref strGridGenerFormFrm, e.RowIndex, e.ColumnIndex);
                    this.ReloadGridFactAnpAfterRecordFrm(ref strGridGenerFormFrm, false);
                }

                gbCellValueChangeDtgGridFacturationAnpFrm = false;
            }
        }


        /// <summary>
        /// Has no re-entry guard. A click on a data cell of column 4 goes to
        /// AppelModificationMissionForFacturationAnp and one on column 18 to
        /// AppelModificationCommentaireForFacturationAnp. For any data cell it then attempts the
        /// conditional reload, which only happens if the struct flags ask for it.
        /// </summary>
        private void dtgGridFacturationAnp_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                StruGridGenerForm strGridGenerFormFrm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
                strGridGenerFormFrm.Initialize();
                this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFrm);
                this.GetCurrentRowAndCurrentColumnFrm(ref strGridGenerFormFrm);

                switch (e.ColumnIndex)
                {
                    case 4:
                        ClassesDAO.FacturationAnp01.AppelModificationMissionForFacturationAnp(ref strGridGenerFormFrm, e.RowIndex, e.ColumnIndex);
                        break;
                    case 18:
                        ClassesDAO.FacturationAnp01.AppelModificationCommentaireForFacturationAnp(ref strGridGenerFormFrm, e.RowIndex, e.ColumnIndex);
                        break;
                }

                this.ReloadGridFactAnpAfterRecordFrm(ref strGridGenerFormFrm, false);
            }
        }

        /// <summary>
        /// Fills the grid with the load flag set, so the cell and row events raised while filling
        /// are ignored. False selects ChargerTableauFacturationAnpForForm01 and true selects
        /// ChargerTableauFacturationAnpForForm02.
        /// </summary>
        private void LoadGridActivitesNonPrevuesFactAnpFrm(ref StruGridGenerForm strGridGenerFormArg, bool bAppelFromCellValidatedArg)
        {
            gbLoadDtgGridFacturationAnpFrm = true;

            if (!bAppelFromCellValidatedArg)
                ClassesDAO.FacturationAnp01.ChargerTableauFacturationAnpForForm01(ref strGridGenerFormArg);
            else
                ClassesDAO.FacturationAnp01.ChargerTableauFacturationAnpForForm02(ref strGridGenerFormArg);

            // Keeps the FOAC flag found by the load so that later structs, and therefore later
            // reload decisions, see it.
            gbExistsDatasFOACInGridFrm = strGridGenerFormArg.strFacturerAnp.bExistsDatasFOACInGrid;

            gbLoadDtgGridFacturationAnpFrm = false;
        }

        /// <summary>
        /// The order matters here: gStrFiltrePrcp01 and the grid must exist before
        /// TransfDatasToStruGridGenerFrm copies them, and the context menus are built from that
        /// struct before the first load.
        /// </summary>
        private void FrmFacturationAnp01_Load(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            gbOnCloseFrm = false;
            // Resets the launch flag even if the caller had set it, so a new session starts
            // without a pending preparation.
            gbLancerPreparerFacturesFrm = false;

            gbLeaveDtgGridFacturationAnpFrm = false;
            gbLoadDtgGridFacturationAnpFrm = false;
            gbRowValidatingDtgGridFacturationAnpFrm = false;
            gbCellValidatedDtgGridFacturationAnpFrm = false;
            gbCellValidatingDtgGridFacturationAnpFrm = false;
            gbCellValueChangeDtgGridFacturationAnpFrm = false;
            gbCocherCheckBoxOnGridAnpFrm = false;

            // The filter is read from ArgumentsDAO.strFiltrePrcp01, which is passed by ref.
            gStrFiltrePrcp01 = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

            this.AddDataGridFrm();

            this.TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

            this.InitialiseContextMenuStripChkFacturerFrm();
            this.InitialiseContextMenuStripChkNePasFacturerFrm();
            this.InitialiseContextMenuStripChkDejaFactureFrm();
            this.InitialiseContextMenuStripChkNonRevalorisableFrm();

            this.InitialiseContextMenuStripGridFrm(ref strGridGenerForm);

            // The hint is shown only when the billing treatment is active; otherwise the counter
            // label is emptied.
            if (ClassesDAO.FacturationAnp01.bTraitementFacturerActivitesNonPrevues(ref strGridGenerForm))
                lblCompteur01.Text = "Cliquer sur le menu 'Traitements' pour " + "lancer la préparation des factures";
            else
                lblCompteur01.Text = "";

            // Same test as above. When it is false, the preparation items and the Facturer check
            // and uncheck items of the main menu are hidden, matching the hidden Facturer leaves
            // of the context menu.
            bool bTraitementFacturerActivitesNonPrevues = ClassesDAO.FacturationAnp01.bTraitementFacturerActivitesNonPrevues(ref strGridGenerForm);

            mnuNePasPreparerLesFacturesToolStripMenuItem.Visible = bTraitementFacturerActivitesNonPrevues;
            mnuPreparerLesFacturesToolStripMenuItem.Visible = bTraitementFacturerActivitesNonPrevues;

            mnuCocherFacturerToolStripMenuItem.Visible = bTraitementFacturerActivitesNonPrevues;
            mnuDecocherFacturerToolStripMenuItem.Visible = bTraitementFacturerActivitesNonPrevues;

            // First fill, through ChargerTableauFacturationAnpForForm01.
            this.LoadGridActivitesNonPrevuesFactAnpFrm(ref strGridGenerForm, false);
        }

        /// <summary>
        /// Reloads only when three struct flags are all true: data exists, a line was recorded, and
        /// a redisplay was requested. It then returns the cursor to the recorded cell. Example:
        /// after an edit at row 3, column 12 is recorded with all three flags true, the grid is
        /// reloaded and the cursor goes back to (3, 12). If any flag is false, the grid is left as
        /// it is.
        /// </summary>
        private void ReloadGridFactAnpAfterRecordFrm(ref StruGridGenerForm strGridGenerFormArg, bool bAppelFromCellValidatedArg)
        {
            if (strGridGenerFormArg.strFacturerAnp.bExistsDatasFOACInGrid && strGridGenerFormArg.strFacturerAnp.bDatasLineRecorded && strGridGenerFormArg.strFacturerAnp.bReaffTableauAfterModif)
            {
                this.LoadGridActivitesNonPrevuesFactAnpFrm(ref strGridGenerFormArg, bAppelFromCellValidatedArg);
                DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGrid, strGridGenerFormArg.strFacturerAnp.lRowIndexCurrentCell, strGridGenerFormArg.strFacturerAnp.lColumnIndexCurrentCell, true);
            }
        }

        /// <summary>
        /// Returns true when the form may close. While the billing treatment is active, it asks a
        /// Yes/No question (default Yes) warning that preparation is dropped and that the unlocked
        /// items it created are deleted; Yes clears the launch flag. Otherwise it accepts at once.
        /// </summary>
        private bool bAbortOnFermerFormFrm(bool bAppelFromClosingArg)
        {
            string szTitre;
            StruGridGenerForm strGridGenerFormFrm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            bool bReturn = false;

            strGridGenerFormFrm.Initialize();
            this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFrm);

            if (ClassesDAO.FacturationAnp01.bTraitementFacturerActivitesNonPrevues(ref strGridGenerFormFrm))
            {
                szTitre = "La préparation des factures ne sera pas réalisée.\r\n";
                szTitre += "Les factures 'Projet' et prélèvements hors facture non verrouillés\r\n";
                szTitre += "créés avec la préparation des factures sont supprimés.\r\n";
                szTitre += "Confirmez-vous l'arrêt du traitement ?";

                if (ClassesDAO.Library.bDialogMess(true, szTitre, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFrm);

                    gbLancerPreparerFacturesFrm = false;
                    bReturn = true;
                }
            }
            else
            {
                bReturn = true;
            }

            // Once closing is accepted, gbOnCloseFrm lets the FormClosing raised by Close()
            // through without asking again. When called from FormClosing, it does not call Close,
            // because closing is already under way.
            if (bReturn)
            {
                gbOnCloseFrm = true;

                if (!bAppelFromClosingArg)
                    Close();
            }

            return bReturn;
        }

        /// <summary>
        /// Asks only when no close was accepted earlier and no preparation was launched. The call
        /// is short-circuited, so no dialog appears in those cases, and answering No cancels the
        /// close.
        /// </summary>
        private void FrmFacturationAnp01_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!gbOnCloseFrm && !gbLancerPreparerFacturesFrm && !this.bAbortOnFermerFormFrm(true))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Fermer and Ne pas préparer les factures share this path, so both close the form after
        /// the same confirmation.
        /// </summary>
        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.bAbortOnFermerFormFrm(false);
        }

        private void mnuNePasPreparerLesFacturesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.bAbortOnFermerFormFrm(false);
        }

        /// <summary>
        /// Saves the checkbox state with EnregistrerCocherDecocherMajFacturationAnp, using column
        /// 12 as the working column. With true, it then closes and leaves the launch flag set for
        /// the caller; with false, it reloads the grid instead.
        /// </summary>
        private void PreparerFacturesFrm(bool bFacturerActivitesNonPrevuesArg)
        {
            StruGridGenerForm strGridGenerFormFrm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFrm.Initialize();
            this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFrm);

            // Set after TransfDatasToStruGridGenerFrm, which would otherwise reset it to 1.
            strGridGenerFormFrm.lNoColCocherDecocher = 12;

            ClassesDAO.FacturationAnp01.EnregistrerCocherDecocherMajFacturationAnp(ref strGridGenerFormFrm);

            if (bFacturerActivitesNonPrevuesArg)
            {
                // Must be set before Close so that FormClosing skips the confirmation dialog.
                gbLancerPreparerFacturesFrm = true;
                Close();
            }
            else
            {
                this.LoadGridActivitesNonPrevuesFactAnpFrm(ref strGridGenerFormFrm, false);
            }
        }

        private void mnuPreparerLesFacturesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.PreparerFacturesFrm(true);
        }

        /// <summary>
        /// Opens the modal colour dialog for the current user and reloads the grid only if the user
        /// validated it, so the new colours are applied.
        /// </summary>
        private void mnuChoixDesCouleursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmChoiceColorsGrid01 frmChoiceColorsGrid01 = new FrmChoiceColorsGrid01(ArgumentsDAO, ClassesDAO);

            frmChoiceColorsGrid01.gszCodeCollaboFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm();
            frmChoiceColorsGrid01.ShowDialog();

            if (frmChoiceColorsGrid01.gbValiderFrm)
            {
                StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
                strGridGenerForm.Initialize();
                this.TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

                this.LoadGridActivitesNonPrevuesFactAnpFrm(ref strGridGenerForm, false);
            }
        }

        /// <summary>
        /// The six main-menu check and uncheck handlers below apply a whole-column check or uncheck
        /// to column 12, 13 or 14. Checking one clears the other two on every row. Column 16 has no
        /// entry in the main menu.
        /// </summary>
        private void mnuCocherFacturerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormFrm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFrm.Initialize();
            this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFrm);

            // Facturer
            strGridGenerFormFrm.lNoColCocherDecocher = 12;
            this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerFormFrm, true);
        }

        private void mnuCocherNePasFacturerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormFrm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFrm.Initialize();
            this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFrm);

            // Ne pas facturer
            strGridGenerFormFrm.lNoColCocherDecocher = 13;
            this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerFormFrm, true);
        }

        private void mnuCocherDejaFactureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormFrm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFrm.Initialize();
            this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFrm);

            // Déjà facturé
            strGridGenerFormFrm.lNoColCocherDecocher = 14;
            this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerFormFrm, true);
        }

        private void mnuDecocherFacturerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormFrm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFrm.Initialize();
            this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFrm);

            // Facturer
            strGridGenerFormFrm.lNoColCocherDecocher = 12;
            this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerFormFrm, false);
        }

        private void mnuDecocherNePasFacturerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormFrm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFrm.Initialize();
            this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFrm);

            // Ne pas facturer
            strGridGenerFormFrm.lNoColCocherDecocher = 13;
            this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerFormFrm, false);
        }

        private void mnuDecocherDejaFactureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormFrm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFrm.Initialize();
            this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFrm);

            // Déjà facturé
            strGridGenerFormFrm.lNoColCocherDecocher = 14;
            this.CocherDecocherTableauGeneriqueHeaderColumnForFrm(ref strGridGenerFormFrm, false);
        }

        /// <summary>
        /// Builds the struct from the grid as it is and lets ExporterDatasFacturationAnpToExcel do
        /// the export. Nothing is saved or reloaded first.
        /// </summary>
        private void mnuExporterVersExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormFrm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFrm.Initialize();
            this.TransfDatasToStruGridGenerFrm(ref strGridGenerFormFrm);

            ClassesDAO.FacturationAnp01.ExporterDatasFacturationAnpToExcel(ref strGridGenerFormFrm);
        }
    }
}
