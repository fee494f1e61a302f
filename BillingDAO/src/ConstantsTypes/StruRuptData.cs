/*
 * Carries one grouping row. It holds fourteen boolean break flags, the current key values (record
 * numbers and codes), descriptive labels, dossier attributes, a closing date, and time and amount
 * totals as nullable doubles. Initialize assigns nothing, so every flag starts false and every
 * string or nullable field starts null until the caller fills it.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruRuptData
    {
        /// <summary>
        /// The fourteen bRupt...Frm flags run down to bRuptNoFactureFrm and bRuptNoMoisFrm. None of
        /// them is read or set inside this type.
        /// </summary>
        public bool bRuptCodeResponsableDossierFrm;

        public bool bRuptCodeResponsableMissionFrm;

        public bool bRuptCodeCollaborateurMissionFrm;

        public bool bRuptCodeExpertSignataireFrm;

        public bool bRuptCodeDossierFrm;

        public bool bRuptCodeGroupeFacturationFrm;

        public bool bRuptCollaborateurProductionFrm;

        public bool bRuptCodeProduit_TP_FD_Frm;

        public bool bRuptTypeProduit_TP_FD_Frm;

        public bool bRuptCodeEntiteFrm;

        public bool bRuptCodeMissionFrm;

        public bool bRuptCodeMillesimeFrm;

        public bool bRuptNoFactureFrm;

        public bool bRuptNoMoisFrm;

        /// <summary>
        /// Record numbers open the key block as int?, so an absent key is null rather than 0.
        /// </summary>
        public int? vlNoEnregGrp;

        public int? vlNoEnregMic;

        public int? vlNoEnregMis;

        public int? vlNoEnregDos;

        public int? vlNoEnregPrd;

        public string vszCodeDossierProprietaire;

        public string vszCodeDossier;

        public string vszCodeMillesime;

        public string vszCodeMission;

        public string vszCodeCollaboMission;

        public string vszCodeResponsableMission;

        public string vszCodeResponsableDossier;

        public string vszCodeExpertSignataire;

        public string vszCodeGroupeFacturation;

        public string vszCodeCollaborateurProduction;

        public string vszCodeProduit_TP_FD;

        public string vszTypeProduit_TP_FD;

        public string vszCodeEntite;

        public string vszNoFactureTpi;

        /// <summary>
        /// Month and year are kept as two separate nullable ints, not as a date.
        /// </summary>
        public int? vlNoMoisTpi;

        public int? vlAnneeTpi;

        public string vszNomJuridiqueExterne;

        public string vszPeriodiciteTC;

        public string vszPeriodiciteCS;

        public string vszPeriodiciteTVA;

        public string vszStatutFiscal;

        public string vszIS;

        public string vszLibelleDossierTpi;

        public string vszLibelleEntiteTpi;

        public string vszLibelleExpertSignataireTpi;

        public string vszLibelleCollaboProductionTpi;

        public string vszLibelleCollaboMissionTpi;

        public string vszLibelleResponsableMissionTpi;

        public string vszLibelleResponsableDossierTpi;

        public string vszLibelleGroupeTpi;

        public string vszFormeJuridique;

        public string vszRegimeFiscal;

        /// <summary>
        /// vDateCloture is the only date field in this type.
        /// </summary>
        public System.DateTime? vDateCloture;

        public string vszLibelleMissionTpi;

        public string vszCategorie;

        public string vszModeReglementTpi;

        public string vszNomOGA;

        /// <summary>
        /// From here to the end, every value is a double?. In C#, adding a null double? to a number
        /// with + yields null, so a total must hold a value before it is accumulated into.
        /// Otherwise the sum stays null.
        /// </summary>
        public double? vlfTempsTheorique;

        public double? vlfTempsCollaborateurTac;

        public double? vlfTempsCollaborateurBud;

        public double? vlfHonoraires;

        public double? vlfHonoraireFacturable;

        public double? vlfTauxHoraireRevientBudgets;

        public double? vlfTauxHoraireVenteBudgets;

        public double? vlfNbrHeuresPrevuesDP;

        public double? vlfJuridiqueInterne;

        public double? vlfMontantFactureTpi;

        public double? vlfMontantFacture001;

        public double? vlfNombreHeures;

        /// <summary>
        /// Cost and sale amounts come in matching sets (TP, FMKM and FD, plus a budget figure); for
        /// example, vlfMontantRevientTP pairs with vlfMontantVenteTP.
        /// </summary>
        public double? vlfMontantRevientTP;

        public double? vlfMontantRevientFMKM;

        public double? vlfMontantRevientFD;

        public double? vlfMontantRevientBudgetsTpi;

        public double? vlfMontantVenteTP;

        public double? vlfMontantVenteFMKM;

        public double? vlfMontantVenteFD;

        public double? vlfMontantVenteBudgetsTpi;

        public double? vlfNombreSituationDP;

        public void Initialize()
        {

        }
    }
}
