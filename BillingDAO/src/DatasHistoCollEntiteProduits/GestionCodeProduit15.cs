/*
 * Loads, edits, adds and deletes the kilometre distances stored per dossier in SiteGeoDossier and
 * shown in the grid grdDataDistKmSiteDoss carried by a StruGestProdLoadForm.
 * ChargerTableauHistoriqueDistKmSiteDoss rebuilds seven columns and fills one grid row per record
 * of the dossier, and the edit, add, delete and reset entry points then work on that grid. A row
 * moves from the grid into the shared line buffer strOneLineDistKmSiteDoss, is validated, is saved
 * through strSgc, and is then written back from the buffer to the grid. The buffer keeps a new and
 * an old kilometre value, and copying new into old after each load or save is what lets later
 * edits be seen as changes. Every database step is bracketed by opening and closing the base, and
 * every transfer method relies on the column indexes 0 to 6 fixed at load.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ProduitsCategorie;
using BillingDAO.Tables;
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace BillingDAO.DatasHistoCollEntiteProduits
{
    //==========================================================================================================
    public class GestionCodeProduit15
    {

        /// <summary>
        /// Shared argument and class holders received by the constructor; every helper built there
        /// and every dialog created in this class is given this same pair.
        /// </summary>
        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Helper objects created once per instance in the constructor and reused by the methods
        /// below.
        /// </summary>
        BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }

        //*************************************************************************************************************
        //* Procedure GestionCodeProduit15                                   creation le 25/03/2020
        //*************************************************************************************************************
        public GestionCodeProduit15(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            
            // The two shared holders are stored first, then each helper is built from the same
            // pair so all of them act on the same settings and library objects.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new BillingDAO.Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
            
        } // GestionCodeProduit15

        //*************************************************************************************************************
        //* Procedure CreeColonnesTableauDistKmSiteDoss                                creation le 13/12/2019
        //*************************************************************************************************************
        private void CreeColonnesTableauDistKmSiteDoss(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn01 = new DataGridViewCheckBoxColumn(); // 30/03/18
            DataGridViewComboBoxColumn cboGroupe01 = new DataGridViewComboBoxColumn();

            DataGridViewColumn dataColumn01;

            // The colour structure is initialised and filled from the collaborator table before
            // any column exists, because the editable kilometre column takes its back colour from
            // it further down.
            StruColorGrid strColorGrid01 = new StruColorGrid();
            strColorGrid01.Initialize();
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strGestProdLoadFormArg.strArg, ref strColorGrid01, true);

            // Rows and columns are cleared so that a second call rebuilds the grid from scratch;
            // the loader relies on an empty grid so that its row counter matches the row indexes.
            strGestProdLoadFormArg.grdDataDistKmSiteDoss.Rows.Clear();
            strGestProdLoadFormArg.grdDataDistKmSiteDoss.Columns.Clear();

            // Single selection, with no rows added, deleted, reordered or resized by the user;
            // rows come from the loader and the add method, so each one has the full column
            // layout.
            strGestProdLoadFormArg.grdDataDistKmSiteDoss.MultiSelect = false;
            strGestProdLoadFormArg.grdDataDistKmSiteDoss.AllowUserToAddRows = false;
            strGestProdLoadFormArg.grdDataDistKmSiteDoss.AllowUserToDeleteRows = false;
            strGestProdLoadFormArg.grdDataDistKmSiteDoss.AllowUserToOrderColumns = false;
            strGestProdLoadFormArg.grdDataDistKmSiteDoss.AllowUserToResizeRows = false;
            strGestProdLoadFormArg.grdDataDistKmSiteDoss.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None; // 15/04/19 Correction bug
            strGestProdLoadFormArg.grdDataDistKmSiteDoss.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            strGestProdLoadFormArg.grdDataDistKmSiteDoss.ScrollBars = ScrollBars.Both; // Both pour faire apparaitre le scroll horizontal même lorsselprodtout est absent

            //Columns Index=0
            //Nom d'origine : Create Columns
            strGestProdLoadFormArg.grdDataDistKmSiteDoss.Columns.Add("coloSiteGeographique", "Site géographique");
            // Columns are fetched back by position, so the order of these Add calls fixes the
            // indexes 0 to 6 that the transfer methods read and write; inserting a column would
            // shift all of them.
            dataColumn01 = strGestProdLoadFormArg.grdDataDistKmSiteDoss.Columns[0];
            dataColumn01.Visible = true;
            dataColumn01.ReadOnly = true;
            dataColumn01.Width = 180;

            //Columns Index=1
            //Nom d'origine : Create Columns
            strGestProdLoadFormArg.grdDataDistKmSiteDoss.Columns.Add("coloNbreKmNew", "Nombre de kilomètres");
            // Index 1 holds the new kilometre value and is the only column left editable; the
            // cell-validated handler reacts to this index only.
            dataColumn01 = strGestProdLoadFormArg.grdDataDistKmSiteDoss.Columns[1];
            dataColumn01.Visible = true;
            dataColumn01.ReadOnly = false;
            dataColumn01.Width = 120;
            // Format "0.0" shows one decimal, e.g. 12.5 or 3.0, matching the one decimal used when
            // the value is written into the cell.
            dataColumn01.DefaultCellStyle.Format = "0.0";
            DataGridView01.SetBackColorToColumnGrid(ref dataColumn01, strColorGrid01.colorZoneEditableSeule, false);

            //Columns Index=2
            strGestProdLoadFormArg.grdDataDistKmSiteDoss.Columns.Add("coloNbreKmOld", "NbreKmOld");
            // Hidden index 2 keeps the last loaded or saved kilometre value, so a row read back
            // from the grid still carries its old value for change detection and for undo.
            dataColumn01 = strGestProdLoadFormArg.grdDataDistKmSiteDoss.Columns[2];
            dataColumn01.Visible = false;
            dataColumn01.ReadOnly = true;

            //Columns Index=3
            strGestProdLoadFormArg.grdDataDistKmSiteDoss.Columns.Add("coloCodeSite", "CodeSite");
            // Hidden index 3 keeps the product code that is shown as the site code.
            dataColumn01 = strGestProdLoadFormArg.grdDataDistKmSiteDoss.Columns[3];
            dataColumn01.Visible = false;
            dataColumn01.ReadOnly = true;

            //Columns Index=4
            strGestProdLoadFormArg.grdDataDistKmSiteDoss.Columns.Add("coloNoEnregPrd", "NoEnregPrd");
            // Hidden indexes 4 to 6 keep the record numbers of the product, the dossier and the
            // SiteGeoDossier row; a zero at index 6 sends the save path to an insert instead of an
            // update.
            dataColumn01 = strGestProdLoadFormArg.grdDataDistKmSiteDoss.Columns[4];
            dataColumn01.Visible = false;
            dataColumn01.ReadOnly = true;

            //Columns Index=5
            strGestProdLoadFormArg.grdDataDistKmSiteDoss.Columns.Add("coloNoEnregDos", "NoEnregDos");
            dataColumn01 = strGestProdLoadFormArg.grdDataDistKmSiteDoss.Columns[5];
            dataColumn01.Visible = false;
            dataColumn01.ReadOnly = true;

            //Columns Index=6
            strGestProdLoadFormArg.grdDataDistKmSiteDoss.Columns.Add("coloNoEnregSgc", "NoEnregSgc");
            dataColumn01 = strGestProdLoadFormArg.grdDataDistKmSiteDoss.Columns[6];
            dataColumn01.Visible = false;
            dataColumn01.ReadOnly = true;
            
        } // CreeColonnesTableauDistKmSiteDoss

        //*************************************************************************************************************
        //* Fonction szRenvQryForTableauDistKmSiteDoss                                modif le 08/04/2021
        //*************************************************************************************************************
        private string szRenvQryForTableauDistKmSiteDoss(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg) // 08/04/2021
        {
            // Returns the SQL text only; opening the recordset is left to the caller.
            string szQry;

            // Selects every SiteGeoDossier column plus the product label and code, keeping only
            // rows whose dossier has the code in szCodeDossierDosOrEnt, which goes through
            // szRenvChaineSQL before being appended. Rows come sorted by product label then
            // product code, which is the order the grid shows.
            szQry = "SELECT Sgc01.*, Prd01.prdLibelleProduit, Prd01.prdCodeProduit "
                + " FROM SiteGeoDossier As Sgc01"
                + " Inner Join Produits As Prd01 On (Sgc01.sgcNoEnregPrd = Prd01.prdNoEnreg)"
                + " Inner Join Dossiers As Dos01 On (Sgc01.sgcNoEnregDos = Dos01.dosNoEnreg)"
                + " Where Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szCodeDossierDosOrEnt, false)
                + " Order By Prd01.prdLibelleProduit, Prd01.prdCodeProduit"
            ;
            return szQry;
        } // szRenvQryForTableauDistKmSiteDoss

        //*************************************************************************************************************
        //* Fonction ChargerTableauHistoriqueDistKmSiteDoss                                creation le 03/04/18
        //*************************************************************************************************************
        public void ChargerTableauHistoriqueDistKmSiteDoss(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            string szQry;

            // Columns are rebuilt first, which also empties the grid, so the row counter below
            // starts at zero in step with the grid.
            CreeColonnesTableauDistKmSiteDoss(ref strGestProdLoadFormArg);

            // The base is opened here and closed at the end, so the recordset is read while the
            // connection is open.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            szQry = szRenvQryForTableauDistKmSiteDoss(ref strGestProdLoadFormArg, ref strGestionProduitArg);
            // The recordset rcdRef held on strGestProdLoadFormArg is opened with the query; the
            // record transfer method reads its fields from the current record of this same object.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strGestProdLoadFormArg.rcdRef, szQry, strGestProdLoadFormArg.strArg);

            // With no records the loop is skipped, but the recordset is still closed below.
            if (strGestProdLoadFormArg.rcdRef.RecordCount > 0)
            {

                strGestProdLoadFormArg.rcdRef.MoveFirst();

                bool bFin = false;
                // lIndiceLigne is the grid row being filled; since each record adds exactly one
                // row to an emptied grid, the counter equals the new row's index, e.g. the third
                // record goes into row 2.
                strGestProdLoadFormArg.lIndiceLigne = 0;
                while (!bFin)
                {
                    // The loop ends when EOF is reached after the last MoveNext.
                    if (!(strGestProdLoadFormArg.rcdRef.EOF))
                    {
                        // The row must exist before it can be filled by index.
                        strGestProdLoadFormArg.grdDataDistKmSiteDoss.Rows.Add();
                        // Record to buffer first, which also sets the old value equal to the new
                        // one, then buffer to the grid row.
                        TransfertOneEnregRcdOnStruOneLineDistKmSiteDoss(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineDistKmSiteDoss);
                        TransfertStruOneLineDistKmSiteDossOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineDistKmSiteDoss, strGestProdLoadFormArg.lIndiceLigne);

                        // Moving to the next record and incrementing the counter together keeps
                        // record and row in step.
                        strGestProdLoadFormArg.rcdRef.MoveNext();
                        strGestProdLoadFormArg.lIndiceLigne = strGestProdLoadFormArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            // Closed on both the empty and non-empty paths, before the base itself is closed.
            strGestProdLoadFormArg.rcdRef.Close();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);

        } // ChargerTableauHistoriqueDistKmSiteDoss

        //*************************************************************************************************************
        //* Procedure SetNewValuesToOldValuesOnStruOneLineDistKmSiteDoss                        2013
        //*************************************************************************************************************
        private void SetNewValuesToOldValuesOnStruOneLineDistKmSiteDoss(ref StruOneLineDistKmSiteDoss strOneLineDistKmSiteDossArg)
        {
            // Marks the buffer as unchanged: afterwards
            // bLigneModifieeForDataDistKmSiteDossDataGrid returns false until the new value is
            // edited. Called after each load, each add and each successful save.
            strOneLineDistKmSiteDossArg.vlfNbreKmOld = strOneLineDistKmSiteDossArg.vlfNbreKmNew;
        } // SetNewValuesToOldValuesOnStruOneLineDistKmSiteDoss

        //*************************************************************************************************************
        //* Procedure RemettreOldValuesOnStruOneLineDistKmSiteDoss                        2013
        //*************************************************************************************************************
        private void RemettreOldValuesOnStruOneLineDistKmSiteDoss(ref StruOneLineDistKmSiteDoss strOneLineDistKmSiteDossArg)
        {
            // Undo of an edit: the new value is put back to the last loaded or saved value; the
            // caller must then rewrite the row to show it.
            strOneLineDistKmSiteDossArg.vlfNbreKmNew = strOneLineDistKmSiteDossArg.vlfNbreKmOld;
        } //RemettreOldValuesOnStruOneLineDistKmSiteDoss

        //*************************************************************************************************************
        //* Procedure TransfertStruOneLineDistKmSiteDossOnOneLineDataGrid                    modif le 01/09/2005
        //*************************************************************************************************************
        private void TransfertStruOneLineDistKmSiteDossOnOneLineDataGrid(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruOneLineDistKmSiteDoss strOneLineDistKmSiteDossArg, int lRowIndexArg)
        {

            // Writes each buffer field to its fixed column index; the labels go as they are, the
            // kilometre values through one-decimal formatting and the record numbers through
            // integer formatting, each then passed through szNullVide.
            strGestProdLoadFormArg.grdDataDistKmSiteDoss[0, lRowIndexArg].Value = strOneLineDistKmSiteDossArg.vszLibelleSite;
            strGestProdLoadFormArg.grdDataDistKmSiteDoss[3, lRowIndexArg].Value = strOneLineDistKmSiteDossArg.vszCodeSite;
            strGestProdLoadFormArg.grdDataDistKmSiteDoss[1, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineDistKmSiteDossArg.vlfNbreKmNew, 1, true));
            strGestProdLoadFormArg.grdDataDistKmSiteDoss[2, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineDistKmSiteDossArg.vlfNbreKmOld, 1, true));
            strGestProdLoadFormArg.grdDataDistKmSiteDoss[4, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineDistKmSiteDossArg.vlNoEnregPrd));
            strGestProdLoadFormArg.grdDataDistKmSiteDoss[5, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineDistKmSiteDossArg.vlNoEnregDos));
            strGestProdLoadFormArg.grdDataDistKmSiteDoss[6, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineDistKmSiteDossArg.vlNoEnregSgc));

        } // TransfertStruOneLineDistKmSiteDossOnOneLineDataGrid

        //*************************************************************************************************************
        //* Procedure TransfertOneLineOnStruOneLineDistKmSiteDossDataGrid                        2013
        //*************************************************************************************************************
        private void TransfertOneLineOnStruOneLineDistKmSiteDossDataGrid(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruOneLineDistKmSiteDoss strOneLineDistKmSiteDossArg, int lRowIndexArg)
        {
            // Reverse of the previous method, reading the row at lRowIndexArg by the same column
            // indexes. Numeric cells are first passed through
            // vszFormateNombreWithSeparateurDecimalWithObject and then converted, giving a double
            // for the distances and an integer for the record numbers.
            strOneLineDistKmSiteDossArg.vszLibelleSite = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataDistKmSiteDoss.Rows[lRowIndexArg].Cells[0].Value);
            strOneLineDistKmSiteDossArg.vszCodeSite = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataDistKmSiteDoss.Rows[lRowIndexArg].Cells[3].Value);
            strOneLineDistKmSiteDossArg.vlfNbreKmNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataDistKmSiteDoss.Rows[lRowIndexArg].Cells[1].Value), true, false);
            strOneLineDistKmSiteDossArg.vlfNbreKmOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataDistKmSiteDoss.Rows[lRowIndexArg].Cells[2].Value), true, false);
            strOneLineDistKmSiteDossArg.vlNoEnregPrd = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataDistKmSiteDoss.Rows[lRowIndexArg].Cells[4].Value), false);
            strOneLineDistKmSiteDossArg.vlNoEnregDos = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataDistKmSiteDoss.Rows[lRowIndexArg].Cells[5].Value), false);
            strOneLineDistKmSiteDossArg.vlNoEnregSgc = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataDistKmSiteDoss.Rows[lRowIndexArg].Cells[6].Value), false);
        } // TransfertOneLineOnStruOneLineDistKmSiteDossDataGrid

        //*************************************************************************************************************
        //* Procedure TransfertOneEnregRcdOnStruOneLineDistKmSiteDoss                    modif le 26/07/2006
        //*************************************************************************************************************
        private void TransfertOneEnregRcdOnStruOneLineDistKmSiteDoss(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruOneLineDistKmSiteDoss strOneLineDistKmSiteDossArg)
        {

            // The site label and code are taken from the joined product row, not from
            // SiteGeoDossier.
            strOneLineDistKmSiteDossArg.vszLibelleSite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "prdLibelleProduit");
            strOneLineDistKmSiteDossArg.vszCodeSite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "prdCodeProduit");
            // Only the new kilometre value is read from the database; the old one is derived by
            // the call below.
            strOneLineDistKmSiteDossArg.vlfNbreKmNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "sgcNombreKilometres");
            strOneLineDistKmSiteDossArg.vlNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "sgcNoEnregPrd");
            strOneLineDistKmSiteDossArg.vlNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "sgcNoEnregDos");
            strOneLineDistKmSiteDossArg.vlNoEnregSgc = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "sgcNoEnreg");

            // A freshly loaded line counts as unchanged.
            SetNewValuesToOldValuesOnStruOneLineDistKmSiteDoss(ref strOneLineDistKmSiteDossArg);


        } // TransfertOneEnregRcdOnStruOneLineDistKmSiteDoss

        //*************************************************************************************************************
        //* Fonction bLigneModifieeForDataDistKmSiteDossDataGrid                        2013
        //*************************************************************************************************************
        private bool bLigneModifieeForDataDistKmSiteDossDataGrid(ref StruOneLineDistKmSiteDoss strOneLineDistKmSiteDossArg)
        {
            // A line counts as modified only when the old and new kilometre values differ after
            // lfNullZero; e.g. old 12.5 and new 12.5 gives false, old 12.5 and new 14.0 gives
            // true. Labels and record numbers are not compared.
            bool functionReturnValue = false;

            if (!functionReturnValue)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineDistKmSiteDossArg.vlfNbreKmOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineDistKmSiteDossArg.vlfNbreKmNew))
                {
                    functionReturnValue = true;
                }
                else
                {
                    ;
                }
            }
            else
            {
                ;
            }

            return functionReturnValue;
        } // bLigneModifieeForDataDistKmSiteDossDataGrid

        //*************************************************************************************************************
        //* Fonction bTesterDatasDistKmSiteDoss01                                        2016
        //*************************************************************************************************************
        private bool bTesterDatasDistKmSiteDoss01(ref StruOneLineDistKmSiteDoss strOneLineDistKmSiteDossArg, ref StruGestProdLoadForm strGestProdLoadFormArg, int lRowIndexArg, EnumEventDataGrid enumEventDataGridArg, bool bDialogMessArg)
        {
            // Starts valid and turns false only on the single check below.
            bool functionReturnValue = true;

            string szMess;

            if (functionReturnValue)
            {
                // Reads the buffer held on strGestProdLoadFormArg; the only caller passes that
                // same buffer as the first argument. The zero check is skipped for AddRow, so a
                // row just added without a distance passes, while any other event rejects a value
                // that is 0 after lfNullZero.
                if (enumEventDataGridArg != EnumEventDataGrid.AddRow && ClassesDAO.CopyLibrary.lfNullZero(strGestProdLoadFormArg.strOneLineDistKmSiteDoss.vlfNbreKmNew) == 0)
                {
                    szMess = "Le nombre de kilomètres n'est pas renseigné.";
                        // The add and cell-validated paths call with bDialogMessArg false, and
                        // that flag is passed to DialogMess together with the text.
                        ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMess, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;
                    // lNoZoneInError is set to 1 for the caller to read after a failure.
                    strGestProdLoadFormArg.lNoZoneInError = 1;
                }
            }
            else
            {
                ;
            }

            return functionReturnValue;
        } // bTesterDatasDistKmSiteDoss01

        //*************************************************************************************************************
        //* Procedure EnregOneLineForDistKmSiteDoss                modif le 27/08/2005   creation 14/11/2011
        //*************************************************************************************************************      
        private void EnregOneLineForDistKmSiteDoss(ref StruGestProdLoadForm strGestProdLoadFormArg, int lRowIndexArg)
        {

            // Needs the base already open; bTesterOneLineForDistKmSiteDoss opens it before calling
            // and closes it after. A SiteGeoDossier record number of zero after lNullZero means
            // the line has never been saved, so a record is inserted; otherwise the existing
            // record is updated.
            if (ClassesDAO.CopyLibrary.lNullZero(strGestProdLoadFormArg.strOneLineDistKmSiteDoss.vlNoEnregSgc) == 0)
            {

                // Insert path: strSgc is filled from the buffer together with a fresh GUID, which
                // is then used to find the inserted record again.
                strGestProdLoadFormArg.strSgc.vlSgcNoEnregDos = strGestProdLoadFormArg.strOneLineDistKmSiteDoss.vlNoEnregDos;
                strGestProdLoadFormArg.strSgc.vlSgcNoEnregPrd = strGestProdLoadFormArg.strOneLineDistKmSiteDoss.vlNoEnregPrd;
                strGestProdLoadFormArg.strSgc.vszSgcGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);
                strGestProdLoadFormArg.strSgc.vlfSgcNombreKilometres = strGestProdLoadFormArg.strOneLineDistKmSiteDoss.vlfNbreKmNew;

                ReecritAjoutEnreg01.AddEnregInTableSiteGeoDossier(ref strGestProdLoadFormArg.strArg, ref strGestProdLoadFormArg.strSgc);
                // The lookup by GUID fills strSgc from the inserted record, so its record number
                // can be taken back.
                ClassesDAO.RechEnregTables.bRechEnregTableSiteGeoDossierWithGuid(strGestProdLoadFormArg.strArg, strGestProdLoadFormArg.strSgc);

                // With the number stored in the buffer, later saves of this line take the update
                // path; the caller then writes it into hidden column 6.
                strGestProdLoadFormArg.strOneLineDistKmSiteDoss.vlNoEnregSgc = strGestProdLoadFormArg.strSgc.vlSgcNoEnreg;
            }
            else
            {
                // Update path: the record is reloaded by number so that its other fields keep
                // their stored values and only the distance is replaced.
                strGestProdLoadFormArg.strSgc.vlSgcNoEnreg = strGestProdLoadFormArg.strOneLineDistKmSiteDoss.vlNoEnregSgc;
                ClassesDAO.RechEnregTables.bRechEnregTableSiteGeoDossierWithNoEnreg(strGestProdLoadFormArg.strArg, strGestProdLoadFormArg.strSgc);

                // The update runs only when strSgc.vlSgcNoEnreg is non-zero after the lookup;
                // otherwise nothing is written.
                if (ClassesDAO.CopyLibrary.lNullZero(strGestProdLoadFormArg.strSgc.vlSgcNoEnreg) != 0)
                {
                    strGestProdLoadFormArg.strSgc.vlfSgcNombreKilometres = strGestProdLoadFormArg.strOneLineDistKmSiteDoss.vlfNbreKmNew;
                    ReecritAjoutEnreg01.bUpdateEnregTableSiteGeoDossier(ref strGestProdLoadFormArg.strArg, ref strGestProdLoadFormArg.strSgc);
                }
            }

        } // EnregOneLineForDistKmSiteDoss



        //*************************************************************************************************************
        //* Fonction bTesterOneLineForDistKmSiteDoss                                    2016 modif le 08/01/2018
        //*************************************************************************************************************
        public bool bTesterOneLineForDistKmSiteDoss(ref StruGestProdLoadForm strGestProdLoadFormArg, int lRowIndexArg, EnumEventDataGrid enumEventDataGridArg, bool bDialogMessArg)
        {
            // Returns true when the line needed no check or passed it, and false only when the
            // kilometre check fails.
            bool functionReturnValue = true;

            //Zones de controle 1
            bool bTesterTrue = false;

            // The row is always read back from the grid into the shared buffer first, so the
            // decision below sees what the user typed.
            TransfertOneLineOnStruOneLineDistKmSiteDossDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineDistKmSiteDoss, lRowIndexArg);

            // A line is checked and saved when it is being added, when its kilometre value
            // changed, or when it has no product record number; an unchanged line with a product
            // is left alone and true is returned.
            if (enumEventDataGridArg == EnumEventDataGrid.AddRow || bLigneModifieeForDataDistKmSiteDossDataGrid(ref strGestProdLoadFormArg.strOneLineDistKmSiteDoss))
            {
                bTesterTrue = true;
            }
            else if (ClassesDAO.CopyLibrary.lNullZero(strGestProdLoadFormArg.strOneLineDistKmSiteDoss.vlNoEnregPrd) == 0)
            {
                bTesterTrue = true;
            }

            if (bTesterTrue)
            {

                //Zones de controle sur nombre km
                functionReturnValue = bTesterDatasDistKmSiteDoss01(ref strGestProdLoadFormArg.strOneLineDistKmSiteDoss, ref strGestProdLoadFormArg, lRowIndexArg, enumEventDataGridArg, bDialogMessArg);
                // Example: an existing row loaded with 12.5 and cleared to 0 on RowValidating is
                // modified, fails the check, gets 12.5 back in both buffer and grid, and the
                // method returns false without saving.
                if (!functionReturnValue && enumEventDataGridArg == EnumEventDataGrid.RowValidating)
                {
                    // The undo happens only on RowValidating; for other events the rejected value
                    // stays in the cell.
                    RemettreOldValuesOnStruOneLineDistKmSiteDoss(ref strGestProdLoadFormArg.strOneLineDistKmSiteDoss);
                    TransfertStruOneLineDistKmSiteDossOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineDistKmSiteDoss, lRowIndexArg);

                }

                //Zones de controle 2
                if (functionReturnValue)
                {
                    // Saving and writing back run only after a successful check, inside their own
                    // open and close of the base.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                    EnregOneLineForDistKmSiteDoss(ref strGestProdLoadFormArg, lRowIndexArg);

                    // After saving, old is set to new and the row rewritten, so the hidden
                    // old-value column and, after an insert, the new record number in column 6
                    // match what is stored.
                    SetNewValuesToOldValuesOnStruOneLineDistKmSiteDoss(ref strGestProdLoadFormArg.strOneLineDistKmSiteDoss);
                    TransfertStruOneLineDistKmSiteDossOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineDistKmSiteDoss, lRowIndexArg);

                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
                }

            }
            else
            {
                ;
            }
            return functionReturnValue;
        } // bTesterOneLineForDistKmSiteDoss     

        //*************************************************************************************************************
        //* Procedure dtgViewForDistKmSiteDossCellValidated01                                creation le 05/02/18
        //*************************************************************************************************************
        public void dtgViewForDistKmSiteDossCellValidated01(ref StruGestProdLoadForm strGestProdLoadFormArg, int lRowIndexArg, int lColumnIndexArg)
        {
            // bTesterTrue records whether the line changed; bTester records whether a save is
            // needed.
            bool bTester;
            //Declarations
            bool bTesterTrue = true;
            bTester = false;

            // The edited row is read into the shared buffer before old and new values are
            // compared.
            TransfertOneLineOnStruOneLineDistKmSiteDossDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineDistKmSiteDoss, lRowIndexArg);
            if (!bLigneModifieeForDataDistKmSiteDossDataGrid(ref strGestProdLoadFormArg.strOneLineDistKmSiteDoss))
            {
                bTesterTrue = false;
            }

            // Only a changed value in column 1, the kilometre column, is handled; edits elsewhere
            // and unchanged values do nothing.
            if (bTesterTrue && lColumnIndexArg == 1)
            { //Nombre de kilomètre
                // A value of 0 after lfNullZero is not saved: the old value is put back and the
                // row rewritten, e.g. 10.0 changed to 0 shows 10.0 again.
                if (ClassesDAO.CopyLibrary.lfNullZero(strGestProdLoadFormArg.strOneLineDistKmSiteDoss.vlfNbreKmNew) == 0)
                {
                    strGestProdLoadFormArg.strOneLineDistKmSiteDoss.vlfNbreKmNew = strGestProdLoadFormArg.strOneLineDistKmSiteDoss.vlfNbreKmOld;
                    TransfertStruOneLineDistKmSiteDossOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineDistKmSiteDoss, lRowIndexArg);
                }
                else
                {
                    bTester = true;
                }
            }

            if (bTester)
            {
                // Saves through the common check with CellValidated and no message; its return
                // value is not used here.
                bTesterOneLineForDistKmSiteDoss(ref strGestProdLoadFormArg, lRowIndexArg, EnumEventDataGrid.CellValidated, false);
            }


        } // dtgViewForDistKmSiteDossCellValidated01

        //*************************************************************************************************************
        //* Procedure bRazAllLinesInGridTableauDistKmSiteDoss                creation le 09/04/18
        //*************************************************************************************************************
        public bool bRazAllLinesInGridTableauDistKmSiteDoss(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            // Deletes every SiteGeoDossier record of the current dossier after a confirmation
            // whose default button is No, and returns whether the user confirmed.
            string szQry;
            // DATAS pour RAZ de la table
            TableDossiers tabDossiersRaz = new TableDossiers();

            //Declarations
            bool bReponse = false;

            // The confirmation text comes from the Forms01 helper.
            Forms01 classForms01 = new BillingDAO.Libraries.Forms01(ArgumentsDAO, ClassesDAO);

            string szMess;
            szMess = classForms01.szRenvMessRazAllDatasInGridFrm(true);
            bReponse = ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No);
            if (bReponse)
            {

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                // The dossier is looked up by its code to get its record number, which the DELETE
                // filters on.
                tabDossiersRaz.vszDosCodeDossier = strGestProdLoadFormArg.szCodeDossierDosOrEnt;
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strGestProdLoadFormArg.strArg, tabDossiersRaz);
                //Delete des SiteGeoDossier
                szQry = "DELETE FROM SiteGeoDossier ";

                // szRenvNbreSQLInteger turns the dossier record number into the SQL text of the
                // filter.
                szQry += " Where sgcNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(tabDossiersRaz.vlDosNoEnreg, false);

                // The grid itself is not cleared here; the returned value tells the caller whether
                // the records were removed.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strGestProdLoadFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);

            }
            else
            {
                ;
            }

            return bReponse;
        } // bRazAllLinesInGridTableauDistKmSiteDoss  

        //*************************************************************************************************************
        //* Fonction bSupprimerOneLineInGridTableauDistKmSiteDoss                                     creation le 04/04/18
        //*************************************************************************************************************
        public bool bSupprimerOneLineInGridTableauDistKmSiteDoss(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            // Deletes the SiteGeoDossier record behind the grid's current row after a confirmation
            // whose default button is Yes; the grid row is left in place and the return value
            // tells the caller whether deletion was confirmed.
            string szMess;
            string szQry;
            bool bReponse = true;

            szMess = "Confirmez-vous la suppression de cette ligne ?";
            // Without a current row nothing is read or deleted and the method returns true.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGestProdLoadFormArg.grdDataDistKmSiteDoss.CurrentRow))
            {
                // The current row is read into the shared buffer so its hidden record number in
                // column 6 can be used in the DELETE.
                TransfertOneLineOnStruOneLineDistKmSiteDossDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineDistKmSiteDoss, strGestProdLoadFormArg.grdDataDistKmSiteDoss.CurrentRow.Index);

                if (!ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bReponse = false;
                }

                if (bReponse)
                {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                    szQry = "DELETE FROM SiteGeoDossier ";

                    // The filter is the SiteGeoDossier record number taken from the buffer just
                    // filled.
                    szQry += " Where sgcNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestProdLoadFormArg.strOneLineDistKmSiteDoss.vlNoEnregSgc, false);

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strGestProdLoadFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);

                }
            }
            else
            {
                ;
            }

            return bReponse;

        } // bSupprimerOneLineInGridTableauDistKmSiteDoss

        //*************************************************************************************************************
        //* Procedure bAddOneLineInGridTableauDistKmSiteDoss                                modif le 05/02/2018
        //*************************************************************************************************************
        public bool bAddOneLineInGridTableauDistKmSiteDoss(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {

            //DECLARATIONS
            TableSiteGeoDossier tabSgc01 = new BillingDAO.Tables.TableSiteGeoDossier();

            // The dossier record is needed both for the duplicate check and for the new line's
            // dossier number.
            TableDossiers tabDossiers01 = new BillingDAO.Tables.TableDossiers();
            ClsFrmChoixProduit03 choixproduit = new ClsFrmChoixProduit03(ArgumentsDAO, ClassesDAO);

            int nRow;
            bool bValidate;

            // The product chooser is configured entirely through its fields before it is shown;
            // the values set here are passed as they stand.
            choixproduit.gbOpenCloseDatabaseVpdFrm = true;

            choixproduit.gStrArg = strGestProdLoadFormArg.strArg;
            choixproduit.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.LettreMission;
            choixproduit.gvlNoEnregPrdVpdFrm = null;
            choixproduit.gbWithProduitNullVpdFrm = false;
            choixproduit.gbChoixProduitObligatoireVpdFrm = true;
            choixproduit.gviChoixLettreMissionVpdFrm = 3;
            choixproduit.gviChoixVerrouProduitVpdFrm = 1;
            choixproduit.gClsSelProd01VpdFrm.gbSelProdSITENAM = true;

            // The dialog's category-family structure is reset before the dialog opens.
            RazStructTables.RazStruTableCategorieFamille(choixproduit.clsChoixProduit01Frm.strCafPrd);

            // Modal: the method continues only after the dialog closes.
            choixproduit.ShowDialog();



            // Nothing is added when the dialog was not validated or its chosen product record
            // number is zero after lNullZero.
            if (!choixproduit.gbValiderResFrm || ClassesDAO.CopyLibrary.lNullZero(choixproduit.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg) == 0)
            {
                bValidate = false;
            }
            else
            {
                bValidate = true;

                // The base is opened only for the two lookups and closed again before the grid is
                // touched.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                tabDossiers01.vszDosCodeDossier = strGestProdLoadFormArg.szCodeDossierDosOrEnt;
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strGestProdLoadFormArg.strArg, tabDossiers01);


                tabSgc01.vlSgcNoEnregDos = tabDossiers01.vlDosNoEnreg;
                tabSgc01.vlSgcNoEnregPrd = choixproduit.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;
                // An existing SiteGeoDossier record for the same dossier and product makes this
                // method show a message and refuse the add, so it never adds a second line for
                // that pair.
                if (ClassesDAO.RechEnregTables.bRechEnregTableSiteGeoDossierWithNoEnregDosPrd(strGestProdLoadFormArg.strArg, tabSgc01))
                {
                    string szMess;
                    szMess = "Ce site est déjà présent dans le tableau.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    bValidate = false;
                }

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);

            }
            if (bValidate)
            {
                // The shared buffer is reset with Initialize before being filled with the chosen
                // product and the dossier.
                strGestProdLoadFormArg.strOneLineDistKmSiteDoss.Initialize();

                strGestProdLoadFormArg.grdDataDistKmSiteDoss.Rows.Add();
                // AllowUserToAddRows was set to false when the columns were created, so there is
                // no placeholder row and the last row is the one just appended.
                nRow = (int)strGestProdLoadFormArg.grdDataDistKmSiteDoss.Rows.GetLastRow(DataGridViewElementStates.None);

                strGestProdLoadFormArg.strOneLineDistKmSiteDoss.vszLibelleSite = choixproduit.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit;
                strGestProdLoadFormArg.strOneLineDistKmSiteDoss.vszCodeSite = choixproduit.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdCodeProduit;
                strGestProdLoadFormArg.strOneLineDistKmSiteDoss.vlNoEnregPrd = choixproduit.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;
                strGestProdLoadFormArg.strOneLineDistKmSiteDoss.vlNoEnregDos = tabDossiers01.vlDosNoEnreg;

                // The kilometre value is left as Initialize set it; copying new into old makes the
                // new line start unchanged.
                SetNewValuesToOldValuesOnStruOneLineDistKmSiteDoss(ref strGestProdLoadFormArg.strOneLineDistKmSiteDoss);
                TransfertStruOneLineDistKmSiteDossOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineDistKmSiteDoss, nRow);

                // The common check with AddRow skips the zero-kilometre rule, so the new line
                // reaches EnregOneLineForDistKmSiteDoss even without a distance and its record
                // number is written back into the row.
                bTesterOneLineForDistKmSiteDoss(ref strGestProdLoadFormArg, nRow, EnumEventDataGrid.AddRow, false);

                // The current cell moves to column 1 of the new row so the distance can be typed
                // next.
                DataGridView01.SetCurrentRowAndCurrentCell(ref strGestProdLoadFormArg.grdDataDistKmSiteDoss, nRow, 1, true);
            }


            // True only when a line was added to the grid.
            return bValidate;

        } // bAddOneLineInGridTableauDistKmSiteDoss

    }
}
