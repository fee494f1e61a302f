/*
 * Builds and drives a DataGridView for editing the products or families of one category.
 * CreeColonnes lays out 18 columns, the two loaders fill rows from SQL Server through ADODB, and
 * the Enregistrer methods walk every row and write flags, deletions, renames or devis data back.
 * Column positions are hard-coded, so the layout, the loaders and the save loops all rely on one
 * order: 0 type label, 1 family, 2 product label, 3 to 11 check and combo columns, 12 and 13 old
 * and new code, 14 rename box, and 15 to 17 hidden product number, family number and category
 * code. All state travels in the StruGridGenerForm passed by ref, which carries the grid, the
 * option flags, the chosen column lNoColCocherDecocher and the result flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using ADODB;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.DatasHistoCollEntiteProduits
{
    /// <summary>
    /// Turns a StruGridGenerForm into grid columns and rows, and turns checked cells back into
    /// database updates. It holds no per-grid state of its own, so one instance can serve
    /// successive loads and saves.
    /// </summary>
    public class GestionCodeProduit04
    {
        /// <summary>
        /// Shared argument and helper objects handed in by the caller and passed on to every helper
        /// this class creates.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }
        RazStructTables RazStructTables { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Stores the two shared objects first, then builds the helpers with those same instances,
        /// so every helper works against the same arguments and libraries.
        /// </summary>
        public GestionCodeProduit04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Runs the product query on a short-lived SqlConnection, loads the result into the combo
        /// helper's DataSet under the name Produits, and returns that table. The
        /// strGridGenerFormArg parameter is not read here.
        /// </summary>
        private DataTable dtbPopulateForComboBoxProduitRegrpt(ref StruGridGenerForm strGridGenerFormArg)
        {
            SqlConnection clnCnnTemp = null;
            ClsForDataCombo clsDataCbo;
            DataTable dtbTemp;
            string szQryForComboProduit;
            string szTabForCombo;

            // A new ClsForDataCombo on each call, so each combo column gets its own DataSet and
            // table.
            clsDataCbo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            // The connection is opened with the value 3 and closed again before the table is
            // returned. Rows are read from the filled DataSet, which stays usable after the close.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(
                ref clnCnnTemp, 3);

            szTabForCombo = "Produits";
            szQryForComboProduit = RenvQrySelectCtrl01.szQryCtrlProduitsForProduitRegrptDevisPM(
                1, null, true, EnumCodeProduitSaisie.Libelle, false, null, null);
            clsDataCbo.LoadDatas(clnCnnTemp, szQryForComboProduit, szTabForCombo);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(clnCnnTemp);

            // The table is looked up under the same name that LoadDatas was given, so the two
            // strings must stay equal.
            dtbTemp = clsDataCbo.ObjetDataSetDbCombo.Tables[szTabForCombo];

            return dtbTemp;
        }

        /// <summary>
        /// Builds the Produit regrpt combo column. Cells store the value of prdNoEnregnVarChar and
        /// show prdNomCodeProduit0001, so any value written into these cells has to match a
        /// prdNoEnregnVarChar value from the table.
        /// </summary>
        private DataGridViewComboBoxColumn dtgCbcCreateComboBoxColumnProduitRegrpt(ref StruGridGenerForm strGridGenerFormArg)
        {
            return new DataGridViewComboBoxColumn
            {
                HeaderText = "Produit regrpt",
                DropDownWidth = 160,
                Width = 130,
                DataSource = dtbPopulateForComboBoxProduitRegrpt(ref strGridGenerFormArg),
                ValueMember = "prdNoEnregnVarChar",
                DisplayMember = "prdNomCodeProduit0001",
                Name = "dbcProduitRegrpt",
            };
        }

        /// <summary>
        /// Same pattern as the product combo source, but for MissionCode. It opens a connection,
        /// loads the query result under the table name MissionCode, closes the connection and
        /// returns that table.
        /// </summary>
        private DataTable dtbPopulateForComboBoxMissionPrestation(ref StruGridGenerForm strGridGenerFormArg)
        {
            SqlConnection clnCnnTemp = null;
            ClsForDataCombo clsDataCbo;
            DataTable dtbTemp;
            string szQryForComboMission;
            string szTabForCombo;

            clsDataCbo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(
                ref clnCnnTemp, 3);

            szTabForCombo = "MissionCode";
            szQryForComboMission = RenvQrySelectCtrl01.szQryCtrlMissionCodeForDevisPM();
            clsDataCbo.LoadDatas(clnCnnTemp, szQryForComboMission, szTabForCombo);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(clnCnnTemp);

            dtbTemp = clsDataCbo.ObjetDataSetDbCombo.Tables[szTabForCombo];

            return dtbTemp;
        }

        /// <summary>
        /// Builds the Mission prestation combo column. The value member is micNoEnregnVarChar,
        /// which is why the product loader writes the mission number into this cell as a string.
        /// </summary>
        private DataGridViewComboBoxColumn dtgCbcCreateComboBoxColumnMissionPrestation(ref StruGridGenerForm strGridGenerFormArg)
        {
            return new DataGridViewComboBoxColumn
            {
                HeaderText = "Mission prestation",
                DropDownWidth = 160,
                Width = 150,
                DataSource = dtbPopulateForComboBoxMissionPrestation(ref strGridGenerFormArg),
                ValueMember = "micNoEnregnVarChar",
                DisplayMember = "micNomCodeMission001",
                Name = "dbcMissionPrestation",
            };
        }
        
        /// <summary>
        /// Adds columns 4, 5 and 6 right after the Lettre de mission column. The literal indexes
        /// read back after each Add only hold because CreeColonnes calls this once column 3 exists
        /// and before it adds Supprimer.
        /// </summary>
        private void AddColumnsForRenseignerDonneesPourDevisPM(ref StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
            DataGridViewComboBoxColumn cboColumn = new DataGridViewComboBoxColumn();
            DataGridViewComboBoxColumn cboColumn2 = new DataGridViewComboBoxColumn();
            DataGridViewColumn dtgColumn;

            // Column 4 holds the mission combo. Like column 5 and the check box at 6, it is shown
            // only when bRenseignerDonneesPourDevisPM is set.
            cboColumn = dtgCbcCreateComboBoxColumnMissionPrestation(ref strGridGenerFormArg);
            strGridGenerFormArg.grdDataGrid.Columns.Add(cboColumn);

            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[4];
            dtgColumn.Visible = strGridGenerFormArg.bRenseignerDonneesPourDevisPM;
            dtgColumn.ReadOnly = false;

            // Column 5 holds the product regroupement combo. Its cell values are read by
            // EnregistrerRenseignerDonneesPourDevisPMForForm.
            cboColumn2 = dtgCbcCreateComboBoxColumnProduitRegrpt(ref strGridGenerFormArg);
            strGridGenerFormArg.grdDataGrid.Columns.Add(cboColumn2);

            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[5];
            dtgColumn.Visible = strGridGenerFormArg.bRenseignerDonneesPourDevisPM;
            dtgColumn.ReadOnly = false;

            // Column 6 holds the regroupement check box. The product loader fills it from
            // ptePrestationProduitRegroupement, and the flag save maps it to the ProduitTer table.
            checkColumn = new DataGridViewCheckBoxColumn();
            checkColumn.HeaderText = "Produit regrpt";
            checkColumn.Name = "coloPrdProduitRegrpt";
            strGridGenerFormArg.grdDataGrid.Columns.Add(checkColumn);

            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[6];
            dtgColumn.Visible = strGridGenerFormArg.bRenseignerDonneesPourDevisPM;
            dtgColumn.ReadOnly = false;
            dtgColumn.Width = 100;
            // The header gets its own context menu, separate from the one shared by most other
            // check-box headers.
            dtgColumn.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxProduitRegrpt;
        }

        /// <summary>
        /// Rebuilds the grid from scratch. Rows and columns are cleared, grid behaviour is set from
        /// the option flags, and 18 columns are added in a fixed order. The visibility of each
        /// column picks which editing mode the form shows. Both loaders call this first, so a
        /// reload never keeps old columns or rows.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForProduits(ref StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
            DataGridViewColumn dtgColumn;

            // Toute la grille de saisie des données :
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            // Rows are cleared before columns, so the grid is empty before the column set is
            // replaced.
            strGridGenerFormArg.grdDataGrid.Columns.Clear();

            strGridGenerFormArg.grdDataGrid.MultiSelect = strGridGenerFormArg.bMultiLineSelectionProduit;
            // With no new-row placeholder, Rows.Count equals the number of loaded rows. The save
            // loops rely on this when they run up to Rows.Count - 1.
            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;

            // In horizontal-scroll mode the columns keep their set widths and both scroll bars
            // show. Otherwise Fill mode is applied once every column has been added.
            if (strGridGenerFormArg.bScrollBarreHorizontale)
            {
                strGridGenerFormArg.grdDataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                strGridGenerFormArg.grdDataGrid.ScrollBars = ScrollBars.Both;
            }

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPrdType", "Type");
            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[(int)EnumLinesNumbers.Zero];
            dtgColumn.Visible = strGridGenerFormArg.bColumnTypeVisibleInGrid;
            dtgColumn.ReadOnly = true;
            dtgColumn.Width = 120;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPrdFamille", "Famille");
            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[1];
            dtgColumn.Visible = true;
            dtgColumn.ReadOnly = true;
            dtgColumn.Width = 130;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPrdActivite", "Activité");
            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[2];
            // Activité is hidden in family-deletion mode, where the grid lists families and has no
            // product label.
            dtgColumn.Visible = !strGridGenerFormArg.bSupprimerFamille;
            dtgColumn.ReadOnly = true;
            dtgColumn.Width = 160;

            checkColumn = new DataGridViewCheckBoxColumn();
            checkColumn.HeaderText = "Lettre de mission";
            checkColumn.Name = "coloPrdLettreDeMission";
            strGridGenerFormArg.grdDataGrid.Columns.Add(checkColumn);
            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[(int)EnumLinesNumbers.Three];
            // The Lettre de mission box shows when a mission letter can be attached, or when devis
            // data is being entered.
            dtgColumn.Visible = strGridGenerFormArg.bAnnexerLettreMission ||
                                strGridGenerFormArg.bRenseignerDonneesPourDevisPM;
            dtgColumn.ReadOnly = false;
            dtgColumn.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxRenommerCodeProduit;
            dtgColumn.Width = 100;

            // Must stay between column 3 and Supprimer, otherwise every literal index from 4
            // onward points to a different column.
            AddColumnsForRenseignerDonneesPourDevisPM(ref strGridGenerFormArg);

            checkColumn = new DataGridViewCheckBoxColumn();
            checkColumn.HeaderText = "Supprimer";
            checkColumn.Name = "coloPrdSupprimerProduit";
            strGridGenerFormArg.grdDataGrid.Columns.Add(checkColumn);
            // Column 7 is the product delete box.
            // EnregistrerCocherDecocherTableauGeneriqueSupprimerProduitForForm reads it through
            // lNoColCocherDecocher.
            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[7];
            dtgColumn.Visible = strGridGenerFormArg.bSupprimerProduit;
            dtgColumn.ReadOnly = false;
            dtgColumn.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxRenommerCodeProduit;
            dtgColumn.Width = 100;

            checkColumn = new DataGridViewCheckBoxColumn();
            checkColumn.HeaderText = "Supprimer";
            checkColumn.Name = "coloPrdSupprimerFamille";
            strGridGenerFormArg.grdDataGrid.Columns.Add(checkColumn);
            // Column 8 is the family delete box. It is visible under the same flag that hides the
            // Activité column.
            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[8];
            dtgColumn.Visible = strGridGenerFormArg.bSupprimerFamille;
            dtgColumn.ReadOnly = false;
            dtgColumn.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxRenommerCodeProduit;
            dtgColumn.Width = 100;

            checkColumn = new DataGridViewCheckBoxColumn();
            checkColumn.HeaderText = "Verrouiller";
            checkColumn.Name = "coloPrdVerrouiller";
            strGridGenerFormArg.grdDataGrid.Columns.Add(checkColumn);
            // Columns 9 and 10 (Verrouiller and Archiver) share the bVerrouillerArchiver flag but
            // have separate header menus.
            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[9];
            dtgColumn.Visible = strGridGenerFormArg.bVerrouillerArchiver;
            dtgColumn.ReadOnly = false;
            dtgColumn.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxVerrouiller;
            dtgColumn.Width = 100;

            checkColumn = new DataGridViewCheckBoxColumn();
            checkColumn.HeaderText = "Archiver";
            checkColumn.Name = "coloPrdArchiver";
            strGridGenerFormArg.grdDataGrid.Columns.Add(checkColumn);
            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[10];
            dtgColumn.Visible = strGridGenerFormArg.bVerrouillerArchiver;
            dtgColumn.ReadOnly = false;
            dtgColumn.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxArchiver;
            dtgColumn.Width = 100;

            checkColumn = new DataGridViewCheckBoxColumn();
            checkColumn.HeaderText = "Comptabiliser";
            checkColumn.Name = "coloPrdFDAvecCompteAuxiliaire";
            strGridGenerFormArg.grdDataGrid.Columns.Add(checkColumn);
            // Column 11 maps to prdFDAvecCompteAuxiliaire in both the loader and the flag save.
            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[11];
            dtgColumn.Visible = strGridGenerFormArg.bComptabiliserFDCptAux;
            dtgColumn.ReadOnly = false;
            dtgColumn.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxRenommerCodeProduit;
            dtgColumn.Width = 100;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPrdCodeProduit", "Ancien code");
            // Column 12 is the current code and is read-only. The rename save reads it as the old
            // code.
            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[12];
            dtgColumn.Visible = strGridGenerFormArg.bRenommerCodeProduit;
            dtgColumn.ReadOnly = true;

            // Column 13 reuses the name coloPrdCodeProduit but is editable. The rename save reads
            // it by index 13, not by name, as the new code.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPrdCodeProduit", "Nouveau code");
            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[13];
            dtgColumn.Visible = strGridGenerFormArg.bRenommerCodeProduit;
            dtgColumn.ReadOnly = false;

            checkColumn = new DataGridViewCheckBoxColumn();
            checkColumn.HeaderText = "Modifier";
            checkColumn.Name = "coloPrdRenommerCode";
            strGridGenerFormArg.grdDataGrid.Columns.Add(checkColumn);
            // Column 14 is the rename box. All three rename columns (12, 13 and 14) follow
            // bRenommerCodeProduit.
            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[14];
            dtgColumn.Visible = strGridGenerFormArg.bRenommerCodeProduit;
            dtgColumn.ReadOnly = false;
            dtgColumn.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxRenommerCodeProduit;

            // Columns 15 to 17 are always hidden. They carry the product number, the family number
            // and the category code that the save methods use as keys.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPrdNoEnreg", "prdNoEnreg");
            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[15];
            dtgColumn.Visible = false;
            dtgColumn.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloFamNoEnreg", "famNoEnreg");
            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[16];
            dtgColumn.Visible = false;
            dtgColumn.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPrdTypeProduit", "Type produit");
            dtgColumn = strGridGenerFormArg.grdDataGrid.Columns[17];
            dtgColumn.Visible = false;
            dtgColumn.ReadOnly = true;
            dtgColumn.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxRenommerCodeProduit;

            // Fill spreads the columns over the grid's width when no horizontal scroll bar was
            // asked for.
            if (!strGridGenerFormArg.bScrollBarreHorizontale)
            {
                strGridGenerFormArg.grdDataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }

            // The grid-wide context menu is set last, after the header menus.
            strGridGenerFormArg.grdDataGrid.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller;
        }

        /// <summary>
        /// Builds the product query for one category, with an optional family filter. Inner join
        /// CategorieFamille keeps only products whose category row exists. The left joins keep
        /// products that have no family or no ProduitTer row, and leave those columns null. A
        /// product with several ProduitTer rows returns one row for each.
        /// </summary>
        private string szRenvQryForTableauGeneriqueProduit(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szQuery;

            szQuery = "SELECT prdNoEnreg, prdCodeProduit, prdLibelleProduit, prdLettreDeMission, ";
            szQuery = szQuery + "prdFDAvecCompteAuxiliaire, famCodeFamille, prdArchiveInvisible, prdVerrou, ";
            szQuery = szQuery + "ptePrestationProduitRegroupement, ";
            szQuery = szQuery + "Mic01.micNoEnreg, Caf01.cafCodeCategorie ";
            szQuery = szQuery + " FROM Produits As Prd01 ";
            szQuery = szQuery + " Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg  = Prd01.prdNoEnregCaf) ";
            szQuery = szQuery + " Left Join Famille As Fam01 On (Fam01.famNoEnreg  = Prd01.prdNoEnregFam) ";
            szQuery = szQuery + " Left Join ProduitTer As Pte01 On (Pte01.pteNoEnregPrd = Prd01.prdNoEnreg) ";
            szQuery = szQuery + " Left Join MissionCode As Mic01 On (Pte01.pteNoEnregMic = Mic01.micNoEnreg) ";

            szQuery = szQuery + " " + "Where" + " " + "Caf01.cafCodeCategorie = ";
            // The category code is always part of the filter and goes through szRenvChaineSQL
            // before being appended.
            szQuery = szQuery + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.szCodeCategorieFrm, false);

            // The family condition is added only when the family code is non-empty after
            // szNullVide. An empty or null family lists the whole category.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.szCodeFamilleFrm)) > 0)
            {
                // The query is passed by ref, so this call can extend the WHERE text before the
                // family condition is appended.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQuery);

                szQuery = szQuery + "Fam01.famCodeFamille = ";
                szQuery = szQuery + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.szCodeFamilleFrm, false);
            }

            // IsNull maps a null prdLettreDeMission to 0, so those rows sort with the 0 rows.
            // Within each group, rows are ordered by family code, then by product label.
            szQuery = szQuery + " ORDER BY IsNull(prdLettreDeMission, 0), famCodeFamille, prdLibelleProduit";

            return szQuery;
        }

        /// <summary>
        /// Opens the ADO base, rebuilds the columns, runs the product query and adds one grid row
        /// per record, then closes the recordset and the base. lNoEnregTdg tracks the index of the
        /// row just added. This matches Rows.Add because the grid was cleared and has no new-row
        /// placeholder.
        /// </summary>
        public void ChargerTableauGeneriqueProduitForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            Recordset rstTemp = new RecordsetClass();
            string szQry;
            bool bContinue;
            int lNoEnregTdg;
            string szLibelleLettreDeMission;
            Color clrColorLettreDeMission = new Color();
            int? lNoEnregMic;

            // The open uses the error options Yes and Yes for dialog and end of program, as every
            // base open in this class does.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg,
                3,
                EnumBaseOpened.BaseGI,
                CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            // The columns must exist before any cell is written, since cells are addressed by
            // column index.
            CreeColonnesTableauGeneriqueForProduits(ref strGridGenerFormArg);

            szQry = szRenvQryForTableauGeneriqueProduit(ref strGridGenerFormArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTemp, szQry, strGridGenerFormArg.strArg);

            // An empty result leaves the grid with its columns and no rows. The recordset is still
            // closed below.
            if (rstTemp.RecordCount > 0)
            {
                rstTemp.MoveFirst();

                bContinue = false;
                lNoEnregTdg = 0;
                // Loops until EOF. bContinue only turns true on the first pass that finds EOF, and
                // each row pass ends with MoveNext.
                while (bContinue == false)
                {
                    if (!rstTemp.EOF)
                    {
                        strGridGenerFormArg.grdDataGrid.Rows.Add();

                        // prdLettreDeMission sets the column-0 label and colour. A true value
                        // gives Travaux de la mission on RGB 200,250,250, and anything else gives
                        // Activité on RGB 200,200,250.
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger
                           (ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstTemp, "prdLettreDeMission")))
                        {
                            szLibelleLettreDeMission = "Travaux de la mission";
                            clrColorLettreDeMission = Color.FromArgb(Convert.ToByte(200), Convert.ToByte(250), Convert.ToByte(250));
                        }
                        else
                        {
                            szLibelleLettreDeMission = "Activité";
                            clrColorLettreDeMission = Color.FromArgb(Convert.ToByte(200), Convert.ToByte(200), Convert.ToByte(250));
                        }
                        strGridGenerFormArg.grdDataGrid[0, lNoEnregTdg].Value = szLibelleLettreDeMission;
                        strGridGenerFormArg.grdDataGrid[0, lNoEnregTdg].Style.BackColor = clrColorLettreDeMission; 

                        strGridGenerFormArg.grdDataGrid[(int)EnumLinesNumbers.One, lNoEnregTdg].Value =
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTemp, "famCodeFamille");

                        strGridGenerFormArg.grdDataGrid[(int)EnumLinesNumbers.Two, lNoEnregTdg].Value =
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTemp, "prdLibelleProduit");

                        // The same flag also sets the column-3 check box, so the label in column 0
                        // and the box start out in agreement.
                        strGridGenerFormArg.grdDataGrid[(int)EnumLinesNumbers.Three, lNoEnregTdg].Value =
                            ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstTemp, "prdLettreDeMission"));

                        strGridGenerFormArg.grdDataGrid[(int)EnumLinesNumbers.Six, lNoEnregTdg].Value =
                            ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstTemp, "ptePrestationProduitRegroupement"));

                        // The mission number is read only in devis mode. A null or zero number
                        // leaves the combo cell empty. A number such as 7 is written as the text 7
                        // so it can match a value from micNoEnregnVarChar.
                        if (strGridGenerFormArg.bRenseignerDonneesPourDevisPM == true)
                        {
                            lNoEnregMic = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstTemp, "micNoEnreg");
                            if (ClassesDAO.CopyLibrary.lNullZero(lNoEnregMic) != 0)
                            {
                                strGridGenerFormArg.grdDataGrid[
                                    (int)EnumLinesNumbers.Four, 
                                    lNoEnregTdg].Value =
                                    Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(lNoEnregMic));
                            }
                        }

                        strGridGenerFormArg.grdDataGrid[(int)EnumLinesNumbers.Nine, lNoEnregTdg].Value =
                            ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstTemp, "prdVerrou"));

                        strGridGenerFormArg.grdDataGrid[(int)EnumLinesNumbers.Ten, lNoEnregTdg].Value =
                            ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstTemp, "prdArchiveInvisible"));

                        strGridGenerFormArg.grdDataGrid[(int)EnumLinesNumbers.Eleven, lNoEnregTdg].Value =
                            ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstTemp, "prdFDAvecCompteAuxiliaire"));

                        // The product number is stored as text in hidden column 15. Every product
                        // save reads it back from there as its record key.
                        strGridGenerFormArg.grdDataGrid[15, lNoEnregTdg].Value =
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstTemp, "prdNoEnreg")));

                        strGridGenerFormArg.grdDataGrid[(int)EnumLinesNumbers.Twelve, lNoEnregTdg].Value =
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTemp, "prdCodeProduit");

                        // The category code goes into column 17, which
                        // EnregistrerRenseignerDonneesPourDevisPMForForm passes to the stored
                        // procedures.
                        strGridGenerFormArg.grdDataGrid[17, lNoEnregTdg].Value =
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTemp, "cafCodeCategorie");

                        rstTemp.MoveNext();

                        lNoEnregTdg = lNoEnregTdg + 1;
                    }
                    else
                    {
                        bContinue = true;
                    }
                }
            }
            // The recordset is closed before the base, in the reverse order of opening.
            rstTemp.Close();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Lists the families of the category in the form, ordered by family code. Unlike the
        /// product query, it has no family filter.
        /// </summary>
        private string szRenvQryForTableauGeneriqueFamille(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szQuery;

            szQuery = "SELECT Fam01.famNoEnreg, Fam01.famCodeFamille, Caf01.cafCodeCategorie ";
            szQuery = szQuery + "FROM Famille As Fam01 ";
            szQuery = szQuery + "Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg  = Fam01.famNoEnregCaf) ";

            szQuery = szQuery + " " + "Where" + " " + "Caf01.cafCodeCategorie = ";
            szQuery = szQuery + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.szCodeCategorieFrm, false);

            szQuery = szQuery + " ORDER BY famCodeFamille";

            return szQuery;
        }

        /// <summary>
        /// Fills the same 18-column layout with families instead of products. Only column 1 (family
        /// code), column EnumLinesNumbers.Sixteen (family number) and column
        /// EnumLinesNumbers.Seventeen (category code) are set per row. The other cells stay empty,
        /// including the hidden product number.
        /// </summary>
        public void ChargerTableauGeneriqueFamilleForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            Recordset rstTemp = new RecordsetClass();
            string szQry;
            bool bContinue;
            int lNoEnregTdg;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg,
               3, EnumBaseOpened.BaseGI,
               CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            // The product column layout is reused. Column 8 and the family number column let the
            // family delete save read each row's key.
            CreeColonnesTableauGeneriqueForProduits(ref strGridGenerFormArg);

            szQry = szRenvQryForTableauGeneriqueFamille(ref strGridGenerFormArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTemp, szQry, strGridGenerFormArg.strArg);

            // An empty result leaves the rebuilt grid with no rows. Otherwise the loop mirrors the
            // product loader, row by row until EOF.
            if (rstTemp.RecordCount > 0)
            {
                rstTemp.MoveFirst();

                bContinue = false;
                lNoEnregTdg = 0;
                while (bContinue == false)
                {
                    if (!rstTemp.EOF)
                    {
                        strGridGenerFormArg.grdDataGrid.Rows.Add();

                        strGridGenerFormArg.grdDataGrid[(int)EnumLinesNumbers.One, lNoEnregTdg].Value =
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTemp, "famCodeFamille");

                        // The family number is stored as text.
                        // EnregistrerCocherDecocherTableauGeneriqueSupprimerFamilleForForm turns
                        // it back into an integer.
                        strGridGenerFormArg.grdDataGrid[
                            (int)EnumLinesNumbers.Sixteen, lNoEnregTdg].Value =
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstTemp, "famNoEnreg")));

                        strGridGenerFormArg.grdDataGrid[(int)EnumLinesNumbers.Seventeen, lNoEnregTdg].Value =
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTemp, "cafCodeCategorie");

                        rstTemp.MoveNext();

                        lNoEnregTdg = lNoEnregTdg + 1;
                    }
                    else
                    {
                        bContinue = true;
                    }
                }
            }
            rstTemp.Close();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Checks or unchecks the lNoColCocherDecocher cell of every row that has the same column-1
        /// and column-0 values as the current row. For example, if the current row shows family F1
        /// and Activité, every F1 row labelled Activité gets the new value. In the family grid,
        /// column 0 is empty on every row, so only the family is compared.
        /// </summary>
        public void CocherDecocherTableauProduitsWithFamilleCurrentForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            bool vbValeur;
            string szCodeFamille;
            string szCodeFamilleTemp;
            string szCodeCategorie;
            string szCodeCategorieTemp;

            // Only the exact action SelectProduitsFamille checks the boxes. Any other value, null
            // included, unchecks them.
            if (strGridGenerFormArg.szActionCocherDecocher == "SelectProduitsFamille")
            {
                vbValeur = true;
            }
            else
            {
                vbValeur = false;
            }

            if (strGridGenerFormArg.grdDataGrid.CurrentRow.Index >= 0)
            {
                // szCodeCategorie is read from column 0, which the product loader fills with the
                // mission or activity label rather than a category code.
                szCodeFamille = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[1, strGridGenerFormArg.grdDataGrid.CurrentRow.Index].Value, true);
                szCodeCategorie = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[0, strGridGenerFormArg.grdDataGrid.CurrentRow.Index].Value, true);

                for (int lNoEnregTdg = 0; lNoEnregTdg <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; lNoEnregTdg++)
                {
                    // vlNoEnregLigne mirrors the loop index, and lNullZero turns it back into a
                    // row index for each cell access.
                    strGridGenerFormArg.vlNoEnregLigne = lNoEnregTdg;
                    szCodeFamilleTemp = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[1, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, true);
                    szCodeCategorieTemp = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[0, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, true);

                    // Both sides go through szNullVide, so a null cell and an empty cell compare
                    // as equal.
                    if ((ClassesDAO.CopyLibrary.szNullVide(szCodeFamille) == ClassesDAO.CopyLibrary.szNullVide(szCodeFamilleTemp)) &&
                        (ClassesDAO.CopyLibrary.szNullVide(szCodeCategorie) == ClassesDAO.CopyLibrary.szNullVide(szCodeCategorieTemp)))
                    {
                        strGridGenerFormArg.grdDataGrid[
                            strGridGenerFormArg.lNoColCocherDecocher,
                            ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value
                            = vbValeur;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the caller's StruChgtMis with a fresh one, fills it from the form structure,
        /// saves the counter display and resets the three result flags. This way, only the run that
        /// follows can set them to true. When bSupprErrAndTjoArg is set, it also empties the
        /// temporary journal and the error table for this application code, so the final report
        /// shows only this run's errors.
        /// </summary>
        private void RensStruChgtMisWithStruGridGenerForm(ref StruGridGenerForm strGridGenerFormArg, ref StruChgtMis strChgtMisArg,
            bool bSupprErrAndTjoArg)
        {
            // The ref argument is overwritten, so anything the caller put into its own instance
            // beforehand is discarded.
            strChgtMisArg = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strChgtMisArg.Initialize();

            strChgtMisArg.RensStruFiltrePrcp01(strGridGenerFormArg.strArg);
            strChgtMisArg.szCodeAppliForErreur = strGridGenerFormArg.szCodeAppliForErreur;

            // Saves the counter display state. Each save method restores it through
            // RemettreAffCompteurLblCompteurTxtEtatInitial after its loop.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr = false;
            strChgtMisArg.strMaintSql.vszCodeCategorie = strGridGenerFormArg.szCodeCategorieFrm;

            // Only TP and FD get a category label for messages. Any other code leaves that label
            // as Initialize set it.
            switch (strChgtMisArg.strMaintSql.vszCodeCategorie)
            {
                case "TP":
                    strChgtMisArg.strMaintSql.strSupprOneData.szLibelleCategorieForMsgBox = 
                        "Activité"; break;
                case "FD":
                    strChgtMisArg.strMaintSql.strSupprOneData.szLibelleCategorieForMsgBox =
                        "Frais et débours"; break;
            }

            strGridGenerFormArg.bOkRenommerProduit = false;
            strGridGenerFormArg.bOkSupprimerProduit = false;
            strGridGenerFormArg.bOkSupprimerFamille = false;

            if (bSupprErrAndTjoArg)
            {
                // The base is opened only for the two clean-up calls and closed right after. The
                // per-row operations that follow are handled by the Produits01 calls.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg,
                    3,
                    EnumBaseOpened.BaseGI,
                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

                ClassesDAO.SupprTablesTemp01.SupprTempJournal(strChgtMisArg.strArg);
                ClassesDAO.SupprTablesTemp01.SupprTableErreur(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Deletes each product whose delete box, in column lNoColCocherDecocher, is checked. The
        /// key comes from the hidden product number in column EnumLinesNumbers.Fifteen.
        /// bOkSupprimerProduit turns true if at least one deletion reports success. The error
        /// report is shown only when some row was checked.
        /// </summary>
        public void EnregistrerCocherDecocherTableauGeneriqueSupprimerProduitForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szValeurComparaison;
            bool bContinue;
            StruChgtMis strChgtMisArg = new StruChgtMis(ArgumentsDAO, ClassesDAO);

            // true asks for the temporary journal and error table to be emptied before the loop,
            // so the report at the end covers only these deletions.
            RensStruChgtMisWithStruGridGenerForm(ref strGridGenerFormArg, ref strChgtMisArg, true);
            bContinue = false;
            for (int lNoEnregTdg = 0; lNoEnregTdg <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; lNoEnregTdg++)
            {
                strGridGenerFormArg.vlNoEnregLigne = lNoEnregTdg;
                bool bCheckOrUncheck = ClassesDAO.Library.bReadOnDataGridViewCell(
                    strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher,
                    ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);

                // The row's product number is read as formatted text on every row, checked or not,
                // because the progress counter shows it.
                szValeurComparaison = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                    strGridGenerFormArg.grdDataGrid[(int)EnumLinesNumbers.Fifteen, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);

                if (bCheckOrUncheck)
                {
                    bContinue = true;

                    // The dialog flag is reset on every checked row, so each deletion runs without
                    // its own confirmation box.
                    strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr = false;
                    strChgtMisArg.strMaintSql.strSupprOneData.vlPrdNoEnregSuppr =
                        ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szValeurComparaison, true, false);
                    ClassesDAO.Produits01.LancerSuppressionOneProduitWithStruChgtMis(ref strChgtMisArg, true, true);

                    // One success is enough to set the form flag. Later failures do not clear it.
                    if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd == true)
                    {
                        strGridGenerFormArg.bOkSupprimerProduit = true;
                    }
                }
                ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(
                    ref strGridGenerFormArg, "Traitement en cours " + szValeurComparaison);
            }
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);

            // bContinue records that at least one row was checked. With nothing checked, no report
            // is shown.
            if (bContinue == true)
            {
                TempJournal01 myTjo = new TempJournal01(ArgumentsDAO, ClassesDAO);
                myTjo.TransfertErrVersTjoAndAfficheReport(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, true, true);
            }
        }
             
        /// <summary>
        /// Same flow as the product deletion, but keyed on the family number in column
        /// EnumLinesNumbers.Sixteen, which the family loader fills. It reports through
        /// bOkSupprimerFamille.
        /// </summary>
        public void EnregistrerCocherDecocherTableauGeneriqueSupprimerFamilleForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szValeurComparaison;
            bool bContinue;
            StruChgtMis strChgtMisArg = new StruChgtMis(ArgumentsDAO, ClassesDAO);

            RensStruChgtMisWithStruGridGenerForm(ref strGridGenerFormArg, ref strChgtMisArg, true);
            bContinue = false;
            for (int lNoEnregTdg = 0; lNoEnregTdg <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; lNoEnregTdg++)
            {
                strGridGenerFormArg.vlNoEnregLigne = lNoEnregTdg;
                bool bCheckOrUncheck = ClassesDAO.Library.bReadOnDataGridViewCell(
                    strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher,
                    ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);

                // In a grid filled by the product loader this cell is empty, so this method
                // expects the family grid.
                szValeurComparaison = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                    strGridGenerFormArg.grdDataGrid[(int)EnumLinesNumbers.Sixteen, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);

                if (bCheckOrUncheck)
                {
                    bContinue = true;

                    strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr = false;
                    strChgtMisArg.strMaintSql.strSupprOneData.vlFamNoEnregSuppr =
                        ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szValeurComparaison, true, false);
                    // Each checked family is deleted by its own call, with the confirmation dialog
                    // turned off just before.
                    ClassesDAO.Produits01.LancerSuppressionFamilleWithStruChgtMis(ref strChgtMisArg, true, true);

                    if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprFam)
                    {
                        strGridGenerFormArg.bOkSupprimerFamille = true;
                    }
                }
                ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(
                    ref strGridGenerFormArg, "Traitement en cours " + szValeurComparaison);
            }
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);

            if (bContinue == true)
            {
                TempJournal01 myTjo = new TempJournal01(ArgumentsDAO, ClassesDAO);
                myTjo.TransfertErrVersTjoAndAfficheReport(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, true, true);
            }
        }

        /// <summary>
        /// Renames the code of each checked product. It passes the old number from column
        /// EnumLinesNumbers.Fifteen, the label from column EnumLinesNumbers.Two and the old code
        /// from column EnumLinesNumbers.Twelve, plus the new code typed in column 13.
        /// bOkRenommerProduit turns true if any rename succeeds.
        /// </summary>
        public void EnregistrerCocherDecocherTableauGeneriqueRenommerCodeProduitForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szValeurComparaison;
            bool bContinue;
            StruChgtMis strChgtMisArg = new StruChgtMis(ArgumentsDAO, ClassesDAO);

            RensStruChgtMisWithStruGridGenerForm(ref strGridGenerFormArg, ref strChgtMisArg, true);
            bContinue = false;
            for (int lNoEnregTdg = 0; lNoEnregTdg <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; lNoEnregTdg++)
            {
                strGridGenerFormArg.vlNoEnregLigne = lNoEnregTdg;
                bool bCheckOrUncheck = ClassesDAO.Library.bReadOnDataGridViewCell(
                    strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher,
                    ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);

                szValeurComparaison = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                    strGridGenerFormArg.grdDataGrid[(int)EnumLinesNumbers.Fifteen, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);

                if (bCheckOrUncheck)
                {
                    bContinue = true;

                    // The old record number and the old code both identify the product being
                    // renamed. The label is kept for messages.
                    strChgtMisArg.strMaintSql.vlPrdNoEnregOld = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szValeurComparaison, true, false);
                    strChgtMisArg.strMaintSql.strSupprOneData.szLibelleDataSupprForMsgBox = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                        strGridGenerFormArg.grdDataGrid[(int)EnumLinesNumbers.Two, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, true);
                    strChgtMisArg.strMaintSql.vszCodeProduitOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                        strGridGenerFormArg.grdDataGrid[(int)EnumLinesNumbers.Twelve, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, true);

                    // szValeurComparaison is reused for the new code. For checked rows, the
                    // progress counter below therefore shows the new code instead of the product
                    // number.
                    szValeurComparaison = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                        strGridGenerFormArg.grdDataGrid[13, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, true);
                    // Null turns into an empty string, and anything longer than 100 characters is
                    // cut. For example, a 120-character entry keeps its first 100 characters, and
                    // a 10-character entry is unchanged.
                    strChgtMisArg.strMaintSql.vszCodeProduitNew = Strings.Left(ClassesDAO.CopyLibrary.szNullVide(szValeurComparaison), 100);

                    // Messages about this rename name the product by its old code.
                    strChgtMisArg.strMaintSql.strSupprOneData.szCodeDataSupprForMsgBox = strChgtMisArg.strMaintSql.vszCodeProduitOld;

                    ClassesDAO.Produits01.LancerRenommerCodeProduitWithStruChgtMis(ref strChgtMisArg, true, true);

                    if (strChgtMisArg.strMaintSql.bOkRenommerCodeProduit == true)
                    {
                        strGridGenerFormArg.bOkRenommerProduit = true;
                    }
                }
                ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(
                    ref strGridGenerFormArg, "Traitement en cours " + szValeurComparaison);
            }
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);

            // As with deletions, the error report opens only when at least one row was checked.
            if (bContinue == true)
            {
                TempJournal01 myTjo = new TempJournal01(ArgumentsDAO, ClassesDAO);
                myTjo.TransfertErrVersTjoAndAfficheReport(
                    strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, true, true);
            }
        }

        /// <summary>
        /// Writes the flag of the column lNoColCocherDecocher to Produits (ProduitTer for column 6)
        /// for every row, checked or
        /// not. A checked box becomes 1 and an unchecked box becomes 0, so unchanged rows are
        /// rewritten with their current value.
        /// </summary>
        public void EnregistrerCocherDecocherTableauGeneriqueProduitForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            // The counter state is saved before the loop and restored after the base is closed.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            // This method opens the base itself and does not go through
            // RensStruChgtMisWithStruGridGenerForm. The journal and error table are not cleared,
            // and no report is shown.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg,
                 3, EnumBaseOpened.BaseGI,
                 CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            bool bCheckOrUncheck;
            string szValeurComparaison;
            string szNomColonnePrd;
            string szQry;
            string szQueryTemp;
            // The defaults target Produits keyed on prdNoEnreg. Only the case for column
            // EnumLinesNumbers.Six switches both the table and the key column.
            string szNomTablePrd = "Produits";
            string szNomClePrd = "prdNoEnreg";
            // The check column picks the field to update. The same mapping is used in the product
            // loader, so a saved box reloads into the same column.
            switch (strGridGenerFormArg.lNoColCocherDecocher)
            {
                case (int)EnumLinesNumbers.Six:
                    szNomTablePrd = "ProduitTer";
                    // pteNoEnregPrd holds the product number, as the join in the product query
                    // shows, so the key value still comes from the product number column.
                    szNomClePrd = "pteNoEnregPrd";
                    szNomColonnePrd = "ptePrestationProduitRegroupement"; break;
                case (int)EnumLinesNumbers.Three:
                    szNomColonnePrd = "prdLettreDeMission"; break;
                case (int)EnumLinesNumbers.Nine:
                    szNomColonnePrd = "prdVerrou"; break;
                case (int)EnumLinesNumbers.Ten:
                    szNomColonnePrd = "prdArchiveInvisible"; break;
                case (int)EnumLinesNumbers.Eleven:
                    szNomColonnePrd = "prdFDAvecCompteAuxiliaire"; break;
                default:
                    szNomColonnePrd = ""; break;
            }

            // The UPDATE prefix is built once. Each row then adds its 0 or 1 value and its WHERE
            // key.
            szQueryTemp = "Update " + szNomTablePrd + " Set " + szNomColonnePrd + " " + "=" + " ";
            // One UPDATE runs per row, keyed on the product number from column 15. The base stays open for
            // the whole loop and is closed once after it.
            for (int lNoEnregTdg = 0; lNoEnregTdg <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; lNoEnregTdg++)
            {
                strGridGenerFormArg.vlNoEnregLigne = lNoEnregTdg;
                bCheckOrUncheck = ClassesDAO.Library.bReadOnDataGridViewCell(
                    strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher, 
                    ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);

                szValeurComparaison = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                    strGridGenerFormArg.grdDataGrid[(int)EnumLinesNumbers.Fifteen, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);

                // For example, with column EnumLinesNumbers.Nine, a checked box and product number
                // 42, the statement is Update Produits Set prdVerrou = followed by the rendered 1,
                // then Where prdNoEnreg = followed by the rendered 42.
                szQry = szQueryTemp + ClassesDAO.Library.szRenvNbreSQLInteger(
                    ClassesDAO.Library.iRenvIntegerWithBoolean(bCheckOrUncheck), false);
                szQry = szQry + " " + "Where" + " " + szNomClePrd + " = ";
                szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(
                    ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szValeurComparaison, true, true), false);

                // Each row runs its own statement, with no grouping. Rows already written stay
                // written if a later statement fails.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strGridGenerFormArg.strArg.strTbaSql,
                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

                // The counter shows the product number of the row just written.
                ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(
                    ref strGridGenerFormArg, "Traitement en cours " + szValeurComparaison);
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }

        /// <summary>
        /// For every row, writes the mission choice and the product regroupement choice through two
        /// stored procedures. Both receive the product code from column EnumLinesNumbers.Twelve and
        /// the category code from column EnumLinesNumbers.Seventeen. All rows are sent, changed or
        /// not, and there is no check-box filter.
        /// </summary>
        public void EnregistrerRenseignerDonneesPourDevisPMForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            // The counter state is saved first and restored after the base is closed, as in the
            // other save methods.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            // The base stays open for the whole loop and is closed once at the end.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg,
                 3, EnumBaseOpened.BaseGI,
                 CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            string szValeurCodeProduit;
            string szValeurCodeCategorie;
            string szValeurComparaison;
            string szQry;
            int? iValeurNoEnregMic;
            int? iValeurNoEnregPrdRegrpt;
            
            for (int lNoEnregTdg = 0; lNoEnregTdg <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; lNoEnregTdg++)
            {
                strGridGenerFormArg.vlNoEnregLigne = lNoEnregTdg;
                // Rows are found by product code and category code, not by product number, which
                // is why the hidden category code column is needed.
                szValeurCodeProduit = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                    strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[(int)EnumLinesNumbers.Twelve].Value, true);
                szValeurCodeCategorie = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                    strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[(int)EnumLinesNumbers.Seventeen].Value, true);

                // The mission combo cell holds the mission number as text. It is turned back into
                // an integer before being sent to procGIUpdatePteNoEnregMic.
                szValeurComparaison = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                    strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[(int)EnumLinesNumbers.Four].Value, true);
                iValeurNoEnregMic = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szValeurComparaison, true, false);

                // The statement is the procedure name followed by the three parameters. Each
                // parameter is rendered by szRenvChaineSQL or szRenvNbreSQLInteger.
                szQry = "EXECUTE procGIUpdatePteNoEnregMic ";
                szQry += ClassesDAO.Library.szRenvChaineSQL(szValeurCodeProduit, true);
                szQry += ClassesDAO.Library.szRenvChaineSQL(szValeurCodeCategorie, true);
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(iValeurNoEnregMic, false);

                // The mission update runs before the regroupement update, each as a separate
                // statement.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strGridGenerFormArg.strArg.strTbaSql,
                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
                
                // The regroupement combo cell holds a product number as text. It is converted the
                // same way before being sent to procGIUpdatePteNoEnregPrdRegrpt.
                szValeurComparaison = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                    strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[(int)EnumLinesNumbers.Five].Value, true);
                iValeurNoEnregPrdRegrpt = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szValeurComparaison, true, false);

                szQry = "EXECUTE procGIUpdatePteNoEnregPrdRegrpt ";
                szQry += ClassesDAO.Library.szRenvChaineSQL(szValeurCodeProduit, true);
                szQry += ClassesDAO.Library.szRenvChaineSQL(szValeurCodeCategorie, true);
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(iValeurNoEnregPrdRegrpt, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strGridGenerFormArg.strArg.strTbaSql,
                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

                // At this point szValeurComparaison holds the regroupement cell text, so the
                // counter shows that value, not the product code.
                ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(
                    ref strGridGenerFormArg, "Traitement en cours " + szValeurComparaison);
            }

            // The base is closed before the counter display is restored.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }
    }
}
