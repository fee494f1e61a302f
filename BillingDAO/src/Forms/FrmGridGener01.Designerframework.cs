/*
 * Lays out the form: panelCompteur01 docks at the bottom, 31 pixels high, and holds lblCompteur01,
 * while panelGrid01 fills the rest. Dispose frees the components container only when disposing is
 * true and the container exists.
 */
namespace BillingDAO.Forms
{
    partial class FrmGridGener01
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; otherwise, false.</param>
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
            this.panelGrid01 = new System.Windows.Forms.Panel();
            this.panelCompteur01 = new System.Windows.Forms.Panel();
            this.lblCompteur01 = new System.Windows.Forms.Label();
            this.panelCompteur01.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGrid01
            // 
            this.panelGrid01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid01.Location = new System.Drawing.Point(0, 0);
            this.panelGrid01.Name = "panelGrid01";
            this.panelGrid01.Size = new System.Drawing.Size(736, 563);
            this.panelGrid01.TabIndex = 7;
            // 
            // panelCompteur01
            // 
            this.panelCompteur01.Controls.Add(this.lblCompteur01);
            this.panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCompteur01.Location = new System.Drawing.Point(0, 563);
            this.panelCompteur01.Name = "panelCompteur01";
            this.panelCompteur01.Size = new System.Drawing.Size(736, 31);
            this.panelCompteur01.TabIndex = 8;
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
            // FrmGridGener01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 594);
            this.Controls.Add(this.panelGrid01);
            this.Controls.Add(this.panelCompteur01);
            this.Name = "FrmGridGener01";
            this.Text = "FrmGridGener01";
            this.panelCompteur01.ResumeLayout(false);
            this.panelCompteur01.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// These are internal rather than private, so other types in the assembly can reach them;
        /// the grid is added to panelGrid01 later, at load.
        /// </summary>
        internal System.Windows.Forms.Panel panelGrid01;
        internal System.Windows.Forms.Panel panelCompteur01;
        internal System.Windows.Forms.Label lblCompteur01;
    }
}
