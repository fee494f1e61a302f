/*
 * Fills the TempEspaceExpert01 work table with the lines of a time-and-activity report, then
 * groups, totals and labels them. A public entry point opens the SQL Server connection.
 * RemplirEtatsEspaceExpert then clears this application code's rows, derives previous-period
 * bounds and loads raw rows from budgets and plannings, time spent, activities and events. Each
 * selected source is loaded once for the chosen range and, when both previous bounds exist, once
 * more for the previous range. Every step reads and writes the StruEspaceExpert passed by ref,
 * which carries the filters, the period flag, the shared source and destination recordsets, the
 * record counter and the list of grouping levels. After the team filter, one displayed row is
 * inserted per group, sub-total passes write per-level totals and percentages onto matching rows,
 * and label lookups run again.
 */
using System;

//  NE PAS SUPPRIMER CES 2 LIGNES QUI PERMETTENT D'UTILISER TOUTES LES FONCTIONS TOOLS 4 NET 64 BITS
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ADODB;
using System.Collections.Generic;
using CalneLia;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Report state is not kept on the instance: each method works on the StruEspaceExpert it
    /// receives by ref. The instance only keeps the two helper objects given to the constructor,
    /// and those give access to the libraries, temporary-table helpers and the team check used
    /// below.
    /// </summary>
    public class Tgi29
    {




        /// <summary>
        /// Used only to show progress text in the main form, and passed on when a new
        /// StruEspaceExpert is built by the public entry points.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; } = null;
        /// <summary>
        /// Every database, formatting and null-handling helper is reached through this object:
        /// Library, LibraryBdd, CopyLibrary, RenvQryTablesTempo01, SupprTablesTemp01 and Tgi24.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; } = null;
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; } = null;






        /// <summary>
        /// Nothing is opened here. The two helpers are stored, and the database connection is
        /// opened later, once per fill, in LancerRemplirEtatsEspaceExpertWithStruEspaceExpert.
        /// </summary>
        public Tgi29(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }








        /// <summary>
        /// Called with a step of 100 for every written row and with a step of 10 during sub-total
        /// passes. lCpteurBis changes only when something is displayed, so the next threshold
        /// always counts from the last number shown.
        /// </summary>
        private void AffCpteurRemplirTee(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg, int lIncrementArg)
        {
            // Progress is shown only when the record number has moved more than the given step
            // past the last value shown. With a step of 100 and a last shown value of 0, the next
            // display happens at record 101, so the main form is not refreshed on every row.
            if (strEspaceExpertArg.lNoEnregTee > strEspaceExpertArg.lCpteurBis + lIncrementArg)
            {
                // The message carries the current record number, converted to text, so the user
                // sees how far the fill has got.
                ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données " + Convert.ToString(strEspaceExpertArg.lNoEnregTee));
                // Storing the shown number sets the base for the next check. With a step of 100, a
                // display at record 101 means the next one comes at record 202.
                strEspaceExpertArg.lCpteurBis = strEspaceExpertArg.lNoEnregTee;
            }
        }




        /// <summary>
        /// Every new row starts from the same header: user, application code, record number, both
        /// date ranges and the period flag. Source-specific fields are filled by the caller before
        /// the update.
        /// </summary>
        private void RensEnteteTeeDonnee(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg)
        {
            // The counter check uses the number before the increment, with a step of 100.
            AffCpteurRemplirTee(ref strEspaceExpertArg, 100);
            // The record number goes up before the row is added, so teeNoEnreg starts at 1.
            // Because it is reset only at the start of a fill, it keeps increasing across every
            // loader in the same run.
            strEspaceExpertArg.lNoEnregTee = strEspaceExpertArg.lNoEnregTee + 1;
            // A new row is started on the destination recordset, which the calling loader must
            // already have opened with CloseOpenRecordSetRcdDest. The row stays pending until
            // RensDernFieldsTeeDonneeBrutesAndUpdateRcd, or the explicit update in
            // RegrouperLignesTee, commits it.
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEspaceExpertArg.strRcdDestTee, strEspaceExpertArg.strArg);
            // The user identifier from strArg and the report's application code are stamped on
            // every row. The later selects, updates and deletes in this class all build their
            // filter with the same application code.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeNoPoste", strEspaceExpertArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeApplication", strEspaceExpertArg.szCodeAppliForTee);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeNoEnreg", strEspaceExpertArg.lNoEnregTee);
            // The chosen range is copied onto every row, whichever pass wrote it, so the report
            // can show the requested dates on any line.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDateDebFrm", strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDateFinFrm", strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
            // The previous-period bounds are written even on current-pass rows. They come from
            // CalculPeriodePrecedenteGenerique, which runs before any loader, and they may be null
            // when no previous period could be derived.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDateDebPerPcdte", strEspaceExpertArg.vPerPcdteDateDeb);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDateFinPerPcdte", strEspaceExpertArg.vPerPcdteDateFin);
            // The period flag tells the two passes apart inside the table. The grouping query
            // relies on it when detail by date is on.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teePeriodePcdte", ClassesDAO.Library.iRenvIntegerWithBoolean(strEspaceExpertArg.bPeriodePcdte));
        }




        /// <summary>
        /// Conditions are joined with And through AjoutAndSqlWhereFrm. An empty result means no
        /// Where clause is added to the select.
        /// </summary>
        private string szRenvClauseWhereTempEspaceExpert01ForTac(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg)
        {
            // The clause starts empty. Each condition is added only when its filter value is
            // present, and the result carries no Where keyword, because RemplirTeeWithTac adds it.
            string szReturn = "";

            // The entity filter compares against grpCodeEntite, the entity column of the budget
            // view. The value is quoted through szRenvChaineSQL rather than pasted in as it
            // stands.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                szReturn = szReturn + "grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
            }

            // Group 2 filters on one client-file code and group 3 on a range. A bound left null is
            // skipped, so a range can be open at either end. Any other value applies no filter.
            switch (strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier)
            {
                case 2:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "misCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
                    }
                    break;
                case 3:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        // Codes are compared as text in SQL, so a range follows string order. For
                        // example, a range from "A100" to "B200" also takes "A2", because "A2"
                        // sorts between those two bounds.
                        szReturn = szReturn + "misCodeDossier >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, false);
                    }
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "misCodeDossier <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, false);
                    }
                    break;
            }

            // Product filtering follows the same scheme as client files: value 2 filters on one
            // code, value 3 filters on a range with optional bounds, and any other value leaves
            // products unfiltered.
            switch (strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpProduit)
            {
                case 2:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "prdCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit, false);
                    }
                    break;
                case 3:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "prdCodeProduit >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitDeb, false);
                    }
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "prdCodeProduit <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitFin, false);
                    }
                    break;
            }

            // The collaborator code is used only when the choice is 2. With any other value the
            // code is ignored, even when one has been entered.
            if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.viGrpCollaboConcerneFrm == 2)
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszCodeCollaborateurConcerneFrm))
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + "colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszCodeCollaborateurConcerneFrm, false);
                }
            }

            // The current pass filters on the chosen dates and the previous pass on the derived
            // ones. Both bounds are inclusive and compare the start of the task.
            if (!strEspaceExpertArg.bPeriodePcdte)
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut))
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + "tacDateHeureDebut >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                }
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin))
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + "tacDateHeureDebut <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                }
            }
            else
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.vPerPcdteDateDeb))
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + "tacDateHeureDebut >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEspaceExpertArg.vPerPcdteDateDeb, false);
                }
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.vPerPcdteDateFin))
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + "tacDateHeureDebut <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEspaceExpertArg.vPerPcdteDateFin, false);
                }
            }

            // Value 1 keeps collaborators that are not blocked and value 2 keeps blocked ones. A
            // null blocked flag counts as 0.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strWhEE.viGrpColArchiveConcerneFrm))
            {
                switch (strEspaceExpertArg.strFiltrePrcp01.strWhEE.viGrpColArchiveConcerneFrm)
                {
                    case 1:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        // Both branches compare the null-safe flag with 0 written through
                        // szRenvNbreSQLInteger, so "not blocked" means exactly 0 and "blocked"
                        // means any other value.
                        szReturn = szReturn + "IsNull(colEstBloque, 0)" + Strings.Space(1) + "=" + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                    case 2:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "IsNull(colEstBloque, 0)" + Strings.Space(1) + "<>" + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                }
            }


            // Value 1 keeps files that are not archived and value 2 keeps archived ones, where any
            // non-zero value counts as archived here.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive))
            {
                switch (strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive)
                {
                    case 1:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "IsNull(dosArchive, 0)" + Strings.Space(1) + "=" + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                    case 2:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "IsNull(dosArchive, 0)" + Strings.Space(1) + "<>" + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                }
            }

            // Value 1 keeps tasks marked done and value 2 keeps tasks not done. Other values apply
            // no filter.
            switch (strEspaceExpertArg.strFiltrePrcp01.strWhEE.viGrpBudgPlannFaitNonFaitFrm)
            {
                case 1:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    // The done flag is tested against the literals 1 and 0 after IsNull, so a null
                    // tacFait counts as not done.
                    szReturn = szReturn + "IsNull(tacFait, 0) = 1";
                    break;
                case 2:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + "IsNull(tacFait, 0) = 0";
                    break;
            }

            // Rows with a zero or null total duration are always left out, so they never create
            // empty lines.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
            szReturn = szReturn + "IsNull(SomMin, 0) <> 0";

            // The caller puts "Where" in front only when the text is not empty. Because the final
            // SomMin condition is always added, the text returned here is never empty.
            return szReturn;
        }




        /// <summary>
        /// Every raw-row writer ends with this call: the two flags are set and the pending row is
        /// committed. A writer that skipped it would leave the row started by RensEnteteTeeDonnee
        /// uncommitted.
        /// </summary>
        private void RensDernFieldsTeeDonneeBrutesAndUpdateRcd(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg)
        {
            // Raw rows are marked as raw and as not displayed. They feed the grouping and total
            // queries but do not appear as report lines themselves.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDonneeBrute", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeAfficher", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
            // The commit goes through the destination structure held in strRcdDestTee, which the
            // calling loader opened and closes again after its loop.
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEspaceExpertArg.strRcdDestTee, strEspaceExpertArg.strArg);
        }




        /// <summary>
        /// Each budget or planning row from the view becomes one raw row. Its minutes go into the
        /// current or the previous column depending on the pass.
        /// </summary>
        private void RemplirTeeWithTac(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg)
        {
            bool bFinBcle;
            string szSQLTemp;
            // The filter is built before anything else because it depends on bPeriodePcdte. The
            // caller must set that flag before this method runs, or the wrong date range is
            // selected.
            string szClauseWhereTempRemplirTee01ForTac = szRenvClauseWhereTempEspaceExpert01ForTac(ref strEspaceExpertArg);
            // The destination recordset is reset before the source is opened, and it is closed
            // after the loop together with the source.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEspaceExpertArg.strRcdDestTee, strEspaceExpertArg.strArg);

            // The query reads every column of viewEtatsBudgets06. Each source column copied below,
            // including SomMin and tacDateHeureDebut, must therefore exist in that view.
            szSQLTemp = "Select * From viewEtatsBudgets06";
            if (Strings.Len(szClauseWhereTempRemplirTee01ForTac) > 0)
            {
                szSQLTemp = szSQLTemp + Strings.Space(1) + "Where" + Strings.Space(1);
                szSQLTemp = szSQLTemp + szClauseWhereTempRemplirTee01ForTac;
            }
            // rcdTeeOrig is one recordset shared by every loader and by the grouping and sub-total
            // passes. Each user closes it at its end, so the next one can open it again.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEspaceExpertArg.rcdTeeOrig, szSQLTemp, strEspaceExpertArg.strArg);

            // RecordCount is checked before MoveFirst, so an empty result never moves the cursor.
            // The EOF test then ends the do-while loop.
            if (strEspaceExpertArg.rcdTeeOrig.RecordCount > 0)
            {
                strEspaceExpertArg.rcdTeeOrig.MoveFirst();
                bFinBcle = false;
                do
                {
                    if (!strEspaceExpertArg.rcdTeeOrig.EOF)
                    {


                        RensEnteteTeeDonnee(ref strEspaceExpertArg);
                        // Only codes, product and collaborator labels are copied for this source.
                        // teeLibelleEntite and teeLibelleDossier stay null here and are filled
                        // later by the Dossiers lookups in RensLibelleTempEspaceExpert01.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeEntite", strEspaceExpertArg.rcdTeeOrig, "grpCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeDossier", strEspaceExpertArg.rcdTeeOrig, "misCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeNoEnregPrd", strEspaceExpertArg.rcdTeeOrig, "prdNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeProduit", strEspaceExpertArg.rcdTeeOrig, "prdCodeProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeLibelleProduit", strEspaceExpertArg.rcdTeeOrig, "prdLibelleProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeCollabo", strEspaceExpertArg.rcdTeeOrig, "colCodeCollabo");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeLibelleCollabo", strEspaceExpertArg.rcdTeeOrig, "colNomCollabo");

                        // The hour-and-minute text is written only for the current period.
                        // Previous-period rows carry minutes only.
                        if (!strEspaceExpertArg.bPeriodePcdte)
                        {
                            // SomMin is copied as it stands into the current-period minute column.
                            // The grouping query sums this column under
                            // somDureeMinutesTotal_PRIBEREL.
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDureeMinutesTotal_PRIBEREL", strEspaceExpertArg.rcdTeeOrig, "SomMin");
                            // The text is built from SomMin read as a double, with null turned
                            // into 0 and the value converted to a whole number before formatting.
                            // For example, 135.0 goes in as 135, and
                            // szCalcTotMinuteInStringHeureMin decides how the text looks.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeHeureMinuteLigne_PRIBEREL", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "SomMin"))), false, null));
                        }
                        else
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDureeMinutesTotalPcdte_PRIBEREL", strEspaceExpertArg.rcdTeeOrig, "SomMin");

                        // The line date is the start of the task, the same column that the date
                        // filter tests, so grouping by DateLigne uses the value that decided the
                        // row's period.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDateLigne", strEspaceExpertArg.rcdTeeOrig, "tacDateHeureDebut");

                        RensDernFieldsTeeDonneeBrutesAndUpdateRcd(ref strEspaceExpertArg);

                        // The cursor moves only in the non-EOF branch. The next iteration then
                        // tests EOF again and sets bFinBcle once the last row has been handled.
                        strEspaceExpertArg.rcdTeeOrig.MoveNext();
                    }
                    else
                        bFinBcle = true;
                } while (!(bFinBcle));
            }
            // The destination is closed before the source. Both are closed even when the source
            // returned no rows, so the next loader always starts from a closed state.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEspaceExpertArg.strRcdDestTee, strEspaceExpertArg.strArg);
            strEspaceExpertArg.rcdTeeOrig.Close();
        }
        




        /// <summary>
        /// Nothing is returned. The select list, joins, filter and batching key are stored in
        /// strRuptBclePro, and the library builds the actual queries from them.
        /// </summary>
        private void RenvClauseWhereTempEspaceExpert01ForPro(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg)
        {
            // The aliases used in these conditions (Mis01, Prd01, Col01, Dos01, Pro01, Caf01) must
            // match the aliases in the table list built further down. Renaming one side without
            // the other breaks the query.
            string szReturn = "";

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                szReturn = szReturn + "Mis01.grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
            }

            switch (strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier)
            {
                case 2:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "Mis01.misCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
                    }
                    break;
                case 3:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "Mis01.misCodeDossier >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, false);
                    }
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "Mis01.misCodeDossier <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, false);
                    }
                    break;
            }

            switch (strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpProduit)
            {
                case 2:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "Prd01.prdCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit, false);
                    }
                    break;
                case 3:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "Prd01.prdCodeProduit >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitDeb, false);
                    }
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "Prd01.prdCodeProduit <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitFin, false);
                    }
                    break;
            }

            if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.viGrpCollaboConcerneFrm == 2)
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszCodeCollaborateurConcerneFrm))
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + "Col01.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszCodeCollaborateurConcerneFrm, false);
                }
            }



            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strWhEE.viGrpColArchiveConcerneFrm))
            {
                switch (strEspaceExpertArg.strFiltrePrcp01.strWhEE.viGrpColArchiveConcerneFrm)
                {
                    case 1:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        // Here the blocked test is "= 1", whereas the budget filter uses "<> 0". A
                        // value other than 0 or 1 is therefore treated differently by the two
                        // sources.
                        szReturn = szReturn + "IsNull(Col01.colEstBloque, 0) = 0 ";
                        break;
                    case 2:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "IsNull(Col01.colEstBloque, 0) = 1 ";
                        break;
                }
            }


            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive))
            {
                switch (strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive)
                {
                    case 1:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "IsNull(Dos01.dosArchive, 0) = 0 ";
                        break;
                    case 2:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "IsNull(Dos01.dosArchive, 0) = 1 ";
                        break;
                }
            }

            // The time-spent source filters on Pro01.proDate. As with the other sources, the
            // current pass uses the chosen dates and the previous pass uses the derived ones, each
            // bound being inclusive.
            if (!strEspaceExpertArg.bPeriodePcdte)
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut))
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + "Pro01.proDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                }
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin))
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + "Pro01.proDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                }
            }
            else
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.vPerPcdteDateDeb))
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + "Pro01.proDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEspaceExpertArg.vPerPcdteDateDeb, false);
                }
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.vPerPcdteDateFin))
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + "Pro01.proDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEspaceExpertArg.vPerPcdteDateFin, false);
                }
            }

            // Only production rows whose family category is 'TP' are kept. Because this condition
            // sits in the Where clause, rows without a matching category are dropped even though
            // the join is a left join.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
            szReturn = szReturn + "Caf01.cafCodeCategorie = 'TP'";

            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
            // Rows with a zero or null quantity are dropped, in the same way the budget source
            // drops zero durations.
            szReturn = szReturn + "IsNull(Pro01.proNombre, 0) <> 0";

            // Pro01.* brings proNoEnregPrd, proNombre, proDate and proLibelle, and Mis01.* brings
            // grpCodeEntite and misCodeDossier. RemplirTeeWithProBoucle reads all of these by
            // name.
            string szQryDebBclePro = "Select Pro01.*, Col01.colEstBloque, Mis01.*, ";
            szQryDebBclePro = szQryDebBclePro + "Dos01.dosArchive" + Strings.Space(1);
            // Both names come from Dossiers under different aliases: one for the client file and
            // one for the entity record that the mission points to.
            szQryDebBclePro = szQryDebBclePro + ", Dos01.dosNomDossier As nomDossierDossier01";
            szQryDebBclePro = szQryDebBclePro + ", Dos02.dosNomDossier As nomDossierEntite01";
            szQryDebBclePro = szQryDebBclePro + ", Col01.colNomCollabo, Col01.colCodeCollabo, Col01.colNoEnreg ";
            szQryDebBclePro = szQryDebBclePro + ", Prd01.prdLibelleProduit, Prd01.prdCodeProduit, Prd01.prdNoEnreg ";


            // None of these parts is executed here. They are stored in strRuptBclePro, and
            // LibraryBdd later assembles the count and the batch selects from them.
            strEspaceExpertArg.strRuptBclePro.szDebQry = szQryDebBclePro;


            string szQryTableName = "Production As Pro01";
            // The mission join is the only inner join, so a production row with no matching
            // mission in viewMissions03 is never read. Every other table is left-joined.
            szQryTableName = szQryTableName + " INNER JOIN viewMissions03 As Mis01 ON (Pro01.proNoEnregMis = Mis01.misNoEnreg) ";
            szQryTableName = szQryTableName + " LEFT JOIN Produits As Prd01 ON (Pro01.proNoEnregPrd = Prd01.prdNoEnreg) ";
            szQryTableName = szQryTableName + " LEFT JOIN Dossiers As Dos01 ON (Mis01.misNoEnregDos = Dos01.dosNoEnreg) ";
            szQryTableName = szQryTableName + " LEFT JOIN Dossiers As Dos02 ON (Mis01.grpNoEnregDos = Dos02.dosNoEnreg) ";
            szQryTableName = szQryTableName + " LEFT JOIN Collaborateurs As Col01 ON (Pro01.proNoEnregCol = Col01.colNoEnreg) ";
            // CategorieFamille is joined so that the Where clause can keep only category 'TP'. Its
            // columns are not part of the select list.
            szQryTableName = szQryTableName + " LEFT JOIN CategorieFamille As Caf01 ON (Pro01.proNoEnregCaf = Caf01.cafNoEnreg) ";
            strEspaceExpertArg.strRuptBclePro.szTableName = szQryTableName;

            // No extra alias is given. The batching bounds are identified by szAliasNameForBornes
            // and szFieldName instead.
            strEspaceExpertArg.strRuptBclePro.szAliasName = "";


            // The filter is stored without the Where keyword, in the same form the other clause
            // builders return.
            strEspaceExpertArg.strRuptBclePro.szQryWhereAll = szReturn;
            // Batches are bounded on Pro01.proNoEnreg, so each batch covers one range of
            // production record numbers.
            strEspaceExpertArg.strRuptBclePro.szAliasNameForBornes = "Pro01";
            strEspaceExpertArg.strRuptBclePro.szFieldName = "proNoEnreg";
        }




        private void RemplirTeeWithPro(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg)
        {
            // The destination is reset before the query parts are built, and it stays open across
            // every batch. Each batch opens and closes only the source recordset.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEspaceExpertArg.strRcdDestTee, strEspaceExpertArg.strArg);
            RenvClauseWhereTempEspaceExpert01ForPro(ref strEspaceExpertArg);


            // When the library decides to batch, the loop runs one bounded select per range until
            // bFinBcle is set. Otherwise a single unbounded pass runs, and only if the count found
            // rows.
            if (ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruRuptBclePro(ref strEspaceExpertArg.strRuptBclePro, ref strEspaceExpertArg.strArg))
            {
                // Loop state is prepared by the library before the first bounded select. The loop
                // below ends only when the library sets bFinBcle, since nothing in this method
                // sets it.
                ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strEspaceExpertArg.strRuptBclePro);

                while (!(strEspaceExpertArg.strRuptBclePro.bFinBcle))
                {
                    // A batch is read only when the bound test returns false for the current
                    // range. RemplirTeeWithProBoucle then builds its query from the bounds the
                    // library has just set.
                    if (!ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strEspaceExpertArg.strRuptBclePro))
                        RemplirTeeWithProBoucle(ref strEspaceExpertArg);
                }
            }
            else
            {
                // When no batching is needed, one unbounded read runs only if at least one row was
                // counted. With a count of zero, nothing is opened.
                if (strEspaceExpertArg.strRuptBclePro.lNombreEnregPro > 0)
                    RemplirTeeWithProBoucle(ref strEspaceExpertArg);
            }


            // The destination is closed once, after every batch, so all batches write into the
            // same open destination.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEspaceExpertArg.strRcdDestTee, strEspaceExpertArg.strArg);
        }




        private void RemplirTeeWithProBoucle(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg)
        {
            Boolean bFinBcle;

            // The select is built from the parts stored by
            // RenvClauseWhereTempEspaceExpert01ForPro, together with the batch bounds the library
            // holds in strRuptBclePro.
            string szSQLTemp = ClassesDAO.LibraryBdd.szRenvQryForSelectBoucleWithStruRuptBclePro(ref strEspaceExpertArg.strRuptBclePro);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEspaceExpertArg.rcdTeeOrig, szSQLTemp, strEspaceExpertArg.strArg);

            if (strEspaceExpertArg.rcdTeeOrig.RecordCount > 0)
            {
                strEspaceExpertArg.rcdTeeOrig.MoveFirst();
                bFinBcle = false;
                do
                {
                    if (!strEspaceExpertArg.rcdTeeOrig.EOF)
                    {

                        RensEnteteTeeDonnee(ref strEspaceExpertArg);

                        // Unlike budgets, production rows already carry the entity and client-file
                        // labels from the two Dossiers joins, so those label lookups later find
                        // these columns set and leave them alone.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeEntite", strEspaceExpertArg.rcdTeeOrig, "grpCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeLibelleEntite", strEspaceExpertArg.rcdTeeOrig, "nomDossierEntite01");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeDossier", strEspaceExpertArg.rcdTeeOrig, "misCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeLibelleDossier", strEspaceExpertArg.rcdTeeOrig, "nomDossierDossier01");
                        // teeNoEnregPrd comes from the production row's own product number, not
                        // from the product join. It is therefore set even when no product is
                        // found, and the later product-label lookup can still match it.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeNoEnregPrd", strEspaceExpertArg.rcdTeeOrig, "proNoEnregPrd");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeProduit", strEspaceExpertArg.rcdTeeOrig, "prdCodeProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeLibelleProduit", strEspaceExpertArg.rcdTeeOrig, "prdLibelleProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeCollabo", strEspaceExpertArg.rcdTeeOrig, "colCodeCollabo");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeLibelleCollabo", strEspaceExpertArg.rcdTeeOrig, "colNomCollabo");

                        if (!strEspaceExpertArg.bPeriodePcdte)
                        {
                            // proNombre is in hours and is stored as minutes, so 1.5 becomes 90.
                            // The text form rounds to whole minutes before formatting.
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDureeMinutesTotal_Prod", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "proNombre") * 60);
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeHeureMinuteLigne_Prod", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "proNombre") * 60)), false, null));
                        }
                        else
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDureeMinutesTotalPcdte_Prod", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "proNombre") * 60);

                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDateLigne", strEspaceExpertArg.rcdTeeOrig, "proDate");
                        // The label is cut to its first 100 characters to fit the column.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeLibelleLigne", Strings.Mid(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "proLibelle"), 1, 100));
                        RensDernFieldsTeeDonneeBrutesAndUpdateRcd(ref strEspaceExpertArg);
                        strEspaceExpertArg.rcdTeeOrig.MoveNext();
                    }
                    else
                    {
                        bFinBcle = true;
                    }

                } while (!bFinBcle);
            }
            // Only the source is closed here. RemplirTeeWithPro closes the destination after its
            // last batch.
            strEspaceExpertArg.rcdTeeOrig.Close();
        }







        /// <summary>
        /// This filter is shared by activities and events. The origin argument adds the conditions
        /// specific to each, and with All neither kind is restricted.
        /// </summary>
        private string szRenvClauseWhereTempEspaceExpert01ForCpa
            (ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg, BillingDAO.ConstantsTypes.EnumOrigDataRptEE enumOrigDataRptEEArg)
        {
            // The same builder serves the row-by-row loader and the grouped query in
            // szRenvQryRegrptFromCpa, so any condition added here changes both report paths.
            string szReturn = "";

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                // The entity filter here uses the entity of the collaborator concerned, not the
                // entity of the client file.
                szReturn = szReturn + "codeEntiteCollConcerne = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
            }

            // Client-file codes come from the view's codeDossier column. The value 2 and value 3
            // choices behave as in the budget filter.
            switch (strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier)
            {
                case 2:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "codeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
                    }
                    break;
                case 3:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "codeDossier >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, false);
                    }
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "codeDossier <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, false);
                    }
                    break;
            }

            // The contact filter applies only when the choice is 2. It compares a record number,
            // so the value is written through szRenvNbreSQLInteger, without quotes.
            if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.viGrpContactFrm == 2)
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vlNoEnregContactEvtActFrm))
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + "cpaNoEnregCpc = " + ClassesDAO.Library.szRenvNbreSQLInteger(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vlNoEnregContactEvtActFrm, false);
                }
            }

            // The emitting collaborator is filtered for both kinds. The concerned-collaborator
            // filter sits inside the Evenment and Activity cases below instead.
            if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.viGrpCollaboEmetteurFrm == 2)
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszCodeCollaborateurEmetteurFrm))
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + "codeCollaboEmetteur = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszCodeCollaborateurEmetteurFrm, false);
                }
            }

            if (!strEspaceExpertArg.bPeriodePcdte)
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut))
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    // The date column is taken from strFieldNameForRptEE, so the same filter works
                    // on whichever date field the view exposes.
                    szReturn = szReturn + strEspaceExpertArg.strFieldNameForRptEE.szFieldNameDateActEvt + " >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                }
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin))
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + strEspaceExpertArg.strFieldNameForRptEE.szFieldNameDateActEvt + " <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                }
            }
            else
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.vPerPcdteDateDeb))
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + strEspaceExpertArg.strFieldNameForRptEE.szFieldNameDateActEvt + " >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEspaceExpertArg.vPerPcdteDateDeb, false);
                }
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.vPerPcdteDateFin))
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + strEspaceExpertArg.strFieldNameForRptEE.szFieldNameDateActEvt + " <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEspaceExpertArg.vPerPcdteDateFin, false);
                }
            }

            // The origin decides which extra conditions apply. Each case first fixes the activity
            // flag, so one call selects only events or only activities.
            switch (enumOrigDataRptEEArg)
            {
                case ConstantsTypes.EnumOrigDataRptEE.Evenment:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    // Events are the rows whose activity flag is false or null.
                    szReturn = szReturn + "IsNull(cpaEstActivity, 0) = ";
                    szReturn = szReturn + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                    // For events, the concerned collaborator is a plain And condition. Activities
                    // handle the same choice inside the PUBLIC rule further down.
                    if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.viGrpCollaboConcerneFrm == 2)
                    {
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszCodeCollaborateurConcerneFrm))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                            szReturn = szReturn + "codeCollaboConcerne = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszCodeCollaborateurConcerneFrm, false);
                        }
                    }

                    // Status, direction, type and priority each add an equality only when a value
                    // was entered, so any combination of them can be left open.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszEvtStatutFrm))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "cpaStatutEvt = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszEvtStatutFrm, false);
                    }

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszEvtSensFrm))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "cpaSensEvt = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszEvtSensFrm, false);
                    }

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszEvtTypeFrm))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        // The event type filter compares against the product code column.
                        szReturn = szReturn + "prdCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszEvtTypeFrm, false);
                    }

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszEvtPrioriteFrm))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "cpaPrioriteEvt = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszEvtPrioriteFrm, false);
                    }

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszEvtTexteLibreFrm))
                    {
                        string szClauseContenuLibreTemp = "(";
                        // The free text is escaped by szFormateChaineSQL and wrapped in % on both
                        // sides, so it matches anywhere in any of the four text columns.
                        szClauseContenuLibreTemp = szClauseContenuLibreTemp + "cpaDescriptionSujet like '%" + ClassesDAO.Library.szFormateChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszEvtTexteLibreFrm, false) + "%'";
                        szClauseContenuLibreTemp = szClauseContenuLibreTemp + Strings.Space(1) + "Or" + Strings.Space(1);
                        szClauseContenuLibreTemp = szClauseContenuLibreTemp + "cpaNotesContenu like '%" + ClassesDAO.Library.szFormateChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszEvtTexteLibreFrm, false) + "%'";
                        szClauseContenuLibreTemp = szClauseContenuLibreTemp + Strings.Space(1) + "Or" + Strings.Space(1);
                        szClauseContenuLibreTemp = szClauseContenuLibreTemp + "cpaSuiteADonnerEvt like '%" + ClassesDAO.Library.szFormateChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszEvtTexteLibreFrm, false) + "%'";
                        szClauseContenuLibreTemp = szClauseContenuLibreTemp + Strings.Space(1) + "Or" + Strings.Space(1);
                        szClauseContenuLibreTemp = szClauseContenuLibreTemp + "cpaComplementInformation like '%" + ClassesDAO.Library.szFormateChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszEvtTexteLibreFrm, false) + "%'";
                        szClauseContenuLibreTemp = szClauseContenuLibreTemp + ")";
                        // The whole Or group is wrapped in parentheses, so it joins the other
                        // conditions as one And term and does not widen the selection.
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + szClauseContenuLibreTemp;
                    }

                    break;

                // Activities are the rows whose null-safe activity flag equals the value given for
                // true.
                case ConstantsTypes.EnumOrigDataRptEE.Activity:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + "IsNull(cpaEstActivity, 0) = ";
                    szReturn = szReturn + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszActTypeFrm))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "prdCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszActTypeFrm, false);
                    }

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszActCategorieTypeFrm))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + "cpaCategoryAct = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszActCategorieTypeFrm, false);
                    }

                    // For activities the free text is looked up in only two columns, subject and
                    // additional information, instead of the four used for events.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszActTexteLibreFrm))
                    {
                        string szClauseContenuLibreTemp = "(";
                        szClauseContenuLibreTemp = szClauseContenuLibreTemp + "cpaDescriptionSujet like '%" + ClassesDAO.Library.szFormateChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszActTexteLibreFrm, false) + "%'";
                        szClauseContenuLibreTemp = szClauseContenuLibreTemp + Strings.Space(1) + "Or" + Strings.Space(1);
                        szClauseContenuLibreTemp = szClauseContenuLibreTemp + "cpaComplementInformation like '%" + ClassesDAO.Library.szFormateChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszActTexteLibreFrm, false) + "%'";
                        szClauseContenuLibreTemp = szClauseContenuLibreTemp + ")";
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                        szReturn = szReturn + szClauseContenuLibreTemp;
                    }

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    // PUBLIC activities with no linked contact are always kept, whatever
                    // collaborator is chosen. The other categories, including a null category
                    // through IsNull with '', must match the collaborator when one is given.
                    szReturn = szReturn + "((cpaCategoryAct = 'PUBLIC' And cpaRefGuidCpc Is Null) Or ";
                    // This inner group starts with the non-PUBLIC test. The collaborator test,
                    // when present, is appended inside it, so it applies only to non-PUBLIC
                    // categories.
                    string szClauseContenuLibreTemp2 = "(IsNull(cpaCategoryAct, '') <> 'PUBLIC'";
                    if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.viGrpCollaboConcerneFrm == 2)
                    {
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszCodeCollaborateurConcerneFrm))
                        {
                            // The clause text is already non-empty at this point, so this call
                            // joins the collaborator test onto the category test with And.
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseContenuLibreTemp2);
                            szClauseContenuLibreTemp2 = szClauseContenuLibreTemp2 + "codeCollaboConcerne = " + ClassesDAO.Library.szRenvChaineSQL(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszCodeCollaborateurConcerneFrm, false);
                        }
                    }
                    // The two closing parentheses close the inner group and then the outer Or
                    // group opened above.
                    szReturn = szReturn + szClauseContenuLibreTemp2 + "))";
                    break;

                // With All, neither the activity flag nor the concerned-collaborator filter is
                // added, because both live inside the Evenment and Activity cases.
                case ConstantsTypes.EnumOrigDataRptEE.All:
                    break;
            }

            // The caller adds the Where keyword when this text is not empty. With no filter
            // entered and origin All, it can be empty.
            return szReturn;
        }




        /// <summary>
        /// The minutes column of the view goes to the current or previous column that matches the
        /// source kind. Any other origin writes nothing.
        /// </summary>
        private void RensPeriodesOnTeeFromCpa(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg
            , BillingDAO.ConstantsTypes.EnumOrigDataRptEE enumOrigDataRptEEArg)
        {
            // Unlike the budget and time-spent loaders, the hour-and-minute text here is written
            // on the previous-period pass, while the current pass writes minutes only. Both passes
            // read the minutes column named in strFieldNameForRptEE.
            if (!strEspaceExpertArg.bPeriodePcdte)
                switch (enumOrigDataRptEEArg)
                {
                    case ConstantsTypes.EnumOrigDataRptEE.Evenment:
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDureeMinutesTotal_Evt", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCpaNombreMinutes);
                        break;
                    case ConstantsTypes.EnumOrigDataRptEE.Activity:
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDureeMinutesTotal_Activity", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCpaNombreMinutes);
                        break;
                }
            else
                switch (enumOrigDataRptEEArg)
                {
                    case ConstantsTypes.EnumOrigDataRptEE.Evenment:
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDureeMinutesTotalPcdte_Evt", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCpaNombreMinutes);
                        // Minutes are read as a whole number and null becomes 0 before formatting,
                        // so no double-to-integer rounding step is needed here.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeHeureMinuteLigne_Evt", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCpaNombreMinutes)), false, null));
                        break;
                    case ConstantsTypes.EnumOrigDataRptEE.Activity:
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDureeMinutesTotalPcdte_Activity", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCpaNombreMinutes);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeHeureMinuteLigne_Activity", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCpaNombreMinutes)), false, null));
                        break;
                }
        }




        /// <summary>
        /// Each activity or event row becomes one raw row. The label is cut to 100 characters, in
        /// the same way as for time spent.
        /// </summary>
        private void RemplirTeeFromCpaWithoutRegrpt
            (ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg
            , BillingDAO.ConstantsTypes.EnumOrigDataRptEE enumOrigDataRptEEArg)
        {
            bool bFinBcle;
            string szSQLTemp;
            // The filter depends on both bPeriodePcdte and the origin, so the activity and event
            // calls of one pass each build their own clause.
            string szClauseWhereTempRemplirTee01ForCpa = szRenvClauseWhereTempEspaceExpert01ForCpa(ref strEspaceExpertArg, enumOrigDataRptEEArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEspaceExpertArg.strRcdDestTee, strEspaceExpertArg.strArg);

            // Every column is read from viewC_PE_Activity101, and the copies below reach them
            // through the names held in strFieldNameForRptEE rather than fixed names.
            szSQLTemp = "Select * From viewC_PE_Activity101";
            if (Strings.Len(szClauseWhereTempRemplirTee01ForCpa) > 0)
            {
                szSQLTemp = szSQLTemp + Strings.Space(1) + "Where" + Strings.Space(1) + szClauseWhereTempRemplirTee01ForCpa;
            }
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEspaceExpertArg.rcdTeeOrig, szSQLTemp, strEspaceExpertArg.strArg);

            if (strEspaceExpertArg.rcdTeeOrig.RecordCount > 0)
            {
                strEspaceExpertArg.rcdTeeOrig.MoveFirst();
                bFinBcle = false;
                do
                {
                    // The EOF test comes first here, unlike in the other loaders, but the effect
                    // is the same: the loop ends at the first EOF and otherwise writes and
                    // advances.
                    if (strEspaceExpertArg.rcdTeeOrig.EOF)
                        bFinBcle = true;
                    else
                    {
                        RensEnteteTeeDonnee(ref strEspaceExpertArg);

                        // The entity written here is the entity of the collaborator concerned,
                        // which matches the entity column used by the filter.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeEntite", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCodeEntiteCollConcerne);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeLibelleEntite", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameNomEntiteCollConcerne);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeCollabo", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCodeCollaboConcerne);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeLibelleCollabo", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameNomCollaboConcerne);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeDossier", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCodeDossier);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeLibelleDossier", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameNomDossier);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeNoEnregPrd", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNamePrdNoEnreg);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeProduit", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNamePrdCodeProduit);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeLibelleProduit", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNamePrdLibelleProduit);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDateLigne", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameDateActEvt);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeLibelleLigne", Strings.Mid(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCpaDescriptionSujet), 1, 100));

                        // Minutes are written after the common fields and before the commit,
                        // because RensDernFieldsTeeDonneeBrutesAndUpdateRcd commits the pending
                        // row.
                        RensPeriodesOnTeeFromCpa(ref strEspaceExpertArg, enumOrigDataRptEEArg);
                        RensDernFieldsTeeDonneeBrutesAndUpdateRcd(ref strEspaceExpertArg);

                        strEspaceExpertArg.rcdTeeOrig.MoveNext();
                    }
                } while (!(bFinBcle == true));
            }
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEspaceExpertArg.strRcdDestTee, strEspaceExpertArg.strArg);
            strEspaceExpertArg.rcdTeeOrig.Close();
        }




        /// <summary>
        /// All updates share the filter for this application code. It ends with "And" so each query
        /// adds its own conditions directly.
        /// </summary>
        private void RensLibelleTempEspaceExpert01(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg)
        {
            string szClauseWhereTemp;
            string szSQLTemp;
            int lCpteur = 0;

            // WithoutValue is passed for the display flag, so each update reaches both raw and
            // grouped rows of this application code.
            szClauseWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempEspaceExpert01(strEspaceExpertArg.strArg, "TempEspaceExpert01", strEspaceExpertArg.szCodeAppliForTee, ConstantsTypes.EnumValueFieldTeeAfficher.WithoutValue);
            szClauseWhereTemp = szClauseWhereTemp + Strings.Space(1) + "And" + Strings.Space(1);

            // lCpteur only numbers the update steps for the progress text. The first shown value
            // is 1, and the optional steps shift the numbers that follow.
            lCpteur = lCpteur + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteur));
            szSQLTemp = "UPDATE TempEspaceExpert01 ";
            // These lookups use SQL Server's UPDATE ... FROM form with the join condition in the
            // Where clause. Rows with no matching master record are simply not updated.
            szSQLTemp = szSQLTemp + "Set TempEspaceExpert01.teeLibelleEntite = Dossiers.dosNomDossier ";
            szSQLTemp = szSQLTemp + " From TempEspaceExpert01, Dossiers ";
            szSQLTemp = szSQLTemp + szClauseWhereTemp;
            // The entity label is looked up in Dossiers, matching on the entity code as a
            // client-file code. Labels that are already set are not overwritten.
            szSQLTemp = szSQLTemp + "TempEspaceExpert01.teeCodeEntite = Dossiers.dosCodeDossier And ";
            szSQLTemp = szSQLTemp + "TempEspaceExpert01.teeLibelleEntite Is Null And ";
            szSQLTemp = szSQLTemp + "TempEspaceExpert01.teeCodeEntite Is Not Null";
            // Errors are neither shown in a dialog nor allowed to end the program, according to
            // the two No flags given on every update.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLTemp, strEspaceExpertArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            lCpteur = lCpteur + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteur));
            szSQLTemp = "UPDATE TempEspaceExpert01 ";
            szSQLTemp = szSQLTemp + "Set TempEspaceExpert01.teeLibelleProduit = Produits.prdLibelleProduit ";
            szSQLTemp = szSQLTemp + " From TempEspaceExpert01, Produits ";
            szSQLTemp = szSQLTemp + szClauseWhereTemp;
            // The product label is matched on the product record number, while the extra condition
            // requires a non-null product code. A row with a number but no code is skipped by this
            // step.
            szSQLTemp = szSQLTemp + "(TempEspaceExpert01.teeNoEnregPrd = Produits.prdNoEnreg) And ";
            szSQLTemp = szSQLTemp + "TempEspaceExpert01.teeLibelleProduit Is Null And ";
            szSQLTemp = szSQLTemp + "TempEspaceExpert01.teeCodeProduit Is Not Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLTemp, strEspaceExpertArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            lCpteur = lCpteur + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteur));
            szSQLTemp = "UPDATE TempEspaceExpert01 ";
            // The order matters here. The master table is tried first, then the code is used in
            // place of the label, and only after that is the fixed text applied.
            szSQLTemp = szSQLTemp + "Set TempEspaceExpert01.teeLibelleProduit = TempEspaceExpert01.teeCodeProduit ";
            szSQLTemp = szSQLTemp + szClauseWhereTemp;
            szSQLTemp = szSQLTemp + "TempEspaceExpert01.teeLibelleProduit Is Null And ";
            szSQLTemp = szSQLTemp + "TempEspaceExpert01.teeCodeProduit Is Not Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLTemp, strEspaceExpertArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // The fixed text applies only when bRensActiviteInconnue is set.
            // ChargerStruEspaceExpert sets it in every report type it handles.
            if (strEspaceExpertArg.bRensActiviteInconnue)
            {
                lCpteur = lCpteur + 1;
                ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteur));
                szSQLTemp = "UPDATE TempEspaceExpert01 ";
                // This runs after the code fallback, so it only reaches rows where both label and
                // code are null.
                szSQLTemp = szSQLTemp + "Set TempEspaceExpert01.teeLibelleProduit = 'Activité inconnue' ";
                szSQLTemp = szSQLTemp + szClauseWhereTemp;
                szSQLTemp = szSQLTemp + "TempEspaceExpert01.teeLibelleProduit Is Null";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLTemp, strEspaceExpertArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }

            lCpteur = lCpteur + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteur));
            szSQLTemp = "UPDATE TempEspaceExpert01 ";
            // Client-file labels are looked up by code in Dossiers. Rows from time spent and
            // activities already carry a label and are skipped by the Is Null test.
            szSQLTemp = szSQLTemp + "Set TempEspaceExpert01.teeLibelleDossier = Dossiers.dosNomDossier ";
            szSQLTemp = szSQLTemp + " From TempEspaceExpert01, Dossiers ";
            szSQLTemp = szSQLTemp + szClauseWhereTemp;
            szSQLTemp = szSQLTemp + "(TempEspaceExpert01.teeCodeDossier = Dossiers.dosCodeDossier) And ";
            szSQLTemp = szSQLTemp + "TempEspaceExpert01.teeLibelleDossier Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLTemp, strEspaceExpertArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);


            lCpteur = lCpteur + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteur));
            szSQLTemp = "UPDATE TempEspaceExpert01 ";
            // Unlike the product fallback, this copy does not require a non-null code. Rows
            // without a code stay null and are then caught by the step below.
            szSQLTemp = szSQLTemp + "Set TempEspaceExpert01.teeLibelleDossier = TempEspaceExpert01.teeCodeDossier ";
            szSQLTemp = szSQLTemp + szClauseWhereTemp;
            szSQLTemp = szSQLTemp + "TempEspaceExpert01.teeLibelleDossier Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLTemp, strEspaceExpertArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            if (strEspaceExpertArg.bRensDossierInconnu)
            {
                lCpteur = lCpteur + 1;
                ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteur));
                szSQLTemp = "UPDATE TempEspaceExpert01 ";
                szSQLTemp = szSQLTemp + "Set TempEspaceExpert01.teeLibelleDossier = 'Dossier inconnu' ";
                szSQLTemp = szSQLTemp + szClauseWhereTemp;
                szSQLTemp = szSQLTemp + "TempEspaceExpert01.teeLibelleDossier Is Null";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLTemp, strEspaceExpertArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }


            lCpteur = lCpteur + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteur));
            szSQLTemp = "UPDATE TempEspaceExpert01 ";
            // Collaborator labels are looked up by code in Collaborateurs. When no row matches,
            // the code is copied in place of the label by the step below.
            szSQLTemp = szSQLTemp + "Set TempEspaceExpert01.teeLibelleCollabo = Collaborateurs.colNomCollabo ";
            szSQLTemp = szSQLTemp + " From TempEspaceExpert01, Collaborateurs ";
            szSQLTemp = szSQLTemp + szClauseWhereTemp;
            szSQLTemp = szSQLTemp + "(TempEspaceExpert01.teeCodeCollabo = Collaborateurs.colCodeCollabo) And ";
            szSQLTemp = szSQLTemp + "TempEspaceExpert01.teeLibelleCollabo Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLTemp, strEspaceExpertArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            lCpteur = lCpteur + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteur));
            szSQLTemp = "UPDATE TempEspaceExpert01 ";
            // This fallback has no condition on the code either. A row whose collaborator code is
            // null keeps a null label, since no fixed text is applied for collaborators.
            szSQLTemp = szSQLTemp + "Set TempEspaceExpert01.teeLibelleCollabo = TempEspaceExpert01.teeCodeCollabo ";
            szSQLTemp = szSQLTemp + szClauseWhereTemp;
            szSQLTemp = szSQLTemp + "TempEspaceExpert01.teeLibelleCollabo Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLTemp, strEspaceExpertArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            lCpteur = lCpteur + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteur));
            szSQLTemp = "UPDATE TempEspaceExpert01 ";
            // The line label falls back to the activity label, so this step must run after every
            // product label step above.
            szSQLTemp = szSQLTemp + "Set TempEspaceExpert01.teeLibelleLigne = TempEspaceExpert01.teeLibelleProduit ";
            szSQLTemp = szSQLTemp + szClauseWhereTemp;
            szSQLTemp = szSQLTemp + "TempEspaceExpert01.teeLibelleLigne Is Null";
            // After this step every row with a product label also has a line label. Rows that
            // already had their own label, such as time spent or activity subjects, keep it.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLTemp, strEspaceExpertArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }




        private void RemplirTeeDonneesBrutesWithoutRegrpt(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg)
        {
            // The current pass always runs. The previous pass runs only when both derived bounds
            // exist, and it reuses the same selections with the period flag set.
            strEspaceExpertArg.bPeriodePcdte = false;
            // The four source flags are independent, so any mix of sources can be loaded. All
            // their rows share the table and differ only by the columns they fill.
            if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.bSelBudgetsPlanningsFrm)
                RemplirTeeWithTac(ref strEspaceExpertArg);
            if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.bSelTempsPassesFrm)
                RemplirTeeWithPro(ref strEspaceExpertArg);
            if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.bSelActivitesFrm)
                RemplirTeeFromCpaWithoutRegrpt(ref strEspaceExpertArg, BillingDAO.ConstantsTypes.EnumOrigDataRptEE.Activity);
            if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.bSelEvenementFrm)
                RemplirTeeFromCpaWithoutRegrpt(ref strEspaceExpertArg, BillingDAO.ConstantsTypes.EnumOrigDataRptEE.Evenment);


            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.vPerPcdteDateDeb)) && !(ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.vPerPcdteDateFin)))
            {
                // The flag is not reset once this pass ends. Rows written later in the same fill,
                // including the grouped rows, take teePeriodePcdte from its value at that point.
                strEspaceExpertArg.bPeriodePcdte = true;
                if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.bSelBudgetsPlanningsFrm)
                    RemplirTeeWithTac(ref strEspaceExpertArg);
                if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.bSelTempsPassesFrm)
                    RemplirTeeWithPro(ref strEspaceExpertArg);
                if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.bSelActivitesFrm)
                    RemplirTeeFromCpaWithoutRegrpt(ref strEspaceExpertArg, BillingDAO.ConstantsTypes.EnumOrigDataRptEE.Activity);
                if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.bSelEvenementFrm)
                    RemplirTeeFromCpaWithoutRegrpt(ref strEspaceExpertArg, BillingDAO.ConstantsTypes.EnumOrigDataRptEE.Evenment);
            }

            // Labels are filled on the raw rows now, so grouping on Activite and LibelleLigne sees
            // the fallback labels rather than nulls.
            RensLibelleTempEspaceExpert01(ref strEspaceExpertArg);
        }




        /// <summary>
        /// Only activities and events are loaded in grouped mode. Budgets and time spent are not
        /// read for report type 9.
        /// </summary>
        private void RemplirTeeDonneesBrutesWithRegrpt(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg)
        {
            // In grouped mode each source query is already grouped by the ruptures that
            // ChargerStruEspaceExpert loaded with view field names just before.
            strEspaceExpertArg.bPeriodePcdte = false;
            if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.bSelActivitesFrm)
                RemplirTeeFromCpaWithRegrpt(ref strEspaceExpertArg, BillingDAO.ConstantsTypes.EnumOrigDataRptEE.Activity);
            if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.bSelEvenementFrm)
                RemplirTeeFromCpaWithRegrpt(ref strEspaceExpertArg, BillingDAO.ConstantsTypes.EnumOrigDataRptEE.Evenment);


            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.vPerPcdteDateDeb)) && !(ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.vPerPcdteDateFin)))
            {
                strEspaceExpertArg.bPeriodePcdte = true;
                if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.bSelActivitesFrm)
                    RemplirTeeFromCpaWithRegrpt(ref strEspaceExpertArg, BillingDAO.ConstantsTypes.EnumOrigDataRptEE.Activity);
                if (strEspaceExpertArg.strFiltrePrcp01.strWhEE.bSelEvenementFrm)
                    RemplirTeeFromCpaWithRegrpt(ref strEspaceExpertArg, BillingDAO.ConstantsTypes.EnumOrigDataRptEE.Evenment);
            }

            // This label pass works on the pre-grouped rows inserted by
            // RemplirTeeFromCpaWithRegrpt, in the same way as for the row-by-row loaders.
            RensLibelleTempEspaceExpert01(ref strEspaceExpertArg);
        }








        /// <summary>
        /// Returns the comma-separated key columns of the first lNbreRuptArg ruptures, in list
        /// order. For type 1 with the temporary-table origin and 2 ruptures this gives
        /// teeCodeCollabo, teeLibelleProduit, teeCodeProduit, teeNoEnregPrd.
        /// </summary>
        private string szRenvListeFieldsRegrp(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg, int lNbreRuptArg)
        {
            bool bFinBcle, bFinBcle2;
            int lIndexPlusUnTemp, lIndex;
            string szReturn = "";

            lIndex = 0;
            bFinBcle = false;
            do
            {
                // The loop stops at whichever is smaller, the number of ruptures requested or
                // lNbreTypeRegrp. Ruptures are taken in list order, so the first rupture loaded is
                // the outermost grouping.
                if (lIndex < strEspaceExpertArg.lNbreTypeRegrp && lIndex < lNbreRuptArg)
                {
                    // The inner loop walks one rupture's field list from its first column up to
                    // lNbreFields, adding a comma before every name except the first of the whole
                    // list.
                    lIndexPlusUnTemp = 0;
                    bFinBcle2 = false;
                    do
                    {
                        if (lIndexPlusUnTemp < strEspaceExpertArg.strTabStruFieldsRegrptActEvt[lIndex].lNbreFields)
                        {
                            if (Strings.Len(szReturn) != 0)
                            {
                                szReturn = szReturn + ", ";
                            }
                            szReturn = szReturn + strEspaceExpertArg.strTabStruFieldsRegrptActEvt[lIndex].szTabFields[lIndexPlusUnTemp];
                            lIndexPlusUnTemp = lIndexPlusUnTemp + 1;
                        }
                        else
                            bFinBcle2 = true;

                    } while (!(bFinBcle2 == true));

                    // These flags tell the row writers which key columns exist in the grouped
                    // recordset. They are only ever set to true here and are reset only in
                    // RemplirEtatsEspaceExpert.
                    if (strEspaceExpertArg.strTabStruFieldsRegrptActEvt[lIndex].szNameRupture == "Dossier")
                        strEspaceExpertArg.bFieldDossier = true;
                    if (strEspaceExpertArg.strTabStruFieldsRegrptActEvt[lIndex].szNameRupture == "Collabo")
                        strEspaceExpertArg.bFieldCollabo = true;
                    if (strEspaceExpertArg.strTabStruFieldsRegrptActEvt[lIndex].szNameRupture == "Activite")
                        strEspaceExpertArg.bFieldActivite = true;
                    if (strEspaceExpertArg.strTabStruFieldsRegrptActEvt[lIndex].szNameRupture == "LibelleLigne")
                        strEspaceExpertArg.bFieldLibelleLigne = true;
                    if (strEspaceExpertArg.strTabStruFieldsRegrptActEvt[lIndex].szNameRupture == "DateLigne")
                        strEspaceExpertArg.bFieldDateLigne = true;

                    lIndex = lIndex + 1;
                }
                else
                    bFinBcle = true;
            } while (!(bFinBcle == true));
            return szReturn;
        }




        private string szRenvQryRegrptTee(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg, int lNbreRuptArg)
        {
            // Used by both the grouping pass, with every rupture, and each sub-total level. The
            // same select feeds RegrouperLignesTee and TotaliserSousTotauxTee.
            string szReturn;
            // With zero ruptures the select has no key columns and no Group By, so a single row
            // holds the overall sums.
            if (lNbreRuptArg != 0)
            {
                // The field list is built twice, once for the select and once for the Group By.
                // Both calls must return the same list, and each call also sets the bField flags
                // as a side effect.
                szReturn = "Select " + szRenvListeFieldsRegrp(ref strEspaceExpertArg, lNbreRuptArg) + ", ";
            }
            else
                szReturn = "Select ";

            // Each source keeps its own summed column, current and previous, so later code can
            // combine them in different ways without reading the rows again.
            szReturn = szReturn + "Sum(teeSommeRegrptActivites) As somRegrptActivites";
            szReturn = szReturn + ", Sum(teeSommeRegrptActivitesPcdte) As somRegrptActivitesPcdte";

            szReturn = szReturn + ", Sum(teeDureeMinutesTotal_PRIBEREL) as somDureeMinutesTotal_PRIBEREL";
            szReturn = szReturn + ", Sum(teeDureeMinutesTotal_Activity) as somDureeMinutesTotal_Activity";
            szReturn = szReturn + ", Sum(teeDureeMinutesTotal_Evt) as somDureeMinutesTotal_Evt";
            szReturn = szReturn + ", Sum(teeDureeMinutesTotal_Prod) as somDureeMinutesTotal_Prod";

            szReturn = szReturn + ", Sum(teeDureeMinutesTotalPcdte_PRIBEREL) as somDureeMinutesTotalPcdte_PRIBEREL";
            szReturn = szReturn + ", Sum(teeDureeMinutesTotalPcdte_Activity) as somDureeMinutesTotalPcdte_Activity";
            szReturn = szReturn + ", Sum(teeDureeMinutesTotalPcdte_Evt) as somDureeMinutesTotalPcdte_Evt";
            szReturn = szReturn + ", Sum(teeDureeMinutesTotalPcdte_Prod) as somDureeMinutesTotalPcdte_Prod";

            szReturn = szReturn + " From TempEspaceExpert01";
            // The helper's text is appended straight after the table name and is followed by And,
            // so it supplies the Where keyword and the application-code condition itself.
            szReturn = szReturn + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempEspaceExpert01(strEspaceExpertArg.strArg, "TempEspaceExpert01", strEspaceExpertArg.szCodeAppliForTee, ConstantsTypes.EnumValueFieldTeeAfficher.WithoutValue);
            // Sums are taken only from raw rows. Without this filter the grouped rows inserted by
            // RegrouperLignesTee would be added to the sub-totals a second time.
            szReturn = szReturn + " And IsNull(TempEspaceExpert01.teeDonneeBrute, 0) = ";
            szReturn = szReturn + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

            // The teePeriodePcdte filter applies only during the grouping pass and only when the
            // report details by date. In that case previous-period raw rows do not produce grouped
            // lines of their own. During the sub-total passes the flag is false and both periods
            // are summed.
            if (strEspaceExpertArg.bRegrouperLignesTee && strEspaceExpertArg.strFiltrePrcp01.strWhEE.bDetailDateEtatsFrm)
            {
                szReturn = szReturn + " And IsNull(TempEspaceExpert01.teePeriodePcdte, 0) = ";
                szReturn = szReturn + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            }

            // Group By repeats the same field list as the select, which SQL Server requires for
            // every non-aggregated column.
            if (lNbreRuptArg != 0)
                szReturn = szReturn + " Group By " + szRenvListeFieldsRegrp(ref strEspaceExpertArg, lNbreRuptArg);

            return szReturn;
        }




        /// <summary>
        /// Builds the update filter for the group the cursor of rcdTeeOrig is on. The sub-total
        /// update must therefore run before MoveNext. With zero ruptures only the common filter
        /// remains, so the grand total reaches every row of this application code.
        /// </summary>
        private string szRenvWhereRuptSousTotal(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg, ref int lNbreRuptArg)
        {
            bool bFinBcle, bFinBcle2;
            int lIndexPlusUnTemp, lIndex;

            // The update target starts from the common filter on TempEspaceExpert01 for this
            // application code. It carries no teeDonneeBrute condition, so raw rows and grouped
            // rows with the same key values are both updated.
            string szReturn = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempEspaceExpert01(strEspaceExpertArg.strArg, "TempEspaceExpert01", strEspaceExpertArg.szCodeAppliForTee, ConstantsTypes.EnumValueFieldTeeAfficher.WithoutValue);
            if (lNbreRuptArg != 0)
            {

                lIndex = 0;
                bFinBcle = false;
                do
                {
                    // The same bounds as in szRenvListeFieldsRegrp are used, so the filter covers
                    // exactly the ruptures that made up the current grouping level.
                    if (lIndex < strEspaceExpertArg.lNbreTypeRegrp && lIndex < lNbreRuptArg)
                    {
                        // Matching starts at the second field of each rupture, not the first.
                        // One-field ruptures (Collabo, Dossier, DateLigne, LibelleLigne) therefore
                        // add no condition. Activite adds conditions on its code and record-number
                        // fields but not on its label.
                        lIndexPlusUnTemp = 1;
                        bFinBcle2 = false;
                        do
                        {
                            if (lIndexPlusUnTemp < strEspaceExpertArg.strTabStruFieldsRegrptActEvt[lIndex].lNbreFields)
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                                string szFieldNameTemp = strEspaceExpertArg.strTabStruFieldsRegrptActEvt[lIndex].szTabFields[lIndexPlusUnTemp];
                                // When the group value is null the operator becomes "Is" instead
                                // of "=". The text that follows is still produced by the formatter
                                // chosen by the field type below.
                                if (ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strEspaceExpertArg.rcdTeeOrig, szFieldNameTemp))
                                {
                                    szReturn = szReturn + szFieldNameTemp + " Is ";
                                }
                                else
                                    szReturn = szReturn + szFieldNameTemp + " = ";
                                // Only date, integer and varchar types get a value appended after
                                // the operator. The column type comes from the grouped recordset
                                // that is currently open.
                                switch (strEspaceExpertArg.rcdTeeOrig.Fields[szFieldNameTemp].Type)
                                {
                                    // The three date types share one branch, and the value is read
                                    // with the null-safe date getter before it is formatted for
                                    // SQL Server.
                                    case DataTypeEnum.adDate:
                                    case DataTypeEnum.adDBDate:
                                    case DataTypeEnum.adDBTimeStamp:
                                        szReturn += ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, szFieldNameTemp), false);
                                        break;
                                    // Integer fields such as the product record number are written
                                    // unquoted through szRenvNbreSQLInteger.
                                    case DataTypeEnum.adInteger:
                                        szReturn += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, szFieldNameTemp), false);
                                        break;
                                    // Text fields are quoted through szRenvChaineSQL, using the
                                    // null-safe string getter.
                                    case DataTypeEnum.adVarChar:
                                    case DataTypeEnum.adVarWChar:
                                        szReturn += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, szFieldNameTemp), false);
                                        break;
                                }
                                lIndexPlusUnTemp = lIndexPlusUnTemp + 1;
                            }
                            else
                                bFinBcle2 = true;

                        } while (!(bFinBcle2 == true));

                        lIndex = lIndex + 1;
                    }
                    else
                        bFinBcle = true;
                } while (!(bFinBcle == true));
            }
            return szReturn;
        }




        /// <summary>
        /// One displayed row is inserted per group of raw rows. Only the key columns present in the
        /// grouping are copied, and the others stay null until labels are filled.
        /// </summary>
        private void RegrouperLignesTee(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg)
        {
            // Grouping reads the raw rows of the table and writes grouped rows into the same
            // table, so the destination is reset before the grouping query opens rcdTeeOrig.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEspaceExpertArg.strRcdDestTee, strEspaceExpertArg.strArg);

            bool bFinBcle;
            // The grouping uses every rupture, so each inserted row stands for the finest group.
            // The coarser levels are handled later as sub-totals.
            string szSQLTemp = szRenvQryRegrptTee(ref strEspaceExpertArg, strEspaceExpertArg.lNbreTypeRegrp);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEspaceExpertArg.rcdTeeOrig, szSQLTemp, strEspaceExpertArg.strArg);

            if (strEspaceExpertArg.rcdTeeOrig.RecordCount > 0)
            {
                strEspaceExpertArg.rcdTeeOrig.MoveFirst();
                bFinBcle = false;
                do
                {
                    if (!strEspaceExpertArg.rcdTeeOrig.EOF)
                    {

                        // The header gives grouped rows record numbers that continue after the
                        // last raw row, because lNoEnregTee is not reset between loading and
                        // grouping.
                        RensEnteteTeeDonnee(ref strEspaceExpertArg);

                        // The flags were set by szRenvListeFieldsRegrp while this query was built,
                        // so a key column is copied only when the grouped recordset actually
                        // contains it.
                        if (strEspaceExpertArg.bFieldCollabo == true)
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeCollabo", strEspaceExpertArg.rcdTeeOrig, "teeCodeCollabo");
                        if (strEspaceExpertArg.bFieldDossier == true)
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeDossier", strEspaceExpertArg.rcdTeeOrig, "teeCodeDossier");

                        if (strEspaceExpertArg.bFieldActivite == true)
                        {
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeLibelleProduit", strEspaceExpertArg.rcdTeeOrig, "teeLibelleProduit");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeProduit", strEspaceExpertArg.rcdTeeOrig, "teeCodeProduit");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeNoEnregPrd", strEspaceExpertArg.rcdTeeOrig, "teeNoEnregPrd");
                        }

                        if (strEspaceExpertArg.bFieldLibelleLigne == true)
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeLibelleLigne", strEspaceExpertArg.rcdTeeOrig, "teeLibelleLigne");
                        if (strEspaceExpertArg.bFieldDateLigne == true)
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDateLigne", strEspaceExpertArg.rcdTeeOrig, "teeDateLigne");

                        // The two counts are copied as summed from the raw rows, current and
                        // previous. Only grouped activity and event loads fill them, so other
                        // sources add nothing here.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeSommeRegrptActivites", strEspaceExpertArg.rcdTeeOrig, "somRegrptActivites");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeSommeRegrptActivitesPcdte", strEspaceExpertArg.rcdTeeOrig, "somRegrptActivitesPcdte");

                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDureeMinutesTotal_PRIBEREL", strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_PRIBEREL");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDureeMinutesTotal_Activity", strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_Activity");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDureeMinutesTotal_Evt", strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_Evt");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDureeMinutesTotal_Prod", strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_Prod");

                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDureeMinutesTotalPcdte_PRIBEREL", strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotalPcdte_PRIBEREL");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDureeMinutesTotalPcdte_Activity", strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotalPcdte_Activity");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDureeMinutesTotalPcdte_Evt", strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotalPcdte_Evt");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDureeMinutesTotalPcdte_Prod", strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotalPcdte_Prod");

                        // One hour-and-minute text per source is written from the summed current
                        // minutes, each rounded to whole minutes before formatting.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeHeureMinuteLigne_PRIBEREL"
                            , ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_PRIBEREL"))), false, null));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeHeureMinuteLigne_Activity"
                            , ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_Activity"))), false, null));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeHeureMinuteLigne_Evt"
                            , ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_Evt"))), false, null));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeHeureMinuteLigne_Prod"
                            , ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_Prod"))), false, null));

                        // These are the same totals as in the sub-total pass, computed here for
                        // each grouped line. Prod stays out of both sides, so the gap compares
                        // budgets, activities and events only. For example, current 210 and
                        // previous 200 give a gap of +10 minutes.
                        double lNbreMinutesTotTac = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_PRIBEREL"))
                            + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_Activity"));
                        // Evt is added on top of the budget-plus-activity total, so two nested
                        // totals exist: with and without events.
                        double lNbreMinutesTotPro = lNbreMinutesTotTac + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_Evt"));

                        double lNbreMinutesTotTacPcdte = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotalPcdte_PRIBEREL"))
                            + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotalPcdte_Activity"))
                            + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotalPcdte_Evt"));
                        // The gap can be negative when the previous period is larger. The value is
                        // then passed through the minute-to-text conversion like any other total.
                        double lNbreMinutesTotEcart = lNbreMinutesTotPro - lNbreMinutesTotTacPcdte;

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeHeureMinuteLigneEcart_ActEvtPRIBEREL"
                            , ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(lNbreMinutesTotEcart)), false, null));
                        // The four texts cover the current total with events, the previous total,
                        // the current total without events and, above, the gap between current and
                        // previous.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeHeureMinuteLigne_ActEvtPRIBEREL"
                            , ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(lNbreMinutesTotPro)), false, null));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeHeureMinuteLignePcdte_ActEvtPRIBEREL"
                            , ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(lNbreMinutesTotTacPcdte)), false, null));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeHeureMinuteLigne_ActPRIBEREL"
                            , ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(lNbreMinutesTotTac)), false, null));

                        // Grouped rows are marked as not raw and as displayed. Every later sum
                        // filters on teeDonneeBrute = 1, so these rows are never counted twice.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDonneeBrute", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeAfficher", ClassesDAO.Library.iRenvIntegerWithBoolean(true));

                        // This row is committed here instead of through
                        // RensDernFieldsTeeDonneeBrutesAndUpdateRcd, because it needs the opposite
                        // raw and display flags.
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEspaceExpertArg.strRcdDestTee, strEspaceExpertArg.strArg);

                        strEspaceExpertArg.rcdTeeOrig.MoveNext();
                    }
                    else
                        bFinBcle = true;
                } while (!(bFinBcle == true));
            }
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEspaceExpertArg.strRcdDestTee, strEspaceExpertArg.strArg);
            strEspaceExpertArg.rcdTeeOrig.Close();
        }




        /// <summary>
        /// Count(*) gives the number of activities or events in each group. The minutes are summed
        /// under their own field name, so RensPeriodesOnTeeFromCpa can read them with the usual
        /// name.
        /// </summary>
        private string szRenvQryRegrptFromCpa(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg
            , BillingDAO.ConstantsTypes.EnumOrigDataRptEE enumOrigDataRptEEArg, int lNbreRuptArg)
        {
            // Builds the grouped source query for report type 9. Here the ruptures hold view
            // column names, so the same list serves the select and the Group By.
            string szReturn, szClauseWhereTemp;

            if (lNbreRuptArg != 0)
            {
                szReturn = "Select " + szRenvListeFieldsRegrp(ref strEspaceExpertArg, lNbreRuptArg) + ", ";
            }
            else
                szReturn = "Select ";

            // The count is read back under the alias SommeRegrpt001 by
            // RemplirTeeFromCpaWithRegrpt.
            szReturn = szReturn + "Count(*) as SommeRegrpt001";

            szReturn = szReturn + ", sum(" + strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCpaNombreMinutes;
            szReturn = szReturn + ") As " + strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCpaNombreMinutes;

            szReturn = szReturn + " From viewC_PE_Activity101";

            // The filter depends on bPeriodePcdte, so the current and previous passes produce
            // different groups from the same view.
            szClauseWhereTemp = szRenvClauseWhereTempEspaceExpert01ForCpa(ref strEspaceExpertArg, enumOrigDataRptEEArg);
            if (Strings.Len(szClauseWhereTemp) > 0)
            {
                szClauseWhereTemp = Strings.Space(1) + "Where" + Strings.Space(1) + szClauseWhereTemp;
            }
            szReturn = szReturn + szClauseWhereTemp;


            if (lNbreRuptArg != 0)
                szReturn = szReturn + " Group By " + szRenvListeFieldsRegrp(ref strEspaceExpertArg, lNbreRuptArg);

            return szReturn;
        }




        /// <summary>
        /// Rows here are already grouped by the source query. Only the key columns flagged by
        /// szRenvListeFieldsRegrp are copied across.
        /// </summary>
        private void RemplirTeeFromCpaWithRegrpt
            (ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg
            , BillingDAO.ConstantsTypes.EnumOrigDataRptEE enumOrigDataRptEEArg)
        {
            // Each call handles one origin and one pass, so with both kinds and a previous period
            // this runs up to four times during one fill.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEspaceExpertArg.strRcdDestTee, strEspaceExpertArg.strArg);

            bool bFinBcle;
            // Every rupture loaded for type 9 is used, so each written row is one group of
            // activities or events.
            string szSQLTemp = szRenvQryRegrptFromCpa(ref strEspaceExpertArg, enumOrigDataRptEEArg, strEspaceExpertArg.lNbreTypeRegrp);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEspaceExpertArg.rcdTeeOrig, szSQLTemp, strEspaceExpertArg.strArg);

            if (strEspaceExpertArg.rcdTeeOrig.RecordCount > 0)
            {
                strEspaceExpertArg.rcdTeeOrig.MoveFirst();
                bFinBcle = false;
                do
                {
                    if (!strEspaceExpertArg.rcdTeeOrig.EOF)
                    {

                        RensEnteteTeeDonnee(ref strEspaceExpertArg);

                        // Grouped rows carry the codes only. The collaborator, client-file and
                        // product labels come later from RensLibelleTempEspaceExpert01.
                        if (strEspaceExpertArg.bFieldCollabo == true)
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeCollabo", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCodeCollaboConcerne);

                        if (strEspaceExpertArg.bFieldDossier == true)
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeDossier", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCodeDossier);

                        if (strEspaceExpertArg.bFieldActivite == true)
                        {
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeLibelleProduit", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNamePrdLibelleProduit);
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeCodeProduit", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNamePrdCodeProduit);
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeNoEnregPrd", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNamePrdNoEnreg);
                        }

                        // A LibelleLigne rupture groups on the full subject, while the stored
                        // label keeps only the first 100 characters. Two subjects that differ
                        // after that point give two rows with the same label.
                        if (strEspaceExpertArg.bFieldLibelleLigne == true)
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeLibelleLigne", Strings.Mid(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCpaDescriptionSujet), 1, 100));
                        if (strEspaceExpertArg.bFieldDateLigne == true)
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeDateLigne", strEspaceExpertArg.rcdTeeOrig, strEspaceExpertArg.strFieldNameForRptEE.szFieldNameDateActEvt);



                        // The group count goes into the current or previous column, following the
                        // same switch as the minutes.
                        if (!strEspaceExpertArg.bPeriodePcdte)
                        {
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeSommeRegrptActivites", strEspaceExpertArg.rcdTeeOrig, "SommeRegrpt001");
                        }
                        else
                        {
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEspaceExpertArg.strRcdDestTee.rcdDest, "teeSommeRegrptActivitesPcdte", strEspaceExpertArg.rcdTeeOrig, "SommeRegrpt001");

                        }

                        // Minutes go into the columns for the kind and pass, and the rows are
                        // committed as raw rows, so the grouping pass sums them like any other raw
                        // data.
                        RensPeriodesOnTeeFromCpa(ref strEspaceExpertArg, enumOrigDataRptEEArg);
                        RensDernFieldsTeeDonneeBrutesAndUpdateRcd(ref strEspaceExpertArg);

                        strEspaceExpertArg.rcdTeeOrig.MoveNext();
                    }
                    else
                        bFinBcle = true;
                } while (!(bFinBcle == true));
            }
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEspaceExpertArg.strRcdDestTee, strEspaceExpertArg.strArg);
            strEspaceExpertArg.rcdTeeOrig.Close();
        }




        /// <summary>
        /// Handles one grouping level: for each group at that level, the level's total columns are
        /// written onto every row sharing its key values. lNbreRuptArg is passed by ref but only
        /// read.
        /// </summary>
        private void TotaliserSousTotauxTee(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg, ref int lNbreRuptArg)
        {
            bool bFinBcle;
            // The grouping query is reused with fewer ruptures. bRegrouperLignesTee is false here,
            // so both periods are summed into every sub-total.
            string szSQLTemp = szRenvQryRegrptTee(ref strEspaceExpertArg, lNbreRuptArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEspaceExpertArg.rcdTeeOrig, szSQLTemp, strEspaceExpertArg.strArg);

            if (strEspaceExpertArg.rcdTeeOrig.RecordCount > 0)
            {
                strEspaceExpertArg.rcdTeeOrig.MoveFirst();
                bFinBcle = false;
                do
                {
                    if (!strEspaceExpertArg.rcdTeeOrig.EOF)
                    {
                        // No row is inserted here. The record number only goes up so the progress
                        // counter below keeps moving while sub-totals are written, with a step of
                        // 10 instead of 100.
                        strEspaceExpertArg.lNoEnregTee = strEspaceExpertArg.lNoEnregTee + 1;

                        // The current total is PRIBEREL plus Activity, plus Evt. The previous total
                        // sums the same three sources. Prod (time spent) is shown on its own but
                        // never enters the variance. For example, PRIBEREL 120, Activity 60 and Evt 30
                        // give 180 and then 210; with 200 previous minutes the variance is 10.
                        var lNbreMinutesTotTac = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_PRIBEREL"))
                            + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_Activity"));
                        var lNbreMinutesTotPro = lNbreMinutesTotTac + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_Evt"));
                        var lNbreMinutesTotTacPcdte = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotalPcdte_PRIBEREL"))
                            + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotalPcdte_Activity"))
                            + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotalPcdte_Evt"));
                        var lNbreMinutesTotEcart = lNbreMinutesTotPro - lNbreMinutesTotTacPcdte;

                        // The percentage is written only when the previous-period total is
                        // non-zero, which avoids a division by zero in SQL. When it is zero the
                        // column keeps its earlier value.
                        if (lNbreMinutesTotTacPcdte != 0)
                        {
                            szSQLTemp = "Update TempEspaceExpert01 Set ";
                            szSQLTemp = szSQLTemp + "teeEcartPourcentageRupt" + Convert.ToString(lNbreRuptArg) + "_ActEvtPRIBEREL";
                            // The variance is dbo.lfGIRenv100Pourcent() times (current minus
                            // previous) divided by previous. With 540 current and 480 previous
                            // minutes the factor is 60 / 480 = 0.125. Both operands go in with two
                            // decimals.
                            szSQLTemp = szSQLTemp + " = dbo.lfGIRenv100Pourcent() * ((" + ClassesDAO.Library.szRenvNbreSQLDouble(lNbreMinutesTotPro, 2, false, true) + "-";
                            szSQLTemp = szSQLTemp + ClassesDAO.Library.szRenvNbreSQLDouble(lNbreMinutesTotTacPcdte, 2, false, true) + ")/";
                            szSQLTemp = szSQLTemp + ClassesDAO.Library.szRenvNbreSQLDouble(lNbreMinutesTotTacPcdte, 2, false, true) + ") ";
                            // The Where clause comes from the group the cursor is on, so both
                            // updates for a group must be built before MoveNext.
                            szSQLTemp = szSQLTemp + szRenvWhereRuptSousTotal(ref strEspaceExpertArg, ref lNbreRuptArg);
                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLTemp, strEspaceExpertArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        }

                        szSQLTemp = "Update TempEspaceExpert01 Set ";
                        // Column names carry the level number. Level 2, for example, writes
                        // teeHeureMinuteRupt2_ActEvtPRIBEREL, so the table needs one set of
                        // columns for every level from 0 up to the largest rupture count, 5.
                        szSQLTemp = szSQLTemp + "teeHeureMinuteRupt" + Convert.ToString(lNbreRuptArg) + "_ActEvtPRIBEREL = ";
                        // There is no explicit separator between assignments. Passing true as the
                        // second argument is what puts one after each value, and only the last
                        // assignment passes false so that nothing sits in front of the Where
                        // clause.
                        szSQLTemp += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(lNbreMinutesTotPro)), false, null), true);

                        szSQLTemp = szSQLTemp + "teeHeureMinuteRupt" + Convert.ToString(lNbreRuptArg) + "Pcdte_ActEvtPRIBEREL = ";
                        szSQLTemp += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(lNbreMinutesTotTacPcdte)), false, null), true);

                        szSQLTemp = szSQLTemp + "teeHeureMinuteRupt" + Convert.ToString(lNbreRuptArg) + "_ActPRIBEREL = ";
                        szSQLTemp += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(lNbreMinutesTotTac)), false, null), true);

                        szSQLTemp = szSQLTemp + "teeHeureMinuteRupt" + Convert.ToString(lNbreRuptArg) + "_PRIBEREL = ";
                        // The per-source texts are written from the summed columns for each
                        // source, rounded to whole minutes in the same way as the totals.
                        szSQLTemp += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_PRIBEREL"))), false, null), true);

                        szSQLTemp = szSQLTemp + "teeHeureMinuteRupt" + Convert.ToString(lNbreRuptArg) + "_Activity = ";
                        szSQLTemp += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_Activity"))), false, null), true);

                        szSQLTemp = szSQLTemp + "teeHeureMinuteRupt" + Convert.ToString(lNbreRuptArg) + "_Evt = ";
                        szSQLTemp += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_Evt"))), false, null), true);

                        szSQLTemp = szSQLTemp + "teeHeureMinuteRupt" + Convert.ToString(lNbreRuptArg) + "_Prod = ";
                        szSQLTemp += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEspaceExpertArg.rcdTeeOrig, "somDureeMinutesTotal_Prod"))), false, null), true);

                        szSQLTemp = szSQLTemp + "teeHeureMinuteEcartRupt" + Convert.ToString(lNbreRuptArg) + "_ActEvtPRIBEREL = ";
                        szSQLTemp += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(lNbreMinutesTotEcart)), false, null), false);

                        szSQLTemp = szSQLTemp + szRenvWhereRuptSousTotal(ref strEspaceExpertArg, ref lNbreRuptArg);
                        // One update per group is sent to the database. A level with many groups
                        // therefore issues many separate updates, each restricted by the group's
                        // key values.
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLTemp, strEspaceExpertArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        AffCpteurRemplirTee(ref strEspaceExpertArg, 10);

                        strEspaceExpertArg.rcdTeeOrig.MoveNext();
                    }
                    else
                        bFinBcle = true;
                } while (!(bFinBcle == true));
            }
            // No destination recordset is used, because every change here is made through direct
            // UPDATE statements.
            strEspaceExpertArg.rcdTeeOrig.Close();
        }




        /// <summary>
        /// Line totals add Evt, PRIBEREL and Activity minutes, with null counted as 0 and Prod left out.
        /// They cover every row for this application code, raw or grouped.
        /// </summary>
        private void TotaliserFieldsLignesTee(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg)
        {


            // One common filter serves all three updates. It reaches raw and grouped rows alike
            // for this application code.
            string szClauseWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempEspaceExpert01(strEspaceExpertArg.strArg,
                "TempEspaceExpert01", strEspaceExpertArg.szCodeAppliForTee, ConstantsTypes.EnumValueFieldTeeAfficher.WithoutValue);

            string szSQLTemp = "Update TempEspaceExpert01 Set teeDureeMinutesTotLigne_ActEvtPRIBEREL = ";
            szSQLTemp += "IsNull(teeDureeMinutesTotal_Evt, 0) + IsNull(teeDureeMinutesTotal_PRIBEREL, 0)+";
            szSQLTemp += "IsNull(teeDureeMinutesTotal_Activity, 0) " + szClauseWhereTemp;
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLTemp, strEspaceExpertArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);


            szSQLTemp = "Update TempEspaceExpert01 Set teeDureeMinutesTotLignePcdte_ActEvtPRIBEREL = ";
            szSQLTemp += "IsNull(teeDureeMinutesTotalPcdte_Evt, 0) + IsNull(teeDureeMinutesTotalPcdte_PRIBEREL, 0)+";
            szSQLTemp += "IsNull(teeDureeMinutesTotalPcdte_Activity, 0) " + szClauseWhereTemp;
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLTemp, strEspaceExpertArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // The percentage reads the two line totals written by the two updates above, so it
            // must run after them. With 90 current and 60 previous minutes the factor is 30 / 60 =
            // 0.5.
            szSQLTemp = "Update TempEspaceExpert01 Set teeEcartPourcentageLigne_ActEvtPRIBEREL = dbo.lfGIRenv100Pourcent() * (";
            szSQLTemp += "(IsNull(teeDureeMinutesTotLigne_ActEvtPRIBEREL, 0)-";
            szSQLTemp += "IsNull(teeDureeMinutesTotLignePcdte_ActEvtPRIBEREL, 0))/";
            szSQLTemp += "IsNull(teeDureeMinutesTotLignePcdte_ActEvtPRIBEREL, 0))" + szClauseWhereTemp;
            // The same zero guard applies here: rows with no previous-period minutes keep a null
            // percentage.
            szSQLTemp += " And IsNull(teeDureeMinutesTotLignePcdte_ActEvtPRIBEREL, 0) <> 0";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLTemp, strEspaceExpertArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);


            bool bFinBcle;
            int lIndex = 0;
            bFinBcle = false;
            do
            {
                // This runs from level 0 to lNbreTypeRegrp inclusive. Level 0 has no Group By and
                // produces the grand total. Level k groups by the first k ruptures and writes the
                // columns whose names carry "Rupt" followed by k. With three ruptures that makes
                // four passes: 0, 1, 2 and 3.
                if (lIndex <= strEspaceExpertArg.lNbreTypeRegrp)
                {
                    TotaliserSousTotauxTee(ref strEspaceExpertArg, ref lIndex);
                    lIndex = lIndex + 1;
                }
                else
                    bFinBcle = true;
            } while (!(bFinBcle == true));
        }




        /// <summary>
        /// Every row of a collaborator outside the chosen manager's team is deleted. Nothing runs
        /// when no manager code is given.
        /// </summary>
        private void FiltrerCollabosEquipeTee(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg)
        {
            // Runs after loading and before grouping. Each collaborator is checked once through
            // the distinct list, and every row of an excluded collaborator is deleted.
            bool bFinBcle;
            string szSQLTemp;
            // A local recordset is used here, so the shared rcdTeeOrig and the destination
            // structure are left untouched.
            ADODB.Recordset rcdTemp = new ADODB.Recordset();

            // Suppression des collabos n'appartenant pas à l'équipe concernée

            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszCodeResponsableEquipeFrm)))
            {
                // Distinct codes are read over all rows of this application code, so one check is
                // made per collaborator instead of per row.
                szSQLTemp = "Select Distinct teeCodeCollabo ";
                szSQLTemp += "From TempEspaceExpert01";
                szSQLTemp += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempEspaceExpert01(strEspaceExpertArg.strArg,
                    "TempEspaceExpert01", strEspaceExpertArg.szCodeAppliForTee, ConstantsTypes.EnumValueFieldTeeAfficher.WithoutValue);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTemp, szSQLTemp, strEspaceExpertArg.strArg);
                if (rcdTemp.RecordCount > 0)
                {
                    rcdTemp.MoveFirst();
                    bFinBcle = false;
                    do
                    {
                        if (!rcdTemp.EOF)
                        {
                            // Tgi24 decides team membership for the code and the manager code
                            // chosen in the filters. Only a false result leads to the delete.
                            if (!ClassesDAO.Tgi24.bTesteCollaboAppartientEquipeRsp(ref strEspaceExpertArg.strArg,
                                ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTemp, "teeCodeCollabo"), strEspaceExpertArg.strFiltrePrcp01.strWhEE.vszCodeResponsableEquipeFrm))
                            {
                                szSQLTemp = "Delete From TempEspaceExpert01";
                                szSQLTemp += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempEspaceExpert01(strEspaceExpertArg.strArg,
                                    "TempEspaceExpert01", strEspaceExpertArg.szCodeAppliForTee, ConstantsTypes.EnumValueFieldTeeAfficher.WithoutValue);
                                szSQLTemp = szSQLTemp + Strings.Space(1) + "And" + Strings.Space(1);
                                // The delete matches on the collaborator code read from the
                                // distinct list, within this application code only.
                                szSQLTemp = szSQLTemp + "TempEspaceExpert01.teeCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTemp, "teeCodeCollabo"), false);
                                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLTemp, strEspaceExpertArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                            }
                            // The cursor advances whether or not a delete ran. The deletes act on
                            // the table, not on the list already read into rcdTemp.
                            rcdTemp.MoveNext();
                        }
                        else
                            bFinBcle = true;

                    } while (!(bFinBcle == true));
                }
                // The recordset is closed only inside the branch where it was opened, so nothing
                // is closed when no manager code was given.
                rcdTemp.Close();
            }
        }




        /// <summary>
        /// A rupture is one grouping level, together with the columns that define it for the chosen
        /// source.
        /// </summary>
        private void LoadStruOneRuptureEvtAct(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg, ref List<ConstantsTypes.StruFieldsRegrptActEvt> strTabFieldsRegrptActEvtArg, string szTypeRuptureArg, ConstantsTypes.EnumOrigTeeOrCpa enumOrigTeeOrCpaArg)
        {
            // The element is added to the list before its fields are filled in. The rupture name
            // decides how many key columns it has and which ones.
            ConstantsTypes.StruFieldsRegrptActEvt strTemp = new ConstantsTypes.StruFieldsRegrptActEvt();
            strTabFieldsRegrptActEvtArg.Add(strTemp);
            strTemp.szNameRupture = szTypeRuptureArg;
            // The rupture name selects the column count and column names. A name that matches none
            // of the five cases leaves the new element without a field list.
            switch (szTypeRuptureArg)
            {
                case "LibelleLigne":
                    strTemp.lNbreFields = 1;
                    strTemp.szTabFields = new List<string>();
                    // A Tee origin names columns of the temporary table. A Cpa origin names
                    // columns of the activity view through strFieldNameForRptEE. The same rupture
                    // can therefore group either source.
                    switch (enumOrigTeeOrCpaArg)
                    {
                        case ConstantsTypes.EnumOrigTeeOrCpa.Tee:
                            strTemp.szTabFields.Add("teeLibelleLigne");
                            break;
                        case ConstantsTypes.EnumOrigTeeOrCpa.Cpa:
                            strTemp.szTabFields.Add(strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCpaDescriptionSujet);
                            break;
                    }
                    break;

                case "DateLigne":
                    {
                        strTemp.lNbreFields = 1;
                        strTemp.szTabFields = new List<string>();
                        switch (enumOrigTeeOrCpaArg)
                        {
                            case ConstantsTypes.EnumOrigTeeOrCpa.Tee:
                                strTemp.szTabFields.Add("teeDateLigne");
                                break;
                            case ConstantsTypes.EnumOrigTeeOrCpa.Cpa:
                                strTemp.szTabFields.Add(strEspaceExpertArg.strFieldNameForRptEE.szFieldNameDateActEvt);
                                break;
                        }
                    }
                    break;

                case "Collabo":
                    strTemp.lNbreFields = 1;
                    strTemp.szTabFields = new List<string>();
                    switch (enumOrigTeeOrCpaArg)
                    {
                        case ConstantsTypes.EnumOrigTeeOrCpa.Tee:
                            strTemp.szTabFields.Add("teeCodeCollabo");
                            break;
                        case ConstantsTypes.EnumOrigTeeOrCpa.Cpa:
                            strTemp.szTabFields.Add(strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCodeCollaboConcerne);
                            break;
                    }
                    break;

                case "Dossier":
                    strTemp.lNbreFields = 1;
                    strTemp.szTabFields = new List<string>();
                    switch (enumOrigTeeOrCpaArg)
                    {
                        case ConstantsTypes.EnumOrigTeeOrCpa.Tee:
                            strTemp.szTabFields.Add("teeCodeDossier");
                            break;
                        case ConstantsTypes.EnumOrigTeeOrCpa.Cpa:
                            strTemp.szTabFields.Add(strEspaceExpertArg.strFieldNameForRptEE.szFieldNameCodeDossier);
                            break;
                    }
                    break;

                // Activite groups on three columns: label, code and record number. Only the last
                // two are used by the sub-total match conditions.
                case "Activite":
                    // The three Activite columns go in label, code, record-number order.
                    // szRenvListeFieldsRegrp takes all three, while szRenvWhereRuptSousTotal skips
                    // the first.
                    strTemp.lNbreFields = 3;
                    strTemp.szTabFields = new List<string>();
                    switch (enumOrigTeeOrCpaArg)
                    {
                        case ConstantsTypes.EnumOrigTeeOrCpa.Tee:
                            strTemp.szTabFields.Add("teeLibelleProduit");
                            strTemp.szTabFields.Add("teeCodeProduit");
                            strTemp.szTabFields.Add("teeNoEnregPrd");
                            break;
                        case ConstantsTypes.EnumOrigTeeOrCpa.Cpa:
                            strTemp.szTabFields.Add(strEspaceExpertArg.strFieldNameForRptEE.szFieldNamePrdLibelleProduit);
                            strTemp.szTabFields.Add(strEspaceExpertArg.strFieldNameForRptEE.szFieldNamePrdCodeProduit);
                            strTemp.szTabFields.Add(strEspaceExpertArg.strFieldNameForRptEE.szFieldNamePrdNoEnreg);
                            break;
                    }
                    break;
            }
        }




        /// <summary>
        /// Called once for type 9 with view field names and twice in every fill with
        /// temporary-table names. Each call rebuilds the rupture list and sets the report flags for
        /// viGrpEtatSortieFrm.
        /// </summary>
        private void ChargerStruEspaceExpert(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg, ConstantsTypes.EnumOrigTeeOrCpa enumOrigTeeOrCpaArg)
        {
            // lNbreTypeRegrp must equal the number of ruptures loaded in each case below (3, 2, 2,
            // 2, 5, 4, 4, 4 and 2), because the loops index the list up to that count. The value 7
            // stays only when viGrpEtatSortieFrm matches no case.
            strEspaceExpertArg.lNbreTypeRegrp = 7;
            // The list is recreated on every call, so loading again with the Tee origin replaces
            // the Cpa field names used in case 9.
            strEspaceExpertArg.strTabStruFieldsRegrptActEvt = new List<ConstantsTypes.StruFieldsRegrptActEvt>();

            // Each case sets the rupture count, the date-detail flag, the team-filter flag and
            // both unknown-label flags, then loads the ruptures from the outermost level to the
            // innermost.
            switch (strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm)
            {
                case 1:
                    strEspaceExpertArg.lNbreTypeRegrp = 3;
                    // Report types 1 to 4 and 9 turn off detail by date, and types 5 to 8 turn it
                    // on. This flag decides whether the grouping pass leaves out previous-period
                    // rows.
                    strEspaceExpertArg.strFiltrePrcp01.strWhEE.bDetailDateEtatsFrm = false;
                    strEspaceExpertArg.bFiltrerCollabosEquipeTee = true;
                    strEspaceExpertArg.bRensDossierInconnu = true; strEspaceExpertArg.bRensActiviteInconnue = true;
                    // Type 1 groups by collaborator, then activity, then client file. Level 1
                    // sub-totals are per collaborator, level 2 per collaborator and activity, and
                    // level 3 per collaborator, activity and client file.
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Collabo", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Activite", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Dossier", enumOrigTeeOrCpaArg);
                    break;

                case 2:
                    // Type 2 groups by collaborator, then client file.
                    strEspaceExpertArg.lNbreTypeRegrp = 2;
                    strEspaceExpertArg.strFiltrePrcp01.strWhEE.bDetailDateEtatsFrm = false;
                    strEspaceExpertArg.bFiltrerCollabosEquipeTee = true;
                    strEspaceExpertArg.bRensDossierInconnu = true;
                    strEspaceExpertArg.bRensActiviteInconnue = true;
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Collabo", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Dossier", enumOrigTeeOrCpaArg);
                    break;

                case 3:
                    // Type 3 groups by activity, then collaborator.
                    strEspaceExpertArg.lNbreTypeRegrp = 2;
                    strEspaceExpertArg.strFiltrePrcp01.strWhEE.bDetailDateEtatsFrm = false;
                    strEspaceExpertArg.bFiltrerCollabosEquipeTee = true;
                    strEspaceExpertArg.bRensDossierInconnu = true;
                    strEspaceExpertArg.bRensActiviteInconnue = true;
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Activite", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Collabo", enumOrigTeeOrCpaArg);
                    break;

                case 4:
                    // Type 4 groups by activity, then client file.
                    strEspaceExpertArg.lNbreTypeRegrp = 2;
                    strEspaceExpertArg.strFiltrePrcp01.strWhEE.bDetailDateEtatsFrm = false;
                    strEspaceExpertArg.bFiltrerCollabosEquipeTee = true;
                    strEspaceExpertArg.bRensDossierInconnu = true;
                    strEspaceExpertArg.bRensActiviteInconnue = true;
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Activite", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Dossier", enumOrigTeeOrCpaArg);
                    break;

                case 5:
                    // Type 5 uses all five ruptures: collaborator, activity, client file, date and
                    // line label. Its grouped rows are the most detailed, and it writes sub-totals
                    // up to level 5.
                    strEspaceExpertArg.lNbreTypeRegrp = 5;
                    strEspaceExpertArg.strFiltrePrcp01.strWhEE.bDetailDateEtatsFrm = true;
                    strEspaceExpertArg.bFiltrerCollabosEquipeTee = true;
                    strEspaceExpertArg.bRensDossierInconnu = true; strEspaceExpertArg.bRensActiviteInconnue = true;
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Collabo", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Activite", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Dossier", enumOrigTeeOrCpaArg);
                    // In types 5 to 8, DateLigne and LibelleLigne come after the coarser ruptures,
                    // so they form the innermost levels.
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "DateLigne", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "LibelleLigne", enumOrigTeeOrCpaArg);
                    break;

                case 6:
                    // Type 6 groups by collaborator, client file, date and line label.
                    strEspaceExpertArg.lNbreTypeRegrp = 4;
                    strEspaceExpertArg.strFiltrePrcp01.strWhEE.bDetailDateEtatsFrm = true;
                    strEspaceExpertArg.bFiltrerCollabosEquipeTee = true;
                    strEspaceExpertArg.bRensDossierInconnu = true;
                    strEspaceExpertArg.bRensActiviteInconnue = true;
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Collabo", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Dossier", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "DateLigne", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "LibelleLigne", enumOrigTeeOrCpaArg);
                    break;

                case 7:
                    // Type 7 groups by activity, collaborator, date and line label.
                    strEspaceExpertArg.lNbreTypeRegrp = 4;
                    strEspaceExpertArg.strFiltrePrcp01.strWhEE.bDetailDateEtatsFrm = true;
                    strEspaceExpertArg.bFiltrerCollabosEquipeTee = true;
                    strEspaceExpertArg.bRensDossierInconnu = true;
                    strEspaceExpertArg.bRensActiviteInconnue = true;
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Activite", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Collabo", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "DateLigne", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "LibelleLigne", enumOrigTeeOrCpaArg);
                    break;
                    
                case 8:
                    // Type 8 groups by activity, client file, date and line label.
                    strEspaceExpertArg.lNbreTypeRegrp = 4;
                    strEspaceExpertArg.strFiltrePrcp01.strWhEE.bDetailDateEtatsFrm = true;
                    strEspaceExpertArg.bFiltrerCollabosEquipeTee = true;
                    strEspaceExpertArg.bRensDossierInconnu = true;
                    strEspaceExpertArg.bRensActiviteInconnue = true;
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Activite", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Dossier", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "DateLigne", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "LibelleLigne", enumOrigTeeOrCpaArg);
                    break;


                case 9:
                    // Type 9 groups by client file, then activity.
                    strEspaceExpertArg.lNbreTypeRegrp = 2;
                    strEspaceExpertArg.strFiltrePrcp01.strWhEE.bDetailDateEtatsFrm = false;
                    // Type 9 is the only one that skips the team filter.
                    strEspaceExpertArg.bFiltrerCollabosEquipeTee = false;
                    strEspaceExpertArg.bRensDossierInconnu = true;
                    strEspaceExpertArg.bRensActiviteInconnue = true;
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Dossier", enumOrigTeeOrCpaArg);
                    LoadStruOneRuptureEvtAct(ref strEspaceExpertArg, ref strEspaceExpertArg.strTabStruFieldsRegrptActEvt, "Activite", enumOrigTeeOrCpaArg);
                    break;
            }
        }




        /// <summary>
        /// The order matters. The table is emptied, the previous period is computed, raw rows are
        /// loaded, the team filter runs before grouping so excluded collaborators never reach any
        /// total, and then rows are grouped, totalled and labelled.
        /// </summary>
        private void RemplirEtatsEspaceExpert(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg)
        {

            // Starting far below zero makes the first progress check pass at once. With increment
            // 100 the counter shows record 0, and after that it only shows again once the record
            // number exceeds 100.
            strEspaceExpertArg.lCpteurBis = -100000;
            // Record numbers restart at 0 for each fill. The first written row gets 1, because
            // RensEnteteTeeDonnee increments the counter before writing it.
            strEspaceExpertArg.lNoEnregTee = 0;
            // The key-column flags are cleared here only. szRenvListeFieldsRegrp sets them during
            // loading and grouping, and they then stay set for the rest of the fill.
            strEspaceExpertArg.bFieldLibelleLigne = false;
            strEspaceExpertArg.bFieldDateLigne = false;
            strEspaceExpertArg.bFieldCollabo = false;
            strEspaceExpertArg.bFieldDossier = false;
            strEspaceExpertArg.bFieldActivite = false;
            strEspaceExpertArg.bTotaliserSousTotauxTee = false;
            strEspaceExpertArg.bRegrouperLignesTee = false;

            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            // Only the rows for this application code are removed before refilling, so record
            // numbers can restart at 1.
            ClassesDAO.SupprTablesTemp01.SupprTempEspaceExpert01(strEspaceExpertArg.strArg, strEspaceExpertArg.szCodeAppliForTee, ConstantsTypes.EnumValueFieldTeeAfficher.WithoutValue);
            // The previous-period bounds are derived from the chosen dates. They must be set
            // before loading, because both loaders test them to decide whether a second pass is
            // run.
            ClassesDAO.Library.CalculPeriodePrecedenteGenerique(ref strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ref strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, ref strEspaceExpertArg.vPerPcdteDateDeb, ref strEspaceExpertArg.vPerPcdteDateFin);

            // Only types 1 to 9 load data. Any other value loads nothing, and grouping and totals
            // then run on an empty set of rows.
            switch (strEspaceExpertArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    RemplirTeeDonneesBrutesWithoutRegrpt(ref strEspaceExpertArg);
                    break;

                case 9:
                    // For type 9 the ruptures are loaded with view field names first, so
                    // activities and events are grouped in SQL at the source instead of being
                    // copied row by row.
                    ChargerStruEspaceExpert(ref strEspaceExpertArg, BillingDAO.ConstantsTypes.EnumOrigTeeOrCpa.Cpa);
                    RemplirTeeDonneesBrutesWithRegrpt(ref strEspaceExpertArg);
                    break;
            }

            // For types 1 to 8, ChargerStruEspaceExpert has not run yet at this point, so the flag
            // still holds the value it had on entry.
            if (strEspaceExpertArg.bFiltrerCollabosEquipeTee == true)
                FiltrerCollabosEquipeTee(ref strEspaceExpertArg);

            // The ruptures are reloaded with temporary-table field names, because grouping now
            // reads TempEspaceExpert01 whatever the source was.
            ChargerStruEspaceExpert(ref strEspaceExpertArg, BillingDAO.ConstantsTypes.EnumOrigTeeOrCpa.Tee);
            // This flag is set only for the grouping call, where it enables the previous-period
            // exclusion in szRenvQryRegrptTee.
            strEspaceExpertArg.bRegrouperLignesTee = true;
            // The grouping pass reads the raw rows left after the team filter and inserts the
            // displayed rows.
            RegrouperLignesTee(ref strEspaceExpertArg);
            // The flag goes back to false at once, so the sub-total passes that follow sum both
            // periods.
            strEspaceExpertArg.bRegrouperLignesTee = false;

            strEspaceExpertArg.bTotaliserSousTotauxTee = true;
            // The reload does not reset the bField flags. It rebuilds the rupture list that the
            // sub-total passes iterate over.
            ChargerStruEspaceExpert(ref strEspaceExpertArg, BillingDAO.ConstantsTypes.EnumOrigTeeOrCpa.Tee);
            // Line totals and every sub-total level are written on rows that now include the
            // grouped lines.
            TotaliserFieldsLignesTee(ref strEspaceExpertArg);
            // Labels are filled a second time because the grouped rows inserted above start with
            // empty label columns.
            RensLibelleTempEspaceExpert01(ref strEspaceExpertArg);
        }

        /// <summary>
        /// The entry point used by the other two. The caller's structure is filled in place, so its
        /// recordsets, counters and previous-period bounds reflect the fill afterwards.
        /// </summary>
        public void LancerRemplirEtatsEspaceExpertWithStruEspaceExpert(ref BillingDAO.ConstantsTypes.StruEspaceExpert strEspaceExpertArg)
        {
            // The status display is prepared before the first progress message, which is shown
            // before the database is opened.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            // The database is opened before filling and closed after. Everything in
            // RemplirEtatsEspaceExpert runs on the connection held in strArg.strTbaSql.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEspaceExpertArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            RemplirEtatsEspaceExpert(ref strEspaceExpertArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEspaceExpertArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Builds a fresh structure for callers that only have strArg. Nothing computed during the
        /// fill is handed back, because the structure is local.
        /// </summary>
        public void LancerRemplirEtatsEspaceExpertWithStruArg(ConstantsTypes.StruArg strArgArg)
        {
            // Here the filters are built from strArg itself through RensStruFiltrePrcp01.
            ConstantsTypes.StruEspaceExpert strEspaceExpertArgTemp = new BillingDAO.ConstantsTypes.StruEspaceExpert(ArgumentsDAO, ClassesDAO);
            // Initialize runs before any field is set, so the assignments that follow are not
            // overwritten by defaults.
            strEspaceExpertArgTemp.Initialize();
            strEspaceExpertArgTemp.strArg = strArgArg;
            // The application code taken from strArg is what separates this fill's rows from other
            // rows in TempEspaceExpert01.
            strEspaceExpertArgTemp.szCodeAppliForTee = strArgArg.GetCodeApplicationTbtFrm();
            strEspaceExpertArgTemp.RensStruFiltrePrcp01(ref strEspaceExpertArgTemp.strArg);

            LancerRemplirEtatsEspaceExpertWithStruEspaceExpert(ref strEspaceExpertArgTemp);
        }

        /// <summary>
        /// Builds a fresh structure from a caller that already holds both the arguments and the
        /// filters, and returns the derived previous-period bounds to it through strForCompCA.
        /// </summary>
        public void LancerRemplirEtatsEspaceExpertWithStruTbaTbq(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            ConstantsTypes.StruEspaceExpert strEspaceExpertArgTemp = new BillingDAO.ConstantsTypes.StruEspaceExpert(ArgumentsDAO, ClassesDAO);
            strEspaceExpertArgTemp.Initialize();
            strEspaceExpertArgTemp.strArg = strTbaTbqArg.strArg;
            // The application code here comes from strArgConst, not from the code used by the
            // strArg-only entry point.
            strEspaceExpertArgTemp.szCodeAppliForTee = strTbaTbqArg.strArg.strArgConst.szRenvCodeAppliForTee();
            // Here the caller supplies the filters directly, and the previous-period bounds
            // computed during the fill are copied back to it afterwards.
            strEspaceExpertArgTemp.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;

            // The filters copied in above are then read and partly changed during the fill.
            // ChargerStruEspaceExpert sets the date-detail flag on this copy, not on the caller's
            // filters.
            LancerRemplirEtatsEspaceExpertWithStruEspaceExpert(ref strEspaceExpertArgTemp);

            // The copy back must follow the fill, since the bounds are computed inside
            // RemplirEtatsEspaceExpert.
            strTbaTbqArg.strForCompCA.vPerPcdteDateDeb = strEspaceExpertArgTemp.vPerPcdteDateDeb;
            strTbaTbqArg.strForCompCA.vPerPcdteDateFin = strEspaceExpertArgTemp.vPerPcdteDateFin;
        }
    }
}
