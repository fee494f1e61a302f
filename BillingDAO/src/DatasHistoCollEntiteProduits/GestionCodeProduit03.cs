/*
 * Loads, edits and saves a grid of dated period rows for one product, all through a
 * StruGestProdLoadForm passed by ref that holds the grid, the recordsets, the current line
 * (strOneLineEntDos) and the flags. ChargerTableauTarifActiviteEntDos builds the 16 columns once,
 * runs a query built by GestionCodeProduit13, and for each record fills strOneLineEntDos and
 * copies it into a new grid row. Each row carries visible "new" values in columns 1 to 6 and
 * hidden "old" copies in columns 10 to 15; edit handlers read a row back and compare the two sets
 * to raise bModifDataGridActiviteEntDos. Saving purges the temporary rows, writes every grid row
 * to a temporary recordset, checks them, runs a stored procedure and then copies new onto old in
 * every row. The database must be open before the grid rows are transferred, and it is closed
 * again at the end of both the load and the save.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.DatasHistoCollEntiteProduits
{
    /// <summary>
    /// Keeps no grid or row data of its own: each method reads and writes the StruGestProdLoadForm
    /// it receives by ref, so the caller owns all state between calls.
    /// </summary>
    public class GestionCodeProduit03
    {
        //Variables.
        private ArgumentsDAO ArgumentsDAO { get; set; } = null;
        /// <summary>
        /// Entry point to the shared libraries (Library, LibraryBdd, CopyLibrary) and to the
        /// sibling GestionCodeProduit01, 02 and 13 helpers that build queries, run checks and
        /// number rows.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; } = null;
        private LibrariesBdd.RazStructTables RazStructTables { get; set; } = null;
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; } = null;
        private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; } = null;
        /// <summary>
        /// Gives the grid colours, the column background colouring and the check that comes before
        /// a row is added.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; } = null;

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="myArgumentsDAO">Instance de ArgumentsDAO.</param>
        /// <param name="myClassesDAO">Instance de ClassesDAO.</param>
        public GestionCodeProduit03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // The constructor passes the same two arguments on to each helper, so the helpers
            // share one ArgumentsDAO and one ClassesDAO with this instance.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new();
            RenvQrySelectCtrl01 = new(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// RAS
        /// - Saisi vérifié le 08/10/2020.
        /// </summary>
        /// <param name="strGestProdLoadFormArg"></param>
        /// <returns></returns>
        private bool bColonneForfaitVisibleEntDos(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            // Starts at false, so a category that no case lists hides the flat-rate price columns.
            // For example "FD" gives true, "RC" gives false, and an unlisted "XX" stays false.
            bool bColonneForfaitVisibleLocaleSav = false;

            // A C# string switch matches exactly and is case-sensitive, so "fd" or a null category
            // reaches no case and the result stays false.
            switch (strGestProdLoadFormArg.strCaf.vszCafCodeCategorie)
            {
                case "FD":
                    bColonneForfaitVisibleLocaleSav = true;
                    break;
                case "TP":
                    bColonneForfaitVisibleLocaleSav = true;
                    break;
                case "BU":
                    bColonneForfaitVisibleLocaleSav = true;
                    break;
                case "LI":
                    bColonneForfaitVisibleLocaleSav = true;
                    break;
                case "ECRITURENAM":
                    bColonneForfaitVisibleLocaleSav = true;
                    break;
                case "FACTURENAM":
                    bColonneForfaitVisibleLocaleSav = true;
                    break;
                case "QUALITATIFNAM":
                    bColonneForfaitVisibleLocaleSav = false;
                    break;
                case "PACKNAM":
                    bColonneForfaitVisibleLocaleSav = true;
                    break;
                case "RC":
                    bColonneForfaitVisibleLocaleSav = false;
                    break;
                case "RF":
                    bColonneForfaitVisibleLocaleSav = false;
                    break;
            }
            return bColonneForfaitVisibleLocaleSav;
        }

        /// <summary>
        /// RAS
        /// - Saisi vérifié le 08/10/2020
        /// </summary>
        /// <param name="strGestProdLoadFormArg"></param>
        private bool bColonnesRemiseVisibleEntDos(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            // Starts at false as well. Only "RC" and "RF" show the discount columns, so of the
            // listed categories FD, TP, BU, LI, ECRITURENAM, FACTURENAM and PACKNAM show only the
            // flat-rate columns, RC and RF show only the discount columns, and QUALITATIFNAM shows
            // neither.
            bool bColonnesRemiseVisibleSav = false;

            switch (strGestProdLoadFormArg.strCaf.vszCafCodeCategorie)
            {
                case "FD":
                    bColonnesRemiseVisibleSav = false;
                    break;
                case "TP":
                    bColonnesRemiseVisibleSav = false;
                    break;
                case "BU":
                    bColonnesRemiseVisibleSav = false;
                    break;
                case "LI":
                    bColonnesRemiseVisibleSav = false;
                    break;
                case "ECRITURENAM":
                    bColonnesRemiseVisibleSav = false;
                    break;
                case "FACTURENAM":
                    bColonnesRemiseVisibleSav = false;
                    break;
                case "QUALITATIFNAM":
                    bColonnesRemiseVisibleSav = false;
                    break;
                case "PACKNAM":
                    bColonnesRemiseVisibleSav = false;
                    break;
                case "RC":
                    bColonnesRemiseVisibleSav = true;
                    break;
                case "RF":
                    bColonnesRemiseVisibleSav = true;
                    break;
            }
            return bColonnesRemiseVisibleSav;
        }

        /// <summary>
        /// RAS
        /// - Saisi vérifié le 02/01/2021.
        /// </summary>
        /// <param name="strGestProdLoadFormArg"></param>
        private void CreeColonnesTableauActiviteEntDos(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            // One column variable is reused for every column: each Add is followed at once by a
            // fetch by index, so this reference always points at the column just created.
            System.Windows.Forms.DataGridViewColumn column;

            // Builds the columns only once. After bTableauEntDosConstruit is set true at the end,
            // later calls change nothing, so the visibility chosen from the category at the first
            // build stays as it is on later loads.
            if (strGestProdLoadFormArg.bTableauEntDosConstruit == false)
            {
                //Couleurs datagridview.
                BillingDAO.ConstantsTypes.StruColorGrid strCouleurGrd = new();
                // The colour structure is initialised before it is filled from the user table, and
                // its colorZoneEditableSeule colour is then applied to each editable column.
                strCouleurGrd.Initialize();
                DataGridView01.RensStruColorGridWithTableCollaborateurs(strGestProdLoadFormArg.strArg, ref strCouleurGrd, true);

                // Clears the rows before the columns, so the grid is empty before the fixed column
                // list is rebuilt.
                strGestProdLoadFormArg.grdDataGridEntDos.Rows.Clear();
                strGestProdLoadFormArg.grdDataGridEntDos.Columns.Clear();
                // Single selection, and no adding, deleting, reordering or resizing of rows by the
                // user: rows are only added in code (load or bAddOneLineDataGridHistoEntDos), so
                // row indexes stay under the control of the transfer methods.
                strGestProdLoadFormArg.grdDataGridEntDos.MultiSelect = false;
                strGestProdLoadFormArg.grdDataGridEntDos.AllowUserToAddRows = false;
                strGestProdLoadFormArg.grdDataGridEntDos.AllowUserToDeleteRows = false;
                strGestProdLoadFormArg.grdDataGridEntDos.AllowUserToOrderColumns = false;
                strGestProdLoadFormArg.grdDataGridEntDos.AllowUserToResizeRows = false;

                //Pour visible.
                strGestProdLoadFormArg.grdDataGridEntDos.Columns.Add("coloNoTranche", "No");
                // The order of the Add calls fixes the column indexes 0 to 15 that the transfer
                // methods use as literal numbers. Inserting or moving a column here shifts every
                // index, and both the load and the read-back would then go to the wrong cells.
                column = (System.Windows.Forms.DataGridViewColumn)strGestProdLoadFormArg.grdDataGridEntDos.Columns[0];
                column.Visible = true;
                column.ReadOnly = true;
                // The tranche number column is read-only and has a fixed width, while
                // AutoSizeColumnsMode.Fill set at the end spreads the remaining width over the
                // other visible columns.
                column.Width = 50;

                strGestProdLoadFormArg.grdDataGridEntDos.Columns.Add("coloVapDateDebut", "Date début");
                column = (System.Windows.Forms.DataGridViewColumn)strGestProdLoadFormArg.grdDataGridEntDos.Columns[1];
                column.Visible = true;
                column.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref column, strCouleurGrd.colorZoneEditableSeule, false);
                // "d" is the .NET short-date pattern of the current culture, and it applies when
                // the cell holds a date value.
                column.DefaultCellStyle.Format = "d";

                strGestProdLoadFormArg.grdDataGridEntDos.Columns.Add("coloVapDateFin", "Date fin");
                column = (System.Windows.Forms.DataGridViewColumn)strGestProdLoadFormArg.grdDataGridEntDos.Columns[2];
                column.Visible = true;
                column.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref column, strCouleurGrd.colorZoneEditableSeule, false);
                column.DefaultCellStyle.Format = "d";

                strGestProdLoadFormArg.grdDataGridEntDos.Columns.Add("coloPrixRevientUnitaireFD", "Px Rev. forf");
                column = (System.Windows.Forms.DataGridViewColumn)strGestProdLoadFormArg.grdDataGridEntDos.Columns[3];
                // The visibility is computed from the category at build time. Columns 3 and 4
                // share one rule and columns 5 and 6 share the other, so each pair always appears
                // or disappears together.
                column.Visible = bColonneForfaitVisibleEntDos(ref strGestProdLoadFormArg);
                column.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref column, strCouleurGrd.colorZoneEditableSeule, false);
                // The format comes from the library, so it follows the same unit-price setting
                // that TransfertStruOneLineEntDosOnOneLineDataGrid uses for its decimal count.
                column.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();

                strGestProdLoadFormArg.grdDataGridEntDos.Columns.Add("coloPrixVenteUnitaireFD", "Px Vte forf");
                column = (System.Windows.Forms.DataGridViewColumn)strGestProdLoadFormArg.grdDataGridEntDos.Columns[4];
                column.Visible = bColonneForfaitVisibleEntDos(ref strGestProdLoadFormArg);
                column.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref column, strCouleurGrd.colorZoneEditableSeule, false);
                column.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();

                strGestProdLoadFormArg.grdDataGridEntDos.Columns.Add("coloMontantRemise", "Montant remise");
                column = (System.Windows.Forms.DataGridViewColumn)strGestProdLoadFormArg.grdDataGridEntDos.Columns[5];
                // The discount amount and the percentage use bColonnesRemiseVisibleEntDos, which
                // is true for exactly the categories for which the flat-rate rule gives false,
                // apart from QUALITATIFNAM.
                column.Visible = bColonnesRemiseVisibleEntDos(ref strGestProdLoadFormArg);
                column.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref column, strCouleurGrd.colorZoneEditableSeule, false);
                // "c" is the .NET currency format of the current culture, while the percentage
                // column below uses a fixed two-decimal pattern.
                column.DefaultCellStyle.Format = "c";

                strGestProdLoadFormArg.grdDataGridEntDos.Columns.Add("coloPourcentageRemise", "Pourcentage remise");
                column = (System.Windows.Forms.DataGridViewColumn)strGestProdLoadFormArg.grdDataGridEntDos.Columns[6];
                column.Visible = bColonnesRemiseVisibleEntDos(ref strGestProdLoadFormArg);
                column.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref column, strCouleurGrd.colorZoneEditableSeule, false);
                column.DefaultCellStyle.Format = "0.00";

                //Pour invisible.
                strGestProdLoadFormArg.grdDataGridEntDos.Columns.Add("coloVplNoEnreg", "coloVplNoEnreg");
                column = (System.Windows.Forms.DataGridViewColumn)strGestProdLoadFormArg.grdDataGridEntDos.Columns[7];
                column.Visible = false;
                column.ReadOnly = false;

                strGestProdLoadFormArg.grdDataGridEntDos.Columns.Add("coloVpeNoEnreg", "coloVpeNoEnreg");
                column = (System.Windows.Forms.DataGridViewColumn)strGestProdLoadFormArg.grdDataGridEntDos.Columns[8];
                column.Visible = false;
                column.ReadOnly = false;

                strGestProdLoadFormArg.grdDataGridEntDos.Columns.Add("coloLibelleProduitFOAC", "coloLibelleProduitFOAC");
                column = (System.Windows.Forms.DataGridViewColumn)strGestProdLoadFormArg.grdDataGridEntDos.Columns[9];
                column.Visible = false;
                column.ReadOnly = false;

                // Columns 10 to 15 mirror columns 1 to 6 in the same order (start date, end date,
                // flat cost, flat sale, discount amount, discount percentage).
                // bLigneModifieeForDataEntDosDataGrid compares each pair to detect an edit.
                strGestProdLoadFormArg.grdDataGridEntDos.Columns.Add("coloDateDebutOld", "DateDebutOld");
                column = (System.Windows.Forms.DataGridViewColumn)strGestProdLoadFormArg.grdDataGridEntDos.Columns[10];
                column.Visible = false;
                column.ReadOnly = false;

                strGestProdLoadFormArg.grdDataGridEntDos.Columns.Add("coloDateFinOld", "DateFinOld");
                column = (System.Windows.Forms.DataGridViewColumn)strGestProdLoadFormArg.grdDataGridEntDos.Columns[11];
                column.Visible = false;
                column.ReadOnly = false;

                strGestProdLoadFormArg.grdDataGridEntDos.Columns.Add("coloPrixRevientForfaitaireOld", "PrixRevientForfaitaireOld");
                column = (System.Windows.Forms.DataGridViewColumn)strGestProdLoadFormArg.grdDataGridEntDos.Columns[12];
                column.Visible = false;
                column.ReadOnly = false;

                strGestProdLoadFormArg.grdDataGridEntDos.Columns.Add("coloPrixVenteForfaitaireOld", "PrixVenteForfaitaireOld");
                column = (System.Windows.Forms.DataGridViewColumn)strGestProdLoadFormArg.grdDataGridEntDos.Columns[13];
                column.Visible = false;
                column.ReadOnly = false;

                strGestProdLoadFormArg.grdDataGridEntDos.Columns.Add("coloMontantREMISEOld", "MontantREMISEOld");
                column = (System.Windows.Forms.DataGridViewColumn)strGestProdLoadFormArg.grdDataGridEntDos.Columns[14];
                column.Visible = false;
                column.ReadOnly = false;

                strGestProdLoadFormArg.grdDataGridEntDos.Columns.Add("coloPourcentageREMISEold", "PourcentageREMISEold");
                column = (System.Windows.Forms.DataGridViewColumn)strGestProdLoadFormArg.grdDataGridEntDos.Columns[15];
                column.Visible = false;
                column.ReadOnly = false;

                // Fill mode stretches the visible columns over the whole grid width. It is set
                // after all columns are added, so the hidden ones take no space.
                strGestProdLoadFormArg.grdDataGridEntDos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;

                // Marks the grid as built, so the next load only adds rows to the existing
                // columns.
                strGestProdLoadFormArg.bTableauEntDosConstruit = true;
            }
        }

        /// <summary>
        /// RAS.
        /// Note Saisi vérifié le 01/10/2020
        /// </summary>
        /// <param name="strGestProdLoadFormArg"></param>
        public void ChargerTableauTarifActiviteEntDos(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            // The columns must exist before any row is added, because the transfer below writes
            // cells by column index.
            CreeColonnesTableauActiviteEntDos(ref strGestProdLoadFormArg);
            // Opens the database connection that the recordset calls below use. It is closed again
            // at the end of this method.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // The SQL text is built by GestionCodeProduit13 from the same structure, so the
            // product and category selection comes from the fields already set on
            // strGestProdLoadFormArg.
            string szRequeteSQL = ClassesDAO.GestionCodeProduit13.szRenvQryForVpfAndVpe(ref strGestProdLoadFormArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strGestProdLoadFormArg.rcdRef, szRequeteSQL, strGestProdLoadFormArg.strArg);

            // With no records the loop is skipped, but the recordset and the database are still
            // closed and the modified flag is still reset.
            if (strGestProdLoadFormArg.rcdRef.RecordCount > 0)
            {
                // Moves to the first record, then reads until EOF. lIndiceLigne is both the grid
                // row being filled and the source of the tranche number (index plus one).
                strGestProdLoadFormArg.rcdRef.MoveFirst();

                bool EOF = false;
                strGestProdLoadFormArg.lIndiceLigne = 0;

                while (EOF == false)
                {
                    // Each pass adds a grid row before filling it, so the cell at index
                    // lIndiceLigne exists when TransfertStruOneLineEntDosOnOneLineDataGrid writes
                    // to it. For example, three records give rows 0, 1 and 2 with tranches 1, 2
                    // and 3.
                    if (!strGestProdLoadFormArg.rcdRef.EOF)
                    {
                        // add rows over here
                        strGestProdLoadFormArg.grdDataGridEntDos.Rows.Add();

                        // Fills strOneLineEntDos from the current record and from its linked
                        // ValeursProduitsForfLig line, and leaves old equal to new so that the row
                        // does not count as modified.
                        TransfertOneEnregRcdOnStruOneLineEntDos(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineEntDos);
                        TransfertStruOneLineEntDosOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineEntDos, strGestProdLoadFormArg.lIndiceLigne);

                        // Moves to the next record before the index is increased, so the EOF test
                        // at the top of the next pass sees the moved cursor.
                        strGestProdLoadFormArg.rcdRef.MoveNext();
                        strGestProdLoadFormArg.lIndiceLigne = strGestProdLoadFormArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        EOF = true;
                    }
                }
            }

            // Closes the main recordset. The linked rcdVpl recordset has already been closed
            // inside the transfer, once for each record.
            strGestProdLoadFormArg.rcdRef.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);

            // The grid now matches the database, so any earlier edit flag is cleared.
            strGestProdLoadFormArg.bModifDataGridActiviteEntDos = false;
        }

        /// <summary>
        /// Writes every grid row into the temporary recordset strRcdDestTmp as a new record. Only
        /// the "new" values are written, together with the product keys, which are the same on each
        /// row.
        /// </summary>
        private void TransfererDataGridActiviteEntDosVersTempPeriodeFOAC(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
        {
            // Resets the destination recordset before the first AddNew, so every row is added to a
            // freshly opened set.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);

            // Runs over every grid row, including rows added by bAddOneLineDataGridHistoEntDos
            // that have no stored record numbers yet.
            for (int iIndexLigneEnCours = 0; iIndexLigneEnCours <= strGestProdLoadFormArg.grdDataGridEntDos.Rows.Count - 1; iIndexLigneEnCours++)
            {
                // The row index doubles as tmpNoEnreg, so the temporary records are numbered 0, 1,
                // 2… in grid order.
                strGestProdLoadFormArg.lNoEnregTmp = iIndexLigneEnCours;
                TransfertOneLineOnStruOneLineEntDosDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineEntDos, strGestProdLoadFormArg.lNoEnregTmp);

                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);

                // The user id and the literal "TEC_FOAC" tag every temporary row. The same two
                // values are used for the purge and for the stored procedure call in
                // bEnregistrerTableauEntDosInVpfVpeVpl.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpNoPoste", strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpCodeApplication", "TEC_FOAC");
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpNoEnreg", strGestProdLoadFormArg.lNoEnregTmp);

                // The product code, type and category come from the form structure rather than
                // from the row, so every row of one save carries the same three keys.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVpfCodeProduit", strGestProdLoadFormArg.szCodeProduit);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVpfTypeProduit", strGestProdLoadFormArg.szTypeProduit);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVpfCodeCategorie", strGestProdLoadFormArg.szCodeCategorie);

                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVpfDateDebut", strGestProdLoadFormArg.strOneLineEntDos.vDateDebutNew);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVpfDateFin", strGestProdLoadFormArg.strOneLineEntDos.vDateFinNew);

                // The tranche number and both record numbers are copied too, so the stored
                // procedure can match each temporary row with the existing rows.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpNoTranche", strGestProdLoadFormArg.strOneLineEntDos.vlNoTranche);

                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVplNoEnreg", strGestProdLoadFormArg.strOneLineEntDos.vlVplNoEnreg);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVpeNoEnreg", strGestProdLoadFormArg.strOneLineEntDos.vlVpeNoEnreg);

                // The sale price goes into the ...PxVenteTP field and the cost price into the
                // ...PxRevientTP field. The order of the two calls is not the order of the fields
                // in the row structure, so the field names matter here.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVapMontantForfaitPxVenteTP", strGestProdLoadFormArg.strOneLineEntDos.vlfPrixVenteForfaitaireNew);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVapMontantForfaitPxRevientTP", strGestProdLoadFormArg.strOneLineEntDos.vlfPrixRevientForfaitaireNew);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVapMontantRemise", strGestProdLoadFormArg.strOneLineEntDos.vlfMontantREMISENew);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVapPourcentageRemise", strGestProdLoadFormArg.strOneLineEntDos.vlfPourcentageREMISENew);

                // Commits each record right after it is filled. Without this call the next AddNew
                // would start before the current row is saved.
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
            }

            // Closes the temporary recordset once all rows are written, before the check and the
            // stored procedure read the temporary table.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
        }

        /// <summary>
        /// Runs after a successful save. For each row it reads the cells, copies new onto old, and
        /// writes the row back, so later edit checks compare against the values just saved.
        /// </summary>
        private void SetNewValuesToOldValuesAllLinesDataGridEntDos(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
        {
            for (int iIndexLigneEnCours = 0; iIndexLigneEnCours <= strGestProdLoadFormArg.grdDataGridEntDos.Rows.Count - 1; iIndexLigneEnCours++)
            {
                strGestProdLoadFormArg.lNoEnregTmp = iIndexLigneEnCours;
                // Reading and then rewriting the row also normalises the visible cells with the
                // same decimal formatting that is used when loading.
                TransfertOneLineOnStruOneLineEntDosDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineEntDos, strGestProdLoadFormArg.lNoEnregTmp);
                SetNewValuesToOldValuesOnStruOneLineEntDos(ref strGestProdLoadFormArg.strOneLineEntDos);
                TransfertStruOneLineEntDosOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineEntDos, strGestProdLoadFormArg.lNoEnregTmp);
            }

        }
        /// <summary>
        /// Enregistre le tableau datagrid via une table temporaire et une procédure stockée.
        /// Renvoi true si tout s'est bien passé, false si erreur.
        /// </summary>
        /// <param name="strGestProdLoadFormArg"></param>
        /// <returns>bOk.</returns>
        public bool bEnregistrerTableauEntDosInVpfVpeVpl(ref StruGestProdLoadForm strGestProdLoadFormArg, BillingDAO.ConstantsTypes.EnumSaveRazDataGrid enumSaveRazDataGridArg)
        {
            //Ouverture base de TRAVAIL pour formatage rcd ref.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            //Suppression tables temporaires.
            ClassesDAO.SupprTablesTemp01.SupprTempPeriodeFOAC(strGestProdLoadFormArg.strArg, "TEC_FOAC");

            // Set on every path of the switch. It decides both whether the stored procedure runs
            // and what the method returns.
            bool bExecuterProcStockee;
            // The temporary rows for this user and "TEC_FOAC" have already been purged at this
            // point, whatever the mode.
            switch (enumSaveRazDataGridArg)
            {
                // Save mode: transfer the rows first, because the period check reads the temporary
                // data that this transfer writes.
                case BillingDAO.ConstantsTypes.EnumSaveRazDataGrid.Save:
                    //Avant execution proc stockée, transfert des lignes du datagrid en table temporaire.
                    TransfererDataGridActiviteEntDosVersTempPeriodeFOAC(ref strGestProdLoadFormArg);

                    //Tester que les dates nouvelles sont bien comprises dans la période Entete administration.
                    //Si ok, les lignes correspondantes sont modif/insert/deleted en fct si datadébut/datafin, données forfaitaires entités zero ou pas.
                    bExecuterProcStockee = ClassesDAO.GestionCodeProduit02.bTesterContenuTableauHistoriquePeriodeVapOrFOAC(ref strGestProdLoadFormArg, 1);
                    // A false result from the check ends the save: the procedure is skipped, the
                    // modified flag stays set and the method returns false.
                    break;
                // Raz mode writes no temporary rows, so if the user confirms, the procedure runs
                // with the temporary data just purged for this user and tag.
                case BillingDAO.ConstantsTypes.EnumSaveRazDataGrid.Raz:
                    //Dialogue de confirmation.
                    BillingDAO.Libraries.Forms01 Forms01 = new Forms01(ArgumentsDAO, ClassesDAO);
                    string szMessageFacturePasAssociee = Forms01.szRenvMessRazAllDatasInGridFrm(true);
                    // The default button is No, so simply pressing Enter skips the procedure and
                    // the method returns false.
                    bExecuterProcStockee = ClassesDAO.Library.bDialogMess(true, szMessageFacturePasAssociee, "Gestion Facturation", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No);

                    break;
                default:
                    // Any other enum value does nothing beyond the purge, and the method returns
                    // false.
                    bExecuterProcStockee = false;
                    break;

            }

            // The procedure runs after a passed check (Save) or a confirmed dialog (Raz). Both
            // cases then share the same call and the same reset of the grid state.
            if (bExecuterProcStockee == true)
            {
                // The arguments are appended in this order: user id, "TEC_FOAC", dossier or entity
                // code, the entity-data flag as an integer, the valuation type, then the product
                // code, product type and category. Their order must match the procedure's
                // parameter list.
                string szRequeteSQL = "EXECUTE procGITransfererPeriodesTmpVersVpfVpeSimple ";
                szRequeteSQL = szRequeteSQL + ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm(), true);
                szRequeteSQL = szRequeteSQL + ClassesDAO.Library.szRenvChaineSQL("TEC_FOAC", true);
                szRequeteSQL = szRequeteSQL + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.GestionCodeProduit01.szRenvCodeDossierEntiteWithStruGestProdLoadForm(ref strGestProdLoadFormArg), true);
                // The boolean from the header filter goes through iRenvIntegerWithBoolean, so that
                // it is passed as an integer argument.
                szRequeteSQL = szRequeteSQL + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strGestProdLoadFormArg.strFiltrePrcp01.strFiltreDatasEntete.bVpfDatasForEntiteFrm), true);
                szRequeteSQL = szRequeteSQL + ClassesDAO.Library.szRenvNbreSQLInteger(strGestProdLoadFormArg.vlVpfTypeValorisation, true);
                szRequeteSQL = szRequeteSQL + ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szCodeProduit, true);
                szRequeteSQL = szRequeteSQL + ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szTypeProduit, true);
                // The last argument passes false where every earlier one passes true, so the
                // parameter list ends differently from the items before it.
                szRequeteSQL = szRequeteSQL + ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szCodeCategorie, false);

                //Exécution du proc stockée.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSQL, strGestProdLoadFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                // After the procedure the grid is taken as saved: the flag is cleared and every
                // row gets old equal to new.
                strGestProdLoadFormArg.bModifDataGridActiviteEntDos = false;
                SetNewValuesToOldValuesAllLinesDataGridEntDos(ref strGestProdLoadFormArg);
            }

            // Closed on every path, including a failed check, a refused confirmation or an unknown
            // mode.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);

            return bExecuterProcStockee;

        }

        /// <summary>
        /// RAS.
        /// Note Saisi vérifié le 02/01/2021.
        /// </summary>
        /// <param name="strGestProdLoadFormArg"></param>
        /// <param name="strOneLineEntDosArg"></param>
        private void TransfertOneEnregRcdOnStruOneLineEntDos(ref StruGestProdLoadForm strGestProdLoadFormArg, ref BillingDAO.ConstantsTypes.StruOneLineEntDos strOneLineEntDosArg)
        {
            //Initialisation de la structure monolineEntDos.
            strOneLineEntDosArg.Initialize();

            //Transfert des données sur la ligne actuelle du rcd Ref.
            strOneLineEntDosArg.vlNoTranche = strGestProdLoadFormArg.lIndiceLigne + 1;
            // The tranche number has already been taken from the grid index. The header record
            // number is read here and read again below to build the sub-query.
            strOneLineEntDosArg.vlVpeNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "vpeNoEnreg");
            strOneLineEntDosArg.vszLibelleProduitFOAC = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "prdLibelleProduit");
            // Start and end dates come from the header record, and prices and discounts come from
            // the linked line, so the header alone gives no amounts.
            strOneLineEntDosArg.vDateDebutNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "vpeDateDebut");
            strOneLineEntDosArg.vDateFinNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "vpeDateFin");

            // Opens one ValeursProduitsForfLig query for each header record, filtered on
            // vplNoEnregVpe equal to that header's vpeNoEnreg. A load of n records therefore runs
            // n extra queries.
            string szRequeteSQL = "Select * From ValeursProduitsForfLig ";
            szRequeteSQL = szRequeteSQL + System.Convert.ToString('\x20') + "Where" + System.Convert.ToString('\x20') + "vplNoEnregVpe = ";
            szRequeteSQL = szRequeteSQL + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "vpeNoEnreg"), false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strGestProdLoadFormArg.rcdVpl, szRequeteSQL, strGestProdLoadFormArg.strArg);

            // With no linked line, the line record number, both prices and both discount values
            // keep what Initialize gave them.
            if (strGestProdLoadFormArg.rcdVpl.RecordCount > 0)
            {
                // Only the first linked line is read. Any further records with the same
                // vplNoEnregVpe are ignored.
                strGestProdLoadFormArg.rcdVpl.MoveFirst();
                strOneLineEntDosArg.vlVplNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdVpl, "vplNoEnreg");

                strOneLineEntDosArg.vlfPrixRevientForfaitaireNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGestProdLoadFormArg.rcdVpl, "vplPrixUnitaireRevient");
                strOneLineEntDosArg.vlfPrixVenteForfaitaireNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGestProdLoadFormArg.rcdVpl, "vplPrixUnitaireVente");
                strOneLineEntDosArg.vlfMontantREMISENew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGestProdLoadFormArg.rcdVpl, "vplMontantRemise");
                strOneLineEntDosArg.vlfPourcentageREMISENew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGestProdLoadFormArg.rcdVpl, "vplPourcentageRemise");

            }

            // Closed on every header record, so rcdVpl can be reopened for the next one.
            strGestProdLoadFormArg.rcdVpl.Close();

            // Copies new onto old, so a freshly loaded row compares as unchanged until the user
            // edits it.
            SetNewValuesToOldValuesOnStruOneLineEntDos(ref strOneLineEntDosArg);
        }

        /// <summary>
        /// RAS.
        /// Note Saisi vérifié le 01/10/2020
        /// </summary>
        /// <param name="strOneLineEntDosArg"></param>
        private void SetNewValuesToOldValuesOnStruOneLineEntDos(ref BillingDAO.ConstantsTypes.StruOneLineEntDos strOneLineEntDosArg)
        {
            // Only the two dates and the four amounts have an old copy. The tranche number, the
            // record numbers and the label have no counterpart and are never compared.
            strOneLineEntDosArg.vDateDebutOld = strOneLineEntDosArg.vDateDebutNew;
            strOneLineEntDosArg.vDateFinOld = strOneLineEntDosArg.vDateFinNew;

            strOneLineEntDosArg.vlfPrixRevientForfaitaireOld = strOneLineEntDosArg.vlfPrixRevientForfaitaireNew;
            strOneLineEntDosArg.vlfPrixVenteForfaitaireOld = strOneLineEntDosArg.vlfPrixVenteForfaitaireNew;
            strOneLineEntDosArg.vlfMontantREMISEOld = strOneLineEntDosArg.vlfMontantREMISENew;
            strOneLineEntDosArg.vlfPourcentageREMISEOld = strOneLineEntDosArg.vlfPourcentageREMISENew;
        }

        /// <summary>
        /// RAS.
        /// Note Saisi vérifié le 01/10/2020
        /// </summary>
        /// <param name="strGestProdLoadFormArg"></param>
        /// <param name="strOneLineEntDosArg"></param>
        /// <param name="lRowIndexArg"></param>
        private void TransfertStruOneLineEntDosOnOneLineDataGrid(ref StruGestProdLoadForm strGestProdLoadFormArg, ref BillingDAO.ConstantsTypes.StruOneLineEntDos strOneLineEntDosArg, int lRowIndexArg)
        {
            // Integer fields go through vszFixWithInteger and szNullVide before reaching the grid.
            // The column indexes here must match the order of the Add calls in
            // CreeColonnesTableauActiviteEntDos.
            strGestProdLoadFormArg.grdDataGridEntDos[0, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineEntDosArg.vlNoTranche));
            strGestProdLoadFormArg.grdDataGridEntDos[7, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineEntDosArg.vlVplNoEnreg));
            strGestProdLoadFormArg.grdDataGridEntDos[8, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineEntDosArg.vlVpeNoEnreg));
            strGestProdLoadFormArg.grdDataGridEntDos[9, lRowIndexArg].Value = strOneLineEntDosArg.vszLibelleProduitFOAC; ;
            // Dates are written to cells 1 and 2 as they are, without the text conversion used for
            // the numbers, so the column's "d" format controls how they look.
            strGestProdLoadFormArg.grdDataGridEntDos[1, lRowIndexArg].Value = strOneLineEntDosArg.vDateDebutNew;
            strGestProdLoadFormArg.grdDataGridEntDos[2, lRowIndexArg].Value = strOneLineEntDosArg.vDateFinNew;
            // Prices use the unit-price decimal count from the library, the discount amount uses
            // the currency decimal count, and the percentage uses a fixed 2.
            strGestProdLoadFormArg.grdDataGridEntDos[3, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineEntDosArg.vlfPrixRevientForfaitaireNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
            strGestProdLoadFormArg.grdDataGridEntDos[4, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineEntDosArg.vlfPrixVenteForfaitaireNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
            strGestProdLoadFormArg.grdDataGridEntDos[5, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineEntDosArg.vlfMontantREMISENew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strGestProdLoadFormArg.grdDataGridEntDos[6, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineEntDosArg.vlfPourcentageREMISENew, 2, true));
            // Columns 10 to 15 receive the snapshot that the edit check compares against. They
            // must be written in the same pass as columns 1 to 6, or a later read-back would
            // report a difference.
            strGestProdLoadFormArg.grdDataGridEntDos[10, lRowIndexArg].Value = strOneLineEntDosArg.vDateDebutNew;
            strGestProdLoadFormArg.grdDataGridEntDos[11, lRowIndexArg].Value = strOneLineEntDosArg.vDateFinNew;
            strGestProdLoadFormArg.grdDataGridEntDos[12, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineEntDosArg.vlfPrixRevientForfaitaireOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
            strGestProdLoadFormArg.grdDataGridEntDos[13, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineEntDosArg.vlfPrixVenteForfaitaireOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
            strGestProdLoadFormArg.grdDataGridEntDos[14, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineEntDosArg.vlfMontantREMISEOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strGestProdLoadFormArg.grdDataGridEntDos[15, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineEntDosArg.vlfPourcentageREMISEOld, 2, true));
        }

        /// <summary>
        /// RAS.
        /// Note Saisi vérifié le 01/10/2020.
        /// </summary>
        /// <param name="strGestProdLoadFormArg"></param>
        /// <param name="strOneLineEntDosArg"></param>
        /// <param name="lRowIndexArg"></param>
        private void TransfertOneLineOnStruOneLineEntDosDataGrid(ref StruGestProdLoadForm strGestProdLoadFormArg, ref BillingDAO.ConstantsTypes.StruOneLineEntDos strOneLineEntDosArg, int lRowIndexArg)
        {
            // Each cell is read through vszFormateNombreWithSeparateurDecimalWithObject before it
            // is converted, so a number shown with the display's decimal separator can be turned
            // back into a number.
            strOneLineEntDosArg.vlNoTranche = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridEntDos.Rows[lRowIndexArg].Cells[0].Value), true);
            strOneLineEntDosArg.vlVpeNoEnreg = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridEntDos.Rows[lRowIndexArg].Cells[8].Value), true);
            strOneLineEntDosArg.vlVplNoEnreg = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridEntDos.Rows[lRowIndexArg].Cells[7].Value), true);
            // The label in column 9 is read as a string. Dates are read with
            // vRenvoieDateWithStringWithObject, and amounts go through the same decimal
            // normalisation as the integers before vlfRenvoieDoubleWithString.
            strOneLineEntDosArg.vszLibelleProduitFOAC = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridEntDos.Rows[lRowIndexArg].Cells[9].Value, true);
            strOneLineEntDosArg.vDateDebutNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGestProdLoadFormArg.grdDataGridEntDos.Rows[lRowIndexArg].Cells[1].Value);
            strOneLineEntDosArg.vDateFinNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGestProdLoadFormArg.grdDataGridEntDos.Rows[lRowIndexArg].Cells[2].Value);
            strOneLineEntDosArg.vlfPrixRevientForfaitaireNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridEntDos.Rows[lRowIndexArg].Cells[3].Value), true, true);
            strOneLineEntDosArg.vlfPrixVenteForfaitaireNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridEntDos.Rows[lRowIndexArg].Cells[4].Value), true, true);
            strOneLineEntDosArg.vlfMontantREMISENew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridEntDos.Rows[lRowIndexArg].Cells[5].Value), true, true);
            strOneLineEntDosArg.vlfPourcentageREMISENew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridEntDos.Rows[lRowIndexArg].Cells[6].Value), true, true);
            // The old values are read from the hidden columns 10 to 15, so after this call the
            // structure holds both sides that bLigneModifieeForDataEntDosDataGrid compares.
            strOneLineEntDosArg.vDateDebutOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGestProdLoadFormArg.grdDataGridEntDos.Rows[lRowIndexArg].Cells[10].Value);
            strOneLineEntDosArg.vDateFinOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGestProdLoadFormArg.grdDataGridEntDos.Rows[lRowIndexArg].Cells[11].Value);
            strOneLineEntDosArg.vlfPrixRevientForfaitaireOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridEntDos.Rows[lRowIndexArg].Cells[12].Value), true, true);
            strOneLineEntDosArg.vlfPrixVenteForfaitaireOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridEntDos.Rows[lRowIndexArg].Cells[13].Value), true, true);
            strOneLineEntDosArg.vlfMontantREMISEOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridEntDos.Rows[lRowIndexArg].Cells[14].Value), true, true);
            strOneLineEntDosArg.vlfPourcentageREMISEOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridEntDos.Rows[lRowIndexArg].Cells[15].Value), true, true);
        }

        /// <summary>
        /// RAS.
        /// Note Saisi vérifié le 01/10/2020.
        /// </summary>
        /// <param name="strOneLineEntDosArg"></param>
        /// <returns></returns>
        private bool bLigneModifieeForDataEntDosDataGrid(ref BillingDAO.ConstantsTypes.StruOneLineEntDos strOneLineEntDosArg)
        {
            // Compares the six pairs in a fixed order (start date, end date, flat cost, flat sale,
            // discount amount, discount percentage) and stops checking once one pair differs.
            bool bLigneModifieeForDataEntDos = false;
            if (bLigneModifieeForDataEntDos == false)
            {
                // Dates are compared with iCompDateNull, and any non-zero result counts as a
                // change. For example, moving the start date by one day marks the line as changed
                // whatever the amounts hold.
                if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLineEntDosArg.vDateDebutOld, strOneLineEntDosArg.vDateDebutNew) != 0)
                {
                    bLigneModifieeForDataEntDos = true;
                }
            }
            if (bLigneModifieeForDataEntDos == false)
            {
                if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLineEntDosArg.vDateFinOld, strOneLineEntDosArg.vDateFinNew) != 0)
                {
                    bLigneModifieeForDataEntDos = true;
                }
            }
            if (bLigneModifieeForDataEntDos == false)
            {
                // Both sides of each amount go through lfNullZero before the != test, so old and
                // new are compared after the same conversion.
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineEntDosArg.vlfPrixRevientForfaitaireOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineEntDosArg.vlfPrixRevientForfaitaireNew))
                {
                    bLigneModifieeForDataEntDos = true;
                }
            }
            if (bLigneModifieeForDataEntDos == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineEntDosArg.vlfPrixVenteForfaitaireOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineEntDosArg.vlfPrixVenteForfaitaireNew))
                {
                    bLigneModifieeForDataEntDos = true;
                }
            }
            if (bLigneModifieeForDataEntDos == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineEntDosArg.vlfMontantREMISEOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineEntDosArg.vlfMontantREMISENew))
                {
                    bLigneModifieeForDataEntDos = true;
                }
            }
            if (bLigneModifieeForDataEntDos == false)
            {
                // Example: all dates and prices are equal but the percentage goes from 5 to 7.5.
                // The first five tests pass without a change, this one differs, and true is
                // returned.
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineEntDosArg.vlfPourcentageREMISEOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineEntDosArg.vlfPourcentageREMISENew))
                {
                    bLigneModifieeForDataEntDos = true;
                }
            }

            return bLigneModifieeForDataEntDos;
        }

        /// <summary>
        /// RAS...
        /// Sur enter clavier ou validation souris sur une autre ligne :
        /// </summary>
        /// <param name="strGestProdLoadFormArg"></param>
        /// <param name="strGestionProduitArg"></param>
        /// <param name="lRowIndexArg"></param>
        /// <param name="vlColumnIndexArg"></param>
        public void dtgViewForDatasEntDosValueChanged01(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref BillingDAO.ConstantsTypes.StruGestionProduit strGestionProduitArg, int lRowIndexArg, int? vlColumnIndexArg)
        {
            // Reads the whole edited row, not only the edited cell, into the shared
            // strOneLineEntDos.
            TransfertOneLineOnStruOneLineEntDosDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineEntDos, lRowIndexArg);

            // Only ever sets the flag to true. Setting a cell back to its loaded value does not
            // clear it; only a load or a completed save does.
            if (bLigneModifieeForDataEntDosDataGrid(ref strGestProdLoadFormArg.strOneLineEntDos) == true)
            {
                strGestProdLoadFormArg.bModifDataGridActiviteEntDos = true;
            }
        }

        /// <summary>
        /// Adds one empty row at the end of the grid, numbers its tranche and marks the grid as
        /// modified. It returns true only when the DataGridView01 check allows the row.
        /// </summary>
        public bool bAddOneLineDataGridHistoEntDos(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref BillingDAO.ConstantsTypes.StruGestionProduit strGestionProduitArg)
        {

            bool bAddOneLineDataGridHistoEntDos = false;

            // Nothing is changed and false is returned when bAjouterLigneOnTableauDataGridView
            // refuses the row.
            if (DataGridView01.bAjouterLigneOnTableauDataGridView(ref strGestProdLoadFormArg.grdDataGridEntDos, 0) == true)
            {
                //RAZ et ajout ligne vide.
                strGestProdLoadFormArg.grdDataGridEntDos.Rows.Add();
                // GestionCodeProduit01 writes the tranche number into the last row, which is the
                // one just added.
                ClassesDAO.GestionCodeProduit01.SetNoTrancheToLastLineAddedTableauDataGridView(ref strGestProdLoadFormArg.grdDataGridEntDos);

                // The new row is the last one, so its index is Count − 1. For example, a grid with
                // 3 rows gets a fourth row at index 3.
                strGestProdLoadFormArg.lIndiceLigne = strGestProdLoadFormArg.grdDataGridEntDos.Rows.Count - 1;
                // Reads the new row into the structure and writes it back at once, so its empty
                // cells get the same normalised values and old copies as a loaded row.
                TransfertOneLineOnStruOneLineEntDosDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineEntDos, strGestProdLoadFormArg.lIndiceLigne);
                TransfertStruOneLineEntDosOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineEntDos, strGestProdLoadFormArg.lIndiceLigne);

                // The new row exists only in the grid until the next save, so the grid is flagged
                // as modified.
                strGestProdLoadFormArg.bModifDataGridActiviteEntDos = true;
                bAddOneLineDataGridHistoEntDos = true;
            }

            return bAddOneLineDataGridHistoEntDos;
        }
    }
}
