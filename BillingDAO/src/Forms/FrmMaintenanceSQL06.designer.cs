using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL06 : System.Windows.Forms.Form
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

        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaintenanceSQL06));
            this.Label54 = new System.Windows.Forms.Label();
            this.dbcCodeEntiteSelProd = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.dbcMoisPlanning = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // Label54
            // 
            this.Label54.AutoSize = true;
            this.Label54.Location = new System.Drawing.Point(58, 18);
            this.Label54.Name = "Label54";
            this.Label54.Size = new System.Drawing.Size(34, 13);
            this.Label54.TabIndex = 7;
            this.Label54.Text = "Entité";
            // 
            // dbcCodeEntiteSelProd
            // 
            this.dbcCodeEntiteSelProd.FormattingEnabled = true;
            this.dbcCodeEntiteSelProd.Location = new System.Drawing.Point(189, 15);
            this.dbcCodeEntiteSelProd.Name = "dbcCodeEntiteSelProd";
            this.dbcCodeEntiteSelProd.Size = new System.Drawing.Size(238, 21);
            this.dbcCodeEntiteSelProd.TabIndex = 8;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label2.Location = new System.Drawing.Point(53, 79);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(430, 80);
            this.Label2.TabIndex = 11;
            this.Label2.Text = resources.GetString("Label2.Text");
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(301, 174);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 13;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(133, 174);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 12;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(58, 45);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(91, 13);
            this.Label1.TabIndex = 9;
            this.Label1.Text = "Mois de la facture";
            // 
            // dbcMoisPlanning
            // 
            this.dbcMoisPlanning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcMoisPlanning.FormattingEnabled = true;
            this.dbcMoisPlanning.Location = new System.Drawing.Point(189, 42);
            this.dbcMoisPlanning.Name = "dbcMoisPlanning";
            this.dbcMoisPlanning.Size = new System.Drawing.Size(170, 21);
            this.dbcMoisPlanning.TabIndex = 10;
            // 
            // FrmMaintenanceSQL06
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 222);
            this.Controls.Add(this.Label54);
            this.Controls.Add(this.dbcCodeEntiteSelProd);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.dbcMoisPlanning);
            this.Name = "FrmMaintenanceSQL06";
            this.Text = "Mettre à nul la date de génération de prélèvement des factures";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal System.Windows.Forms.Label Label54;
        internal System.Windows.Forms.ComboBox dbcCodeEntiteSelProd;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.ComboBox dbcMoisPlanning;
        private System.ComponentModel.IContainer components;
    }
}
