/*
 * Lets the user pick one product record from two linked combo boxes, one listing products by code
 * and one by label, and hands the choice back through public fields. The caller fills the Vpd
 * fields and gStrArg before the form loads. Load works out the input mode, lays out the labels,
 * fills both combos from SQL queries built from gClsSelProd01VpdFrm, and preselects
 * gvlNoEnregPrdVpdFrm. While the user works, changing one combo moves the other to the same
 * record, and guard flags stop the two handlers from triggering each other. Validation reads the
 * record number from the label combo, applies the mandatory-choice option, loads the result into
 * clsChoixProduit01Frm and closes with gbValiderResFrm true; cancel closes with it false.
 */
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.ProduitsCategorie;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.Forms
{
    public class FrmChoixProduit03 : System.Windows.Forms.Form
    {
        /// <summary>
        /// The helpers are created before InitializeComponent. Event handlers are attached after
        /// it, because the controls only exist once the designer code has run.
        /// </summary>
        public FrmChoixProduit03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            RazStructTables = new RazStructTables();
            clsForDataComboActiviteLibelle = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboActiviteCode = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsChoixProduit01Frm = new ClsChoixProduit01(ArgumentsDAO, ClassesDAO);

            InitializeComponent();
            
            Icon = EnumResources.copieTableSqlSvr;
            
            this.FormClosed += FrmChoixProduit03_FormClosed;
            this.Load += FrmChoixProduit03_Load;
            
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            dbcActiviteSelectCode.KeyDown += dbcActiviteSelectCode_KeyDown;
            dbcActiviteSelectCode.SelectedValueChanged += dbcActiviteSelectCode_SelectedValueChanged;
            dbcActiviteSelectCode.Validated += dbcActiviteSelectCode_Validated;
            dbcActiviteSelectLibelle.KeyDown += dbcActiviteSelectLibelle_KeyDown;
            dbcActiviteSelectLibelle.SelectedValueChanged += dbcActiviteSelectLibelle_SelectedValueChanged;
            dbcActiviteSelectLibelle.Validated += dbcActiviteSelectLibelle_Validated;
        }
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private RazStructTables RazStructTables { get; set; }
        /// <summary>
        /// Selection criteria supplied by the caller. Both combo loads and the title lookup copy
        /// them into a StruSelProdCat. The field is passed by ref, so those calls can replace the
        /// instance held here.
        /// </summary>
        public ClsSelProd01 gClsSelProd01VpdFrm = new ClsSelProd01();

        private void FrmChoixProduit03_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Fills one combo. It builds the product query from the caller's criteria and from the
        /// lettre-mission, lock and null-product options, then loads the rows under the table name
        /// "Produits". It then binds the combo, using the display column chosen for the given mode
        /// and prdNoEnreg as the value field. The ref parameters let the caller pass the form's own
        /// loader and combo fields.
        /// </summary>
        private void loadDbComboActiviteCodeOrLibelleFrm(ref ClsForDataCombo clsForDataComboProdSelActArg, ref System.Windows.Forms.ComboBox dbcProduitSelActAffecterArg, EnumCodeProduitSaisie enumCodeProduitSaisieArg)
        {
            StruSelProdCat strSelProdCat = new StruSelProdCat();
            strSelProdCat.Initialize();

            ClassesDAO.Produits03.CopyDatasToStruSelProdCatForForm(ref strSelProdCat, ref gClsSelProd01VpdFrm, true, false);

            System.Data.SqlClient.SqlConnection myConnexion = null;
            // A separate connection is opened for each combo load and closed once the combo is
            // bound.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref myConnexion, 3);

            clsForDataComboProdSelActArg.LoadDatas(
                myConnexion, RenvQrySelectCtrl01.szQryCtrlProduitsWithStruSelProdCat(
                    strSelProdCat, false, gviChoixLettreMissionVpdFrm, gviChoixVerrouProduitVpdFrm, 
                    gbWithProduitNullVpdFrm, null, enumCodeProduitSaisieArg), "Produits");

            clsForDataComboProdSelActArg.ConnectDbComboToDatas(
                dbcProduitSelActAffecterArg, RenvQrySelectCtrl01.szRenvFieldNameTypeForSelectActivite(enumCodeProduitSaisieArg),
                "prdNoEnreg");

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(myConnexion);
        }
        
        /// <summary>
        /// Sets the window title and label texts for the category found from the selection
        /// criteria. In label-only mode it also removes the code row from the layout.
        /// </summary>
        private void AfficherDbComboCodeActiviteFrm()
        {
            StruTitleWinAndTextLabelForProduits strTitleWinAndTextLabelForProduits = new StruTitleWinAndTextLabelForProduits();
            StruSelProdCat strSelProdCat = new StruSelProdCat();

            strSelProdCat.Initialize();
            strTitleWinAndTextLabelForProduits.Initialize();
            strTitleWinAndTextLabelForProduits.enumTypeFormProduitFrm = EnumTypeFormProduit.Choix;

            ClassesDAO.Produits03.CopyDatasToStruSelProdCatForForm(ref strSelProdCat, ref gClsSelProd01VpdFrm, true, false);

            ClassesDAO.Produits03.RechCategSelectForChoixProduit(ref strTitleWinAndTextLabelForProduits, 
                ref strSelProdCat);

            ClassesDAO.Produits03.RechTitleWinAndTextLabelForProduits(
                ref strTitleWinAndTextLabelForProduits);

            Text = strTitleWinAndTextLabelForProduits.szTitleForm;

            string szTextFieldLibelle;
            if (gEnumCodeProduitSaisie == EnumCodeProduitSaisie.Libelle)
            {
                szTextFieldLibelle = ClassesDAO.Library.szFirstCaracterUpper(strTitleWinAndTextLabelForProduits.szNameCategorie);
                // The vertical gap between the two label rows is the height of one row. With the
                // designer positions 37 and 64 it is 27 pixels. The label row moves up to Y 37,
                // the button panel moves from Y 110 to 83, and both the control panel (92 to 65)
                // and the window lose 27 pixels of height.
                var lDifHauteurLabel = lblActiviteSelectLibelle.Location.Y - lblActiviteSelectCode.Location.Y;

                var newLocationControl = lblActiviteSelectCode.Location;
                lblActiviteSelectLibelle.Location = newLocationControl;
                // The code combo is only hidden. Load still fills it and the sync handlers still
                // keep it in step.
                lblActiviteSelectCode.Visible = false;

                newLocationControl = dbcActiviteSelectCode.Location;
                dbcActiviteSelectLibelle.Location = newLocationControl;
                dbcActiviteSelectCode.Visible = false;

                newLocationControl = panelButtons.Location;
                newLocationControl.Y = newLocationControl.Y - lDifHauteurLabel;
                panelButtons.Location = newLocationControl;

                var newSizeControl = panelCtrls.Size;
                newSizeControl.Height = newSizeControl.Height - lDifHauteurLabel;
                panelCtrls.Size = newSizeControl;

                newSizeControl = this.Size;
                newSizeControl.Height = newSizeControl.Height - lDifHauteurLabel;
                this.Size = newSizeControl;
            }
            else
            {
                szTextFieldLibelle = strTitleWinAndTextLabelForProduits.szTextForLibelleProduit;
            }
            string szTextFieldCode = strTitleWinAndTextLabelForProduits.szTextForCodeProduit;
            szTextFieldLibelle = strTitleWinAndTextLabelForProduits.szTextForLibelleProduit;
            // Both labels get their text in every mode; in label-only mode the code label is
            // hidden but still set.
            lblActiviteSelectCode.Text = szTextFieldCode;
            lblActiviteSelectLibelle.Text = szTextFieldLibelle;
            
            lblSelectionDuProduit.Text = strTitleWinAndTextLabelForProduits.szTextForLblSelectionDuProduit;
        }

        /// <summary>
        /// One data loader per combo, so each combo keeps its own row source; both go by ref into
        /// the shared loader.
        /// </summary>
        ClsForDataCombo clsForDataComboActiviteLibelle;
        ClsForDataCombo clsForDataComboActiviteCode;
        public ClsChoixProduit01 clsChoixProduit01Frm;

        /// <summary>
        /// Options forwarded as they are to the query builder: whether a null product row is
        /// included, and the nullable lettre-mission and lock filters.
        /// </summary>
        public bool gbWithProduitNullVpdFrm;
        /// <summary>
        /// When true, validating with record number 0 shows a message and keeps the form open.
        /// </summary>
        public bool gbChoixProduitObligatoireVpdFrm;
        public int? gviChoixLettreMissionVpdFrm;
        public int? gviChoixVerrouProduitVpdFrm;
        /// <summary>
        /// Result for the caller. Load resets it to false, and only a validation that passes leaves
        /// it true.
        /// </summary>
        public bool gbValiderResFrm;
        /// <summary>
        /// Record number to preselect in both combos at load; null or 0 skips the preselection.
        /// </summary>
        public int? gvlNoEnregPrdVpdFrm;

        public EnumSaisieCodeActivite gEnumSaisieColumnCodeActiviteVpdFrm;
        public StruArg gStrArg;
        /// <summary>
        /// When true, validation opens the ADO database around LoadElementsResFrm and closes it
        /// afterwards; when false, no open or close is done here.
        /// </summary>
        public bool gbOpenCloseDatabaseVpdFrm;
        /// <summary>
        /// True during Load, so that the change events raised by binding and preselection do not
        /// run the sync logic.
        /// </summary>
        bool gbLoadFormFrm;
        string gszFieldNameActForDbCombo;
        /// <summary>
        /// Set by ref from the field-name helper at load; the value Libelle selects the label-only
        /// layout.
        /// </summary>
        EnumCodeProduitSaisie gEnumCodeProduitSaisie;
        /// <summary>
        /// One guard per direction. Each sync handler clears the other direction's flag while it
        /// sets the other combo, so the resulting change event on that combo is ignored instead of
        /// bouncing back.
        /// </summary>
        bool gbOnValidatedDbComboLibelle;
        bool gbOnValidatedDbComboCode;

        /// <summary>
        /// Order matters here. The mode must be known before the layout and the loads, and the
        /// guards stay off until both combos are filled and preselected.
        /// </summary>
        private void FrmChoixProduit03_Load(object sender, System.EventArgs e)
        {
            gbValiderResFrm = false;

            // Clears the product and category-family structures so the result starts empty for
            // this choice.
            clsChoixProduit01Frm.clsStruTableProduit01Prd.RazStruTablesPrd();
            RazStructTables.RazStruTableCategorieFamille(clsChoixProduit01Frm.strCafPrd);

            gbLoadFormFrm = true;

            gbOnValidatedDbComboCode = false;
            gbOnValidatedDbComboLibelle = false;

            gszFieldNameActForDbCombo = 
                RenvQrySelectCtrl01.szRenvFieldNameForSelectActiviteNomCodeType(
                    gStrArg, gEnumSaisieColumnCodeActiviteVpdFrm, ref gEnumCodeProduitSaisie);

            AfficherDbComboCodeActiviteFrm();

            loadDbComboLibelleActiviteFrm(1);
            loadDbComboLibelleActiviteFrm(2);

            // lNullZero maps null to 0. Both combos are set directly because the sync handlers are
            // still disabled at this point.
            if (ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregPrdVpdFrm) != 0) 
            {
                dbcActiviteSelectLibelle.SelectedValue = gvlNoEnregPrdVpdFrm;
                dbcActiviteSelectCode.SelectedValue = gvlNoEnregPrdVpdFrm;
            }

            gbLoadFormFrm = false;

            gbOnValidatedDbComboCode = true;
            gbOnValidatedDbComboLibelle = true;
        }

        private void AbortAndCloseForm()
        {
            gbValiderResFrm = false;

            Close();
        }

        /// <summary>
        /// The record number always comes from the label combo. That combo is loaded and kept in
        /// step in both modes, so validation works even when the code row is hidden.
        /// </summary>
        private void OnValidateFrm()
        {
            System.Windows.Forms.ComboBox myDbCombo;
            gbValiderResFrm = true;
            
            myDbCombo = dbcActiviteSelectLibelle;

            clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg
                = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(myDbCombo), true, true);

            // Example: with no selection the value is 0. With the mandatory option, the message
            // appears, gbValiderResFrm goes back to false and the form stays open. Without the
            // option, 0 goes on to LoadElementsResFrm and the form closes.
            if ((ClassesDAO.CopyLibrary.lNullZero(clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg) == 0) && gbChoixProduitObligatoireVpdFrm)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un produit", "Sage Gestion Cabinet Experts");

                gbValiderResFrm = false;
            }
            if (gbValiderResFrm)
            {
                if (gbOpenCloseDatabaseVpdFrm)
                {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                        gStrArg, 3);
                }

                // The caller reads the loaded result from clsChoixProduit01Frm after the form
                // closes.
                clsChoixProduit01Frm.LoadElementsResFrm(gStrArg);

                if (gbOpenCloseDatabaseVpdFrm)
                { ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(gStrArg.strTbaSql); }

                Close();
            }
        }

        private void cmdAnnuler_Click(object sender, System.EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, System.EventArgs e)
        {
            OnValidateFrm();
        }

        /// <summary>
        /// Shared key handler for both combos and the validate button: Enter validates, Escape
        /// cancels, and other keys are left to the control.
        /// </summary>
        private void KeyDownOnListAndValider(System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                OnValidateFrm();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        private void cmdAnnuler_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // On the cancel button, any key accepted by bKeyDownEscapeOrEnter cancels. In the
            // shared handler, Enter validates instead.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcActiviteSelectCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcActiviteSelectLibelle_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        /// <summary>
        /// Number 1 loads the code combo in CodeLibelle mode and number 2 loads the label combo in
        /// Libelle mode; any other number loads nothing.
        /// </summary>
        private void loadDbComboLibelleActiviteFrm(int lNoDbComboArg) 
        {
            EnumCodeProduitSaisie enumCodeProduitSaisie = EnumCodeProduitSaisie.CodeLibelle;
            switch (lNoDbComboArg)
            {
                case 1:
                    enumCodeProduitSaisie = EnumCodeProduitSaisie.CodeLibelle;

                    loadDbComboActiviteCodeOrLibelleFrm(
                        ref clsForDataComboActiviteCode, ref dbcActiviteSelectCode, enumCodeProduitSaisie);
                    break;
                case 2:
                    enumCodeProduitSaisie = EnumCodeProduitSaisie.Libelle;

                    loadDbComboActiviteCodeOrLibelleFrm(
                        ref clsForDataComboActiviteLibelle, ref dbcActiviteSelectLibelle, enumCodeProduitSaisie);
                    break;
            }
        }
        
        /// <summary>
        /// Syncs from the label combo to the code combo, only after load and only when the
        /// code-side sync did not trigger it. If the selected value's text is empty, the code combo
        /// is reloaded. Otherwise the code combo gets the same record number, and its own change
        /// event is skipped because its guard is off.
        /// </summary>
        private void AfterChangedValueOnDbComboLibelleFrm() 
        {
            if ((!gbLoadFormFrm) && (gbOnValidatedDbComboLibelle))
            {
                gbOnValidatedDbComboCode = false;

                string szTexteChampsComboCodeWithSelected
                    = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(
                        dbcActiviteSelectLibelle);

                if (ClassesDAO.CopyLibrary.szNullVide(szTexteChampsComboCodeWithSelected) == "")
                {
                    loadDbComboLibelleActiviteFrm(1);

                }
                else
                {
                    dbcActiviteSelectCode.SelectedValue =
                            dbcActiviteSelectLibelle.SelectedValue;
                }

                gbOnValidatedDbComboCode = true;
            }
        }

        /// <summary>
        /// Mirror of the label-side sync. An empty selection reloads the label combo; otherwise the
        /// label combo follows the code combo's record number.
        /// </summary>
        private void AfterChangedValueOnDbComboCodeFrm()
        {
            if ((!gbLoadFormFrm) && (gbOnValidatedDbComboCode))
            {
                gbOnValidatedDbComboLibelle = false;

                string szTexteChampsComboCodeWithSelected
                    = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(
                        dbcActiviteSelectCode);

                if (ClassesDAO.CopyLibrary.szNullVide(szTexteChampsComboCodeWithSelected) == "")
                {
                    loadDbComboLibelleActiviteFrm(2);
                }
                else 
                {
                    dbcActiviteSelectLibelle.SelectedValue =
                            dbcActiviteSelectCode.SelectedValue;
                }

                gbOnValidatedDbComboLibelle = true;
            }
        }
        private void dbcActiviteSelectLibelle_SelectedValueChanged(object sender, System.EventArgs e)
        {
            AfterChangedValueOnDbComboLibelleFrm();
        }
        private void dbcActiviteSelectCode_SelectedValueChanged(object sender, System.EventArgs e)
        {
            AfterChangedValueOnDbComboCodeFrm();
        }

        /// <summary>
        /// Validated repeats the same sync when focus leaves the combo, on top of any
        /// SelectedValueChanged already handled.
        /// </summary>
        private void dbcActiviteSelectLibelle_Validated(object sender, System.EventArgs e)
        {
            AfterChangedValueOnDbComboLibelleFrm();
        }
        private void dbcActiviteSelectCode_Validated(object sender, System.EventArgs e)
        {
            AfterChangedValueOnDbComboCodeFrm();
        }

        #region Codes généré par Concepteur Windows Form

        private System.ComponentModel.IContainer components;

        //La méthode substituée supprime la liste des composants.
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so only base.Dispose does work here.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.cmdValider = new System.Windows.Forms.Button();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.panelCtrls = new System.Windows.Forms.Panel();
            this.lblActiviteSelectCode = new System.Windows.Forms.Label();
            this.dbcActiviteSelectCode = new System.Windows.Forms.ComboBox();
            this.lblActiviteSelectLibelle = new System.Windows.Forms.Label();
            this.dbcActiviteSelectLibelle = new System.Windows.Forms.ComboBox();
            this.lblSelectionDuProduit = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.panelCtrls.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(137, 3);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 0;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(303, 3);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 1;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // panelCtrls
            // 
            this.panelCtrls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCtrls.Controls.Add(this.lblActiviteSelectCode);
            this.panelCtrls.Controls.Add(this.dbcActiviteSelectCode);
            this.panelCtrls.Controls.Add(this.lblActiviteSelectLibelle);
            this.panelCtrls.Controls.Add(this.dbcActiviteSelectLibelle);
            this.panelCtrls.Controls.Add(this.lblSelectionDuProduit);
            this.panelCtrls.Location = new System.Drawing.Point(7, 12);
            this.panelCtrls.Name = "panelCtrls";
            this.panelCtrls.Size = new System.Drawing.Size(565, 92);
            this.panelCtrls.TabIndex = 2;
            // 
            // lblActiviteSelectCode
            // 
            this.lblActiviteSelectCode.AutoSize = true;
            this.lblActiviteSelectCode.Location = new System.Drawing.Point(8, 37);
            this.lblActiviteSelectCode.Name = "lblActiviteSelectCode";
            this.lblActiviteSelectCode.Size = new System.Drawing.Size(67, 13);
            this.lblActiviteSelectCode.TabIndex = 1;
            this.lblActiviteSelectCode.Text = "Code produit";
            // 
            // dbcActiviteSelectCode
            // 
            this.dbcActiviteSelectCode.FormattingEnabled = true;
            this.dbcActiviteSelectCode.Location = new System.Drawing.Point(169, 34);
            this.dbcActiviteSelectCode.Name = "dbcActiviteSelectCode";
            this.dbcActiviteSelectCode.Size = new System.Drawing.Size(381, 21);
            this.dbcActiviteSelectCode.TabIndex = 2;
            // 
            // lblActiviteSelectLibelle
            // 
            this.lblActiviteSelectLibelle.AutoSize = true;
            this.lblActiviteSelectLibelle.Location = new System.Drawing.Point(8, 64);
            this.lblActiviteSelectLibelle.Name = "lblActiviteSelectLibelle";
            this.lblActiviteSelectLibelle.Size = new System.Drawing.Size(72, 13);
            this.lblActiviteSelectLibelle.TabIndex = 3;
            this.lblActiviteSelectLibelle.Text = "Libellé produit";
            // 
            // dbcActiviteSelectLibelle
            // 
            this.dbcActiviteSelectLibelle.FormattingEnabled = true;
            this.dbcActiviteSelectLibelle.Location = new System.Drawing.Point(169, 61);
            this.dbcActiviteSelectLibelle.Name = "dbcActiviteSelectLibelle";
            this.dbcActiviteSelectLibelle.Size = new System.Drawing.Size(381, 21);
            this.dbcActiviteSelectLibelle.TabIndex = 4;
            // 
            // lblSelectionDuProduit
            // 
            this.lblSelectionDuProduit.AutoSize = true;
            this.lblSelectionDuProduit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectionDuProduit.Location = new System.Drawing.Point(3, 9);
            this.lblSelectionDuProduit.Name = "lblSelectionDuProduit";
            this.lblSelectionDuProduit.Size = new System.Drawing.Size(121, 13);
            this.lblSelectionDuProduit.TabIndex = 0;
            this.lblSelectionDuProduit.Text = "Sélection du produit";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.cmdValider);
            this.panelButtons.Controls.Add(this.cmdAnnuler);
            this.panelButtons.Location = new System.Drawing.Point(7, 110);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(565, 37);
            this.panelButtons.TabIndex = 3;
            // 
            // FrmChoixProduit03
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 158);
            this.Controls.Add(this.panelCtrls);
            this.Controls.Add(this.panelButtons);
            this.Name = "FrmChoixProduit03";
            this.Text = "Choix du produit";
            this.panelCtrls.ResumeLayout(false);
            this.panelCtrls.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// The controls are internal, so other code in this assembly can reach them.
        /// </summary>
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Panel panelCtrls;
        internal System.Windows.Forms.Label lblActiviteSelectCode;
        internal System.Windows.Forms.ComboBox dbcActiviteSelectCode;
        internal System.Windows.Forms.Label lblActiviteSelectLibelle;
        internal System.Windows.Forms.ComboBox dbcActiviteSelectLibelle;
        internal System.Windows.Forms.Label lblSelectionDuProduit;
        internal System.Windows.Forms.Panel panelButtons;

        #endregion
    }
}
