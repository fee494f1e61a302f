/*
 * Copies one row of an ADODB Recordset into the typed table objects of the billing data layer,
 * with one public method per table: dossiers, collaborators, per-user counters and results, a
 * value dictionary, group closings, analytic sections and accounts. Each method reads named
 * columns of the recordset's current row through helpers reached via ClassesDAO.LibraryBdd. It
 * picks the string, integer, real or date helper to match each field's type, and writes the result
 * into the object the caller passed in. The only shared state is the two references set by the
 * constructor. Nothing here moves the cursor or opens or closes the recordset, so the caller must
 * position it on the wanted row first.
 */
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.LibrariesBdd
{
    public partial class RensStructTables
    {
        //*-----------------------------------------------------------------------------
        //* Gestion des correspondances Données physiques <=> Enregistrement d'accès
        //*-----------------------------------------------------------------------------

        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to LibraryBdd, whose helpers do every column read in this class. If it is
        /// null, each RensStru method throws on its first statement, before any field of the target
        /// object has been assigned.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Keeps both holders for the object's lifetime without checking them, so a null ClassesDAO
        /// only shows up on the first RensStru call rather than here.
        /// </summary>
        public RensStructTables(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            // The methods go through ClassesDAO.LibraryBdd again for every single field instead of
            // caching it. Whatever LibraryBdd this ClassesDAO exposes at call time is therefore
            // the one used.
            ClassesDAO = myClassesDAO;
        }

        #region Remplissage d'une structure d'une table disponible sur la session
        
        //* =====================================
        //* Remplir TableDossiers
        //* =====================================
        public void RensStruTableDossiers(Recordset rcdArg, TableDossiers strDosArg)
        {
            //* Renseigner la structure à partir du recordset
            strDosArg.vlDosNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dosNoEnreg");
            // Each literal is the column name handed to the helper, and it must match a column
            // produced by the query behind rcdArg. Renaming a column in that query means changing
            // the matching literal here.
            strDosArg.vszDosCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosCodeDossier");
            strDosArg.vszDosNomDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosNomDossier");
            strDosArg.vszDosRaisonSociale = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosRaisonSociale");
            // viDosArchive is filled by the same helper as the vl fields. Flag-like vi fields
            // therefore receive whatever that integer helper yields for the column, and changing
            // that helper's result type affects both kinds of field at once.
            strDosArg.viDosArchive = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dosArchive");
            strDosArg.vszDosType = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosType");
            strDosArg.viDosCabinetEntite = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dosCabinetEntite");
            strDosArg.vszDosAdresse1 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosAdresse1");
            strDosArg.vszDosAdresse2 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosAdresse2");
            strDosArg.vszDosAdresse3 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosAdresse3");
            strDosArg.vszDosVille = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosVille");
            strDosArg.vszDosCodePostal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosCodePostal");
            strDosArg.vszDosTelephone = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosTelephone");
            strDosArg.vszDosFax = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosFax");
            strDosArg.vszDosEmail = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosEmail");
            strDosArg.vszDosGroupeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosGroupeDossier");
            strDosArg.vszDosRepertoirePhysiqueDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosRepertoirePhysiqueDossier");
            strDosArg.vszDosRepertoireLogiqueDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosRepertoireLogiqueDossier");
            // Client entry and exit dates both go through the date helper and are copied
            // independently. Nothing here checks that the exit date falls after the entry date.
            strDosArg.vDosDateEntreeClient = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dosDateEntreeClient");
            strDosArg.vDosDateSortieClient = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dosDateSortieClient");
            strDosArg.viDosEntiteComptabiliserFacturesNon = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dosEntiteComptabiliserFacturesNon");
            // Capital is copied from two separate columns with no conversion between them. If
            // dosCapitalFRF holds 0 and dosCapitalEUR holds 5000, the object receives 0 and 5000,
            // and neither value is derived from the other.
            strDosArg.vlfDosCapitalFRF = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dosCapitalFRF");
            strDosArg.vlfDosCapitalEUR = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dosCapitalEUR");
            strDosArg.vszDosRegimeTVA = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosRegimeTVA");
            strDosArg.vszDosPeriodeTVA = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosPeriodeTVA");
            strDosArg.vszDosCompteClient = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosCompteClient");
            strDosArg.vszDosFormeJuridique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosFormeJuridique");
            strDosArg.vszDosStatutFiscal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosStatutFiscal");
            strDosArg.vszDosRegimeFiscal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosRegimeFiscal");
            strDosArg.viDosAvecSeuilFacturation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dosAvecSeuilFacturation");
            strDosArg.vDosDateCloture = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dosDateCloture");
            strDosArg.vszDosProprietaireDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosProprietaireDossier");
            strDosArg.vszDosResponsableDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosResponsableDossier");
            strDosArg.vszDosInterlocuteurClientDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosInterlocuteurClientDossier");
            strDosArg.vszDosResponsableEntrepriseDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosResponsableEntrepriseDossier");
            strDosArg.vszDosActivite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosActivite");
            strDosArg.vszDosSiret = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosSiret");
            strDosArg.vszDosApe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosApe");
            strDosArg.vszDosRcs = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosRcs");
            strDosArg.vszDosPassWordFacturation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosPassWordFacturation");
            // Bank details are copied as separate string fields: bank code, branch code, account
            // number and key, then the IBAN parts and BIC further down. No field is built or
            // checked from another here.
            strDosArg.vszDosCodeBanqueDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosCodeBanqueDossier");
            strDosArg.vszDosCodeGuichetDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosCodeGuichetDossier");
            strDosArg.vszDosNumeroCompteDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosNumeroCompteDossier");
            strDosArg.vszDosCleRIBDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosCleRIBDossier");
            strDosArg.vszDosNomBanqueDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosNomBanqueDossier");
            strDosArg.vszDosAdresseBanqueDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosAdresseBanqueDossier");
            strDosArg.vszDosNumeroTVAIntraCommunautaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosNumeroTVAIntraCommunautaire");
            strDosArg.vszDosClefIBANDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosClefIBANDossier");
            strDosArg.vszDosCodeBIC = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosCodeBIC");
            strDosArg.vszDosCodePaysIBANDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosCodePaysIBANDossier");
            strDosArg.vszDosNumeroNationalEmetteur = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosNumeroNationalEmetteur");
            // The GUID and the timestamp close the record. Every line in these methods is
            // independent of the others, so their order only matters if a helper throws. In that
            // case the fields assigned before the failure keep their new values, and the later
            // ones keep whatever they held before.
            strDosArg.vszDosGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosGuid");
            strDosArg.vDosTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dosTimeStamp");
        }
        
        //* =====================================
        //* Remplir TableCollaborateurs
        //* =====================================
        public void RensStruTableCollaborateurs(Recordset rcdArg, TableCollaborateurs strColArg)
        {
            //* Renseigner la structure à partir du recordset
            strColArg.vlColNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "colNoEnreg");
            strColArg.vszColCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "colCodeCollabo");
            // A collaborator refers to a dossier and to two Prd records, each by both a number and
            // a GUID. Both forms are copied, so a caller can match on either of them.
            strColArg.vlColNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "colNoEnregDos");
            strColArg.vszColRefGuidDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "colRefGuidDos");
            strColArg.vlColNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "colNoEnregPrd");
            strColArg.vszColRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "colRefGuidPrd");
            strColArg.vlColNoEnregPrdSiteNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "colNoEnregPrdSiteNam");
            strColArg.vszColRefGuidPrdSiteNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "colRefGuidPrdSiteNam");
            strColArg.vszColNomCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "colNomCollabo");
            strColArg.vszColPassWord = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "colPassWord");
            // colDateVerrou is copied as stored through the date helper. Nothing here compares it
            // with the current time or with colEstBloque.
            strColArg.vColDateVerrou = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "colDateVerrou");
            strColArg.vszColProfilCollaborateur = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "colProfilCollaborateur");
            strColArg.vszColNumeroCollaborateur = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "colNumeroCollaborateur");
            strColArg.vszColAdresseEmail = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "colAdresseEmail");
            strColArg.viColEstBloque = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "colEstBloque");
            // The four grid colour fields are read with the integer helper, so each colour arrives
            // as whatever integer the column holds. viColColorsGridSetDefaultFromWindows is copied
            // alongside them, but nothing here applies it to the colours.
            strColArg.vlColColorGridZoneEditableForListeWithClickDroit = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "colColorGridZoneEditableForListeWithClickDroit");
            strColArg.vlColColorGridZoneWithClickDroitSeul = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "colColorGridZoneWithClickDroitSeul");
            strColArg.vlColColorGridZoneEditableWithClickDroit = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "colColorGridZoneEditableWithClickDroit");
            strColArg.vlColColorGridZoneEditableSeule = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "colColorGridZoneEditableSeule");
            strColArg.viColColorsGridSetDefaultFromWindows = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "colColorsGridSetDefaultFromWindows");
            strColArg.vszColGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "colGuid");
            strColArg.vColTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "colTimeStamp");
        }
        
        //* =====================================
        //* Remplir TableNumAutoUser
        //* =====================================
        public void RensStruTableNumAutoUser(Recordset rcdArg, TableNumAutoUser strNauArg)
        {
            //* Renseigner la structure à partir du recordset
            strNauArg.vszNauUser = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "nauUser");
            // Unlike most tables here, no record number or GUID of the row itself is read for this
            // table. nauUser and nauCodeApplication are the first fields copied.
            strNauArg.vszNauCodeApplication = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "nauCodeApplication");
            strNauArg.vlNauCompteur = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "nauCompteur");
            // The many vi status flags all go through the integer helper, and each one is copied
            // on its own. A row may therefore report any combination of them, and no consistency
            // between them is enforced here.
            strNauArg.viNauResultGenerFac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "nauResultGenerFac");
            strNauArg.viNauSynchroOK = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "nauSynchroOK");
            strNauArg.viNauSynchroPossible = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "nauSynchroPossible");
            strNauArg.viNauImportTempsOK = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "nauImportTempsOK");
            strNauArg.viNauImportFacturesOK = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "nauImportFacturesOK");
            strNauArg.viNauTransfertMissionOK = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "nauTransfertMissionOK");
            strNauArg.viNauTraitModifMissionTmg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "nauTraitModifMissionTmg");
            strNauArg.viNauFieldSupprimeOnBdd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "nauFieldSupprimeOnBdd");
            strNauArg.viNauDevisPresentationImpressionOK = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "nauDevisPresentationImpressionOK");
            // Generic result slots of several types are all read on every call: strings, a GUID,
            // reals, an integer, numerics and dates. This happens whichever of them the caller
            // later uses.
            strNauArg.vszNauResultChaine = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "nauResultChaine");
            strNauArg.vszNauResultnText = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "nauResultnText");
            strNauArg.vszNauResultnTextBis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "nauResultnTextBis");
            strNauArg.vszNauResultChaine100 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "nauResultChaine100");
            strNauArg.vNauDateHeure = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "nauDateHeure");
            strNauArg.vNauDateHeureSynchroCollaborateur = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "nauDateHeureSynchroCollaborateur");
            strNauArg.vszNauResultGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "nauResultGuid");
            strNauArg.vlfNauResultReel = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "nauResultReel");
            strNauArg.vlfNauResultReelBis = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "nauResultReelBis");
            strNauArg.vlNauResultInt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "nauResultInt");
            strNauArg.viNauResultatOK = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "nauResultatOK");
            // nauResultNumeric_3, _2 and _2Bis use the real helper, like the Reel fields. No
            // rounding to three or two decimals happens here, so a stored 1.2345 comes through as
            // the helper returns it.
            strNauArg.vlfNauResultNumeric_3 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "nauResultNumeric_3");
            strNauArg.vlfNauResultNumeric_2 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "nauResultNumeric_2");
            strNauArg.vlfNauResultNumeric_2Bis = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "nauResultNumeric_2Bis");
            strNauArg.vlNauNoEnregFac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "nauNoEnregFac");
            // The collaborator reference is held both by GUID and by number, matching the pattern
            // the other tables use for their references.
            strNauArg.vszNauRefGuidCol = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "nauRefGuidCol");
            strNauArg.vlNauNoEnregCol = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "nauNoEnregCol");
            strNauArg.vNauTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "nauTimeStamp");
        }

        //* =====================================
        //* Remplir TableDicoVal
        //* =====================================
        public void RensStruTableDicoVal(Recordset rcdArg, TableDicoVal strDcvArg)
        {
            //* Renseigner la structure à partir du recordset
            strDcvArg.vszDcvClef = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dcvClef");
            // Every typed value column is copied regardless of dcvTypeVariableNumero: string, int,
            // small int, the two reals and the date. Nothing here picks one of them, so choosing
            // among them is left to the caller.
            strDcvArg.vszDcvVariable = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dcvVariable");
            strDcvArg.vlDcvTypeVariableNumero = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dcvTypeVariableNumero");
            strDcvArg.vszDcvValeurChaine = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dcvValeurChaine");
            strDcvArg.vlDcvValeurInt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dcvValeurInt");
            // The small-int column goes through the same integer helper as dcvValeurInt, so both
            // land as that helper's integer result.
            strDcvArg.viDcvValeurSmallInt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dcvValeurSmallInt");
            strDcvArg.vlfDcvValeurRealMonnaie = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dcvValeurRealMonnaie");
            strDcvArg.vlfDcvValeurRealReel = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dcvValeurRealReel");
            strDcvArg.vDcvValeurDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dcvValeurDate");
        }
        //* =====================================
        //* Remplir TableClotureGroupe
        //* =====================================
        public void RensStruTableClotureGroupe(Recordset rcdArg, TableClotureGroupe strCloArg)
        {
            //* Renseigner la structure à partir du recordset
            strCloArg.vlCloNoEnregGrp = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cloNoEnregGrp");
            // A closing row refers to its group by both number and GUID. No record number of the
            // closing row itself is read.
            strCloArg.vszCloRefGuidGrp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cloRefGuidGrp");
            // cloMois goes through the date helper, like the timestamps, not through the integer
            // helper.
            strCloArg.vCloMois = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "cloMois");
            // The closed flag and the locked flag are copied independently. Nothing here derives
            // one from the other or checks that they agree.
            strCloArg.viCloCloture = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cloCloture");
            strCloArg.viCloVerrouille = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cloVerrouille");
            strCloArg.vszCloGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cloGuid");
            strCloArg.vCloTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "cloTimeStamp");
        }

        //* =====================================
        //* Remplir TableSectionsAnalytiques
        //* =====================================
        public void RensStruTableSectionsAnalytiques(Recordset rcdArg, TableSectionsAnalytiques strSeaArg)
        {
            //* Renseigner la structure à partir du recordset
            strSeaArg.vlSeaNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "seaNoEnreg");
            // Each section is tied to a dossier by both number and GUID.
            strSeaArg.vlSeaNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "seaNoEnregDos");
            strSeaArg.vszSeaRefGuidDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "seaRefGuidDos");
            strSeaArg.vszSeaCodeSection = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "seaCodeSection");
            strSeaArg.vszSeaLibelleSection = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "seaLibelleSection");
            // seaCodeSectionMere is copied as a plain string and is not resolved to another
            // section here, so a code with no matching section passes through unchanged.
            strSeaArg.vszSeaCodeSectionMere = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "seaCodeSectionMere");
            strSeaArg.vszSeaGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "seaGuid");
            strSeaArg.vSeaTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "seaTimeStamp");
        }

        //* =====================================
        //* Remplir TableComptes
        //* =====================================
        public void RensStruTableComptes(Recordset rcdArg, TableComptes strCptArg)
        {
            //* Renseigner la structure à partir du recordset
            strCptArg.vlCptNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cptNoEnregDos");
            // No record number of the account itself is read. The account is tied to its dossier
            // first, and cptCompte is then copied as a string.
            strCptArg.vszCptRefGuidDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cptRefGuidDos");
            strCptArg.vszCptCompte = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cptCompte");
            strCptArg.vszCptTypeClientFournisseur = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cptTypeClientFournisseur");
            strCptArg.vszCptLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cptLibelle");
            // cptEstCollectif and cptCompteCollectif are copied independently. Nothing here checks
            // that a collective account code is present when the flag is set, or absent when it is
            // not.
            strCptArg.viCptEstCollectif = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cptEstCollectif");
            strCptArg.vszCptCompteCollectif = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cptCompteCollectif");
            strCptArg.viCptRelancer = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cptRelancer");
            // cptRelancer and cptNiveauRelance are read separately with the integer helper. The
            // level is copied whatever cptRelancer holds.
            strCptArg.vlCptNiveauRelance = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cptNiveauRelance");
            // The analytic flag and cptCodeSectionAnalytique are also copied independently. The
            // code is taken as stored and not looked up among the analytic sections here.
            strCptArg.viCptComptabilisationAnalytique = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cptComptabilisationAnalytique");
            strCptArg.vszCptCodeSectionAnalytique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cptCodeSectionAnalytique");
            strCptArg.viCptEstAuxiliaire = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cptEstAuxiliaire");
            strCptArg.viCptEstVerrouille = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cptEstVerrouille");
            strCptArg.viCptEstSupervise = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cptEstSupervise");
            strCptArg.vszCptGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cptGuid");
            // As in every method here, the target object is only written, never read. Any values
            // it held before are overwritten, but only for the columns listed, and fields with no
            // line here keep their previous values.
            strCptArg.vCptTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "cptTimeStamp");
        }
        #endregion
    }
}
