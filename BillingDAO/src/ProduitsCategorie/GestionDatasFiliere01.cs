/*
 * Loads and saves the list of document templates linked to one DevisDocumentFiliere parent record,
 * shown in a nine-column WinForms grid held in the caller's StruDatasModeRglt. Loading rebuilds
 * the grid columns, reads the DevisDocumentFiliere rows whose defNoEnregDfe equals
 * strDfe.vlDfeNoEnreg, and fills one grid row per record. Saving writes each grid row as a
 * temporary record tagged with the current user id and the DEF_SAISIE code. It then reads those
 * rows back from TempDevisDocumentFiliere to reject empty or repeated document names, and only
 * then runs the stored procedure procGITransfererTddVersDefSaisie. Both public methods open the
 * database at the start and close it at the end, and the save reports its outcome through
 * bTableauSauvegarde.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using ADODB;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;


namespace BillingDAO.ProduitsCategorie
{
    public class GestionDatasFiliere01
    {
        #region Déclaration des @Properties

        /// <summary>
        /// Context objects passed in by the caller; ClassesDAO supplies the database, conversion
        /// and dialog helpers used throughout this class.
        /// </summary>
        Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        Libraries.ClassesDAO ClassesDAO { get; set; }

        LibrariesBdd.RazStructTables RazStructTables { get; set; }
        LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Grid helper used to resolve and apply the column background colours; it is built in the
        /// constructor from the same two context objects.
        /// </summary>
        Libraries.DataGridView01 DataGridView01 { get; set; }

        #endregion

        /// <summary>
        ///     Constructeur des @Properties.
        /// </summary>
        public GestionDatasFiliere01 (Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            // The helper objects below are created once from the same two context objects and kept
            // for the life of this instance.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }


        #region Tableau des fichiers documents dans la filière 

        /// <summary>
        /// Rebuilds the grid from scratch: existing rows and columns are removed, then nine columns
        /// are added in a fixed order. The load and transfer methods address cells by column index
        /// (0 line number, 1 document name, 2 and 3 extensions, 4 and 5 check boxes, 6 order
        /// number, 7 comment, 8 hidden record key). Inserting or reordering a column here means
        /// shifting every index used there.
        /// </summary>
        private void CreeColonnesTableauFiliereDocument(ref ConstantsTypes.StruDatasModeRglt strDatasModeRgltArg)
        {
            DataGridViewColumn columnDataGrid = default;
            DataGridViewCheckBoxColumn cellDataGridCheckBox = new DataGridViewCheckBoxColumn();
            ConstantsTypes.StruColorGrid struColorGrid = new ConstantsTypes.StruColorGrid();

            // The colour structure is reset and filled from the collaborator settings before any
            // column is styled, because every editable column below takes its background from it.
            struColorGrid.Initialize();
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strDatasModeRgltArg.strArg, ref struColorGrid, true);

            // Rows are cleared before columns, so a reload starts from an empty grid and no values
            // from the previous parent stay under the new columns.
            strDatasModeRgltArg.grdDataGridDocumentsFiliere.Rows.Clear();
            strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns.Clear();

            strDatasModeRgltArg.grdDataGridDocumentsFiliere.MultiSelect = false;
            // The user can neither add nor delete rows through the grid, so the row set shown is
            // the one produced by the load.
            strDatasModeRgltArg.grdDataGridDocumentsFiliere.AllowUserToAddRows = false;
            strDatasModeRgltArg.grdDataGridDocumentsFiliere.AllowUserToDeleteRows = false;
            strDatasModeRgltArg.grdDataGridDocumentsFiliere.AllowUserToOrderColumns = false;
            strDatasModeRgltArg.grdDataGridDocumentsFiliere.AllowUserToResizeRows = false;
            strDatasModeRgltArg.grdDataGridDocumentsFiliere.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // Column 0 receives the 1-based line number written by the load. It is read-only
            // because the transfer stores it as tddNoTranche, which the duplicate check uses to
            // tell lines apart.
            strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns.Add("coloDocFilNoTranche", "No");
            columnDataGrid = strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns[0];
            columnDataGrid.Visible = true;
            columnDataGrid.ReadOnly = true;
            columnDataGrid.Width = 30;

            strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns.Add("coloDocFilDocumentName", "Document (Docx)");
            columnDataGrid = strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns[1];
            columnDataGrid.Visible = true;
            columnDataGrid.ReadOnly = false;
            // Only the document name column uses the right-click editable colour; the other
            // editable columns use the plain editable colour.
            DataGridView01.SetBackColorToColumnGrid(ref columnDataGrid, struColorGrid.colorZoneEditableWithClickDroit, false);
            columnDataGrid.Width = 300;

            strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns.Add("coloDocFilExtensionUn", "1ère extension");
            columnDataGrid = strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns[2];
            columnDataGrid.Visible = true;
            columnDataGrid.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref columnDataGrid, struColorGrid.colorZoneEditableSeule, false);
            columnDataGrid.Width = 70;

            strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns.Add("coloDocFilExtensionDeux", "2ème extension");
            columnDataGrid = strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns[3];
            columnDataGrid.Visible = true;
            columnDataGrid.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref columnDataGrid, struColorGrid.colorZoneEditableSeule, false);
            columnDataGrid.Width = 70;

            // The flag columns are DataGridViewCheckBoxColumn objects, so their cells hold
            // booleans. The load fills them from integer fields, and the transfer turns them back
            // into integers.
            cellDataGridCheckBox = new DataGridViewCheckBoxColumn();
            cellDataGridCheckBox.HeaderText = "No Enreg";
            cellDataGridCheckBox.Name = "coloDocFilChkNoEnregInFileName";
            strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns.Add(cellDataGridCheckBox);
            columnDataGrid = strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns[4];
            columnDataGrid.Visible = true;
            columnDataGrid.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref columnDataGrid, struColorGrid.colorZoneEditableSeule, false);
            columnDataGrid.Width = 40;

            cellDataGridCheckBox = new DataGridViewCheckBoxColumn();
            cellDataGridCheckBox.HeaderText = "Edition document";
            cellDataGridCheckBox.Name = "coloDocFilChkDevisProjet";
            strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns.Add(cellDataGridCheckBox);
            columnDataGrid = strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns[5];
            columnDataGrid.Visible = true;
            columnDataGrid.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref columnDataGrid, struColorGrid.colorZoneEditableSeule, false);
            columnDataGrid.Width = 60;

            strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns.Add("coloDocFilNoOrdreDevisProjet", "No ordre");
            columnDataGrid = strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns[6];
            columnDataGrid.Visible = true;
            columnDataGrid.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref columnDataGrid, struColorGrid.colorZoneEditableSeule, false);
            // F0 shows the order number with no decimal digits.
            columnDataGrid.DefaultCellStyle.Format = "F0";
            columnDataGrid.Width = 40;

            strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns.Add("coloDocFilCommentaire", "Commentaire");
            columnDataGrid = strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns[7];
            columnDataGrid.Visible = true;
            columnDataGrid.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref columnDataGrid, struColorGrid.colorZoneEditableSeule, false);
            columnDataGrid.Width = 330;

            // Hidden, read-only column 8 carries the defNoEnreg of the loaded record, and the
            // transfer copies it to tddNoEnregDef.
            strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns.Add("coloDocFilNoEnregDef", "NoEnregDef");
            columnDataGrid = strDatasModeRgltArg.grdDataGridDocumentsFiliere.Columns[8];
            columnDataGrid.Visible = false;
            columnDataGrid.ReadOnly = true;
        }

        /// <summary>
        /// Builds the select for one parent: the DevisDocumentFiliere rows whose defNoEnregDfe
        /// equals strDfe.vlDfeNoEnreg, inserted as an integer literal by szRenvNbreSQLInteger. Rows
        /// with the higher defEditionDocument come first, then rows are sorted by order number and
        /// finally by template name.
        /// </summary>
        private string szRenvQryForTableauFiliereDocument(ref ConstantsTypes.StruDatasModeRglt strDatasModeRgltArg, 
            ref ConstantsTypes.StruGestionModeRglt strGestionModeRgltArg)
        {
            string vszRenvQryForTableauFiliereDocument = "";
            vszRenvQryForTableauFiliereDocument = "SELECT Def01.* FROM DevisDocumentFiliere As Def01 ";
            vszRenvQryForTableauFiliereDocument = vszRenvQryForTableauFiliereDocument 
                + " Where Def01.defNoEnregDfe = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionModeRgltArg.strDfe.vlDfeNoEnreg, false);
            vszRenvQryForTableauFiliereDocument = vszRenvQryForTableauFiliereDocument 
                + " Order By Def01.defEditionDocument DESC, Def01.defNumeroOrdreDocument,"
                + " Def01.defNameDocumentWordModele";
            return vszRenvQryForTableauFiliereDocument;
        }


        /// <summary>
        /// Fills the document grid for the current parent. The columns are rebuilt first, the
        /// database is opened, and each record becomes one grid row. On the normal path the
        /// recordset and the database are closed before returning. When no record matches, the grid
        /// keeps its columns and has no rows.
        /// </summary>
        public void ChargerTableauDataGridFiliereDocument(ref ConstantsTypes.StruDatasModeRglt strDatasModeRgltArg,
            ref ConstantsTypes.StruGestionModeRglt strGestionModeRgltArg)
        {
            Recordset rcdDataGli = new Recordset();
            string qrySql;

            CreeColonnesTableauFiliereDocument(ref strDatasModeRgltArg);

            // The connection must be open before OpenRecordSetADODB runs on it; it is closed again
            // at the end of this method.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasModeRgltArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            qrySql = szRenvQryForTableauFiliereDocument(ref strDatasModeRgltArg, ref strGestionModeRgltArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDataGli, qrySql, strDatasModeRgltArg.strArg);

            // The loop is entered only when the recordset reports records, and it walks with
            // MoveFirst and MoveNext until EOF. lNoRows is the index of the row just added, and
            // lNoRows plus one is the displayed line number. For example, the third record goes to
            // grid row 2 and shows 3.
            if (rcdDataGli.RecordCount > 0)
            {
                rcdDataGli.MoveFirst();
                bool bEof = false;
                int lNoRows = 0;
                while (!bEof)
                    if (!rcdDataGli.EOF)
                    {
                        strDatasModeRgltArg.grdDataGridDocumentsFiliere.Rows.Add();

                        strDatasModeRgltArg.grdDataGridDocumentsFiliere[0, lNoRows].Value = Convert.ToString(lNoRows + 1);
                        strDatasModeRgltArg.grdDataGridDocumentsFiliere[1, lNoRows].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDataGli, "defNameDocumentWordModele");
                        strDatasModeRgltArg.grdDataGridDocumentsFiliere[2, lNoRows].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDataGli, "defExtensionInNameDocumentWord");
                        strDatasModeRgltArg.grdDataGridDocumentsFiliere[3, lNoRows].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDataGli, "defPrefixeInNameDocumentWord");
                        // The integer flags defNoEnregDllInFileName and defEditionDocument are
                        // converted to booleans for check box columns 4 and 5.
                        strDatasModeRgltArg.grdDataGridDocumentsFiliere[4, lNoRows].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdDataGli, "defNoEnregDllInFileName"));
                        strDatasModeRgltArg.grdDataGridDocumentsFiliere[5, lNoRows].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdDataGli, "defEditionDocument"));
                        strDatasModeRgltArg.grdDataGridDocumentsFiliere[7, lNoRows].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDataGli, "defCommentaire");
                        // The order number is read as an integer, formatted by vszFixWithInteger
                        // and passed through szNullVide before it is shown in column 6.
                        strDatasModeRgltArg.grdDataGridDocumentsFiliere[6, lNoRows].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdDataGli, "defNumeroOrdreDocument")));
                        // The record key is stored as text in hidden column 8; the transfer
                        // formats and parses it back into an integer.
                        strDatasModeRgltArg.grdDataGridDocumentsFiliere[8, lNoRows].Value = ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdDataGli, "defNoEnreg"));

                        rcdDataGli.MoveNext();
                        ++lNoRows;
                    }
                    else
                        bEof = true;
            }
            // Only this recordset is closed here; the connection is closed by the following call.
            rcdDataGli.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasModeRgltArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Writes the grid into temporary records. It calls SupprTempDevisDocumentFiliere for the
        /// DEF_SAISIE code before anything is added, then adds and updates one record per grid row.
        /// The parent keys from strPrd and strDfe are repeated on each record. The database must
        /// already be open, which EnregistrerDatasTableauFiliereDocument ensures before calling
        /// this method.
        /// </summary>
        private void TransfererDataGridFiliereDocumentVersTdd(ref ConstantsTypes.StruDatasModeRglt strDatasModeRgltArg, 
            ref ConstantsTypes.StruGestionModeRglt strGestionModeRgltArg)
        {
            int lNoRows;
            string szFixStr;
            int? lnoEnregTdd;
            int? lfixInt;
            bool bfixBool;

            ClassesDAO.SupprTablesTemp01.SupprTempDevisDocumentFiliere(strDatasModeRgltArg.strArg, "DEF_SAISIE");

            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strDatasModeRgltArg.strRcdDestTdd, strDatasModeRgltArg.strArg);
            for (lNoRows = 0; lNoRows <= strDatasModeRgltArg.grdDataGridDocumentsFiliere.Rows.Count - 1; lNoRows++)
            {
                // lNoEnregTdd in the shared structure is set to the loop index. It serves as the
                // grid row index for every cell read in this iteration and is also what gets
                // stored as tddNoEnreg. The first grid row is therefore stored with tddNoEnreg 0,
                // while its tddNoTranche, read from column 0, is 1.
                strDatasModeRgltArg.lNoEnregTdd = lNoRows;
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strDatasModeRgltArg.strRcdDestTdd, strDatasModeRgltArg.strArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasModeRgltArg.strRcdDestTdd.rcdDest, "tddNoPoste", strDatasModeRgltArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasModeRgltArg.strRcdDestTdd.rcdDest, "tddCodeApplication", "DEF_SAISIE");
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasModeRgltArg.strRcdDestTdd.rcdDest, "tddNoEnreg", strDatasModeRgltArg.lNoEnregTdd); // Ici le numéro d'enreg correspond au numéro de ligne
                lfixInt = strGestionModeRgltArg.strPrd.vlPrdNoEnreg;
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasModeRgltArg.strRcdDestTdd.rcdDest, "tddNoEnregPrd", lfixInt );
                lfixInt = strGestionModeRgltArg.strDfe.vlDfeNoEnreg;
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasModeRgltArg.strRcdDestTdd.rcdDest, "tddNoEnregDfe", lfixInt );
                // The hidden record key in column 8 goes through the number formatter and is
                // parsed back into a nullable integer before it is stored as tddNoEnregDef.
                lfixInt = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasModeRgltArg.grdDataGridDocumentsFiliere[8, strDatasModeRgltArg.lNoEnregTdd].Value), false);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasModeRgltArg.strRcdDestTdd.rcdDest, "tddNoEnregDef", lfixInt);

                // The displayed line number from column 0 becomes tddNoTranche; the duplicate
                // check and its error messages identify lines by this value.
                szFixStr = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasModeRgltArg.grdDataGridDocumentsFiliere[0, strDatasModeRgltArg.lNoEnregTdd].Value);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasModeRgltArg.strRcdDestTdd.rcdDest, "tddNoTranche", ClassesDAO.Library.vlRenvoieVariantIntegerWithString(szFixStr, false));

                szFixStr = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasModeRgltArg.grdDataGridDocumentsFiliere.Rows[strDatasModeRgltArg.lNoEnregTdd].Cells[1].Value);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasModeRgltArg.strRcdDestTdd.rcdDest, "tddDefNameDocumentWordModele", szFixStr);

                szFixStr = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasModeRgltArg.grdDataGridDocumentsFiliere.Rows[strDatasModeRgltArg.lNoEnregTdd].Cells[2].Value);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasModeRgltArg.strRcdDestTdd.rcdDest, "tddDefExtensionInNameDocumentWord", szFixStr);

                szFixStr = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasModeRgltArg.grdDataGridDocumentsFiliere.Rows[strDatasModeRgltArg.lNoEnregTdd].Cells[3].Value);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasModeRgltArg.strRcdDestTdd.rcdDest, "tddDefPrefixeInNameDocumentWord", szFixStr);

                // Check box values are read with bReadOnDataGridViewCell and stored as integers
                // through iRenvIntegerWithBoolean, the reverse of the conversion done by the load.
                bfixBool = ClassesDAO.Library.bReadOnDataGridViewCell(strDatasModeRgltArg.grdDataGridDocumentsFiliere[4, strDatasModeRgltArg.lNoEnregTdd].Value);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasModeRgltArg.strRcdDestTdd.rcdDest, "tddDefNoEnregDllInFileName", ClassesDAO.Library.iRenvIntegerWithBoolean(bfixBool));

                bfixBool = ClassesDAO.Library.bReadOnDataGridViewCell(strDatasModeRgltArg.grdDataGridDocumentsFiliere[5, strDatasModeRgltArg.lNoEnregTdd].Value);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasModeRgltArg.strRcdDestTdd.rcdDest, "tddDefEditionDocument", ClassesDAO.Library.iRenvIntegerWithBoolean(bfixBool));

                // The order number text from column 6 is parsed into a nullable integer before it
                // is stored.
                lnoEnregTdd = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasModeRgltArg.grdDataGridDocumentsFiliere.Rows[strDatasModeRgltArg.lNoEnregTdd].Cells[6].Value), false);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasModeRgltArg.strRcdDestTdd.rcdDest, "tddDefNumeroOrdreDocument", lnoEnregTdd);
                // Each added record is updated before the next grid row is handled; the
                // destination recordset is closed once, after the loop.
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strDatasModeRgltArg.strRcdDestTdd, strDatasModeRgltArg.strArg);
            }
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strDatasModeRgltArg.strRcdDestTdd, strDatasModeRgltArg.strArg);
        }

        /// <summary>
        ///     On contrôle qu'il n'y a aucun document en doublon. Les validations des éléments
        ///     saisis dans le tableau ont été déjà faites avant, car on ne sauvegarde pas
        ///     les data pendant la saisie des éléments dans le tableau.
        ///     <seealso>bReadOnDataGridViewCell</seealso>
        /// </summary>
        /// <returns>
        ///     True si pas de souci
        ///     False sinon
        /// </returns>
        private bool bTesterContenuTableauFiliereDocument(ref ConstantsTypes.StruDatasModeRglt strDatasModeRgltArg, 
            ref ConstantsTypes.StruGestionModeRglt strGestionModeRgltArg)
        {
            bool vtableauSaisieConforme = true;
            Recordset rcdDataTblPri = new Recordset();
            Recordset rcdDataTblSec = new Recordset();
            string qrySql;
            string qrySqlTblPri;
            bool bEof;
            string szMess = "";

            // The base filter (current user id and the DEF_SAISIE code) uses the same values the
            // transfer writes into tddNoPoste and tddCodeApplication, so only this user's pending
            // lines are checked. It is kept without an order clause so the per-line duplicate
            // query below can extend it.
            qrySql = "Select * From TempDevisDocumentFiliere Where tddNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strDatasModeRgltArg.strArg.GetUserIdCoalaFrm(), false);
            qrySql = qrySql + " And tddCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL("DEF_SAISIE", false);
            qrySqlTblPri = qrySql + " Order By tddNoTranche";  // Ordre des index pour le filtrage
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDataTblPri, qrySqlTblPri, strDatasModeRgltArg.strArg);

            if (rcdDataTblPri.RecordCount > 0)
            {
                bEof = false;
                rcdDataTblPri.MoveFirst();
                // The loop also stops as soon as a check fails, so at most one error message is
                // shown per save attempt.
                while (!bEof && vtableauSaisieConforme != false)
                    if (!rcdDataTblPri.EOF)
                    {
                        // Le nom du document est renseigné
                        if (Strings.Len(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDataTblPri, "tddDefNameDocumentWordModele")) == 0)
                        {
                            szMess = "Ligne " + Convert.ToString(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdDataTblPri, "tddNoTranche")) + ".\r\n";
                            szMess = szMess + "Le nom du document n'est pas renseigné.\r\n";
                            szMess = szMess + "Sauvegarde impossible.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Atelier Honoraires Bureau");
                            vtableauSaisieConforme = false;
                        }
                        else if (vtableauSaisieConforme != false)
                        // Le document n'est pas en doublon dans le tableau
                        {
                            qrySqlTblPri = qrySql;
                            qrySqlTblPri = qrySqlTblPri + " And tddDefNameDocumentWordModele = ";
                            qrySqlTblPri = qrySqlTblPri + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDataTblPri, "tddDefNameDocumentWordModele"), false); ;
                            qrySqlTblPri = qrySqlTblPri + " And tddNoTranche <> ";
                            qrySqlTblPri = qrySqlTblPri + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdDataTblPri, "tddNoTranche"), false);
                            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDataTblSec, qrySqlTblPri, strDatasModeRgltArg.strArg);
                            if (rcdDataTblSec.RecordCount > 0)
                            {
                                szMess = "Ligne " + Convert.ToString(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdDataTblPri, "tddNoTranche")) + ".\r\n";
                                szMess = szMess + "Le document de cette ligne est attribué à une autre ligne.\r\n";
                                szMess = szMess + "Sauvegarde impossible.";
                                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Atelier Honoraires Bureau");
                                vtableauSaisieConforme = false;
                            }
                            // The secondary recordset is closed after each lookup so it can be
                            // reopened for the next line.
                            rcdDataTblSec.Close();
                        }
                        rcdDataTblPri.MoveNext();
                    }
                    else
                        bEof = true;
            }
            else
            {
                // With no temporary records, the user is asked to confirm saving an empty table,
                // with Yes as the default button. Answering no returns false. Answering yes
                // returns true, and the save goes ahead with no lines.
                szMess = "Le tableau ne contient aucune donnée.\r\n";
                szMess = szMess + "Confirmez-vous la sauvegarde ?";
                if (!ClassesDAO.Library.bDialogMess(true, szMess, "Atelier Honoraires Bureau", 
                    EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    vtableauSaisieConforme = false;
                }
            }
            rcdDataTblPri.Close();
            return vtableauSaisieConforme;
        }

        /// <summary>
        /// Saves the grid for the current parent. bTableauSauvegarde is cleared first and set only
        /// after the stored procedure call, so it stays false when validation fails or the
        /// empty-table confirmation is declined. The database is opened before the transfer and
        /// closed at the end in both outcomes.
        /// </summary>
        public void EnregistrerDatasTableauFiliereDocument(ref ConstantsTypes.StruDatasModeRglt strDatasModeRgltArg,
            ref ConstantsTypes.StruGestionModeRglt strGestionModeRgltArg)
        {
            string qrySqlExecuteSqlSvr;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasModeRgltArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);


            strDatasModeRgltArg.bTableauSauvegarde = false;

            // The transfer must run before the check, because the check reads the temporary
            // records rather than the grid.
            TransfererDataGridFiliereDocumentVersTdd(ref strDatasModeRgltArg, 
                ref strGestionModeRgltArg);
            if (bTesterContenuTableauFiliereDocument(
                ref strDatasModeRgltArg, ref strGestionModeRgltArg))
            {
                // The three arguments are appended in order: user id, DEF_SAISIE code, and the
                // parent key strDfe.vlDfeNoEnreg. These are the same values that identify the
                // temporary lines just validated.
                qrySqlExecuteSqlSvr = "EXECUTE procGITransfererTddVersDefSaisie ";
                qrySqlExecuteSqlSvr = qrySqlExecuteSqlSvr + ClassesDAO.Library.szRenvChaineSQL(strDatasModeRgltArg.strArg.GetUserIdCoalaFrm(), true);
                qrySqlExecuteSqlSvr = qrySqlExecuteSqlSvr + ClassesDAO.Library.szRenvChaineSQL("DEF_SAISIE", true);
                qrySqlExecuteSqlSvr = qrySqlExecuteSqlSvr + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionModeRgltArg.strDfe.vlDfeNoEnreg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(qrySqlExecuteSqlSvr, strDatasModeRgltArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                strDatasModeRgltArg.bTableauSauvegarde = true;
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasModeRgltArg.strArg.strTbaSql);
        }
        #endregion

    }
}
