/*
 * Builds a grid listing the calendars of a selected year and then, for the rows the user ticks,
 * either carries each calendar forward into the next year or deletes it, depending on
 * szTypeTraitement. The loader adds the columns, opens the database, runs the calendar query for
 * the old year and fills one row per record. The saver reads that same grid back by the cell
 * positions the loader set up: 0 label, 1 code, 3 record number. Both methods take the same
 * StruGridGenerForm by ref, so the saver must run after the loader, on that structure and with the
 * same szTypeTraitement.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using ADODB;
using r_S = BillingDAO.LibrariesBdd.RenvQrySelectCtrl01;
using c_A = BillingDAO.LibrariesBdd.ReecritAjoutEnreg01;
using G_I = BillingDAO.Libraries.DataGridView01;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Holds the DAO context and helper objects, all built in the constructor from the same two
    /// arguments; the methods below store nothing in these fields between calls.
    /// </summary>
    public class GestionBudgets10
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        /// <summary>
        /// Supplies the calendar query text used by the grid loader.
        /// </summary>
        private r_S RenvQrySelectCtrl01 { get; set; }
        private c_A ReecritAjoutEnreg01 { get; set; }
        private G_I DataGridView01 { get; set; }

        /// <summary>
        /// Each helper receives the same ArgumentsDAO and ClassesDAO as this class, so all of them
        /// work against one shared context.
        /// </summary>
        public GestionBudgets10(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new RazStructTables();
            this.RenvQrySelectCtrl01 = new r_S(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new c_A(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new G_I(myArgumentsDAO, myClassesDAO);
        }

        #region ChargerTableauRecondSupprCalendrierCld01
        /// <summary>
        /// Adds four columns after the standard setup, fetching each new one by index 0 to 3; those
        /// indexes reach the columns just added only when the grid holds no columns before this
        /// method's Columns.Add calls, and both the loader and the saver depend on those positions.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForGridRecondSupprCalendCldPriberel(ref StruGridGenerForm strGridGenerFormArg)
        {
            System.Windows.Forms.DataGridViewCheckBoxColumn DataGridViewCheckBoxColumn001 = new System.Windows.Forms.DataGridViewCheckBoxColumn();

            //Colonnes Standard
            ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);

            //Colonnes Particulière Pour la Grille
            //===================================
            // Colonne Libelle Calendrier
            //===================================

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCldLibelleEntite", "Calendrier");
            DataGridViewColumn DataGridViewColumn001 = strGridGenerFormArg.grdDataGrid.Columns[0];
            DataGridViewColumn001.Visible = true;
            DataGridViewColumn001.ReadOnly = true;
            DataGridViewColumn001.Width = 100;

            //===================================
            // Colonne Code Calendrier
            //===================================
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCldCodeCalendrier", "Code calendrier");
            DataGridViewColumn DataGridViewColumn002 = strGridGenerFormArg.grdDataGrid.Columns[1];
            DataGridViewColumn002.Visible = true;
            DataGridViewColumn002.ReadOnly = true;
            DataGridViewColumn002.Width = 70;

            //==================================
            // Colonne Reconduire ou Supprimer
            //==================================

            DataGridViewCheckBoxColumn001 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            // The checkbox's header and name follow the treatment type; for any other value it
            // keeps its default header and name but is still added as column 2.
            switch (strGridGenerFormArg.szTypeTraitement)
            {
                case "RECONDUIRE_CALEND_CLD01":
                    DataGridViewCheckBoxColumn001.HeaderText = "Reconduire";
                    DataGridViewCheckBoxColumn001.Name = "coloPriberelCalendCldReconduire";
                    break;
                case "SUPPRIMER_CALEND_CLD01":
                    DataGridViewCheckBoxColumn001.HeaderText = "Supprimer";
                    DataGridViewCheckBoxColumn001.Name = "coloPriberelCalendCldSupprimer";
                    break;
            }

            strGridGenerFormArg.grdDataGrid.Columns.Add(DataGridViewCheckBoxColumn001);
            DataGridViewColumn DataGridViewColumn003 = strGridGenerFormArg.grdDataGrid.Columns[2];
            DataGridViewColumn003.Visible = true;
            // This is the only editable column, so the tick is the one value the user changes
            // before saving.
            DataGridViewColumn003.ReadOnly = false;
            DataGridViewColumn003.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission; //Il y a le context menu du chkbox header

            // Hidden column 3 carries the calendar record number that the saver reads back; it
            // stays off screen but must keep this position.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCldNoEnregCal", "NoEnregCal");
            DataGridViewColumn DataGridViewColumn004 = strGridGenerFormArg.grdDataGrid.Columns[3];
            DataGridViewColumn004.Visible = false;
            DataGridViewColumn004.ReadOnly = true;
            DataGridViewColumn004.Width = 170;
        }

        /// <summary>
        /// The list of calendars comes from the year held in
        /// strAffRecondCldPriberelCld.vlYearSelectionOldFrm.
        /// </summary>
        private string szRenvQryForTableauGeneriqueForGridRecondSupprCalendCldPriberel(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szQry = "";

            szQry = RenvQrySelectCtrl01.szQryCtrlCalendrierForPriberel(strGridGenerFormArg.strAffRecondCldPriberelCld.vlYearSelectionOldFrm, true, false);
            return szQry;
        }

        /// <summary>
        /// Columns are created before the connection is opened, and the grid is then filled from
        /// the recordset in the order the query returns rows. The connection is closed at the end
        /// whether or not any rows were found.
        /// </summary>
        public void ChargerTableauGeneriqueForGridRecondSupprCalendCldPriberelForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            Recordset Recordset001 = new Recordset();
            string szQry = "";

            //********************************
            //* Creer les Colonnes Standard  
            //********************************
            CreeColonnesTableauGeneriqueForGridRecondSupprCalendCldPriberel(ref strGridGenerFormArg);

            //**************************
            //* Creation du tableau
            //**************************
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg,
                                                         3,
                                                         ConstantsTypes.EnumBaseOpened.BaseGI,
                                                         EnumAffDialogException.No,
                                                         EnumEndPrgException.No);


            // The query text is fetched after the connection is open and run with the same strArg.
            szQry = szRenvQryForTableauGeneriqueForGridRecondSupprCalendCldPriberel(ref strGridGenerFormArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(Recordset001, szQry, strGridGenerFormArg.strArg);
            // With no records the grid keeps its columns but has no rows, and a later save then
            // processes nothing.
            if (Recordset001.RecordCount > 0)
            {
                Recordset001.MoveFirst();
                bool bTerminer = false;
                int indGrd = 0;
                // The loop exits through bTerminer once EOF is reached. Each pass adds one row and
                // writes to index indGrd, which matches that new row only if the grid started
                // empty. For three records, rows 0, 1 and 2 are filled and indGrd ends at 3.
                while (true)
                {
                    if (bTerminer == true) break;
                    if (!Recordset001.EOF)
                    {
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        strGridGenerFormArg.grdDataGrid[0, indGrd].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(Recordset001, "calLibelle");    //Libelle Calendrier
                        strGridGenerFormArg.grdDataGrid[1, indGrd].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(Recordset001, "calCode");    //Code Calendrier
                        // Reconduction rows start ticked, so every calendar is carried forward
                        // unless the user unticks it. Deletion rows start unticked, so nothing is
                        // removed unless the user chooses it.
                        switch (strGridGenerFormArg.szTypeTraitement)
                        {
                            case "RECONDUIRE_CALEND_CLD01":
                                strGridGenerFormArg.grdDataGrid[2, indGrd].Value = true;   //Check Box Reconduire
                                break;
                            case "SUPPRIMER_CALEND_CLD01":
                                strGridGenerFormArg.grdDataGrid[2, indGrd].Value = false;   //Check Box Supprimer
                                break;
                        }
                        // The record number is read with the numeric helper, unlike the two text
                        // columns above.
                        strGridGenerFormArg.grdDataGrid[3, indGrd].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(Recordset001, "calNoEnreg");    //No EnregCal

                        Recordset001.MoveNext();
                        indGrd = indGrd + 1;
                    }
                    else
                    {
                        bTerminer = true;
                    }
                }
            }
            Recordset001.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        #endregion ChargerTableauRecondSupprCalendrierCld01

        #region Cocher Decocher Mission


        /// <summary>
        /// Runs reconduction or deletion for each ticked row using a single StruPlannCollPriberel.
        /// Its per-calendar fields are overwritten row by row, while its dates and years stay fixed
        /// for the whole run.
        /// </summary>
        public void EnregistrerCocherDecocherTableauRecondSupprCalendrierCld(ref StruGridGenerForm strGridGenerFormArg)
        {
            StruPlannCollPriberel StruPlannCollPriberel001 = new StruPlannCollPriberel(ArgumentsDAO,ClassesDAO);
            StruPlannCollPriberel001.Initialize();
            StruPlannCollPriberel001.strArg = strGridGenerFormArg.strArg;
            StruPlannCollPriberel001.vszCodeApplicationForTba = StruPlannCollPriberel001.strArg.GetCodeApplicationTbaFrm();
           
            //==========================================
            //* Infos Complementaires
            //==========================================
            StruPlannCollPriberel001.strRecondCldOneCld.vDateDebutMonthOld = Microsoft.VisualBasic.DateAndTime.DateSerial(
                                                                          ClassesDAO.CopyLibrary.lNullZero(
                                                                              strGridGenerFormArg.strAffRecondCldPriberelColl.vlYearSelectionOldFrm),
                                                                          1, 1);
            // The dates are built with DateSerial from the old year Y. vDateDebutMonthOld is the
            // first of January of Y, vDateDebutNew the first of January of Y+1, and vDateFinNew
            // the thirty-first of December of Y+1, so the new period covers all of the following
            // year.
            StruPlannCollPriberel001.strRecondCldOneCld.vDateDebutNew = Microsoft.VisualBasic.DateAndTime.DateSerial(
                                                                      ClassesDAO.CopyLibrary.lNullZero(
                                                                          strGridGenerFormArg.strAffRecondCldPriberelColl.vlYearSelectionOldFrm) + 1, 1,
                                                                      1);

            StruPlannCollPriberel001.strRecondCldOneCld.vDateFinNew = Microsoft.VisualBasic.DateAndTime.DateSerial(
                                                                    ClassesDAO.CopyLibrary.lNullZero(
                                                                        strGridGenerFormArg.strAffRecondCldPriberelColl.vlYearSelectionOldFrm) + 1, 12,
                                                                    31);
            // The old and new years are derived from strAffRecondCldPriberelColl, while the grid was
            // filled from strAffRecondCldPriberelCld, so both must hold the same year for the dates to
            // match the listed calendars.
            StruPlannCollPriberel001.strRecondCldOneCld.vlOldYear = ClassesDAO.CopyLibrary.lNullZero(
                                                                    strGridGenerFormArg.strAffRecondCldPriberelColl.vlYearSelectionOldFrm);
            // vlNewYear is the old year plus one, the same year as the two new dates.
            StruPlannCollPriberel001.strRecondCldOneCld.vlNewYear = ClassesDAO.CopyLibrary.lNullZero(
                                                                    strGridGenerFormArg.strAffRecondCldPriberelColl.vlYearSelectionOldFrm) + 1;
            // The flag is reset once before the loop and not between rows. If any row's call sets
            // it, it stays set for the error display after the loop.
            StruPlannCollPriberel001.strRecondCldOneCld.bWriteMessErr = false;

            //==========================================
            //* Affichage du compteur
            //==========================================
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);
            //==========================================
            //* SCRUTTATION
            //==========================================
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(StruPlannCollPriberel001.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            // ======================================================
            // Gestion des Tables TEMP
            // ======================================================
            ClassesDAO.SupprTablesTemp01.SupprTempJournal(StruPlannCollPriberel001.strArg);
            // The journal and the error table for szCodeAppliForErreur are emptied before any row
            // is processed. The error transfer after the loop uses that same code.
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(StruPlannCollPriberel001.strArg, StruPlannCollPriberel001.strRecondCldOneCld.szCodeAppliForErreur);
            // Every row is visited in grid order. Unticked rows are skipped, and vlNoEnregLigne
            // takes the current index before the tick is read.
            for (int i = 0; i <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; i++)
            {
                strGridGenerFormArg.vlNoEnregLigne = i;
                // The tick is read from column lNoColCocherDecocher, not from a fixed index. The
                // loader put the checkbox at column 2, so that field must be 2 for the user's
                // ticks to drive this loop.
                if (ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value))
                {
                    switch (strGridGenerFormArg.szTypeTraitement)
                    {
                        case "RECONDUIRE_CALEND_CLD01":
                            // Cell 3 is first formatted as a number string and then converted to
                            // an integer to give the record number. Cells 1 and 0 give the code
                            // and the label.
                            StruPlannCollPriberel001.strRecondCldOneCld.vlNoEnregCal = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[3].Value), true); //No Enreg Calendrier
                            StruPlannCollPriberel001.strRecondCldOneCld.vszCodeCal = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[1].Value, true);  //Code Calendrier
                            StruPlannCollPriberel001.strRecondCldOneCld.vszLibelleCal = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[0].Value, true);  //Libelle Calendrier
                            // The structure is passed by ref, so any change the call makes, such
                            // as to bWriteMessErr, carries into later rows and into the check
                            // after the loop.
                            ClassesDAO.Calendriers01.bReconduireOneCalendarPriberel(ref StruPlannCollPriberel001, false, false);
                            break;
                        case "SUPPRIMER_CALEND_CLD01":

                            StruPlannCollPriberel001.strRecondCldOneCld.vlNoEnregCal = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[3].Value), true); //No Enreg Calendrier
                            StruPlannCollPriberel001.strRecondCldOneCld.vszCodeCal = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[1].Value, true);  //Code Calendrier
                            StruPlannCollPriberel001.strRecondCldOneCld.vszLibelleCal = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[0].Value, true);    //Libelle Calendrier
                            // Deletion uses the same three cells and the same shared structure as
                            // reconduction.
                            ClassesDAO.Calendriers01.bEffacerOneCalendarPriberel(ref StruPlannCollPriberel001, false, false);
                            break;
                    }
                    //==========================================
                    //* Affichage du compteur
                    //==========================================
                    ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + ClassesDAO.CopyLibrary.szNullVide(StruPlannCollPriberel001.strRecondCldOneCld.vszLibelleCal));
                }
            }
            // The connection is closed before any error report is prepared or shown.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(StruPlannCollPriberel001.strArg.strTbaSql);
            // Afficher erreurs éventuelles
            if (StruPlannCollPriberel001.strRecondCldOneCld.bWriteMessErr == true)
            {
                LibrariesBdd.TempJournal01 TempJournal01 = new LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
                // Moves the errors recorded under szCodeAppliForErreur into the temporary journal
                // that the report form displays.
                TempJournal01.LancerTransfertErreurVersTempJournal(ref StruPlannCollPriberel001.strArg, StruPlannCollPriberel001.strRecondCldOneCld.szCodeAppliForErreur, true, true);
                // The main window is hidden, and ShowDialog makes this method wait until the
                // report is closed.
                ArgumentsDAO.CacherFenFrmMain01();
                Forms.FrmRptTempJournal01 FrmRptTempJournal01001 = new Forms.FrmRptTempJournal01(ArgumentsDAO, ClassesDAO);
                FrmRptTempJournal01001.ShowDialog();
            }

            // The counter display is restored in every case, after any report has been closed.
            // This pairs with the save made before the loop.
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }
        #endregion Cocher Decocher Mission

    }

}
