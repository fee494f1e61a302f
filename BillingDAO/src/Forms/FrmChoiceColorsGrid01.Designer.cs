namespace BillingDAO.Forms
{
	partial class FrmChoiceColorsGrid01
	{
		private System.ComponentModel.IContainer components = null;

		internal System.Windows.Forms.Button cmdFermer;
		public System.Windows.Forms.Label lblParamCollabo;
		internal System.Windows.Forms.Button cmdAideChkColorsGridSetDefaultFromWindows;
		public System.Windows.Forms.Button cmdColorGridZoneEditableForListeWithClickDroit;
		public System.Windows.Forms.TextBox txtColorGridZoneEditableForListeWithClickDroit;
		public System.Windows.Forms.Label lblColorGridZoneEditableForListeWithClickDroit;
		public System.Windows.Forms.TextBox txtColorGridZoneWithClickDroitSeul;
		internal System.Windows.Forms.CheckBox chkColorsGridSetDefaultFromWindows;
		public System.Windows.Forms.Label Label8;
		public System.Windows.Forms.Button cmdValider;
		public System.Windows.Forms.Button cmdColorGridZoneEditableWithClickDroit;
		public System.Windows.Forms.Button cmdColorGridZoneEditableSeule;
		public System.Windows.Forms.Button cmdColorGridZoneWithClickDroitSeul;
		public System.Windows.Forms.TextBox txtColorGridZoneEditableWithClickDroit;
		public System.Windows.Forms.Label Label2;
		public System.Windows.Forms.TextBox txtColorGridZoneEditableSeule;
		public System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.GroupBox grpColorsGrid;
		public System.Windows.Forms.Button cmdValeurDefaut;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.cmdFermer = new System.Windows.Forms.Button();
			this.lblParamCollabo = new System.Windows.Forms.Label();
			this.cmdAideChkColorsGridSetDefaultFromWindows = new System.Windows.Forms.Button();
			this.cmdColorGridZoneEditableForListeWithClickDroit = new System.Windows.Forms.Button();
			this.txtColorGridZoneEditableForListeWithClickDroit = new System.Windows.Forms.TextBox();
			this.lblColorGridZoneEditableForListeWithClickDroit = new System.Windows.Forms.Label();
			this.txtColorGridZoneWithClickDroitSeul = new System.Windows.Forms.TextBox();
			this.chkColorsGridSetDefaultFromWindows = new System.Windows.Forms.CheckBox();
			this.Label8 = new System.Windows.Forms.Label();
			this.cmdValider = new System.Windows.Forms.Button();
			this.cmdColorGridZoneEditableWithClickDroit = new System.Windows.Forms.Button();
			this.cmdColorGridZoneEditableSeule = new System.Windows.Forms.Button();
			this.cmdColorGridZoneWithClickDroitSeul = new System.Windows.Forms.Button();
			this.txtColorGridZoneEditableWithClickDroit = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.txtColorGridZoneEditableSeule = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.grpColorsGrid = new System.Windows.Forms.GroupBox();
			this.cmdValeurDefaut = new System.Windows.Forms.Button();
			this.grpColorsGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdFermer
			// 
			this.cmdFermer.Location = new System.Drawing.Point(321, 302);
			this.cmdFermer.Name = "cmdFermer";
			this.cmdFermer.Size = new System.Drawing.Size(89, 25);
			this.cmdFermer.TabIndex = 9;
			this.cmdFermer.Text = "&Fermer";
			this.cmdFermer.UseVisualStyleBackColor = true;
			// 
			// lblParamCollabo
			// 
			this.lblParamCollabo.BackColor = System.Drawing.SystemColors.Control;
			this.lblParamCollabo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblParamCollabo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblParamCollabo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblParamCollabo.Location = new System.Drawing.Point(12, 14);
			this.lblParamCollabo.Name = "lblParamCollabo";
			this.lblParamCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblParamCollabo.Size = new System.Drawing.Size(481, 33);
			this.lblParamCollabo.TabIndex = 5;
			this.lblParamCollabo.Text = "Ces paramètres sont définis pour le collaborateur ";
			// 
			// cmdAideChkColorsGridSetDefaultFromWindows
			// 
			this.cmdAideChkColorsGridSetDefaultFromWindows.Location = new System.Drawing.Point(40, 188);
			this.cmdAideChkColorsGridSetDefaultFromWindows.Name = "cmdAideChkColorsGridSetDefaultFromWindows";
			this.cmdAideChkColorsGridSetDefaultFromWindows.Size = new System.Drawing.Size(24, 19);
			this.cmdAideChkColorsGridSetDefaultFromWindows.TabIndex = 12;
			this.cmdAideChkColorsGridSetDefaultFromWindows.Text = "?";
			this.cmdAideChkColorsGridSetDefaultFromWindows.UseVisualStyleBackColor = true;
			// 
			// cmdColorGridZoneEditableForListeWithClickDroit
			// 
			this.cmdColorGridZoneEditableForListeWithClickDroit.BackColor = System.Drawing.SystemColors.Control;
			this.cmdColorGridZoneEditableForListeWithClickDroit.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdColorGridZoneEditableForListeWithClickDroit.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdColorGridZoneEditableForListeWithClickDroit.Location = new System.Drawing.Point(444, 142);
			this.cmdColorGridZoneEditableForListeWithClickDroit.Name = "cmdColorGridZoneEditableForListeWithClickDroit";
			this.cmdColorGridZoneEditableForListeWithClickDroit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdColorGridZoneEditableForListeWithClickDroit.Size = new System.Drawing.Size(24, 19);
			this.cmdColorGridZoneEditableForListeWithClickDroit.TabIndex = 11;
			this.cmdColorGridZoneEditableForListeWithClickDroit.Text = "...";
			this.cmdColorGridZoneEditableForListeWithClickDroit.UseVisualStyleBackColor = false;
			// 
			// txtColorGridZoneEditableForListeWithClickDroit
			// 
			this.txtColorGridZoneEditableForListeWithClickDroit.AcceptsReturn = true;
			this.txtColorGridZoneEditableForListeWithClickDroit.BackColor = System.Drawing.SystemColors.Control;
			this.txtColorGridZoneEditableForListeWithClickDroit.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtColorGridZoneEditableForListeWithClickDroit.ForeColor = System.Drawing.SystemColors.Control;
			this.txtColorGridZoneEditableForListeWithClickDroit.Location = new System.Drawing.Point(281, 142);
			this.txtColorGridZoneEditableForListeWithClickDroit.MaxLength = 0;
			this.txtColorGridZoneEditableForListeWithClickDroit.Name = "txtColorGridZoneEditableForListeWithClickDroit";
			this.txtColorGridZoneEditableForListeWithClickDroit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtColorGridZoneEditableForListeWithClickDroit.Size = new System.Drawing.Size(157, 20);
			this.txtColorGridZoneEditableForListeWithClickDroit.TabIndex = 10;
			// 
			// lblColorGridZoneEditableForListeWithClickDroit
			// 
			this.lblColorGridZoneEditableForListeWithClickDroit.BackColor = System.Drawing.SystemColors.Control;
			this.lblColorGridZoneEditableForListeWithClickDroit.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblColorGridZoneEditableForListeWithClickDroit.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblColorGridZoneEditableForListeWithClickDroit.Location = new System.Drawing.Point(14, 134);
			this.lblColorGridZoneEditableForListeWithClickDroit.Name = "lblColorGridZoneEditableForListeWithClickDroit";
			this.lblColorGridZoneEditableForListeWithClickDroit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblColorGridZoneEditableForListeWithClickDroit.Size = new System.Drawing.Size(261, 46);
			this.lblColorGridZoneEditableForListeWithClickDroit.TabIndex = 9;
			this.lblColorGridZoneEditableForListeWithClickDroit.Text = "Modification par le clavier avec affichage possible d'une liste ou appel possible d’une liste par clic-droit ou double clic";
			// 
			// txtColorGridZoneWithClickDroitSeul
			// 
			this.txtColorGridZoneWithClickDroitSeul.AcceptsReturn = true;
			this.txtColorGridZoneWithClickDroitSeul.BackColor = System.Drawing.SystemColors.Control;
			this.txtColorGridZoneWithClickDroitSeul.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtColorGridZoneWithClickDroitSeul.ForeColor = System.Drawing.SystemColors.Control;
			this.txtColorGridZoneWithClickDroitSeul.Location = new System.Drawing.Point(281, 35);
			this.txtColorGridZoneWithClickDroitSeul.MaxLength = 0;
			this.txtColorGridZoneWithClickDroitSeul.Name = "txtColorGridZoneWithClickDroitSeul";
			this.txtColorGridZoneWithClickDroitSeul.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtColorGridZoneWithClickDroitSeul.Size = new System.Drawing.Size(157, 20);
			this.txtColorGridZoneWithClickDroitSeul.TabIndex = 1;
			// 
			// chkColorsGridSetDefaultFromWindows
			// 
			this.chkColorsGridSetDefaultFromWindows.AutoSize = true;
			this.chkColorsGridSetDefaultFromWindows.Location = new System.Drawing.Point(70, 190);
			this.chkColorsGridSetDefaultFromWindows.Name = "chkColorsGridSetDefaultFromWindows";
			this.chkColorsGridSetDefaultFromWindows.Size = new System.Drawing.Size(278, 17);
			this.chkColorsGridSetDefaultFromWindows.TabIndex = 13;
			this.chkColorsGridSetDefaultFromWindows.Text = "Couleur par défaut de Windows pour toutes les zones";
			this.chkColorsGridSetDefaultFromWindows.UseVisualStyleBackColor = true;
			// 
			// Label8
			// 
			this.Label8.BackColor = System.Drawing.SystemColors.Control;
			this.Label8.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label8.Location = new System.Drawing.Point(14, 39);
			this.Label8.Name = "Label8";
			this.Label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label8.Size = new System.Drawing.Size(261, 20);
			this.Label8.TabIndex = 0;
			this.Label8.Text = "Seul un clic-droit ou double clic est possible";
			// 
			// cmdValider
			// 
			this.cmdValider.BackColor = System.Drawing.SystemColors.Control;
			this.cmdValider.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdValider.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdValider.Location = new System.Drawing.Point(213, 302);
			this.cmdValider.Name = "cmdValider";
			this.cmdValider.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdValider.Size = new System.Drawing.Size(89, 25);
			this.cmdValider.TabIndex = 8;
			this.cmdValider.Text = "&Valider";
			this.cmdValider.UseVisualStyleBackColor = false;
			// 
			// cmdColorGridZoneEditableWithClickDroit
			// 
			this.cmdColorGridZoneEditableWithClickDroit.BackColor = System.Drawing.SystemColors.Control;
			this.cmdColorGridZoneEditableWithClickDroit.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdColorGridZoneEditableWithClickDroit.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdColorGridZoneEditableWithClickDroit.Location = new System.Drawing.Point(444, 103);
			this.cmdColorGridZoneEditableWithClickDroit.Name = "cmdColorGridZoneEditableWithClickDroit";
			this.cmdColorGridZoneEditableWithClickDroit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdColorGridZoneEditableWithClickDroit.Size = new System.Drawing.Size(24, 19);
			this.cmdColorGridZoneEditableWithClickDroit.TabIndex = 8;
			this.cmdColorGridZoneEditableWithClickDroit.Text = "...";
			this.cmdColorGridZoneEditableWithClickDroit.UseVisualStyleBackColor = false;
			// 
			// cmdColorGridZoneEditableSeule
			// 
			this.cmdColorGridZoneEditableSeule.BackColor = System.Drawing.SystemColors.Control;
			this.cmdColorGridZoneEditableSeule.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdColorGridZoneEditableSeule.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdColorGridZoneEditableSeule.Location = new System.Drawing.Point(444, 69);
			this.cmdColorGridZoneEditableSeule.Name = "cmdColorGridZoneEditableSeule";
			this.cmdColorGridZoneEditableSeule.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdColorGridZoneEditableSeule.Size = new System.Drawing.Size(24, 19);
			this.cmdColorGridZoneEditableSeule.TabIndex = 5;
			this.cmdColorGridZoneEditableSeule.Text = "...";
			this.cmdColorGridZoneEditableSeule.UseVisualStyleBackColor = false;
			// 
			// cmdColorGridZoneWithClickDroitSeul
			// 
			this.cmdColorGridZoneWithClickDroitSeul.BackColor = System.Drawing.SystemColors.Control;
			this.cmdColorGridZoneWithClickDroitSeul.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdColorGridZoneWithClickDroitSeul.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdColorGridZoneWithClickDroitSeul.Location = new System.Drawing.Point(444, 36);
			this.cmdColorGridZoneWithClickDroitSeul.Name = "cmdColorGridZoneWithClickDroitSeul";
			this.cmdColorGridZoneWithClickDroitSeul.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdColorGridZoneWithClickDroitSeul.Size = new System.Drawing.Size(24, 19);
			this.cmdColorGridZoneWithClickDroitSeul.TabIndex = 2;
			this.cmdColorGridZoneWithClickDroitSeul.Text = "...";
			this.cmdColorGridZoneWithClickDroitSeul.UseVisualStyleBackColor = false;
			// 
			// txtColorGridZoneEditableWithClickDroit
			// 
			this.txtColorGridZoneEditableWithClickDroit.AcceptsReturn = true;
			this.txtColorGridZoneEditableWithClickDroit.BackColor = System.Drawing.SystemColors.Control;
			this.txtColorGridZoneEditableWithClickDroit.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtColorGridZoneEditableWithClickDroit.ForeColor = System.Drawing.SystemColors.Control;
			this.txtColorGridZoneEditableWithClickDroit.Location = new System.Drawing.Point(281, 103);
			this.txtColorGridZoneEditableWithClickDroit.MaxLength = 0;
			this.txtColorGridZoneEditableWithClickDroit.Name = "txtColorGridZoneEditableWithClickDroit";
			this.txtColorGridZoneEditableWithClickDroit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtColorGridZoneEditableWithClickDroit.Size = new System.Drawing.Size(157, 20);
			this.txtColorGridZoneEditableWithClickDroit.TabIndex = 7;
			// 
			// Label2
			// 
			this.Label2.BackColor = System.Drawing.SystemColors.Control;
			this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label2.Location = new System.Drawing.Point(14, 99);
			this.Label2.Name = "Label2";
			this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label2.Size = new System.Drawing.Size(235, 32);
			this.Label2.TabIndex = 6;
			this.Label2.Text = "Modification par le clavier ou appel possible d’un traitement par clic-droit ou double clic";
			// 
			// txtColorGridZoneEditableSeule
			// 
			this.txtColorGridZoneEditableSeule.AcceptsReturn = true;
			this.txtColorGridZoneEditableSeule.BackColor = System.Drawing.SystemColors.Control;
			this.txtColorGridZoneEditableSeule.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtColorGridZoneEditableSeule.ForeColor = System.Drawing.SystemColors.Control;
			this.txtColorGridZoneEditableSeule.Location = new System.Drawing.Point(281, 69);
			this.txtColorGridZoneEditableSeule.MaxLength = 0;
			this.txtColorGridZoneEditableSeule.Name = "txtColorGridZoneEditableSeule";
			this.txtColorGridZoneEditableSeule.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtColorGridZoneEditableSeule.Size = new System.Drawing.Size(157, 20);
			this.txtColorGridZoneEditableSeule.TabIndex = 4;
			// 
			// Label1
			// 
			this.Label1.BackColor = System.Drawing.SystemColors.Control;
			this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1.Location = new System.Drawing.Point(14, 72);
			this.Label1.Name = "Label1";
			this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label1.Size = new System.Drawing.Size(261, 20);
			this.Label1.TabIndex = 3;
			this.Label1.Text = "Modification uniquement par le clavier";
			// 
			// grpColorsGrid
			// 
			this.grpColorsGrid.Controls.Add(this.cmdAideChkColorsGridSetDefaultFromWindows);
			this.grpColorsGrid.Controls.Add(this.cmdColorGridZoneEditableForListeWithClickDroit);
			this.grpColorsGrid.Controls.Add(this.txtColorGridZoneEditableForListeWithClickDroit);
			this.grpColorsGrid.Controls.Add(this.lblColorGridZoneEditableForListeWithClickDroit);
			this.grpColorsGrid.Controls.Add(this.cmdColorGridZoneEditableWithClickDroit);
			this.grpColorsGrid.Controls.Add(this.cmdColorGridZoneEditableSeule);
			this.grpColorsGrid.Controls.Add(this.cmdColorGridZoneWithClickDroitSeul);
			this.grpColorsGrid.Controls.Add(this.txtColorGridZoneEditableWithClickDroit);
			this.grpColorsGrid.Controls.Add(this.Label2);
			this.grpColorsGrid.Controls.Add(this.txtColorGridZoneEditableSeule);
			this.grpColorsGrid.Controls.Add(this.Label1);
			this.grpColorsGrid.Controls.Add(this.txtColorGridZoneWithClickDroitSeul);
			this.grpColorsGrid.Controls.Add(this.chkColorsGridSetDefaultFromWindows);
			this.grpColorsGrid.Controls.Add(this.Label8);
			this.grpColorsGrid.Location = new System.Drawing.Point(13, 64);
			this.grpColorsGrid.Name = "grpColorsGrid";
			this.grpColorsGrid.Size = new System.Drawing.Size(480, 223);
			this.grpColorsGrid.TabIndex = 6;
			this.grpColorsGrid.TabStop = false;
			this.grpColorsGrid.Text = "Définition du code des couleurs dans les zones de saisie des tableaux";
			// 
			// cmdValeurDefaut
			// 
			this.cmdValeurDefaut.BackColor = System.Drawing.SystemColors.Control;
			this.cmdValeurDefaut.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdValeurDefaut.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdValeurDefaut.Location = new System.Drawing.Point(83, 302);
			this.cmdValeurDefaut.Name = "cmdValeurDefaut";
			this.cmdValeurDefaut.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdValeurDefaut.Size = new System.Drawing.Size(113, 25);
			this.cmdValeurDefaut.TabIndex = 7;
			this.cmdValeurDefaut.Text = "Valeurs par &défaut";
			this.cmdValeurDefaut.UseVisualStyleBackColor = false;
			// 
			// FrmChoiceColorsGrid01
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(505, 340);
			this.Controls.Add(this.cmdFermer);
			this.Controls.Add(this.lblParamCollabo);
			this.Controls.Add(this.cmdValider);
			this.Controls.Add(this.grpColorsGrid);
			this.Controls.Add(this.cmdValeurDefaut);
			this.Name = "FrmChoiceColorsGrid01";
			this.Text = "Choix des couleurs pour les tableaux de saisie";
			this.grpColorsGrid.ResumeLayout(false);
			this.grpColorsGrid.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
