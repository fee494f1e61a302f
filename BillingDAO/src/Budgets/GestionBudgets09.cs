/*
 * Builds and drives a data grid that links collaborators to full-year calendars, in one of three
 * modes chosen by szTypeTraitement: assign, renew into the next year, or delete. A loader creates
 * the columns, runs one SQL query through ADO and fills one row per matching collaborator. The
 * cell indexes the loaders fill are the same ones the save method reads back, so both sides must
 * change together. Two helpers open a calendar-choice dialog for the selected year and write the
 * chosen code into column 3. The save method walks the grid and acts only on ticked rows through
 * Calendriers03, then shows any collected errors as a report. Per-call state, including the
 * selected year and the mode, travels in the StruGridGenerForm passed by reference.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

using BillingDAO.Forms;
using ConstantsTypes = BillingDAO.ConstantsTypes;


namespace BillingDAO.Budgets
{
    public class GestionBudgets09
    {
        #region Definition
        /// <summary>
        /// ArgumentsDAO and ClassesDAO are the shared context given to the constructor. ClassesDAO
        /// reaches most of the database, conversion and business helpers used below, and both
        /// objects are handed on to the forms and helpers this class creates.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Keeps the two context objects and builds the helper objects from them.
        /// RenvQrySelectCtrl01 supplies the query behind the calendar combo.
        /// </summary>
        public GestionBudgets09(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }
        #endregion


        #region Budgets - Calendrier - Collaborateur
        /// <summary>
        /// Fills the calendar combo list. It opens a SqlConnection and lets ClsForDataCombo load
        /// the rows of szQryCtrlCalendrierForPriberel for the selected year into a table named by
        /// nameDataTable. It then closes the connection and returns that table from the helper's
        /// DataSet. The same local name is used for loading and for lookup, so the two cannot drift
        /// apart. The table is read after the connection is closed, which works because a DataSet
        /// holds its rows in memory.
        /// </summary>
        private DataTable dtbPopulateForComboBoxCalendrierColl(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            System.Data.SqlClient.SqlConnection objConnection = null;
            ClsForDataCombo objClsForDataCombo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            // Ouverture de la base de données
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref objConnection, 3);
            string nameDataTable = "Calendrier";
            objClsForDataCombo.LoadDatas(objConnection, RenvQrySelectCtrl01.szQryCtrlCalendrierForPriberel((int?) ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strAffRecondCldPriberelColl.vlYearSelectionOldFrm), true, true), nameDataTable);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(objConnection);
            return objClsForDataCombo.ObjetDataSetDbCombo.Tables[nameDataTable];
        }

        /// <summary>
        /// Builds the editable calendar column for the assign grid. ValueMember and DisplayMember
        /// must name columns that the combo query returns. The cell value is calCode, which the
        /// save method reads back from cell 3 as the calendar code, while the user sees the display
        /// column.
        /// </summary>
        private DataGridViewComboBoxColumn dtgCbcCreateComboBoxColumnCalendrierColl(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewComboBoxColumn dgvComboBoxColumn = new DataGridViewComboBoxColumn();
            dgvComboBoxColumn.HeaderText = "Calendrier";
            dgvComboBoxColumn.DropDownWidth = 160;
            dgvComboBoxColumn.Width = 130;
            dgvComboBoxColumn.DataSource = dtbPopulateForComboBoxCalendrierColl(ref strGridGenerFormArg);
            dgvComboBoxColumn.ValueMember = "calCode";
            dgvComboBoxColumn.DisplayMember = "calNomCodeCalendrier0001";
            dgvComboBoxColumn.Name = "coloPriberelCalendCollDbcCalendrier";
            return dgvComboBoxColumn;
        }

        /// <summary>
        /// Lays out the assign grid: read-only entity, name and code at indexes 0 to 2, the
        /// calendar combo at 3, the Affecter check box at 4, and the hidden collaborator record
        /// number at 5. Each Columns[n] lookup assumes PreparerTableauGeneriquePourSaisieSimple
        /// leaves the grid with no columns, because index n is taken to be the column just added.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForGridAffecterCalendCollPriberel(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewCheckBoxColumn dgvCheckBoxColumn = new DataGridViewCheckBoxColumn();
            DataGridViewComboBoxColumn dgvComboBoxColumn = new DataGridViewComboBoxColumn();

            ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollLibelleEntite", "Entité");
            DataGridViewColumn dgvColumn0 = strGridGenerFormArg.grdDataGrid.Columns[0];
            dgvColumn0.Visible = true;
            dgvColumn0.ReadOnly = true;
            dgvColumn0.Width = 100;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollNomCollabo", "Nom collaborateur");
            DataGridViewColumn dgvColumn1 = strGridGenerFormArg.grdDataGrid.Columns[1];
            dgvColumn1.Visible = true;
            dgvColumn1.ReadOnly = true;
            dgvColumn1.Width = 100;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollCodeCollabo", "Code collaborateur");
            DataGridViewColumn dgvColumn2 = strGridGenerFormArg.grdDataGrid.Columns[2];
            dgvColumn2.Visible = true;
            dgvColumn2.ReadOnly = true;
            dgvColumn2.Width = 70;

            // Combo box perso
            dgvComboBoxColumn = dtgCbcCreateComboBoxColumnCalendrierColl(ref strGridGenerFormArg);
            // Right-clicking the calendar header opens the menu given in the struct. Column 3 is
            // also the one the calendar-choice helpers below write into.
            dgvComboBoxColumn.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxAffecterCalendrierPriberel;
            strGridGenerFormArg.grdDataGrid.Columns.Add(dgvComboBoxColumn);
            
            dgvCheckBoxColumn = new DataGridViewCheckBoxColumn();
            dgvCheckBoxColumn.HeaderText = "Affecter";
            dgvCheckBoxColumn.Name = "coloPriberelCalendCollAffecter";
            strGridGenerFormArg.grdDataGrid.Columns.Add(dgvCheckBoxColumn);
            // Index 4 is left editable because its ticks decide which rows the save method
            // processes, when lNoColCocherDecocher points at this column.
            DataGridViewColumn dgvColumn4 = strGridGenerFormArg.grdDataGrid.Columns[4];
            dgvColumn4.Visible = true;
            dgvColumn4.ReadOnly = false;
            dgvColumn4.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission;

            // The loader fills this hidden colNoEnreg cell, but in assign mode the save method
            // reads only cells 2 and 3.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollNoEnregCol", "NoEnregCol");
            DataGridViewColumn dgvColumn5 = strGridGenerFormArg.grdDataGrid.Columns[5];
            dgvColumn5.Visible = false;
            dgvColumn5.ReadOnly = true;
            dgvColumn5.Width = 170;

        }

        /// <summary>
        /// Lays out the renew/delete grid. Here the calendar appears as read-only text at index 3.
        /// Hidden indexes 5 to 7 carry the collaborator record number, the calendar record number
        /// and the calendar code that the save method needs to act on an existing link.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForGridRecondSupprCalendCollPriberel(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewCheckBoxColumn dgvCheckBoxColumn = new DataGridViewCheckBoxColumn();

            ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollLibelleEntite", "Entité");
            DataGridViewColumn dgvColumn0 = strGridGenerFormArg.grdDataGrid.Columns[0];
            dgvColumn0.Visible = true;
            dgvColumn0.ReadOnly = true;
            dgvColumn0.Width = 100;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollNomCollabo", "Nom collaborateur");
            DataGridViewColumn dgvColumn1 = strGridGenerFormArg.grdDataGrid.Columns[1];
            dgvColumn1.Visible = true;
            dgvColumn1.ReadOnly = true;
            dgvColumn1.Width = 100;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollCodeCollabo", "Code collaborateur");
            DataGridViewColumn dgvColumn2 = strGridGenerFormArg.grdDataGrid.Columns[2];
            dgvColumn2.Visible = true;
            dgvColumn2.ReadOnly = true;
            dgvColumn2.Width = 70;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollLibelleCalendrier", "Calendrier");
            DataGridViewColumn dgvColumn3 = strGridGenerFormArg.grdDataGrid.Columns[3];
            dgvColumn3.Visible = true;
            dgvColumn3.ReadOnly = true;
            dgvColumn3.Width = 100;
            
            dgvCheckBoxColumn = new DataGridViewCheckBoxColumn();
            // The check box takes its header and name from the mode. Any other mode value leaves
            // it with an empty header and no name.
            switch (strGridGenerFormArg.szTypeTraitement)
            {
                case "RECONDUIRE_CALEND_COLL01":
                    dgvCheckBoxColumn.HeaderText = "Reconduire";
                    dgvCheckBoxColumn.Name = "coloPriberelCalendCollReconduire";
                    break;
                case "SUPPRIMER_CALEND_COLL01":
                    dgvCheckBoxColumn.HeaderText = "Supprimer";
                    dgvCheckBoxColumn.Name = "coloPriberelCalendCollSupprimer";
                    break;
            }            
            strGridGenerFormArg.grdDataGrid.Columns.Add(dgvCheckBoxColumn);
            DataGridViewColumn dgvColumn4 = strGridGenerFormArg.grdDataGrid.Columns[4];
            dgvColumn4.Visible = true;
            dgvColumn4.ReadOnly = false;
            dgvColumn4.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollNoEnregCol", "NoEnregCol");
            DataGridViewColumn dgvColumn5 = strGridGenerFormArg.grdDataGrid.Columns[5];
            dgvColumn5.Visible = false;
            dgvColumn5.ReadOnly = true;
            dgvColumn5.Width = 170;

            // Cells 6 and 7 are read back by the save method as vlNoEnregCalOld and vszCodeCalOld
            // in renew and delete mode.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollNoEnregCal", "NoEnregCal");
            DataGridViewColumn dgvColumn6 = strGridGenerFormArg.grdDataGrid.Columns[6];
            dgvColumn6.Visible = false;
            dgvColumn6.ReadOnly = true;
            dgvColumn6.Width = 170;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollCodeCalendrier", "CodeCalendrier");
            DataGridViewColumn dgvColumn7 = strGridGenerFormArg.grdDataGrid.Columns[7];
            dgvColumn7.Visible = false;
            dgvColumn7.ReadOnly = true;
            dgvColumn7.Width = 170;
        }

        /// <summary>
        /// Builds the grid's SQL as text. Assign mode selects every non-blocked collaborator with
        /// null calendar columns, which keeps the same column list in every mode. Renew and delete
        /// inner-join CalendrierCollaborateur and Calendrier, so only collaborators already linked
        /// to a calendar spanning exactly the selected year appear, one row per such link. An
        /// unknown mode gets neither the calendar columns nor the joins.
        /// </summary>
        private string szRenvQryForTableauGeneriqueForGridAffecterRecondSupprCalendCollPriberel(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            string szQry = "SELECT Col01.colNoEnreg, Col01.colCodeCollabo, Col01.colNomCollabo, Dos01.dosNomDossier ";

            switch (strGridGenerFormArg.szTypeTraitement)
            {
                case "AFFECTER_CALEND_COLL01":
                    szQry += ", Null As calCode, Null As calLibelle, Null As calNoEnreg ";
                    break;
                case "RECONDUIRE_CALEND_COLL01":
                case "SUPPRIMER_CALEND_COLL01":
                    szQry += ", Cal01.calCode, Cal01.calLibelle, Cal01.calNoEnreg ";
                    break;
            }

            szQry += " FROM Collaborateurs As Col01 ";
            // The left join keeps collaborators with no matching Dossiers row. Their entity cell
            // then comes from a null dosNomDossier.
            szQry += " Left Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Col01.colNoEnregDos) ";

            switch (strGridGenerFormArg.szTypeTraitement)
            {
                case "AFFECTER_CALEND_COLL01":
                    // RAS
                    break;
                case "RECONDUIRE_CALEND_COLL01":
                case "SUPPRIMER_CALEND_COLL01":
                    szQry += " INNER JOIN CalendrierCollaborateur As Cao01 On (Cao01.caoNoEnregCol = Col01.colNoEnreg) ";
                    szQry += " INNER JOIN Calendrier As Cal01 On (Cao01.caoNoEnregCal = Cal01.calNoEnreg) ";
                    break;
            }

            // Blocked collaborators are left out, and a null colEstBloque counts as not blocked.
            szQry += " WHERE IsNull(Col01.colEstBloque, 0) = 0";

            switch (strGridGenerFormArg.szTypeTraitement)
            {
                case "AFFECTER_CALEND_COLL01":
                    // RAS
                    break;
                case "RECONDUIRE_CALEND_COLL01":
                case "SUPPRIMER_CALEND_COLL01":
                    // The calendar must match the selected year Y exactly: calDateDebut equals
                    // DateSerial(Y, 1, 1) and calDateFin equals DateSerial(Y, 12, 31), both turned
                    // into SQL literals by szRenvDateSQL. A calendar covering only part of Y, or
                    // more than Y, is not listed.
                    szQry += " And Cal01.calDateDebut = ";
                    szQry += ClassesDAO.Library.szRenvDateSQL(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strAffRecondCldPriberelColl.vlYearSelectionOldFrm), 1, 1));
                    szQry += " And Cal01.calDateFin = ";
                    szQry += ClassesDAO.Library.szRenvDateSQL(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strAffRecondCldPriberelColl.vlYearSelectionOldFrm), 12, 31));
                    break;
            }

            // Ordering by entity, then name, then code fixes the row order the user sees. The
            // loaders keep that order by adding rows in recordset order.
            szQry += " ORDER BY Dos01.dosNomDossier, Col01.colNomCollabo, Col01.colCodeCollabo";
            return szQry;
        }

        /// <summary>
        /// Loads the assign grid. The columns are built first, then the ADO database is opened, the
        /// query is run and each record is copied into a new row. Only cells 0, 1, 2 and 5 are
        /// filled, so the calendar combo and the Affecter tick stay empty until the user sets them.
        /// </summary>
        public void ChargerTableauGeneriqueForGridAffecterCalendCollPriberelForForm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            bool bBoucle;
            int lInd;
            Recordset objRecordset = new Recordset();

            CreeColonnesTableauGeneriqueForGridAffecterCalendCollPriberel(ref strGridGenerFormArg);

            // Ouvrir la base de données
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);

            string szQry = szRenvQryForTableauGeneriqueForGridAffecterRecondSupprCalendCollPriberel(ref strGridGenerFormArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRecordset, szQry, strGridGenerFormArg.strArg);

            // Records are read only when RecordCount reports a positive count, and the loop then
            // walks forward until EOF. lInd counts the added rows and serves as the row index,
            // which holds as long as the grid starts with no data rows.
            if (objRecordset.RecordCount > 0)
            {
                objRecordset.MoveFirst();
                bBoucle = false;
                lInd = 0;
                while (!(bBoucle))
                {
                    if (!(objRecordset.EOF))
                    {
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        strGridGenerFormArg.grdDataGrid[0, lInd].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRecordset, "dosNomDossier");
                        strGridGenerFormArg.grdDataGrid[1, lInd].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRecordset, "colNomCollabo");
                        strGridGenerFormArg.grdDataGrid[2, lInd].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRecordset, "colCodeCollabo");
                        strGridGenerFormArg.grdDataGrid[5, lInd].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRecordset, "colNoEnreg");

                        objRecordset.MoveNext();
                        lInd = lInd + 1;
                    }
                    else
                    {
                        bBoucle = true; // On sort de la boucle
                    }
                }
            }

            // The recordset is closed before the connection it was opened on.
            objRecordset.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Loads the renew/delete grid the same way. It also fills the calendar label, calendar
        /// record number and calendar code into cells 3, 6 and 7, which the save method reads back.
        /// </summary>
        public void ChargerTableauGeneriqueForGridRecondSupprCalendCollPriberelForForm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            bool bBoucle;
            int lInd;
            Recordset objRecordset = new Recordset();

            CreeColonnesTableauGeneriqueForGridRecondSupprCalendCollPriberel(ref strGridGenerFormArg);

            // Ouvrir la base de données
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);

            string szQry = szRenvQryForTableauGeneriqueForGridAffecterRecondSupprCalendCollPriberel(ref strGridGenerFormArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRecordset, szQry, strGridGenerFormArg.strArg);

            if (objRecordset.RecordCount > 0)
            {
                objRecordset.MoveFirst();
                bBoucle = false;
                lInd = 0;
                while (!(bBoucle))
                {
                    if (!(objRecordset.EOF))
                    {
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        strGridGenerFormArg.grdDataGrid[0, lInd].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRecordset, "dosNomDossier");
                        strGridGenerFormArg.grdDataGrid[1, lInd].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRecordset, "colNomCollabo");
                        strGridGenerFormArg.grdDataGrid[2, lInd].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRecordset, "colCodeCollabo");
                        strGridGenerFormArg.grdDataGrid[3, lInd].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRecordset, "calLibelle");

                        // Renew rows start ticked, so saving renews every listed link unless the
                        // user unticks some. Delete rows start unticked, so nothing is deleted
                        // until the user ticks it.
                        switch (strGridGenerFormArg.szTypeTraitement)
                        {
                            case "RECONDUIRE_CALEND_COLL01":
                                strGridGenerFormArg.grdDataGrid[4, lInd].Value = true;
                                break;
                            case "SUPPRIMER_CALEND_COLL01":
                                strGridGenerFormArg.grdDataGrid[4, lInd].Value = false;
                                break;
                        }

                        strGridGenerFormArg.grdDataGrid[5, lInd].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRecordset, "colNoEnreg");
                        strGridGenerFormArg.grdDataGrid[6, lInd].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRecordset, "calNoEnreg");
                        strGridGenerFormArg.grdDataGrid[7, lInd].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRecordset, "calCode");

                        objRecordset.MoveNext();
                        lInd = lInd + 1;
                    }
                    else
                    {
                        bBoucle = true; // On sort de la boucle
                    }
                }
            }

            objRecordset.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Opens the calendar-choice dialog for the selected year. If it returns a non-empty code,
        /// that code is written into column 3 of every grid row. vlNoEnregLigne is set to each row
        /// index in turn and read back through lNullZero, so after the loop it holds the last
        /// index.
        /// </summary>
        public void RenseignerCalendrierPriberelTableauGeneriqueHeaderColumnForForm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            FrmChoixCalendrierPriberel01 objFrmChoixCalendrierPriberel01 = new FrmChoixCalendrierPriberel01(ArgumentsDAO, ClassesDAO);
            objFrmChoixCalendrierPriberel01.gvlYearSelectionFrm = (int?) ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strAffRecondCldPriberelColl.vlYearSelectionOldFrm);
            objFrmChoixCalendrierPriberel01.ShowDialog();
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(objFrmChoixCalendrierPriberel01.gvszCodeCalendrierResult)) != 0)
            {
                for (int i = 0; i <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; i++)
                {
                    strGridGenerFormArg.vlNoEnregLigne = i;
                    strGridGenerFormArg.grdDataGrid[3, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = objFrmChoixCalendrierPriberel01.gvszCodeCalendrierResult;
                }
            }
        }

        /// <summary>
        /// Uses the same dialog, but the chosen code goes only to the selected rows, or to the
        /// current row when nothing is selected. In the selected-rows branch vlNoEnregLigne is a
        /// position within SelectedRows, not a grid row index: with two rows selected it takes the
        /// values 0 and 1, whichever grid rows those are.
        /// </summary>
        public void RenseignerCalendrierCollTableauGeneriqueMultiLinesForForm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            FrmChoixCalendrierPriberel01 objFrmChoixCalendrierPriberel01 = new FrmChoixCalendrierPriberel01(ArgumentsDAO, ClassesDAO);
            objFrmChoixCalendrierPriberel01.gvlYearSelectionFrm = (int?) ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strAffRecondCldPriberelColl.vlYearSelectionOldFrm);
            objFrmChoixCalendrierPriberel01.ShowDialog();
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(objFrmChoixCalendrierPriberel01.gvszCodeCalendrierResult)) != 0)
            {
                // Si des lignes sont sélectionées
                if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
                {
                    for (int i = 0; i <= strGridGenerFormArg.grdDataGrid.SelectedRows.Count - 1; i++)
                    {
                        strGridGenerFormArg.vlNoEnregLigne = i;
                        strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[3].Value = objFrmChoixCalendrierPriberel01.gvszCodeCalendrierResult;
                    }
                }
                else if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0) // On prend la ligne dans laquelle on est positionné
                {
                    strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                    strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[3].Value = objFrmChoixCalendrierPriberel01.gvszCodeCalendrierResult;
                }
            }
        }

        /// <summary>
        /// Saves the ticked rows. It fills one StruPlannCollPriberel with the old year Y and the
        /// new year Y+1. For each ticked row it sets the collaborator and calendar fields for the
        /// mode and calls the matching Calendriers03 method, passing the struct by reference. The
        /// struct is reused across rows and not reset inside the loop, so any field a branch does
        /// not set keeps the value from an earlier row.
        /// </summary>
        public void EnregistrerCocherDecocherTableauRecondAffectSupprCalendrierColl(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelLoc = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelLoc.Initialize();
            strPlannCollPriberelLoc.strArg = strGridGenerFormArg.strArg;
            strPlannCollPriberelLoc.vszCodeApplicationForTba = strPlannCollPriberelLoc.strArg.GetCodeApplicationTbaFrm();
            // With Y taken from the form, the old period starts at DateSerial(Y, 1, 1) and the new
            // period runs from DateSerial(Y+1, 1, 1) to DateSerial(Y+1, 12, 31), with vlOldYear =
            // Y and vlNewYear = Y+1.
            strPlannCollPriberelLoc.strRecondCldOneColl.vDateDebutMonthOld = DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strAffRecondCldPriberelColl.vlYearSelectionOldFrm), 1, 1);
            strPlannCollPriberelLoc.strRecondCldOneColl.vDateDebutNew = DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strAffRecondCldPriberelColl.vlYearSelectionOldFrm) + 1, 1, 1);
            strPlannCollPriberelLoc.strRecondCldOneColl.vDateFinNew = DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strAffRecondCldPriberelColl.vlYearSelectionOldFrm) + 1, 12, 31);
            strPlannCollPriberelLoc.strRecondCldOneColl.vlOldYear = (int?) ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strAffRecondCldPriberelColl.vlYearSelectionOldFrm);
            strPlannCollPriberelLoc.strRecondCldOneColl.vlNewYear = (int?) ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strAffRecondCldPriberelColl.vlYearSelectionOldFrm) + 1;
            // bWriteMessErr starts false. The per-row calls receive the struct by reference and
            // can set it, which decides whether the error report is shown after the loop.
            strPlannCollPriberelLoc.strRecondCldOneColl.bWriteMessErr = false;
            // Saves the counter display state, which is restored at the very end of this method.
            // In between, each processed row updates the counter text with its collaborator code.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelLoc.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);

            // The temporary journal and the error table for szCodeAppliForErreur are cleared once,
            // after the database opens and before any row is processed.
            ClassesDAO.SupprTablesTemp01.SupprTempJournal(strPlannCollPriberelLoc.strArg);
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(strPlannCollPriberelLoc.strArg, strPlannCollPriberelLoc.strRecondCldOneColl.szCodeAppliForErreur);
             
            // Enregistrement des cochages et décochages
            for (int i = 0; i <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; i++)
            {
                strGridGenerFormArg.vlNoEnregLigne = i;
                // A row is processed only when its cell in column lNoColCocherDecocher reads as
                // ticked. Unticked rows are skipped without touching the counter.
                if (ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value))
                {
                    switch (strGridGenerFormArg.szTypeTraitement)
                    {
                        case "AFFECTER_CALEND_COLL01":
                            // Assign mode reads the collaborator code from cell 2 and the chosen
                            // calendar code from the combo value in cell 3. It then runs the
                            // calendar lookup with that code and the old year's full-year dates,
                            // and copies strCalOld.vlCalNoEnreg into vlNoEnregCalOld before
                            // assigning.
                            strPlannCollPriberelLoc.strRecondCldOneColl.vszCodeCollaboCld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[2].Value, true);
                            strPlannCollPriberelLoc.strRecondCldOneColl.vszCodeCalOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[3].Value, true);
                            strPlannCollPriberelLoc.strCalOld.vszCalCode = strPlannCollPriberelLoc.strRecondCldOneColl.vszCodeCalOld;
                            strPlannCollPriberelLoc.strCalOld.vCalDateDebut = DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelLoc.strRecondCldOneColl.vlOldYear), 1, 1);
                            strPlannCollPriberelLoc.strCalOld.vCalDateFin = DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelLoc.strRecondCldOneColl.vlOldYear), 12, 31);
                            ClassesDAO.RechEnregTables.bRechEnregTableCalendrierWithCodeDates(strPlannCollPriberelLoc.strArg, strPlannCollPriberelLoc.strCalOld);
                            strPlannCollPriberelLoc.strRecondCldOneColl.vlNoEnregCalOld = strPlannCollPriberelLoc.strCalOld.vlCalNoEnreg;
                            ClassesDAO.Calendriers03.AffecterCalendrierPriberelOneCollabo(ref strPlannCollPriberelLoc);
                            break;
                        case "RECONDUIRE_CALEND_COLL01":
                            strPlannCollPriberelLoc.strRecondCldOneColl.vszCodeCollaboCld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[2].Value, true);
                            // Renew and delete take the calendar record number from hidden cell 6,
                            // passed through the number formatter and then converted to an
                            // integer. They take the calendar code from hidden cell 7 and the
                            // label from cell 3, all three filled by the renew/delete loader.
                            strPlannCollPriberelLoc.strRecondCldOneColl.vlNoEnregCalOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[6].Value), true);
                            strPlannCollPriberelLoc.strRecondCldOneColl.vszCodeCalOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[7].Value, true);
                            strPlannCollPriberelLoc.strRecondCldOneColl.vszLibelleCalOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[3].Value, true);
                            ClassesDAO.Calendriers03.ReconduireCalendrierPriberelOneCollabo(ref strPlannCollPriberelLoc);
                            break;
                        case "SUPPRIMER_CALEND_COLL01":
                            strPlannCollPriberelLoc.strRecondCldOneColl.vszCodeCollaboCld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[2].Value, true);
                            strPlannCollPriberelLoc.strRecondCldOneColl.vlNoEnregCalOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[6].Value), true);
                            strPlannCollPriberelLoc.strRecondCldOneColl.vszCodeCalOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[7].Value, true);
                            strPlannCollPriberelLoc.strRecondCldOneColl.vszLibelleCalOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[3].Value, true);
                            ClassesDAO.Calendriers03.EffacerCalendrierPriberelOneCollabo(ref strPlannCollPriberelLoc);
                            break;
                    }

                    ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelLoc.strRecondCldOneColl.vszCodeCollaboCld));
                }
            }

            // The database is closed before the error transfer and report, which run only when a
            // per-row call has set bWriteMessErr.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelLoc.strArg.strTbaSql);

            // Écriture des messages dans Temp_Journal
            if (strPlannCollPriberelLoc.strRecondCldOneColl.bWriteMessErr)
            {
                TempJournal01 objTempJournal01 = new TempJournal01(ArgumentsDAO, ClassesDAO);
                // Moves the collected errors for szCodeAppliForErreur into Temp_Journal before the
                // report form is opened.
                objTempJournal01.LancerTransfertErreurVersTempJournal(ref strPlannCollPriberelLoc.strArg, strPlannCollPriberelLoc.strRecondCldOneColl.szCodeAppliForErreur, true, true);

                // The main window is hidden before the report is shown modally, and this method
                // does not show it again.
                ArgumentsDAO.CacherFenFrmMain01();
                // Affichage des erreurs sous forme d'état
                FrmRptTempJournal01 objNewFrmRptTempJournal01 = new FrmRptTempJournal01(ArgumentsDAO, ClassesDAO);
                objNewFrmRptTempJournal01.ShowDialog();
            }

            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }
        #endregion
    }
}
