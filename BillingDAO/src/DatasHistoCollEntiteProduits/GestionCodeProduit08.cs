/*
 * Loads, tracks and saves the links between one product and the accounting categories in a
 * product-management form grid. The table is built once, then filled from two queries: categories
 * already linked to the product, then those that are not. Each row keeps its loaded values in
 * hidden columns, so a cell change can be compared with what was loaded. Saving copies every grid
 * row into a temporary table tagged PCC_SAISIE and then runs a stored procedure for the product.
 * All methods share state through the form structure passed by ref: the grid, the recordsets, the
 * row counter and the modified and saved flags.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ADODB;

using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.DatasHistoCollEntiteProduits
{
    /// <summary>
    /// Keeps no data of its own beyond the two shared objects from the caller; every call works on
    /// the form and product structures it is given, so one instance can serve any form structure.
    /// </summary>
    public class GestionCodeProduit08
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }

        private ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Stores the shared arguments and class container and builds the helper objects on those
        /// same two instances, so they all work against the same context.
        /// </summary>
        public GestionCodeProduit08(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        #region DataGrid ProduitCategComptable

        /// <summary>
        /// Creation des colonnes du DataGrid ProduitCategComptable
        /// </summary>
        /// <param name="strGestProdLoadFormArg">Structure du formulaire de gestion du produit</param>
        /// <remarks></remarks>
        private void CreeColonnesTableauProduitCategComptable(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {

            // Columns are built only once per form structure; later loads skip this block and keep
            // the existing columns, clearing only the rows.
            if (!strGestProdLoadFormArg.bTableauProduitCategComptableConstruit)
            {

                // The colour structure is filled from settings and used here only for the
                // background of the one editable column.
                StruColorGrid strColorGrid = new StruColorGrid();
                strColorGrid.Initialize();
                DataGridView01.RensStruColorGridWithTableCollaborateurs(strGestProdLoadFormArg.strArg, ref strColorGrid, true);

                // Rows are cleared before columns, and both are emptied so the fixed indices used
                // below (0 to 8) land on the columns just added.
                strGestProdLoadFormArg.grdDataGridProduitCategComptable.Rows.Clear();
                strGestProdLoadFormArg.grdDataGridProduitCategComptable.Columns.Clear();

                // The grid is set to single selection, with no added, deleted, reordered or
                // resized rows, so its rows are only those loaded from the database.
                var _with1 = strGestProdLoadFormArg.grdDataGridProduitCategComptable;

                _with1.MultiSelect = false;
                _with1.AllowUserToAddRows = false;
                _with1.AllowUserToDeleteRows = false;
                _with1.AllowUserToOrderColumns = false;
                _with1.AllowUserToResizeRows = false;
                _with1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                _with1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                _with1.ScrollBars = ScrollBars.Both;
                //==========================================================================================
                _with1.Columns.Add("coloNoTranche", "No");
                // Column positions are fixed by the order of the Add calls, and every read and
                // write in this class addresses cells by these numeric indices, so adding or
                // moving a column means updating all of them.
                DataGridViewColumn newCol = _with1.Columns[0];
                newCol.Visible = true;
                newCol.ReadOnly = true;
                newCol.Width = 40;
                //==========================================================================================
                _with1.Columns.Add("coloLibelleModeleDevis", "Modèle de devis");
                DataGridViewColumn newCol1 = _with1.Columns[1];
                newCol1.Visible = true;
                newCol1.ReadOnly = true;
                newCol1.Width = 400;

                //==========================================================================================
                DataGridViewCheckBoxColumn newCol2 = new DataGridViewCheckBoxColumn();
                newCol2.HeaderText = "Affectation";
                newCol2.Name = "coloAffectationToCac";
                _with1.Columns.Add(newCol2);
                // Index 2 is the checkbox column just added, and it is the only column the user
                // can edit; every other column is read-only.
                DataGridViewColumn newCol3 = _with1.Columns[2];
                newCol3.Visible = true;
                newCol3.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref newCol3, strColorGrid.colorZoneEditableSeule, false);
                newCol3.Width = 70;
                //==========================================================================================
                _with1.Columns.Add("coloNoEnregPrdNew", "NoEnregPrdNew");
                // Columns 3 to 8 are hidden: 3 and 4 hold the current product and category record
                // numbers, and 5 to 8 hold the values as loaded, which the change check compares
                // against.
                DataGridViewColumn newCol4 = _with1.Columns[3];
                newCol4.Visible = false;
                newCol4.ReadOnly = true;
                //==========================================================================================
                _with1.Columns.Add("coloNoEnregCacNew", "NoEnregCacNew");
                DataGridViewColumn newCol5 = _with1.Columns[4];
                newCol5.Visible = false;
                newCol5.ReadOnly = true;
                //==========================================================================================
                _with1.Columns.Add("coloLibelleCacOld", "LibelleCacOld");
                DataGridViewColumn newCol6 = _with1.Columns[5];
                newCol6.Visible = false;
                newCol6.ReadOnly = true;
                //==========================================================================================
                _with1.Columns.Add("coloChkAffectationOld", "ChkAffectationOld");
                DataGridViewColumn newCol7 = _with1.Columns[6];
                newCol7.Visible = false;
                newCol7.ReadOnly = true;
                //==========================================================================================
                _with1.Columns.Add("coloNoEnregPrdOld", "NoEnregPrdOld");
                DataGridViewColumn newCol8 = _with1.Columns[7];
                newCol8.Visible = false;
                newCol8.ReadOnly = true;
                //==========================================================================================
                _with1.Columns.Add("coloNoEnregCacOld", "NoEnregCacOld");
                DataGridViewColumn newCol9 = _with1.Columns[8];
                newCol9.Visible = false;
                newCol9.ReadOnly = true;
                //==========================================================================================
                strGestProdLoadFormArg.bTableauProduitCategComptableConstruit = true;
            }
        }

        /// <summary>
        /// Constitue la requête pour charger le tableau des produits-categories comptables avec "intersection" non nulle
        /// </summary>
        /// <param name="strGestProdLoadFormArg">Structure du formulaire de gestion du produit</param>
        /// <param name="strGestionProduitArg">Structure du produit</param>
        /// <remarks></remarks>
        private string szRenvQryForTableauProduitCategComptable01(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            // Selects the category links stored for this product, joined to their category label,
            // sorted by label. Link rows whose product number is null compare as 0, so they match
            // only when the product number renders as 0.
            return "SELECT Pcc01.*, Cac01.cacNoEnreg, Cac01.cacLibelleCategorieComptable" +
                    " FROM CategorieComptable As Cac01 " +
                    " Inner Join ProduitCategComptable As Pcc01 On (Pcc01.pccNoEnregCac = Cac01.cacNoEnreg)" +
                    " Where IsNull(Pcc01.pccNoEnregPrd, 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionProduitArg.strPrd.vlPrdNoEnreg, false) +
                    " Order By Cac01.cacLibelleCategorieComptable, Pcc01.pccNoEnreg";

        }

        /// <summary>
        /// Constitue la requête pour charger le tableau des produits-categories comptables avec "intersection" nulle
        /// </summary>
        /// <param name="strGestProdLoadFormArg">Structure du formulaire de gestion du produit</param>
        /// <param name="strGestionProduitArg">Structure du produit</param>
        /// <remarks></remarks>
        private string szRenvQryForTableauProduitCategComptable02(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            // Selects the categories that have no link for this product. The Null columns give
            // this result the same field names as the first query, so one row reader serves both,
            // and the unlinked rows read back with no assignment value.
            return "SELECT Null As pccNoEnreg, Null As pccNoEnregCac, " +
                    "Null As pccRefGuidCac, Null As pccNoEnregPrd, " +
                    "Null As pccRefGuidPrd, Null As pccAffecteAuModeleDevis, " +
                    "Null As pccGuid, Null As pccTimeStamp, " +
                    "Cac01.cacNoEnreg, Cac01.cacLibelleCategorieComptable" +
                    " FROM CategorieComptable As Cac01 " +
                    " Where Cac01.cacNoEnreg Not In (Select Pcc01.pccNoEnregCac From " +
                    "ProduitCategComptable As Pcc01 Where IsNull(Pcc01.pccNoEnregPrd, 0) = " +
                    ClassesDAO.Library.szRenvNbreSQLInteger(strGestionProduitArg.strPrd.vlPrdNoEnreg, false) +
                    ") Order By Cac01.cacLibelleCategorieComptable";
        }

        /// <summary>
        /// Charge dans le tableau les lignes renvoyees par une requete
        /// </summary>
        /// <param name="strGestProdLoadFormArg">Structure du formulaire de gestion du produit</param>
        /// <param name="strGestionProduitArg">Structure du produit</param>
        /// <param name="szQryArg">Requete d'ajout dans le tableau</param>
        /// <remarks></remarks>
        private void ChargerTableauHistoProduitCategComptableSub(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg, string szQryArg)
        {
            // Reuses the shared recordset rcdRef; it is closed at the end whether or not rows came
            // back, so the next query can open it again.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strGestProdLoadFormArg.rcdRef, szQryArg, strGestProdLoadFormArg.strArg);
            // With no rows the grid is left unchanged and only the recordset is closed.
            if (strGestProdLoadFormArg.rcdRef.RecordCount > 0)
            {
                strGestProdLoadFormArg.rcdRef.MoveFirst();

                bool bDernierEnreg = false;
                // Loops until EOF. Each pass appends one empty grid row and fills it through the
                // form's line structure.
                while (! bDernierEnreg)
                {
                    if (! strGestProdLoadFormArg.rcdRef.EOF)
                    {
                        // The new row's index must equal lIndiceLigne, the index used just below.
                        // This holds because the grid is cleared and the counter reset to 0 before
                        // the first query, and each added row adds one to the counter.
                        strGestProdLoadFormArg.grdDataGridProduitCategComptable.Rows.Add();

                        TransfertOneEnregRcdOnStruOneLineProduitCategComptable(ref strGestProdLoadFormArg, ref strGestionProduitArg, ref strGestProdLoadFormArg.strOneLineProduitCategComptable);
                        TransfertStruOneLineProduitCategComptableOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineProduitCategComptable, strGestProdLoadFormArg.lIndiceLigne);

                        strGestProdLoadFormArg.rcdRef.MoveNext();

                        // The counter is not reset between the two queries, so rows from the
                        // second query follow those of the first.
                        strGestProdLoadFormArg.lIndiceLigne = strGestProdLoadFormArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        bDernierEnreg = true;
                    }
                }
            }
            strGestProdLoadFormArg.rcdRef.Close();
        }

        /// <summary>
        /// Charge le tableau des categories comptables du produit
        /// </summary>
        /// <param name="strGestProdLoadFormArg">Structure du formulaire de gestion du produit</param>
        /// <param name="strGestionProduitArg">Structure du produit</param>
        /// <remarks>
        /// Indice de colonne | Contenu
        /// 0                                   | No de la tranche
        /// 1                                   | Libelle de la categorie comptable
        /// 2                                   | Affectation
        /// 3                                   | PRD NoEnreg
        /// 4                                   | CAC NoEnreg
        /// </remarks>
        public void ChargerTableauHistoriqueProduitCategComptable(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            // Resetting the counter here together with clearing the rows keeps the grid row index
            // and lIndiceLigne in step for both load passes.
            strGestProdLoadFormArg.lIndiceLigne = 0;
            CreeColonnesTableauProduitCategComptable(ref strGestProdLoadFormArg);
            // Needed on every reload because the column builder above clears rows only the first
            // time it runs.
            strGestProdLoadFormArg.grdDataGridProduitCategComptable.Rows.Clear();

            // The database connection stays open for both queries and is closed after the grid is
            // sorted.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            //******************************************************************************************************
            // Pour les categories comptables avec appartenance
            //******************************************************************************************************
            string szQry = szRenvQryForTableauProduitCategComptable01(ref strGestProdLoadFormArg, ref strGestionProduitArg);
            // Linked categories are loaded first, so they get the lowest numbers in column 0.
            ChargerTableauHistoProduitCategComptableSub(ref strGestProdLoadFormArg, ref strGestionProduitArg, szQry);

            //******************************************************************************************************
            // Pour les categories comptables sans appartenance
            //******************************************************************************************************
            szQry = szRenvQryForTableauProduitCategComptable02(ref strGestProdLoadFormArg, ref strGestionProduitArg);
            // Unlinked categories are appended after the linked ones and keep numbering from where
            // the first pass stopped.
            ChargerTableauHistoProduitCategComptableSub(ref strGestProdLoadFormArg, ref strGestionProduitArg, szQry);

            // Sorting by the label column mixes the two groups alphabetically. Each row keeps the
            // number it got in column 0 during loading, so those numbers show load order, not
            // display order.
            DataGridViewColumn column = strGestProdLoadFormArg.grdDataGridProduitCategComptable.Columns[1];
            strGestProdLoadFormArg.grdDataGridProduitCategComptable.Sort(column, ListSortDirection.Ascending);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);

            // The grid now matches the database, so the modified flag is cleared; a later cell
            // change will set it again.
            strGestProdLoadFormArg.bModifDataGridProduitCategComptable = false;
        }

        /// <summary>
        /// Transfere le datasgridview dans le fichier temporaire
        /// </summary>
        /// <param name="strGestProdLoadFormArg">Structure du formulaire de gestion</param>
        /// <param name="strGestionProduitArg">Structure du produit</param>
        /// <remarks></remarks>
        private void TransfererDataGridProduitCategComptableVersTempPeriodeFOAC(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            // Called with the same code that every row written below carries in
            // tmpCodeApplication.
            ClassesDAO.SupprTablesTemp01.SupprTempPeriodeFOAC(strGestProdLoadFormArg.strArg, "PCC_SAISIE");

            // Opens the destination recordset that receives one AddNew and Update per grid row; it
            // is closed after the loop.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);

            // Every row is copied whether changed or not, so the temporary table holds the whole
            // grid state for the stored procedure.
            for (int i = 0; i <= strGestProdLoadFormArg.grdDataGridProduitCategComptable.Rows.Count - 1; i++)
            {
                // The grid row index also becomes tmpNoEnreg. For example, the third row gives
                // tmpNoEnreg = 2.
                strGestProdLoadFormArg.lNoEnregTmp = i;
                TransfertOneLineOnStruOneLineProduitCategComptableDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineProduitCategComptable, strGestProdLoadFormArg.lNoEnregTmp);

                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);

                // The user id, the code and the product number written here are the same three
                // values passed to the stored procedure when saving.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpNoPoste", strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpCodeApplication", "PCC_SAISIE");
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpNoEnreg", strGestProdLoadFormArg.lNoEnregTmp);

                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPrdNoEnreg", strGestProdLoadFormArg.strOneLineProduitCategComptable.vlNoEnregPrdNew);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpCacNoEnreg", strGestProdLoadFormArg.strOneLineProduitCategComptable.vlNoEnregCacNew);
                // The checkbox state is stored as an integer made from the boolean.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPccAffecteAuModeleDevis", ClassesDAO.Library.iRenvIntegerWithBoolean(strGestProdLoadFormArg.strOneLineProduitCategComptable.bChkAffectationNew));

                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
            }
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
        }

        /// <summary>
        /// Enregistre les datas du tableau dans la table des produits-categories comptables
        /// </summary>
        /// <param name="strGestProdLoadFormArg">Structure du formulaire de gestion du produit</param>
        /// <param name="strGestionProduitArg">Structure du produit</param>
        /// <remarks>
        ///   Indice de colonne | Contenu
        ///   0 | No de la tranche
        ///   1 | Libelle de la categorie comptable
        ///   2 | Affectation
        ///   3 | PRD NoEnreg
        ///   4 | CAC NoEnreg
        /// </remarks>
        public void EnregistrerDatasTableauProduitCategComptable(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            // The connection opened here serves the temporary-table writes and the procedure call,
            // and is closed at the end.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // The saved flag is set to false first and back to true only after the procedure has
            // run, so a failure in between leaves it false.
            strGestProdLoadFormArg.bTableauSauvegarde = false;
            TransfererDataGridProduitCategComptableVersTempPeriodeFOAC(ref strGestProdLoadFormArg, ref strGestionProduitArg);
            // The procedure call is built from the user id, the code PCC_SAISIE and the product
            // number, appended in that order. These match the values on the temporary rows written
            // just before.
            string szQry = "EXECUTE procGITransfererTmpVersPccSaisie ";
            szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm(), true);
            szQry = szQry + ClassesDAO.Library.szRenvChaineSQL("PCC_SAISIE", true);
            szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionProduitArg.strPrd.vlPrdNoEnreg, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strGestProdLoadFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);


            // After a save the grid is treated as matching the database again.
            strGestProdLoadFormArg.bModifDataGridProduitCategComptable = false;
            strGestProdLoadFormArg.bTableauSauvegarde = true;

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Cocher ou decocher toutes les lignes du tableau des produits-categorie comptable
        /// </summary>
        /// <param name="strGestProdLoadFormArg">Structure du formulaire de gestion du produit</param>
        /// <param name="strGestionProduitArg">Structure du produit</param>
        /// <param name="bCocherArg">Vrai pour cocher, faux pour decocher</param>
        /// <remarks></remarks>
        public void CocherDecocherTableauProduitCategComptable(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg, bool bCocherArg)
        {
            // Writes the checkbox of every row directly in column 2. This method does not set the
            // modified flag itself.
            for (int i = 0; i <= strGestProdLoadFormArg.grdDataGridProduitCategComptable.Rows.Count - 1; i++)
            {
                strGestProdLoadFormArg.lNoEnregTmp = i;
                strGestProdLoadFormArg.grdDataGridProduitCategComptable[2, strGestProdLoadFormArg.lNoEnregTmp].Value = bCocherArg;
            }
        }

        /// <summary>
        /// Recopie les nouvelles valeurs de la ligne dans les anciennes valeurs
        /// </summary>
        /// <param name="strOneLineProduitCategComptableArg">Structure pour transfert d'une ligne</param>
        /// <remarks></remarks>
        private void SetNewValuesToOldValuesOnStruOneLineProduitCategComptable(ref StruOneLineProduitCategComptable strOneLineProduitCategComptableArg)
        {
            // Making the old values equal the new ones marks the line as unchanged, so a freshly
            // loaded row never counts as modified.
            strOneLineProduitCategComptableArg.vszLibelleCacOld = strOneLineProduitCategComptableArg.vszLibelleCacNew;
            strOneLineProduitCategComptableArg.bChkAffectationOld = strOneLineProduitCategComptableArg.bChkAffectationNew;
            strOneLineProduitCategComptableArg.vlNoEnregPrdOld = strOneLineProduitCategComptableArg.vlNoEnregPrdNew;
            strOneLineProduitCategComptableArg.vlNoEnregCacOld = strOneLineProduitCategComptableArg.vlNoEnregCacNew;
        }

        /// <summary>
        /// Transfert des donnees de la structure "OneLineProduitCategComptable" dans le dataGridView
        /// </summary>
        /// <param name="strGestProdLoadFormArg">Structure du formulaire de gestion du produit</param>
        /// <param name="strOneLineProduitCategComptableArg">Structure pour transfert d'une ligne</param>
        /// <param name="lRowIndexArg">Indice de la ligne dans le tableau</param>
        private void TransfertStruOneLineProduitCategComptableOnOneLineDataGrid(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruOneLineProduitCategComptable strOneLineProduitCategComptableArg, int lRowIndexArg)
        {
            // Integer fields are turned into text through the library's integer and null helpers
            // before going into the cells; column 0 gets the load-order number.
            strGestProdLoadFormArg.grdDataGridProduitCategComptable[0, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineProduitCategComptableArg.vlNoTranche));
            strGestProdLoadFormArg.grdDataGridProduitCategComptable[1, lRowIndexArg].Value = strOneLineProduitCategComptableArg.vszLibelleCacNew;
            strGestProdLoadFormArg.grdDataGridProduitCategComptable[2, lRowIndexArg].Value = strOneLineProduitCategComptableArg.bChkAffectationNew;
            strGestProdLoadFormArg.grdDataGridProduitCategComptable[3, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineProduitCategComptableArg.vlNoEnregPrdNew));
            strGestProdLoadFormArg.grdDataGridProduitCategComptable[4, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineProduitCategComptableArg.vlNoEnregCacNew));

            // The old values go into the hidden columns 5 to 8, where the change check reads them
            // back later.
            strGestProdLoadFormArg.grdDataGridProduitCategComptable[5, lRowIndexArg].Value = strOneLineProduitCategComptableArg.vszLibelleCacOld;
            strGestProdLoadFormArg.grdDataGridProduitCategComptable[6, lRowIndexArg].Value = strOneLineProduitCategComptableArg.bChkAffectationOld;
            strGestProdLoadFormArg.grdDataGridProduitCategComptable[7, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineProduitCategComptableArg.vlNoEnregPrdOld));
            strGestProdLoadFormArg.grdDataGridProduitCategComptable[8, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineProduitCategComptableArg.vlNoEnregCacOld));
        }

        /// <summary>
        /// Transfert de la ligne du datagridview dans la structure
        /// </summary>
        /// <param name="strGestProdLoadFormArg">Stucture du formulaire de gestion de produit</param>
        /// <param name="strOneLineProduitCategComptableArg">Structure pour transfert d'une ligne</param>
        /// <param name="lRowIndexArg">Indice de la ligne dans le tableau</param>
        private void TransfertOneLineOnStruOneLineProduitCategComptableDataGrid(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruOneLineProduitCategComptable strOneLineProduitCategComptableArg, int lRowIndexArg)
        {
            // Reads a row back from its cells. Numeric cells are formatted with the decimal
            // separator and then turned into integers, and the checkbox goes through the
            // cell-reading helper. Column indices must match those used when writing.
            strOneLineProduitCategComptableArg.vlNoTranche = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridProduitCategComptable.Rows[lRowIndexArg].Cells[0].Value), true);
            strOneLineProduitCategComptableArg.vszLibelleCacNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridProduitCategComptable.Rows[lRowIndexArg].Cells[1].Value, true);
            strOneLineProduitCategComptableArg.bChkAffectationNew = ClassesDAO.Library.bReadOnDataGridViewCell(strGestProdLoadFormArg.grdDataGridProduitCategComptable.Rows[lRowIndexArg].Cells[2].Value);
            strOneLineProduitCategComptableArg.vlNoEnregPrdNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridProduitCategComptable.Rows[lRowIndexArg].Cells[3].Value), true);
            strOneLineProduitCategComptableArg.vlNoEnregCacNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridProduitCategComptable.Rows[lRowIndexArg].Cells[4].Value), true);


            strOneLineProduitCategComptableArg.vszLibelleCacOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridProduitCategComptable.Rows[lRowIndexArg].Cells[5].Value, true);
            strOneLineProduitCategComptableArg.bChkAffectationOld = ClassesDAO.Library.bReadOnDataGridViewCell(strGestProdLoadFormArg.grdDataGridProduitCategComptable.Rows[lRowIndexArg].Cells[6].Value);
            strOneLineProduitCategComptableArg.vlNoEnregPrdOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridProduitCategComptable.Rows[lRowIndexArg].Cells[7].Value), true);
            strOneLineProduitCategComptableArg.vlNoEnregCacOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridProduitCategComptable.Rows[lRowIndexArg].Cells[8].Value), true);
        }

        /// <summary>
        /// Transfert de l'enregistrement en cours du recordset dans la structure
        /// </summary>
        /// <param name="strGestProdLoadFormArg">Structure du formulaire de gestion du produit</param>
        /// <param name="strGestionProduitArg">Structure du produit</param>
        /// <param name="strOneLineProduitCategComptableArg">Structure pour transfert d'une ligne</param>
        /// <remarks></remarks>
        private void TransfertOneEnregRcdOnStruOneLineProduitCategComptable(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg, ref StruOneLineProduitCategComptable strOneLineProduitCategComptableArg)
        {
            // The displayed number is the row counter plus one. For example, if the first query
            // returns 3 rows, they get 1, 2 and 3, and the first unlinked category gets 4.
            strOneLineProduitCategComptableArg.vlNoTranche = strGestProdLoadFormArg.lIndiceLigne + 1;
            strOneLineProduitCategComptableArg.vszLibelleCacNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "cacLibelleCategorieComptable");
            // In the second query's rows pccAffecteAuModeleDevis is Null, so the
            // integer-to-boolean conversion receives whatever the null-value reader returns for
            // it.
            strOneLineProduitCategComptableArg.bChkAffectationNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "pccAffecteAuModeleDevis"));
            // The product number is taken from the product structure, not the recordset, so
            // unlinked rows, whose pccNoEnregPrd is Null, still carry this product.
            strOneLineProduitCategComptableArg.vlNoEnregPrdNew = strGestionProduitArg.strPrd.vlPrdNoEnreg;
            // Only the category record number and the label are read from the recordset; the pcc
            // link fields other than the assignment are not carried into the line.
            strOneLineProduitCategComptableArg.vlNoEnregCacNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "cacNoEnreg");
            // Called last so the old values capture the finished new values.
            SetNewValuesToOldValuesOnStruOneLineProduitCategComptable(ref strOneLineProduitCategComptableArg);
        }

        /// <summary>
        /// Renvoie l'indication que la ligne en cours est modifiee
        /// </summary>
        /// <param name="strOneLineProduitCategComptableArg">Structure pour transfert d'une ligne</param>
        /// <returns></returns>
        private bool bLigneModifieeForDataDataGridProduitCategComptableDataGrid(ref StruOneLineProduitCategComptable strOneLineProduitCategComptableArg)
        {
            // Compares the label, the assignment, the product number and the category number, in
            // that order, and stops at the first difference. Nulls count as empty text, false and
            // zero. For example, an assignment loaded as None and now unchecked is not a change,
            // but None and now checked is.
            bool bLigneModif = false;

            if (!bLigneModif)
            {
                //==================================================================================
                //Le libelle
                //==================================================================================
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineProduitCategComptableArg.vszLibelleCacOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineProduitCategComptableArg.vszLibelleCacNew)) bLigneModif = true;
            }

            if (!bLigneModif)
            {
                //==================================================================================
                //L'affectation
                //None on traite comme un false
                //==================================================================================
                if (ClassesDAO.Library.bNullBoolean(strOneLineProduitCategComptableArg.bChkAffectationOld) != ClassesDAO.Library.bNullBoolean(strOneLineProduitCategComptableArg.bChkAffectationNew)) bLigneModif = true;
            }


            if (!bLigneModif)
            {
                //==================================================================================
                //Produit
                //==================================================================================
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineProduitCategComptableArg.vlNoEnregPrdOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineProduitCategComptableArg.vlNoEnregPrdNew))
                {
                    bLigneModif = true;
                }
            }


            if (!bLigneModif)
            {
                //==================================================================================
                //Catégorie comptable
                //==================================================================================
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineProduitCategComptableArg.vlNoEnregCacOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineProduitCategComptableArg.vlNoEnregCacNew))
                {
                    bLigneModif = true;
                }
            }

            //==================================================================================
            return bLigneModif;
        }

        /// <summary>
        /// Changement de valeur d'une cellule du dataGrid des produits categorie comptable
        /// </summary>
        /// <param name="strGestProdLoadFormArg">Structure du formulaire de gestion de produit</param>
        /// <param name="strGestionProduitArg">Structure du produit</param>
        /// <param name="lRowIndexArg">Indice de ligne</param>
        /// <param name="vlColumnIndexArg">Indice de colonne</param>
        /// <remarks></remarks>
        public void dtgViewForDatasProduitCategComptableCellValueChanged01(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg, int lRowIndexArg, int? vlColumnIndexArg)
        {
            // Fills the shared line structure from the changed row, replacing whatever line it
            // held before.
            TransfertOneLineOnStruOneLineProduitCategComptableDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineProduitCategComptable, lRowIndexArg);
            // The flag is only ever set to true here. Changing a cell back to its loaded value
            // does not clear it; only a reload or a save clears it.
            if (bLigneModifieeForDataDataGridProduitCategComptableDataGrid(ref strGestProdLoadFormArg.strOneLineProduitCategComptable))
            {
                strGestProdLoadFormArg.bModifDataGridProduitCategComptable = true;
            }
        }

        #endregion
    }
}
