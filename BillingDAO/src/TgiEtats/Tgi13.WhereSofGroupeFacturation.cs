/*
 * Builds the SQL filter text for a report by appending conditions, taken from the caller's filter
 * choices, to seven WHERE strings held in strFiltrePrcp01Arg.strWhSof, one string per source
 * query. Every method takes the filter by ref. For each condition it calls AjoutAndSqlWhereFrm on
 * a WHERE string and then concatenates the condition onto it, so conditions pile up in the
 * caller's variable across calls. The BalLiv string gets its column text from
 * szChampQryFrmSofBalLiv or its WithNz variant, while the other six strings use a fixed table name
 * in brackets. Four of the five methods act only when strWhSof.bOk is true, and calling any method
 * twice appends its conditions twice.
 */
using BillingDAO.Libraries;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.TgiEtats
{
    public partial class Tgi13
    {
        /// <summary>
        /// Filters on grpCodeGroupe according to viGrpGroupeFact. Choice 2 adds one equality on
        /// vszCodeGroupeFacturation, and choice 3 adds a range from vszCodeGroupeFactDeb and
        /// vszCodeGroupeFactFin. Any other value, or a null choice, adds nothing.
        /// </summary>
        private void CreeQryWhereFrmSofGroupeFacturation(ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Only a true bOk reaches the default branch. When it is false, all seven strings are
            // left exactly as they came in.
            switch (strFiltrePrcp01Arg.strWhSof.bOk)
            {
                case false:
                    break;
                default:
                    // When bTesteIsNull reports the choice as null, the inner switch is skipped
                    // and no group filter is added at all.
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact) == false)
                    {
                        switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact)
                        {
                            // Choice 2 is a single-code filter: each of the seven strings gets one
                            // grpCodeGroupe equality.
                            case 2:
                                // Equality needs a code, so if vszCodeGroupeFacturation is null,
                                // choice 2 adds nothing to any string.
                                switch (ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation))
                                {
                                    case false:
                                        // Each condition is preceded by AjoutAndSqlWhereFrm on the
                                        // same string. The string is passed by ref, so that call
                                        // can change it before the new text is joined on. This
                                        // pattern repeats for all seven strings, in the same order
                                        // in every method here.
                                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                                        // For BalLiv, szChampQryFrmSofBalLiv supplies the column
                                        // and operator text for grpCodeGroupe with "=", and
                                        // szRenvChaineSQL supplies the right-hand value text. The
                                        // false flag is passed in every call in this file.
                                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "grpCodeGroupe", "=") + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation, false);
                                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                                        // The other six strings name their source explicitly:
                                        // reqSofGrdLivreMiss01 here, then reqSofGrdLivreColl01,
                                        // Production, Missions, viewEtatsTeb01 and LignesFactures.
                                        // Each gets the same column, operator and value.
                                        strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[grpCodeGroupe] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation, false);
                                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                                        strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[grpCodeGroupe] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation, false);
                                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                                        strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Production].[grpCodeGroupe] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation, false);
                                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                                        // The Missions condition goes into szWhereSqlBal12, so the
                                        // string name does not match the table name. Edit the pair
                                        // together when adding or removing a source.
                                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 + "[Missions].[grpCodeGroupe] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation, false);
                                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[grpCodeGroupe] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation, false);
                                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 + "[LignesFactures].[grpCodeGroupe] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation, false);
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            // Choice 3 is a range, and each bound is optional and tested on its
                            // own. A start alone gives ">=" start, an end alone gives "<=" end,
                            // and both give two conditions per string. Example: with start G01 and
                            // end G05, each of the seven strings gets the ">=" condition for G01
                            // first and then the "<=" condition for G05.
                            case 3:
                                if (ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb) == false)
                                {
                                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                                    // This is the same helper as the equality case, now asked for
                                    // the ">=" operator and fed the start code.
                                    strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "grpCodeGroupe", ">=") + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb, false);
                                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                                    strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[grpCodeGroupe] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb, false);
                                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                                    strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[grpCodeGroupe] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb, false);
                                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                                    strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Production].[grpCodeGroupe] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb, false);
                                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                                    strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 + "[Missions].[grpCodeGroupe] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb, false);
                                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                                    strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[grpCodeGroupe] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb, false);
                                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                                    strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 + "[LignesFactures].[grpCodeGroupe] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb, false);
                                }
                                // The end bound is checked even when the start bound was null, so
                                // a range that is open at the bottom and closed at the end code is
                                // possible.
                                if (ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin) == false)
                                {
                                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                                    strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "grpCodeGroupe", "<=") + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin, false);
                                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                                    strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[grpCodeGroupe] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin, false);
                                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                                    strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[grpCodeGroupe] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin, false);
                                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                                    strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Production].[grpCodeGroupe] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin, false);
                                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                                    strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 + "[Missions].[grpCodeGroupe] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin, false);
                                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                                    strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[grpCodeGroupe] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin, false);
                                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                                    strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 + "[LignesFactures].[grpCodeGroupe] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin, false);
                                    // This break leaves the switch at once. When the end bound is
                                    // null, control reaches the break below instead, with the same
                                    // outcome.
                                    break;
                                }
                                break;
                            // Values other than 2 or 3, including 1, add no group filter.
                            default:
                                break;
                        }
                    }

                    break;
            }
        }
        /// <summary>
        /// Filters on misTypeGestionBudgetMission, chosen by
        /// viGrpStatutTypeGestionBudgetMissionFrm. The choice is mapped to a fixed code, and one
        /// equality on that code is added to each of the seven strings. It acts only when
        /// strWhSof.bOk is true and the choice is not null.
        /// </summary>
        private void CreeQryWhereFrmSofTypeGestionBudgetMission(ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            string sSelection;
            // The column name is kept in one local, so the BalLiv helper and the six bracketed
            // column references all point at the same field.
            string sChampBd = "misTypeGestionBudgetMission";
            switch (strFiltrePrcp01Arg.strWhSof.bOk)
            {
                case true:
                    // A null choice adds no condition. It is tested before the value is switched
                    // on.
                    switch (ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutTypeGestionBudgetMissionFrm))
                    {
                        case false:
                            // This local flag is separate from strWhSof.bOk. It records whether
                            // the chosen value produces a condition.
                            bool bOk;
                            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutTypeGestionBudgetMissionFrm)
                            {
                                // The choices map to stored codes as follows: 1 gives
                                // PRIBEREL_DETAILLE, 2 gives PRIBEREL_GLOBAL and 3 gives PRIBEREL_SANS.
                                case 1:
                                    sSelection = "PRIBEREL_DETAILLE"; // par prestation
                                    bOk = true;
                                    break;
                                case 2:
                                    sSelection = "PRIBEREL_GLOBAL"; // global
                                    bOk = true;
                                    break;
                                case 3:
                                    sSelection = "PRIBEREL_SANS"; // pas de budget
                                    bOk = true;
                                    break;
                                // Choice 4 still sets bOk, so, unlike choice 5, it adds an
                                // equality against an empty selection passed through
                                // szRenvChaineSQL.
                                case 4:
                                    sSelection = "";
                                    bOk = true;
                                    break;
                                // Choice 5 and every unlisted value leave bOk false, so no
                                // budget-type condition is added.
                                case 5:
                                    sSelection = "";
                                    bOk = false;
                                    break;
                                default:
                                    sSelection = ""; // tous
                                    bOk = false;
                                    break;
                            }

                            // sSelection is assigned in every branch above, so it is always set
                            // here. The same value is written into all seven strings.
                            if (bOk)
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                                // BalLiv again goes through szChampQryFrmSofBalLiv with "=". The
                                // six other strings build "[table].[misTypeGestionBudgetMission] =
                                // " from sChampBd.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, sChampBd, "=") + ClassesDAO.Library.szRenvChaineSQL(sSelection, false);
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[" + sChampBd + "] = " + ClassesDAO.Library.szRenvChaineSQL(sSelection, false);
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[" + sChampBd + "] = " + ClassesDAO.Library.szRenvChaineSQL(sSelection, false);
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Production].[" + sChampBd + "] = " + ClassesDAO.Library.szRenvChaineSQL(sSelection, false);
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 + "[Missions].[" + sChampBd + "] = " + ClassesDAO.Library.szRenvChaineSQL(sSelection, false);
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[" + sChampBd + "] = " + ClassesDAO.Library.szRenvChaineSQL(sSelection, false);
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                                // LignesFactures goes into szWhereSqlBal10 and is the last string
                                // updated, as in every method here.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 + "[LignesFactures].[" + sChampBd + "] = " + ClassesDAO.Library.szRenvChaineSQL(sSelection, false);
                            }

                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Adds an archive filter on grpArchive only when viGrpStatutGroupeArchive is 2. Choices 1,
        /// 3 and any other value add nothing. It does not read strWhSof.bOk, so it appends even in
        /// cases where the other methods here would skip.
        /// </summary>
        private void CreerQryWhereStatutArchiveGrpeFacturation(ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            bool bOk = false;
            // Only choice 2 turns bOk on. bOk then serves both as the gate and as the value the
            // archive flag is compared with.
            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutGroupeArchive)
            {
                case 1:
                    bOk = false;
                    break;
                case 2:
                    bOk = true;
                    break;
                case 3:
                    bOk = false;
                    break;
                default:
                    bOk = false;
                    break;
            }

            // bOk is necessarily true inside this branch. So iRenvIntegerWithBoolean always
            // receives true, and every condition compares with the same integer.
            switch (bOk)
            {
                case true:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                    // BalLiv uses szChampQryFrmSofBalLivWithNz here rather than the plain helper
                    // used in the other methods of this file.
                    strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLivWithNz(ref strFiltrePrcp01Arg, "grpArchive", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bOk), false);
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                    // IsNull([col], 0) makes a NULL grpArchive compare as 0. Such rows are tested
                    // as if the flag were 0 instead of dropping out through a comparison with
                    // NULL.
                    strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "IsNull([reqSofGrdLivreMiss01].[grpArchive], 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bOk), false);
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                    strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "IsNull([reqSofGrdLivreColl01].[grpArchive], 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bOk), false);
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                    strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "IsNull([Production].[grpArchive], 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bOk), false);
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                    strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 + "IsNull([Missions].[grpArchive], 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bOk), false);
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                    strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "IsNull([viewEtatsTeb01].[grpArchive], 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bOk), false);
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                    // szRenvNbreSQLInteger formats the integer for the right-hand side, the
                    // numeric counterpart of szRenvChaineSQL used by the string filters.
                    strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 + "IsNull([LignesFactures].[grpArchive], 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bOk), false);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Filters codeExpertComptableSignataire by the code in
        /// strFiltreDossiers.vszCodeDosExpertDossier. It adds one equality to each of the seven
        /// strings when bOk is true and the code is not null.
        /// </summary>
        private void CreeQryWhereFrmSofExpComptSign(ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            switch (strFiltrePrcp01Arg.strWhSof.bOk)
            {
                case true:
                    // This value comes from strFiltreDossiers, not strFiltreMissions like the
                    // group and budget filters. A null code adds nothing.
                    switch (ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier))
                    {
                        case false:
                            // There is one equality per string, with the same order and helper
                            // usage as the other methods. szRenvChaineSQL converts the code again
                            // for each string.
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "codeExpertComptableSignataire", "=") + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[codeExpertComptableSignataire] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[codeExpertComptableSignataire] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Production].[codeExpertComptableSignataire] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 + "[Missions].[codeExpertComptableSignataire] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[codeExpertComptableSignataire] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                            // After this line all seven strings carry the same signatory filter,
                            // so the queries they feed stay consistent with one another.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 + "[LignesFactures].[codeExpertComptableSignataire] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier, false);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Filters dosResponsableDossier by the code in
        /// strFiltreDossiers.vszCodeDosResponsableDossier01, under the same bOk and null checks as
        /// the method above.
        /// </summary>
        private void CreeQryWhereFrmSofRspDossier(ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            switch (strFiltrePrcp01Arg.strWhSof.bOk)
            {
                case true:
                    // Only a non-null code adds conditions. With bOk false or a null code, all
                    // seven strings are left as they were.
                    switch (ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01))
                    {
                        case false:
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                            // The BalLiv column text comes from szChampQryFrmSofBalLiv for
                            // dosResponsableDossier, while the other six strings hard-code the
                            // table and column.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "dosResponsableDossier", "=") + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[dosResponsableDossier] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[dosResponsableDossier] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Production].[dosResponsableDossier] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 + "[Missions].[dosResponsableDossier] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[dosResponsableDossier] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 + "[LignesFactures].[dosResponsableDossier] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01, false);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
