using BillingDAO.DataSets;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.Reporting.WinForms;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmRptTempJournal01
    {
        /// <summary>
    /// Required designer variable.
    /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        internal Microsoft.Reporting.WinForms.ReportViewer ReportViewer1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRptTempJournal01));
            this.TempJournalBindingSource = new BindingSource(this.components); 
            this.dsTempJournal01 = new dsTempJournal01();
            this.ReportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.TempJournalTableAdapter = new DataSets.dsTempJournal01TableAdapters.TempJournalTableAdapter();
            ((System.ComponentModel.ISupportInitialize)this.TempJournalBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dsTempJournal01).BeginInit();
            this.SuspendLayout();
            // 
            // TempJournalBindingSource
            // 
            this.TempJournalBindingSource.DataMember = "TempJournal";
            this.TempJournalBindingSource.DataSource = this.dsTempJournal01;
            // 
            // dsTempJournal01
            // 
            this.dsTempJournal01.DataSetName = "dsTempJournal01";
            this.dsTempJournal01.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            ReportDataSource TempJournalBindingSource = new ReportDataSource();
            TempJournalBindingSource.Name = "dsTempJournal01_TempJournal";
            TempJournalBindingSource.Value = this.TempJournalBindingSource;
            this.ReportViewer1.LocalReport.DataSources.Add(TempJournalBindingSource);
            // 
            // ReportViewer1
            // 
            this.ReportViewer1.Location = new System.Drawing.Point(7,8);
            this.ReportViewer1.Name = "ReportViewer1";
            this.ReportViewer1.Size = new System.Drawing.Size(682,336);
            this.ReportViewer1.TabIndex = 0;
            // 
            // TempJournalTableAdapter
            // 
            this.TempJournalTableAdapter.ClearBeforeFill = true;
            // 
            // FrmRptTempJournal01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692,357);
            this.Controls.Add(this.ReportViewer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRptTempJournal01";
            this.Text = "Journal des traitements";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
           ((System.ComponentModel.ISupportInitialize)this.TempJournalBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dsTempJournal01).EndInit();
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.BindingSource TempJournalBindingSource;
        internal DataSets.dsTempJournal01 dsTempJournal01;
        internal DataSets.dsTempJournal01TableAdapters.TempJournalTableAdapter TempJournalTableAdapter;
    }
}
