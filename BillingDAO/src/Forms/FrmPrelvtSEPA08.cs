/*
 * Explains the SEPA mandate correction to the user and, on confirmation, hands the entity and
 * period to FrmPrelvtSEPA09, which does the correction. The caller sets the public entity and
 * period fields before showing the form. TransfDatasToStruPrlvtSepaFrm copies them into a fresh
 * StruPrlvtSepa, which also loads the entity data. The Load handler uses that data for the header.
 * Validation passes it on to FrmPrelvtSEPA09, waits for it to close, then copies its modification
 * flag into gbDatasMandatsSepaModifiedFrm before closing this form too.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public class FrmPrelvtSEPA08 : Form
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private Devise01 Devise01 { get; set; }

        /// <summary>
        /// Entity and period inputs, set by the caller before the form is shown. They are read on
        /// load and again on validation.
        /// </summary>
        public string gszCodeEntiteFrm = "";
        /// <summary>
        /// Result flag. It is reset on load and then mirrors FrmPrelvtSEPA09's flag once that
        /// dialog closes.
        /// </summary>
        public bool gbDatasMandatsSepaModifiedFrm = false;

        public DateTime? gvDateDebutMoisDbComboFrm = null;
        public DateTime? gvDateFinMoisDbComboFrm = null;
        public DateTime? gvDateDebutMoisSelEcheanceFrm = null;
        public DateTime? gvDateFinMoisSelEcheanceFrm = null;
        public int? gvlYearPrlvtFrm = null;

        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Label lblForNameEntite;
        internal System.Windows.Forms.Label lblEntete;
        internal System.Windows.Forms.Panel panelButtons;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;

        /// <summary>
        /// Controls are created in InitializeComponent, so the handlers can only be attached after
        /// it. No handler is attached for a date field here.
        /// </summary>
        public FrmPrelvtSEPA08(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.Devise01 = new Devise01(this.ArgumentsDAO, this.ClassesDAO);
            this.InitializeComponent();
            this.Icon = EnumResources.copieTableSqlSvr;
            this.Load += this.FrmPrelvtSEPA07_Load;
            this.cmdAnnuler.Click += new System.EventHandler(this.cmdAnnuler_Click);
            this.cmdAnnuler.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdAnnuler_KeyDown);
            this.cmdValider.Click += new System.EventHandler(this.cmdValider_Click);
            this.cmdValider.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdValider_KeyDown);
        }

        /// <summary>
        /// Builds the working structure from scratch: global arguments, application codes, the
        /// caller's period and entity, and the entity data last.
        /// </summary>
        private void TransfDatasToStruPrlvtSepaFrm(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            var TableCollaborateurVerrou81 = new TableCollaborateurVerrou();

            // The ref parameter is replaced by a new instance, so the caller's pre-built structure
            // is discarded.
            strPrlvtSepaArg = new StruPrlvtSepa(this.ArgumentsDAO, this.ClassesDAO);
            // Initialize runs first so that the values assigned afterwards are kept.
            strPrlvtSepaArg.Initialize();
            strPrlvtSepaArg.strArg = this.ArgumentsDAO.strArg;
            strPrlvtSepaArg.RensStruFiltrePrcp01(this.ArgumentsDAO.strArg);
            strPrlvtSepaArg.vszCodeApplicationForTim = strPrlvtSepaArg.strArg.strArgConst.vszCodeAppliCptaImprFact;
            strPrlvtSepaArg.vszCodeApplicationErrFact = strPrlvtSepaArg.strArg.GetCodeApplicationErrFactFrm();

            strPrlvtSepaArg.vDateDebutPrlvtFromDbComboMonth = this.gvDateDebutMoisDbComboFrm;
            strPrlvtSepaArg.vDateFinPrlvtFromDbComboMonth = this.gvDateFinMoisDbComboFrm;
            strPrlvtSepaArg.vDateDebutPrlvtSelEcheance = this.gvDateDebutMoisSelEcheanceFrm;
            strPrlvtSepaArg.vDateFinPrlvtSelEcheance = this.gvDateFinMoisSelEcheanceFrm;
            strPrlvtSepaArg.vlYearPrlvt = this.gvlYearPrlvtFrm;
            strPrlvtSepaArg.szCodeEntitePrlvt = this.gszCodeEntiteFrm;

            // Entity data is loaded after the entity code and period are set. Both the header and
            // OnValidateFrm read strDosEntite from it.
            this.ClassesDAO.PrelvtSEPA01.RensDatasEntiteInStruPrlvtSepa(ref strPrlvtSepaArg);
        }

        /// <summary>
        /// Shows the entity folder name and the explanation of the correction, then resets the
        /// result flag.
        /// </summary>
        private void FrmPrelvtSEPA07_Load(Object sender, System.EventArgs e)
        {
            var StruPrlvtSepaFrm01 = new StruPrlvtSepa(this.ArgumentsDAO, this.ClassesDAO);

            this.TransfDatasToStruPrlvtSepaFrm(ref StruPrlvtSepaFrm01);

            // No correction is recorded until FrmPrelvtSEPA09 has run.
            this.gbDatasMandatsSepaModifiedFrm = false;
            this.lblForNameEntite.Text = "Entité : "
                + this.ClassesDAO.CopyLibrary.szNullVide(StruPrlvtSepaFrm01.strDosEntite.vszDosNomDossier);

            // The explanation tells the user that mandate data is copied between the two banks
            // without asking for confirmation.
            var szEntete = "La correction des mandats s'applique aux dossiers ayant le même IBAN ";
                szEntete = szEntete + "sur les banques gestion cabinet et virement paye. Ces dernières ";
                szEntete = szEntete + "n'ont pas la même référence unique de mandat (RUM), ou la même date de signature ";
                szEntete = szEntete + "du mandat, ou le même type de mandat";
                szEntete = szEntete + ".\r\n";

                szEntete = szEntete + "Cela affichera dans un tableau, les données bancaires des banques gestion cabinet ";
                szEntete = szEntete + "et virement paye, à savoir l'IBAN, la référence unique de mandat (RUM) ";
                szEntete = szEntete + "la date de signature du mandat (RUM), le type de mandat.\r\n";
                szEntete = szEntete + "Sur chaque ligne du tableau, il sera possible de cliquer sur un bouton pour ";
                szEntete = szEntete + "ramener sur la banque courante, les données mandat de l'autre banque";
                szEntete = szEntete + "." + Strings.Space(1);
                szEntete = szEntete + "Aucune demande de confirmation n'est demandée lors de cette modification";
                szEntete = szEntete + ".\r\n";

                szEntete = szEntete + "Si des données concernant le mandat SEPA ont été modifiées, ";
                szEntete = szEntete + "dans l'état des prélèvements SEPA, les données de l'entité seront rechargées ";
                szEntete = szEntete + "et le contenu du tableau des échéances effacé.";

            this.lblEntete.Text = szEntete;
            this.Text = "Corriger les mandats SEPA";
        }

        private void AbortAndCloseForm()
        {
            this.Close();
        }

        /// <summary>
        /// Rebuilds the structure, passes the entity and period to FrmPrelvtSEPA09, and shows it
        /// modally.
        /// </summary>
        private void OnValidateFrm()
        {
            var StruPrlvtSepaFrm01 = new StruPrlvtSepa(this.ArgumentsDAO, this.ClassesDAO);
            var FrmPrelvtSEPA09 = new FrmPrelvtSEPA09(this.ArgumentsDAO, this.ClassesDAO);

            this.TransfDatasToStruPrlvtSepaFrm(ref StruPrlvtSepaFrm01);

            // Besides the entity code, the dialog receives the entity's folder record number,
            // taken from the entity data loaded above.
            FrmPrelvtSEPA09.gszCodeEntiteFrm = StruPrlvtSepaFrm01.szCodeEntitePrlvt;
            FrmPrelvtSEPA09.gvlNoEnregDosEntiteFrm = StruPrlvtSepaFrm01.strDosEntite.vlDosNoEnreg;

            // The four period bounds and the year pass through unchanged from this form's inputs.
            FrmPrelvtSEPA09.gvDateDebutMoisDbComboFrm = StruPrlvtSepaFrm01.vDateDebutPrlvtFromDbComboMonth;
            FrmPrelvtSEPA09.gvDateFinMoisDbComboFrm = StruPrlvtSepaFrm01.vDateFinPrlvtFromDbComboMonth;
            FrmPrelvtSEPA09.gvDateDebutMoisSelEcheanceFrm = StruPrlvtSepaFrm01.vDateDebutPrlvtSelEcheance;
            FrmPrelvtSEPA09.gvDateFinMoisSelEcheanceFrm = StruPrlvtSepaFrm01.vDateFinPrlvtSelEcheance;
            FrmPrelvtSEPA09.gvlYearPrlvtFrm = StruPrlvtSepaFrm01.vlYearPrlvt;

            // ShowDialog blocks until FrmPrelvtSEPA09 closes, so its flag is final when it is read
            // on the next line.
            FrmPrelvtSEPA09.ShowDialog();

            // The result comes only from the child dialog. If nothing was changed there, the flag
            // stays false.
            this.gbDatasMandatsSepaModifiedFrm = FrmPrelvtSEPA09.gbDatasMandatsSepaModifiedFrm;

            // This form closes unconditionally after the dialog, whatever the child did.
            this.Close();
        }

        private void cmdAnnuler_Click(Object sender, System.EventArgs e)
        {
            this.AbortAndCloseForm();
        }

        private void cmdValider_Click(Object sender, System.EventArgs e)
        {
            this.OnValidateFrm();
        }

        /// <summary>
        /// Key routing for the Valider button: Return opens the correction dialog and Escape
        /// closes.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.OnValidateFrm();
            }

            if (e.KeyCode == Keys.Escape)
            {
                this.AbortAndCloseForm();
            }
        }

        /// <summary>
        /// On the Annuler button, whatever bKeyDownEscapeOrEnter accepts closes the form without
        /// opening the dialog.
        /// </summary>
        private void cmdAnnuler_KeyDown(Object sender, KeyEventArgs e)
        {
            if (this.ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                this.AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(Object sender, KeyEventArgs e)
        {
            this.KeyDownOnListAndValider(e);
        }

        /// <summary>
        /// Releases the designer components container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the header labels and the two buttons. The explanation label is 163
        /// pixels tall to hold the longer text.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblForNameEntite = new System.Windows.Forms.Label();
            this.lblEntete = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // lblForNameEntite
            //
            this.lblForNameEntite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblForNameEntite.Location = new System.Drawing.Point(13, 13);
            this.lblForNameEntite.Name = "lblForNameEntite";
            this.lblForNameEntite.Size = new System.Drawing.Size(456, 23);
            this.lblForNameEntite.TabIndex = 10;
            this.lblForNameEntite.Text = "Entité : ";
            //
            // lblEntete
            //
            this.lblEntete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEntete.Location = new System.Drawing.Point(13, 52);
            this.lblEntete.Name = "lblEntete";
            this.lblEntete.Size = new System.Drawing.Size(456, 163);
            this.lblEntete.TabIndex = 11;
            this.lblEntete.Text = "Explications";
            //
            // panelButtons
            //
            this.panelButtons.Controls.Add(this.cmdAnnuler);
            this.panelButtons.Controls.Add(this.cmdValider);
            this.panelButtons.Location = new System.Drawing.Point(76, 230);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(340, 38);
            this.panelButtons.TabIndex = 12;
            //
            // cmdAnnuler
            //
            this.cmdAnnuler.Location = new System.Drawing.Point(197, 3);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 1;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            //
            // cmdValider
            //
            this.cmdValider.Location = new System.Drawing.Point(28, 3);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 0;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            //
            // FrmPrelvtSEPA08
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 280);
            this.Controls.Add(this.lblForNameEntite);
            this.Controls.Add(this.lblEntete);
            this.Controls.Add(this.panelButtons);
            this.Name = "FrmPrelvtSEPA08";
            this.Text = "Corriger les mandats SEPA";
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
