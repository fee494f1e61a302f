/*
 * Loads, tracks, checks and saves the tiered flat-rate price lines of a product's tariff period,
 * shown in a WinForms grid. Loading the periods fills the period grid, reads the first period row
 * into the shared period record and fills the price grid from ValeursProduitsForfLig for that
 * period's id. Cell edits are read back and compared with hidden copies of the loaded values to
 * raise a modified flag. Saving copies the period grid and the price grid into temporary tables
 * keyed by the user id and the code "TEC_FOAC", checks the tiers there, then runs a stored
 * procedure for the selected period. All state travels in the StruGestProdLoadForm passed by ref:
 * grids, recordsets, current period, current line and flags.
 */
using System;
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using Database = CalneLia.BillingCore.Database;

namespace BillingDAO.DatasHistoCollEntiteProduits
{
    /// <summary>
    /// Logic for the tiered price grid, for valorisation types 1 and 2; every method works on the
    /// caller's StruGestProdLoadForm rather than on fields of its own.
    /// </summary>
    public class GestionCodeProduit12
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the shared libraries (Library, LibraryBdd, CopyLibrary) and to the
        /// sibling classes GestionCodeProduit01, 02 and 13 that handle the period grid.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Grid helper used here for colours, column back colours and moving the current cell.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Keeps the two shared objects and builds each helper with the same pair, so all of them
        /// work on the same arguments and libraries.
        /// </summary>
        public GestionCodeProduit12(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Builds the eleven-column layout of the price grid once: 0 tranche (read-only), 1 and 2
        /// minimum and maximum counts, 3 and 4 sale and cost prices, 5 to 10 hidden. The
        /// bTableauTarifConstruit flag makes later calls do nothing, so the layout is only rebuilt
        /// after that flag is reset outside this method.
        /// </summary>
        private void CreeColonnesTableauTarifForfaitaireDegrAndVolu(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            DataGridViewColumn colonne;
            // Filled below from the colour settings; only its colorZoneEditableSeule value is
            // used, as the back colour of the editable columns.
            StruColorGrid strColorGrid = new StruColorGrid();

            if (!strGestProdLoadFormArg.bTableauTarifConstruit)
            {

                // The colour record is initialised before the helper fills it, so any value the
                // helper leaves untouched starts from a known state.
                strColorGrid.Initialize();
                DataGridView01.RensStruColorGridWithTableCollaborateurs(strGestProdLoadFormArg.strArg, ref strColorGrid, true);

                // Rows are cleared before columns, and both before the first column is added, so a
                // rebuild never mixes the old layout with the new one.
                strGestProdLoadFormArg.grdDataGridTarif.Rows.Clear();
                strGestProdLoadFormArg.grdDataGridTarif.Columns.Clear();

                // Users can neither add nor delete rows, so the row count only changes through the
                // loading code, and row i always stands for tranche i + 1 as loaded.
                strGestProdLoadFormArg.grdDataGridTarif.MultiSelect = false;
                strGestProdLoadFormArg.grdDataGridTarif.AllowUserToAddRows = false;
                strGestProdLoadFormArg.grdDataGridTarif.AllowUserToDeleteRows = false;
                strGestProdLoadFormArg.grdDataGridTarif.AllowUserToOrderColumns = false;
                strGestProdLoadFormArg.grdDataGridTarif.AllowUserToResizeRows = false;

                strGestProdLoadFormArg.grdDataGridTarif.Columns.Add("coloNoTranche", "Tranche");
                colonne = strGestProdLoadFormArg.grdDataGridTarif.Columns[0];
                colonne.Visible = true;
                colonne.ReadOnly = true;
                // Both valorisation types add the same two integer columns, shown with "F0" (no
                // decimals). The fixed indices 3 to 10 used below count on this switch having
                // added columns 1 and 2.
                switch (strGestProdLoadFormArg.vlVpfTypeValorisation)
                {
                    case 1:

                        strGestProdLoadFormArg.grdDataGridTarif.Columns.Add("coloNombreMin", "Nombre min");
                        colonne = strGestProdLoadFormArg.grdDataGridTarif.Columns[1];
                        colonne.Visible = true;
                        colonne.ReadOnly = false;
                        DataGridView01.SetBackColorToColumnGrid(ref colonne, strColorGrid.colorZoneEditableSeule, false);
                        colonne.DefaultCellStyle.Format = "F0";

                        strGestProdLoadFormArg.grdDataGridTarif.Columns.Add("coloNombreMax", "Nombre max");
                        colonne = strGestProdLoadFormArg.grdDataGridTarif.Columns[2];
                        colonne.Visible = true;
                        colonne.ReadOnly = false;
                        DataGridView01.SetBackColorToColumnGrid(ref colonne, strColorGrid.colorZoneEditableSeule, false);
                        colonne.DefaultCellStyle.Format = "F0";

                        break;

                    case 2:

                        strGestProdLoadFormArg.grdDataGridTarif.Columns.Add("coloNombreMin", "Nombre min");
                        colonne = strGestProdLoadFormArg.grdDataGridTarif.Columns[1];
                        colonne.Visible = true;
                        colonne.ReadOnly = false;
                        DataGridView01.SetBackColorToColumnGrid(ref colonne, strColorGrid.colorZoneEditableSeule, false);
                        colonne.DefaultCellStyle.Format = "F0";

                        strGestProdLoadFormArg.grdDataGridTarif.Columns.Add("coloNombreMax", "Nombre max");
                        colonne = strGestProdLoadFormArg.grdDataGridTarif.Columns[2];
                        colonne.Visible = true;
                        colonne.ReadOnly = false;
                        DataGridView01.SetBackColorToColumnGrid(ref colonne, strColorGrid.colorZoneEditableSeule, false);
                        colonne.DefaultCellStyle.Format = "F0";

                        break;
                }

                // Both price columns use the currency unit-price format from the library; the same
                // decimal count is used when values are written into cells.
                strGestProdLoadFormArg.grdDataGridTarif.Columns.Add("coloPrixUnitaireVente", "Prix forf. Vte");
                colonne = strGestProdLoadFormArg.grdDataGridTarif.Columns[3];
                colonne.Visible = true;
                colonne.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref colonne, strColorGrid.colorZoneEditableSeule, false);
                colonne.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();

                strGestProdLoadFormArg.grdDataGridTarif.Columns.Add("coloPrixUnitaireRevient", "Prix forf. Rev");
                colonne = strGestProdLoadFormArg.grdDataGridTarif.Columns[4];
                colonne.Visible = true;
                colonne.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref colonne, strColorGrid.colorZoneEditableSeule, false);
                colonne.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();

                // Columns 5 and 6 carry the keys of the price line and of its period, as read from
                // vplNoEnreg and vplNoEnregVpe. They are hidden but stay in each row, and are
                // copied to the temporary table on save.
                strGestProdLoadFormArg.grdDataGridTarif.Columns.Add("coloVplNoEnreg", "coloVplNoEnreg");
                colonne = strGestProdLoadFormArg.grdDataGridTarif.Columns[5];
                colonne.Visible = false;
                colonne.ReadOnly = false;

                strGestProdLoadFormArg.grdDataGridTarif.Columns.Add("coloVpeNoEnreg", "coloVpeNoEnreg");
                colonne = strGestProdLoadFormArg.grdDataGridTarif.Columns[6];
                colonne.Visible = false;
                colonne.ReadOnly = false;

                // Columns 7 to 10 keep the values as loaded. They let an edit be told apart from
                // the loaded state, because the visible columns 1 to 4 are compared with them.
                strGestProdLoadFormArg.grdDataGridTarif.Columns.Add("coloNombreMinOld", "NombreMinOld");
                colonne = strGestProdLoadFormArg.grdDataGridTarif.Columns[7];
                colonne.Visible = false;
                colonne.ReadOnly = false;

                strGestProdLoadFormArg.grdDataGridTarif.Columns.Add("coloNombreMaxOld", "NombreMaxOld");
                colonne = strGestProdLoadFormArg.grdDataGridTarif.Columns[8];
                colonne.Visible = false;
                colonne.ReadOnly = false;

                strGestProdLoadFormArg.grdDataGridTarif.Columns.Add("coloPrixVenteOld", "PrixVenteOld");
                colonne = strGestProdLoadFormArg.grdDataGridTarif.Columns[9];
                colonne.Visible = false;
                colonne.ReadOnly = false;

                strGestProdLoadFormArg.grdDataGridTarif.Columns.Add("coloPrixRevientOld", "PrixRevientOld");
                colonne = strGestProdLoadFormArg.grdDataGridTarif.Columns[10];
                colonne.Visible = false;
                colonne.ReadOnly = false;

                // Fill mode spreads the visible columns over the grid width; the hidden columns
                // take no space.
                strGestProdLoadFormArg.grdDataGridTarif.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                // Set last, after every column exists, so a later call skips the whole build.
                strGestProdLoadFormArg.bTableauTarifConstruit = true;
            }
        }

        /// <summary>
        /// Copies the current record of rcdRef into the line record. The tranche number is the read
        /// position plus one: the third record read, with lIndiceLigne at 2, becomes tranche 3.
        /// Null database values go through the library's null-aware readers. New values are then
        /// copied into the old ones, so a freshly loaded line counts as unchanged.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineTarifsDegrAndVolu(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruOneLineTarifsDegrAndVolu strOneLineTarifsDegrAndVoluArg)
        {
            strOneLineTarifsDegrAndVoluArg.vlNoTranche = strGestProdLoadFormArg.lIndiceLigne + 1;
            strOneLineTarifsDegrAndVoluArg.vlVplNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "vplNoEnreg");
            strOneLineTarifsDegrAndVoluArg.vlVpeNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "vplNoEnregVpe");
            strOneLineTarifsDegrAndVoluArg.vlfNombreMinNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "vplNombreMinimum");
            strOneLineTarifsDegrAndVoluArg.vlfNombreMaxNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "vplNombreMaximum");
            strOneLineTarifsDegrAndVoluArg.vlfPrixVenteNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "vplPrixUnitaireVente");
            strOneLineTarifsDegrAndVoluArg.vlfPrixRevientNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "vplPrixUnitaireRevient");

            SetNewValuesToOldValuesOnStruOneLineTarifsDegrAndVolu(ref strOneLineTarifsDegrAndVoluArg);
        }

        /// <summary>
        /// Makes the old values equal the new ones; this is the baseline that
        /// bLigneModifieeForDataTarifForfaitaireDegrAndVoluDataGrid compares against.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineTarifsDegrAndVolu(ref StruOneLineTarifsDegrAndVolu strOneLineTarifsDegrAndVoluArg)
        {
            strOneLineTarifsDegrAndVoluArg.vlfNombreMinOld = strOneLineTarifsDegrAndVoluArg.vlfNombreMinNew;
            strOneLineTarifsDegrAndVoluArg.vlfNombreMaxOld = strOneLineTarifsDegrAndVoluArg.vlfNombreMaxNew;
            strOneLineTarifsDegrAndVoluArg.vlfPrixVenteOld = strOneLineTarifsDegrAndVoluArg.vlfPrixVenteNew;
            strOneLineTarifsDegrAndVoluArg.vlfPrixRevientOld = strOneLineTarifsDegrAndVoluArg.vlfPrixRevientNew;
        }

        /// <summary>
        /// Writes the line record into the existing row lRowIndexArg, cell by cell in the column
        /// order set by CreeColonnesTableauTarifForfaitaireDegrAndVolu. Counts are formatted with 0
        /// decimals, prices with the library's unit-price decimal count, and each text goes through
        /// szNullVide. The row must already exist; the caller adds it first.
        /// </summary>
        private void TransfertStruOneLineTarifsDegrAndVoluOnOneLineDataGrid(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruOneLineTarifsDegrAndVolu strOneLineTarifsDegrAndVoluArg, int lRowIndexArg)
        {
            strGestProdLoadFormArg.grdDataGridTarif[0, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineTarifsDegrAndVoluArg.vlNoTranche));
            strGestProdLoadFormArg.grdDataGridTarif[1, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineTarifsDegrAndVoluArg.vlfNombreMinNew, 0, true));
            strGestProdLoadFormArg.grdDataGridTarif[2, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineTarifsDegrAndVoluArg.vlfNombreMaxNew, 0, true));
            strGestProdLoadFormArg.grdDataGridTarif[3, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineTarifsDegrAndVoluArg.vlfPrixVenteNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
            strGestProdLoadFormArg.grdDataGridTarif[4, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineTarifsDegrAndVoluArg.vlfPrixRevientNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));

            strGestProdLoadFormArg.grdDataGridTarif[5, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineTarifsDegrAndVoluArg.vlVplNoEnreg));
            strGestProdLoadFormArg.grdDataGridTarif[6, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineTarifsDegrAndVoluArg.vlVpeNoEnreg));
            strGestProdLoadFormArg.grdDataGridTarif[7, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineTarifsDegrAndVoluArg.vlfNombreMinOld, 0, true));
            strGestProdLoadFormArg.grdDataGridTarif[8, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineTarifsDegrAndVoluArg.vlfNombreMaxOld, 0, true));
            strGestProdLoadFormArg.grdDataGridTarif[9, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineTarifsDegrAndVoluArg.vlfPrixVenteOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
            strGestProdLoadFormArg.grdDataGridTarif[10, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineTarifsDegrAndVoluArg.vlfPrixRevientOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
        }

        /// <summary>
        /// Reverse of the writer above: reads cells 0 to 10 of row lRowIndexArg back into the line
        /// record, in the same order. Each cell object is first formatted by
        /// vszFormateNombreWithSeparateurDecimalWithObject and then converted to an integer
        /// (tranche and keys) or to a double (counts and prices). Any change to the column order
        /// must be made in both methods and in CreeColonnesTableauTarifForfaitaireDegrAndVolu.
        /// </summary>
        private void TransfertOneLineOnStruOneLineTarifsDegrAndVoluDataGrid(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruOneLineTarifsDegrAndVolu strOneLineTarifsDegrAndVoluArg, int lRowIndexArg)
        {
            strOneLineTarifsDegrAndVoluArg.vlNoTranche = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridTarif.Rows[lRowIndexArg].Cells[0].Value), true);
            strOneLineTarifsDegrAndVoluArg.vlfNombreMinNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridTarif.Rows[lRowIndexArg].Cells[1].Value), true, true);
            strOneLineTarifsDegrAndVoluArg.vlfNombreMaxNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridTarif.Rows[lRowIndexArg].Cells[2].Value), true, true);
            strOneLineTarifsDegrAndVoluArg.vlfPrixVenteNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridTarif.Rows[lRowIndexArg].Cells[3].Value), true, true);
            strOneLineTarifsDegrAndVoluArg.vlfPrixRevientNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridTarif.Rows[lRowIndexArg].Cells[4].Value), true, true);

            strOneLineTarifsDegrAndVoluArg.vlVplNoEnreg = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridTarif.Rows[lRowIndexArg].Cells[5].Value), true);
            strOneLineTarifsDegrAndVoluArg.vlVpeNoEnreg = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridTarif.Rows[lRowIndexArg].Cells[6].Value), true);
            strOneLineTarifsDegrAndVoluArg.vlfNombreMinOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridTarif.Rows[lRowIndexArg].Cells[7].Value), true, true);
            strOneLineTarifsDegrAndVoluArg.vlfNombreMaxOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridTarif.Rows[lRowIndexArg].Cells[8].Value), true, true);
            strOneLineTarifsDegrAndVoluArg.vlfPrixVenteOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridTarif.Rows[lRowIndexArg].Cells[9].Value), true, true);
            strOneLineTarifsDegrAndVoluArg.vlfPrixRevientOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridTarif.Rows[lRowIndexArg].Cells[10].Value), true, true);
        }

        /// <summary>
        /// Fills the price grid for the period held in strOneLinePeriodeFOAC. It makes sure the
        /// columns exist and opens the database. It reloads only when that period's id differs from
        /// vlVpeNoEnregCurrentSauver, and both sides go through lNullZero before the comparison.
        /// Example: remembered 12 and current 15 clears the grid, remembers 15 and queries;
        /// remembered 15 and current 15 keeps the grid as it is. Either way the period modified
        /// flag for the type is cleared and the database is closed.
        /// </summary>
        public void ChargerTableauDatasTarifForfaitaireDegrAndVolu(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            string szStrRequeteARexecutArg;
            bool bFinLectureTableauDatasTarifForfaitaireDegrAndVolu;

            CreeColonnesTableauTarifForfaitaireDegrAndVolu(ref strGestProdLoadFormArg);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, EnumBaseOpened.BaseGI, Database.EnumAffDialogException.No, Database.EnumEndPrgException.No);
            if (ClassesDAO.CopyLibrary.lNullZero(strGestProdLoadFormArg.vlVpeNoEnregCurrentSauver) != ClassesDAO.CopyLibrary.lNullZero(strGestProdLoadFormArg.strOneLinePeriodeFOAC.vlVpeNoEnregCurrentPeriode))
            {
                // The grid is emptied before anything is read, so a period with no lines, or with
                // an id of zero, shows an empty grid rather than the previous period's lines.
                strGestProdLoadFormArg.grdDataGridTarif.Rows.Clear();
                // The id is remembered before the query, so the next call for the same period
                // skips the reload even if this period had no lines.
                strGestProdLoadFormArg.vlVpeNoEnregCurrentSauver = strGestProdLoadFormArg.strOneLinePeriodeFOAC.vlVpeNoEnregCurrentPeriode;
                // A zero period id stops here with the grid already emptied; no query is run.
                if (ClassesDAO.CopyLibrary.lNullZero(strGestProdLoadFormArg.strOneLinePeriodeFOAC.vlVpeNoEnregCurrentPeriode) != 0)
                {

                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, EnumBaseOpened.BaseGI, Database.EnumAffDialogException.No, Database.EnumEndPrgException.No);
                    // Reads every price line of the period, ordered by minimum count, so tranche
                    // numbers rise with the minimum. The period id goes into the SQL through
                    // szRenvNbreSQLInteger.
                    szStrRequeteARexecutArg = "SELECT Vpl01.vplNoEnreg, Vpl01.vplNoEnregVpe, ";
                    szStrRequeteARexecutArg += " Vpl01.vplNombreMinimum, Vpl01.vplNombreMaximum, ";
                    szStrRequeteARexecutArg += " Vpl01.vplPrixUnitaireVente, Vpl01.vplPrixUnitaireRevient ";
                    szStrRequeteARexecutArg += " From ValeursProduitsForfLig As Vpl01 ";
                    szStrRequeteARexecutArg = szStrRequeteARexecutArg + Strings.Space(1) + "Where" + Strings.Space(1) + "Vpl01.vplNoEnregVpe = ";
                    szStrRequeteARexecutArg += ClassesDAO.Library.szRenvNbreSQLInteger(strGestProdLoadFormArg.strOneLinePeriodeFOAC.vlVpeNoEnregCurrentPeriode, false);
                    szStrRequeteARexecutArg += " Order By Vpl01.vplNombreMinimum";
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(strGestProdLoadFormArg.rcdRef, szStrRequeteARexecutArg, strGestProdLoadFormArg.strArg);
                    // When no record is found the loop is skipped, but the recordset is still
                    // closed below.
                    if (strGestProdLoadFormArg.rcdRef.RecordCount > 0)
                    {
                        strGestProdLoadFormArg.rcdRef.MoveFirst();
                        bFinLectureTableauDatasTarifForfaitaireDegrAndVolu = false;
                        // lIndiceLigne is both the grid row index and the base of the tranche
                        // number; it starts at 0 because the grid was cleared above.
                        strGestProdLoadFormArg.lIndiceLigne = 0;
                        while (!bFinLectureTableauDatasTarifForfaitaireDegrAndVolu)
                        {
                            if (!strGestProdLoadFormArg.rcdRef.EOF)
                            {
                                // The row is added before the transfer because the writer sets
                                // cells by index. After the clear, the new row's index equals
                                // lIndiceLigne.
                                strGestProdLoadFormArg.grdDataGridTarif.Rows.Add();
                                TransfertOneEnregRcdOnStruOneLineTarifsDegrAndVolu(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineTarifsDegrAndVolu);
                                TransfertStruOneLineTarifsDegrAndVoluOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineTarifsDegrAndVolu, strGestProdLoadFormArg.lIndiceLigne);
                                // Moves to the next record before the counter is increased;
                                // reaching EOF ends the loop on the next pass.
                                strGestProdLoadFormArg.rcdRef.MoveNext();
                                strGestProdLoadFormArg.lIndiceLigne++;
                            }
                            else
                            {
                                bFinLectureTableauDatasTarifForfaitaireDegrAndVolu = true;
                            }
                        }
                    }
                    // Closes the recordset only in the branch that opened it.
                    strGestProdLoadFormArg.rcdRef.Close();
                }
            }

            // After a load the period-grid modified flag for the current type is cleared; any
            // other type value leaves both flags as they are.
            switch (strGestProdLoadFormArg.vlVpfTypeValorisation)
            {
                case 1:
                    strGestProdLoadFormArg.bModifDataGridPeriodeTarifDegr = false;
                    break;
                case 2:
                    strGestProdLoadFormArg.bModifDataGridPeriodeTarifVolu = false;
                    break;
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Entry point for a full reload. It sets the assigned-data label, reloads the period
        /// history through GestionCodeProduit13 and makes sure the price columns exist. When at
        /// least one period row exists, it reads row 0 into strOneLinePeriodeFOAC, loads that
        /// period's price lines, then moves the period grid's current cell to column 1 of the last
        /// row.
        /// </summary>
        public void ChargerTableauDatasPeriodesAndTarifsDegrAndVolu(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            int lRowIndexArg;

            strGestProdLoadFormArg.txtTextBoxDonneesAffectees.Text = ClassesDAO.GestionCodeProduit01.szRenvLibelleDonneesAffecteesFOAC(ref strGestProdLoadFormArg, true, true);
            // Clearing the remembered period id makes the following tariff load see the period as
            // changed, so it queries instead of keeping the old grid.
            strGestProdLoadFormArg.vlVpeNoEnregCurrentSauver = null;
            ClassesDAO.GestionCodeProduit13.ChargerTableauDatasHistoriquePeriodeTarifOneProduit(ref strGestProdLoadFormArg);
            CreeColonnesTableauTarifForfaitaireDegrAndVolu(ref strGestProdLoadFormArg);
            if (strGestProdLoadFormArg.grdDataGridPeriode.Rows.Count > 0)
            {
                lRowIndexArg = 0;
                // Row index 0 is read into the shared period record, and the price lines loaded
                // next belong to that period.
                ClassesDAO.GestionCodeProduit13.TransfertOneLineOnStruOneLinePeriodeFOACDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePeriodeFOAC, lRowIndexArg);
                ChargerTableauDatasTarifForfaitaireDegrAndVolu(ref strGestProdLoadFormArg, ref strGestionProduitArg);
                // The current cell is set only after the price lines are loaded, so the tariff
                // load above already used row 0's period.
                DataGridView01.SetCurrentRowAndCurrentCell(ref strGestProdLoadFormArg.grdDataGridPeriode, strGestProdLoadFormArg.grdDataGridPeriode.Rows.Count - 1, 1, true);
            }
            // Closes the database after the whole reload.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Tells whether the line record differs from its loaded values. It checks minimum,
        /// maximum, sale price and cost price in that order, each through lfNullZero, and stops at
        /// the first difference. Example: maximum new 10 and old 9 gives true without checking the
        /// prices. Tranche and keys are not compared. bNouvelleDonnee starts false, so the first
        /// check always runs.
        /// </summary>
        private bool bLigneModifieeForDataTarifForfaitaireDegrAndVoluDataGrid(ref StruOneLineTarifsDegrAndVolu strOneLineTarifsDegrAndVoluArg)
        {
            bool bRenvLigneModifieeForDataTarifForfaitaireDegrAndVolu;
            bool bNouvelleDonnee;

            bRenvLigneModifieeForDataTarifForfaitaireDegrAndVolu = false;
            bNouvelleDonnee = false;
            if (!bNouvelleDonnee)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineTarifsDegrAndVoluArg.vlfNombreMinNew) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineTarifsDegrAndVoluArg.vlfNombreMinOld))
                {
                    bNouvelleDonnee = true;
                }
            }
            if (!bNouvelleDonnee)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineTarifsDegrAndVoluArg.vlfNombreMaxNew) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineTarifsDegrAndVoluArg.vlfNombreMaxOld))
                {
                    bNouvelleDonnee = true;
                }
            }
            if (!bNouvelleDonnee)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineTarifsDegrAndVoluArg.vlfPrixVenteNew) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineTarifsDegrAndVoluArg.vlfPrixVenteOld))
                {
                    bNouvelleDonnee = true;
                }
            }
            if (!bNouvelleDonnee)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineTarifsDegrAndVoluArg.vlfPrixRevientNew) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineTarifsDegrAndVoluArg.vlfPrixRevientOld))
                {
                    bNouvelleDonnee = true;
                }
            }
            bRenvLigneModifieeForDataTarifForfaitaireDegrAndVolu = bNouvelleDonnee;
            return bRenvLigneModifieeForDataTarifForfaitaireDegrAndVolu;
        }

        /// <summary>
        /// Cell-change handler for the price grid. It reads the whole row lRowIndexArg into the
        /// shared line record; if any of the four values differs from its hidden copy, it sets the
        /// tariff modified flag for type 1 or 2. It only ever sets the flag, never clears it, so a
        /// value edited and then put back still leaves it set.
        /// </summary>
        public void dtgViewForDatasTarifForfaitaireDegrAndVoluValueChanged01(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg, int lRowIndexArg, int? vlColumnIndexArg)
        {
            TransfertOneLineOnStruOneLineTarifsDegrAndVoluDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineTarifsDegrAndVolu, lRowIndexArg);
            if (bLigneModifieeForDataTarifForfaitaireDegrAndVoluDataGrid(ref strGestProdLoadFormArg.strOneLineTarifsDegrAndVolu))
            {
                switch (strGestProdLoadFormArg.vlVpfTypeValorisation)
                {
                    case 1:
                        strGestProdLoadFormArg.bModifDataGridTarifsTarifsDegr = true;
                        break;
                    case 2:
                        strGestProdLoadFormArg.bModifDataGridTarifsTarifsVolu = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Shown when the temporary price table holds no line for the user; the text sends the user
        /// to the period grid to delete a period.
        /// </summary>
        private void AffMsgErrorNoLinesInTableauTarif()
        {
            string szMess;

            szMess = "Le tableau des tarifs ne contient aucune donnée.\r\n";
            szMess += "Si vous voulez supprimer les tarifs d'une période, \r\n";
            szMess += "supprimez la période dans le tableau des périodes.";

            ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
        }

        /// <summary>
        /// Copies the period grid into the temporary period table, then lets GestionCodeProduit02
        /// check its contents with mode 2; the result of that check is returned.
        /// </summary>
        private bool bTesterDatasPeriodeFOAC(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            bool bRenvTesterDatasPeriodeFOAC = false;

            TransfererDataGridPeriodeVersTempPeriodeFOAC(ref strGestProdLoadFormArg);
            bRenvTesterDatasPeriodeFOAC = ClassesDAO.GestionCodeProduit02.bTesterContenuTableauHistoriquePeriodeVapOrFOAC(ref strGestProdLoadFormArg, 2);
            
            return bRenvTesterDatasPeriodeFOAC;
        }

        /// <summary>
        /// Rewrites the temporary period table for the user. It deletes earlier rows with code
        /// "TEC_FOAC", opens the destination recordset, and for each grid row reads the row into
        /// strOneLinePeriodeFOAC and adds a record keyed by user id, code and row index. When the
        /// grid has rows, strOneLinePeriodeFOAC is left holding the last one, and the price copy
        /// that follows reads its dates from it.
        /// </summary>
        private void TransfererDataGridPeriodeVersTempPeriodeFOAC(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            int lIndicePoste;

            ClassesDAO.SupprTablesTemp01.SupprTempPeriodeFOAC(strGestProdLoadFormArg.strArg, "TEC_FOAC");
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
            for (lIndicePoste = 0; lIndicePoste <= strGestProdLoadFormArg.grdDataGridPeriode.Rows.Count - 1; lIndicePoste++)
            {
                // The row index is the record number, so tmpNoEnreg runs 0, 1, 2 in grid order.
                strGestProdLoadFormArg.lNoEnregTmp = lIndicePoste;
                ClassesDAO.GestionCodeProduit13.TransfertOneLineOnStruOneLinePeriodeFOACDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePeriodeFOAC, strGestProdLoadFormArg.lNoEnregTmp);
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpNoPoste", strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpCodeApplication", "TEC_FOAC");
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpNoEnreg", strGestProdLoadFormArg.lNoEnregTmp);

                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVpfCodeProduit", strGestProdLoadFormArg.szCodeProduit);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVpfTypeProduit", strGestProdLoadFormArg.szTypeProduit);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVpfCodeCategorie", strGestProdLoadFormArg.szCodeCategorie);
                // The entity flag is stored as an integer built from the boolean by
                // iRenvIntegerWithBoolean.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVpfDatasForEntite", ClassesDAO.Library.iRenvIntegerWithBoolean(strGestProdLoadFormArg.strFiltrePrcp01.strFiltreDatasEntete.bVpfDatasForEntiteFrm));
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVpfTypeValorisation", strGestProdLoadFormArg.vlVpfTypeValorisation);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpCodeDossier", ClassesDAO.GestionCodeProduit01.szRenvCodeDossierEntiteWithStruGestProdLoadForm(ref strGestProdLoadFormArg));
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVpfDateDebut", strGestProdLoadFormArg.strOneLinePeriodeFOAC.vDateDebutPeriodeTarifNew);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVpfDateFin", strGestProdLoadFormArg.strOneLinePeriodeFOAC.vDateFinPeriodeTarifNew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVpfLibelleTypePeriodeFOAC", strGestProdLoadFormArg.strOneLinePeriodeFOAC.szLibelleTypePeriodeFOACNew);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVpeNoEnreg", strGestProdLoadFormArg.strOneLinePeriodeFOAC.vlVpeNoEnregCurrentPeriode);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpNoTranche", strGestProdLoadFormArg.strOneLinePeriodeFOAC.vlNoTranche);

                // Each added record is written before the next grid row is read.
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
            }
            // Closes the destination recordset after the last row; with an empty grid the table is
            // only cleared.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
        }

        /// <summary>
        /// Rewrites TempFOAC from the price grid in the same way: it clears earlier rows with code
        /// "TEC_FOAC", then for each row reads the cells into the line record and adds a record
        /// keyed by user id, code and row index. The check in
        /// bTesterContenuTableauTarifsPeriodeDegr reads this table, so this copy must run before
        /// it.
        /// </summary>
        private void TransfererDataGridTarifVersTempFOAC(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            int lIndicePoste;

            ClassesDAO.SupprTablesTemp01.SupprTempFOAC(strGestProdLoadFormArg.strArg, "TEC_FOAC");
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTec, strGestProdLoadFormArg.strArg);
            for (lIndicePoste = 0; lIndicePoste <= strGestProdLoadFormArg.grdDataGridTarif.Rows.Count - 1; lIndicePoste++)
            {
                strGestProdLoadFormArg.lNoEnregTec = lIndicePoste;
                TransfertOneLineOnStruOneLineTarifsDegrAndVoluDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineTarifsDegrAndVolu, strGestProdLoadFormArg.lNoEnregTec);

                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTec, strGestProdLoadFormArg.strArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecNoPoste", strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecCodeApplication", "TEC_FOAC");
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecNoEnreg", strGestProdLoadFormArg.lNoEnregTec);

                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecVpfCodeProduit", strGestProdLoadFormArg.szCodeProduit);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecVpfTypeProduit", strGestProdLoadFormArg.szTypeProduit);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecVpfCodeCategorie", strGestProdLoadFormArg.szCodeCategorie);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecVpfDatasForEntite", ClassesDAO.Library.iRenvIntegerWithBoolean(strGestProdLoadFormArg.strFiltrePrcp01.strFiltreDatasEntete.bVpfDatasForEntiteFrm));
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecVpfTypeValorisation", strGestProdLoadFormArg.vlVpfTypeValorisation);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecCodeDossier", ClassesDAO.GestionCodeProduit01.szRenvCodeDossierEntiteWithStruGestProdLoadForm(ref strGestProdLoadFormArg));
                // The dates and type label come from strOneLinePeriodeFOAC as left by the period
                // copy, so every price record gets the same period values.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecVpfDateDebut", strGestProdLoadFormArg.strOneLinePeriodeFOAC.vDateDebutPeriodeTarifNew);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecVpfDateFin", strGestProdLoadFormArg.strOneLinePeriodeFOAC.vDateFinPeriodeTarifNew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecVpfLibelleTypePeriodeFOAC", strGestProdLoadFormArg.strOneLinePeriodeFOAC.szLibelleTypePeriodeFOACNew);
                // The tranche number is the value in cell 0, read back from the grid, not the row
                // index.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecNoTranche", strGestProdLoadFormArg.strOneLineTarifsDegrAndVolu.vlNoTranche);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecVplNoEnreg", strGestProdLoadFormArg.strOneLineTarifsDegrAndVolu.vlVplNoEnreg);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecVpeNoEnreg", strGestProdLoadFormArg.strOneLineTarifsDegrAndVolu.vlVpeNoEnreg);
                // Counts are stored as integers through vlNombreDoubleToInt, while prices stay
                // doubles.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecVpfNombreMinimum", ClassesDAO.Library.vlNombreDoubleToInt(strGestProdLoadFormArg.strOneLineTarifsDegrAndVolu.vlfNombreMinNew));
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecVpfNombreMaximum", ClassesDAO.Library.vlNombreDoubleToInt(strGestProdLoadFormArg.strOneLineTarifsDegrAndVolu.vlfNombreMaxNew));
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecVpfPrixUnitaireVente", strGestProdLoadFormArg.strOneLineTarifsDegrAndVolu.vlfPrixVenteNew);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strGestProdLoadFormArg.strRcdDestTec.rcdDest, "tecVpfPrixUnitaireRevient", strGestProdLoadFormArg.strOneLineTarifsDegrAndVolu.vlfPrixRevientNew);

                // Each record is written before the next row is read; the recordset is closed
                // after the loop.
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTec, strGestProdLoadFormArg.strArg);

            }
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTec, strGestProdLoadFormArg.strArg);
        }

        /// <summary>
        /// Reads the selected period row into strOneLinePeriodeFOAC again, which replaces the last
        /// row left by the period copy. It then runs procGITransfererPeriodesTecAndTmpVersVpfVpe
        /// with the temporary tables' key (user id and code), the dossier code, the entity flag,
        /// the type, the product keys, and that period's dates and label.
        /// </summary>
        private void EnregistrerDatasTarifsFOACInSQL(ref StruGestProdLoadForm strGestProdLoadFormArg, int lIndiceLineCurrentPeriodeArg)
        {
            string szRequeteSQL;

            ClassesDAO.GestionCodeProduit13.TransfertOneLineOnStruOneLinePeriodeFOACDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePeriodeFOAC, lIndiceLineCurrentPeriodeArg);

            szRequeteSQL = "EXECUTE procGITransfererPeriodesTecAndTmpVersVpfVpe ";
            // The parameters are appended in the order the procedure expects; only the final one,
            // the label, is built with false where the others use true.
            szRequeteSQL += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm(), true);
            szRequeteSQL += ClassesDAO.Library.szRenvChaineSQL("TEC_FOAC", true);
            szRequeteSQL += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.GestionCodeProduit01.szRenvCodeDossierEntiteWithStruGestProdLoadForm(ref strGestProdLoadFormArg), true);
            szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strGestProdLoadFormArg.strFiltrePrcp01.strFiltreDatasEntete.bVpfDatasForEntiteFrm), true);
            szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strGestProdLoadFormArg.vlVpfTypeValorisation, true);
            szRequeteSQL += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szCodeProduit, true);
            szRequeteSQL += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szTypeProduit, true);
            szRequeteSQL += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szCodeCategorie, true);
            // Dates are formatted by the library's stored-procedure date helper.
            szRequeteSQL += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strGestProdLoadFormArg.strOneLinePeriodeFOAC.vDateDebutPeriodeTarifNew, true);
            szRequeteSQL += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strGestProdLoadFormArg.strOneLinePeriodeFOAC.vDateFinPeriodeTarifNew, true);
            szRequeteSQL += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.strOneLinePeriodeFOAC.szLibelleTypePeriodeFOACNew, false);

            // Runs with the exception dialog and end-program options set to No.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSQL, strGestProdLoadFormArg.strArg.strTbaSql, Database.EnumAffDialogException.No, Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Checks the price lines of TempFOAC for the user, in tranche order, and returns false at
        /// the first rule broken, after a message. The rules: every sale price is non-zero; every
        /// line but the last has minimum ≤ maximum; the last line has maximum 0; the first line has
        /// minimum 0; each later minimum equals the previous maximum plus one. Example: (0,10),
        /// (11,50), (51,0) passes, but a second line starting at 12 fails because 12 − 10 = 2. An
        /// empty table also gives false.
        /// </summary>
        private bool bTesterContenuTableauTarifsPeriodeDegr(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            bool bRenvTesterContenuTableauTarifsPeriodeDegr = false;
            ADODB.Recordset rcdRequete = new Recordset();
            bool bFinLecture;
            string szRequeteSQL = "";
            int? lMinimumCurrent;
            int? lMaximumCurrent;
            int? lMaximumPrecedent = 0;
            bool bNoErr;
            bool bDebutLecture;
            int lNbreLignes;
            long lIndiceTranche;

            bNoErr = true;
            lIndiceTranche = 0;
            // Reads only the rows written for this user and code; ordering by tranche puts them in
            // grid order.
            szRequeteSQL = "Select * From TempFOAC Where tecNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm(), false);
            szRequeteSQL += " And tecCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL("TEC_FOAC", false);
            szRequeteSQL += " Order By tecNoTranche";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRequete, szRequeteSQL, strGestProdLoadFormArg.strArg);
            if (rcdRequete.RecordCount > 0)
            {
                // lIndiceTranche counts read positions from 1, so it equals lNbreLignes exactly on
                // the last record. With three records, positions 1 and 2 take the min/max check
                // and position 3 the zero-maximum check.
                lNbreLignes = rcdRequete.RecordCount;
                lIndiceTranche = 1;
                bDebutLecture = false;
                bFinLecture = false;
                rcdRequete.MoveFirst();
                // The loop stops as soon as bNoErr becomes false, so only the first error is
                // reported.
                while (!bFinLecture && bNoErr != false)
                {
                    if (!rcdRequete.EOF)
                    {
                        string szMessPrv;
                        // Every message starts with the line's tranche number.
                        szMessPrv = "Ligne ayant la tranche " + Convert.ToString(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdRequete, "tecNoTranche")) + ".\r\n";
                        lMinimumCurrent = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdRequete, "tecVpfNombreMinimum");
                        lMaximumCurrent = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdRequete, "tecVpfNombreMaximum");
                        // The sale price check comes first; when it fails, every later check is
                        // skipped through bNoErr.
                        if (ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRequete, "tecVpfPrixUnitaireVente")) == 0)
                        {
                            szMessPrv += "Le prix de vente n'est pas renseigné.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessPrv, "Sage Gestion Cabinet Experts");
                            bNoErr = false;
                        }

                        // Every line except the last needs minimum ≤ maximum; null values count as
                        // 0 through lNullZero.
                        if (lIndiceTranche < lNbreLignes)
                        {
                            if (ClassesDAO.CopyLibrary.lNullZero(lMinimumCurrent) > ClassesDAO.CopyLibrary.lNullZero(lMaximumCurrent))
                            {
                                if (bNoErr)
                                {
                                    szMessPrv = szMessPrv + "Le nombre minimum (" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(lMinimumCurrent)) + ") doit être\r\n";
                                    szMessPrv = szMessPrv + "inférieur ou égal au nombre maximum (" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(lMaximumCurrent)) + ").";
                                    ClassesDAO.CopyLibrary.DialogMess(true, szMessPrv, "Sage Gestion Cabinet Experts");
                                    bNoErr = false;
                                }
                            }
                        }
                        else
                        {
                            // A last line with a positive maximum is refused; a single-line table
                            // only takes this branch, so its minimum must be 0 and its maximum 0.
                            if (ClassesDAO.CopyLibrary.lNullZero(lMaximumCurrent) > 0)
                            {
                                if (bNoErr)
                                {
                                    szMessPrv += "Dernière ligne du tableau des tarifs dégressifs.\r\n";
                                    szMessPrv = szMessPrv + "Le nombre maximum (" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(lMaximumCurrent)) + ") doit être égal à zéro.";
                                    ClassesDAO.CopyLibrary.DialogMess(true, szMessPrv, "Sage Gestion Cabinet Experts");
                                    bNoErr = false;
                                }
                            }
                        }
                        if (bNoErr)
                        {
                            // The first line read sets bDebutLecture and must start at minimum 0.
                            // The starting value 0 of lMaximumPrecedent is never used in the
                            // continuity test, because that test runs only from the second line
                            // on.
                            if (!bDebutLecture)
                            {
                                bDebutLecture = true;
                                if (ClassesDAO.CopyLibrary.lNullZero(lMinimumCurrent) > 0)
                                {
                                    szMessPrv = szMessPrv + "Le nombre minimum (" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(lMinimumCurrent)) + ") doit être égal à zéro.";
                                    ClassesDAO.CopyLibrary.DialogMess(true, szMessPrv, "Sage Gestion Cabinet Experts");
                                    bNoErr = false;
                                }
                            }
                            else if (ClassesDAO.CopyLibrary.lNullZero(lMinimumCurrent) - ClassesDAO.CopyLibrary.lNullZero(lMaximumPrecedent) != 1)
                            {
                                if (bNoErr)
                                {
                                    szMessPrv = szMessPrv + "Le nombre minimum (" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(lMinimumCurrent)) + ") doit être\r\n";
                                    szMessPrv = szMessPrv + "égal au nombre maximum (" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(lMaximumPrecedent)) + ")\r\n";
                                    szMessPrv = szMessPrv + "de la tranche précédente plus une unité.";
                                    ClassesDAO.CopyLibrary.DialogMess(true, szMessPrv, "Sage Gestion Cabinet Experts");
                                    bNoErr = false;
                                }
                            }
                        }
                        rcdRequete.MoveNext();
                        lIndiceTranche++;
                        // The current maximum becomes the reference for the next line's minimum.
                        lMaximumPrecedent = lMaximumCurrent;
                    }
                    else
                    {
                        bFinLecture = true;
                    }
                }
            }
            else
            {
                AffMsgErrorNoLinesInTableauTarif();
                bNoErr = false;
            }
            // The recordset is closed in both the empty and the non-empty case before the result
            // is returned.
            rcdRequete.Close();
            bRenvTesterContenuTableauTarifsPeriodeDegr = bNoErr;
            return bRenvTesterContenuTableauTarifsPeriodeDegr;
        }

        /// <summary>
        /// Save path. It needs a current row in the period grid. The period grid is copied and
        /// checked, then the price grid is copied to TempFOAC and checked; only if both checks pass
        /// does it run the transfer procedure for the selected period. It returns false when there
        /// is no current row or when a check fails. The database is opened first and closed at the
        /// end on every path.
        /// </summary>
        public bool bTesterCoherenceEnregistrerTarifDegrAndVolu(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            bool bRenvTesterCoherenceEnregistrerTarifDegrAndVolu = false;
            int lIndiceLineCurrentPeriode;
            bool bProc = false;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, EnumBaseOpened.BaseGI, Database.EnumAffDialogException.No, Database.EnumEndPrgException.No);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGestProdLoadFormArg.grdDataGridPeriode.CurrentRow))
            {
                // The selected row index is kept because the period copy overwrites the shared
                // period record; the save reads that row back by this index.
                lIndiceLineCurrentPeriode = strGestProdLoadFormArg.grdDataGridPeriode.CurrentRow.Index;
                if (bTesterDatasPeriodeFOAC(ref strGestProdLoadFormArg))
                {
                    TransfererDataGridTarifVersTempFOAC(ref strGestProdLoadFormArg);
                    // Both types use the same tier check. Any other type value leaves bProc false,
                    // so nothing is saved and false is returned.
                    switch (strGestProdLoadFormArg.vlVpfTypeValorisation)
                    {
                        case 1:
                            bProc = bTesterContenuTableauTarifsPeriodeDegr(ref strGestProdLoadFormArg);
                            break;
                        case 2:
                            bProc = bTesterContenuTableauTarifsPeriodeDegr(ref strGestProdLoadFormArg);
                            break;
                    }
                    bRenvTesterCoherenceEnregistrerTarifDegrAndVolu = bProc;
                    if (bProc)
                    {
                        EnregistrerDatasTarifsFOACInSQL(ref strGestProdLoadFormArg, lIndiceLineCurrentPeriode);
                    }
                }
            }
            else
            {
                // Without a selected period there is nothing to save, so the user is told and
                // false is returned.
                string szMess;
                szMess = "Vous n'avez pas sélectionné de ligne dans le tableau des périodes.\r\n";
                szMess += "Enregistrement impossible.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                bRenvTesterCoherenceEnregistrerTarifDegrAndVolu = false;
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);

            return bRenvTesterCoherenceEnregistrerTarifDegrAndVolu;
        }

        /// <summary>
        /// Asks for confirmation, with No as the default button. On Yes it runs
        /// procGISupprDatasValeursProduitsForfait with the dossier code, entity flag, type and
        /// product keys. The return value is the user's answer, not the outcome of the procedure,
        /// and the grids are not touched here.
        /// </summary>
        public bool bRazGridProduitTarifDegrAndVolu(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg, string szTitreArg)
        {
            bool bRenvEffaceDonneesProduitTarifDegrAndVolu = false;
            string szMess;
            string szRequeteSQL;

            szMess = "Confirmez-vous la suppression de toutes les données des tableaux ";
            // The title passed by the caller is wrapped in apostrophes inside the question.
            szMess = szMess + ClassesDAO.Library.szEntourerChaineWithApostrophes(szTitreArg) + Strings.Space(1) + "?";
            bRenvEffaceDonneesProduitTarifDegrAndVolu = ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No);
            if (bRenvEffaceDonneesProduitTarifDegrAndVolu)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg,3, EnumBaseOpened.BaseGI, Database.EnumAffDialogException.No, Database.EnumEndPrgException.No);
                szRequeteSQL = "EXECUTE procGISupprDatasValeursProduitsForfait ";
                szRequeteSQL += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.GestionCodeProduit01.szRenvCodeDossierEntiteWithStruGestProdLoadForm(ref strGestProdLoadFormArg), true);
                szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strGestProdLoadFormArg.strFiltrePrcp01.strFiltreDatasEntete.bVpfDatasForEntiteFrm), true);
                szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strGestProdLoadFormArg.vlVpfTypeValorisation, true);
                szRequeteSQL += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szCodeProduit, true);
                szRequeteSQL += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szTypeProduit, true);
                szRequeteSQL += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szCodeCategorie, true);
                // The last parameter is always the integer built from true.
                szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSQL, strGestProdLoadFormArg.strArg.strTbaSql, Database.EnumAffDialogException.No, Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
            }
            return bRenvEffaceDonneesProduitTarifDegrAndVolu;
        }
    }
}
