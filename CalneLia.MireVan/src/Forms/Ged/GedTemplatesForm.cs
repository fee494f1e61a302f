/*
 * Runs the GED templates settings window as a view driven by a presenter. The presenter is built
 * at the end of the constructor, drives the window through the IGedTemplatesView methods and hears
 * user actions through its events. Templates fill the list. The selected template's items become a
 * tree whose nodes keep their item in Tag, and a numeric box holds the accounting periods count.
 * The initializing flag mutes the list and count change events while the window fills them itself.
 * Each command passed in is bound to a toolbar button or menu item that follows its enabled state,
 * icon and tooltip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalneLia.MireVan.Controls.Ged;
using CalneLia.MireVan.Services.Models;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.MireVan.Forms.Ged
{
    /// <summary>
    /// GED templates settings: the local templates on the left, the selected template's folders as
    /// a tree on the right (renamed in place), and the number of accounting periods to create
    /// folders for. Commands come from the presenter, bound to the toolbar and the tree's menu.
    /// </summary>
    public class GedTemplatesForm : WWindow, IGedTemplatesView
    {
        /// <summary>
        /// True while the code itself fills the template list or sets the count box, so their
        /// change handlers raise no view events.
        /// </summary>
        private bool initializing;

        public GedTemplatesForm()
        {
            InitializeComponent();

            Icon = Properties.Resources.App;
            SetTitle("GED - Paramétrage des modèles");
            KeyPreview = true;

            this.templatesListBox.SelectedIndexChanged += (s, e) =>
            {
                if (!this.initializing)
                    this.SelectedTemplateChanged?.Invoke(this, EventArgs.Empty);
            };
            this.templateTreeView.AfterSelect += (s, e) => this.SelectedTemplateItemChanged?.Invoke(this, EventArgs.Empty);
            this.templateTreeView.BeforeLabelEdit += TemplateTreeView_BeforeLabelEdit;
            this.templateTreeView.AfterLabelEdit += TemplateTreeView_AfterLabelEdit;
            // A right click selects the clicked node first, so the context menu's commands act,
            // through SelectedTemplateItem, on the node under the mouse.
            this.templateTreeView.NodeMouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Right)
                    this.templateTreeView.SelectedNode = e.Node;
            };
            this.accountingPeriodsCountUpDown.ValueChanged += (s, e) =>
            {
                if (!this.initializing)
                    this.AccountingPeriodsCountChanged?.Invoke(this, EventArgs.Empty);
            };

            // Built once the controls and handlers exist, so the presenter can use the view and
            // its events from the start.
            Presenter = new GedTemplatesPresenter(this);
        }

        private GedTemplatesPresenter Presenter { get; }

        #region IGedTemplatesView

        /// <summary>
        /// Null when nothing is selected or the selected entry is not a GedTemplate.
        /// </summary>
        public GedTemplate SelectedTemplate => this.templatesListBox.SelectedItem as GedTemplate;

        /// <summary>
        /// Read back from the Tag that NewNode set on each node; null with no node selected.
        /// </summary>
        public GedTemplateItem SelectedTemplateItem => this.templateTreeView.SelectedNode?.Tag as GedTemplateItem;

        /// <summary>
        /// The box's value is a decimal kept between 1 and 99 by InitializeComponent, so the cast
        /// to int loses nothing.
        /// </summary>
        public int AccountingPeriodsCount => (int)this.accountingPeriodsCountUpDown.Value;

        public event EventHandler SelectedTemplateChanged;
        public event EventHandler SelectedTemplateItemChanged;
        public event EventHandler<GedTemplateItemEditEventArgs> EditingTemplateItem;
        public event EventHandler<GedTemplateItemEditEventArgs> EditedTemplateItem;
        public event EventHandler AccountingPeriodsCountChanged;

        public void SetCreateTemplateCommand(Commands.ICommand command) => Bind(command, this.createTemplateButton);
        public void SetSaveTemplateCommand(Commands.ICommand command) => Bind(command, this.saveTemplateButton);
        public void SetDeleteTemplateCommand(Commands.ICommand command) => Bind(command, this.deleteTemplateButton);
        public void SetCreateTemplateItemCommand(Commands.ICommand command) => Bind(command, this.createItemMenuItem);
        public void SetDeleteTemplateItemCommand(Commands.ICommand command) => Bind(command, this.deleteItemMenuItem);
        public void SetCopyTemplateItemCommand(Commands.ICommand command) => Bind(command, this.copyItemMenuItem);
        public void SetCutTemplateItemCommand(Commands.ICommand command) => Bind(command, this.cutItemMenuItem);
        public void SetPasteTemplateItemCommand(Commands.ICommand command) => Bind(command, this.pasteItemMenuItem);
        public void SetRenameTemplateItemCommand(Commands.ICommand command) => Bind(command, this.renameItemMenuItem);

        /// <summary>Lists the templates and selects the default one (the first when none is given).</summary>
        public void InitializeTemplates(List<GedTemplate> templates, GedTemplate defaultTemplate)
        {
            // Filling with the flag set keeps the clearing and adding from raising
            // SelectedTemplateChanged.
            this.initializing = true;
            this.templatesListBox.Items.Clear();
            this.templatesListBox.Items.AddRange(templates.Cast<object>().ToArray());
            this.initializing = false;
            // The default is matched by Name, not by reference. With templates A and B, a default
            // named B selects B, while a default named C or a null default selects A.
            var selected = templates.FirstOrDefault(t => t.Name == defaultTemplate?.Name) ?? templates.FirstOrDefault();
            // Setting SelectedItem raises SelectedTemplateChanged through the list handler. With
            // an empty list there is nothing to select, so the event is raised directly and
            // SelectedTemplate reads null.
            if (selected != null)
                this.templatesListBox.SelectedItem = selected;
            else
                this.SelectedTemplateChanged?.Invoke(this, EventArgs.Empty);
        }

        public void InitializeAccountingPeriodsCount(int count)
        {
            this.initializing = true;
            // Clamps into the box's range first, because NumericUpDown.Value throws outside
            // Minimum to Maximum: 0 becomes 1 and 150 becomes 99.
            this.accountingPeriodsCountUpDown.Value = Math.Max(this.accountingPeriodsCountUpDown.Minimum, Math.Min(this.accountingPeriodsCountUpDown.Maximum, count));
            this.initializing = false;
        }

        /// <summary>Shows the template's folders (none for no template), its root selected.</summary>
        public void UpdateTemplate(GedTemplate template)
        {
            // BeginUpdate and EndUpdate wrap the rebuild so the tree repaints once at the end.
            this.templateTreeView.BeginUpdate();
            this.templateTreeView.Nodes.Clear();
            if (template != null)
            {
                var root = NewNode(template.Root);
                this.templateTreeView.Nodes.Add(root);
                root.Expand();
                // Selecting the root raises AfterSelect, so SelectedTemplateItemChanged fires with
                // the root item.
                this.templateTreeView.SelectedNode = root;
            }
            this.templateTreeView.EndUpdate();
        }

        /// <summary>Builds the item's node again from the item (its text and its folders).</summary>
        public void RefreshTemplateItem(GedTemplateItem templateItem, bool selectItem)
        {
            // A null item, or one whose node is not in the tree, leaves the tree unchanged.
            var node = FindNode(templateItem);
            if (node == null)
                return;
            node.Text = templateItem.Text;
            // Children are rebuilt from the item's Items list, so added, removed or moved folders
            // show up. A null list gives no children.
            node.Nodes.Clear();
            foreach (var item in templateItem.Items ?? new List<GedTemplateItem>())
                node.Nodes.Add(NewNode(item));
            node.Expand();
            if (selectItem)
                this.templateTreeView.SelectedNode = node;
        }

        public void EditTemplateItem(GedTemplateItem templateItem)
        {
            var node = FindNode(templateItem);
            if (node == null)
                return;
            this.templateTreeView.SelectedNode = node;
            // Starts the in-place rename, which then runs through the same label-edit handlers as
            // a user's edit.
            node.BeginEdit();
        }

        public void SelectTemplateItem(GedTemplateItem templateItem)
        {
            var node = FindNode(templateItem);
            if (node != null)
                this.templateTreeView.SelectedNode = node;
        }

        #endregion

        /// <summary>
        /// Recursively turns an item and all its descendants into nodes, each keeping its item in
        /// Tag for FindNode's lookup.
        /// </summary>
        private static TreeNode NewNode(GedTemplateItem item)
        {
            var node = new TreeNode(item.Text) { Tag = item };
            foreach (var child in item.Items ?? new List<GedTemplateItem>())
                node.Nodes.Add(NewNode(child));
            return node;
        }

        private TreeNode FindNode(GedTemplateItem templateItem)
        {
            // Walks the tree depth-first, each node before its children. Tag is compared with ==
            // on object, so the match is by reference, not by text.
            IEnumerable<TreeNode> All(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
            return templateItem == null ? null : All(this.templateTreeView.Nodes).FirstOrDefault(n => n.Tag == templateItem);
        }

        private void TemplateTreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // The handler gets the item and its current text and can set Cancel to keep the edit
            // from opening.
            var args = new GedTemplateItemEditEventArgs(e.Node.Tag as GedTemplateItem, e.Node.Text);
            this.EditingTemplateItem?.Invoke(this, args);
            e.CancelEdit = args.Cancel;
        }

        private void TemplateTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A null label means the edit was left without a change.
            if (e.Label == null)
                return;
            // The handler gets the new label. Setting Cancel rejects it, and the node keeps its
            // old text.
            var args = new GedTemplateItemEditEventArgs(e.Node.Tag as GedTemplateItem, e.Label);
            this.EditedTemplateItem?.Invoke(this, args);
            e.CancelEdit = args.Cancel;
        }

        /// <summary>
        /// Copies the command's icon, tooltip and shortcut text onto the item only where they are
        /// set, and enables the item as the command is. The shortcut is only displayed, not
        /// registered as a key. A click runs Execute, and PropertyChanged keeps Enabled, Image and
        /// ToolTipText in step.
        /// </summary>
        private static void Bind(Commands.ICommand command, ToolStripItem item)
        {
            if (command.Icon != null)
                item.Image = command.Icon;
            if (!string.IsNullOrEmpty(command.ToolTip))
                item.ToolTipText = command.ToolTip;
            // Keys.None shows no shortcut; any other key is shown as KeysConverter writes it.
            if (item is ToolStripMenuItem menuItem)
                menuItem.ShortcutKeyDisplayString = command.ShortcutKey == Keys.None ? null : new KeysConverter().ConvertToString(command.ShortcutKey);
            item.Enabled = command.IsEnabled;
            item.Click += (s, e) => command.Execute();
            command.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "IsEnabled") item.Enabled = command.IsEnabled;
                // Property names are matched as literal strings, so they must be exactly those the
                // command raises.
                if (e.PropertyName == "Icon") item.Image = command.Icon;
                if (e.PropertyName == "ToolTip") item.ToolTipText = command.ToolTip;
            };
        }

        #region Designer code

        private IContainer components;
        private WToolBar wToolBar1;
        private ToolStripButton createTemplateButton;
        private ToolStripButton saveTemplateButton;
        private ToolStripButton deleteTemplateButton;
        private SplitContainer splitContainer;
        private ListBox templatesListBox;
        private TreeView templateTreeView;
        private ContextMenuStrip templateItemMenu;
        private ToolStripMenuItem createItemMenuItem;
        private ToolStripMenuItem renameItemMenuItem;
        private ToolStripMenuItem deleteItemMenuItem;
        private ToolStripMenuItem copyItemMenuItem;
        private ToolStripMenuItem cutItemMenuItem;
        private ToolStripMenuItem pasteItemMenuItem;
        private Panel periodsPanel;
        private Label accountingPeriodsCountLabel;
        private NumericUpDown accountingPeriodsCountUpDown;

        protected override void Dispose(bool disposing)
        {
            // Disposes the container holding the context menu when called from Dispose rather than
            // a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: a toolbar, a split container with the list on the left and the
        /// editable tree on the right, and a bottom panel for the periods count. The container is
        /// added first and the toolbar last. WinForms docks in reverse order of addition, so the
        /// toolbar takes the top, the panel the bottom, and the split container fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.wToolBar1 = new WToolBar();
            this.createTemplateButton = new ToolStripButton { Name = "createTemplateButton", Text = "Nouveau modèle" };
            this.saveTemplateButton = new ToolStripButton { Name = "saveTemplateButton", Text = "Enregistrer" };
            this.deleteTemplateButton = new ToolStripButton { Name = "deleteTemplateButton", Text = "Supprimer" };
            this.splitContainer = new SplitContainer();
            this.templatesListBox = new ListBox();
            this.templateTreeView = new TreeView();
            this.templateItemMenu = new ContextMenuStrip(this.components);
            this.createItemMenuItem = new ToolStripMenuItem { Name = "createItemMenuItem", Text = "Nouveau dossier" };
            this.renameItemMenuItem = new ToolStripMenuItem { Name = "renameItemMenuItem", Text = "Renommer" };
            this.deleteItemMenuItem = new ToolStripMenuItem { Name = "deleteItemMenuItem", Text = "Supprimer" };
            this.copyItemMenuItem = new ToolStripMenuItem { Name = "copyItemMenuItem", Text = "Copier" };
            this.cutItemMenuItem = new ToolStripMenuItem { Name = "cutItemMenuItem", Text = "Couper" };
            this.pasteItemMenuItem = new ToolStripMenuItem { Name = "pasteItemMenuItem", Text = "Coller" };
            this.periodsPanel = new Panel();
            this.accountingPeriodsCountLabel = new Label();
            this.accountingPeriodsCountUpDown = new NumericUpDown();
            ((ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((ISupportInitialize)(this.accountingPeriodsCountUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // wToolBar1
            // 
            this.wToolBar1.GripStyle = ToolStripGripStyle.Hidden;
            this.wToolBar1.Name = "wToolBar1";
            this.wToolBar1.Items.AddRange(new ToolStripItem[] { this.createTemplateButton, this.saveTemplateButton, this.deleteTemplateButton });
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.SplitterDistance = 200;
            this.splitContainer.Panel1.Controls.Add(this.templatesListBox);
            this.splitContainer.Panel2.Controls.Add(this.templateTreeView);
            // 
            // templatesListBox
            // 
            this.templatesListBox.Dock = DockStyle.Fill;
            this.templatesListBox.Name = "templatesListBox";
            // 
            // templateTreeView
            // 
            this.templateTreeView.Dock = DockStyle.Fill;
            this.templateTreeView.HideSelection = false;
            this.templateTreeView.LabelEdit = true;
            this.templateTreeView.Name = "templateTreeView";
            this.templateTreeView.ContextMenuStrip = this.templateItemMenu;
            // 
            // templateItemMenu
            // 
            this.templateItemMenu.Items.AddRange(new ToolStripItem[] { this.createItemMenuItem, this.renameItemMenuItem, this.deleteItemMenuItem, new ToolStripSeparator(), this.copyItemMenuItem, this.cutItemMenuItem, this.pasteItemMenuItem });
            // 
            // periodsPanel
            // 
            this.periodsPanel.Dock = DockStyle.Bottom;
            this.periodsPanel.Height = 32;
            this.periodsPanel.Name = "periodsPanel";
            this.periodsPanel.Controls.Add(this.accountingPeriodsCountUpDown);
            this.periodsPanel.Controls.Add(this.accountingPeriodsCountLabel);
            this.accountingPeriodsCountLabel.AutoSize = true;
            this.accountingPeriodsCountLabel.Location = new Point(8, 8);
            this.accountingPeriodsCountLabel.Text = "Nombre d'exercices comptables :";
            this.accountingPeriodsCountUpDown.Location = new Point(200, 5);
            this.accountingPeriodsCountUpDown.Minimum = 1;
            this.accountingPeriodsCountUpDown.Maximum = 99;
            this.accountingPeriodsCountUpDown.Width = 60;
            this.accountingPeriodsCountUpDown.Name = "accountingPeriodsCountUpDown";
            // 
            // GedTemplatesForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(700, 500);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.periodsPanel);
            this.Controls.Add(this.wToolBar1);
            this.Name = "GedTemplatesForm";
            this.Text = "GedTemplatesForm";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.accountingPeriodsCountUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
