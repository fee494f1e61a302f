/*
 * Loads the rows of MissionMillesime into a year grid, writes their letter flags back, and deletes
 * one year on request. A private builder lays out three fixed columns. The load method fills them
 * from a recordset, the save method reads them back to run one UPDATE per row, and the delete
 * method hands the current row's hidden key to Missions08. Save and delete find cells by column
 * position, so they assume the grid was built by the load method. All shared state travels in the
 * StruGridGenerForm passed by reference: the grid, the connection arguments in strArg and the row
 * cursor vlNoEnregLigne.
 */
using System;
using System.Windows.Forms;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Missions
{
    /// <summary>
    /// Screen logic for the engagement-year grid: a single letter flag per year, loaded from and
    /// saved to MissionMillesime.
    /// </summary>
    public class GestionMissionMillesime01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public GestionMissionMillesime01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            this.RazStructTables = new RazStructTables();
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(this.ArgumentsDAO, this.ClassesDAO);
        }

        /// <summary>
        /// Column positions are fixed: 0 year, 1 letter flag, 2 hidden record number. Load, save
        /// and delete address cells by these indexes.
        /// </summary>
        private void CreeColonnesTableauForGridMissionMillesime(ref StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewCheckBoxColumn colo = new DataGridViewCheckBoxColumn();

            // Rows are cleared before columns so a reload never adds rows against the old layout;
            // any ticks not yet saved are lost here.
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            strGridGenerFormArg.grdDataGrid.Columns.Clear();

            ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeMillesime", "Millésime");
            strGridGenerFormArg.grdDataGrid.Columns[0].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[0].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[0].Width = 110;

            colo = new DataGridViewCheckBoxColumn();
            {
                colo.HeaderText = "Lettre de mission";
                colo.Name = "coloLettreDeMission";
            };
            strGridGenerFormArg.grdDataGrid.Columns.Add(colo);
            strGridGenerFormArg.grdDataGrid.Columns[1].Visible = true;
            // Only this tick column is editable; it gets no explicit width, so it keeps the grid's
            // default column width.
            strGridGenerFormArg.grdDataGrid.Columns[1].ReadOnly = false;

            // Hidden column holding mimNoEnreg; saving and deleting take the record key from here.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregMim", "NoEnregMim");
            strGridGenerFormArg.grdDataGrid.Columns[2].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[2].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[2].Width = 170;

            strGridGenerFormArg.grdDataGrid.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller;
        }

        private string szRenvQryForTableauGeneriqueForGridMissionMillesime()
        {
            // Unlike the engagement-type query there is no filter, so every year is listed;
            // sorting by the year code keeps row order stable between reloads.
            return "SELECT * From MissionMillesime Order By mimCodeMillesime";
        }
        /// <summary>
        /// Rebuilds the columns and adds one row per MissionMillesime record in year order; an
        /// empty table leaves only the columns, and both the recordset and the connection are
        /// closed either way.
        /// </summary>
        public void ChargerTableauGeneriqueForGridMissionMillesimeForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            ADODB.Recordset rstAdodb = new ADODB.RecordsetClass();

            CreeColonnesTableauForGridMissionMillesime(ref strGridGenerFormArg);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3,
                 EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                 CalneLia.BillingCore.Database.EnumEndPrgException.No);

            string szRenvQry = szRenvQryForTableauGeneriqueForGridMissionMillesime();
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstAdodb, szRenvQry, strGridGenerFormArg.strArg);
            if (rstAdodb.RecordCount > 0)
            {
                rstAdodb.MoveFirst();
                bool bEOF = false;
                int i = 0;
                // Each pass either adds one row and moves the recordset forward, or sets bEOF and
                // ends the loop, so i always equals the rows added and grid row i holds the i-th
                // record.
                while (!(bEOF == true))
                {
                    if (rstAdodb.EOF == false)
                    {
                        strGridGenerFormArg.grdDataGrid.Rows.Add();

                        // Cells are set by index, so the order of these three assignments within a
                        // row does not matter.
                        strGridGenerFormArg.grdDataGrid[1, i].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstAdodb, "mimLettreDeMission"));
                        strGridGenerFormArg.grdDataGrid[0, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstAdodb, "mimCodeMillesime");
                        // The record number is stored as read and is parsed back to a nullable
                        // integer when saving or deleting.
                        strGridGenerFormArg.grdDataGrid[2, i].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstAdodb, "mimNoEnreg");

                        rstAdodb.MoveNext();

                        i += 1;
                    }
                    else
                    {
                        bEOF = true;
                    };
                };
            };

            rstAdodb.Close();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }
        /// <summary>
        /// Writes the letter flag of every row back with one UPDATE per row, keyed on the hidden
        /// record number, while the progress counter shows the zero-based row index.
        /// </summary>
        public void EnregistrerCocherDecocherTableauMissionMillesime(ref StruGridGenerForm strGridGenerFormArg)
        {
            bool bLettreDeMission;
            int? vlNoEnregMim;

            string szSqlUpdate;

            int i;

            // The counter text is saved here and put back only after the connection is closed,
            // once the loop has ended.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            // A single connection serves every UPDATE in the loop; each statement runs through
            // strArg.strTbaSql.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3,
                 EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                 CalneLia.BillingCore.Database.EnumEndPrgException.No);

            for (i = 0; i < strGridGenerFormArg.grdDataGrid.Rows.Count; i++)
            {
                // The row index is kept in the shared structure and read back from there for each
                // cell below.
                strGridGenerFormArg.vlNoEnregLigne = i;

                bLettreDeMission = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[1, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                // The hidden key is read from column 2 as text, then converted to a nullable
                // integer.
                vlNoEnregMim = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[2, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value),
                    true);

                szSqlUpdate = "Update MissionMillesime Set mimLettreDeMission = ";
                // There is only one SET column here, so the value takes no trailing separator
                // (false).
                szSqlUpdate = szSqlUpdate + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bLettreDeMission), false);
                szSqlUpdate = szSqlUpdate + " Where mimNoEnreg = ";
                // Each UPDATE targets its own row's record number, so a row's grid position does
                // not affect which record it changes.
                szSqlUpdate = szSqlUpdate + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMim, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlUpdate,
                    strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No,
                    EnumQUOTED_IDENTIFIER.No);

                // The counter runs after each UPDATE and shows the zero-based index, so with 5
                // rows the last message reads "Traitement en cours 4".
                ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)));
            };

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);

            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }
        /// <summary>
        /// Deletes the year on the current row through Missions08, after confirmation, and reloads
        /// the grid only when the deletion reports success. Needs a current row.
        /// </summary>
        public void SupprimerOneLineInGridTableauMissionMillesime(ref StruGridGenerForm strGridGenerFormArg)
        {
            int? vlNoEnregMimValiderImpExp;

            StruChgtMis strChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strChgtMis.Initialize();
            // This fills strFiltrePrcp01, which the error code below reads, so it must come first.
            strChgtMis.RensStruFiltrePrcp01(strGridGenerFormArg.strArg);

            // Needs a current row: on an empty grid CurrentRow is null and this line throws.
            vlNoEnregMimValiderImpExp = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[2, strGridGenerFormArg.grdDataGrid.CurrentRow.Index].Value), true);
            // The key to delete is handed to Missions08 through strMaintSql.
            strChgtMis.strMaintSql.vlMimNoEnregSuppr = vlNoEnregMimValiderImpExp;
            // Asks for confirmation before the deletion goes ahead.
            strChgtMis.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;

            strChgtMis.szCodeAppliForErreur = strChgtMis.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForDossiersFrm;
            ClassesDAO.Missions08.LancerSuppressionOneMissionMillesimeWithStruChgtMis(ref strChgtMis, true, true);

            if (strChgtMis.strMaintSql.strSupprOneData.bOkSupprPrd == true)
            {
                // Reloading rebuilds the grid from the database; when the deletion fails, the grid
                // is kept as it was, unsaved ticks included.
                ChargerTableauGeneriqueForGridMissionMillesimeForForm(ref strGridGenerFormArg);
            };
        }
    }
}
