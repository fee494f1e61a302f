/*
 * Keeps an editable grid of dated kilometric-rate periods for one fiscal-horsepower product within
 * one entity, and syncs it with the HistoPuissFiscaleVehic table. All state travels in the
 * StruDatasHistoEntCol passed by reference: the grid, the recordset, the scratch line struct, row
 * counters and the modified and columns-built flags. Loading builds the columns once, reads the
 * matching rows ordered by start date and copies each through the line struct into a grid row,
 * with hidden "old" columns equal to the visible ones. Cell edits compare old with new to raise
 * the modified flag, and saving checks the periods through a temp table, then passes the rows to a
 * stored procedure and resets the old columns. Deleting and renaming each act directly on the
 * database after asking the user.
 */
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;

namespace BillingDAO.DatasHistoCollEntiteProduits
{
    /// <summary>
    /// Every public method expects the caller to keep the same StruDatasHistoEntCol between calls,
    /// since the grid, flags and scratch values live there and not in this object.
    /// </summary>
    public class GestionDatasHistoEntCol02
    {
        #region "Properties"

        /// <summary>
        /// Shared argument set given to the constructor and passed on to each helper and temporary
        /// structure built here.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Shared library container that supplies the database, formatting, dialog and product
        /// helpers called throughout.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        private LibrariesBdd.RazStructTables RazStructTables { get; set; }

        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Grid helper used for the colour scheme and column preparation when the history grid is
        /// first built.
        /// </summary>
        private Libraries.DataGridView01 DataGridView01 { get; set; }

        #endregion

        #region "New and destroy"

        /// <summary>
        /// Stores the two shared objects and builds its own helper instances from them, so one
        /// instance serves one caller's context.
        /// </summary>
        public GestionDatasHistoEntCol02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        #endregion

        #region "Subroutine"

        /// <summary>
        /// Adds the nine grid columns only while bTableauHistoPuissFiscaleVehicConstruit is false,
        /// then sets it, so repeated loads reuse the same columns. The transfer methods read and
        /// write cells by position 0 to 8, so any added or reordered column must be matched there.
        /// </summary>
        private void CreeColonnesDatasHistoOnePuissFiscaleVehic(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            if (strDatasHistoEntColArg.bTableauHistoPuissFiscaleVehicConstruit == false)
            {
                var strColorGrid = new StruColorGrid();
                strColorGrid.Initialize();

                // Fills the colour structure so editable columns can get the editable-zone back
                // colour below.
                DataGridView01.RensStruColorGridWithTableCollaborateurs(strDatasHistoEntColArg.strArg, ref strColorGrid, true);
                DataGridView01.AvantAjoutColonnesOnDataGridView(ref strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic);

                // Column 0 is the read-only period number, which loading derives from the row
                // position and not from the database.
                strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns.Add("coloNoTrancheHpf", "No");
                var colo = strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns[0];
                colo.Visible = true;
                colo.ReadOnly = true;
                colo.Width = 50;

                // Start and end dates are editable and shown in short-date format "d".
                strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns.Add("coloDateDebutHpf", "Date début");
                colo = strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns[1];
                colo.Visible = true;
                colo.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref colo, strColorGrid.colorZoneEditableSeule, false);
                colo.DefaultCellStyle.Format = "d";
                colo.Width = 100;

                strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns.Add("coloDateFinHpf", "Date fin");
                colo = strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns[2];
                colo.Visible = true;
                colo.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref colo, strColorGrid.colorZoneEditableSeule, false);
                colo.DefaultCellStyle.Format = "d";
                colo.Width = 100;

                // The rate column's display format comes from the library, matching the decimal
                // count used when the value is written as text.
                strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns.Add("coloPrixRevientKilometriqueHpf", "Taux kilométrique");
                colo = strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns[3];
                colo.Visible = true;
                colo.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref colo, strColorGrid.colorZoneEditableSeule, false);
                colo.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaieTauxKM();
                colo.Width = 100;

                // Hidden columns 4 and 5 carry the stored record's guid and record number so a row
                // stays tied to its database line.
                strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns.Add("coloHpfGuid", "HpfGuid");
                colo = strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns[4];
                colo.Visible = false;
                colo.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns.Add("coloHpfNoEnreg", "HpfNoEnreg");
                colo = strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns[5];
                colo.Visible = false;
                colo.ReadOnly = false;

                // Hidden columns 6 to 8 hold the dates and rate as last loaded or saved; the edit
                // check compares them with columns 1 to 3.
                strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns.Add("coloHpfDateDebutHpfOld", "DateDebutHpfOld");
                colo = strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns[6];
                colo.Visible = false;
                colo.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns.Add("coloHpfDateFinHpfOld", "DateFinHpfOld");
                colo = strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns[7];
                colo.Visible = false;
                colo.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns.Add("coloHpfPrixRevientKilometriqueHpfOld", "PrixRevientKilometriqueHpfOld");
                colo = strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Columns[8];
                colo.Visible = false;
                colo.ReadOnly = false;

                strDatasHistoEntColArg.bTableauHistoPuissFiscaleVehicConstruit = true;
            }
        }

        /// <summary>
        /// Copies the recordset's current row into the line struct. The period number is
        /// lIndiceLigne + 1, so the third record read (index 2) gets number 3. Each field goes
        /// through a null-tolerant reader, and old values are then set equal to new ones so a
        /// freshly loaded line never counts as modified.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineHistoPuisFiscVeh(ref StruDatasHistoEntCol strDatasHistoEntColArg, ref StruOneLineHistoPuisFiscVeh strOneLineHistoPuisFiscVehArg)
        {
            strOneLineHistoPuisFiscVehArg.vlTrancheHpf = strDatasHistoEntColArg.lIndiceLigne + 1;
            strOneLineHistoPuisFiscVehArg.vDateDebutHpfNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hpfDateDebut");
            strOneLineHistoPuisFiscVehArg.vDateFinHpfNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hpfDateFin");
            strOneLineHistoPuisFiscVehArg.vlNoEnregHpf = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hpfNoEnreg");
            strOneLineHistoPuisFiscVehArg.vszGuidHpf = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hpfGuid");
            strOneLineHistoPuisFiscVehArg.vlfPrixRevientKilometriqueHpfNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hpfPrixRevientKilometrique");
            SetNewValuesToOldValuesOnStruOneLineHistoPuisFiscVeh(ref strOneLineHistoPuisFiscVehArg);
        }

        /// <summary>
        /// Builds the columns if needed, then fills one grid row per stored period and clears the
        /// modified flag, because the grid now matches the database.
        /// </summary>
        public void ChargerTableauDatasHistoOnePuissFiscaleVehic(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            CreeColonnesDatasHistoOnePuissFiscaleVehic(ref strDatasHistoEntColArg);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Selects the history rows whose product is in category PUISS_FISCALE_VEHIC with the
            // given product code and whose dossier code equals the entity code. Ordering by start
            // date makes the period numbers follow the timeline.
            string qrySql = "Select Hpf01.* ";
            qrySql += "From HistoPuissFiscaleVehic As Hpf01 ";
            qrySql += "Inner Join Produits As Prd01 On (Prd01.prdNoEnreg = Hpf01.hpfNoEnregPrd) ";
            qrySql += "Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Prd01.prdNoEnregCaf) ";
            qrySql += "Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Hpf01.hpfNoEnregDos) ";
            qrySql += "Where Caf01.cafCodeCategorie = " + ClassesDAO.Library.szRenvChaineSQL("PUISS_FISCALE_VEHIC", false);
            qrySql += " And Prd01.prdCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodePuissFiscaleVehic, false);
            qrySql += " And Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodeEntite, false);
            qrySql += " Order By hpfDateDebut";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDatasHistoEntColArg.rcdRef, qrySql, strDatasHistoEntColArg.strArg);

            // With no matching row the loop is skipped, but the recordset and base are still
            // closed and the flag still reset.
            if (strDatasHistoEntColArg.rcdRef.RecordCount > 0)
            {
                strDatasHistoEntColArg.rcdRef.MoveFirst();
                bool bFinWhileRcd = false;
                strDatasHistoEntColArg.lIndiceLigne = 0;
                while (!bFinWhileRcd)
                {
                    if (!strDatasHistoEntColArg.rcdRef.EOF)
                    {
                        // The row is added before the transfer because the transfer writes to row
                        // lIndiceLigne, and the index advances by one only after the write, once
                        // per record, until EOF ends the loop.
                        strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Rows.Add();
                        TransfertOneEnregRcdOnStruOneLineHistoPuisFiscVeh(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoPuisFiscVeh);
                        TransfertStruOneLineHistoPuisFiscVehOnOneLineDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoPuisFiscVeh, strDatasHistoEntColArg.lIndiceLigne);
                        strDatasHistoEntColArg.rcdRef.MoveNext();
                        strDatasHistoEntColArg.lIndiceLigne += 1;
                    }
                    else
                    {
                        bFinWhileRcd = true;
                    }
                }
            }
            strDatasHistoEntColArg.rcdRef.Close();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColArg.strArg.strTbaSql);
            // Loading is treated as the saved state, so any earlier unsaved change indication is
            // dropped.
            strDatasHistoEntColArg.bModifDataGridHistoPuissFiscaleVehic = false;
        }

        /// <summary>
        /// Asks for confirmation, then deletes every stored period of this product for this entity;
        /// the grid and the modified flag are left as they are.
        /// </summary>
        public void SuppressionRazAllDatasHistoOnePuissFiscaleVehic(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            string strMessage;
            string qrySql;
            bool bOk = true;
            var libForms01 = new Forms01(ArgumentsDAO, ClassesDAO);

            // The question is the library's standard clear-all prefix followed by the quoted label
            // of this history.
            strMessage = libForms01.szRenvMessRazAllDatasInGridFrm(false) + "'";
            strMessage += "Données historiques de la puissance fiscale";
            strMessage += "' ?";
            // The dialog defaults to No, and any answer other than yes leaves bOk false so nothing
            // is opened or deleted.
            if (ClassesDAO.Library.bDialogMess(true, strMessage, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No) == false)
            {
                bOk = false;
            }

            if (bOk == true)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                // Products are matched here through viewProduits01 on prdTypeProduit, while
                // loading matches on the category code through CategorieFamille; both must select
                // the same products for the delete to cover what was loaded.
                qrySql = "Delete From HistoPuissFiscaleVehic ";
                qrySql += "Where hpfNoEnregPrd In (Select prdNoEnreg From viewProduits01 As Prd01 ";
                qrySql += "Where Prd01.prdTypeProduit = " + ClassesDAO.Library.szRenvChaineSQL("PUISS_FISCALE_VEHIC", false);
                qrySql += " And Prd01.prdCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodePuissFiscaleVehic, false);
                qrySql += ")" + Strings.Space(1) + "And" + Strings.Space(1);
                qrySql += "hpfNoEnregDos In (Select Dos01.dosNoEnreg From Dossiers As Dos01 ";
                qrySql += "Where Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodeEntite, false);
                qrySql += ")";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(qrySql, strDatasHistoEntColArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Rewrites the temporary history-qualification rows for this user, application code
        /// HPF_SAISIE, entity and product from the grid; the earlier rows for that key are removed
        /// first so a second save does not add duplicates.
        /// </summary>
        private void TransfererDataGridHistoPuissFiscaleVehicVersTempHistoQualification(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            ClassesDAO.SupprTablesTemp01.SupprTempHistoQualification(strDatasHistoEntColArg.strArg, "HPF_SAISIE", strDatasHistoEntColArg.szCodeEntite, strDatasHistoEntColArg.vlNoEnregPrdPuissFiscaleVehic);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTqa, strDatasHistoEntColArg.strArg);
            for (int lLigne = 0; lLigne < strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Rows.Count; lLigne++)
            {
                // The 0-based grid row index becomes tqaNoEnreg, so row order is kept in the temp
                // table.
                strDatasHistoEntColArg.lNoEnregTmp = lLigne;
                // Each row is parsed back from its cells into the shared line struct, so the
                // values written are what the user sees, including edits.
                TransfertOneLineOnStruOneLineHistoPuisFiscVehDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoPuisFiscVeh, strDatasHistoEntColArg.lNoEnregTmp);
                // Each row is a new record filled field by field and committed by the update call;
                // only the current values are written, not the guid, record number or old values.
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTqa, strDatasHistoEntColArg.strArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestTqa.rcdDest, "tqaNoPoste", strDatasHistoEntColArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestTqa.rcdDest, "tqaCodeApplication", "HPF_SAISIE");
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasHistoEntColArg.strRcdDestTqa.rcdDest, "tqaNoEnreg", strDatasHistoEntColArg.lNoEnregTmp);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestTqa.rcdDest, "tqaCodeDossier", strDatasHistoEntColArg.szCodeEntite);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasHistoEntColArg.strRcdDestTqa.rcdDest, "tqaNoEnregPrd", strDatasHistoEntColArg.vlNoEnregPrdPuissFiscaleVehic);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strDatasHistoEntColArg.strRcdDestTqa.rcdDest, "tqaDateDebut", strDatasHistoEntColArg.strOneLineHistoPuisFiscVeh.vDateDebutHpfNew);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strDatasHistoEntColArg.strRcdDestTqa.rcdDest, "tqaDateFin", strDatasHistoEntColArg.strOneLineHistoPuisFiscVeh.vDateFinHpfNew);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strDatasHistoEntColArg.strRcdDestTqa.rcdDest, "tqaPrixRevientKilometrique", strDatasHistoEntColArg.strOneLineHistoPuisFiscVeh.vlfPrixRevientKilometriqueHpfNew);
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTqa, strDatasHistoEntColArg.strArg);
            } //Fin boucle sur les différentes lignes du DataGridView

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTqa, strDatasHistoEntColArg.strArg);
        }

        /// <summary>
        /// Rewrites the temporary period rows under application code TEC_FOAC, cleared by that code
        /// alone, with each row's dates and period number; the save reads them to check the periods
        /// before anything is stored.
        /// </summary>
        private void TransfererDataGridHistoPuissFiscaleVehicVersTempPeriodeFOAC(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            ClassesDAO.SupprTablesTemp01.SupprTempPeriodeFOAC(strDatasHistoEntColArg.strArg, "TEC_FOAC");
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTmp, strDatasHistoEntColArg.strArg);
            for (int lLigne = 0; lLigne < strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Rows.Count; lLigne++)
            {
                strDatasHistoEntColArg.lNoEnregTmp = lLigne;
                TransfertOneLineOnStruOneLineHistoPuisFiscVehDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoPuisFiscVeh, strDatasHistoEntColArg.lNoEnregTmp);
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTmp, strDatasHistoEntColArg.strArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpNoPoste", strDatasHistoEntColArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpCodeApplication", "TEC_FOAC");
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpNoEnreg", strDatasHistoEntColArg.lNoEnregTmp);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpVpfDateDebut", strDatasHistoEntColArg.strOneLineHistoPuisFiscVeh.vDateDebutHpfNew);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpVpfDateFin", strDatasHistoEntColArg.strOneLineHistoPuisFiscVeh.vDateFinHpfNew);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpNoTranche", strDatasHistoEntColArg.strOneLineHistoPuisFiscVeh.vlTrancheHpf);
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTmp, strDatasHistoEntColArg.strArg);
            } //Fin boucle sur les différentes lignes du DataGridView

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTmp, strDatasHistoEntColArg.strArg);
        }

        /// <summary>
        /// After a successful save, copies each row's current values into its hidden old columns so
        /// the edit check starts again from the saved state.
        /// </summary>
        private void SetNewValuesToOldValuesAllLinesDataGridHistoPuisFiscVeh(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            for (int lLigne = 0; lLigne < strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Rows.Count; lLigne++)
            {
                strDatasHistoEntColArg.lNoEnregTmp = lLigne;
                // Each row goes grid to struct, old set to new, then struct back to the same row
                // index.
                TransfertOneLineOnStruOneLineHistoPuisFiscVehDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoPuisFiscVeh, strDatasHistoEntColArg.lNoEnregTmp);
                SetNewValuesToOldValuesOnStruOneLineHistoPuisFiscVeh(ref strDatasHistoEntColArg.strOneLineHistoPuisFiscVeh);
                TransfertStruOneLineHistoPuisFiscVehOnOneLineDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoPuisFiscVeh, strDatasHistoEntColArg.lNoEnregTmp);
            } //Fin boucle sur les différentes lignes du DataGridView
        }

        /// <summary>
        /// Saves the grid and returns whether it was accepted. The order matters: open base, fill
        /// the TEC_FOAC temp rows, run the period check, and only if it passes fill the
        /// qualification temp rows and run the stored procedure. On refusal it returns false with
        /// the grid, old columns and flag unchanged; the base is closed on both paths.
        /// </summary>
        public bool bEnregistrerDatasPeriodeHistoPuissFiscaleVehic(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            // This structure only carries the argument set needed by the period check.
            var strGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            string qrySql;
            bool bOk = true;

            strGestProdLoadForm.Initialize();
            strGestProdLoadForm.strArg = strDatasHistoEntColArg.strArg;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            TransfererDataGridHistoPuissFiscaleVehicVersTempPeriodeFOAC(ref strDatasHistoEntColArg);

            // The check reads the TEC_FOAC rows written just before, so the temp transfer must
            // stay ahead of it.
            if (ClassesDAO.GestionCodeProduit02.bTesterContenuTableauHistoriquePeriodeVapOrFOAC(ref strGestProdLoadForm, 6))
            {
                TransfererDataGridHistoPuissFiscaleVehicVersTempHistoQualification(ref strDatasHistoEntColArg);
                // The procedure gets, in order, the user id, the HPF_SAISIE code, the entity code
                // and the product record number, the same key used to write the temp rows.
                qrySql = "EXECUTE procGITransfererThdVersHpfSaisie ";
                qrySql += ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.strArg.GetUserIdCoalaFrm(), true);
                qrySql += ClassesDAO.Library.szRenvChaineSQL("HPF_SAISIE", true);
                qrySql += ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodeEntite, true);
                qrySql += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasHistoEntColArg.vlNoEnregPrdPuissFiscaleVehic, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(qrySql, strDatasHistoEntColArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                // The flag is cleared and the old columns synced only after the procedure ran, so
                // a later edit is compared with the saved values.
                strDatasHistoEntColArg.bModifDataGridHistoPuissFiscaleVehic = false;
                SetNewValuesToOldValuesAllLinesDataGridHistoPuisFiscVeh(ref strDatasHistoEntColArg);
            }
            else
            {
                bOk = false;
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColArg.strArg.strTbaSql);

            return bOk;
        }

        /// <summary>
        /// Copies only the three editable values to their old copies; the period number, guid and
        /// record number have no old copy.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineHistoPuisFiscVeh(ref StruOneLineHistoPuisFiscVeh strOneLineHistoPuisFiscVehArg)
        {
            strOneLineHistoPuisFiscVehArg.vDateDebutHpfOld = strOneLineHistoPuisFiscVehArg.vDateDebutHpfNew;
            strOneLineHistoPuisFiscVehArg.vDateFinHpfOld = strOneLineHistoPuisFiscVehArg.vDateFinHpfNew;
            strOneLineHistoPuisFiscVehArg.vlfPrixRevientKilometriqueHpfOld = strOneLineHistoPuisFiscVehArg.vlfPrixRevientKilometriqueHpfNew;
        }

        /// <summary>
        /// Writes the struct into row lRowIndexArg in column order 0 to 8. Numbers are written as
        /// text, with the rates rounded to the library's decimal count for kilometric rates, while
        /// dates are stored as they are.
        /// </summary>
        private void TransfertStruOneLineHistoPuisFiscVehOnOneLineDataGrid(ref StruDatasHistoEntCol strDatasHistoEntColArg, ref StruOneLineHistoPuisFiscVeh strOneLineHistoPuisFiscVehArg, int lRowIndexArg)
        {
            strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic[0, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineHistoPuisFiscVehArg.vlTrancheHpf));
            strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic[1, lRowIndexArg].Value = strOneLineHistoPuisFiscVehArg.vDateDebutHpfNew;
            strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic[2, lRowIndexArg].Value = strOneLineHistoPuisFiscVehArg.vDateFinHpfNew;
            strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic[3, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineHistoPuisFiscVehArg.vlfPrixRevientKilometriqueHpfNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaieTauxKM(), true));
            strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic[4, lRowIndexArg].Value = strOneLineHistoPuisFiscVehArg.vszGuidHpf;
            strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic[5, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineHistoPuisFiscVehArg.vlNoEnregHpf));
            strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic[6, lRowIndexArg].Value = strOneLineHistoPuisFiscVehArg.vDateDebutHpfOld;
            strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic[7, lRowIndexArg].Value = strOneLineHistoPuisFiscVehArg.vDateFinHpfOld;
            strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic[8, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineHistoPuisFiscVehArg.vlfPrixRevientKilometriqueHpfOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaieTauxKM(), true));
        }

        /// <summary>
        /// Reverse of the previous method: reads cells 0 to 8 of the row and converts them back.
        /// Numeric cells are first normalised to the expected decimal separator because the grid
        /// holds them as formatted text.
        /// </summary>
        private void TransfertOneLineOnStruOneLineHistoPuisFiscVehDataGrid(ref StruDatasHistoEntCol strDatasHistoEntColArg, ref StruOneLineHistoPuisFiscVeh strOneLineHistoPuisFiscVehArg, int lRowIndexArg)
        {
            strOneLineHistoPuisFiscVehArg.vlTrancheHpf = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Rows[lRowIndexArg].Cells[0].Value), true);
            strOneLineHistoPuisFiscVehArg.vDateDebutHpfNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Rows[lRowIndexArg].Cells[1].Value);
            strOneLineHistoPuisFiscVehArg.vDateFinHpfNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Rows[lRowIndexArg].Cells[2].Value);
            strOneLineHistoPuisFiscVehArg.vlfPrixRevientKilometriqueHpfNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Rows[lRowIndexArg].Cells[3].Value), true, true);
            strOneLineHistoPuisFiscVehArg.vszGuidHpf = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Rows[lRowIndexArg].Cells[4].Value, true);
            strOneLineHistoPuisFiscVehArg.vlNoEnregHpf = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Rows[lRowIndexArg].Cells[5].Value), true);
            strOneLineHistoPuisFiscVehArg.vDateDebutHpfOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Rows[lRowIndexArg].Cells[6].Value);
            strOneLineHistoPuisFiscVehArg.vDateFinHpfOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Rows[lRowIndexArg].Cells[7].Value);
            strOneLineHistoPuisFiscVehArg.vlfPrixRevientKilometriqueHpfOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic.Rows[lRowIndexArg].Cells[8].Value), true, true);
        }

        /// <summary>
        /// Reports a line as modified when start date, end date or rate differs from its old copy,
        /// stopping at the first difference. Dates use a null-aware comparison, and rates treat
        /// null as zero, so an old null rate and a new 0 count as unchanged.
        /// </summary>
        private bool bLigneModifieeForDataHistoPuisFiscVehiDataGrid(ref StruOneLineHistoPuisFiscVeh strOneLineHistoPuisFiscVehArg)
        {
            bool bLigneModifieeForDataHistoPuisFiscVehiDataGridRet = false;

            if (bLigneModifieeForDataHistoPuisFiscVehiDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLineHistoPuisFiscVehArg.vDateDebutHpfOld, strOneLineHistoPuisFiscVehArg.vDateDebutHpfNew) != 0)
                {
                    bLigneModifieeForDataHistoPuisFiscVehiDataGridRet = true;
                }
            }

            if (bLigneModifieeForDataHistoPuisFiscVehiDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLineHistoPuisFiscVehArg.vDateFinHpfOld, strOneLineHistoPuisFiscVehArg.vDateFinHpfNew) != 0)
                {
                    bLigneModifieeForDataHistoPuisFiscVehiDataGridRet = true;
                }
            }

            if (bLigneModifieeForDataHistoPuisFiscVehiDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoPuisFiscVehArg.vlfPrixRevientKilometriqueHpfOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoPuisFiscVehArg.vlfPrixRevientKilometriqueHpfNew))
                {
                    bLigneModifieeForDataHistoPuisFiscVehiDataGridRet = true;
                }
            }

            return bLigneModifieeForDataHistoPuisFiscVehiDataGridRet;
        }

        /// <summary>
        /// Cell-change handler: rereads the whole edited row and raises the modified flag if it
        /// differs from its old values. It never lowers the flag, so undoing an edit by hand still
        /// leaves the grid marked modified until a load or save.
        /// </summary>
        public void dtgViewForDatasHistoPuiFiscVehicCellValueChanged01(ref StruDatasHistoEntCol strDatasHistoEntColArg, ref StruGestionHistoEntCol strGestionHistoEntColArg, int lRowIndexArg, int? vlColumnIndexArg)
        {
            TransfertOneLineOnStruOneLineHistoPuisFiscVehDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoPuisFiscVeh, lRowIndexArg);
            if (bLigneModifieeForDataHistoPuisFiscVehiDataGrid(ref strDatasHistoEntColArg.strOneLineHistoPuisFiscVeh))
            {
                strDatasHistoEntColArg.bModifDataGridHistoPuissFiscaleVehic = true;
            }
        }

        /// <summary>
        /// Asks the user for a new product code and hands the rename to the product library;
        /// returns whether the rename succeeded.
        /// </summary>
        public bool bProduitGestionRenommerCodeProduitWithStruGestionHistoEntCol(ref StruDatasHistoEntCol strDatasHistoEntColArg, ref StruGestionHistoEntCol strGestionHistoEntColArg)
        {
            var strChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);

            strChgtMis.Initialize();
            strChgtMis.RensStruFiltrePrcp01(strDatasHistoEntColArg.strArg);
            // Lets the rename routine show its deletion confirmation dialog.
            strChgtMis.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;

            // Category and current code come from the caller's structure; the input box is
            // prefilled with the current code.
            strChgtMis.strMaintSql.vszCodeCategorie = strGestionHistoEntColArg.strCaf.vszCafCodeCategorie;
            strChgtMis.strMaintSql.vszCodeProduitOld = strGestionHistoEntColArg.strPrd.vszPrdCodeProduit;
            strChgtMis.strMaintSql.vszCodeProduitNew = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(Interaction.InputBox("Nouveau code", "Sage Gestion Cabinet Experts", strChgtMis.strMaintSql.vszCodeProduitOld), true);
            ClassesDAO.Produits01.LancerRenommerCodeProduitWithStruChgtMis(ref strChgtMis, true, true);

            // Only on success does the caller's structure receive the renamed product and its
            // companion data, so a failed or refused rename leaves it unchanged.
            if (strChgtMis.strMaintSql.bOkRenommerCodeProduit)
            {
                strGestionHistoEntColArg.strPrd = strChgtMis.strMaintSql.strPrdNew.Clone();
                strGestionHistoEntColArg.strPte = strChgtMis.strMaintSql.strPteNew.Clone();
            }

            return strChgtMis.strMaintSql.bOkRenommerCodeProduit;
        }
        #endregion
    }
}
