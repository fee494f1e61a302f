namespace BillingDAO.Forms
{
	partial class FrmSiteGeo01
	{
		private System.ComponentModel.IContainer components = null;

		internal System.Windows.Forms.Panel panelGridSiteGeo001;
		internal System.Windows.Forms.Panel panelBoutonsDataGrid;
		internal System.Windows.Forms.Button cmdReafficherLignesGrid;
		internal System.Windows.Forms.Button cmdAddOneLineInDataGrid;
		internal System.Windows.Forms.Button cmdDelOneLineInDataGrid;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panelGridSiteGeo001 = new System.Windows.Forms.Panel();
			this.panelBoutonsDataGrid = new System.Windows.Forms.Panel();
			this.cmdReafficherLignesGrid = new System.Windows.Forms.Button();
			this.cmdAddOneLineInDataGrid = new System.Windows.Forms.Button();
			this.cmdDelOneLineInDataGrid = new System.Windows.Forms.Button();
			this.panelBoutonsDataGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelGridSiteGeo001
			// 
			this.panelGridSiteGeo001.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGridSiteGeo001.Location = new System.Drawing.Point(21, 0);
			this.panelGridSiteGeo001.Name = "panelGridSiteGeo001";
			this.panelGridSiteGeo001.Size = new System.Drawing.Size(605, 465);
			this.panelGridSiteGeo001.TabIndex = 3;
			// 
			// panelBoutonsDataGrid
			// 
			this.panelBoutonsDataGrid.Controls.Add(this.cmdReafficherLignesGrid);
			this.panelBoutonsDataGrid.Controls.Add(this.cmdAddOneLineInDataGrid);
			this.panelBoutonsDataGrid.Controls.Add(this.cmdDelOneLineInDataGrid);
			this.panelBoutonsDataGrid.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelBoutonsDataGrid.Location = new System.Drawing.Point(0, 0);
			this.panelBoutonsDataGrid.Name = "panelBoutonsDataGrid";
			this.panelBoutonsDataGrid.Size = new System.Drawing.Size(21, 465);
			this.panelBoutonsDataGrid.TabIndex = 2;
			// 
			// cmdReafficherLignesGrid
			// 
			this.cmdReafficherLignesGrid.Location = new System.Drawing.Point(0, 80);
			this.cmdReafficherLignesGrid.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdReafficherLignesGrid.Name = "cmdReafficherLignesGrid";
			this.cmdReafficherLignesGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdReafficherLignesGrid.Size = new System.Drawing.Size(19, 19);
			this.cmdReafficherLignesGrid.TabIndex = 2;
			this.cmdReafficherLignesGrid.UseVisualStyleBackColor = true;
			// 
			// cmdAddOneLineInDataGrid
			// 
			this.cmdAddOneLineInDataGrid.Location = new System.Drawing.Point(0, 36);
			this.cmdAddOneLineInDataGrid.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdAddOneLineInDataGrid.Name = "cmdAddOneLineInDataGrid";
			this.cmdAddOneLineInDataGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdAddOneLineInDataGrid.Size = new System.Drawing.Size(19, 19);
			this.cmdAddOneLineInDataGrid.TabIndex = 0;
			this.cmdAddOneLineInDataGrid.UseVisualStyleBackColor = true;
			// 
			// cmdDelOneLineInDataGrid
			// 
			this.cmdDelOneLineInDataGrid.Location = new System.Drawing.Point(0, 58);
			this.cmdDelOneLineInDataGrid.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdDelOneLineInDataGrid.Name = "cmdDelOneLineInDataGrid";
			this.cmdDelOneLineInDataGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdDelOneLineInDataGrid.Size = new System.Drawing.Size(19, 19);
			this.cmdDelOneLineInDataGrid.TabIndex = 1;
			this.cmdDelOneLineInDataGrid.UseVisualStyleBackColor = true;
			// 
			// FrmSiteGeo01
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(626, 465);
			this.Controls.Add(this.panelGridSiteGeo001);
			this.Controls.Add(this.panelBoutonsDataGrid);
			this.Name = "FrmSiteGeo01";
			this.Text = "Sites géographiques";
			this.panelBoutonsDataGrid.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
