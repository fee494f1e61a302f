using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using BillingDAO.Libraries;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    public partial class FrmSage100UidPwd01
    {
        /// <summary>
    /// Required designer variable.
    /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        public System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.GroupBox grpMP100;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox txtUserNameMP100;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.TextBox txtPassWordMP100;
        internal System.Windows.Forms.GroupBox grpCompta100;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox txtUserNameCompta100;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.TextBox txtPassWordCompta100;
        public System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSage100UidPwd01));
            this.Label3 = new System.Windows.Forms.Label();
            this.grpMP100 = new System.Windows.Forms.GroupBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtUserNameMP100 = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtPassWordMP100 = new System.Windows.Forms.TextBox();
            this.grpCompta100 = new System.Windows.Forms.GroupBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtUserNameCompta100 = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtPassWordCompta100 = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.grpMP100.SuspendLayout();
            this.grpCompta100.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(6, 26);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(681, 35);
            this.Label3.TabIndex = 33;
            this.Label3.Text = resources.GetString("Label3.Text");
            // 
            // grpMP100
            // 
            this.grpMP100.Controls.Add(this.Label2);
            this.grpMP100.Controls.Add(this.txtUserNameMP100);
            this.grpMP100.Controls.Add(this.Label7);
            this.grpMP100.Controls.Add(this.txtPassWordMP100);
            this.grpMP100.Controls.Add(this.Label3);
            this.grpMP100.Location = new System.Drawing.Point(12, 16);
            this.grpMP100.Name = "grpMP100";
            this.grpMP100.Size = new System.Drawing.Size(706, 146);
            this.grpMP100.TabIndex = 77;
            this.grpMP100.TabStop = false;
            this.grpMP100.Text = "Moyens de paiement 100";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(19, 112);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(71, 13);
            this.Label2.TabIndex = 76;
            this.Label2.Text = "Mot de passe";
            // 
            // txtUserNameMP100
            // 
            this.txtUserNameMP100.Location = new System.Drawing.Point(183, 83);
            this.txtUserNameMP100.Name = "txtUserNameMP100";
            this.txtUserNameMP100.Size = new System.Drawing.Size(222, 20);
            this.txtUserNameMP100.TabIndex = 1;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(19, 86);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(53, 13);
            this.Label7.TabIndex = 75;
            this.Label7.Text = "Utilisateur";
            // 
            // txtPassWordMP100
            // 
            this.txtPassWordMP100.Location = new System.Drawing.Point(183, 109);
            this.txtPassWordMP100.Name = "txtPassWordMP100";
            this.txtPassWordMP100.Size = new System.Drawing.Size(222, 20);
            this.txtPassWordMP100.TabIndex = 2;
            this.txtPassWordMP100.UseSystemPasswordChar = true;
            // 
            // grpCompta100
            // 
            this.grpCompta100.Controls.Add(this.Label4);
            this.grpCompta100.Controls.Add(this.txtUserNameCompta100);
            this.grpCompta100.Controls.Add(this.Label5);
            this.grpCompta100.Controls.Add(this.txtPassWordCompta100);
            this.grpCompta100.Controls.Add(this.Label1);
            this.grpCompta100.Location = new System.Drawing.Point(12, 188);
            this.grpCompta100.Name = "grpCompta100";
            this.grpCompta100.Size = new System.Drawing.Size(706, 157);
            this.grpCompta100.TabIndex = 78;
            this.grpCompta100.TabStop = false;
            this.grpCompta100.Text = "Sage 100 Comptabilité";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(19, 123);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(71, 13);
            this.Label4.TabIndex = 80;
            this.Label4.Text = "Mot de passe";
            // 
            // txtUserNameCompta100
            // 
            this.txtUserNameCompta100.Location = new System.Drawing.Point(183, 94);
            this.txtUserNameCompta100.Name = "txtUserNameCompta100";
            this.txtUserNameCompta100.Size = new System.Drawing.Size(222, 20);
            this.txtUserNameCompta100.TabIndex = 3;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(19, 97);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(53, 13);
            this.Label5.TabIndex = 79;
            this.Label5.Text = "Utilisateur";
            // 
            // txtPassWordCompta100
            // 
            this.txtPassWordCompta100.Location = new System.Drawing.Point(183, 120);
            this.txtPassWordCompta100.Name = "txtPassWordCompta100";
            this.txtPassWordCompta100.Size = new System.Drawing.Size(222, 20);
            this.txtPassWordCompta100.TabIndex = 4;
            this.txtPassWordCompta100.UseSystemPasswordChar = true;
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(6, 26);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(681, 48);
            this.Label1.TabIndex = 33;
            this.Label1.Text = resources.GetString("Label1.Text");
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(400, 360);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 80;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(232, 360);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 79;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // FrmSage100UidPwd01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(730, 404);
            this.Controls.Add(this.grpMP100);
            this.Controls.Add(this.grpCompta100);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Name = "FrmSage100UidPwd01";
            this.Text = "Logiciels Sage 100";
            this.grpMP100.ResumeLayout(false);
            this.grpMP100.PerformLayout();
            this.grpCompta100.ResumeLayout(false);
            this.grpCompta100.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
