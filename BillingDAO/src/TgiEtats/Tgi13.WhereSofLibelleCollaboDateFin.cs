/*
 * Appends filter conditions to several SQL WHERE fragments held in strWhSof of the filter
 * structure, one fragment per target query (BalLiv, Miss, Coll, Prod, Bal12, Bal03, Bal10, Bal11).
 * Each method handles one criterion: mission label, collaborator code with archive state, or
 * mission end date. Each reads a choice code and its values from the filter structure and appends
 * a condition for each non-null value. Before every append, AjoutAndSqlWhereFrm is called on the
 * fragment. Nothing happens unless strWhSof.bOk is true, and the structure is passed by ref so
 * that the appended text and the flags bMissionDebFin and bDateFinMission reach the caller.
 */
using System.Windows.Forms;

using BillingDAO.Libraries;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.TgiEtats
{
    public partial class Tgi13
    {

        #region Méthodes privées de la classe

        /// <summary>
        /// Méthode procédédant à la création des clauses du 'where' de la requête générant les flux issus de la SofGrdLivre en rapport avec les missions.
        /// </summary>
        private void CreeQryWhereFrmSofLibelleMission( ref StruFiltrePrcp01 strFiltrePrcp01Arg )
        {
            // Both tests must pass: the build must still be flagged as valid (bOk) and a label
            // choice must have been made. A choice code other than 2 or 3 falls through the switch
            // and leaves every fragment unchanged.
            if ( ( strFiltrePrcp01Arg.strWhSof.bOk ) && ( !ClassesDAO.CopyLibrary.bTesteIsNull( strFiltrePrcp01Arg.strFiltreMissions.viGrpLibelleMission ) ) )
            {
                // The choice code selects the comparison: 2 gives one equality test, and 3 gives a
                // range made of up to two inclusive bounds.
                switch ( strFiltrePrcp01Arg.strFiltreMissions.viGrpLibelleMission )
                {
                    // Even when code 2 is chosen, an empty label adds no condition. The filter is
                    // then simply not applied, and no error is raised.
                    case 2: //Egal à ...
                        if ( !ClassesDAO.CopyLibrary.bTesteIsNull( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMission ) )
                        {
                            // AjoutAndSqlWhereFrm is always called on the fragment before its
                            // condition is concatenated. Keep that pairing when adding a fragment,
                            // or the new condition will be glued directly onto the previous one.
                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv );
                            // For BalLiv only, the qualified column and operator come from
                            // szChampQryFrmSofBalLiv, which receives the whole filter structure.
                            // The value text comes from szRenvChaineSQL.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLiv( ref strFiltrePrcp01Arg, "micLibelleMission", "=" ) + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMission , false);

                            // The other fragments use fixed qualifiers: Miss uses
                            // reqSofGrdLivreMiss01, Coll uses reqSofGrdLivreColl01, Prod uses
                            // Production, Bal12 uses Missions, Bal03 uses viewEtatsTeb01 and Bal10
                            // uses LignesFactures. For example, a label L adds
                            // "[reqSofGrdLivreMiss01].[micLibelleMission] = " followed by
                            // szRenvChaineSQL's rendering of L to Miss.
                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[micLibelleMission] = " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMission , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[micLibelleMission] = " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMission , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Production].[micLibelleMission] = " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMission , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 + "[Missions].[micLibelleMission] = " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMission , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[micLibelleMission] = " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMission , false);

                            // The mission label is the only criterion in this document that writes
                            // to the Bal10 fragment.
                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 + "[LignesFactures].[micLibelleMission] = " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMission , false);
                        }
                        break;

                    // Range mode: the lower and upper bounds are tested separately. Either one
                    // alone gives a one-sided filter, and both together append two conditions to
                    // each fragment.
                    case 3: //Entre deux bornes
                        // This flag is raised as soon as range mode is chosen, before either bound
                        // is checked. It stays true even when both bounds are empty and no
                        // condition is added.
                        strFiltrePrcp01Arg.strWhSof.bMissionDebFin = true;
                        // The lower bound is inclusive (>=). With bounds A and C, Miss receives
                        // ">= A" here and later "<= C", so labels from A through C are kept under
                        // the database's string ordering.
                        if ( !ClassesDAO.CopyLibrary.bTesteIsNull( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionDeb ) )
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv );
                            // The helper gets ">=" here, so the BalLiv column text carries the
                            // operator that matches the other fragments.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLiv( ref strFiltrePrcp01Arg, "micLibelleMission", ">=" ) + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionDeb , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[micLibelleMission] >= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionDeb , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[micLibelleMission] >= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionDeb , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Production].[micLibelleMission] >= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionDeb , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 + "[Missions].[micLibelleMission] >= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionDeb , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[micLibelleMission] >= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionDeb , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 + "[LignesFactures].[micLibelleMission] >= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionDeb , false);
                        }
                        // The upper bound is checked independently of the lower one. A range with
                        // only an end value keeps every label up to it.
                        if ( !ClassesDAO.CopyLibrary.bTesteIsNull( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionFin ) )
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv );
                            // The "<=" passed here makes the upper bound inclusive in the BalLiv
                            // fragment too.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLiv( ref strFiltrePrcp01Arg, "micLibelleMission", "<=" ) + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionFin , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[micLibelleMission] <= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionFin , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[micLibelleMission] <= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionFin , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Production].[micLibelleMission] <= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionFin , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 + "[Missions].[micLibelleMission] <= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionFin , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[micLibelleMission] <= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionFin , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 + "[LignesFactures].[micLibelleMission] <= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionFin , false);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Méthode procédédant à la création des clauses du 'where' de la requête générant les flux issus de la SofGrdLivre en rapport avec les collaborateurs.
        /// </summary>
        private void CreeQryWhereFrmSofCollabo( ref StruFiltrePrcp01 strFiltrePrcp01Arg )
        {
            // The collaborator-code filter has the same guard pattern as the label filter, but it
            // is read from strFiltreCollabos.
            if ( ( strFiltrePrcp01Arg.strWhSof.bOk ) && ( !ClassesDAO.CopyLibrary.bTesteIsNull( strFiltrePrcp01Arg.strFiltreCollabos.viGrpCollaborateurChoisi ) ) )
            {
                switch ( strFiltrePrcp01Arg.strFiltreCollabos.viGrpCollaborateurChoisi )
                {
                    // Code 2 is an equality match on colCodeCollabo. Unlike the label filter, it
                    // leaves Bal12 and Bal10 unfiltered by collaborator.
                    case 2: //Egal à ...
                        if ( !ClassesDAO.CopyLibrary.bTesteIsNull( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaborateur ) )
                        {
                            // BalLiv again builds its column text through szChampQryFrmSofBalLiv,
                            // now with colCodeCollabo and "=".
                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLiv( ref strFiltrePrcp01Arg, "colCodeCollabo", "=" ) + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaborateur , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss );
                            // Miss, Coll, Prod and Bal03 use the same fixed qualifiers as the
                            // label filter.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[colCodeCollabo] = " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaborateur , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[colCodeCollabo] = " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaborateur , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Production].[colCodeCollabo] = " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaborateur , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[colCodeCollabo] = " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaborateur , false);
                        }
                        break;

                    // Range mode for collaborators sets no flag, unlike range mode for labels.
                    // Callers relying on bMissionDebFin are unaffected by this branch.
                    case 3: //Entre deux bornes
                        // The inclusive lower bound is written to the same five fragments as the
                        // equality case.
                        if ( !ClassesDAO.CopyLibrary.bTesteIsNull( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboDeb ) )
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLiv( ref strFiltrePrcp01Arg, "colCodeCollabo", ">=" ) + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboDeb , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[colCodeCollabo] >= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboDeb , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[colCodeCollabo] >= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboDeb , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Production].[colCodeCollabo] >= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboDeb , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[colCodeCollabo] >= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboDeb , false);
                        }
                        // The upper bound is independent. Given code 3 with only an end code E,
                        // each of the five fragments keeps codes up to E inclusive.
                        if ( !ClassesDAO.CopyLibrary.bTesteIsNull( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboFin ) )
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szChampQryFrmSofBalLiv( ref strFiltrePrcp01Arg, "colCodeCollabo", "<=" ) + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboFin , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[colCodeCollabo] <= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboFin , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[colCodeCollabo] <= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboFin , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Production].[colCodeCollabo] <= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboFin , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[colCodeCollabo] <= " + ClassesDAO.Library.szRenvChaineSQL( strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboFin , false);
                        }
                        break;
                }
            }
            // The archive test is a separate block, not nested in the code filter. It runs even
            // when no collaborator choice exists, so the two criteria combine freely as long as
            // bOk is still true.
            if ( ( strFiltrePrcp01Arg.strWhSof.bOk ) && ( !ClassesDAO.CopyLibrary.bTesteIsNull( strFiltrePrcp01Arg.strFiltreCollabos.viGrpColArchive ) ) )
            {
                // Code 1 keeps collaborators whose colEstBloque equals 0, and code 2 keeps those
                // equal to 1. Any other code adds nothing.
                switch ( strFiltrePrcp01Arg.strFiltreCollabos.viGrpColArchive )
                {
                    // Only the Prod fragment is restricted by archive state. The other queries
                    // ignore this criterion.
                    case 1: //Non Archivé
                        ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd );
                        // This branch uses szChampQryFrmSofBalLivWithNz rather than
                        // szChampQryFrmSofBalLiv to produce the colEstBloque column text. The
                        // value comes from szRenvNbreSQLInteger(0).
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + szChampQryFrmSofBalLivWithNz( ref strFiltrePrcp01Arg, "colEstBloque", "=" ) + ClassesDAO.Library.szRenvNbreSQLInteger( 0 , false);
                        break;

                    // The same construction as code 1, but compared with 1 instead of 0.
                    case 2: //Archivé
                        ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd );
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + szChampQryFrmSofBalLivWithNz( ref strFiltrePrcp01Arg, "colEstBloque", "=" ) + ClassesDAO.Library.szRenvNbreSQLInteger( 1 , false);
                        break;
                }
            }
        }

        /// <summary>
        /// Méthode procédédant à la création des clauses du 'where' de la requête générant les flux issus de la SofGrdLivre.
        /// </summary>
        private void CreeQryWhereFrmSofDateFinMission( ref StruFiltrePrcp01 strFiltrePrcp01Arg )
        {
            // The end-date filter follows the same guard pattern, driven by viGrpDateFinMission.
            // Here code 2 means "on or after" and code 3 means "equal", so the code values do not
            // carry the same meaning as in the other two methods.
            if ( ( strFiltrePrcp01Arg.strWhSof.bOk ) && ( !ClassesDAO.CopyLibrary.bTesteIsNull( strFiltrePrcp01Arg.strFiltreMissions.viGrpDateFinMission ) ) )
            {
                switch ( strFiltrePrcp01Arg.strFiltreMissions.viGrpDateFinMission )
                {
                    // On or after a date D: each main fragment keeps missions whose end is at or
                    // after D.
                    case 2: //Supérieur ou Egal à ...
                        // A null date skips the whole case, including the flag below.
                        if ( !ClassesDAO.CopyLibrary.bTesteIsNull( strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionSupEgale ) )
                        {
                            // bDateFinMission is set only when a date is present. This differs
                            // from bMissionDebFin, which is set whether or not a bound exists.
                            strFiltrePrcp01Arg.strWhSof.bDateFinMission = true;
                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv );
                            // BalLiv uses the fixed [Missions].[misDateFin] column here instead of
                            // the helper, and dates are rendered by szRenvDateSQLSqlSrvr.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + "[Missions].[misDateFin] >=" + ClassesDAO.Library.szRenvDateSQLSqlSrvr( strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionSupEgale , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[misDateFin] >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr( strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionSupEgale , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[misDateFin] >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr( strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionSupEgale , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd );
                            // The Prod fragment filters on [Missions] here, while the label and
                            // collaborator filters use [Production].
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Missions].[misDateFin] >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr( strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionSupEgale , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 + "[Missions].[misDateFin] >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr( strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionSupEgale , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[misDateFin] >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr( strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionSupEgale , false);

                            // Bal11 is only written by this method, and it receives the opposite
                            // test. With date D, the other fragments keep end dates at or after D,
                            // while Bal11 keeps TempBalAlerte rows whose tebDateFinMission is
                            // strictly before D.
                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 + "[TempBalAlerte].[tebDateFinMission] < " + ClassesDAO.Library.szRenvDateSQLSqlSrvr( strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionSupEgale , false);
                        }
                        break;

                    // Code 3 is an exact match on the end date. The same six fragments are
                    // filtered with "=".
                    case 3: //Egal à ...
                        // A null date again adds nothing and leaves bDateFinMission unchanged.
                        if ( !ClassesDAO.CopyLibrary.bTesteIsNull( strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale ) )
                        {
                            strFiltrePrcp01Arg.strWhSof.bDateFinMission = true;
                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv );
                            // As in code 2, BalLiv uses [Missions].[misDateFin] directly.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + "[Missions].[misDateFin] =" + ClassesDAO.Library.szRenvDateSQLSqlSrvr( strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[misDateFin] = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr( strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[misDateFin] = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr( strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd );
                            // Prod again uses the [Missions] qualifier for the end date.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Missions].[misDateFin] = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr( strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 + "[Missions].[misDateFin] = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr( strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale , false);

                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[misDateFin] = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr( strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale , false);

                            // Bal11 once more gets the inverse comparison. For date D, it keeps
                            // tebDateFinMission values different from D, while every other
                            // fragment keeps only missions ending on D.
                            ClassesDAO.Library.AjoutAndSqlWhereFrm( ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 );
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 + "[TempBalAlerte].[tebDateFinMission] <> " + ClassesDAO.Library.szRenvDateSQLSqlSrvr( strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale , false);
                        }
                        // No other date-choice code adds a condition. In particular, the inclusive
                        // upper-bound comparison has no case in this switch.
                        break;
                }
            }
        }
        #endregion

    }
}
