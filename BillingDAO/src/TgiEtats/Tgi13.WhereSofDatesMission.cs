using BillingDAO.Libraries;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    ///  Usage : Les Dossiers
    /// </summary>
    public partial class Tgi13
    {
        #region Procédures privées


        /// <summary>
        /// Préparation de la requête SQL : Ajout des filtres spécifique     
        /// </summary>
        /// <param name="ref strFiltrePrcp01Arg"></param>
        private void CreeQryWhereFrmSofDateDebutMission(ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Nothing is added unless strWhSof.bOk is set and a group is chosen. A group other
            // than 2 or 3 adds nothing.
            if (strFiltrePrcp01Arg.strWhSof.bOk && ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.viGrpDateDebutMission) == false)
            {
                switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpDateDebutMission)
                {
                    case 2:
                        // Without its date, group 2 adds no clause and leaves bDateDebutMission as
                        // it was.
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionInfEgale) == false)
                        {
                            // The flag is only ever set to true here, never cleared.
                            strFiltrePrcp01Arg.strWhSof.bDateDebutMission = true;

                            // The same test goes into each of the seven where strings, against
                            // what that query reads: Missions for BalLiv, Prod and Bal12,
                            // reqSofGrdLivreMiss01 for Miss, reqSofGrdLivreColl01 for Coll,
                            // viewEtatsTeb01 for Bal03 and TempBalAlerte for Bal11. Each append
                            // follows AjoutAndSqlWhereFrm on the same string, and a new query
                            // needs the same pair.
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += "[Missions].[misDateDebut] <=" + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionInfEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += "[reqSofGrdLivreMiss01].[misDateDebut] <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionInfEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += "[reqSofGrdLivreColl01].[misDateDebut] <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionInfEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += "[Missions].[misDateDebut] <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionInfEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 += "[Missions].[misDateDebut] <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionInfEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += "[viewEtatsTeb01].[misDateDebut] <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionInfEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11);
                            // Bal11 gets the reverse test on its own column tebDateDebutMission.
                            // With a limit D, the others keep start dates up to D, and Bal11 keeps
                            // those after D.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 += "[TempBalAlerte].[tebDateDebutMission] > " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionInfEgale, false);
                        }
                        break;
                    case 3:
                        // Group 3 is the exact-date filter. Without its date it adds nothing.
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale) == false)
                        {
                            strFiltrePrcp01Arg.strWhSof.bDateDebutMission = true;

                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += "[Missions].[misDateDebut] =" + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += "[reqSofGrdLivreMiss01].[misDateDebut] = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += "[reqSofGrdLivreColl01].[misDateDebut] = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += "[Missions].[misDateDebut] = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 += "[Missions].[misDateDebut] = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += "[viewEtatsTeb01].[misDateDebut] = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11);
                            // Here too Bal11 gets the reverse: <> where the others have =.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 += "[TempBalAlerte].[tebDateDebutMission] <> " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale, false);
                        }
                        break;

                }
            }
        }


        /// <summary>
        /// Préparation de la requête SQL : 
        /// </summary>
        /// <param name="ref strFiltrePrcp01Arg"></param>
        private void CreeQryWhereFrmSofDateVerrouillageMission(ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // This follows the start-date filter, on the lock date miaDateVerrouillageMission,
            // with tebDateVerrouillageMission for TempBalAlerte.
            if (strFiltrePrcp01Arg.strWhSof.bOk && ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.viGrpDateVerrouillageMission) == false)
            {
                switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpDateVerrouillageMission)
                {
                    case 2:
                        // Group 2 can set two bounds, each added only when its own date is given.
                        // With both, the other strings keep lock dates from the lower date to the
                        // upper date, both included.
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissInfEgale) == false)
                        {
                            strFiltrePrcp01Arg.strWhSof.bDateDebutMission = true;

                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += "[Missions].[miaDateVerrouillageMission] <=" + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissInfEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += "[reqSofGrdLivreMiss01].[miaDateVerrouillageMission] <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissInfEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += "[reqSofGrdLivreColl01].[miaDateVerrouillageMission] <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissInfEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += "[Missions].[miaDateVerrouillageMission] <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissInfEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 += "[Missions].[miaDateVerrouillageMission] <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissInfEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += "[viewEtatsTeb01].[miaDateVerrouillageMission] <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissInfEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11);
                            // Bal11 gets > where the others have <=.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 += "[TempBalAlerte].[tebDateVerrouillageMission] > " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissInfEgale, false);
                        }
                        // This is not an else: the lower bound is added whether or not the upper
                        // bound was.
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissSupEgale) == false)
                        {
                            strFiltrePrcp01Arg.strWhSof.bDateDebutMission = true;

                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += "[Missions].[miaDateVerrouillageMission] >=" + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissSupEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += "[reqSofGrdLivreMiss01].[miaDateVerrouillageMission] >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissSupEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += "[reqSofGrdLivreColl01].[miaDateVerrouillageMission] >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissSupEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += "[Missions].[miaDateVerrouillageMission] >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissSupEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 += "[Missions].[miaDateVerrouillageMission] >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissSupEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += "[viewEtatsTeb01].[miaDateVerrouillageMission] >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissSupEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11);
                            // Bal11 gets < where the others have >=.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 += "[TempBalAlerte].[tebDateVerrouillageMission] < " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissSupEgale, false);
                        }
                        break;
                    case 3:
                        // Group 3 is the exact lock date. Without it, nothing is added.
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissEgale) == false)
                        {
                            strFiltrePrcp01Arg.strWhSof.bDateDebutMission = true;

                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv += "[Missions].[miaDateVerrouillageMission] =" + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss += "[reqSofGrdLivreMiss01].[miaDateVerrouillageMission] = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl += "[reqSofGrdLivreColl01].[miaDateVerrouillageMission] = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd += "[Missions].[miaDateVerrouillageMission] = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 += "[Missions].[miaDateVerrouillageMission] = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 += "[viewEtatsTeb01].[miaDateVerrouillageMission] = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissEgale, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11);
                            // Bal11 gets <> where the others have =.
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 += "[TempBalAlerte].[tebDateVerrouillageMission] <> " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissEgale, false);
                        }
                        break;

                }
            }
        }


        #endregion
    }
}
