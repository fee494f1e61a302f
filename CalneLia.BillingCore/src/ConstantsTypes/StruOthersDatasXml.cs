/*
 * Holds a broad set of switches and text arguments passed to various operations: many bool flags,
 * one enum choice, and strings for codes, file names, paths, SQL text and dates split into day,
 * month and year parts. No method here interprets these values. Initialize leaves them untouched,
 * and Clone returns an independent copy because every member is a value type or an immutable
 * string.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
    // Fichier StruOthersDatasXml.cs
    /// <summary>
    ///définition du type StruOthersDatasXml
    /// </summary>
    public class StruOthersDatasXml
    {
        #region Déclarations des variables liées aux fonctions
        /// <summary>
        /// Every bool here defaults to false, and Initialize never changes it, so a flag stays off
        /// until a caller sets it.
        /// </summary>
        public bool bCmiCollArchivesFrm;
        public bool bCollaboFrm;
        public bool bDeleteFileXmlFrm;
        public bool bEffaceTableAvantCopieFrm;
        public bool bExporterContactDPFrm;
        public bool bFacturePHFOthDatFrm;
        public bool bFactureProjetFrm;
        public bool bMajExo3LastExercicesFrm;
        public bool bMajExoAllExercicesFrm;
        public bool bMajExoBeforeLastExerciceFrm;
        public bool bMajExoDatasExerciceStandardFrm;
        public bool bMajExoExeCpxJouLigFrm;
        public bool bMajExoIndicGestionFrm;
        public bool bMajExoJouExeEntiteNonFrm;
        public bool bMajExoLastExerciceFrm;
        public bool bMajExoSectionsAnalytiquesFrm;
        public bool bMajHistoCollaboFrm;
        public bool bMajHistoDossierFrm;
        public bool bMajInstallInstanceSqlServerFrm;
        public bool bMajStructureBaseForcerFrm;
        public bool bMajStructureBaseFrm;
        public bool bMajStructureBasePortableFrm;
        public bool bNewLifeFlagMajStruBaseFrm;
        public bool bMsgConfirmationAvantEnvoiTempsFrm;
        public bool bDelayAffFormTpsOthDatFrm;
        public bool bNoAffichageFormFrm;
        public bool bNoMsgBoxOnErrorFrm;
        public bool bRelancerCmiAllCollSiteFrm;
        public bool bRenvTempsNonEnvoyesFrm;
        public bool bTesterNoVersionFinLIBFrm;

        /// <summary>
        /// This enum field starts at the enum's zero value until assigned. Initialize does not
        /// reset it, and Clone copies it by value.
        /// </summary>
        public EnumMajDatasFromMajStruBase MajDatasFromMajStruBase;
        public bool bXmlForGiTempsMdbFrm;
        public string szCollabosArchivesFrm;
        /// <summary>
        /// Period dates are kept as separate day, month and year strings, and nothing in this class
        /// converts or checks them. A caller that needs a DateTime has to combine and parse the
        /// parts itself.
        /// </summary>
        public string szAAAA_DatePeriodeDebFrm;
        public string szAAAA_DatePeriodeFinFrm;
        public string szCodeChoixSortieFrm;
        public string szCodeCollaboSiteFrm;
        public string szCodeEntiteFrm;
        public string szCodeGroupeFrm;
        public string szFileNameArgXmlFrm;
        public string szFileNameGenerXmlComptaFrm;
        public string szFileNamePSFrm;
        public string szFileNameResultTestFrm;
        public string szFileNameResultTxtComptaFrm;
        public string szFileNameTempoFrm;
        public string szFileNameXlsFrm;
        public string szJJ_DatePeriodeDebFrm;
        public string szJJ_DatePeriodeFinFrm;
        public string szMM_DatePeriodeDebFrm;
        public string szMM_DatePeriodeFinFrm;
        public string szNameTableFrm;
        public string szNoEnregFacFrm;
        /// <summary>
        /// SQL text and where clauses are stored here exactly as given, with no processing in this
        /// class.
        /// </summary>
        public string szOrdreSqlSqlServerFrm;
        /// <summary>
        /// The source and destination passwords are plain strings here, not StruPwd holders. Clone
        /// copies them directly.
        /// </summary>
        public string szPassWordMdbDestFrm;
        public string szPassWordMdbOrigFrm;
        public string szPathAcRecChgtMissFrm;
        public string szPathFileNameArgXmlFrm;
        public string szPathFileNameArgXmlSerializedFrm;
        public string szPathFileNameMdbDestFrm;
        public string szPathFileNameMdbOrigFrm;
        public string szPathFileNameResultTestFrm;
        public string szPathFileNameXmlEbicsFrm;
        public string szPathRepertoireContenuFrm;
        public string szShellFrm;
        public string szSqlWhereFrm;
        public string szStatutLinesTPXmlFrm;
        public string szTableNameAttachFrm;
        public string vszMongoToSqlTypeTraitementFrm;
        public string szCodeCollaboFrm;
        public string szCodeDossierFrm;
        public string szFileNameListeCodesFrm;
        public string szAAAA_PeriodePointDebutFrm;
        public string szJJ_PeriodePointDebutFrm;
        public string szMM_PeriodePointDebutFrm;
        public string vszPathInstallMP100EXEFrm;
        public string vszPathNameFileMdpFrm;
        public string vszPathNameFileMaeFrm;
        public string vszCodeEntiteForMP100Frm;

        #endregion

        /// <summary>
        /// Function <b>Initialize</b> .
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Function <b>Clone</b> .
        /// </summary>
        public StruOthersDatasXml Clone()
        {
            // No member is a mutable reference, so the memberwise copy is already fully separate.
            var Obj = (StruOthersDatasXml)this.MemberwiseClone();

            return Obj;
        }
    }
}
