/*
 * Fills a grid with the records of BudgetsActivitesGlobal for one vlNoEnregBuaForReportHeuresFrm,
 * from vMoisCourantForReport on, and lets the user give each row a new staff code. Each usable row
 * is then sent to procGIReporterHeuresTbeForBagOneMonth.
 * ChargerTableauGeneriqueForReporterPriberelGlobForForm must run first: it builds five columns
 * through CreeColonnesTableauGeneriqueForReporterPriberelGlob, writes one row per record and keeps
 * the origin date as text in hidden column 4. AffecterOneNewCollabToAllLinesReporterPriberelGlob
 * can copy one chosen code into column 3 of every row, and
 * EnregistrerOneNewCollabToAllLinesReporterPriberelGlob reads columns 2, 3 and 4 back by position.
 * All state travels in the two structures passed by ref, mostly strPlannReportHeures and the grid
 * in strGridGenerFormArg.
 */
using System;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using BillingDAO.Forms;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.ConstantsTypes.Enums;

namespace BillingDAO.Budgets
{
    public class ReporterHeures02
    {
        ArgumentsDAO ArgumentsDAO { set; get; }
        ClassesDAO ClassesDAO { set; get; }
        RazStructTables RazStructTables { set; get; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { set; get; }
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { set; get; }
        DataGridView01 DataGridView01 { set; get; }

        /// <summary>
        /// Every helper is built from the same ArgumentsDAO and ClassesDAO, so they share one
        /// configuration with this class.
        /// </summary>
        public ReporterHeures02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Loads the list behind the combo column. It opens a SqlConnection and asks
        /// RenvQrySelectCtrl01 for a query restricted to szCodeDossierForReportHeuresFrm. It fills
        /// a data set table named Collaborateurs and closes the connection before returning that
        /// table.
        /// </summary>
        private DataTable dtbPopulateForComboBoxCollaboNew(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            SqlConnection cnnSql = null;
            ClsForDataCombo clsForDataComboReporter = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref cnnSql, 3);

            string szQryComboReporter = RenvQrySelectCtrl01.szQryCtrlCollaborateurForPRIBERELWithCodeDossier(null,
                                                1, false,
                                                strPlannCollPriberelArg.strPlannReportHeures.szCodeDossierForReportHeuresFrm, null);

            // The same name is used to fill the table and to read it back at the return; change
            // both together.
            string szNameTableReporter = "Collaborateurs";

            clsForDataComboReporter.LoadDatas(cnnSql, szQryComboReporter, szNameTableReporter);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(cnnSql);

            return clsForDataComboReporter.ObjetDataSetDbCombo.Tables[szNameTableReporter];
        }


        /// <summary>
        /// The combo stores colCodeCollabo codes and shows colNomCodeCollabo0001, so both names
        /// must be columns of the table from dtbPopulateForComboBoxCollaboNew. The list is queried
        /// again each time the column is built.
        /// </summary>
        private DataGridViewComboBoxColumn dtgCbcCreateComboBoxColumnCollaboNew(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            return new DataGridViewComboBoxColumn()
            {
                HeaderText = "Nouveau collaborateur",
                DropDownWidth = 160,
                Width = 180,
                DataSource = dtbPopulateForComboBoxCollaboNew(ref strPlannCollPriberelArg),
                ValueMember = "colCodeCollabo",
                DisplayMember = "colNomCodeCollabo0001",
                Name = "dbcNewCollaboReport"
            };
        }

        /// <summary>
        /// Rebuilds the grid layout from scratch. Clearing rows and columns first stops repeated
        /// loads from stacking columns. Turning off user row adding and deleting keeps the row
        /// count equal to the records loaded. The positions set here (2 duration, 3 new staff code,
        /// 4 date text) are read by index in the other methods, so inserting a column shifts all of
        /// them.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForReporterPriberelGlob(ref StruGridGenerForm strGridGenerFormArg,
                                                                    ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            var objIdItem = new DataGridViewComboBoxColumn();

            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            strGridGenerFormArg.grdDataGrid.Columns.Clear();
            strGridGenerFormArg.grdDataGrid.MultiSelect = true;
            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;
            strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            //****************************************************************
            // colonne 0
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomCollabOrigine", "Collaborateur origine");
            // Columns[0] is the column just added only because the collection was cleared above;
            // the same holds for indexes 1, 2 and 4.
            DataGridViewColumn dgvCol = strGridGenerFormArg.grdDataGrid.Columns[0];
            dgvCol.Visible = true;
            dgvCol.ReadOnly = true;
            dgvCol.Width = 170;

            //****************************************************************
            // colonne 1
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMoisAnnee", "Mois");
            dgvCol = strGridGenerFormArg.grdDataGrid.Columns[1];
            dgvCol.Visible = true;
            dgvCol.ReadOnly = true;
            dgvCol.Width = 120;

            //****************************************************************
            // colonne 2
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDureeReporteeHHMM", "Durée reportée");
            dgvCol = strGridGenerFormArg.grdDataGrid.Columns[2];
            dgvCol.Visible = true;
            dgvCol.ReadOnly = true;
            dgvCol.Width = 90;

            //****************************************************************
            // colonne 3
            objIdItem = dtgCbcCreateComboBoxColumnCollaboNew(ref strPlannCollPriberelArg);
            strGridGenerFormArg.grdDataGrid.Columns.Add(objIdItem);

            //****************************************************************
            // colonne 4
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMoisOrigineDate", "MoisOrigineDate");
            // The hidden column carries the origin date as text, which
            // EnregistrerOneNewCollabToAllLinesReporterPriberelGlob parses back into
            // vDateMoisOrigine.
            dgvCol = strGridGenerFormArg.grdDataGrid.Columns[4];
            dgvCol.Visible = false;
            dgvCol.ReadOnly = true;
        }


        /// <summary>
        /// Builds the query text by concatenation. It selects bagDateActivite and bagNombreMinutes
        /// of every row whose bagNoEnregBua equals vlNoEnregBuaForReportHeuresFrm and whose date is
        /// on or after vMoisCourantForReport. How each value is written into the SQL is left to
        /// szRenvNbreSQLInteger and szRenvDateSQLSqlSrvr.
        /// </summary>
        public string szRenvQryForTableauGeneriqueForReporterPriberelGlob(ref StruGridGenerForm strGridGenerFormArg,
                                                                     ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szReturnNomStruct = 
                "Select bagDateActivite, bagNombreMinutes" +
                " From BudgetsActivitesGlobal " +
                " Where bagNoEnregBua = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregBuaForReportHeuresFrm, false) +
                " And bagDateActivite >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPlannCollPriberelArg.strPlannReportHeures.vMoisCourantForReport, false);

            return szReturnNomStruct;
        }


        /// <summary>
        /// Lays out the columns, opens the base and resolves the display name of
        /// szCodeCollaboForReportHeuresFrm once. It then walks the recordset from
        /// szRenvQryForTableauGeneriqueForReporterPriberelGlob and writes one row per record, with
        /// that same name in column 0 of every row. Nothing is saved here; the grid is the only
        /// output.
        /// </summary>
        public void ChargerTableauGeneriqueForReporterPriberelGlobForForm(ref StruGridGenerForm strGridGenerFormArg,
                                                                     ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            ADODB.Recordset rcdReporter = new ADODB.RecordsetClass();
            TableCollaborateurs tblColForReport = new TableCollaborateurs();
            string szMoisAnneeReporter, szNomCollaboReporter, szCmdQryForTableReporter;
            bool ExitLoop;
            DateTime? vDateActiviteReporter;

            CreeColonnesTableauGeneriqueForReporterPriberelGlob(ref strGridGenerFormArg, ref strPlannCollPriberelArg);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            // le collaborateur de la PRIBEREL
            tblColForReport.vszColCodeCollabo = strPlannCollPriberelArg.strPlannReportHeures.szCodeCollaboForReportHeuresFrm;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strPlannCollPriberelArg.strArg, tblColForReport);
            szNomCollaboReporter = ClassesDAO.Library.szRenvChaineWith2Chaines(tblColForReport.vszColNomCollabo,
                                        strPlannCollPriberelArg.strPlannReportHeures.szCodeCollaboForReportHeuresFrm);

            szCmdQryForTableReporter = szRenvQryForTableauGeneriqueForReporterPriberelGlob(ref strGridGenerFormArg, ref strPlannCollPriberelArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdReporter, szCmdQryForTableReporter, strPlannCollPriberelArg.strArg);

            // Rows are added only when RecordCount is above zero. Otherwise the grid keeps just
            // its empty columns and lIndiceLigne is not reset.
            if (rcdReporter.RecordCount > 0)
            {
                rcdReporter.MoveFirst();
                ExitLoop = false;

                // lIndiceLigne is the index of the row being filled. It matches the row Rows.Add
                // just appended because the grid was emptied in
                // CreeColonnesTableauGeneriqueForReporterPriberelGlob and users cannot add rows.
                strGridGenerFormArg.lIndiceLigne = 0;

                while (!ExitLoop)  // on boucle pour ajouter chaque enrég de la requete
                {
                    if (!rcdReporter.EOF)
                    {
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        vDateActiviteReporter = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdReporter, "bagDateActivite");
                        szMoisAnneeReporter = ClassesDAO.Library.szRenvNomMois(vDateActiviteReporter, true) +
                                            Strings.Space(1) + ClassesDAO.Library.szRenvoieAnneeAAAA(vDateActiviteReporter);

                        // dgvRow.Cells[3] pour le new collabo, laissons la cellule vide pour le moment

                        strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[0].Value = szNomCollaboReporter;
                        strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[1].Value = szMoisAnneeReporter;
                        // The minutes become an hours-and-minutes string. A null bagNombreMinutes
                        // is shown as zero through lNullZero, and the save step later skips such a
                        // row because it needs more than zero minutes.
                        strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[2].Value =
                            ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                            ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdReporter, "bagNombreMinutes")),
                            true, null);
                        // The save step parses this cell with vRenvoieDateWithStringWithObject, so
                        // the text written here must be in a form it can read.
                        strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[4].Value =
                            ClassesDAO.Library.szRenvoieDatePourExportCoala(vDateActiviteReporter);

                        // MoveNext runs before the index increment; once EOF is reached, the next
                        // pass sets ExitLoop and ends the loop.
                        rcdReporter.MoveNext();
                        strGridGenerFormArg.lIndiceLigne++;
                    }
                    else
                    {
                        ExitLoop = true;
                    }
                }
            }
            // The recordset and then the base are closed whenever the method ends normally,
            // including when no record was found.
            rcdReporter.Close();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }


        /// <summary>
        /// Lets the user pick one staff member in FrmChoixCollabo01 and, if the choice is
        /// validated, writes that code into column 3 of every row. Only the grid changes; nothing
        /// is saved until EnregistrerOneNewCollabToAllLinesReporterPriberelGlob runs. When
        /// gbValiderResFrm is false, column 3 keeps its current values.
        /// </summary>
        public void AffecterOneNewCollabToAllLinesReporterPriberelGlob(ref StruGridGenerForm strGridGenerFormArg,
                                                                  ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            FrmChoixCollabo01 frmSelectCollaboReporter = new FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);

            // The dialog gets the same dossier code that restricts the combo list, plus
            // BudgetTemps rights, a required choice and no undefined-staff option.
            frmSelectCollaboReporter.clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm =
                strPlannCollPriberelArg.strPlannReportHeures.szCodeDossierForReportHeuresFrm;
            frmSelectCollaboReporter.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm =
                EnumDroitsPriberelFacturation.BudgetTemps;

            frmSelectCollaboReporter.gviGrpColArchiveVpdFrm = 1;
            frmSelectCollaboReporter.gbCollaboObligatoireVpdFrm = true;
            frmSelectCollaboReporter.gbAvecCollaboIndefiniVpdFrm = false;
            frmSelectCollaboReporter.ShowDialog();

            if (frmSelectCollaboReporter.gbValiderResFrm)
            {
                // The counter label is saved before the loop and restored after it, so the
                // progress text only shows while rows are processed.
                ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

                // on boucle jusqu'à la dernière ligne de la grille
                for (int i = 0; i <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; i++)
                {
                    // vlNoEnregLigne mirrors i, and the counter text uses it, so the first row
                    // shows Traitement en cours 0.
                    strGridGenerFormArg.vlNoEnregLigne = i;
                    // The staff code is written into a combo column whose value member is the
                    // staff code, so it must match a value in its list.
                    strGridGenerFormArg.grdDataGrid[3,
                        ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                            frmSelectCollaboReporter.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                    ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg,
                        "Traitement en cours " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)));
                }

                ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
            }
        }


        /// <summary>
        /// Saves the grid row by row. Each row's new staff code (column 3), duration (column 2) and
        /// origin date (column 4) are read back. When the minutes are above zero and the code is
        /// not empty, one procGIReporterHeuresTbeForBagOneMonth call runs for that row.
        /// bTraitementOk records whether any row qualified, and a message is shown at the end if
        /// none did.
        /// </summary>
        public void EnregistrerOneNewCollabToAllLinesReporterPriberelGlob(ref StruGridGenerForm strGridGenerFormArg,
                                                                     ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szStructureSurlignageMess, szCmdSqlProc;
            int? vlMinutesCreditFinMoisUpdate, vlValeurColonneActivite;
            DateTime? vDateMoisOrigine;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            // Reset here so the closing message reflects this run only.
            strPlannCollPriberelArg.strPlannReportHeures.bTraitementOk = false;

            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            // on boucle jusqu'à la dernière ligne de la table 
            for (int i = 0; i <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; i++)
            {
                strGridGenerFormArg.vlNoEnregLigne = i;

                // le nouveau collaborateur en face de la ligne actuelle
                szStructureSurlignageMess = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[3].Value, true);

                // le crédit en minutes en face de la ligne actuelle
                vlMinutesCreditFinMoisUpdate = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(
                    ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[2].Value, false, true));

                // la date dans la string en face de la ligne actuelle
                vDateMoisOrigine = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[4].Value);

                // on vérifie si le crédit est valide en mn et le nouveau collabo existe
                if (ClassesDAO.CopyLibrary.lNullZero(vlMinutesCreditFinMoisUpdate) > 0 && 
                    ClassesDAO.CopyLibrary.szNullVide(szStructureSurlignageMess) != "")
                {
                    // This is set as soon as one row qualifies, before its procedure call runs. It
                    // marks a qualifying row, not a completed write.
                    strPlannCollPriberelArg.strPlannReportHeures.bTraitementOk = true;

                    // The gap is counted in months, with vMoisCourantForReport as the start and
                    // the row's origin date as the end. Later origin months therefore land on
                    // later columns; the load query only keeps dates from vMoisCourantForReport
                    // on.
                    vlValeurColonneActivite =
                        ClassesDAO.Library.DateDiff(EnumIntervalDate.Months, strPlannCollPriberelArg.strPlannReportHeures.vMoisCourantForReport, vDateMoisOrigine);

                    // A gap of 0, or a negative one, keeps the base column; a gap of 3 with
                    // base 5 gives column 8.
                    if (vlValeurColonneActivite <= 0)
                    {
                        vlValeurColonneActivite =
                            strPlannCollPriberelArg.strPlannReportHeures.vlNoColonneForReportHeuresFrm;
                    }
                    else
                    {
                        vlValeurColonneActivite =
                            vlValeurColonneActivite +
                            strPlannCollPriberelArg.strPlannReportHeures.vlNoColonneForReportHeuresFrm;
                    }

                    // EXECUTE takes positional arguments, so the order of the eleven values below
                    // must match the procedure's parameter order. Every helper call passes true
                    // except the last, which passes false; no separator is added here, so keep
                    // that pattern when adding or moving an argument.
                    szCmdSqlProc = "EXECUTE procGIReporterHeuresTbeForBagOneMonth ";
                    szCmdSqlProc += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true); // user de la table
                    szCmdSqlProc += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannReportHeures.szCodeCollaboForReportHeuresFrm, true); // collaborateur initial de la Feuille de temps
                    szCmdSqlProc += ClassesDAO.Library.szRenvChaineSQL(szStructureSurlignageMess, true); // nouveau collaborateur
                    szCmdSqlProc += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannReportHeures.szCodeDossierForReportHeuresFrm, true);  // dossier de la mission
                    szCmdSqlProc += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannReportHeures.szCodeAppliForReportHeuresFrm, true);  // code application
                    szCmdSqlProc += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregMisForReportHeuresFrm, true);   // no enreg mis
                    szCmdSqlProc += ClassesDAO.Library.szRenvNbreSQLInteger(vlValeurColonneActivite, true);   // activité recherchée
                    // The dossier record number is always sent as null from this method.
                    szCmdSqlProc += ClassesDAO.Library.szRenvNbreSQLInteger(null, true); // no enreg dossier
                    szCmdSqlProc += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregTbeForReportHeuresFrm, true);  // no enreg de la tbe
                    szCmdSqlProc += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregBuaForReportHeuresFrm, true);  // no enreg du budget
                    szCmdSqlProc += ClassesDAO.Library.szRenvNbreSQLInteger(vlMinutesCreditFinMoisUpdate, false);  // nombre de minutes

                    // One execution per qualifying row; three usable rows produce three separate
                    // calls.
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCmdSqlProc, strPlannCollPriberelArg.strArg.strTbaSql,
                         EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
                }

                // The counter advances for every row, skipped or not.
                ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg,
                    "Traitement en cours " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)));
            }

            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

            // The message appears only when no row passed the minutes-and-code test.
            if (!strPlannCollPriberelArg.strPlannReportHeures.bTraitementOk)
            {
                szCmdSqlProc = "Aucune ligne n'a été enregistrée." + Constants.vbCrLf;
                szCmdSqlProc = szCmdSqlProc + "Pour qu'une ligne soit enregistrée, il faut que ";
                szCmdSqlProc = szCmdSqlProc + "le 'Nouveau collaborateur' soit renseigné ";
                szCmdSqlProc = szCmdSqlProc + " que la 'Durée reportée' soit différente de zéro.";
                ClassesDAO.CopyLibrary.DialogMess(true, szCmdSqlProc, "Contoso Facturation");
            }
        }
    }
}
