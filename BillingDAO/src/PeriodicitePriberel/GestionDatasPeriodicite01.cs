/*
 * Loads period definitions from the Periodicite table into a TreeView, loads the detail lines of
 * one chosen period from PeriodiciteLigne into a DataGridView, and saves or deletes those lines.
 * Each tree node's Tag holds a StruGestionPeriodicite whose strMbu carries the header row; the
 * grid load, save and delete methods take that structure and filter lines by strMbu.vlMbuNoEnreg.
 * Saving copies every grid row into TempPeriodeFOAC, tagged with the user id and "PLG_SAISIE". It
 * then checks those temporary rows with SQL queries and only then runs a stored procedure that
 * moves them into the line table. Each public method opens the database connection and closes it
 * before returning, and its recordset helpers run between the two calls. Grid columns are read and
 * written by fixed indexes 0 to 5, so the column creation order and the load and save code must
 * stay in step.
 */
using System;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;
using ADODB;
using System.Windows.Forms;
using CalneLia.Billing;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.PeriodicitePriberel
{
    /// <summary>
    /// Holds the helper objects that the load and save methods below call, all built from the same
    /// ArgumentsDAO and ClassesDAO instances.
    /// </summary>
    public class GestionDatasPeriodicite01
    {
        #region Constructeur

        /// <summary>
        /// Keeps the two argument objects and builds each helper with those same references, so the
        /// helpers work from the same arguments and class set as this object.
        /// </summary>
        public GestionDatasPeriodicite01(
            ArgumentsDAO myArgumentsDAO,
            ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
            PeriodicitePriberel01 = new PeriodicitePriberel01(myArgumentsDAO, myClassesDAO);

        }

        #endregion Constructeur

        #region Variables générales

        ArgumentsDAO ArgumentsDAO { set; get; }
        ClassesDAO ClassesDAO { set; get; }
        RazStructTables RazStructTables { set; get; }
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { set; get; }
        DataGridView01 DataGridView01 { set; get; }
        PeriodicitePriberel01 PeriodicitePriberel01 { set; get; }

        #endregion Variables générales

        #region Chargement données - Modèle ligne

        /// <summary>
        /// renvoie le codeNoeud d'une ligne du treeView pour Periodicite selon le code produit
        /// </summary>
        /// <param name="szCodeProduitArg"></param>
        /// <returns></returns>
        private string szRenvCodeNoeudPeriodicite(string szCodeProduitArg)
        {
            // Builds the tree node key from the period code: code "M3" gives "Periodicite-M3". The
            // key is used to look up nodes by name, so two header rows with the same code end up
            // as a single node.
            return "Periodicite-" + ClassesDAO.CopyLibrary.szNullVide(szCodeProduitArg);
        }

        /// <summary>
        /// renvoie le select pour charger les périodicités
        /// </summary>
        /// <param name="strDatasPeriodiciteArg"></param>
        /// <returns></returns>
        private string szRenvQryForPeriodicite(ref StruDatasPeriodicite strDatasPeriodiciteArg)
        {
            string szReqSelect;


            // Builds the header query; the result order decides both the order of the tree nodes
            // and which row wins when two rows share a code.
            szReqSelect = "Select * From Periodicite ";

            // Keeps only rows whose mbuBudgetsTemps equals the integer that
            // iRenvIntegerWithBoolean gives for true; IsNull makes a NULL column compare as 0.
            szReqSelect += " Where IsNull(mbuBudgetsTemps, 0) = ";
            szReqSelect += ClassesDAO.Library.szRenvNbreSQLInteger(
                ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

            // Locked periods are filtered out unless the caller asked to show them;
            // AjoutAndSqlWhereFrm is called first so that the second condition is joined to the
            // existing Where clause.
            if (!strDatasPeriodiciteArg.bAffPeriodicitesVerrouillees)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReqSelect);
                szReqSelect += "IsNull(mbuVerrouille, 0) = ";
                szReqSelect += ClassesDAO.Library.szRenvNbreSQLInteger(
                    ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            }

            // Sorting by label, then by record number, gives alphabetical nodes and makes the
            // lowest record number the first row read for a given label.
            szReqSelect += " Order By mbuLibellePeriodicite, mbuNoEnreg";

            return szReqSelect;
        }

        /// <summary>
        /// charger les périodicités dans le treeview
        /// </summary>
        /// <param name="strDatasPeriodiciteArg"></param>
        private void ChargerPeriodiciteForTreeView(
            ref StruDatasPeriodicite strDatasPeriodiciteArg)
        {
            string szReqSelect, szCodeNoeud;
            Recordset rcdDestTmp = new Recordset();
            TablePeriodicite TablePeriodiciteTmp = new TablePeriodicite();
            StruGestionPeriodicite strGestionPeriodicite = new StruGestionPeriodicite();
            bool bQuitLoop;

            // This first instance is never attached to a node; a fresh one is built for each node
            // added below.
            strGestionPeriodicite.Initialize();

            szReqSelect = szRenvQryForPeriodicite(ref strDatasPeriodiciteArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(
                rcdDestTmp, szReqSelect, strDatasPeriodiciteArg.strArg);

            // An empty result skips MoveFirst and the loop entirely, leaving the tree unchanged,
            // and the recordset is still closed after the check.
            if (rcdDestTmp.RecordCount > 0)
            {
                rcdDestTmp.MoveFirst();
                bQuitLoop = false;
                // Reads rows until EOF; MoveNext is the only step that moves the cursor, so the
                // loop ends only after the last row has been read.
                while (!bQuitLoop)
                {
                    if (!rcdDestTmp.EOF)
                    {
                        // TablePeriodiciteTmp is refilled from the current row on every pass and
                        // is the same object for the whole loop.
                        ClassesDAO.RensStructTables.RensStruTablePeriodicite(
                            rcdDestTmp, TablePeriodiciteTmp);

                        szCodeNoeud = szRenvCodeNoeudPeriodicite(
                            TablePeriodiciteTmp.vszMbuCodePeriodicite);
                        // A key that is already present is skipped, so duplicate codes and nodes
                        // left over from an earlier load (when the tree was not cleared) are not
                        // added twice.
                        if (strDatasPeriodiciteArg.trvTreeView.Nodes[szCodeNoeud] == null)
                        {
                            // Adds the node with its label as the text and image index 1 from the
                            // ImageList set by the caller, then fetches it back by key to set its
                            // menu and Tag.
                            strDatasPeriodiciteArg.trvTreeView.Nodes.Add(
                                szCodeNoeud, TablePeriodiciteTmp.vszMbuLibellePeriodicite, 1);

                            TreeNode node = strDatasPeriodiciteArg.trvTreeView.Nodes[szCodeNoeud];

                            // A fresh instance for each node, so no node's Tag is shared with
                            // another.
                            strGestionPeriodicite = new StruGestionPeriodicite();
                            strGestionPeriodicite.Initialize();

                            // The Clone result is stored rather than TablePeriodiciteTmp itself,
                            // because that object is refilled with the next row on the following
                            // pass.
                            strGestionPeriodicite.strMbu = TablePeriodiciteTmp.Clone();

                            // Only periods not defined automatically get the context menu;
                            // automatic ones get no menu, and
                            // bSuppressionAllLinesDetailPeriodiciteLigne also refuses to delete
                            // their lines.
                            if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                TablePeriodiciteTmp.viMbuPeriodiciteDefinieAutomatiquement))
                            {
                                node.ContextMenuStrip =
                                    strDatasPeriodiciteArg.contextMenuPeriodicite;
                            }

                            // The Tag carries the header data that the grid methods read later
                            // through strGestionPeriodiciteArg.strMbu.
                            node.Tag = strGestionPeriodicite;
                        }

                        rcdDestTmp.MoveNext();
                    }
                    else
                    {
                        bQuitLoop = true;
                    }
                }
            }
            rcdDestTmp.Close();
        }

        /// <summary>
        /// procédures déclenchées pour charger les périodicités dans le treeview
        /// </summary>
        /// <param name="strDatasPeriodiciteArg"></param>
        /// <param name="bSupprTreeViewArg"></param>
        public void LancerChargerTreeViewForGestionDatasPeriodicite(
            ref StruDatasPeriodicite strDatasPeriodiciteArg,
            bool bSupprTreeViewArg)
        {
            // The connection must be open before ChargerPeriodiciteForTreeView opens its
            // recordset, and it is closed at the end of this method.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                strDatasPeriodiciteArg.strArg,
                3,
                EnumBaseOpened.BaseGI,
                EnumAffDialogException.No, 
                EnumEndPrgException.Yes); 

            // When bSupprTreeViewArg is false, existing nodes stay and only new keys are added,
            // because of the key check in ChargerPeriodiciteForTreeView.
            if (bSupprTreeViewArg)
            {
                TreeView01 BillingDAOLibraryTreeView01 = new TreeView01(ArgumentsDAO, ClassesDAO);
                BillingDAOLibraryTreeView01.SupprimerAllNodesOnTreeView(
                    ref strDatasPeriodiciteArg.trvTreeView);
            }

            // The ImageList is set before nodes are added; the tree default is image 3, while
            // period nodes ask for image 1 explicitly.
            strDatasPeriodiciteArg.trvTreeView.ImageList = DataGridView01.ChargerListeImagesForTreeView();
            strDatasPeriodiciteArg.trvTreeView.ImageIndex = 3;

            ChargerPeriodiciteForTreeView(ref strDatasPeriodiciteArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasPeriodiciteArg.strArg.strTbaSql);
        }

        /// <summary>
        /// ajouter la colonne combobox pour affichage avantapres
        /// </summary>
        /// <param name="strDatasPeriodiciteArg"></param>
        /// <param name="strColorGridArg"></param>
        private void AddColonneDbComboAvantApres(
            ref StruDatasPeriodicite strDatasPeriodiciteArg,
            ref StruColorGrid strColorGridArg)
        {

            // Builds grid column 2. Its two labels must match what
            // szRenvLibellePlgTypeAvantApresPeriode returns on load and what
            // szRenvCodePlgTypeAvantApresPeriode accepts on save. In WinForms, a cell value of a
            // combo box column that is not among its Items raises the grid's DataError event.
            DataGridViewComboBoxColumn dbCombo = new DataGridViewComboBoxColumn();

            //Definir les attributs du control
            dbCombo.Width = 100;
            dbCombo.HeaderText = "Avant / après";
            // It becomes column 2 only because CreeColonnesDatasHistoOnePeriodicite adds it right
            // after columns 0 and 1.
            dbCombo.Name = "coloAvantApresPlg";

            //Ajouter les items affichés
            dbCombo.Items.Add("Avant");
            dbCombo.Items.Add("Après");

            //Valider la visibilité du control
            dbCombo.Visible = true;
            dbCombo.ReadOnly = false;

            // Gives the column the editable-zone colour taken from the collaborator colour
            // settings.
            DataGridView01.SetBackColorToColumnGrid(ref dbCombo, strColorGridArg.colorZoneEditableSeule, false);

            //Ajouter le control a la grid
            strDatasPeriodiciteArg.grdDataGridPeriodicite.Columns.Add(dbCombo);
        }

        /// <summary>
        /// ajouter la colonne combobox pour affichage type période
        /// </summary>
        /// <param name="strDatasPeriodiciteArg"></param>
        /// <param name="strColorGridArg"></param>
        private void AddColonneDbComboTypePeriode(
            ref StruDatasPeriodicite strDatasPeriodiciteArg,
            ref StruColorGrid strColorGridArg)
        {

            // Builds grid column 3. Each label encodes two stored codes at once (period type and
            // start or end), which RenvCodesPlgTypeDebutFinPeriode splits apart on save and
            // szRenvLibellePlgTypeDebutFinPeriode joins back on load.
            DataGridViewComboBoxColumn dbCombo = new DataGridViewComboBoxColumn();

            //Definir les attributs du control
            dbCombo.Width = 220;
            dbCombo.HeaderText = "Début / fin période";
            dbCombo.Name = "coloDebutFinPeriodePlg";
           
            // These labels are matched by text when saving, so any change here must also be made
            // in PeriodicitePriberel01.
            dbCombo.Items.Add("Date début année civile");
            dbCombo.Items.Add("Date début mission");
            dbCombo.Items.Add("Date début budget mission");
            dbCombo.Items.Add("Date début budget - ligne d'activité");
            dbCombo.Items.Add("Date fin année civile");
            dbCombo.Items.Add("Date fin mission");
            dbCombo.Items.Add("Date fin budget mission");
            dbCombo.Items.Add("Date fin budget - ligne d'activité");

            //Valider la visibilité du control
            dbCombo.Visible = true;
            dbCombo.ReadOnly = false;

            // Same editable colour as the other input columns, so every column the user fills in
            // looks alike.
            DataGridView01.SetBackColorToColumnGrid(ref dbCombo, strColorGridArg.colorZoneEditableSeule, false);

            //Ajouter le control a la grid
            strDatasPeriodiciteArg.grdDataGridPeriodicite.Columns.Add(dbCombo);
        }

        /// <summary>
        /// crée les colonnes du disagn dataGrid
        /// </summary>
        /// <param name="strDatasPeriodiciteArg"></param>
        private void CreeColonnesDatasHistoOnePeriodicite(
            ref StruDatasPeriodicite strDatasPeriodiciteArg)
        {
            // Defines the six columns in the fixed order that the load and transfer code addresses
            // by index: 0 row number, 1 month count, 2 before/after, 3 start/end type, 4 hidden
            // guid, 5 hidden record number.
            DataGridViewColumn column;
            StruColorGrid strColorGrid = new StruColorGrid();

            strColorGrid.Initialize();

            // The colours come from collaborator table settings; this runs before
            // ChargerTableauDatasOnePeriodicitePriberel opens its own connection.
            DataGridView01.RensStruColorGridWithTableCollaborateurs(
                    strDatasPeriodiciteArg.strArg, ref strColorGrid, true);

            // Runs the shared grid preparation before any column is added.
            DataGridView01.AvantAjoutColonnesOnDataGridView(ref strDatasPeriodiciteArg.grdDataGridPeriodicite);

            strDatasPeriodiciteArg.grdDataGridPeriodicite.Columns.Add("coloNoLignePlg", "No ligne"); // 0
            // Columns[0] is taken to be the column just added, which holds only if the grid has no
            // columns at this point; the same applies to indexes 1, 4 and 5 below.
            column = strDatasPeriodiciteArg.grdDataGridPeriodicite.Columns[0];
            column.Visible = true;
            // The row number is filled by the code and cannot be edited.
            column.ReadOnly = true;
            column.DefaultCellStyle.Format = "F0";
            column.Width = 55;

            strDatasPeriodiciteArg.grdDataGridPeriodicite.Columns.Add("coloNombreMoisPlg", "Nombre mois"); // 1
            column = strDatasPeriodiciteArg.grdDataGridPeriodicite.Columns[1];
            column.Visible = true;
            column.ReadOnly = false;
            column.DefaultCellStyle.Format = "F0";

            DataGridView01.SetBackColorToColumnGrid(ref column, strColorGrid.colorZoneEditableSeule, false);
            column.Width = 55;

            // The two combo columns must be added here, between columns 1 and 4, to keep the
            // indexes that the rest of the file uses.
            AddColonneDbComboAvantApres(ref strDatasPeriodiciteArg, ref strColorGrid);  // 2
            AddColonneDbComboTypePeriode(ref strDatasPeriodiciteArg, ref strColorGrid); // 3

            // Hidden column holding the line guid read from plgGuid.
            strDatasPeriodiciteArg.grdDataGridPeriodicite.Columns.Add("coloHqaGuid", "hqaGuid"); // 4
            column = strDatasPeriodiciteArg.grdDataGridPeriodicite.Columns[4];
            column.Visible = false;
            column.ReadOnly = false;

            // Hidden column holding the existing line record number, which the transfer writes to
            // tmpPlgNoEnreg; rows typed in by the user have nothing in it.
            strDatasPeriodiciteArg.grdDataGridPeriodicite.Columns.Add("coloHqaNoEnreg", "hqaNoEnreg"); // 5
            column = strDatasPeriodiciteArg.grdDataGridPeriodicite.Columns[5];
            column.Visible = false;
            column.ReadOnly = false;
        }

        /// <summary>
        /// Chargement des données dans le dataGridView Periodicite Priberel
        /// </summary>
        /// <param name="strDatasPeriodiciteArg"></param>
        /// <param name="strGestionPeriodiciteArg"></param>
        public void ChargerTableauDatasOnePeriodicitePriberel(
            ref StruDatasPeriodicite strDatasPeriodiciteArg,
            ref StruGestionPeriodicite strGestionPeriodiciteArg)
        {
            Recordset rcdDestTmp = new Recordset();
            string szReqSelect;
            bool bQuitLoop;
            int lNoRow;

            // Columns are created on every call, before the connection is opened.
            CreeColonnesDatasHistoOnePeriodicite(ref strDatasPeriodiciteArg);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                strDatasPeriodiciteArg.strArg,
                3,
                EnumBaseOpened.BaseGI,
                EnumAffDialogException.No,
                EnumEndPrgException.Yes);

            // Fetches only the lines that belong to the selected header, through plgNoEnregMbu,
            // ordered by plgNoEnreg so that grid row numbers follow record number order.
            szReqSelect = "Select * From PeriodiciteLigne Where ";
            szReqSelect += " plgNoEnregMbu = ";
            szReqSelect += ClassesDAO.Library.szRenvNbreSQLInteger(
                strGestionPeriodiciteArg.strMbu.vlMbuNoEnreg, false);

            szReqSelect += " Order By plgNoEnreg";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDestTmp, szReqSelect, strDatasPeriodiciteArg.strArg);

            if (rcdDestTmp.RecordCount > 0)
            {
                rcdDestTmp.MoveFirst();
                bQuitLoop = false;
                // lNoRow is the index of the row just added and also drives the 1-based number
                // shown in column 0.
                lNoRow = 0;
                while (!bQuitLoop)
                {
                    if (!rcdDestTmp.EOF)
                    {
                        // Each record fills one new row. Column 0 gets lNoRow + 1, so the third
                        // record shows "3". Column 1 gets the month count converted to text.
                        // Columns 2 and 3 get the combo labels that PeriodicitePriberel01 maps
                        // from the stored codes, and column 3 is built from both plgTypePeriode
                        // and plgTypeDebutFinPeriode. Columns 5 and 4 get the record number and
                        // the guid.
                        strDatasPeriodiciteArg.grdDataGridPeriodicite.Rows.Add();

                        // Ordre
                        strDatasPeriodiciteArg.grdDataGridPeriodicite[0, lNoRow].Value =
                            Convert.ToString(lNoRow + 1);

                        // nombre de mois
                        strDatasPeriodiciteArg.grdDataGridPeriodicite[1, lNoRow].Value =
                            ClassesDAO.CopyLibrary.szNullVide(
                                ClassesDAO.Library.vszFixWithInteger(
                                    ClassesDAO.LibraryBdd.vlNullValueDbADODB(
                                        rcdDestTmp, "plgNombreMoisAvantApres")));

                        // avant / apres
                        strDatasPeriodiciteArg.grdDataGridPeriodicite[2, lNoRow].Value =
                            PeriodicitePriberel01.szRenvLibellePlgTypeAvantApresPeriode(
                                ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                                    rcdDestTmp, "plgTypeAvantApresPeriode"));

                        // début fin période
                        strDatasPeriodiciteArg.grdDataGridPeriodicite[3, lNoRow].Value =
                            PeriodicitePriberel01.szRenvLibellePlgTypeDebutFinPeriode(
                                ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDestTmp, "plgTypePeriode"),
                                ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                                    rcdDestTmp, "plgTypeDebutFinPeriode"));

                        // noenreg
                        strDatasPeriodiciteArg.grdDataGridPeriodicite[5, lNoRow].Value =
                            ClassesDAO.CopyLibrary.szNullVide(
                                ClassesDAO.Library.vszFixWithInteger(
                                    ClassesDAO.LibraryBdd.vlNullValueDbADODB(
                                        rcdDestTmp, "plgNoEnreg")));

                        // hqaGuid
                        strDatasPeriodiciteArg.grdDataGridPeriodicite[4, lNoRow].Value =
                            ClassesDAO.CopyLibrary.szNullVide(
                                ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDestTmp, "plgGuid"));

                        rcdDestTmp.MoveNext();
                        // Incremented only after a row has been filled, so the indexes stay
                        // aligned with Rows.Add.
                        lNoRow = lNoRow + 1;
                    }
                    else
                    {
                        bQuitLoop = true;
                    }
                }
            }
            // The recordset is closed before the connection, including when no line was found.
            rcdDestTmp.Close();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasPeriodiciteArg.strArg.strTbaSql);
        }

        #endregion Chargement données - Modèle ligne

        #region Enregistrement données - Modèle ligne

        /// <summary>
        /// transfèrer les données du grdDataGridPeriodicite
        /// vers la table tempPeriodeFOAC
        /// </summary>
        /// <param name="strDatasPeriodiciteArg"></param>
        /// <param name="strGestionPeriodiciteArg"></param>
        private void TransfererDataGridPeriodesPriberelVersTempPeriodeFOAC(
            ref StruDatasPeriodicite strDatasPeriodiciteArg,
            ref StruGestionPeriodicite strGestionPeriodiciteArg)
        {
           
            string szContenu;
            string szTmpPlgTypePeriode = "";
            string szTmpPlgTypeDebutFinPeriode = "";

            // Removes the earlier "PLG_SAISIE" temporary rows before writing, so that rows left by
            // an earlier attempt, including one that failed validation, are not counted again.
            ClassesDAO.SupprTablesTemp01.SupprTempPeriodeFOAC(strDatasPeriodiciteArg.strArg, "PLG_SAISIE");

            // Prepares the shared strRcdDestTmp recordset that the AddNew calls in the loop write
            // to; it is closed once after the loop.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(
                strDatasPeriodiciteArg.strRcdDestTmp, strDatasPeriodiciteArg.strArg);

            // One temporary row is written per grid row, in grid order.
            for (int lNoRow = 0; lNoRow <= strDatasPeriodiciteArg.grdDataGridPeriodicite.Rows.Count - 1; lNoRow++)
            {
                // The row index is kept in the shared structure and used both as tmpNoEnreg and to
                // address the cells of this row.
                strDatasPeriodiciteArg.lNoEnregTmp = lNoRow;

                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(
                strDatasPeriodiciteArg.strRcdDestTmp, strDatasPeriodiciteArg.strArg);

                // tmpNoPoste (user id) and tmpCodeApplication are the two keys that the validation
                // queries and the stored procedure use to find this user's rows.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                    strDatasPeriodiciteArg.strRcdDestTmp.rcdDest,
                    "tmpNoPoste", strDatasPeriodiciteArg.strArg.GetUserIdCoalaFrm()); // PosteId

                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                    strDatasPeriodiciteArg.strRcdDestTmp.rcdDest,
                    "tmpCodeApplication", "PLG_SAISIE");

                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                    strDatasPeriodiciteArg.strRcdDestTmp.rcdDest,
                    "tmpNoEnreg", strDatasPeriodiciteArg.lNoEnregTmp);

                // The displayed row number in column 0 becomes tmpNoTranche.
                szContenu = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                    strDatasPeriodiciteArg.grdDataGridPeriodicite[0, strDatasPeriodiciteArg.lNoEnregTmp].Value);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                    strDatasPeriodiciteArg.strRcdDestTmp.rcdDest,
                    "tmpNoTranche", ClassesDAO.Library.vlRenvoieVariantIntegerWithString(szContenu, true));

                // The column 3 label is split into the type code and the start or end code through
                // the two ref strings.
                szContenu = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                    strDatasPeriodiciteArg.grdDataGridPeriodicite[3, strDatasPeriodiciteArg.lNoEnregTmp].Value);
                PeriodicitePriberel01.RenvCodesPlgTypeDebutFinPeriode(
                    szContenu, ref szTmpPlgTypePeriode, ref szTmpPlgTypeDebutFinPeriode);

                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                    strDatasPeriodiciteArg.strRcdDestTmp.rcdDest,
                    "tmpPlgTypePeriode", szTmpPlgTypePeriode);

                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                    strDatasPeriodiciteArg.strRcdDestTmp.rcdDest,
                    "tmpPlgTypeDebutFinPeriode", szTmpPlgTypeDebutFinPeriode);

                // The column 2 label is turned back into its stored before/after code.
                szContenu = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                    strDatasPeriodiciteArg.grdDataGridPeriodicite[2, strDatasPeriodiciteArg.lNoEnregTmp].Value);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                    strDatasPeriodiciteArg.strRcdDestTmp.rcdDest,
                    "tmpPlgTypeAvantApresPeriode",
                    PeriodicitePriberel01.szRenvCodePlgTypeAvantApresPeriode(szContenu));

                // The month count in column 1 becomes an integer; the validation refuses zero or
                // empty counts.
                szContenu = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                    strDatasPeriodiciteArg.grdDataGridPeriodicite[1, strDatasPeriodiciteArg.lNoEnregTmp].Value);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                    strDatasPeriodiciteArg.strRcdDestTmp.rcdDest,
                    "tmpPlgNombreMoisAvantApres", ClassesDAO.Library.vlRenvoieVariantIntegerWithString(szContenu, true));

                // The existing line record number from hidden column 5 is carried over to
                // tmpPlgNoEnreg.
                szContenu = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                    strDatasPeriodiciteArg.grdDataGridPeriodicite[5, strDatasPeriodiciteArg.lNoEnregTmp].Value);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                    strDatasPeriodiciteArg.strRcdDestTmp.rcdDest,
                    "tmpPlgNoEnreg", ClassesDAO.Library.vlRenvoieVariantIntegerWithString(szContenu, true));

                // Every temporary row gets the header record number, which the stored procedure
                // also receives.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                    strDatasPeriodiciteArg.strRcdDestTmp.rcdDest,
                    "tmpMbuNoEnreg", strGestionPeriodiciteArg.strMbu.vlMbuNoEnreg);

                // Writes the row before the next AddNew.
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(
                      strDatasPeriodiciteArg.strRcdDestTmp, strDatasPeriodiciteArg.strArg);
            }
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(
                strDatasPeriodiciteArg.strRcdDestTmp, strDatasPeriodiciteArg.strArg);
        }      

        /// <summary>
        /// vérifier si il n'y a pas d'erreur dans le contenu du datagridview
        /// </summary>
        /// <param name="strDatasPeriodiciteArg"></param>
        /// <param name="strGestionPeriodiciteArg"></param>
        /// <returns></returns>
        private bool bTesterContenuTableauPeriodicitePriberelWithTmp(
            ref StruDatasPeriodicite strDatasPeriodiciteArg,
            ref StruGestionPeriodicite strGestionPeriodiciteArg)
        {
            // Runs four checks in order. Each runs only if the previous one passed, and the first
            // failure shows one message and returns false. All queries are limited by szWhere to
            // this user's "PLG_SAISIE" rows in TempPeriodeFOAC.
            Recordset rcdDestTmp = new Recordset();
            string szReqSelect, szMess, szRazStatActu, szWhere, szMessTerminaison;
            int lCountEnregTmp = 0;
            int? lMaximumTmpResult = 0;
            int? lMaxNbreMoisAvant = 0;
            int? lMaxNbreMoisApres = 0;
            bool bReturn = true;

            szRazStatActu = "NbreTmp0012";
            szMessTerminaison = "Enregistrement impossible";

            szWhere = " From TempPeriodeFOAC Where tmpNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strDatasPeriodiciteArg.strArg.GetUserIdCoalaFrm(), false);
            szWhere = szWhere + " And tmpCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL("PLG_SAISIE", false);
            
            // Counts rows whose month count exceeds the period duration. With a duration of 12, a
            // row of 13 months fails, while a row of 12 passes.
            szReqSelect = "Select Count(*) As " + szRazStatActu + szWhere;
            szReqSelect += " And tmpPlgNombreMoisAvantApres > ";
            szReqSelect += ClassesDAO.Library.szRenvNbreSQLInteger(
                strGestionPeriodiciteArg.strMbu.vlMbuDureePeriodiciteMois, false);
            // A true result is taken as "at least one such row", which blocks the save.
            if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(
                strDatasPeriodiciteArg.strArg, szReqSelect, szRazStatActu, ref lCountEnregTmp))
            {
                szMess = "Le nombre de mois d'une ligne du tableau\r\n";
                szMess += "dépasse la durée de la périodicité.\r\n";
                szMess += szMessTerminaison;
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");
                bReturn = false;
            }

            if (bReturn)
            {
                // Refuses the save if any row has an empty type, an empty start/end code, an empty
                // before/after code, or a month count that is NULL or 0.
                szReqSelect = "Select Count(*) As " + szRazStatActu + szWhere;
                szReqSelect += " And (IsNull(tmpPlgTypePeriode, '') = ''";
                szReqSelect += " Or IsNull(tmpPlgTypeDebutFinPeriode, '') = '' ";
                szReqSelect += " Or IsNull(tmpPlgTypeAvantApresPeriode, '') = ''";
                szReqSelect += " Or IsNull(tmpPlgNombreMoisAvantApres, 0) = 0)";
                if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(
                    strDatasPeriodiciteArg.strArg, szReqSelect, szRazStatActu, ref lCountEnregTmp))
                {
                    szMess = "Toutes les zones de saisie du tableau\r\n";
                    szMess += "doivent être renseignées.\r\n";
                    szMess += szMessTerminaison;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");
                    bReturn = false;
                }
            }

            if (bReturn)
            {
                // Groups on all four input fields, so two rows such as "Date fin mission / Après /
                // 3" entered twice fail. Rows that differ only in month count are accepted.
                szReqSelect = "Select tmpPlgTypePeriode, tmpPlgTypeDebutFinPeriode, ";
                szReqSelect += "tmpPlgTypeAvantApresPeriode, tmpPlgNombreMoisAvantApres, Count(*) ";
                szReqSelect += szWhere;
                szReqSelect += " Group By tmpPlgTypePeriode, tmpPlgTypeDebutFinPeriode, ";
                szReqSelect += "tmpPlgTypeAvantApresPeriode, tmpPlgNombreMoisAvantApres";
                szReqSelect += " Having Count(*) > 1";
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDestTmp, szReqSelect, strDatasPeriodiciteArg.strArg);

                // Any group returned means at least one duplicate set of rows.
                if (rcdDestTmp.RecordCount > 0)
                {
                    szMess = "Plusieurs lignes du tableau\r\n";
                    szMess += "ont les mêmes données.\r\n";
                    szMess += szMessTerminaison;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");
                    bReturn = false;
                }
                rcdDestTmp.Close();
            }

            if (bReturn)
            {
                // Largest month count among rows set at the period start and before it; Max
                // returns NULL when no row matches.
                szReqSelect = "SELECT Max(tmpPlgNombreMoisAvantApres) As MaxNbreMoisAvant0012" + szWhere;
                szReqSelect += " And tmpPlgTypeDebutFinPeriode = ";
                szReqSelect += ClassesDAO.Library.szRenvChaineSQL("DEBUT", false);
                szReqSelect += " And tmpPlgTypeAvantApresPeriode = ";
                szReqSelect += ClassesDAO.Library.szRenvChaineSQL("AVANT", false);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDestTmp, szReqSelect, strDatasPeriodiciteArg.strArg);
                if (rcdDestTmp.RecordCount > 0)
                {
                    lMaxNbreMoisAvant =
                        ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdDestTmp, "MaxNbreMoisAvant0012");
                }
                rcdDestTmp.Close();

                // Largest month count among rows set at the period end and after it. Other
                // start/end and before/after pairs do not add to the total.
                szReqSelect = "SELECT Max(tmpPlgNombreMoisAvantApres) As MaxNbreMoisApres0012" + szWhere;
                szReqSelect += " And tmpPlgTypeDebutFinPeriode = ";
                szReqSelect += ClassesDAO.Library.szRenvChaineSQL("FIN", false);
                szReqSelect += " And tmpPlgTypeAvantApresPeriode = ";
                szReqSelect += ClassesDAO.Library.szRenvChaineSQL("APRES", false);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDestTmp, szReqSelect, strDatasPeriodiciteArg.strArg);
                if (rcdDestTmp.RecordCount > 0)
                {
                    lMaxNbreMoisApres =
                        ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdDestTmp, "MaxNbreMoisApres0012");
                }
                rcdDestTmp.Close();

                // Total span is the months before, plus the duration, plus the months after, with
                // each term passed through lNullZero. For example, 6 + 36 + 12 = 54 exceeds 48 and
                // is refused, while 6 + 24 + 12 = 42 is accepted.
                lMaximumTmpResult =
                    ClassesDAO.CopyLibrary.lNullZero(lMaxNbreMoisAvant) +
                    ClassesDAO.CopyLibrary.lNullZero(strGestionPeriodiciteArg.strMbu.vlMbuDureePeriodiciteMois) +
                    ClassesDAO.CopyLibrary.lNullZero(lMaxNbreMoisApres);

                if (ClassesDAO.CopyLibrary.lNullZero(lMaximumTmpResult) > 48)
                {
                    szMess = "La durée totale de la périodicité ne peut excéder ";
                    szMess += Convert.ToString(48) + " mois.\r\n";
                    szMess += "(toutes lignes comprises).\r\n";
                    szMess += szMessTerminaison;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");
                    bReturn = false;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// procédure pour enregistrement les datas des ajouts dans le datagridview
        /// de définition des périodicités
        /// </summary>
        /// <param name="strDatasPeriodiciteArg"></param>
        /// <param name="strGestionPeriodiciteArg"></param>
        /// <returns></returns>
        public bool bEnregistrerDataGridDatasPeriodicitePriberel(
            ref StruDatasPeriodicite strDatasPeriodiciteArg,
            ref StruGestionPeriodicite strGestionPeriodiciteArg)
        {
            string szReqSql;
            bool bReturn = false;

            // The connection stays open across the transfer, the checks and the stored procedure,
            // and it is closed before returning.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                strDatasPeriodiciteArg.strArg,
                3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No,
                EnumEndPrgException.Yes);

            // The grid has to be copied to the temporary table first, because every check is a
            // query on that table.
            TransfererDataGridPeriodesPriberelVersTempPeriodeFOAC(
                ref strDatasPeriodiciteArg, ref strGestionPeriodiciteArg);

            // The stored procedure runs only if every check passed; otherwise the temporary rows
            // stay in place until the next transfer deletes them.
            if (bTesterContenuTableauPeriodicitePriberelWithTmp(
                ref strDatasPeriodiciteArg, ref strGestionPeriodiciteArg))
            {
                // The procedure receives the same user id and "PLG_SAISIE" tag used to write the
                // temporary rows, plus the header record number.
                szReqSql = "EXECUTE procGITransfererTmpVersPlgSaisie " +
                    ClassesDAO.Library.szRenvChaineSQL(strDatasPeriodiciteArg.strArg.GetUserIdCoalaFrm(), true) +
                    ClassesDAO.Library.szRenvChaineSQL("PLG_SAISIE", true) +
                    ClassesDAO.Library.szRenvNbreSQLInteger(
                        strGestionPeriodiciteArg.strMbu.vlMbuNoEnreg, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(
                    szReqSql, strDatasPeriodiciteArg.strArg.strTbaSql);

                // True means the lines were sent to the stored procedure; false means a check
                // failed and a message was already shown.
                bReturn = true;
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasPeriodiciteArg.strArg.strTbaSql);
            return bReturn;
        }

        /// <summary>
        /// détruire le detail des périodicités pour le modèle en cours
        /// </summary>
        /// <param name="strDatasPeriodiciteArg"></param>
        /// <param name="strGestionPeriodiciteArg"></param>
        /// <returns></returns>
        public bool bSuppressionAllLinesDetailPeriodiciteLigne(
            ref StruDatasPeriodicite strDatasPeriodiciteArg,
            ref StruGestionPeriodicite strGestionPeriodiciteArg)
        {
            string szMess, szReqSql;
            bool bReturn = true;
            // Asks for confirmation first, with No as the default button, before checking whether
            // the period may be cleared.
            Forms01 BillingDAOForms01 = new Forms01(ArgumentsDAO, ClassesDAO);

            szMess = BillingDAOForms01.szRenvMessRazAllDatasInGridFrm(true);

            if (!ClassesDAO.Library.bDialogMess(true, szMess, "Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
            {
                bReturn = false;
            }

            // Periods defined automatically cannot have their lines cleared, even after the user
            // confirms.
            if (bReturn &&
                ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                strGestionPeriodiciteArg.strMbu.viMbuPeriodiciteDefinieAutomatiquement))
            {
                szMess = "Cette périodicité est définie automatiquement. ";
                szMess += "Impossible de supprimer le contenu du tableau.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");
                bReturn = false;
            }

            if (bReturn)
            {
                // The connection is opened only when the delete will actually run.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                    strDatasPeriodiciteArg.strArg,
                    3,
                    EnumBaseOpened.BaseGI,
                    EnumAffDialogException.No,
                    EnumEndPrgException.Yes);

                // Deletes every line of the selected header in one statement; the grid is not
                // touched by this method.
                szReqSql = "Delete From PeriodiciteLigne Where plgNoEnregMbu = ";
                szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(
                    strGestionPeriodiciteArg.strMbu.vlMbuNoEnreg, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(
                    szReqSql, strDatasPeriodiciteArg.strArg.strTbaSql);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasPeriodiciteArg.strArg.strTbaSql);
            }

            // False when the user declined or the period is automatic; true after the delete has
            // run.
            return bReturn;
        }

        #endregion Enregistrement données - Modèle ligne

    }
}
