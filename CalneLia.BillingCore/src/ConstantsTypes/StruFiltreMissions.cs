/*
 * Holds a mission filter. Most criteria come in several shapes: a single value, a start and end
 * pair, and nullable dates in several variants. Each criterion has a nullable int group selector.
 * The filter also carries flags and record numbers used when adding manual, deposit or PHF
 * invoices. Initialize is empty, and Clone copies each field.
 */
using System;

namespace CalneLia.BillingCore.ConstantsTypes
{
  public class StruFiltreMissions
    {
        /// <summary>
        /// Group selector for the three billing-group code fields; like every viGrp field here, it
        /// stays null until set.
        /// </summary>
        public int? viGrpGroupeFact;

       public string vszCodeGroupeFacturation;
        public string vszCodeGroupeFactDeb;
        public string vszCodeGroupeFactFin;
        public int? viGrpStatutGroupeArchive;
        /// <summary>
        /// Each of these strings is null until assigned; the Deb and Fin pairs form a start and end
        /// range.
        /// </summary>
        public string vszCodeMission,
                       vszCodeMissionDeb, 
                       vszCodeMissionFin,
                       vszLibelleMission,
                       vszLibelleMissionDeb,
                       vszLibelleMissionFin;
        /// <summary>
        /// Each date criterion is split into separate nullable fields; a null field leaves that
        /// variant unset.
        /// </summary>
        public DateTime? vDateFinMissionSupEgale,
                         vDateFinMissionEgale,
                         vDateDebutMissionInfEgale, 
                         vDateDebutMissionEgale;

        public int? viGrpDateVerrouillageMission;
        public DateTime? vDateVerrouillageMissSupEgale,
                         vDateVerrouillageMissInfEgale, 
                         vDateVerrouillageMissEgale, 
                         vDateFinBudgetSupEgale;
        public DateTime? vDateFinBudgetEgale,
                         vDateDebutBudgetInfEgale,
                         vDateDebutBudgetEgale;

        public string vszMillesime001Frm,
                        vszMillesimeDebFrm,
                        vszMillesimeFinFrm;

        /// <summary>
        /// One nullable selector per criterion, so an unchosen group is null and never mistaken for
        /// 0.
        /// </summary>
        public int? viGrpCodeMission,
                   viGrpLibelleMission,
                   viGrpDateFinBudget,
                   viGrpDateFinMission,
                   viGrpDateDebutBudget,
                   viGrpDateDebutMission,
                   viGrpStatutMissionVerrou,
                   viGrpStatutMissionTransfert,
                   viGrpStatutMissionProductionFacturation,
                   viGrpStatutMissionCloture,
                   viGrpStatutMissionVerrouBudget,
                   viGrpStatutMissionClotureBudget,
                   viGrpStatutTypeGestionBudgetMissionFrm,
                   viGrpMillesime;
        public string vszCodeCollaboMission01,
                       vszCodeResponsableMission01;

        public bool bAllMissEntiteForAddFactureManuelleFrm,
                    bAddFactureManuelleForFactureFrm,
                    bAddFactureAcompteForFactureFrm,
                    bAddPHFForFactureFrm;

        /// <summary>
        /// Record numbers and a list string for the deposit invoice case; they stay null when that
        /// case is not used.
        /// </summary>
        public int? vlNoEnregEntiteAcompteForFrm,
                   vlNoEnregDossierAcompteForFrm,
                   vlNoEnregFactureAcompteForFrm;
        public string szListeNoEnregLfaAcompteForFrm;
        public bool bRechInMpiForSupprOneMissionFrm;
        public int? vlNoEnregMissionFrm;

        public void  Initialize()
        {
        }

        public StruFiltreMissions Clone()
        {
            // Every field is a string, bool, nullable int or nullable date, so the copy shares no
            // changeable state with this instance.
            return (StruFiltreMissions)MemberwiseClone();
        }
    }
}
