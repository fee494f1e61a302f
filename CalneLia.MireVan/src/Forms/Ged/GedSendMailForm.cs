/*
 * Dialog for picking email recipients for a company's documents from a grid bound to the recipient
 * list, with an option for PDF conversion. The grid stays hidden until the recipients checkbox is
 * checked. On send, Emails collects the non-empty email of each ticked row and Result becomes
 * true; on cancel Result is false. The caller reads Result, Emails, PdfChoice and RecipientsChoice
 * afterwards.
 */
using CalneLia.Core.Model.Contact;
using CalneLia.MireVan.Properties;
using CalneLia.Kernel.Core.Gui.Widgets;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.MireVan.Forms.Ged
{
    public partial class GedSendMailForm : WWindow
    {
        public bool Result;
        public List<string> Emails = new List<string>();
        BindingSource bindingSource = new BindingSource();

        /// <summary>
        /// CompanyName and LstRecipients are set before InitializeComponent2 runs, because it binds
        /// the grid to LstRecipients.
        /// </summary>
        public GedSendMailForm(string companyName, List<ICompanyRecipients> lstRecipients)
        {
            this.Icon = Properties.Resources.App;
            this.CompanyName = companyName;
            this.LstRecipients = lstRecipients;
            InitializeComponent();
            InitializeComponent2();
            this.SetTitle(this.CompanyName + " - Envoyer les documents par mail");
        }

        public new string CompanyName { get; }
        public List<ICompanyRecipients> LstRecipients { get; }
        public bool PdfChoice
        {
            get
            {
                return wPdfDocuments.Checked;
            }
        }

        public bool RecipientsChoice
        {
            get
            {
                return wRecipientsChoice.Checked;
            }
        }

        /// <summary>
        /// The selection checkbox column is inserted at index 0, so the bound columns shift by one.
        /// Headers 1 to 3 assume the bound properties come out in the order name, role, email.
        /// </summary>
        private void InitializeComponent2()
        {
            wGrid1.Visible = false;
            wGrid1.SuspendLayout();
            wGrid1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            wGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            bindingSource.DataSource = LstRecipients;
            wGrid1.DataSource = bindingSource;
            DataGridViewCheckBoxColumn cbx = new DataGridViewCheckBoxColumn();
            cbx.Name = "SelectionRecipient";
            wGrid1.Columns.Insert(0, cbx);
            wGrid1.Columns[0].Width = 50;
            wGrid1.Columns[0].HeaderText = "";
            wGrid1.Columns[1].HeaderText = "Nom ou Raison Sociale";
            wGrid1.Columns[2].HeaderText = "Rôle";
            wGrid1.Columns[3].HeaderText = "Email";
            wGrid1.ResumeLayout(true);
            wGrid1.Refresh();
            wGrid1.Invalidate();
        }

        private void wSendButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.wGrid1.Rows.Count; i++)
            {
                // Convert.ToBoolean turns a never-touched checkbox cell (value null) into false,
                // so only rows the user ticked are read. The "Email" cell is found by the column
                // name taken from the bound property.
                if (Convert.ToBoolean(this.wGrid1.Rows[i].Cells["SelectionRecipient"].Value) == true)
                {
                    var email = this.wGrid1.Rows[i].Cells["Email"].Value?.ToString();
                    if (!string.IsNullOrEmpty(email))
                        Emails.Add(email);
                }
            }
            Close();
            Result = true;
        }

        private void wCancelButton_Click(object sender, EventArgs e)
        {
            Result = false;
            Close();
        }

        private void wRecipientsChoice_CheckedChanged(object sender, EventArgs e)
        {
            wGrid1.Visible = wRecipientsChoice.Checked ? true : false;            
        }
    }
}
