/*
 * Computes per-month difference columns in TempBudgAct17 for the current workstation user and
 * application, one break level at a time. LancerRensFieldsNombreTgdAndTgaEcartAndTgtAff is the
 * entry point. For each level it first calls RensFieldsNombreTgdOneLevel, which builds and runs
 * five UPDATE ... FROM statements, one per measure, and then a statement that turns minute totals
 * into hour-minute strings. It then calls RensFieldTgtAffTotalBugdRealDiffNiv, which resets two
 * TempBudgAct14 columns for one labelled row group. Every statement filters on the user id and on
 * vszCodeApplicationTbaTbqFrm, so both must already be set in the StruTbaTbq passed by ref.
 * Statements run on the connection held in strArg.strTbaSql, and nothing here opens or closes it.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using System;

namespace BillingDAO.EtatsGI2Priberel
{
    public class EtatPriberelMois03
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Supplies the Library, CopyLibrary and LibraryBdd helpers used below to quote values,
        /// build level suffixes and execute SQL.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Keeps the shared arguments and helper container; no database work happens until the
        /// Lancer method is called.
        /// </summary>
        public EtatPriberelMois03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Returns the FROM and WHERE tail shared by the difference updates. It joins TempBudgAct17
        /// (tgd) to TempBudgAct16 (tgr) and TempBudgAct15 (tgb) on poste number, record number and
        /// application code, and limits TempBudgAct17 to the current user id and application code.
        /// A row of TempBudgAct17 is therefore updated only when matching rows exist in both other
        /// tables. The string starts with a space so it can follow the last SET item directly.
        /// </summary>
        private string szRenvQryEndOfUpdateTgd(ref StruTbaTbq strTbaTbqArg)
        {
            string szRenvQryEndOfUpdateTgdRet;
            szRenvQryEndOfUpdateTgdRet = "";
            szRenvQryEndOfUpdateTgdRet = szRenvQryEndOfUpdateTgdRet + " From TempBudgAct17, TempBudgAct16, TempBudgAct15 " +
               "Where TempBudgAct17.tgdNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false) +
               " And TempBudgAct17.tgdCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false) +
               " And TempBudgAct17.tgdNoPoste  = TempBudgAct16.tgrNoPoste " +
               " And TempBudgAct17.tgdNoEnreg  = TempBudgAct16.tgrNoEnreg " +
               " And TempBudgAct17.tgdCodeApplication = TempBudgAct16.tgrCodeApplication " +
               " And TempBudgAct17.tgdNoPoste  = TempBudgAct15.tgbNoPoste " +
               " And TempBudgAct17.tgdNoEnreg  = TempBudgAct15.tgbNoEnreg " +
               " And TempBudgAct17.tgdCodeApplication = TempBudgAct15.tgbCodeApplication";
            return szRenvQryEndOfUpdateTgdRet;
        }

        /// <summary>
        /// Builds one SQL Server UPDATE ... FROM statement for one measure and one level. It sets
        /// thirteen tgd columns, the twelve months plus the general total, to the tgb value minus
        /// the tgr value, with NULL on either side counted as 0. For example, with
        /// szMiddleNameFieldArg "PrixVente", a tgb month value of 500 and a tgr month value of NULL
        /// at the same level give 500 - 0 = 500 in the tgd column.
        /// </summary>
        private string szRenvQryUpdateTgd(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg, string szMiddleNameFieldArg)
        {
            string szRenvQryUpdateTgdRet;
            string szNiv;
            szRenvQryUpdateTgdRet = "";
            // Level suffix appended to every column name: "Niv" followed by the level number
            // passed through szCompleteJMASMH with width 2. The tgd, tgb and tgr columns must all
            // exist with that suffix for the given measure.
            szNiv = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(System.Convert.ToString(lNoLevelArg), 2);
            szRenvQryUpdateTgdRet = "Update TempBudgAct17 Set ";
            szRenvQryUpdateTgdRet = szRenvQryUpdateTgdRet +
               "tgdMois01" + szMiddleNameFieldArg + "Total" + szNiv + " = IsNull(tgbMois01" + szMiddleNameFieldArg + "Total" + szNiv + ", 0) - IsNull(tgrMois01" + szMiddleNameFieldArg + "Total" + szNiv + ", 0), ";
            szRenvQryUpdateTgdRet = szRenvQryUpdateTgdRet +
               "tgdMois02" + szMiddleNameFieldArg + "Total" + szNiv + " = IsNull(tgbMois02" + szMiddleNameFieldArg + "Total" + szNiv + ", 0) - IsNull(tgrMois02" + szMiddleNameFieldArg + "Total" + szNiv + ", 0), ";
            szRenvQryUpdateTgdRet = szRenvQryUpdateTgdRet +
               "tgdMois03" + szMiddleNameFieldArg + "Total" + szNiv + " = IsNull(tgbMois03" + szMiddleNameFieldArg + "Total" + szNiv + ", 0) - IsNull(tgrMois03" + szMiddleNameFieldArg + "Total" + szNiv + ", 0), ";
            szRenvQryUpdateTgdRet = szRenvQryUpdateTgdRet +
               "tgdMois04" + szMiddleNameFieldArg + "Total" + szNiv + " = IsNull(tgbMois04" + szMiddleNameFieldArg + "Total" + szNiv + ", 0) - IsNull(tgrMois04" + szMiddleNameFieldArg + "Total" + szNiv + ", 0), ";
            szRenvQryUpdateTgdRet = szRenvQryUpdateTgdRet +
               "tgdMois05" + szMiddleNameFieldArg + "Total" + szNiv + " = IsNull(tgbMois05" + szMiddleNameFieldArg + "Total" + szNiv + ", 0) - IsNull(tgrMois05" + szMiddleNameFieldArg + "Total" + szNiv + ", 0), ";
            szRenvQryUpdateTgdRet = szRenvQryUpdateTgdRet +
               "tgdMois06" + szMiddleNameFieldArg + "Total" + szNiv + " = IsNull(tgbMois06" + szMiddleNameFieldArg + "Total" + szNiv + ", 0) - IsNull(tgrMois06" + szMiddleNameFieldArg + "Total" + szNiv + ", 0), ";
            szRenvQryUpdateTgdRet = szRenvQryUpdateTgdRet +
               "tgdMois07" + szMiddleNameFieldArg + "Total" + szNiv + " = IsNull(tgbMois07" + szMiddleNameFieldArg + "Total" + szNiv + ", 0) - IsNull(tgrMois07" + szMiddleNameFieldArg + "Total" + szNiv + ", 0), ";
            szRenvQryUpdateTgdRet = szRenvQryUpdateTgdRet +
               "tgdMois08" + szMiddleNameFieldArg + "Total" + szNiv + " = IsNull(tgbMois08" + szMiddleNameFieldArg + "Total" + szNiv + ", 0) - IsNull(tgrMois08" + szMiddleNameFieldArg + "Total" + szNiv + ", 0), ";
            szRenvQryUpdateTgdRet = szRenvQryUpdateTgdRet +
               "tgdMois09" + szMiddleNameFieldArg + "Total" + szNiv + " = IsNull(tgbMois09" + szMiddleNameFieldArg + "Total" + szNiv + ", 0) - IsNull(tgrMois09" + szMiddleNameFieldArg + "Total" + szNiv + ", 0), ";
            szRenvQryUpdateTgdRet = szRenvQryUpdateTgdRet +
               "tgdMois10" + szMiddleNameFieldArg + "Total" + szNiv + " = IsNull(tgbMois10" + szMiddleNameFieldArg + "Total" + szNiv + ", 0) - IsNull(tgrMois10" + szMiddleNameFieldArg + "Total" + szNiv + ", 0), ";
            szRenvQryUpdateTgdRet = szRenvQryUpdateTgdRet +
               "tgdMois11" + szMiddleNameFieldArg + "Total" + szNiv + " = IsNull(tgbMois11" + szMiddleNameFieldArg + "Total" + szNiv + ", 0) - IsNull(tgrMois11" + szMiddleNameFieldArg + "Total" + szNiv + ", 0), ";
            szRenvQryUpdateTgdRet = szRenvQryUpdateTgdRet +
               "tgdMois12" + szMiddleNameFieldArg + "Total" + szNiv + " = IsNull(tgbMois12" + szMiddleNameFieldArg + "Total" + szNiv + ", 0) - IsNull(tgrMois12" + szMiddleNameFieldArg + "Total" + szNiv + ", 0), ";
            // The general total uses a different name pattern, measure then level with no "Total"
            // word in between. It carries no trailing comma because the FROM tail follows it.
            szRenvQryUpdateTgdRet = szRenvQryUpdateTgdRet +
               "tgdTotalGen" + szMiddleNameFieldArg + szNiv + " = IsNull(tgbTotalGen" + szMiddleNameFieldArg + szNiv + ", 0) - IsNull(tgrTotalGen" + szMiddleNameFieldArg + szNiv + ", 0) ";
            szRenvQryUpdateTgdRet = szRenvQryUpdateTgdRet + szRenvQryEndOfUpdateTgd(ref strTbaTbqArg);
            return szRenvQryUpdateTgdRet;
        }

        /// <summary>
        /// Fills the thirteen HourMinChaine text columns of one level by passing the matching tgd
        /// minute totals to dbo.szGIRenvHHMMWithNbreMinutes. It reads tgdMoisNNDureeMinutesTotal
        /// and tgdTotalGenDureeMinutes, which are exactly the columns the DureeMinutes pass of
        /// szRenvQryUpdateTgd writes, so it gives current values only when run after that pass.
        /// Unlike the difference updates, it touches TempBudgAct17 alone, with no join, filtered on
        /// user id and application code.
        /// </summary>
        private string szRenvQryUpdateTgdHourMinChaine(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szRenvQryUpdateTgdHourMinChaineRet;
            string szNiv;
            szRenvQryUpdateTgdHourMinChaineRet = "";
            szNiv = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(System.Convert.ToString(lNoLevelArg), 2);
            szRenvQryUpdateTgdHourMinChaineRet = "Update TempBudgAct17 Set ";
            szRenvQryUpdateTgdHourMinChaineRet = szRenvQryUpdateTgdHourMinChaineRet + "tgdMois01HourMinChaine" + szNiv + " = dbo.szGIRenvHHMMWithNbreMinutes(tgdMois01DureeMinutesTotal" + szNiv + "), ";
            szRenvQryUpdateTgdHourMinChaineRet = szRenvQryUpdateTgdHourMinChaineRet + "tgdMois02HourMinChaine" + szNiv + " = dbo.szGIRenvHHMMWithNbreMinutes(tgdMois02DureeMinutesTotal" + szNiv + "), ";
            szRenvQryUpdateTgdHourMinChaineRet = szRenvQryUpdateTgdHourMinChaineRet + "tgdMois03HourMinChaine" + szNiv + " = dbo.szGIRenvHHMMWithNbreMinutes(tgdMois03DureeMinutesTotal" + szNiv + "), ";
            szRenvQryUpdateTgdHourMinChaineRet = szRenvQryUpdateTgdHourMinChaineRet + "tgdMois04HourMinChaine" + szNiv + " = dbo.szGIRenvHHMMWithNbreMinutes(tgdMois04DureeMinutesTotal" + szNiv + "), ";
            szRenvQryUpdateTgdHourMinChaineRet = szRenvQryUpdateTgdHourMinChaineRet + "tgdMois05HourMinChaine" + szNiv + " = dbo.szGIRenvHHMMWithNbreMinutes(tgdMois05DureeMinutesTotal" + szNiv + "), ";
            szRenvQryUpdateTgdHourMinChaineRet = szRenvQryUpdateTgdHourMinChaineRet + "tgdMois06HourMinChaine" + szNiv + " = dbo.szGIRenvHHMMWithNbreMinutes(tgdMois06DureeMinutesTotal" + szNiv + "), ";
            szRenvQryUpdateTgdHourMinChaineRet = szRenvQryUpdateTgdHourMinChaineRet + "tgdMois07HourMinChaine" + szNiv + " = dbo.szGIRenvHHMMWithNbreMinutes(tgdMois07DureeMinutesTotal" + szNiv + "), ";
            szRenvQryUpdateTgdHourMinChaineRet = szRenvQryUpdateTgdHourMinChaineRet + "tgdMois08HourMinChaine" + szNiv + " = dbo.szGIRenvHHMMWithNbreMinutes(tgdMois08DureeMinutesTotal" + szNiv + "), ";
            szRenvQryUpdateTgdHourMinChaineRet = szRenvQryUpdateTgdHourMinChaineRet + "tgdMois09HourMinChaine" + szNiv + " = dbo.szGIRenvHHMMWithNbreMinutes(tgdMois09DureeMinutesTotal" + szNiv + "), ";
            szRenvQryUpdateTgdHourMinChaineRet = szRenvQryUpdateTgdHourMinChaineRet + "tgdMois10HourMinChaine" + szNiv + " = dbo.szGIRenvHHMMWithNbreMinutes(tgdMois10DureeMinutesTotal" + szNiv + "), ";
            szRenvQryUpdateTgdHourMinChaineRet = szRenvQryUpdateTgdHourMinChaineRet + "tgdMois11HourMinChaine" + szNiv + " = dbo.szGIRenvHHMMWithNbreMinutes(tgdMois11DureeMinutesTotal" + szNiv + "), ";
            szRenvQryUpdateTgdHourMinChaineRet = szRenvQryUpdateTgdHourMinChaineRet + "tgdMois12HourMinChaine" + szNiv + " = dbo.szGIRenvHHMMWithNbreMinutes(tgdMois12DureeMinutesTotal" + szNiv + "), ";
            szRenvQryUpdateTgdHourMinChaineRet = szRenvQryUpdateTgdHourMinChaineRet + "tgdTotalGenHourMinChaine" + szNiv + " = dbo.szGIRenvHHMMWithNbreMinutes(tgdTotalGenDureeMinutes" + szNiv + ") ";
            szRenvQryUpdateTgdHourMinChaineRet = szRenvQryUpdateTgdHourMinChaineRet + "Where TempBudgAct17.tgdNoPoste = ";
            szRenvQryUpdateTgdHourMinChaineRet = szRenvQryUpdateTgdHourMinChaineRet + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
            szRenvQryUpdateTgdHourMinChaineRet = szRenvQryUpdateTgdHourMinChaineRet + " And TempBudgAct17.tgdCodeApplication = ";
            szRenvQryUpdateTgdHourMinChaineRet = szRenvQryUpdateTgdHourMinChaineRet + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);
            return szRenvQryUpdateTgdHourMinChaineRet;
        }

        /// <summary>
        /// Runs, for one level, the difference update for each of the five measures and then the
        /// hour-minute conversion. Each statement is executed on its own, with the dialog and
        /// program-end exception flags set to No. The conversion must stay last because it reads
        /// the DureeMinutes totals written two statements earlier.
        /// </summary>
        private void RensFieldsNombreTgdOneLevel(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szQuery;
            szQuery = szRenvQryUpdateTgd(ref strTbaTbqArg, lNoLevelArg, "PrixVente");
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            szQuery = szRenvQryUpdateTgd(ref strTbaTbqArg, lNoLevelArg, "PrixRevient");
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            szQuery = szRenvQryUpdateTgd(ref strTbaTbqArg, lNoLevelArg, "EcartPrixVentePrixRevient");
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            szQuery = szRenvQryUpdateTgd(ref strTbaTbqArg, lNoLevelArg, "DureeMinutes");
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            szQuery = szRenvQryUpdateTgd(ref strTbaTbqArg, lNoLevelArg, "HeureDecimale");
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            szQuery = szRenvQryUpdateTgdHourMinChaine(ref strTbaTbqArg, lNoLevelArg);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// In TempBudgAct14, sets tgtAffTotalBugdRealDiff and tgtAffTotalBugdReal of the given
        /// level to the integer form of false. Only rows of the current user and application are
        /// touched, and only those whose break label at that level equals the literal "Activités
        /// non prévues". The label must match that text exactly, accents included.
        /// </summary>
        private void RensFieldTgtAffTotalBugdRealDiffNiv(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szNiv;
            string szQuery;
            // Level 0 is skipped, so a run with two break levels sends this statement for levels 1
            // and 2 only.
            if (lNoLevelArg > 0)
            {
                szNiv = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(System.Convert.ToString(lNoLevelArg), 2);
                szQuery = "Update TempBudgAct14 Set tgtAffTotalBugdRealDiff" + szNiv;
                szQuery = szQuery + Microsoft.VisualBasic.Strings.Space(1) + "=" + Microsoft.VisualBasic.Strings.Space(1);
                // The first value is produced with the flag true and the second with false, and a
                // second assignment follows the first in the same SET list. Check these flags if
                // columns are added or reordered.
                szQuery = szQuery + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                szQuery = szQuery + "tgtAffTotalBugdReal" + szNiv;
                szQuery = szQuery + Microsoft.VisualBasic.Strings.Space(1) + "=" + Microsoft.VisualBasic.Strings.Space(1);
                szQuery = szQuery + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                szQuery = szQuery + " Where tgtNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
                szQuery = szQuery + " And tgtCodeApplication = ";
                szQuery = szQuery + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);
                szQuery = szQuery + " And tgtLibelleRupture" + szNiv;
                szQuery = szQuery + Microsoft.VisualBasic.Strings.Space(1) + "=" + Microsoft.VisualBasic.Strings.Space(1);
                szQuery = szQuery + ClassesDAO.Library.szRenvChaineSQL("Activités non prévues", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
        }

        /// <summary>
        /// Walks levels 0 through the number of break levels, inclusive. For example, 2 break
        /// levels give passes for levels 0, 1 and 2. With no break level only level 0 runs.
        /// </summary>
        public void LancerRensFieldsNombreTgdAndTgaEcartAndTgtAff(ref StruTbaTbq strTbaTbqArg)
        {
            int lNoLevel;
            bool bEnd;
            // A negative break count means no level runs at all, not even level 0.
            if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.lNbreTpiRupt >= 0)
            {
                bEnd = false;
                // Starts at -1 so the first increment gives level 0; the loop ends on the first
                // level above lNbreTpiRupt.
                lNoLevel = -1;
                while (!(bEnd))
                {
                    lNoLevel++;
                    // Level 0 always passes the second condition on its own, so the lNoLevel == 0
                    // test is redundant.
                    if (lNoLevel == 0 | lNoLevel <= strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.lNbreTpiRupt)
                    {
                        RensFieldsNombreTgdOneLevel(ref strTbaTbqArg, lNoLevel);
                        // Runs after the TempBudgAct17 pass for the same level, and does nothing
                        // for level 0.
                        RensFieldTgtAffTotalBugdRealDiffNiv(ref strTbaTbqArg, lNoLevel);
                    }
                    else
                    {
                        bEnd = true;
                    }
                }
            }
        }

    }
}
