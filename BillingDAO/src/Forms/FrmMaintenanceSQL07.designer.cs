namespace BillingDAO.Forms
{
    partial class FrmMaintenanceSQL07
    {
        private System.ComponentModel.IContainer components;

        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        internal System.Windows.Forms.Button cmdAideExportSQL;
        public System.Windows.Forms.TextBox txtTableName;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.Button cmdChoixPath;
        public System.Windows.Forms.TextBox txtPathFileSql;
        public System.Windows.Forms.TextBox txtNomFichierSql;
        public System.Windows.Forms.Label lblPathMdb;
        public System.Windows.Forms.Label lblTableACopier;
        public System.Windows.Forms.TextBox txtRequeteSQL;
        public System.Windows.Forms.Label lblTxtCommentairePrlvt;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        private void InitializeComponent()
        {
            this.cmdAideExportSQL = new System.Windows.Forms.Button();
            this.txtTableName = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.cmdChoixPath = new System.Windows.Forms.Button();
            this.txtPathFileSql = new System.Windows.Forms.TextBox();
            this.txtNomFichierSql = new System.Windows.Forms.TextBox();
            this.lblPathMdb = new System.Windows.Forms.Label();
            this.lblTableACopier = new System.Windows.Forms.Label();
            this.txtRequeteSQL = new System.Windows.Forms.TextBox();
            this.lblTxtCommentairePrlvt = new System.Windows.Forms.Label();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmdAideExportSQL
            // 
            this.cmdAideExportSQL.Location = new System.Drawing.Point(474, 291);
            this.cmdAideExportSQL.Name = "cmdAideExportSQL";
            this.cmdAideExportSQL.Size = new System.Drawing.Size(19, 19);
            this.cmdAideExportSQL.TabIndex = 21;
            this.cmdAideExportSQL.Text = "?";
            this.cmdAideExportSQL.UseVisualStyleBackColor = true;
            // 
            // txtTableName
            // 
            this.txtTableName.AcceptsReturn = true;
            this.txtTableName.BackColor = System.Drawing.SystemColors.Window;
            this.txtTableName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTableName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTableName.Location = new System.Drawing.Point(180, 238);
            this.txtTableName.MaxLength = 0;
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTableName.Size = new System.Drawing.Size(218, 20);
            this.txtTableName.TabIndex = 15;
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(29, 238);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(145, 17);
            this.Label1.TabIndex = 14;
            this.Label1.Text = "Nom de la table à exporter";
            // 
            // cmdChoixPath
            // 
            this.cmdChoixPath.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChoixPath.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChoixPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdChoixPath.Location = new System.Drawing.Point(550, 264);
            this.cmdChoixPath.Name = "cmdChoixPath";
            this.cmdChoixPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdChoixPath.Size = new System.Drawing.Size(24, 19);
            this.cmdChoixPath.TabIndex = 18;
            this.cmdChoixPath.Text = "...";
            this.cmdChoixPath.UseVisualStyleBackColor = false;
            // 
            // txtPathFileSql
            // 
            this.txtPathFileSql.AcceptsReturn = true;
            this.txtPathFileSql.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathFileSql.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathFileSql.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathFileSql.Location = new System.Drawing.Point(180, 264);
            this.txtPathFileSql.MaxLength = 0;
            this.txtPathFileSql.Name = "txtPathFileSql";
            this.txtPathFileSql.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathFileSql.Size = new System.Drawing.Size(363, 20);
            this.txtPathFileSql.TabIndex = 17;
            // 
            // txtNomFichierSql
            // 
            this.txtNomFichierSql.AcceptsReturn = true;
            this.txtNomFichierSql.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomFichierSql.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNomFichierSql.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNomFichierSql.Location = new System.Drawing.Point(180, 290);
            this.txtNomFichierSql.MaxLength = 0;
            this.txtNomFichierSql.Name = "txtNomFichierSql";
            this.txtNomFichierSql.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNomFichierSql.Size = new System.Drawing.Size(273, 20);
            this.txtNomFichierSql.TabIndex = 20;
            // 
            // lblPathMdb
            // 
            this.lblPathMdb.BackColor = System.Drawing.SystemColors.Control;
            this.lblPathMdb.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPathMdb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPathMdb.Location = new System.Drawing.Point(29, 264);
            this.lblPathMdb.Name = "lblPathMdb";
            this.lblPathMdb.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPathMdb.Size = new System.Drawing.Size(81, 17);
            this.lblPathMdb.TabIndex = 16;
            this.lblPathMdb.Text = "Chemin";
            // 
            // lblTableACopier
            // 
            this.lblTableACopier.BackColor = System.Drawing.SystemColors.Control;
            this.lblTableACopier.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTableACopier.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTableACopier.Location = new System.Drawing.Point(29, 293);
            this.lblTableACopier.Name = "lblTableACopier";
            this.lblTableACopier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTableACopier.Size = new System.Drawing.Size(89, 17);
            this.lblTableACopier.TabIndex = 19;
            this.lblTableACopier.Text = "Nom du fichier";
            // 
            // txtRequeteSQL
            // 
            this.txtRequeteSQL.AcceptsReturn = true;
            this.txtRequeteSQL.BackColor = System.Drawing.SystemColors.Window;
            this.txtRequeteSQL.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtRequeteSQL.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtRequeteSQL.Location = new System.Drawing.Point(23, 34);
            this.txtRequeteSQL.MaxLength = 0;
            this.txtRequeteSQL.Multiline = true;
            this.txtRequeteSQL.Name = "txtRequeteSQL";
            this.txtRequeteSQL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtRequeteSQL.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtRequeteSQL.Size = new System.Drawing.Size(569, 196);
            this.txtRequeteSQL.TabIndex = 13;
            // 
            // lblTxtCommentairePrlvt
            // 
            this.lblTxtCommentairePrlvt.BackColor = System.Drawing.SystemColors.Control;
            this.lblTxtCommentairePrlvt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTxtCommentairePrlvt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTxtCommentairePrlvt.Location = new System.Drawing.Point(26, 12);
            this.lblTxtCommentairePrlvt.Name = "lblTxtCommentairePrlvt";
            this.lblTxtCommentairePrlvt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTxtCommentairePrlvt.Size = new System.Drawing.Size(159, 19);
            this.lblTxtCommentairePrlvt.TabIndex = 12;
            this.lblTxtCommentairePrlvt.Text = "Requête SQL";
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(332, 331);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 23;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(164, 331);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 22;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // FrmMaintenanceSQL07
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 372);
            this.Controls.Add(this.cmdAideExportSQL);
            this.Controls.Add(this.txtTableName);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.cmdChoixPath);
            this.Controls.Add(this.txtPathFileSql);
            this.Controls.Add(this.txtNomFichierSql);
            this.Controls.Add(this.lblPathMdb);
            this.Controls.Add(this.lblTableACopier);
            this.Controls.Add(this.txtRequeteSQL);
            this.Controls.Add(this.lblTxtCommentairePrlvt);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Name = "FrmMaintenanceSQL07";
            this.Text = "Export sous format SQL";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
