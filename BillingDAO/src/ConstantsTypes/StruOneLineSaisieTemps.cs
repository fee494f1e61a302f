/*
 * Holds one time-entry line as paired New and Old values for day, dossier, mission, activity,
 * hours, flat rate, comments, place and prices, plus a third Pcdt set for some of them and record
 * numbers of related rows. Initialize sets every field to null or false. Clone gives a separate
 * instance, so two states of the same line can be held side by side.
 */
namespace BillingDAO.ConstantsTypes
{
    using System;

    public class StruOneLineSaisieTemps
    {
        #region Membres

        /// <summary>
        /// These are the current values of the line. Each has an Old counterpart below with the
        /// same meaning, except vlfCumulHeures and the FM and FD indicators, which have no pair.
        /// </summary>
        public string vszNomJourNew;
        public int? vlNoJourNew;
        public DateTime? vDateNew;
        public string vszLibelleDossierNew;
        public string vszLibelleMissionNew;
        public string vszCodeMillesimeNew;
        public string vszCodeActiviteNew;
        public string vszLibelleActiviteNew;
        public bool bChkActNonPrevNew;
        public bool bChkForfaitActiviteNew;
        public double? vlfQteForfaitActiviteNew;
        public string vszLibelleLigneLibreNew;
        public double? vlfNbreHeuresNew;
        public double? vlfCumulHeures;
        public bool bIndicateurFM;
        public bool bIndicateurFD;
        public bool bIndicateurJustifsNew;
        public bool bIndicateurJustifsOld;

        /// <summary>
        /// Previous values that mirror the New fields above. Nothing in this class copies New into
        /// Old; the two sets change only through direct assignment or through Clone.
        /// </summary>
        public string vszNomJourOld;
        public int? vlNoJourOld;
        public DateTime? vDateOld;
        public string vszLibelleDossierOld;
        public string vszLibelleMissionOld;
        public string vszCodeMillesimeOld;
        public string vszCodeActiviteOld;
        public string vszLibelleActiviteOld;
        public bool bChkActNonPrevOld;
        public bool bChkForfaitActiviteOld;
        public double? vlfQteForfaitActiviteOld;
        public string vszLibelleLigneLibreOld;
        public double? vlfNbreHeuresOld;

        /// <summary>
        /// Mission record numbers come in three states, New, Old and Pcdt. Prd uses the same triple
        /// below, and the Pcdt labels hold dossier, mission, millesime and activity.
        /// </summary>
        public int? vlNoEnregMisNew;
        public int? vlNoEnregMisOld;
        public int? vlNoEnregMisPcdt;

        public string vszCodeDossierNew;
        public string vszCodeDossierOld;
        public string vszCodeEntiteNew;
        public string vszCodeEntiteOld;
        public string vszCodeGroupeFacturationNew;
        public string vszCodeGroupeFacturationOld;
        public string vszCodeMissionNew;
        public string vszCodeMissionOld;
        /// <summary>
        /// A single product record number and its GUID string, with no New and Old split, unlike
        /// the codes around them.
        /// </summary>
        public int? vlNoEnregPro;
        public string vszGuidPro;
        /// <summary>
        /// Each of these declarations holds two fields, and Initialize clears each pair with a
        /// chained assignment.
        /// </summary>
        public string vszLibelleDossierPcdt,vszCodeDossierPcdt;
        public string vszLibelleMissionPcdt, vszCodeMillesimePcdt;
        public string vszCodeActivitePcdt;
        public string vszLibelleActivitePcdt;

        /// <summary>
        /// Record numbers of related rows (entity, billing group, dossier, Mic, Mim), each in New
        /// and Old form; all are nullable, so an unresolved link is null rather than zero.
        /// </summary>
        public int? vlProNoEnregLfa;
        public int? vlNoEnregPrdNew;
        public int? vlNoEnregPrdOld;
        public int? vlNoEnregPrdPcdt;
        public int? vlNoEnregDosEntiteNew;
        public int? vlNoEnregDosEntiteOld;
        public int? vlNoEnregGrpNew;
        public int? vlNoEnregGrpOld;
        public int? vlNoEnregDosDossierNew;
        public int? vlNoEnregDosDossierOld;
        public int? vlNoEnregMicNew;
        public int? vlNoEnregMicOld;
        public int? vlNoEnregMimNew;
        public int? vlNoEnregMimOld;
        public bool bChkForfaitActivitePcdt;
        public double? vlfQteForfaitActivitePcdt;

        public string vszCommentaireFacturationNew;
        public string vszCommentaireFacturationOld;

        public string vszLieuForFMKMNew;
        public string vszLieuForFMKMOld;

        /// <summary>
        /// This flag and bChkMoisVerrouille describe the line as a whole and have no Old
        /// counterpart.
        /// </summary>
        public bool bChkLineFMKMFOACLieeFacturee;

        public bool bChkMoisVerrouille;

        public string vszCompteAuxiliaire;
        public string vszSectionAnalytique;

        public bool bChkForfaitFDNew;
        public bool bChkForfaitFDOld;
        public bool bChkNonRevalorisableNew;
        public bool bChkNonRevalorisableOld;
        /// <summary>
        /// Unit and total prices are stored separately in both states. Nothing here derives the
        /// total from the unit price, so each is set on its own.
        /// </summary>
        public double? vlfPrixUnitaireNew;
        public double? vlfPrixTotalNew;
        public double? vlfPrixUnitaireOld;
        public double? vlfPrixTotalOld;

        #endregion

        /// <summary>
        /// Resets every field to null or false. A fresh instance already has these defaults;
        /// calling Initialize again clears values left by a previous line.
        /// </summary>
        public void Initialize()
        {
            this.vszNomJourNew = null;
            this.vlNoJourNew = null;
            this.vDateNew = null;
            this.vszLibelleDossierNew = null;
            this.vszLibelleMissionNew = null;
            this.vszCodeMillesimeNew = null;
            this.vszCodeActiviteNew = null;
            this.vszLibelleActiviteNew = null;
            this.bChkActNonPrevNew = false;
            this.bChkForfaitActiviteNew = false;
            this.vlfQteForfaitActiviteNew = null;
            this.vszLibelleLigneLibreNew = null;
            this.vlfNbreHeuresNew = null;
            this.vlfCumulHeures = null;
            this.bIndicateurFM = false;
            this.bIndicateurFD = false;
            this.bIndicateurJustifsNew = false;
            this.bIndicateurJustifsOld = false;

            this.vszNomJourOld = null;
            this.vlNoJourOld = null;
            this.vDateOld = null;
            this.vszLibelleDossierOld = null;
            this.vszLibelleMissionOld = null;
            this.vszCodeMillesimeOld = null;
            this.vszCodeActiviteOld = null;
            this.vszLibelleActiviteOld = null;
            this.bChkActNonPrevOld = false;
            this.bChkForfaitActiviteOld = false;
            this.vlfQteForfaitActiviteOld = null;
            this.vszLibelleLigneLibreOld = null;
            this.vlfNbreHeuresOld = null;

            this.vlNoEnregMisNew = null;
            this.vlNoEnregMisOld = null;
            this.vlNoEnregMisPcdt = null;

            this.vszCodeDossierNew = null;
            this.vszCodeDossierOld = null;
            this.vszCodeEntiteNew = null;
            this.vszCodeEntiteOld = null;
            this.vszCodeGroupeFacturationNew = null;
            this.vszCodeGroupeFacturationOld = null;
            this.vszCodeMissionNew = null;
            this.vszCodeMissionOld = null;
            this.vlNoEnregPro = null;
            this.vszGuidPro = null;
            this.vszLibelleDossierPcdt = this.vszCodeDossierPcdt = null;
            this.vszLibelleMissionPcdt = this.vszCodeMillesimePcdt = null;
            this.vszCodeActivitePcdt = null;
            this.vszLibelleActivitePcdt = null;

            this.vlProNoEnregLfa = null;
            this.vlNoEnregPrdNew = null;
            this.vlNoEnregPrdOld = null;
            this.vlNoEnregPrdPcdt = null;
            this.vlNoEnregDosEntiteNew = null;
            this.vlNoEnregDosEntiteOld = null;
            this.vlNoEnregGrpNew = null;
            this.vlNoEnregGrpOld = null;
            this.vlNoEnregDosDossierNew = null;
            this.vlNoEnregDosDossierOld = null;
            this.vlNoEnregMicNew = null;
            this.vlNoEnregMicOld = null;
            this.vlNoEnregMimNew = null;
            this.vlNoEnregMimOld = null;
            this.bChkForfaitActivitePcdt = false;
            this.vlfQteForfaitActivitePcdt = null;

            this.vszCommentaireFacturationNew = null;
            this.vszCommentaireFacturationOld = null;

            this.vszLieuForFMKMNew = null;
            this.vszLieuForFMKMOld = null;

            this.bChkLineFMKMFOACLieeFacturee = false;

            this.bChkMoisVerrouille = false;

            this.vszCompteAuxiliaire = null;
            this.vszSectionAnalytique = null;

            this.bChkForfaitFDNew = false;
            this.bChkForfaitFDOld = false;
            this.bChkNonRevalorisableNew = false;
            this.bChkNonRevalorisableOld = false;

            this.vlfPrixUnitaireNew = null;
            this.vlfPrixTotalNew = null;
            this.vlfPrixUnitaireOld = null;
            this.vlfPrixTotalOld = null;
        }

        /// <summary>
        /// MemberwiseClone copies each field, and all fields are nullable numbers, dates, booleans
        /// or strings, so assigning a field on one instance never changes the other. Example:
        /// clone, then set vlfNbreHeuresNew on the original from 7.5 to 8; the clone still reads
        /// 7.5.
        /// </summary>
        public StruOneLineSaisieTemps Clone()
        {
            // Send a copy for compare new and old data lines saisie temps line
            return (StruOneLineSaisieTemps)this.MemberwiseClone();
        }
    }
}
