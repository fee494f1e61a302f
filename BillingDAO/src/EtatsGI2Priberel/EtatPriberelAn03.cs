/*
 * Fills the derived comparison columns of the TempBudgAct19 work table, for three years and for
 * every break level. LancerRensFieldsEcartDiffTgf walks the levels from 0 up to the break count.
 * For each level, RensFieldsNombreTgfOneLevelDiffEcart runs a fixed sequence of UPDATE statements:
 * gaps between the years, their percentages, hour-minute strings for the minute gaps, and the
 * difference between invoiced amount and sale price. Each statement is built as text by a private
 * szRenvQry method and run at once through LibraryBdd, using strArg.strTbaSql. Every statement is
 * limited to the rows matching the caller's user id and application code. Some steps read columns
 * that earlier steps write, so the order of calls within a level matters.
 */
using System;
using Microsoft.VisualBasic;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using AdoDb = ADODB;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Purpose   : Class for NOMBRE / ECART, or NOMBRE / ECART% on all years & all levels + some built Hour Min.<br />
    ///             Dev remark A86
    /// </summary>
    public class EtatPriberelAn03
    {
        private ArgumentsDAO ArgumentsDAO { get; }
        /// <summary>
        /// Supplies CopyLibrary, Library and LibraryBdd, which build every level suffix and SQL
        /// literal and run every statement in this class.
        /// </summary>
        private ClassesDAO ClassesDAO { get; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        public EtatPriberelAn03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        // Update Ecart
        private string szRenvQryUpdateTgfEcartAn01An02(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, int lNoLevelArg, string szMiddleNameFieldArg)
        {
            string szRenvQryResult = null;
            // Level suffix: "Niv" followed by the level number as returned by szCompleteJMASMH
            // with argument 2. Every column named for a level ends with this same suffix, so one
            // level's updates never touch another level's columns.
            string szLevel = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);

            // Building query
            szRenvQryResult = "Update TempBudgAct19 Set ";
            // The target column name has three parts: the year pair, the measure name passed by
            // the caller, and "Total" plus the level suffix. The measure name must therefore match
            // an existing column family of the table.
            szRenvQryResult = szRenvQryResult + "tgfEcartAn01An02" + szMiddleNameFieldArg + "Total" + szLevel + " = ";
            // IsNull turns a missing total into 0 before subtracting, so the gap is never NULL.
            // For example, An01 = 120 and An02 = 100 give 20, An01 = 120 with An02 NULL gives 120,
            // and both NULL give 0.
            szRenvQryResult = szRenvQryResult + "IsNull(tgfAn01" + szMiddleNameFieldArg + "Total" + szLevel + ", 0) - IsNull(tgfAn02" + szMiddleNameFieldArg + "Total" + szLevel + ", 0)";
            szRenvQryResult = szRenvQryResult + "Where TempBudgAct19.tgfNoPoste = ";
            // Only the rows tagged with the current user id from GetUserIdCoalaFrm are changed,
            // with the id turned into SQL text by szRenvChaineSQL.
            szRenvQryResult = szRenvQryResult + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
            szRenvQryResult = szRenvQryResult + " And TempBudgAct19.tgfCodeApplication = ";
            // The application code is a second filter, so rows of the same user under another
            // application code are left as they are.
            szRenvQryResult = szRenvQryResult + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);
            return szRenvQryResult;
        }

        // Update EcartAn02An03
        private string szRenvQryUpdateTgfEcartAn02An03(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, int lNoLevelArg, string szMiddleNameFieldArg)
        {
            string szRenvQryResult = null;
            string szLevel = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);

            // Building query
            szRenvQryResult = "Update TempBudgAct19 Set ";
            // Same scheme one year further on: An02 minus An03, with NULL counted as 0. For
            // example, An02 = 100 and An03 NULL give 100, and An02 NULL with An03 = 40 gives -40.
            szRenvQryResult = szRenvQryResult + "tgfEcartAn02An03" + szMiddleNameFieldArg + "Total" + szLevel + " = ";
            szRenvQryResult = szRenvQryResult + "IsNull(tgfAn02" + szMiddleNameFieldArg + "Total" + szLevel + ", 0) - IsNull(tgfAn03" + szMiddleNameFieldArg + "Total" + szLevel + ", 0)";
            szRenvQryResult = szRenvQryResult + "Where TempBudgAct19.tgfNoPoste = ";
            szRenvQryResult = szRenvQryResult + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
            szRenvQryResult = szRenvQryResult + " And TempBudgAct19.tgfCodeApplication = ";
            szRenvQryResult = szRenvQryResult + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);
            return szRenvQryResult;
        }

        // Rens fields Ecart on one level for one middle field only (that must "cover" all fields). 
        // Note:   dev remark A98 is here.
        private void RensFieldsNombreEcartTgfOneLevelOneMiddleField(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, int lNoLevelArg, string szMiddleNameFieldArg)
        {
            // Rens Ecart both fields
            string szRenvQryResult = szRenvQryUpdateTgfEcartAn01An02(ref strTbaTbqArg, lNoLevelArg, szMiddleNameFieldArg);
            // Each statement is sent as soon as it is built; both exception options are passed as
            // No, and no result or status is read back here.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryResult, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                                                          CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // The An02/An03 gap reads and writes other columns than the An01/An02 gap, so neither
            // statement depends on the other.
            szRenvQryResult = szRenvQryUpdateTgfEcartAn02An03(ref strTbaTbqArg, lNoLevelArg, szMiddleNameFieldArg);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryResult, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                                                          CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        // Update EcartPcent
        private string szRenvQryUpdateTgfEcartPcentAn01An02(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, int lNoLevelArg, string szMiddleNameFieldArg)
        {
            string szRenvQryResult = null;
            string szLevel = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);

            // Building query
            szRenvQryResult = "Update TempBudgAct19 Set ";
            szRenvQryResult = szRenvQryResult + "tgfEcartPcentAn01An02" + szMiddleNameFieldArg + "Total" + szLevel + " = ";
            // The percentage is computed on the server by dbo.lfGICalcPourcentageForEtatPriberel
            // from the raw year totals, not from the Ecart column. This update therefore does not
            // rely on the Ecart update having run first.
            szRenvQryResult += "dbo.lfGICalcPourcentageForEtatPriberel(";
            // Unlike the Ecart updates, the totals are passed without IsNull, so NULL totals reach
            // the database function as they are.
            szRenvQryResult = szRenvQryResult + "tgfAn01" + szMiddleNameFieldArg + "Total" + szLevel + "," + Strings.Space(1);
            szRenvQryResult = szRenvQryResult + "tgfAn02" + szMiddleNameFieldArg + "Total" + szLevel + "," + Strings.Space(1);
            // Third argument: the integer that iRenvIntegerWithBoolean derives from false, written
            // as SQL text by szRenvNbreSQLInteger. Every percentage update in this class passes
            // this same value.
            szRenvQryResult += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            szRenvQryResult += ")";
            szRenvQryResult += " Where TempBudgAct19.tgfNoPoste = ";
            szRenvQryResult += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
            szRenvQryResult += " And TempBudgAct19.tgfCodeApplication = ";
            szRenvQryResult += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);
            return szRenvQryResult;
        }

        // Update EcartPcentAn02An03
        private string szRenvQryUpdateTgfEcartPcentAn02An03(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, int lNoLevelArg, string szMiddleNameFieldArg)
        {
            string szRenvQryResult = null;
            string szLevel = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);

            // Building query
            szRenvQryResult = "Update TempBudgAct19 Set ";
            szRenvQryResult = szRenvQryResult + "tgfEcartPcentAn02An03" + szMiddleNameFieldArg + "Total" + szLevel + " = ";
            szRenvQryResult += "dbo.lfGICalcPourcentageForEtatPriberel(";
            // Arguments keep the same order as the An01/An02 case: the first year of the pair,
            // then the second.
            szRenvQryResult = szRenvQryResult + "tgfAn02" + szMiddleNameFieldArg + "Total" + szLevel + "," + Strings.Space(1);
            szRenvQryResult = szRenvQryResult + "tgfAn03" + szMiddleNameFieldArg + "Total" + szLevel + "," + Strings.Space(1);
            szRenvQryResult += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            szRenvQryResult += ")";
            szRenvQryResult += " Where TempBudgAct19.tgfNoPoste = ";
            szRenvQryResult += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
            szRenvQryResult += " And TempBudgAct19.tgfCodeApplication = ";
            szRenvQryResult += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);
            return szRenvQryResult;
        }

        // Rens fields Ecart Pcent on one level for one middle field only (that must "cover" all fields). 
        // Note:   dev remark A98 is here.
        private void RensFieldsNombreEcartPcentTgfOneLevelOneMiddleField(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, int lNoLevelArg, string szMiddleNameFieldArg)
        {
            // Rens Ecart both fields
            string szRenvQryResult = szRenvQryUpdateTgfEcartPcentAn01An02(ref strTbaTbqArg, lNoLevelArg, szMiddleNameFieldArg);
            // Both percentage statements run one after the other, with the same execution options
            // as the Ecart pass.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryResult, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                                                          CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szRenvQryResult = szRenvQryUpdateTgfEcartPcentAn02An03(ref strTbaTbqArg, lNoLevelArg, szMiddleNameFieldArg);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryResult, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                                                          CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        // Update hourMinChaine
        private string szRenvQryUpdateTgfHourMinChaineEcartAn01An02(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szRenvQryResult = null;
            string szLevel = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);

            // Building query
            szRenvQryResult = "Update TempBudgAct19 Set ";
            // Takes no measure name: only the minute gap gets an hour-minute string. It reads
            // tgfEcartAn01An02DureeMinutesTotal, which the DureeMinutes Ecart update fills, so
            // this statement must run after that update.
            szRenvQryResult = szRenvQryResult + "tgfEcartAn01An02HourMinChaine" + szLevel + " = dbo.szGIRenvHHMMWithNbreMinutes(tgfEcartAn01An02DureeMinutesTotal" + szLevel + ") ";
            szRenvQryResult += "Where TempBudgAct19.tgfNoPoste = ";
            szRenvQryResult += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
            szRenvQryResult += " And TempBudgAct19.tgfCodeApplication = ";
            szRenvQryResult += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);
            return szRenvQryResult;
        }

        // Update hourMinChaine
        private string szRenvQryUpdateTgfHourMinChaineEcartAn02An03(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szRenvQryResult = null;
            string szLevel = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);

            // Building query
            szRenvQryResult = "Update TempBudgAct19 Set ";
            // Reads tgfEcartAn02An03DureeMinutesTotal, which the DureeMinutes Ecart update fills,
            // so it depends on that update in the same way.
            szRenvQryResult = szRenvQryResult + "tgfEcartAn02An03HourMinChaine" + szLevel + " = dbo.szGIRenvHHMMWithNbreMinutes(tgfEcartAn02An03DureeMinutesTotal" + szLevel + ") ";
            szRenvQryResult += "Where TempBudgAct19.tgfNoPoste = ";
            szRenvQryResult += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
            szRenvQryResult += " And TempBudgAct19.tgfCodeApplication = ";
            szRenvQryResult += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);
            return szRenvQryResult;
        }

        // Rens fields HourMinChaine Ecart on one level. 
        // Note:   dev remark A98 is here.
        private void RensFieldsHourMinChaineEcartTgfOneLevel(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            // Both statements read gap columns filled earlier in the same level, so callers must
            // run the Ecart pass first.
            string szRenvQryResult = szRenvQryUpdateTgfHourMinChaineEcartAn01An02(ref strTbaTbqArg, lNoLevelArg);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryResult, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                                                          CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szRenvQryResult = szRenvQryUpdateTgfHourMinChaineEcartAn02An03(ref strTbaTbqArg, lNoLevelArg);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryResult, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                                                          CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        // Update DiffPrixVenteMontantFacture
        private string szRenvQryUpdateTgfDiffPrixVenteMontantFacture(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szRenvQryResult = null;
            string szLevel = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);

            // Building query
            szRenvQryResult = "Update TempBudgAct19 Set ";
            // One statement sets three columns, one for each year: the invoiced amount total minus
            // the sale price total, with NULL counted as 0. For example, MontantFacture 500 and
            // PrixVente 450 give 50, and MontantFacture NULL with PrixVente 450 gives -450.
            szRenvQryResult = szRenvQryResult + "tgfAn01DiffPrixVenteMontantFacture" + szLevel + " = ";
            szRenvQryResult = szRenvQryResult + "IsNull(tgfAn01MontantFactureTotal" + szLevel + ", 0) - IsNull(tgfAn01PrixVenteTotal" + szLevel + ", 0), ";
            szRenvQryResult = szRenvQryResult + "tgfAn02DiffPrixVenteMontantFacture" + szLevel + " = ";
            szRenvQryResult = szRenvQryResult + "IsNull(tgfAn02MontantFactureTotal" + szLevel + ", 0) - IsNull(tgfAn02PrixVenteTotal" + szLevel + ", 0), ";
            szRenvQryResult = szRenvQryResult + "tgfAn03DiffPrixVenteMontantFacture" + szLevel + " = ";
            // The last assignment has no trailing comma, which ends the SET list before the Where
            // clause.
            szRenvQryResult = szRenvQryResult + "IsNull(tgfAn03MontantFactureTotal" + szLevel + ", 0) - IsNull(tgfAn03PrixVenteTotal" + szLevel + ", 0) ";
            szRenvQryResult += "Where TempBudgAct19.tgfNoPoste = ";
            szRenvQryResult += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
            szRenvQryResult += " And TempBudgAct19.tgfCodeApplication = ";
            szRenvQryResult += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);
            return szRenvQryResult;
        }

        // Update DiffPrixVenteMontantFacture Pcent
        private string szRenvQryUpdateTgfDiffPrixVenteMontantFacturePcentAn01An02(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szRenvQryResult = null;
            string szLevel = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);

            // Building query
            szRenvQryResult = "Update TempBudgAct19 Set ";
            // The percentage is taken between the per-year difference columns written by
            // szRenvQryUpdateTgfDiffPrixVenteMontantFacture, not between raw totals.
            szRenvQryResult = szRenvQryResult + "tgfEcartPcentAn01An02DiffPrixVenteMontantFacture" + szLevel + " = ";
            szRenvQryResult += "dbo.lfGICalcPourcentageForEtatPriberel(";
            // These difference columns are never NULL after the difference update, because that
            // update replaces missing totals with 0.
            szRenvQryResult = szRenvQryResult + "tgfAn01DiffPrixVenteMontantFacture" + szLevel + "," + Strings.Space(1);
            szRenvQryResult = szRenvQryResult + "tgfAn02DiffPrixVenteMontantFacture" + szLevel + "," + Strings.Space(1);
            szRenvQryResult += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            szRenvQryResult += ")";
            szRenvQryResult += " Where TempBudgAct19.tgfNoPoste = ";
            szRenvQryResult += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
            szRenvQryResult += " And TempBudgAct19.tgfCodeApplication = ";
            szRenvQryResult += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);
            return szRenvQryResult;
        }

        // Update DiffPrixVenteMontantFacture Pcent
        private string szRenvQryUpdateTgfDiffPrixVenteMontantFacturePcentAn02An03(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szRenvQryResult = null;
            string szLevel = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);

            // Building query
            szRenvQryResult = "Update TempBudgAct19 Set ";
            // Same percentage, one year further on, between the An02 and An03 difference columns.
            szRenvQryResult = szRenvQryResult + "tgfEcartPcentAn02An03DiffPrixVenteMontantFacture" + szLevel + " = ";
            szRenvQryResult += "dbo.lfGICalcPourcentageForEtatPriberel(";
            szRenvQryResult = szRenvQryResult + "tgfAn02DiffPrixVenteMontantFacture" + szLevel + "," + Strings.Space(1);
            szRenvQryResult = szRenvQryResult + "tgfAn03DiffPrixVenteMontantFacture" + szLevel + "," + Strings.Space(1);
            szRenvQryResult += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            szRenvQryResult += ")";
            szRenvQryResult += " Where TempBudgAct19.tgfNoPoste = ";
            szRenvQryResult += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
            szRenvQryResult += " And TempBudgAct19.tgfCodeApplication = ";
            szRenvQryResult += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);
            return szRenvQryResult;
        }

        // Rens fields DiffPrixVenteMontantFacture:   Ecart & Ecart Pcent. 
        // Note:   dev remark A98 is here.
        private void RensFieldsDiffPrixVenteMontantFactureTgfOneLevel(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            // The order matters here: this first statement fills the three per-year difference
            // columns that the two percentage statements below read.
            string szRenvQryResult = szRenvQryUpdateTgfDiffPrixVenteMontantFacture(ref strTbaTbqArg, lNoLevelArg);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryResult, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                                                          CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // Reads the An01 and An02 difference columns just written above.
            szRenvQryResult = szRenvQryUpdateTgfDiffPrixVenteMontantFacturePcentAn01An02(ref strTbaTbqArg, lNoLevelArg);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryResult, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                                                          CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // Reads the An02 and An03 difference columns, which the first statement also filled.
            szRenvQryResult = szRenvQryUpdateTgfDiffPrixVenteMontantFacturePcentAn02An03(ref strTbaTbqArg, lNoLevelArg);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryResult, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                                                          CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        // Rens fields NOMBRE Ecart on one level. 
        // Note:   dev remark A98 is here.
        private void RensFieldsNombreTgfOneLevelDiffEcart(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            // Ecart pass over the five measures. Each call runs two statements, so this block
            // sends 10 updates per level. The DureeMinutes call fills the minute gaps that the
            // hour-minute step reads.
            RensFieldsNombreEcartTgfOneLevelOneMiddleField(ref strTbaTbqArg, lNoLevelArg, "PrixVente");
            RensFieldsNombreEcartTgfOneLevelOneMiddleField(ref strTbaTbqArg, lNoLevelArg, "PrixRevient");
            RensFieldsNombreEcartTgfOneLevelOneMiddleField(ref strTbaTbqArg, lNoLevelArg, "DureeMinutes");
            RensFieldsNombreEcartTgfOneLevelOneMiddleField(ref strTbaTbqArg, lNoLevelArg, "HeureDecimale");
            RensFieldsNombreEcartTgfOneLevelOneMiddleField(ref strTbaTbqArg, lNoLevelArg, "MontantFacture");

            // Percentage pass over the same five measures, also 10 updates per level. It reads
            // only the year totals, so it does not depend on the Ecart block above.
            RensFieldsNombreEcartPcentTgfOneLevelOneMiddleField(ref strTbaTbqArg, lNoLevelArg, "PrixVente");
            RensFieldsNombreEcartPcentTgfOneLevelOneMiddleField(ref strTbaTbqArg, lNoLevelArg, "PrixRevient");
            RensFieldsNombreEcartPcentTgfOneLevelOneMiddleField(ref strTbaTbqArg, lNoLevelArg, "DureeMinutes");
            RensFieldsNombreEcartPcentTgfOneLevelOneMiddleField(ref strTbaTbqArg, lNoLevelArg, "HeureDecimale");
            RensFieldsNombreEcartPcentTgfOneLevelOneMiddleField(ref strTbaTbqArg, lNoLevelArg, "MontantFacture");

            // Must stay after the DureeMinutes Ecart call, because its two statements turn the
            // minute gap columns into strings.
            RensFieldsHourMinChaineEcartTgfOneLevel(ref strTbaTbqArg, lNoLevelArg);

            // Self-contained: it computes its own difference columns before their percentages,
            // adding 3 updates. Each level thus runs 25 statements in total.
            RensFieldsDiffPrixVenteMontantFactureTgfOneLevel(ref strTbaTbqArg, lNoLevelArg);
        }

        // Rens fields NOMBRE Ecart on all levels
        public void LancerRensFieldsEcartDiffTgf(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Ecart
            if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.lNbreTpiRupt >= 0)
            {
                // The loop visits every level from 0 up to and including lNbreTpiRupt, so the
                // count of levels filled is one more than the count of breaks. With lNbreTpiRupt =
                // 2, levels 0, 1 and 2 are filled and the fourth pass ends the loop. With no break
                // level only level 0 is filled.
                bool bFinTantQue = false;
                // Starts one below the first level because the loop increments before it uses the
                // value. Because of the enclosing test, a negative lNbreTpiRupt fills nothing, not
                // even level 0.
                int lNoLevel = -1;
                while (bFinTantQue == false)
                {
                    lNoLevel++; // Starting at level = 0
                    // lNoLevel == 0 is always let through; level 0 would pass the second test as
                    // well.
                    if (lNoLevel == 0 || lNoLevel <= strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.lNbreTpiRupt)
                    {
                        // Each pass runs the whole 25-statement sequence for one level. For
                        // example, lNbreTpiRupt = 2 gives levels 0, 1 and 2, which is 75
                        // statements.
                        RensFieldsNombreTgfOneLevelDiffEcart(ref strTbaTbqArg, lNoLevel);
                    }
                    else
                        bFinTantQue = true;
                }
            }

        }
    }
}
