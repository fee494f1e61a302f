namespace BillingDAO.Forms
{
    partial class FrmQueryDtg01
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Code généré par le Concepteur Windows Form"

        private void InitializeComponent()
        {
            this.dataGrid02 = new System.Windows.Forms.DataGridView();
            this.mnuStrip01 = new System.Windows.Forms.MenuStrip();
            this.TraitementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExporterVersExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid02)).BeginInit();
            this.mnuStrip01.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGrid02
            // 
            this.dataGrid02.AllowUserToAddRows = false;
            this.dataGrid02.AllowUserToDeleteRows = false;
            this.dataGrid02.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid02.Location = new System.Drawing.Point(0, 24);
            this.dataGrid02.Name = "dataGrid02";
            this.dataGrid02.Size = new System.Drawing.Size(963, 646);
            this.dataGrid02.TabIndex = 2;
            // 
            // mnuStrip01
            // 
            this.mnuStrip01.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TraitementToolStripMenuItem});
            this.mnuStrip01.Location = new System.Drawing.Point(0, 0);
            this.mnuStrip01.Name = "mnuStrip01";
            this.mnuStrip01.Size = new System.Drawing.Size(963, 24);
            this.mnuStrip01.TabIndex = 3;
            this.mnuStrip01.Text = "mnuStrip01";
            // 
            // TraitementToolStripMenuItem
            // 
            this.TraitementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExporterVersExcelToolStripMenuItem});
            this.TraitementToolStripMenuItem.Name = "TraitementToolStripMenuItem";
            this.TraitementToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.TraitementToolStripMenuItem.Text = "Traitements";
            // 
            // ExporterVersExcelToolStripMenuItem
            // 
            this.ExporterVersExcelToolStripMenuItem.Name = "ExporterVersExcelToolStripMenuItem";
            this.ExporterVersExcelToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.ExporterVersExcelToolStripMenuItem.Text = "Exporter vers Excel";
            // 
            // FrmQueryDtg01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 670);
            this.Controls.Add(this.dataGrid02);
            this.Controls.Add(this.mnuStrip01);
            this.Name = "FrmQueryDtg01";
            this.Text = "FrmQueryDtg01";
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid02)).EndInit();
            this.mnuStrip01.ResumeLayout(false);
            this.mnuStrip01.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.DataGridView dataGrid02;
        internal System.Windows.Forms.MenuStrip mnuStrip01;
        internal System.Windows.Forms.ToolStripMenuItem TraitementToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ExporterVersExcelToolStripMenuItem;
    }
}
