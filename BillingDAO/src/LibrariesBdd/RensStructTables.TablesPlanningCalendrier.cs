/*
 * Copies one database row at a time from an ADODB Recordset into a caller-supplied table object,
 * with one method for each of eleven table types. Each method reads every column by its literal
 * name through a LibraryBdd helper chosen by the target field's prefix: vl and vi fields use
 * vlNullValueDbADODB, vsz fields use vszNullValueDbADODB, vDate fields use vDateNullValueDbADODB,
 * and vlf fields use vlfNullValueDbADODB. Nothing is returned and no state is kept between calls,
 * because the object passed in is filled in place. The cursor is never moved here, so callers must
 * position the recordset on the wanted row before each call.
 */
using System.Data.Common;
using ADODB;
using BillingDAO.Tables;
using BillingDAO.Libraries;

namespace BillingDAO.LibrariesBdd
{
    public partial class RensStructTables
    {
        /// <summary>
        /// Fills strTacArg from the recordset's current row, with one assignment per tac column. A
        /// null strTacArg throws NullReferenceException at the first assignment. The assignments do
        /// not depend on each other, but if a helper throws partway, fields set before it hold the
        /// new row's values and later fields keep their old ones, leaving a mixed object.
        /// </summary>
        public void RensStruTableTachesCollaborateurs(ADODB.Recordset rcdArg, TableTachesCollaborateurs strTacArg)
        {
            // Each NoEnreg column here has a RefGuid column with the same suffix (Mis, Bua, Bag,
            // Coa, Prd, Col, Pam) further down. Both forms are copied, and nothing here checks
            // that the number and the guid agree.
            strTacArg.vlTacNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tacNoEnreg");
            strTacArg.vlTacNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tacNoEnregMis");
            strTacArg.vlTacNoEnregBua = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tacNoEnregBua");
            strTacArg.vlTacNoEnregBag = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tacNoEnregBag");
            strTacArg.vlTacNoEnregCoa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tacNoEnregCoa");
            strTacArg.vlTacNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tacNoEnregPrd");
            strTacArg.vlTacNoEnregCol = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tacNoEnregCol");
            strTacArg.vlTacNoEnregPam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tacNoEnregPam");
            // tacOutlookId is read as a string through the vsz helper. Apart from the RefGuid and
            // Guid columns, it is the only string column in this method.
            strTacArg.vszTacOutlookId = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tacOutlookId");
            // These three vi fields are filled by the same helper as the vl identifiers, so they
            // receive whatever that helper returns; no separate reader is used for them.
            strTacArg.viTacSaisieTemps = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tacSaisieTemps");
            strTacArg.viTacFait = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tacFait");
            strTacArg.viTacAffectationAutomatique = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tacAffectationAutomatique");
            // Start and end are read independently, and nothing here checks that tacDateHeureDebut
            // comes before tacDateHeureFin.
            strTacArg.vTacDateHeureDebut = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "tacDateHeureDebut");
            strTacArg.vTacDateHeureFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "tacDateHeureFin");
            // There are six price totals: three PrixVente and three PrixRevient, each split
            // ParNiveau, ParCollabo and ParActivite. They are copied as stored and none is
            // recomputed from the others, so a ParNiveau value of 100 and a ParCollabo value of
            // 120 are both kept as they are.
            strTacArg.vlfTacPrixVenteTotalParNiveau = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tacPrixVenteTotalParNiveau");
            strTacArg.vlfTacPrixVenteTotalParCollabo = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tacPrixVenteTotalParCollabo");
            strTacArg.vlfTacPrixVenteTotalParActivite = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tacPrixVenteTotalParActivite");
            strTacArg.vlfTacPrixRevientTotalParNiveau = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tacPrixRevientTotalParNiveau");
            strTacArg.vlfTacPrixRevientTotalParCollabo = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tacPrixRevientTotalParCollabo");
            strTacArg.vlfTacPrixRevientTotalParActivite = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "tacPrixRevientTotalParActivite");
            strTacArg.vszTacRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tacRefGuidMis");
            strTacArg.vszTacRefGuidBua = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tacRefGuidBua");
            strTacArg.vszTacRefGuidBag = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tacRefGuidBag");
            strTacArg.vszTacRefGuidCoa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tacRefGuidCoa");
            strTacArg.vszTacRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tacRefGuidPrd");
            strTacArg.vszTacRefGuidCol = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tacRefGuidCol");
            strTacArg.vszTacRefGuidPam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tacRefGuidPam");
            // Every method in this class ends with its table's TimeStamp column, read with the
            // date helper, followed by its Guid column, read as a string.
            strTacArg.vTacTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "tacTimeStamp");
            strTacArg.vszTacGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tacGuid");
        }

        /// <summary>
        /// Fills strPamArg from the current row's pam columns. The two Col links, ColOrigine and
        /// ColReport, each arrive as a NoEnreg number immediately followed by its RefGuid string.
        /// </summary>
        public void RensStruTablePlanningActiviteModif(ADODB.Recordset rcdArg, TablePlanningActiviteModif strPamArg)
        {
            strPamArg.vlPamNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pamNoEnreg");
            strPamArg.vlPamNoEnregColOrigine = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pamNoEnregColOrigine");
            strPamArg.vszPamRefGuidColOrigine = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pamRefGuidColOrigine");
            strPamArg.vlPamNoEnregColReport = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pamNoEnregColReport");
            strPamArg.vszPamRefGuidColReport = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pamRefGuidColReport");
            // pamDate and pamDateReport are separate date columns with no ordering check.
            // pamNombreMinutes is copied without any unit conversion in this method, so a stored
            // 90 stays 90 and is not turned into 1.5.
            strPamArg.vPamDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "pamDate");
            strPamArg.vlPamNombreMinutes = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pamNombreMinutes");
            // pamEtat and pamTypeGestionBudgetMission are read as plain strings. No value is
            // checked against a list here, so any text in the column reaches the object.
            strPamArg.vszPamEtat = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pamEtat");
            strPamArg.vPamDateReport = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "pamDateReport");
            strPamArg.vszPamTypeGestionBudgetMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pamTypeGestionBudgetMission");
            strPamArg.vlPamNoEnregBua = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pamNoEnregBua");
            strPamArg.vlPamNoEnregBag = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pamNoEnregBag");
            strPamArg.vlPamNoEnregPam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pamNoEnregPam");
            strPamArg.vszPamRefGuidBua = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pamRefGuidBua");
            strPamArg.vszPamRefGuidBag = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pamRefGuidBag");
            strPamArg.vszPamRefGuidPam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pamRefGuidPam");
            strPamArg.vPamTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "pamTimeStamp");
            strPamArg.vszPamGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pamGuid");
        }

        /// <summary>
        /// Fills strBuaArg with minutes, a date range, buaQuantieme, a type string and five links
        /// (Mbu, Mpi, Mis, Prd, Col). Unlike the pam method, all link numbers are read first and
        /// the guids after, which only matters for what is left set if a helper throws midway.
        /// </summary>
        public void RensStruTableBudgetsActivites(ADODB.Recordset rcdArg, TableBudgetsActivites strBuaArg)
        {
            strBuaArg.vlBuaNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "buaNoEnreg");
            strBuaArg.vlBuaNombreMinutes = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "buaNombreMinutes");
            // No check here that buaDateDebut precedes buaDateFin, or that buaNombreMinutes fits
            // within that range.
            strBuaArg.vBuaDateDebut = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "buaDateDebut");
            strBuaArg.vBuaDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "buaDateFin");
            strBuaArg.vlBuaQuantieme = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "buaQuantieme");
            strBuaArg.vszBuaTypeGestionBudgetMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "buaTypeGestionBudgetMission");
            strBuaArg.vlBuaNoEnregMbu = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "buaNoEnregMbu");
            strBuaArg.vlBuaNoEnregMpi = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "buaNoEnregMpi");
            strBuaArg.vlBuaNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "buaNoEnregMis");
            strBuaArg.vlBuaNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "buaNoEnregPrd");
            strBuaArg.vlBuaNoEnregCol = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "buaNoEnregCol");
            strBuaArg.vszBuaRefGuidMbu = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "buaRefGuidMbu");
            strBuaArg.vszBuaRefGuidMpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "buaRefGuidMpi");
            strBuaArg.vszBuaRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "buaRefGuidMis");
            strBuaArg.vszBuaRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "buaRefGuidPrd");
            strBuaArg.vszBuaRefGuidCol = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "buaRefGuidCol");
            strBuaArg.vBuaTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "buaTimeStamp");
            strBuaArg.vszBuaGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "buaGuid");
        }

        /// <summary>
        /// Fills strProArg, which at 44 assignments is the largest mapping in this class. Adding a
        /// pro column means adding one line with the helper that matches the field's prefix. A
        /// field with no line here keeps whatever value the object held before the call.
        /// </summary>
        public void RensStruTableProduction(ADODB.Recordset rcdArg, TableProduction strProArg)
        {
            strProArg.vlProNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proNoEnreg");
            strProArg.vProDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "proDate");
            strProArg.vszProLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "proLibelle");
            strProArg.vszProLieu = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "proLieu");
            strProArg.vszProEtatEnCours = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "proEtatEnCours");
            strProArg.vszProNomSite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "proNomSite");
            // proCollaboDateHeureXML is read as a plain string and is not parsed here; any
            // interpretation of its content is left to whoever reads the field.
            strProArg.vszProCollaboDateHeureXML = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "proCollaboDateHeureXML");
            // The quantity, cost, sale and proMontantTVA_FM amounts go through the vlf helper.
            // None is recalculated from another, so proPrixVenteTotal is not checked against
            // proNombre here.
            strProArg.vlfProNombre = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "proNombre");
            strProArg.vlfProQuantiteForfaitActivite = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "proQuantiteForfaitActivite");
            strProArg.vlfProPrixRevientTotal = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "proPrixRevientTotal");
            strProArg.vlfProPrixVenteTotal = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "proPrixVenteTotal");
            strProArg.vlfProMontantTVA_FM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "proMontantTVA_FM");
            // Eight vi flags, from proForfaitActivite to proNonRevalorisable, are read through the
            // vl helper, the same as the numeric identifiers.
            strProArg.viProForfaitActivite = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proForfaitActivite");
            strProArg.viProLigneNonFacturable = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proLigneNonFacturable");
            strProArg.viProLigneFacturee = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proLigneFacturee");
            strProArg.viProLigneAFacturerAnp = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proLigneAFacturerAnp");
            strProArg.viProJustificatifFM = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proJustificatifFM");
            strProArg.viProRepriseAN = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proRepriseAN");
            strProArg.viProForfaitFD = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proForfaitFD");
            strProArg.viProNonRevalorisable = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proNonRevalorisable");
            // proRefLigCollabo has no matching guid column in this method. The guid read nearest
            // in name to proNoEnregProTP is proGuidRefTP, which follows a different pattern from
            // the proRefGuid columns.
            strProArg.vlProRefLigCollabo = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proRefLigCollabo");
            strProArg.vlProNoEnregProTP = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proNoEnregProTP");
            strProArg.vlProNoEnregLfa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proNoEnregLfa");
            strProArg.vlProNoEnregCol = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proNoEnregCol");
            strProArg.vlProNoEnregCaf = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proNoEnregCaf");
            strProArg.vlProNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proNoEnregMis");
            strProArg.vlProNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proNoEnregPrd");
            // The Tac, Anp and Coa suffixes match the column prefixes used by
            // RensStruTableTachesCollaborateurs and RensStruTableAlertesNonPlanifiees, but nothing
            // in these methods enforces any link between those rows.
            strProArg.vlProNoEnregTac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proNoEnregTac");
            strProArg.vlProNoEnregTag = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proNoEnregTag");
            strProArg.vlProNoEnregAnp = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proNoEnregAnp");
            strProArg.vlProNoEnregCoa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proNoEnregCoa");
            strProArg.vszProGuidRefTP = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "proGuidRefTP");
            strProArg.vszProRefGuidLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "proRefGuidLfa");
            strProArg.vszProRefGuidCol = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "proRefGuidCol");
            strProArg.vszProRefGuidCaf = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "proRefGuidCaf");
            strProArg.vszProRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "proRefGuidMis");
            strProArg.vszProRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "proRefGuidPrd");
            strProArg.vszProRefGuidTac = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "proRefGuidTac");
            strProArg.vszProRefGuidTag = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "proRefGuidTag");
            strProArg.vszProRefGuidAnp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "proRefGuidAnp");
            strProArg.vszProRefGuidCoa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "proRefGuidCoa");
            // proDateFacturationUlterieure goes through the same date helper as proDate and the
            // timestamp, so all three date fields receive values of the same kind.
            strProArg.vProDateFacturationUlterieure = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "proDateFacturationUlterieure");
            strProArg.vProTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "proTimeStamp");
            strProArg.vszProGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "proGuid");
        }

        /// <summary>
        /// Fills strParArg with a Col link, an application name and two day counts.
        /// parNombreJoursAvant and parNombreJoursApres are copied with no sign or range check, so a
        /// 0 or a negative count reaches the object unchanged.
        /// </summary>
        public void RensStruTableParametresAlertes(ADODB.Recordset rcdArg, TableParametresAlertes strParArg)
        {
            strParArg.vlParNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "parNoEnreg");
            strParArg.vlParNoEnregCol = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "parNoEnregCol");
            strParArg.vszParRefGuidCol = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "parRefGuidCol");
            strParArg.vszParNomApplication = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "parNomApplication");
            strParArg.vlParNombreJoursAvant = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "parNombreJoursAvant");
            strParArg.vlParNombreJoursApres = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "parNombreJoursApres");
            strParArg.vParTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "parTimeStamp");
            strParArg.vszParGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "parGuid");
        }

        /// <summary>
        /// Fills strAnpArg. Three vi flags (anpFait, anpNonVisible, anpSaisieTemps) use the vl
        /// helper. Seven links (Col, Mis, Pam, Bua, Bag, Prd, Coa) are each read first as a number
        /// and, in the same order, later as a guid.
        /// </summary>
        public void RensStruTableAlertesNonPlanifiees(ADODB.Recordset rcdArg, TableAlertesNonPlanifiees strAnpArg)
        {
            strAnpArg.vlAnpNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "anpNoEnreg");
            strAnpArg.vAnpDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "anpDate");
            strAnpArg.vszAnpLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "anpLibelle");
            // anpNombreMinutes is copied as stored, like the other minute counts in this class; no
            // conversion or range check happens here.
            strAnpArg.vlAnpNombreMinutes = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "anpNombreMinutes");
            strAnpArg.viAnpFait = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "anpFait");
            strAnpArg.viAnpNonVisible = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "anpNonVisible");
            strAnpArg.viAnpSaisieTemps = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "anpSaisieTemps");
            strAnpArg.vlAnpNoEnregCol = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "anpNoEnregCol");
            strAnpArg.vlAnpNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "anpNoEnregMis");
            strAnpArg.vlAnpNoEnregPam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "anpNoEnregPam");
            strAnpArg.vlAnpNoEnregBua = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "anpNoEnregBua");
            strAnpArg.vlAnpNoEnregBag = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "anpNoEnregBag");
            strAnpArg.vlAnpNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "anpNoEnregPrd");
            strAnpArg.vlAnpNoEnregCoa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "anpNoEnregCoa");
            strAnpArg.vszAnpRefGuidCol = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "anpRefGuidCol");
            strAnpArg.vszAnpRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "anpRefGuidMis");
            strAnpArg.vszAnpRefGuidPam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "anpRefGuidPam");
            strAnpArg.vszAnpRefGuidBua = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "anpRefGuidBua");
            strAnpArg.vszAnpRefGuidBag = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "anpRefGuidBag");
            strAnpArg.vszAnpRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "anpRefGuidPrd");
            strAnpArg.vszAnpRefGuidCoa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "anpRefGuidCoa");
            strAnpArg.vAnpTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "anpTimeStamp");
            strAnpArg.vszAnpGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "anpGuid");
        }

        /// <summary>
        /// Fills strPtcArg with a calendar date, the minutes worked on it, Ptt and Cao links and
        /// four price totals. Unlike the tac mapping, there are no ParActivite totals, so only the
        /// ParNiveau and ParCollabo pairs are copied.
        /// </summary>
        public void RensStruTablePlageTpsCalendColl(ADODB.Recordset rcdArg, TablePlageTpsCalendColl strPtcArg)
        {
            strPtcArg.vlPtcNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ptcNoEnreg");
            strPtcArg.vPtcDateCalendrier = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ptcDateCalendrier");
            // The minute count is not compared with any plage or week-type total here. A value
            // such as 480 is stored as read, whatever the linked Ptt row says.
            strPtcArg.vlPtcNombreMinutesTravaillees = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ptcNombreMinutesTravaillees");
            strPtcArg.vlPtcNoEnregPtt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ptcNoEnregPtt");
            strPtcArg.vlPtcNoEnregCao = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ptcNoEnregCao");
            strPtcArg.vlfPtcPrixVenteTotalParNiveau = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "ptcPrixVenteTotalParNiveau");
            strPtcArg.vlfPtcPrixVenteTotalParCollabo = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "ptcPrixVenteTotalParCollabo");
            strPtcArg.vlfPtcPrixRevientTotalParNiveau = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "ptcPrixRevientTotalParNiveau");
            strPtcArg.vlfPtcPrixRevientTotalParCollabo = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "ptcPrixRevientTotalParCollabo");
            strPtcArg.vszPtcRefGuidPtt = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ptcRefGuidPtt");
            strPtcArg.vszPtcRefGuidCao = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ptcRefGuidCao");
            strPtcArg.vPtcTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ptcTimeStamp");
            strPtcArg.vszPtcGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ptcGuid");
        }

        /// <summary>
        /// Fills strPttArg. pttJourDebutSemType and pttPresentationSemType are read as strings,
        /// whereas the day number of a psc row, pscNumJourSemType, is read as a number.
        /// </summary>
        public void RensStruTablePlageTempsSemType(ADODB.Recordset rcdArg, TablePlageTempsSemType strPttArg)
        {
            strPttArg.vlPttNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pttNoEnreg");
            strPttArg.vszPttCode = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pttCode");
            strPttArg.vszPttLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pttLibelle");
            strPttArg.vszPttJourDebutSemType = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pttJourDebutSemType");
            strPttArg.vszPttPresentationSemType = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pttPresentationSemType");
            // pttCongesPayes and pttDefinieAutomatiquement are vi flags filled through the vl
            // helper.
            strPttArg.viPttCongesPayes = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pttCongesPayes");
            strPttArg.viPttDefinieAutomatiquement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pttDefinieAutomatiquement");
            // pttNombreMinutesTempsAdministratif is copied as a raw minute count with no
            // conversion in this method.
            strPttArg.vlPttNombreMinutesTempsAdministratif = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pttNombreMinutesTempsAdministratif");
            strPttArg.vPttTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "pttTimeStamp");
            strPttArg.vszPttGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pttGuid");
        }

        /// <summary>
        /// Fills strCalArg. It has three date columns (calDateDebut, calDateFin and calDateModif),
        /// with no ordering check between start and end.
        /// </summary>
        public void RensStruTableCalendrier(ADODB.Recordset rcdArg, TableCalendrier strCalArg)
        {
            strCalArg.vlCalNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "calNoEnreg");
            strCalArg.vszCalCode = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "calCode");
            strCalArg.vszCalLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "calLibelle");
            strCalArg.vCalDateDebut = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "calDateDebut");
            strCalArg.vCalDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "calDateFin");
            strCalArg.vCalDateModif = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "calDateModif");
            // calCollModif is read as a string, not as a NoEnreg/RefGuid pair like the Col links
            // in the other methods.
            strCalArg.vszCalCollModif = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "calCollModif");
            // calEnregAjouteParProgramme is a vi flag read through the vl helper.
            strCalArg.viCalEnregAjouteParProgramme = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "calEnregAjouteParProgramme");
            strCalArg.vCalTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "calTimeStamp");
            strCalArg.vszCalGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "calGuid");
        }

        /// <summary>
        /// Fills strPtaArg. It has the same date and minutes shape as the ptc mapping, but it links
        /// Cal and Ptt instead of Ptt and Cao and carries no price totals.
        /// </summary>
        public void RensStruTablePlageTpsCalendrier(ADODB.Recordset rcdArg, TablePlageTpsCalendrier strPtaArg)
        {
            strPtaArg.vlPtaNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ptaNoEnreg");
            strPtaArg.vPtaDateCalendrier = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ptaDateCalendrier");
            strPtaArg.vlPtaNombreMinutesTravaillees = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ptaNombreMinutesTravaillees");
            // Each link is read as its number immediately followed by its guid. The Cal suffix
            // matches the cal column prefix read by RensStruTableCalendrier.
            strPtaArg.vlPtaNoEnregCal = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ptaNoEnregCal");
            strPtaArg.vszPtaRefGuidCal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ptaRefGuidCal");
            strPtaArg.vlPtaNoEnregPtt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ptaNoEnregPtt");
            strPtaArg.vszPtaRefGuidPtt = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ptaRefGuidPtt");
            strPtaArg.vPtaTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ptaTimeStamp");
            strPtaArg.vszPtaGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ptaGuid");
        }

        /// <summary>
        /// Fills strPscArg, the smallest mapping here at seven assignments. It holds the minutes
        /// worked and a Ptt link, read as number then guid.
        /// </summary>
        public void RensStruTablePlageTpsSemLig(ADODB.Recordset rcdArg, TablePlageTpsSemLig strPscArg)
        {
            strPscArg.vlPscNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pscNoEnreg");
            strPscArg.vlPscNombreMinutesTravaillees = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pscNombreMinutesTravaillees");
            strPscArg.vlPscNoEnregPtt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pscNoEnregPtt");
            strPscArg.vszPscRefGuidPtt = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pscRefGuidPtt");
            // pscNumJourSemType goes through the vl helper with no range check, so a day number
            // outside any week range still reaches the object.
            strPscArg.vlPscNumJourSemType = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pscNumJourSemType");
            strPscArg.vPscTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "pscTimeStamp");
            strPscArg.vszPscGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pscGuid");
        }
    }
}
