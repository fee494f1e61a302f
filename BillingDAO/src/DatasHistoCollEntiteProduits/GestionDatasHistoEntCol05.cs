/*
 * Loads, edits and saves the dated hourly cost and sale prices of one qualification for one entity
 * through a WinForms grid. Loading builds the columns once, reads the matching HistoQualification
 * records in start-date order and fills one row per record. Each row keeps the loaded values in
 * hidden Old columns beside the editable New ones. The cell-change handler compares the two to
 * raise bModifDataGridHistoQual. Saving copies the grid to two temporary tables and runs a period
 * check. Only if that check passes does it call a stored procedure and reset Old to New. All
 * methods share the struct passed by ref and its one-row scratch field.
 */
namespace BillingDAO.DatasHistoCollEntiteProduits
{
    using BillingDAO.ConstantsTypes;
    using BillingDAO.Libraries;
    using BillingDAO.LibrariesBdd;
    using Microsoft.VisualBasic;
    using CalneLia.BillingCore.Database;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Holds no grid or row data of its own: all state lives in the StruDatasHistoEntCol the caller
    /// passes, so one instance can serve whatever entity and qualification codes the caller puts in
    /// that struct.
    /// </summary>
    public class GestionDatasHistoEntCol05
    {
        /// <summary>
        /// Keeps the two shared argument and class holders and builds the helper objects;
        /// DataGridView01 is the one the column-building code below calls for colours and
        /// pre-column setup.
        /// </summary>
        public GestionDatasHistoEntCol05(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new RazStructTables();
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Adds eleven grid columns in a fixed order the first time it is called for a struct, then
        /// sets bTableauHistoQualConstruit so later loads reuse them. Columns 0 to 4 are shown:
        /// tranche number, start and end dates, and cost and sale hourly prices. Columns 5 to 10
        /// are hidden and hold the GUID, the record number and Old copies of the four editable
        /// values. Both transfer methods address cells by these positions, so a new column must go
        /// at the end or their indexes must change to match.
        /// </summary>
        private void CreeColonnesDatasHistoOneQualification(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            DataGridViewColumn columnData;
            StruColorGrid strColorGridData = new StruColorGrid();

            if (!(strDatasHistoEntColArg.bTableauHistoQualConstruit))
            {
                strColorGridData.Initialize();
                // Fills the colour set from the collaborator settings; only colorZoneEditableSeule
                // is used below, to tint the four editable columns.
                DataGridView01.RensStruColorGridWithTableCollaborateurs(strDatasHistoEntColArg.strArg, ref strColorGridData, true);
                DataGridView01.AvantAjoutColonnesOnDataGridView(ref strDatasHistoEntColArg.grdDataGridHistoQual);
                //
                strDatasHistoEntColArg.grdDataGridHistoQual.Columns.Add("coloNoTrancheHqa", "No");
                // Reading back Columns[0] right after the Add assumes the grid had no columns
                // before this call; the guard above keeps a second call from appending a duplicate
                // set.
                columnData = strDatasHistoEntColArg.grdDataGridHistoQual.Columns[0];
                columnData.Visible = true;
                // The tranche number is computed from row order on load, so the user cannot edit
                // it.
                columnData.ReadOnly = true;
                columnData.Width = 50;
                //
                strDatasHistoEntColArg.grdDataGridHistoQual.Columns.Add("coloDateDebutHqa", "Date début");
                columnData = strDatasHistoEntColArg.grdDataGridHistoQual.Columns[1];
                columnData.Visible = true;
                columnData.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref columnData, strColorGridData.colorZoneEditableSeule, false);
                // "d" is the standard short date pattern of the current culture, so a time part
                // stored with a date is not displayed.
                columnData.DefaultCellStyle.Format = "d";
                columnData.Width = 80;
                //
                strDatasHistoEntColArg.grdDataGridHistoQual.Columns.Add("coloDateFinHqa", "Date fin");
                columnData = strDatasHistoEntColArg.grdDataGridHistoQual.Columns[2];
                columnData.Visible = true;
                columnData.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref columnData, strColorGridData.colorZoneEditableSeule, false);
                columnData.DefaultCellStyle.Format = "d";
                columnData.Width = 80;
                //
                strDatasHistoEntColArg.grdDataGridHistoQual.Columns.Add("coloPrixRevientHoraireHqa", "Prix revient horaire");
                columnData = strDatasHistoEntColArg.grdDataGridHistoQual.Columns[3];
                columnData.Visible = true;
                columnData.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref columnData, strColorGridData.colorZoneEditableSeule, false);
                // Both price columns take the same display format from the library, so cost and
                // sale prices show alike.
                columnData.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();
                columnData.Width = 85;
                //
                strDatasHistoEntColArg.grdDataGridHistoQual.Columns.Add("coloPrixVenteHoraireHqa", "Prix vente horaire");
                columnData = strDatasHistoEntColArg.grdDataGridHistoQual.Columns[4];
                columnData.Visible = true;
                columnData.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref columnData, strColorGridData.colorZoneEditableSeule, false);
                columnData.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();
                columnData.Width = 80;
                //
                strDatasHistoEntColArg.grdDataGridHistoQual.Columns.Add("coloHqaGuid", "hqaGuid");
                // Column 5 holds the GUID read from hqaGuid; it travels with the row but is not
                // written by either temp-table transfer.
                columnData = strDatasHistoEntColArg.grdDataGridHistoQual.Columns[5];
                columnData.Visible = false;
                columnData.ReadOnly = false;
                //
                strDatasHistoEntColArg.grdDataGridHistoQual.Columns.Add("coloHqaNoEnreg", "hqaNoEnreg");
                columnData = strDatasHistoEntColArg.grdDataGridHistoQual.Columns[6];
                columnData.Visible = false;
                columnData.ReadOnly = false;
                //
                strDatasHistoEntColArg.grdDataGridHistoQual.Columns.Add("coloHqaDateDebutHqaOld", "DateDebutHqaOld");
                // Columns 7 to 10 hold the values as last loaded or saved;
                // bLigneModifieeForDataHistoQualDataGrid compares them with columns 1 to 4 to
                // decide whether the user changed the row.
                columnData = strDatasHistoEntColArg.grdDataGridHistoQual.Columns[7];
                columnData.Visible = false;
                columnData.ReadOnly = false;
                //
                strDatasHistoEntColArg.grdDataGridHistoQual.Columns.Add("coloHqaDateFinHqaOld", "DateFinHqaOld");
                columnData = strDatasHistoEntColArg.grdDataGridHistoQual.Columns[8];
                columnData.Visible = false;
                columnData.ReadOnly = false;
                //
                strDatasHistoEntColArg.grdDataGridHistoQual.Columns.Add("coloHqaTauxHoraireRevientHqaOld", "TauxHoraireRevientHqaOld");
                columnData = strDatasHistoEntColArg.grdDataGridHistoQual.Columns[9];
                columnData.Visible = false;
                columnData.ReadOnly = false;
                //
                strDatasHistoEntColArg.grdDataGridHistoQual.Columns.Add("coloHqaTauxHoraireVenteHqaOld", "TauxHoraireVenteHqaOld");
                columnData = strDatasHistoEntColArg.grdDataGridHistoQual.Columns[10];
                columnData.Visible = false;
                columnData.ReadOnly = false;
                //
                strDatasHistoEntColArg.bTableauHistoQualConstruit = true;
            }
        }

        /// <summary>
        /// Builds the columns if needed, opens the database and selects HistoQualification records
        /// joined to their product, category and dossier. One grid row is added per record, in
        /// hqaDateDebut order. The query keeps only records whose category code is "T", whose
        /// product code equals szCodeQualification and whose dossier code equals szCodeEntite. It
        /// ends by clearing bModifDataGridHistoQual, so a fresh load counts as unchanged.
        /// </summary>
        public void ChargerTableauDatasHistoOneQualification(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            CreeColonnesDatasHistoOneQualification(ref strDatasHistoEntColArg);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            //
            string szOrderRequest = "Select Hqa01.* ";
            szOrderRequest += "From HistoQualification As Hqa01 ";
            szOrderRequest += "Inner Join Produits As Prd01 On (Prd01.prdNoEnreg = Hqa01.hqaNoEnregPrd) ";
            szOrderRequest += "Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Prd01.prdNoEnregCaf) ";
            szOrderRequest += "Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Hqa01.hqaNoEnregDos) ";
            szOrderRequest += "Where Caf01.cafCodeCategorie = " + ClassesDAO.Library.szRenvChaineSQL("T", false);
            szOrderRequest += " And Prd01.prdCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodeQualification, false);
            szOrderRequest += " And Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodeEntite, false);
            szOrderRequest += " Order By hqaDateDebut";
            //
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDatasHistoEntColArg.rcdRef, szOrderRequest, strDatasHistoEntColArg.strArg);
            // With no matching record the grid gets no rows, but the recordset and base are still
            // closed and the modification flag is still reset below.
            if (strDatasHistoEntColArg.rcdRef.RecordCount > 0)
            {
                strDatasHistoEntColArg.rcdRef.MoveFirst();
                bool exitLoopWhile = false;
                // lIndiceLigne serves as the grid row index and, plus one, as the tranche number.
                // Writing at this index right after Rows.Add assumes the grid had no rows when
                // loading started, since Rows.Add appends at the end. Example: three records give
                // rows 0, 1 and 2, numbered 1, 2 and 3.
                strDatasHistoEntColArg.lIndiceLigne = 0;
                while (!(exitLoopWhile))
                {
                    if (!(strDatasHistoEntColArg.rcdRef.EOF))
                    {
                        strDatasHistoEntColArg.grdDataGridHistoQual.Rows.Add();
                        // The record first goes into the scratch line, which also copies New into
                        // Old, and that line then fills all eleven cells of the new row.
                        TransfertOneEnregRcdOnStruOneLineHistoQualif(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoQualif);
                        TransfertStruOneLineHistoQualifOnOneLineDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoQualif, strDatasHistoEntColArg.lIndiceLigne);
                        //
                        strDatasHistoEntColArg.rcdRef.MoveNext();
                        strDatasHistoEntColArg.lIndiceLigne++;
                    }
                    else
                    {
                        exitLoopWhile = true;
                    }
                }
            }
            strDatasHistoEntColArg.rcdRef.Close();
            //
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColArg.strArg.strTbaSql);
            strDatasHistoEntColArg.bModifDataGridHistoQual = false;
        }

        /// <summary>
        /// Asks the user to confirm, then deletes from HistoQualification every record whose
        /// product has type "T" and code szCodeQualification and whose dossier has code
        /// szCodeEntite. It touches neither the grid nor bModifDataGridHistoQual, so rows already
        /// shown stay on screen after the delete.
        /// </summary>
        public void SuppressionRazAllDatasHistoOneQualification(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            string szMessForm;
            string szOrderRequest;
            bool continueTreatment = true;
            //
            Forms01 methode01 = new Forms01(ArgumentsDAO, ClassesDAO);
            // The message is the library's reset prompt followed by the quoted name of the data
            // set and a question mark.
            szMessForm = methode01.szRenvMessRazAllDatasInGridFrm(false) + "'";
            //
            szMessForm += "Données historiques de la qualification";
            szMessForm += "' ?";
            //
            if (!(ClassesDAO.Library.bDialogMess(true, szMessForm, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No)))
            {
                continueTreatment = false;
            }

            if (continueTreatment)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                szOrderRequest = "Delete From HistoQualification ";
                // The product filter here reads viewProduits01.prdTypeProduit rather than the
                // CategorieFamille join used by the load; both compare against "T", and both
                // conditions select by record number through subqueries.
                szOrderRequest += "Where hqaNoEnregPrd In (Select prdNoEnreg From viewProduits01 As Prd01 ";
                szOrderRequest += "Where Prd01.prdTypeProduit = " + ClassesDAO.Library.szRenvChaineSQL("T", false);
                szOrderRequest += " And Prd01.prdCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodeQualification, false) + ")";
                szOrderRequest += Strings.Space(1) + "And" + Strings.Space(1);
                szOrderRequest += "hqaNoEnregDos In (Select Dos01.dosNoEnreg From Dossiers As Dos01 ";
                szOrderRequest += "Where Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodeEntite, false) + ")";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szOrderRequest, strDatasHistoEntColArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Copies the current recordset row into the scratch line: the tranche number from
        /// lIndiceLigne plus one, the two dates, the record number, the GUID and both hourly
        /// prices, each read through a null-aware helper. It ends by copying New into Old, so a
        /// freshly loaded row starts unmodified.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineHistoQualif(ref StruDatasHistoEntCol strDatasHistoEntColArg, ref StruOneLineHistoQualif strOneLineHistoQualifArg)
        {
            //
            strOneLineHistoQualifArg.vlTrancheHqa = strDatasHistoEntColArg.lIndiceLigne + 1;
            //
            strOneLineHistoQualifArg.vDateDebutHqaNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hqaDateDebut");
            strOneLineHistoQualifArg.vDateFinHqaNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hqaDateFin");
            strOneLineHistoQualifArg.vlNoEnregHqa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hqaNoEnreg");
            strOneLineHistoQualifArg.vszGuidHqa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hqaGuid");
            strOneLineHistoQualifArg.vlfTauxHoraireVenteHqaNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hqaPrixVenteHoraire");
            strOneLineHistoQualifArg.vlfTauxHoraireRevientHqaNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hqaPrixRevientHoraire");
            //
            SetNewValuesToOldValuesOnStruOneLineHistoQualif(ref strOneLineHistoQualifArg);
        }


        /// <summary>
        /// Replaces this entity's and product's rows in the temporary HistoQualification table
        /// under code HQA_SAISIE with one row per grid line. Each row stores the user id, that
        /// code, the grid row index as tqaNoEnreg, the entity code, the product record number and
        /// the New dates and prices. The GUID, record number and tranche number are not written. It
        /// expects the base to be open already, as bEnregistrerDatasPeriodeHistoQual arranges
        /// before calling it.
        /// </summary>
        private void TransfererDataGridHistoQualVersTempHistoQualification(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            // Deleting first, with the same key values written below, means a second save does not
            // add to rows left by the previous one.
            ClassesDAO.SupprTablesTemp01.SupprTempHistoQualification(strDatasHistoEntColArg.strArg, "HQA_SAISIE", strDatasHistoEntColArg.szCodeEntite, strDatasHistoEntColArg.vlNoEnregPrdQual);
            //
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTqa, strDatasHistoEntColArg.strArg);
            // The bound Rows.Count - 1 visits row indexes 0 to n-1; an empty grid writes nothing
            // but still opens and closes the destination recordset.
            for (int i = 0; i <= (strDatasHistoEntColArg.grdDataGridHistoQual.Rows.Count - 1); i++)
            {
                strDatasHistoEntColArg.lNoEnregTmp = i;
                TransfertOneLineOnStruOneLineHistoQualifDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoQualif, strDatasHistoEntColArg.lNoEnregTmp);
                //
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTqa, strDatasHistoEntColArg.strArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestTqa.rcdDest, "tqaNoPoste", strDatasHistoEntColArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestTqa.rcdDest, "tqaCodeApplication", "HQA_SAISIE");
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasHistoEntColArg.strRcdDestTqa.rcdDest, "tqaNoEnreg", strDatasHistoEntColArg.lNoEnregTmp);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestTqa.rcdDest, "tqaCodeDossier", strDatasHistoEntColArg.szCodeEntite);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasHistoEntColArg.strRcdDestTqa.rcdDest, "tqaNoEnregPrd", strDatasHistoEntColArg.vlNoEnregPrdQual);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strDatasHistoEntColArg.strRcdDestTqa.rcdDest, "tqaDateDebut", strDatasHistoEntColArg.strOneLineHistoQualif.vDateDebutHqaNew);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strDatasHistoEntColArg.strRcdDestTqa.rcdDest, "tqaDateFin", strDatasHistoEntColArg.strOneLineHistoQualif.vDateFinHqaNew);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strDatasHistoEntColArg.strRcdDestTqa.rcdDest, "tqaPrixRevientHoraire", strDatasHistoEntColArg.strOneLineHistoQualif.vlfTauxHoraireRevientHqaNew);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strDatasHistoEntColArg.strRcdDestTqa.rcdDest, "tqaPrixVenteHoraire", strDatasHistoEntColArg.strOneLineHistoQualif.vlfTauxHoraireVenteHqaNew);
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTqa, strDatasHistoEntColArg.strArg);
            }
            //
            //
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTqa, strDatasHistoEntColArg.strArg);
        }

        /// <summary>
        /// Writes the grid's periods to the temporary period table under code TEC_FOAC: user id,
        /// grid row index, New start and end dates and the tranche number. Unlike the HQA_SAISIE
        /// transfer, the preceding delete is given only the code, not the entity or product, and no
        /// prices are written. It runs just before the period check in
        /// bEnregistrerDatasPeriodeHistoQual.
        /// </summary>
        private void TransfererDataGridHistoQualVersTempPeriodeFOAC(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            ClassesDAO.SupprTablesTemp01.SupprTempPeriodeFOAC(strDatasHistoEntColArg.strArg, "TEC_FOAC");
            //
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTmp, strDatasHistoEntColArg.strArg);
            for (int i = 0; i <= (strDatasHistoEntColArg.grdDataGridHistoQual.Rows.Count - 1); i++)
            {
                strDatasHistoEntColArg.lNoEnregTmp = i;
                TransfertOneLineOnStruOneLineHistoQualifDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoQualif, strDatasHistoEntColArg.lNoEnregTmp);
                //
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTmp, strDatasHistoEntColArg.strArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpNoPoste", strDatasHistoEntColArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpCodeApplication", "TEC_FOAC");
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpNoEnreg", strDatasHistoEntColArg.lNoEnregTmp);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpVpfDateDebut", strDatasHistoEntColArg.strOneLineHistoQualif.vDateDebutHqaNew);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpVpfDateFin", strDatasHistoEntColArg.strOneLineHistoQualif.vDateFinHqaNew);
                // The tranche number is the one parsed from column 0 by
                // TransfertOneLineOnStruOneLineHistoQualifDataGrid.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpNoTranche", strDatasHistoEntColArg.strOneLineHistoQualif.vlTrancheHqa);
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTmp, strDatasHistoEntColArg.strArg);
            }
            //
            //
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTmp, strDatasHistoEntColArg.strArg);
        }

        /// <summary>
        /// After a successful save, reads each row back from the grid, copies its New values into
        /// Old and writes the row out again. This makes hidden columns 7 to 10 match the visible
        /// ones, so later edits are measured against the saved state. Rewriting all eleven cells
        /// also re-formats the tranche and price text through the library formatters.
        /// </summary>
        private void SetNewValuesToOldValuesAllLinesDataGridHistoQual(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            for (int i = 0; i <= (strDatasHistoEntColArg.grdDataGridHistoQual.Rows.Count - 1); i++)
            {
                strDatasHistoEntColArg.lNoEnregTmp = i;
                TransfertOneLineOnStruOneLineHistoQualifDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoQualif, strDatasHistoEntColArg.lNoEnregTmp);
                //
                SetNewValuesToOldValuesOnStruOneLineHistoQualif(ref strDatasHistoEntColArg.strOneLineHistoQualif);
                //
                TransfertStruOneLineHistoQualifOnOneLineDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoQualif, strDatasHistoEntColArg.lNoEnregTmp);
            }
        }

        /// <summary>
        /// Saves the grid and returns whether the check accepted it. The periods go to the TEC_FOAC
        /// temporary table first, then bTesterContenuTableauHistoriquePeriodeVapOrFOAC is called
        /// with the argument 5. On failure the method returns false, leaving HistoQualification
        /// untouched and the modification flag unchanged. On success the rows go to the HQA_SAISIE
        /// temporary table and procGITransfererThdVersHqaSaisie runs with the user id, that code,
        /// the entity code and the product record number. The flag is then cleared and Old is set
        /// to New on every row.
        /// </summary>
        public bool bEnregistrerDatasPeriodeHistoQual(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            StruGestProdLoadForm strGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            string szOrderRequest;
            bool resultat = true;
            //

            strGestProdLoadForm.Initialize();
            // strArg is copied into the load-form struct so the check sees the same arguments as
            // this struct.
            strGestProdLoadForm.strArg = strDatasHistoEntColArg.strArg;

            // The base opens once here and stays open across both temp-table writes and the
            // procedure call, closing at the end whatever the check returns.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            TransfererDataGridHistoQualVersTempPeriodeFOAC(ref strDatasHistoEntColArg);
            //
            //
            if (ClassesDAO.GestionCodeProduit02.bTesterContenuTableauHistoriquePeriodeVapOrFOAC(ref strGestProdLoadForm, 5))
            {
                TransfererDataGridHistoQualVersTempHistoQualification(ref strDatasHistoEntColArg);
                // The procedure arguments follow the key written into the temporary table just
                // above: user id, application code, entity code, then product record number.
                szOrderRequest = "EXECUTE procGITransfererThdVersHqaSaisie ";
                szOrderRequest += ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.strArg.GetUserIdCoalaFrm(), true);
                szOrderRequest += ClassesDAO.Library.szRenvChaineSQL("HQA_SAISIE", true);
                szOrderRequest += ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodeEntite, true);
                szOrderRequest += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasHistoEntColArg.vlNoEnregPrdQual, false);
                //
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szOrderRequest, strDatasHistoEntColArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
                //------------------------
                //---On met à jour les valeurs Old avec les valeurs New
                //------------------------
                strDatasHistoEntColArg.bModifDataGridHistoQual = false;
                // Clearing the flag and syncing Old to New leaves the grid in the same unmodified
                // state a fresh load would, without re-reading the database.
                SetNewValuesToOldValuesAllLinesDataGridHistoQual(ref strDatasHistoEntColArg);
            }
            else
            {
                resultat = false;
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColArg.strArg.strTbaSql);
            return resultat;
        }

        /// <summary>
        /// Copies the four editable New values into their Old counterparts; the GUID, record number
        /// and tranche have no Old copy and are left alone.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineHistoQualif(ref StruOneLineHistoQualif strOneLineHistoQualifArg)
        {
            strOneLineHistoQualifArg.vDateDebutHqaOld = strOneLineHistoQualifArg.vDateDebutHqaNew;
            strOneLineHistoQualifArg.vDateFinHqaOld = strOneLineHistoQualifArg.vDateFinHqaNew;
            strOneLineHistoQualifArg.vlfTauxHoraireRevientHqaOld = strOneLineHistoQualifArg.vlfTauxHoraireRevientHqaNew;
            strOneLineHistoQualifArg.vlfTauxHoraireVenteHqaOld = strOneLineHistoQualifArg.vlfTauxHoraireVenteHqaNew;
        }

        /// <summary>
        /// Writes the scratch line into row lRowIndexArg in column order 0 to 10, the inverse of
        /// TransfertOneLineOnStruOneLineHistoQualifDataGrid. Dates are stored as they come. The
        /// tranche, record number and four prices are turned into text by the library formatters,
        /// the prices using the unit-price decimal count, and passed through szNullVide. The row
        /// must already exist.
        /// </summary>
        private void TransfertStruOneLineHistoQualifOnOneLineDataGrid(ref StruDatasHistoEntCol strDatasHistoEntColArg, ref StruOneLineHistoQualif strOneLineHistoQualifArg, int lRowIndexArg)
        {
            //
            strDatasHistoEntColArg.grdDataGridHistoQual[0, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineHistoQualifArg.vlTrancheHqa));
            strDatasHistoEntColArg.grdDataGridHistoQual[1, lRowIndexArg].Value = strOneLineHistoQualifArg.vDateDebutHqaNew;
            strDatasHistoEntColArg.grdDataGridHistoQual[2, lRowIndexArg].Value = strOneLineHistoQualifArg.vDateFinHqaNew;
            strDatasHistoEntColArg.grdDataGridHistoQual[3, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineHistoQualifArg.vlfTauxHoraireRevientHqaNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
            strDatasHistoEntColArg.grdDataGridHistoQual[4, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineHistoQualifArg.vlfTauxHoraireVenteHqaNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
            //
            strDatasHistoEntColArg.grdDataGridHistoQual[5, lRowIndexArg].Value = strOneLineHistoQualifArg.vszGuidHqa;
            strDatasHistoEntColArg.grdDataGridHistoQual[6, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineHistoQualifArg.vlNoEnregHqa));
            strDatasHistoEntColArg.grdDataGridHistoQual[7, lRowIndexArg].Value = strOneLineHistoQualifArg.vDateDebutHqaOld;
            strDatasHistoEntColArg.grdDataGridHistoQual[8, lRowIndexArg].Value = strOneLineHistoQualifArg.vDateFinHqaOld;
            strDatasHistoEntColArg.grdDataGridHistoQual[9, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineHistoQualifArg.vlfTauxHoraireRevientHqaOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
            strDatasHistoEntColArg.grdDataGridHistoQual[10, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineHistoQualifArg.vlfTauxHoraireVenteHqaOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
        }

        /// <summary>
        /// Reads row lRowIndexArg back into the scratch line, position by position. Numeric cells
        /// pass through vszFormateNombreWithSeparateurDecimalWithObject and are then parsed to
        /// integers or doubles, date cells are parsed to dates, and the GUID is read as a string.
        /// Loading, editing checks and saving all rely on this reading.
        /// </summary>
        private void TransfertOneLineOnStruOneLineHistoQualifDataGrid(ref StruDatasHistoEntCol strDatasHistoEntColArg, ref StruOneLineHistoQualif strOneLineHistoQualifArg, int lRowIndexArg)
        {
            //
            strOneLineHistoQualifArg.vlTrancheHqa = ClassesDAO.Library.vlRenvoieVariantIntegerWithString((ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridHistoQual.Rows[lRowIndexArg].Cells[0].Value)), true);

            strOneLineHistoQualifArg.vDateDebutHqaNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strDatasHistoEntColArg.grdDataGridHistoQual.Rows[lRowIndexArg].Cells[1].Value);
            strOneLineHistoQualifArg.vDateFinHqaNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strDatasHistoEntColArg.grdDataGridHistoQual.Rows[lRowIndexArg].Cells[2].Value);
            strOneLineHistoQualifArg.vlfTauxHoraireRevientHqaNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString((ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridHistoQual.Rows[lRowIndexArg].Cells[3].Value)), true, true);
            strOneLineHistoQualifArg.vlfTauxHoraireVenteHqaNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString((ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridHistoQual.Rows[lRowIndexArg].Cells[4].Value)), true, true);
            //
            strOneLineHistoQualifArg.vszGuidHqa = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasHistoEntColArg.grdDataGridHistoQual.Rows[lRowIndexArg].Cells[5].Value, true);
            strOneLineHistoQualifArg.vlNoEnregHqa = ClassesDAO.Library.vlRenvoieVariantIntegerWithString((ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridHistoQual.Rows[lRowIndexArg].Cells[6].Value)), true);

            strOneLineHistoQualifArg.vDateDebutHqaOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strDatasHistoEntColArg.grdDataGridHistoQual.Rows[lRowIndexArg].Cells[7].Value);
            strOneLineHistoQualifArg.vDateFinHqaOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strDatasHistoEntColArg.grdDataGridHistoQual.Rows[lRowIndexArg].Cells[8].Value);
            strOneLineHistoQualifArg.vlfTauxHoraireRevientHqaOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString((ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridHistoQual.Rows[lRowIndexArg].Cells[9].Value)), true, true);
            strOneLineHistoQualifArg.vlfTauxHoraireVenteHqaOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString((ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridHistoQual.Rows[lRowIndexArg].Cells[10].Value)), true, true);
        }

        /// <summary>
        /// Returns true as soon as one of the four editable values differs between Old and New. The
        /// tests run in order: start date, end date, cost price, sale price, each only while no
        /// difference has been found yet. Dates are compared with iCompDateNull and prices after
        /// lfNullZero on both sides. The GUID, record number and tranche number are not compared.
        /// Example: Old sale price 45 and New 47.5, with equal dates and cost, gives true.
        /// </summary>
        private bool bLigneModifieeForDataHistoQualDataGrid(ref StruOneLineHistoQualif strOneLineHistoQualifArg)
        {
            bool resultat = false;

            if (!(resultat))
            {
                if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLineHistoQualifArg.vDateDebutHqaOld, strOneLineHistoQualifArg.vDateDebutHqaNew) != 0)
                {
                    resultat = true;
                }
            }

            if (!(resultat))
            {
                if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLineHistoQualifArg.vDateFinHqaOld, strOneLineHistoQualifArg.vDateFinHqaNew) != 0)
                {
                    resultat = true;
                }
            }
            
            if (!(resultat))
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoQualifArg.vlfTauxHoraireRevientHqaOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoQualifArg.vlfTauxHoraireRevientHqaNew))
                {
                    resultat = true;
                }
            }

            if (!(resultat))
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoQualifArg.vlfTauxHoraireVenteHqaOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoQualifArg.vlfTauxHoraireVenteHqaNew))
                {
                    resultat = true;
                }
            }
            return resultat;
        }

        /// <summary>
        /// Handles one edited cell: reads the whole row into the scratch line and raises
        /// bModifDataGridHistoQual when any editable value differs from its Old copy. The flag is
        /// only raised here. Editing a value back to its original does not lower it; only a load or
        /// a successful save does.
        /// </summary>
        public void dtgViewForDatasHistoQualCellValueChanged01(ref StruDatasHistoEntCol strDatasHistoEntColArg, ref StruGestionHistoEntCol strGestionHistoEntColArg, int lRowIndexArg, int? vlColumnIndexArg)
        {
            TransfertOneLineOnStruOneLineHistoQualifDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoQualif, lRowIndexArg);
            if (bLigneModifieeForDataHistoQualDataGrid(ref strDatasHistoEntColArg.strOneLineHistoQualif) == true)
            {
                strDatasHistoEntColArg.bModifDataGridHistoQual = true;
            }
        }
        // -----------------
        private ArgumentsDAO ArgumentsDAO { get; set; }
        // -------------------
        private ClassesDAO ClassesDAO { get; set; }
        // -------------------
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        // ------------------
        private DataGridView01 DataGridView01 { get; set; }
    }
}
