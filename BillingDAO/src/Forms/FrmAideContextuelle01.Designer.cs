using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmAideContextuelle01 : Form
	{
		
		//Form écrasé par .Dispose() est utilisé pour nettoyer la liste des composants.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//Requis par le Concepteur Windows Form
		private System.ComponentModel.IContainer components;
		
		//REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
		//Elle peut être modifiée en utilisant le Concepteur Windows Form.  
		//Ne la modifiez pas en utilisant l'éditeur de code.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			txtContenuAide = new TextBox();
			Label3 = new Label();
			cmdQuitter = new Button();
			panelContenuAide = new Panel();
			panelBoutonOK = new Panel();
			cmdCopyClipboard = new Button();
			panelContenuAide.SuspendLayout();
			panelBoutonOK.SuspendLayout();
			base.SuspendLayout();
			txtContenuAide.AcceptsReturn = true;
			txtContenuAide.BackColor = System.Drawing.SystemColors.Window;
			txtContenuAide.Cursor = Cursors.IBeam;
			txtContenuAide.Dock = DockStyle.Fill;
			txtContenuAide.ForeColor = System.Drawing.SystemColors.WindowText;
			txtContenuAide.Location = new System.Drawing.Point(0, 0);
			txtContenuAide.MaxLength = 0;
			txtContenuAide.Multiline = true;
			txtContenuAide.Name = "txtContenuAide";
			txtContenuAide.ReadOnly = true;
			txtContenuAide.RightToLeft = RightToLeft.No;
			txtContenuAide.ScrollBars = ScrollBars.Both;
			txtContenuAide.Size = new System.Drawing.Size(503, 288);
			txtContenuAide.TabIndex = 95;
			Label3.BackColor = System.Drawing.SystemColors.Control;
			Label3.Cursor = Cursors.Default;
            Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			Label3.ForeColor = System.Drawing.SystemColors.ControlText;
			Label3.Location = new System.Drawing.Point(12, 9);
			Label3.Name = "Label3";
			Label3.RightToLeft = RightToLeft.No;
			Label3.Size = new System.Drawing.Size(55, 19);
			Label3.TabIndex = 96;
			Label3.Text = "Aide";
			cmdQuitter.Location = new System.Drawing.Point(12, 60);
			cmdQuitter.Name = "cmdQuitter";
			cmdQuitter.Size = new System.Drawing.Size(55, 29);
			cmdQuitter.TabIndex = 97;
			cmdQuitter.Text = "&OK";
			cmdQuitter.UseVisualStyleBackColor = true;
			panelContenuAide.Controls.Add(txtContenuAide);
			panelContenuAide.Dock = DockStyle.Fill;
			panelContenuAide.Location = new System.Drawing.Point(80, 0);
			panelContenuAide.Name = "panelContenuAide";
			panelContenuAide.Size = new System.Drawing.Size(503, 288);
			panelContenuAide.TabIndex = 100;
			panelBoutonOK.Controls.Add(cmdCopyClipboard);
			panelBoutonOK.Controls.Add(Label3);
			panelBoutonOK.Controls.Add(cmdQuitter);
			panelBoutonOK.Dock = DockStyle.Left;
			panelBoutonOK.Location = new System.Drawing.Point(0, 0);
			panelBoutonOK.Name = "panelBoutonOK";
			panelBoutonOK.Size = new System.Drawing.Size(80, 288);
			panelBoutonOK.TabIndex = 101;
			cmdCopyClipboard.Location = new System.Drawing.Point(12, 114);
			cmdCopyClipboard.Name = "cmdCopyClipboard";
			cmdCopyClipboard.Size = new System.Drawing.Size(55, 29);
			cmdCopyClipboard.TabIndex = 98;
			cmdCopyClipboard.Text = "&Copier";
			cmdCopyClipboard.UseVisualStyleBackColor = true;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(583, 288);
			base.Controls.Add(panelContenuAide);
			base.Controls.Add(panelBoutonOK);
			base.Name = "FrmAideContextuelle01";
			Text = "FrmAideContextuelle01";
			panelContenuAide.ResumeLayout(false);
			panelContenuAide.PerformLayout();
			panelBoutonOK.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		internal Button cmdQuitter;
		internal Panel panelContenuAide;
        internal Panel panelBoutonOK;
		public Label Label3;
		public TextBox txtContenuAide;
        internal Button cmdCopyClipboard;
		
    }
}
