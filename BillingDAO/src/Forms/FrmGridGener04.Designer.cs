using BillingDAO.ConstantsTypes;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    partial class FrmGridGener04
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Panel panelBoutonsDataGrid;
        internal System.Windows.Forms.Button cmdEnregDataGridView;
        internal System.Windows.Forms.Button cmdAddOneLineInDataGrid;
        internal System.Windows.Forms.Button cmdDelOneLineInDataGrid04;
        internal System.Windows.Forms.Panel panelCompteur01;
        internal System.Windows.Forms.Label lblCompteur01;
        internal System.Windows.Forms.Panel panelGrid001;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmGridGener04));
            this.panelBoutonsDataGrid = new System.Windows.Forms.Panel();
            this.cmdEnregDataGridView = new System.Windows.Forms.Button();
            this.cmdAddOneLineInDataGrid = new System.Windows.Forms.Button();
            this.cmdDelOneLineInDataGrid04 = new System.Windows.Forms.Button();
            this.panelCompteur01 = new System.Windows.Forms.Panel();
            this.lblCompteur01 = new System.Windows.Forms.Label();
            this.panelGrid001 = new System.Windows.Forms.Panel();
            this.panelBoutonsDataGrid.SuspendLayout();
            this.panelCompteur01.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBoutonsDataGrid
            // 
            this.panelBoutonsDataGrid.Controls.Add(this.cmdEnregDataGridView);
            this.panelBoutonsDataGrid.Controls.Add(this.cmdAddOneLineInDataGrid);
            this.panelBoutonsDataGrid.Controls.Add(this.cmdDelOneLineInDataGrid04);
            this.panelBoutonsDataGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelBoutonsDataGrid.Location = new System.Drawing.Point(0, 0);
            this.panelBoutonsDataGrid.Name = "panelBoutonsDataGrid";
            this.panelBoutonsDataGrid.Size = new System.Drawing.Size(21, 369);
            this.panelBoutonsDataGrid.TabIndex = 33;
            // 
            // cmdEnregDataGridView
            // 
            this.cmdEnregDataGridView.Image = EnumResources.save;
            this.cmdEnregDataGridView.Location = new System.Drawing.Point(0, 81);
            this.cmdEnregDataGridView.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdEnregDataGridView.Name = "cmdEnregDataGridView";
            this.cmdEnregDataGridView.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEnregDataGridView.Size = new System.Drawing.Size(19, 19);
            this.cmdEnregDataGridView.TabIndex = 32;
            this.cmdEnregDataGridView.UseVisualStyleBackColor = true;
            // 
            // cmdAddOneLineInDataGrid
            // 
            this.cmdAddOneLineInDataGrid.Image = EnumResources.Ajouter;
            this.cmdAddOneLineInDataGrid.Location = new System.Drawing.Point(0, 36);
            this.cmdAddOneLineInDataGrid.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdAddOneLineInDataGrid.Name = "cmdAddOneLineInDataGrid";
            this.cmdAddOneLineInDataGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddOneLineInDataGrid.Size = new System.Drawing.Size(19, 19);
            this.cmdAddOneLineInDataGrid.TabIndex = 30;
            this.cmdAddOneLineInDataGrid.UseVisualStyleBackColor = true;
            // 
            // cmdDelOneLineInDataGrid04
            // 
            this.cmdDelOneLineInDataGrid04.Image = EnumResources.Supprimer;
            this.cmdDelOneLineInDataGrid04.Location = new System.Drawing.Point(0, 58);
            this.cmdDelOneLineInDataGrid04.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdDelOneLineInDataGrid04.Name = "cmdDelOneLineInDataGrid04";
            this.cmdDelOneLineInDataGrid04.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDelOneLineInDataGrid04.Size = new System.Drawing.Size(19, 19);
            this.cmdDelOneLineInDataGrid04.TabIndex = 29;
            this.cmdDelOneLineInDataGrid04.UseVisualStyleBackColor = true;
            // 
            // panelCompteur01
            // 
            this.panelCompteur01.Controls.Add(this.lblCompteur01);
            this.panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCompteur01.Location = new System.Drawing.Point(21, 338);
            this.panelCompteur01.Name = "panelCompteur01";
            this.panelCompteur01.Size = new System.Drawing.Size(702, 31);
            this.panelCompteur01.TabIndex = 34;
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
            // panelGrid001
            // 
            this.panelGrid001.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid001.Location = new System.Drawing.Point(21, 0);
            this.panelGrid001.Name = "panelGrid001";
            this.panelGrid001.Size = new System.Drawing.Size(702, 338);
            this.panelGrid001.TabIndex = 35;
            // 
            // FrmGridGener04
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 369);
            this.Controls.Add(this.panelGrid001);
            this.Controls.Add(this.panelCompteur01);
            this.Controls.Add(this.panelBoutonsDataGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmGridGener04";
            this.Text = "FrmGridGener04";
            this.panelBoutonsDataGrid.ResumeLayout(false);
            this.panelCompteur01.ResumeLayout(false);
            this.panelCompteur01.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
