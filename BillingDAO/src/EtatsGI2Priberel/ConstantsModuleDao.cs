// The field names of the temporary report tables that EtatPriberelAn01 reads from its recordsets.
namespace BillingDAO
{
    /// <summary>
    /// Every member is a const string, so its value is copied into each assembly compiled against
    /// it, and changing a value here means rebuilding those assemblies. Each value must match a
    /// column name exactly, because it is only compared with field names when the code runs and is
    /// not checked at compile time.
    /// </summary>
    public static class ConstantsModuleDao
    {
        /// <summary>
        /// The constants named TempBudgAct01 carry values starting with tba, and those named
        /// TempBudgAct19 carry values starting with tbd. Each value repeats the part of the
        /// constant's name after that table tag, and both sets are kept in alphabetical order.
        /// </summary>
        public const string cszNomChampTempBudgAct01tbaDateDebFrm = "tbaDateDebFrm";
        public const string cszNomChampTempBudgAct01tbaDateFinFrm = "tbaDateFinFrm";
        /// <summary>
        /// The tba duration, decimal-hour, billed-amount and two price names reappear in the tbd
        /// set with a year or TotalGen prefix. tbaMontantFacture lacks the Total suffix that the
        /// tbd billed-amount names carry, and the tba price names end in ProBua where the tbd ones
        /// do not.
        /// </summary>
        public const string cszNomChampTempBudgAct01tbaDureeMinutesTotal = "tbaDureeMinutesTotal";
        public const string cszNomChampTempBudgAct01tbaHeureDecimaleTotal = "tbaHeureDecimaleTotal";
        public const string cszNomChampTempBudgAct01tbaMontantFacture = "tbaMontantFacture";
        /// <summary>
        /// tbaNoPeriode has no counterpart among the tbd names.
        /// </summary>
        public const string cszNomChampTempBudgAct01tbaNoPeriode = "tbaNoPeriode";
        public const string cszNomChampTempBudgAct01tbaPrixRevientTotalProBua = "tbaPrixRevientTotalProBua";
        public const string cszNomChampTempBudgAct01tbaPrixVenteTotalProBua = "tbaPrixVenteTotalProBua";
        /// <summary>
        /// The tbd set starts here and runs to the end of the class, still in alphabetical order of
        /// constant name.
        /// </summary>
        public const string cszNomChampTempBudgAct19tbdActiviteNonFacturable = "tbdActiviteNonFacturable";
        public const string cszNomChampTempBudgAct19tbdActiviteNonPrevue = "tbdActiviteNonPrevue";
        /// <summary>
        /// Blocks An01, An02 and An03 each hold the same six measure names, DureeMinutesTotal,
        /// HeureDecimaleTotal, HourMinChaineTotal, MontantFactureTotal, PrixRevientTotal and
        /// PrixVenteTotal, and differ only in the two-digit prefix.
        /// </summary>
        public const string cszNomChampTempBudgAct19tbdAn01DureeMinutesTotal = "tbdAn01DureeMinutesTotal";
        public const string cszNomChampTempBudgAct19tbdAn01HeureDecimaleTotal = "tbdAn01HeureDecimaleTotal";
        public const string cszNomChampTempBudgAct19tbdAn01HourMinChaineTotal = "tbdAn01HourMinChaineTotal";
        public const string cszNomChampTempBudgAct19tbdAn01MontantFactureTotal = "tbdAn01MontantFactureTotal";
        public const string cszNomChampTempBudgAct19tbdAn01PrixRevientTotal = "tbdAn01PrixRevientTotal";
        public const string cszNomChampTempBudgAct19tbdAn01PrixVenteTotal = "tbdAn01PrixVenteTotal";
        public const string cszNomChampTempBudgAct19tbdAn02DureeMinutesTotal = "tbdAn02DureeMinutesTotal";
        public const string cszNomChampTempBudgAct19tbdAn02HeureDecimaleTotal = "tbdAn02HeureDecimaleTotal";
        public const string cszNomChampTempBudgAct19tbdAn02HourMinChaineTotal = "tbdAn02HourMinChaineTotal";
        public const string cszNomChampTempBudgAct19tbdAn02MontantFactureTotal = "tbdAn02MontantFactureTotal";
        public const string cszNomChampTempBudgAct19tbdAn02PrixRevientTotal = "tbdAn02PrixRevientTotal";
        public const string cszNomChampTempBudgAct19tbdAn02PrixVenteTotal = "tbdAn02PrixVenteTotal";
        public const string cszNomChampTempBudgAct19tbdAn03DureeMinutesTotal = "tbdAn03DureeMinutesTotal";
        public const string cszNomChampTempBudgAct19tbdAn03HeureDecimaleTotal = "tbdAn03HeureDecimaleTotal";
        public const string cszNomChampTempBudgAct19tbdAn03HourMinChaineTotal = "tbdAn03HourMinChaineTotal";
        public const string cszNomChampTempBudgAct19tbdAn03MontantFactureTotal = "tbdAn03MontantFactureTotal";
        public const string cszNomChampTempBudgAct19tbdAn03PrixRevientTotal = "tbdAn03PrixRevientTotal";
        public const string cszNomChampTempBudgAct19tbdAn03PrixVenteTotal = "tbdAn03PrixVenteTotal";
        /// <summary>
        /// Most Code names have a Libelle partner below: Collabo, Dossier, Entite, ExpComptSign,
        /// Groupe, Mission, Produit and RespDossier. CodeApplication has none, and CodeMillesime is
        /// matched only by LibelleMissionMillesime.
        /// </summary>
        public const string cszNomChampTempBudgAct19tbdCodeApplication = "tbdCodeApplication";
        public const string cszNomChampTempBudgAct19tbdCodeCollabo = "tbdCodeCollabo";
        public const string cszNomChampTempBudgAct19tbdCodeDossier = "tbdCodeDossier";
        public const string cszNomChampTempBudgAct19tbdCodeEntite = "tbdCodeEntite";
        public const string cszNomChampTempBudgAct19tbdCodeExpComptSign = "tbdCodeExpComptSign";
        public const string cszNomChampTempBudgAct19tbdCodeGroupe = "tbdCodeGroupe";
        public const string cszNomChampTempBudgAct19tbdCodeMillesime = "tbdCodeMillesime";
        public const string cszNomChampTempBudgAct19tbdCodeMission = "tbdCodeMission";
        public const string cszNomChampTempBudgAct19tbdCodeProduit = "tbdCodeProduit";
        public const string cszNomChampTempBudgAct19tbdCodeRespDossier = "tbdCodeRespDossier";
        /// <summary>
        /// tbdDateDebFrm and tbdDateFinFrm mirror tbaDateDebFrm and tbaDateFinFrm of the tba set.
        /// </summary>
        public const string cszNomChampTempBudgAct19tbdDateDebFrm = "tbdDateDebFrm";
        public const string cszNomChampTempBudgAct19tbdDateFinFrm = "tbdDateFinFrm";
        public const string cszNomChampTempBudgAct19tbdLibelleCollabo = "tbdLibelleCollabo";
        public const string cszNomChampTempBudgAct19tbdLibelleDossier = "tbdLibelleDossier";
        public const string cszNomChampTempBudgAct19tbdLibelleEntite = "tbdLibelleEntite";
        public const string cszNomChampTempBudgAct19tbdLibelleExpComptSign = "tbdLibelleExpComptSign";
        public const string cszNomChampTempBudgAct19tbdLibelleGroupe = "tbdLibelleGroupe";
        public const string cszNomChampTempBudgAct19tbdLibelleMission = "tbdLibelleMission";
        public const string cszNomChampTempBudgAct19tbdLibelleMissionMillesime = "tbdLibelleMissionMillesime";
        /// <summary>
        /// OrigData01 and OrigData02 each come in three forms, a label, a reduced label and an
        /// OrderBy name, beside the single tbdOrigData.
        /// </summary>
        public const string cszNomChampTempBudgAct19tbdLibelleOrigData01 = "tbdLibelleOrigData01";
        public const string cszNomChampTempBudgAct19tbdLibelleOrigData02 = "tbdLibelleOrigData02";
        public const string cszNomChampTempBudgAct19tbdLibelleProduit = "tbdLibelleProduit";
        public const string cszNomChampTempBudgAct19tbdLibelleReduitOrigData01 = "tbdLibelleReduitOrigData01";
        public const string cszNomChampTempBudgAct19tbdLibelleReduitOrigData02 = "tbdLibelleReduitOrigData02";
        public const string cszNomChampTempBudgAct19tbdLibelleRespDossier = "tbdLibelleRespDossier";
        /// <summary>
        /// tbdNoEnreg, tbdNoEnregMission and tbdNoPoste are the only No-prefixed names of the tbd
        /// set.
        /// </summary>
        public const string cszNomChampTempBudgAct19tbdNoEnreg = "tbdNoEnreg";
        public const string cszNomChampTempBudgAct19tbdNoEnregMission = "tbdNoEnregMission";
        public const string cszNomChampTempBudgAct19tbdNoPoste = "tbdNoPoste";
        public const string cszNomChampTempBudgAct19tbdOrderByOrigData01 = "tbdOrderByOrigData01";
        public const string cszNomChampTempBudgAct19tbdOrderByOrigData02 = "tbdOrderByOrigData02";
        public const string cszNomChampTempBudgAct19tbdOrigData = "tbdOrigData";
        /// <summary>
        /// TotalGen repeats the six measure names of the An01 to An03 blocks.
        /// </summary>
        public const string cszNomChampTempBudgAct19tbdTotalGenDureeMinutesTotal = "tbdTotalGenDureeMinutesTotal";
        public const string cszNomChampTempBudgAct19tbdTotalGenHeureDecimaleTotal = "tbdTotalGenHeureDecimaleTotal";
        public const string cszNomChampTempBudgAct19tbdTotalGenHourMinChaineTotal = "tbdTotalGenHourMinChaineTotal";
        public const string cszNomChampTempBudgAct19tbdTotalGenMontantFactureTotal = "tbdTotalGenMontantFactureTotal";
        public const string cszNomChampTempBudgAct19tbdTotalGenPrixRevientTotal = "tbdTotalGenPrixRevientTotal";
        public const string cszNomChampTempBudgAct19tbdTotalGenPrixVenteTotal = "tbdTotalGenPrixVenteTotal";
    }
}
