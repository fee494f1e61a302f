/*
 * Manages an editable WinForms grid of product records in one category, selected by the code
 * "SITENAM", with each record shown as a label and a code. Loading builds fixed columns and reads
 * Produits joined to CategorieFamille through ADODB. Each record goes into the caller's shared
 * StruOneLineSiteGeo before it is written to a grid row, and hidden columns keep the record
 * numbers and the loaded values. When a cell is validated or a line is tested, the row is read
 * back into that same structure, compared with its old values, checked against the database and
 * then saved. Add and delete go through a form and a product-deletion routine and only set
 * bRechargerGrid, so reloading the grid is left to the caller.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Properties;
using Microsoft.VisualBasic;
using CalneLia.Billing;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BillingDAO.ProduitsCategorie
{
    public class SiteGeo01
    {
        #region Variables
        /// <summary>
        /// Helpers built once in the constructor from the same ArgumentsDAO and ClassesDAO. Every
        /// method below reaches the database and shared libraries through ClassesDAO.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }

        ClassesDAO ClassesDAO { get; set; }

        RazStructTables RazStructTables { get; set; }

        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        DataGridView01 DataGridView01 { get; set; }
        #endregion

        #region Constructeurs
        /// <summary>
        /// Stores the two shared objects and passes them to each helper, so the helpers and this
        /// class work on the same arguments and libraries.
        /// </summary>
        public SiteGeo01(

                            ArgumentsDAO myArgumentsDAO,
                            ClassesDAO myClassesDAO
                        )
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        #endregion

        #region Procedures
        #region Creation des colonnes dans un grid
        /// <summary>
        /// Rebuilds the grid from scratch with seven columns in a fixed order. Columns 0 and 1 are
        /// the editable label and code, 2 and 3 are the hidden record numbers, 4 and 5 are the
        /// hidden loaded label and code, and 6 is the hidden category code. The transfer methods
        /// below address cells by these indices, so adding or reordering a column means updating
        /// them too.
        /// </summary>
        private void CreeColonnesTableauForGridSiteGeo(ref StruSiteGeo strSiteGeoArg)
        {
            StruColorGrid StruColorGrid = new StruColorGrid();
            DataGridViewColumn dgrColumn;

            // The colour structure is initialised and then filled from the arguments before any
            // column uses its editable-zone colour.
            StruColorGrid.Initialize();
            this.DataGridView01.RensStruColorGridWithTableCollaborateurs(strSiteGeoArg.strArg, ref StruColorGrid, true);

            // Rows are cleared before columns, so a reload leaves no old rows behind.
            strSiteGeoArg.grdDataGrid01.Rows.Clear();
            strSiteGeoArg.grdDataGrid01.Columns.Clear();

            // Users cannot add or delete rows directly. New lines come from the add form in
            // AddOneLineInGridTableauSiteGeo, and deletions go through
            // SupprimerOneLineInGridTableauSiteGeo.
            strSiteGeoArg.grdDataGrid01.MultiSelect = false;
            strSiteGeoArg.grdDataGrid01.AllowUserToAddRows = false;
            strSiteGeoArg.grdDataGrid01.AllowUserToDeleteRows = false;
            strSiteGeoArg.grdDataGrid01.AllowUserToOrderColumns = false;
            strSiteGeoArg.grdDataGrid01.AllowUserToResizeRows = false;
            strSiteGeoArg.grdDataGrid01.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            strSiteGeoArg.grdDataGrid01.Columns.Add("coloLibelleSiteNew", "Libellé site");
            dgrColumn = strSiteGeoArg.grdDataGrid01.Columns[0];
            dgrColumn.Visible = true;
            DataGridView01.SetBackColorToColumnGrid(ref dgrColumn, StruColorGrid.colorZoneEditableSeule, false);
            dgrColumn.ReadOnly = false;
            dgrColumn.Width = 110;

            strSiteGeoArg.grdDataGrid01.Columns.Add("coloCodeSiteNew", "Code site");
            dgrColumn = strSiteGeoArg.grdDataGrid01.Columns[1];
            dgrColumn.Visible = true;
            DataGridView01.SetBackColorToColumnGrid(ref dgrColumn, StruColorGrid.colorZoneEditableSeule, false);
            dgrColumn.ReadOnly = false;
            dgrColumn.Width = 110;

            // The hidden columns hold the database keys and the values as loaded, so a row can
            // later be compared and saved without querying it again.
            strSiteGeoArg.grdDataGrid01.Columns.Add("coloNoEnregPrd", "NoEnregPrd");
            dgrColumn = strSiteGeoArg.grdDataGrid01.Columns[2];
            dgrColumn.Visible = false;
            dgrColumn.ReadOnly = true;

            strSiteGeoArg.grdDataGrid01.Columns.Add("coloNoEnregCaf", "NoEnregCaf");
            dgrColumn = strSiteGeoArg.grdDataGrid01.Columns[3];
            dgrColumn.Visible = false;
            dgrColumn.ReadOnly = true;

            strSiteGeoArg.grdDataGrid01.Columns.Add("coloLibelleSiteOld", "LibelleSiteOld");
            dgrColumn = strSiteGeoArg.grdDataGrid01.Columns[4];
            dgrColumn.Visible = false;
            dgrColumn.ReadOnly = true;

            strSiteGeoArg.grdDataGrid01.Columns.Add("coloCodeSiteOld", "CodeSiteOld");
            dgrColumn = strSiteGeoArg.grdDataGrid01.Columns[5];
            dgrColumn.Visible = false;
            dgrColumn.ReadOnly = true;

            strSiteGeoArg.grdDataGrid01.Columns.Add("coloCodeCategorie", "CodeCategorie");
            dgrColumn = strSiteGeoArg.grdDataGrid01.Columns[6];
            dgrColumn.Visible = false;
            dgrColumn.ReadOnly = true;
        }
        #endregion

        #region  Comparaisons de Strutures
        /// <summary>
        /// Reports a line as modified when the label or the code differs between its old and new
        /// values, both passed through szNullVide before comparing. For example, old code "LY1" and
        /// new code "LY2" returns true. The code is checked only if the label matched.
        /// </summary>
        private bool bLigneModifieeForSiteGeoDataGrid(ref StruOneLineSiteGeo strOneLineSiteGeoArg)
        {
            bool functionReturnValue;
            functionReturnValue = false;

            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSiteGeoArg.vszLibelleSiteOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineSiteGeoArg.vszLibelleSiteNew))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSiteGeoArg.vszCodeSiteOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineSiteGeoArg.vszCodeSiteNew))
                {
                    functionReturnValue = true;
                }
            }
            return functionReturnValue;
        }
        #endregion

        #region Copie de données dans un type
        /// <summary>
        /// Undoes an edit in the structure by copying the old label and code back over the new
        /// ones. The caller must write the structure back to the grid for the user to see the
        /// change.
        /// </summary>
        private void RemettreOldValuesOnStruOneLineSiteGeo(ref StruOneLineSiteGeo strOneLineSiteGeoArg)
        {
            strOneLineSiteGeoArg.vszLibelleSiteNew = strOneLineSiteGeoArg.vszLibelleSiteOld;
            strOneLineSiteGeoArg.vszCodeSiteNew = strOneLineSiteGeoArg.vszCodeSiteOld;
        }

        /// <summary>
        /// Marks the current values as the reference, so the next comparison treats the line as
        /// unchanged.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineSiteGeo(ref StruOneLineSiteGeo strOneLineSiteGeoArg)
        {
            strOneLineSiteGeoArg.vszLibelleSiteOld = strOneLineSiteGeoArg.vszLibelleSiteNew;
            strOneLineSiteGeoArg.vszCodeSiteOld = strOneLineSiteGeoArg.vszCodeSiteNew;
        }

        /// <summary>
        /// Reads the recordset's current record into the line structure and then copies new to old.
        /// A freshly loaded line therefore never counts as modified.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineSiteGeo(ref StruSiteGeo strSiteGeoArg, ref StruOneLineSiteGeo strOneLineSiteGeoArg)
        {
            strOneLineSiteGeoArg.vszLibelleSiteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSiteGeoArg.rcdPrd, "prdLibelleProduit");
            strOneLineSiteGeoArg.vszCodeSiteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSiteGeoArg.rcdPrd, "prdCodeProduit");
            strOneLineSiteGeoArg.vlNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSiteGeoArg.rcdPrd, "prdNoEnreg");
            strOneLineSiteGeoArg.vlNoEnregCaf = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSiteGeoArg.rcdPrd, "cafNoEnreg");
            strOneLineSiteGeoArg.vszCodeCategorie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSiteGeoArg.rcdPrd, "cafCodeCategorie");
            SetNewValuesToOldValuesOnStruOneLineSiteGeo(ref strOneLineSiteGeoArg);
        }

        /// <summary>
        /// Reads a grid row back into the line structure using the fixed column indices. The
        /// numeric cells go through the number formatter and then the integer conversion. Column 4
        /// feeds the old label and column 5 the old code, so the comparison made afterwards sees
        /// what was loaded.
        /// </summary>
        private void TransfertOneLineOnStruOneLineSiteGeoDataGrid(ref StruSiteGeo strSiteGeoArg, ref StruOneLineSiteGeo strOneLineSiteGeoArg, int lRowIndexArg)
        {
            strOneLineSiteGeoArg.vszLibelleSiteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strSiteGeoArg.grdDataGrid01.Rows[lRowIndexArg].Cells[0].Value);
            strOneLineSiteGeoArg.vszLibelleSiteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strSiteGeoArg.grdDataGrid01.Rows[lRowIndexArg].Cells[4].Value);
            strOneLineSiteGeoArg.vszCodeSiteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strSiteGeoArg.grdDataGrid01.Rows[lRowIndexArg].Cells[1].Value);
            strOneLineSiteGeoArg.vszCodeSiteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strSiteGeoArg.grdDataGrid01.Rows[lRowIndexArg].Cells[5].Value);
            strOneLineSiteGeoArg.vlNoEnregPrd = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strSiteGeoArg.grdDataGrid01.Rows[lRowIndexArg].Cells[2].Value), false);
            strOneLineSiteGeoArg.vlNoEnregCaf = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strSiteGeoArg.grdDataGrid01.Rows[lRowIndexArg].Cells[3].Value), false);
            strOneLineSiteGeoArg.vszCodeCategorie = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strSiteGeoArg.grdDataGrid01.Rows[lRowIndexArg].Cells[6].Value);
        }

        /// <summary>
        /// Writes the line structure into a grid row, which must already exist, at the same indices
        /// used for reading.
        /// </summary>
        private void TransfertStruOneLineSiteGeoDataGridOnOneLineDataGrid(ref StruSiteGeo strSiteGeoArg, ref StruOneLineSiteGeo strOneLineSiteGeoArg, int lRowIndexArg)
        {
            strSiteGeoArg.grdDataGrid01.Rows[lRowIndexArg].Cells[0].Value = strOneLineSiteGeoArg.vszLibelleSiteNew;
            strSiteGeoArg.grdDataGrid01.Rows[lRowIndexArg].Cells[4].Value = strOneLineSiteGeoArg.vszLibelleSiteOld;
            strSiteGeoArg.grdDataGrid01.Rows[lRowIndexArg].Cells[1].Value = strOneLineSiteGeoArg.vszCodeSiteNew;
            strSiteGeoArg.grdDataGrid01.Rows[lRowIndexArg].Cells[5].Value = strOneLineSiteGeoArg.vszCodeSiteOld;
            strSiteGeoArg.grdDataGrid01.Rows[lRowIndexArg].Cells[2].Value = strOneLineSiteGeoArg.vlNoEnregPrd;
            strSiteGeoArg.grdDataGrid01.Rows[lRowIndexArg].Cells[3].Value = strOneLineSiteGeoArg.vlNoEnregCaf;
            strSiteGeoArg.grdDataGrid01.Rows[lRowIndexArg].Cells[6].Value = strOneLineSiteGeoArg.vszCodeCategorie;
        }
        #endregion

        #region SQL Queries
        /// <summary>
        /// Builds the load query: every product joined to its category, kept only for the category
        /// code "SITENAM" quoted by szRenvChaineSQL, and sorted by label and then code. For
        /// example, two sites both labelled "Lyon" with codes "LY2" and "LY1" come out as LY1 and
        /// then LY2.
        /// </summary>
        private string szRenvQryForTableauGeneriqueForGridSiteGeo(ref StruSiteGeo strSiteGeoArg)
        {
            string functionReturnValue;
            functionReturnValue = "";

            functionReturnValue = "SELECT * From Produits As Prd01 ";
            functionReturnValue += "Inner Join CategorieFamille As Caf01 On (Prd01.prdNoEnregCaf = Caf01.cafNoEnreg) ";
            functionReturnValue += " Where Caf01.cafCodeCategorie = ";
            functionReturnValue += this.ClassesDAO.Library.szRenvChaineSQL("SITENAM", false);
            functionReturnValue += " Order By Prd01.prdLibelleProduit, Prd01.prdCodeProduit";
            return functionReturnValue;
        }
        #endregion

        #region SQL Requests Load Grid
        /// <summary>
        /// Rebuilds the columns, opens the connection, runs the query and adds one grid row per
        /// record until EOF. The recordset and the connection are closed at the end, even when no
        /// rows came back.
        /// </summary>
        public void ChargerTableauGeneriqueForGridSiteGeoForForm(ref StruSiteGeo strSiteGeoArg)
        {
            this.CreeColonnesTableauForGridSiteGeo(ref strSiteGeoArg);

            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strSiteGeoArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            var szQuery = this.szRenvQryForTableauGeneriqueForGridSiteGeo(ref strSiteGeoArg);
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSiteGeoArg.rcdPrd, szQuery, strSiteGeoArg.strArg);

            if (strSiteGeoArg.rcdPrd.RecordCount > 0)
            {
                // lIndiceLigne starts at 0 after the grid was cleared, so it always equals the
                // index of the row just added. For example, the third record goes to row 2.
                strSiteGeoArg.rcdPrd.MoveFirst();

                bool boolExit = false;
                strSiteGeoArg.lIndiceLigne = 0;
                while (boolExit == false)
                {
                    if (strSiteGeoArg.rcdPrd.EOF == false)
                    {
                        strSiteGeoArg.grdDataGrid01.Rows.Add();

                        // Each record passes through the shared line structure, which sets its old
                        // values equal to the new ones, before it is written to its row.
                        this.TransfertOneEnregRcdOnStruOneLineSiteGeo(ref strSiteGeoArg, ref strSiteGeoArg.strOneLineSiteGeo);
                        this.TransfertStruOneLineSiteGeoDataGridOnOneLineDataGrid(ref strSiteGeoArg, ref strSiteGeoArg.strOneLineSiteGeo, strSiteGeoArg.lIndiceLigne);

                        strSiteGeoArg.rcdPrd.MoveNext();
                        strSiteGeoArg.lIndiceLigne = strSiteGeoArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        boolExit = true;
                    }
                }
            }
            strSiteGeoArg.rcdPrd.Close();
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strSiteGeoArg.strArg.strTbaSql);
        }
        #endregion

        #region  Functions for Buttons Menu's
        /// <summary>
        /// Opens the add form modally with the category code fixed and the other selectors cleared.
        /// The grid is not changed here. A non-zero record number returned by the form only sets
        /// bRechargerGrid, so the caller must reload.
        /// </summary>
        public void AddOneLineInGridTableauSiteGeo(ref StruSiteGeo strSiteGeoArg)
        {
            FrmAjoutProduit01 Frm = new FrmAjoutProduit01(this.ArgumentsDAO, this.ClassesDAO);

            Frm.gszCodeCategorieProduit = "SITENAM";
            Frm.gszCodeFamilleProduit = null;
            Frm.gszCodeDossier = null;
            Frm.gbVpfDatasForEntite = false;
            Frm.ShowDialog();

            if (this.ClassesDAO.CopyLibrary.lNullZero(Frm.gvlNoEnregPrdResultFrm) != 0)
            {
                strSiteGeoArg.bRechargerGrid = true;
            }
        }

        /// <summary>
        /// Deletes the product behind the current grid row through the product-deletion routine,
        /// with its confirmation dialog turned on. Nothing happens when there is no current row.
        /// The grid is only flagged for reload when the routine reports success in bOkSupprPrd.
        /// </summary>
        public void SupprimerOneLineInGridTableauSiteGeo(ref StruSiteGeo strSiteGeoArg)
        {
            StruChgtMis strChgtMisLoc = new StruChgtMis(this.ArgumentsDAO, this.ClassesDAO);

            strChgtMisLoc.Initialize();
            strChgtMisLoc.RensStruFiltrePrcp01(strSiteGeoArg.strArg);
            strChgtMisLoc.szCodeAppliForErreur = null;

            strChgtMisLoc.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
            strChgtMisLoc.strMaintSql.vszCodeCategorie = "SITENAM";
            strChgtMisLoc.strMaintSql.strSupprOneData.szLibelleCategorieForMsgBox = "Site géographique";

            if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strSiteGeoArg.grdDataGrid01.CurrentRow) == false)
            {
                // The row is read into the shared line structure so that its hidden product record
                // number can be passed to the deletion.
                this.TransfertOneLineOnStruOneLineSiteGeoDataGrid(ref strSiteGeoArg, ref strSiteGeoArg.strOneLineSiteGeo, strSiteGeoArg.grdDataGrid01.CurrentRow.Index);

                strChgtMisLoc.strMaintSql.strSupprOneData.vlPrdNoEnregSuppr = strSiteGeoArg.strOneLineSiteGeo.vlNoEnregPrd;

                this.ClassesDAO.Produits01.LancerSuppressionOneProduitWithStruChgtMis(ref strChgtMisLoc, true, true);

                if (strChgtMisLoc.strMaintSql.strSupprOneData.bOkSupprPrd)
                {
                    strSiteGeoArg.bRechargerGrid = true;
                }
            }
        }
        #endregion

        #region  Functions for Tests Data Lines
        /// <summary>
        /// Looks up the line's category by code into strCaf, which later steps use for its record
        /// number. On failure it shows a message with the code in parentheses, if dialogs are
        /// enabled, and returns false. In the shown callers it runs while the connection is open.
        /// </summary>
        private bool bRechEnregInCafSiteGeo(ref StruOneLineSiteGeo strOneLineSiteGeoArg, ref StruSiteGeo strSiteGeoArg, bool bDialogMessArg)
        {
            bool functionReturnValue;
            functionReturnValue = true;

            strSiteGeoArg.strCaf.vszCafCodeCategorie = strOneLineSiteGeoArg.vszCodeCategorie;
            if (this.ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strSiteGeoArg.strArg, strSiteGeoArg.strCaf) == false)
            {
                string szDialogMsg = "Erreur SQL : recherche catégorie impossible. ";
                szDialogMsg = szDialogMsg + "(" + ClassesDAO.CopyLibrary.szNullVide(strOneLineSiteGeoArg.vszCodeCategorie);
                szDialogMsg = szDialogMsg + ")";
                this.ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMsg, "Sage Gestion Cabinet Experts");
                functionReturnValue = false;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Checks the line against the database within its own connection open and close. The order
        /// is: category found, then the line has a product record number, then the stored record
        /// for the old code still exists with the same number, then the new code is not used by
        /// another record. Each step runs only if the previous ones passed. The missing-record and
        /// changed-record cases also set bRechargerGrid.
        /// </summary>
        private bool bTesterCodeSiteGeoFact(ref StruOneLineSiteGeo strOneLineSiteGeoArg, ref StruSiteGeo strSiteGeoArg, bool bDialogMessArg)
        {
            bool functionReturnValue;
            functionReturnValue = true;

            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strSiteGeoArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            if (functionReturnValue == true)
            {
                if (this.bRechEnregInCafSiteGeo(ref strOneLineSiteGeoArg, ref strSiteGeoArg, bDialogMessArg) == false)
                {
                    functionReturnValue = false;
                }
            }
            if (functionReturnValue == true)
            {
                // A zero record number means the row was never saved, so the grid is flagged for
                // reload.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineSiteGeoArg.vlNoEnregPrd) == 0)
                {
                    string szDialogMsg = "Le site géographique n'a pas été enregistré dans la base de données.";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMsg, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;

                    strSiteGeoArg.bRechargerGrid = true;
                }
            }
            if (functionReturnValue == true)
            {
                strSiteGeoArg.strPrdOld.vlPrdNoEnregCaf = strSiteGeoArg.strCaf.vlCafNoEnreg;
                strSiteGeoArg.strPrdOld.vszPrdCodeProduit = strOneLineSiteGeoArg.vszCodeSiteOld;

                // Searches by the old code in the category. A result with record number 0 means
                // the product has been removed since loading.
                this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strSiteGeoArg.strArg, strSiteGeoArg.strPrdOld, strSiteGeoArg.strPteOld, strSiteGeoArg.strPraOld);

                if (this.ClassesDAO.CopyLibrary.lNullZero(strSiteGeoArg.strPrdOld.vlPrdNoEnreg) == 0)
                {
                    string szDialogMsg = "Le site géographique n'existe plus dans la base de données.";
                    this.ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMsg, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;

                    strSiteGeoArg.bRechargerGrid = true;
                }
                else if (this.ClassesDAO.CopyLibrary.lNullZero(strOneLineSiteGeoArg.vlNoEnregPrd) != this.ClassesDAO.CopyLibrary.lNullZero(strSiteGeoArg.strPrdOld.vlPrdNoEnreg))
                {
                    string szDialogMsg = "Ce site géographique a été recréé dans la base de données.";
                    this.ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMsg, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;

                    strSiteGeoArg.bRechargerGrid = true;
                }
            }
            if (functionReturnValue == true)
            {
                strSiteGeoArg.strPrdNew.vlPrdNoEnregCaf = strSiteGeoArg.strCaf.vlCafNoEnreg;
                strSiteGeoArg.strPrdNew.vszPrdCodeProduit = strOneLineSiteGeoArg.vszCodeSiteNew;

                // The new code clashes only when it belongs to a different record. Finding the
                // line's own record, such as when the new code matches a code this record already
                // has stored, is accepted.
                if (this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strSiteGeoArg.strArg, strSiteGeoArg.strPrdNew, strSiteGeoArg.strPteNew, strSiteGeoArg.strPraNew) == true)
                {
                    if (this.ClassesDAO.CopyLibrary.lNullZero(strOneLineSiteGeoArg.vlNoEnregPrd) != this.ClassesDAO.CopyLibrary.lNullZero(strSiteGeoArg.strPrdNew.vlPrdNoEnreg))
                    {
                        string szDialogMsg = "Le nouveau code est déjà attribué à un autre site géographique.";
                        this.ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMsg, "Sage Gestion Cabinet Experts");
                        functionReturnValue = false;
                    }
                }
            }
            // The connection is closed on every path, because each check only changes the return
            // value instead of returning early.
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strSiteGeoArg.strArg.strTbaSql);
            return functionReturnValue;
        }

        /// <summary>
        /// Runs the field checks in order and stops at the first failure. lNoZoneInError is set to
        /// the grid column of the faulty field: 0 for the label and 1 for the code. For example, an
        /// empty label gives false with zone 0, and a 101-character code gives false with zone 1.
        /// The checks read strSiteGeoArg.strOneLineSiteGeo, which is the same structure the only
        /// caller passes as the first argument.
        /// </summary>
        private bool bTesterDatasSiteGeoFact01(ref StruOneLineSiteGeo strOneLineSiteGeoArg, ref StruSiteGeo strSiteGeoArg, int lRowIndexArg, bool bDialogMessArg)
        {
            bool functionReturnValue;
            functionReturnValue = true;

            if (functionReturnValue == true)
            {
                if (this.ClassesDAO.CopyLibrary.szNullVide(strSiteGeoArg.strOneLineSiteGeo.vszLibelleSiteNew) == "")
                {
                    string szDialogMsg = "Le libellé n'est pas renseigné.";
                    this.ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMsg, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;
                    strSiteGeoArg.lNoZoneInError = 0;
                }
            }
            if (functionReturnValue == true)
            {
                if (this.ClassesDAO.CopyLibrary.szNullVide(strSiteGeoArg.strOneLineSiteGeo.vszCodeSiteNew) == "")
                {
                    string szDialogMsg = "Le code n'est pas renseigné.";
                    this.ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMsg, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;
                    strSiteGeoArg.lNoZoneInError = 1;
                }
            }
            if (functionReturnValue == true)
            {
                // Strings.Len returns 0 for a null string, so this length check cannot throw.
                // Emptiness was already rejected above.
                if (Strings.Len(strSiteGeoArg.strOneLineSiteGeo.vszLibelleSiteNew) > 100)
                {
                    string szDialogMsg = "Le libellé ne peut pas faire plus de ";
                    szDialogMsg = szDialogMsg + System.Convert.ToString(100) + " caractères.";
                    this.ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMsg, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;
                    strSiteGeoArg.lNoZoneInError = 0;
                }
            }
            if (functionReturnValue == true)
            {
                if (Strings.Len(strSiteGeoArg.strOneLineSiteGeo.vszCodeSiteNew) > 100)
                {
                    string szDialogMsg = "Le code ne peut pas faire plus de ";
                    szDialogMsg = szDialogMsg + System.Convert.ToString(100) + " caractères.";
                    this.ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMsg, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;
                    strSiteGeoArg.lNoZoneInError = 1;
                }
            }
            if (functionReturnValue == true)
            {
                // The code is accepted only when szCoderCodeWithLibelle returns it unchanged. The
                // message states the rule the user is expected to follow.
                if (this.ClassesDAO.Library.szCoderCodeWithLibelle(strSiteGeoArg.strOneLineSiteGeo.vszCodeSiteNew) != strSiteGeoArg.strOneLineSiteGeo.vszCodeSiteNew)
                {
                    string szDialogMsg = "Le code site ne peut avoir que des caractères alphanumériques.\r\n";
                    szDialogMsg += "Il ne peut pas avoir des caractères accentués.";
                    this.ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMsg, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;
                    strSiteGeoArg.lNoZoneInError = 1;
                }
            }
            if (functionReturnValue == true)
            {
                // The database checks run last, so that simple input errors are reported without
                // querying.
                if (this.bTesterCodeSiteGeoFact(ref strOneLineSiteGeoArg, ref strSiteGeoArg, bDialogMessArg) == false)
                {
                    functionReturnValue = false;
                    strSiteGeoArg.lNoZoneInError = 1;
                }
            }
            return functionReturnValue;
        }
        #endregion

        #region  Enreg BDD fonction
        /// <summary>
        /// Saves a validated line while the caller holds the connection open. It reloads the
        /// category and the stored product found by the old code, with dialogs off, and then
        /// applies only what changed. A code change goes through the stored procedure, and a label
        /// change goes through the product update. Lines with record number 0 are not written.
        /// </summary>
        private void EnregOneLineForSiteGeo(ref StruSiteGeo strSiteGeoArg, int lRowIndexArg)
        {
            bRechEnregInCafSiteGeo(ref strSiteGeoArg.strOneLineSiteGeo, ref strSiteGeoArg, false);

            strSiteGeoArg.strPrdNew.vlPrdNoEnregCaf = strSiteGeoArg.strCaf.vlCafNoEnreg;
            strSiteGeoArg.strPrdNew.vszPrdCodeProduit = strSiteGeoArg.strOneLineSiteGeo.vszCodeSiteOld;

            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strSiteGeoArg.strArg, strSiteGeoArg.strPrdNew, strSiteGeoArg.strPteNew, strSiteGeoArg.strPraNew);

            if (ClassesDAO.CopyLibrary.lNullZero(strSiteGeoArg.strOneLineSiteGeo.vlNoEnregPrd) != 0)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strSiteGeoArg.strOneLineSiteGeo.vszCodeSiteNew) != ClassesDAO.CopyLibrary.szNullVide(strSiteGeoArg.strPrdNew.vszPrdCodeProduit))
                {
                    // The procedure receives the stored code, the new code and the category code,
                    // in that order, each formatted by szRenvChaineSQL.
                    string szQuery = "EXECUTE procGIChangerMinusMajusCodeProduit ";
                    szQuery += ClassesDAO.Library.szRenvChaineSQL(strSiteGeoArg.strPrdNew.vszPrdCodeProduit, false);
                    szQuery += ClassesDAO.Library.szRenvChaineSQL(strSiteGeoArg.strOneLineSiteGeo.vszCodeSiteNew, false);
                    szQuery += ClassesDAO.Library.szRenvChaineSQL(strSiteGeoArg.strOneLineSiteGeo.vszCodeCategorie, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strSiteGeoArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                }
                if (ClassesDAO.CopyLibrary.szNullVide(strSiteGeoArg.strOneLineSiteGeo.vszLibelleSiteNew) != ClassesDAO.CopyLibrary.szNullVide(strSiteGeoArg.strPrdNew.vszPrdLibelleProduit))
                {
                    // The link fields of strPteNew are filled from the stored product's record
                    // number and guid, so the update has them set.
                    strSiteGeoArg.strPrdNew.vszPrdLibelleProduit = strSiteGeoArg.strOneLineSiteGeo.vszLibelleSiteNew;
                    strSiteGeoArg.strPteNew.vlPteNoEnregPrd = strSiteGeoArg.strPrdNew.vlPrdNoEnreg;
                    strSiteGeoArg.strPteNew.vszPteRefGuidPrd = strSiteGeoArg.strPrdNew.vszPrdGuid;
                    this.ReecritAjoutEnreg01.bUpdateEnregTableProduits(ref strSiteGeoArg.strArg, ref strSiteGeoArg.strPrdNew, ref strSiteGeoArg.strPteNew, ref strSiteGeoArg.strPraNew);
                }
            }
        }
        #endregion

        #region  Main function for tester la ligne

        /// <summary>
        /// Tester si données OK
        /// </summary>
        /// <returns>TRUE / FALSE</returns>
        public bool bTesterOneLineForForSiteGeo(ref StruSiteGeo strSiteGeoArg, int lRowIndexArg, bool bCellValidatedArg, bool bDialogMessArg)
        {
            bool functionReturnValue = true;

            bool bLigneModifiee = false;

            this.TransfertOneLineOnStruOneLineSiteGeoDataGrid(ref strSiteGeoArg, ref strSiteGeoArg.strOneLineSiteGeo, lRowIndexArg);

            if (this.bLigneModifieeForSiteGeoDataGrid(ref strSiteGeoArg.strOneLineSiteGeo))
            {
                bLigneModifiee = true;
            }
            else
            {
                // An unchanged line with record number 0 is still treated as modified, so the
                // validation runs and reports it instead of passing silently.
                if (this.ClassesDAO.CopyLibrary.lNullZero(strSiteGeoArg.strOneLineSiteGeo.vlNoEnregPrd) == 0)
                {
                    bLigneModifiee = true;
                }
            }
            if (bLigneModifiee)
            {
                functionReturnValue = this.bTesterDatasSiteGeoFact01(ref strSiteGeoArg.strOneLineSiteGeo, ref strSiteGeoArg, lRowIndexArg, bDialogMessArg);

                if (functionReturnValue == false)
                {
                    // When the call comes from cell validation, the grid keeps the rejected input.
                    if (bCellValidatedArg == false)
                    {
                        this.RemettreOldValuesOnStruOneLineSiteGeo(ref strSiteGeoArg.strOneLineSiteGeo);
                        this.TransfertStruOneLineSiteGeoDataGridOnOneLineDataGrid(ref strSiteGeoArg, ref strSiteGeoArg.strOneLineSiteGeo, lRowIndexArg);
                    }
                }
                if (functionReturnValue == true)
                {
                    // The connection is opened only after validation, because
                    // bTesterCodeSiteGeoFact opens and closes its own.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strSiteGeoArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                    this.EnregOneLineForSiteGeo(ref strSiteGeoArg, lRowIndexArg);
                    // Setting the old values from the new ones and writing them to the hidden
                    // columns keeps the next comparison from seeing the same edit again.
                    this.SetNewValuesToOldValuesOnStruOneLineSiteGeo(ref strSiteGeoArg.strOneLineSiteGeo);
                    this.TransfertStruOneLineSiteGeoDataGridOnOneLineDataGrid(ref strSiteGeoArg, ref strSiteGeoArg.strOneLineSiteGeo, lRowIndexArg);
                    this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strSiteGeoArg.strArg.strTbaSql);
                }
            }
            return functionReturnValue;
        }
        #endregion

        /// <summary>
        /// Reacts to an edited cell. Nothing happens if the row's label and code still match their
        /// old values. For columns 0 and 1, an emptied value is replaced by the old one and written
        /// back, and a non-empty value triggers a save test with cell validation on and dialogs
        /// off. Other column indices change nothing. For example, clearing a label brings back
        /// "Paris" without saving.
        /// </summary>
        public void dtgViewForSiteGeoCellValidated01(ref StruSiteGeo strSiteGeoArg, int lRowIndexArg, int lColumnIndexArg)
        {
            bool bLigneModifiee = false;

            bool bLigneSelectionneeEnErreur = true;

            bLigneModifiee = false;

            this.TransfertOneLineOnStruOneLineSiteGeoDataGrid(ref strSiteGeoArg, ref strSiteGeoArg.strOneLineSiteGeo, lRowIndexArg);

            if (this.bLigneModifieeForSiteGeoDataGrid(ref strSiteGeoArg.strOneLineSiteGeo) == false)
            {
                bLigneSelectionneeEnErreur = false;
            }
            if (bLigneSelectionneeEnErreur)
            {
                switch (lColumnIndexArg)
                {
                    case 0:
                        if (this.ClassesDAO.CopyLibrary.szNullVide(strSiteGeoArg.strOneLineSiteGeo.vszLibelleSiteNew) == "")
                        {
                            strSiteGeoArg.strOneLineSiteGeo.vszLibelleSiteNew = strSiteGeoArg.strOneLineSiteGeo.vszLibelleSiteOld;
                            this.TransfertStruOneLineSiteGeoDataGridOnOneLineDataGrid(ref strSiteGeoArg, ref strSiteGeoArg.strOneLineSiteGeo, lRowIndexArg);
                        }
                        else
                        {
                            bLigneModifiee = true;
                        }
                        break;
                    case 1:
                        if (this.ClassesDAO.CopyLibrary.szNullVide(strSiteGeoArg.strOneLineSiteGeo.vszCodeSiteNew) == "")
                        {
                            strSiteGeoArg.strOneLineSiteGeo.vszCodeSiteNew = strSiteGeoArg.strOneLineSiteGeo.vszCodeSiteOld;
                            this.TransfertStruOneLineSiteGeoDataGridOnOneLineDataGrid(ref strSiteGeoArg, ref strSiteGeoArg.strOneLineSiteGeo, lRowIndexArg);
                        }
                        else
                        {
                            bLigneModifiee = true;
                        }
                        break;
                }
            }
            if (bLigneModifiee)
            {
                // The save test runs with bCellValidatedArg true, so a failed check leaves the
                // edited cell as typed, and no message is shown.
                this.bTesterOneLineForForSiteGeo(ref strSiteGeoArg, lRowIndexArg, true, false);
            }
        }
        #endregion
    }
}
