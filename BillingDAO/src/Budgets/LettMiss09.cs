/*
 * Loads, edits and saves the planned activities of one mission (MissionActPrev rows joined to
 * Produits) in a nine-column DataGridView held by StruMissionBudget. The grid is loaded from a
 * recordset. Each edit then passes through one shared buffer, strOneLineLettMissFactActPrev, in
 * this order: grid row to buffer, compare New and Old product values, validate, write to the
 * database, copy New onto Old, and write the buffer back to the row. The load, the product picker,
 * the line save and the deletions each open the GI base and close it again.
 * EnregOneLineForDossLettMissFactActPrev01 relies on its caller to have opened it. Column indexes
 * 0 to 8 are fixed when the grid is built, and every transfer method depends on that order.
 */
using System;
using System.Windows.Forms;
using ADODB;

using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Works on a StruMissionBudget and a StruGestionMissDossPriberel passed by ref on every call.
    /// The grid, the recordset, the line buffer and the database arguments all live in the first;
    /// the mission number and guid come from the second.
    /// </summary>
    public class LettMiss09
    {
        /// <summary>
        /// Kept so that the picker form and Forms01 can be built with the same argument holder.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Entry point to the library helpers used throughout: null conversions, dialogs, SQL
        /// number formatting, record lookups and connection handling.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Used to reset a TableMissionActPrev before it is filled for a save.
        /// </summary>
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Performs the insert and the update of MissionActPrev records.
        /// </summary>
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Supplies the grid colour settings and applies a back colour to a column.
        /// </summary>
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// All helper objects are built with the same argument and class holders the caller passed
        /// in.
        /// </summary>
        public LettMiss09(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new BillingDAO.Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        //------------------------------ Fonctions génériques DBGRID LettMiss09
        //---------------------------------------------------------------------------

        private void CreeColonnesTableauGeneriqueForDossLettMissFactActPrev(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Création des colonnes du tableau des fonctions du tenu (sur 9 colonnes)
            System.Windows.Forms.DataGridViewColumn column;
            // The colour set is initialised and then filled from the collaborator table settings.
            // Here only colorZoneWithClickDroitSeul is used, for column 0.
            BillingDAO.ConstantsTypes.StruColorGrid strColorGrid = new BillingDAO.ConstantsTypes.StruColorGrid();

            strColorGrid.Initialize();
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strMissionBudgetArg.strArg, ref strColorGrid, true);

            // Clearing rows and columns first makes a repeat call rebuild the grid. Without it, a
            // second set of nine columns would be appended and the fixed indexes below would be
            // wrong.
            strMissionBudgetArg.grdDataGridFactActPrev.Rows.Clear();
            strMissionBudgetArg.grdDataGridFactActPrev.Columns.Clear();
            // Users cannot add or delete rows directly. Rows are created and removed only by
            // bAddOneLineInDataGridPriberelWithStruOneLineLettMissFactActPrev and the two deletion
            // methods, which keep the grid and MissionActPrev in step.
            strMissionBudgetArg.grdDataGridFactActPrev.MultiSelect = false;
            strMissionBudgetArg.grdDataGridFactActPrev.AllowUserToAddRows = false;
            strMissionBudgetArg.grdDataGridFactActPrev.AllowUserToDeleteRows = false;
            strMissionBudgetArg.grdDataGridFactActPrev.AllowUserToOrderColumns = false;
            strMissionBudgetArg.grdDataGridFactActPrev.AllowUserToResizeRows = false;
            strMissionBudgetArg.grdDataGridFactActPrev.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // Column 0 is the only visible column. Being read-only, its activity can change only
            // through the product picker, which AppelFenetresChoixForDossLettMissFactActPrev01
            // opens for column 0.
            strMissionBudgetArg.grdDataGridFactActPrev.Columns.Add("coloLibelleActiviteNew", "Activité prévue");
            // Taking the column by index is valid only because the columns were just cleared, so
            // the new one is at 0.
            column = strMissionBudgetArg.grdDataGridFactActPrev.Columns[0];
            column.Visible = true;
            column.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref column, strColorGrid.colorZoneWithClickDroitSeul, false);
            column.Width = 300;

            // Hidden columns 1 and 2 hold the new and old product code.
            // bLigneModifieeForDossLettMissFactActPrevDataGrid compares this pair to detect a
            // change.
            strMissionBudgetArg.grdDataGridFactActPrev.Columns.Add("coloCodeProduitActiviteNew", "CodeProduitActiviteNew");
            column = strMissionBudgetArg.grdDataGridFactActPrev.Columns[1];
            column.Visible = false;
            column.ReadOnly = true;

            strMissionBudgetArg.grdDataGridFactActPrev.Columns.Add("coloCodeProduitActiviteOld", "CodeProduitActiviteOld");
            column = strMissionBudgetArg.grdDataGridFactActPrev.Columns[2];
            column.Visible = false;
            column.ReadOnly = true;

            // Hidden columns 3 and 4 identify the MissionActPrev record. A record number of zero
            // marks a line not yet saved.
            strMissionBudgetArg.grdDataGridFactActPrev.Columns.Add("coloNoEnregMct", "NoEnregMct");
            column = strMissionBudgetArg.grdDataGridFactActPrev.Columns[3];
            column.Visible = false;
            column.ReadOnly = true;

            strMissionBudgetArg.grdDataGridFactActPrev.Columns.Add("coloRefGuidMct", "CodeRefGuidMct");
            column = strMissionBudgetArg.grdDataGridFactActPrev.Columns[4];
            column.Visible = false;
            column.ReadOnly = true;

            // Hidden columns 5 and 6 hold the product number and guid currently chosen for the
            // line.
            strMissionBudgetArg.grdDataGridFactActPrev.Columns.Add("coloNoEnregPrdNew", "NoEnregPrdNew");
            column = strMissionBudgetArg.grdDataGridFactActPrev.Columns[5];
            column.Visible = false;
            column.ReadOnly = true;

            strMissionBudgetArg.grdDataGridFactActPrev.Columns.Add("coloRefGuidPrdNew", "RefGuidPrdNew");
            column = strMissionBudgetArg.grdDataGridFactActPrev.Columns[6];
            column.Visible = false;
            column.ReadOnly = true;

            // Hidden columns 7 and 8 hold the product number and guid last saved. They are
            // overwritten with the New values after each successful save.
            strMissionBudgetArg.grdDataGridFactActPrev.Columns.Add("coloNoEnregPrdOld", "NoEnregPrdOld");
            column = strMissionBudgetArg.grdDataGridFactActPrev.Columns[7];
            column.Visible = false;
            column.ReadOnly = true;

            strMissionBudgetArg.grdDataGridFactActPrev.Columns.Add("coloRefGuidPrdOld", "RefGuidPrdOld");
            column = strMissionBudgetArg.grdDataGridFactActPrev.Columns[8];
            column.Visible = false;
            column.ReadOnly = true;
        }

        /// <summary>
        /// Builds the SELECT for the current mission's planned activities with their product
        /// fields. The mission number is formatted by szRenvNbreSQLInteger.
        /// </summary>
        private string szRenvQryForTableauGeneriqueForDossLettMissFactActPrev(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szQrySQL;

            // Both tables are selected with *. The fields read later carry distinct mct and prd
            // prefixes, so they can be fetched by name from the one recordset.
            szQrySQL = "Select Mct01.*, Prd01.* ";
            szQrySQL += "From MissionActPrev As Mct01 ";
            szQrySQL += "Inner Join Produits As Prd01 On (Mct01.mctNoEnregPrd = Prd01.prdNoEnreg) ";
            szQrySQL += "Where Mct01.mctNoEnregMis = ";
            szQrySQL += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
            // Ordering by product label and then by record number gives a stable row order when
            // two labels are equal.
            szQrySQL += " Order By Prd01.prdLibelleProduit, Mct01.mctNoEnreg";

            return szQrySQL;
        }

        /// <summary>
        /// Copies the recordset's current record into the line buffer. It must run while rcdMiss is
        /// positioned on a record, that is before MoveNext and before EOF.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineDossLettMissFactActPrev(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // The record number and guid of MissionActPrev go to hidden columns 3 and 4 once the
            // buffer is written to the row.
            strMissionBudgetArg.strOneLineLettMissFactActPrev.vlNoEnregMct = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mctNoEnreg");
            strMissionBudgetArg.strOneLineLettMissFactActPrev.szRefGuidMct = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mctGuid");

            strMissionBudgetArg.strOneLineLettMissFactActPrev.szLibelleActiviteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "prdLibelleProduit");
            strMissionBudgetArg.strOneLineLettMissFactActPrev.szCodeProduitActiviteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "prdCodeProduit");
            // New and Old are filled from the same product fields. A freshly loaded line therefore
            // compares as unmodified and is not saved again by
            // bTesterOneLineForForDossLettMissFactActPrev01.
            strMissionBudgetArg.strOneLineLettMissFactActPrev.szCodeProduitActiviteOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "prdCodeProduit");
            strMissionBudgetArg.strOneLineLettMissFactActPrev.vlNoEnregPrdNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "prdNoEnreg");
            strMissionBudgetArg.strOneLineLettMissFactActPrev.szRefGuidPrdNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "prdGuid");
            strMissionBudgetArg.strOneLineLettMissFactActPrev.vlNoEnregPrdOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "prdNoEnreg");
            strMissionBudgetArg.strOneLineLettMissFactActPrev.szRefGuidPrdOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "prdGuid");
        }

        private void RemettreOldValuesOnStruOneLineLettMissFactActPrev(ref BillingDAO.ConstantsTypes.StruOneLineLettMissFactActPrev strOneLineLettMissFactActPrevArg)
        {
            strOneLineLettMissFactActPrevArg.szCodeProduitActiviteNew = strOneLineLettMissFactActPrevArg.szCodeProduitActiviteOld;
            strOneLineLettMissFactActPrevArg.vlNoEnregPrdNew = strOneLineLettMissFactActPrevArg.vlNoEnregPrdOld;
            strOneLineLettMissFactActPrevArg.szRefGuidPrdNew = strOneLineLettMissFactActPrevArg.szRefGuidPrdOld;
        }

        /// <summary>
        /// Runs after a successful save so that the saved product becomes the reference value. Only
        /// code, number and guid form New/Old pairs; the label has no Old copy.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineLettMissFactActPrev(ref BillingDAO.ConstantsTypes.StruOneLineLettMissFactActPrev strOneLineLettMissFactActPrevArg)
        {
            strOneLineLettMissFactActPrevArg.szCodeProduitActiviteOld = strOneLineLettMissFactActPrevArg.szCodeProduitActiviteNew;
            strOneLineLettMissFactActPrevArg.vlNoEnregPrdOld = strOneLineLettMissFactActPrevArg.vlNoEnregPrdNew;
            strOneLineLettMissFactActPrevArg.szRefGuidPrdOld = strOneLineLettMissFactActPrevArg.szRefGuidPrdNew;
        }

        /// <summary>
        /// Reads the nine cells of one row back into the buffer, using the column indexes set by
        /// CreeColonnesTableauGeneriqueForDossLettMissFactActPrev. Text cells go through
        /// vszRenvoieVariantChaineWithObject; number cells are formatted as text first and then
        /// converted to an integer.
        /// </summary>
        private void TransfertOneLineOnStruOneLineLettMissFactActPrevDataGrid(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            // The label is read only as New. The buffer's Old values come from cells 2, 7 and 8,
            // so whatever was last written there becomes the reference for change detection.
            strMissionBudgetArg.strOneLineLettMissFactActPrev.szLibelleActiviteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[0].Value, true);
            strMissionBudgetArg.strOneLineLettMissFactActPrev.szCodeProduitActiviteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[1].Value, true);
            strMissionBudgetArg.strOneLineLettMissFactActPrev.szCodeProduitActiviteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[2].Value, true);
            strMissionBudgetArg.strOneLineLettMissFactActPrev.vlNoEnregPrdNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[5].Value), true);
            strMissionBudgetArg.strOneLineLettMissFactActPrev.szRefGuidPrdNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[6].Value, true);
            strMissionBudgetArg.strOneLineLettMissFactActPrev.vlNoEnregMct = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[3].Value), true);
            strMissionBudgetArg.strOneLineLettMissFactActPrev.szRefGuidMct = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[4].Value, true);
            strMissionBudgetArg.strOneLineLettMissFactActPrev.vlNoEnregPrdOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[7].Value), true);
            strMissionBudgetArg.strOneLineLettMissFactActPrev.szRefGuidPrdOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[8].Value, true);
        }

        /// <summary>
        /// Writes all nine buffer values into the row at lRowIndexArg. The row must already exist,
        /// so callers add it first when loading or creating a line.
        /// </summary>
        private void TransfertStruOneLineDossLettMissFactActPrevOnOneLineDataGrid(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[0].Value = strMissionBudgetArg.strOneLineLettMissFactActPrev.szLibelleActiviteNew;
            strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[1].Value = strMissionBudgetArg.strOneLineLettMissFactActPrev.szCodeProduitActiviteNew;
            strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[2].Value = strMissionBudgetArg.strOneLineLettMissFactActPrev.szCodeProduitActiviteOld;
            strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[5].Value = strMissionBudgetArg.strOneLineLettMissFactActPrev.vlNoEnregPrdNew;
            strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[6].Value = strMissionBudgetArg.strOneLineLettMissFactActPrev.szRefGuidPrdNew;
            strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[3].Value = strMissionBudgetArg.strOneLineLettMissFactActPrev.vlNoEnregMct;
            strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[4].Value = strMissionBudgetArg.strOneLineLettMissFactActPrev.szRefGuidMct;
            strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[7].Value = strMissionBudgetArg.strOneLineLettMissFactActPrev.vlNoEnregPrdOld;
            strMissionBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[8].Value = strMissionBudgetArg.strOneLineLettMissFactActPrev.szRefGuidPrdOld;

        }

        /// <summary>
        /// Returns true when any New/Old pair differs: product code, product number or product
        /// guid. Each value is first passed through szNullVide or lNullZero. Once a difference is
        /// found, the later tests are skipped by the !bLigneModifiee guard. For example, Old number
        /// 12 and New number 17 gives true whatever the codes hold. The label is not compared.
        /// </summary>
        private bool bLigneModifieeForDossLettMissFactActPrevDataGrid(ref BillingDAO.ConstantsTypes.StruOneLineLettMissFactActPrev strOneLineLettMissFactActPrevArg)
        {
            bool bLigneModifiee = false;

            if (!bLigneModifiee && ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissFactActPrevArg.szCodeProduitActiviteOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissFactActPrevArg.szCodeProduitActiviteNew)) { bLigneModifiee = true; }
            if (!bLigneModifiee && ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissFactActPrevArg.vlNoEnregPrdOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissFactActPrevArg.vlNoEnregPrdNew)) { bLigneModifiee = true; }
            if (!bLigneModifiee && ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissFactActPrevArg.szRefGuidPrdOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissFactActPrevArg.szRefGuidPrdNew)) { bLigneModifiee = true; }
            return bLigneModifiee;
        }

        //------------------------------ Fonctions génériques DBGRID LettMiss09
        //---------------------------------------------------------------------------
        public void ChargerTableauGeneriqueForDossLettMissFactActPrevForForm(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Builds the columns, opens the GI base, runs the mission query and adds one grid row
            // per record in query order. It then closes the recordset and the base.
            string szQrySQL;
            bool bWhileEOFTable;

            // Création des colonnes du tableau des fonctions du tenu (sur 9 colonnes)
            CreeColonnesTableauGeneriqueForDossLettMissFactActPrev(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

            // The base is opened before the recordset and closed only after it, at the end of the
            // method.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);

            szQrySQL = szRenvQryForTableauGeneriqueForDossLettMissFactActPrev(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szQrySQL, strMissionBudgetArg.strArg);

            // An empty result adds no rows, but the nine columns built above remain, so the grid
            // is empty yet ready for additions.
            if (strMissionBudgetArg.rcdMiss.RecordCount > 0)
            {
                strMissionBudgetArg.rcdMiss.MoveFirst();
                bWhileEOFTable = false;
                // lIndiceLigne follows the index of the row just added, which is valid because the
                // grid was emptied. For example, the third record goes to row 2.
                strMissionBudgetArg.lIndiceLigne = 0;

                while (!bWhileEOFTable)
                {
                    if (!strMissionBudgetArg.rcdMiss.EOF)
                    {
                        // The row is added before the transfer because
                        // TransfertStruOneLineDossLettMissFactActPrevOnOneLineDataGrid writes into
                        // Rows[lIndiceLigne], which must exist.
                        strMissionBudgetArg.grdDataGridFactActPrev.Rows.Add();
                        TransfertOneEnregRcdOnStruOneLineDossLettMissFactActPrev(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                        TransfertStruOneLineDossLettMissFactActPrevOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lIndiceLigne);

                        // After MoveNext on the last record, EOF becomes true and the next pass
                        // sets bWhileEOFTable, which ends the loop.
                        strMissionBudgetArg.rcdMiss.MoveNext();
                        strMissionBudgetArg.lIndiceLigne = strMissionBudgetArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        bWhileEOFTable = true;
                    }
                }
            }

            // The recordset is closed on every path, including the empty-result path, before the
            // base is closed.
            strMissionBudgetArg.rcdMiss.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        //------------------------------ FONCTIONS de choix Tableau DBGRID
        //---------------------------------------------------------------------------

        private bool bAppelChoixActiviteLettMissFactActPrev01(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, bool bAddLineArg)
        {
            // Gère le choix d'une activité.
            // Traitement de la zone Configuration choix libellé produit suivie de l'appel de la form de choix
            BillingDAO.Forms.FrmChoixProduit02 frmChoixProduit02 = new BillingDAO.Forms.FrmChoixProduit02(ArgumentsDAO, ClassesDAO);
            // Opens the product picker modally and refuses a cancelled or empty choice. It also
            // refuses a product already planned on another line of the mission. On success it puts
            // the product into the buffer and the row, then saves the line. It returns true only
            // when a product was accepted. The row's cells must already be in the buffer, because
            // the duplicate test uses vlNoEnregMct.
            TableProduits tbaProduits = new TableProduits();
            TableProduitTer tbaProduitTer = new TableProduitTer();
            TableProduitAutre tbaProduitAutre = new TableProduitAutre();

            bool bChoixProduitEffectue;

            bChoixProduitEffectue = true;
            // The picker is given fixed filter and display settings before it opens, and a choice
            // is made mandatory.
            frmChoixProduit02.gEnumSaisieColumnCodeActiviteVpdFrm = BillingDAO.ConstantsTypes.EnumSaisieCodeActivite.LettreMission;
            frmChoixProduit02.gEnumCodeProduitSaisie = BillingDAO.ConstantsTypes.EnumCodeProduitSaisie.NonDefini;
            frmChoixProduit02.gszCodeCategorieVpdFrm = "TP";
            frmChoixProduit02.gviChoixVerrouProduitVpdFrm = 1;
            frmChoixProduit02.gviChoixLettMissTravMissVpdFrm = 3;
            frmChoixProduit02.gviChoixInterneExterneVpdFrm = 3;
            frmChoixProduit02.gbAvecProduitsVerrouillesVpdFrm = false;
            frmChoixProduit02.gbWithOnlyActivitesLettreMissionVpdFrm = false;
            frmChoixProduit02.gbAvecProduitIndefiniVpdFrm = false;
            frmChoixProduit02.gbChoixProduitObligatoireVpdFrm = true;
            // ShowDialog blocks until the picker closes. Its result fields are read right after.
            frmChoixProduit02.ShowDialog();

            // Closing without validation, or validating with product number zero, counts as no
            // choice. Nothing is changed and false is returned.
            if (!frmChoixProduit02.gbValiderResFrm || ClassesDAO.CopyLibrary.lNullZero(frmChoixProduit02.gvlNoEnregProduitSelectionneResFrm) == 0)
            {
                bChoixProduitEffectue = false;
            }

            // Ouverture de la base
            if (bChoixProduitEffectue)
            {
                // The base is opened only when a product was chosen, and it is closed before this
                // block ends.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
                tbaProduits.vlPrdNoEnreg = frmChoixProduit02.gvlNoEnregProduitSelectionneResFrm;
                // Loads the chosen product by its number into tbaProduits. Its label, code and
                // guid are used below.
                ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strMissionBudgetArg.strArg, tbaProduits, tbaProduitTer, tbaProduitAutre);

                // Détection si cet article est déjà saisi dans le tableau 
                strMissionBudgetArg.strMct.vlMctNoEnregMis = strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg;
                // Mission and product numbers are set on strMct so the lookup below can tell
                // whether this product already has a MissionActPrev record for this mission.
                strMissionBudgetArg.strMct.vlMctNoEnregPrd = tbaProduits.vlPrdNoEnreg;

                // A match on a different record number means a duplicate. For example, when
                // editing record 15 and the match is record 15, the choice is accepted. When the
                // match is record 20, it is refused. For a new line whose number is zero, any
                // match is refused.
                if (ClassesDAO.RechEnregTables.bRechEnregTableMissionActPrevWithNoEnregMisAndPrd(strMissionBudgetArg.strArg, strMissionBudgetArg.strMct))
                {
                    if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strMct.vlMctNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissFactActPrev.vlNoEnregMct))
                    {
                        // On affiche le message d'erreur si ce n'est pas l'enreg en cours, on sort
                        string szTexte;

                        // The same message is used for both cases; only its second sentence
                        // depends on whether a line is being added or modified.
                        szTexte = "Cette activité existe déjà dans la liste des activités prévues.\r\n";
                        if (bAddLineArg)
                            szTexte = szTexte + "Ajout impossible.";
                        else
                            szTexte = szTexte + "Modification de l'activité impossible.";
                        
                        ClassesDAO.CopyLibrary.DialogMess(true, szTexte, "Office Billing Suite");
                        bChoixProduitEffectue = false;
                    }
                }
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }

            // Traitement
            if (bChoixProduitEffectue)
            {
                // Envoie la saisie du choix au module appelant
                strMissionBudgetArg.vlNoEnregPrdVpdForActivitesPriberelAdd = tbaProduits.vlPrdNoEnreg;
                // Only the New fields change and Old is left as it was.
                // bLigneModifieeForDossLettMissFactActPrevDataGrid will then see the change and
                // the save below will run.
                strMissionBudgetArg.strOneLineLettMissFactActPrev.szLibelleActiviteNew = tbaProduits.vszPrdLibelleProduit;
                strMissionBudgetArg.strOneLineLettMissFactActPrev.szCodeProduitActiviteNew = tbaProduits.vszPrdCodeProduit;
                strMissionBudgetArg.strOneLineLettMissFactActPrev.vlNoEnregPrdNew = tbaProduits.vlPrdNoEnreg;
                strMissionBudgetArg.strOneLineLettMissFactActPrev.szRefGuidPrdNew = tbaProduits.vszPrdGuid;

                // Maj de la grdView
                TransfertStruOneLineDossLettMissFactActPrevOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

                // Saves the line at once without dialogs. Its return value is ignored, so this
                // method's result depends only on the picker and the duplicate test.
                bTesterOneLineForForDossLettMissFactActPrev01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false);
            }
            return bChoixProduitEffectue;
        }

        /// <summary>
        /// S'il n'y a pas de colonne active sur le tableau, en arrive pas ici (condition page 10) ; voir DataGridView1_CellMouseClick
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        /// <param name="e"></param>
        public void AppelFenetresChoixForDossLettMissFactActPrev01(
              ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg
            , ref StruGestionMissDossPriberel strGestionMissDossPriberelArg
            , int lRowIndexArg
            , int iColumnIndexArg
            , System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // Transfert ligne de la dataGrid dans structure
            TransfertOneLineOnStruOneLineLettMissFactActPrevDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

            // The row has just been copied into the buffer, so the picker sees the current record
            // number. Only a click on column 0 opens it; other columns do nothing.
            if (iColumnIndexArg == 0)
            {
                bAppelChoixActiviteLettMissFactActPrev01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false);
            }
        }

        /// <summary>
        /// Copies the validated row into the buffer and stops if none of the New/Old pairs differ.
        /// For column 0 with an empty label, it opens the picker in modify mode.
        /// </summary>
        public void dtgViewForDossLettMissFactActPrevCellValidated01(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int iColumnIndexArg)
        {
            TableProduits tbaProduits = new TableProduits();
            TableProduitTer tbaProduitTer = new TableProduitTer();
            TableProduitAutre tbaProduitAutre = new TableProduitAutre();
            TableCategorieFamille tbaCategorieFamille = new TableCategorieFamille();

            bool bSaisieOk = true;

            TransfertOneLineOnStruOneLineLettMissFactActPrevDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            if (!bLigneModifieeForDossLettMissFactActPrevDataGrid(ref strMissionBudgetArg.strOneLineLettMissFactActPrev))
            {
                bSaisieOk = false;
            }

            if (bSaisieOk && iColumnIndexArg == 0)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strOneLineLettMissFactActPrev.szLibelleActiviteNew) == "")
                {
                    bAppelChoixActiviteLettMissFactActPrev01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false);
                }
            }
        }

        /// <summary>
        /// Requires both a product code and a label on the line. On failure it passes
        /// bDialogMessArg to DialogMess, sets lNoZoneInError to zone 0 and returns false.
        /// </summary>
        private bool bTesterDatasActivitesDossLettMissFactActPrev(ref BillingDAO.ConstantsTypes.StruOneLineLettMissFactActPrev strOneLineLettMissFactActPrevArg, ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, bool bDialogMessArg)
        {
            // Blocage création ligne
            bool bLigneOk = true;

            // bLigneOk is always true here. The test is written as one step of a chain of checks.
            if (bLigneOk)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissFactActPrevArg.szCodeProduitActiviteNew) == ""
                    || ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissFactActPrevArg.szLibelleActiviteNew) == "")
                {
                    // blocage
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner une activité.", "Office Billing Suite");
                    bLigneOk = false;
                    strMissionBudgetArg.lNoZoneInError = 0;
                }
            }
            return bLigneOk;
        }

        /// <summary>
        /// Enreg la ligne depuis r.MissionActPrev
        /// </summary>
        private void EnregOneLineForDossLettMissFactActPrev01(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Writes the buffer's line to MissionActPrev. It expects the GI base to be open
            // already, which bTesterOneLineForForDossLettMissFactActPrev01 ensures. A zero record
            // number means insert: a new guid is created, the record is added and then re-read by
            // that guid to learn the number the database assigned. The update runs in both cases.
            // The record is re-read last, and its number and guid go back into the buffer.
            string szRefGuidMct;
            TableMissionActPrev tbaMissionActPrev = new TableMissionActPrev();

            // The table struct is reset first so that no value from an earlier use reaches the
            // insert or update.
            RazStructTables.RazStruTableMissionActPrev(tbaMissionActPrev);
            tbaMissionActPrev.vlMctNoEnreg = strMissionBudgetArg.strOneLineLettMissFactActPrev.vlNoEnregMct;
            tbaMissionActPrev.vlMctNoEnregMis = strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg;
            tbaMissionActPrev.vszMctRefGuidMis = strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisGuid;
            tbaMissionActPrev.vlMctNoEnregPrd = strMissionBudgetArg.strOneLineLettMissFactActPrev.vlNoEnregPrdNew;
            tbaMissionActPrev.vszMctRefGuidPrd = strMissionBudgetArg.strOneLineLettMissFactActPrev.szRefGuidPrdNew;

            // Zero is how a line that has never been saved is recognised. A line loaded from the
            // database always carries its record number from hidden column 3.
            if (ClassesDAO.CopyLibrary.lNullZero(tbaMissionActPrev.vlMctNoEnreg) == 0 )
            {
                // Ajout de l'enregistrement 
                szRefGuidMct = ClassesDAO.CopyLibrary.szCreateGUID(true);

                tbaMissionActPrev.vszMctGuid = szRefGuidMct;
                ReecritAjoutEnreg01.AddEnregInTableMissionActPrev(ref strMissionBudgetArg.strArg, ref tbaMissionActPrev);

                // The generated record number is not known after the insert. It is found by
                // looking the record up through the guid just created and read from strMct.
                strMissionBudgetArg.strMct.vszMctGuid = szRefGuidMct;
                ClassesDAO.RechEnregTables.bRechEnregTableMissionActPrevWithGuid(strMissionBudgetArg.strArg, strMissionBudgetArg.strMct);

                tbaMissionActPrev.vlMctNoEnreg = strMissionBudgetArg.strMct.vlMctNoEnreg;
            }
            else
            {
                szRefGuidMct = strMissionBudgetArg.strOneLineLettMissFactActPrev.szRefGuidMct;
            }

            // Appelle la fonction de màj et met à jour les champs modifiés depuis la datagrid
            ReecritAjoutEnreg01.bUpdateEnregTableMissionActPrev(ref strMissionBudgetArg.strArg, ref tbaMissionActPrev);

            // Recharge le rcd pour mettre à jour l'affichage de la datagrid
            ClassesDAO.RechEnregTables.bRechEnregTableMissionActPrevWithNoEnreg(strMissionBudgetArg.strArg, tbaMissionActPrev);
            // With the record number and guid back in the buffer, the row's hidden columns 3 and 4
            // identify the saved record, so the next save of this line updates instead of
            // inserting again.
            strMissionBudgetArg.strOneLineLettMissFactActPrev.vlNoEnregMct = tbaMissionActPrev.vlMctNoEnreg;
            strMissionBudgetArg.strOneLineLettMissFactActPrev.szRefGuidMct = tbaMissionActPrev.vszMctGuid;
        }

        /// <returns>True , la ligne est valide; false, la ligne n'est pas valide(BLOCAGE)</returns>
        public bool bTesterOneLineForForDossLettMissFactActPrev01(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, bool bDialogMessArg)
        {
            // Decides whether the row at lRowIndexArg needs saving, validates it and saves it. It
            // returns false only when validation fails. For example, an unchanged loaded row with
            // record 15 is neither validated nor saved, and true is returned. A changed row, or
            // one with record number zero, is validated and then saved.
            bool bLigneOk = true;
            bool bZoneSaisie = false;

            TransfertOneLineOnStruOneLineLettMissFactActPrevDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            
            if (bLigneModifieeForDossLettMissFactActPrevDataGrid(ref strMissionBudgetArg.strOneLineLettMissFactActPrev))
            {
                bZoneSaisie = true;
            }
            else if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissFactActPrev.vlNoEnregMct) == 0)
            {
                bZoneSaisie = true;
            }
            
            // Si la ligne est saisie
            if (bZoneSaisie)
            {
                // Validation runs only for lines that are changed or new. Unchanged saved lines
                // are never blocked.
                bLigneOk = bTesterDatasActivitesDossLettMissFactActPrev( ref strMissionBudgetArg.strOneLineLettMissFactActPrev, ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, bDialogMessArg);
            }

            if (bLigneOk)
            {
                if (bZoneSaisie)
                {
                    // The order matters: the base is opened, the record is written, New is copied
                    // onto Old, and the buffer is written back to the row so hidden columns 7 and
                    // 8 take the saved values. A later check on this row then finds no change. The
                    // base is closed last.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
                    EnregOneLineForDossLettMissFactActPrev01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                    SetNewValuesToOldValuesOnStruOneLineLettMissFactActPrev(ref strMissionBudgetArg.strOneLineLettMissFactActPrev);
                    TransfertStruOneLineDossLettMissFactActPrevOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                }
            }

            // True also means nothing needed saving.
            return bLigneOk;
        }

        public bool bAddOneLineInDataGridPriberelWithStruOneLineLettMissFactActPrev(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Before a new line is allowed, the current row must pass validation with dialogs
            // shown. The new row is then created and filled through the picker; if no product is
            // accepted, the row is removed again.
            int iNewRow;

            bool bLigneOk;

            // Toute la saisie effectué doit être saisie pour l'on puisse ajouter une nouvelle ligne, le focus est bien sur la collonne de la ligne, donc pas besoin de le remettre
            if (strMissionBudgetArg.grdDataGridFactActPrev.Rows.Count > 0)
            {
                // With at least one row, CurrentRow is used to find the line to check. An empty
                // grid skips the check.
                bLigneOk = bTesterOneLineForForDossLettMissFactActPrev01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.grdDataGridFactActPrev.CurrentRow.Index, true);
            }
            else
                bLigneOk = true;


            // Ligne Valide
            if (bLigneOk)
            {
                // Raz strucLigne
                strMissionBudgetArg.strOneLineLettMissFactActPrev.Initialize();

                // Création de la ligne
                strMissionBudgetArg.grdDataGridFactActPrev.Rows.Add();
                // GetLastRow with DataGridViewElementStates.None returns the index of the last
                // row, which is the one just added.
                iNewRow = strMissionBudgetArg.grdDataGridFactActPrev.Rows.GetLastRow(System.Windows.Forms.DataGridViewElementStates.None);

                // The buffer was cleared just before, so its record number does not match any
                // existing record and the picker works in add mode. A refused or cancelled choice
                // removes the row again.
                if (bAppelChoixActiviteLettMissFactActPrev01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, iNewRow, true) == false)
                {
                    // Annulation ajout de la ligne
                    strMissionBudgetArg.grdDataGridFactActPrev.Rows.RemoveAt(iNewRow);
                }
            }
            // The result reports only whether the previous line was valid. It is true even when
            // the new line was removed because no product was accepted.
            return bLigneOk;
        }

        public void SuppressionAllLinesWithStruOneLineLettMissFactActPrev(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // After a Yes/No confirmation whose default button is No, deletes every MissionActPrev
            // record of the current mission. The grid itself is not changed here.
            string szRrequeteSQL, szMessage;
            bool bSuppresssion = true;

            BillingDAO.Libraries.Forms01 Forms01 = new BillingDAO.Libraries.Forms01(ArgumentsDAO, ClassesDAO);
            // The confirmation text comes from Forms01.szRenvMessRazAllDatasInGridFrm.
            szMessage = Forms01.szRenvMessRazAllDatasInGridFrm(true);
            if (!ClassesDAO.Library.bDialogMess(true, szMessage, "Office Billing Suite", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No))
            {
                bSuppresssion = false;
            }

            if (bSuppresssion)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);

                // The delete is filtered by mission number only, so every planned activity of this
                // mission is removed in one statement.
                szRrequeteSQL = "Delete From MissionActPrev Where mctNoEnregMis = ";
                szRrequeteSQL = szRrequeteSQL + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
                // The flags passed ask for a dialog when the statement raises an exception and for
                // the program not to end.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRrequeteSQL, strMissionBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }
        }

        public void SuppressionLigWithStruOneLineLettMissFactActPrev(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Deletes the current row's MissionActPrev record after a Yes/No confirmation whose
            // default button is Yes. It then removes the row from the grid. Nothing happens when
            // there is no current row.
            string szRrequeteSQL, szMessage;
            bool bSuppresssion = true;

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.grdDataGridFactActPrev.CurrentRow))
            {
                szMessage = "Confirmez-vous la suppression de cette ligne ?";
                if (!ClassesDAO.Library.bDialogMess(true, szMessage, "Office Billing Suite", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bSuppresssion = false;
                }
                if (bSuppresssion)
                {
                    // The row is copied into the buffer first, so vlNoEnregMct holds the record
                    // number of the line being deleted.
                    TransfertOneLineOnStruOneLineLettMissFactActPrevDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.grdDataGridFactActPrev.CurrentRow.Index);
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);

                    // The delete is filtered by record number, so exactly the record behind this
                    // row is targeted.
                    szRrequeteSQL = "Delete From MissionActPrev Where mctNoEnreg = ";
                    szRrequeteSQL = szRrequeteSQL + ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissFactActPrev.vlNoEnregMct, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRrequeteSQL, strMissionBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                    
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

                    // The grid row is removed only after the database statement has run and the
                    // base is closed, using the same current row index.
                    strMissionBudgetArg.grdDataGridFactActPrev.Rows.RemoveAt(strMissionBudgetArg.grdDataGridFactActPrev.CurrentRow.Index);
                }
            }
        }
    }
}
