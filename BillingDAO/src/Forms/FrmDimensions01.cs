/*
 * Edits two percentages stored in the local ini store under section "GI", keys "x1" and "y1". Load
 * reads them into two text boxes, using 45 and 40 when a stored value is empty. On validation,
 * OnValidateFrm range-checks X and then Y, saving each one that passes and stopping at the first
 * failure. Leaving a text box never blocks focus; a non-numeric entry just reverts to the value
 * read at Load. Closing the form by button or Escape ends the whole process.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

#endregion

namespace BillingDAO.Forms
{
    public class FrmDimensions01 : Form
    {
        /// <summary>
        /// Values read at Load (or their defaults); the Validating handlers fall back to these, not
        /// to the default button's values.
        /// </summary>
        private string gszValX;
        private string gszValY;
        /// <summary>
        /// Title used both for the window and as the caption of every message box.
        /// </summary>
        private string gszTitreFen;

        IContainer components;
        public ToolTip ToolTip1;
        public Button cmdValeurDefaut;
        public Button cmdAnnuler;
        public Button cmdValider;
        public TextBox txtPourcentageY;
        public TextBox txtPourcentageX;
        public Label Label1;
        public Label lblTableACopier;
        public Label lblPathMdb;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public FrmDimensions01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            InitializeComponent();

            // Set after InitializeComponent so the controls and form exist.
            Icon = EnumResources.copieTableSqlSvr;

            // Handlers are attached only here, after InitializeComponent has created the controls.
            Load += FrmDimensions01_Load;
            cmdValeurDefaut.Click += cmdValeurDefaut_Click;
            cmdValeurDefaut.KeyDown += cmdValeurDefaut_KeyDown;

            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;

            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;

            txtPourcentageX.KeyDown += txtPourcentageX_KeyDown;
            txtPourcentageX.Validating += txtPourcentageX_Validating;

            txtPourcentageY.KeyDown += txtPourcentageY_KeyDown;
            txtPourcentageY.Validating += txtPourcentageY_Validating;
        }

        /// <summary>
        /// Fills in the same defaults as Load but saves nothing; the user must still validate.
        /// </summary>
        private void cmdValeurDefaut_Click(object eventSender, EventArgs eventArgs)
        {
            txtPourcentageX.Text = "45";
            txtPourcentageY.Text = "40";
        }

        private void FrmDimensions01_Load(object eventSender, EventArgs eventArgs)
        {
            gszValX = ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("GI", "x1");
            gszValY = ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("GI", "y1");
            gszTitreFen = "Paramètres de VALBEDOR";

            // Strings.Len returns 0 for both null and empty, so a missing key also gets the
            // default.
            if (Strings.Len(gszValX) == 0)
            {
                gszValX = "45";
            }

            if (Strings.Len(gszValY) == 0)
            {
                gszValY = "40";
            }

            txtPourcentageX.Text = gszValX;
            txtPourcentageY.Text = gszValY;
            Text = gszTitreFen;
        }

        /// <summary>
        /// Close alone would only hide this dialog; the two exit calls end the application with
        /// exit code 0.
        /// </summary>
        private void AbortAndCloseForm()
        {
            Close();
            Application.Exit();
            Environment.Exit(0);
        }

        private void OnValidateFrm()
        {
            double? QifTrouve;
            double? QieValeur;

            bool bSortie = true;
            string msg = "\r\nDonnées non enregistrées.";

            QifTrouve = ClassesDAO.CopyLibrary.vlfRenvoieVariantDoubleWithString(txtPourcentageX.Text, true);
            QieValeur = ClassesDAO.CopyLibrary.vlfRenvoieVariantDoubleWithString(txtPourcentageY.Text, true);

            // X is accepted only when strictly above 1 and at most 60: 60 and 1.5 pass, 1 and 61
            // fail.
            if (ClassesDAO.CopyLibrary.lfNullZero(QifTrouve) > 1 && ClassesDAO.CopyLibrary.lfNullZero(QifTrouve) <= 60)
            {
                ClassesDAO.CoalaIni.bSetIntegerValueOnLocalBinCoalaIni("GI", "x1", QifTrouve, false);
            }
            else
            {
                ClassesDAO.CopyLibrary.DialogMess(true,
                    "Le pourcentage sur les x doit être compris entre 1 et 60." + msg, gszTitreFen);
                bSortie = false;
            }

            // Y is checked only if X passed, so at most one error appears per attempt, and X may
            // already be saved when Y fails.
            if (bSortie)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(QieValeur) > 1 && ClassesDAO.CopyLibrary.lfNullZero(QieValeur) <= 80)
                {
                    ClassesDAO.CoalaIni.bSetIntegerValueOnLocalBinCoalaIni("GI", "y1", QieValeur, false);
                }
                else
                {
                    ClassesDAO.CopyLibrary.DialogMess(true,
                        "Le pourcentage sur les y doit être compris entre 1 et 80." + msg, gszTitreFen);
                    bSortie = false;
                }
            }

            // The confirmation appears only when both values were saved, and the form stays open
            // afterward.
            if (bSortie)
            {
                ClassesDAO.CopyLibrary.DialogMess(true,
                    "Vos modifications prendront effet à la prochaine ouverture de l'éditeur de facturation",
                    gszTitreFen);
            }
        }

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        /// <summary>
        /// Shared by the Valider button, the default button and both text boxes: Enter validates
        /// and Escape ends the process.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }

            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        /// <summary>
        /// The Fermer button decides by Library.bKeyDownEscapeOrEnter rather than the shared
        /// handler and exits the process when it returns true.
        /// </summary>
        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void cmdValeurDefaut_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void txtPourcentageX_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void txtPourcentageY_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        /// <summary>
        /// Cancel is read and written back unchanged, so validation never holds focus; "abc" is
        /// simply replaced by gszValX.
        /// </summary>
        private void txtPourcentageX_Validating(object eventSender, CancelEventArgs eventArgs)
        {
            bool Cancel = eventArgs.Cancel;

            if (!Information.IsNumeric(txtPourcentageX.Text))
            {
                txtPourcentageX.Text = gszValX;
            }

            eventArgs.Cancel = Cancel;
        }

        private void txtPourcentageY_Validating(object eventSender, CancelEventArgs eventArgs)
        {
            bool Cancel = eventArgs.Cancel;

            if (!Information.IsNumeric(txtPourcentageY.Text))
            {
                txtPourcentageY.Text = gszValY;
            }

            eventArgs.Cancel = Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The title set here is replaced at Load by gszTitreFen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdValeurDefaut = new System.Windows.Forms.Button();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.txtPourcentageY = new System.Windows.Forms.TextBox();
            this.txtPourcentageX = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.lblTableACopier = new System.Windows.Forms.Label();
            this.lblPathMdb = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmdValeurDefaut
            // 
            this.cmdValeurDefaut.BackColor = System.Drawing.SystemColors.Control;
            this.cmdValeurDefaut.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdValeurDefaut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdValeurDefaut.Location = new System.Drawing.Point(18, 146);
            this.cmdValeurDefaut.Name = "cmdValeurDefaut";
            this.cmdValeurDefaut.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdValeurDefaut.Size = new System.Drawing.Size(113, 25);
            this.cmdValeurDefaut.TabIndex = 15;
            this.cmdValeurDefaut.Text = "Valeurs par &défaut";
            this.cmdValeurDefaut.UseVisualStyleBackColor = false;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAnnuler.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAnnuler.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAnnuler.Location = new System.Drawing.Point(258, 146);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAnnuler.Size = new System.Drawing.Size(89, 25);
            this.cmdAnnuler.TabIndex = 14;
            this.cmdAnnuler.Text = "&Fermer";
            this.cmdAnnuler.UseVisualStyleBackColor = false;
            // 
            // cmdValider
            // 
            this.cmdValider.BackColor = System.Drawing.SystemColors.Control;
            this.cmdValider.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdValider.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdValider.Location = new System.Drawing.Point(150, 146);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdValider.Size = new System.Drawing.Size(89, 25);
            this.cmdValider.TabIndex = 13;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = false;
            // 
            // txtPourcentageY
            // 
            this.txtPourcentageY.AcceptsReturn = true;
            this.txtPourcentageY.BackColor = System.Drawing.SystemColors.Window;
            this.txtPourcentageY.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPourcentageY.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPourcentageY.Location = new System.Drawing.Point(202, 106);
            this.txtPourcentageY.MaxLength = 0;
            this.txtPourcentageY.Name = "txtPourcentageY";
            this.txtPourcentageY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPourcentageY.Size = new System.Drawing.Size(49, 20);
            this.txtPourcentageY.TabIndex = 9;
            // 
            // txtPourcentageX
            // 
            this.txtPourcentageX.AcceptsReturn = true;
            this.txtPourcentageX.BackColor = System.Drawing.SystemColors.Window;
            this.txtPourcentageX.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPourcentageX.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPourcentageX.Location = new System.Drawing.Point(202, 82);
            this.txtPourcentageX.MaxLength = 0;
            this.txtPourcentageX.Name = "txtPourcentageX";
            this.txtPourcentageX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPourcentageX.Size = new System.Drawing.Size(49, 20);
            this.txtPourcentageX.TabIndex = 8;
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(18, 18);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(337, 33);
            this.Label1.TabIndex = 12;
            this.Label1.Text = "Ces paramètres définissent la largeur de la colonne centrale de la fenêtre factur" +
                               "ation.";
            // 
            // lblTableACopier
            // 
            this.lblTableACopier.BackColor = System.Drawing.SystemColors.Control;
            this.lblTableACopier.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTableACopier.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTableACopier.Location = new System.Drawing.Point(66, 106);
            this.lblTableACopier.Name = "lblTableACopier";
            this.lblTableACopier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTableACopier.Size = new System.Drawing.Size(129, 17);
            this.lblTableACopier.TabIndex = 11;
            this.lblTableACopier.Text = "Pourcentage sur les Y";
            // 
            // lblPathMdb
            // 
            this.lblPathMdb.BackColor = System.Drawing.SystemColors.Control;
            this.lblPathMdb.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPathMdb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPathMdb.Location = new System.Drawing.Point(66, 82);
            this.lblPathMdb.Name = "lblPathMdb";
            this.lblPathMdb.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPathMdb.Size = new System.Drawing.Size(129, 17);
            this.lblPathMdb.TabIndex = 10;
            this.lblPathMdb.Text = "Pourcentage sur les X";
            // 
            // FrmDimensions01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 188);
            this.Controls.Add(this.cmdValeurDefaut);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.txtPourcentageY);
            this.Controls.Add(this.txtPourcentageX);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.lblTableACopier);
            this.Controls.Add(this.lblPathMdb);
            this.Name = "FrmDimensions01";
            this.Text = "Paramètres de VALBEDOR";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
