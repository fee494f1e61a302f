using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using static Microsoft.VisualBasic.Conversion;       // Conversion de type
using static Microsoft.VisualBasic.Interaction;      // Methodes Interaction.
using static Microsoft.VisualBasic.Strings;
using static Microsoft.VisualBasic.Constants;
using BillingCore = CalneLia.BillingCore;
using __bill = CalneLia.Billing;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    partial class FrmPriberelPlanning03
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBoutonOK = new System.Windows.Forms.Panel();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.panelContenuAide = new System.Windows.Forms.Panel();
            this.txtCommentaireTache = new System.Windows.Forms.TextBox();
            this.panelBoutonOK.SuspendLayout();
            this.panelContenuAide.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBoutonOK
            // 
            this.panelBoutonOK.Controls.Add(this.cmdAnnuler);
            this.panelBoutonOK.Controls.Add(this.cmdValider);
            this.panelBoutonOK.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBoutonOK.Location = new System.Drawing.Point(0, 251);
            this.panelBoutonOK.Name = "panelBoutonOK";
            this.panelBoutonOK.Size = new System.Drawing.Size(522, 49);
            this.panelBoutonOK.TabIndex = 102;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(288, 12);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 99;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(120, 12);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 98;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // panelContenuAide
            // 
            this.panelContenuAide.Controls.Add(this.txtCommentaireTache);
            this.panelContenuAide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContenuAide.Location = new System.Drawing.Point(0, 0);
            this.panelContenuAide.Name = "panelContenuAide";
            this.panelContenuAide.Size = new System.Drawing.Size(522, 300);
            this.panelContenuAide.TabIndex = 103;
            // 
            // txtCommentaireTache
            // 
            this.txtCommentaireTache.AcceptsReturn = true;
            this.txtCommentaireTache.BackColor = System.Drawing.SystemColors.Window;
            this.txtCommentaireTache.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCommentaireTache.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCommentaireTache.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCommentaireTache.Location = new System.Drawing.Point(0, 0);
            this.txtCommentaireTache.MaxLength = 0;
            this.txtCommentaireTache.Multiline = true;
            this.txtCommentaireTache.Name = "txtCommentaireTache";
            this.txtCommentaireTache.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCommentaireTache.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCommentaireTache.Size = new System.Drawing.Size(522, 300);
            this.txtCommentaireTache.TabIndex = 95;
            // 
            // FrmPriberelPlanning03
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 300);
            this.Controls.Add(this.panelBoutonOK);
            this.Controls.Add(this.panelContenuAide);
            this.Name = "FrmPriberelPlanning03";
            this.Text = "Commentaire de la tâche";
            this.panelBoutonOK.ResumeLayout(false);
            this.panelContenuAide.ResumeLayout(false);
            this.panelContenuAide.PerformLayout();
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.Panel panelBoutonOK;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.Panel panelContenuAide;
        public System.Windows.Forms.TextBox txtCommentaireTache;

        #endregion
    }
}
