using System.Windows.Forms;
using System.Drawing;
namespace BillingDAO.Forms
{
    partial class FrmPriberelLettMiss03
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
            this.grpValorisation = new System.Windows.Forms.GroupBox();
            this.optLigneValorisable = new System.Windows.Forms.RadioButton();
            this.optLigneNonValorisable = new System.Windows.Forms.RadioButton();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.grpFacturation = new System.Windows.Forms.GroupBox();
            this.lblTxtProDateFacturationUlterieure = new System.Windows.Forms.Label();
            this.txtProDateFacturationUlterieure = new System.Windows.Forms.MaskedTextBox();
            this.optLigneAFacturerUlterieurement = new System.Windows.Forms.RadioButton();
            this.optLigneFacturee = new System.Windows.Forms.RadioButton();
            this.optLigneAFacturer = new System.Windows.Forms.RadioButton();
            this.optLigneNonFacturable = new System.Windows.Forms.RadioButton();
            this.grpValorisation.SuspendLayout();
            this.grpFacturation.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpValorisation
            // 
            this.grpValorisation.Controls.Add(this.optLigneValorisable);
            this.grpValorisation.Controls.Add(this.optLigneNonValorisable);
            this.grpValorisation.Location = new System.Drawing.Point(19, 165);
            this.grpValorisation.Name = "grpValorisation";
            this.grpValorisation.Size = new System.Drawing.Size(283, 72);
            this.grpValorisation.TabIndex = 5;
            this.grpValorisation.TabStop = false;
            this.grpValorisation.Text = "Valorisation";
            // 
            // optLigneValorisable
            // 
            this.optLigneValorisable.AutoSize = true;
            this.optLigneValorisable.Location = new System.Drawing.Point(11, 42);
            this.optLigneValorisable.Name = "optLigneValorisable";
            this.optLigneValorisable.Size = new System.Drawing.Size(104, 17);
            this.optLigneValorisable.TabIndex = 1;
            this.optLigneValorisable.Text = "Ligne valorisable";
            this.optLigneValorisable.UseVisualStyleBackColor = true;
            // 
            // optLigneNonValorisable
            // 
            this.optLigneNonValorisable.AutoSize = true;
            this.optLigneNonValorisable.Checked = true;
            this.optLigneNonValorisable.Location = new System.Drawing.Point(11, 19);
            this.optLigneNonValorisable.Name = "optLigneNonValorisable";
            this.optLigneNonValorisable.Size = new System.Drawing.Size(125, 17);
            this.optLigneNonValorisable.TabIndex = 0;
            this.optLigneNonValorisable.TabStop = true;
            this.optLigneNonValorisable.Text = "Ligne non valorisable";
            this.optLigneNonValorisable.UseVisualStyleBackColor = true;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(173, 255);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 7;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(32, 255);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 6;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // grpFacturation
            // 
            this.grpFacturation.Controls.Add(this.lblTxtProDateFacturationUlterieure);
            this.grpFacturation.Controls.Add(this.txtProDateFacturationUlterieure);
            this.grpFacturation.Controls.Add(this.optLigneAFacturerUlterieurement);
            this.grpFacturation.Controls.Add(this.optLigneFacturee);
            this.grpFacturation.Controls.Add(this.optLigneAFacturer);
            this.grpFacturation.Controls.Add(this.optLigneNonFacturable);
            this.grpFacturation.Location = new System.Drawing.Point(19, 12);
            this.grpFacturation.Name = "grpFacturation";
            this.grpFacturation.Size = new System.Drawing.Size(283, 140);
            this.grpFacturation.TabIndex = 4;
            this.grpFacturation.TabStop = false;
            this.grpFacturation.Text = "Facturation";
            // 
            // lblTxtProDateFacturationUlterieure
            // 
            this.lblTxtProDateFacturationUlterieure.AutoSize = true;
            this.lblTxtProDateFacturationUlterieure.Location = new System.Drawing.Point(15, 114);
            this.lblTxtProDateFacturationUlterieure.Name = "lblTxtProDateFacturationUlterieure";
            this.lblTxtProDateFacturationUlterieure.Size = new System.Drawing.Size(142, 13);
            this.lblTxtProDateFacturationUlterieure.TabIndex = 3;
            this.lblTxtProDateFacturationUlterieure.Text = "Peut être facturée à partir du";
            // 
            // txtProDateFacturationUlterieure
            // 
            this.txtProDateFacturationUlterieure.Location = new System.Drawing.Point(188, 111);
            this.txtProDateFacturationUlterieure.Mask = "00/00/0000";
            this.txtProDateFacturationUlterieure.Name = "txtProDateFacturationUlterieure";
            this.txtProDateFacturationUlterieure.Size = new System.Drawing.Size(77, 20);
            this.txtProDateFacturationUlterieure.TabIndex = 4;
            this.txtProDateFacturationUlterieure.ValidatingType = typeof(System.DateTime);
            // 
            // optLigneAFacturerUlterieurement
            // 
            this.optLigneAFacturerUlterieurement.AutoSize = true;
            this.optLigneAFacturerUlterieurement.Location = new System.Drawing.Point(11, 88);
            this.optLigneAFacturerUlterieurement.Name = "optLigneAFacturerUlterieurement";
            this.optLigneAFacturerUlterieurement.Size = new System.Drawing.Size(168, 17);
            this.optLigneAFacturerUlterieurement.TabIndex = 2;
            this.optLigneAFacturerUlterieurement.Text = "Ligne à facturer ultérieurement";
            this.optLigneAFacturerUlterieurement.UseVisualStyleBackColor = true;
            // 
            // optLigneFacturee
            // 
            this.optLigneFacturee.AutoSize = true;
            this.optLigneFacturee.Location = new System.Drawing.Point(11, 65);
            this.optLigneFacturee.Name = "optLigneFacturee";
            this.optLigneFacturee.Size = new System.Drawing.Size(116, 17);
            this.optLigneFacturee.TabIndex = 2;
            this.optLigneFacturee.Text = "Ligne déjà facturée";
            this.optLigneFacturee.UseVisualStyleBackColor = true;
            // 
            // optLigneAFacturer
            // 
            this.optLigneAFacturer.AutoSize = true;
            this.optLigneAFacturer.Location = new System.Drawing.Point(11, 42);
            this.optLigneAFacturer.Name = "optLigneAFacturer";
            this.optLigneAFacturer.Size = new System.Drawing.Size(99, 17);
            this.optLigneAFacturer.TabIndex = 1;
            this.optLigneAFacturer.Text = "Ligne à facturer";
            this.optLigneAFacturer.UseVisualStyleBackColor = true;
            // 
            // optLigneNonFacturable
            // 
            this.optLigneNonFacturable.AutoSize = true;
            this.optLigneNonFacturable.Checked = true;
            this.optLigneNonFacturable.Location = new System.Drawing.Point(11, 19);
            this.optLigneNonFacturable.Name = "optLigneNonFacturable";
            this.optLigneNonFacturable.Size = new System.Drawing.Size(122, 17);
            this.optLigneNonFacturable.TabIndex = 0;
            this.optLigneNonFacturable.TabStop = true;
            this.optLigneNonFacturable.Text = "Ligne non facturable";
            this.optLigneNonFacturable.UseVisualStyleBackColor = true;
            // 
            // FrmPriberelLettMiss03
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 296);
            this.Controls.Add(this.grpValorisation);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.grpFacturation);
            this.Name = "FrmPriberelLettMiss03";
            this.Text = "Statut de la ligne de production";
            this.grpValorisation.ResumeLayout(false);
            this.grpValorisation.PerformLayout();
            this.grpFacturation.ResumeLayout(false);
            this.grpFacturation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.GroupBox grpValorisation;
        internal System.Windows.Forms.RadioButton optLigneValorisable;
        internal System.Windows.Forms.RadioButton optLigneNonValorisable;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.GroupBox grpFacturation;
        internal System.Windows.Forms.Label lblTxtProDateFacturationUlterieure;
        internal System.Windows.Forms.MaskedTextBox txtProDateFacturationUlterieure;
        internal System.Windows.Forms.RadioButton optLigneAFacturerUlterieurement;
        internal System.Windows.Forms.RadioButton optLigneFacturee;
        internal System.Windows.Forms.RadioButton optLigneAFacturer;
        internal System.Windows.Forms.RadioButton optLigneNonFacturable;
    }
}
