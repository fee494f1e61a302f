/*
 * A dialog that collects an invoice-list selection: a start date, an end date and an entity. The
 * caller sets the fields ending in VpdFrm (year, preselected entity record number, dossier name
 * and code, one-dossier flag) before the form loads. Load fills both dates with the bounds of that
 * year, or of the current year when the year comes out as 0, then loads the entity combo and
 * preselects the given entity. Validating parses the dates, reads the entity's record number,
 * looks up its dossier code and sets gbValiderResFrm true; cancelling leaves it false and writes
 * no result field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Data.SqlClient;
using BillingDAO.Forms;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

namespace BillingDAO.Forms
{
    [DesignerGenerated()]
    public class FrmPriberelLettMiss05 : Form
    {

        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }

        // ClsForDataCombo01
        private LibrariesBdd.ClsForDataCombo clsForDataComboEntiteSelMis;

        // Paramètres du form
        public Nullable<int> gvlYearCurrentVpdFrm;
        /// <summary>
        /// Entity to preselect; no preselection happens when lNullZero gives 0.
        /// </summary>
        public Nullable<int> gvlNoEnregEntVpdFrm;
        /// <summary>
        /// Result fields, written only by OnValidateFrm.
        /// </summary>
        public Nullable<DateTime> gvDateFinResFrm;
        public Nullable<DateTime> gvDateDebutResFrm;
        public Nullable<int> gvlNoEnregEntResFrm;
        public string gszCodeEntiteResFrm;
        public string gszCodeDossierVpdFrm;
        public string gszNomDossierVpdFrm;
        /// <summary>
        /// When true, the selection title gets the dossier name and code appended in Load.
        /// </summary>
        public bool gbOneDossierVpdFrm;
        /// <summary>
        /// True only after OnValidateFrm has written all the result fields.
        /// </summary>
        public bool gbValiderResFrm;

        // Query pour la base de données
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        // Constructor
        public FrmPriberelLettMiss05(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            // This call is required by the designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call.
            {
                ArgumentsDAO = myArgumentsDAO;
                ClassesDAO = myClassesDAO;
                RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
                clsForDataComboEntiteSelMis = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
                Icon = EnumResources.copieTableSqlSvr;
            }

            // Attached after InitializeComponent, because the controls are created there.
            Load += FrmPriberelLettMiss05_Load;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            txtDateDebut.KeyDown += txtDateDebut_KeyDown;
            txtDateFin.KeyDown += txtDateFin_KeyDown;
            dbcCodeEntiteSelMis.KeyDown += dbcCodeEntiteSelMis_KeyDown;
        }

        // Permet de charger les différents éléments du FrmPriberelLettMiss05
        private void FrmPriberelLettMiss05_Load(object sender, EventArgs e)
        {
            // Reset on each load, so a closed form reports false unless OnValidateFrm ran.
            gbValiderResFrm = false;
            // *** Initialisations des paramètres sélectionnés par l' utilisateur *** //
            DateTime? vDate;
            DateTime? vDateFinAnneeCivile;

            // --- Dates début et fin de la sélection ---
            if (ClassesDAO.CopyLibrary.lNullZero(gvlYearCurrentVpdFrm) == 0)
            {
                vDate = ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(ClassesDAO.CopyLibrary.vDateJour());
                vDateFinAnneeCivile = ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(ClassesDAO.CopyLibrary.vDateJour());
            }
            else
            {
                // Example: a year Y gives DateSerial(Y, 1, 1) as the start and DateSerial(Y, 12,
                // 31) as the end, the first and last days of that calendar year.
                vDate = (DateTime?)DateAndTime.DateSerial((int)ClassesDAO.CopyLibrary.lNullZero(gvlYearCurrentVpdFrm), 1, 1);
                vDateFinAnneeCivile = (DateTime?)DateAndTime.DateSerial((int)ClassesDAO.CopyLibrary.lNullZero(gvlYearCurrentVpdFrm), 12, 31);
            }
            // Formatted with szRenvoieDatePourExportCoala for the masked boxes, whose mask is
            // 00/00/0000.
            txtDateDebut.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(vDate);
            txtDateFin.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(vDateFinAnneeCivile);

            {
                // --- Entité ---
                SqlConnection objConnection = null;
                ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref objConnection, 3);
                clsForDataComboEntiteSelMis.LoadDatas(objConnection, RenvQrySelectCtrl01.szQryCtrlEntites(false, ConstantsTypes.EnumChoixDossierWithMission.Autre), "Dossiers");
                // Shows dosNomCodeDossier001 but uses dosNoEnreg as the value, so SelectedValue is
                // the dossier record number.
                clsForDataComboEntiteSelMis.ConnectDbComboToDatas(dbcCodeEntiteSelMis, "dosNomCodeDossier001", "dosNoEnreg");
                // The preselection comes after binding; setting it earlier would have no list to
                // match against.
                if (ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregEntVpdFrm) != 0)
                    dbcCodeEntiteSelMis.SelectedValue = gvlNoEnregEntVpdFrm;
                ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(objConnection);

                if (gbOneDossierVpdFrm)
                {
                    string strCtrlLblTitreSelectFact;
                    // Example: with name N and code C, the label reads "Sélection des factures.
                    // Dossier : N (C)", where each Strings.Space(1) adds one space.
                    strCtrlLblTitreSelectFact = lblTitreSelectFact.Text + "." + Strings.Space(1) + "Dossier" + Strings.Space(1) + ":" + Strings.Space(1) + gszNomDossierVpdFrm + Strings.Space(1) + "(" + gszCodeDossierVpdFrm + ")";
                    lblTitreSelectFact.Text = strCtrlLblTitreSelectFact;
                }
            }
        }

        // Permet de fermer le Form
        private void AbortAndCloseForm()
        {
            gbValiderResFrm = false;
            Close();
        }

        // Permet d'effectuer les traitements pour validatation du formulaire
        private void OnValidateFrm()
        {
            // --- Récupération des différents champs sélectionnés ---
            TableDossiers objTableDossiers = new TableDossiers();

            // Each date box's text goes through vszRenvoieVariantChaine and then
            // vRenvoieDateWithJJMMAAAA.
            gvDateDebutResFrm = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebut.Text, true));
            gvDateFinResFrm = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFin.Text, true));
            // The combo's selected value comes back as a string and is converted to an integer
            // record number.
            gvlNoEnregEntResFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteSelMis), true, true);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes); // Ouvrir la base SQLSERVER avec la librairie ADO
            objTableDossiers.vlDosNoEnreg = gvlNoEnregEntResFrm;
            // The lookup's boolean result is not checked; gszCodeEntiteResFrm takes
            // vszDosCodeDossier from the object either way.
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(ArgumentsDAO.strArg, objTableDossiers);
            gszCodeEntiteResFrm = objTableDossiers.vszDosCodeDossier;

            // --- Fermeture du Form ---
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            // Set last, after every result field has been written and the ADO base closed.
            gbValiderResFrm = true;
            Close();
        }


        /// <summary>
        /// Shared by the validate button, both date boxes and the entity combo: Return validates,
        /// Escape cancels and other keys do nothing.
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
        /// too.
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

        private void txtDateDebut_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void txtDateFin_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcCodeEntiteSelMis_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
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
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            dbcCodeEntiteSelMis = new System.Windows.Forms.ComboBox();
            lblTitreSelectFact = new System.Windows.Forms.Label();
            Label19 = new System.Windows.Forms.Label();
            Panel1 = new System.Windows.Forms.Panel();
            Label12 = new System.Windows.Forms.Label();
            txtDateFin = new System.Windows.Forms.MaskedTextBox();
            Label11 = new System.Windows.Forms.Label();
            txtDateDebut = new System.Windows.Forms.MaskedTextBox();
            cmdAnnuler = new System.Windows.Forms.Button();
            cmdValider = new System.Windows.Forms.Button();
            Panel1.SuspendLayout();
            SuspendLayout();
            // 
            // dbcCodeEntiteSelMis
            // 
            dbcCodeEntiteSelMis.FormattingEnabled = true;
            dbcCodeEntiteSelMis.Location = new System.Drawing.Point(110, 38);
            dbcCodeEntiteSelMis.Name = "dbcCodeEntiteSelMis";
            dbcCodeEntiteSelMis.Size = new System.Drawing.Size(257, 21);
            dbcCodeEntiteSelMis.TabIndex = 4;
            // 
            // lblTitreSelectFact
            // 
            lblTitreSelectFact.AutoSize = true;
            lblTitreSelectFact.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblTitreSelectFact.Location = new System.Drawing.Point(11, 10);
            lblTitreSelectFact.Name = "lblTitreSelectFact";
            lblTitreSelectFact.Size = new System.Drawing.Size(134, 13);
            lblTitreSelectFact.TabIndex = 6;
            lblTitreSelectFact.Text = "Sélection des factures";
            // 
            // Label19
            // 
            Label19.AutoSize = true;
            Label19.Location = new System.Drawing.Point(19, 41);
            Label19.Name = "Label19";
            Label19.Size = new System.Drawing.Size(34, 13);
            Label19.TabIndex = 5;
            Label19.Text = "Entité";
            // 
            // Panel1
            // 
            Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel1.Controls.Add(Label12);
            Panel1.Controls.Add(txtDateFin);
            Panel1.Controls.Add(Label11);
            Panel1.Controls.Add(txtDateDebut);
            Panel1.Controls.Add(dbcCodeEntiteSelMis);
            Panel1.Controls.Add(lblTitreSelectFact);
            Panel1.Controls.Add(Label19);
            Panel1.Location = new System.Drawing.Point(32, 12);
            Panel1.Name = "Panel1";
            Panel1.Size = new System.Drawing.Size(392, 125);
            Panel1.TabIndex = 65;
            // 
            // Label12
            // 
            Label12.AutoSize = true;
            Label12.Location = new System.Drawing.Point(19, 94);
            Label12.Name = "Label12";
            Label12.Size = new System.Drawing.Size(44, 13);
            Label12.TabIndex = 112;
            Label12.Text = "Date fin";
            // 
            // txtDateFin
            // 
            txtDateFin.Location = new System.Drawing.Point(110, 91);
            txtDateFin.Mask = "00/00/0000";
            txtDateFin.Name = "txtDateFin";
            txtDateFin.Size = new System.Drawing.Size(71, 20);
            txtDateFin.TabIndex = 110;
            txtDateFin.ValidatingType = typeof(DateTime);
            // 
            // Label11
            // 
            Label11.AutoSize = true;
            Label11.Location = new System.Drawing.Point(19, 69);
            Label11.Name = "Label11";
            Label11.Size = new System.Drawing.Size(60, 13);
            Label11.TabIndex = 111;
            Label11.Text = "Date début";
            // 
            // txtDateDebut
            // 
            txtDateDebut.Location = new System.Drawing.Point(110, 66);
            txtDateDebut.Mask = "00/00/0000";
            txtDateDebut.Name = "txtDateDebut";
            txtDateDebut.Size = new System.Drawing.Size(71, 20);
            txtDateDebut.TabIndex = 109;
            txtDateDebut.ValidatingType = typeof(DateTime);
            // 
            // cmdAnnuler
            // 
            cmdAnnuler.Location = new System.Drawing.Point(253, 158);
            cmdAnnuler.Name = "cmdAnnuler";
            cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            cmdAnnuler.TabIndex = 67;
            cmdAnnuler.Text = "&Annuler";
            cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            cmdValider.Location = new System.Drawing.Point(84, 158);
            cmdValider.Name = "cmdValider";
            cmdValider.Size = new System.Drawing.Size(115, 29);
            cmdValider.TabIndex = 66;
            cmdValider.Text = "&Valider";
            cmdValider.UseVisualStyleBackColor = true;
            // 
            // FrmPriberelLettMiss05
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(456, 199);
            Controls.Add(Panel1);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            Name = "FrmPriberelLettMiss05";
            Text = "Liste des factures";
            Panel1.ResumeLayout(false);
            Panel1.PerformLayout();
            ResumeLayout(false);
        }

        internal ComboBox dbcCodeEntiteSelMis;
        internal Label lblTitreSelectFact;
        internal Label Label19;
        internal Panel Panel1;
        internal Label Label12;
        internal MaskedTextBox txtDateFin;
        internal Label Label11;
        internal MaskedTextBox txtDateDebut;
        internal Button cmdAnnuler;
        internal Button cmdValider;
    }
}
