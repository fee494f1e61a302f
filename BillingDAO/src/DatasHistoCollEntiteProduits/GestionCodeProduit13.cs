/*
 * Loads, tracks edits to and deletes the tariff period history of one product in a WinForms
 * DataGridView, with all state held in a StruGestProdLoadForm passed by ref.
 * ChargerTableauDatasHistoriquePeriodeTarifOneProduit builds the grid columns once, including a
 * combo column filled from the Produits table. It then runs the query from szRenvQryForVpfAndVpe
 * and copies each record through the StruOneLinePeriodeFOAC buffer into a grid row whose hidden
 * columns keep the loaded values. On a cell change the row is read back into that buffer and
 * compared with those hidden values to raise a modified flag per valuation type.
 * bSupprimerOnePeriodeTarifFOAC deletes the selected period through a stored procedure after
 * confirmation, and each database method opens and closes its own connection.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;

namespace BillingDAO.DatasHistoCollEntiteProduits
{
    public class GestionCodeProduit13
    {
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Keeps the two shared containers and builds its helper objects from them; ClassesDAO
        /// supplies the library, database and GestionCodeProduit01 objects that the methods below
        /// call.
        /// </summary>
        public GestionCodeProduit13(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        //*******************Sous Traitements datasPeriodeFOAC***************
        private void AddColonneDbComboTypePeriode(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            // Builds the period-type combo column from the labels of unlocked products in the
            // FORF_TYPE_PER category, sorted by label, and appends it to the period grid.
            var rcdTemp = new ADODB.RecordsetClass();
            string strQuery;
            bool boolFind = false; ;
            var dgvCombCol = new DataGridViewComboBoxColumn();

            // Opens its own connection and closes it at the end; it runs from
            // CreeColonnesTableauHistoriquePeriodeTarif before the loader opens its connection, so
            // the two don't overlap.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // DataGridViewComboBoxColumn
            dgvCombCol.Width = 150;
            dgvCombCol.HeaderText = "Type période";  // legende colonne type période
            dgvCombCol.Name = "coloTypePeriode";

            strQuery = "SELECT Prd01.prdNoEnreg, Prd01.prdLibelleProduit ";
            strQuery += " FROM Produits As Prd01 ";
            strQuery += " Inner Join CategorieFamille As Caf01 On (Prd01.prdNoEnregCaf = Caf01.cafNoEnreg)";
            strQuery += Strings.Space(1) + "Where" + Strings.Space(1) + "Caf01.cafCodeCategorie = ";
            strQuery += ClassesDAO.Library.szRenvChaineSQL("FORF_TYPE_PER", false); //famille type période
            // IsNull turns a null lock into 0, and that is compared with false converted to an
            // integer, so rows with no lock value pass the same test as explicitly unlocked ones.
            strQuery += " And IsNull(Prd01.prdVerrou, 0) = ";
            strQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            strQuery += " Order By Prd01.prdLibelleProduit";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTemp, strQuery, strGestProdLoadFormArg.strArg);
            // MoveFirst is only called when records exist; the loop then adds one item per record
            // until EOF, so 3 matching products give 3 items and an empty result gives an empty
            // combo.
            if (rcdTemp.RecordCount > 0)
            {
                rcdTemp.MoveFirst();
                boolFind = false;
                while (!boolFind)
                {
                    if (!rcdTemp.EOF)
                    {
                        // Items are label strings because the loader writes a label string into
                        // column 3; a combo cell whose value is not among its items raises the
                        // grid's DataError event.
                        dgvCombCol.Items.Add(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTemp, "prdLibelleProduit"));
                        rcdTemp.MoveNext();
                    }
                    else
                    {
                        boolFind = true;
                    }
                }
            }

            rcdTemp.Close();

            // Ajout de la DataGridViewComboBoxColumn au dataGridView01
            strGestProdLoadFormArg.grdDataGridPeriode.Columns.Add((DataGridViewColumn)dgvCombCol);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
        }

        
        /// <summary>
        /// Builds the eight-column layout only while bTableauPeriodeConstruit is false. The indexes
        /// 0 to 7 are used by position in both transfer methods, so inserting or reordering a
        /// column would shift every cell they read and write.
        /// </summary>
        private void CreeColonnesTableauHistoriquePeriodeTarif(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            DataGridViewColumn column;
            StruColorGrid strColorGrid = new StruColorGrid();

            if (!strGestProdLoadFormArg.bTableauPeriodeConstruit)
            {
                strColorGrid.Initialize();
                // Fills strColorGrid so the editable columns can take its editable-zone back
                // colour.
                DataGridView01.RensStruColorGridWithTableCollaborateurs(strGestProdLoadFormArg.strArg, ref strColorGrid, true);
                strGestProdLoadFormArg.grdDataGridPeriode.Rows.Clear();
                strGestProdLoadFormArg.grdDataGridPeriode.Columns.Clear();
                strGestProdLoadFormArg.grdDataGridPeriode.MultiSelect = false;
                strGestProdLoadFormArg.grdDataGridPeriode.AllowUserToAddRows = false;
                strGestProdLoadFormArg.grdDataGridPeriode.AllowUserToDeleteRows = false;
                strGestProdLoadFormArg.grdDataGridPeriode.AllowUserToOrderColumns = false;
                strGestProdLoadFormArg.grdDataGridPeriode.AllowUserToResizeRows = false;

                //Ajout des colonnes '0' à '(7)' dans 'strGestProdLoadFormArg.grdDataGridPeriode'
                strGestProdLoadFormArg.grdDataGridPeriode.Columns.Add("coloNoTranche", "No");
                // Each column is fetched back by index right after being added, so the add order
                // must stay 0, 1, 2 and so on.
                column = strGestProdLoadFormArg.grdDataGridPeriode.Columns[0];
                column.Visible = true;
                column.ReadOnly = true;
                column.Width = 50;

                strGestProdLoadFormArg.grdDataGridPeriode.Columns.Add("coloVpeDateDebut", "Date début");
                column = strGestProdLoadFormArg.grdDataGridPeriode.Columns[1];
                column.Visible = true;
                column.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref column, strColorGrid.colorZoneEditableSeule, false);
                // The "d" format shows the cell's date in the short date pattern of the current
                // culture.
                column.DefaultCellStyle.Format = "d";

                strGestProdLoadFormArg.grdDataGridPeriode.Columns.Add("coloVpeDateFin", "Date fin");
                column = strGestProdLoadFormArg.grdDataGridPeriode.Columns[2];
                column.Visible = true;
                column.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref column, strColorGrid.colorZoneEditableSeule, false);
                column.DefaultCellStyle.Format = "d";


                // Column 3 is not added by name here but by AddColonneDbComboTypePeriode, which
                // reads the database for its items.
                AddColonneDbComboTypePeriode(ref strGestProdLoadFormArg);
                column = strGestProdLoadFormArg.grdDataGridPeriode.Columns[3];
                column.Visible = true;
                column.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref column, strColorGrid.colorZoneEditableSeule, false);

                // Columns 4 to 7 are hidden: 4 holds the period record number that the delete
                // procedure uses, and 5 to 7 keep the values as loaded, which are compared with
                // columns 1 to 3 to detect edits.
                strGestProdLoadFormArg.grdDataGridPeriode.Columns.Add("coloVpeNoEnreg", "VpeNoEnreg");
                column = strGestProdLoadFormArg.grdDataGridPeriode.Columns[4];
                column.Visible = false;
                column.ReadOnly = false;


                strGestProdLoadFormArg.grdDataGridPeriode.Columns.Add("coloDateDebutOld", "DateDebutOld");
                column = strGestProdLoadFormArg.grdDataGridPeriode.Columns[5];
                column.Visible = false;
                column.ReadOnly = false;

                strGestProdLoadFormArg.grdDataGridPeriode.Columns.Add("coloDateFinOld", "DateFinOld");
                column = strGestProdLoadFormArg.grdDataGridPeriode.Columns[6];
                column.Visible = false;
                column.ReadOnly = false;

                strGestProdLoadFormArg.grdDataGridPeriode.Columns.Add("coloTypePeriodeOld", "TypePeriodeOld");
                column = strGestProdLoadFormArg.grdDataGridPeriode.Columns[7];
                column.Visible = false;
                column.ReadOnly = false;

                strGestProdLoadFormArg.grdDataGridPeriode.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                // Setting the flag last means a later call skips the whole block and keeps the
                // current columns.
                strGestProdLoadFormArg.bTableauPeriodeConstruit = true;
            }
        }
        /// <summary>
        /// Returns the FROM and WHERE text for the period query and ends on
        /// "Vpf01.vpfTypeValorisation = " with no value, so the caller must append the valuation
        /// number. Prd01 is the product being edited, matched by code and type; Prd02 is the
        /// product on the period row, whose label becomes the period type.
        /// </summary>
        public string szRenvSubQryForVpfAndVpe(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            string strSubQuery = "ValeursProduitsForfEnt As Vpe01";

            strSubQuery += " Inner Join ValeursProduitsForfait As Vpf01 On (Vpe01.vpeNoEnregVpf = Vpf01.vpfNoEnreg)";
            strSubQuery += " Inner Join Produits As Prd01 On (Vpf01.vpfNoEnregPrd = Prd01.prdNoEnreg)";
            strSubQuery += " Inner Join Produits As Prd02 On (Vpe01.vpeNoEnregPrd = Prd02.prdNoEnreg)";
            strSubQuery += " Inner Join CategorieFamille As Caf02 On (Vpf01.vpfNoEnregCaf = Caf02.cafNoEnreg)";
            strSubQuery += " Inner Join CategorieFamille As Caf01 On (Prd01.prdNoEnregCaf = Caf01.cafNoEnreg)";
            strSubQuery += Strings.Space(1) + "Where" + Strings.Space(1) + "Prd01.prdCodeProduit = ";
            strSubQuery += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szCodeProduit, false);
            strSubQuery += " And Caf01.cafCodeCategorie = ";
            strSubQuery += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szTypeProduit, false);
            strSubQuery += " And Caf02.cafCodeCategorie = ";
            strSubQuery += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szCodeCategorie, false);
            // Restricts rows to the dossier whose code GestionCodeProduit01 derives from the form
            // state.
            strSubQuery += " And Vpf01.vpfNoEnregDos In (Select dosNoEnreg From Dossiers Where ";
            strSubQuery += " dosCodeDossier = ";
            strSubQuery += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.GestionCodeProduit01.szRenvCodeDossierEntiteWithStruGestProdLoadForm(ref strGestProdLoadFormArg), false);
            strSubQuery += ")";
            strSubQuery += " And Vpf01.vpfDatasForEntite = ";
            // The entity-level form flag is turned from bool into an integer for the comparison.
            strSubQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strGestProdLoadFormArg.strFiltrePrcp01.strFiltreDatasEntete.bVpfDatasForEntiteFrm), false);
            strSubQuery += " And Vpf01.vpfTypeValorisation = ";

            return strSubQuery;
        }

        /// <summary>
        /// Selects distinct periods ordered by start date, so grid row 0 holds the earliest start
        /// and its No column shows 1.
        /// </summary>
        public string szRenvQryForVpfAndVpe(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            string strQuery;

            strQuery = "SELECT Distinct Vpe01.vpeNoEnreg, Vpe01.vpeDateDebut, Vpe01.vpeDateFin, Prd02.prdLibelleProduit ";
            strQuery += " FROM " + szRenvSubQryForVpfAndVpe(ref strGestProdLoadFormArg);
            // Completes the vpfTypeValorisation comparison that the subquery leaves open.
            strQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strGestProdLoadFormArg.vlVpfTypeValorisation, false);
            strQuery += " Order By Vpe01.vpeDateDebut";

            return strQuery;
        }


        /// <summary>
        /// Copies New into Old so that a freshly loaded line compares as unmodified; the tranche
        /// and record number have no Old copy.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLinePeriodeFOAC(ref StruOneLinePeriodeFOAC strOneLinePeriodeFOACArg)
        {
            strOneLinePeriodeFOACArg.vDateDebutPeriodeTarifOld = strOneLinePeriodeFOACArg.vDateDebutPeriodeTarifNew;
            strOneLinePeriodeFOACArg.vDateFinPeriodeTarifOld = strOneLinePeriodeFOACArg.vDateFinPeriodeTarifNew;
            strOneLinePeriodeFOACArg.szLibelleTypePeriodeFOACOld = strOneLinePeriodeFOACArg.szLibelleTypePeriodeFOACNew;
        }

        /// <summary>
        /// Writes the buffer into row lRowIndexArg by column position, matching the layout built in
        /// CreeColonnesTableauHistoriquePeriodeTarif; the row must already exist in the grid.
        /// </summary>
        private void TransfertStruOneLinePeriodeFOACOnOneLineDataGrid(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref StruOneLinePeriodeFOAC strOneLinePeriodeFOACArg, int lRowIndexArg)
        {
            strGestProdLoadFormArg.grdDataGridPeriode[0, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePeriodeFOACArg.vlNoTranche));
            strGestProdLoadFormArg.grdDataGridPeriode[1, lRowIndexArg].Value = strOneLinePeriodeFOACArg.vDateDebutPeriodeTarifNew;
            strGestProdLoadFormArg.grdDataGridPeriode[2, lRowIndexArg].Value = strOneLinePeriodeFOACArg.vDateFinPeriodeTarifNew;
            strGestProdLoadFormArg.grdDataGridPeriode[3, lRowIndexArg].Value = strOneLinePeriodeFOACArg.szLibelleTypePeriodeFOACNew;
            strGestProdLoadFormArg.grdDataGridPeriode[4, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePeriodeFOACArg.vlVpeNoEnregCurrentPeriode));
            strGestProdLoadFormArg.grdDataGridPeriode[5, lRowIndexArg].Value = strOneLinePeriodeFOACArg.vDateDebutPeriodeTarifOld;
            strGestProdLoadFormArg.grdDataGridPeriode[6, lRowIndexArg].Value = strOneLinePeriodeFOACArg.vDateFinPeriodeTarifOld;
            strGestProdLoadFormArg.grdDataGridPeriode[7, lRowIndexArg].Value = strOneLinePeriodeFOACArg.szLibelleTypePeriodeFOACOld;
        }

        /// <summary>
        /// Reads the current record of rcdRef into the buffer; the tranche number is lIndiceLigne +
        /// 1, so the third record (index 2) gets No 3.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLinePeriodeFOAC(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruOneLinePeriodeFOAC strOneLinePeriodeFOACArg)
        {
            strOneLinePeriodeFOACArg.vlNoTranche = strGestProdLoadFormArg.lIndiceLigne + 1;
            strOneLinePeriodeFOACArg.vDateDebutPeriodeTarifNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "vpeDateDebut");
            strOneLinePeriodeFOACArg.vDateFinPeriodeTarifNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "vpeDateFin");
            strOneLinePeriodeFOACArg.szLibelleTypePeriodeFOACNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "prdLibelleProduit");
            strOneLinePeriodeFOACArg.vlVpeNoEnregCurrentPeriode = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "vpeNoEnreg");
            // Must run after the reads above so Old captures the values just loaded.
            SetNewValuesToOldValuesOnStruOneLinePeriodeFOAC(ref strOneLinePeriodeFOACArg);
        }

        public void ChargerTableauDatasHistoriquePeriodeTarifOneProduit(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            // Builds the columns only once, guarded by bTableauPeriodeConstruit; later reloads
            // keep the existing columns and replace their rows.
            CreeColonnesTableauHistoriquePeriodeTarif(ref strGestProdLoadFormArg);
            // Rows are cleared even when the columns were just built, so a reload replaces the old
            // rows instead of appending to them.
            strGestProdLoadFormArg.grdDataGridPeriode.Rows.Clear();
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            string strQuery = szRenvQryForVpfAndVpe(ref strGestProdLoadFormArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strGestProdLoadFormArg.rcdRef, strQuery, strGestProdLoadFormArg.strArg);
            // If the query returns no records the grid stays empty, but the recordset is still
            // closed and the flags below are still reset.
            if (strGestProdLoadFormArg.rcdRef.RecordCount > 0)
            {
                strGestProdLoadFormArg.rcdRef.MoveFirst();
                bool boolFind = false;
                strGestProdLoadFormArg.lIndiceLigne = 0;

                while (!boolFind)
                {
                    if (!strGestProdLoadFormArg.rcdRef.EOF)
                    {
                        // The row is added before the buffer is written to it, so index
                        // lIndiceLigne exists; lIndiceLigne tracks both the grid row index and the
                        // tranche number.
                        strGestProdLoadFormArg.grdDataGridPeriode.Rows.Add();
                        TransfertOneEnregRcdOnStruOneLinePeriodeFOAC(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePeriodeFOAC);
                        TransfertStruOneLinePeriodeFOACOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePeriodeFOAC, strGestProdLoadFormArg.lIndiceLigne);
                        strGestProdLoadFormArg.rcdRef.MoveNext();
                        strGestProdLoadFormArg.lIndiceLigne++;
                    }
                    else
                    {
                        boolFind = true;
                    }
                }
            }

            // rcdRef lives in the shared struct and is closed here before the connection is
            // closed.
            strGestProdLoadFormArg.rcdRef.Close();
            {
                // After a reload, valuation 1 clears the Degr tariff-grid flag and valuation 2
                // clears the Volu one; any other value leaves both as they were.
                switch (strGestProdLoadFormArg.vlVpfTypeValorisation)
                {
                    case 1:
                        {
                            strGestProdLoadFormArg.bModifDataGridTarifsTarifsDegr = false;
                            break;
                        }

                    case 2:
                        {
                            strGestProdLoadFormArg.bModifDataGridTarifsTarifsVolu = false;
                            break;
                        }
                }
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
        }


        /// <summary>
        /// Reads grid row lIndiceLineCurrentPeriodeArg back into the buffer, reversing
        /// TransfertStruOneLinePeriodeFOACOnOneLineDataGrid column by column. Cell values pass
        /// through string conversions, so dates come back through their string form and numbers
        /// through the decimal-separator formatting.
        /// </summary>
        public void TransfertOneLineOnStruOneLinePeriodeFOACDataGrid(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruOneLinePeriodeFOAC strOneLinePeriodeFOACArg, int lIndiceLineCurrentPeriodeArg)
        {
            strOneLinePeriodeFOACArg.vlNoTranche = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPeriode[0, ClassesDAO.CopyLibrary.lNullZero(lIndiceLineCurrentPeriodeArg)].Value), true);
            strOneLinePeriodeFOACArg.vDateDebutPeriodeTarifNew = ClassesDAO.CopyLibrary.vRenvoieDateWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPeriode[1, ClassesDAO.CopyLibrary.lNullZero(lIndiceLineCurrentPeriodeArg)].Value, true));
            strOneLinePeriodeFOACArg.vDateFinPeriodeTarifNew = ClassesDAO.CopyLibrary.vRenvoieDateWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPeriode[2, ClassesDAO.CopyLibrary.lNullZero(lIndiceLineCurrentPeriodeArg)].Value, true));
            strOneLinePeriodeFOACArg.szLibelleTypePeriodeFOACNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPeriode[3, ClassesDAO.CopyLibrary.lNullZero(lIndiceLineCurrentPeriodeArg)].Value, true);
            strOneLinePeriodeFOACArg.vlVpeNoEnregCurrentPeriode = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPeriode[4, ClassesDAO.CopyLibrary.lNullZero(lIndiceLineCurrentPeriodeArg)].Value), true);
            strOneLinePeriodeFOACArg.vDateDebutPeriodeTarifOld = ClassesDAO.CopyLibrary.vRenvoieDateWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPeriode[5, ClassesDAO.CopyLibrary.lNullZero(lIndiceLineCurrentPeriodeArg)].Value, true));
            strOneLinePeriodeFOACArg.vDateFinPeriodeTarifOld = ClassesDAO.CopyLibrary.vRenvoieDateWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPeriode[6, ClassesDAO.CopyLibrary.lNullZero(lIndiceLineCurrentPeriodeArg)].Value, true));
            strOneLinePeriodeFOACArg.szLibelleTypePeriodeFOACOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPeriode[7, ClassesDAO.CopyLibrary.lNullZero(lIndiceLineCurrentPeriodeArg)].Value, true);
        }

        /// <summary>
        /// Reports a change when the start date, end date or period-type label differs between Old
        /// and New; each test runs only while no difference has been found yet.
        /// </summary>
        private bool bLigneModifieeForDataPeriodeFOACDataGrid(ref StruOneLinePeriodeFOAC strOneLinePeriodeFOACArg)
        {
            bool boolLigneModifiee = false;

            if (!boolLigneModifiee)
            {
                // iCompDateNull returning anything other than 0 is treated as a difference, so
                // null handling of the dates is left to that helper.
                if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLinePeriodeFOACArg.vDateDebutPeriodeTarifOld, strOneLinePeriodeFOACArg.vDateDebutPeriodeTarifNew) != 0)
                {
                    boolLigneModifiee = true;
                }
            }


            if (!boolLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLinePeriodeFOACArg.vDateFinPeriodeTarifOld, strOneLinePeriodeFOACArg.vDateFinPeriodeTarifNew) != 0)
                {
                    boolLigneModifiee = true;
                }
            }


            if (!boolLigneModifiee)
            {
                // Both labels go through szNullVide before the string comparison, so the two sides
                // are normalised the same way.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLinePeriodeFOACArg.szLibelleTypePeriodeFOACOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLinePeriodeFOACArg.szLibelleTypePeriodeFOACNew))
                {
                    boolLigneModifiee = true;
                }
            }

            return boolLigneModifiee;
        }

        /// <summary>
        /// Handles a cell change on row lRowIndexArg. For example, editing a loaded end date makes
        /// New differ from the hidden Old value, so with valuation 1 bModifDataGridPeriodeTarifDegr
        /// is set and with valuation 2 bModifDataGridPeriodeTarifVolu. An unchanged row leaves both
        /// flags as they were.
        /// </summary>
        public void dtgViewForDatasPeriodeFOACCellValueChanged01(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg, int lRowIndexArg, int? vlColumnIndexArg)
        {
            TransfertOneLineOnStruOneLinePeriodeFOACDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePeriodeFOAC, lRowIndexArg);
            if (bLigneModifieeForDataPeriodeFOACDataGrid(ref strGestProdLoadFormArg.strOneLinePeriodeFOAC))
            {
                switch (strGestProdLoadFormArg.vlVpfTypeValorisation)
                {
                    case 1:
                        {
                            strGestProdLoadFormArg.bModifDataGridPeriodeTarifDegr = true;
                            break;
                        }

                    case 2:
                        {
                            strGestProdLoadFormArg.bModifDataGridPeriodeTarifVolu = true;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Deletes the selected period after a Yes/No question whose default button is No. It
        /// returns true once the user confirms, and false when no row is selected or the user
        /// declines.
        /// </summary>
        public bool bSupprimerOnePeriodeTarifFOAC(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            bool boolSupOK = false;
            // The connection is opened before the row check, which is why it is closed after both
            // branches.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            var strMyMessage = default(string);
            string strQuery;

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGestProdLoadFormArg.grdDataGridPeriode.CurrentRow))
            {
                int lRowCurrentIndex = strGestProdLoadFormArg.grdDataGridPeriode.CurrentRow.Index;
                strMyMessage = "Confirmez-vous la suppression des données de cette période ?";
                if (ClassesDAO.Library.bDialogMess(true, strMyMessage, "Sage Gestion Cabinet Experts", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No))
                {
                    boolSupOK = true;
                    // Reads the selected row so that vlVpeNoEnregCurrentPeriode, taken from hidden
                    // column 4, identifies the period to delete.
                    TransfertOneLineOnStruOneLinePeriodeFOACDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePeriodeFOAC, lRowCurrentIndex);
                    // Arguments are appended in the procedure's positional order: user id, the
                    // TEC_FOAC literal, dossier code, entity flag, valuation, product code,
                    // product type, category and period record number. Every argument but the last
                    // passes true as the second flag.
                    strQuery = "EXECUTE procGISupprimerOnePeriodeInVpeVplExterieur ";
                    strQuery += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm(), true);
                    strQuery += ClassesDAO.Library.szRenvChaineSQL("TEC_FOAC", true);
                    strQuery += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.GestionCodeProduit01.szRenvCodeDossierEntiteWithStruGestProdLoadForm(ref strGestProdLoadFormArg), true);
                    strQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strGestProdLoadFormArg.strFiltrePrcp01.strFiltreDatasEntete.bVpfDatasForEntiteFrm), true);
                    strQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strGestProdLoadFormArg.vlVpfTypeValorisation, true);
                    strQuery += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szCodeProduit, true);
                    strQuery += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szTypeProduit, true);
                    strQuery += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szCodeCategorie, true);
                    strQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strGestProdLoadFormArg.strOneLinePeriodeFOAC.vlVpeNoEnregCurrentPeriode, false);

                    // The grid rows are left unchanged here; only a reload shows the result of the
                    // deletion.
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO((strQuery), strGestProdLoadFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                }
            }
            else
            {
                strMyMessage = "Vous n'avez pas sélectionné de ligne dans le tableau des périodes.\r\n";
                strMyMessage += "Suppression impossible.";
                ClassesDAO.CopyLibrary.DialogMess(true, strMyMessage, "Sage Gestion Cabinet Experts");
                boolSupOK = false;
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
            return boolSupOK;
        }
      
    }
}
