/*
 * Shows the children of one GedItem as rows in a sortable grid with a toolbar of commands, and
 * reports selection, double-clicks and drag-and-drop to listeners through events. SetRootItem
 * stores the item and has the mapper turn its children into a DataTable. SetItemsGed then binds
 * that table, sorts it and sets tooltips. Grid rows are mapped back to GedItems by matching the
 * file-name cell against item Text in GedItemCurrentFromTree. SetCommands wires ICommand objects
 * onto toolbar buttons or drop-down menu items, and ProcessCmdKey runs them from shortcuts. Drag
 * state lives in the dragging flag and start point, while GedDatasToDrag carries the path and item
 * lists for outgoing drags and incoming drops and is reset to None after each.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Forms.Ged;
using CalneLia.MireVan.Mappers;
using CalneLia.MireVan.Resources;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.Ged;
using CalneLia.MireVan.Services.Models.Extraction;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Forms.Grid;
using CalneLia.Kernel.Core.Gui.Widgets;

#endregion


namespace CalneLia.MireVan.Controls
{
    /// <summary>
    /// View with no data of its own beyond the current folder item: the presenter built in the
    /// constructor receives this instance, and the events below are the control's only outward
    /// notifications.
    /// </summary>
    public class GedDetailsControl : UserControl, IGedDetailsView, IView
    {
        /// <summary>
        /// Carries no data; listeners read SelectedItems. It is posted through BeginInvoke from
        /// RowEnter and SelectionChanged, and raised directly at the end of SetRootItem.
        /// </summary>
        public event EventHandler SelectedItemsChanged;
        /// <summary>
        /// Raised only when exactly one row is selected and the double-clicked row's name matches
        /// an item of the current folder.
        /// </summary>
        public event EventHandler<GedViewEventArgs> ItemDoubleClick;

        /// <summary>
        /// Raised when file paths are dropped onto the grid; the arguments wrap GedDatasToDrag
        /// while it is in PathesDragged mode.
        /// </summary>
        public event EventHandler<GedViewDropEventArgs> DropFiles;
        /// <summary>
        /// Raised from StartDragging once the pointer passes the drag threshold; the tree view
        /// accepts drops only while its handlers run.
        /// </summary>
        public event EventHandler DragDropStarted;

        /// <summary>
        /// Raised by DoDragDrop only when the drag ends with an effect other than None.
        /// </summary>
        public event EventHandler<GedViewDropEventArgs> DragDropCompleted;
        /// <summary>
        /// One tooltip shared by every cell, so each Show replaces the tip shown before it.
        /// </summary>
        private ToolTip tooltip1 = new ToolTip();

        /// <summary>
        /// Captured once in the constructor and read again by InitializeComponent2 and the
        /// presenter check.
        /// </summary>
        private bool designMode;
        /// <summary>
        /// Armed by a left MouseDown and cleared by MouseUp and StartDragging; MouseMove starts a
        /// drag only while it is true.
        /// </summary>
        private bool dragging;
        /// <summary>
        /// Press position in grid client coordinates, the origin for the 10-pixel drag threshold.
        /// </summary>
        private Point draggingStartPoint;

        /// <summary>
        /// Construction order matters: GedLibrary needs GedExtensions, the mapper needs GedLibrary,
        /// and InitializeComponent2 and the header texts need the controls created by
        /// InitializeComponent.
        /// </summary>
        public GedDetailsControl()
        {
            GedExtensions = new GedExtensions();
            GedLibrary = new GedLibrary(GedExtensions);
            // Starts with a null argument. Because the property is public and settable, outside
            // code can replace it, and DoDragDrop and the DragDrop handler dereference it without
            // a null check.
            GedDatasToDrag = new GedDatasToDrag(null);
            Mapper = new GedDetailsControlDataTableMapper(GedLibrary);

            // Used here only to format the full-path tooltip of the name column.
            ExtractionLibrary = new ExtractionLibrary();

            // AreEventsLoaded starting false is what makes the first SetItemsGed attach the grid
            // handlers.
            RowEnterRowIndex = false;
            SelectionChanged = false;
            LoadDataGridViewOnDataSource = false;
            AreEventsLoaded = false;

            // This must be read before InitializeComponent2, which skips the image lookups in the
            // designer.
            this.designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            InitializeComponent();
            InitializeComponent2();

            if (this.designMode == false)
            {
                // No presenter exists at design time, so GedLibrary.GedService stays unset there
                // and callers use Presenter with ?.
                Presenter = new GedDetailsPresenter(this);
                // The mapper and the drag-effect logic both hold this GedLibrary, so they reach
                // the presenter's service through it.
                GedLibrary.GedService = Presenter.GedService;
            }

            // The designer code gives the columns no header text, so these strings are the only
            // headers shown.
            InitializeGridHeaderText();
        }

        /// <summary>
        /// The same instance is wrapped in every drop and drag event argument, so its lists are
        /// meaningful only while those handlers run.
        /// </summary>
        public GedDatasToDrag GedDatasToDrag { get; set; }
        /// <summary>
        /// Null at design time, which is why the forwarding methods call it with ?.
        /// </summary>
        private GedDetailsPresenter Presenter { get; }

        private GedExtensions GedExtensions { get; }
        private GedLibrary GedLibrary { get; }
        private ExtractionLibrary ExtractionLibrary { get; }
        /// <summary>
        /// The folder whose children fill the grid. Every name search dereferences it, so it must
        /// be set by SetRootItem before rows are formatted, selected or double-clicked.
        /// </summary>
        private GedItem GedItemCurrentFromTree { get; set; }
        /// <summary>
        /// Turns a list of GedItems into the DataTable bound to the grid; its column names must
        /// match the DataPropertyName values set in SetItemsGed.
        /// </summary>
        private GedDetailsControlDataTableMapper Mapper { get; }

        /// <summary>
        /// The getter builds a new list on each read. The setter only adds rows to the current
        /// selection.
        /// </summary>
        public List<GedItem> SelectedItems
        {
            get => GetSelectedItems();
            set => SetSelectedItems(value);
        }

        /// <summary>
        /// Guards the RowEnter notification against being raised again while its own listeners run.
        /// </summary>
        private bool RowEnterRowIndex { get; set; }
        private bool SelectionChanged { get; set; }
        /// <summary>
        /// True only while SetItemsGed binds, sorts and formats the grid; both selection handlers
        /// post nothing while it is set.
        /// </summary>
        private bool LoadDataGridViewOnDataSource { get; set; }
        /// <summary>
        /// Null until SetCommands runs; ProcessCmdKey reads it on every command key.
        /// </summary>
        private Dictionary<GedCommandName, ICommand> Commands { get; set; }
        /// <summary>
        /// Set once, on the first SetItemsGed, and never reset.
        /// </summary>
        private bool AreEventsLoaded { get; set; }

        /// <summary>
        /// These getters hand out the designer instances themselves, the same ones
        /// GedSplitContainers is given in InitializeComponent2.
        /// </summary>
        public WSplitContainer GetWSplitContainer1()
        {
            return wSplitContainer1;
        }

        public WSplitContainer GetWSplitContainer2()
        {
            return wSplitContainer2;
        }

        public WToolBar GetWToolBar1()
        {
            return wToolBar1;
        }

        /// <summary>
        /// rowIndex indexes Rows after sorting. Both texts are stored on the cells and shown later
        /// by the CellMouseEnter handler.
        /// </summary>
        private void SetToolTipTextOnGrid(int rowIndex, GedItem entity)
        {
            string toolTipText;
            // The lock column's tip says whether the file is read-only or not.
            if (entity.ReadOnly)
            {
                toolTipText = "Fichier en lecture seule";
            }
            else
            {
                toolTipText = "Fichier non en lecture seule";
            }

            // Cells are looked up by column Name, which must stay equal to the field name used in
            // nameof.
            wGrid1.Rows[rowIndex].Cells[nameof(ImageVerrouillageColumn)].ToolTipText = toolTipText;
            // Combines the label with the item's Path through ExtractionLibrary for the name
            // column's tip.
            toolTipText = ExtractionLibrary.FormatStringWithCr("Chemin complet", entity.Path);
            wGrid1.Rows[rowIndex].Cells[nameof(FileNameGedColumn)].ToolTipText = toolTipText;
        }

        /// <summary>
        /// Rows are matched to items by file name, so two items sharing a name get the first one's
        /// tooltips.
        /// </summary>
        private void FormatingGrid()
        {
            for (var index = 0; index < wGrid1.Rows.Count; index++)
            {
                // Passing false makes the index count all rows, matching the loop over Rows.
                var fileName = GetFileNameFromRow(index, false);
                var item = GetItemGedFromGrid(fileName);
                if (item != null)
                {
                    SetToolTipTextOnGrid(index, item);
                }
            }
        }

        /// <summary>
        /// Headers are set by column field, so the labels do not depend on the bound DataTable.
        /// </summary>
        private void InitializeGridHeaderText()
        {
            ImageVerrouillageColumn.HeaderText = "Ver.";
            ImageTypeExtensionColumn.HeaderText = "Ext.";
            FileNameGedColumn.HeaderText = "Nom";
            TailleColumn.HeaderText = "Taille";
            TypeColumn.HeaderText = "Type";
            DateDeCreationColumn.HeaderText = "Date de création";
            DateDeModificationColumn.HeaderText = "Date de modification";
        }

        private void SetItemsGed(DataTable entities)
        {
            // Paired with ResumeLayout(true) below, so the grid lays out once after all columns
            // and data are set.
            wGrid1.SuspendLayout();
            // The grid itself is editable, but every column is made read-only below, so no cell
            // can be edited.
            wGrid1.ReadOnly = false;
            // These grid options are applied again on each load, even where the designer already
            // set the same value.
            wGrid1.AllowUserToDeleteRows = false;
            wGrid1.AllowUserToAddRows = false;
            wGrid1.AllowUserToResizeColumns = false;
            wGrid1.AllowUserToResizeRows = false;
            wGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Built-in cell tooltips stay off; CellMouseEnter shows the same texts through
            // tooltip1.
            wGrid1.ShowCellToolTips = false;

            // Handlers are attached only on the first load; without this guard every folder change
            // would attach them again and each event would fire once per earlier load.
            if (AreEventsLoaded == false)
            {
                wGrid1.CellDoubleClick += WGrid1_CellDoubleClick;
                wGrid1.CellMouseEnter += WGrid1_CellMouseEnter;
                wGrid1.RowEnter += wGrid1_RowEnter;
                wGrid1.SelectionChanged += WGrid1_SelectionChanged;
                wGrid1.DragEnter += WGrid1_DragOver;
                wGrid1.DragDrop += WGrid1_DragDrop;
                wGrid1.DragOver += WGrid1_DragOver;
                wGrid1.AllowDrop = true;
                wGrid1.MouseDown += WGrid1_MouseDown;
                wGrid1.MouseMove += WGrid1_MouseMove;
                wGrid1.MouseUp += WGrid1_MouseUp;
                AreEventsLoaded = true;
            }

            // Each DataPropertyName must equal a column name in the mapper's DataTable; a name
            // that differs leaves that grid column empty.
            ImageVerrouillageColumn.DataPropertyName = "Verrouillage";
            ImageVerrouillageColumn.Visible = true;
            ImageVerrouillageColumn.ReadOnly = true;

            ImageTypeExtensionColumn.DataPropertyName = "Extension";
            ImageTypeExtensionColumn.Visible = true;
            ImageTypeExtensionColumn.ReadOnly = true;

            FileNameGedColumn.DataPropertyName = "Nom";
            FileNameGedColumn.Visible = true;
            FileNameGedColumn.ReadOnly = true;

            TailleColumn.DataPropertyName = "Taille";
            TailleColumn.Visible = true;
            TailleColumn.ReadOnly = true;

            TypeColumn.DataPropertyName = "Type";
            TypeColumn.Visible = true;
            TypeColumn.ReadOnly = true;

            DateDeCreationColumn.DataPropertyName = "DateDeCreation";
            DateDeCreationColumn.Visible = true;
            DateDeCreationColumn.ReadOnly = true;

            DateDeModificationColumn.DataPropertyName = "DateDeModification";
            DateDeModificationColumn.Visible = true;
            DateDeModificationColumn.ReadOnly = true;

            // Only the designer columns are shown; the DataTable's columns map onto them through
            // DataPropertyName.
            wGrid1.AutoGenerateColumns = false;
            // While this flag is true, the RowEnter and SelectionChanged handlers raise nothing,
            // so binding and sorting do not notify listeners with a half-filled grid.
            LoadDataGridViewOnDataSource = true;
            wGrid1.DataSource = entities;
            // Sorting reorders rows, so per-row work that uses row indexes, like the tooltips
            // below, must run after this.
            wGrid1.Sort(FileNameGedColumn, ListSortDirection.Ascending);

            // Tooltips are keyed by row index, so they are set only after the sort has fixed the
            // row order.
            this.FormatingGrid();

            // Binding leaves a current row selected; clearing it makes the list open with no row
            // selected.
            if (wGrid1.CurrentRow != null)
            {
                wGrid1.CurrentRow.Selected = false;
            }

            // ResumeLayout, Refresh and Invalidate together repaint the grid at once with the new
            // rows.
            wGrid1.ResumeLayout(true);
            wGrid1.Refresh();
            wGrid1.Invalidate();

            LoadDataGridViewOnDataSource = false;
        }

        /// <summary>
        /// Toolbar layout is fixed here because AutoSize is off: 40 pixels high with 24-pixel
        /// images.
        /// </summary>
        private void InitializeComponent2()
        {
            // Items that do not fit the fixed width go to the overflow drop-down instead of being
            // clipped.
            wToolBar1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            wToolBar1.Padding = new Padding(0, 5, 0, 5);
            wToolBar1.Height = 40;
            wToolBar1.ImageScalingSize = new Size(24, 24);
            wToolBar1.AutoSize = false;
            // Panel minimum sizes are set from the two split containers and the toolbar.
            var gedSplitContainers = new GedSplitContainers(wSplitContainer1, wSplitContainer2, wToolBar1);
            gedSplitContainers.SetPanelMinSize();
            // The label stays blank until SetRootItem writes the folder path into it.
            wLabel1.Text = string.Empty;

            if (this.designMode == false)
            {
                // Images are looked up by resource name at run time only; in the designer the
                // images set by InitializeComponent stay.
                addToolStripDropDownButton.Image = CoalaImage.GetResourceFromName("add_file_24");
                publishToolStripDropDownButton.Image = CoalaImage.GetResourceFromName("upload_24");
            }

            addToolStripDropDownButton.ToolTipText = "Ajouter un document";
            publishToolStripDropDownButton.ToolTipText = "Publier";

            // Every item gets the same margin, separators included: 4 pixels on each side and none
            // above or below.
            foreach (ToolStripItem item in wToolBar1.Items)
            {
                item.Margin = new Padding(4, 0, 4, 0);
            }
        }

        /// <summary>
        /// Forwards to the presenter; at design time, with no presenter, the call does nothing.
        /// </summary>
        public void SetCompanyCodeGed(
            string companyCode)
        {
            this.Presenter?.SetCompanyCodeGed(companyCode);
        }

        /// <summary>
        /// Forwards to the presenter; at design time it does nothing.
        /// </summary>
        public void SetEventAggregator(
            EventAggregator eventAggregator)
        {
            this.Presenter?.SetEventAggregator(eventAggregator);
        }

        /// <summary>
        /// Every command receives the whole dictionary. A toolbar button takes precedence over a
        /// menu item, and a command with neither stays reachable through its shortcut in
        /// ProcessCmdKey. Each call adds Click and PropertyChanged handlers without removing
        /// earlier ones.
        /// </summary>
        public void SetCommands(
            Dictionary<GedCommandName, ICommand> commandsGed)
        {
            // Stored before the loop so that each command is handed the same dictionary that
            // ProcessCmdKey later searches.
            this.Commands = commandsGed;

            foreach (var commandKeyValue in commandsGed)
            {
                var commandButton = this.GetCommandButton(commandKeyValue.Key);
                // Every command gets the dictionary, including those with no button or menu item.
                commandKeyValue.Value.CommandsGed = this.Commands;
                if (commandButton != null)
                {
                    this.ApplyCommandToButton(commandKeyValue.Value, commandButton);
                }
                else
                {
                    var commandMenu = this.GetCommandMenu(commandKeyValue.Key);
                    if (commandMenu != null)
                    {
                        this.ApplyCommandToMenuItem(commandKeyValue.Value, commandMenu);
                    }
                }
            }
        }

        /// <summary>
        /// For a menu item the parent drop-down is hidden too, which also hides its other items.
        /// Hiding Publish makes PublishWithScanExperts unreachable from the toolbar.
        /// </summary>
        public void HideCommands(List<GedCommandName> commandNames)
        {
            foreach (var commandName in commandNames)
            {
                var commandButton = this.GetCommandButton(commandName);
                if (commandButton != null)
                {
                    // Only the button itself is hidden; its neighbouring separators stay visible.
                    commandButton.Visible = false;
                }
                else
                {
                    var commandMenu = this.GetCommandMenu(commandName);
                    if (commandMenu != null)
                    {
                        commandMenu.Visible = false;
                        if (commandMenu.OwnerItem != null)
                        {
                            commandMenu.OwnerItem.Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The item must not be null. The added item is selected by its Text after binding, and
        /// SelectedItemsChanged is raised directly so listeners are told even when the selection
        /// did not change.
        /// </summary>
        public void SetRootItem(
            GedItem item, GedItem itemAdded = null)
        {
            // Assigned before binding because SetItemsGed formats rows through GetItemGedFromGrid,
            // which searches this item's children.
            this.GedItemCurrentFromTree = item;
            // The label shows the item's full path joined with backslashes.
            this.wLabel1.Text = item.GetFullPath("\\");
            var dataTable = this.Mapper.CreateTable(item.Items);
            this.SetItemsGed(entities: dataTable);
            if (itemAdded != null)
            {
                var itemsList = new List<GedItem>();
                itemsList.Add(itemAdded);
                // Goes through SetSelectedItems, which adds to the selection that binding left
                // empty.
                this.SelectedItems = itemsList;
            }

            // Dropping files is refused on a read-only item or one typed Directory; this overrides
            // the true set when events were first attached.
            this.wGrid1.AllowDrop = item.ReadOnly == false && item.Type != GedItemType.Directory;
            this.OnSelectedItemsChanged();
        }

        /// <summary>
        /// Commands mapped to toolbar buttons; null sends the caller on to GetCommandMenu.
        /// </summary>
        private ToolStripButton GetCommandButton(
            GedCommandName commandName)
        {
            // Only these thirteen names have toolbar buttons; any other name falls to the default
            // branch.
            switch (commandName)
            {
                case GedCommandName.AddDirectory:
                    return this.createDirectoryToolBarButton;

                case GedCommandName.Delete:
                    return this.deleteToolBarButton;

                case GedCommandName.Print:
                    return printToolBarButton;

                case GedCommandName.Copy:
                    return this.copyToolBarButton;

                case GedCommandName.Cut:
                    return this.cutToolBarButton;

                case GedCommandName.Paste:
                    return this.pasteToolBarButton;

                case GedCommandName.OpenInExplorer:
                    return this.openInExplorerToolBarButton;

                case GedCommandName.Refresh:
                    return this.refreshToolBarButton;

                case GedCommandName.SaveAs:
                    return this.saveAsToolBarButton;

                case GedCommandName.Rename:
                    return this.renameToolBarButton;

                case GedCommandName.SendByEmail:
                    return this.sendByMailToolBarButton;

                case GedCommandName.SetFileReadOnly:
                    return this.setFileReadOnlyToolBarButton;

                case GedCommandName.SetFileNotReadOnly:
                    return this.setFileNotReadOnlyToolBarButton;

                // Add, AddScan, AddFromTemplate, Publish and PublishWithScanExperts reach here and
                // are then looked up as menu items.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Commands mapped to drop-down menu items; null means the command has no control here.
        /// </summary>
        private ToolStripMenuItem GetCommandMenu(
            GedCommandName commandName)
        {
            // The three Add entries belong to the add drop-down and the two Publish entries to the
            // publish drop-down.
            switch (commandName)
            {
                case GedCommandName.Add:
                    return this.addToolStripMenuItem;

                case GedCommandName.AddScan:
                    return this.addFromScanToolStripMenuItem;

                case GedCommandName.AddFromTemplate:
                    return addFromTemplateToolStripMenuItem;

                case GedCommandName.Publish:
                    return this.publishToolStripMenuItem;

                case GedCommandName.PublishWithScanExperts:
                    return this.publishWithScanExpertsToolStripMenuItem;

                default:
                    return null;
            }
        }

        /// <summary>
        /// The command's icon replaces the designer image only when it is set. Enabled then follows
        /// the command's IsEnabled changes, with the sender taken to be the command.
        /// </summary>
        private void ApplyCommandToButton(
            ICommand command, ToolStripButton button)
        {
            if (command.Icon != null)
            {
                button.Image = command.Icon;
            }

            // Tooltip and Enabled are always copied from the command, replacing any designer
            // values.
            button.ToolTipText = command.ToolTip;
            button.Enabled = command.IsEnabled;

            button.Click +=
                (
                    s, e
                ) => { command.Execute(); };

            command.PropertyChanged +=
                (
                    s, e
                ) =>
                {
                    if (e.PropertyName == nameof(ICommand.IsEnabled))
                    {
                        // The sender is cast back to ICommand, so this handler expects the command
                        // to raise PropertyChanged with itself as sender.
                        button.Enabled = ((ICommand)s).IsEnabled;
                    }
                };
        }

        /// <summary>
        /// The parent drop-down's Enabled follows whichever of its menu items was updated last. If
        /// Add is disabled and AddScan enabled, the drop-down state depends on which command
        /// changed last.
        /// </summary>
        private void ApplyCommandToMenuItem(
            ICommand command, ToolStripMenuItem menuItem)
        {
            // One closure sets both the initial state and every later change, so the item and its
            // drop-down are always updated together.
            Action setEnabledAction =
                () =>
                {
                    menuItem.Enabled = command.IsEnabled;
                    if (menuItem.OwnerItem != null)
                    {
                        menuItem.OwnerItem.Enabled = command.IsEnabled;
                    }
                };

            setEnabledAction();

            // The menu only shows and registers the shortcut when the command has one;
            // ProcessCmdKey matches the same key value.
            if (command.ShortcutKey != Keys.None)
            {
                menuItem.ShowShortcutKeys = true;
                menuItem.ShortcutKeys = command.ShortcutKey;
            }

            menuItem.Click +=
                (
                    s, e
                ) => command.Execute();

            command.PropertyChanged +=
                (
                    s, e
                ) =>
                {
                    if (e.PropertyName == nameof(ICommand.IsEnabled))
                    {
                        setEnabledAction();
                    }
                };
        }

        /// <summary>
        /// With selectedRow true the index counts SelectedRows, not Rows. A null cell value throws
        /// here.
        /// </summary>
        private string GetFileNameFromRow(
            int rowIndex, bool selectedRow)
        {
            string fileName;
            if (selectedRow)
            {
                // Rows bound to the DataTable hold the name as the cell value, and ToString turns
                // it into the text compared with item Text.
                fileName = wGrid1.SelectedRows[rowIndex].Cells[nameof(FileNameGedColumn)].Value.ToString();
            }
            else
            {
                fileName = wGrid1.Rows[rowIndex].Cells[nameof(FileNameGedColumn)].Value.ToString();
            }

            return fileName;
        }

        /// <summary>
        /// Linear search by Text within the current folder, so GedItemCurrentFromTree must be set
        /// by SetRootItem first. The first item with that name wins, and null means no match or no
        /// items.
        /// </summary>
        private GedItem GetItemGedFromGrid(
            string fileNameGedItem)
        {
            GedItem item = null;

            var itemsCount = 0;
            // A folder with a null Items list is treated as empty, so the search returns null.
            if (GedItemCurrentFromTree.Items != null)
            {
                itemsCount = GedItemCurrentFromTree.Items.Count;
            }

            var found = false;
            // The found flag stops the loop at the first item whose Text equals the name exactly,
            // case included.
            for (var index = 0; index < itemsCount && found == false; index++)
            {
                var gedItem = GedItemCurrentFromTree.Items[index];
                if (fileNameGedItem == gedItem.Text)
                {
                    found = true;
                    item = gedItem;
                }
            }

            return item;
        }

        /// <summary>
        /// Rows whose name matches no item are skipped; with nothing selected the list is empty.
        /// </summary>
        private List<GedItem> GetSelectedItems()
        {
            var gedItems = new List<GedItem>();
            // SelectedRows follows the grid's own selection order, not the displayed row order.
            for (var index = 0; index < wGrid1.SelectedRows.Count; index++)
            {
                var fileName = GetFileNameFromRow(index, true);
                var item = GetItemGedFromGrid(fileName);
                // A selected row with no matching item adds nothing, so the list can be shorter
                // than the selection.
                if (item != null)
                {
                    gedItems.Add(item);
                }
            }

            return gedItems;
        }

        /// <summary>
        /// Adds to the current selection without clearing it, and selects every row whose name
        /// matches. The list must not be null.
        /// </summary>
        private void SetSelectedItems(
            List<GedItem> lst)
        {
            foreach (var item in lst)
            {
                var fileName = item.Text;
                for (var index = 0; index < wGrid1.Rows.Count; index++)
                {
                    var fileNameGed = GetFileNameFromRow(index, false);
                    if (fileNameGed == fileName)
                    {
                        // Each row selected here raises SelectionChanged, whose handler posts an
                        // asynchronous SelectedItemsChanged.
                        wGrid1.Rows[index].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the matching GedItem, not an index, using the same search as GetItemGedFromGrid.
        /// </summary>
        private GedItem GetRowIndexFromGrid(
            string fileNameGedItem)
        {
            GedItem gedIndexFound = null;
            var gedItemCount = 0;
            // Same null handling as GetItemGedFromGrid: a null Items list gives a count of zero
            // and a null result.
            if (GedItemCurrentFromTree.Items != null)
            {
                gedItemCount = GedItemCurrentFromTree.Items.Count;
            }

            var found = false;
            for (var index = 0; index < gedItemCount && found == false; index++)
            {
                var gedItem = GedItemCurrentFromTree.Items[index];
                if (fileNameGedItem == gedItem.Text)
                {
                    found = true;
                    gedIndexFound = gedItem;
                }
            }

            return gedIndexFound;
        }

        /// <summary>
        /// Drops on the tree view are allowed only while DragDropStarted handlers run, since the
        /// event is raised synchronously. Dragging is cleared first so further mouse moves during
        /// or after the drag cannot start a second one.
        /// </summary>
        private void StartDragging()
        {
            GedDatasToDrag.SetTreeViewAllowDrop(true);

            this.dragging = false;
            // Listeners run synchronously here, so any drag they start begins and ends before
            // drops on the tree are turned off again.
            OnDragDropStarted();

            GedDatasToDrag.SetTreeViewAllowDrop(false);
        }

        /// <summary>
        /// The lists are filled before the drag starts so drop targets can read them during the
        /// blocking drag. The paths also go out as FileDrop, so other applications receive plain
        /// file paths. A cancelled drag restores the tree's colours, and the lists are always reset
        /// afterwards.
        /// </summary>
        public void DoDragDrop(
            List<string> paths, List<GedItem> items)
        {
            // The mode and lists are set before the blocking drag so drop targets can read them.
            GedDatasToDrag.InitializeLists(GedModeDatasToDrag.PathesAndItemsDragged);
            GedDatasToDrag.SetListOfFilesDragged(paths, items);
            var dataObject = new DataObject(DataFormats.FileDrop, paths.ToArray());
            // Calls the base Control.DoDragDrop overload, which blocks until the drop or the
            // cancel and returns the effect the target chose.
            var result = DoDragDrop(dataObject, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll);
            if (result != DragDropEffects.None)
            {
                OnDragDropCompleted(new GedViewDropEventArgs(GedDatasToDrag));
            }
            else
            {
                // Both the holder and its tree view are checked for null before the tree's colours
                // are restored.
                GedDatasToDrag?.GedDragDropTreeView?.SetOldColorsAndNewElementsToLastNodeDroped();
            }

            // Reset whatever the result, so later events do not see the lists from this drag.
            GedDatasToDrag.InitializeLists(GedModeDatasToDrag.None);
        }

        /// <summary>
        /// Commands must be set by SetCommands before any key reaches this control. The first
        /// command whose ShortcutKey equals keyData, modifiers included, runs. A disabled or
        /// unmatched key falls through to the base handling, and returning true marks the key as
        /// handled.
        /// </summary>
        protected override bool ProcessCmdKey(
            ref Message msg, Keys keyData)
        {
            var command = this.Commands.Values.FirstOrDefault(c => c.ShortcutKey == keyData);
            // Only the first command with this key is tried; if it is disabled, another command
            // with the same key is not looked for and base handling runs instead.
            if (command != null && command.IsEnabled)
            {
                command.Execute();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Only a single selected row opens an item; header clicks, with index -1, are ignored.
        /// </summary>
        private void WGrid1_CellDoubleClick(
            object sender, DataGridViewCellEventArgs e)
        {
            // With several rows selected, a double-click opens nothing.
            if (wGrid1.SelectedRows.Count != 1)
            {
                return;
            }

            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                // e.RowIndex indexes Rows, so false is passed to read the clicked row's name.
                var fileName = GetFileNameFromRow(e.RowIndex, false);
                var item = GetItemGedFromGrid(fileName);
                if (item != null)
                {
                    OnItemDoubleClick(new GedViewEventArgs(item));
                }
            }
        }

        /// <summary>
        /// BeginInvoke defers the notification until the grid has finished moving its selection, so
        /// SelectedItems reads the new rows. The flag only blocks nested calls, and RowEnter and
        /// SelectionChanged each post their own call, so one click can raise SelectedItemsChanged
        /// twice.
        /// </summary>
        private void wGrid1_RowEnter(
            object sender, DataGridViewCellEventArgs e)
        {
            if (this.LoadDataGridViewOnDataSource == false)
            {
                // BeginInvoke queues the call on the UI thread, so it runs after this event and
                // the grid's selection update have returned.
                this.BeginInvoke(
                    (MethodInvoker)(() =>
                    {
                        if (RowEnterRowIndex == false)
                        {
                            RowEnterRowIndex = true;
                            OnSelectedItemsChanged();
                            this.RowEnterRowIndex = false;
                        }
                    }));
            }
        }

        private void WGrid1_SelectionChanged(object sender, EventArgs e)
        {
            // IsHandleCreated is checked because BeginInvoke needs the control's window handle.
            if (this.LoadDataGridViewOnDataSource == false && this.IsHandleCreated)
            {
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    if (this.SelectionChanged == false)
                    {
                        this.SelectionChanged = true;
                        this.OnSelectedItemsChanged();
                        this.SelectionChanged = false;
                    }
                }));
            }
        }

        /// <summary>
        /// The tooltip appears 20 pixels below the cell's top-left corner for 3000 ms. Cells with
        /// blank tooltip text and header rows show nothing.
        /// </summary>
        private void WGrid1_CellMouseEnter(
            object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header. Only tips set by SetToolTipTextOnGrid are non-blank, so in
            // practice only the lock and name columns show one.
            if (e.RowIndex >= 0 && !string.IsNullOrWhiteSpace(wGrid1.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText))
            {
                // The handler is attached only to wGrid1, so the sender is always that GridExt.
                var grid = (GridExt)sender;
                var text = wGrid1.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText;
                // The rectangle is relative to the grid, matching the grid passed to Show as the
                // tooltip's window.
                var cellBounds = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                var point = cellBounds.Location;
                point.Offset(0, 20);
                this.tooltip1.Show(text, grid, point, 3000);
            }
        }

        /// <summary>
        /// An effect of None means DragOver refused the drop. The mode is PathesDragged only while
        /// DropFiles listeners run.
        /// </summary>
        private void WGrid1_DragDrop(object sender, DragEventArgs e)
        {
            // Data with no FileDrop format, or one DragOver refused, is ignored.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) == false || e.Effect == DragDropEffects.None)
            {
                return;
            }

            // Only a string array of paths is handled; any other FileDrop payload is ignored
            // without raising DropFiles.
            if (e.Data.GetData(DataFormats.FileDrop) is string[] pathList)
            {
                GedDatasToDrag.InitializeLists(GedModeDatasToDrag.PathesDragged);
                GedDatasToDrag.PathsDragged = pathList.ToList();
                OnDropFiles(new GedViewDropEventArgs(GedDatasToDrag));
                GedDatasToDrag.InitializeLists(GedModeDatasToDrag.None);
            }
        }

        /// <summary>
        /// DragEnter also uses this handler, so the effect is decided on entry and on every move.
        /// </summary>
        private void WGrid1_DragOver(object sender, DragEventArgs e)
        {
            // AllowDrop is set false by SetRootItem for read-only or Directory items, and this
            // check gives such a drag the no-drop cursor.
            if (wGrid1.AllowDrop == false)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            if (e.Data.GetDataPresent(DataFormats.FileDrop) == false)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            // Once the grid accepts drops and the data holds file paths, the effect is left to
            // GedLibrary.
            GedLibrary.SetDragEffect(e);
        }

        /// <summary>
        /// Only a left press inside the grid arms a drag; MouseUp or the drag start disarms it, so
        /// one press starts at most one drag.
        /// </summary>
        private void WGrid1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.dragging = true;
                // Stored in grid client coordinates, the same space as MouseMove's e.X and e.Y.
                this.draggingStartPoint = new Point(e.X, e.Y);
            }
        }

        private void WGrid1_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a pending drag is cleared; a release without one changes nothing.
            if (this.dragging)
            {
                this.dragging = false;
            }
        }

        /// <summary>
        /// A drag starts only when the pointer moves more than 10 pixels on either axis from the
        /// press. From (100, 50), moving to (111, 50) starts it and moving to (110, 50) does not.
        /// </summary>
        private void WGrid1_MouseMove(object sender, MouseEventArgs e)
        {
            // The left button only has to be among those held, so a drag still starts with another
            // button pressed too.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (this.dragging && (Math.Abs(e.X - this.draggingStartPoint.X) > 10
                                      || Math.Abs(e.Y - this.draggingStartPoint.Y) > 10))
                {
                    this.StartDragging();
                }
            }
        }

        /// <summary>
        /// These raise helpers use ?.Invoke, so an event with no subscribers is skipped.
        /// </summary>
        private void OnSelectedItemsChanged()
        {
            this.SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnItemDoubleClick(GedViewEventArgs e)
        {
            ItemDoubleClick?.Invoke(this, e);
        }

        private void OnDropFiles(GedViewDropEventArgs e)
        {
            DropFiles?.Invoke(this, e);
        }

        private void OnDragDropStarted()
        {
            DragDropStarted?.Invoke(this, EventArgs.Empty);
        }

        private void OnDragDropCompleted(GedViewDropEventArgs e)
        {
            DragDropCompleted?.Invoke(this, e);
        }

        #region Partie Designer

        /// <summary>
        ///  Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it is set; the designer controls are disposed by
            // the base call along with this control's child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the outer split holds an inner split, with the path label above the
        /// toolbar, above the grid. Each column's Name equals its field name, which the nameof cell
        /// lookups rely on.
        /// </summary>
        private void InitializeComponent()
        {



            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GedDetailsControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.wSplitContainer1 = new CalneLia.Kernel.Core.Gui.Widgets.WSplitContainer();
            this.wSplitContainer2 = new CalneLia.Kernel.Core.Gui.Widgets.WSplitContainer();
            this.wLabel1 = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            this.wToolBar1 = new CalneLia.Kernel.Core.Gui.Widgets.WToolBar();
            this.saveAsToolBarButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.printToolBarButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.addToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFromScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFromTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createDirectoryToolBarButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.deleteToolBarButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.renameToolBarButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolBarButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.cutToolBarButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.pasteToolBarButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.publishToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.publishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.publishWithScanExpertsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendByMailToolBarButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.openInExplorerToolBarButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.refreshToolBarButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.wGrid1 = new CalneLia.Kernel.Core.Gui.Forms.Grid.GridExt();
            this.ImageVerrouillageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.ImageTypeExtensionColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.FileNameGedColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.TailleColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.TypeColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.DateDeCreationColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.DateDeModificationColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.setFileReadOnlyToolBarButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.setFileNotReadOnlyToolBarButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            ((System.ComponentModel.ISupportInitialize)(this.wSplitContainer1)).BeginInit();
            ((System.Windows.Forms.SplitContainer)(this.wSplitContainer1)).Panel1.SuspendLayout();
            ((System.Windows.Forms.SplitContainer)(this.wSplitContainer1)).Panel2.SuspendLayout();
            ((System.Windows.Forms.SplitContainer)(this.wSplitContainer1)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wSplitContainer2)).BeginInit();
            ((System.Windows.Forms.SplitContainer)(this.wSplitContainer2)).Panel1.SuspendLayout();
            ((System.Windows.Forms.SplitContainer)(this.wSplitContainer2)).Panel2.SuspendLayout();
            ((System.Windows.Forms.SplitContainer)(this.wSplitContainer2)).SuspendLayout();
            this.wToolBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // wSplitContainer1
            // 
            this.wSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.wSplitContainer1.Name = "wSplitContainer1";
            this.wSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // wSplitContainer1.Panel1
            // 
            this.wSplitContainer1.Panel1.Controls.Add(this.wSplitContainer2);
            // 
            // wSplitContainer1.Panel2
            // 
            this.wSplitContainer1.Panel2.Controls.Add(this.wGrid1);
            this.wSplitContainer1.RaiseSplitterMovedEvent = true;
            this.wSplitContainer1.Size = new System.Drawing.Size(814, 421);
            this.wSplitContainer1.SplitterDistance = 71;
            this.wSplitContainer1.TabIndex = 3;
            this.wSplitContainer1.Tag = resources.GetObject("wSplitContainer1.Tag");
            // 
            // wSplitContainer2
            // 
            this.wSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.wSplitContainer2.Name = "wSplitContainer2";
            this.wSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // wSplitContainer2.Panel1
            // 
            this.wSplitContainer2.Panel1.Controls.Add(this.wLabel1);
            // 
            // wSplitContainer2.Panel2
            // 
            this.wSplitContainer2.Panel2.Controls.Add(this.wToolBar1);
            this.wSplitContainer2.RaiseSplitterMovedEvent = true;
            this.wSplitContainer2.Size = new System.Drawing.Size(814, 71);
            this.wSplitContainer2.SplitterDistance = 25;
            this.wSplitContainer2.TabIndex = 0;
            this.wSplitContainer2.Tag = resources.GetObject("wSplitContainer2.Tag");
            // 
            // wLabel1
            // 
            this.wLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wLabel1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.wLabel1.IsFooter = false;
            this.wLabel1.IsHeader = true;
            this.wLabel1.IsTitle = true;
            this.wLabel1.Location = new System.Drawing.Point(0, 0);
            this.wLabel1.Name = "wLabel1";
            this.wLabel1.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.Both;
            this.wLabel1.Size = new System.Drawing.Size(814, 25);
            this.wLabel1.TabIndex = 2;
            this.wLabel1.Text = "wLabel1";
            this.wLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wLabel1.Tag = resources.GetObject("wLabel1.Tag");
            // 
            // wToolBar1
            // 
            this.wToolBar1.AutoSize = false;
            this.wToolBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wToolBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveAsToolBarButton,
            this.printToolBarButton,
            this.toolStripSeparator3,
            this.addToolStripDropDownButton,
            this.createDirectoryToolBarButton,
            this.deleteToolBarButton,
            this.renameToolBarButton,
            this.toolStripSeparator1,
            this.copyToolBarButton,
            this.cutToolBarButton,
            this.pasteToolBarButton,
            this.toolStripSeparator2,
            this.publishToolStripDropDownButton,
            this.sendByMailToolBarButton,
            this.toolStripSeparator4,
            this.openInExplorerToolBarButton,
            this.refreshToolBarButton,
            this.toolStripSeparator5,
            this.setFileReadOnlyToolBarButton,
            this.setFileNotReadOnlyToolBarButton});
            this.wToolBar1.Location = new System.Drawing.Point(0, 0);
            this.wToolBar1.Name = "wToolBar1";
            this.wToolBar1.Size = new System.Drawing.Size(814, 42);
            this.wToolBar1.TabIndex = 3;
            this.wToolBar1.Tag = resources.GetObject("wToolBar1.Tag");
            this.wToolBar1.Text = "wToolBar1";
            // 
            // saveAsToolBarButton
            // 
            this.saveAsToolBarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveAsToolBarButton.Image = ((System.Drawing.Image)(resources.GetObject("saveAsToolBarButton.Image")));
            this.saveAsToolBarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveAsToolBarButton.Name = "saveAsToolBarButton";
            this.saveAsToolBarButton.Size = new System.Drawing.Size(23, 39);
            this.saveAsToolBarButton.Tag = resources.GetObject("saveAsToolBarButton.Tag");
            this.saveAsToolBarButton.Text = "wToolBarButton1";
            // 
            // printToolBarButton
            // 
            this.printToolBarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolBarButton.Image = ((System.Drawing.Image)(resources.GetObject("printToolBarButton.Image")));
            this.printToolBarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolBarButton.Name = "printToolBarButton";
            this.printToolBarButton.Size = new System.Drawing.Size(23, 39);
            this.printToolBarButton.Tag = resources.GetObject("printToolBarButton.Tag");
            this.printToolBarButton.Text = "wToolBarButton2";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 42);
            // 
            // addToolStripDropDownButton
            // 
            this.addToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.addFromScanToolStripMenuItem,
            this.addFromTemplateToolStripMenuItem});
            this.addToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("addToolStripDropDownButton.Image")));
            this.addToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addToolStripDropDownButton.Name = "addToolStripDropDownButton";
            this.addToolStripDropDownButton.Size = new System.Drawing.Size(29, 39);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.addToolStripMenuItem.Text = "Ajouter";
            // 
            // addFromScanToolStripMenuItem
            // 
            this.addFromScanToolStripMenuItem.Name = "addFromScanToolStripMenuItem";
            this.addFromScanToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.addFromScanToolStripMenuItem.Text = "Ajouter un document scanné";
            // 
            // addFromTemplateToolStripMenuItem
            // 
            this.addFromTemplateToolStripMenuItem.Name = "addFromTemplateToolStripMenuItem";
            this.addFromTemplateToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.addFromTemplateToolStripMenuItem.Text = "Ajouter à partir d\'un modèle";
            // 
            // createDirectoryToolBarButton
            // 
            this.createDirectoryToolBarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.createDirectoryToolBarButton.Image = ((System.Drawing.Image)(resources.GetObject("createDirectoryToolBarButton.Image")));
            this.createDirectoryToolBarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.createDirectoryToolBarButton.Name = "createDirectoryToolBarButton";
            this.createDirectoryToolBarButton.Size = new System.Drawing.Size(23, 39);
            this.createDirectoryToolBarButton.Tag = resources.GetObject("createDirectoryToolBarButton.Tag");
            this.createDirectoryToolBarButton.Text = "wToolBarButton1";
            // 
            // deleteToolBarButton
            // 
            this.deleteToolBarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteToolBarButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolBarButton.Image")));
            this.deleteToolBarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteToolBarButton.Name = "deleteToolBarButton";
            this.deleteToolBarButton.Size = new System.Drawing.Size(23, 39);
            this.deleteToolBarButton.Tag = resources.GetObject("deleteToolBarButton.Tag");
            this.deleteToolBarButton.Text = "wToolBarButton1";
            // 
            // renameToolBarButton
            // 
            this.renameToolBarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.renameToolBarButton.Image = ((System.Drawing.Image)(resources.GetObject("renameToolBarButton.Image")));
            this.renameToolBarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.renameToolBarButton.Name = "renameToolBarButton";
            this.renameToolBarButton.Size = new System.Drawing.Size(23, 39);
            this.renameToolBarButton.Tag = resources.GetObject("renameToolBarButton.Tag");
            this.renameToolBarButton.Text = "wToolBarButton1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 42);
            // 
            // copyToolBarButton
            // 
            this.copyToolBarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyToolBarButton.Image = ((System.Drawing.Image)(resources.GetObject("copyToolBarButton.Image")));
            this.copyToolBarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolBarButton.Name = "copyToolBarButton";
            this.copyToolBarButton.Size = new System.Drawing.Size(23, 39);
            this.copyToolBarButton.Tag = resources.GetObject("copyToolBarButton.Tag");
            this.copyToolBarButton.Text = "wToolBarButton3";
            // 
            // cutToolBarButton
            // 
            this.cutToolBarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cutToolBarButton.Image = ((System.Drawing.Image)(resources.GetObject("cutToolBarButton.Image")));
            this.cutToolBarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutToolBarButton.Name = "cutToolBarButton";
            this.cutToolBarButton.Size = new System.Drawing.Size(23, 39);
            this.cutToolBarButton.Tag = resources.GetObject("cutToolBarButton.Tag");
            this.cutToolBarButton.Text = "wToolBarButton4";
            // 
            // pasteToolBarButton
            // 
            this.pasteToolBarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pasteToolBarButton.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolBarButton.Image")));
            this.pasteToolBarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteToolBarButton.Name = "pasteToolBarButton";
            this.pasteToolBarButton.Size = new System.Drawing.Size(23, 39);
            this.pasteToolBarButton.Tag = resources.GetObject("pasteToolBarButton.Tag");
            this.pasteToolBarButton.Text = "wToolBarButton5";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 42);
            // 
            // publishToolStripDropDownButton
            // 
            this.publishToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.publishToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.publishToolStripMenuItem,
            this.publishWithScanExpertsToolStripMenuItem});
            this.publishToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("publishToolStripDropDownButton.Image")));
            this.publishToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.publishToolStripDropDownButton.Name = "publishToolStripDropDownButton";
            this.publishToolStripDropDownButton.Size = new System.Drawing.Size(29, 39);
            // 
            // publishToolStripMenuItem
            // 
            this.publishToolStripMenuItem.Name = "publishToolStripMenuItem";
            this.publishToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.publishToolStripMenuItem.Text = "Publier";
            // 
            // publishWithScanExpertsToolStripMenuItem
            // 
            this.publishWithScanExpertsToolStripMenuItem.Name = "publishWithScanExpertsToolStripMenuItem";
            this.publishWithScanExpertsToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.publishWithScanExpertsToolStripMenuItem.Text = "Publier via Sage LinkUp Scan Experts";
            // 
            // sendByMailToolBarButton
            // 
            this.sendByMailToolBarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sendByMailToolBarButton.Image = ((System.Drawing.Image)(resources.GetObject("sendByMailToolBarButton.Image")));
            this.sendByMailToolBarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sendByMailToolBarButton.Name = "sendByMailToolBarButton";
            this.sendByMailToolBarButton.Size = new System.Drawing.Size(23, 39);
            this.sendByMailToolBarButton.Tag = resources.GetObject("sendByMailToolBarButton.Tag");
            this.sendByMailToolBarButton.Text = "wToolBarButton1";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 42);
            // 
            // openInExplorerToolBarButton
            // 
            this.openInExplorerToolBarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openInExplorerToolBarButton.Image = ((System.Drawing.Image)(resources.GetObject("openInExplorerToolBarButton.Image")));
            this.openInExplorerToolBarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openInExplorerToolBarButton.Name = "openInExplorerToolBarButton";
            this.openInExplorerToolBarButton.Size = new System.Drawing.Size(23, 39);
            this.openInExplorerToolBarButton.Tag = resources.GetObject("openInExplorerToolBarButton.Tag");
            this.openInExplorerToolBarButton.Text = "wToolBarButton1";
            // 
            // refreshToolBarButton
            // 
            this.refreshToolBarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.refreshToolBarButton.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolBarButton.Image")));
            this.refreshToolBarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshToolBarButton.Name = "refreshToolBarButton";
            this.refreshToolBarButton.Size = new System.Drawing.Size(23, 39);
            this.refreshToolBarButton.Tag = resources.GetObject("refreshToolBarButton.Tag");
            this.refreshToolBarButton.Text = "wToolBarButton1";
            // 
            // wGrid1
            // 
            this.wGrid1.AllowFiltering = false;
            this.wGrid1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.wGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.wGrid1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.wGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.wGrid1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.wGrid1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.wGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.wGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ImageVerrouillageColumn,
            this.ImageTypeExtensionColumn,
            this.FileNameGedColumn,
            this.TailleColumn,
            this.TypeColumn,
            this.DateDeCreationColumn,
            this.DateDeModificationColumn});
            this.wGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wGrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.wGrid1.Location = new System.Drawing.Point(0, 0);
            this.wGrid1.Name = "wGrid1";
            this.wGrid1.RowHeadersVisible = false;
            this.wGrid1.RowTemplate.Height = 18;
            this.wGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.wGrid1.ShowCellToolTips = false;
            this.wGrid1.Size = new System.Drawing.Size(814, 346);
            this.wGrid1.TabIndex = 1;
            // 
            // ImageVerrouillageColumn
            // 
            this.ImageVerrouillageColumn.FillWeight = 30F;
            this.ImageVerrouillageColumn.Name = "ImageVerrouillageColumn";
            // 
            // ImageTypeExtensionColumn
            // 
            this.ImageTypeExtensionColumn.FillWeight = 30F;
            this.ImageTypeExtensionColumn.Name = "ImageTypeExtensionColumn";
            // 
            // FileNameGedColumn
            // 
            this.FileNameGedColumn.FillWeight = 300F;
            this.FileNameGedColumn.Name = "FileNameGedColumn";
            // 
            // TailleColumn
            // 
            this.TailleColumn.FillWeight = 75F;
            this.TailleColumn.Name = "TailleColumn";
            // 
            // TypeColumn
            // 
            this.TypeColumn.FillWeight = 125F;
            this.TypeColumn.Name = "TypeColumn";
            // 
            // DateDeCreationColumn
            // 
            this.DateDeCreationColumn.FillWeight = 150F;
            this.DateDeCreationColumn.Name = "DateDeCreationColumn";
            // 
            // DateDeModificationColumn
            // 
            this.DateDeModificationColumn.FillWeight = 150F;
            this.DateDeModificationColumn.Name = "DateDeModificationColumn";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 42);
            // 
            // setFileReadOnlyToolBarButton
            // 
            this.setFileReadOnlyToolBarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.setFileReadOnlyToolBarButton.Image = ((System.Drawing.Image)(resources.GetObject("setFileReadOnlyToolBarButton.Image")));
            this.setFileReadOnlyToolBarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.setFileReadOnlyToolBarButton.Name = "setFileReadOnlyToolBarButton";
            this.setFileReadOnlyToolBarButton.Size = new System.Drawing.Size(23, 39);
            this.setFileReadOnlyToolBarButton.Tag = resources.GetObject("setFileReadOnlyToolBarButton.Tag");
            this.setFileReadOnlyToolBarButton.Text = "wToolBarButton1";
            // 
            // setFileNotReadOnlyToolBarButton
            // 
            this.setFileNotReadOnlyToolBarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.setFileNotReadOnlyToolBarButton.Image = ((System.Drawing.Image)(resources.GetObject("setFileNotReadOnlyToolBarButton.Image")));
            this.setFileNotReadOnlyToolBarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.setFileNotReadOnlyToolBarButton.Name = "setFileNotReadOnlyToolBarButton";
            this.setFileNotReadOnlyToolBarButton.Size = new System.Drawing.Size(23, 39);
            this.setFileNotReadOnlyToolBarButton.Tag = resources.GetObject("setFileNotReadOnlyToolBarButton.Tag");
            this.setFileNotReadOnlyToolBarButton.Text = "wToolBarButton2";
            // 
            // GedDetailsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wSplitContainer1);
            this.Name = "GedDetailsControl";
            this.Size = new System.Drawing.Size(814, 421);
            ((System.Windows.Forms.SplitContainer)(this.wSplitContainer1)).Panel1.ResumeLayout(false);
            ((System.Windows.Forms.SplitContainer)(this.wSplitContainer1)).Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wSplitContainer1)).EndInit();
            this.wSplitContainer1.ResumeLayout(false);
            ((System.Windows.Forms.SplitContainer)(this.wSplitContainer2)).Panel1.ResumeLayout(false);
            ((System.Windows.Forms.SplitContainer)(this.wSplitContainer2)).Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wSplitContainer2)).EndInit();
            this.wSplitContainer2.ResumeLayout(false);
            this.wToolBar1.ResumeLayout(false);
            this.wToolBar1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Partie Designer

        private IContainer components;
        private WSplitContainer wSplitContainer1;
        private WSplitContainer wSplitContainer2;
        private WLabel wLabel1;
        private WToolBar wToolBar1;
        private WToolBarButton saveAsToolBarButton;
        private WToolBarButton printToolBarButton;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// The Enabled and Visible state of both drop-downs also follows their menu items'
        /// commands, through OwnerItem.
        /// </summary>
        private ToolStripDropDownButton addToolStripDropDownButton;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem addFromScanToolStripMenuItem;
        private ToolStripMenuItem addFromTemplateToolStripMenuItem;
        private WToolBarButton createDirectoryToolBarButton;
        private WToolBarButton deleteToolBarButton;
        private WToolBarButton renameToolBarButton;
        private ToolStripSeparator toolStripSeparator1;
        private WToolBarButton copyToolBarButton;
        private WToolBarButton cutToolBarButton;
        private WToolBarButton pasteToolBarButton;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripDropDownButton publishToolStripDropDownButton;
        private ToolStripMenuItem publishToolStripMenuItem;
        private ToolStripMenuItem publishWithScanExpertsToolStripMenuItem;
        private WToolBarButton sendByMailToolBarButton;
        private ToolStripSeparator toolStripSeparator4;
        private WToolBarButton openInExplorerToolBarButton;
        private WToolBarButton refreshToolBarButton;
        /// <summary>
        /// Handlers are attached by SetItemsGed, not here, and only on its first call.
        /// </summary>
        private GridExt wGrid1;
        private DataGridViewImageColumn ImageVerrouillageColumn;
        private DataGridViewImageColumn ImageTypeExtensionColumn;
        /// <summary>
        /// Its Name must stay equal to the field name, because cells are found with
        /// nameof(FileNameGedColumn).
        /// </summary>
        private WGridTextBoxColumn FileNameGedColumn;
        private WGridTextBoxColumn TailleColumn;
        private WGridTextBoxColumn TypeColumn;
        private WGridTextBoxColumn DateDeCreationColumn;
        private WGridTextBoxColumn DateDeModificationColumn;
        private ToolStripSeparator toolStripSeparator5;
        private WToolBarButton setFileReadOnlyToolBarButton;
        private WToolBarButton setFileNotReadOnlyToolBarButton;

        #endregion

    }
}
