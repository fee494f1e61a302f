/*
 * Shows a small confirmation dialog: the caller sets two flags beforehand, and the form's title is
 * built from them when it loads. After the form closes, the caller reads back whether the user
 * confirmed and whether the budget check box was ticked. Load resets the confirmation flag.
 * Valider stores the check box and confirms before closing, while Annuler clears confirmation.
 * Both input flags must be set before the form loads, because the title is computed only then.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    public class FrmValidationDevisLM07 : Form
    {
        #region "Procedures évènementielles"

        #region "Boutons"

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            gbValiderFrm = false;
            Close();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            // Only confirming copies the check box; after a cancel gbCreerPriberelForDevisPMFrm keeps
            // its earlier value.
            gbCreerPriberelForDevisPMFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCreerBudgetsTemps, false));
            gbValiderFrm = true;
            Close();
        }

        #endregion

        #region "Autres"

        private void FrmValidationDevisLM07_Load(object sender, EventArgs e)
        {
            // Reset on every load so a form shown again starts unconfirmed; closing through the
            // window's close box then reads the same as Annuler.
            gbValiderFrm = false;

            string sTextePrefix;
            if (gbMissionDejaCreeFrm == false)
            {
                sTextePrefix = "Création ";
                Text = "de la mission";
            }
            else
            {
                sTextePrefix = "Mise à jour ";
                Text = "";
            }

            // Example: with a mission already created and the header flag set, the title becomes
            // "Mise à jour des missions en facturation".
            if (gbCreerMissFromEnteteDevisFrm == true) { sTextePrefix = sTextePrefix + "des missions"; } else { sTextePrefix = sTextePrefix + "de la mission"; }

            sTextePrefix = sTextePrefix + " en facturation";
            Text = sTextePrefix;
        }

        #endregion

        #endregion

        #region "Classe interne Dispose / Code généré par le Concepteur"

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it can stay null here.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private IContainer components;


        /// <summary>
        /// Handlers are attached after InitializeComponent because the buttons are null until it
        /// creates them.
        /// </summary>
        public FrmValidationDevisLM07(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 =
                new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(ArgumentsDAO, myClassesDAO);
            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;

            // J'associe le gestionnaire d'événement Form Load au code 
            Load += FrmValidationDevisLM07_Load;

            cmdAnnuler.Click += cmdAnnuler_Click;

            cmdValider.Click += cmdValider_Click;
        }

        internal CheckBox chkCreerBudgetsTemps;
        internal Button cmdAnnuler;
        internal Button cmdValider;



        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        

        /// <summary>
        /// Output read by the caller after closing; true only when Valider was clicked.
        /// </summary>
        public bool gbValiderFrm;
        public bool gbCreerPriberelForDevisPMFrm;
        /// <summary>
        /// Input flags that must be set before the form loads, since they only shape the title at
        /// that point.
        /// </summary>
        public bool gbMissionDejaCreeFrm;
        public bool gbCreerMissFromEnteteDevisFrm;

        #region "Windows Form Designer generated code"

        private void InitializeComponent()
        {
            this.chkCreerBudgetsTemps = new System.Windows.Forms.CheckBox();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkCreerBudgetsTemps
            // 
            this.chkCreerBudgetsTemps.AutoSize = true;
            this.chkCreerBudgetsTemps.Location = new System.Drawing.Point(47, 13);
            this.chkCreerBudgetsTemps.Name = "chkCreerBudgetsTemps";
            this.chkCreerBudgetsTemps.Size = new System.Drawing.Size(218, 17);
            this.chkCreerBudgetsTemps.TabIndex = 24;
            this.chkCreerBudgetsTemps.Text = "Créer / mettre à jour le budget des temps";
            this.chkCreerBudgetsTemps.UseVisualStyleBackColor = true;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(174, 47);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 23;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(19, 47);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 22;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // FrmValidationDevisLM07
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 89);
            this.Controls.Add(this.chkCreerBudgetsTemps);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Name = "FrmValidationDevisLM07";
            this.Text = "Création de la mission en facturation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
