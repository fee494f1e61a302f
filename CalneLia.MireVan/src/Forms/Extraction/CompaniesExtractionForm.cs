/*
 * Shows the companies handed in at construction in a grid with one checkbox column per
 * application, and lets the user tick what to extract or reintegrate, depending on the operation
 * type given to the constructor. The constructor builds the controls, hides the button of the
 * other operation and creates a CompaniesExtractionPresenter. The presenter fills the grid through
 * SetCompanies and reports progress through the label, list and progress-bar getters. Each
 * checkbox change goes to the presenter's ExtractMgt, and the row is then reformatted later: its
 * read-only cells, colours and tooltips all come from the state of each application. A running
 * operation calls EnableButtonsAndGrid to lock and unlock the controls, and while they are locked
 * the window refuses to close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Core.Log;
using CalneLia.MireVan.Models;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models.Archiving;
using CalneLia.MireVan.Services.Models.Extraction;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Forms.Grid;
using CalneLia.Kernel.Core.Gui.Renderer;
using CalneLia.Kernel.Core.Gui.LanvaFen.Gui;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Tools.Telemetry;
using CalneLia.MireVan.Properties;
using CalneLia.MireVan.Forms.Archiving;
using Application = CalneLia.MireVan.Services.Models.Extraction.Application;

namespace CalneLia.MireVan.Forms.Extraction
{
    /// <summary>
    /// The constructor passes this instance to the presenter in two separate argument positions, so
    /// the presenter reaches the form through both of the view interfaces it implements.
    /// </summary>
    public class CompaniesExtractionForm : WWindow, ICompaniesExtractionView, IView
    {
        /// <summary>
        /// Parameterless delegate so that ReloadDatas01Frm can be queued on the grid's thread with
        /// BeginInvoke.
        /// </summary>
        private delegate void ReloadDatasFrmDelegate();

        #region Columns
        /// <summary>
        /// With AutoGenerateColumns set to false, these strings are the only link between each grid
        /// column and a column of the DataTable given to SetCompanies; a name not found in the
        /// table leaves that grid column without bound values.
        /// </summary>
        public const string dataPropertyNameCode = "Code"; // Nom exact de la propriété qui contient le code du dossier
        public const string dataPropertyNameName = "Name"; // Nom exact de la propriété qui contient le nom du dossier
        public const string dataPropertyNameCompanyExtractedOrLocked = "CompanyExtractedOrLocked"; // DossierEntierExtraitColumn
        public const string dataPropertyNameCompanyManagement = "CompanyManagement"; // CompanyManagementColumn
        public const string dataPropertyNameApplicationAccounting = "ApplicationAccounting"; // ApplicationCompanyAccountingColumn
        public const string dataPropertyNameApplicationImmobilization = "ApplicationImmobilization"; // ApplicationImmobilizationColumn
        public const string dataPropertyNameApplicationRevision = "ApplicationRevision"; // ApplicationRevisionColumn
        public const string dataPropertyNameApplicationPayroll = "ApplicationPayroll"; // ApplicationPayrollColumn
        public const string dataPropertyNameApplicationTimeBudget = "ApplicationTimeBudget"; // ApplicationTimeBudgetColumn
        public const string dataPropertyNameApplicationAdvice = "ApplicationAdvice"; // ApplicationAdviceColumn
        public const string dataPropertyNameApplicationDatasPermanent = "ApplicationDatasPermanent"; // ApplicationDatasPermanentColumn
        /// <summary>
        /// These indexes must follow the order of the Columns.AddRange call in InitializeComponent:
        /// extracted, management, code, name, permanent data, accounting, immobilization, revision,
        /// payroll, time budget, advice. They are used as raw cell indexes, and the same column
        /// index read from grid events is handed to ExtractMgt, so reordering the columns would
        /// send clicks and tooltips to the wrong application.
        /// </summary>
        public const int indexCompanyEntireExtractedColumn = 0; // Index de colonne du 'DossierEntierExtraitColumn'
        public const int indexCompanyManagementColumn = 1;
        public const int indexCodeColumn = 2;
        public const int indexNameColumn = 3;
        public const int indexApplicationDatasPermanentColumn = 4;
        public const int indexApplicationAccountingColumn = 5; // Index de colonne du 'ApplicationCompanyAccountingColumn'
        public const int indexApplicationImmobilizationColumn = 6;
        public const int indexApplicationRevisionColumn = 7;
        public const int indexApplicationPayrollColumn = 8;
        public const int indexApplicationTimeBudgetColumn = 9; // Index de colonne du 'ApplicationTimeBudgetColumn'
        public const int indexApplicationAdviceColumn = 10; // Index de colonne du 'ApplicationAdviceColumn'

        /// <summary>
        /// Name given to the code column in InitializeComponent and used as its resource key;
        /// GetCodeCompanyFromRow finds the company code by this name rather than by index, and
        /// SetCompanies never renames this column.
        /// </summary>
        public const string columnNameCompanyCode = "CodeColumn";
        #endregion
        #region Menu
        /// <summary>
        /// Each string is both the text shown in the context menu and the case label matched in
        /// ExecuteCompaniesAction and CheckUncheckSelectedLines, so editing one label changes the
        /// dispatch as well.
        /// </summary>
        public const string gridCocherLignesSelectionnees = "Cocher les lignes sélectionnées";
        public const string gridDecocherLignesSelectionnees = "Décocher les lignes sélectionnées";
        public const string gridCocherToutesLesLignes = "Cocher toutes les lignes";
        public const string gridDecocherToutesLignes = "Décocher toutes les lignes";
        #endregion

        private IContainer components;
        private WToolBar wToolBar1;
        private WToolBarButton extractionButton;
        private WToolBarButton reintegrationButton;
        private ToolStripSeparator toolStripSeparatorAfterDeselect;
        private WToolBarButton selectAllCompaniesButton;
        private WToolBarButton deselectAllCompaniesButton;
        private SplitContainerEx splitContainerEx2;
        private SplitContainerEx splitContainerEx3;
        private GridExt wGrid1;
        private WGridCheckBoxColumn DossierEntierExtraitColumn;
        private WGridTextBoxColumn CodeColumn;
        private WGridTextBoxColumn NameColumn;
        private WGridCheckBoxColumn CompanyManagementColumn;
        private WGridCheckBoxColumn ApplicationCompanyDatasPermanentColumn;
        private WGridCheckBoxColumn ApplicationAccountingColumn;
        private WGridCheckBoxColumn ApplicationImmobilizationColumn;
        private WGridCheckBoxColumn ApplicationRevisionColumn;
        private WGridCheckBoxColumn ApplicationPayrollColumn;
        private WGridCheckBoxColumn ApplicationTimeBudgetColumn;
        private WGridCheckBoxColumn ApplicationAdviceColumn;
        private Label totalLabel;
        private Label totalImageLabel;
        private SplitContainerEx splitContainerEx4;
        private ListView listBoxMessages;
        private SplitContainerEx splitContainerEx5;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusLabel;
        private ToolStripProgressBar toolStripProgressBar1;
        private SplitContainer splitContainer1;
        private Label lblWarning;
        private Label lblMessage;
        /// <summary>
        /// Shown by hand from WGrid1_CellMouseEnter, because the grid's own cell tooltips are
        /// switched off.
        /// </summary>
        private ToolTip tooltip1 = new ToolTip();

        /// <summary>
        /// Writes to Extractions.log in the temporary directory and is shared with the presenter.
        /// </summary>
        public ILogger Logger { get; }
        /// <summary>
        /// Companies passed in at construction; every LoadData call reloads the grid from this same
        /// list.
        /// </summary>
        private List<CompanyExtraction> EntitiesSelected { get; }
        /// <summary>
        /// One list instance shared with the presenter: it is given to the presenter in the
        /// constructor and assigned to Presenter.EntitiesDisplayed again before each load and each
        /// run.
        /// </summary>
        public List<CompanyExtraction> EntitiesDisplayed { get; set; }

        private CompaniesExtractionPresenter Presenter { get; }

        /// <summary>
        /// Only stored and passed to the presenter in this form.
        /// </summary>
        private ArchivLibrary ArchivLibra { get; set; }
        public CompaniesTypeExtraction TypeOperation { get; }

        private RightsManagementService RightsManagementService { get; set; }

        /// <summary>
        /// Set to the opposite of the value passed to EnableButtonsAndGrid, and read by
        /// CompaniesExtractionForm_FormClosing to refuse closing while an operation runs.
        /// </summary>
        public bool ExtractionReintegrationInProgress { get; set; }

        public CompaniesExtractionForm(CompaniesTypeExtraction typeOperation,
            List<CompanyExtraction> entitiesSelected,
            ArchivLibrary archivLibra)
        {
            // The log file is the temporary directory from EnvironementHelper combined with
            // Extractions.log.
            Logger = new Log4NetLogger("FileLogger", Path.Combine(EnvironementHelper.NomRepertoireTemp(), "Extractions.log"));

            // InitializeComponent creates the controls; InitializeComponent2 then hooks events on
            // them, so the two calls must stay in this order and come before the buttons are
            // hidden below.
            InitializeComponent();
            InitializeComponent2();

            // Only the button of the chosen operation stays visible. Any other value sets no title
            // and leaves both buttons visible.
            switch (typeOperation)
            {
                case CompaniesTypeExtraction.ExtractionOfCompanies:
                {
                    SetTitle("Extraction des dossiers");
                    reintegrationButton.Visible = false;
                    break;
                }
                case CompaniesTypeExtraction.ReintegrationOfCompanies:
                {
                    SetTitle("Réintégration des dossiers");
                    extractionButton.Visible = false;
                    break;
                }
            }

            Icon = App.GetIcon();
            TypeOperation = typeOperation;
            EntitiesSelected = entitiesSelected;
            EntitiesDisplayed = new List<CompanyExtraction>();
            // Starts false so the window can be closed until EnableButtonsAndGrid(false, ...)
            // locks it.
            ExtractionReintegrationInProgress = false;

            ArchivLibra = archivLibra;
            // Built last, after EntitiesDisplayed exists, so the presenter receives the same list
            // instance the form later reassigns to it.
            Presenter = new CompaniesExtractionPresenter(Logger, this, entitiesSelected, EntitiesDisplayed, this,
                ArchivLibra);
        }

        #region Implementation de ICompaniesExtractioView

        /// <summary>
        /// These getters hand the form's own controls to the presenter, which writes status text,
        /// progress, warnings and messages into them directly.
        /// </summary>
        public ToolStripStatusLabel GetStatusLabel()
        {
            return statusLabel;
        }

        public ToolStripProgressBar GetToolStripProgressBar1()
        {
            return toolStripProgressBar1;
        }

        public Label GetLblWarning()
        {
            return lblWarning;
        }

        public Label GetLblMessage()
        {
            return lblMessage;
        }

        public ListView GetListBoxMessages()
        {
            return listBoxMessages;
        }

        public StatusStrip GetStatusStrip1()
        {
            return statusStrip1;
        }

        /// <summary>
        /// Reloads this grid, then asks the open window named "CompaniesForm", if it is still
        /// alive, to reload asynchronously; the cast assumes the window with that name is a
        /// CompaniesForm.
        /// </summary>
        private void ReloadDatas01Frm()
        {
            LoadData();

            // Windows are matched by name only, and the first match is taken.
            IWindow companiesForm = WManager.Default.Windows.FirstOrDefault(w => w.GetName() == "CompaniesForm");
            if ((companiesForm != null) && (!companiesForm.IsDisposed))
            {
                ((CompaniesForm) companiesForm).LoadData(EnumReloadDatasCompanies.ReloadDatasAsynchrone);
            }
        }

        /// <summary>
        /// Same as ReloadDatas01Frm, except that the CompaniesForm is asked to reload
        /// synchronously.
        /// </summary>
        private void ReloadDatas02Frm()
        {
            LoadData();

            IWindow companiesForm = WManager.Default.Windows.FirstOrDefault(w => w.GetName() == "CompaniesForm");
            if ((companiesForm != null) && (!companiesForm.IsDisposed))
            {
                ((CompaniesForm)companiesForm).LoadData(EnumReloadDatasCompanies.ReloadDatasSynchrone);
            }

        }

        /// <summary>
        /// Locks the controls with false and unlocks them with true. None reloads nothing,
        /// ReloadDatasAsynchrone queues a reload on the grid's thread, and ReloadDatasSynchrone
        /// reloads inline before returning. For example, EnableButtonsAndGrid(false, None) disables
        /// the buttons and grid and sets ExtractionReintegrationInProgress to true, so FormClosing
        /// then cancels.
        /// </summary>
        public void EnableButtonsAndGrid(bool value, EnumReloadDatasCompanies enumReloadDatasCompaniesArg)
        {
            extractionButton.Enabled = value;
            reintegrationButton.Enabled = value;
            selectAllCompaniesButton.Enabled = value;
            deselectAllCompaniesButton.Enabled = value;
            wGrid1.Enabled = value;

            switch (enumReloadDatasCompaniesArg)
            {
                case (EnumReloadDatasCompanies.None):
                break;
                case (EnumReloadDatasCompanies.ReloadDatasAsynchrone):
                {
                    ReloadDatasFrmDelegate updateDsDelegate = new ReloadDatasFrmDelegate(ReloadDatas01Frm);
                    // BeginInvoke posts the delegate to the thread that owns the grid's handle and
                    // returns at once, so the reload runs after this method has finished and after
                    // the flag below has been updated.
                    wGrid1.BeginInvoke(updateDsDelegate);
                    break;
                }
                case (EnumReloadDatasCompanies.ReloadDatasSynchrone):
                    // The inline reload runs before the flag below is updated, so during it
                    // ExtractionReintegrationInProgress still holds its previous value.
                    ReloadDatas02Frm();
                    break;
            }

            // Set after the reload choice, from the same value that enabled or disabled the
            // controls.
            ExtractionReintegrationInProgress = !value;
        }
        #endregion

        /// <summary>
        /// Setup done after the designer code: the message list columns, the grid event handlers,
        /// the toolbar click handlers and the button styling used by one renderer.
        /// </summary>
        private void InitializeComponent2()
        {
            RightsManagementService = new RightsManagementService();

            // The presenter fills this list through GetListBoxMessages; it has two columns, Action
            // (150 px) and Message (650 px).
            listBoxMessages.View = System.Windows.Forms.View.Details;
            listBoxMessages.Columns.Add("Action", 150, HorizontalAlignment.Left);
            listBoxMessages.Columns.Add("Message", 650, HorizontalAlignment.Left);
            listBoxMessages.Select();

            FormClosing += new FormClosingEventHandler(CompaniesExtractionForm_FormClosing);
            // Layout stays suspended while the renderer initializes the grid and the handlers are
            // attached, and resumes below with a full refresh.
            wGrid1.SuspendLayout();

            // Apply Coala's renderer
            (RendererManager.Renderer as IGridRenderer)?.OnInit(wGrid1);

            wGrid1.MouseClick += new MouseEventHandler(WGrid1_MouseClick);
            // Committing in this handler makes a checkbox click raise CellValueChanged straight
            // away instead of waiting until the cell loses focus.
            wGrid1.CurrentCellDirtyStateChanged += new EventHandler(WGrid1_CurrentCellDirtyStateChanged);
            wGrid1.CellValueChanged += new DataGridViewCellEventHandler(WGrid1_CellValueChanged);
            wGrid1.CellMouseEnter += new DataGridViewCellEventHandler(WGrid1_CellMouseEnter);

            wGrid1.ResumeLayout(true);
            wGrid1.Refresh();
            wGrid1.Invalidate();

            this.extractionButton.Click += new EventHandler(ExtractionButton_Click);
            this.reintegrationButton.Click += new EventHandler(ReintegrationButton_Click);
            this.deselectAllCompaniesButton.Click += new EventHandler(DeselectCompanies_Click);
            this.selectAllCompaniesButton.Click += new EventHandler(SelectCompanies_Click);
            // Gestion color Intui40
            foreach (ToolStripItem item in wToolBar1.Items)
            {
                // Styling applies only to toolbar buttons and only when the active renderer is of
                // the type tested here: image-only, fixed 32x32 size, no image scaling, 4 px left
                // and right margins.
                if (item is WToolBarButton btn &&
                    RendererManager.Renderer is SageRendererEx)
                {
                    item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    btn.ForeColor = Color.Black;
                    btn.ImageAlign = ContentAlignment.MiddleCenter;
                    btn.TextAlign = ContentAlignment.BottomCenter;
                    btn.TextImageRelation = TextImageRelation.ImageAboveText;
                    btn.ImageScaling = ToolStripItemImageScaling.None;
                    btn.AutoSize = false;
                    btn.Height = btn.Height;
                    btn.Size = new Size(32,32);
                    btn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
                }
            }
        }

        /// <summary>
        /// Cancels every close request, including one from the title bar, while an extraction or
        /// reintegration is marked as running.
        /// </summary>
        private void CompaniesExtractionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = ExtractionReintegrationInProgress;
        }

        /// <summary>
        /// Cell tooltips are set by SetToolTipTextOnGrid but shown here, because ShowCellToolTips
        /// is false. Header cells (RowIndex -1) and cells with blank tooltip text are skipped. The
        /// tooltip appears 20 px below the top-left corner of the cell and stays for 5000 ms.
        /// </summary>
        private void WGrid1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex >= 0) && (!String.IsNullOrWhiteSpace(wGrid1.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText)))
            {
                var grid = (GridExt)sender;

                string myToolTip = wGrid1.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText;
                Rectangle recta = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                Point location = recta.Location;
                location.Offset(0, 20);
                tooltip1.Show(myToolTip, grid, location, 5000);
            }
        }

        private void WGrid1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Maps the grid row to its company through the code cell; if no company matches,
            // nothing happens.
            var entity = this.Presenter.GetCompanyFromGrid(this.GetCodeCompanyFromRow(e.RowIndex, false));

            if (entity != null)
            {
                // The column index tells ExtractMgt which application checkbox changed, so it must
                // follow the index constants.
                this.Presenter.ExtractMgt.ClickItemExtractionReintegrationForm(e.ColumnIndex, entity);

                // FormatingGridOneRow doit être en asynchrone
                this.BeginInvoke(new MethodInvoker(
                    delegate
                    {
                        // This runs through BeginInvoke after the handler returns, so the
                        // read-only changes and the move of the current cell in RefreshGrid happen
                        // outside the grid's own value-change processing.
                        this.FormatingGridOneRow(e.RowIndex, entity);
                        this.RefreshGrid(e.ColumnIndex);
                    }));
            }
        }

        /// <summary>
        /// Callers pass only checkbox column indexes, which the cast to DataViewCheckBoxCell relies
        /// on. With colorAppliExists true the cell is drawn CadetBlue on AliceBlue, otherwise in
        /// DarkGray text; in both cases it ends up read-only.
        /// </summary>
        private void SetReadOnlyCellCheckbox(int rowIndex, int indexCol, bool colorAppliExists)
        {
            var cell = wGrid1.Rows[rowIndex].Cells[indexCol];
            var cellCheckBox = cell as DataGridViewCheckBoxCell;
            cellCheckBox.FlatStyle = FlatStyle.Flat;
            if (colorAppliExists)
            {
                cellCheckBox.Style.ForeColor = System.Drawing.Color.CadetBlue;
                cellCheckBox.Style.BackColor = System.Drawing.Color.AliceBlue;
            }
            else
            {
                cellCheckBox.Style.ForeColor = System.Drawing.Color.DarkGray;
            }
            
            if(!cell.ReadOnly)
            {
                cell.ReadOnly = true;
            }
        }

        /// <summary>
        /// With selectedRow true, rowIndex is a position within SelectedRows (0 to Count - 1), not
        /// a grid row index; with false, it is a grid row index. The code cell must hold a non-null
        /// value, since ToString is called on it.
        /// </summary>
        private string GetCodeCompanyFromRow(int rowIndex, bool selectedRow)
        {
            string keyCodeCompany;

            if (selectedRow)
            {
                keyCodeCompany = wGrid1.SelectedRows[rowIndex].Cells[CompaniesExtractionForm.columnNameCompanyCode].Value.ToString();
            }
            else
            {
                keyCodeCompany = wGrid1.Rows[rowIndex].Cells[CompaniesExtractionForm.columnNameCompanyCode].Value.ToString();
            }
            return keyCodeCompany;

        }
        
        private void SetToolTipApplicationToolTip(int rowIndex, int columnIndex, string term )
        {
            this.wGrid1.Rows[rowIndex].Cells[columnIndex].ToolTipText = term;
        }

        /// <summary>
        /// Ajoute le message indiquant que l'application est cassée.
        /// </summary>
        private string GetMessageApplicationBroken(Application appli, string mess)
        {
            // Returns mess unchanged unless the application reports itself broken; in that case a
            // warning line is joined to it with FormatStringWithCr.
            string res = mess;
            if (appli.IsApplicationBroken())
            {
                res = this.Presenter.ExtractLib.FormatStringWithCr(res,"Attention : application cassée !");
            }

            return res;
        }

        /// <summary>
        /// Every tooltip starts with the column-specific prefix from
        /// GetStartToolTipText(columnIndex) and adds a phrase for the state, then the
        /// broken-application warning when it applies. For example, an Extracted application whose
        /// owner is ABC gets the prefix, a line break, and "extraite par ABC". A state not listed
        /// here leaves the cell's tooltip as it was.
        /// </summary>
        private void SetToolTipApplicationByState(CompanyExtraction entity, Application appli, int rowIndex, int columnIndex)
        {
            string term;

            switch (appli.State)
            {
                case ApplicationState.Extracted:

                    term = this.Presenter.ExtractLib.FormatStringWithCr(
                        this.Presenter.ExtractMgt.GetStartToolTipText(columnIndex),
                        "extraite par " + appli.Owner);
                    term = this.GetMessageApplicationBroken(appli, term);
                    this.SetToolTipApplicationToolTip(rowIndex, columnIndex, term);
                    break;

                case ApplicationState.Existing:

                    term = this.Presenter.ExtractLib.FormatStringWithCr(
                        this.Presenter.ExtractMgt.GetStartToolTipText(columnIndex),
                        "verrouillée par " + appli.Owner);
                    term = this.GetMessageApplicationBroken(appli, term);
                    this.SetToolTipApplicationToolTip(rowIndex, columnIndex, term);
                    break;

                case ApplicationState.Exists:

                    term = this.Presenter.ExtractLib.FormatStringWithCr(
                        this.Presenter.ExtractMgt.GetStartToolTipText(columnIndex),
                        "existante et non extractible");
                    term = this.GetMessageApplicationBroken(appli, term);
                    this.SetToolTipApplicationToolTip(rowIndex, columnIndex, term);
                    break;

                // For ExistingUnlocked, only the immobilization and accounting columns get two
                // extra explanatory lines; " : " is appended to the text before the first of them
                // is joined on. Other columns keep the base text.
                case ApplicationState.ExistingUnlocked:

                    term = this.Presenter.ExtractLib.FormatStringWithCr(
                        this.Presenter.ExtractMgt.GetStartToolTipText(columnIndex), "libre et non extractible");
                    switch (columnIndex)
                    {
                        case CompaniesExtractionForm.indexApplicationImmobilizationColumn: //Immobilisation
                            
                            term = this.Presenter.ExtractLib.FormatStringWithCr(term + " : ","Les immobilisations existent et"); 
                            term = this.Presenter.ExtractLib.FormatStringWithCr(term,"ne sont pas extractibles.");
                            break;

                        case CompaniesExtractionForm.indexApplicationAccountingColumn: //Comptabilité

                            term = this.Presenter.ExtractLib.FormatStringWithCr(term + " : ",
                                "La comptabilité existe et"); 
                            term = this.Presenter.ExtractLib.FormatStringWithCr(term,"n'est pas extractible.");
                            break;
                    }
                    term = this.GetMessageApplicationBroken(appli, term);
                    this.SetToolTipApplicationToolTip(rowIndex, columnIndex, term);
                    break;

                case ApplicationState.UnExtractable:

                    term = this.Presenter.ExtractLib.FormatStringWithCr(
                                this.Presenter.ExtractMgt.GetStartToolTipText(columnIndex),
                                "non extractible");
                    term = this.GetMessageApplicationBroken(appli, term);
                    this.SetToolTipApplicationToolTip(rowIndex, columnIndex, term);
                    break;

                case ApplicationState.UnReintegrable:

                    term = this.Presenter.ExtractLib.FormatStringWithCr(
                                this.Presenter.ExtractMgt.GetStartToolTipText(columnIndex),
                                "non réintégrable");
                    term = this.GetMessageApplicationBroken(appli, term);
                    this.SetToolTipApplicationToolTip(rowIndex, columnIndex, term);
                    break;

                // For LockedByMyself, the state phrase comes from ExtractMgt with an empty
                // argument rather than from a literal here.
                case ApplicationState.LockedByMyself:

                    term = this.Presenter.ExtractLib.FormatStringWithCr(
                        this.Presenter.ExtractMgt.GetStartToolTipText(columnIndex),
                        this.Presenter.ExtractMgt.GetDescriptionApplicationLibre(String.Empty));

                    term = this.GetMessageApplicationBroken(appli, term);
                    this.SetToolTipApplicationToolTip(rowIndex, columnIndex, term);
                    break;

                // Terme 'Non détecté'
                case ApplicationState.UnknownLock:

                    term = this.Presenter.ExtractLib.FormatStringWithCr(
                        this.Presenter.ExtractMgt.GetStartToolTipText(columnIndex),
                        "inexistante");
                    
                    term = this.GetMessageApplicationBroken(appli, term);
                    this.SetToolTipApplicationToolTip(rowIndex, columnIndex, term);
                    break;
            }
        }

        /// <summary>
        /// Returns "extrait" for Extracted and "verrouillé" for Locked; every other state gives an
        /// empty string.
        /// </summary>
        private string GetExtractionCompanyState(CompanyExtraction entity)
        {
            string term = String.Empty;

            switch (entity.ExtractionCompanyState)
            {
                case ExtractionCompanyState.Extracted:
                    term = term + "extrait";
                    break;

                case ExtractionCompanyState.Locked:
                    term = term + "verrouillé";
                    break;
            }
            return term;
        }

        /// <summary>
        /// Writes column 0 (the entire-extracted column) only for a company that is extracted or
        /// locked; otherwise earlier text in that cell is kept. A fully extracted or locked company
        /// gets "Dossier", "entièrement" plus its state, and "par" plus CodeCollaboExtract on
        /// separate lines. A partly extracted or locked one gets a fixed three-line text.
        /// </summary>
        private void SetToolTipCompanyEntireExtractedColumn(int rowIndex, CompanyExtraction entity)
        {
            if(entity.IsCompanyExtractedOrLocked)
            {
                string term;

                if (entity.IsAllCompanyExtractedOrLocked)
                {
                    term = this.Presenter.ExtractLib.FormatStringWithCr("Dossier", "entièrement ");
                    term = term + this.GetExtractionCompanyState(entity);
                    term = this.Presenter.ExtractLib.FormatStringWithCr(term, 
                        "par " + entity.CodeCollaboExtract);
                }
                else
                {
                    term = this.Presenter.ExtractLib.FormatStringWithCr("Dossier", "partiellement ");
                    term = this.Presenter.ExtractLib.FormatStringWithCr(term, "extrait et/ou ");
                    term = this.Presenter.ExtractLib.FormatStringWithCr(term, "verrouillé");
                }
                wGrid1.Rows[rowIndex].Cells[0].ToolTipText = term;
            }
        }

        /// <summary>
        /// For extraction, the management cell gets its hint only when some application is still
        /// neither extracted nor nonexistent; for reintegration it always gets one. The code
        /// tooltip is cleared and the name tooltip shows the corporate name. The revision and
        /// payroll tooltips come from dedicated ExtractMgt methods, and the five other application
        /// columns go through SetToolTipApplicationByState.
        /// </summary>
        private void SetToolTipTextOnGrid(int rowIndex, CompanyExtraction entity)
        {
            string term;

            switch (this.TypeOperation)
            { 
                case CompaniesTypeExtraction.ExtractionOfCompanies:
                {
                    if(!entity.AllApplicationsAreExtractedOrInexistantes())
                    {
                        term = this.Presenter.ExtractLib.FormatStringWithCr("Cocher cette case pour",
                            "extraire toutes les applications.");
                        wGrid1.Rows[rowIndex].Cells[CompaniesExtractionForm.indexCompanyManagementColumn].ToolTipText = term;
                    }
                    this.SetToolTipCompanyEntireExtractedColumn(rowIndex, entity);

                        break;
                    }
                case CompaniesTypeExtraction.ReintegrationOfCompanies:
                {
                    term = this.Presenter.ExtractLib.FormatStringWithCr("Cocher cette case pour",
                        "réintégrer toutes les applications.");
                    wGrid1.Rows[rowIndex].Cells[CompaniesExtractionForm.indexCompanyManagementColumn].ToolTipText = term;
                    this.SetToolTipCompanyEntireExtractedColumn(rowIndex, entity);

                    break;
                }
            }

            wGrid1.Rows[rowIndex].Cells[CompaniesExtractionForm.indexCodeColumn].ToolTipText = string.Empty;
            wGrid1.Rows[rowIndex].Cells[CompaniesExtractionForm.indexNameColumn].ToolTipText = entity.CorporateName;


            wGrid1.Rows[rowIndex].Cells[CompaniesExtractionForm.indexApplicationRevisionColumn].ToolTipText =
                this.Presenter.ExtractMgt.ExtractRev.GetDescriptionStateOfRevision(entity);


            wGrid1.Rows[rowIndex].Cells[CompaniesExtractionForm.indexApplicationPayrollColumn].ToolTipText =
                this.Presenter.ExtractMgt.GetDescriptionStateOfPayroll(entity);

            this.SetToolTipApplicationByState(entity, entity.CompanyDatasPermanent, rowIndex, CompaniesExtractionForm.indexApplicationDatasPermanentColumn);
            this.SetToolTipApplicationByState(entity, entity.Accounting, rowIndex, CompaniesExtractionForm.indexApplicationAccountingColumn);
            this.SetToolTipApplicationByState(entity, entity.Immobilizations, rowIndex, CompaniesExtractionForm.indexApplicationImmobilizationColumn);
            this.SetToolTipApplicationByState(entity, entity.TimeBudget, rowIndex, CompaniesExtractionForm.indexApplicationTimeBudgetColumn);
            this.SetToolTipApplicationByState(entity, entity.Advice, rowIndex, CompaniesExtractionForm.indexApplicationAdviceColumn);
        }

        /// <summary>
        /// Only ever locks a cell, never makes one editable again. For extraction, a locked cell is
        /// always grey. For reintegration it keeps the blue style unless its state is UnknownLock,
        /// which is grey.
        /// </summary>
        private void SetDisableCellCheckboxAppli(Application appli, int rowIndex, int indexCol)
        {
            switch (TypeOperation)
            {
                case CompaniesTypeExtraction.ExtractionOfCompanies:
                {
                    if (!appli.IsApplicationCanBeExtracted(EnumValueApplication.NewApplication))
                    {
                        //  Rendre la case en lecture seule si l'application n'est pas extractible
                        this.SetReadOnlyCellCheckbox(rowIndex, indexCol,false);
                    }
                    break;
                }
                case CompaniesTypeExtraction.ReintegrationOfCompanies:
                {
                    if (!appli.IsApplicationCanBeReintegrated(EnumValueApplication.NewApplication))
                    {
                        //  Rendre la case en lecture seule si l'application n'est pas réintégrable
                        this.SetReadOnlyCellCheckbox(rowIndex, indexCol, !(appli.State == ApplicationState.UnknownLock));
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Column 0 is always locked and grey. The six application cells backed by an Application
        /// object go through SetDisableCellCheckboxAppli, while payroll uses the checks on the
        /// company itself. The row's read-only flag then comes from ExtractMgt, and the tooltips
        /// are written last.
        /// </summary>
        private void FormatingGridOneRow(int rowIndex, CompanyExtraction entity)
        {
            // Format grid
            var row = wGrid1.Rows[rowIndex];

            this.SetReadOnlyCellCheckbox(rowIndex, CompaniesExtractionForm.indexCompanyEntireExtractedColumn, false);

            this.SetDisableCellCheckboxAppli(entity.CompanyDatasPermanent, rowIndex, CompaniesExtractionForm.indexApplicationDatasPermanentColumn);
            this.SetDisableCellCheckboxAppli(entity.Accounting, rowIndex, CompaniesExtractionForm.indexApplicationAccountingColumn);
            this.SetDisableCellCheckboxAppli(entity.Immobilizations, rowIndex, CompaniesExtractionForm.indexApplicationImmobilizationColumn);
            this.SetDisableCellCheckboxAppli(entity.Revision, rowIndex, CompaniesExtractionForm.indexApplicationRevisionColumn);
            this.SetDisableCellCheckboxAppli(entity.TimeBudget, rowIndex, CompaniesExtractionForm.indexApplicationTimeBudgetColumn);
            this.SetDisableCellCheckboxAppli(entity.Advice, rowIndex, CompaniesExtractionForm.indexApplicationAdviceColumn);
            switch(this.TypeOperation)
            {
                case CompaniesTypeExtraction.ExtractionOfCompanies:
                    {
                        if (!entity.ApplicationPayrollCanBeExtracted(EnumValueApplication.NewApplication))
                        {
                            //  Rendre la case en lecture seule si l'application n'est pas extractible
                            this.SetReadOnlyCellCheckbox(rowIndex, CompaniesExtractionForm.indexApplicationPayrollColumn, false);
                        }
                        break;
                    }
                case CompaniesTypeExtraction.ReintegrationOfCompanies:
                    {
                        if (!entity.ApplicationPayrollCanBeReintegrated(EnumValueApplication.NewApplication))
                        {
                            //  Rendre la case en lecture seule si l'application n'est pas réintégrable
                            this.SetReadOnlyCellCheckbox(rowIndex, CompaniesExtractionForm.indexApplicationPayrollColumn, !entity.IsApplicationPayrollInexistante());
                        }
                        break;
                    }
            }
            
            // The row flag is written only when it differs, and the management cell is restyled
            // only then, as explained below.
            bool rowReadOnly = this.Presenter.ExtractMgt.GetRowReadOnly(entity);
            if (row.ReadOnly != rowReadOnly)
            {
                row.ReadOnly = rowReadOnly;
                // Ignorer le flèche d'édition du style Row.ReadOnly qui ajoute un espace blanc en début et fin de la checkbox
                this.SetReadOnlyCellCheckbox(rowIndex, CompaniesExtractionForm.indexCompanyManagementColumn, false);
            }

            this.SetToolTipTextOnGrid(rowIndex, entity);
        }

        /// <summary>
        /// Formats every row by its current index; a row whose code matches no company is left
        /// unformatted.
        /// </summary>
        private void FormatingGrid()
        {
            for (int rowIndex = 0; rowIndex < wGrid1.Rows.Count; rowIndex++)
            {
                var entity = this.Presenter.GetCompanyFromGrid(this.GetCodeCompanyFromRow(rowIndex, false));
                if (entity != null)
                {
                    this.FormatingGridOneRow(rowIndex, entity);
                }
            }
        }

        /// <summary>
        /// Commits a pending checkbox edit as soon as the cell turns dirty, which is what makes
        /// CellValueChanged fire on each click.
        /// </summary>
        private void WGrid1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            var grid = (GridExt)sender;
            if (grid.IsCurrentCellDirty)
            {
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
                
        /// <summary>
        /// After a change in column indexColumnTested, the current cell moves off that column, to
        /// the right neighbour or, for the last column (advice, index 10), to the left one. For
        /// example, a change in accounting (5) moves it to immobilization (6), and a change in
        /// advice (10) moves it to time budget (9). When more than one row is selected, the whole
        /// grid is invalidated as well.
        /// </summary>
        private void RefreshGrid(int indexColumnTested)
        {
            this.wGrid1.Refresh();

            if (wGrid1.SelectedRows.Count > 1)
            {
                wGrid1.Invalidate();
            }

            if (wGrid1.CurrentRow != null)
            {
                var nextIndextoSelect = (indexColumnTested == CompaniesExtractionForm.indexApplicationAdviceColumn) ?
                    indexColumnTested - 1 : indexColumnTested + 1;

                if (wGrid1.CurrentCell.ColumnIndex == indexColumnTested)
                    wGrid1.CurrentCell = wGrid1.Rows[wGrid1.CurrentRow.Index].Cells[nextIndextoSelect];
                wGrid1.InvalidateRow(wGrid1.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Goes through DataTable.Rows, so rows hidden by the grid filter are checked or unchecked
        /// too, unlike the selected-lines actions of the context menu.
        /// </summary>
        private void CheckUncheckCompanies(bool checkedCol)
        {
            foreach (DataRow companyRow in this.GetCompanies().Rows)
            {
                this.Presenter.AfterModificationValueCompanyManagementColumn(companyRow, checkedCol);
            }
            this.RefreshGrid(CompaniesExtractionForm.indexCompanyManagementColumn);
        }

        #region Implementation de ICompaniesExtractioView
        /// <summary>
        /// Returns null when the grid is not bound to a DataTable.
        /// </summary>
        public DataTable GetCompanies()
        {
            return wGrid1.DataSource as DataTable;
        }

        /// <summary>
        /// Configures the grid, binds each column by data property name, binds the table, then
        /// sorts by code and formats every row. The ListChanged handler keeps the total as "visible
        /// / total dossier(s)": with 120 rows and a filter leaving 15, it shows "15 / 120
        /// dossier(s)".
        /// </summary>
        public void SetCompanies(DataTable companies)
        {
           
            wGrid1.SuspendLayout();

            wGrid1.ReadOnly = false;
            wGrid1.AllowUserToDeleteRows = false;
            wGrid1.AllowUserToAddRows = false;
            wGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            wGrid1.AllowFiltering = true;
            wGrid1.ShowCellToolTips = false;

            #region Column Definition

            DossierEntierExtraitColumn.DataPropertyName = dataPropertyNameCompanyExtractedOrLocked;
            DossierEntierExtraitColumn.Visible = true;
            DossierEntierExtraitColumn.ReadOnly = true;
            // The display names of the application columns are replaced here, but CodeColumn keeps
            // the name that GetCodeCompanyFromRow looks up.
            DossierEntierExtraitColumn.Name = "Extrait";


            ApplicationTimeBudgetColumn.DataPropertyName = dataPropertyNameApplicationTimeBudget;
            ApplicationTimeBudgetColumn.Visible = true;
            ApplicationTimeBudgetColumn.ReadOnly = false;
            ApplicationTimeBudgetColumn.Name = "Budgets des temps";

            ApplicationAccountingColumn.DataPropertyName = dataPropertyNameApplicationAccounting;
            ApplicationAccountingColumn.Visible = true;
            ApplicationAccountingColumn.ReadOnly = false;
            ApplicationAccountingColumn.Name = "Comptabilité";

            ApplicationAdviceColumn.DataPropertyName = dataPropertyNameApplicationAdvice;
            ApplicationAdviceColumn.Visible = true;
            ApplicationAdviceColumn.ReadOnly = false;
            ApplicationAdviceColumn.Name = "Conseils";

            CompanyManagementColumn.DataPropertyName = dataPropertyNameCompanyManagement;
            CompanyManagementColumn.Visible = true;
            CompanyManagementColumn.ReadOnly = false;
            CompanyManagementColumn.Name = "Dossier";

            ApplicationCompanyDatasPermanentColumn.DataPropertyName = dataPropertyNameApplicationDatasPermanent;
            ApplicationCompanyDatasPermanentColumn.Visible = true;
            ApplicationCompanyDatasPermanentColumn.ReadOnly = false;
            ApplicationCompanyDatasPermanentColumn.Name = "Dossier Permanent";

            ApplicationImmobilizationColumn.DataPropertyName = dataPropertyNameApplicationImmobilization;
            ApplicationImmobilizationColumn.Visible = true;
            ApplicationImmobilizationColumn.ReadOnly = false;
            ApplicationImmobilizationColumn.Name = "Investissements et financements";

            ApplicationPayrollColumn.DataPropertyName = dataPropertyNameApplicationPayroll;
            ApplicationPayrollColumn.Visible = true;
            ApplicationPayrollColumn.ReadOnly = false;
            ApplicationPayrollColumn.Name = "Paye";

            ApplicationRevisionColumn.DataPropertyName = dataPropertyNameApplicationRevision;
            ApplicationRevisionColumn.Visible = true;
            ApplicationRevisionColumn.ReadOnly = false;
            ApplicationRevisionColumn.Name = "Révision";

            CodeColumn.DataPropertyName = dataPropertyNameCode;
            CodeColumn.Filterable = true;
            CodeColumn.ReadOnly = true;
            
            this.NameColumn.DataPropertyName = dataPropertyNameName;
            this.NameColumn.Filterable = true;
            this.NameColumn.ReadOnly = true;

            // Turned off before DataSource is assigned, so only the designer columns appear and no
            // extra column is generated from the table.
            wGrid1.AutoGenerateColumns = false;
            wGrid1.DataSource = companies;
            companies.DefaultView.ListChanged += (s, e) =>
                {
                    totalLabel.Text = String.Format("{0} / {1} dossier(s)", companies.DefaultView.Count, companies.Rows.Count);
                };

            #endregion

            // Sorting comes before FormatingGrid so that the styles and tooltips are applied to
            // rows in their final order.
            wGrid1.Sort(CodeColumn, ListSortDirection.Ascending);

            FormatingGrid();

            wGrid1.ResumeLayout(true);
            wGrid1.Refresh();
            wGrid1.Invalidate();

        }
        #endregion

        public void NotifyDataSourceNotSupported()
        {
            CoalaCommonDialog.MessageStop_("Source de données non supportée");
        }

        /// <summary>
        /// Charge les informations sur les dossiers dans la grille
        /// </summary>
        private void LoadData()
        {
            // Gives the presenter this form's list again before it reloads from EntitiesSelected.
            Presenter.EntitiesDisplayed = EntitiesDisplayed;
            this.Presenter?.LoadData(EntitiesSelected);
        }
        
        /// <summary>
        /// The check label gives true; the uncheck label and any other text give false. The loop
        /// walks SelectedRows by position and finds each DataRow by company code through
        /// ExtractMgt, skipping codes with no row. The grid is refreshed afterwards by
        /// ExecuteCompaniesAction, not here.
        /// </summary>
        private void CheckUncheckSelectedLines(string text)
        {
            bool mode;

            switch (text)
            {
                case gridCocherLignesSelectionnees:
                {
                    mode = true;
                    break;
                }
                case gridDecocherLignesSelectionnees:
                {
                    mode = false;
                    break;
                }
                default:
                    mode = false;
                    break;
            }
            
            for (int rowIndex= 0; rowIndex < wGrid1.SelectedRows.Count; rowIndex++)
            {
                var selectedRow = this.Presenter.ExtractMgt.GetDataRowFromCodeCompany(this.GetCodeCompanyFromRow(rowIndex, true));
                if (selectedRow != null)
                    this.Presenter.AfterModificationValueCompanyManagementColumn(selectedRow, mode);
            }
        }

        /// <summary>
        /// Check / Uncheck les dossiers
        /// </summary>
        private void ExecuteCompaniesAction(string text)
        {
            // The two selected-lines labels go to CheckUncheckSelectedLines, and the two all-lines
            // labels go to CheckUncheckCompanies; any other text only refreshes the grid.
            switch (text)
            {
                case gridCocherLignesSelectionnees:
                {
                    CheckUncheckSelectedLines(text);
                    break;
                }
                case gridDecocherLignesSelectionnees:
                {
                    CheckUncheckSelectedLines(text);
                    break;
                }
                case gridCocherToutesLesLignes:
                {
                    CheckUncheckCompanies(true);
                    break;
                }
                case gridDecocherToutesLignes:
                {
                    CheckUncheckCompanies(false);
                    break;
                }
            }
            wGrid1.Refresh();
        }

        /// <summary>
        /// The lambda captures text, so each menu item calls ExecuteCompaniesAction with its own
        /// label.
        /// </summary>
        private WMenuBarItem AddMenuItemForCompanyAction(IMenuBarItemContainer container, string text)
        {
            var checkParams = container.AddMenuItem(text);
            checkParams.Enabled = true;

            checkParams.Click += (s, e) => ExecuteCompaniesAction(text);
            return checkParams;
        }

        /// <summary>
        /// A new menu with all four actions is built on each right-click that shows it.
        /// </summary>
        private WContextMenu GetRowContextMenuCompanies()
        {
            var contextMenu = new WContextMenu();

            AddMenuItemForCompanyAction(contextMenu, gridCocherLignesSelectionnees);
            AddMenuItemForCompanyAction(contextMenu, gridDecocherLignesSelectionnees);
            AddMenuItemForCompanyAction(contextMenu, gridCocherToutesLesLignes);
            AddMenuItemForCompanyAction(contextMenu, gridDecocherToutesLignes);

            return contextMenu;
        }

        #region Bouton Boutons
        private void DeselectCompanies_Click(object sender, EventArgs e)
        {
            this.CheckUncheckCompanies(false);
        }

        private void SelectCompanies_Click(object sender, EventArgs e)
        {
            this.CheckUncheckCompanies(true);

        }
        #endregion

        /// <summary>
        /// Extraction des applications.
        /// </summary>
        private void ExtractionButton_Click(object sender, EventArgs e)
        {
            // Il faut transferer les infos mis à jour dans la grille vers le EntitiesDisplayed 
            this.Presenter.TransfertDataTableToEntitiesDisplayed();
            // The grid values have just been copied into EntitiesDisplayed, so the run sees the
            // latest checkboxes; the transfer must stay before ExtractionRun.
            this.Presenter.EntitiesDisplayed = EntitiesDisplayed;
            this.Presenter.ExtractMgt.ExtractionRun(this);
        }

        /// <summary>
        /// Réintégration des applications
        /// </summary>
        private void ReintegrationButton_Click(object sender, EventArgs e)
        {
            // Il faut transferer les infos mis à jour dans la grille vers le EntitiesDisplayed 
            this.Presenter.TransfertDataTableToEntitiesDisplayed();
            // As for extraction, the grid values are copied into the shared list before
            // ReintegrationRun starts.
            this.Presenter.EntitiesDisplayed = EntitiesDisplayed;
            this.Presenter.ExtractMgt.ReintegrationRun(this);
        }

        /// <summary>
        /// The context menu appears only on a right-click while more than one row is selected; with
        /// one row or none, nothing is shown.
        /// </summary>
        private void WGrid1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var grid = (GridExt)sender;
                if (grid.SelectedRows.Count > 1)
                {
                    this.GetRowContextMenuCompanies().Show(grid, new Point(e.Location.X, e.Location.Y));
                }
            }
        }

        /// <summary>
        /// Disposes the components container when it exists and disposing is true; base disposal
        /// always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the toolbar across the top, then nested split containers holding the
        /// grid with its total label, the message list, the warning and message labels, and the
        /// status strip with its progress bar. The order of the grid's Columns.AddRange defines the
        /// index constants, and text and sizes come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CompaniesExtractionForm));
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            this.lblWarning = new Label();
            this.lblMessage = new Label();
            this.wToolBar1 = new WToolBar();
            this.extractionButton = new WToolBarButton();
            this.reintegrationButton = new WToolBarButton();
            this.toolStripSeparatorAfterDeselect = new ToolStripSeparator();
            this.selectAllCompaniesButton = new WToolBarButton();
            this.deselectAllCompaniesButton = new WToolBarButton();
            this.splitContainerEx2 = new SplitContainerEx();
            this.splitContainerEx3 = new SplitContainerEx();
            this.wGrid1 = new GridExt();
            this.DossierEntierExtraitColumn = new WGridCheckBoxColumn();
            this.CodeColumn = new WGridTextBoxColumn();
            this.NameColumn = new WGridTextBoxColumn();
            this.CompanyManagementColumn = new WGridCheckBoxColumn();
            this.ApplicationCompanyDatasPermanentColumn = new WGridCheckBoxColumn();
            this.ApplicationAccountingColumn = new WGridCheckBoxColumn();
            this.ApplicationImmobilizationColumn = new WGridCheckBoxColumn();
            this.ApplicationRevisionColumn = new WGridCheckBoxColumn();
            this.ApplicationPayrollColumn = new WGridCheckBoxColumn();
            this.ApplicationTimeBudgetColumn = new WGridCheckBoxColumn();
            this.ApplicationAdviceColumn = new WGridCheckBoxColumn();
            this.totalLabel = new Label();
            this.totalImageLabel = new Label();
            this.splitContainerEx4 = new SplitContainerEx();
            this.listBoxMessages = new ListView();
            this.splitContainerEx5 = new SplitContainerEx();
            this.statusStrip1 = new StatusStrip();
            this.statusLabel = new ToolStripStatusLabel();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.splitContainer1 = new SplitContainer();
            this.lblWarning = new Label();
            this.lblMessage = new Label();
            this.wToolBar1.SuspendLayout();
            ((ISupportInitialize)this.splitContainerEx2).BeginInit();
            this.splitContainerEx2.Panel1.SuspendLayout();
            this.splitContainerEx2.Panel2.SuspendLayout();
            this.splitContainerEx2.SuspendLayout();
            ((ISupportInitialize)this.splitContainerEx3).BeginInit();
            this.splitContainerEx3.Panel1.SuspendLayout();
            this.splitContainerEx3.Panel2.SuspendLayout();
            this.splitContainerEx3.SuspendLayout();
            ((ISupportInitialize)this.wGrid1).BeginInit();
            ((ISupportInitialize)this.splitContainerEx4).BeginInit();
            this.splitContainerEx4.Panel1.SuspendLayout();
            this.splitContainerEx4.Panel2.SuspendLayout();
            this.splitContainerEx4.SuspendLayout();
            ((ISupportInitialize)this.splitContainerEx5).BeginInit();
            this.splitContainerEx5.Panel1.SuspendLayout();
            this.splitContainerEx5.Panel2.SuspendLayout();
            this.splitContainerEx5.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // wToolBar1
            // 
            resources.ApplyResources(this.wToolBar1, "wToolBar1");
            this.wToolBar1.AutoSize = false;
            this.wToolBar1.GripStyle = ToolStripGripStyle.Hidden;
            this.wToolBar1.ImageScalingSize = new Size(24, 24);
            this.wToolBar1.Items.AddRange(new ToolStripItem[] {
                this.selectAllCompaniesButton,
                this.deselectAllCompaniesButton,
                this.toolStripSeparatorAfterDeselect,
                this.extractionButton,
                this.reintegrationButton});
            this.wToolBar1.Location = new Point(0, 0);
            this.wToolBar1.Name = "wToolBar1";
            this.wToolBar1.Size = new Size(1040, 40);
            this.wToolBar1.TabIndex = 13;
            this.wToolBar1.Tag = resources.GetObject("wToolBar1.Tag");
            // 
            // extractionButton
            // 
            this.extractionButton.Image = Properties.Resources.extraction_24;
            resources.ApplyResources(this.extractionButton, "extractionButton");
            this.extractionButton.Name = "extractionButton";
            this.extractionButton.Tag = resources.GetObject("extractionButton.Tag");
            // 
            // reintegrationButton
            // 
            this.reintegrationButton.Image = Properties.Resources.reintegration_24;
            resources.ApplyResources(this.reintegrationButton, "reintegrationButton");
            this.reintegrationButton.Name = "reintegrationButton";
            this.reintegrationButton.Tag = resources.GetObject("reintegrationButton.Tag");
            // 
            // toolStripSeparatorAfterDeselect
            // 
            this.toolStripSeparatorAfterDeselect.Name = "toolStripSeparatorAfterDeselect";
            resources.ApplyResources(this.toolStripSeparatorAfterDeselect, "toolStripSeparatorAfterDeselect");
            // 
            // selectAllCompaniesButton
            // 
            this.selectAllCompaniesButton.Image = Properties.Resources.selectAllCompanies_24;
            resources.ApplyResources(this.selectAllCompaniesButton, "selectAllCompaniesButton");
            this.selectAllCompaniesButton.Name = "selectAllCompaniesButton";
            this.selectAllCompaniesButton.Tag = resources.GetObject("selectAllCompaniesButton.Tag");
            // 
            // deselectAllCompaniesButton
            // 
            this.deselectAllCompaniesButton.Image = Properties.Resources.deselectAllCompanies_24;
            resources.ApplyResources(this.deselectAllCompaniesButton, "deselectAllCompaniesButton");
            this.deselectAllCompaniesButton.Name = "deselectAllCompaniesButton";
            this.deselectAllCompaniesButton.Tag = resources.GetObject("deselectAllCompaniesButton.Tag");
            // 
            // splitContainerEx2
            // 
            resources.ApplyResources(this.splitContainerEx2, "splitContainerEx2");
            this.splitContainerEx2.Name = "splitContainerEx2";
            this.splitContainerEx2.Panel1.Controls.Add(this.splitContainerEx3);
            this.splitContainerEx2.Panel2.Controls.Add(this.splitContainerEx4);
            // 
            // splitContainerEx3
            // 
            resources.ApplyResources(this.splitContainerEx3, "splitContainerEx3");
            this.splitContainerEx3.Name = "splitContainerEx3";
            this.splitContainerEx3.Panel1.Controls.Add(this.wGrid1);
            this.splitContainerEx3.Panel2.Controls.Add(this.totalLabel);
            this.splitContainerEx3.Panel2.Controls.Add(this.totalImageLabel);
            // 
            // wGrid1
            // 
            this.wGrid1.AllowFiltering = false;
            this.wGrid1.AllowUserToAddRows = false;
            this.wGrid1.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = Color.AliceBlue;
            this.wGrid1.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.wGrid1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.wGrid1.BackgroundColor = SystemColors.Window;
            this.wGrid1.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            this.wGrid1.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.wGrid1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.wGrid1.Columns.AddRange(new DataGridViewColumn[] {
                this.DossierEntierExtraitColumn,
                this.CompanyManagementColumn,
                this.CodeColumn,
                this.NameColumn,
                this.ApplicationCompanyDatasPermanentColumn,
                this.ApplicationAccountingColumn,
                this.ApplicationImmobilizationColumn,
                this.ApplicationRevisionColumn,
                this.ApplicationPayrollColumn,
                this.ApplicationTimeBudgetColumn,
                this.ApplicationAdviceColumn});
            resources.ApplyResources(this.wGrid1, "wGrid1");
            this.wGrid1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.wGrid1.Name = "wGrid1";
            this.wGrid1.RowHeadersVisible = false;
            this.wGrid1.RowTemplate.Height = 18;
            this.wGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.wGrid1.ShowCellToolTips = false;
            // 
            // DossierEntierExtraitColumn
            // 
            this.DossierEntierExtraitColumn.FillWeight = 40F;
            this.DossierEntierExtraitColumn.Name = "DossierEntierExtraitColumn";
            // 
            // CodeColumn
            // 
            resources.ApplyResources(this.CodeColumn, columnNameCompanyCode);
            this.CodeColumn.Name = columnNameCompanyCode;
            // 
            // NameColumn
            // 
            this.NameColumn.FillWeight = 200F;
            resources.ApplyResources(this.NameColumn, "NameColumn");
            this.NameColumn.Name = "NameColumn";
            // 
            // CompanyManagementColumn
            // 
            this.CompanyManagementColumn.FillWeight = 55F;
            this.CompanyManagementColumn.Name = "CompanyManagementColumn";
            // 
            // ApplicationCompanyDatasPermanentColumn
            // 
            this.ApplicationCompanyDatasPermanentColumn.FillWeight = 55F;
            this.ApplicationCompanyDatasPermanentColumn.Name = "ApplicationCompanyDatasPermanentColumn";
            // 
            // ApplicationAccountingColumn
            // 
            this.ApplicationAccountingColumn.FillWeight = 60F;
            this.ApplicationAccountingColumn.Name = "ApplicationAccountingColumn";
            // 
            // ApplicationImmobilizationColumn
            // 
            this.ApplicationImmobilizationColumn.FillWeight = 75F;
            this.ApplicationImmobilizationColumn.Name = "ApplicationImmobilizationColumn";
            // 
            // ApplicationRevisionColumn
            // 
            this.ApplicationRevisionColumn.FillWeight = 40F;
            this.ApplicationRevisionColumn.Name = "ApplicationRevisionColumn";
            // 
            // ApplicationPayrollColumn
            // 
            this.ApplicationPayrollColumn.FillWeight = 40F;
            this.ApplicationPayrollColumn.Name = "ApplicationPayrollColumn";
            // 
            // ApplicationTimeBudgetColumn
            // 
            this.ApplicationTimeBudgetColumn.FillWeight = 55F;
            this.ApplicationTimeBudgetColumn.Name = "ApplicationTimeBudgetColumn";
            // 
            // ApplicationAdviceColumn
            // 
            this.ApplicationAdviceColumn.FillWeight = 40F;
            this.ApplicationAdviceColumn.Name = "ApplicationAdviceColumn";
            // 
            // totalLabel
            // 
            resources.ApplyResources(this.totalLabel, "totalLabel");
            this.totalLabel.Name = "totalLabel";
            // 
            // totalImageLabel
            // 
            resources.ApplyResources(this.totalImageLabel, "totalImageLabel");
            this.totalImageLabel.Image = Properties.Resources.funnel;
            this.totalImageLabel.Name = "totalImageLabel";
            // 
            // splitContainerEx4
            // 
            resources.ApplyResources(this.splitContainerEx4, "splitContainerEx4");
            this.splitContainerEx4.Name = "splitContainerEx4";
            this.splitContainerEx4.Panel1.Controls.Add(this.listBoxMessages);
            this.splitContainerEx4.Panel2.Controls.Add(this.splitContainerEx5);
            // 
            // listBoxMessages
            // 
            resources.ApplyResources(this.listBoxMessages, "listBoxMessages");
            this.listBoxMessages.HideSelection = false;
            this.listBoxMessages.Name = "listBoxMessages";
            this.listBoxMessages.UseCompatibleStateImageBehavior = false;
            // 
            // splitContainerEx5
            // 
            resources.ApplyResources(this.splitContainerEx5, "splitContainerEx5");
            this.splitContainerEx5.Name = "splitContainerEx5";
            this.splitContainerEx5.Panel1.Controls.Add(this.splitContainer1);
            this.splitContainerEx5.Panel2.Controls.Add(this.statusStrip1);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
                this.statusLabel,
                this.toolStripProgressBar1});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // statusLabel
            // 
            resources.ApplyResources(this.statusLabel, "statusLabel");
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Padding = new System.Windows.Forms.Padding(2);
            this.statusLabel.Spring = true;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            resources.ApplyResources(this.toolStripProgressBar1, "toolStripProgressBar1");
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.lblWarning);
            this.splitContainer1.Panel2.Controls.Add(this.lblMessage);
            // 
            // lblWarning
            // 
            resources.ApplyResources(this.lblWarning, "lblWarning");
            this.lblWarning.Name = "lblWarning";
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // CompaniesExtractionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerEx2);
            this.Controls.Add(this.wToolBar1);
            this.Name = "CompaniesExtractionForm";
            this.wToolBar1.ResumeLayout(false);
            this.wToolBar1.PerformLayout();
            this.splitContainerEx2.Panel1.ResumeLayout(false);
            this.splitContainerEx2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainerEx2).EndInit();
            this.splitContainerEx2.ResumeLayout(false);
            this.splitContainerEx3.Panel1.ResumeLayout(false);
            this.splitContainerEx3.Panel2.ResumeLayout(false);
            this.splitContainerEx3.Panel2.PerformLayout();
            ((ISupportInitialize)this.splitContainerEx3).EndInit();
            this.splitContainerEx3.ResumeLayout(false);
            ((ISupportInitialize)this.wGrid1).EndInit();
            this.splitContainerEx4.Panel1.ResumeLayout(false);
            this.splitContainerEx4.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainerEx4).EndInit();
            this.splitContainerEx4.ResumeLayout(false);
            this.splitContainerEx5.Panel1.ResumeLayout(false);
            this.splitContainerEx5.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainerEx5).EndInit();
            this.splitContainerEx5.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
