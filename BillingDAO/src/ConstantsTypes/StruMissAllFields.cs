/*
 * Holds one mission record as nullable columns: codes, a label, a date range, billing and payment
 * settings, a rate, staff codes, schedule settings and many int? fields. Every field starts null
 * and Initialize keeps it that way. A field the caller never assigns therefore reads as null
 * rather than 0 or an empty string, and callers need a HasValue check before using it.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruMissAllFields
    {
        public int? vlMisNoEnreg;
        public string vszMisCodeEntite;
        public string vszMisCodeGroupe;
        public string vszMisCodeDossier;
        public string vszMisCodeMission;
        public string vszMisCodeMillesime;
        public string vszMisLibelle;
        public DateTime? vMisDateDebut;
        public DateTime? vMisDateFin;
        public int? vlMisJourFacturation;
        public int? viMisVerrouillee;
        public string vszMisModeReglement;
        public int? vlMisDelaiReglement;
        public int? vlMisDateReglement;
        public int? viMisLimiterFraisComplAuxFO_AC;
        /// <summary>
        /// vlfMisTauxTVA is the only floating-point field; every other numeric field here is int?.
        /// </summary>
        public double? vlfMisTauxTVA;
        public string vszMisExpertMission;
        public string vszMisResponsableMission;
        public string vszMisCollaborateurMission;
        public string vszMisCollaborateur2Mission;
        public int? vlMisNoEnregAdr;
        public int? viMisInclureActiviteDansAdresse;
        public int? viMisCloture;
        public int? viMisAvecTVAIntra;
        public int? viMisEchJourDateFacture;
        public int? viMisVisibleIndefini;
        public int? viMisImprAnnexeRARAFOFacture;
        public int? vlMisNombreEcheance;
        public string vszMisTypeEcheance;
        public int? vlMisNbreJoursMoisSemEcheance;
        public int? viMisMissionJuridique;
        public string vszMisCompteVenteDefaut;
        public string vszMisCodeSectionAnalytique;
        public int? viMisBudgetVerrouille;
        public int? viMisBudgetCloture;
        public string vszMisRefGuidAdr;
        public int? viMisDeCeMois;
        public void Initialize()
        {

        }
    }
}
