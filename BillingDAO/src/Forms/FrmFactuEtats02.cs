/*
 * Builds the "Grand livre client" dialog: two radio buttons in a group box, a checkbox, and
 * Valider/Annuler buttons. The constructor must call InitializeComponent before attaching handlers
 * to these fields.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    public partial class FrmFactuEtats02 : Form
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.GroupBox grpChoixEcritures;
        internal System.Windows.Forms.RadioButton optSansEcrituresLettrees;
        internal System.Windows.Forms.RadioButton optAvecEcrituresLettrees;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.CheckBox chkPrendreEnCompteJournauxAN;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// optSansEcrituresLettrees starts checked, so validating without changes returns
        /// SansEcrituresLettrees.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpChoixEcritures = new System.Windows.Forms.GroupBox();
            this.optSansEcrituresLettrees = new System.Windows.Forms.RadioButton();
            this.optAvecEcrituresLettrees = new System.Windows.Forms.RadioButton();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.chkPrendreEnCompteJournauxAN = new System.Windows.Forms.CheckBox();
            this.grpChoixEcritures.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpChoixEcritures
            // 
            this.grpChoixEcritures.Controls.Add(this.optSansEcrituresLettrees);
            this.grpChoixEcritures.Controls.Add(this.optAvecEcrituresLettrees);
            this.grpChoixEcritures.Location = new System.Drawing.Point(17, 13);
            this.grpChoixEcritures.Name = "grpChoixEcritures";
            this.grpChoixEcritures.Size = new System.Drawing.Size(264, 74);
            this.grpChoixEcritures.TabIndex = 4;
            this.grpChoixEcritures.TabStop = false;
            this.grpChoixEcritures.Text = "Choix des écritures";
            // 
            // optSansEcrituresLettrees
            // 
            this.optSansEcrituresLettrees.AutoSize = true;
            this.optSansEcrituresLettrees.Checked = true;
            this.optSansEcrituresLettrees.Location = new System.Drawing.Point(11, 44);
            this.optSansEcrituresLettrees.Name = "optSansEcrituresLettrees";
            this.optSansEcrituresLettrees.Size = new System.Drawing.Size(145, 17);
            this.optSansEcrituresLettrees.TabIndex = 1;
            this.optSansEcrituresLettrees.TabStop = true;
            this.optSansEcrituresLettrees.Text = "Sans les écritures lettrées";
            this.optSansEcrituresLettrees.UseVisualStyleBackColor = true;
            // 
            // optAvecEcrituresLettrees
            // 
            this.optAvecEcrituresLettrees.AutoSize = true;
            this.optAvecEcrituresLettrees.Location = new System.Drawing.Point(11, 19);
            this.optAvecEcrituresLettrees.Name = "optAvecEcrituresLettrees";
            this.optAvecEcrituresLettrees.Size = new System.Drawing.Size(146, 17);
            this.optAvecEcrituresLettrees.TabIndex = 0;
            this.optAvecEcrituresLettrees.Text = "Avec les écritures lettrées";
            this.optAvecEcrituresLettrees.UseVisualStyleBackColor = true;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(176, 137);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 7;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(35, 137);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 6;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // chkPrendreEnCompteJournauxAN
            // 
            this.chkPrendreEnCompteJournauxAN.AutoSize = true;
            this.chkPrendreEnCompteJournauxAN.Checked = true;
            this.chkPrendreEnCompteJournauxAN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrendreEnCompteJournauxAN.Location = new System.Drawing.Point(17, 105);
            this.chkPrendreEnCompteJournauxAN.Name = "chkPrendreEnCompteJournauxAN";
            this.chkPrendreEnCompteJournauxAN.Size = new System.Drawing.Size(305, 17);
            this.chkPrendreEnCompteJournauxAN.TabIndex = 5;
            this.chkPrendreEnCompteJournauxAN.Text = "Prendre en compte les écritures des journaux d'à nouveaux";
            this.chkPrendreEnCompteJournauxAN.UseVisualStyleBackColor = true;
            // 
            // FrmFactuEtats02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 178);
            this.Controls.Add(this.grpChoixEcritures);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.chkPrendreEnCompteJournauxAN);
            this.Name = "FrmFactuEtats02";
            this.Text = "Grand livre client";
            this.grpChoixEcritures.ResumeLayout(false);
            this.grpChoixEcritures.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
