/*
 * Narrows a report query by three mission status flags (locked, transferred and production
 * invoicing) by appending conditions to WHERE clause strings held in one shared filter structure.
 * Each method reads one group value from strFiltreMissions. For 1 or 2, it adds a condition
 * comparing a flag to 0 or 1 to each of eight clause strings, one per query source such as
 * reqSofGrdLivreMiss01, Production or LignesFactures. The methods share no state beyond that
 * structure, which they take by ref and extend in place. They can be called in any order, each
 * appending after whatever the clauses already hold. Nothing happens unless strWhSof.bOk is true
 * on entry.
 */
using System.Windows.Forms;

using BillingDAO.Libraries;
using CalneLia.BillingCore;

namespace BillingDAO.TgiEtats
{
    public partial class Tgi13
    {
        /// <summary>
        /// Adds the locked-mission condition to the eight clause strings. The filter is taken by
        /// ref, so the strings it extends are the caller's own fields and stay extended after
        /// return.
        /// </summary>
        private void CreeQryWhereFrmSofStatutMissionVerrouillee(ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // This gate is shared by all three methods: when bOk is false, the method returns
            // without touching any clause string.
            if (strFiltrePrcp01Arg.strWhSof.bOk == true)
            {
                // When bTesteIsNull reports the group value as null, the switch is skipped and
                // every clause string stays exactly as it was.
                if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionVerrou)))
                {
                    // Only 1 and 2 are handled. Any other value, 0 included, matches no case and
                    // adds nothing, so it behaves the same as a null group value.
                    switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionVerrou)
                    {
                        // Statut mission 1 = non verrouillee
                        case 1:
                            {
                                // The join helper gets the clause by ref and runs before the
                                // condition is appended, so it acts on the clause as it stood
                                // before this filter. The same call-then-append pair repeats for
                                // each of the eight strings below, and each pair must keep that
                                // order.
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                                // Only the BalLiv clause builds its column reference and operator
                                // through szChampQryFrmSofBalLiv, given the bare column name and
                                // "=". The other seven write a fixed table prefix. The comparison
                                // value is the SQL text szRenvNbreSQLInteger builds for 0.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "misVerrouillee", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                                // Example: with viGrpStatutMissionVerrou = 1, szWhereSqlMiss gains
                                // "[reqSofGrdLivreMiss01].[misVerrouillee] = " followed by the
                                // text szRenvNbreSQLInteger returns for 0.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += "[reqSofGrdLivreMiss01].[misVerrouillee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                                // Same flag and value, qualified by reqSofGrdLivreColl01 for the
                                // szWhereSqlColl clause.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += "[reqSofGrdLivreColl01].[misVerrouillee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                                // In the Production clause the column name is not written into the
                                // string but read from strFieldsNamePrcp01, so the condition
                                // follows whatever name the caller stored there.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += "[Production].[" + strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldNameMissionVerrouillee + "] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                                // Bal12, Bal03 and Bal10 each qualify the same misVerrouillee
                                // column with their own source: the Missions table, viewEtatsTeb01
                                // and LignesFactures.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 += "[Missions].[misVerrouillee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += "[viewEtatsTeb01].[misVerrouillee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 += "[LignesFactures].[misVerrouillee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 += "[TempBalAlerte].[tebMissionVerrouillee] <> " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                            }
                            // The break ends case 1; C# does not allow control to fall into case
                            // 2.
                            break;
                        // Statut mission 2 = verrouillee
                        case 2:
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                                // Case 2 mirrors case 1 clause for clause, changing only the
                                // compared value from 0 to 1. A table or column changed in one
                                // case must be changed in the other too, or the two choices would
                                // filter different sources.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "misVerrouillee", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                                // Example: with viGrpStatutMissionVerrou = 2, szWhereSqlMiss gains
                                // "[reqSofGrdLivreMiss01].[misVerrouillee] = " followed by the
                                // text for 1.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += "[reqSofGrdLivreMiss01].[misVerrouillee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += "[reqSofGrdLivreColl01].[misVerrouillee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += "[Production].[" + strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldNameMissionVerrouillee + "] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 += "[Missions].[misVerrouillee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += "[viewEtatsTeb01].[misVerrouillee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 += "[LignesFactures].[misVerrouillee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 += "[TempBalAlerte].[tebMissionVerrouillee] <> " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                            }
                            // With either case done, all eight clause strings carry one more
                            // condition than on entry.
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the transferred-mission condition, using the same gate, switch and eight-clause
        /// pattern as the locked version. It reads viGrpStatutMissionTransfert and compares the
        /// misTransferee column wherever the column name is written out.
        /// </summary>
        private void CreeQryWhereFrmSofStatutMissionTransferee(ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // No clause is changed when bOk is false on entry.
            if (strFiltrePrcp01Arg.strWhSof.bOk == true)
            {
                // A null transfer group value leaves all clause strings unchanged.
                if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionTransfert)))
                {
                    // Values other than 1 and 2 add nothing.
                    switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionTransfert)
                    {
                        // Statut mission 1 = non transferee
                        case 1:
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                                // The BalLiv helper receives "misTransferee" and "=", and the
                                // compared value is the SQL text for 0.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "misTransferee", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                                // Example: with viGrpStatutMissionTransfert = 1, szWhereSqlMiss
                                // gains "[reqSofGrdLivreMiss01].[misTransferee] = " followed by
                                // the text for 0.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += "[reqSofGrdLivreMiss01].[misTransferee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += "[reqSofGrdLivreColl01].[misTransferee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += "[Production].[" + strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldNameMissionVerrouillee + "] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                                // The Missions, viewEtatsTeb01 and LignesFactures clauses each
                                // test misTransferee under their own qualifier.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 += "[Missions].[misTransferee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += "[viewEtatsTeb01].[misTransferee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 += "[LignesFactures].[misTransferee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 += "[TempBalAlerte].[tebMissionTransferee] <> " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                            }
                            break;
                        // Statut mission 2 = transferee
                        case 2:
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                                // Case 2 repeats the case 1 clauses with 1 as the compared value,
                                // so the two branches must be edited together.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "misTransferee", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                                // Example: with viGrpStatutMissionTransfert = 2, szWhereSqlMiss
                                // gains "[reqSofGrdLivreMiss01].[misTransferee] = " followed by
                                // the text for 1.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += "[reqSofGrdLivreMiss01].[misTransferee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += "[reqSofGrdLivreColl01].[misTransferee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += "[Production].[" + strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldNameMissionVerrouillee + "] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 += "[Missions].[misTransferee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += "[viewEtatsTeb01].[misTransferee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 += "[LignesFactures].[misTransferee] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 += "[TempBalAlerte].[tebMissionTransferee] <> " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                            }
                            // After this break the method returns with all eight clauses extended.
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the production-invoicing condition, following the same gate, switch and
        /// eight-clause pattern as the two methods above. It reads
        /// viGrpStatutMissionProductionFacturation and compares the misProductionFacturation column
        /// wherever the column name is written out.
        /// </summary>
        private void CreeQryWhereFrmSofStatutMissionProductionFacturation(ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // The bOk gate applies here as well; false leaves every clause unchanged.
            if (strFiltrePrcp01Arg.strWhSof.bOk == true)
            {
                // A null group value skips the switch and adds no condition.
                if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionProductionFacturation)))
                {
                    // Only 1 and 2 produce a condition; other values leave the clauses as they
                    // were.
                    switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionProductionFacturation)
                    {
                        // Statut mission 1 = non facturee
                        case 1:
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                                // The BalLiv helper receives "misProductionFacturation" and "=",
                                // followed by the SQL text for 0.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "misProductionFacturation", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                                // Example: with the group value 1, szWhereSqlMiss gains
                                // "[reqSofGrdLivreMiss01].[misProductionFacturation] = " followed
                                // by the text for 0.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += "[reqSofGrdLivreMiss01].[misProductionFacturation] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += "[reqSofGrdLivreColl01].[misProductionFacturation] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += "[Production].[" + strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldNameMissionVerrouillee + "] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                                // The Missions, viewEtatsTeb01 and LignesFactures clauses test
                                // misProductionFacturation under their own qualifiers.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 += "[Missions].[misProductionFacturation] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += "[viewEtatsTeb01].[misProductionFacturation] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 += "[LignesFactures].[misProductionFacturation] = " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 += "[TempBalAlerte].[tebMissionProductionFacturation] <> " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                            }
                            break;
                        // Statut mission 2 = facturee
                        case 2:
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                                // Case 2 repeats case 1 with 1 as the compared value. A change to
                                // any clause here must be matched in case 1.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "misProductionFacturation", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                                // Example: with the group value 2, szWhereSqlMiss gains
                                // "[reqSofGrdLivreMiss01].[misProductionFacturation] = " followed
                                // by the text for 1.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += "[reqSofGrdLivreMiss01].[misProductionFacturation] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += "[reqSofGrdLivreColl01].[misProductionFacturation] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += "[Production].[" + strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldNameMissionVerrouillee + "] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 += "[Missions].[misProductionFacturation] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += "[viewEtatsTeb01].[misProductionFacturation] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                                // LignesFactures is compared on the same misProductionFacturation
                                // column as the Missions clause above.
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 += "[LignesFactures].[misProductionFacturation] = " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11);
                                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 += "[TempBalAlerte].[tebMissionProductionFacturation] <> " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                            }
                            // After this break the method returns. A later call to another of
                            // these methods appends its own condition after the ones added here,
                            // since every clause is extended with +=.
                            break;
                    }
                }
            }
        }
    }
}
