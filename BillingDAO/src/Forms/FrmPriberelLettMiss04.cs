/*
 * A dialog for viewing or editing one billing comment, whose text can be typed or taken from a
 * comment library shown in a combo box. The caller sets the public fields ending in VpdFrm before
 * the form loads. Load copies the incoming text and code, fills the combo from the database for
 * gvlNoEnregDosEntiteVpdFrm, applies the enabled flag and picks the titles for the comment kind.
 * Picking a library entry after load replaces the text and result code. Validating writes the
 * result text and sets gbValider true; cancelling leaves it false, so the result fields mean
 * something only when gbValider is true.
 */
using System;
using System.ComponentModel;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Data.SqlClient;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using BillingDAO.Libraries;
using BillingDAO.Forms;

namespace BillingDAO.Forms
{
    [DesignerGenerated()]
    public class FrmPriberelLettMiss04 : Form
    {
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Loads the library comments and binds them to dbcCommentaire; it is created once per form
        /// instance in the constructor.
        /// </summary>
        private LibrariesBdd.ClsForDataCombo clsForDataComboCommentaire;

        // Paramètres du form
        public bool gbValider;
        /// <summary>
        /// Incoming comment text, copied into txtCommentaireFactureMission when the form loads.
        /// </summary>
        public string gszLibelleCommentaireVpdFrm;
        /// <summary>
        /// Incoming code, copied to gszCodeCommentaireResFrm at load so the caller gets it back
        /// unchanged if no library entry is picked.
        /// </summary>
        public string gszCodeCommentaireVpdFrm;
        /// <summary>
        /// Result text, written only by OnValidateFrm.
        /// </summary>
        public string gszLibelleCommentaireResFrm;
        /// <summary>
        /// Result code: the incoming code, replaced only when a picked library comment is found in
        /// the database.
        /// </summary>
        public string gszCodeCommentaireResFrm;
        /// <summary>
        /// False disables the combo and the text box and makes the titles start with
        /// "Consultation"; true makes them start with "Modification".
        /// </summary>
        public bool gbControlsEnabledVpdFrm;
        /// <summary>
        /// Record number used both to filter the combo query and as the key when looking up a
        /// picked comment.
        /// </summary>
        public Nullable<int> gvlNoEnregDosEntiteVpdFrm;
        /// <summary>
        /// True only while Load runs; dbcCommentaire_SelectedValueChanged does nothing while it is
        /// set, so binding the combo cannot overwrite the caller's text.
        /// </summary>
        private bool gbLoadFrm;
        /// <summary>
        /// Chooses the window title and label text in Load; a value the switch does not list keeps
        /// the designer texts.
        /// </summary>
        public ConstantsTypes.EnumCommentairesFact gEnumCommentairesFactVpdFrm;

        // Query pour la base de données
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        // Constructor
        public FrmPriberelLettMiss04(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            clsForDataComboCommentaire = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            // This call is required by the designer.
            InitializeComponent();

            // The helper objects above are built before InitializeComponent, but the handlers
            // below are attached after it, because the controls exist only once
            // InitializeComponent has run.
            Icon = EnumResources.copieTableSqlSvr;

            FormClosed += FrmChoixMissionCode01_FormClosed;
            Load += FrmChoixMissionCode01_Load;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            txtCommentaireFactureMission.KeyDown += txtCommentaireFactureMission_KeyDown;
            dbcCommentaire.KeyDown += dbcCommentaire_KeyDown;
            dbcCommentaire.SelectedValueChanged += dbcCommentaire_SelectedValueChanged;
        }

        private void FrmChoixMissionCode01_FormClosed(object sender, FormClosedEventArgs e)
        {
            gbLoadFrm = false;
        }

        // Permet de charger les différents éléments du formulaire
        private void FrmChoixMissionCode01_Load(object sender, EventArgs e)
        {
            // Set before the combo is bound so that any selection change raised by binding is
            // ignored.
            gbLoadFrm = true;
            // Reset on each load, so a closed form reports false unless OnValidateFrm ran.
            gbValider = false;
            txtCommentaireFactureMission.Text = gszLibelleCommentaireVpdFrm;
            gszCodeCommentaireResFrm = gszCodeCommentaireVpdFrm;

            // --- Commentaires de la bibliothèque ---
            string szDebutTitre;
            SqlConnection objConnection = null;
            // The connection serves only to load the combo data and is closed once the combo is
            // bound.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref objConnection, 3);
            clsForDataComboCommentaire.LoadDatas(objConnection, RenvQrySelectCtrl01.szQryCtrlCommentaireCommentaire(gvlNoEnregDosEntiteVpdFrm), "Commentaire");
            // The display and value columns are both comCodeCommentaire, so the selected value is
            // the comment code itself.
            clsForDataComboCommentaire.ConnectDbComboToDatas(dbcCommentaire, "comCodeCommentaire", "comCodeCommentaire");
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(objConnection);

            dbcCommentaire.Enabled = gbControlsEnabledVpdFrm;
            txtCommentaireFactureMission.Enabled = gbControlsEnabledVpdFrm;

            // --- Titres ---
            if (!gbControlsEnabledVpdFrm)
            {
                szDebutTitre = "Consultation ";
            }
            else
            {
                szDebutTitre = "Modification ";
            }

            // Example: with gbControlsEnabledVpdFrm false and CommentairePrelevementEcheance, the
            // title becomes "Consultation du commentaire de l'échéance". Both line-of-invoice
            // kinds get the same texts.
            switch (gEnumCommentairesFactVpdFrm)
            {
                case ConstantsTypes.EnumCommentairesFact.CommentaireFacturationProduction:
                    Text = szDebutTitre + "du commentaire facturation";
                    lblDescrTitreCommentaire.Text = "Commentaire facture";
                    break;
                case ConstantsTypes.EnumCommentairesFact.CommentaireLigneFactureAnnexe:
                    Text = szDebutTitre + "du commentaire de la ligne de facture";
                    lblDescrTitreCommentaire.Text = "Commentaire de la ligne de facture";
                    break;
                case ConstantsTypes.EnumCommentairesFact.CommentaireLigneFacture:
                    Text = szDebutTitre + "du commentaire de la ligne de facture";
                    lblDescrTitreCommentaire.Text = "Commentaire de la ligne de facture";
                    break;
                case ConstantsTypes.EnumCommentairesFact.CommentairePrelevementEcheance:
                    Text = szDebutTitre + "du commentaire de l'échéance";
                    lblDescrTitreCommentaire.Text = "Commentaire de l'échéance";
                    break;
                case ConstantsTypes.EnumCommentairesFact.CommentairePrelevementFacture:
                    Text = szDebutTitre + "du commentaire du prélèvement de la facture";
                    lblDescrTitreCommentaire.Text = "Commentaire du prélèvement";
                    break;
            }

            // From here on, each combo selection change triggers the library lookup.
            gbLoadFrm = false;
        }

        // Permet de fermer le Form
        private void AbortAndCloseForm()
        {
            // Close raises FormClosed, which also clears gbLoadFrm.
            gbValider = false;
            Close();
        }

        // Permet d'effectuer les traitements pour validatation du formulaire
        private void OnValidateFrm()
        {
            // Only the text is taken here, after CopyLibrary.vszRenvoieVariantChaine; the result
            // code keeps whatever Load or a library pick set.
            gszLibelleCommentaireResFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCommentaireFactureMission.Text, true);
            gbValider = true;
            Close();
        }

        /// <summary>
        /// Shared by the validate button, the comment box and the combo: Return validates, Escape
        /// cancels and other keys do nothing. Because the multiline comment box is wired here,
        /// Return there also validates the form.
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

        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        /// <summary>
        /// Any key that bKeyDownEscapeOrEnter accepts cancels here, so Return on Annuler cancels
        /// rather than validates.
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

        private void txtCommentaireFactureMission_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcCommentaire_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        // Reprend le libellé du commentaire choisi dans la bibliothèque
        private void dbcCommentaire_SelectedValueChanged(object sender, EventArgs e)
        {
            // The lookup uses the record number, the selected code and type "C". On a match the
            // text and result code are replaced; on a miss both stay as they were. The ADO base is
            // opened before the search and closed after it in both cases.
            if (!gbLoadFrm)
            {
                TableCommentaire objTableCommentaire = new TableCommentaire();
                objTableCommentaire.vlComNoEnregDos = gvlNoEnregDosEntiteVpdFrm;
                objTableCommentaire.vszComCodeCommentaire = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCommentaire);
                objTableCommentaire.vszComTypeCommentaire = "C";
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes); // Ouvrir la base SQLSERVER avec la librairie ADO
                if (ClassesDAO.RechEnregTables.bRechEnregTableCommentaireWithNoEnregDos(ArgumentsDAO.strArg, objTableCommentaire))
                {
                    txtCommentaireFactureMission.Text = objTableCommentaire.vszComLibelleCommentaire;
                    gszCodeCommentaireResFrm = objTableCommentaire.vszComCodeCommentaire;
                }

                // Reached whether or not the comment was found, so the base opened above is always
                // closed.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            }
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container only on an explicit dispose and only if it
            // was created.
            if (disposing && components is object)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Panel3 = new System.Windows.Forms.Panel();
            Label19 = new System.Windows.Forms.Label();
            dbcCommentaire = new System.Windows.Forms.ComboBox();
            Label20 = new System.Windows.Forms.Label();
            txtCommentaireFactureMission = new System.Windows.Forms.TextBox();
            lblDescrTitreCommentaire = new System.Windows.Forms.Label();
            cmdAnnuler = new System.Windows.Forms.Button();
            cmdValider = new System.Windows.Forms.Button();
            Panel3.SuspendLayout();
            SuspendLayout();
            // 
            // Panel3
            // 
            Panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel3.Controls.Add(Label19);
            Panel3.Controls.Add(dbcCommentaire);
            Panel3.Controls.Add(Label20);
            Panel3.Location = new System.Drawing.Point(16, 15);
            Panel3.Name = "Panel3";
            Panel3.Size = new System.Drawing.Size(394, 68);
            Panel3.TabIndex = 5;
            // 
            // Label19
            // 
            Label19.AutoSize = true;
            Label19.Location = new System.Drawing.Point(12, 34);
            Label19.Name = "Label19";
            Label19.Size = new System.Drawing.Size(68, 13);
            Label19.TabIndex = 1;
            Label19.Text = "Commentaire";
            // 
            // dbcCommentaire
            // 
            dbcCommentaire.FormattingEnabled = true;
            dbcCommentaire.Location = new System.Drawing.Point(110, 31);
            dbcCommentaire.Name = "dbcCommentaire";
            dbcCommentaire.Size = new System.Drawing.Size(257, 21);
            dbcCommentaire.TabIndex = 2;
            // 
            // Label20
            // 
            Label20.AutoSize = true;
            Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            Label20.Location = new System.Drawing.Point(3, 9);
            Label20.Name = "Label20";
            Label20.Size = new System.Drawing.Size(259, 13);
            Label20.TabIndex = 0;
            Label20.Text = "Choix d'un commentaire dans la bibliothèque";
            // 
            // txtCommentaireFactureMission
            // 
            txtCommentaireFactureMission.AcceptsReturn = true;
            txtCommentaireFactureMission.BackColor = System.Drawing.SystemColors.Window;
            txtCommentaireFactureMission.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtCommentaireFactureMission.ForeColor = System.Drawing.SystemColors.WindowText;
            txtCommentaireFactureMission.Location = new System.Drawing.Point(16, 136);
            txtCommentaireFactureMission.MaxLength = 0;
            txtCommentaireFactureMission.Multiline = true;
            txtCommentaireFactureMission.Name = "txtCommentaireFactureMission";
            txtCommentaireFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtCommentaireFactureMission.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            txtCommentaireFactureMission.Size = new System.Drawing.Size(586, 162);
            txtCommentaireFactureMission.TabIndex = 7;
            // 
            // lblDescrTitreCommentaire
            // 
            lblDescrTitreCommentaire.BackColor = System.Drawing.SystemColors.Control;
            lblDescrTitreCommentaire.Cursor = Cursors.Default;
            lblDescrTitreCommentaire.ForeColor = System.Drawing.SystemColors.ControlText;
            lblDescrTitreCommentaire.Location = new System.Drawing.Point(20, 111);
            lblDescrTitreCommentaire.Name = "lblDescrTitreCommentaire";
            lblDescrTitreCommentaire.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblDescrTitreCommentaire.Size = new System.Drawing.Size(409, 22);
            lblDescrTitreCommentaire.TabIndex = 6;
            lblDescrTitreCommentaire.Text = "Commentaire facture";
            // 
            // cmdAnnuler
            // 
            cmdAnnuler.Location = new System.Drawing.Point(295, 313);
            cmdAnnuler.Name = "cmdAnnuler";
            cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            cmdAnnuler.TabIndex = 9;
            cmdAnnuler.Text = "&Annuler";
            cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            cmdValider.Location = new System.Drawing.Point(154, 313);
            cmdValider.Name = "cmdValider";
            cmdValider.Size = new System.Drawing.Size(115, 29);
            cmdValider.TabIndex = 8;
            cmdValider.Text = "&Valider";
            cmdValider.UseVisualStyleBackColor = true;
            // 
            // FrmPriberelLettMiss04
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(618, 357);
            Controls.Add(Panel3);
            Controls.Add(txtCommentaireFactureMission);
            Controls.Add(lblDescrTitreCommentaire);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            Name = "FrmPriberelLettMiss04";
            Text = "Modification du commentaire facturation";
            Panel3.ResumeLayout(false);
            Panel3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        internal Panel Panel3;
        internal Label Label19;
        internal ComboBox dbcCommentaire;
        internal Label Label20;
        public TextBox txtCommentaireFactureMission;
        public Label lblDescrTitreCommentaire;
        internal Button cmdAnnuler;
        internal Button cmdValider;
    }
}
