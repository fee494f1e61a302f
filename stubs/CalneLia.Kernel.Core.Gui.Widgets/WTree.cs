// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's tree: draws its root item and the open items below it, one a line.</summary>
    public class WTree : Control
    {
        private const int LineHeight = 20;

        public WTree()
        {
            DoubleBuffered = true;
        }

        public TreeItem RootItem { get; set; }

        public event EventHandler<TreeItemEventArgs> ItemDoubleClick;
        public event EventHandler<TreeItemEventArgs> ItemClick;
        public event EventHandler<TreeItemContextMenuStripNeededEventArgs> ItemContextMenuStripNeeded;

        private IEnumerable<Tuple<TreeItem, int>> Visible(TreeItem item, int depth)
        {
            if (item == null) yield break;
            yield return Tuple.Create(item, depth);
            if (item.Expanded && item.Items != null)
            {
                foreach (var child in item.Items)
                foreach (var v in Visible(child, depth + 1)) yield return v;
            }
        }

        private TreeItem ItemAt(Point p)
        {
            int line = 0;
            foreach (var v in Visible(RootItem, 0))
            {
                if (p.Y >= line * LineHeight && p.Y < (line + 1) * LineHeight) return v.Item1;
                line++;
            }
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int line = 0;
            foreach (var v in Visible(RootItem, 0))
            {
                var x = 4 + v.Item2 * 16;
                var y = line * LineHeight;
                if (v.Item1.Image != null) e.Graphics.DrawImage(v.Item1.Image, x, y + 2, 16, 16);
                TextRenderer.DrawText(e.Graphics, v.Item1.Label ?? "", Font, new Point(x + 20, y + 3), ForeColor);
                v.Item1.Bounds = new Rectangle(x, y, Width - x, LineHeight);
                line++;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var item = ItemAt(e.Location);
            if (item == null) return;
            if (e.Button == MouseButtons.Right)
            {
                var args = new TreeItemContextMenuStripNeededEventArgs(item);
                ItemContextMenuStripNeeded?.Invoke(this, args);
                args.ContextMenuStrip?.Show(this, e.Location);
            }
            else
            {
                ItemClick?.Invoke(this, new TreeItemEventArgs(item));
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var item = ItemAt(e.Location);
            if (item != null) ItemDoubleClick?.Invoke(this, new TreeItemEventArgs(item));
        }
    }
}
