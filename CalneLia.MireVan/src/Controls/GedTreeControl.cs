/*
 * Shows GED folders as a tree that is filled lazily and raises SelectedItemChanged when the user
 * selects a node. The constructor wires a presenter, a GedLibrary that builds the nodes, and a
 * drag helper on the tree. Callers then drive the control through the IGedTreeView methods: they
 * set the root items and the tool bar commands and choose the folder to select. Sub-folders load
 * only when a node that still holds its placeholder child is expanded, and drag and drop is handed
 * to GedDragDropTreeView.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Forms.Ged;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.Ged;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.MireVan.Controls
{
    /// <summary>
    /// The GED folder tree: a title and a tool bar above a TreeView whose nodes carry their GedItem
    /// in Tag. Folders are loaded when a node is expanded; drops on a node go to GedDragDropTreeView.
    /// </summary>
    public class GedTreeControl : UserControl, IGedTreeView
    {
        public event EventHandler<GedViewEventArgs> SelectedItemChanged;

        private WSplitContainer wSplitContainer1;
        private WSplitContainer wSplitContainer2;
        private WLabel wLabel1;
        private WToolBar wToolBar1;
        private TreeView treeView1;
        /// <summary>
        /// This is true only while the code itself sets SelectedNode, so AfterSelect does not raise
        /// SelectedItemChanged for that change.
        /// </summary>
        private bool updatingSelection;

        public GedTreeControl()
        {
            // The order matters. The drag helper needs the tree made by InitializeComponent,
            // GedLibrary needs the presenter's GedService, and the drag-drop handler needs all of
            // them before it is attached to the helper.
            InitializeComponent();
            GedExtensions = new GedExtensions();
            GedDatasToDrag = new GedDatasToDrag(treeView1);
            Presenter = new GedTreePresenter(this);
            GedLibrary = new GedLibrary(GedExtensions, Presenter.GedService);
            GedDatasToDrag.GedDragDropTreeView = new GedDragDropTreeView(GedDatasToDrag, GedExtensions, GedLibrary, Presenter);
        }

        public GedDatasToDrag GedDatasToDrag { get; }
        private GedTreePresenter Presenter { get; }
        private GedExtensions GedExtensions { get; }
        private GedLibrary GedLibrary { get; }
        /// <summary>
        /// Buttons are keyed by command name so HideCommands can find them. A repeated name keeps
        /// only the last button in the map, while every button stays on the tool bar.
        /// </summary>
        private Dictionary<GedTreePresenter.CommandName, ToolStripButton> Buttons { get; } = new Dictionary<GedTreePresenter.CommandName, ToolStripButton>();

        /// <summary>
        /// This is null when no node is selected or when the node's Tag is not a GedItem.
        /// </summary>
        public GedItem SelectedItem => treeView1.SelectedNode?.Tag as GedItem;

        public WSplitContainer GetWSplitContainer1() => wSplitContainer1;
        public WSplitContainer GetWSplitContainer2() => wSplitContainer2;
        public WToolBar GetWToolBar1() => wToolBar1;

        public void SetCompanyCodeGed(string companyCode) => Presenter.SetCompanyCodeGed(companyCode);

        public void SetEventAggregator(EventAggregator eventAggregator) => Presenter.SetEventAggregator(eventAggregator);

        public void SetTitle(string title) => wLabel1.Text = title;

        public void SetRootItems(List<GedItem> items)
        {
            // BeginUpdate stops redrawing while the tree is rebuilt; a null list just leaves the
            // tree empty.
            treeView1.BeginUpdate();
            treeView1.Nodes.Clear();
            items?.ForEach(i => treeView1.Nodes.Add(GedLibrary.CreateTreeNode(i)));
            treeView1.EndUpdate();
        }

        public void SetCommands(Dictionary<GedTreePresenter.CommandName, ICommand> commands)
        {
            foreach (var pair in commands)
            {
                var command = pair.Value;
                // After creation only IsEnabled is followed; the icon and the tooltip are copied
                // once, here.
                var button = new WToolBarButton { Image = command.Icon, ToolTipText = command.ToolTip, Enabled = command.IsEnabled, DisplayStyle = ToolStripItemDisplayStyle.Image };
                button.Click += (s, e) => command.Execute();
                command.PropertyChanged += (s, e) =>
                {
                    if (e.PropertyName == nameof(ICommand.IsEnabled))
                    {
                        button.Enabled = ((ICommand)s).IsEnabled;
                    }
                };
                wToolBar1.Items.Add(button);
                Buttons[pair.Key] = button;
            }
        }

        public void HideCommands(List<GedTreePresenter.CommandName> commandNames)
        {
            // Names that have no button are skipped, and the buttons are hidden, not removed.
            commandNames.ForEach(n => { if (Buttons.TryGetValue(n, out var button)) button.Visible = false; });
        }

        public void UpdateFolderItem(GedItem item)
        {
            var node = FindNode(treeView1.Nodes, item.Path);
            if (node != null)
            {
                node.Tag = item;
                node.Text = item.Text;
                FillNode(node, item);
            }
        }

        /// <summary>The node of the item opened elsewhere is selected without raising SelectedItemChanged again.</summary>
        public void UpdateSelectedFolderItem(GedItem item, bool fromList)
        {
            var node = FindNode(treeView1.Nodes, item.Path);
            if (node == null)
            {
                return;
            }
            node.Tag = item;
            // When the request comes from the list, the node's children are rebuilt and shown;
            // from anywhere else only its Tag changes.
            if (fromList)
            {
                FillNode(node, item);
                node.Expand();
            }
            updatingSelection = true;
            treeView1.SelectedNode = node;
            updatingSelection = false;
        }

        /// <summary>
        /// Searches depth-first over the nodes already built, checking a parent before its children
        /// and matching paths without regard to case. A folder below a node that was never expanded
        /// exists only as a placeholder with no Tag, so its path gives null.
        /// </summary>
        private TreeNode FindNode(TreeNodeCollection nodes, string path)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag is GedItem item && string.Equals(item.Path, path, StringComparison.OrdinalIgnoreCase))
                {
                    return node;
                }
                var found = FindNode(node.Nodes, path);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private void FillNode(TreeNode node, GedItem item)
        {
            // Only folder items become child nodes. A null Items leaves the node with no children,
            // so no placeholder remains to trigger loading on expand.
            node.Nodes.Clear();
            item.Items?.ForEach(i =>
            {
                if (GedLibrary.IsFolderSubType(i.Type))
                {
                    node.Nodes.Add(GedLibrary.CreateTreeNode(i));
                }
            });
        }

        private void TreeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // CreateTreeNode leaves one empty child on a folder whose sub-folders are not loaded yet.
            if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null && e.Node.Tag is GedItem item)
            {
                // The placeholder is replaced by the loaded sub-folders and the Tag by the loaded
                // item, so later expands skip this load.
                var loaded = Presenter.GedService.InitializeItem((GedItem)item.Clone(), GedLoadItemUpdate.ItemValues, GedTreeRecurse.SubTree);
                e.Node.Tag = loaded;
                FillNode(e.Node, loaded);
            }
        }

        private void TreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!updatingSelection && e.Node?.Tag is GedItem item)
            {
                SelectedItemChanged?.Invoke(this, new GedViewEventArgs(item));
            }
        }

        private void TreeView1_DragOver(object sender, DragEventArgs e)
        {
            // The drag effect is set before the drag-drop handler runs, on every move over the
            // tree.
            GedLibrary.SetDragEffect(e);
            GedDatasToDrag.GedDragDropTreeView.WTreeView1_DragOver(sender, e);
        }

        private void TreeView1_DragDrop(object sender, DragEventArgs e)
        {
            GedDatasToDrag.GedDragDropTreeView.WTreeView1_DragDrop(sender, e);
            GedDatasToDrag.GedDragDropTreeView.SetOldColorsAndNewElementsToLastNodeDroped();
        }

        /// <summary>
        /// Uses horizontal splits: the title (25 px) sits above the tool bar in a 71 px top band,
        /// with the tree below. HideSelection false keeps the selected node visible when the tree
        /// loses focus, and AllowDrop lets the drag events reach their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            wSplitContainer1 = new WSplitContainer();
            wSplitContainer2 = new WSplitContainer();
            wLabel1 = new WLabel();
            wToolBar1 = new WToolBar();
            treeView1 = new TreeView();
            wSplitContainer1.Dock = DockStyle.Fill;
            wSplitContainer1.Orientation = Orientation.Horizontal;
            wSplitContainer1.Panel1.Controls.Add(wSplitContainer2);
            wSplitContainer1.Panel2.Controls.Add(treeView1);
            wSplitContainer1.Size = new System.Drawing.Size(303, 451);
            wSplitContainer1.SplitterDistance = 71;
            wSplitContainer2.Dock = DockStyle.Fill;
            wSplitContainer2.Orientation = Orientation.Horizontal;
            wSplitContainer2.Panel1.Controls.Add(wLabel1);
            wSplitContainer2.Panel2.Controls.Add(wToolBar1);
            wSplitContainer2.Size = new System.Drawing.Size(303, 71);
            wSplitContainer2.SplitterDistance = 25;
            wLabel1.Dock = DockStyle.Fill;
            wToolBar1.Dock = DockStyle.Fill;
            treeView1.Name = "treeView1";
            treeView1.Dock = DockStyle.Fill;
            treeView1.HideSelection = false;
            treeView1.AllowDrop = true;
            treeView1.BeforeExpand += TreeView1_BeforeExpand;
            treeView1.AfterSelect += TreeView1_AfterSelect;
            treeView1.DragOver += TreeView1_DragOver;
            treeView1.DragDrop += TreeView1_DragDrop;
            Controls.Add(wSplitContainer1);
            Name = "GedTreeControl";
            Size = new System.Drawing.Size(303, 451);
        }
    }
}
