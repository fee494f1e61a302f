namespace BillingDAO.Forms
{
    partial class FrmRptListeActivites01
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.ReportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // ReportViewer1
            // 
            reportDataSource1.Name = "dsTempJournal01_TempJournal";
            reportDataSource1.Value = null;
            ReportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.ReportViewer1.Location = new System.Drawing.Point(1, 3);
            this.ReportViewer1.Name = "ReportViewer1";
            this.ReportViewer1.Size = new System.Drawing.Size(682, 336);
            this.ReportViewer1.TabIndex = 1;
            // 
            // FrmRptListeActivites01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 347);
            this.Controls.Add(this.ReportViewer1);
            this.Name = "FrmRptListeActivites01";
            this.Text = "Liste des activités et nature des travaux de la mission";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }
        internal Microsoft.Reporting.WinForms.ReportViewer ReportViewer1;
        #endregion
    }
}
