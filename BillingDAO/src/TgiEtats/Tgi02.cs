/*
 * Fills fields of strRuptData for the accounting-keeping reports on tgi from two tables, and
 * resets those fields between records. Two private lookups follow one pattern. Each clears its
 * target fields first. It then builds a Select whose Where ties rows to the current JeuCmaOrig
 * record and to a reference date inside each row's validity period, and sorts by start date.
 * Finally it copies every row into the same fields, so the last row read is what remains. The
 * DossierVerrou lookup supplies budget amounts, planned hours, situation count and periodicities;
 * the HistoCollaborateur lookup supplies hourly cost and sale rates.
 */
using ADODB;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    ///      classe de récupération de données pour les états sur les tgi
    /// </summary>
    /// <remarks>
    ///      Classe de récupération de données pour les états sur les tgi.
    /// </remarks>
    public partial class Tgi02
    {
        /// <summary>
        ///      variable cache contenant les arguments du DAO
        /// </summary>
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        ///      variable cache contenant les classes DAO
        /// </summary>
        private Libraries.ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        ///      variable cache contenant les requêtes de sélection
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        ///      renseignement des variables cache utiles
        /// </summary>
        /// <param name="myArgumentsDAO">variable contenant les arguments du DAO</param>
        /// <param name="myClassesDAO">variable contenant les classes du DAO</param>
        public Tgi02(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            // The two DAO objects are kept as given, and the same pair is handed to the
            // RenvQrySelectCtrl01 created here, so both work against the same arguments and
            // classes.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        #region Tenue comptable

        /// <summary>
        ///      recherche sur le dossier de verrou du prix de vente et de revient budgeté
        /// </summary>
        /// <param name="strPortefClientArg">paramètre contenant diverses informations</param>
        /// <param name="bBudgetArg">indique si les budgets sont à renseigner</param>
        /// <seealso cref="ConstantsTypes.StruPortefClient"/>
        private void RechDvrPrixDeVenteBudgeteSurLeDossier(ref StruPortefClient strPortefClientArg, bool bBudgetArg)
        {
            #region Déclarations des variables

            Recordset RstResult = new Recordset();
            string szSelect;
            // indfl is the loop-exit flag, set once the recordset reaches EOF.
            bool indfl;

            #endregion Déclarations des variables

            // The budget amounts are cleared only when budgets are requested; otherwise
            // whatever values the caller already holds are kept.
            if (bBudgetArg)
            {
                strPortefClientArg.strRuptData.vlfMontantVenteBudgetsTpi = null;
                strPortefClientArg.strRuptData.vlfMontantRevientBudgetsTpi = null;
            }
            // These four values are cleared whatever bBudgetArg is, so when no DossierVerrou row
            // matches they stay null instead of keeping values from a previous record.
            strPortefClientArg.strRuptData.vlfNombreSituationDP = null;
            strPortefClientArg.strRuptData.vlfNbrHeuresPrevuesDP = null;
            strPortefClientArg.strRuptData.vszPeriodiciteCS = null;
            strPortefClientArg.strRuptData.vszPeriodiciteTC = null;
    

            //pérparation de la requête
            szSelect = "Select * From DossierVerrou";

            //calcul du where pour le Verrou en fonction des dates contenue dans le StruFiltreDatasEntete
            string SzWhere = "";

            // The Where text is built in SzWhere: AjoutAndSqlWhereFrm is called before each
            // condition joined with And, and AjoutOrSqlWhereFrm between the alternatives of the
            // date test.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref SzWhere);
            // Rows are limited to the dossier whose number is misNoEnregDos of the current
            // JeuCmaOrig record, written as an SQL integer.
            SzWhere += "dvrNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misNoEnregDos"), false) + "";
            // The reference date is vDateDebut of the header filter when it is set, otherwise
            // vDateFin; with neither, only the dossier condition applies and every lock row of the
            // dossier is read.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref SzWhere);
                SzWhere += "(";
                //les 4 cas sont :  * |------------|  |--------------|  |----------------| |--------------Debut-------------
                //                  debut          fin dfin          dfi dfin           dfin
                SzWhere += "(";
                // The three alternatives keep a row whose validity period contains the reference
                // date: open start with end on or after it, both bounds around it, or open end
                // with start on or before it. For example, with a reference date of 2013-01-01, a
                // row from 2012-07-01 to 2013-06-30 matches the second case, while a row ending
                // 2012-12-31 matches none. A row with both dates null matches none of the three.
                SzWhere += "dvrDateDebut Is Null And dvrDateFin >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false) + "";
                SzWhere += ")";
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref SzWhere);
                SzWhere += "(";
                SzWhere += "dvrDateDebut <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false) + "";
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref SzWhere);
                SzWhere += "dvrDateFin >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false) + "";
                SzWhere += ")";
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref SzWhere);
                SzWhere += "(";
                SzWhere += "dvrDateFin Is Null And dvrDateDebut <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false) + "";
                SzWhere += ")";

                // This closing parenthesis wraps the three alternatives so the Or terms stay
                // grouped under the preceding And with the dossier condition.
                SzWhere += ")";
            }
            else if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin))
            {
                // Same three-case test as above, with vDateFin as the reference date.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref SzWhere);
                SzWhere += "(";
                //les 4 cas sont :  * |------------|  |--------------|  |----------------| |--------------Debut-------------
                //                  debut          fin dfin          dfi dfin           dfin
                SzWhere += "(";
                SzWhere += "dvrDateDebut Is Null And dvrDateFin >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false) + "";
                SzWhere += ")";
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref SzWhere);
                SzWhere += "(";
                SzWhere += "dvrDateDebut <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false) + "";
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref SzWhere);
                SzWhere += "dvrDateFin >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false) + "";
                SzWhere += ")";
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref SzWhere);
                SzWhere += "(";
                SzWhere += "dvrDateFin Is Null And dvrDateDebut <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false) + "";
                SzWhere += ")";
                SzWhere += ")";
            }

            // SzWhere is non-empty at this point, since the dossier condition was appended
            // unconditionally.
            if (Strings.Len(SzWhere) > 0)
            {
                szSelect += Strings.Space(1) + "Where" + Strings.Space(1) + SzWhere + "";
            }

            //new 19/06/2013, tri obligatoire par date de debut croissante : c'est le verrou au début de l'exercice qui fait foi.
            szSelect += Strings.Space(1) + "Order By dvrDateDebut";

            // The query runs with the connection arguments carried in strArg.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstResult, szSelect, strPortefClientArg.strArg);

            // When no row is returned, the fields cleared above keep their null values.
            if (RstResult.RecordCount > 0)
            {
                RstResult.MoveFirst();
                indfl = false;
                // Every row overwrites the same fields, so after the loop they hold the values of
                // the last row in dvrDateDebut order, the matched lock with the latest start date.
                while (!indfl)
                {
                    if (!RstResult.EOF)
                    {
                        // Budget amounts are taken from the row only when budgets were requested,
                        // matching the clearing done at the start of the method.
                        if (bBudgetArg)
                        {
                            strPortefClientArg.strRuptData.vlfMontantVenteBudgetsTpi = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(RstResult, "dvrPrixDeVenteBudgeteSurLeDossier");
                            strPortefClientArg.strRuptData.vlfMontantRevientBudgetsTpi = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(RstResult, "dvrPrixDeVenteBudgeteSurLeDossier");
                        }
                        strPortefClientArg.strRuptData.vlfNombreSituationDP = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(RstResult, "dvrNombreDeSituation");
                        strPortefClientArg.strRuptData.vlfNbrHeuresPrevuesDP = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(RstResult, "dvrNombreHeuresPrevues");
                        strPortefClientArg.strRuptData.vszPeriodiciteCS = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RstResult, "dvrPeriodiciteChargesSociales");
                        strPortefClientArg.strRuptData.vszPeriodiciteTC = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RstResult, "dvrPeriodiciteTenueComplete");
                        // MoveNext on each pass is what brings the recordset to EOF; without it
                        // the loop would not end.
                        RstResult.MoveNext();
                    }
                    else
                    {
                        // EOF after the last MoveNext ends the loop.
                        indfl = true;
                    }
                }
            }
            // The recordset is closed once all rows are read.
            RstResult.Close();
        }

        /// <summary>
        ///      procédure de valorisation des budgets avec les collaborateurs, renseignements variables de rupture.
        /// </summary>
        /// <param name="strPortefClientArg">paramètre contenant diverses informations</param>
        /// <seealso cref="ConstantsTypes.StruPortefClient"/>
        private void ValorisationBudgetsWithColl(ref StruPortefClient strPortefClientArg)
        {
            Recordset RstResult = new Recordset();
            string szListeNoEnregCol;
            string szSelect;
            bool indfl;

            //valorisation des prix de ventes et de revient de la collbo colonne, tri par date de debut de validité
            strPortefClientArg.strRuptData.vlfTauxHoraireRevientBudgets = null;
            // Both hourly rates are cleared first, so they stay null when the collaborator has no
            // matching history row.
            strPortefClientArg.strRuptData.vlfTauxHoraireVenteBudgets = null;

            //pérparation de la requête
            szSelect = "Select * From HistoCollaborateur";
            // Subquery giving the record numbers of the Collaborateurs rows whose colCodeCollabo
            // equals the code of the current JeuCmaOrig record, written as an SQL string; if
            // several collaborators carry that code, the history of all of them is read.
            szListeNoEnregCol = "(Select colNoEnreg From Collaborateurs Where ";
            szListeNoEnregCol += "colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "colCodeCollabo"), false) + "";
            szListeNoEnregCol += ")";



            //calcul du where
            string SzWhere = "";

            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref SzWhere);
            SzWhere += "hcoNoEnregCol In " + szListeNoEnregCol + "";
            // Here the reference date comes from the JeuCmaOrig record: buaDateFin takes
            // precedence and buaDateDebut is used only when buaDateFin is null, the reverse of the
            // order used for the dossier lock query. With neither, every history row of the
            // collaborator is read.
            if (!ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strPortefClientArg.JeuCmaOrig, "buaDateFin"))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref SzWhere);
                SzWhere += "(";
                //les 4 cas sont :  * |------------|  |--------------|  |----------------| |--------------Debut-------------
                //                  debut          fin dfin          dfi dfin           dfin
                SzWhere += "(";
                // A history row is kept when its validity period covers buaDateFin, by the same
                // three cases as the dossier lock test: open start, bounded period, open end.
                SzWhere += "hcoDateDebut Is Null And hcoDateFin >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "buaDateFin"), false) + "";
                SzWhere += ")";
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref SzWhere);
                SzWhere += "(";
                SzWhere += "hcoDateDebut <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "buaDateFin"), false) + "";
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref SzWhere);
                SzWhere += "hcoDateFin >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "buaDateFin"), false) + "";
                SzWhere += ")";
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref SzWhere);
                SzWhere += "(";
                SzWhere += "hcoDateFin Is Null And hcoDateDebut <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "buaDateFin"), false) + "";
                SzWhere += ")";

                // Closes the group of alternatives so they combine with the collaborator condition
                // as a single And term.
                SzWhere += ")";
            }
            else if (!ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strPortefClientArg.JeuCmaOrig, "buaDateDebut"))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref SzWhere);
                SzWhere += "(";
                //les 4 cas sont :  * |------------|  |--------------|  |----------------| |--------------Debut-------------
                //                  debut          fin dfin          dfi dfin           dfin
                SzWhere += "(";
                // Same three-case test, with buaDateDebut as the reference date.
                SzWhere += "hcoDateDebut Is Null And hcoDateFin >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "buaDateDebut"), false) + "";
                SzWhere += ")";
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref SzWhere);
                SzWhere += "(";
                SzWhere += "hcoDateDebut <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "buaDateDebut"), false) + "";
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref SzWhere);
                SzWhere += "hcoDateFin >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "buaDateDebut"), false) + "";
                SzWhere += ")";
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref SzWhere);
                SzWhere += "(";
                SzWhere += "hcoDateFin Is Null And hcoDateDebut <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "buaDateDebut"), false) + "";
                SzWhere += ")";
                SzWhere += ")";
            }

            // SzWhere is non-empty at this point, since the collaborator condition was appended
            // unconditionally.
            if (Strings.Len(SzWhere) > 0)
            {
                szSelect += Strings.Space(1) + "Where" + Strings.Space(1) + SzWhere + "";
            }

            //new 19/06/2013, tri obligatoire par date de debut croissante : c'est le verrou au début de l'exercice qui fait foi
            szSelect += Strings.Space(1) + "Order By hcoDateDebut";

            // The query runs with the connection arguments in strArg, sorted by hcoDateDebut.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstResult, szSelect, strPortefClientArg.strArg);

            if (RstResult.RecordCount > 0)
            {
                RstResult.MoveFirst();
                indfl = false;
                // Each history row overwrites both rates, so the rates of the matched row with the
                // latest hcoDateDebut remain. For example, with rows starting 2012-01-01 and
                // 2013-01-01 that both have no end and both cover the reference date, the 2013
                // rates are kept.
                while (!indfl)
                {
                    if (!RstResult.EOF)
                    {
                        strPortefClientArg.strRuptData.vlfTauxHoraireRevientBudgets = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(RstResult, "hcoPrixRevientHoraire");
                        strPortefClientArg.strRuptData.vlfTauxHoraireVenteBudgets = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(RstResult, "hcoPrixVenteHoraire");
                        // Moving on each pass brings the recordset to EOF, which ends the loop.
                        RstResult.MoveNext();
                    }
                    else
                    {
                        indfl = true;
                    }
                }
            }
            // The recordset is closed once all history rows are read.
            RstResult.Close();
        }

        /// <summary>
        ///      procédure de remise à zero des variables internes des ruptures
        /// </summary>
        /// <param name="strRuptDataArg">paramètre contenant diverses informations</param>
        /// <seealso cref="ConstantsTypes.StruRuptData"/>
        public void RazCompteursStruRuptData(ref StruRuptData strRuptDataArg)
        {
            // Each listed field is set to null; the parameter is passed by ref so the caller's own
            // variable is reset. The hourly rate fields are not in this list;
            // ValorisationBudgetsWithColl clears them itself before each lookup.
            strRuptDataArg.vlfTempsTheorique = null;
            strRuptDataArg.vlfTempsCollaborateurTac = null;
            strRuptDataArg.vlfTempsCollaborateurBud = null;
            strRuptDataArg.vlfHonoraires = null;
            strRuptDataArg.vlfHonoraireFacturable = null;
            strRuptDataArg.vlfJuridiqueInterne = null;
            strRuptDataArg.vlfMontantFacture001 = null;
            strRuptDataArg.vlfMontantFactureTpi = null;
            strRuptDataArg.vlfNombreHeures = null;
            strRuptDataArg.vlfMontantVenteTP = null;
            strRuptDataArg.vlfMontantVenteFMKM = null;
            strRuptDataArg.vlfMontantVenteFD = null;
            // Both budget totals are reset here whatever bBudgetArg is, whereas
            // RechDvrPrixDeVenteBudgeteSurLeDossier clears them only when budgets are requested.
            strRuptDataArg.vlfMontantVenteBudgetsTpi = null;
            strRuptDataArg.vlfMontantRevientTP = null;
            strRuptDataArg.vlfMontantRevientFMKM = null;
            strRuptDataArg.vlfMontantRevientFD = null;
            strRuptDataArg.vlfMontantRevientBudgetsTpi = null;
            strRuptDataArg.vszCodeDossier = null;
            strRuptDataArg.vszCodeCollaboMission = null;
            strRuptDataArg.vszCodeExpertSignataire = null;
            strRuptDataArg.vszCodeResponsableMission = null;
            strRuptDataArg.vszCodeResponsableDossier = null;
            strRuptDataArg.vszCodeGroupeFacturation = null;
            strRuptDataArg.vszCodeCollaborateurProduction = null;
            // Record numbers and month and year fields are nulled too, so a caller sees no value
            // rather than zero.
            strRuptDataArg.vlNoEnregPrd = null;
            strRuptDataArg.vszCodeProduit_TP_FD = null;
            strRuptDataArg.vszCodeEntite = null;
            strRuptDataArg.vszNoFactureTpi = null;
            strRuptDataArg.vlNoMoisTpi = null;
            strRuptDataArg.vlAnneeTpi = null;
            strRuptDataArg.vszCodeMillesime = null;
            strRuptDataArg.vszCodeMission = null;
            strRuptDataArg.vszModeReglementTpi = null;
            strRuptDataArg.vszCategorie = null;
            // The planned hours, periodicities and situation count nulled here are the same fields
            // that RechDvrPrixDeVenteBudgeteSurLeDossier refills from DossierVerrou.
            strRuptDataArg.vlfNbrHeuresPrevuesDP = null;
            strRuptDataArg.vszNomOGA = null;
            strRuptDataArg.vszNomJuridiqueExterne = null;
            strRuptDataArg.vszPeriodiciteTC = null;
            strRuptDataArg.vszPeriodiciteCS = null;
            strRuptDataArg.vszPeriodiciteTVA = null;
            strRuptDataArg.vlfNombreSituationDP = null;
            strRuptDataArg.vszStatutFiscal = null;
            strRuptDataArg.vszRegimeFiscal = null;
            strRuptDataArg.vszFormeJuridique = null;
            strRuptDataArg.vDateCloture = null;
            //31/07/2007 ajt cloture client
            strRuptDataArg.vszLibelleDossierTpi = null;
            // The label fields are reset along with the codes they describe, so a label cannot
            // outlive its code from the previous record.
            strRuptDataArg.vszLibelleEntiteTpi = null;
            strRuptDataArg.vszLibelleExpertSignataireTpi = null;
            strRuptDataArg.vszLibelleCollaboProductionTpi = null;
            strRuptDataArg.vszLibelleCollaboMissionTpi = null;
            strRuptDataArg.vszLibelleResponsableMissionTpi = null;
            strRuptDataArg.vszLibelleResponsableDossierTpi = null;
            strRuptDataArg.vszLibelleGroupeTpi = null;
            strRuptDataArg.vszLibelleMissionTpi = null;
        }

        #endregion Tenue comptable
    }
}
