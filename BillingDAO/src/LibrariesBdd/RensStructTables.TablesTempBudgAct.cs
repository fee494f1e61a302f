/*
 * Copies one row of an ADODB Recordset into an in-memory table object, one method per table type.
 * Each method takes the recordset and a target object and assigns every listed member from the
 * column of the same name. The read goes through a ClassesDAO.LibraryBdd helper chosen by the
 * member's type prefix: vsz for strings, vl for integers (also used for vi members), vlf for the
 * vlf members and vDate for dates. None of the methods moves the cursor or keeps state, so the
 * caller positions the recordset on the wanted row first and steps through rows itself.
 */
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.LibrariesBdd
{
    public partial class RensStructTables 
    {
        /// <summary>
        /// Fills a TableTempBudgAct01 from the current row of rcdArg, with columns prefixed tba.
        /// Each line stands alone, so their order does not matter; a new column needs both a member
        /// on the table class and a line here, and the string must match the column name returned
        /// by the query exactly.
        /// </summary>
        public void RensStruTableTempBudgAct01(Recordset rcdArg, TableTempBudgAct01 strTbaArg)
        {
            // The first two columns are tbaNoPoste (string) and tbaNoEnreg (integer); the rest of
            // the row is copied in the same way.
            strTbaArg.vszTbaNoPoste = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaNoPoste");
            // vlNullValueDbADODB is the integer helper, and it is also used for the vi flag
            // members further down, so a column moved between integer and flag use keeps the same
            // helper.
            strTbaArg.vlTbaNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaNoEnreg");
            strTbaArg.vszTbaCodeApplication = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaCodeApplication");
            strTbaArg.vszTbaCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaCodeEntite");
            strTbaArg.vszTbaCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaCodeGroupe");
            strTbaArg.vszTbaCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaCodeDossier");
            strTbaArg.vszTbaCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaCodeMission");
            strTbaArg.vszTbaCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaCodeMillesime");
            strTbaArg.vszTbaCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaCodeProduit");
            strTbaArg.vszTbaTypeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaTypeProduit");
            strTbaArg.vszTbaCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaCodeCollabo");
            strTbaArg.vszTbaCodeRespDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaCodeRespDossier");
            strTbaArg.vszTbaCodeExpComptSign = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaCodeExpComptSign");
            strTbaArg.vszTbaCodePeriodicite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaCodePeriodicite");
            // The tbaNoEnreg* integers here and the tbaRefGuid* strings below use the same nine
            // suffixes in the same order (Mbu, Bua, Tag, Mis, Pam, Anp, Bag, Tac, Prd); keep the
            // two blocks in step when one is added or removed.
            strTbaArg.vlTbaNoEnregMbu = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaNoEnregMbu");
            strTbaArg.vlTbaNoEnregBua = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaNoEnregBua");
            strTbaArg.vlTbaNoEnregTag = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaNoEnregTag");
            strTbaArg.vlTbaNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaNoEnregMis");
            strTbaArg.vlTbaNoEnregPam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaNoEnregPam");
            strTbaArg.vlTbaNoEnregAnp = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaNoEnregAnp");
            strTbaArg.vlTbaNoEnregBag = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaNoEnregBag");
            strTbaArg.vlTbaNoEnregTac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaNoEnregTac");
            strTbaArg.vlTbaNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaNoEnregPrd");
            // String counterparts of the integer tbaNoEnreg* columns above, read with the string
            // helper.
            strTbaArg.vszTbaRefGuidMbu = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaRefGuidMbu");
            strTbaArg.vszTbaRefGuidBua = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaRefGuidBua");
            strTbaArg.vszTbaRefGuidTag = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaRefGuidTag");
            strTbaArg.vszTbaRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaRefGuidMis");
            strTbaArg.vszTbaRefGuidPam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaRefGuidPam");
            strTbaArg.vszTbaRefGuidAnp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaRefGuidAnp");
            strTbaArg.vszTbaRefGuidBag = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaRefGuidBag");
            strTbaArg.vszTbaRefGuidTac = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaRefGuidTac");
            strTbaArg.vszTbaRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaRefGuidPrd");
            // Seven vi periodicity flags read through the integer helper; the code does not
            // enforce any rule between them, such as only one being set.
            strTbaArg.viTbaMbuPeriodicitePonctuelle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaMbuPeriodicitePonctuelle");
            strTbaArg.viTbaMbuPeriodiciteHebdomadaire = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaMbuPeriodiciteHebdomadaire");
            strTbaArg.viTbaMbuPeriodiciteMensuelle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaMbuPeriodiciteMensuelle");
            strTbaArg.viTbaMbuPeriodiciteTrimestrielle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaMbuPeriodiciteTrimestrielle");
            strTbaArg.viTbaMbuPeriodiciteSemestrielle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaMbuPeriodiciteSemestrielle");
            strTbaArg.viTbaMbuPeriodiciteAnnuelle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaMbuPeriodiciteAnnuelle");
            strTbaArg.viTbaMbuPeriodiciteDefinieAutomatiquement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaMbuPeriodiciteDefinieAutomatiquement");
            // Label columns are all read as strings; each is independent of its code column, so a
            // code and its label can disagree if the query returns them so.
            strTbaArg.vszTbaLibellePeriodicite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaLibellePeriodicite");
            strTbaArg.vszTbaLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaLibelleMission");
            strTbaArg.vszTbaLibelleEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaLibelleEntite");
            strTbaArg.vszTbaLibelleGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaLibelleGroupe");
            strTbaArg.vszTbaLibelleDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaLibelleDossier");
            strTbaArg.vszTbaLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaLibelleProduit");
            strTbaArg.vszTbaLibelleCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaLibelleCollabo");
            strTbaArg.vszTbaLibelleRespDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaLibelleRespDossier");
            strTbaArg.vszTbaLibelleExpComptSign = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaLibelleExpComptSign");
            strTbaArg.vszTbaLibelleMissionMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaLibelleMissionMillesime");
            strTbaArg.vszTbaAnpLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaAnpLibelle");
            // Four date columns come in Deb/Fin pairs for Frm and Bua; this method does not check
            // that a start date comes before its end date.
            strTbaArg.vTbaDateDebFrm = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "tbaDateDebFrm");
            strTbaArg.vTbaDateFinFrm = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "tbaDateFinFrm");
            strTbaArg.vTbaDateDebBua = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "tbaDateDebBua");
            strTbaArg.vTbaDateFinBua = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "tbaDateFinBua");
            // Minute and hour totals tbaNbreMinutesBua, tbaDureeMinutesTotal and
            // tbaHeureDecimaleTotal go through the vlf helper, unlike tbaNbreMinutesTag and
            // tbaNbreMinutesTac further down, which use the integer helper.
            strTbaArg.vlfTbaNbreMinutesBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tbaNbreMinutesBua");
            strTbaArg.vlfTbaDureeMinutesTotal = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tbaDureeMinutesTotal");
            strTbaArg.vlfTbaHeureDecimaleTotal = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tbaHeureDecimaleTotal");
            // tbaQuantiemeBua and tbaNoPeriode are integers; tbaOrigData is read as a string.
            strTbaArg.vlTbaQuantiemeBua = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaQuantiemeBua");
            strTbaArg.vlTbaNoPeriode = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaNoPeriode");
            strTbaArg.vszTbaOrigData = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaOrigData");
            // Three more vi flags read with the integer helper, same as the periodicity flags
            // above.
            strTbaArg.viTbaDateDecaleeWithCongesPayes = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaDateDecaleeWithCongesPayes");
            strTbaArg.viTbaActiviteNonFacturable = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaActiviteNonFacturable");
            strTbaArg.viTbaActiviteNonPrevue = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaActiviteNonPrevue");
            // Calculated Bua start and end dates, with tbaDateProdFact and tbaDatePourCumul, are
            // copied with the date helper like the dates above.
            strTbaArg.vTbaDateDebBuaCalc = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "tbaDateDebBuaCalc");
            strTbaArg.vTbaDateFinBuaCalc = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "tbaDateFinBuaCalc");
            strTbaArg.vTbaDateProdFact = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "tbaDateProdFact");
            strTbaArg.vTbaDatePourCumul = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "tbaDatePourCumul");
            // The five price and amount columns are read through the vlf helper.
            strTbaArg.vlfTbaPrixVenteTotalProBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tbaPrixVenteTotalProBua");
            strTbaArg.vlfTbaMontantFacture = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tbaMontantFacture");
            strTbaArg.vlfTbaPrixRevientTotalProBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tbaPrixRevientTotalProBua");
            strTbaArg.vlfTbaPrixVenteUnitaireProBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tbaPrixVenteUnitaireProBua");
            strTbaArg.vlfTbaPrixRevientUnitaireProBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tbaPrixRevientUnitaireProBua");
            // Tag and Tac each come as a minute count plus two vi flags (Fait, SaisieTemps), read
            // in the same order for both.
            strTbaArg.vlTbaNbreMinutesTag = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaNbreMinutesTag");
            strTbaArg.viTbaTagFait = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaTagFait");
            strTbaArg.viTbaTagSaisieTemps = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaTagSaisieTemps");
            strTbaArg.vlTbaNbreMinutesTac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaNbreMinutesTac");
            strTbaArg.viTbaTacFait = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaTacFait");
            strTbaArg.viTbaTacSaisieTemps = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaTacSaisieTemps");
            // tbaPamDate, the Pam collaborator code and its label are read as one date and two
            // strings.
            strTbaArg.vTbaPamDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "tbaPamDate");
            strTbaArg.vszTbaPamCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaPamCodeCollabo");
            strTbaArg.vszTbaPamLibelleCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaPamLibelleCollabo");
            // Two more vi flags; tbaCouleurProduit and tbaTypeGestionBudgetMission follow as an
            // integer and a string.
            strTbaArg.viTbaActiviteReporteeSurLeMoisDossier = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaActiviteReporteeSurLeMoisDossier");
            strTbaArg.viTbaActiviteReporteeSurLeMoisMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaActiviteReporteeSurLeMoisMission");
            strTbaArg.vlTbaCouleurProduit = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaCouleurProduit");
            strTbaArg.vszTbaTypeGestionBudgetMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbaTypeGestionBudgetMission");
            // The last three Anp flags close the row; any column added after them still needs its
            // own line.
            strTbaArg.viTbaAnpFait = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaAnpFait");
            strTbaArg.viTbaAnpSaisieTemps = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaAnpSaisieTemps");
            strTbaArg.viTbaAnpNonVisible = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbaAnpNonVisible");
        }

        /// <summary>
        /// Fills a TableTempBudgAct09 from the current row of rcdArg, with columns prefixed tbm, by
        /// the same one-column-per-line pattern as RensStruTableTempBudgAct01; it reads fewer
        /// columns and adds the Pam report columns.
        /// </summary>
        public void RensStruTableTempBudgAct09(Recordset rcdArg, TableTempBudgAct09 strTbmArg)
        {
            // Key columns tbmNoPoste, tbmNoEnreg and tbmCodeApplication, the same set that opens
            // the tba method.
            strTbmArg.vszTbmNoPoste = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmNoPoste");
            strTbmArg.vlTbmNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbmNoEnreg");
            strTbmArg.vszTbmCodeApplication = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmCodeApplication");
            // tbmNoEnregTba is read as a plain integer; its name echoes the tbaNoEnreg column of
            // the other method, but no lookup or check links the two rows here.
            strTbmArg.vlTbmNoEnregTba = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbmNoEnregTba");
            strTbmArg.vszTbmCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmCodeDossier");
            strTbmArg.vszTbmCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmCodeProduit");
            strTbmArg.vszTbmLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmLibelleProduit");
            strTbmArg.vlTbmCouleurProduit = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbmCouleurProduit");
            strTbmArg.vlTbmQuantiemeBua = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbmQuantiemeBua");
            // The tbmNoEnreg* integers here and the tbmRefGuid* strings below share the suffixes
            // Mis, Bua, Bag, Pam, Mbu, Prd in the same order.
            strTbmArg.vlTbmNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbmNoEnregMis");
            strTbmArg.vlTbmNoEnregBua = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbmNoEnregBua");
            strTbmArg.vlTbmNoEnregBag = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbmNoEnregBag");
            strTbmArg.vlTbmNoEnregPam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbmNoEnregPam");
            strTbmArg.vlTbmNoEnregMbu = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbmNoEnregMbu");
            strTbmArg.vlTbmNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbmNoEnregPrd");
            strTbmArg.vszTbmRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmRefGuidMis");
            strTbmArg.vszTbmRefGuidBua = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmRefGuidBua");
            strTbmArg.vszTbmRefGuidBag = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmRefGuidBag");
            strTbmArg.vszTbmRefGuidPam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmRefGuidPam");
            strTbmArg.vszTbmRefGuidMbu = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmRefGuidMbu");
            strTbmArg.vszTbmRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmRefGuidPrd");
            // Budget management type and periodicity label are read as strings, as in the tba
            // method.
            strTbmArg.vszTbmTypeGestionBudgetMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmTypeGestionBudgetMission");
            strTbmArg.vszTbmLibellePeriodicite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmLibellePeriodicite");
            // tbmPamNombreMinutes uses the integer helper, and tbmPamEtat is read as a string.
            strTbmArg.vlTbmPamNombreMinutes = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbmPamNombreMinutes");
            strTbmArg.vszTbmPamEtat = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmPamEtat");
            strTbmArg.vTbmPamDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "tbmPamDate");
            strTbmArg.vszTbmPamCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmPamCodeCollabo");
            strTbmArg.vszTbmPamLibelleCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmPamLibelleCollabo");
            // The report columns mirror tbmPamDate, tbmPamCodeCollabo and tbmPamLibelleCollabo:
            // one date and two strings for the reported entry.
            strTbmArg.vTbmPamDateReport = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "tbmPamDateReport");
            strTbmArg.vszTbmPamCodeCollaboReport = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmPamCodeCollaboReport");
            strTbmArg.vszTbmPamLibelleCollaboReport = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tbmPamLibelleCollaboReport");
            // tbmPamNoEnregPam is a second Pam integer, separate from tbmNoEnregPam above; both
            // are copied as they come.
            strTbmArg.vlTbmPamNoEnregPam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tbmPamNoEnregPam");
        }

        /// <summary>
        /// Fills a TableCollaborateurVerrou from the current row of rcdArg, with columns prefixed
        /// cvr: the Col and Prd references, a date range, two vi flags, a GUID and a timestamp.
        /// </summary>
        public void RensStruTableCollaborateurVerrou(Recordset rcdArg, TableCollaborateurVerrou strCvrArg)
        {
            // cvrNoEnreg is the row's own integer; cvrNoEnregCol and cvrRefGuidCol then give the
            // Col reference both ways, integer and string.
            strCvrArg.vlCvrNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cvrNoEnreg");
            strCvrArg.vlCvrNoEnregCol = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cvrNoEnregCol");
            strCvrArg.vszCvrRefGuidCol = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cvrRefGuidCol");
            // Start and end dates are copied as they are; no check is made that cvrDateDebut
            // precedes cvrDateFin.
            strCvrArg.vCvrDateDebut = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "cvrDateDebut");
            strCvrArg.vCvrDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "cvrDateFin");
            // Both planning flags are vi members read with the integer helper.
            strCvrArg.viCvrBloquerModifAffichagePlanning = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cvrBloquerModifAffichagePlanning");
            strCvrArg.viCvrAffichePlanningMissionBudgetGlobal = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cvrAffichePlanningMissionBudgetGlobal");
            // Prd reference as integer and string, the same pairing used for Col above.
            strCvrArg.vlCvrNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cvrNoEnregPrd");
            strCvrArg.vszCvrRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cvrRefGuidPrd");
            // cvrGuid is read as a string, and cvrTimeStamp with the date helper, as are the
            // timestamps of the other tables here.
            strCvrArg.vszCvrGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cvrGuid");
            strCvrArg.vCvrTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "cvrTimeStamp");
        }

        /// <summary>
        /// Fills a TableCommentaireTache from the current row of rcdArg with its four coa columns.
        /// </summary>
        public void RensStruTableCommentaireTache(Recordset rcdArg, TableCommentaireTache strCoaArg)
        {
            // coaNoEnreg is the integer that the tagNoEnregCoa column in
            // RensStruTableTachesCollaborateursGlobal is named after; the link is by name only.
            strCoaArg.vlCoaNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "coaNoEnreg");
            strCoaArg.vszCoaLibelleCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "coaLibelleCommentaire");
            // GUID and timestamp are read with the string and date helpers, following the same
            // order as the other tables.
            strCoaArg.vszCoaGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "coaGuid");
            strCoaArg.vCoaTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "coaTimeStamp");
        }

        /// <summary>
        /// Fills a TableTachesCollaborateursGlobal from the current row of rcdArg, with columns
        /// prefixed tag: references, a date, minute counts, flags, price totals, GUID references,
        /// timestamp and GUID.
        /// </summary>
        public void RensStruTableTachesCollaborateursGlobal(Recordset rcdArg, TableTachesCollaborateursGlobal strTagArg)
        {
            // The tagNoEnreg* integers after tagNoEnreg here and the tagRefGuid* strings below
            // share the suffixes Col, Mis, Bag, Bua, Pam, Coa in the same order.
            strTagArg.vlTagNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tagNoEnreg");
            strTagArg.vlTagNoEnregCol = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tagNoEnregCol");
            strTagArg.vlTagNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tagNoEnregMis");
            strTagArg.vlTagNoEnregBag = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tagNoEnregBag");
            strTagArg.vlTagNoEnregBua = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tagNoEnregBua");
            strTagArg.vlTagNoEnregPam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tagNoEnregPam");
            strTagArg.vlTagNoEnregCoa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tagNoEnregCoa");
            // tagDate is the only business date in this table; the timestamp comes at the end.
            strTagArg.vTagDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "tagDate");
            // Budgeted and allocated minutes are two separate integer columns; nothing here
            // compares or derives one from the other.
            strTagArg.vlTagNombreMinutesBudgetees = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tagNombreMinutesBudgetees");
            strTagArg.vlTagNombreMinutesAffectees = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tagNombreMinutesAffectees");
            // Three vi flags, Fait, SaisieTemps and AffectationAutomatique, read with the integer
            // helper.
            strTagArg.viTagFait = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tagFait");
            strTagArg.viTagSaisieTemps = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tagSaisieTemps");
            strTagArg.viTagAffectationAutomatique = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tagAffectationAutomatique");
            // Four price totals, sale and cost each per Niveau and per Collabo, go through the vlf
            // helper.
            strTagArg.vlfTagPrixVenteTotalParNiveau = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tagPrixVenteTotalParNiveau");
            strTagArg.vlfTagPrixVenteTotalParCollabo = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tagPrixVenteTotalParCollabo");
            strTagArg.vlfTagPrixRevientTotalParNiveau = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tagPrixRevientTotalParNiveau");
            strTagArg.vlfTagPrixRevientTotalParCollabo = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tagPrixRevientTotalParCollabo");
            // String counterparts of the integer tagNoEnreg* references above, read with the
            // string helper.
            strTagArg.vszTagRefGuidCol = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tagRefGuidCol");
            strTagArg.vszTagRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tagRefGuidMis");
            strTagArg.vszTagRefGuidBag = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tagRefGuidBag");
            strTagArg.vszTagRefGuidBua = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tagRefGuidBua");
            strTagArg.vszTagRefGuidPam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tagRefGuidPam");
            strTagArg.vszTagRefGuidCoa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tagRefGuidCoa");
            // Here the timestamp is read before the GUID, the reverse of the cvr and coa methods;
            // with each line independent, the order has no effect.
            strTagArg.vTagTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "tagTimeStamp");
            strTagArg.vszTagGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tagGuid");
        }
    }
}
