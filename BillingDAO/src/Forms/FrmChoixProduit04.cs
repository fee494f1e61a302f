/*
 * Shows the products returned by a caller-supplied SQL query in a single-selection list and
 * returns the record number of the one picked. The caller sets the query, the column-order mode
 * and the mandatory option before showing the form. Load builds the columns, and LoadListeViewFrm
 * reads the rows through ADO, keeping each row's prdNoEnreg in a list parallel to the list items.
 * A click, a double-click, Enter or the validate button stores the selected record number in
 * gvlNoEnregPrdResFrm and closes the form, unless nothing is chosen and a choice is mandatory.
 * Escape or cancel close with gbValiderResFrm false.
 */
using System.Drawing;
using LanvaFen.Tools;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System.Collections.Generic;
using BillingDAO.ProduitsCategorie;
using CalneLia.BillingCore.ConstantsTypes;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
    public class FrmChoixProduit04 : System.Windows.Forms.Form
    {
        public FrmChoixProduit04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;

            this.Load += FrmChoixProduit04_Load;

            ListView1.Click += ListView1_Click;
            ListView1.DoubleClick += ListView1_DoubleClick;
            ListView1.KeyDown += ListView1_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;

            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;

        }
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// ADO query text, run as is; its rows are read for prdLibelleProduit, prdCodeProduit and
        /// prdNoEnreg.
        /// </summary>
        public string gszQryForProduitsVpdFrm;
        public int? gvlNoEnregPrdResFrm;
        public ClsSelProd01 gClsSelProd01VpdFrm = new ClsSelProd01();
        /// <summary>
        /// Libelle puts the label column first and any other value puts the code first, in both the
        /// headers and the row cells.
        /// </summary>
        public EnumCodeProduitSaisie gEnumCodeProduitSaisieVpdFrm;

        public bool gbWithProduitNullVpdFrm;
        public bool gbChoixProduitObligatoireVpdFrm;
        /// <summary>
        /// True only when the form closed through a validation that passed.
        /// </summary>
        public bool gbValiderResFrm;

        /// <summary>
        /// Record numbers in the same order as the list items, so item index i maps to entry i; a
        /// null prdNoEnreg is stored as 0.
        /// </summary>
        private List<int>  glNoEnregPrdTab;

        /// <summary>
        /// Opens the database, walks the recordset until EOF adding one item per row, then closes
        /// the recordset and the database.
        /// </summary>
        private void LoadListeViewFrm()
        {
            ADODB.Recordset myRecordSet = new ADODB.Recordset();
            string[] myStr = new string[3];

            glNoEnregPrdTab = new List<int>();

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                ArgumentsDAO.strArg, 3);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(
                myRecordSet, gszQryForProduitsVpdFrm, ArgumentsDAO.strArg);
            
            // Rows are read only when RecordCount is positive. Otherwise the list stays empty and
            // nothing is preselected, so validating yields 0.
            if (myRecordSet.RecordCount > 0) 
            {
                myRecordSet.MoveFirst();
                bool bEnd = false;
                int lIndex = 0;
                while (!bEnd)
                {
                    if (!myRecordSet.EOF)
                    {
                        // The cell order must match the column order chosen in Load: in Libelle
                        // mode a row is [label, code], otherwise [code, label].
                        if (gEnumCodeProduitSaisieVpdFrm == EnumCodeProduitSaisie.Libelle)
                        {
                            myStr[0] = ClassesDAO.LibraryBdd.vszNullValueDbADODB(myRecordSet, "prdLibelleProduit");
                            myStr[1] = ClassesDAO.LibraryBdd.vszNullValueDbADODB(myRecordSet, "prdCodeProduit");
                        }
                        else 
                        {
                            myStr[1] = ClassesDAO.LibraryBdd.vszNullValueDbADODB(myRecordSet, "prdLibelleProduit");
                            myStr[0] = ClassesDAO.LibraryBdd.vszNullValueDbADODB(myRecordSet, "prdCodeProduit");
                        }

                        System.Windows.Forms.ListViewItem myLVItem = new System.Windows.Forms.ListViewItem(myStr);

                        ListView1.Items.Add(myLVItem);
                        glNoEnregPrdTab.Add(ClassesDAO.CopyLibrary.lNullZero(
                            ClassesDAO.LibraryBdd.vlNullValueDbADODB(myRecordSet, "prdNoEnreg")));

                        lIndex++;
                        myRecordSet.MoveNext();
                    }
                    else
                    {
                        bEnd = true;
                    }
                }
                // Selecting the first row lets Enter or the validate button work without a click.
                ListView1.Items[0].Selected = true;
            }

            myRecordSet.Close();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
        }

        /// <summary>
        /// Columns are added before the rows are loaded, so each row's cells line up under them.
        /// </summary>
        private void FrmChoixProduit04_Load(object sender, System.EventArgs e)
        {
            ListView1.View = System.Windows.Forms.View.Details;

            if (gEnumCodeProduitSaisieVpdFrm == EnumCodeProduitSaisie.Libelle)
            {
                ListView1.Columns.Add("Libellé", 245, System.Windows.Forms.HorizontalAlignment.Left);
                ListView1.Columns.Add("Code", 200, System.Windows.Forms.HorizontalAlignment.Left);
            }
            else {
                ListView1.Columns.Add("Code", 200, System.Windows.Forms.HorizontalAlignment.Left);
                ListView1.Columns.Add("Libellé", 245, System.Windows.Forms.HorizontalAlignment.Left);
            }

            ListView1.Select();
            ListView1.FullRowSelect = true;

            LoadListeViewFrm();
        }

        /// <summary>
        /// Returns the record number of the first selected item, or 0 when none is selected; with
        /// MultiSelect off there is at most one.
        /// </summary>
        private int lGetItemSelectedFrm()
        {
            int lRet = 0;
            if (ListView1.SelectedItems.Count > 0)
            {
                lRet = (int)glNoEnregPrdTab[ListView1.SelectedItems[0].Index];
            }

            return lRet;
        }

        /// <summary>
        /// Example: with nothing selected the value is 0. With the mandatory option, a message is
        /// shown, the flag drops to false and the form stays open. Otherwise the form closes and
        /// the caller gets 0.
        /// </summary>
        private void OnValidateFrm()
        {
            gbValiderResFrm = true;
            gvlNoEnregPrdResFrm = lGetItemSelectedFrm();
            if ((ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregPrdResFrm) == 0) && (gbChoixProduitObligatoireVpdFrm))
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un produit", "Sage Gestion Cabinet Experts");
                gbValiderResFrm = false;
            }
            if (gbValiderResFrm)
            { Close(); }
        }

        /// <summary>
        /// A single click already validates and closes the form; double-click runs the same
        /// routine.
        /// </summary>
        private void ListView1_Click(object sender, System.EventArgs e)
        {
            OnValidateFrm();
        }

        private void ListView1_DoubleClick(object sender, System.EventArgs e)
        {
            OnValidateFrm();
        }

        private void AbortAndCloseForm()
        {
            gbValiderResFrm = false;
            Close();
        }

        /// <summary>
        /// Enter validates and Escape cancels, from the list or the validate button.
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

        private void ListView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void cmdValider_Click(object sender, System.EventArgs e)
        {
            OnValidateFrm();
        }

        private void cmdAnnuler_Click(object sender, System.EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdAnnuler_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // On the cancel button, any key accepted by bKeyDownEscapeOrEnter cancels.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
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
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.ListView1 = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(259, 367);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 0x52;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(91, 367);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 0x51;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // ListView1
            // 
            this.ListView1.HideSelection = false;
            this.ListView1.Location = new System.Drawing.Point(10, 14);
            this.ListView1.MultiSelect = false;
            this.ListView1.Name = "ListView1";
            this.ListView1.Size = new System.Drawing.Size(458, 337);
            this.ListView1.TabIndex = 0x50;
            this.ListView1.UseCompatibleStateImageBehavior = false;
            // 
            // FrmChoixProduit04
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 410);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.ListView1);
            this.Name = "FrmChoixProduit04";
            this.Text = "Choix du produit";
            this.ResumeLayout(false);

        }
        /// <summary>
        /// The controls are internal, so other code in this assembly can reach them.
        /// </summary>
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.ListView ListView1;

        #endregion
    }
}
