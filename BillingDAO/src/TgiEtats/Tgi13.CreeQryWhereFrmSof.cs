/*
 * Builds the SQL WHERE fragments for the SOF filter form on a StruFiltrePrcp01 that the caller
 * holds. The method resets the working fragments and the status flag in its strWhSof member. It
 * then passes the whole structure by reference through a fixed sequence of per-criterion builders.
 * Finally it copies each working szWhereSql* fragment into its matching szWhere* field and returns
 * the status flag. The builders share state only through that structure, so each one sees whatever
 * the earlier calls in the sequence left in it.
 */
namespace BillingDAO.TgiEtats
{
	using System;
	using System.Data.SqlClient;
    using CalneLia.BillingCore;
    using ConstantBilling = CalneLia.BillingCore;
    using CalneLia.BillingCore.ConstantsTypes;
    using System.Diagnostics.Contracts;

    public partial class Tgi13
    {
        #region bCreeQryWhereFrmSof

        /// <summary>
        /// Methode de construction de requettes pour la saisie des filtres pour l'alimentation SOF
        /// </summary>
        /// <param name="strFiltrePrcp01Arg">structure contenant les clauses where pour les tableaux resultats</param>        
        /// <returns>Retourne vrai si l'instructions est exécutée avec succès</returns>
        public Boolean bCreeQryWhereFrmSof(ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // bOk starts as true and is returned as it stands. The method itself never clears it,
            // so it only becomes false if a builder below, which receives the structure by
            // reference, changes it.
            strFiltrePrcp01Arg.strWhSof.bOk = true;
            // Every working fragment is emptied first, so any text in these fields after the calls
            // comes from this run and not from an earlier use of the same structure. A fragment
            // that no call below writes stays empty.
            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = "";
            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = "";
            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = "";
            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11 = "";
            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = "";
            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = "";
            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = "";
            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = "";
            strFiltrePrcp01Arg.strWhSof.szWhereSqlEcart01 = "";
            strFiltrePrcp01Arg.strWhSof.szWhereSqlEcart02 = "";

            // Each builder receives the structure by reference and may read or change fields
            // written by the earlier ones, so the order of these calls is part of the result.
            CreeQryWhereFrmSofCollabo(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofDateFinMission(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofDateDebutMission(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofDateVerrouillageMission(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofDateDeb(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofDateFin(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofDossierClient(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofEcart(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofEntite(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofCollMission(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofRspMission(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofRspDossier(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofExpComptSign(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofGroupeFacturation(ref strFiltrePrcp01Arg);
            CreerQryWhereStatutArchiveGrpeFacturation(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofMillesime(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofCodeMission(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofLibelleMission(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofMontantVteTotal(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofLignesNonFacturees(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofLignesFacturables(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofLignesDejaFacturees(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofFiltreProLfa(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofLignesFactureesUlterieurement(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofSansLigneCommentaireFM(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofStatutMissionVerrouillee(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofStatutMissionCloture(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofStatutMissionTransferee(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofStatutMissionProductionFacturation(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofTypeGestionBudgetMission(ref strFiltrePrcp01Arg);
            CreeQryWhereFrmSofLinesProdCat(ref strFiltrePrcp01Arg);

            // The working fragments are copied to the szWhere* fields only after every builder has
            // run, so those fields hold the finished filters. Each copied field ends up equal to
            // its working fragment.
            strFiltrePrcp01Arg.strWhSof.szWhereBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv;
            strFiltrePrcp01Arg.strWhSof.szWhereMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss;
            strFiltrePrcp01Arg.strWhSof.szWhereColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl;
            strFiltrePrcp01Arg.strWhSof.szWhereProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd;
            strFiltrePrcp01Arg.strWhSof.szWhereBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03;
            // szWhereBal010 takes the szWhereSqlBal10 fragment.
            strFiltrePrcp01Arg.strWhSof.szWhereBal010 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10;
            strFiltrePrcp01Arg.strWhSof.szWhereBal11 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal11;
            strFiltrePrcp01Arg.strWhSof.szWhereBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12;
            strFiltrePrcp01Arg.strWhSof.szWhereEcart01 = strFiltrePrcp01Arg.strWhSof.szWhereSqlEcart01;
            strFiltrePrcp01Arg.strWhSof.szWhereEcart02 = strFiltrePrcp01Arg.strWhSof.szWhereSqlEcart02;

            // The fragments are copied whether or not bOk is still true, so a false result still
            // leaves the built text in place and the caller must check the return value.
            return strFiltrePrcp01Arg.strWhSof.bOk;
        }
        #endregion
    }   // Class Tgi13
} // End Namespace
