namespace BillingDAO.Forms
{
    partial class FrmDistKilomSiteGeo01
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDistKilomSiteGeo01));
            this.panelGridDistKilomSiteGeo = new System.Windows.Forms.Panel();
            this.panelBoutonsDataGrid = new System.Windows.Forms.Panel();
            this.cmdReafficherLignesGrid = new System.Windows.Forms.Button();
            this.panelGridAndButtons = new System.Windows.Forms.Panel();
            this.lblAideDistanceKMAllEntAllColl = new System.Windows.Forms.Label();
            this.panelLblAideDistanceKMAllEntAllColl = new System.Windows.Forms.Panel();
            this.panelBoutonsDataGrid.SuspendLayout();
            this.panelGridAndButtons.SuspendLayout();
            this.panelLblAideDistanceKMAllEntAllColl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGridDistKilomSiteGeo
            // 
            this.panelGridDistKilomSiteGeo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridDistKilomSiteGeo.Location = new System.Drawing.Point(24, 0);
            this.panelGridDistKilomSiteGeo.Name = "panelGridDistKilomSiteGeo";
            this.panelGridDistKilomSiteGeo.Size = new System.Drawing.Size(910, 626);
            this.panelGridDistKilomSiteGeo.TabIndex = 45;
            // 
            // panelBoutonsDataGrid
            // 
            this.panelBoutonsDataGrid.Controls.Add(this.cmdReafficherLignesGrid);
            this.panelBoutonsDataGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelBoutonsDataGrid.Location = new System.Drawing.Point(0, 0);
            this.panelBoutonsDataGrid.Name = "panelBoutonsDataGrid";
            this.panelBoutonsDataGrid.Size = new System.Drawing.Size(24, 626);
            this.panelBoutonsDataGrid.TabIndex = 44;
            // 
            // cmdReafficherLignesGrid
            // 
            this.cmdReafficherLignesGrid.Image = EnumResources.ReinialiserCalendar;
            this.cmdReafficherLignesGrid.Location = new System.Drawing.Point(2, 15);
            this.cmdReafficherLignesGrid.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdReafficherLignesGrid.Name = "cmdReafficherLignesGrid";
            this.cmdReafficherLignesGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdReafficherLignesGrid.Size = new System.Drawing.Size(19, 19);
            this.cmdReafficherLignesGrid.TabIndex = 31;
            this.cmdReafficherLignesGrid.UseVisualStyleBackColor = true;
            // 
            // panelGridAndButtons
            // 
            this.panelGridAndButtons.Controls.Add(this.panelGridDistKilomSiteGeo);
            this.panelGridAndButtons.Controls.Add(this.panelBoutonsDataGrid);
            this.panelGridAndButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridAndButtons.Location = new System.Drawing.Point(0, 36);
            this.panelGridAndButtons.Name = "panelGridAndButtons";
            this.panelGridAndButtons.Size = new System.Drawing.Size(934, 626);
            this.panelGridAndButtons.TabIndex = 3;
            // 
            // lblAideDistanceKMAllEntAllColl
            // 
            this.lblAideDistanceKMAllEntAllColl.BackColor = System.Drawing.SystemColors.Control;
            this.lblAideDistanceKMAllEntAllColl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAideDistanceKMAllEntAllColl.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAideDistanceKMAllEntAllColl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAideDistanceKMAllEntAllColl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAideDistanceKMAllEntAllColl.Location = new System.Drawing.Point(0, 0);
            this.lblAideDistanceKMAllEntAllColl.Name = "lblAideDistanceKMAllEntAllColl";
            this.lblAideDistanceKMAllEntAllColl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAideDistanceKMAllEntAllColl.Size = new System.Drawing.Size(934, 36);
            this.lblAideDistanceKMAllEntAllColl.TabIndex = 1;
            this.lblAideDistanceKMAllEntAllColl.Text = "Vos entités ne sont pas situées à la même adresse,...";
            // 
            // panelLblAideDistanceKMAllEntAllColl
            // 
            this.panelLblAideDistanceKMAllEntAllColl.Controls.Add(this.lblAideDistanceKMAllEntAllColl);
            this.panelLblAideDistanceKMAllEntAllColl.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLblAideDistanceKMAllEntAllColl.Location = new System.Drawing.Point(0, 0);
            this.panelLblAideDistanceKMAllEntAllColl.Name = "panelLblAideDistanceKMAllEntAllColl";
            this.panelLblAideDistanceKMAllEntAllColl.Size = new System.Drawing.Size(934, 36);
            this.panelLblAideDistanceKMAllEntAllColl.TabIndex = 2;
            // 
            // FrmDistKilomSiteGeo01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 662);
            this.Controls.Add(this.panelGridAndButtons);
            this.Controls.Add(this.panelLblAideDistanceKMAllEntAllColl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDistKilomSiteGeo01";
            this.Text = "Saisie des distances kilométriques sur les dossiersSaisie des distances kilométri" +
    "ques sur les dossiers";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panelBoutonsDataGrid.ResumeLayout(false);
            this.panelGridAndButtons.ResumeLayout(false);
            this.panelLblAideDistanceKMAllEntAllColl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Panel panelGridDistKilomSiteGeo;
        internal System.Windows.Forms.Panel panelBoutonsDataGrid;
        internal System.Windows.Forms.Button cmdReafficherLignesGrid;
        internal System.Windows.Forms.Panel panelGridAndButtons;
        public System.Windows.Forms.Label lblAideDistanceKMAllEntAllColl;
        internal System.Windows.Forms.Panel panelLblAideDistanceKMAllEntAllColl;
    }
}
