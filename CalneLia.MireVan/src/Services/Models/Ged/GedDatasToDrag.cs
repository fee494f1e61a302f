using System.Collections.Generic;
using System.Windows.Forms;
using CalneLia.MireVan.Forms.Ged;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Services.Models.Ged
{
    /// <summary>What is being dragged: file paths from outside, items of the list.</summary>
    public enum GedModeDatasToDrag
    {
        None,
        PathesDragged,
        PathesAndItemsDragged
    }

    /// <summary>
    /// The drag and drop shared by the folder tree and the file list: what is dragged, what the
    /// drop did (copy or move), and the split containers of both controls.
    /// </summary>
    public class GedDatasToDrag
    {
        public GedDatasToDrag(TreeView treeView)
        {
            TreeView = treeView;
            InitializeLists(GedModeDatasToDrag.None);
        }

        public TreeView TreeView { get; set; }

        /// <summary>The tree's drag and drop, when the tree takes part in it.</summary>
        public GedDragDropTreeView GedDragDropTreeView { get; set; }
        public GedModeDatasToDrag Mode { get; private set; }
        public List<string> PathsDragged { get; set; }
        public List<GedItem> ItemsDragged { get; set; }
        public List<string> PathsCopied { get; set; }
        public List<GedItem> ItemsCopied { get; set; }
        public DragDropEffects Effect { get; private set; }
        public GedSplitContainers GedSplitContainersTreeCtrl { get; } = new GedSplitContainers();
        public GedSplitContainers GedSplitContainersDetailsCtrl { get; } = new GedSplitContainers();

        /// <summary>Starts a drag of that kind with empty lists.</summary>
        public void InitializeLists(GedModeDatasToDrag mode)
        {
            Mode = mode;
            PathsDragged = new List<string>();
            ItemsDragged = new List<GedItem>();
            PathsCopied = new List<string>();
            ItemsCopied = new List<GedItem>();
            Effect = DragDropEffects.None;
        }

        public void SetListOfFilesDragged(List<string> paths, List<GedItem> items)
        {
            PathsDragged = paths ?? new List<string>();
            ItemsDragged = items ?? new List<GedItem>();
        }

        public void SetEffectDragDropCopy(DragDropEffects effect)
        {
            Effect = effect;
        }

        public bool IsEffectDragDropCopy()
        {
            return (Effect & DragDropEffects.Copy) == DragDropEffects.Copy;
        }

        public bool IsEffectDragDropMove()
        {
            return (Effect & DragDropEffects.Move) == DragDropEffects.Move && !IsEffectDragDropCopy();
        }

        /// <summary>Whether the tree accepts a drop.</summary>
        public void SetTreeViewAllowDrop(bool allowDrop)
        {
            if (TreeView != null)
            {
                TreeView.AllowDrop = allowDrop;
            }
        }

        /// <summary>The split containers of both controls keep their toolbars shown.</summary>
        public void SetSizeSplitContainers()
        {
            if (GedSplitContainersTreeCtrl.WSplitContainer1 != null)
            {
                GedSplitContainersTreeCtrl.SetPanelMinSize();
            }
            if (GedSplitContainersDetailsCtrl.WSplitContainer1 != null)
            {
                GedSplitContainersDetailsCtrl.SetPanelMinSize();
            }
        }
    }
}
