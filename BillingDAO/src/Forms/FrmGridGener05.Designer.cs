namespace BillingDAO.Forms
{
    partial class FrmGridGener05 : System.Windows.Forms.Form
    {

        //Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        //Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGridGener05));
            panelButtonGridLblCompteur = new System.Windows.Forms.Panel();
            panelGridMic001 = new System.Windows.Forms.Panel();
            panelBoutonsDataGrid = new System.Windows.Forms.Panel();
            cmdEnregDataGridView = new System.Windows.Forms.Button();
            cmdAddOneLineInDataGrid = new System.Windows.Forms.Button();
            cmdDelOneLineInDataGrid04 = new System.Windows.Forms.Button();
            panelCompteur01 = new System.Windows.Forms.Panel();
            lblCompteur01 = new System.Windows.Forms.Label();
            panelChk = new System.Windows.Forms.Panel();
            chkMasquerNoLettMiss = new System.Windows.Forms.CheckBox();
            panelButtonGridLblCompteur.SuspendLayout();
            panelBoutonsDataGrid.SuspendLayout();
            panelCompteur01.SuspendLayout();
            panelChk.SuspendLayout();
            SuspendLayout();
            // 
            // panelButtonGridLblCompteur
            // 
            panelButtonGridLblCompteur.Controls.Add(panelGridMic001);
            panelButtonGridLblCompteur.Controls.Add(panelBoutonsDataGrid);
            panelButtonGridLblCompteur.Controls.Add(panelCompteur01);
            panelButtonGridLblCompteur.Dock = System.Windows.Forms.DockStyle.Fill;
            panelButtonGridLblCompteur.Location = new System.Drawing.Point(0, 28);
            panelButtonGridLblCompteur.Name = "panelButtonGridLblCompteur";
            panelButtonGridLblCompteur.Size = new System.Drawing.Size(784, 437);
            panelButtonGridLblCompteur.TabIndex = 39;
            // 
            // panelGridMic001
            // 
            panelGridMic001.Dock = System.Windows.Forms.DockStyle.Fill;
            panelGridMic001.Location = new System.Drawing.Point(21, 0);
            panelGridMic001.Name = "panelGridMic001";
            panelGridMic001.Size = new System.Drawing.Size(763, 406);
            panelGridMic001.TabIndex = 40;
            // 
            // panelBoutonsDataGrid
            // 
            panelBoutonsDataGrid.Controls.Add(cmdEnregDataGridView);
            panelBoutonsDataGrid.Controls.Add(cmdAddOneLineInDataGrid);
            panelBoutonsDataGrid.Controls.Add(cmdDelOneLineInDataGrid04);
            panelBoutonsDataGrid.Dock = System.Windows.Forms.DockStyle.Left;
            panelBoutonsDataGrid.Location = new System.Drawing.Point(0, 0);
            panelBoutonsDataGrid.Name = "panelBoutonsDataGrid";
            panelBoutonsDataGrid.Size = new System.Drawing.Size(21, 406);
            panelBoutonsDataGrid.TabIndex = 39;
            // 
            // cmdEnregDataGridView
            // 
            cmdEnregDataGridView.Image = EnumResources.save;
            cmdEnregDataGridView.Location = new System.Drawing.Point(0, 81);
            cmdEnregDataGridView.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdEnregDataGridView.Name = "cmdEnregDataGridView";
            cmdEnregDataGridView.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdEnregDataGridView.Size = new System.Drawing.Size(19, 19);
            cmdEnregDataGridView.TabIndex = 32;
            cmdEnregDataGridView.UseVisualStyleBackColor = true;
            // 
            // cmdAddOneLineInDataGrid
            // 
            cmdAddOneLineInDataGrid.Image = EnumResources.Ajouter;
            cmdAddOneLineInDataGrid.Location = new System.Drawing.Point(0, 36);
            cmdAddOneLineInDataGrid.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdAddOneLineInDataGrid.Name = "cmdAddOneLineInDataGrid";
            cmdAddOneLineInDataGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdAddOneLineInDataGrid.Size = new System.Drawing.Size(19, 19);
            cmdAddOneLineInDataGrid.TabIndex = 30;
            cmdAddOneLineInDataGrid.UseVisualStyleBackColor = true;
            // 
            // cmdDelOneLineInDataGrid04
            // 
            cmdDelOneLineInDataGrid04.Image = EnumResources.Supprimer;
            cmdDelOneLineInDataGrid04.Location = new System.Drawing.Point(0, 58);
            cmdDelOneLineInDataGrid04.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdDelOneLineInDataGrid04.Name = "cmdDelOneLineInDataGrid04";
            cmdDelOneLineInDataGrid04.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdDelOneLineInDataGrid04.Size = new System.Drawing.Size(19, 19);
            cmdDelOneLineInDataGrid04.TabIndex = 29;
            cmdDelOneLineInDataGrid04.UseVisualStyleBackColor = true;
            // 
            // panelCompteur01
            // 
            panelCompteur01.Controls.Add(lblCompteur01);
            panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelCompteur01.Location = new System.Drawing.Point(0, 406);
            panelCompteur01.Name = "panelCompteur01";
            panelCompteur01.Size = new System.Drawing.Size(784, 31);
            panelCompteur01.TabIndex = 38;
            // 
            // lblCompteur01
            // 
            lblCompteur01.AutoSize = true;
            lblCompteur01.Location = new System.Drawing.Point(12, 9);
            lblCompteur01.Name = "lblCompteur01";
            lblCompteur01.Size = new System.Drawing.Size(74, 13);
            lblCompteur01.TabIndex = 0;
            lblCompteur01.Text = "lblCompteur01";
            // 
            // panelChk
            // 
            panelChk.Controls.Add(chkMasquerNoLettMiss);
            panelChk.Dock = System.Windows.Forms.DockStyle.Top;
            panelChk.Location = new System.Drawing.Point(0, 0);
            panelChk.Name = "panelChk";
            panelChk.Size = new System.Drawing.Size(784, 28);
            panelChk.TabIndex = 40;
            // 
            // chkMasquerNoLettMiss
            // 
            chkMasquerNoLettMiss.AutoSize = true;
            chkMasquerNoLettMiss.Location = new System.Drawing.Point(46, 5);
            chkMasquerNoLettMiss.Name = "chkMasquerNoLettMiss";
            chkMasquerNoLettMiss.Size = new System.Drawing.Size(262, 17);
            chkMasquerNoLettMiss.TabIndex = 2;
            chkMasquerNoLettMiss.Text = "Masquer les missions non typées Lettre de mission";
            chkMasquerNoLettMiss.UseVisualStyleBackColor = true;
            // 
            // FrmGridGener05
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(784, 465);
            Controls.Add(panelButtonGridLblCompteur);
            Controls.Add(panelChk);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "FrmGridGener05";
            Text = "Libellés et codes mission";
            panelButtonGridLblCompteur.ResumeLayout(false);
            panelBoutonsDataGrid.ResumeLayout(false);
            panelCompteur01.ResumeLayout(false);
            panelCompteur01.PerformLayout();
            panelChk.ResumeLayout(false);
            panelChk.PerformLayout();
            ResumeLayout(false);
        }

        internal System.Windows.Forms.Panel panelButtonGridLblCompteur;
        internal System.Windows.Forms.Panel panelGridMic001;
        internal System.Windows.Forms.Panel panelBoutonsDataGrid;
        internal System.Windows.Forms.Button cmdEnregDataGridView;
        internal System.Windows.Forms.Button cmdAddOneLineInDataGrid;
        internal System.Windows.Forms.Button cmdDelOneLineInDataGrid04;
        internal System.Windows.Forms.Panel panelCompteur01;
        internal System.Windows.Forms.Label lblCompteur01;
        internal System.Windows.Forms.Panel panelChk;
        internal System.Windows.Forms.CheckBox chkMasquerNoLettMiss;
    }
}
