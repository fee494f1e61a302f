using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Forms.EInvoicing.InvoiceLayout;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Core.Model.Common;
using CalneLia.Kernel.Model.Site;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.CodeDom;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.MireVan.Forms.EInvoicing
{
    public class InvoiceEntryChangedEventArgs : EventArgs
    {
        public int RowIndex { get; set; }
        public DateTime Date { get; set; }
        public CalneLia.Kernel.Invoices.Models.Company Company { get; set; }
        public string InvoiceId { get; set; }
        public string LineId { get; set; }
        public string FieldName { get; set; }
        public object FieldValue { get; set; }
    }

    public class InvoiceViewerForm : WWindow, IInvoiceViewerView
    {
        #region Membres
        public event EventHandler FileChanged;
        public event EventHandler PageNumberChanged;
        public event EventHandler DotsPerInchChanged;

        private const int zoomIncrement = 72;

        private int pageNumber;
        private bool designMode;
        #endregion

        public InvoiceViewerForm()
        {
            designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;

            InitializeComponent();
            InitializeComponent2();

            SetTitle("Automatisation Facture électronique - Aperçu de la facture");
            Icon = App.GetIcon();

            if (!designMode)
            {
                Presenter = new InvoiceViewerPresenter(
                    this,
                    CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().InvoicesDocumentsService,
                    CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().InvoicesService
                );
            }
        }

        public InvoiceViewerForm(string invoiceId) : this()
        {
            InvoiceId = invoiceId;
        }

        #region Proprietes
        private InvoiceViewerPresenter Presenter { get; }

        /// <summary>
        /// Document à consulter
        /// </summary>
        public IDocument Document { get;  private set; }

        /// <summary>
        /// Numero de la page de la facture
        /// </summary>
        public int PageNumber
        {
            get
            {
                return pageNumber;
            }
            set
            {
                if (pageNumber != value)
                {
                    pageNumber = value;
                    UpdatePageNumber();
                    OnPageNumberChanged();
                }
            }
        }

        /// <summary>
        /// Nombre de pages de la facture
        /// </summary>
        public int PageCount
        {
            get
            {
                if (Document != null)
                    return Document.PageCount;

                return 0;
            }
        }

        /// <summary>
        /// Zoom en pourcentages
        /// </summary>
        public int DotsPerInch
        {
            get
            {
                return (int)wToolBarNumericUpDown1.NumericUpDownControl.Value;
            }
            set
            {
                if (DotsPerInch != value)
                {
                    wToolBarNumericUpDown1.NumericUpDownControl.Value = value;
                }
            }
        }

        public string InvoiceId { get; set; }
        public bool OriginalInvoiceView { get; set; }

        #endregion

        private void InitializeComponent2()
        {
            ImageList imageList1 = new ImageList();
            if (!designMode)
            {
                imageList1.Images.Add(CoalaImage.GetResourceFromName("zoom_out_24"));
                imageList1.Images.Add(CoalaImage.GetResourceFromName("zoom_in_24"));
                imageList1.Images.Add(CoalaImage.GetResourceFromName("previous"));
                imageList1.Images.Add(CoalaImage.GetResourceFromName("next"));
                imageList1.Images.Add(CoalaImage.GetResourceFromName("prev_all"));
                imageList1.Images.Add(CoalaImage.GetResourceFromName("next_all"));
                imageList1.Images.Add(CoalaImage.GetResourceFromName("doc_search"));
                imageList1.Images.Add(CoalaImage.GetResourceFromName("attach_24"));
                imageList1.Images.Add(CoalaImage.GetResourceFromName("save_as_24"));
            }
            imageList1.ImageSize = new Size(24, 24);

            wToolBar1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            wToolBar1.Padding = new Padding(0, 5, 0, 5);
            wToolBar1.Height = 40;
            wToolBar1.ImageScalingSize = new Size(24, 24);
            wToolBar1.AutoSize = false;

            wToolBar1.ImageList = imageList1;
            zoomOutToolStripButton.ImageIndex = (int)DocumentButtonEnum.ZOOM_OUT;
            zoomInToolStripButton.ImageIndex = (int)DocumentButtonEnum.ZOOM_IN;
            previousPageToolStripButton.ImageIndex = (int)DocumentButtonEnum.PREVIOUS;
            nextPageToolStripButton.ImageIndex = (int)DocumentButtonEnum.NEXT;
            previousAllPageToolStripButton.ImageIndex = (int)DocumentButtonEnum.PREVIOUS_ALL;
            nextAllPageToolStripButton.ImageIndex = (int)DocumentButtonEnum.NEXT_ALL;
            displayFilePdfToolStripButton.ImageIndex = (int)DocumentButtonEnum.DISPLAY_PDF;
            attachmentToolStripButton.ImageIndex = (int)DocumentButtonEnum.ATTACHMENT;
            saveAsToolStripButton.ImageIndex = (int)DocumentButtonEnum.SAVE_AS;
            attachmentToolStripButton.Visible = false;

            this.zoomOutToolStripButton.Click += new System.EventHandler(zoomOutToolStripButton_Click);
            this.wToolBarNumericUpDown1.ValueChanged += new System.EventHandler(wToolBarNumericUpDown1_ValueChanged);
            this.zoomInToolStripButton.Click += new System.EventHandler(zoomInToolStripButton_Click);
            this.previousPageToolStripButton.Click += new System.EventHandler(previousPageToolStripButton_Click);
            this.nextPageToolStripButton.Click += new System.EventHandler(nextPageToolStripButton_Click);
            this.previousAllPageToolStripButton.Click += new System.EventHandler(previousAllPageToolStripButton_Click);
            this.nextAllPageToolStripButton.Click += new System.EventHandler(nextAllPageToolStripButton_Click);

            this.wToolBarNumericUpDown1.NumericUpDownControl.Increment = zoomIncrement;
            this.wToolBarNumericUpDown1.NumericUpDownControl.Minimum = 10;
            this.wToolBarNumericUpDown1.NumericUpDownControl.Maximum = 200;

            foreach (ToolStripItem i in this.wToolBar1.Items)
            {
                i.Margin = new Padding(4, 0, 4, 0);
            }

            bool devVersion = CalneLia.Kernel.Core.Common.ConfigurerCoala.configurerCoalaClass._EnDev();
            this.saveAsToolStripButton.Visible = devVersion;
        }
        public void SetCommands(Dictionary<string, Commands.ICommand> commands)
        {
            foreach (KeyValuePair<string, Commands.ICommand> kvp in commands)
            {
                ToolStripButton button = this.GetCommandButton(kvp.Key);
                if (button != null) this.ApplyCommandToButton(kvp.Value, button);
            }
        }
        private ToolStripButton GetCommandButton(string commandName)
        {
            switch (commandName)
            {
                case "ViewInvoiceAttachments":
                    return attachmentToolStripButton;
                case "ViewInvoiceFile":
                    return displayFilePdfToolStripButton;
                case "SaveInvoiceFile":
                    return saveAsToolStripButton;
                default:
                    return null;
            }
        }
        private void ApplyCommandToButton(CalneLia.MireVan.Commands.ICommand command, ToolStripButton button)
        {
            if (command.Icon != null) button.Image = command.Icon;
            if (command.IsChecked == true) button.Checked = true;
            button.ToolTipText = command.ToolTip;
            button.Enabled = command.IsEnabled;
            button.Click += (s, e) => command.Execute();
            command.PropertyChanged += delegate (object s, PropertyChangedEventArgs e)
            {
                CalneLia.MireVan.Commands.ICommand c = (s as CalneLia.MireVan.Commands.ICommand);
                if (e.PropertyName == "IsEnabled") button.Enabled = c.IsEnabled;
                if (e.PropertyName == "Icon") button.Image = c.Icon;
                if (e.PropertyName == "ToolTip") button.ToolTipText = c.ToolTip;
                if (e.PropertyName == "IsChecked") button.Checked = c.IsChecked == true;
            };
        }

        // ---------------------------------------------
        // Persistance methods
        // ---------------------------------------------
        public string IniString()
        {
            return "EditeurInvoicingViewerForm";
        }

        // update document in the view 
        public void UpdateDocument(IDocument document)
        {
            Action act = () => UpdateDocumentCore(document);

            if (InvokeRequired)
                BeginInvoke(act);
            else
                act();
        }

        // update document in the view 
        private void UpdateDocumentCore(IDocument document)
        {
            // clear gui
            pageNumber = 0;

            // update properties
            Document = document;

            // load first page
            PageNumber = 1;
        }

        public void UpdatePage(Image image)
        {
            Action act = () => UpdatePageCore(image);

            if (InvokeRequired)
                BeginInvoke(act);
            else
                act();
        }

        private void UpdatePageCore(Image image)
        {
            Cursor prev = renderedDocPictureBox.Cursor;
            renderedDocPictureBox.Cursor = Cursors.WaitCursor;
            renderedDocPictureBox.Image = image;
            renderedDocPictureBox.Cursor = prev;
            SetLayout();
        }

        private void UpdatePageNumber()
        {
            Action act = () => UpdatePageNumberCore();

            if (InvokeRequired)
                BeginInvoke(act);
            else
                act();
        }

        private void UpdatePageNumberCore()
        {
            this.pageNumberToolStripTextBox.Text = PageCount == 0 ? string.Empty : PageNumber + " sur " + PageCount;

            this.previousPageToolStripButton.Enabled = (PageNumber > 1);
            this.previousAllPageToolStripButton.Enabled = previousPageToolStripButton.Enabled;

            this.nextPageToolStripButton.Enabled = (PageNumber < PageCount);
            this.nextAllPageToolStripButton.Enabled = nextPageToolStripButton.Enabled;
        }

        /// <summary>
        /// Positionne la page du document dans la zone client
        /// </summary>
        private void SetLayout()
        {
            if(renderedDocPictureBox.Image == null)
                return;

            int width = renderedDocPictureBox.Image.Width;
            int height = renderedDocPictureBox.Image.Height;

            // trouve la position du document pour le centrer correctement
            int left = (wLayoutPanel.Width - width) / 2;
            if (left<0) left = 0;
            left += wLayoutPanel.AutoScrollPosition.X + 5;

            int top = (wLayoutPanel.Height - height) / 2;
            if (top<0) top = 0;
            top += wLayoutPanel.AutoScrollPosition.Y;

            renderedDocPictureBox.SetBounds(left, top, width, height);
        }

        private void ChangeZoom(int increment)
        {
            decimal currentValue = wToolBarNumericUpDown1.NumericUpDownControl.Value;
            bool isNegative = increment < 0;
            int absoluteInc = Math.Abs(increment);

            if (isNegative)
            {
                if (currentValue - absoluteInc >= wToolBarNumericUpDown1.NumericUpDownControl.Minimum)
                    wToolBarNumericUpDown1.NumericUpDownControl.Value -= absoluteInc;
                else if (currentValue > wToolBarNumericUpDown1.NumericUpDownControl.Minimum)
                    wToolBarNumericUpDown1.NumericUpDownControl.Value = wToolBarNumericUpDown1.NumericUpDownControl.Minimum;
            }
            else
            {
                if (currentValue + absoluteInc < wToolBarNumericUpDown1.NumericUpDownControl.Maximum)
                    wToolBarNumericUpDown1.NumericUpDownControl.Value += absoluteInc;
                else if(currentValue < wToolBarNumericUpDown1.NumericUpDownControl.Maximum)
                    wToolBarNumericUpDown1.NumericUpDownControl.Value = wToolBarNumericUpDown1.NumericUpDownControl.Maximum;
            }
        }

        public void UpdateView()
        {
            Presenter.UpdateView(InvoiceId);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SetLayout();
        }

        /// <summary>
        /// File changed
        /// </summary>
        protected virtual void OnFileChanged()
        {
            if (FileChanged != null)
                FileChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// PageNumber property changed
        /// </summary>
        protected virtual void OnPageNumberChanged()
        {
            if (PageNumberChanged != null)
                PageNumberChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// DotPerInch property changed
        /// </summary>
        protected virtual void OnDotPerInchChanged()
        {
            if (DotsPerInchChanged != null)
                DotsPerInchChanged(this, EventArgs.Empty);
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
            OnDotPerInchChanged();
            zoomOutToolStripButton.Enabled = DotsPerInch > wToolBarNumericUpDown1.NumericUpDownControl.Minimum;
            zoomInToolStripButton.Enabled = DotsPerInch < wToolBarNumericUpDown1.NumericUpDownControl.Maximum;
        }

        private void previousPageToolStripButton_Click(object sender, EventArgs e)
        {
            PageNumber--;
        }

        private void nextPageToolStripButton_Click(object sender, EventArgs e)
        {
            PageNumber++;
        }

        private void previousAllPageToolStripButton_Click(object sender, EventArgs e)
        {
            PageNumber = 1;
        }

        /// <summary>
        /// Applique les changement de configuration au document courant
        /// </summary>
        public void SetAssetOriginalInvoiceViewSettings()
        {
            Presenter.SetAssetOriginalInvoiceViewSettings();
        }

        private void nextAllPageToolStripButton_Click(object sender, EventArgs e)
        {
            PageNumber = PageCount;
        }

        #region CoalaGen add/*
        /// <summary>
        /// Nettoyage des ressources utilisées.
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
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InvoiceViewerForm));
            this.wLayoutPanel = new CalneLia.Kernel.Core.Gui.Widgets.WPanel();
            this.renderedDocPictureBox = new System.Windows.Forms.PictureBox();
            this.wToolBar1 = new CalneLia.Kernel.Core.Gui.Widgets.WToolBar();
            this.zoomOutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.wToolBarNumericUpDown1 = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarNumericUpDown();
            this.zoomInToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.previousPageToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pageNumberToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.nextPageToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.previousAllPageToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nextAllPageToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.displayFilePdfToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.attachmentToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveAsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.wLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.renderedDocPictureBox)).BeginInit();
            this.wToolBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // wLayoutPanel
            // 
            this.wLayoutPanel.AllowToolTip = false;
            this.wLayoutPanel.AutoScroll = true;
            this.wLayoutPanel.Controls.Add(this.renderedDocPictureBox);
            this.wLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wLayoutPanel.Location = new System.Drawing.Point(0, 35);
            this.wLayoutPanel.Name = "wLayoutPanel";
            this.wLayoutPanel.Size = new System.Drawing.Size(820, 905);
            this.wLayoutPanel.TabIndex = 4;
            this.wLayoutPanel.TabStop = true;
            // 
            // renderedDocPictureBox
            // 
            this.renderedDocPictureBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.renderedDocPictureBox.Location = new System.Drawing.Point(221, 58);
            this.renderedDocPictureBox.Name = "renderedDocPictureBox";
            this.renderedDocPictureBox.Size = new System.Drawing.Size(184, 233);
            this.renderedDocPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.renderedDocPictureBox.TabIndex = 2;
            this.renderedDocPictureBox.TabStop = false;
            // 
            // wToolBar1
            // 
            this.wToolBar1.AutoSize = false;
            this.wToolBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomOutToolStripButton,
            this.wToolBarNumericUpDown1,
            this.zoomInToolStripButton,
            this.toolStripSeparator1,
            this.previousAllPageToolStripButton,
            this.previousPageToolStripButton,
            this.pageNumberToolStripTextBox,
            this.nextPageToolStripButton,
            this.nextAllPageToolStripButton,
            this.toolStripSeparator2,
            this.displayFilePdfToolStripButton,
            this.attachmentToolStripButton,
            this.saveAsToolStripButton});
            this.wToolBar1.Location = new System.Drawing.Point(0, 0);
            this.wToolBar1.Name = "wToolBar1";
            this.wToolBar1.Size = new System.Drawing.Size(820, 35);
            this.wToolBar1.TabIndex = 3;
            this.wToolBar1.Tag = resources.GetObject("wToolBar1.Tag");
            this.wToolBar1.Text = "wToolBar1";
            // 
            // zoomOutToolStripButton
            // 
            this.zoomOutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("zoomOutToolStripButton.Image")));
            this.zoomOutToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zoomOutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutToolStripButton.Name = "zoomOutToolStripButton";
            this.zoomOutToolStripButton.Size = new System.Drawing.Size(23, 32);
            this.zoomOutToolStripButton.Text = "Zoom arrière";
            // 
            // wToolBarNumericUpDown1
            // 
            this.wToolBarNumericUpDown1.Name = "wToolBarNumericUpDown1";
            this.wToolBarNumericUpDown1.Size = new System.Drawing.Size(41, 32);
            this.wToolBarNumericUpDown1.Text = "72";
            // 
            // zoomInToolStripButton
            // 
            this.zoomInToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("zoomInToolStripButton.Image")));
            this.zoomInToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zoomInToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInToolStripButton.Name = "zoomInToolStripButton";
            this.zoomInToolStripButton.Size = new System.Drawing.Size(23, 32);
            this.zoomInToolStripButton.Text = "Zoom avant";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 35);
            // 
            // previousPageToolStripButton
            // 
            this.previousPageToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousPageToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("previousPageToolStripButton.Image")));
            this.previousPageToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previousPageToolStripButton.Name = "previousPageToolStripButton";
            this.previousPageToolStripButton.Size = new System.Drawing.Size(23, 32);
            this.previousPageToolStripButton.Text = "Page précédente";
            // 
            // pageNumberToolStripTextBox
            // 
            this.pageNumberToolStripTextBox.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.pageNumberToolStripTextBox.Name = "pageNumberToolStripTextBox";
            this.pageNumberToolStripTextBox.ReadOnly = true;
            this.pageNumberToolStripTextBox.Size = new System.Drawing.Size(100, 35);
            this.pageNumberToolStripTextBox.Text = "1 sur 1";
            this.pageNumberToolStripTextBox.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nextPageToolStripButton
            // 
            this.nextPageToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextPageToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("nextPageToolStripButton.Image")));
            this.nextPageToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextPageToolStripButton.Name = "nextPageToolStripButton";
            this.nextPageToolStripButton.Size = new System.Drawing.Size(23, 32);
            this.nextPageToolStripButton.Text = "Page suivante";
            // 
            // previousAllPageToolStripButton
            // 
            this.previousAllPageToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousAllPageToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("previousAllPageToolStripButton.Image")));
            this.previousAllPageToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previousAllPageToolStripButton.Name = "previousAllPageToolStripButton";
            this.previousAllPageToolStripButton.Size = new System.Drawing.Size(23, 32);
            this.previousAllPageToolStripButton.Text = "Première page";
            // 
            // nextAllPageToolStripButton
            // 
            this.nextAllPageToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextAllPageToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("nextAllPageToolStripButton.Image")));
            this.nextAllPageToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextAllPageToolStripButton.Name = "nextAllPageToolStripButton";
            this.nextAllPageToolStripButton.Size = new System.Drawing.Size(23, 32);
            this.nextAllPageToolStripButton.Text = "Dernière page";
            // 
            // displayFilePdfToolStripButton
            // 
            this.displayFilePdfToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.displayFilePdfToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("displayFilePdfToolStripButton.Image")));
            this.displayFilePdfToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.displayFilePdfToolStripButton.Name = "displayFilePdfToolStripButton";
            this.displayFilePdfToolStripButton.Size = new System.Drawing.Size(23, 32);
            this.displayFilePdfToolStripButton.Text = "Affichage du pdf";
            // 
            // attachmentToolStripButton
            // 
            this.attachmentToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.attachmentToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("attachmentToolStripButton.Image")));
            this.attachmentToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.attachmentToolStripButton.Name = "attachmentToolStripButton";
            this.attachmentToolStripButton.Size = new System.Drawing.Size(23, 32);
            this.attachmentToolStripButton.Text = "Pièce(s) attachée(s)";
            // 
            // saveAsToolStripButton
            // 
            this.saveAsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveAsToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveAsToolStripButton.Image")));
            this.saveAsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveAsToolStripButton.Name = "saveAsToolStripButton";
            this.saveAsToolStripButton.Size = new System.Drawing.Size(23, 32);
            this.saveAsToolStripButton.Text = "Enregistrer sous...";
            // 
            // InvoiceViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 940);
            this.Controls.Add(this.wLayoutPanel);
            this.Controls.Add(this.wToolBar1);
            this.Name = "InvoiceViewerForm";
            this.Text = "InvoiceViewerForm";
            this.wLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.renderedDocPictureBox)).EndInit();
            this.wToolBar1.ResumeLayout(false);
            this.wToolBar1.PerformLayout();
            this.ResumeLayout(false);

        }

        event System.Windows.Forms.FormClosingEventHandler IInvoiceViewerView.FormClosing { add { FormClosing += value; } remove { FormClosing -= value; } }
        event System.Windows.Forms.FormClosedEventHandler IInvoiceViewerView.FormClosed { add { FormClosed += value; } remove { FormClosed -= value; } }
        event System.EventHandler Kernel.Core.Gui.IView.Load { add { Load += value; } remove { Load -= value; } }
        event System.Windows.Forms.KeyEventHandler Kernel.Core.Gui.IView.KeyDown { add { KeyDown += value; } remove { KeyDown -= value; } }
        event System.Windows.Forms.KeyEventHandler Kernel.Core.Gui.IView.KeyUp { add { KeyUp += value; } remove { KeyUp -= value; } }
        void Kernel.Core.Gui.IView.BringToFront() { this.BringToFront(); }
        private System.ComponentModel.IContainer components;
        private WPanel wLayoutPanel;
        private System.Windows.Forms.PictureBox renderedDocPictureBox;
        private WToolBar wToolBar1;
        private System.Windows.Forms.ToolStripButton zoomOutToolStripButton;
        private WToolBarNumericUpDown wToolBarNumericUpDown1;
        private System.Windows.Forms.ToolStripButton zoomInToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton previousPageToolStripButton;
        private System.Windows.Forms.ToolStripTextBox pageNumberToolStripTextBox;
        private System.Windows.Forms.ToolStripButton nextPageToolStripButton;
        private System.Windows.Forms.ToolStripButton previousAllPageToolStripButton;
        private System.Windows.Forms.ToolStripButton nextAllPageToolStripButton;
        private System.Windows.Forms.ToolStripButton displayFilePdfToolStripButton;
        private System.Windows.Forms.ToolStripButton attachmentToolStripButton;
        private ToolStripButton saveAsToolStripButton;
        #endregion
    }
}
