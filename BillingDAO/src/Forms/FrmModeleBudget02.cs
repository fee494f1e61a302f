/*
 * Modal dialog that asks how budget rules should be spread and returns the choice through public
 * fields. The constructor stores the DAO objects, builds the controls and wires the handlers. Load
 * resets gbValider, shows the numbering box only for some category codes, and ticks the other box.
 * Valider, or Return on an option, the group, a checkbox or Valider, runs OnValidateFrm. That
 * method turns the checked radio into a code, copies both boxes into the flags and closes. Annuler
 * or Escape closes with gbValider false, and the help button hands the checkbox caption to
 * ClassesDAO.ModelesBudgets05.
 */
#pragma warning disable IDE0060 // Supprimer le paramètre inutilisé
#pragma warning disable IDE1006 // Styles d'affectation de noms
#pragma warning disable 219

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Modal choice dialog. The caller sets gszCodeCategorieFrm before showing it, then reads
    /// gbValider, glOptionChoisie and the two flags after it closes.
    /// </summary>
    public class FrmModeleBudget02 : Form
    {
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Supplies the Library helpers used for key tests and checkbox reading, and the help
        /// routine. A null value makes validation, the Annuler key handler and the help button
        /// throw NullReferenceException.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Spread code set on validation: 1 = 18 months, 2 = 24, 3 = 12, 4 = quarter start, 5 =
        /// quarter end. It only has meaning when gbValider is true.
        /// </summary>
        public int glOptionChoisie;
        /// <summary>
        /// Reset on each Load, so closing with the window's own button leaves it false.
        /// </summary>
        public bool gbValider;
        /// <summary>
        /// Written only by a successful validation and never reset in Load, so after a cancel it
        /// still holds the value from an earlier validation, or false on a new instance.
        /// </summary>
        public bool gbMettreNumeroLibelleRegle;
        /// <summary>
        /// Follows the same rule as gbMettreNumeroLibelleRegle: assigned only when validation
        /// succeeds.
        /// </summary>
        public bool gbPrendreEnCompteLibelleRegle;
        /// <summary>
        /// Read only in Load, so it must be assigned before the form is shown. A null or unlisted
        /// code hides the numbering box.
        /// </summary>
        public string gszCodeCategorieFrm;

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button cmdAideChkPrendreEnCompteLibelleRegle;
        internal System.Windows.Forms.CheckBox chkPrendreEnCompteLibelleRegle;
        internal System.Windows.Forms.CheckBox chkMettreNumeroLibelleRegles;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.GroupBox grpChoixTraitement;
        internal System.Windows.Forms.RadioButton optPropagerDebutTrimCivil;
        internal System.Windows.Forms.RadioButton optPropagerFinTrimCivil;
        internal System.Windows.Forms.RadioButton optPropagerSur18Mois;
        internal System.Windows.Forms.RadioButton optPropagerSur24Mois;
        internal System.Windows.Forms.RadioButton optPropagerSur12mois;

        public FrmModeleBudget02(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Built from the same two objects the form keeps.
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            InitializeComponent();
            Icon = BillingDAO.EnumResources.copieTableSqlSvr;
            // Handlers are wired after InitializeComponent because the controls do not exist
            // before it.
            Load += FrmModeleBudget02_Load;
            cmdAideChkPrendreEnCompteLibelleRegle.Click += cmdAideChkPrendreEnCompteLibelleRegle_Click;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            grpChoixTraitement.KeyDown += grpChoixTraitement_KeyDown;
            optPropagerDebutTrimCivil.KeyDown += optPropagerDebutTrimCivil_KeyDown;
            optPropagerFinTrimCivil.KeyDown += optPropagerFinTrimCivil_KeyDown;
            optPropagerSur12mois.KeyDown += optPropagerSur12mois_KeyDown;
            optPropagerSur18Mois.KeyDown += optPropagerSur18mois_KeyDown;
            optPropagerSur24Mois.KeyDown += optPropagerSur24Mois_KeyDown;
            chkMettreNumeroLibelleRegles.KeyDown += chkMettreNumeroLibelleRegles_KeyDown;
            chkPrendreEnCompteLibelleRegle.KeyDown += chkPrendreEnCompteLibelleRegle_KeyDown;
        }

        private void FrmModeleBudget02_Load(System.Object sender, EventArgs e)
        {
            gbValider = false;
            // The comparison is exact and case-sensitive, so "ACFO" shows the box while "acfo" or
            // "ACFO " hides it.
            if(gszCodeCategorieFrm == "ACFO" || gszCodeCategorieFrm == "FO" || gszCodeCategorieFrm == "AC" || gszCodeCategorieFrm == "ACBU" || gszCodeCategorieFrm == "ACLI" || gszCodeCategorieFrm == "RA")
            {
                chkMettreNumeroLibelleRegles.Visible = true;
            }
            else
            {
                chkMettreNumeroLibelleRegles.Visible = false;
            }
            // Ticked on every load, whatever the designer default is.
            chkPrendreEnCompteLibelleRegle.Checked = true;
        }

        private void cmdAideChkPrendreEnCompteLibelleRegle_Click(System.Object sender, EventArgs e)
        {
            // Passes the checkbox's visible caption, so editing that text in the designer changes
            // what the help routine receives.
            ClassesDAO.ModelesBudgets05.AideChkPrendreEnCompteLibelleRegle(chkPrendreEnCompteLibelleRegle.Text);
        }

        /// <summary>
        /// Shared by the Annuler button, the Annuler key handler and Escape in the other handlers.
        /// glOptionChoisie and both flags keep whatever they held before.
        /// </summary>
        private void AbortAndCloseForm()
        {
            gbValider = false;
            Close();
        }

        private void OnValidateFrm()
        {
            // The radios share one group box, so at most one is checked. The checks are not
            // chained with else, so a later match would overwrite an earlier one.
            Boolean bValidationOk = false;
            // Example: on a fresh form only the 12-month radio is checked by the designer, so only
            // the third test matches and glOptionChoisie becomes 3.
            if (optPropagerSur18Mois.Checked)
            {
                glOptionChoisie = 1;
                bValidationOk = true;
            }
            if (optPropagerSur24Mois.Checked)
            {
                glOptionChoisie = 2;
                bValidationOk = true;
            }
            if (optPropagerSur12mois.Checked)
            {
                glOptionChoisie = 3;
                bValidationOk = true;
            }
            if (optPropagerDebutTrimCivil.Checked)
            {
                glOptionChoisie = 4;
                bValidationOk = true;
            }
            if (optPropagerFinTrimCivil.Checked)
            {
                glOptionChoisie = 5;
                bValidationOk = true;
            }

            // With no option checked, nothing is stored and the dialog stays open.
            if(bValidationOk == true)
            {
                // Read even when the box is hidden, so a hidden box yields its current tick state.
                gbMettreNumeroLibelleRegle = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMettreNumeroLibelleRegles, false));
                // Both flags are stored before gbValider and Close, so the caller reads consistent
                // values once ShowDialog returns.
                gbPrendreEnCompteLibelleRegle = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrendreEnCompteLibelleRegle, false));

                gbValider = true;
                // On a modal form Close ends ShowDialog. The form is hidden rather than disposed,
                // and a later show runs Load again.
                Close();
            }
        }

        private void cmdAnnuler_Click(object sender, System.EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(System.Object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        /// <summary>
        /// Shared by the option, group, checkbox and Valider key handlers. Return validates and
        /// Escape cancels from any of them.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            // The two tests are separate ifs, but a key has a single KeyCode, so at most one
            // branch runs per press.
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        private void cmdAnnuler_KeyDown(System.Object sender, KeyEventArgs e)
        {
            // Keys on the cancel button only ever abort, never validate.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void grpChoixTraitement_KeyDown(System.Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optPropagerDebutTrimCivil_KeyDown(System.Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optPropagerFinTrimCivil_KeyDown(System.Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optPropagerSur12mois_KeyDown(System.Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optPropagerSur18mois_KeyDown(System.Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optPropagerSur24Mois_KeyDown(System.Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkMettreNumeroLibelleRegles_KeyDown(System.Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkPrendreEnCompteLibelleRegle_KeyDown(System.Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so this branch does nothing here. The
            // child controls are released by base.Dispose because they sit in the form's Controls
            // collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All five radios are added to grpChoixTraitement, which makes WinForms keep at most one
        /// of them checked. The 12-month radio starts checked, so validating without touching the
        /// list yields code 3. Tab order runs through the radios (0 to 4), then the two checkboxes,
        /// help, Valider and Annuler. AcceptButton and CancelButton are not set, so Return and
        /// Escape act only through the KeyDown handlers wired in the constructor. SuspendLayout and
        /// ResumeLayout batch layout until every control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            cmdAideChkPrendreEnCompteLibelleRegle = new System.Windows.Forms.Button();
            chkPrendreEnCompteLibelleRegle = new System.Windows.Forms.CheckBox();
            chkMettreNumeroLibelleRegles = new System.Windows.Forms.CheckBox();
            cmdAnnuler = new System.Windows.Forms.Button();
            cmdValider = new System.Windows.Forms.Button();
            grpChoixTraitement = new System.Windows.Forms.GroupBox();
            optPropagerDebutTrimCivil = new System.Windows.Forms.RadioButton();
            optPropagerFinTrimCivil = new System.Windows.Forms.RadioButton();
            optPropagerSur18Mois = new System.Windows.Forms.RadioButton();
            optPropagerSur24Mois = new System.Windows.Forms.RadioButton();
            optPropagerSur12mois = new System.Windows.Forms.RadioButton();
            grpChoixTraitement.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAideChkPrendreEnCompteLibelleRegle
            // 
            cmdAideChkPrendreEnCompteLibelleRegle.Location = new System.Drawing.Point(282, 187);
            cmdAideChkPrendreEnCompteLibelleRegle.Name = "cmdAideChkPrendreEnCompteLibelleRegle";
            cmdAideChkPrendreEnCompteLibelleRegle.Size = new System.Drawing.Size(24, 19);
            cmdAideChkPrendreEnCompteLibelleRegle.TabIndex = 9;
            cmdAideChkPrendreEnCompteLibelleRegle.Text = "?";
            cmdAideChkPrendreEnCompteLibelleRegle.UseVisualStyleBackColor = true;
            // 
            // chkPrendreEnCompteLibelleRegle
            // 
            chkPrendreEnCompteLibelleRegle.AutoSize = true;
            chkPrendreEnCompteLibelleRegle.Location = new System.Drawing.Point(37, 189);
            chkPrendreEnCompteLibelleRegle.Name = "chkPrendreEnCompteLibelleRegle";
            chkPrendreEnCompteLibelleRegle.Size = new System.Drawing.Size(208, 17);
            chkPrendreEnCompteLibelleRegle.TabIndex = 8;
            chkPrendreEnCompteLibelleRegle.Text = "Prendre en compte le libellé de la règle";
            chkPrendreEnCompteLibelleRegle.UseVisualStyleBackColor = true;
            // 
            // chkMettreNumeroLibelleRegles
            // 
            chkMettreNumeroLibelleRegles.AutoSize = true;
            chkMettreNumeroLibelleRegles.Location = new System.Drawing.Point(37, 166);
            chkMettreNumeroLibelleRegles.Name = "chkMettreNumeroLibelleRegles";
            chkMettreNumeroLibelleRegles.Size = new System.Drawing.Size(226, 17);
            chkMettreNumeroLibelleRegles.TabIndex = 7;
            chkMettreNumeroLibelleRegles.Text = "Mettre un numéro dans le libellé des règles";
            chkMettreNumeroLibelleRegles.UseVisualStyleBackColor = true;
            // 
            // cmdAnnuler
            // 
            cmdAnnuler.Location = new System.Drawing.Point(191, 218);
            cmdAnnuler.Name = "cmdAnnuler";
            cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            cmdAnnuler.TabIndex = 11;
            cmdAnnuler.Text = "&Annuler";
            cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            cmdValider.Location = new System.Drawing.Point(23, 218);
            cmdValider.Name = "cmdValider";
            cmdValider.Size = new System.Drawing.Size(115, 29);
            cmdValider.TabIndex = 10;
            cmdValider.Text = "&Valider";
            cmdValider.UseVisualStyleBackColor = true;
            // 
            // grpChoixTraitement
            // 
            grpChoixTraitement.Controls.Add(optPropagerDebutTrimCivil);
            grpChoixTraitement.Controls.Add(optPropagerFinTrimCivil);
            grpChoixTraitement.Controls.Add(optPropagerSur18Mois);
            grpChoixTraitement.Controls.Add(optPropagerSur24Mois);
            grpChoixTraitement.Controls.Add(optPropagerSur12mois);
            grpChoixTraitement.Location = new System.Drawing.Point(12, 12);
            grpChoixTraitement.Name = "grpChoixTraitement";
            grpChoixTraitement.Size = new System.Drawing.Size(316, 142);
            grpChoixTraitement.TabIndex = 6;
            grpChoixTraitement.TabStop = false;
            grpChoixTraitement.Text = "Traitement";
            // 
            // optPropagerDebutTrimCivil
            // 
            optPropagerDebutTrimCivil.AutoSize = true;
            optPropagerDebutTrimCivil.Location = new System.Drawing.Point(11, 88);
            optPropagerDebutTrimCivil.Name = "optPropagerDebutTrimCivil";
            optPropagerDebutTrimCivil.Size = new System.Drawing.Size(176, 17);
            optPropagerDebutTrimCivil.TabIndex = 3;
            optPropagerDebutTrimCivil.Text = "Propager début de trimestre civil";
            optPropagerDebutTrimCivil.UseVisualStyleBackColor = true;
            // 
            // optPropagerFinTrimCivil
            // 
            optPropagerFinTrimCivil.AutoSize = true;
            optPropagerFinTrimCivil.Location = new System.Drawing.Point(11, 111);
            optPropagerFinTrimCivil.Name = "optPropagerFinTrimCivil";
            optPropagerFinTrimCivil.Size = new System.Drawing.Size(160, 17);
            optPropagerFinTrimCivil.TabIndex = 4;
            optPropagerFinTrimCivil.Text = "Propager fin de trimestre civil";
            optPropagerFinTrimCivil.UseVisualStyleBackColor = true;
            // 
            // optPropagerSur18Mois
            // 
            optPropagerSur18Mois.AutoSize = true;
            optPropagerSur18Mois.Location = new System.Drawing.Point(11, 42);
            optPropagerSur18Mois.Name = "optPropagerSur18Mois";
            optPropagerSur18Mois.Size = new System.Drawing.Size(124, 17);
            optPropagerSur18Mois.TabIndex = 1;
            optPropagerSur18Mois.Text = "Propager sur 18 mois";
            optPropagerSur18Mois.UseVisualStyleBackColor = true;
            // 
            // optPropagerSur24Mois
            // 
            optPropagerSur24Mois.AutoSize = true;
            optPropagerSur24Mois.Location = new System.Drawing.Point(11, 65);
            optPropagerSur24Mois.Name = "optPropagerSur24Mois";
            optPropagerSur24Mois.Size = new System.Drawing.Size(124, 17);
            optPropagerSur24Mois.TabIndex = 2;
            optPropagerSur24Mois.Text = "Propager sur 24 mois";
            optPropagerSur24Mois.UseVisualStyleBackColor = true;
            // 
            // optPropagerSur12mois
            // 
            optPropagerSur12mois.AutoSize = true;
            optPropagerSur12mois.Checked = true;
            optPropagerSur12mois.Location = new System.Drawing.Point(11, 19);
            optPropagerSur12mois.Name = "optPropagerSur12mois";
            optPropagerSur12mois.Size = new System.Drawing.Size(124, 17);
            optPropagerSur12mois.TabIndex = 0;
            optPropagerSur12mois.TabStop = true;
            optPropagerSur12mois.Text = "Propager sur 12 mois";
            optPropagerSur12mois.UseVisualStyleBackColor = true;
            // 
            // FrmModeleBudget02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 266);
            this.Controls.Add(cmdAideChkPrendreEnCompteLibelleRegle);
            this.Controls.Add(chkPrendreEnCompteLibelleRegle);
            this.Controls.Add(chkMettreNumeroLibelleRegles);
            this.Controls.Add(cmdAnnuler);
            this.Controls.Add(cmdValider);
            this.Controls.Add(grpChoixTraitement);
            this.Name = "FrmModeleBudget02";
            this.Text = "Propagation des règles";
            grpChoixTraitement.ResumeLayout(false);
            grpChoixTraitement.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
