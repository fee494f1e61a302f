/*
 * Moves a budget's planned minutes forward to later month columns, working on the shared
 * StruPlannCollPriberel record that callers pass by reference. Its strPlannReportHeures part holds
 * the selected mission, column, employee and duration, and bTraitementOk reports whether
 * processing went ahead. LoadDbcComboMoisReporterHeuresForPriberel reads the month columns from
 * the TempBudgAct11 table and stores the current month. That month is later passed to the dialog
 * in case 2 and used in the column calculation in case 3 of
 * LancerReporterHeuresBudgetGlobalMissionFromForm. Cases 1 and 3 write to the database through
 * stored procedures, and case 2 shows a modal form. LancerReporterHeuresBudgetGlobalMission is a
 * separate entry point that opens the first dialog and records its outcome in a result file.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using ADODB;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO;
using CalneLia.BillingCore.ConstantsTypes.Enums;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Holds the argument and class containers passed in, so that every database and library call
    /// goes through ClassesDAO.
    /// </summary>
    public class ReporterHeures01
    {
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// The helper objects are built from the same two containers that this instance keeps.
        /// </summary>
        public ReporterHeures01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) 
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Fills the combo with the month columns that come after the selected column, and records
        /// the selected column's own month in vMoisCourantForReport.
        /// </summary>
        public void LoadDbcComboMoisReporterHeuresForPriberel(ref ComboBox dbcComboArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Cleared first so that the field stays null when no row matches the selected column,
            // for example when the query returns no rows.
            strPlannCollPriberelArg.strPlannReportHeures.vMoisCourantForReport = null;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            // Indexes 1 to 12 match month numbers, so the array can be read directly with
            // lMoisDate; slots 0, 13 and 14 are never filled.
            string[] szMoisArray = new string[15];
            szMoisArray[1] = "Janvier";
            szMoisArray[2] = "Février";
            szMoisArray[3] = "Mars";
            szMoisArray[4] = "Avril";
            szMoisArray[5] = "Mai";
            szMoisArray[6] = "Juin";
            szMoisArray[7] = "Juillet";
            szMoisArray[8] = "Août";
            szMoisArray[9] = "Septembre";
            szMoisArray[10] = "Octobre";
            szMoisArray[11] = "Novembre";
            szMoisArray[12] = "Décembre";
            dbcComboArg.Items.Clear();
            // Distinct dates in ascending order, so the nth row is the nth month column of this
            // user's mission.
            string szSql = "Select Distinct tcaDatePourColonne From TempBudgAct11 ";
            szSql += " Where tcaNoPoste = ";
            szSql += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm());
            szSql += " And tcaCodeApplication = ";
            szSql += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannReportHeures.szCodeAppliForReportHeuresFrm);
            szSql += " And tcaCodeDossier = ";
            szSql += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannReportHeures.szCodeDossierForReportHeuresFrm);
            szSql += " And tcaNoEnregMis = ";
            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregMisForReportHeuresFrm);
            szSql += " Order By tcaDatePourColonne";
            Recordset rdoQrySortie = new Recordset();
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rdoQrySortie, szSql, strPlannCollPriberelArg.strArg);
            if (rdoQrySortie.RecordCount > 0)
            {
                rdoQrySortie.MoveFirst();
                bool bFin = false;
                // One-based position of the current row, compared with the form's column number.
                int lGoAfterMoisCollaboTrav = 0;
                while (!(bFin))
                {
                    if (!rdoQrySortie.EOF)
                    {
                        lGoAfterMoisCollaboTrav += 1;
                        var vDateAuto = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rdoQrySortie, "tcaDatePourColonne");
                        // The row at the selected column is the current month. With column 3 and
                        // six rows, the third date is stored here and the fourth to sixth are
                        // added to the combo.
                        if (lGoAfterMoisCollaboTrav == strPlannCollPriberelArg.strPlannReportHeures.vlNoColonneForReportHeuresFrm)
                        {
                            strPlannCollPriberelArg.strPlannReportHeures.vMoisCourantForReport = vDateAuto;
                        }
                        if (lGoAfterMoisCollaboTrav > strPlannCollPriberelArg.strPlannReportHeures.vlNoColonneForReportHeuresFrm)
                        {
                            // The item text is the year, one space, then the French month name.
                            string szMoisCollabo = System.Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(vDateAuto)) + Strings.Space(1) + szMoisArray[ClassesDAO.CopyLibrary.lMoisDate(vDateAuto)];
                            dbcComboArg.Items.Add(szMoisCollabo);
                        }
                        rdoQrySortie.MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            // The connection is closed even when the query returned no rows.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }


        /// <summary>
        /// Checks the employee, then the month, then the duration. Each check runs only while
        /// bTraitementOk is still true, so the user sees at most one message. The method relies on
        /// the caller having set the flag to true beforehand.
        /// </summary>
        private bool bTesterReportHeuresMoisCourant(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szScript;

            if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannReportHeures.szCodeCollaboReportMoisCourant) == "")
            {
                szScript = "Sélectionner un collaborateur";
                ClassesDAO.CopyLibrary.DialogMess(true, szScript, "Sage Gestion Cabinet Experts");
                strPlannCollPriberelArg.strPlannReportHeures.bTraitementOk = false;
            }
            // vMoisForReport is the target month chosen by the user. It is separate from
            // vMoisCourantForReport, the source month set by the combo loader.
            if (strPlannCollPriberelArg.strPlannReportHeures.bTraitementOk && ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannReportHeures.vMoisForReport))
            {
                szScript = "Sélectionner un mois";
                ClassesDAO.CopyLibrary.DialogMess(true, szScript, "Sage Gestion Cabinet Experts");
                strPlannCollPriberelArg.strPlannReportHeures.bTraitementOk = false;
            }
            // A null duration counts as zero and is rejected the same way.
            if (strPlannCollPriberelArg.strPlannReportHeures.bTraitementOk && ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannReportHeures.vlDureeMinutesReport) == 0)
            {
                szScript = "Préciser une durée";
                ClassesDAO.CopyLibrary.DialogMess(true, szScript, "Sage Gestion Cabinet Experts");
                strPlannCollPriberelArg.strPlannReportHeures.bTraitementOk = false;
            }
            return strPlannCollPriberelArg.strPlannReportHeures.bTraitementOk;
        }

        /// <summary>
        /// Dispatches on iTraitement. Any value other than 1, 2 or 3 does nothing and leaves
        /// bTraitementOk true. In every case a failure or a cancel is reported back only through
        /// bTraitementOk.
        /// </summary>
        public void LancerReporterHeuresBudgetGlobalMissionFromForm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Reset on every call so that an earlier failure does not carry over, and so that
            // bTesterReportHeuresMoisCourant in case 3 starts from true.
            strPlannCollPriberelArg.strPlannReportHeures.bTraitementOk = true;
            switch (strPlannCollPriberelArg.strPlannReportHeures.iTraitement)
            { 
                // Confirmed run that moves the hours of all months; the only check is that a
                // receiving employee is selected.
                case 1:
                    //********************************************************
                    //Cas déclenchée après validation de l'utilisateur
                    //********************************************************
                    if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannReportHeures.szCodeCollaboReportSoldeHeuresOne) == "")
                    {
                        string szMess = "Sélectionner un collaborateur";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                        strPlannCollPriberelArg.strPlannReportHeures.bTraitementOk = false;
                        // Returns before the database is opened, so no connection is left open.
                        return;
                    }
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                    //procGIReporterHeuresTbeForBagMonths
                    string szScriptSqlRequeteLocal;
                    szScriptSqlRequeteLocal = "EXECUTE procGIReporterHeuresTbeForBagMonths ";
                    // Every parameter except the last is passed with true, and the last is passed
                    // without it. The order of the appended parameters must match the stored
                    // procedure's parameter list.
                    szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true);
                    szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannReportHeures.szCodeCollaboForReportHeuresFrm, true);
                    szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannReportHeures.szCodeCollaboReportSoldeHeuresOne, true);
                    szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannReportHeures.szCodeDossierForReportHeuresFrm, true);
                    szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannReportHeures.szCodeAppliForReportHeuresFrm, true);
                    szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregMisForReportHeuresFrm, true);
                    szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannReportHeures.vlNoColonneForReportHeuresFrm, true);
                    szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregTbeForReportHeuresFrm, true);
                    szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregBuaForReportHeuresFrm);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szScriptSqlRequeteLocal, strPlannCollPriberelArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
                    break;
                case 2:
                    //********************************************************
                    //Cas déclenchée au moment du choix du traitement
                    //********************************************************
                    FrmPriberelReportHeures02 frmPriberelReportHeures02 = new FrmPriberelReportHeures02(ArgumentsDAO, ClassesDAO)
                    {
                        gvlNoEnregTbeForReportHeuresFrm = strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregTbeForReportHeuresFrm,
                        gvlNoEnregBuaForReportHeuresFrm = strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregBuaForReportHeuresFrm,
                        gvlNoEnregMisForReportHeuresFrm = strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregMisForReportHeuresFrm,
                        gvlNoColonneForReportHeuresFrm = strPlannCollPriberelArg.strPlannReportHeures.vlNoColonneForReportHeuresFrm,
                        gvlNbreMinutesForReportHeuresFrm = strPlannCollPriberelArg.strPlannReportHeures.vlNbreMinutesForReportHeuresFrm,
                        gszCodeCollaboForReportHeuresFrm = strPlannCollPriberelArg.strPlannReportHeures.szCodeCollaboForReportHeuresFrm,
                        gszCodeDossierForReportHeuresFrm = strPlannCollPriberelArg.strPlannReportHeures.szCodeDossierForReportHeuresFrm,
                        gszCodeAppliForReportHeuresFrm = strPlannCollPriberelArg.strPlannReportHeures.szCodeAppliForReportHeuresFrm,
                        gvDateMoisCourantFrm = strPlannCollPriberelArg.strPlannReportHeures.vMoisCourantForReport,
                        gszTypeTraitement = strPlannCollPriberelArg.strPlannReportHeures.szTypeTraitement
                    };
                    frmPriberelReportHeures02.ShowDialog();
                    // When the form is closed without confirming, processing is stopped for the
                    // caller.
                    if (!frmPriberelReportHeures02.gbValiderResFrm)
                    {
                        strPlannCollPriberelArg.strPlannReportHeures.bTraitementOk = false;
                        return;
                    }
                    break;
                // Moves hours of a single month to the chosen target month, after
                // bTesterReportHeuresMoisCourant has accepted the input.
                case 3:
                    //Cas déclenchée au moment du choix du traitement
                    if (bTesterReportHeuresMoisCourant(ref strPlannCollPriberelArg))
                    {
                        // Number of months from the current column's month to the target month.
                        int? iNoColonneCalc = ClassesDAO.Library.DateDiff(CalneLia.BillingCore.ConstantsTypes.Enums.EnumIntervalDate.Months, strPlannCollPriberelArg.strPlannReportHeures.vMoisCourantForReport, strPlannCollPriberelArg.strPlannReportHeures.vMoisForReport);
                        // A difference of 1 or less sends null as the target column. For a larger
                        // gap the column number is offset by the current column: with column 4 and
                        // a difference of 3, column 7 is sent. A null difference is not less than
                        // or equal to 1, so it goes to the else branch and stays null after the
                        // addition.
                        if (iNoColonneCalc <= 1)
                        {
                            iNoColonneCalc = null;
                        }
                        else
                        {
                            iNoColonneCalc = iNoColonneCalc + strPlannCollPriberelArg.strPlannReportHeures.vlNoColonneForReportHeuresFrm;
                        }
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                        //procGIReporterHeuresTbeForBagOneMonth
                        szScriptSqlRequeteLocal = "EXECUTE procGIReporterHeuresTbeForBagOneMonth ";
                        szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true);
                        szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannReportHeures.szCodeCollaboForReportHeuresFrm, true);
                        szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannReportHeures.szCodeCollaboReportMoisCourant, true);
                        szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannReportHeures.szCodeDossierForReportHeuresFrm, true);
                        szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannReportHeures.szCodeAppliForReportHeuresFrm, true);
                        szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregMisForReportHeuresFrm, true);
                        szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannReportHeures.vlNoColonneForReportHeuresFrm, true);
                        // The computed column, which may be null, goes between the current column
                        // and the record numbers. The trailing duration is the only parameter
                        // without the true flag.
                        szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvNbreSQLInteger(iNoColonneCalc, true);
                        szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregTbeForReportHeuresFrm, true);
                        szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregBuaForReportHeuresFrm, true);
                        szScriptSqlRequeteLocal += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannReportHeures.vlDureeMinutesReport);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szScriptSqlRequeteLocal, strPlannCollPriberelArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
                    }
                    // When validation fails, the database is never opened and bTraitementOk is
                    // already false.
                    break;
            }
        }

        /// <summary>
        /// Prepares a mission context from the arguments, shows the first report dialog modally,
        /// then writes whether the user confirmed into a result file.
        /// </summary>
        public void LancerReporterHeuresBudgetGlobalMission(StruArg strArgArg)
        {
            StruRecondMission strRecondMissionLoc = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            FrmPriberelReportHeures01 frmPriberelReportHeures01 = new FrmPriberelReportHeures01(ArgumentsDAO, ClassesDAO);
            // Initialize runs before strArg is assigned, and the filter is filled next from that
            // strArg. The remaining settings therefore build on the supplied arguments.
            strRecondMissionLoc.Initialize();
            strRecondMissionLoc.strArg = strArgArg;
            // Passes the structure's own strArg by reference, which fills strFiltrePrcp01 and its
            // strRemplirTba values that are copied to the form below.
            strRecondMissionLoc.RensStruFiltrePrcp01(ref strRecondMissionLoc.strArg);
            strRecondMissionLoc.SetCodePaysAndDecimalesForMonnaie();
            strRecondMissionLoc.strRecPriberelMiss.iTraitCreerRecondMiss = 3;
            //Form caractéristiques mission à recalculer
            frmPriberelReportHeures01.gvlNoEnregTbeForReportHeuresFrm = strRecondMissionLoc.strFiltrePrcp01.strRemplirTba.vlNoEnregTbeForReportHeuresFrm;
            frmPriberelReportHeures01.gvlNoEnregBuaForReportHeuresFrm = strRecondMissionLoc.strFiltrePrcp01.strRemplirTba.vlNoEnregBuaForReportHeuresFrm;
            frmPriberelReportHeures01.gvlNoEnregMisForReportHeuresFrm = strRecondMissionLoc.strFiltrePrcp01.strRemplirTba.vlNoEnregMisForReportHeuresFrm;
            frmPriberelReportHeures01.gvlNoColonneForReportHeuresFrm = strRecondMissionLoc.strFiltrePrcp01.strRemplirTba.vlNoColonneForReportHeuresFrm;
            frmPriberelReportHeures01.gvlNbreMinutesForReportHeuresFrm = strRecondMissionLoc.strFiltrePrcp01.strRemplirTba.vlNbreMinutesForReportHeuresFrm;
            frmPriberelReportHeures01.gszCodeCollaboForReportHeuresFrm = strRecondMissionLoc.strFiltrePrcp01.strRemplirTba.szCodeCollaboForReportHeuresFrm;
            frmPriberelReportHeures01.gszCodeDossierForReportHeuresFrm = strRecondMissionLoc.strFiltrePrcp01.strRemplirTba.szCodeDossierForReportHeuresFrm;
            frmPriberelReportHeures01.gszCodeAppliForReportHeuresFrm = strRecondMissionLoc.strFiltrePrcp01.strRemplirTba.szCodeAppliForReportHeuresFrm;
            // Tells the form which kind of processing it is running.
            frmPriberelReportHeures01.gszTypeTraitement = "REPORT_HEURES_PRIBEREL_GLOB_MISS";
            frmPriberelReportHeures01.ShowDialog();

            // Reached whether the dialog was confirmed or cancelled, so the result file always
            // receives true or false.
            ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(strRecondMissionLoc.strArg, frmPriberelReportHeures01.gbValiderResFrm);
        }

    }

}
