using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    partial class FrmGridGener03 : Form
    {
        //Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components = null;

        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGridGener03));
            this.panelGrid001 = new System.Windows.Forms.Panel();
            this.panelCompteur01 = new System.Windows.Forms.Panel();
            this.lblCompteur01 = new System.Windows.Forms.Label();
            this.panelBoutonsDataGrid = new System.Windows.Forms.Panel();
            this.cmdAddOneLineInDataGrid = new System.Windows.Forms.Button();
            this.cmdDelOneLineInDataGrid = new System.Windows.Forms.Button();
            this.cmdEnregDataGridView = new System.Windows.Forms.Button();
            this.panelCompteur01.SuspendLayout();
            this.panelBoutonsDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGrid001
            // 
            this.panelGrid001.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid001.Location = new System.Drawing.Point(21, 0);
            this.panelGrid001.Name = "panelGrid001";
            this.panelGrid001.Size = new System.Drawing.Size(806, 457);
            this.panelGrid001.TabIndex = 9;
            // 
            // panelCompteur01
            // 
            this.panelCompteur01.Controls.Add(this.lblCompteur01);
            this.panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCompteur01.Location = new System.Drawing.Point(21, 457);
            this.panelCompteur01.Name = "panelCompteur01";
            this.panelCompteur01.Size = new System.Drawing.Size(806, 31);
            this.panelCompteur01.TabIndex = 10;
            // 
            // lblCompteur01
            // 
            this.lblCompteur01.AutoSize = true;
            this.lblCompteur01.Location = new System.Drawing.Point(12, 9);
            this.lblCompteur01.Name = "lblCompteur01";
            this.lblCompteur01.Size = new System.Drawing.Size(74, 13);
            this.lblCompteur01.TabIndex = 0;
            this.lblCompteur01.Text = "lblCompteur01";
            // 
            // panelBoutonsDataGrid
            // 
            this.panelBoutonsDataGrid.Controls.Add(this.cmdEnregDataGridView);
            this.panelBoutonsDataGrid.Controls.Add(this.cmdAddOneLineInDataGrid);
            this.panelBoutonsDataGrid.Controls.Add(this.cmdDelOneLineInDataGrid);
            this.panelBoutonsDataGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelBoutonsDataGrid.Location = new System.Drawing.Point(0, 0);
            this.panelBoutonsDataGrid.Name = "panelBoutonsDataGrid";
            this.panelBoutonsDataGrid.Size = new System.Drawing.Size(21, 488);
            this.panelBoutonsDataGrid.TabIndex = 32;
            // 
            // cmdAddOneLineInDataGrid
            // 
            this.cmdAddOneLineInDataGrid.Image = global::BillingDAO.EnumResources.Ajouter;
            this.cmdAddOneLineInDataGrid.Location = new System.Drawing.Point(0, 36);
            this.cmdAddOneLineInDataGrid.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdAddOneLineInDataGrid.Name = "cmdAddOneLineInDataGrid";
            this.cmdAddOneLineInDataGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddOneLineInDataGrid.Size = new System.Drawing.Size(19, 19);
            this.cmdAddOneLineInDataGrid.TabIndex = 30;
            this.cmdAddOneLineInDataGrid.UseVisualStyleBackColor = true;
            // 
            // cmdDelOneLineInDataGrid
            // 
            this.cmdDelOneLineInDataGrid.Image = global::BillingDAO.EnumResources.Supprimer;
            this.cmdDelOneLineInDataGrid.Location = new System.Drawing.Point(0, 58);
            this.cmdDelOneLineInDataGrid.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdDelOneLineInDataGrid.Name = "cmdDelOneLineInDataGrid";
            this.cmdDelOneLineInDataGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDelOneLineInDataGrid.Size = new System.Drawing.Size(19, 19);
            this.cmdDelOneLineInDataGrid.TabIndex = 29;
            this.cmdDelOneLineInDataGrid.UseVisualStyleBackColor = true;
            // 
            // cmdEnregDataGridView
            // 
            this.cmdEnregDataGridView.Image = global::BillingDAO.EnumResources.save;
            this.cmdEnregDataGridView.Location = new System.Drawing.Point(0, 81);
            this.cmdEnregDataGridView.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdEnregDataGridView.Name = "cmdEnregDataGridView";
            this.cmdEnregDataGridView.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEnregDataGridView.Size = new System.Drawing.Size(19, 19);
            this.cmdEnregDataGridView.TabIndex = 32;
            this.cmdEnregDataGridView.UseVisualStyleBackColor = true;
            // 
            // FrmGridGener03
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(827, 488);
            this.Controls.Add(this.panelGrid001);
            this.Controls.Add(this.panelCompteur01);
            this.Controls.Add(this.panelBoutonsDataGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmGridGener03";
            this.Text = "FrmGridGener03";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panelCompteur01.ResumeLayout(false);
            this.panelCompteur01.PerformLayout();
            this.panelBoutonsDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        internal System.Windows.Forms.Panel panelGrid001;
        internal System.Windows.Forms.Panel panelCompteur01;
        internal System.Windows.Forms.Label lblCompteur01;
        internal System.Windows.Forms.Panel panelBoutonsDataGrid;
        internal System.Windows.Forms.Button cmdEnregDataGridView;
        internal System.Windows.Forms.Button cmdAddOneLineInDataGrid;
        internal System.Windows.Forms.Button cmdDelOneLineInDataGrid;
    }
}
