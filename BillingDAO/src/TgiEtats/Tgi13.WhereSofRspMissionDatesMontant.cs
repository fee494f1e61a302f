/*
 * Extends the WHERE clauses of several report queries with one filter each: responsible and
 * collaborating mission codes, entity, start and end dates, later-invoiced lines and total sale
 * amount. Each method reads one filter value from the StruFiltrePrcp01 it receives by ref. It acts
 * only when strWhSof.bOk is true and bTesteIsNull reports that value as not null. It then appends
 * a condition to some of the szWhereSql strings held in strWhSof, each string bound to its own
 * table or view. Before every append, AjoutAndSqlWhereFrm receives the target string by ref. The
 * BalLiv string alone gets its column text from the szChampQryFrmSofBalLiv helpers rather than a
 * literal table prefix.
 */
using BillingDAO.Libraries;
using CalneLia.BillingCore;
using CalneLia.BillingCore.ConstantsTypes;
using System.Data.SqlClient;

namespace BillingDAO.TgiEtats
{
    public partial class Tgi13
    {
        #region "FP[_SYNTH_GRILLE_LIVRE_g1]()   : Filtres Responsable Mission SOF"
        /// <summary>
        /// Adds an equality test on misResponsableMission to seven WHERE strings: BalLiv, Miss,
        /// Coll, Prod, Bal12, Bal03 and Bal10. Only the collaborator and entity filters also reach
        /// all seven. The value comes from strFiltreMissions.vszCodeResponsableMission01, and every
        /// append renders it through szRenvChaineSQL with false as its second argument.
        /// </summary>
        private void CreeQryWhereFrmSofRspMission
        (
            // Paramètre d'entrée
            ref StruFiltrePrcp01 strFiltrePrcp01Arg
        )
        {
            // Both conditions must hold. With bOk false, or a responsible code that bTesteIsNull
            // reports as null, none of the strings is touched, so callers can invoke the method
            // unconditionally.
            if
                (
                    (strFiltrePrcp01Arg.strWhSof.bOk == true)
                            &&
                    (ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeResponsableMission01) == false)
                )
            {
                // AjoutAndSqlWhereFrm gets the field by ref and runs before the +=, so whatever it
                // writes sits ahead of the new condition. Swapping the two lines would put it
                // after the condition instead. The same pair repeats for every target string
                // below.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                // BalLiv's column text comes from szChampQryFrmSofBalLiv, which receives the whole
                // filter by ref along with the column name and the operator "=". The other strings
                // use a literal "[table].[column] = " prefix instead.
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "misResponsableMission", "=") + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeResponsableMission01, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                // With a code of R1, szWhereSqlMiss gains
                // "[reqSofGrdLivreMiss01].[misResponsableMission] = " followed by whatever
                // szRenvChaineSQL returns for R1. Only the bracketed table name changes between
                // this append and the five after it.
                strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += "[reqSofGrdLivreMiss01].[misResponsableMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeResponsableMission01, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += "[reqSofGrdLivreColl01].[misResponsableMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeResponsableMission01, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += "[Production].[misResponsableMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeResponsableMission01, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                // Bal12 is bound to the Missions table. It receives the two mission filters and
                // the entity filter, but none of the date, later-invoicing or amount filters
                // further down.
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 += "[Missions].[misResponsableMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeResponsableMission01, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += "[viewEtatsTeb01].[misResponsableMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeResponsableMission01, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                // Bal10 is bound to LignesFactures and is the last of the seven strings; the two
                // date filters below also reach it, on a different column.
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 += "[LignesFactures].[misResponsableMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeResponsableMission01, false);
            }
        }
        #endregion // End FP[_SYNTH_GRILLE_LIVRE_g5]()     : Filtres Responsable Mission SOF

        #region "FP[_SYNTH_GRILLE_LIVRE_g3]()   : Filtres Collaborateur Mission SOF"
        /// <summary>
        /// Same shape as the responsible filter, but on misCollaborateurMission, using
        /// strFiltreMissions.vszCodeCollaboMission01. Both methods touch the same seven strings in
        /// the same order, so a new target string has to be added to each of them.
        /// </summary>
        private void CreeQryWhereFrmSofCollMission
        (
            // Paramètre d'entrée
            ref StruFiltrePrcp01 strFiltrePrcp01Arg
        )
        {
            // Same gate as the responsible filter: a collaborator code that bTesteIsNull reports
            // as null leaves every string unchanged.
            if
                (
                    (strFiltrePrcp01Arg.strWhSof.bOk == true)
                            &&
                    (ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeCollaboMission01) == false)
                )
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                // BalLiv again goes through szChampQryFrmSofBalLiv, here with the column
                // misCollaborateurMission and "=".
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "misCollaborateurMission", "=") + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeCollaboMission01, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += "[reqSofGrdLivreMiss01].[misCollaborateurMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeCollaboMission01, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += "[reqSofGrdLivreColl01].[misCollaborateurMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeCollaboMission01, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += "[Production].[misCollaborateurMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeCollaboMission01, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 += "[Missions].[misCollaborateurMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeCollaboMission01, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += "[viewEtatsTeb01].[misCollaborateurMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeCollaboMission01, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 += "[LignesFactures].[misCollaborateurMission] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeCollaboMission01, false);
            }
        }
        #endregion // End FP[_SYNTH_GRILLE_LIVRE_g7]()     : Filtres Collaborateur Mission SOF

        #region "FP[_SYNTH_GRILLE_LIVRE_h1]()   : Filtres Entite SOF"
        /// <summary>
        /// Filters on grpCodeEntite using strFiltreDatasEntete.vszCodeEntite1Frm rather than a
        /// value from strFiltreMissions. Otherwise it mirrors the two mission filters across all
        /// seven strings.
        /// </summary>
        private void CreeQryWhereFrmSofEntite
        (
            // Paramètre d'entrée
            ref StruFiltrePrcp01 strFiltrePrcp01Arg
        )
        {
            // The gate is written on one line with ! in place of == false, which gives the same
            // test as in the mission filters.
            if (strFiltrePrcp01Arg.strWhSof.bOk == true && !ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "grpCodeEntite", "=") + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += "[reqSofGrdLivreMiss01].[grpCodeEntite] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += "[reqSofGrdLivreColl01].[grpCodeEntite] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += "[Production].[grpCodeEntite] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                // The entity test is the last filter in this file that narrows Bal12 on the
                // Missions table.
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 += "[Missions].[grpCodeEntite] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += "[viewEtatsTeb01].[grpCodeEntite] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 += "[LignesFactures].[grpCodeEntite] = " + ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm, false);
            }
        }
        #endregion // End FP[_SYNTH_GRILLE_LIVRE_h2]()     : Filtres Entite SOF
        #region "FP[_SYNTH_GRILLE_LIVRE_i1]()   : Filtres DateDeb SOF"
        /// <summary>
        /// Adds a lower bound (&gt;=) from strFiltreDatasEntete.vDateDebut to six strings,
        /// formatted by szRenvDateSQLSqlSrvr, and skips szWhereSqlBal12. Together with
        /// CreeQryWhereFrmSofDateFin it forms an inclusive range. With both dates set,
        /// szWhereSqlProd ends up holding both a [Production].[proDate] &gt;= test and a
        /// [Production].[proDate] &lt;= test. With only one date set, only that side is added.
        /// </summary>
        private void CreeQryWhereFrmSofDateDeb
        (
            // Paramètre d'entrée
            ref StruFiltrePrcp01 strFiltrePrcp01Arg
        )
        {
            // A start date that bTesteIsNull reports as null adds no lower bound, so the range
            // stays open at the bottom while an end date can still apply.
            if (strFiltrePrcp01Arg.strWhSof.bOk == true && !ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                // BalLiv passes "proDate" and ">=" to szChampQryFrmSofBalLiv and takes the
                // rendered date as its right-hand side.
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "proDate", ">=") + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += "[reqSofGrdLivreMiss01].[proDate] >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += "[reqSofGrdLivreColl01].[proDate] >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += "[Production].[proDate] >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut, false);

                // No append to szWhereSqlBal12 comes before this, so the Missions-based query is
                // not narrowed by the start date.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += "[viewEtatsTeb01].[proDate] >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                // LignesFactures is bounded on facDate rather than proDate, so Bal10 is limited by
                // a different column than the other five strings.
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 += "[LignesFactures].[facDate] >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut, false);
            }
        }
        #endregion // End FP[_SYNTH_GRILLE_LIVRE_i2]()     : Filtres DateDeb SOF

        #region "FP[_SYNTH_GRILLE_LIVRE_j1]()   : Filtres DateFin SOF"
        /// <summary>
        /// Upper-bound counterpart of the start-date filter. It covers the same six strings, again
        /// skips Bal12, and uses &lt;= with strFiltreDatasEntete.vDateFin.
        /// </summary>
        private void CreeQryWhereFrmSofDateFin
        (
            // Paramètre d'entrée
            ref StruFiltrePrcp01 strFiltrePrcp01Arg
        )
        {
            // An end date that bTesteIsNull reports as null adds no upper bound, leaving the range
            // open at the top.
            if (strFiltrePrcp01Arg.strWhSof.bOk == true && !ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "proDate", "<=") + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += "[reqSofGrdLivreMiss01].[proDate] <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += "[reqSofGrdLivreColl01].[proDate] <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += "[Production].[proDate] <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += "[viewEtatsTeb01].[proDate] <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10);
                // As with the start date, Bal10 compares facDate, so its range is built on that
                // column on both sides.
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 += "[LignesFactures].[facDate] <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin, false);
            }
        }
        #endregion // End FP[_SYNTH_GRILLE_LIVRE_j2]()     : Filtres DateFin SOF
        #region "FP[_SYNTH_GRILLE_LIVRE_k1]()   : Filtres Lignes Facturees Uderieurement" 
        /// <summary>
        /// Adds a null test on proDateFacturationUlterieure to five strings: BalLiv, Miss, Coll,
        /// Prod and Bal03. Bal12 and Bal10 receive nothing. The option
        /// viGrpFacturationUlterieureLigProd03Frm chooses the test: 1 keeps rows where the column
        /// is not null, 2 keeps rows where it is null.
        /// </summary>
        private void CreeQryWhereFrmSofLignesFactureesUlterieurement
        (
            // Paramètre d'entrée
            ref StruFiltrePrcp01 strFiltrePrcp01Arg
        )
        {
            // A null option value skips the switch entirely, just as the other filters skip their
            // appends.
            if (strFiltrePrcp01Arg.strWhSof.bOk == true && !ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpFacturationUlterieureLigProd03Frm))
            {
                // Any value other than 1 or 2, including 0, matches no case. Nothing is appended
                // and no helper is called.
                switch (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpFacturationUlterieureLigProd03Frm)
                {
                    // case 0 : sans importance pas de filtre 
                    case 1: // uniquement 
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                        // The operator argument is empty, so the helper's result is followed
                        // directly by the literal "is not Null" text.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "proDateFacturationUlterieure", "") + "is not Null";

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                        // The other strings use szChampQryFrmSofBalLivWithTableName, which takes
                        // the table name as an argument instead of a literal bracketed prefix.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += szChampQryFrmSofBalLivWithTableName(ref strFiltrePrcp01Arg, "reqSofGrdLivreMiss01", "proDateFacturationUlterieure", "") + "is not Null";

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += szChampQryFrmSofBalLivWithTableName(ref strFiltrePrcp01Arg, "reqSofGrdLivreColl01", "proDateFacturationUlterieure", "") + "is not Null";

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += szChampQryFrmSofBalLivWithTableName(ref strFiltrePrcp01Arg, "Production", "proDateFacturationUlterieure", "") + "is not Null";

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += szChampQryFrmSofBalLivWithTableName(ref strFiltrePrcp01Arg, "viewEtatsTeb01", "proDateFacturationUlterieure", "") + "is not Null";
                        break;

                    // Option 2 mirrors option 1: the same five strings, in the same order, through
                    // the same helpers, with "is Null" in place of "is not Null".
                    case 2: // sauf uniquement
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                        // BalLiv builds this column through szChampQryFrmSofBalLiv, as option 1
                        // does for the same string.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "proDateFacturationUlterieure", "") + "is Null";

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                        // The table name passed here matches the one used for szWhereSqlMiss in
                        // the other filters.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += szChampQryFrmSofBalLivWithTableName(ref strFiltrePrcp01Arg, "reqSofGrdLivreMiss01", "proDateFacturationUlterieure", "") + "is Null";

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += szChampQryFrmSofBalLivWithTableName(ref strFiltrePrcp01Arg, "reqSofGrdLivreColl01", "proDateFacturationUlterieure", "") + "is Null";

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += szChampQryFrmSofBalLivWithTableName(ref strFiltrePrcp01Arg, "Production", "proDateFacturationUlterieure", "") + "is Null";

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += szChampQryFrmSofBalLivWithTableName(ref strFiltrePrcp01Arg, "viewEtatsTeb01", "proDateFacturationUlterieure", "") + "is Null";
                        break;
                }
            }
        }
        #endregion // End FP[_SYNTH_GRILLE_LIVRE_k2]()     : Lignes Facturees Uderieurement 
        #region "FP[_SYNTH_GRILLE_LIVRE_o1]()   : Filtres Montant Vente Total"
        /// <summary>
        /// Compares proPrixVenteTotal with zero on the same five strings as the later-invoicing
        /// filter, again leaving Bal12 and Bal10 untouched. Option 1 of viGrpMontantVenteLigProd
        /// keeps rows equal to zero, and option 2 keeps rows different from zero.
        /// szRenvNbreSQLInteger renders the zero literal.
        /// </summary>
        private void CreeQryWhereFrmSofMontantVteTotal
        (
            // Paramètre d'entrée
            ref StruFiltrePrcp01 strFiltrePrcp01Arg
        )
        {
            if (strFiltrePrcp01Arg.strWhSof.bOk == true && !ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpMontantVenteLigProd))
            {
                // For example, an option of 2 makes szWhereSqlProd gain the
                // szChampQryFrmSofBalLivWithNzAndTable output for Production, proPrixVenteTotal
                // and <>, followed by the rendered 0. An option of 0, or any value other than 1
                // and 2, adds nothing.
                switch (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpMontantVenteLigProd)
                {
                    // case 0 : sans importance pas de filtre 
                    case 1: // uniquement 
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                        // BalLiv uses the WithNz helper, which takes no table argument, while the
                        // other four strings use WithNzAndTable with their own table names.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += szChampQryFrmSofBalLivWithNz(ref strFiltrePrcp01Arg, "proPrixVenteTotal", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "reqSofGrdLivreMiss01", "proPrixVenteTotal", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "reqSofGrdLivreColl01", "proPrixVenteTotal", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "Production", "proPrixVenteTotal", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "viewEtatsTeb01", "proPrixVenteTotal", "=") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;

                    // Mirrors option 1 with <> in place of =, on the same five strings in the same
                    // order.
                    case 2: // sauf uniquement
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += szChampQryFrmSofBalLivWithNz(ref strFiltrePrcp01Arg, "proPrixVenteTotal", "<>") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "reqSofGrdLivreMiss01", "proPrixVenteTotal", "<>") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "reqSofGrdLivreColl01", "proPrixVenteTotal", "<>") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "Production", "proPrixVenteTotal", "<>") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += szChampQryFrmSofBalLivWithNzAndTable(ref strFiltrePrcp01Arg, "viewEtatsTeb01", "proPrixVenteTotal", "<>") + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                }

            }
        }
        #endregion // End FP[_SYNTH_GRILLE_LIVRE_l2]()     : Montant Vente Total
    }

}
