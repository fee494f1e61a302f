/*
 * Builds SQL WHERE conditions for a family of report queries from the mission filters held in a
 * StruFiltrePrcp01 passed by reference. The two methods each act only when strWhSof.bOk is set and
 * their selector value is not null. Each then appends one condition to every target string
 * (szWhereSqlBalLiv, Miss, Coll, Prod, Bal12, Bal03, Bal10, and for the closure filter also
 * Bal11), qualified with the table or view that the matching query reads. Every append is preceded
 * by ClassesDAO.Library.AjoutAndSqlWhereFrm on the same string, so the new condition is joined
 * onto whatever that string already holds.
 */
#region Name Spaces
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.Core;
using BillingDAO.Libraries;
#endregion
namespace BillingDAO.TgiEtats
{
	public partial class Tgi13
	{
        #region Fonctions
        /// <summary>
        /// Filters on mission closure status, with the selector viGrpStatutMissionCloture choosing
        /// the flag value. For example, 1 yields misCloture = 0 and 2 yields misCloture = 1. The
        /// argument is taken by ref so the strings appended here reach the caller.
        /// </summary>
        private void CreeQryWhereFrmSofStatutMissionCloture(ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Both guards must pass: the global bOk switch on strWhSof and a non-null selector;
            // otherwise every WHERE string is left untouched.
            if (strFiltrePrcp01Arg.strWhSof.bOk && !ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionCloture))
            {
                // Only the values 1 and 2 are handled; any other selector value, such as 0,
                // appends nothing.
                switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionCloture)
                {
                    case 1: // Missions ouvertes
                        // Each target string is first passed by ref to AjoutAndSqlWhereFrm and
                        // only then extended, so the helper can prepare it for one more condition
                        // before the new text is concatenated.
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                        // The BalLiv column reference and operator come from
                        // szChampQryFrmSofBalLiv, which receives the column name and "=". Its
                        // result is followed directly by the integer literal 0 from
                        // szRenvNbreSQLInteger.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv +=
                            szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "misCloture", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        // The Miss and Coll strings target the reqSofGrdLivreMiss01 and
                        // reqSofGrdLivreColl01 sources, each filtered on its own misCloture
                        // column.
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss +=
                            "[reqSofGrdLivreMiss01].[misCloture] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlColl +=
                            "[reqSofGrdLivreColl01].[misCloture] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                        // The Production column name is not fixed here. It is read at run time
                        // from strFieldsNamePrcp01.szFieldNameMissionVerrouillee, so the same
                        // value 0 is tested against whichever column that field names.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlProd +=
                            "[Production].[" + strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldNameMissionVerrouillee + "] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        // 13/10/2015 - bBal06
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                        // Bal12 filters directly on the Missions table.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 +=
                            "[Missions].[misCloture] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        // 06/11/2020 - Modification de la table TempBal03 en viewEtatsTeb01
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                        // Bal03 reads the viewEtatsTeb01 view, as the existing comment notes.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 +=
                            "[viewEtatsTeb01].[misCloture] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        // #20181217 - Ajout de la table TempBalAlerte ; colonne tebMissionCloture
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                        // Bal10 uses the misCloture column exposed on LignesFactures.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 +=
                            "[LignesFactures].[misCloture] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        // Bal11 is filtered on the tebMissionCloture column of TempBalAlerte.
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11);
                        // Unlike the other targets, this condition uses the <> operator against
                        // the same value, so with selector 1 it reads tebMissionCloture <> 0.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 +=
                            "[TempBalAlerte].[tebMissionCloture] <> " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        // The break keeps case 1 from running into case 2, which C# requires in
                        // any case.
                        break;
                    // This case mirrors case 1 target for target, with the literal 1 in place of
                    // 0, including the Production column taken from szFieldNameMissionVerrouillee.
                    case 2: // Missions fermées
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                        // With selector 2 the BalLiv condition becomes the helper's misCloture
                        // reference with "=" followed by 1.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv +=
                            szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "misCloture", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss +=
                            "[reqSofGrdLivreMiss01].[misCloture] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlColl +=
                            "[reqSofGrdLivreColl01].[misCloture] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                        // Production again uses the run-time column name, here compared with 1.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlProd +=
                            "[Production].[" + strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldNameMissionVerrouillee + "] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                        // 13/10/2015 - bBal06
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 +=
                            "[Missions].[misCloture] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                        // 06/11/2020 - Modification de la table TempBal03 en viewEtatsTeb01
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 +=
                            "[viewEtatsTeb01].[misCloture] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                        // #20181217 - Ajout de la table TempBalAlerte ; colonne tebMissionCloture
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 +=
                            "[LignesFactures].[misCloture] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11);
                        // Bal11 keeps the <> operator here too, so selector 2 yields
                        // tebMissionCloture <> 1.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 +=
                            "[TempBalAlerte].[tebMissionCloture] <> " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                        // After either case all eight strings have received exactly one condition
                        // from this method.
                        break;
                }
            }
        }

        /// <summary>
        /// Filters on mission code, either as one exact code or as an inclusive range, selected by
        /// viGrpCodeMission. It touches seven target strings: Bal11 (TempBalAlerte) gets no
        /// mission-code condition. The code values are rendered as SQL strings through
        /// szRenvChaineSQL, so the database compares them as text.
        /// </summary>
        private void CreeQryWhereFrmSofCodeMission(ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // 30/10/2015 - Ajout
            if (strFiltrePrcp01Arg.strWhSof.bOk && !ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.viGrpCodeMission))
            {
                // Only values 2 and 3 are handled; any other selector value appends nothing,
                // although the bOk and null guards have already passed.
                switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpCodeMission)
                {
                    // An exact match on vszCodeMission, and only when that code is not null. A
                    // null code leaves every string unchanged even though the selector asked for
                    // an exact code.
                    case 2: // Continue
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv +=
                                szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "micCodeMission", "=") + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss +=
                                "[reqSofGrdLivreMiss01].[micCodeMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl +=
                                "[reqSofGrdLivreColl01].[micCodeMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                            // Production here filters on its micCodeMission column, not on the
                            // run-time field name used by the closure filter.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd +=
                                "[Production].[micCodeMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission, false);
                            // 13/10/2015 - bBal06
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 +=
                                "[Missions].[micCodeMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission, false);

                            // 06/11/2020 - Modification de la table TempBal03 en viewEtatsTeb01
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                            // Bal03 compares the code on viewEtatsTeb01.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 +=
                                "[viewEtatsTeb01].[micCodeMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission, false);

                            // This is the last target for the exact-code case; no condition is
                            // added to szWhereSqlBal11.
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 +=
                                "[LignesFactures].[micCodeMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission, false);
                        }
                        // The break is reached whether or not a code was supplied.
                        break;
                    // A range filter built from two independent optional bounds, vszCodeMissionDeb
                    // as a lower bound with >= and vszCodeMissionFin as an upper bound with <=.
                    case 3: // Par plage
                        // bMissionDebFin is set as soon as range mode is chosen, before either
                        // bound is checked, so it is true even when both bounds are null and no
                        // condition is added.
                        strFiltrePrcp01Arg.strWhSof.bMissionDebFin = true;
                        // The lower bound is applied only when present. With Deb = "M100" and Fin
                        // null, each target gets only micCodeMission >= 'M100' (rendered by
                        // szRenvChaineSQL), giving an open-ended range.
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                            // The helper receives ">=" so the BalLiv reference ends with the
                            // lower-bound operator before the literal.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv +=
                                szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "micCodeMission", ">=") + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss +=
                                "[reqSofGrdLivreMiss01].[micCodeMission] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl +=
                                "[reqSofGrdLivreColl01].[micCodeMission] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd +=
                                "[Production].[micCodeMission] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb, false);
                            // 13/10/2015 - bBal06
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 +=
                                "[Missions].[micCodeMission] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb, false);

                            // 06/11/2020 - Modification de la table TempBal03 en viewEtatsTeb01
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 +=
                                "[viewEtatsTeb01].[micCodeMission] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb, false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 +=
                                "[LignesFactures].[micCodeMission] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb, false);
                        }
                        // The upper bound is checked separately. With both bounds set, each target
                        // first receives the >= condition, then a second AjoutAndSqlWhereFrm call
                        // and the <= condition, so both must hold.
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                            // The same BalLiv helper is now called with "<=" for the upper bound.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv +=
                                szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "micCodeMission", "<=") + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss +=
                                "[reqSofGrdLivreMiss01].[micCodeMission] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl +=
                                "[reqSofGrdLivreColl01].[micCodeMission] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd +=
                                "[Production].[micCodeMission] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin, false);
                            // 13/10/2015 - bBal06
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 +=
                                "[Missions].[micCodeMission] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin, false);

                            // 06/11/2020 - Modification de la table TempBal03 en viewEtatsTeb01
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 +=
                                "[viewEtatsTeb01].[micCodeMission] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin, false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 +=
                                "[LignesFactures].[micCodeMission] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin, false);
                        }
                        // As with the exact match, Bal11 receives no range condition.
                        break;
                }
            }
        }
        #endregion
    }
}
