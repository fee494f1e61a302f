namespace CalneLia.MireVan.Forms
{
    partial class CGUForm
    {
        private System.ComponentModel.IContainer components;
        private CalneLia.Kernel.Core.Gui.Widgets.WLabel wLabel1;
        private CalneLia.Kernel.Core.Gui.Widgets.WLabel lblLinkFile;
        private CalneLia.Kernel.Core.Gui.Widgets.WButton btnAccepted;
        private CalneLia.Kernel.Core.Gui.Widgets.WButton btnRefused;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CGUForm));
            this.btnRefused = new CalneLia.Kernel.Core.Gui.Widgets.WButton();
            this.btnAccepted = new CalneLia.Kernel.Core.Gui.Widgets.WButton();
            this.lblLinkFile = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            this.wLabel1 = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            this.SuspendLayout();
            // 
            // btnRefused
            // 
            this.btnRefused.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnRefused.ButtonType = default(CalneLia.Kernel.Core.Gui.Forms.ButtonType);
            this.btnRefused.Location = new System.Drawing.Point(227, 80);
            this.btnRefused.Name = "btnRefused";
            this.btnRefused.Size = new System.Drawing.Size(75, 23);
            this.btnRefused.TabIndex = 3;
            this.btnRefused.Tag = resources.GetObject("btnRefused.Tag");
            this.btnRefused.Text = "Refuser";
            this.btnRefused.UseVisualStyleBackColor = true;
            this.btnRefused.Click += new System.EventHandler(this.btnRefused_Click);
            // 
            // btnAccepted
            // 
            this.btnAccepted.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAccepted.ButtonType = default(CalneLia.Kernel.Core.Gui.Forms.ButtonType);
            this.btnAccepted.Location = new System.Drawing.Point(48, 80);
            this.btnAccepted.Name = "btnAccepted";
            this.btnAccepted.Size = new System.Drawing.Size(75, 23);
            this.btnAccepted.TabIndex = 2;
            this.btnAccepted.Tag = resources.GetObject("btnAccepted.Tag");
            this.btnAccepted.Text = "Accepter";
            this.btnAccepted.UseVisualStyleBackColor = true;
            this.btnAccepted.Click += new System.EventHandler(this.btnAccepted_Click);
            // 
            // lblLinkFile
            // 
            this.lblLinkFile.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLinkFile.AutoSize = true;
            this.lblLinkFile.ForeColor = System.Drawing.Color.Blue;
            this.lblLinkFile.IsFooter = false;
            this.lblLinkFile.IsHeader = false;
            this.lblLinkFile.Location = new System.Drawing.Point(45, 42);
            this.lblLinkFile.Name = "lblLinkFile";
            this.lblLinkFile.RoundedCorner = default(CalneLia.Kernel.Core.Gui.Forms.RoundedCorner);
            this.lblLinkFile.Size = new System.Drawing.Size(47, 13);
            this.lblLinkFile.TabIndex = 1;
            this.lblLinkFile.Tag = resources.GetObject("lblLinkFile.Tag");
            this.lblLinkFile.Text = "wLabel2";
            this.lblLinkFile.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblLinkFile.Click += new System.EventHandler(this.lblLinkFile_Click);
            // 
            // wLabel1
            // 
            this.wLabel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.wLabel1.AutoSize = true;
            this.wLabel1.IsFooter = false;
            this.wLabel1.IsHeader = false;
            this.wLabel1.Location = new System.Drawing.Point(35, 9);
            this.wLabel1.Name = "wLabel1";
            this.wLabel1.RoundedCorner = default(CalneLia.Kernel.Core.Gui.Forms.RoundedCorner);
            this.wLabel1.Size = new System.Drawing.Size(257, 13);
            this.wLabel1.TabIndex = 0;
            this.wLabel1.Tag = resources.GetObject("wLabel1.Tag");
            this.wLabel1.Text = "Acceptez-vous les conditions générales d'utilisation ?";
            this.wLabel1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // CGUForm
            // 
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 126);
            this.Controls.Add(this.btnRefused);
            this.Controls.Add(this.btnAccepted);
            this.Controls.Add(this.lblLinkFile);
            this.Controls.Add(this.wLabel1);
            this.Name = "CGUForm";
            this.Text = "CGUForm";
            this.ControlBox = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
