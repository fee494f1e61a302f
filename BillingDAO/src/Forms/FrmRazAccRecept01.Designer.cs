namespace BillingDAO.Forms
{
    partial class FrmRazAccRecept01
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Code généré par le Concepteur Windows Form"

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRazAccRecept01));
            this.Label4 = new System.Windows.Forms.Label();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.cmdSelectCollaboSuppr10 = new System.Windows.Forms.Button();
            this.txtNomCollaboSelSuppr10 = new System.Windows.Forms.TextBox();
            this.txtCodeCollaboSelSuppr10 = new System.Windows.Forms.TextBox();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.optRazAccReceptOneCollabo = new System.Windows.Forms.RadioButton();
            this.optRazAccReceptAllCollabos = new System.Windows.Forms.RadioButton();
            this.cmdLancerSupprCollabo10 = new System.Windows.Forms.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.GroupBox3.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label4.Location = new System.Drawing.Point(12, 9);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(634, 184);
            this.Label4.TabIndex = 91;
            this.Label4.Text = resources.GetString("Label4.Text");
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.cmdSelectCollaboSuppr10);
            this.GroupBox3.Controls.Add(this.txtNomCollaboSelSuppr10);
            this.GroupBox3.Controls.Add(this.txtCodeCollaboSelSuppr10);
            this.GroupBox3.Location = new System.Drawing.Point(13, 14);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(405, 52);
            this.GroupBox3.TabIndex = 87;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Collaborateur sélectionné";
            // 
            // cmdSelectCollaboSuppr10
            // 
            this.cmdSelectCollaboSuppr10.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSelectCollaboSuppr10.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSelectCollaboSuppr10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSelectCollaboSuppr10.Location = new System.Drawing.Point(369, 19);
            this.cmdSelectCollaboSuppr10.Name = "cmdSelectCollaboSuppr10";
            this.cmdSelectCollaboSuppr10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSelectCollaboSuppr10.Size = new System.Drawing.Size(24, 19);
            this.cmdSelectCollaboSuppr10.TabIndex = 80;
            this.cmdSelectCollaboSuppr10.Text = "...";
            this.cmdSelectCollaboSuppr10.UseVisualStyleBackColor = false;
            // 
            // txtNomCollaboSelSuppr10
            // 
            this.txtNomCollaboSelSuppr10.Location = new System.Drawing.Point(11, 19);
            this.txtNomCollaboSelSuppr10.Name = "txtNomCollaboSelSuppr10";
            this.txtNomCollaboSelSuppr10.ReadOnly = true;
            this.txtNomCollaboSelSuppr10.Size = new System.Drawing.Size(269, 20);
            this.txtNomCollaboSelSuppr10.TabIndex = 79;
            // 
            // txtCodeCollaboSelSuppr10
            // 
            this.txtCodeCollaboSelSuppr10.Location = new System.Drawing.Point(286, 19);
            this.txtCodeCollaboSelSuppr10.Name = "txtCodeCollaboSelSuppr10";
            this.txtCodeCollaboSelSuppr10.ReadOnly = true;
            this.txtCodeCollaboSelSuppr10.Size = new System.Drawing.Size(77, 20);
            this.txtCodeCollaboSelSuppr10.TabIndex = 78;
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.optRazAccReceptOneCollabo);
            this.GroupBox4.Controls.Add(this.optRazAccReceptAllCollabos);
            this.GroupBox4.Location = new System.Drawing.Point(13, 72);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(470, 78);
            this.GroupBox4.TabIndex = 85;
            this.GroupBox4.TabStop = false;
            this.GroupBox4.Text = "Lancer ...";
            // 
            // optRazAccReceptOneCollabo
            // 
            this.optRazAccReceptOneCollabo.AutoSize = true;
            this.optRazAccReceptOneCollabo.Location = new System.Drawing.Point(11, 42);
            this.optRazAccReceptOneCollabo.Name = "optRazAccReceptOneCollabo";
            this.optRazAccReceptOneCollabo.Size = new System.Drawing.Size(369, 17);
            this.optRazAccReceptOneCollabo.TabIndex = 4;
            this.optRazAccReceptOneCollabo.TabStop = true;
            this.optRazAccReceptOneCollabo.Text = "Supprimer l'historique d'un collaborateur (voir \"Collaborateur sélectionné\")";
            this.optRazAccReceptOneCollabo.UseVisualStyleBackColor = true;
            // 
            // optRazAccReceptAllCollabos
            // 
            this.optRazAccReceptAllCollabos.AutoSize = true;
            this.optRazAccReceptAllCollabos.Location = new System.Drawing.Point(11, 19);
            this.optRazAccReceptAllCollabos.Name = "optRazAccReceptAllCollabos";
            this.optRazAccReceptAllCollabos.Size = new System.Drawing.Size(247, 17);
            this.optRazAccReceptAllCollabos.TabIndex = 0;
            this.optRazAccReceptAllCollabos.TabStop = true;
            this.optRazAccReceptAllCollabos.Text = "Supprimer l'historique de tous les collaborateurs";
            this.optRazAccReceptAllCollabos.UseVisualStyleBackColor = true;
            // 
            // cmdLancerSupprCollabo10
            // 
            this.cmdLancerSupprCollabo10.Location = new System.Drawing.Point(502, 102);
            this.cmdLancerSupprCollabo10.Name = "cmdLancerSupprCollabo10";
            this.cmdLancerSupprCollabo10.Size = new System.Drawing.Size(105, 29);
            this.cmdLancerSupprCollabo10.TabIndex = 86;
            this.cmdLancerSupprCollabo10.Text = "Lancer";
            this.cmdLancerSupprCollabo10.UseVisualStyleBackColor = true;
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.GroupBox4);
            this.Panel1.Controls.Add(this.GroupBox3);
            this.Panel1.Controls.Add(this.cmdLancerSupprCollabo10);
            this.Panel1.Location = new System.Drawing.Point(12, 199);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(657, 160);
            this.Panel1.TabIndex = 90;
            // 
            // FrmRazAccRecept01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 380);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Panel1);
            this.Name = "FrmRazAccRecept01";
            this.Text = "Supprimer l'historique des envois de temps des saisies décentralisées";
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.GroupBox GroupBox3;
        public System.Windows.Forms.Button cmdSelectCollaboSuppr10;
        internal System.Windows.Forms.TextBox txtNomCollaboSelSuppr10;
        internal System.Windows.Forms.TextBox txtCodeCollaboSelSuppr10;
        internal System.Windows.Forms.GroupBox GroupBox4;
        internal System.Windows.Forms.RadioButton optRazAccReceptOneCollabo;
        internal System.Windows.Forms.RadioButton optRazAccReceptAllCollabos;
        internal System.Windows.Forms.Button cmdLancerSupprCollabo10;
        internal System.Windows.Forms.Panel Panel1;
    }
}
