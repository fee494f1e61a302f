/*
 * Extends a set of SQL WHERE strings held in a filter argument with conditions on the dossier
 * code, on the archive flag and on the ecart amount. Each of the two methods reads the user's
 * choices from the argument. For every target string it first passes the string by ref to
 * AjoutAndSqlWhereFrm and then concatenates one condition, so several filters build up in the same
 * strings. Both methods do nothing unless strWhSof.bOk is true, and they set flags and an operator
 * on strWhSof that record which filters were applied.
 */
using BillingDAO.Libraries;
using CalneLia.BillingCore;

namespace BillingDAO.TgiEtats
{
    public partial class Tgi13
    {
        /// <summary>
        /// Adds dossier-code and archive conditions to the seven strings szWhereSqlBalLiv, Miss,
        /// Coll, Prod, Bal12, Bal03 and Bal10. The argument is taken by ref, so every field written
        /// here is written into the caller's own variable. The two blocks are independent: either,
        /// both or neither may add conditions, depending on which group values bTesteIsNull reports
        /// as set.
        /// </summary>
        private void CreeQryWhereFrmSofDossierClient(ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {

            // Skipped entirely when bOk is false or the dossier group is reported null. A group
            // value that matches neither case below also leaves every string and flag unchanged.
            if (strFiltrePrcp01Arg.strWhSof.bOk && !ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossier))
            {
                switch (strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossier)
                {
                    // Client selection is a single exact match on the code. When the code is
                    // unset, nothing is added and bDossierClient keeps its previous value.
                    case (int)Tgi13_FrmFiltrePrcp01.EGrpDossier.Client:

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier))
                        {
                            // Set only when a client code is present, so the flag records that the
                            // strings were narrowed to one client code.
                            strFiltrePrcp01Arg.strWhSof.bDossierClient = true;

                            // Each string is handed to AjoutAndSqlWhereFrm by ref just before its
                            // condition is concatenated, so any joining text that call adds sits
                            // between the earlier conditions and this one. Keep this
                            // call-then-append order for every string.
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                            // Only the BalLiv string gets its column text from
                            // szChampQryFrmSofBalLiv, which receives the field name and the
                            // operator. The other six strings name their source table explicitly,
                            // for example [reqSofGrdLivreMiss01].[misCodeDossier] = followed by
                            // the value formatted by szRenvChaineSQL.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "misCodeDossier", "=") + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[misCodeDossier] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[misCodeDossier] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Production].[misCodeDossier] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 + "[Missions].[misCodeDossier] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[misCodeDossier] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 + "[LignesFactures].[misCodeDossier] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier, false);
                        }
                        break;

                    // Mission selection is a range: the start code adds a >= condition and the end
                    // code adds a <= condition, each only when it is set. With start A100 and end
                    // A199 both set, every string receives two conditions, giving A100 <=
                    // misCodeDossier <= A199. With only the start set, the range is open at the
                    // top.
                    case (int)Tgi13_FrmFiltrePrcp01.EGrpDossier.Mission:

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb))
                        {
                            // Clears bDossierClient for a range filter. The archive block below
                            // may set it back to true.
                            strFiltrePrcp01Arg.strWhSof.bDossierClient = false;

                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                            // BalLiv again goes through szChampQryFrmSofBalLiv, here with the >=
                            // operator and the start code instead of the single client code.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "misCodeDossier", ">=") + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[misCodeDossier] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[misCodeDossier] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Production].[misCodeDossier] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 + "[Missions].[misCodeDossier] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[misCodeDossier] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 + "[LignesFactures].[misCodeDossier] >= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb, false);
                        }

                        // Checked independently of the start code, so an end bound is applied even
                        // when no start bound was given.
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin))
                        {
                            strFiltrePrcp01Arg.strWhSof.bDossierClient = false;

                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                            // Same helper as for the start bound, now with <= and the end code, so
                            // BalLiv receives the upper limit in the same way as the other
                            // strings.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "misCodeDossier", "<=") + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[misCodeDossier] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[misCodeDossier] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Production].[misCodeDossier] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 + "[Missions].[misCodeDossier] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[misCodeDossier] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 + "[LignesFactures].[misCodeDossier] <= " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin, false);
                        }
                        break;
                }

            }

            // Archive filtering runs after the dossier filter and also requires bOk. Its
            // conditions are appended after any dossier conditions already placed in the same
            // strings.
            if (strFiltrePrcp01Arg.strWhSof.bOk && !ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.viGrpDosArchive))
            {
                switch (strFiltrePrcp01Arg.strFiltreDossiers.viGrpDosArchive)
                {
                    // Active dossiers are those whose dosArchive equals 0. The column text comes
                    // from szChampQryFrmSofBalLivWithNz for BalLiv, and from
                    // szChampQryFrmSofBalLivWithNzAndTable, with the table named explicitly, for
                    // the other six strings. The zero is formatted by szRenvNbreSQLInteger.
                    case (int)Tgi13_FrmFiltrePrcp01.EGrpDosArchive.DossiersActifs:
                        // Sets bDossierClient to true whatever the dossier block did before, so a
                        // Mission range followed by an archive choice ends with the flag true.
                        strFiltrePrcp01Arg.strWhSof.bDossierClient = true;

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLivWithNz(ref strFiltrePrcp01Arg, "dosArchive", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "reqSofGrdLivreMiss01", "dosArchive", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "reqSofGrdLivreColl01", "dosArchive", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "Production", "dosArchive", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 + szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "Missions", "dosArchive", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "viewEtatsTeb01", "dosArchive", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 + szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "LignesFactures", "dosArchive", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;

                    // Archived dossiers are the complement of the active case: the same columns
                    // are compared with <> 0 instead of = 0. A dosArchive of 1 or -1 therefore
                    // counts as archived, and only 0 counts as active.
                    case (int)Tgi13_FrmFiltrePrcp01.EGrpDosArchive.DossiersArchiv:
                        strFiltrePrcp01Arg.strWhSof.bDossierClient = true;

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                        // Only the operator differs from the active case. The table names passed
                        // to the helper match those used in the dossier block above.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLivWithNz(ref strFiltrePrcp01Arg, "dosArchive", "<>") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "reqSofGrdLivreMiss01", "dosArchive", "<>") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "reqSofGrdLivreColl01", "dosArchive", "<>") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "Production", "dosArchive", "<>") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 + szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "Missions", "dosArchive", "<>") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "viewEtatsTeb01", "dosArchive", "<>") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 + szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "LignesFactures", "dosArchive", "<>") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                }
            }
        }

        /// <summary>
        /// Adds a threshold condition on the ecart amount to the BalLiv, Miss and Coll strings. It
        /// adds the opposite comparison on tebMontantEcart and tbgMontantEcart to szWhereSqlEcart01
        /// and szWhereSqlEcart02. The Prod, Bal12, Bal03 and Bal10 strings are not touched here,
        /// and the argument is taken by ref as in the dossier method.
        /// </summary>
        private void CreeQryWhereFrmSofEcart(ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {

            // The comparison choice and the threshold value must both be reported set, and bOk
            // must be true. Otherwise, or when the choice matches neither case, no string, flag or
            // operator changes.
            if (strFiltrePrcp01Arg.strWhSof.bOk && !ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strWhSof.viGrpEcartWhSof) && !ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strWhSof.vlfEcartWhSof))
            {
                switch (strFiltrePrcp01Arg.strWhSof.viGrpEcartWhSof)
                {
                    case (int)Tgi13_FrmFiltrePrcp01.EGrpEcartWhSof.SuperieurA:
                        // bEcartWhSof and vszEcartOperateur record on strWhSof that an ecart
                        // filter was applied and with which comparison. A reader of the struct
                        // after this call can tell this without parsing the strings.
                        strFiltrePrcp01Arg.strWhSof.bEcartWhSof = true;
                        strFiltrePrcp01Arg.strWhSof.vszEcartOperateur = ">";

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                        // The threshold is formatted by szRenvNbreSQLDouble, with the number of
                        // decimals returned by lRenvNbreDecimalesForMonnaie. The same formatted
                        // value is rebuilt for each of the five strings.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "ecart", ">") + ClassesDAO.Library.szRenvNbreSQLDouble(strFiltrePrcp01Arg.strWhSof.vlfEcartWhSof, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                        // Miss and Coll compare an unqualified ecart column. BalLiv instead takes
                        // its column text from szChampQryFrmSofBalLiv.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "ecart > " + ClassesDAO.Library.szRenvNbreSQLDouble(strFiltrePrcp01Arg.strWhSof.vlfEcartWhSof, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "ecart > " + ClassesDAO.Library.szRenvNbreSQLDouble(strFiltrePrcp01Arg.strWhSof.vlfEcartWhSof, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlEcart01);
                        // The two Ecart strings take the opposite comparison. With a threshold of
                        // 100 and SuperieurA, the main strings keep rows with ecart > 100, while
                        // Ecart01 and Ecart02 keep amounts <= 100. An amount of exactly 100
                        // therefore falls only on the Ecart side.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlEcart01 = strFiltrePrcp01Arg.strWhSof.szWhereSqlEcart01 + "tebMontantEcart <= " + ClassesDAO.Library.szRenvNbreSQLDouble(strFiltrePrcp01Arg.strWhSof.vlfEcartWhSof, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlEcart02);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlEcart02 = strFiltrePrcp01Arg.strWhSof.szWhereSqlEcart02 + "tbgMontantEcart <= " + ClassesDAO.Library.szRenvNbreSQLDouble(strFiltrePrcp01Arg.strWhSof.vlfEcartWhSof, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                        break;

                    // Mirror of the SuperieurA case: < on the three main strings and >= on the two
                    // Ecart strings. With a threshold of 100, an amount of exactly 100 again falls
                    // only on the Ecart side.
                    case (int)Tgi13_FrmFiltrePrcp01.EGrpEcartWhSof.InferieurA:
                        strFiltrePrcp01Arg.strWhSof.bEcartWhSof = true;
                        strFiltrePrcp01Arg.strWhSof.vszEcartOperateur = "<";

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "ecart", "<") + ClassesDAO.Library.szRenvNbreSQLDouble(strFiltrePrcp01Arg.strWhSof.vlfEcartWhSof, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "ecart < " + ClassesDAO.Library.szRenvNbreSQLDouble(strFiltrePrcp01Arg.strWhSof.vlfEcartWhSof, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "ecart < " + ClassesDAO.Library.szRenvNbreSQLDouble(strFiltrePrcp01Arg.strWhSof.vlfEcartWhSof, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlEcart01);
                        // Same opposite-comparison rule as above: the main strings keep ecart <
                        // threshold, while Ecart01 and Ecart02 keep the amounts from the threshold
                        // upward.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlEcart01 = strFiltrePrcp01Arg.strWhSof.szWhereSqlEcart01 + "tebMontantEcart >= " + ClassesDAO.Library.szRenvNbreSQLDouble(strFiltrePrcp01Arg.strWhSof.vlfEcartWhSof, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlEcart02);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlEcart02 = strFiltrePrcp01Arg.strWhSof.szWhereSqlEcart02 + "tbgMontantEcart >= " + ClassesDAO.Library.szRenvNbreSQLDouble(strFiltrePrcp01Arg.strWhSof.vlfEcartWhSof, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                        break;
                }
            }
        }


    }
}
