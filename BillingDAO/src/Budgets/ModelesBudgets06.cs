/*
 * Shows and edits the list of planned activities linked to one model record in a nine-column
 * DataGridView, and keeps it in step with the ModeleActPrev table. Loading runs a join of
 * ModeleActPrev with Produits, copies each recordset row into the shared buffer
 * strModeleBudgetArg.strOneLineModeleFactActPrev, and then writes it into a grid row. Editing goes
 * the other way: a grid row is read into that same buffer, its New and Old product values are
 * compared, and a changed or never-saved line is validated and inserted or updated. After a save,
 * Old takes the New values and the row is written back. Since every operation reuses the one
 * buffer, each public entry point reloads it from the grid row it works on. Each database step
 * opens the connection through strArg and closes it with strTbaSql once that step is done.
 */
using System;
using ADODB;
using System.Windows.Forms;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Works on caller-owned StruModeleBudget and StruGestionModele values passed by ref, so the
    /// grid, recordset, line buffer and error marker it changes are the caller's. The model number
    /// comes from strGestionModeleArg.strMof.
    /// </summary>
    public class ModelesBudgets06
    {
        /// <summary>
        /// ArgumentsDAO and ClassesDAO come from the caller. The other four helpers are built from
        /// them in the constructor and kept for the life of the instance.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Builds the helper objects once here so that every method shares the same instances.
        /// </summary>
        public ModelesBudgets06(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(ArgumentsDAO, ClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
        }

        /// <summary>
        /// Rebuilds the grid's columns in a fixed order: 0 new activity code, 1 label, 2 old code,
        /// 3 ModeleActPrev number, 4 ModeleActPrev guid, 5 and 6 new product number and guid, 7 and
        /// 8 old product number and guid. Every Transfert method reads and writes cells by these
        /// positions. Inserting or reordering a column therefore shifts all of them.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForModeleFactActPrev(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            DataGridViewColumn dataGridViewColumn;
            var strColorGridLoc = new StruColorGrid();

            strColorGridLoc.Initialize();
            // Fills the local colour set from the collaborator table. Only
            // colorZoneWithClickDroitSeul is used, as the back colour of the two visible columns.
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strModeleBudgetArg.strArg, ref strColorGridLoc, true);

            // Rows are cleared before columns, which leaves an empty grid. Loading relies on this,
            // because it numbers new rows from 0.
            strModeleBudgetArg.grdDataGridFactActPrev.Rows.Clear();
            strModeleBudgetArg.grdDataGridFactActPrev.Columns.Clear();
            strModeleBudgetArg.grdDataGridFactActPrev.MultiSelect = false;
            // With adding rows turned off, the grid has no placeholder new row. So the last row
            // index always points to a real line, which the add method relies on.
            strModeleBudgetArg.grdDataGridFactActPrev.AllowUserToAddRows = false;
            strModeleBudgetArg.grdDataGridFactActPrev.AllowUserToDeleteRows = false;
            strModeleBudgetArg.grdDataGridFactActPrev.AllowUserToOrderColumns = false;
            strModeleBudgetArg.grdDataGridFactActPrev.AllowUserToResizeRows = false;

            strModeleBudgetArg.grdDataGridFactActPrev.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            strModeleBudgetArg.grdDataGridFactActPrev.Columns.Add("coloCodeProduitActiviteNew", "Code activité prévue");
            dataGridViewColumn = strModeleBudgetArg.grdDataGridFactActPrev.Columns[0];
            // Whether the code column shows depends on a setting looked up for the ModeleMission
            // entry mode. The label column, by contrast, is always visible.
            dataGridViewColumn.Visible = (bool)RenvQrySelectCtrl01.bColumnCodeActInFirstPosition(strModeleBudgetArg.strArg, EnumSaisieCodeActivite.ModeleMission);
            dataGridViewColumn.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref dataGridViewColumn, strColorGridLoc.colorZoneWithClickDroitSeul, false);
            dataGridViewColumn.Width = 250;

            strModeleBudgetArg.grdDataGridFactActPrev.Columns.Add("coloLibelleActiviteNew", "Activité prévue");
            dataGridViewColumn = strModeleBudgetArg.grdDataGridFactActPrev.Columns[1];
            dataGridViewColumn.Visible = true;
            dataGridViewColumn.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref dataGridViewColumn, strColorGridLoc.colorZoneWithClickDroitSeul, false);
            dataGridViewColumn.Width = 300;

            // Hidden copy of the code as loaded or last saved. bLigneModifiee compares it with
            // column 0 to detect a pending change.
            strModeleBudgetArg.grdDataGridFactActPrev.Columns.Add("coloCodeProduitActiviteOld", "CodeProduitActiviteOld");
            dataGridViewColumn = strModeleBudgetArg.grdDataGridFactActPrev.Columns[2];
            dataGridViewColumn.Visible = false;
            dataGridViewColumn.ReadOnly = true;

            // Columns 3 and 4 hold the ModeleActPrev key. A value of 0 in column 3 marks a line
            // that has not been saved yet.
            strModeleBudgetArg.grdDataGridFactActPrev.Columns.Add("coloNoEnregMoa", "NoEnregMoa");
            dataGridViewColumn = strModeleBudgetArg.grdDataGridFactActPrev.Columns[3];
            dataGridViewColumn.Visible = false;
            dataGridViewColumn.ReadOnly = true;

            strModeleBudgetArg.grdDataGridFactActPrev.Columns.Add("coloRefGuidMoa", "CodeRefGuidMoa");
            dataGridViewColumn = strModeleBudgetArg.grdDataGridFactActPrev.Columns[4];
            dataGridViewColumn.Visible = false;
            dataGridViewColumn.ReadOnly = true;

            // Columns 5 and 6 hold the product now chosen. Columns 7 and 8 hold the product last
            // stored, and are used in the same way as column 2.
            strModeleBudgetArg.grdDataGridFactActPrev.Columns.Add("coloNoEnregPrdNew", "NoEnregPrdNew");
            dataGridViewColumn = strModeleBudgetArg.grdDataGridFactActPrev.Columns[5];
            dataGridViewColumn.Visible = false;
            dataGridViewColumn.ReadOnly = true;

            strModeleBudgetArg.grdDataGridFactActPrev.Columns.Add("coloRefGuidPrdNew", "RefGuidPrdNew");
            dataGridViewColumn = strModeleBudgetArg.grdDataGridFactActPrev.Columns[6];
            dataGridViewColumn.Visible = false;
            dataGridViewColumn.ReadOnly = true;

            strModeleBudgetArg.grdDataGridFactActPrev.Columns.Add("coloNoEnregPrdOld", "NoEnregPrdOld");
            dataGridViewColumn = strModeleBudgetArg.grdDataGridFactActPrev.Columns[7];
            dataGridViewColumn.Visible = false;
            dataGridViewColumn.ReadOnly = true;

            strModeleBudgetArg.grdDataGridFactActPrev.Columns.Add("coloRefGuidPrdOld", "RefGuidPrdOld");
            dataGridViewColumn = strModeleBudgetArg.grdDataGridFactActPrev.Columns[8];
            dataGridViewColumn.Visible = false;
            dataGridViewColumn.ReadOnly = true;
        }

        /// <summary>
        /// Builds the load query. Because of the inner join, ModeleActPrev rows whose product is
        /// not found in Produits are left out. Ordering by label, then by moaNoEnreg, keeps the
        /// order of lines with the same label stable between loads. The model number is formatted
        /// into the Where clause by szRenvNbreSQLInteger.
        /// </summary>
        private string szRenvQryForTableauGeneriqueForModeleFactActPrev(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            string szRenvQryLoc;

            szRenvQryLoc = "Select Moa01.*, Prd01.* ";
            szRenvQryLoc += "From ModeleActPrev As Moa01 ";
            szRenvQryLoc += "Inner Join Produits As Prd01 On (Moa01.moaNoEnregPrd = Prd01.prdNoEnreg) ";
            szRenvQryLoc += "Where Moa01.moaNoEnregMof = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionModeleArg.strMof.vlMofNoEnreg, false);
            szRenvQryLoc += " Order By Prd01.prdLibelleProduit, Moa01.moaNoEnreg";

            return szRenvQryLoc;
        }

        /// <summary>
        /// Copies the current recordset row into the line buffer. New and Old receive the same
        /// product code, number and guid. As a result, a line that has just been loaded counts as
        /// unchanged in bLigneModifiee.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineModeleFactActPrev(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            strModeleBudgetArg.strOneLineModeleFactActPrev.vlNoEnregMoa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "moaNoEnreg");
            strModeleBudgetArg.strOneLineModeleFactActPrev.szRefGuidMoa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "moaGuid");
            strModeleBudgetArg.strOneLineModeleFactActPrev.szLibelleActiviteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "prdLibelleProduit");
            strModeleBudgetArg.strOneLineModeleFactActPrev.szCodeProduitActiviteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "prdCodeProduit");
            strModeleBudgetArg.strOneLineModeleFactActPrev.szCodeProduitActiviteOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "prdCodeProduit");
            strModeleBudgetArg.strOneLineModeleFactActPrev.vlNoEnregPrdNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "prdNoEnreg");
            strModeleBudgetArg.strOneLineModeleFactActPrev.szRefGuidPrdNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "prdGuid");
            strModeleBudgetArg.strOneLineModeleFactActPrev.vlNoEnregPrdOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "prdNoEnreg");
            strModeleBudgetArg.strOneLineModeleFactActPrev.szRefGuidPrdOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "prdGuid");
        }

        /// <summary>
        /// Undoes a pending product change by copying the Old code, number and guid back onto New.
        /// The label is left untouched.
        /// </summary>
        private void RemettreOldValuesOnStruOneLineModeleFactActPrev(ref StruOneLineModeleFactActPrev strOneLineModeleFactActPrevArg)
        {
            strOneLineModeleFactActPrevArg.szCodeProduitActiviteNew = strOneLineModeleFactActPrevArg.szCodeProduitActiviteOld;
            strOneLineModeleFactActPrevArg.vlNoEnregPrdNew = strOneLineModeleFactActPrevArg.vlNoEnregPrdOld;
            strOneLineModeleFactActPrevArg.szRefGuidPrdNew = strOneLineModeleFactActPrevArg.szRefGuidPrdOld;
        }

        /// <summary>
        /// Marks the buffer as saved by making Old equal New. After this, bLigneModifiee returns
        /// false until the product changes again.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineModeleFactActPrev(ref StruOneLineModeleFactActPrev strOneLineModeleFactActPrevArg)
        {
            strOneLineModeleFactActPrevArg.szCodeProduitActiviteOld = strOneLineModeleFactActPrevArg.szCodeProduitActiviteNew;
            strOneLineModeleFactActPrevArg.vlNoEnregPrdOld = strOneLineModeleFactActPrevArg.vlNoEnregPrdNew;
            strOneLineModeleFactActPrevArg.szRefGuidPrdOld = strOneLineModeleFactActPrevArg.szRefGuidPrdNew;
        }

        /// <summary>
        /// Loads one grid row into the line buffer, using the column positions set in CreeColonnes.
        /// The number cells are first formatted with the decimal separator and then converted to
        /// integers, so empty cells go through the library's conversion rather than a direct cast.
        /// lRowIndexArg must be a valid row index.
        /// </summary>
        private void TransfertOneLineOnStruOneLineModeleFactActPrevDataGrid(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int lRowIndexArg)
        {
            strModeleBudgetArg.strOneLineModeleFactActPrev.szLibelleActiviteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[1].Value, true);
            strModeleBudgetArg.strOneLineModeleFactActPrev.szCodeProduitActiviteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[0].Value, true);
            strModeleBudgetArg.strOneLineModeleFactActPrev.szCodeProduitActiviteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[2].Value, true);
            strModeleBudgetArg.strOneLineModeleFactActPrev.vlNoEnregPrdNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[5].Value), true);
            strModeleBudgetArg.strOneLineModeleFactActPrev.szRefGuidPrdNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[6].Value, true);
            strModeleBudgetArg.strOneLineModeleFactActPrev.vlNoEnregMoa = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[3].Value), true);
            strModeleBudgetArg.strOneLineModeleFactActPrev.szRefGuidMoa = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[4].Value, true);
            strModeleBudgetArg.strOneLineModeleFactActPrev.vlNoEnregPrdOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[7].Value), true);
            strModeleBudgetArg.strOneLineModeleFactActPrev.szRefGuidPrdOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[8].Value, true);
        }

        /// <summary>
        /// Writes the whole line buffer into one grid row, hidden key columns included. It is the
        /// reverse of the method above, and it uses the same column positions.
        /// </summary>
        private void TransfertStruOneLineModeleFactActPrevOnOneLineDataGrid(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int lRowIndexArg)
        {
            strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[1].Value = strModeleBudgetArg.strOneLineModeleFactActPrev.szLibelleActiviteNew;
            strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[0].Value = strModeleBudgetArg.strOneLineModeleFactActPrev.szCodeProduitActiviteNew;
            strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[2].Value = strModeleBudgetArg.strOneLineModeleFactActPrev.szCodeProduitActiviteOld;
            strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[5].Value = strModeleBudgetArg.strOneLineModeleFactActPrev.vlNoEnregPrdNew;
            strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[6].Value = strModeleBudgetArg.strOneLineModeleFactActPrev.szRefGuidPrdNew;
            strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[3].Value = strModeleBudgetArg.strOneLineModeleFactActPrev.vlNoEnregMoa;
            strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[4].Value = strModeleBudgetArg.strOneLineModeleFactActPrev.szRefGuidMoa;
            strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[7].Value = strModeleBudgetArg.strOneLineModeleFactActPrev.vlNoEnregPrdOld;
            strModeleBudgetArg.grdDataGridFactActPrev.Rows[lRowIndexArg].Cells[8].Value = strModeleBudgetArg.strOneLineModeleFactActPrev.szRefGuidPrdOld;
        }

        /// <summary>
        /// Reports a change when the code, the product number or the product guid differs between
        /// Old and New. Each side is passed through szNullVide or lNullZero before the comparison.
        /// The checks stop at the first difference. The label is not compared. Example: codes A1
        /// and A1, old product 5 and new product 7: the second check sets true.
        /// </summary>
        private bool bLigneModifieeForModeleFactActPrevDataGrid(ref StruOneLineModeleFactActPrev strOneLineModeleFactActPrevArg)
        {
            bool bRetourLoc;

            bRetourLoc = false;

            // Each later test runs only while no difference has been found, so the order of the
            // tests does not change the result.
            if (!bRetourLoc)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineModeleFactActPrevArg.szCodeProduitActiviteOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineModeleFactActPrevArg.szCodeProduitActiviteNew))
                {
                    bRetourLoc = true;
                }
            }

            if (!bRetourLoc)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineModeleFactActPrevArg.vlNoEnregPrdOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineModeleFactActPrevArg.vlNoEnregPrdNew))
                {
                    bRetourLoc = true;
                }
            }

            if (!bRetourLoc)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineModeleFactActPrevArg.szRefGuidPrdOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineModeleFactActPrevArg.szRefGuidPrdNew))
                {
                    bRetourLoc = true;
                }
            }

            return bRetourLoc;
        }

        /// <summary>
        /// Reloads the grid from the database for the current model. Columns are rebuilt first,
        /// which also empties the grid. The connection is opened before the recordset that uses it.
        /// The recordset and the connection are closed even when no row is found.
        /// </summary>
        public void ChargerTableauGeneriqueForModeleFactActPrevForForm(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            string szRequeteLoc;
            bool bLectureOkLoc;
            long lLoop;

            this.CreeColonnesTableauGeneriqueForModeleFactActPrev(ref strModeleBudgetArg, ref strGestionModeleArg);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg);

            szRequeteLoc = szRenvQryForTableauGeneriqueForModeleFactActPrev(ref strModeleBudgetArg, ref strGestionModeleArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strModeleBudgetArg.rcdMod, szRequeteLoc, strModeleBudgetArg.strArg);

            // The RecordCount test skips MoveFirst on an empty result. After that, the loop ends
            // on EOF.
            if (strModeleBudgetArg.rcdMod.RecordCount > 0)
            {
                strModeleBudgetArg.rcdMod.MoveFirst();
                lLoop = 0L;
                // lIndiceLigne follows the row that Rows.Add just created, because the grid was
                // emptied beforehand. After the loop it equals the number of rows loaded.
                strModeleBudgetArg.lIndiceLigne = 0;
                while (lLoop == 0L)
                {
                    if (!(bool)strModeleBudgetArg.rcdMod.EOF)
                    {
                        strModeleBudgetArg.grdDataGridFactActPrev.Rows.Add();

                        this.TransfertOneEnregRcdOnStruOneLineModeleFactActPrev(ref strModeleBudgetArg, ref strGestionModeleArg);

                        // The buffer must be filled from the recordset before this call, because
                        // this call copies it into the new row.
                        this.TransfertStruOneLineModeleFactActPrevOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, strModeleBudgetArg.lIndiceLigne);

                        strModeleBudgetArg.rcdMod.MoveNext();
                        strModeleBudgetArg.lIndiceLigne += 1;
                    }
                    else
                    {
                        lLoop = 1L;
                    }
                }
            }

            strModeleBudgetArg.rcdMod.Close();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Opens the product picker and applies the choice to the line at lRowIndexArg. It returns
        /// false if the dialog is cancelled, if no product number is returned, or if the product is
        /// already used by another line of this model. On success, the row is updated and saved at
        /// once. The line buffer must already describe that row, because its vlNoEnregMoa is used
        /// in the duplicate check.
        /// </summary>
        private bool bAppelChoixActiviteModeleFactActPrev01(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, EnumCodeProduitSaisie enumCodeProduitSaisieArg,
                                                            int lRowIndexArg, bool bAddLineArg)
        {
            var Frm = new FrmChoixProduit02(ArgumentsDAO, ClassesDAO);
            var tbl = new TableProduits();
            var tblPrdTer = new TableProduitTer();
            var tblPrdAutre = new TableProduitAutre();

            string szMessLoc;
            bool bRetourLoc = true;

            // The picker filter values are fixed for this grid. Only the entry mode given by
            // enumCodeProduitSaisieArg varies from one caller to another.
            Frm.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.ModeleMission;

            Frm.gEnumCodeProduitSaisie = enumCodeProduitSaisieArg;
            Frm.gszCodeCategorieVpdFrm = "TP";
            Frm.gviChoixVerrouProduitVpdFrm = 1;
            Frm.gviChoixLettMissTravMissVpdFrm = 3;
            Frm.gviChoixInterneExterneVpdFrm = 3;
            Frm.gbAvecProduitsVerrouillesVpdFrm = false;
            Frm.gbWithOnlyActivitesLettreMissionVpdFrm = false;
            Frm.gbAvecProduitIndefiniVpdFrm = false;
            Frm.gbChoixProduitObligatoireVpdFrm = true;

            Frm.ShowDialog();

            // A product number of 0, after lNullZero, counts as no selection, even when the dialog
            // was validated.
            if (!Frm.gbValiderResFrm || ClassesDAO.CopyLibrary.lNullZero(Frm.gvlNoEnregProduitSelectionneResFrm) == 0)
            {
                bRetourLoc = false;
            }

            if ((bool)bRetourLoc)
            {
                // The connection is opened only for the lookups below. It is closed at the end of
                // this block, whether or not a duplicate is found.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg);

                tbl.vlPrdNoEnreg = Frm.gvlNoEnregProduitSelectionneResFrm;
                // Loads the chosen product into tbl. Its label, code, number and guid then fill
                // the New values of the line.
                ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strModeleBudgetArg.strArg, tbl, tblPrdTer, tblPrdAutre);

                // strMoa serves as the search key: this model plus the chosen product.
                strModeleBudgetArg.strMoa.vlMoaNoEnregMof = strGestionModeleArg.strMof.vlMofNoEnreg;
                strModeleBudgetArg.strMoa.vlMoaNoEnregPrd = tbl.vlPrdNoEnreg;

                if (ClassesDAO.RechEnregTables.bRechEnregTableModeleActPrevWithNoEnregMofAndPrd(strModeleBudgetArg.strArg, strModeleBudgetArg.strMoa))
                {
                    if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strMoa.vlMoaNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModeleFactActPrev.vlNoEnregMoa))
                    {
                        szMessLoc = "Cette activité existe déjà dans la liste des activités prévues.\r\n";

                        // The message wording follows bAddLineArg, which tells whether the line is
                        // being added or changed.
                        if (bAddLineArg)
                        {
                            szMessLoc += "Ajout impossible.";
                        }
                        else
                        {
                            szMessLoc += "Modification de l'activité impossible.";
                        }

                        // The first argument is true, so this message is always shown, unlike the
                        // validation message that depends on bDialogMessArg.
                        ClassesDAO.CopyLibrary.DialogMess((bool)true, szMessLoc, "Sage Gestion Cabinet Experts");

                        bRetourLoc = false;
                    }
                }

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
            }

            if ((bool)bRetourLoc)
            {
                // Records the product just chosen in strModeleBudgetArg for the caller's later
                // use.
                strModeleBudgetArg.vlNoEnregPrdVpdForActivitesPriberelAdd = tbl.vlPrdNoEnreg;

                strModeleBudgetArg.strOneLineModeleFactActPrev.szLibelleActiviteNew = tbl.vszPrdLibelleProduit;
                strModeleBudgetArg.strOneLineModeleFactActPrev.szCodeProduitActiviteNew = tbl.vszPrdCodeProduit;
                strModeleBudgetArg.strOneLineModeleFactActPrev.vlNoEnregPrdNew = tbl.vlPrdNoEnreg;
                strModeleBudgetArg.strOneLineModeleFactActPrev.szRefGuidPrdNew = tbl.vszPrdGuid;

                // The grid row must receive the New values first. bTesterOneLine reads the row
                // again, finds that New no longer matches the Old values kept in columns 2, 7 and
                // 8, and saves without showing dialogs.
                this.TransfertStruOneLineModeleFactActPrevOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);

                this.bTesterOneLineForForModeleFactActPrev01(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, false);
            }

            return bRetourLoc;
        }

        /// <summary>
        /// Runs on a mouse click in a cell. Columns 0 and 1 open the picker by code or by label,
        /// and any other column does nothing. The row is loaded into the buffer first, so the
        /// picker sees that row's ModeleActPrev number.
        /// </summary>
        public void AppelFenetresChoixForModeleFactActPrev01(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg,
                                                        int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            this.TransfertOneLineOnStruOneLineModeleFactActPrevDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);

            switch (iColumnIndexArg)
            {
                case 0:
                    bAppelChoixActiviteModeleFactActPrev01(ref strModeleBudgetArg, ref strGestionModeleArg, EnumCodeProduitSaisie.CodeLibelle, lRowIndexArg, false);
                    break;
                case 1:
                    this.bAppelChoixActiviteModeleFactActPrev01(ref strModeleBudgetArg, ref strGestionModeleArg, EnumCodeProduitSaisie.Libelle, lRowIndexArg, false);
                    break;
            }
        }

        /// <summary>
        /// Runs after a cell is validated. The picker opens only when the row differs from its
        /// saved state and the validated text cell is now empty. An unchanged row is left alone.
        /// </summary>
        public void dtgViewForModeleFactActPrevCellValidated01(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg,
                                                                 int lRowIndexArg, int iColumnIndexArg)
        {
            // These product tables are created here but are not passed to any call in this method.
            var tblPrd = new TableProduits();
            var tblPrdTer = new TableProduitTer();
            var tblPrdAutre = new TableProduitAutre();
            var tblCatFam = new TableCategorieFamille();

            bool bMajDatasLoc = true;

            this.TransfertOneLineOnStruOneLineModeleFactActPrevDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);

            if (!this.bLigneModifieeForModeleFactActPrevDataGrid(ref strModeleBudgetArg.strOneLineModeleFactActPrev))
            {
                bMajDatasLoc = false;
            }

            if (bMajDatasLoc)
            {
                switch (iColumnIndexArg)
                {
                    case 0:
                        if (ClassesDAO.CopyLibrary.szNullVide(strModeleBudgetArg.strOneLineModeleFactActPrev.szCodeProduitActiviteNew) == "")
                        {
                            this.bAppelChoixActiviteModeleFactActPrev01(ref strModeleBudgetArg, ref strGestionModeleArg, EnumCodeProduitSaisie.CodeLibelle,
                                                                        lRowIndexArg, false);
                        }
                        break;
                    case 1:
                        if (ClassesDAO.CopyLibrary.szNullVide(strModeleBudgetArg.strOneLineModeleFactActPrev.szLibelleActiviteNew) == "")
                        {
                            this.bAppelChoixActiviteModeleFactActPrev01(ref strModeleBudgetArg, ref strGestionModeleArg, EnumCodeProduitSaisie.Libelle,
                                                                        lRowIndexArg, false);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// A line is valid only if both its activity code and its label are non-empty. On failure,
        /// a message is displayed subject to bDialogMessArg and lNoZoneInError is set to 1, which
        /// marks the activity as the zone in error. Returns true when both values are present.
        /// </summary>
        private bool bTesterDatasActivitesModeleFactActPrev(ref StruOneLineModeleFactActPrev strOneLineModeleFactActPrevArg,
                                                    ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg,
                                                    int lRowIndexArg, bool bDialogMessArg)
        {
            bool bRetourLoc = true;

            if (bRetourLoc)
            {
                if ((ClassesDAO.CopyLibrary.szNullVide(strOneLineModeleFactActPrevArg.szCodeProduitActiviteNew) == "") ||
                (ClassesDAO.CopyLibrary.szNullVide(strOneLineModeleFactActPrevArg.szLibelleActiviteNew) == ""))
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner une activité.", "Sage Gestion Cabinet Experts");

                    bRetourLoc = false;

                    strModeleBudgetArg.lNoZoneInError = 1;
                }
            }

            return bRetourLoc;
        }

        /// <summary>
        /// Writes the line buffer to ModeleActPrev. A ModeleActPrev number of 0 leads to an insert,
        /// otherwise to an update. The caller must have opened the connection. Afterwards, the
        /// buffer holds the stored number and guid, so the grid can show them.
        /// </summary>
        private void EnregOneLineForModeleFactActPrev01(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            var tbl = new TableModeleActPrev();
            string szGuidLoc;

            // tbl is reset first, so fields that are not set below do not keep values from earlier
            // use.
            RazStructTables.RazStruTableModeleActPrev(tbl);

            tbl.vlMoaNoEnreg = strModeleBudgetArg.strOneLineModeleFactActPrev.vlNoEnregMoa;
            tbl.vlMoaNoEnregMof = strGestionModeleArg.strMof.vlMofNoEnreg;
            tbl.vszMoaRefGuidMof = strGestionModeleArg.strMof.vszMofGuid;
            tbl.vlMoaNoEnregPrd = strModeleBudgetArg.strOneLineModeleFactActPrev.vlNoEnregPrdNew;
            tbl.vszMoaRefGuidPrd = strModeleBudgetArg.strOneLineModeleFactActPrev.szRefGuidPrdNew;

            // New line: a GUID is generated and the record is inserted. The record is then read
            // back by that GUID to learn the number the database assigned. A new record has no
            // number to search by before this point.
            if (ClassesDAO.CopyLibrary.lNullZero(tbl.vlMoaNoEnreg) == 0)
            {
                szGuidLoc = ClassesDAO.CopyLibrary.szCreateGUID(true);
                tbl.vszMoaGuid = szGuidLoc;
                ReecritAjoutEnreg01.AddEnregInTableModeleActPrev(ref strModeleBudgetArg.strArg, ref tbl);

                strModeleBudgetArg.strMoa.vszMoaGuid = szGuidLoc;
                // strMoa is reused as the lookup buffer. Its number is then copied into tbl, so
                // the update below targets the inserted record.
                ClassesDAO.RechEnregTables.bRechEnregTableModeleActPrevWithGuid(strModeleBudgetArg.strArg, strModeleBudgetArg.strMoa);
                tbl.vlMoaNoEnreg = strModeleBudgetArg.strMoa.vlMoaNoEnreg;
            }
            else
            {
                szGuidLoc = strModeleBudgetArg.strOneLineModeleFactActPrev.szRefGuidMoa;
            }

            // The update runs for both new and existing lines. A fresh insert is therefore written
            // a second time with the same fields.
            ReecritAjoutEnreg01.bUpdateEnregTableModeleActPrev(ref strModeleBudgetArg.strArg, ref tbl);
            // Reading the record again by number fills tbl with the stored guid, which is then
            // copied into the buffer.
            ClassesDAO.RechEnregTables.bRechEnregTableModeleActPrevWithNoEnreg(strModeleBudgetArg.strArg, tbl);

            strModeleBudgetArg.strOneLineModeleFactActPrev.vlNoEnregMoa = tbl.vlMoaNoEnreg;
            strModeleBudgetArg.strOneLineModeleFactActPrev.szRefGuidMoa = tbl.vszMoaGuid;
        }

        /// <summary>
        /// Validates and saves the row at lRowIndexArg when it needs it: either its product
        /// changed, or it has no ModeleActPrev number yet, as with a freshly added row. It returns
        /// the result of the validation, and true when nothing needs saving. bDialogMessArg
        /// controls whether a validation message is shown.
        /// </summary>
        public bool bTesterOneLineForForModeleFactActPrev01(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg,
                                                        int lRowIndexArg, bool bDialogMessArg)
        {
            bool bTestDatasLoc;
            bool bOneLineUpdatedLoc = false;

            bTestDatasLoc = true;

            this.TransfertOneLineOnStruOneLineModeleFactActPrevDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);

            if ((bool)this.bLigneModifieeForModeleFactActPrevDataGrid(ref strModeleBudgetArg.strOneLineModeleFactActPrev))
            {
                bOneLineUpdatedLoc = true;
            }
            else if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModeleFactActPrev.vlNoEnregMoa) == 0)
            {
                bOneLineUpdatedLoc = true;
            }

            // A row that is already saved and unchanged skips both validation and database work.
            if ((bool)bOneLineUpdatedLoc)
            {
                bTestDatasLoc = this.bTesterDatasActivitesModeleFactActPrev(ref strModeleBudgetArg.strOneLineModeleFactActPrev,
                                                                       ref strModeleBudgetArg, ref strGestionModeleArg,
                                                                       lRowIndexArg, bDialogMessArg);
                if ((bool)bTestDatasLoc)
                {
                    // The connection is opened here because EnregOneLine expects an open
                    // connection, and it is closed after the grid is updated.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg);
                    this.EnregOneLineForModeleFactActPrev01(ref strModeleBudgetArg, ref strGestionModeleArg);

                    // Old is set from New before the row is written back. Columns 2, 7 and 8 then
                    // match the saved product, and the row no longer counts as changed.
                    this.SetNewValuesToOldValuesOnStruOneLineModeleFactActPrev(ref strModeleBudgetArg.strOneLineModeleFactActPrev);
                    this.TransfertStruOneLineModeleFactActPrevOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
                }
            }

            return bTestDatasLoc;
        }

        /// <summary>
        /// Adds a line. The current row is validated and saved first, with messages shown, and a
        /// row that fails blocks the add. Otherwise the buffer is reset, an empty row is appended,
        /// and the picker opens in add mode. The empty row is removed if no product is accepted.
        /// Rows.Count above 0 assumes that CurrentRow is set.
        /// </summary>
        public bool bAddOneLineInDataGridPriberelWithStruOneLineModeleFactActPrev(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            int lNoRowLoc;
            bool bRetourLoc;

            if (strModeleBudgetArg.grdDataGridFactActPrev.Rows.Count > 0)
            {
                bRetourLoc = this.bTesterOneLineForForModeleFactActPrev01(ref strModeleBudgetArg, ref strGestionModeleArg,
                                                                    strModeleBudgetArg.grdDataGridFactActPrev.CurrentRow.Index, true);
            }
            else
            {
                bRetourLoc = true;
            }

            if ((bool)bRetourLoc)
            {
                // The buffer is reset so that the duplicate check and the save do not reuse the
                // key of the previously current row.
                strModeleBudgetArg.strOneLineModeleFactActPrev.Initialize();

                strModeleBudgetArg.grdDataGridFactActPrev.Rows.Add();
                // GetLastRow with None returns the last row in the grid, which is the one just
                // added, since the grid has no placeholder new row.
                lNoRowLoc = strModeleBudgetArg.grdDataGridFactActPrev.Rows.GetLastRow(DataGridViewElementStates.None);
                if (!(bool)this.bAppelChoixActiviteModeleFactActPrev01(ref strModeleBudgetArg, ref strGestionModeleArg, EnumCodeProduitSaisie.NonDefini,
                                                                        lNoRowLoc, true))
                {
                    strModeleBudgetArg.grdDataGridFactActPrev.Rows.RemoveAt(lNoRowLoc);
                }
            }

            return bRetourLoc;
        }

        /// <summary>
        /// After a confirmation whose default answer is No, deletes every ModeleActPrev record of
        /// the current model with a single SQL statement. The grid rows are not touched by this
        /// method.
        /// </summary>
        public void SuppressionAllLinesWithStruOneLineModeleFactActPrev(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            string szSql;

            string szMessLoc;

            bool bRetourLoc = true;

            // Forms01 only supplies the confirmation text used for clearing the grid.
            var Forms01 = new Forms01(ArgumentsDAO, ClassesDAO);

            szMessLoc = Forms01.szRenvMessRazAllDatasInGridFrm((bool)true);
            if (!ClassesDAO.Library.bDialogMess(true, szMessLoc, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
            {
                bRetourLoc = false;
            }

            if ((bool)bRetourLoc)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg);

                szSql = "Delete From ModeleActPrev Where moaNoEnregMof = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionModeleArg.strMof.vlMofNoEnreg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strModeleBudgetArg.strArg.strTbaSql);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Deletes the current row, from the table and then from the grid, after a confirmation
        /// whose default answer is Yes. Nothing happens when no row is current.
        /// </summary>
        public void SuppressionLigWithStruOneLineModeleFactActPrev(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            string szSql;

            string szMessLoc;

            bool bRetourLoc = true;

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strModeleBudgetArg.grdDataGridFactActPrev.CurrentRow) == false)
            {
                szMessLoc = "Confirmez-vous la suppression de cette ligne ?";
                if (!ClassesDAO.Library.bDialogMess(true, szMessLoc, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bRetourLoc = false;
                }

                if ((bool)bRetourLoc)
                {
                    // The row is loaded into the buffer to get its ModeleActPrev number, which is
                    // the key of the Delete statement.
                    TransfertOneLineOnStruOneLineModeleFactActPrevDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, strModeleBudgetArg.grdDataGridFactActPrev.CurrentRow.Index);

                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg);

                    szSql = "Delete From ModeleActPrev Where moaNoEnreg = ";
                    szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModeleFactActPrev.vlNoEnregMoa, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strModeleBudgetArg.strArg.strTbaSql);

                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);

                    // The grid row is removed only after the Delete statement has run. A failing
                    // statement therefore leaves the row in place.
                    strModeleBudgetArg.grdDataGridFactActPrev.Rows.RemoveAt(strModeleBudgetArg.grdDataGridFactActPrev.CurrentRow.Index);
                }
            }
        }
    }
}
