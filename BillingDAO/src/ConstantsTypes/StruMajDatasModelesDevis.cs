/*
 * Holds the options, counters and record destination helper of an update run: many Prestation
 * flags and Maj/Suppr flags, nullable record numbers, processing and origin types, and location
 * strings. Initialize builds the helper from the DAO pair the constructor stored, then sets the
 * application name and resets the counter. It touches none of the flags, nullable numbers, lType
 * members or other strings, so these keep their defaults or earlier values.
 */
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;


namespace BillingDAO.ConstantsTypes
{
    public class StruMajDatasModelesDevis
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// These flags are false on a new instance, and Initialize does not reset them.
        /// </summary>
        public bool bPrestationModeValorisation;
        public bool bPrestationTypeEcriture;
        public bool bPrestationTypeFacture;
        public bool bPrestationProduitRegroupement;
        public bool bPrestationQualification;
        public bool bPrestationDevisNonFacturable;
        public bool bPrestationLieeLogicielComptabilite;
        public bool bPrestationEffectueeParClientDevis;
        public bool bPrestationVisibleInDimTravailDevis;
        public bool bPrestationQuantieme;
        public bool bPrestationQteForfaitActivite;
        public bool bPrestationForfaitActivite;
        public bool bPrestationNombre;
        public bool bPrestationCollaborateur;
        public bool bPrestationPeriodicite;
        public bool bPrestationNombreSecondesParOperationDevis;
        public bool bPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis;
        public bool bPrestationValorProdRegrpt;
        public bool bPrestationCritereQualitat;
        public bool bCritQualitatCoefficient;

        public bool bMajSupprInPrestations;
        public bool bMajSupprInDimTrav;

        public bool bMajSupprInCritQualitat;

        /// <summary>
        /// Nullable, so an unset record number stays distinct from record 0.
        /// </summary>
        public int? vlMajSupprPrestationNoEnregPrd;

        public bool bMajPrestations;
        public bool bMajDimTrav;

        public bool bMajQualitatResult;

        /// <summary>
        /// Nullable for the same reason as the record number above: an unset value is not 0.
        /// </summary>
        public int? vlMajPrestationNoEnregPrd;

        public bool bSupprPrestations;
        public bool bSupprDimTrav;

        public bool bSupprQualitat;

        public bool bSupprMissionsModelesWithoutDatas;

        public int lTypeTraitement;


        public StruRcdDest strRcdDestTcp;

        public int? vlNoEnregCac;
        public string szNameAppliMajDatasCac;

        public int lNoEnregTcp;

        public int lTypeInegibilite;
        public int lTypeOrigineData;
        public string szEmplacementData;
        public string szTypeInegibilite;

        public StruMajDatasModelesDevis(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public void Initialize()
        {
            strRcdDestTcp = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTcp.Initialize("tcp");

            // A fixed name is assigned on every Initialize call, overwriting any value set
            // earlier.
            szNameAppliMajDatasCac = "MAJ_DATAS_CAC";
            lNoEnregTcp = 0;
        }
    }
}
