// BDDs

using CalneLia.BillingCore.Database;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Per-run processing arguments: file names and paths, a table name with its SQL filter, mode
    /// flags, invoice entity and period parts, and source and destination database paths with
    /// passwords.
    /// </summary>
    public class StruArgTrait
    {
        public string vszPathAcRecChgtMissFrm { get; set; }
        public string vszPathRepertoireContenuFrm { get; set; }

        public string vszNameTableFrm { get; set; }
        /// <summary>
        /// Held as raw text; this class neither builds nor checks the filter.
        /// </summary>
        public string vszSqlWhereFrm { get; set; }
        /// <summary>
        /// This flag and the other mode flags default to false, so a new instance leaves every
        /// option off.
        /// </summary>
        public bool bEffaceTableAvantCopieFrm { get; set; }
        public bool bNoAffichageFormFrm { get; set; }
        public bool bNoMsgBoxOnErrorFrm { get; set; }
        public string vszShellFrm { get; set; }
        public string vszOrdreSqlSqlServerFrm { get; set; }
        public string vszTypeActionFrm { get; set; }

        public string vszFileNameResultTestFrm { get; set; }
        public string vszPathFileNameResultTestFrm { get; set; }
        public string vszFileNamePSFrm { get; set; }
        public string vszFileNameXlsFrm { get; set; }

        public string vszFileNameArgXmlFrm { get; set; }
        public string vszPathFileNameXmlEbicsFrm { get; set; }
        public string vszPathFileNameArgXmlFrm { get; set; }
        public string vszPathFileNameArgXmlSerializedFrm { get; set; }

        // GI_CPTAFACT (2000-03-20) DEBUT
        public string vszFileNameResultTxtComptaFrm { get; set; }
        public string vszFileNameGenerXmlComptaFrm { get; set; }
        // GI_CPTAFACT (2000-03-20) FIN

        // GI_TEMPS (2004-11-09) DEBUT
        public string vszFileNameDelAmiFrm { get; set; }
        public string vszFileNameDelCmiFrm { get; set; }
        public string vszFileNameGenerXmlTPFrm { get; set; }
        // GI_TEMPS (2004-11-09) FIN
        public string vszFileNameTempoFrm { get; set; }
        public bool bRenvTempsNonEnvoyesFrm { get; set; }
        public bool bCollaboFrm { get; set; }
        public string vszCodeCollaboSiteFrm { get; set; }
        public bool bRelancerCmiColWithAmiFrm { get; set; }
        public bool bXmlForGiTempsMdbFrm { get; set; }
        public bool bDeleteFileXmlFrm { get; set; }
        public string vszStatutLinesTPXmlFrm { get; set; }

        public string vszCodeChoixSortieFrm { get; set; }
        public bool bMsgConfirmationAvantEnvoiTempsFrm { get; set; }
        public bool bDelayAffFormTpsOthDatFrm { get; set; }
        public bool bRelancerCmiAllCollSiteFrm { get; set; }

        public bool bCmiCollArchivesFrm { get; set; }

        public bool bTesterNoVersionFinLIBFrm { get; set; }
        public bool bMajStructureBaseFrm { get; set; }
        public bool bMajStructureBaseForcerFrm { get; set; }
        public bool bMajStructureBasePortableFrm { get; set; }
        public bool bMajInstallInstanceSqlServerFrm { get; set; }
        public bool bMajStructureBaseMsgGenFrm { get; set; }

        /// <summary>
        /// Holds 1, 2 or 3 when set through SetCollabosArchives; it is 0, the int default, until
        /// that method or a caller assigns it.
        /// </summary>
        public int iCollabosArchivesFrm { get; set; }

        // ================================ Factures =====================================
        public string vszCodeEntiteFrm { get; set; }
        public string vszCodeGroupeFrm { get; set; }
        /// <summary>
        /// The invoice record number is held as a string, not a number.
        /// </summary>
        public string vszNoEnregFacFrm { get; set; }

        public bool bFactureProjetFrm { get; set; }
        public bool bFacturePHFFrm { get; set; }
        /// <summary>
        /// Start and end dates are each split into day, month and year strings; no conversion or
        /// range check happens in this class.
        /// </summary>
        public string vszJJ_DatePeriodeFinFrm { get; set; }
        public string vszMM_DatePeriodeFinFrm { get; set; }
        public string vszAAAA_DatePeriodeFinFrm { get; set; }
        public string vszJJ_DatePeriodeDebFrm { get; set; }
        public string vszMM_DatePeriodeDebFrm { get; set; }
        public string vszAAAA_DatePeriodeDebFrm { get; set; }

        // ============================== Upd02-0 ========================================
        public string vszPathFileNameMdbOrigFrm { get; set; }
        public string vszPathFileNameMdbDestFrm { get; set; }
        /// <summary>
        /// Plain-text password strings for the source and destination database files, copied as
        /// they are by Clone.
        /// </summary>
        public string vszPassWordMdbOrigFrm { get; set; }
        public string vszPassWordMdbDestFrm { get; set; }
        public string vszTableNameAttachFrm { get; set; }
        // ===============================================================================

        public StruArgTrait()
        {
            // A bool already defaults to false, so this assignment only makes the starting value
            // explicit; every other property keeps its default.
            bMajStructureBaseMsgGenFrm = false;
        }

        /// <summary>
        /// Does nothing: calling it neither clears nor resets any property.
        /// </summary>
        public void Initialize()
        {
        }

        // ==============================================================================================
        // Ajouté le 02/09/2013
        public void SetCollabosArchives(string valueFrom)
        {
            // Exact, case-sensitive match on the text: "1" gives 1 and "2" gives 2; anything else,
            // including null, an empty string, "01" or " 1", falls to the default and gives 3.
            switch (valueFrom)
            {
                case "1":
                    iCollabosArchivesFrm = 1;
                    break;
                case "2":
                    iCollabosArchivesFrm = 2;
                    break;
                default:
                    iCollabosArchivesFrm = 3;
                    break;
            }
        }
        // ==============================================================================================


        public StruArgTrait Clone()
        {
            // A shallow copy duplicates the whole state because every property is a string, bool
            // or int; changing the copy afterwards never changes the original.
            StruArgTrait Clone = (StruArgTrait)MemberwiseClone();
            return Clone;
        }
    }
}
