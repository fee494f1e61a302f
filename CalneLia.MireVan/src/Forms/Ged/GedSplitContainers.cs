/*
 * Holds two split containers and a toolbar, and derives minimum panel sizes from their current
 * sizes.
 */
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.MireVan.Forms.Ged
{
    public class GedSplitContainers
    {
        public GedSplitContainers()
        {
        }

        public GedSplitContainers(WSplitContainer wSplitContainer1, WSplitContainer wSplitContainer2, WToolBar wToolBar1)
        {
            WSplitContainer1 = wSplitContainer1;
            WSplitContainer2 = wSplitContainer2;
            WToolBar1 = wToolBar1;
        }

        public WSplitContainer WSplitContainer1 { get; set; }
        public WSplitContainer WSplitContainer2 { get; set; }
        private WToolBar WToolBar1 { get; set; }

        public void SetProperties(WSplitContainer wSplitContainer1, WSplitContainer wSplitContainer2, WToolBar wToolBar1)
        {
            WSplitContainer1 = wSplitContainer1;
            WSplitContainer2 = wSplitContainer2;
            WToolBar1 = wToolBar1;
        }

        /// <summary>
        /// All three references must be set first, through the three-argument constructor or
        /// SetProperties. Example: a toolbar 25 high sets WSplitContainer2.Panel2MinSize to 25, and
        /// a WSplitContainer2 that is 300 high sets WSplitContainer1.Panel1MinSize to 300.
        /// </summary>
        public void SetPanelMinSize()
        {
            WSplitContainer2.Panel2MinSize = WToolBar1.Size.Height;
            WSplitContainer1.Panel1MinSize = WSplitContainer2.Size.Height;
        }
    }
}
