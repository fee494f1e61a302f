/*
 * Copies one ADODB recordset row into three caller-supplied table structures: a folder's
 * supplementary data, a folder's reminder texts, and a product's supplementary data. Each field is
 * filled by passing the recordset and a literal column name to one of four helpers on
 * this.ClassesDAO.LibraryBdd: vlNullValueDbADODB, vszNullValueDbADODB, vDateNullValueDbADODB or
 * vlfNullValueDbADODB. The helper is picked per column to suit the type of the receiving field.
 * The methods change the object they are given and return nothing. They never call the recordset
 * directly, so which row they read depends on the caller and the helpers.
 */
using System;
using BillingDAO.Libraries;
using CalneLia.BillingCore;

namespace BillingDAO.LibrariesBdd
{
    /// <summary>
    /// Library qui renseigne les structures des tables en provenance d'un ADODB.Recordset uniquement
    /// </summary>
    public partial class RensStructTables
    {
        /// <summary>
        /// Renseigne la structure TableDossierAutre a partir d'un ADODB.Recordset
        /// </summary>
        /// <param name="rcdArg">ADODB.Recordset en provenance de l'enregistrement a controler</param>
        /// <param name="strDodArg">Object TableDossierAutre a completer</param>
        public void RensStruTableDossierAutreADODB(ADODB.Recordset rcdArg, Tables.TableDossierAutre strDodArg)
        {
            // The target object is filled in place, one field per statement, so the caller has to
            // create it first. If any helper call throws, the method stops there. The fields
            // assigned before that call keep their new values and the rest keep whatever they held
            // before. For example, if reading dodCodePays throws, dodNoEnreg through
            // dodCodeBICGesCab hold the new row while dodCodeDepartement onward are unchanged.
            strDodArg.vlDodNoEnreg = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dodNoEnreg");

            // The folder's own record number and its reference GUID on the next line are read as
            // separate columns. This method does not check that they agree with each other.
            strDodArg.vlDodNoEnregDos = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dodNoEnregDos");

            // Every literal passed to a helper is a column name and must match a column in the
            // recordset's query exactly. Renaming a column in SQL without updating the literal
            // here breaks that field's read.
            strDodArg.vszDodRefGuidDos = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodRefGuidDos");

            strDodArg.vszDodPathBaseNameComptaMP100Mae = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodPathBaseNameComptaMP100Mae");

            // The bank code, branch, account number, key, bank name and address columns that
            // follow are read independently. This method neither builds nor checks one value from
            // the others.
            strDodArg.vszDodCodeBanqueDossierGesCab = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodCodeBanqueDossierGesCab");

            strDodArg.vszDodCodeGuichetDossierGesCab = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodCodeGuichetDossierGesCab");

            strDodArg.vszDodNumeroCompteDossierGesCab = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodNumeroCompteDossierGesCab");

            strDodArg.vszDodCleRIBDossierGesCab = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodCleRIBDossierGesCab");

            strDodArg.vszDodNomBanqueDossierGesCab = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodNomBanqueDossierGesCab");

            strDodArg.vszDodAdresseBanqueDossierGesCab = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodAdresseBanqueDossierGesCab");

            strDodArg.vszDodClefIBANDossierGesCab = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodClefIBANDossierGesCab");

            strDodArg.vszDodCodePaysIBANDossierGesCab = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodCodePaysIBANDossierGesCab");

            strDodArg.vszDodInformationsBancaires = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodInformationsBancaires");

            strDodArg.vszDodCodeBICGesCab = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodCodeBICGesCab");

            strDodArg.vszDodCodePays = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodCodePays");

            strDodArg.vszDodCodeDepartement = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodCodeDepartement");

            // Date columns go through vDateNullValueDbADODB rather than the string helper.
            // Whatever that helper yields for a missing value ends up in this field unchanged.
            strDodArg.vDodDateCessationActivite = this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dodDateCessationActivite");

            strDodArg.vszDodTypeTitresSociete = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodTypeTitresSociete");

            strDodArg.vszDodDirigeantRegimeMatrimonial = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodDirigeantRegimeMatrimonial");

            strDodArg.vszDodDirigeantStatutConjoint = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodDirigeantStatutConjoint");

            // vlfNullValueDbADODB is used here and for dodTauxAugmentationReglesPlanFacturation
            // further down. These are the only two fractional-number reads in this method.
            strDodArg.vlfDodDirigeantNbreEnfantsACharge = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dodDirigeantNbreEnfantsACharge");

            strDodArg.vDodDirigeantDateNaissance = this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dodDirigeantDateNaissance");

            // Fields with the vi prefix are filled with the same vlNullValueDbADODB helper as the
            // vl fields. This assignment compiles only if the field accepts that helper's return
            // type, so changing either type affects both.
            strDodArg.viDodRecupEcrituresMP100AvantAutomatisation = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dodRecupEcrituresMP100AvantAutomatisation");

            strDodArg.viDodAutomatisationTraitementsMP100 = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dodAutomatisationTraitementsMP100");

            strDodArg.vszDodInformationsBancairesCabinet = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodInformationsBancairesCabinet");

            strDodArg.vszDodNumeroNationalEmetteurGesCab = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodNumeroNationalEmetteurGesCab");

            strDodArg.vszDodRecetteImpotNumeroRecette = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodRecetteImpotNumeroRecette");

            strDodArg.vszDodRecetteImpotNumeroDossier = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodRecetteImpotNumeroDossier");

            strDodArg.vszDodRecetteImpotNumeroCle = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodRecetteImpotNumeroCle");

            strDodArg.vszDodRecetteImpotNumeroCDI = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodRecetteImpotNumeroCDI");

            strDodArg.vszDodRecetteImpotNumeroInspection = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodRecetteImpotNumeroInspection");

            strDodArg.vszDodCoolIdFacturation = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodCoolIdFacturation");

            strDodArg.vszDodImprFactureLibelleSocCapitalEurosLibelleLibre = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodImprFactureLibelleSocCapitalEurosLibelleLibre");

            strDodArg.vszDodCiviliteResponsableEntreprise = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodCiviliteResponsableEntreprise");

            // The IBAN text, its companion vi flag and its currency code are stored as three
            // separate fields. The same trio repeats below for the GesCab columns, and nothing
            // here cross-checks them.
            strDodArg.vszDodIBANNonFormateDossier = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodIBANNonFormateDossier");

            strDodArg.viDodIBANEtrangerDossier = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dodIBANEtrangerDossier");

            strDodArg.vszDodIBANNonFormateDossierGesCab = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodIBANNonFormateDossierGesCab");

            strDodArg.viDodIBANEtrangerDossierGesCab = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dodIBANEtrangerDossierGesCab");

            strDodArg.vszDodIBANCodeDeviseISO = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodIBANCodeDeviseISO");

            strDodArg.vszDodIBANCodeDeviseISOGesCab = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodIBANCodeDeviseISOGesCab");

            // This rate is the second vlf read in the method. It is stored exactly as the helper
            // returns it, with no scaling or rounding here.
            strDodArg.vlfDodTauxAugmentationReglesPlanFacturation = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dodTauxAugmentationReglesPlanFacturation");

            strDodArg.vlDodNumeroVirementEBICS = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dodNumeroVirementEBICS");

            strDodArg.viDodCollaboCabinetSansPrixRevient = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dodCollaboCabinetSansPrixRevient");

            strDodArg.viDodCacherCollaborateursAutresEntites = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dodCacherCollaborateursAutresEntites");

            strDodArg.vszDodTypeFonctionnementEntreprise = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodTypeFonctionnementEntreprise");

            strDodArg.vszDodTemperamentDirigeant = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodTemperamentDirigeant");

            strDodArg.vszDodRisqueClient = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodRisqueClient");

            // dodRisquePourcentage is read with the string helper, not a numeric one. Any
            // arithmetic on it has to convert the stored string first.
            strDodArg.vszDodRisquePourcentage = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodRisquePourcentage");

            strDodArg.vszDodOrigineDossier = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodOrigineDossier");

            strDodArg.vszDodPrescriptionCliente = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodPrescriptionCliente");

            strDodArg.vszDodPrescriptionCollaborative = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodPrescriptionCollaborative");

            strDodArg.vszDodPrescriptionContact = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodPrescriptionContact");

            strDodArg.vszDodPrescriptionReseau = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodPrescriptionReseau");

            strDodArg.viDodActivationContacts = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dodActivationContacts");

            // The compensation day, remittance number, identifier nature and identifier number are
            // read twice: here for the GesCab columns and below for the Paye columns. Keep both
            // sets in step when one is extended.
            strDodArg.vlDodIBANJourCompensationGesCab = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dodIBANJourCompensationGesCab");

            strDodArg.vlDodIBANNumeroRemiseClientGesCab = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dodIBANNumeroRemiseClientGesCab");

            strDodArg.vszDodIBANNatureCodeIdentifiantGesCab = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodIBANNatureCodeIdentifiantGesCab");

            strDodArg.vszDodIBANNumeroIdentifiantGesCab = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodIBANNumeroIdentifiantGesCab");

            strDodArg.vlDodIBANJourCompensationPaye = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dodIBANJourCompensationPaye");

            strDodArg.vlDodIBANNumeroRemiseClientPaye = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dodIBANNumeroRemiseClientPaye");

            strDodArg.vszDodIBANNatureCodeIdentifiantPaye = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodIBANNatureCodeIdentifiantPaye");

            strDodArg.vszDodIBANNumeroIdentifiantPaye = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodIBANNumeroIdentifiantPaye");

            strDodArg.vszDodCoolId = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodCoolId");

            // The deletion date and the deletion flag on the next line come from separate columns.
            // Nothing here makes one depend on the other.
            strDodArg.vDodDateSuppressionDossier = this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dodDateSuppressionDossier");

            strDodArg.viDodDossierSupprime = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dodDossierSupprime");

            strDodArg.vszDodTelephone2 = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodTelephone2");

            // The folder's own GUID and its timestamp come last. Their position does not matter,
            // because each assignment stands alone and later statements read nothing that earlier
            // ones wrote.
            strDodArg.vszDodGuid = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dodGuid");

            strDodArg.vDodTimeStamp = this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dodTimeStamp");
        }

        /// <summary>
        /// Renseigne la structure TableDossierRelance a partir d'un ADODB.Recordset
        /// </summary>
        /// <param name="rcdArg">ADODB.Recordset en provenance de l'enregistrement a controler</param>
        /// <param name="strDorArg">Object TableDossierRelance a completer</param>
        public void RensStruTableDossierRelance(ADODB.Recordset rcdArg, Tables.TableDossierRelance strDorArg)
        {
            // This follows the same pattern as the method above, but every column here uses the
            // dor prefix. That prefix is needed because the column literals are looked up by name
            // in the recordset.
            strDorArg.vlDorNoEnreg = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dorNoEnreg");

            // The owning folder's record number and GUID are copied here for the reminder row.
            // This method does not check that they match an already-loaded folder structure.
            strDorArg.vlDorNoEnregDos = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dorNoEnregDos");

            strDorArg.vszDorRefGuidDos = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dorRefGuidDos");

            // Header and footer texts come in pairs: one pair for the statement, then one pair for
            // each of reminder levels 1, 2 and 3. That makes eight string columns in all.
            strDorArg.vszDorEnteteReleve = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dorEnteteReleve");

            strDorArg.vszDorPiedReleve = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dorPiedReleve");

            // Each header and footer is read with the string helper. A level that has no text gets
            // whatever that helper returns for the column.
            strDorArg.vszDorEnteteRelance1 = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dorEnteteRelance1");

            strDorArg.vszDorPiedRelance1 = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dorPiedRelance1");

            strDorArg.vszDorEnteteRelance2 = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dorEnteteRelance2");

            strDorArg.vszDorPiedRelance2 = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dorPiedRelance2");

            strDorArg.vszDorEnteteRelance3 = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dorEnteteRelance3");

            // This is the last assignment. No GUID or timestamp column is read for this table in
            // this method.
            strDorArg.vszDorPiedRelance3 = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dorPiedRelance3");
        }

        /// <summary>
        /// Renseigne la structure TableProduitAutre a partir d'un ADODB.Recordset
        /// </summary>
        /// <param name="rcdArg">ADODB.Recordset en provenance de l'enregistrement a controler</param>
        /// <param name="strPraArg">Object TableProduitAutre a completer</param>
        public void RensStruTableProduitAutre(ADODB.Recordset rcdArg, Tables.TableProduitAutre strPraArg)
        {
            // This follows the same field-by-field pattern, filling the product supplement
            // structure from pra-prefixed columns of the current recordset row.
            strPraArg.vlPraNoEnreg = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praNoEnreg");

            // The owning product's record number and GUID are copied here. They link this row to
            // its product record; this method does not check them.
            strPraArg.vlPraNoEnregPrd = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praNoEnregPrd");

            strPraArg.vszPraRefGuidPrd = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "praRefGuidPrd");

            // The code and label columns that follow are read with the string helper. The flags
            // after them use vlNullValueDbADODB.
            strPraArg.vszPraCodeFormeJuridiqueCoala = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "praCodeFormeJuridiqueCoala");

            strPraArg.vszPraCodeReferenceAppliFluxEDI = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "praCodeReferenceAppliFluxEDI");

            strPraArg.vszPraCodeAppliFluxEDIForPortailSageEDI = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "praCodeAppliFluxEDIForPortailSageEDI");

            strPraArg.vszPraCodeReferenceNatureFluxEDI = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "praCodeReferenceNatureFluxEDI");

            // Most flags in this method go into vi fields through vlNullValueDbADODB, so each
            // receiving field must accept that helper's return type.
            strPraArg.viPraEstPersonnePhysique = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praEstPersonnePhysique");

            strPraArg.viPraEstPersonneMorale = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praEstPersonneMorale");

            strPraArg.viPraContactSupprimableWithMongoToSql = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praContactSupprimableWithMongoToSql");

            strPraArg.viPraRoleExemplaireUniqueInCpo = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praRoleExemplaireUniqueInCpo");

            strPraArg.viPraPersonneExemplaireUniqueInCpo = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praPersonneExemplaireUniqueInCpo");

            // vlPraOrdreStatusFluxEDI is a vl field read with the same helper as the vi flags. It
            // is followed by six status flags, each read from its own column.
            strPraArg.vlPraOrdreStatusFluxEDI = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praOrdreStatusFluxEDI");

            strPraArg.viPraEstStatutFluxEDIPublication = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praEstStatutFluxEDIPublication");

            strPraArg.viPraEstStatutFluxEDIGeneration = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praEstStatutFluxEDIGeneration");

            strPraArg.viPraEstStatutFluxEDIEnvoi = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praEstStatutFluxEDIEnvoi");

            strPraArg.viPraEstStatutFluxEDIRemise = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praEstStatutFluxEDIRemise");

            strPraArg.viPraEstStatutFluxEDIAccuse = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praEstStatutFluxEDIAccuse");

            strPraArg.viPraEstStatutFluxEDIControle = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praEstStatutFluxEDIControle");

            // This flag and the display label on the next line are read separately. This method
            // does not relate one to the other.
            strPraArg.viPraAppliFluxForFormatageTiretLibelleNatureFlux = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praAppliFluxForFormatageTiretLibelleNatureFlux");

            strPraArg.vszPraAppliFluxLibelleNatureFluxAffiche = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "praAppliFluxLibelleNatureFluxAffiche");

            strPraArg.viPraRoleContactEstGlobalForSQL = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praRoleContactEstGlobalForSQL");

            // The four recipient flags that follow are stored independently. Nothing here enforces
            // how many of them can be set at once.
            strPraArg.viPraDestinataireFluxEdiOga = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praDestinataireFluxEdiOga");

            strPraArg.viPraDestinataireFluxEdiBanqueCiale = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praDestinataireFluxEdiBanqueCiale");

            strPraArg.viPraDestinataireFluxEdiBanqueDeFrance = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praDestinataireFluxEdiBanqueDeFrance");

            strPraArg.viPraDestinataireFluxEdiDGFiP = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praDestinataireFluxEdiDGFiP");

            strPraArg.viPraNatureFluxEdiDestinataireDefini = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praNatureFluxEdiDestinataireDefini");

            strPraArg.viPraOrigLigneComptableSaisieManuelle = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praOrigLigneComptableSaisieManuelle");

            // This field has no type prefix, unlike its neighbours. It is filled by
            // vlNullValueDbADODB, so its declared type has to accept that helper's result.
            strPraArg.praConcatActiviteLibelle = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "praConcatActiviteLibelle");

            // The product supplement's own GUID and timestamp close the method, in the same way as
            // the folder method above.
            strPraArg.vszPraGuid = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "praGuid");

            // The timestamp uses the date helper like the other date columns. No conversion
            // happens in this method.
            strPraArg.vPraTimeStamp = this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "praTimeStamp");
        }
    }
}
