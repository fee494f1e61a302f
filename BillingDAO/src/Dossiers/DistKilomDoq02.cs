/*
 * Loads every non-archived dossier that has a DossierQuatre row into a DataGridView, where only
 * the kilometre column can be edited, and writes an edited distance back to DossierQuatre.
 * ChargerTableauGeneriqueForGridDistKilomDoqForForm builds the columns, opens the database, runs
 * the query and copies each record into a grid row through the working structure
 * strOneLineDistKilomDoq. Each row keeps the loaded distance in hidden column 8 as a baseline.
 * When column 5 is validated, the row is read back, compared with that baseline and, if it
 * differs, saved, after which the baseline is moved up to the new value. Every step goes through
 * the shared strOneLineDistKilomDoq, so it must be filled from the current row or record before it
 * is used.
 */
using System;
using System.Windows.Forms;
using ADODB;

using CalneLia.BillingCore.Database;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Dossiers
{
    /// <summary>
    /// Classe DistKilomDoq02
    /// </summary>
    public class DistKilomDoq02
    {
        /// <summary>
        /// Objet ArgumentsDAO
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Objet ClassesDAO
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Objet RazStructTables
        /// </summary>
        private RazStructTables RazStructTables { get; set; }

        /// <summary>
        /// Objet ReecritAjoutEnreg01
        /// </summary>
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Classe DataGridView01
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public DistKilomDoq02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Both references are kept as passed, and the helper objects below get these same
            // instances.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // The helpers are built here, so a DistKilomDoq02 can be used as soon as it is
            // constructed.
            RazStructTables = new RazStructTables();
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(ArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, myClassesDAO);
        }
        /// <summary>
        /// Création des colonnes du tableau Grid
        /// </summary>
        /// <param name="strDistKilomDoqArg"></param>
        private void CreeColonnesTableauForGridDistKilomDoq(ref StruDistKilomDoq strDistKilomDoqArg)
        {
            // aColumn is reused for each column; every block below reassigns it by index just
            // after the Add call.
            DataGridViewColumn aColumn;
            StruColorGrid strColorGridLoc = new StruColorGrid();
            strColorGridLoc.Initialize();

            // DataGridView01 fills strColorGridLoc, which supplies the colour of the editable
            // kilometre column at the end of the column setup.
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strDistKilomDoqArg.strArg, ref strColorGridLoc, true);

            // Rows are cleared before columns, so each load rebuilds the grid from an empty state
            // and no row survives from a previous load.
            strDistKilomDoqArg.grdDataGrid02.Rows.Clear();
            strDistKilomDoqArg.grdDataGrid02.Columns.Clear();

            strDistKilomDoqArg.grdDataGrid02.MultiSelect = false;
            // Users cannot add or delete rows, so the rows stay one per record in the order the
            // query returned them, and row indexes passed back in stay valid.
            strDistKilomDoqArg.grdDataGrid02.AllowUserToAddRows = false;
            strDistKilomDoqArg.grdDataGrid02.AllowUserToDeleteRows = false;
            strDistKilomDoqArg.grdDataGrid02.AllowUserToOrderColumns = false;
            strDistKilomDoqArg.grdDataGrid02.AllowUserToResizeRows = false;
            strDistKilomDoqArg.grdDataGrid02.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            //***Colonne 0 : 
            strDistKilomDoqArg.grdDataGrid02.Columns.Add("coloNomDossier", "Nom dossier");
            // Columns are read back by position, so this index must match the order of the Add
            // calls; inserting a column earlier shifts every later index, including the literal 5,
            // 6, 7 and 8 used elsewhere in this class.
            aColumn = strDistKilomDoqArg.grdDataGrid02.Columns[0];
            aColumn.Visible = true;
            aColumn.ReadOnly = true;
            aColumn.Width = 220;

            //***Colonne 1 : 
            strDistKilomDoqArg.grdDataGrid02.Columns.Add("coloCodeDossier", "Code");
            aColumn = strDistKilomDoqArg.grdDataGrid02.Columns[1];
            aColumn.Visible = true;
            aColumn.ReadOnly = true;
            aColumn.Width = 70;

            //***Colonne 2 : 
            strDistKilomDoqArg.grdDataGrid02.Columns.Add("coloAdresse1", "Adresse");
            aColumn = strDistKilomDoqArg.grdDataGrid02.Columns[2];
            aColumn.Visible = true;
            aColumn.ReadOnly = true;
            aColumn.Width = 150;

            //***Colonne 3 : 
            strDistKilomDoqArg.grdDataGrid02.Columns.Add("coloCodePostal", "Code postal");
            aColumn = strDistKilomDoqArg.grdDataGrid02.Columns[3];
            aColumn.Visible = true;
            aColumn.ReadOnly = true;
            aColumn.Width = 60;

            //***Colonne 4 : 
            strDistKilomDoqArg.grdDataGrid02.Columns.Add("coloVille", "Ville");
            aColumn = strDistKilomDoqArg.grdDataGrid02.Columns[4];
            aColumn.Visible = true;
            aColumn.ReadOnly = true;
            aColumn.Width = 150;

            //***Colonne 5 : 
            strDistKilomDoqArg.grdDataGrid02.Columns.Add("coloNbreKmNew", "Nombre de kilomètres");
            // Column 5 is the only column the user can edit, and
            // dtgViewForDistKilomDoqCellValidated01 reacts only to this index.
            aColumn = strDistKilomDoqArg.grdDataGrid02.Columns[5];
            aColumn.Visible = true;
            aColumn.ReadOnly = false;
            aColumn.Width = 120;
            aColumn.DefaultCellStyle.Format = "0.0";

            // Only this column gets the editable-zone colour from strColorGridLoc.
            DataGridView01.SetBackColorToColumnGrid(ref aColumn, strColorGridLoc.colorZoneEditableSeule, false);

            //***Colonne 6 : 
            strDistKilomDoqArg.grdDataGrid02.Columns.Add("coloNoEnregDoq", "NoEnregDoq");
            // Columns 6 to 8 are hidden; they carry the record numbers and the baseline distance
            // that later reads of a row depend on.
            aColumn = strDistKilomDoqArg.grdDataGrid02.Columns[6];
            aColumn.Visible = false;
            aColumn.ReadOnly = true;

            //***Colonne 7 : 
            strDistKilomDoqArg.grdDataGrid02.Columns.Add("coloNoEnregDos", "NoEnregDos");
            aColumn = strDistKilomDoqArg.grdDataGrid02.Columns[7];
            aColumn.Visible = false;
            aColumn.ReadOnly = true;

            //***Colonne 8 : 
            strDistKilomDoqArg.grdDataGrid02.Columns.Add("coloNbreKmOld", "NbreKmOld");
            // Column 8 holds the last saved distance. Comparing it with column 5 is how a change
            // is detected.
            aColumn = strDistKilomDoqArg.grdDataGrid02.Columns[8];
            aColumn.Visible = false;
            aColumn.ReadOnly = true;
        }

        /// <summary>
        /// Voir si ligne modifiée
        /// </summary>
        /// <param name="strOneLineDistKilomDoqArg"></param>
        /// <returns></returns>
        private bool bLigneModifieeForDistKilomDoqDataGrid(ref StruOneLineDistKilomDoq strOneLineDistKilomDoqArg)
        {
            // The row counts as modified only when the old and new kilometre values differ after
            // lfNullZero; the other fields are not compared.
            bool bRenvoi = false;

            if (bRenvoi == false)
            {
                // Example: loaded 12.5 and typed 15 gives 12.5 != 15, so true; retyping 12.5 gives
                // false and nothing is saved.
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineDistKilomDoqArg.vlfNbreKmOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineDistKilomDoqArg.vlfNbreKmNew))
                {
                    bRenvoi = true;
                }
            }

            return bRenvoi;
        }

        /// <summary>
        /// Set new values in old ref fields !!! used after write enreg
        /// </summary>
        /// <param name="strOneLineDistKilomDoqArg"></param>
        private void SetNewValuesToOldValuesOnStruOneLineDistKilomDoq(ref StruOneLineDistKilomDoq strOneLineDistKilomDoqArg)
        {
            // Called after a record is loaded and after a save, so the next comparison starts from
            // the stored value.
            strOneLineDistKilomDoqArg.vlfNbreKmOld = strOneLineDistKilomDoqArg.vlfNbreKmNew;
        }

        /// <summary>
        /// Remettre les old values sur New Values
        /// </summary>
        /// <param name="strOneLineDistKilomDoqArg"></param>
        private void RemettreOldValuesOnStruOneLineDistKilomDoq(ref StruOneLineDistKilomDoq strOneLineDistKilomDoqArg)
        {
            // Puts the baseline distance back into the new value; the caller then rewrites the
            // grid row to show it.
            strOneLineDistKilomDoqArg.vlfNbreKmNew = strOneLineDistKilomDoqArg.vlfNbreKmOld;
        }

        /// <summary>
        /// Transfert one enreg record in struOneLineDistKilomDoq
        /// </summary>
        /// <param name="strDistKilomDoqArg"></param>
        /// <param name="strOneLineDistKilomDoqArg"></param>
        private void TransfertOneEnregRcdOnStruOneLineDistKilomDoq(ref StruDistKilomDoq strDistKilomDoqArg, ref StruOneLineDistKilomDoq strOneLineDistKilomDoqArg)
        {
            // Reads the current row of rcdPrd, so the recordset must already be open and
            // positioned on a record; the field names come from the joined Dossiers (dos) and
            // DossierQuatre (doq) tables.
            strOneLineDistKilomDoqArg.vszNomDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDistKilomDoqArg.rcdPrd, "dosNomDossier");
            strOneLineDistKilomDoqArg.vszAdresse1 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDistKilomDoqArg.rcdPrd, "dosAdresse1");
            strOneLineDistKilomDoqArg.vszCodePostal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDistKilomDoqArg.rcdPrd, "dosCodePostal");
            strOneLineDistKilomDoqArg.vszVille = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDistKilomDoqArg.rcdPrd, "dosVille");
            // The editable distance comes from doqNombreKilometresFromEntite, which is the same
            // field EnregOneLineForDistKilomDoq writes back.
            strOneLineDistKilomDoqArg.vlfNbreKmNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strDistKilomDoqArg.rcdPrd, "doqNombreKilometresFromEntite");
            strOneLineDistKilomDoqArg.vlNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strDistKilomDoqArg.rcdPrd, "dosNoEnreg");
            strOneLineDistKilomDoqArg.vlNoEnregDoq = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strDistKilomDoqArg.rcdPrd, "doqNoEnreg");
            strOneLineDistKilomDoqArg.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDistKilomDoqArg.rcdPrd, "dosCodeDossier");

            // A freshly loaded line starts with old equal to new, so it is not treated as modified
            // until the user edits it.
            SetNewValuesToOldValuesOnStruOneLineDistKilomDoq(ref strOneLineDistKilomDoqArg);
        }

        /// <summary>
        /// Transfert line grid in struOneLineDistKilomDoq
        /// </summary>
        /// <param name="strDistKilomDoqArg"></param>
        /// <param name="strOneLineDistKilomDoqArg"></param>
        /// <param name="lRowIndexArg"></param>
        private void TransfertOneLineOnStruOneLineDistKilomDoqDataGrid(ref StruDistKilomDoq strDistKilomDoqArg, ref StruOneLineDistKilomDoq strOneLineDistKilomDoqArg, int lRowIndexArg)
        {
            // Reads row lRowIndexArg back into the working structure; it is the reverse of
            // TransfertStruOneLineDistKilomDoqDataGridOnOneLineDataGrid.
            strOneLineDistKilomDoqArg.vszNomDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDistKilomDoqArg.grdDataGrid02.Rows[lRowIndexArg].Cells["coloNomDossier"].Value, true);
            strOneLineDistKilomDoqArg.vszAdresse1 = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDistKilomDoqArg.grdDataGrid02.Rows[lRowIndexArg].Cells["coloAdresse1"].Value, true);
            strOneLineDistKilomDoqArg.vszCodePostal = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDistKilomDoqArg.grdDataGrid02.Rows[lRowIndexArg].Cells["coloCodePostal"].Value, true);
            strOneLineDistKilomDoqArg.vszVille = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDistKilomDoqArg.grdDataGrid02.Rows[lRowIndexArg].Cells["coloVille"].Value, true);
            // Both distances go through decimal-separator formatting and then through a parse to
            // double, so the edited text and the stored baseline are compared in the same way.
            strOneLineDistKilomDoqArg.vlfNbreKmNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDistKilomDoqArg.grdDataGrid02.Rows[lRowIndexArg].Cells["coloNbreKmNew"].Value), true, true);
            strOneLineDistKilomDoqArg.vlfNbreKmOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDistKilomDoqArg.grdDataGrid02.Rows[lRowIndexArg].Cells["coloNbreKmOld"].Value), true, true);
            // Cell 6 is read into vlNoEnregDos and cell 7 into vlNoEnregDoq, the same pairing the
            // write method uses. The two methods must keep this pairing in step, or the record
            // numbers swap.
            strOneLineDistKilomDoqArg.vlNoEnregDos = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDistKilomDoqArg.grdDataGrid02.Rows[lRowIndexArg].Cells[6].Value), true);
            strOneLineDistKilomDoqArg.vlNoEnregDoq = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDistKilomDoqArg.grdDataGrid02.Rows[lRowIndexArg].Cells[7].Value), true);
            strOneLineDistKilomDoqArg.vszCodeDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDistKilomDoqArg.grdDataGrid02.Rows[lRowIndexArg].Cells["coloCodeDossier"].Value, true);
        }

        /// <summary>
        /// Transfert struOneLineDistKilomDoq in line grid  
        /// </summary>
        /// <param name="strDistKilomDoqArg"></param>
        /// <param name="strOneLineDistKilomDoqArg"></param>
        /// <param name="lRowIndexArg"></param>
        private void TransfertStruOneLineDistKilomDoqDataGridOnOneLineDataGrid(ref StruDistKilomDoq strDistKilomDoqArg, ref StruOneLineDistKilomDoq strOneLineDistKilomDoqArg, int lRowIndexArg)
        {
            // Writes the working structure into row lRowIndexArg; the row must already exist.
            strDistKilomDoqArg.grdDataGrid02.Rows[lRowIndexArg].Cells["coloNomDossier"].Value = strOneLineDistKilomDoqArg.vszNomDossier;
            strDistKilomDoqArg.grdDataGrid02.Rows[lRowIndexArg].Cells["coloAdresse1"].Value = strOneLineDistKilomDoqArg.vszAdresse1;
            strDistKilomDoqArg.grdDataGrid02.Rows[lRowIndexArg].Cells["coloCodePostal"].Value = strOneLineDistKilomDoqArg.vszCodePostal;
            strDistKilomDoqArg.grdDataGrid02.Rows[lRowIndexArg].Cells["coloVille"].Value = strOneLineDistKilomDoqArg.vszVille;
            // The new and old distances are written as text through vszFixWithDouble with 1 and
            // then szNullVide, into columns 5 and 8.
            strDistKilomDoqArg.grdDataGrid02[5, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineDistKilomDoqArg.vlfNbreKmNew, 1, true));
            strDistKilomDoqArg.grdDataGrid02[8, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineDistKilomDoqArg.vlfNbreKmOld, 1, true));
            // vlNoEnregDos goes to cell 6 and vlNoEnregDoq to cell 7, matching the read method.
            strDistKilomDoqArg.grdDataGrid02.Rows[lRowIndexArg].Cells[6].Value = strOneLineDistKilomDoqArg.vlNoEnregDos;
            strDistKilomDoqArg.grdDataGrid02.Rows[lRowIndexArg].Cells[7].Value = strOneLineDistKilomDoqArg.vlNoEnregDoq;
            strDistKilomDoqArg.grdDataGrid02.Rows[lRowIndexArg].Cells["coloCodeDossier"].Value = strOneLineDistKilomDoqArg.vszCodeDossier;
        }

        /// <summary>
        /// Qry pour le tableau générique DistKilomDoq
        /// </summary>
        /// <param name="strDistKilomDoqArg"></param>
        /// <returns></returns>
        private string szRenvQryForTableauGeneriqueForGridDistKilomDoq(ref StruDistKilomDoq strDistKilomDoqArg)
        {
            string szQryLoc;

            // The inner join keeps only dossiers that have a DossierQuatre row, and a null
            // dosArchive counts as 0, the SQL number for false. Rows are sorted by name, then by
            // code.
            szQryLoc = "SELECT * From Dossiers As Dos01 " +
                "Inner Join DossierQuatre As Doq01 On (Doq01.doqNoEnregDos = Dos01.dosNoEnreg) " +
                " Where IsNull(Dos01.dosArchive, 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger((ClassesDAO.Library.iRenvIntegerWithBoolean(false)), false) +
                " Order By Dos01.dosNomDossier, Dos01.dosCodeDossier";

            return szQryLoc;
        }

        /// <summary>
        /// Charger le tableau générique avec les dossiers
        /// </summary>
        /// <param name="strDistKilomDoqArg"></param>
        public void ChargerTableauGeneriqueForGridDistKilomDoqForForm(ref StruDistKilomDoq strDistKilomDoqArg)
        {
            // The columns are created before any row is added, because the transfer methods
            // address cells by column name and index.
            CreeColonnesTableauForGridDistKilomDoq(ref strDistKilomDoqArg);
            // The database is opened before the recordset and closed at the end of the method,
            // after the recordset.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDistKilomDoqArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);

            string szQryLoc = szRenvQryForTableauGeneriqueForGridDistKilomDoq(ref strDistKilomDoqArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDistKilomDoqArg.rcdPrd, szQryLoc, strDistKilomDoqArg.strArg);

            // With no records the grid keeps its columns but has no rows, and the recordset and
            // base are still closed below.
            if (strDistKilomDoqArg.rcdPrd.RecordCount > 0)
            {
                strDistKilomDoqArg.rcdPrd.MoveFirst();
                Boolean bFinBoucle = false;
                // lIndiceLigne tracks the grid row that matches the current record, since each
                // loop iteration adds exactly one row.
                strDistKilomDoqArg.lIndiceLigne = 0;

                while (bFinBoucle == false)
                {
                    if (strDistKilomDoqArg.rcdPrd.EOF)
                    {
                        bFinBoucle = true;
                    }
                    else
                    {
                        // The row is added before the transfer because
                        // TransfertStruOneLineDistKilomDoqDataGridOnOneLineDataGrid writes into an
                        // existing row index.
                        strDistKilomDoqArg.grdDataGrid02.Rows.Add();
                        // The record passes through the shared strOneLineDistKilomDoq, so after
                        // the loop that structure holds the last record loaded.
                        TransfertOneEnregRcdOnStruOneLineDistKilomDoq(ref strDistKilomDoqArg, ref strDistKilomDoqArg.strOneLineDistKilomDoq);
                        TransfertStruOneLineDistKilomDoqDataGridOnOneLineDataGrid(ref strDistKilomDoqArg, ref strDistKilomDoqArg.strOneLineDistKilomDoq, strDistKilomDoqArg.lIndiceLigne);

                        // MoveNext advances the record, and EOF ends the loop on the next pass.
                        strDistKilomDoqArg.rcdPrd.MoveNext();
                        strDistKilomDoqArg.lIndiceLigne = strDistKilomDoqArg.lIndiceLigne + 1;
                    }
                }
            }

            // The recordset is closed before the database connection it depends on.
            strDistKilomDoqArg.rcdPrd.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDistKilomDoqArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Test Data
        /// </summary>
        /// <param name="strOneLineDistKilomDoqArg"></param>
        /// <param name="strDistKilomDoqArg"></param>
        /// <param name="lRowIndexArg"></param>
        /// <param name="bDialogMessArg"></param>
        /// <returns></returns>
        private bool bTesterDatasDistKilomDoq01(ref StruOneLineDistKilomDoq strOneLineDistKilomDoqArg, ref StruDistKilomDoq strDistKilomDoqArg, int lRowIndexArg, bool bDialogMessArg)
        {
            // A true result lets bTesterOneLineForForDistKilomDoq save the line; false makes it
            // keep the line unsaved and, outside cell validation, restore the old distance.
            bool bRenvoi = true;

            return bRenvoi;
        }

        /// <summary>
        /// Enreg one line dist Km doq
        /// </summary>
        /// <param name="strDistKilomDoqArg"></param>
        /// <param name="lRowIndexArg"></param>
        private void EnregOneLineForDistKilomDoq(ref StruDistKilomDoq strDistKilomDoqArg, int lRowIndexArg)
        {
            // Record values are taken from strDistKilomDoqArg.strOneLineDistKilomDoq and not from
            // the grid, so that structure must already hold the row being saved.
            Tables.TableDossierQuatre aTableDossierQuatre = new Tables.TableDossierQuatre();
            Tables.TableDossiers aTableDossiers = new Tables.TableDossiers();

            aTableDossiers.vlDosNoEnreg = strDistKilomDoqArg.strOneLineDistKilomDoq.vlNoEnregDos;
            // The dossier is looked up by its record number, so that its record number and Guid
            // can be copied into the DossierQuatre link fields below.
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strDistKilomDoqArg.strArg, aTableDossiers);

            aTableDossierQuatre.vlDoqNoEnregDos = aTableDossiers.vlDosNoEnreg;
            // The existing DossierQuatre row is fetched through the dossier number, so the update
            // acts on that row.
            ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithNoEnregDos(strDistKilomDoqArg.strArg, aTableDossierQuatre);

            // The link fields are set again after the lookup, so the written row always points to
            // the dossier found above.
            aTableDossierQuatre.vlDoqNoEnregDos = aTableDossiers.vlDosNoEnreg;
            aTableDossierQuatre.vszDoqRefGuidDos = aTableDossiers.vszDosGuid;
            // Only the distance comes from the user's edit; the other DossierQuatre fields keep
            // what the lookup loaded.
            aTableDossierQuatre.vlfDoqNombreKilometresFromEntite = strDistKilomDoqArg.strOneLineDistKilomDoq.vlfNbreKmNew;


            // The update passes EnumCloseDatabase.Yes.
            ClassesDAO.UpdateTables03.bUpdateEnregTableDossierQuatre(ref aTableDossierQuatre, ref aTableDossiers, EnumCloseDatabase.Yes);
        }

        /// <summary>
        /// Tester la ligne du tableau generique
        /// </summary>
        /// <param name="strDistKilomDoqArg"></param>
        /// <param name="lRowIndexArg"></param>
        /// <param name="bCellValidatedArg"></param>
        /// <param name="bDialogMessArg"></param>
        /// <returns></returns>
        public bool bTesterOneLineForForDistKilomDoq(ref StruDistKilomDoq strDistKilomDoqArg, int lRowIndexArg, bool bCellValidatedArg, bool bDialogMessArg )
        {
            bool bRenvoi = true;
            bool bLigneModifieeLoc = false;
            
            // The working structure is refreshed from the grid first, so the comparison and the
            // save act on row lRowIndexArg.
            TransfertOneLineOnStruOneLineDistKilomDoqDataGrid(ref strDistKilomDoqArg, ref strDistKilomDoqArg.strOneLineDistKilomDoq, lRowIndexArg);

            if (bLigneModifieeForDistKilomDoqDataGrid(ref strDistKilomDoqArg.strOneLineDistKilomDoq) == true)
            {
                bLigneModifieeLoc = true;
            }
            else
            {
                // A line whose dossier record number is 0 is treated as modified even when the
                // distance is unchanged, so it still goes through the check and the save.
                if ((ClassesDAO.CopyLibrary.lNullZero(strDistKilomDoqArg.strOneLineDistKilomDoq.vlNoEnregDos) == 0))
                {
                    bLigneModifieeLoc = true;
                }
            }

            if (bLigneModifieeLoc == true)
            {
                bRenvoi = bTesterDatasDistKilomDoq01(ref strDistKilomDoqArg.strOneLineDistKilomDoq, ref strDistKilomDoqArg, lRowIndexArg, bDialogMessArg);

                // The old distance is restored only when the call does not come from cell
                // validation; during validation a rejected value stays in the cell.
                if (bRenvoi == false && bCellValidatedArg == false)
                {

                    RemettreOldValuesOnStruOneLineDistKilomDoq(ref strDistKilomDoqArg.strOneLineDistKilomDoq);
                    TransfertStruOneLineDistKilomDoqDataGridOnOneLineDataGrid(ref strDistKilomDoqArg, ref strDistKilomDoqArg.strOneLineDistKilomDoq, lRowIndexArg);
                }

                if (bRenvoi == true)
                {
                    // The database is opened only for a line that passed the check, and closed
                    // again after the save.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDistKilomDoqArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);
                    EnregOneLineForDistKilomDoq(ref strDistKilomDoqArg, lRowIndexArg);
                    // After the save the new distance becomes the baseline, and the row is
                    // rewritten so hidden column 8 holds it. Example: 12.5 edited to 15 is saved,
                    // then both columns 5 and 8 show 15.0, and validating again finds no change.
                    SetNewValuesToOldValuesOnStruOneLineDistKilomDoq(ref strDistKilomDoqArg.strOneLineDistKilomDoq);
                    TransfertStruOneLineDistKilomDoqDataGridOnOneLineDataGrid(ref strDistKilomDoqArg, ref strDistKilomDoqArg.strOneLineDistKilomDoq, lRowIndexArg);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDistKilomDoqArg.strArg.strTbaSql);
                }
            }

            // An unmodified line returns true without touching the database.
            return bRenvoi;
        }

        /// <summary>
        /// Vérifier si ok dans les dataGrindView
        /// </summary>
        /// <param name="strDistKilomDoqArg"></param>
        /// <param name="lRowIndexArg"></param>
        /// <param name="lColumnIndexArg"></param>
        public void dtgViewForDistKilomDoqCellValidated01(ref StruDistKilomDoq strDistKilomDoqArg, int lRowIndexArg, int lColumnIndexArg)
        {
            // bCoutNonNulLoc is true only when the row's distance differs from its baseline.
            bool bCoutNonNulLoc = true;
            bool bColumnTesterLoc;
            
            // The row is read into the working structure so it can be compared with its baseline.
            TransfertOneLineOnStruOneLineDistKilomDoqDataGrid(ref strDistKilomDoqArg, ref strDistKilomDoqArg.strOneLineDistKilomDoq, lRowIndexArg);

            if (bLigneModifieeForDistKilomDoqDataGrid(ref strDistKilomDoqArg.strOneLineDistKilomDoq) == false)
            {
                bCoutNonNulLoc = false;
            }

            bColumnTesterLoc = false;

            if (bCoutNonNulLoc == true)
            {
                // Only column 5, the kilometre column, can start a save; a change found while
                // validating another column is ignored.
                if (lColumnIndexArg == 5)
                {
                    bColumnTesterLoc = true;
                }
            }

            if (bColumnTesterLoc == true )
            {
                // The call passes true for cell validation and false for dialogs, so a failed
                // check neither reverts the cell nor shows a message, and the result is discarded.
                bTesterOneLineForForDistKilomDoq(ref strDistKilomDoqArg, lRowIndexArg, true, false);
            }
        }
     }
}
