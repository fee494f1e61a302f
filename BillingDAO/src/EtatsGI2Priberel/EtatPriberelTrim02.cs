/*
 * Fills the report work tables TempBudgAct20 to TempBudgAct23 from the TempBudgAct05 rows that
 * match the NoPoste and CodeApplication of the current run. It then hands over to
 * EtatPriberelTrim03 and opens the report viewer. The public entry point first inserts one row per
 * source record into each work table. Then, for level 0 and each flagged break level, it runs Sum
 * queries on TempBudgAct05 and writes the four quarterly sums and their year total back with
 * UPDATE statements. Cost, sale price, decimal hours and hour-minute durations each get their own
 * pass, and a last update stores sale price minus cost. All state (target table, column prefix,
 * activity filter, open recordset) travels in the StruTbaTbq passed by ref, so the order in which
 * its fields are set matters.
 */
using System;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;


namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Has no state of its own beyond the shared objects below. Every method reads and writes the
    /// StruTbaTbq it is given, and most of them must run in the order fixed by
    /// LancerRenseignerTempBudgAct20WithTempBudgAct05.
    /// </summary>
    public class EtatPriberelTrim02
    {

        /// <summary>
        /// These are the two objects handed to the constructor. ClassesDAO is the only route used
        /// here to the helper libraries and to the sibling classes EtatPriberelTrim01,
        /// EtatPriberelTrim03 and EtatPriberel01.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Keeps both arguments and builds a RenvQrySelectCtrl01 from the same pair, so all three
        /// properties are set once the object exists.
        /// </summary>
        public EtatPriberelTrim02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);


        }

        #region Prix de revient
        /// <summary>
        /// Builds the Set list for the cost pass: one assignment per quarter plus the year total.
        /// Each value is taken from the current row of the sums recordset and written into the
        /// column named by the table prefix, the measure and the level suffix. For prefix tgg the
        /// first column is tggTrim01PrixRevientTotal followed by Niv and the level text returned by
        /// szCompleteJMASMH.
        /// </summary>
        string szQryUpdateFieldsMonthPrixRevientOnTgg(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szReturn = "";
            // The level suffix gives each break level its own set of columns, so updates for level
            // 0 and level 2 on the same rows do not overwrite each other.
            string szNiv = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);
            // The alias read here must stay identical to the one produced by
            // szRenvQrySumFieldsPrixRevientTotalTbu, because the value is looked up by name in the
            // open recordset.
            szReturn = strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim01PrixRevientTotal" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim01PrixRevientTotalPlanNb")), 2, false, true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim02PrixRevientTotal" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim02PrixRevientTotalPlanNb")), 2, false, true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim03PrixRevientTotal" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim03PrixRevientTotalPlanNb")), 2, false, true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim04PrixRevientTotal" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim04PrixRevientTotalPlanNb")), 2, false, true);
            // The year total is not read from the recordset but from vlfTotAn.
            // RechSommeTotAnPrixRevientTotalOnTbu fills it from the same row just before this
            // method is called.
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "TotalGenPrixRevient" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(strTbaTbqArg.vlfTotAn, 2, false, true);
            return szReturn;
        }
        /// <summary>
        /// Adds the four quarterly cost sums of the current recordset row into vlfTotAn. With
        /// quarter sums 120.5, 80, 0 and 49.5 the result is 250, which the Set list then writes
        /// into the TotalGenPrixRevient column.
        /// </summary>
        void RechSommeTotAnPrixRevientTotalOnTbu(ref StruTbaTbq strTbaTbqArg)
        {
            // The reset is needed because vlfTotAn is shared by the cost, sale price and decimal
            // hour passes, and it still holds the total of the previous row or pass.
            strTbaTbqArg.vlfTotAn = 0;
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim01PrixRevientTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim02PrixRevientTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim03PrixRevientTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim04PrixRevientTotalPlanNb"));
        }
        /// <summary>
        /// Builds the Where clause of the sum queries: the base filter from EtatPriberelTrim01,
        /// narrowed by lTypeRechInTbqActivites. Value 1 keeps rows with tbuOrigData BUA. Value 2
        /// keeps rows with tbuOrigData PRO whose tbuActiviteNonPrevue equals the integer form of
        /// false. Value 3, or any value without a case, adds nothing, so the sums cover every row
        /// of the base filter.
        /// </summary>
        string szRenvQryWhereForSumInTbu(ref StruTbaTbq strTbaTbqArg)
        {
            // Whatever this method returns is placed directly after From TempBudgAct05. The base
            // filter therefore supplies the Where keyword, and the later conditions are joined
            // onto it.
            string szReturn = ClassesDAO.EtatPriberelTrim01.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, false, false);
            switch (strTbaTbqArg.lTypeRechInTbqActivites)
            {
                case 1:
                    // AjoutAndSqlWhereFrm is called before each extra condition so that the
                    // condition is joined to those already in szReturn.
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + "tbuOrigData = " + ClassesDAO.Library.szRenvChaineSQL("BUA", false);
                    break;
                case 2:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    szReturn = szReturn + "tbuOrigData = " + ClassesDAO.Library.szRenvChaineSQL("PRO", false);
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
                    // IsNull makes a null flag compare as 0, so rows where the flag was never set
                    // are treated the same as rows holding 0.
                    szReturn = szReturn + "IsNull(tbuActiviteNonPrevue, 0) = ";
                    szReturn = szReturn + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                    break;
                // Type 3 is the one used for TempBudgAct20; it leaves the base filter untouched.
                case 3:

                    break;
            }
            return szReturn;
        }
        /// <summary>
        /// Builds the Sum part and the filter of the hour-minute query. The caller adds Select and
        /// the group fields in front and any Group By after. The four aliases are the names
        /// szQryUpdateFieldsMonthHourMinOnTgg reads back, so renaming one breaks that lookup.
        /// </summary>
        public string szRenvQrySumFieldsHourMinChaineTbu(ref StruTbaTbq strTbaTbqArg)
        {
            string szReturn  = "Sum(tbuTrim01DureeMinutesTotal) As SomTrim01DureeMinutesTotalPlanNb, ";
            szReturn = szReturn + "Sum(tbuTrim02DureeMinutesTotal) As SomTrim02DureeMinutesTotalPlanNb, ";
            szReturn = szReturn + "Sum(tbuTrim03DureeMinutesTotal) As SomTrim03DureeMinutesTotalPlanNb, ";
            szReturn = szReturn + "Sum(tbuTrim04DureeMinutesTotal) As SomTrim04DureeMinutesTotalPlanNb ";
            // No Group By is added here. szRenvEndQrySelectForSum appends it after the Where
            // clause, which is the order SQL requires.
            szReturn = szReturn + "From TempBudgAct05 " + szRenvQryWhereForSumInTbu(ref strTbaTbqArg);
            return szReturn;
        }
        /// <summary>
        /// Same shape as the hour-minute version, but it sums the quarterly cost columns under the
        /// aliases read by szQryUpdateFieldsMonthPrixRevientOnTgg and
        /// RechSommeTotAnPrixRevientTotalOnTbu.
        /// </summary>
        string szRenvQrySumFieldsPrixRevientTotalTbu(ref StruTbaTbq strTbaTbqArg)
        {
            string szReturn  = "Sum(tbuTrim01PrixRevientTotal) As SomTrim01PrixRevientTotalPlanNb, ";
            szReturn = szReturn + "Sum(tbuTrim02PrixRevientTotal) As SomTrim02PrixRevientTotalPlanNb, ";
            szReturn = szReturn + "Sum(tbuTrim03PrixRevientTotal) As SomTrim03PrixRevientTotalPlanNb, ";
            szReturn = szReturn + "Sum(tbuTrim04PrixRevientTotal) As SomTrim04PrixRevientTotalPlanNb ";
            szReturn = szReturn + "From TempBudgAct05 " + szRenvQryWhereForSumInTbu(ref strTbaTbqArg);
            return szReturn;
        }
        #endregion Prix de revient

        #region Prix de vente
        /// <summary>
        /// Same Set list as the cost version, except that every value, the year total included, is
        /// formatted with the count returned by lRenvNbreDecimalesForMonnaie. The cost and hour
        /// passes use a fixed 2 instead.
        /// </summary>
        string szQryUpdateFieldsMonthPrixVenteOnTgg(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szReturn = "";
            string szNiv = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);
            szReturn = strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim01PrixVenteTotal" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim01PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim02PrixVenteTotal" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim02PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim03PrixVenteTotal" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim03PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim04PrixVenteTotal" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim04PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "TotalGenPrixVente" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(strTbaTbqArg.vlfTotAn, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
            return szReturn;
        }
        /// <summary>
        /// Adds the four quarterly sale price sums of the current row into vlfTotAn, which
        /// szQryUpdateFieldsMonthPrixVenteOnTgg then writes as TotalGenPrixVente. For example, 300,
        /// 300, 250 and 150 give 1000.
        /// </summary>
        void RechSommeTotAnPrixVenteTotalOnTbu(ref StruTbaTbq strTbaTbqArg)
        {
            strTbaTbqArg.vlfTotAn = 0;
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim01PrixVenteTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim02PrixVenteTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim03PrixVenteTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim04PrixVenteTotalPlanNb"));
        }
        /// <summary>
        /// Sums the quarterly sale price columns under aliases that
        /// szQryUpdateFieldsMonthPrixVenteOnTgg and RechSommeTotAnPrixVenteTotalOnTbu both look up
        /// by name.
        /// </summary>
        string szRenvQrySumFieldsPrixVenteTotalTbu(ref StruTbaTbq strTbaTbqArg)
        {
            string szReturn  = "Sum(tbuTrim01PrixVenteTotal) As SomTrim01PrixVenteTotalPlanNb, ";
            szReturn = szReturn + "Sum(tbuTrim02PrixVenteTotal) As SomTrim02PrixVenteTotalPlanNb, ";
            szReturn = szReturn + "Sum(tbuTrim03PrixVenteTotal) As SomTrim03PrixVenteTotalPlanNb, ";
            szReturn = szReturn + "Sum(tbuTrim04PrixVenteTotal) As SomTrim04PrixVenteTotalPlanNb ";
            szReturn = szReturn + "From TempBudgAct05 " + szRenvQryWhereForSumInTbu(ref strTbaTbqArg);
            return szReturn;
        }
        #endregion Prix de vente

        #region Heure décimale total
        /// <summary>
        /// Set list for the decimal hour pass, built like the cost one. The year total again comes
        /// from vlfTotAn, filled here by RechSommeTotAnHeureDecimaleTotalOnTbu.
        /// </summary>
        string szQryUpdateFieldsMonthHeureDecimaleOnTgg(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szReturn = "";
            string szNiv = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);
            szReturn = strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim01HeureDecimaleTotal" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim01HeureDecimaleTotalPlanNb")), 2, false, true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim02HeureDecimaleTotal" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim02HeureDecimaleTotalPlanNb")), 2, false, true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim03HeureDecimaleTotal" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim03HeureDecimaleTotalPlanNb")), 2, false, true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim04HeureDecimaleTotal" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim04HeureDecimaleTotalPlanNb")), 2, false, true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "TotalGenHeureDecimale" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(strTbaTbqArg.vlfTotAn, 2, false, true);
            return szReturn;
        }
        /// <summary>
        /// Totals the four quarterly decimal hour sums of the current row. For example, 12.5, 10,
        /// 7.25 and 0.25 give 30.
        /// </summary>
        void RechSommeTotAnHeureDecimaleTotalOnTbu(ref StruTbaTbq strTbaTbqArg)
        {
            strTbaTbqArg.vlfTotAn = 0;
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim01HeureDecimaleTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim02HeureDecimaleTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim03HeureDecimaleTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim04HeureDecimaleTotalPlanNb"));
        }
        /// <summary>
        /// Sums the quarterly decimal hour columns; its aliases feed the two methods above.
        /// </summary>
        string szRenvQrySumFieldsHeureDecimaleTotalTbu(ref StruTbaTbq strTbaTbqArg)
        {
            string szReturn  = "Sum(tbuTrim01HeureDecimaleTotal) As SomTrim01HeureDecimaleTotalPlanNb, ";
            szReturn = szReturn + "Sum(tbuTrim02HeureDecimaleTotal) As SomTrim02HeureDecimaleTotalPlanNb, ";
            szReturn = szReturn + "Sum(tbuTrim03HeureDecimaleTotal) As SomTrim03HeureDecimaleTotalPlanNb, ";
            szReturn = szReturn + "Sum(tbuTrim04HeureDecimaleTotal) As SomTrim04HeureDecimaleTotalPlanNb ";
            szReturn = szReturn + "From TempBudgAct05 " + szRenvQryWhereForSumInTbu(ref strTbaTbqArg);
            return szReturn;
        }
        #endregion Heure décimale total

        #region Heures et minutes total
        /// <summary>
        /// Set list for the hour-minute pass, which writes each quarter twice: as text from
        /// szCalcTotMinuteInStringHeureMin and as the plain minute sum. For the text, the minute
        /// sum is first turned into an integer with lNombreDoubleToInt. The numeric columns keep
        /// the value as read.
        /// </summary>
        string szQryUpdateFieldsMonthHourMinOnTgg(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szReturn = "";
            string szNiv = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);
            // The text form goes through szRenvChaineSQL, as the other string values in these
            // queries do. It is therefore written as a string literal, not as a number.
            szReturn = strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim01HourMinChaine" + szNiv + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim01DureeMinutesTotalPlanNb"))), false, null), true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim02HourMinChaine" + szNiv + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim02DureeMinutesTotalPlanNb"))), false, null), true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim03HourMinChaine" + szNiv + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim03DureeMinutesTotalPlanNb"))), false, null), true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim04HourMinChaine" + szNiv + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim04DureeMinutesTotalPlanNb"))), false, null), true);
            // Unlike the other passes, the year total comes from lTotAn, filled by
            // EtatPriberelTrim01.RechSommeTotAnHourMinChaineOnTbu before this call. It feeds both
            // the text column and, through vlfNombreIntToDouble, the numeric TotalGenDureeMinutes
            // column.
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "TotalGenHourMinChaine" + szNiv + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(strTbaTbqArg.lTotAn, false, null), true);

            // The numeric minute columns read the same aliases as the text columns above, so both
            // forms of a quarter come from one recordset value.
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim01DureeMinutesTotal" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim01DureeMinutesTotalPlanNb")), 2, false, true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim02DureeMinutesTotal" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim02DureeMinutesTotalPlanNb")), 2, false, true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim03DureeMinutesTotal" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim03DureeMinutesTotalPlanNb")), 2, false, true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "Trim04DureeMinutesTotal" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim04DureeMinutesTotalPlanNb")), 2, false, true);
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "TotalGenDureeMinutes" + szNiv + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.Library.vlfNombreIntToDouble(strTbaTbqArg.lTotAn), 2, false, true);
            return szReturn;
        }
        /// <summary>
        /// Builds the Where clause of each UPDATE. It restricts the work table to the current
        /// NoPoste and CodeApplication, and to the NoEnreg values of the TempBudgAct05 rows
        /// selected by szSubQryWhTbq.
        /// </summary>
        string szRenvQryWhereForTggTghTgiTgj(ref StruTbaTbq strTbaTbqArg)
        {
            string szReturn = " Where ";
            szReturn = szReturn + strTbaTbqArg.szTableNameTgaTgbTgrTgd + ".";
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "NoPoste = ";
            szReturn = szReturn + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);

            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
            szReturn = szReturn + strTbaTbqArg.szTableNameTgaTgbTgrTgd + ".";
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "CodeApplication = ";
            szReturn = szReturn + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);

            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturn);
            szReturn = szReturn + strTbaTbqArg.szTableNameTgaTgbTgrTgd + ".";
            // szSubQryWhTbq is placed right after the table name, so it has to begin with its own
            // Where. At level 0 it is the base filter; at a break level it is the szQryWhereRupt
            // built for the current recordset row. The sums therefore land only on rows picked by
            // that filter.
            szReturn = szReturn + strTbaTbqArg.szRadicTgaTgbTgrTgd + "NoEnreg In (Select tbuNoEnreg From TempBudgAct05 ";
            szReturn = szReturn + strTbaTbqArg.szSubQryWhTbq + ")";
            return szReturn;
        }
        /// <summary>
        /// Starts the sum query. At a break level the group fields come first, so each recordset
        /// row also carries the values that define its group. At level 0 the query returns a single
        /// row of grand sums.
        /// </summary>
        string szRenvDebutQrySelectForSum(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szReturn =  "Select ";
            if (lNoLevelArg > 0)
            {
                // The trailing comma and space join the group fields to the Sum list that follows.
                szReturn = szReturn + strTbaTbqArg.szListeFieldsTbqGroupBy + "," + " ";
            }
            return szReturn;
        }
        /// <summary>
        /// Closes the sum query with Group By over the same fields listed after Select, which SQL
        /// needs for those non-aggregated columns. At level 0 nothing is added.
        /// </summary>
        string szRenvEndQrySelectForSum(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szReturn = "";
            if (lNoLevelArg > 0)
            {
                szReturn = szReturn + " Group By " + strTbaTbqArg.szListeFieldsTbqGroupBy;
            }
            return szReturn;
        }
        /// <summary>
        /// Chooses the subquery filter the UPDATE uses for the current recordset row. At a break
        /// level, ParcourtFieldsForDistinctRuptTpi is given the break structure that holds the open
        /// recordset and the level, and the szQryWhereRupt it leaves there is used. At level 0 the
        /// base filter in szQryWhereAll is reused.
        /// </summary>
        void RenvQryWhereForUpdateSumInTbu(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            if (lNoLevelArg > 0)
            {
                ClassesDAO.LibraryBdd.ParcourtFieldsForDistinctRuptTpi(ref strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq, lNoLevelArg);
                strTbaTbqArg.szSubQryWhTbq = strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereRupt;
            }
            else
            {
                // Each RensFieldTgg method sets szQryWhereAll before opening its recordset, so
                // this branch relies on that assignment having run.
                strTbaTbqArg.szSubQryWhTbq = strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereAll;
            }


        }

        /// <summary>
        /// Runs the hour-minute pass for one level. It builds Select, the optional group fields,
        /// the Sum list, From TempBudgAct05 with its filter and the optional Group By, then opens
        /// that query into the shared recordset rcdTpi. For each returned row it issues one UPDATE
        /// on the current work table, so with two groups at a break level the loop runs twice.
        /// </summary>
        void RensFieldTggHourMinChaineTotal(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szQry = "";
            bool bFin = false;
            szQry = ClassesDAO.EtatPriberelTrim01.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, false, false);

            // Stored here so that level 0 updates can reuse the base filter through
            // RenvQryWhereForUpdateSumInTbu.
            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereAll = szQry;


            szQry = szRenvDebutQrySelectForSum(ref strTbaTbqArg, lNoLevelArg);
            szQry = szQry + szRenvQrySumFieldsHourMinChaineTbu(ref strTbaTbqArg);
            szQry = szQry + szRenvEndQrySelectForSum(ref strTbaTbqArg, lNoLevelArg);


            //QryPlan
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szQry, strTbaTbqArg.strArg);

            // When no rows come back, no UPDATE is issued and the target columns keep what they
            // had. The recordset is closed in both cases.
            if (((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).RecordCount > 0)
            {
                ((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).MoveFirst();
                bFin = false;
                // bFin ends the loop once EOF is reached; the MoveNext at the end of each
                // iteration is what moves toward it.
                while (bFin == false)
                {
                    if (!((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).EOF)
                    {
                        // The year total must be computed before the Set list is built, because
                        // the Set list reads it.
                        ClassesDAO.EtatPriberelTrim01.RechSommeTotAnHourMinChaineOnTbu(ref strTbaTbqArg);
                        // Must run before szRenvQryWhereForTggTghTgiTgj, which appends the
                        // szSubQryWhTbq set here.
                        RenvQryWhereForUpdateSumInTbu(ref strTbaTbqArg, lNoLevelArg);
                        szQry = "UPDATE " + strTbaTbqArg.szTableNameTgaTgbTgrTgd + " Set ";
                        szQry = szQry + szQryUpdateFieldsMonthHourMinOnTgg(ref strTbaTbqArg, lNoLevelArg);
                        szQry = szQry + szRenvQryWhereForTggTghTgiTgj(ref strTbaTbqArg);

                        // One statement is executed per recordset row, on the connection held in
                        // strArg.strTbaSql.
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                        ((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            ((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).Close();
        }
        /// <summary>
        /// Cost pass, with the same flow as the hour-minute pass. It uses the cost sum list,
        /// RechSommeTotAnPrixRevientTotalOnTbu for the year total and the cost Set list.
        /// </summary>
        void RensFieldTggPrixRevientTotal(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szQry = "";
            bool bFin = false;
            szQry = ClassesDAO.EtatPriberelTrim01.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, false, false);

            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereAll = szQry;


            szQry = szRenvDebutQrySelectForSum(ref strTbaTbqArg, lNoLevelArg);
            szQry = szQry + szRenvQrySumFieldsPrixRevientTotalTbu(ref strTbaTbqArg);
            szQry = szQry + szRenvEndQrySelectForSum(ref strTbaTbqArg, lNoLevelArg);


            //QryPlan
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szQry, strTbaTbqArg.strArg);

            if (((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).RecordCount > 0)
            {
                ((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).MoveFirst();
                bFin = false;
                while (bFin == false)
                {
                    if (!((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).EOF)
                    {
                        RechSommeTotAnPrixRevientTotalOnTbu(ref strTbaTbqArg);
                        RenvQryWhereForUpdateSumInTbu(ref strTbaTbqArg, lNoLevelArg);
                        szQry = "UPDATE " + strTbaTbqArg.szTableNameTgaTgbTgrTgd + " Set ";
                        szQry = szQry + szQryUpdateFieldsMonthPrixRevientOnTgg(ref strTbaTbqArg, lNoLevelArg);
                        szQry = szQry + szRenvQryWhereForTggTghTgiTgj(ref strTbaTbqArg);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                        ((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            ((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).Close();
        }
        /// <summary>
        /// Sale price pass, with the same flow as the cost pass. It uses the sale price sums, year
        /// total and Set list.
        /// </summary>
        void RensFieldTggPrixVenteTotal(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szQry = "";
            bool bFin = false;
            szQry = ClassesDAO.EtatPriberelTrim01.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, false, false);

            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereAll = szQry;


            szQry = szRenvDebutQrySelectForSum(ref strTbaTbqArg, lNoLevelArg);
            szQry = szQry + szRenvQrySumFieldsPrixVenteTotalTbu(ref strTbaTbqArg);
            szQry = szQry + szRenvEndQrySelectForSum(ref strTbaTbqArg, lNoLevelArg);


            //QryPlan
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szQry, strTbaTbqArg.strArg);

            if (((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).RecordCount > 0)
            {
                ((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).MoveFirst();
                bFin = false;
                while (bFin == false)
                {
                    if (!((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).EOF)
                    {
                        RechSommeTotAnPrixVenteTotalOnTbu(ref strTbaTbqArg);
                        RenvQryWhereForUpdateSumInTbu(ref strTbaTbqArg, lNoLevelArg);
                        szQry = "UPDATE " + strTbaTbqArg.szTableNameTgaTgbTgrTgd + " Set ";
                        szQry = szQry + szQryUpdateFieldsMonthPrixVenteOnTgg(ref strTbaTbqArg, lNoLevelArg);
                        szQry = szQry + szRenvQryWhereForTggTghTgiTgj(ref strTbaTbqArg);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                        ((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            ((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).Close();
        }
        /// <summary>
        /// Decimal hour pass, with the same flow as the others. It uses the decimal hour sums, year
        /// total and Set list.
        /// </summary>
        void RensFieldTggHeureDecimaleTotal(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szQry = "";
            bool bFin = false;
            szQry = ClassesDAO.EtatPriberelTrim01.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, false, false);

            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereAll = szQry;


            szQry = szRenvDebutQrySelectForSum(ref strTbaTbqArg, lNoLevelArg);
            szQry = szQry + szRenvQrySumFieldsHeureDecimaleTotalTbu(ref strTbaTbqArg);
            szQry = szQry + szRenvEndQrySelectForSum(ref strTbaTbqArg, lNoLevelArg);


            //QryPlan
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szQry, strTbaTbqArg.strArg);

            if (((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).RecordCount > 0)
            {
                ((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).MoveFirst();
                bFin = false;
                while (bFin == false)
                {
                    if (!((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).EOF)
                    {
                        RechSommeTotAnHeureDecimaleTotalOnTbu(ref strTbaTbqArg);
                        RenvQryWhereForUpdateSumInTbu(ref strTbaTbqArg, lNoLevelArg);
                        szQry = "UPDATE " + strTbaTbqArg.szTableNameTgaTgbTgrTgd + " Set ";
                        szQry = szQry + szQryUpdateFieldsMonthHeureDecimaleOnTgg(ref strTbaTbqArg, lNoLevelArg);
                        szQry = szQry + szRenvQryWhereForTggTghTgiTgj(ref strTbaTbqArg);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                        ((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            ((ADODB._Recordset)strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi).Close();
        }
        /// <summary>
        /// Prepares the group field list for one level and runs the four passes on it. The list is
        /// computed once here and read by both the Select start and the Group By of every pass, so
        /// all four group the same way.
        /// </summary>
        void RensFieldTggHourMinChaineTotalForOneLevel(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {

            if (lNoLevelArg > 0)
            {
                strTbaTbqArg.szListeFieldsTbqGroupBy = ClassesDAO.LibraryBdd.szListeFieldsForDistinctRuptTpi(ref strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq, lNoLevelArg);
            }
            else
            {
                // At level 0 the list is emptied, so no group fields or Group By are added and the
                // passes write grand totals.
                strTbaTbqArg.szListeFieldsTbqGroupBy = "";
            }

            // The four passes share one recordset and the fields szQryWhereAll, szSubQryWhTbq and
            // vlfTotAn. Each pass closes the recordset before returning, so the next one can
            // reopen it.
            RensFieldTggHourMinChaineTotal(ref strTbaTbqArg, lNoLevelArg);
            RensFieldTggPrixRevientTotal(ref strTbaTbqArg, lNoLevelArg);
            RensFieldTggPrixVenteTotal(ref strTbaTbqArg, lNoLevelArg);
            RensFieldTggHeureDecimaleTotal(ref strTbaTbqArg, lNoLevelArg);
        }
        /// <summary>
        /// Inserts one work-table row per TempBudgAct05 row of the base filter, copying NoPoste,
        /// NoEnreg and CodeApplication into the columns with the current prefix. Every later UPDATE
        /// finds its rows through NoEnreg, so without this insert the level passes change nothing.
        /// </summary>
        void RemplirEnregInTgaTgbTgrTgd(ref StruTbaTbq strTbaTbqArg)
        {
            string szQry = "(Select tbuNoPoste, tbuNoEnreg, tbuCodeApplication ";
            szQry = szQry + "From TempBudgAct05 ";
            szQry = szQry + ClassesDAO.EtatPriberelTrim01.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, false, false);
            szQry = szQry + ")";

            string szQryFinal = "Insert Into " + strTbaTbqArg.szTableNameTgaTgbTgrTgd;
            szQryFinal = szQryFinal + " " + "(";
            szQryFinal = szQryFinal + strTbaTbqArg.szRadicTgaTgbTgrTgd + "NoPoste, ";
            szQryFinal = szQryFinal + strTbaTbqArg.szRadicTgaTgbTgrTgd + "NoEnreg, ";
            szQryFinal = szQryFinal + strTbaTbqArg.szRadicTgaTgbTgrTgd + "CodeApplication) ";
            szQryFinal = szQryFinal + szQry;
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryFinal, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
        /// <summary>
        /// Writes sale price minus cost for each quarter and for the year, in the given level's
        /// columns, on every row of the current NoPoste and CodeApplication. IsNull counts a
        /// missing value as 0. Sale 1200 with cost 950 gives 250, and sale 1200 with no cost gives
        /// 1200.
        /// </summary>
        void UpdateTgaEcartPrixVentePrixRevient(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            string szQry = "";
            string szRadic = strTbaTbqArg.szRadicTgaTgbTgrTgd;
            string szNiv = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);


            szQry = "Update " + strTbaTbqArg.szTableNameTgaTgbTgrTgd + " Set ";
            szQry = szQry + szRadic + "Trim01EcartPrixVentePrixRevientTotal" + szNiv + " = IsNull(";
            szQry = szQry + szRadic + "Trim01PrixVenteTotal" + szNiv + ", 0) - IsNull(";
            szQry = szQry + szRadic + "Trim01PrixRevientTotal" + szNiv + ", 0), ";
            szQry = szQry + szRadic + "Trim02EcartPrixVentePrixRevientTotal" + szNiv + " = IsNull(";
            szQry = szQry + szRadic + "Trim02PrixVenteTotal" + szNiv + ", 0) - IsNull(";
            szQry = szQry + szRadic + "Trim02PrixRevientTotal" + szNiv + ", 0), ";
            szQry = szQry + szRadic + "Trim03EcartPrixVentePrixRevientTotal" + szNiv + " = IsNull(";
            szQry = szQry + szRadic + "Trim03PrixVenteTotal" + szNiv + ", 0) - IsNull(";
            szQry = szQry + szRadic + "Trim03PrixRevientTotal" + szNiv + ", 0), ";
            szQry = szQry + szRadic + "Trim04EcartPrixVentePrixRevientTotal" + szNiv + " = IsNull(";
            szQry = szQry + szRadic + "Trim04PrixVenteTotal" + szNiv + ", 0) - IsNull(";
            szQry = szQry + szRadic + "Trim04PrixRevientTotal" + szNiv + ", 0), ";
            szQry = szQry + szRadic + "TotalGenEcartPrixVentePrixRevient" + szNiv + " = IsNull(";
            szQry = szQry + szRadic + "TotalGenPrixVente" + szNiv + ", 0) - IsNull(";
            szQry = szQry + szRadic + "TotalGenPrixRevient" + szNiv + ", 0) ";
            // Unlike the pass updates, there is no NoEnreg filter. The subtraction is done row by
            // row from values already stored, so it can run over all rows at once.
            szQry = szQry + " Where " + szRadic + "NoPoste = ";
            szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
            szQry = szQry + " And " + szRadic + "CodeApplication = ";
            szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
        /// <summary>
        /// Fills one work table for every level: first the rows, then the four passes and the
        /// margin update for level 0 and for each break level flagged bRupture. With lNbreTpiRupt 3
        /// and bRupture set only on level 2, levels 0 and 2 are filled and levels 1 and 3 are
        /// skipped.
        /// </summary>
        void RensFieldTggHourMinChaineTotalForAllLevels(ref StruTbaTbq strTbaTbqArg)
        {
            bool bFin = false;

            // Rows must exist before any level is processed, because every UPDATE below only
            // changes existing rows.
            RemplirEnregInTgaTgbTgrTgd(ref strTbaTbqArg);

            // With lNbreTpiRupt at 0 only level 0, the overall total, is filled.
            if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.lNbreTpiRupt >= 0)
            {
                bFin = false;
                // Starting at -1 makes the first increment yield level 0.
                int lNoLevelArg = -1;
                while (bFin == false)
                {
                    lNoLevelArg = lNoLevelArg + 1;
                    if (lNoLevelArg <= strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.lNbreTpiRupt)
                    {
                        // Level 0 is processed without consulting strTpiRuptTab. Higher levels are
                        // processed only when their entry has bRupture set.
                        if (lNoLevelArg == 0 || strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.strTpiRuptTab[lNoLevelArg].bRupture == true)
                        {
                            RensFieldTggHourMinChaineTotalForOneLevel(ref strTbaTbqArg, lNoLevelArg);
                            // Runs after the four passes of the same level, because it subtracts
                            // the sale and cost columns they have just written.
                            UpdateTgaEcartPrixVentePrixRevient(ref strTbaTbqArg, lNoLevelArg);
                        }
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
        }
        /// <summary>
        /// Public entry point. It copies the selected TempBudgAct05 rows into TempBudgAct14 and
        /// TempBudgAct18, then fills TempBudgAct20, 21 and 22 with the same routine under different
        /// prefixes and activity filters. It then prepares TempBudgAct23 for EtatPriberelTrim03 and
        /// finally opens the report viewer.
        /// </summary>
        public void LancerRenseignerTempBudgAct20WithTempBudgAct05(ref StruTbaTbq strTbaTbqArg)
        {
            string szQry;

            // The column lists after the three fixed key columns come from strOrderByTbaTbq.
            // szFieldsInsertTgt and szFieldsInsertTbqForTgt must therefore name the same number of
            // columns, in matching order, for the Insert to succeed.
            szQry = "Insert Into TempBudgAct14 (tgtNoPoste, tgtNoEnreg, tgtCodeApplication, ";
            szQry = szQry + strTbaTbqArg.strOrderByTbaTbq.szFieldsInsertTgt;
            szQry = szQry + ")";
            szQry = szQry + "(Select tbuNoPoste, tbuNoEnreg, tbuCodeApplication, ";
            szQry = szQry + strTbaTbqArg.strOrderByTbaTbq.szFieldsInsertTbqForTgt;
            szQry = szQry + " From TempBudgAct05 " + ClassesDAO.EtatPriberelTrim01.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, false, false);
            szQry = szQry + ")";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);


            // Same copy into TempBudgAct18 with its own pair of column lists, which must also line
            // up one for one.
            szQry = "Insert Into TempBudgAct18 (tgeNoPoste, tgeNoEnreg, tgeCodeApplication, ";
            szQry = szQry + strTbaTbqArg.strOrderByTbaTbq.szFieldsInsertTge;
            szQry = szQry + ")";
            szQry = szQry + "(Select tbuNoPoste, tbuNoEnreg, tbuCodeApplication, ";
            szQry = szQry + strTbaTbqArg.strOrderByTbaTbq.szFieldsInsertTbqForTge;
            szQry = szQry + " From TempBudgAct05 " + ClassesDAO.EtatPriberelTrim01.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, false, false);
            szQry = szQry + ")";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);


            // The prefix, table name and activity type are set together before each call, because
            // every query built further down reads them from the structure. TempBudgAct20 uses
            // type 3, so its sums cover all rows of the base filter.
            strTbaTbqArg.szRadicTgaTgbTgrTgd = "tgg";
            strTbaTbqArg.szTableNameTgaTgbTgrTgd = "TempBudgAct20"; //TempBudgAct20
            strTbaTbqArg.lTypeRechInTbqActivites = 3;
            RensFieldTggHourMinChaineTotalForAllLevels(ref strTbaTbqArg);


            strTbaTbqArg.szRadicTgaTgbTgrTgd = "tgh";
            strTbaTbqArg.szTableNameTgaTgbTgrTgd = "TempBudgAct21"; //TempBudgAct21
            // Type 1 adds the tbuOrigData BUA condition to the sum queries for TempBudgAct21.
            strTbaTbqArg.lTypeRechInTbqActivites = 1;
            RensFieldTggHourMinChaineTotalForAllLevels(ref strTbaTbqArg);


            strTbaTbqArg.szRadicTgaTgbTgrTgd = "tgi";
            strTbaTbqArg.szTableNameTgaTgbTgrTgd = "TempBudgAct22"; //TempBudgAct22
            // Type 2 restricts the sums for TempBudgAct22 to tbuOrigData PRO rows whose
            // tbuActiviteNonPrevue, with null counted as 0, equals the integer form of false.
            strTbaTbqArg.lTypeRechInTbqActivites = 2;
            RensFieldTggHourMinChaineTotalForAllLevels(ref strTbaTbqArg);


            // lTypeRechInTbqActivites is left at 2 from the step above. Only the row insert here
            // is done in this class. The remaining fields are filled by EtatPriberelTrim03.
            strTbaTbqArg.szRadicTgaTgbTgrTgd = "tgj";
            strTbaTbqArg.szTableNameTgaTgbTgrTgd = "TempBudgAct23";
            RemplirEnregInTgaTgbTgrTgd(ref strTbaTbqArg);
            ClassesDAO.EtatPriberelTrim03.LancerRensFieldsNombreTgjAndTggEcartAndTgtAff(ref strTbaTbqArg);


            // Opened last, once all the work tables have been filled.
            ClassesDAO.EtatPriberel01.OpenReportViewerForTbqEtatsPriberel(ref strTbaTbqArg);
        }
        #endregion Heures et minutes total

    }
}
