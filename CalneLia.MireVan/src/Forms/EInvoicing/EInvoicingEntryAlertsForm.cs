/*
 * Shows, in a modal dialog, the alerts and errors attached to one invoice entry and lets the user
 * tick the alerts they approve. The constructor that takes a company, invoice id, date and row
 * index creates an EInvoicingEntryAlertsPresenter. On Load, that presenter reads those values back
 * through the view properties and calls either NoData or SetAlerts. Each alert becomes one
 * EInvoicingEntryAlertControl row in tableLayoutPanel1, with the alert kept in the row's Tag, and
 * ticking any row sets Dirty. On closing, the presenter calls GetAlerts, which copies each
 * control's tick state back onto its alert.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CalneLia.MireVan.Controls.EInvoicing;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Renderer.DesignSystem;
using CalneLia.Kernel.Invoices.Models;
using CalneLia.Kernel.Invoices.Models.Entry;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Forms.EInvoicing
{
    public class EInvoicingEntryAlertsForm : BaseDialog, IEInvoicingEntryAlertsView
    {
        /// <summary>
        /// Set only by the parameterized constructor, so a form built with the parameterless one
        /// has no Load handler and loads nothing.
        /// </summary>
        private readonly EInvoicingEntryAlertsPresenter presenter;

        private readonly Company company;

        private readonly string invoiceId;

        private readonly DateTime date;

        /// <summary>
        /// Not used by the form itself; the presenter sends it in the reload message after a
        /// successful save.
        /// </summary>
        private readonly int rowIndex;

        private System.ComponentModel.IContainer components = null;

        private Panel containerPanel;

        private Panel headerPanel;

        private LabelEx headerLabel;

        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Button1 acts as Cancel and answers Escape, while Button2 acts as OK and answers Enter;
        /// the presenter saves only when the result is OK.
        /// </summary>
        public EInvoicingEntryAlertsForm()
        {
            this.InitializeComponent();
            this.NotificationButton.Visible = false;
            this.Button1.Text = "Annuler";
            this.Button1.DialogResult = DialogResult.Cancel;
            this.Button2.Text = "OK";
            this.Button2.DialogResult = DialogResult.OK;
            this.CancelButton = Button1;
            this.AcceptButton = Button2;
            this.SetTitle("Automatisation Facture électronique - Visualisation des alertes et erreurs");
            this.Icon = App.GetIcon();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the presenter hooks
        /// Load. The presenter is created before the fields are set, which works because it reads
        /// them only when Load fires.
        /// </summary>
        public EInvoicingEntryAlertsForm(Company company, string invoiceId, DateTime date, int rowIndex)
            : this()
        {
            this.presenter = new EInvoicingEntryAlertsPresenter(this, Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().InvoicesService as Kernel.Invoices.InvoicesService);
            this.company = company;
            this.invoiceId = invoiceId;
            this.date = date;
            this.rowIndex = rowIndex;
        }

        public Company Company => this.company;

        public string InvoiceId => this.invoiceId;

        public DateTime Date => this.date;

        public int RowIndex => this.rowIndex;

        /// <summary>
        /// Hides the base member. It is reset to false by NoData and SetAlerts and set to true by
        /// any row's CheckedChanged.
        /// </summary>
        public new bool Dirty { get; private set; }

        public void NoData()
        {
            this.headerLabel.Text = "Aucune information";
            this.headerLabel.Refresh();
            this.tableLayoutPanel1.RowCount = 0;
            this.Dirty = false;
        }

        public void SetAlerts(List<InvoiceEntryAlert> alerts)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Pour valider l'écriture veuillez : ");
            builder.Append(Environment.NewLine);
            builder.Append("  - corriger les erreurs");
            builder.Append(Environment.NewLine);
            builder.Append("  - cocher les alertes si vous les approuvez");
            this.headerLabel.Text = builder.ToString();
            this.headerLabel.Refresh();
            // Restarting RowCount at 0 makes AddTableRow number the new rows from 0.
            this.tableLayoutPanel1.RowCount = 0;
            this.Dirty = false;
            // Rows are added in list order, so row n holds alerts[n].
            foreach (InvoiceEntryAlert alert in alerts)
            {
                this.AddAlert(alert);
            }
        }

        public List<InvoiceEntryAlert> GetAlerts()
        {
            List<InvoiceEntryAlert> list = new List<InvoiceEntryAlert>();
            // Expects every control in the table to be a row added by AddAlert. The ticks are
            // written onto the same alert objects that were passed to SetAlerts, so the returned
            // list shares those instances.
            foreach (Control control in this.tableLayoutPanel1.Controls)
            {
                EInvoicingEntryAlertControl entryAlertControl = control as EInvoicingEntryAlertControl;
                InvoiceEntryAlert value = control.Tag as InvoiceEntryAlert;
                value.Checked = entryAlertControl.Checked;
                list.Add(value);
            }
            return list;
        }

        private void AddAlert(InvoiceEntryAlert alert)
        {
            int row = this.AddTableRow();
            EInvoicingEntryAlertControl item = new EInvoicingEntryAlertControl
            {
                AutoSize = false,
                Dock = DockStyle.Top,
                Description = alert.Message
            };
            // When proposals exist, Help1 shows them and Help2 shows the help text; otherwise the
            // help text goes into Help1 and Help2 is left unset.
            if (!string.IsNullOrEmpty(alert.Proposals))
            {
                item.Help1 = alert.Proposals;
                item.Help2 = alert.Help;
            }
            else
            {
                item.Help1 = alert.Help;
            }
            // Only Alert rows can be ticked; every other type gets the negative icon and cannot be
            // approved.
            item.Checkable = (alert.Type == InvoiceEntryErrorType.Alert);
            item.Checked = alert.Checked;
            item.TypeImage = ((alert.Type == InvoiceEntryErrorType.Alert) ? DesignSystemResources.caution_24 : DesignSystemResources.negative_24);
            // LocationIndex is zero-based, so an alert at index 2 reads "Ligne 3"; company-level
            // alerts read "Ecriture".
            item.LocationText = ((alert.Location.Type != InvoiceEntryAlertLocationType.Company) ? $"Ligne {alert.Location.LocationIndex + 1}" : "Ecriture");
            item.Tag = alert;
            item.CheckedChanged += this.CheckedChanged;
            this.tableLayoutPanel1.Controls.Add(item, 0, row);
        }

        private int AddTableRow()
        {
            // Returns the old count as the new row's index: with RowCount 2 it sets 3 and returns
            // 2. Each call also appends one AutoSize RowStyle.
            int rowCount = this.tableLayoutPanel1.RowCount;
            this.tableLayoutPanel1.RowCount = rowCount + 1;
            RowStyle rowStyle = new RowStyle(SizeType.AutoSize);
            this.tableLayoutPanel1.RowStyles.Add(rowStyle);
            return rowCount;
        }

        private void CheckedChanged(object sender, EventArgs e)
        {
            this.Dirty = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// An 80-pixel header panel docked at the top holds the label, and the table fills the
        /// space below it. The table has one full-width column and scrolls when its rows overflow.
        /// </summary>
        private void InitializeComponent()
        {
            this.containerPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.headerLabel = new CalneLia.Kernel.Core.Gui.Forms.LabelEx();
            this.containerPanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // containerPanel
            // 
            this.containerPanel.BackColor = System.Drawing.SystemColors.Window;
            this.containerPanel.Controls.Add(this.tableLayoutPanel1);
            this.containerPanel.Controls.Add(this.headerPanel);
            this.containerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerPanel.Location = new System.Drawing.Point(0, 0);
            this.containerPanel.Name = "containerPanel";
            this.containerPanel.Size = new System.Drawing.Size(1100, 400);
            this.containerPanel.TabIndex = 11;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 80);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1100, 320);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(1100, 80);
            this.headerPanel.TabIndex = 0;
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.IsFooter = false;
            this.headerLabel.IsHeader = false;
            this.headerLabel.IsTitle = false;
            this.headerLabel.Location = new System.Drawing.Point(12, 9);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
            this.headerLabel.Size = new System.Drawing.Size(0, 13);
            this.headerLabel.TabIndex = 0;
            // 
            // EInvoicingEntryAlertsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1100, 450);
            this.Controls.Add(this.containerPanel);
            this.Name = "EInvoicingEntryAlertsForm";
            this.ShowButton1 = true;
            this.ShowButton2 = true;
            this.ShowButtonsContainer = true;
            this.ShowNotificationButton = true;
            this.Text = "EInvoicingEntryAlertsForm";
            this.Controls.SetChildIndex(this.containerPanel, 0);
            this.containerPanel.ResumeLayout(false);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
