/*
 * Shows one rendered page of a document at a time in a WinForms control, with a toolbar for zoom
 * (held as a dots-per-inch value) and for moving to the previous or next page. The control itself
 * only keeps view state and raises FileChanged, PageNumberChanged and DotsPerInchChanged. A
 * presenter, created in the constructor except at design time, reacts to those events by loading
 * the document and rendering pages. It then calls back UpdateDocument and UpdatePage, which move
 * onto the UI thread with BeginInvoke when called from another thread. Each new image is centred
 * in the scrolling panel.
 */
using CalneLia.Core.Model.Common;
using CalneLia.MireVan.Events;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Widgets;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.MireVan.Controls
{
    public class GedDocumentViewerControl : UserControl, IGedDocumentViewerView, IView
    {
        /// <summary>
        /// Step used by the numeric box's own spin arrows (72 per click), while the toolbar zoom
        /// buttons step by 25 through ChangeZoom.
        /// </summary>
        private const int zoomIncrement = 72;
        private string file;
        private int pageNumber;
        /// <summary>
        /// Captured once in the constructor from LicenseManager.UsageMode; when true, the presenter
        /// is not created and the toolbar icons are not loaded from resources.
        /// </summary>
        private bool designMode;

        private IContainer components;
        private WToolBar wToolBar1;
        private WPanel wLayoutPanel;
        private ToolStripButton zoomOutToolStripButton;
        private ToolStripButton zoomInToolStripButton;
        private PictureBox renderedDocPictureBox;
        private WToolBarNumericUpDown wToolBarNumericUpDown1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton previousPageToolStripButton;
        private ToolStripTextBox pageNumberToolStripTextBox;
        private ToolStripButton nextPageToolStripButton;

        public GedDocumentViewerControl()
        {
            this.designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            InitializeComponent();
            // Must run after InitializeComponent because it reconfigures the toolbar items created
            // there.
            InitializeComponent2();
            if (!this.designMode)
            {
                // Created last because the presenter subscribes to this control's events and reads
                // its toolbar value.
                this.Presenter = new GedDocumentViewerPresenter(this);
            }
        }

        private GedDocumentViewerPresenter Presenter { get; }

        public string File
        {
            get { return this.file; }
            set
            {
                // Assigning the path already held raises nothing, so the document is not reloaded.
                if (this.file != value)
                {
                    this.file = value;
                    OnFileChanged();
                }
            }
        }

        public IDocument Document { get; private set; }

        public int PageNumber
        {
            get { return this.pageNumber; }
            set
            {
                // The text and buttons are refreshed before PageNumberChanged is raised, so the
                // toolbar is current when the presenter renders the page; the range 1..PageCount
                // is kept only by the Enabled state of the previous/next buttons.
                if (this.pageNumber != value)
                {
                    this.pageNumber = value;
                    UpdatePageNumber();
                    OnPageNumberChanged();
                }
            }
        }

        /// <summary>
        /// Zero when no document is loaded, which blanks the page text and disables both page
        /// buttons.
        /// </summary>
        public int PageCount => Document?.PageCount ?? 0;

        public int DotsPerInch
        {
            // The zoom value lives only in the numeric box; its decimal Value is truncated to int,
            // and assigning a new value raises ValueChanged and, through it, DotsPerInchChanged.
            get => (int)wToolBarNumericUpDown1.NumericUpDownControl.Value;
            set
            {
                if (this.DotsPerInch != value)
                {
                    wToolBarNumericUpDown1.NumericUpDownControl.Value = value;
                }
            }
        }

        public event EventHandler FileChanged;

        protected virtual void OnFileChanged()
        {
            this.FileChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler PageNumberChanged;

        protected virtual void OnPageNumberChanged()
        {
            this.PageNumberChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler DotsPerInchChanged;

        protected virtual void OnDotPerInchChanged()
        {
            this.DotsPerInchChanged?.Invoke(this, EventArgs.Empty);
        }

        private void InitializeComponent2()
        {
            // The four icons are added in the order that the ImageIndex values 0 to 3 below rely
            // on; at design time the list stays empty.
            var imageList = new ImageList();
            if (!this.designMode)
            {
                imageList.Images.Add(CoalaImage.GetResourceFromName("zoom_out_24"));
                imageList.Images.Add(CoalaImage.GetResourceFromName("zoom_in_24"));
                imageList.Images.Add(CoalaImage.GetResourceFromName("previous"));
                imageList.Images.Add(CoalaImage.GetResourceFromName("next"));
            }
            imageList.ImageSize = new Size(24, 24);

            wToolBar1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            wToolBar1.Padding = new Padding(0, 5, 0, 5);
            wToolBar1.Height = 40;
            wToolBar1.ImageScalingSize = new Size(24, 24);
            wToolBar1.AutoSize = false;
            wToolBar1.ImageList = imageList;

            zoomOutToolStripButton.ImageIndex = 0;
            zoomInToolStripButton.ImageIndex = 1;
            previousPageToolStripButton.ImageIndex = 2;
            nextPageToolStripButton.ImageIndex = 3;

            wToolBarNumericUpDown1.NumericUpDownControl.Increment = zoomIncrement;
            // Zoom is limited to 10..200; ChangeZoom and the zoom button states read these bounds
            // back from the control.
            wToolBarNumericUpDown1.NumericUpDownControl.Minimum = 10;
            wToolBarNumericUpDown1.NumericUpDownControl.Maximum = 200;

            foreach (var item in this.wToolBar1.Items)
            {
                ((ToolStripItem)item).Margin = new Padding(4, 0, 4, 0);
            }
        }

        public void SetCompanyCodeGed(string companyCode) => Presenter?.SetCompanyCodeGed(companyCode);

        public void SetEventAggregator(EventAggregator eventAggregator) => Presenter?.SetEventAggregator(eventAggregator);

        public void UpdateDocument(IDocument document)
        {
            // Callers may run on a worker thread; BeginInvoke queues the update and returns before
            // the document has been applied.
            Action action = () => UpdateDocumentCore(document);
            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        private void UpdateDocumentCore(IDocument document)
        {
            // The field is reset without going through the setter so that the following PageNumber
            // = 1 always counts as a change. For example, if the old document was on page 1, the
            // page text still refreshes and PageNumberChanged still makes the presenter render
            // page 1 of the new document.
            this.pageNumber = 0;
            this.Document = document;
            this.PageNumber = 1;
        }

        public void UpdatePage(Image image)
        {
            Action action = () => UpdatePageCore(image);
            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        private void UpdatePageCore(Image image)
        {
            var cursor = this.renderedDocPictureBox.Cursor;
            this.renderedDocPictureBox.Cursor = Cursors.WaitCursor;

            // Assigning null clears the picture; SetLayout then returns without moving the box.
            this.renderedDocPictureBox.Image = image;

            this.renderedDocPictureBox.Cursor = cursor;

            // Must follow the image assignment because the box is sized and placed from the new
            // image.
            SetLayout();
        }

        private void UpdatePageNumber()
        {
            Action action = () => UpdatePageNumberCore();
            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        private void UpdatePageNumberCore()
        {
            // Example: page 2 of 5 shows "2 sur 5" with both buttons enabled, while page 5 of 5
            // disables next. With a null document PageNumber is 1 and PageCount is 0, so the text
            // is empty and both buttons are disabled.
            this.pageNumberToolStripTextBox.Text = this.PageCount == 0 ? string.Empty : this.PageNumber + " sur " + this.PageCount;
            this.previousPageToolStripButton.Enabled = this.PageNumber > 1;
            this.nextPageToolStripButton.Enabled = this.PageNumber < this.PageCount;
        }

        /// <summary>
        /// Sizes the picture box to the image and centres it in the panel. Example: panel width 626
        /// and image width 400 give x = 113, plus the scroll offset and 5. An image wider than the
        /// panel is clamped to 0 so it starts at the left edge and the panel scrolls.
        /// AutoScrollPosition is negative once scrolled, which shifts the box into content
        /// coordinates.
        /// </summary>
        private void SetLayout()
        {
            if (this.renderedDocPictureBox.Image == null)
            {
                return;
            }

            var width = this.renderedDocPictureBox.Image.Width;
            var height = this.renderedDocPictureBox.Image.Height;

            var x = (this.wLayoutPanel.Width - width) / 2;
            if (x < 0)
            {
                x = 0;
            }
            x += this.wLayoutPanel.AutoScrollPosition.X + 5;

            var y = (this.wLayoutPanel.Height - height) / 2;
            if (y < 0)
            {
                y = 0;
            }
            y += this.wLayoutPanel.AutoScrollPosition.Y;

            this.renderedDocPictureBox.SetBounds(x, y, width, height);
        }

        /// <summary>
        /// Moves the zoom by the given amount, clamping at the bounds instead of skipping the step.
        /// Examples: 190 + 25 goes to 200, and 30 − 25 goes to 10; at 200 or 10 the corresponding
        /// direction does nothing. Each change that happens raises ValueChanged.
        /// </summary>
        private void ChangeZoom(int increment)
        {
            var currentZoom = wToolBarNumericUpDown1.NumericUpDownControl.Value;

            var isDecrement = increment < 0;
            var absIncrement = Math.Abs(increment);
            if (isDecrement)
            {
                if (currentZoom - absIncrement >= wToolBarNumericUpDown1.NumericUpDownControl.Minimum)
                {
                    wToolBarNumericUpDown1.NumericUpDownControl.Value -= absIncrement;
                }
                else if (currentZoom > wToolBarNumericUpDown1.NumericUpDownControl.Minimum)
                {
                    wToolBarNumericUpDown1.NumericUpDownControl.Value = wToolBarNumericUpDown1.NumericUpDownControl.Minimum;
                }
            }
            else
            {
                if (currentZoom + absIncrement < wToolBarNumericUpDown1.NumericUpDownControl.Maximum)
                {
                    wToolBarNumericUpDown1.NumericUpDownControl.Value += absIncrement;
                }
                else if (currentZoom < wToolBarNumericUpDown1.NumericUpDownControl.Maximum)
                {
                    wToolBarNumericUpDown1.NumericUpDownControl.Value = wToolBarNumericUpDown1.NumericUpDownControl.Maximum;
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Re-centres the current page whenever the control's size changes.
            SetLayout();
        }

        private void zoomOutToolStripButton_Click(object sender, EventArgs e)
        {
            ChangeZoom(-25);
        }

        private void zoomInToolStripButton_Click(object sender, EventArgs e)
        {
            ChangeZoom(25);
        }

        private void wToolBarNumericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            this.OnDotPerInchChanged();

            // Disables zoom out at the minimum and zoom in at the maximum; the presenter has
            // already re-rendered the page through the event raised above.
            this.zoomOutToolStripButton.Enabled = this.DotsPerInch > wToolBarNumericUpDown1.NumericUpDownControl.Minimum;
            this.zoomInToolStripButton.Enabled = this.DotsPerInch < wToolBarNumericUpDown1.NumericUpDownControl.Maximum;
        }

        private void previousPageToolStripButton_Click(object sender, EventArgs e)
        {
            // Goes through the setter, so the toolbar refreshes and the presenter renders the new
            // page.
            this.PageNumber--;
        }

        private void nextPageToolStripButton_Click(object sender, EventArgs e)
        {
            this.PageNumber++;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls and wires their click and ValueChanged handlers;
        /// InitializeComponent2 later overrides the toolbar height, padding, image list and numeric
        /// range set up here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GedDocumentViewerControl));
            this.wLayoutPanel = new WPanel();
            this.renderedDocPictureBox = new PictureBox();
            this.wToolBar1 = new WToolBar();
            this.zoomOutToolStripButton = new ToolStripButton();
            this.wToolBarNumericUpDown1 = new WToolBarNumericUpDown();
            this.zoomInToolStripButton = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.previousPageToolStripButton = new ToolStripButton();
            this.pageNumberToolStripTextBox = new ToolStripTextBox();
            this.nextPageToolStripButton = new ToolStripButton();
            this.wLayoutPanel.SuspendLayout();
            ((ISupportInitialize)this.renderedDocPictureBox).BeginInit();
            this.wToolBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // wLayoutPanel
            // 
            this.wLayoutPanel.AllowToolTip = false;
            this.wLayoutPanel.AutoScroll = true;
            this.wLayoutPanel.Controls.Add(this.renderedDocPictureBox);
            this.wLayoutPanel.Dock = DockStyle.Fill;
            this.wLayoutPanel.Location = new Point(0, 35);
            this.wLayoutPanel.Name = "wLayoutPanel";
            this.wLayoutPanel.Size = new Size(626, 399);
            this.wLayoutPanel.TabIndex = 2;
            this.wLayoutPanel.TabStop = true;
            // 
            // renderedDocPictureBox
            // 
            this.renderedDocPictureBox.Cursor = Cursors.Default;
            this.renderedDocPictureBox.Location = new Point(221, 58);
            this.renderedDocPictureBox.Name = "renderedDocPictureBox";
            this.renderedDocPictureBox.Size = new Size(184, 233);
            this.renderedDocPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.renderedDocPictureBox.TabIndex = 2;
            this.renderedDocPictureBox.TabStop = false;
            // 
            // wToolBar1
            // 
            this.wToolBar1.AutoSize = false;
            this.wToolBar1.Items.AddRange(new ToolStripItem[] {
            this.zoomOutToolStripButton,
            this.wToolBarNumericUpDown1,
            this.zoomInToolStripButton,
            this.toolStripSeparator2,
            this.previousPageToolStripButton,
            this.pageNumberToolStripTextBox,
            this.nextPageToolStripButton});
            this.wToolBar1.Location = new Point(0, 0);
            this.wToolBar1.Name = "wToolBar1";
            this.wToolBar1.Size = new Size(626, 35);
            this.wToolBar1.TabIndex = 0;
            this.wToolBar1.Tag = resources.GetObject("wToolBar1.Tag");
            this.wToolBar1.Text = "wToolBar1";
            // 
            // zoomOutToolStripButton
            // 
            this.zoomOutToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.zoomOutToolStripButton.Image = (Image)resources.GetObject("zoomOutToolStripButton.Image");
            this.zoomOutToolStripButton.ImageScaling = ToolStripItemImageScaling.None;
            this.zoomOutToolStripButton.ImageTransparentColor = Color.Magenta;
            this.zoomOutToolStripButton.Name = "zoomOutToolStripButton";
            this.zoomOutToolStripButton.Size = new Size(23, 32);
            this.zoomOutToolStripButton.Text = "Zoom arrière";
            this.zoomOutToolStripButton.Click += new EventHandler(this.zoomOutToolStripButton_Click);
            // 
            // wToolBarNumericUpDown1
            // 
            this.wToolBarNumericUpDown1.Name = "wToolBarNumericUpDown1";
            this.wToolBarNumericUpDown1.Size = new Size(41, 32);
            this.wToolBarNumericUpDown1.Text = "72";
            this.wToolBarNumericUpDown1.ValueChanged += new EventHandler(this.wToolBarNumericUpDown1_ValueChanged);
            // 
            // zoomInToolStripButton
            // 
            this.zoomInToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.zoomInToolStripButton.Image = (Image)resources.GetObject("zoomInToolStripButton.Image");
            this.zoomInToolStripButton.ImageScaling = ToolStripItemImageScaling.None;
            this.zoomInToolStripButton.ImageTransparentColor = Color.Magenta;
            this.zoomInToolStripButton.Name = "zoomInToolStripButton";
            this.zoomInToolStripButton.Size = new Size(23, 32);
            this.zoomInToolStripButton.Text = "Zoom avant";
            this.zoomInToolStripButton.Click += new EventHandler(this.zoomInToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 35);
            // 
            // previousPageToolStripButton
            // 
            this.previousPageToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.previousPageToolStripButton.Image = (Image)resources.GetObject("previousPageToolStripButton.Image");
            this.previousPageToolStripButton.ImageTransparentColor = Color.Magenta;
            this.previousPageToolStripButton.Name = "previousPageToolStripButton";
            this.previousPageToolStripButton.Size = new Size(23, 32);
            this.previousPageToolStripButton.Text = "Page précédente";
            this.previousPageToolStripButton.Click += new EventHandler(this.previousPageToolStripButton_Click);
            // 
            // pageNumberToolStripTextBox
            // 
            this.pageNumberToolStripTextBox.Font = new Font("Segoe UI", 9F);
            this.pageNumberToolStripTextBox.Name = "pageNumberToolStripTextBox";
            this.pageNumberToolStripTextBox.ReadOnly = true;
            this.pageNumberToolStripTextBox.Size = new Size(100, 35);
            this.pageNumberToolStripTextBox.Text = "1 sur 1";
            this.pageNumberToolStripTextBox.TextBoxTextAlign = HorizontalAlignment.Center;
            // 
            // nextPageToolStripButton
            // 
            this.nextPageToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.nextPageToolStripButton.Image = (Image)resources.GetObject("nextPageToolStripButton.Image");
            this.nextPageToolStripButton.ImageTransparentColor = Color.Magenta;
            this.nextPageToolStripButton.Name = "nextPageToolStripButton";
            this.nextPageToolStripButton.Size = new Size(23, 32);
            this.nextPageToolStripButton.Text = "Page suivante";
            this.nextPageToolStripButton.Click += new EventHandler(this.nextPageToolStripButton_Click);
            // 
            // GedDocumentViewerControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.wLayoutPanel);
            this.Controls.Add(this.wToolBar1);
            this.Name = "GedDocumentViewerControl";
            this.Size = new Size(626, 434);
            this.wLayoutPanel.ResumeLayout(false);
            ((ISupportInitialize)this.renderedDocPictureBox).EndInit();
            this.wToolBar1.ResumeLayout(false);
            this.wToolBar1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// IView members are forwarded to the base Control events and method, so code working
        /// through the interface attaches to the real WinForms events.
        /// </summary>
        event EventHandler IView.Load
        {
            add => base.Load += value;
            remove => base.Load -= value;
        }

        event KeyEventHandler IView.KeyDown
        {
            add => base.KeyDown += value;
            remove => base.KeyDown -= value;
        }
        event KeyEventHandler IView.KeyUp
        {
            add => base.KeyUp += value;
            remove => base.KeyUp -= value;
        }

        void IView.BringToFront() => base.BringToFront();
    }
}
