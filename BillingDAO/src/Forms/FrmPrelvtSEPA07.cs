/*
 * Collects one SEPA mandate signature date from the user and applies it in bulk to the mandates of
 * one entity. The caller fills the public period and entity fields before showing the form.
 * TransfDatasToStruPrlvtSepaFrm copies those fields into a fresh StruPrlvtSepa each time it runs.
 * On load, that structure supplies the entity name shown in the header. On validation, it carries
 * the typed date to PrelvtSEPA08. The public flag gbDatesSignatureRUMAffectedFrm is the result a
 * caller can read after the form closes.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public class FrmPrelvtSEPA07 : Form
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private Devise01 Devise01 { get; set; }

        /// <summary>
        /// Entity and period inputs, set by the caller before the form is shown. They are read
        /// again on every call to TransfDatasToStruPrlvtSepaFrm, so changes made after load still
        /// reach validation.
        /// </summary>
        public string gszCodeEntiteFrm = "";
        /// <summary>
        /// Result flag. It is reset on load and set to true only when validation assigned at least
        /// one signature date.
        /// </summary>
        public bool gbDatesSignatureRUMAffectedFrm = false;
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
        internal System.Windows.Forms.Label lblTxtDateSignatureMandatSepa;
        internal System.Windows.Forms.MaskedTextBox txtDateSignatureMandatSepa;

        /// <summary>
        /// InitializeComponent has to run before the event subscriptions, because the buttons and
        /// the text box are only created inside it.
        /// </summary>
        public FrmPrelvtSEPA07(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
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
            this.txtDateSignatureMandatSepa.KeyDown += this.txtDateSignatureMandatSepa_KeyDown;
        }

        /// <summary>
        /// Builds the working structure from scratch: global arguments, application codes, the
        /// caller's period and entity, the typed signature date, and finally the entity data.
        /// </summary>
        private void TransfDatasToStruPrlvtSepaFrm(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            var TableCollaborateurVerrou81 = new TableCollaborateurVerrou();

            // The ref parameter is replaced by a new instance, so whatever structure the caller
            // passed in is discarded.
            strPrlvtSepaArg = new StruPrlvtSepa(this.ArgumentsDAO, this.ClassesDAO);
            // Initialize runs before any field is assigned, so the values copied below are not
            // overwritten by defaults.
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

            // The masked text goes through two library conversions to become a date. OnValidateFrm
            // treats a null result as a missing date.
            strPrlvtSepaArg.vDateForAffectSignatureSepa = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                this.txtDateSignatureMandatSepa.Text, true));

            // Entity data is filled last, after the entity code and period have been set. The Load
            // handler reads strDosEntite from the result.
            this.ClassesDAO.PrelvtSEPA01.RensDatasEntiteInStruPrlvtSepa(ref strPrlvtSepaArg);
        }

        /// <summary>
        /// Fills the header with the entity's folder name and the explanatory text. A null folder
        /// name passes through szNullVide before concatenation.
        /// </summary>
        private void FrmPrelvtSEPA07_Load(Object sender, System.EventArgs e)
        {
            var StruPrlvtSepaFrm01 = new StruPrlvtSepa(this.ArgumentsDAO, this.ClassesDAO);

            this.TransfDatasToStruPrlvtSepaFrm(ref StruPrlvtSepaFrm01);

            // Starts each display with no assignment recorded.
            this.gbDatesSignatureRUMAffectedFrm = false;
            this.lblForNameEntite.Text = "Entité : "
                + this.ClassesDAO.CopyLibrary.szNullVide(StruPrlvtSepaFrm01.strDosEntite.vszDosNomDossier);

            // The explanation tells the user which folders are affected and that dates already
            // entered are kept.
            var szEntete = "Ce formulaire ne traite que les dossiers non archivés ayant la référence ";
                szEntete = szEntete + "unique de mandat renseignée et la date de signature du mandat non renseignée";
                szEntete = szEntete + ".\r\n";
                szEntete = szEntete + "Il affecte à la banque gestion cabinet et virement paye de chaque dossier, ";
                szEntete = szEntete + "une date de signature au mandat SEPA (RUM).\r\n";
                szEntete = szEntete + "Les dates de signature des mandats SEPA déjà saisies ne sont pas écrasées.\r\n";
                szEntete = szEntete + "Un journal s'affichera à la fin du traitement.\r\n\r\n";
                szEntete = szEntete + "Si des dates de signature de mandat SEPA ont été affectées à des dossiers, ";
                szEntete = szEntete + "dans l'état des prélèvements SEPA, les données de l'entité seront rechargées ";
                szEntete = szEntete + "et le contenu du tableau des échéances effacé.";

            this.lblEntete.Text = szEntete;
            this.Text = "Affecter une date de signature aux mandats SEPA";
        }

        private void AbortAndCloseForm()
        {
            this.Close();
        }

        /// <summary>
        /// Rebuilds the structure from the current inputs, rejects a missing date, then runs the
        /// bulk assignment.
        /// </summary>
        private void OnValidateFrm()
        {
            // Vérifier si la date de signature RUM a bien été saisie.
            var StruPrlvtSepaFrm01 = new StruPrlvtSepa(this.ArgumentsDAO, this.ClassesDAO);

            this.TransfDatasToStruPrlvtSepaFrm(ref StruPrlvtSepaFrm01);

            // An empty or unconvertible date shows a message naming the field label, and the form
            // stays open.
            if (this.ClassesDAO.CopyLibrary.bTesteIsNull(StruPrlvtSepaFrm01.vDateForAffectSignatureSepa))
            {
                var szMess = "Renseigner la '" + this.lblTxtDateSignatureMandatSepa.Text;
                    szMess = szMess + "'.";

                this.ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Office Accounting Manager");

                return;
            }

            // The structure is passed by ref so the call can return its counters, read just below.
            var bPrlvtSepa = ClassesDAO.PrelvtSEPA08.bLancerAffectationAutomatiqueDateSignatureRUMSepaWithStruPrlvtSepa(ref StruPrlvtSepaFrm01);

            // The form closes only when the assignment reports success. On failure it stays open
            // so the user can change the date or cancel.
            if (bPrlvtSepa == true)
            {
                // The flag depends on the returned count. For example, a count of 0 leaves it
                // false even though the run succeeded.
                if (StruPrlvtSepaFrm01.lNbreDatesSignatureRUMAffectesForRUM > 0)
                {
                    this.gbDatesSignatureRUMAffectedFrm = true;
                }

                this.Close();
            }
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
        /// Shared key routing for the Valider button and the date box: Return validates and Escape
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
        /// validating.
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

        private void txtDateSignatureMandatSepa_KeyDown(Object sender, KeyEventArgs e)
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
        /// Creates and places the controls. The date box uses the mask 00/00/0000 with DateTime as
        /// its validating type.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblForNameEntite = new System.Windows.Forms.Label();
            this.lblEntete = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.lblTxtDateSignatureMandatSepa = new System.Windows.Forms.Label();
            this.txtDateSignatureMandatSepa = new System.Windows.Forms.MaskedTextBox();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // lblForNameEntite
            //
            this.lblForNameEntite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblForNameEntite.Location = new System.Drawing.Point(13, 12);
            this.lblForNameEntite.Name = "lblForNameEntite";
            this.lblForNameEntite.Size = new System.Drawing.Size(456, 23);
            this.lblForNameEntite.TabIndex = 5;
            this.lblForNameEntite.Text = "Entité : ";
            //
            // lblEntete
            //
            this.lblEntete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEntete.Location = new System.Drawing.Point(13, 51);
            this.lblEntete.Name = "lblEntete";
            this.lblEntete.Size = new System.Drawing.Size(456, 136);
            this.lblEntete.TabIndex = 6;
            this.lblEntete.Text = "Explications";
            //
            // panelButtons
            //
            this.panelButtons.Controls.Add(this.cmdAnnuler);
            this.panelButtons.Controls.Add(this.cmdValider);
            this.panelButtons.Location = new System.Drawing.Point(70, 229);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(340, 38);
            this.panelButtons.TabIndex = 9;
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
            // lblTxtDateSignatureMandatSepa
            //
            this.lblTxtDateSignatureMandatSepa.AutoSize = true;
            this.lblTxtDateSignatureMandatSepa.Location = new System.Drawing.Point(134, 200);
            this.lblTxtDateSignatureMandatSepa.Name = "lblTxtDateSignatureMandatSepa";
            this.lblTxtDateSignatureMandatSepa.Size = new System.Drawing.Size(91, 13);
            this.lblTxtDateSignatureMandatSepa.TabIndex = 7;
            this.lblTxtDateSignatureMandatSepa.Text = "Date de signature";
            //
            // txtDateSignatureMandatSepa
            //
            this.txtDateSignatureMandatSepa.Location = new System.Drawing.Point(264, 197);
            this.txtDateSignatureMandatSepa.Mask = "00/00/0000";
            this.txtDateSignatureMandatSepa.Name = "txtDateSignatureMandatSepa";
            this.txtDateSignatureMandatSepa.Size = new System.Drawing.Size(71, 20);
            this.txtDateSignatureMandatSepa.TabIndex = 8;
            this.txtDateSignatureMandatSepa.ValidatingType = typeof(System.DateTime);
            //
            // FrmPrelvtSEPA07
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 279);
            this.Controls.Add(this.lblForNameEntite);
            this.Controls.Add(this.lblEntete);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.lblTxtDateSignatureMandatSepa);
            this.Controls.Add(this.txtDateSignatureMandatSepa);
            this.Name = "FrmPrelvtSEPA07";
            this.Text = "Affecter une date de signature aux mandats SEPA";
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
