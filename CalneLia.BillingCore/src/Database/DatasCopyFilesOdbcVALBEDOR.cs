namespace CalneLia.BillingCore.Database
{
    using ConstantsTypes;

    /// <summary>
    /// Shared settings for CopyFilesOdbcVALBEDOR and CopyLibraries: roots, workstation mode, log folders
    /// and identity columns for log lines. Path properties stay null until the caller sets them.
    /// </summary>
    public class DatasCopyFilesOdbcVALBEDOR
    {
        public string PathFileNameCoalaIniRacineFrm { get; set; }

        public string RepertoireTempCoalaFrm { get; set; }

        public string NameIniCoalaExeFrm { get; set; }

        public string PathCoalaRacineCoalaExeFrm { get; set; }

        public string PathCoalaRacineCoalaPortable { get; set; }

        public string PathCoalaRacine { get; set; }

        /// <summary>
        /// When true, the copy methods use PathCoalaRacineCoalaPortable or the configured paths
        /// instead of PathCoalaRacine.
        /// </summary>
        public bool PosteEnModeDeconnecte { get; set; }

        public string PathTemporaryFiles { get; set; }

        public string PathLocalBases { get; set; }

        public string UserIDCoala { get; set; }

        public string NomServeur { get; set; }

        public string TypeActionFrm { get; set; }

        public string ActionExpDossCoa { get; set; }

        public string ActionMP100 { get; set; }

        public string ArgumentApp { get; set; }

        public bool CoalaEnDevFrm { get; set; }

        public bool NoAffichageFormFrm { get; set; }

        public bool NoMsgBoxOnErrorFrm { get; set; }

        public bool TraitementFromPlanificateurFrm { get; set; }

        public bool DatasLoaded { get; set; }

        /// <summary>
        /// A public field, not a property, so callers can change its members in place.
        /// </summary>
        public StruFiltrePrcp01 StruFiltrePrcp01;

        // Marqueurs
        public bool bCopyBinariesMongoToSqlExe { get; set; }

        public bool bCopyBinariesExportDossierCoala { get; set; }

        public bool bCopyBinariesSendMailGescabX86 { get; set; }

        public bool bCopyBinariesSendMailGescabX64 { get; set; }

        public bool bCopyBinariesBinOdbcGi2X86 { get; set; }

        public bool bCopyBinariesBinDotNetReportVALBEDOR { get; set; }

        public bool bCopyBinariesBinDotNetFacturX { get; set; }

        public bool bCopyBinariesBinDotNetFacturXMsi { get; set; }

        #region DatasCopyFilesOdbcVALBEDOR
        /// <summary>
        /// Constructeur
        /// </summary>
        public DatasCopyFilesOdbcVALBEDOR()
        {
            // TraitementFromPlanificateurFrm starts true, so both Can...BeDisplayed methods return
            // false until a caller sets it to false.
            DatasLoaded = false;

            // Non utilisé en direct - provient du programme principal
            NoAffichageFormFrm = true;

            // Non utilisé en direct - provient du programme principal
            NoMsgBoxOnErrorFrm = true;

            // toujours à true
            TraitementFromPlanificateurFrm = true;

            // Marqueurs
            bCopyBinariesMongoToSqlExe = false;

            bCopyBinariesExportDossierCoala = false;

            bCopyBinariesSendMailGescabX86 = false;

            bCopyBinariesSendMailGescabX64 = false;

            bCopyBinariesBinOdbcGi2X86 = false;

            bCopyBinariesBinDotNetReportVALBEDOR = false;

            // bCopyBinariesBinDotNetFacturXMsi is not set here and keeps the default value false.
            bCopyBinariesBinDotNetFacturX = false;

            this.StruFiltrePrcp01 = new StruFiltrePrcp01();
        }
        #endregion

        #region ControleFMain01

        /// <summary>
        /// CanFrmMain01BeDisplayed - On affiche le FMain01
        /// </summary>
        /// <returns>True dans ce cas là</returns>
        public bool CanFrmMain01BeDisplayed()
        {
            // The main form is shown only when display is allowed and the run was not started by
            // the scheduler.
            return this.NoAffichageFormFrm == false && this.TraitementFromPlanificateurFrm == false;
        }

        #endregion

        #region ControleFrmException
        /// <summary>
        /// CanFrmExceptionBeDisplayed - On affiche la section où passe frmException
        /// </summary>
        /// <returns>True dans ce cas là</returns>
        public bool CanFrmExceptionBeDisplayed()
        {
            // The exception section is shown only when message boxes are allowed and the run was
            // not started by the scheduler.
            return this.NoMsgBoxOnErrorFrm == false && this.TraitementFromPlanificateurFrm == false;
        }
        #endregion
    }

    /// <summary>
    /// Structure pour le resultats des requetes electra
    /// </summary>
    public class ElectraResults2
    {
        /// <summary>
        /// informations complémentaires, quand nécessaire - sinon vide
        /// </summary>
        public string InformationsFacturX { get; set; }

        /// <summary>
        /// Message d'erreur si le code pays dans la fiche dossier n'est pas valide pour une facture Factur-X
        /// </summary>
        public string MessErreurCodePaysNonValidePourFactureX { get; set; }

        public bool EstCompatibleAmyUni { get; set; }

        public bool AfficherNouveauxMenusFactureElectro { get; set; }

        /// <summary>
        /// Indique si le pays du dossier est compatible avec la facturation electronique
        /// </summary>
        public bool PaysEstCompatibleFactureElectro { get; set; }

        /// <summary>
        /// Vraie si tout a été traité dans la requête
        /// </summary>
        public bool IsResultOk { get; set; }

        public ElectraResults2()
        {
        }
    }
}
