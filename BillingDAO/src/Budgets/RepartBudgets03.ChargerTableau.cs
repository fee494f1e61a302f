/*
 * Builds and maintains a grid that spreads a global budget over months, for either a mission or a
 * model. Loading fills the TempBudgAct11 work table with month columns keyed by the user id,
 * labels those columns, reloads rows from a query into the grid, and then sums percentages and
 * hours back out of the grid into two labels. Editing a row copies it into the shared line struct,
 * validates it, and, once a cumulative hours value changes, saves the row through a stored
 * procedure and re-reads its percentages. The two structs passed by ref carry the state between
 * calls: the current line, the recordsets, the connection and the treatment type that selects
 * mission or model logic.
 */
namespace BillingDAO.Budgets
{
    public partial class RepartBudgets03
    {
        /// <summary>
        /// Recomputes both footer totals from what the grid shows now, not from the database, so it
        /// can be called after a load or after edits. The totals are zeroed first and then grown
        /// once per row, so calling it twice gives the same labels.
        /// </summary>
        private void RechAndAffTotalPourcentageAndHeuresOnLinesGridRepartPriberelGlob(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {

            SetTotauxPCentAndHeuresToZeroPriberelGlobAndDet(ref strGridGenerFormArg, ref strRecondPriberelArg);

            // Each row is copied into strOneLineRepartPriberelGlob before being added, because the
            // add step reads that struct and not the grid cell values.
            for (int lIndice = 0; lIndice <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; lIndice++)
            {

                // vlNoEnregLigne is left at the last row index once the loop ends, and other code
                // reading this struct sees that value.
                strGridGenerFormArg.vlNoEnregLigne = lIndice;

                TransfertOneLineOnStruOneLineRepartPriberelGlobDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));

                AddTotauxPCentAndHeuresToZeroPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg);

            }

            // The accumulated total is kept in minutes and converted to an hours-and-minutes
            // string only for display.
            strRecondPriberelArg.lblTotalHeure.Text = "Total heures : " + ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.lNbreMinutesTotalesRepart));

            // The percentage total is passed to the formatter with 4 and true, and the result is
            // put through szNullVide before being concatenated.
            strRecondPriberelArg.lblTotalPourcentage.Text = "Total % : " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.vlfPourcentageTotRepartition, 4, true));

        }

        /// <summary>
        /// Rebuilds this user's month rows in TempBudgAct11 for one model, giving each row a
        /// running column number in tcaNoEnreg. There are two passes: first every distinct month
        /// that the model's budget lines use, then the months from 1 to duration plus 4 that the
        /// first pass did not insert. Both passes stop once the running number passes 48, so the
        /// table holds at most about 48 month columns.
        /// </summary>
        public void RemplirTcaRepartPriberelGlobForModele(ref BillingDAO.ConstantsTypes.StruArg strArgArg, string szCodeAppliArg, string szCodeModeleArg, int? vlNoEnregMisArg)
        {

            string szQueryInsert; string szQuery; string szNomIndice;
            bool bFin;
            int? vlNbreMois;
            int? vlIndiceMois;
            BillingDAO.Tables.TableModPlanFact tblModPlan = new BillingDAO.Tables.TableModPlanFact();
            ADODB.Recordset rcdMog = new ADODB.Recordset();
            int lNbre = 0;
            int lIndice;
            int? vlNoMoisCourant = null;

            tblModPlan.vszMofCodeModele = szCodeModeleArg;
            // Loads the model record by its code, which is needed only for vlMofDureeBudgetMois in
            // the second pass.
            ClassesDAO.RechEnregTables.bRechEnregTableModPlanFactWithCode(strArgArg, tblModPlan);

            // The fixed prefix of the insert is built once: user id, mission record number, the
            // model code stored in tcaCodeDossier, and the application code. Each insert then
            // appends the month number, the column date and the running number.
            szQueryInsert = "Insert Into TempBudgAct11 (tcaNoPoste, tcaNoEnregMis, ";
            szQueryInsert += "tcaCodeDossier, tcaCodeApplication, ";
            szQueryInsert += "tcaMogNumeroMois, tcaDatePourColonne, ";
            szQueryInsert += "tcaNoEnreg) ";
            szQueryInsert += " Values (";
            szQueryInsert += ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), true);
            szQueryInsert += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMisArg, true);
            szQueryInsert += ClassesDAO.Library.szRenvChaineSQL(szCodeModeleArg, true);
            szQueryInsert += ClassesDAO.Library.szRenvChaineSQL(szCodeAppliArg, true);

            // Clears earlier rows under the same where clause, so repeated calls do not pile up
            // duplicate month columns.
            szQuery = "Delete From TempBudgAct11 ";
            szQuery += ClassesDAO.RepartBudgets01.szRenvQryWhereForTcaWithStruRecondPriberel(ref strArgArg, szCodeAppliArg, szCodeModeleArg, vlNoEnregMisArg);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strArgArg.strTbaSql);

            // Distinct month numbers come from the global budget lines, which are reached through
            // the activity models attached to this model code.
            szQuery = "Select Distinct mogNumeroMois From ModelesBudgetGlobal As Mog01 ";
            szQuery += " Inner Join ModelesBudgetActivite As Cmb01 On (Mog01.mogNoEnregCmb = Cmb01.cmbNoEnreg) ";
            szQuery += " Inner Join ModPlanFact As Mof01 On (Mof01.mofNoEnreg = Cmb01.cmbNoEnregMof) ";
            szQuery += " Where Mof01.mofCodeModele = ";
            szQuery += ClassesDAO.Library.szRenvChaineSQL(szCodeModeleArg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMog, szQuery, strArgArg);
            if (rcdMog.RecordCount > 0)
            {
                rcdMog.MoveFirst();
                bFin = false;
                // The running column number starts at 1 and is written into tcaNoEnreg for each
                // inserted month.
                vlNoMoisCourant = 1;
                while (!bFin)
                {
                    if (!rcdMog.EOF)
                    {
                        vlNbreMois = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdMog, "mogNumeroMois");

                        szQuery = szQueryInsert;
                        szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(vlNbreMois, true);
                        szQuery += ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.Library.vRenvDateWithNoColonne(vlNbreMois), true);
                        szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoMoisCourant, false);
                        szQuery += ")";
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strArgArg.strTbaSql);
                        // Here the row is inserted first and the counter raised afterwards. Three
                        // months inserted therefore leave vlNoMoisCourant at 4.
                        vlNoMoisCourant = ClassesDAO.CopyLibrary.lNullZero(vlNoMoisCourant) + 1;

                        // Once more than 48 numbers have been handed out, the loop stops even if
                        // the recordset still has months left.
                        if (ClassesDAO.CopyLibrary.lNullZero(vlNoMoisCourant) > 48)
                        {
                            bFin = true;
                        }
                        rcdMog.MoveNext();

                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            rcdMog.Close();

            // The fill-in pass runs only when the model has a duration and the running number is
            // still below 48.
            if (ClassesDAO.CopyLibrary.lNullZero(tblModPlan.vlMofDureeBudgetMois) != 0 && ClassesDAO.CopyLibrary.lNullZero(vlNoMoisCourant) < 48)
            {
                // Month indices 1 to duration plus 4 are checked. A 12-month model checks months 1
                // to 16.
                vlNbreMois = ClassesDAO.CopyLibrary.lNullZero(tblModPlan.vlMofDureeBudgetMois) + 4;
                vlIndiceMois = 1;
                // lIndice starts at the running number and rises on every iteration, inserted or
                // not. It caps the number of months checked: with a running number of 45, only
                // indices 1 to 4 get checked.
                lIndice = ClassesDAO.CopyLibrary.lNullZero(vlNoMoisCourant);
                bFin = false;
                while (!bFin)
                {
                    if (vlIndiceMois <= vlNbreMois && lIndice <= 48)
                    {
                        szNomIndice = "NbreTca0012";
                        szQuery = "Select Count(*) As " + szNomIndice + " From TempBudgAct11 ";
                        szQuery += ClassesDAO.RepartBudgets01.szRenvQryWhereForTcaWithStruRecondPriberel(ref strArgArg, szCodeAppliArg, szCodeModeleArg, vlNoEnregMisArg);
                        szQuery += " And tcaMogNumeroMois = ";
                        szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(vlIndiceMois, false);

                        // A month gets its row only when bRechCountEnregInTable returns false for
                        // that month under the same user and model filter.
                        if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(strArgArg, szQuery, szNomIndice, ref lNbre) == false)
                        {
                            // In this pass the counter is raised before the insert, so the new row
                            // receives the raised value.
                            vlNoMoisCourant = ClassesDAO.CopyLibrary.lNullZero(vlNoMoisCourant) + 1;
                            szQuery = szQueryInsert;
                            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(vlIndiceMois, true);
                            szQuery += ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.Library.vRenvDateWithNoColonne(vlIndiceMois), true);
                            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoMoisCourant, false);
                            szQuery += ")";
                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strArgArg.strTbaSql);

                        }

                        vlIndiceMois += 1;
                        lIndice += 1;
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the temp table first, because RecondBudgets01 decides which month columns to show
        /// from those rows. Reversing the two calls would work from stale or empty rows.
        /// </summary>
        public void RendreVisibleColonnesMoisRepartPriberelGlobForModele(ref BillingDAO.Libraries.CustomDataGridView grdDataGridArg, ref BillingDAO.ConstantsTypes.StruArg strArgArg, string szCodeAppliArg, string szCodeModeleArg, int? vlNoEnregMisArg, int lNoFirstColonneMoisArg)
        {
            RemplirTcaRepartPriberelGlobForModele(ref strArgArg, szCodeAppliArg, szCodeModeleArg, vlNoEnregMisArg);
            ClassesDAO.RecondBudgets01.RendreVisibleColonnesMoisRecondRepartPriberelGlob(ref grdDataGridArg, ref strArgArg, szCodeAppliArg, szCodeModeleArg, vlNoEnregMisArg, lNoFirstColonneMoisArg);

        }

        /// <summary>
        /// Labels the one grid column that maps to a given month, when there is such a column.
        /// Column index = month number + first month column − 1. With month 3 and first column 1,
        /// column 3 gets "%Mois 3" when percentages are wanted, or "Mois 3" otherwise.
        /// </summary>
        private void ParcourtColumnsInGridForRensEnteteRepartPriberelGlobForModele(ref BillingDAO.Libraries.CustomDataGridView grdDataGridArg, int? vlTcaMogNumeroMoisArg, int lNoFirstColonneMoisArg, bool bPourcentageArg)
        {
            int lColumn;
            string szChaine;

            if (bPourcentageArg)
            {
                szChaine = "%";
            }
            else
            {
                szChaine = "";
            }

            szChaine += "Mois ";

            for (lColumn = 0; lColumn <= grdDataGridArg.Columns.Count - 1; lColumn++)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(vlTcaMogNumeroMoisArg) + lNoFirstColonneMoisArg - 1 == lColumn)
                {
                    // The label ends with the column index, not the month number. The two match
                    // only when lNoFirstColonneMoisArg is 1.
                    grdDataGridArg.Columns[lColumn].HeaderText = szChaine + System.Convert.ToString(lColumn);
                }
            }
        }

        /// <summary>
        /// Reads the distinct month numbers in ascending order from the temp table and renames the
        /// matching column for each. Columns whose month is not in the table keep the header they
        /// had.
        /// </summary>
        public void RensEnteteNameColonnesMoisRepartPriberelGlobForModele(ref BillingDAO.Libraries.CustomDataGridView grdDataGridArg, ref BillingDAO.ConstantsTypes.StruArg strArgArg, string szCodeAppliArg, string szCodeDossierOrModeleArg, int? vlNoEnregMisArg, int lNoFirstColonneMoisArg, bool bPourcentageArg)
        {

            string szQuery;
            bool bFin;
            ADODB.Recordset rcdRecond = new ADODB.Recordset();
            szQuery = "Select Distinct tcaMogNumeroMois From TempBudgAct11 ";
            szQuery += ClassesDAO.RepartBudgets01.szRenvQryWhereForTcaWithStruRecondPriberel(ref strArgArg, szCodeAppliArg, szCodeDossierOrModeleArg, vlNoEnregMisArg);
            szQuery += " Order By tcaMogNumeroMois";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRecond, szQuery, strArgArg);

            if (rcdRecond.RecordCount > 0)
            {
                rcdRecond.MoveFirst();
                bFin = false;

                while (!bFin)
                {
                    if (!rcdRecond.EOF)
                    {
                        int? vlTcaMogNumeroMois = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdRecond, "tcaMogNumeroMois");

                        ParcourtColumnsInGridForRensEnteteRepartPriberelGlobForModele(ref grdDataGridArg, vlTcaMogNumeroMois, lNoFirstColonneMoisArg, bPourcentageArg);

                        rcdRecond.MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            rcdRecond.Close();
        }

        /// <summary>
        /// Mission columns are matched directly: the +1−1 cancels, so column n receives the date
        /// label of the nth date. The header is "%" followed by the month and year built by
        /// szRenvMMAA from that date.
        /// </summary>
        private void ParcourtColumnsInGridForRensEnteteRepartPriberelGlobForMission(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            for (int lColumn = 0; lColumn <= strGridGenerFormArg.grdDataGrid.Columns.Count - 1; lColumn++)
            {
                // lNoColumn in the shared grid struct is overwritten on every iteration and is
                // left at the last column index.
                strGridGenerFormArg.lNoColumn = lColumn;
                if (ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.vlTcaMogNumeroMois) + 1 - 1 == strGridGenerFormArg.lNoColumn)
                {
                    strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.lNoColumn].HeaderText = "%" + ClassesDAO.Library.szRenvMMAA(strRecondPriberelArg.vTcaDatePourColonne);
                }
            }

        }

        /// <summary>
        /// For missions, columns follow chronological order of tcaDatePourColonne rather than
        /// stored month numbers. vlTcaMogNumeroMois is reused here as a 1-based position counter,
        /// so the earliest date labels column 1, the next column 2, and so on.
        /// </summary>
        private void RensEnteteNameColonnesMoisRepartPriberelGlobForMission(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            string szQuery;
            bool bFin;

            szQuery = "Select Distinct tcaDatePourColonne From TempBudgAct11 ";
            szQuery += ClassesDAO.RepartBudgets01.szRenvQryWhereForTcaWithStruRecondPriberel(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeAppliRepart, strRecondPriberelArg.szCodeDossierOrModele, strRecondPriberelArg.vlNoEnregMisOld);
            szQuery += " Order By tcaDatePourColonne";

            // The shared rcdColumn recordset is opened and closed within this method, so it is not
            // open before or after the call.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRecondPriberelArg.rcdColumn, szQuery, strRecondPriberelArg.strArg);

            if (strRecondPriberelArg.rcdColumn.RecordCount > 0)
            {
                strRecondPriberelArg.rcdColumn.MoveFirst();
                bFin = false;
                strRecondPriberelArg.vlTcaMogNumeroMois = 1;

                while (!bFin)
                {
                    if (!strRecondPriberelArg.rcdColumn.EOF)
                    {
                        strRecondPriberelArg.vTcaDatePourColonne = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tcaDatePourColonne");
                        ParcourtColumnsInGridForRensEnteteRepartPriberelGlobForMission(ref strGridGenerFormArg, ref strRecondPriberelArg);

                        strRecondPriberelArg.vlTcaMogNumeroMois = strRecondPriberelArg.vlTcaMogNumeroMois + 1;

                        strRecondPriberelArg.rcdColumn.MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            strRecondPriberelArg.rcdColumn.Close();
        }

        /// <summary>
        /// Full load of the grid. The order of steps is: create the columns, open the connection,
        /// prepare and label the month columns for the treatment type, fill the Tbe work data, read
        /// the rows into the grid, close the connection, then compute the totals. The totals come
        /// last because they are read from the grid rows that this load adds.
        /// </summary>
        public void ChargerTableauGeneriqueForRepartPriberelGlobForMissionOrModele(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            CreeColonnesTableauGeneriqueForRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg);

            // Any other value of szTypeTraitementRepart prepares and labels no month columns, and
            // the rows are still loaded.
            switch (strRecondPriberelArg.szTypeTraitementRepart)
            {
                case "REPART_MIS_GLOBAL":

                    RendreVisibleColonnesMoisRepartPriberelGlobForMission(ref strGridGenerFormArg, ref strRecondPriberelArg);
                    RensEnteteNameColonnesMoisRepartPriberelGlobForMission(ref strGridGenerFormArg, ref strRecondPriberelArg);

                    break;
                case "REPART_MOD_GLOBAL":

                    // For models the month columns start at grid column 1, and the headers are
                    // given the "%" prefix.
                    RendreVisibleColonnesMoisRepartPriberelGlobForModele(ref strGridGenerFormArg.grdDataGrid, ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeAppliRepart, strRecondPriberelArg.szCodeDossierOrModele, strRecondPriberelArg.vlNoEnregMisOld, 1);

                    RensEnteteNameColonnesMoisRepartPriberelGlobForModele(ref strGridGenerFormArg.grdDataGrid, ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeAppliRepart, strRecondPriberelArg.szCodeDossierOrModele, strRecondPriberelArg.vlNoEnregMisOld, 1, true);

                    break;
            }

            RemplirTbeForRepartPriberelGlobForMissionOrModele(ref strGridGenerFormArg, ref strRecondPriberelArg);

            // The query reads the data that RemplirTbeForRepartPriberelGlobForMissionOrModele just
            // filled, which is why the fill comes first.
            string szQuery = szRenvQryForTableauGeneriqueForRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg, true);


            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRecondPriberelArg.rcdRecond, szQuery, strRecondPriberelArg.strArg);

            if (strRecondPriberelArg.rcdRecond.RecordCount > 0)
            {
                strRecondPriberelArg.rcdRecond.MoveFirst();

                bool bFin = false;
                strGridGenerFormArg.lIndiceLigne = 0;

                while (!bFin)
                {
                    if (!strRecondPriberelArg.rcdRecond.EOF)
                    {

                        // An empty grid row is added before the transfer, so the row at
                        // lIndiceLigne exists when the struct is written into it.
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        TransfertOneEnregRcdOnStruOneLineRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg);

                        TransfertStruOneLineRepartPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, strGridGenerFormArg.lIndiceLigne);

                        strRecondPriberelArg.rcdRecond.MoveNext();

                        // lIndiceLigne tracks the grid row that matches the current record,
                        // assuming the grid was empty before this load.
                        strGridGenerFormArg.lIndiceLigne = strGridGenerFormArg.lIndiceLigne + 1;


                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            strRecondPriberelArg.rcdRecond.Close();

            // The connection is closed before the totals step, which needs only the grid.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);

            RechAndAffTotalPourcentageAndHeuresOnLinesGridRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg);
        }

        /// <summary>
        /// Validates one edited grid row. An unchanged row returns true without any checks. A
        /// changed row that passes validation has its new values copied over its old values and
        /// written back to the grid, so a second call on the same row finds it unchanged.
        /// </summary>
        public bool bTesterOneLineForForRepartPriberelGlob(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg, int lRowIndexArg, bool bDialogBoxArg)
        {
            bool bRenvBool ;
            bool bLineModif;

            bRenvBool = true;
            bLineModif = false;

            // The row is read into strOneLineRepartPriberelGlob, and the change test and the
            // validation both work on that struct.
            TransfertOneLineOnStruOneLineRepartPriberelGlobDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);

            if (bLigneModifieeForRepartPriberelGlobDataGrid(ref strRecondPriberelArg.strOneLineRepartPriberelGlob))
            {
                bLineModif = true;
            }

            if (bLineModif)
            {
                if (bRenvBool)
                {
                    bRenvBool = bTesterDatasRepartPriberelGlob02(ref strRecondPriberelArg.strOneLineRepartPriberelGlob, ref strRecondPriberelArg, lRowIndexArg, bDialogBoxArg, true);

                    if (bRenvBool)
                    {
                        SetNewValuesToOldValuesOnStruOneLineRepartPriberelGlob(ref strRecondPriberelArg.strOneLineRepartPriberelGlob);
                        TransfertStruOneLineRepartPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                    }
                }
            }
            return bRenvBool;
        }

        /// <summary>
        /// Copies only the budget activity record number, which is all the following modification
        /// check takes from the line.
        /// </summary>
        private void TransfStruOneLineRepartPriberelGlobToStruOneLineModifLigPriberelGlob(ref BillingDAO.ConstantsTypes.StruOneLineRepartPriberelGlob strOneLineRepartPriberelGlobArg, ref BillingDAO.ConstantsTypes.StruOneLineModifLigPriberelDet strOneLineModifLigPriberelDetArg)
        {

            strOneLineModifLigPriberelDetArg.vlNoEnregBuaFrm = strOneLineRepartPriberelGlobArg.vlNoEnregBua;
        }

        /// <summary>
        /// Returns false and shows a message when bDialogMessArg allows it. For missions it checks
        /// that a collaborator code and name are filled in and, for lines already saved with a Bua
        /// record, asks BudgetsActivites00 whether changing that record is allowed. For both types
        /// it then checks that the day number is within 0 to 31.
        /// </summary>
        private bool bTesterDatasRepartPriberelGlob02(ref BillingDAO.ConstantsTypes.StruOneLineRepartPriberelGlob strOneLineRepartPriberelGlobArg,
            ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg, int lRowIndexArg, bool bDialogMessArg, bool bOpenCloseDataBaseArg)
        {
            bool bRenvBool  = true;
            // bLineUsedInPlanning is reset on every call, and no path in this method sets it to
            // true.
            strRecondPriberelArg.bLineUsedInPlanning = false;

            if (bRenvBool)
            {
                switch (strRecondPriberelArg.szTypeTraitementRepart)
                {
                    case "REPART_MIS_GLOBAL":

                        if (bRenvBool)
                        {
                            if (ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelGlobArg.szCodeCollaboNew) == "" || ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelGlobArg.szNomCollaboNew) == "")
                            {
                                ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner un collaborateur.", "Gestion Cabinet Experts");
                                bRenvBool = false;
                                // lNoZoneInError 0 tells the caller which zone to focus.
                                strRecondPriberelArg.lNoZoneInError = 0;
                            }
                        }

                        // A Bua record number of 0 marks a line not yet stored in the activity
                        // budgets, and such a line skips the modification check.
                        if (ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregBua) != 0)
                        {
                            BillingDAO.ConstantsTypes.StruOneLineModifLigPriberelDet strOneLineModifLigPriberelDetLoc = new BillingDAO.ConstantsTypes.StruOneLineModifLigPriberelDet();
                            strOneLineModifLigPriberelDetLoc.Initialize();
                            TransfStruOneLineRepartPriberelGlobToStruOneLineModifLigPriberelGlob(ref strRecondPriberelArg.strOneLineRepartPriberelGlob, ref strOneLineModifLigPriberelDetLoc);
                            // A null form is passed, together with lRowIndexArg and the
                            // ModifGenerique mode. bOpenCloseDataBaseArg lets the callee open and
                            // close the connection itself.
                            bRenvBool = ClassesDAO.BudgetsActivites00.bModifOneEnregInBudgetsActivitesPossible(ref strRecondPriberelArg.strArg, null, lRowIndexArg, ref strOneLineModifLigPriberelDetLoc, BillingDAO.ConstantsTypes.EnumModifEnregInBua.ModifGenerique, ClassesDAO.Library.enumSortieMessWithDialogBoxArg(bDialogMessArg), bOpenCloseDataBaseArg);
                            if (!bRenvBool)
                            {
                                strRecondPriberelArg.bLineUsedInPlanning = false;
                            }
                            strRecondPriberelArg.lNoZoneInError = 0;
                        }
                        break;
                    // Model lines get no extra checks beyond the day-number range below.
                    case "REPART_MOD_GLOBAL":
                        break;
                }
            }

            if (bRenvBool)
            {
                // The range is inclusive: 0 and 31 pass, while −1 and 32 fail with the shared
                // day-number message.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelGlobArg.vlQuantiemeNew) < 0 || ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelGlobArg.vlQuantiemeNew) > 31)
                {
                    string szMessErr = ClassesDAO.BudgetsActivites00.szRenvMessErrForQuantieme();
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessErr, "Gestion Cabinet Experts");
                    bRenvBool = false;
                }
            }

            return bRenvBool;
        }

        /// <summary>
        /// Percentage of this line's cumulative minutes against the mission total. 90 minutes out
        /// of 360 gives 100 × 90 / 360 = 25. The cast to double keeps the division from truncating.
        /// When the total is 0 the previous value stays, which avoids dividing by zero.
        /// </summary>
        private void CalcPourcentHeuresTotNew(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {

            if (ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.vlNbreMinutesTotalesRepartitionMission) != 0)
            {
                strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentHeuresTotNew = 100 * (strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNbreMinutesCumulNew / (double)strRecondPriberelArg.vlNbreMinutesTotalesRepartitionMission.Value);
            }

        }

        /// <summary>
        /// Runs after the cumulative hours of a line change. When the periodicity is empty the user
        /// may be asked for one. Only when a periodicity is present afterwards does it save the
        /// line, run the stored procedure with the new cumulative minutes, recompute the stored
        /// percentages, and reload that row's percentages into the grid.
        /// </summary>
        private void ApresModifNbreHeuresCumulModMisGlobal(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg, int lRowIndexArg, int iColumnIndexArg, bool bAppelChoixPeriodiciteIfNullArg)
        {
            string szQuery;
            bool bInsideMode0 = false;

            if (ClassesDAO.CopyLibrary.szNullVide(strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodePeriodiciteNew) == "")
            {
                if (bAppelChoixPeriodiciteIfNullArg)
                {
                    AppelChoixPeriodiciteForRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, iColumnIndexArg);
                }
            }

            // Mission treatment passes 1 as the last procedure argument and model treatment passes
            // 0. Any other type keeps false.
            switch (strRecondPriberelArg.szTypeTraitementRepart)
            {
                   
                case "REPART_MIS_GLOBAL":
                    bInsideMode0 = true;
                    break;
                case "REPART_MOD_GLOBAL":
                    bInsideMode0 = false;
                    break;
            }

            // Checked again because the periodicity dialog may have filled it in. If it is still
            // empty, nothing is saved and the connection is never opened.
            if (ClassesDAO.CopyLibrary.szNullVide(strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodePeriodiciteNew) != "")
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg);

                // The Tbe line is updated before the procedure runs, so the procedure works from
                // the edited values.
                UpdateOneLineInTbePriberelRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg, false);

                szQuery = "EXECUTE procGILancerAfterModifHeuresCumulBudgGlobalMissPriberel ";
                szQuery = szQuery + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), true);
                szQuery = szQuery + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeAppliRepart, true);
                // The third procedure argument is always passed as a SQL null, and the two false
                // flags are passed as integers.
                szQuery = szQuery + ClassesDAO.Library.szRenvChaineSQL(null, true);
                szQuery = szQuery + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeDossierOrModele, true);
                szQuery = szQuery + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregMbuNew, true);
                szQuery = szQuery + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNbreMinutesCumulNew, true);
                szQuery = szQuery + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregMis, true);
                szQuery = szQuery + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregTbe, true);
                szQuery = szQuery + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                szQuery = szQuery + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                szQuery = szQuery + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bInsideMode0), false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strRecondPriberelArg.strArg.strTbaSql);


                // Percentages are recomputed only after the procedure has run, because they are
                // derived from the cumulative values it has just updated.
                RensTbePourcentage(ref strGridGenerFormArg, ref strRecondPriberelArg, false);

                szQuery = szRenvQryForTableauGeneriqueForRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg, false);

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRecondPriberelArg.rcdRecond, szQuery, strRecondPriberelArg.strArg);

                // Only the first record of the query is used, and it is written to the edited grid
                // row by setting lIndiceLigne to lRowIndexArg.
                if (strRecondPriberelArg.rcdRecond.RecordCount > 0)
                {
                    strRecondPriberelArg.rcdRecond.MoveFirst();

                    strGridGenerFormArg.lIndiceLigne = lRowIndexArg;

                    TransfertOneEnregRcdOnStruOneLineRepartPriberelGlobPourcentNew(ref strGridGenerFormArg, ref strRecondPriberelArg);

                    TransfertStruOneLineRepartPriberelGlobOnOneLineDataGridPourcentNew(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);

                }
                strRecondPriberelArg.rcdRecond.Close();

                CalcPourcentHeuresTotNew(ref strGridGenerFormArg, ref strRecondPriberelArg);

                // The monthly percentage total of the edited line is set to 100 rather than read
                // back from the database.
                strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentageTotMoisNew = 100;

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
            }
        }
    }
}
