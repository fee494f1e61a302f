using BillingDAO.Libraries;
using System.Windows.Forms;
using System.ComponentModel;

namespace BillingDAO.Forms
{
    public partial class FrmGridGener06 : Form
    {
        #region MEMBRES DE FORMULAIRE DE LA CLASSE
        CustomDataGridView dtgGrid;
        private IContainer components;
        internal System.Windows.Forms.Panel panelGrid001;
        internal System.Windows.Forms.Panel panelCompteur01;

        internal System.Windows.Forms.Label lblCompteur01;
        internal System.Windows.Forms.Panel panelBoutonsDataGrid;
        internal System.Windows.Forms.Button cmdEnregDataGridView;
        internal System.Windows.Forms.Button cmdAddOneLineInDataGrid;
        internal System.Windows.Forms.Button cmdDelOneLineInDataGrid04;
        #endregion MEMBRES DE FORMULAIRE DE LA CLASSE

        #region METHODES DE LA CLASSE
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGridGener06));
            this.panelGrid001 = new System.Windows.Forms.Panel();
            this.panelCompteur01 = new System.Windows.Forms.Panel();
            this.lblCompteur01 = new System.Windows.Forms.Label();
            this.panelBoutonsDataGrid = new System.Windows.Forms.Panel();
            this.cmdEnregDataGridView = new System.Windows.Forms.Button();
            this.cmdAddOneLineInDataGrid = new System.Windows.Forms.Button();
            this.cmdDelOneLineInDataGrid04 = new System.Windows.Forms.Button();

            this.panelCompteur01.SuspendLayout();
            this.panelBoutonsDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGrid001
            // 
            this.panelGrid001.Dock = DockStyle.Fill;
            this.panelGrid001.Location = new System.Drawing.Point(21, 0);
            this.panelGrid001.Name = "panelGrid001";
            this.panelGrid001.Size = new System.Drawing.Size(634, 405);
            this.panelGrid001.TabIndex = 41;
            // 
            // panelCompteur01
            // 
            this.panelCompteur01.Controls.Add(lblCompteur01);
            this.panelCompteur01.Dock = DockStyle.Bottom;
            this.panelCompteur01.Location = new System.Drawing.Point(21, 405);
            this.panelCompteur01.Name = "panelCompteur01";
            this.panelCompteur01.Size = new System.Drawing.Size(634, 31);
            this.panelCompteur01.TabIndex = 40;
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
            this.panelBoutonsDataGrid.Controls.Add(this.cmdDelOneLineInDataGrid04);
            this.panelBoutonsDataGrid.Dock = DockStyle.Left;
            this.panelBoutonsDataGrid.Location = new System.Drawing.Point(0, 0);
            this.panelBoutonsDataGrid.Name = "panelBoutonsDataGrid";
            this.panelBoutonsDataGrid.Size = new System.Drawing.Size(21, 436);
            this.panelBoutonsDataGrid.TabIndex = 39;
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
            // cmdDelOneLineInDataGrid04
            // 
            this.cmdDelOneLineInDataGrid04.Image = global::BillingDAO.EnumResources.Supprimer;
            this.cmdDelOneLineInDataGrid04.Location = new System.Drawing.Point(0, 58);
            this.cmdDelOneLineInDataGrid04.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdDelOneLineInDataGrid04.Name = "cmdDelOneLineInDataGrid04";
            this.cmdDelOneLineInDataGrid04.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDelOneLineInDataGrid04.Size = new System.Drawing.Size(19, 19);
            this.cmdDelOneLineInDataGrid04.TabIndex = 29;
            this.cmdDelOneLineInDataGrid04.UseVisualStyleBackColor = true;
            // 
            // FrmGridGener06
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 436);
            this.Controls.Add(this.panelGrid001);
            this.Controls.Add(this.panelCompteur01);
            this.Controls.Add(this.panelBoutonsDataGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmGridGener06";
            this.Text = "Millésimes des missions";

            this.panelCompteur01.ResumeLayout(false);
            this.panelCompteur01.PerformLayout();
            this.panelBoutonsDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion METHODES DE LA CLASSE      
    }
}
