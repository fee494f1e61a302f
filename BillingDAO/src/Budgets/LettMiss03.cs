/*
 * Fills a Windows Forms grid with the legal obligations due for one dossier within a mission's
 * period, and writes the user's check box changes back to the ObligationRealisee table. The load
 * method first rebuilds seven fixed columns: three read-only labels, three check boxes (firm,
 * client, not applicable) and a hidden record number. It then opens the database, reads the
 * grouped obligations through an ADODB recordset and adds one row per record. The change method
 * takes a row and column index, reads that row's three boxes, recomputes them so that exactly one
 * is ticked, corrects any cell that differs and then updates the table. Both methods address cells
 * by position 0 to 6, so the column layout and those indexes must change together.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System.Windows.Forms;

namespace BillingDAO.Budgets
{
    public class LettMiss03
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        public LettMiss03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) : base()
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new RazStructTables();
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Rebuilds the grid from nothing by clearing rows and columns, then adding columns in a
        /// fixed order. Each Columns[n] lookup right after an Add therefore finds the column just
        /// added. Only the three check box columns are editable. They get the editable-zone colour
        /// taken from the collaborator colour table.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForDossLstLettMissOlg(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            DataGridViewColumn colo;
            DataGridViewCheckBoxColumn chk;
            bool bCtrlLettreMissionBlockGrid;
            StruColorGrid strColorGrid = new StruColorGrid();
            // The flag is true when the annex control is not enabled in strEnableCtrlLettMiss. It
            // is only passed on to SetBackColorToColumnGrid for the three check box columns.
            bCtrlLettreMissionBlockGrid = !strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlAnnexeEnable;
            // Initialize runs before RensStruColorGridWithTableCollaborateurs fills the same
            // structure by ref, so colorZoneEditableSeule is set when the columns below read it.
            strColorGrid.Initialize();
            this.DataGridView01.RensStruColorGridWithTableCollaborateurs(strMissionBudgetArg.strArg, ref strColorGrid, true);
            // Rows are cleared along with the columns, so the load method's row counter can start
            // at 0 and still match the grid's row indexes.
            strMissionBudgetArg.grdDataGridObligLegales.Rows.Clear();
            strMissionBudgetArg.grdDataGridObligLegales.Columns.Clear();
            strMissionBudgetArg.grdDataGridObligLegales.MultiSelect = false;
            strMissionBudgetArg.grdDataGridObligLegales.AllowUserToAddRows = false;
            strMissionBudgetArg.grdDataGridObligLegales.AllowUserToDeleteRows = false;
            // Column reordering is turned off because every cell access in this class uses a fixed
            // column index, not a column name.
            strMissionBudgetArg.grdDataGridObligLegales.AllowUserToOrderColumns = false;
            strMissionBudgetArg.grdDataGridObligLegales.AllowUserToResizeRows = false;
            strMissionBudgetArg.grdDataGridObligLegales.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // 0
            strMissionBudgetArg.grdDataGridObligLegales.Columns.Add("coloLibelleNature", "Nature");
            colo = strMissionBudgetArg.grdDataGridObligLegales.Columns[0];
            colo.Visible = true;
            colo.ReadOnly = true;
            colo.Width = 100;
            // 1
            strMissionBudgetArg.grdDataGridObligLegales.Columns.Add("coloLibelleObligation", "Obligation");
            colo = strMissionBudgetArg.grdDataGridObligLegales.Columns[1];
            colo.Visible = true;
            colo.ReadOnly = true;
            colo.Width = 300;
            // 2
            strMissionBudgetArg.grdDataGridObligLegales.Columns.Add("coloLibellePeriodicite", "Périodicité");
            colo = strMissionBudgetArg.grdDataGridObligLegales.Columns[2];
            colo.Visible = true;
            colo.ReadOnly = true;
            colo.Width = 100;
            // 3
            chk = new DataGridViewCheckBoxColumn();
            chk.HeaderText = "Fait par cabinet";
            chk.Name = "coloChkFaitParCabinet";
            strMissionBudgetArg.grdDataGridObligLegales.Columns.Add(chk);
            colo = strMissionBudgetArg.grdDataGridObligLegales.Columns[3];
            colo.Visible = true;
            colo.ReadOnly = false;
            this.DataGridView01.SetBackColorToColumnGrid(ref colo, strColorGrid.colorZoneEditableSeule, bCtrlLettreMissionBlockGrid);
            colo.Width = 60;
            // 4
            chk = new DataGridViewCheckBoxColumn();
            chk.HeaderText = "Fait par client";
            chk.Name = "coloChkFaitParClient";
            strMissionBudgetArg.grdDataGridObligLegales.Columns.Add(chk);
            colo = strMissionBudgetArg.grdDataGridObligLegales.Columns[4];
            colo.Visible = true;
            colo.ReadOnly = false;
            this.DataGridView01.SetBackColorToColumnGrid(ref colo, strColorGrid.colorZoneEditableSeule, bCtrlLettreMissionBlockGrid);
            colo.Width = 60;
            // 5
            chk = new DataGridViewCheckBoxColumn();
            chk.HeaderText = "Non applicable";
            chk.Name = "coloChkNonApplicable";
            strMissionBudgetArg.grdDataGridObligLegales.Columns.Add(chk);
            colo = strMissionBudgetArg.grdDataGridObligLegales.Columns[5];
            colo.Visible = true;
            colo.ReadOnly = false;
            this.DataGridView01.SetBackColorToColumnGrid(ref colo, strColorGrid.colorZoneEditableSeule, bCtrlLettreMissionBlockGrid);
            colo.Width = 60;
            // 6
            strMissionBudgetArg.grdDataGridObligLegales.Columns.Add("coloNoEnregOlg", "NoEnregOlg");
            colo = strMissionBudgetArg.grdDataGridObligLegales.Columns[6];
            colo.Visible = false;
            colo.ReadOnly = true;
        }

        /// <summary>
        /// Builds the columns, opens the database, runs one grouped SELECT and fills one grid row
        /// per record. It then closes the recordset and the database. The recordset object rcdMiss
        /// and the row counter lIndiceLigne live in the caller's structure and are reused here.
        /// </summary>
        public void ChargerTableauGeneriqueForDossLstLettMissOlgForForm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bFaitParCabinet, bFaitParClient, bNonApplicable;
            string szLibelleObligation;
            string szSQL;
            CreeColonnesTableauGeneriqueForDossLstLettMissOlg(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            // Runs for this dossier code and vlYearPriberel before the SELECT, so the rows read
            // below are those present after it.
            this.ClassesDAO.ObligationsLegales.RechMajObligationsLegalesForOneDossier(ref strMissionBudgetArg.strArg, strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier, strMissionBudgetArg.vlYearPriberel);
            // Sélection des obligations légales
            szSQL = "SELECT obcLibelle, IsNull(olgLibelleSimplifie, '') As olgLibelleSimplifie, olgLibelle4000, ";
            szSQL += "olrNoEnregDos, olgNoEnreg, ";
            // Max over the group means one occurrence with the client or not-applicable flag set
            // is enough to show the flag for the whole line. A null flag counts as 0.
            szSQL += "Max(IsNull(olrObligationTenueParClient, 0)) As maxObligationTenueParClient, ";
            szSQL += "Max(IsNull(olrObligationTenueNonApplicable, 0)) As maxObligationTenueNonApplicable, ";
            szSQL += "Max(IsNull(clpPeriodiciteDate, 0)) As maxPeriodiciteDate ";
            szSQL += "From viewObligationLegale01 ";
            szSQL += "Where IsNull(olrObligationRealisee, 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
            szSQL += " And olrCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier);
            szSQL += " And olrDatePrevue >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strGestionMissDossPriberelArg.strTablesMission.strMis.vMisDateDebut);
            szSQL += " And olrDatePrevue <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strGestionMissDossPriberelArg.strTablesMission.strMis.vMisDateFin);
            // The subquery keeps only obligations whose category is linked to this mission record
            // in MissionCategOblig and marked as activated.
            szSQL += " And olgNoEnreg In ( ";
            szSQL += " Select olgNoEnreg From ObligationLegale Inner Join MissionCategOblig ";
            szSQL += " On mcoNoEnregObc = olgNoEnregObc Where mcoNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg);
            szSQL += " And IsNull(mcoCategorieActivee, 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
            szSQL += ") Group By obcLibelle, olgLibelleSimplifie, olgLibelle4000, ";
            szSQL += "olrNoEnregDos, olgNoEnreg";

            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szSQL, strMissionBudgetArg.strArg);
            // With no records the loop is skipped, and the method goes straight to closing the
            // recordset and the database.
            if (strMissionBudgetArg.rcdMiss.RecordCount > 0)
            {
                strMissionBudgetArg.rcdMiss.MoveFirst();
                bool bExitDo = false;
                // lIndiceLigne is set to 0 and incremented after each Rows.Add. The grid was
                // emptied beforehand, so it always equals the index of the row just added.
                strMissionBudgetArg.lIndiceLigne = 0;
                while (!bExitDo)
                {
                    if (!strMissionBudgetArg.rcdMiss.EOF)
                    {
                        // Nouvelle ligne
                        strMissionBudgetArg.grdDataGridObligLegales.Rows.Add();
                        // Récupère le libellé
                        szLibelleObligation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "olgLibelleSimplifie");
                        // The simplified label is used when present. A null or empty simplified
                        // label falls back to olgLibelle4000.
                        if (ClassesDAO.CopyLibrary.szNullVide(szLibelleObligation) == "")
                        {
                            szLibelleObligation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "olgLibelle4000");
                        }
                        // Checkboxes
                        bNonApplicable = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "maxObligationTenueNonApplicable"));
                        bFaitParClient = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "maxObligationTenueParClient"));
                        // Firm is not stored; it is derived here. Example: not applicable 0 and
                        // client 1 gives firm false and client true. Client 0 gives firm true. Not
                        // applicable 1 clears both, whatever the client flag was. Exactly one of
                        // the three boxes ends up ticked.
                        if (bNonApplicable)
                        {
                            bFaitParCabinet = false;
                            bFaitParClient = false;
                        }
                        else
                        {
                            bFaitParCabinet = !bFaitParClient;
                        }
                        // Valorisation des colonnes de la ligne
                        strMissionBudgetArg.grdDataGridObligLegales.Rows[strMissionBudgetArg.lIndiceLigne].Cells[0].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "obcLibelle");
                        strMissionBudgetArg.grdDataGridObligLegales.Rows[strMissionBudgetArg.lIndiceLigne].Cells[1].Value = szLibelleObligation;
                        strMissionBudgetArg.grdDataGridObligLegales.Rows[strMissionBudgetArg.lIndiceLigne].Cells[2].Value = ClassesDAO.ObligationsLegales.szRenvPeriodiciteObligationLegales(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "maxPeriodiciteDate"));
                        strMissionBudgetArg.grdDataGridObligLegales.Rows[strMissionBudgetArg.lIndiceLigne].Cells[3].Value = bFaitParCabinet;
                        strMissionBudgetArg.grdDataGridObligLegales.Rows[strMissionBudgetArg.lIndiceLigne].Cells[4].Value = bFaitParClient;
                        strMissionBudgetArg.grdDataGridObligLegales.Rows[strMissionBudgetArg.lIndiceLigne].Cells[5].Value = bNonApplicable;
                        strMissionBudgetArg.grdDataGridObligLegales.Rows[strMissionBudgetArg.lIndiceLigne].Cells[6].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "olgNoEnreg");
                        // Enregistrement suivant
                        strMissionBudgetArg.rcdMiss.MoveNext();
                        strMissionBudgetArg.lIndiceLigne = strMissionBudgetArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        bExitDo = true;
                    }
                }
            }
            // The recordset is closed before the database it was opened on.
            strMissionBudgetArg.rcdMiss.Close();
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Handles a change in one cell of the obligation grid. The row's boxes already hold the
        /// user's new value when they are read. Columns other than 3, 4 and 5 change nothing.
        /// </summary>
        public void dtgViewForLettMissObligLegalesCellValueChanged01(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int iColumnIndexArg)
        {
            bool bFaitParCabinet = false;
            bool bFaitParClient = false;
            bool bNonApplicable = false;
            bool bCheckedBoxNonApplicable = false;
            bool bCheckedBoxFaitParClient = false;
            bool bCheckedBoxFaitParCabinet = false;
            bool bChgtModele;
            bool bChgtCeLigne = false;
            string szSQL;
            int? lNoEnregOlg;

            bCheckedBoxNonApplicable = this.ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridObligLegales.Rows[lRowIndexArg].Cells[5].Value);
            bCheckedBoxFaitParClient = this.ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridObligLegales.Rows[lRowIndexArg].Cells[4].Value);
            bCheckedBoxFaitParCabinet = this.ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridObligLegales.Rows[lRowIndexArg].Cells[3].Value);
            switch (iColumnIndexArg)
            {
                // Firm and client are set as opposites of the firm box. Example: the user unticks
                // firm, so client becomes true and firm false. bNonApplicable starts false and is
                // never set true in cases 3 and 4, so either of these columns always clears not
                // applicable.
                case (3):
                    bChgtCeLigne = true;
                    bFaitParClient = !bCheckedBoxFaitParCabinet;
                    bFaitParCabinet = bCheckedBoxFaitParCabinet;
                    if (bCheckedBoxFaitParCabinet) { bNonApplicable = false; }
                    break;

                // Mirror of case 3. Ticking client clears firm, and unticking client ticks firm.
                case (4):
                    bChgtCeLigne = true;
                    bFaitParCabinet = !bCheckedBoxFaitParClient;
                    bFaitParClient = bCheckedBoxFaitParClient;
                    if (bCheckedBoxFaitParClient) { bNonApplicable = false; }
                    break;

                // Unticking not-applicable restores firm, or keeps client when it is already
                // ticked, so that the row is written back.
                case (5):
                    // Example: the user ticks not applicable on a row where client was ticked.
                    // Client and firm both become false.
                    bNonApplicable = bCheckedBoxNonApplicable;
                    if (bCheckedBoxNonApplicable)
                    {
                        bChgtCeLigne = true;
                        bFaitParClient = false;
                        bFaitParCabinet = false;
                    }
                    else
                    {
                        bChgtCeLigne = true;
                        bFaitParClient = bCheckedBoxFaitParClient;
                        bFaitParCabinet = !bCheckedBoxFaitParClient;
                    }
                    break;
            }
            if (bChgtCeLigne)
            {
                // Update BD
                bChgtModele = false;
                // Each computed flag is compared with what the grid shows, and only differing
                // cells are overwritten. Example: not applicable was ticked and the user ticks
                // client. Case 4 gives not applicable false, so cell 5 is cleared and bChgtModele
                // is set.
                if (bFaitParCabinet != bCheckedBoxFaitParCabinet)
                {
                    strMissionBudgetArg.grdDataGridObligLegales.Rows[lRowIndexArg].Cells[3].Value = bFaitParCabinet;
                    bChgtModele = true;
                }
                if (bFaitParClient != bCheckedBoxFaitParClient)
                {
                    strMissionBudgetArg.grdDataGridObligLegales.Rows[lRowIndexArg].Cells[4].Value = bFaitParClient;
                    bChgtModele = true;
                }
                if (bNonApplicable != bCheckedBoxNonApplicable)
                {
                    strMissionBudgetArg.grdDataGridObligLegales.Rows[lRowIndexArg].Cells[5].Value = bNonApplicable;
                    bChgtModele = true;
                }
                strMissionBudgetArg.grdDataGridObligLegales.Refresh();
                // If the row already matched the computed state, no cell was corrected and nothing
                // is written to the database.
                if (bChgtModele)
                {
                    // Reads the hidden olgNoEnreg from column 6 by formatting the cell value as a
                    // number string and converting it to a nullable int.
                    lNoEnregOlg = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridObligLegales.Rows[lRowIndexArg].Cells[6].Value), true);
                    this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);

                    // Only the client and not-applicable flags are written; the firm choice is not
                    // stored. The load method rebuilds firm as the opposite of client. The update
                    // targets unrealised occurrences of this obligation for the mission's dossier
                    // record whose calculated planned date lies within the mission period.
                    szSQL = "Update ObligationRealisee ";
                    szSQL += "Set ObligationRealisee.olrObligationTenueParClient = ";
                    szSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bFaitParClient), true);
                    szSQL += "olrObligationTenueNonApplicable = ";
                    szSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bNonApplicable));
                    szSQL += "From ObligationRealisee ";
                    szSQL += "Where ObligationRealisee.olrNoEnregOlg = " + ClassesDAO.Library.szRenvNbreSQLInteger(lNoEnregOlg);
                    szSQL += " And olrNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnregDos);
                    szSQL += " And IsNull(olrObligationRealisee, 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    szSQL += " And olrDatePrevueCalculee >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strGestionMissDossPriberelArg.strTablesMission.strMis.vMisDateDebut);
                    szSQL += " And olrDatePrevueCalculee <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strGestionMissDossPriberelArg.strTablesMission.strMis.vMisDateFin);

                    // The statement runs on the connection opened just above, and that connection
                    // is closed right after.
                    this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQL, strMissionBudgetArg.strArg.strTbaSql);
                    this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                }
            }
        }
    }
}
