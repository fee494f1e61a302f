#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsTempPortefClient : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TempPortefClientDataTable : global::System.Data.TypedTableBase<TempPortefClientRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columntpiNoPoste = new global::System.Data.DataColumn("tpiNoPoste", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiNoPoste);
                this.columntpiNoEnreg = new global::System.Data.DataColumn("tpiNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiNoEnreg);
                this.columntpiCodeDossier = new global::System.Data.DataColumn("tpiCodeDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiCodeDossier);
                this.columntpiLibelleDossier = new global::System.Data.DataColumn("tpiLibelleDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiLibelleDossier);
                this.columntpiCodeExpertSignataire = new global::System.Data.DataColumn("tpiCodeExpertSignataire", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiCodeExpertSignataire);
                this.columntpiCodeCollaboMission = new global::System.Data.DataColumn("tpiCodeCollaboMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiCodeCollaboMission);
                this.columntpiCodeResponsableMission = new global::System.Data.DataColumn("tpiCodeResponsableMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiCodeResponsableMission);
                this.columntpiCodeResponsableDossier = new global::System.Data.DataColumn("tpiCodeResponsableDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiCodeResponsableDossier);
                this.columntpiLibelleExpertSignataire = new global::System.Data.DataColumn("tpiLibelleExpertSignataire", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiLibelleExpertSignataire);
                this.columntpiLibelleCollaboMission = new global::System.Data.DataColumn("tpiLibelleCollaboMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiLibelleCollaboMission);
                this.columntpiLibelleResponsableMission = new global::System.Data.DataColumn("tpiLibelleResponsableMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiLibelleResponsableMission);
                this.columntpiLibelleResponsableDossier = new global::System.Data.DataColumn("tpiLibelleResponsableDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiLibelleResponsableDossier);
                this.columntpiModeReglement = new global::System.Data.DataColumn("tpiModeReglement", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiModeReglement);
                this.columntpiNbrHeuresPrevues = new global::System.Data.DataColumn("tpiNbrHeuresPrevues", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiNbrHeuresPrevues);
                this.columntpiHonoraires = new global::System.Data.DataColumn("tpiHonoraires", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiHonoraires);
                this.columntpiTempsTheoriqueMin = new global::System.Data.DataColumn("tpiTempsTheoriqueMin", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiTempsTheoriqueMin);
                this.columntpiTempsCollaboTacMin = new global::System.Data.DataColumn("tpiTempsCollaboTacMin", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiTempsCollaboTacMin);
                this.columntpiTempsCollaboBudMin = new global::System.Data.DataColumn("tpiTempsCollaboBudMin", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiTempsCollaboBudMin);
                this.columntpiTempsTheoriqueHeure = new global::System.Data.DataColumn("tpiTempsTheoriqueHeure", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiTempsTheoriqueHeure);
                this.columntpiTempsCollaboTacHeure = new global::System.Data.DataColumn("tpiTempsCollaboTacHeure", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiTempsCollaboTacHeure);
                this.columntpiTempsCollaboBudHeure = new global::System.Data.DataColumn("tpiTempsCollaboBudHeure", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiTempsCollaboBudHeure);
                this.columntpiFormeJuridique = new global::System.Data.DataColumn("tpiFormeJuridique", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiFormeJuridique);
                this.columntpiRegimeFiscal = new global::System.Data.DataColumn("tpiRegimeFiscal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiRegimeFiscal);
                this.columntpiNomOGA = new global::System.Data.DataColumn("tpiNomOGA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiNomOGA);
                this.columntpiNomJuridiqueExterne = new global::System.Data.DataColumn("tpiNomJuridiqueExterne", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiNomJuridiqueExterne);
                this.columntpiJuridiqueInterne = new global::System.Data.DataColumn("tpiJuridiqueInterne", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiJuridiqueInterne);
                this.columntpiPeriodiciteTC = new global::System.Data.DataColumn("tpiPeriodiciteTC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiPeriodiciteTC);
                this.columntpiPeriodiciteCS = new global::System.Data.DataColumn("tpiPeriodiciteCS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiPeriodiciteCS);
                this.columntpiPeriodiciteTVA = new global::System.Data.DataColumn("tpiPeriodiciteTVA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiPeriodiciteTVA);
                this.columntpiIS = new global::System.Data.DataColumn("tpiIS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiIS);
                this.columntpiNombreSituation = new global::System.Data.DataColumn("tpiNombreSituation", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiNombreSituation);
                this.columntpiDateBilan = new global::System.Data.DataColumn("tpiDateBilan", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiDateBilan);
                this.columntpiDateDebFrm = new global::System.Data.DataColumn("tpiDateDebFrm", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiDateDebFrm);
                this.columntpiDateFinFrm = new global::System.Data.DataColumn("tpiDateFinFrm", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiDateFinFrm);
                this.columntpiStatutFiscal = new global::System.Data.DataColumn("tpiStatutFiscal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiStatutFiscal);
                this.columntpiAfficher = new global::System.Data.DataColumn("tpiAfficher", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiAfficher);
                this.columntpiHonoraireFacturable = new global::System.Data.DataColumn("tpiHonoraireFacturable", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiHonoraireFacturable);
                this.columntpiTauxMoyenHeureTheoriqueLigne = new global::System.Data.DataColumn("tpiTauxMoyenHeureTheoriqueLigne", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiTauxMoyenHeureTheoriqueLigne);
                this.columntpiTauxMoyenHeureTheoriqueRegrp0 = new global::System.Data.DataColumn("tpiTauxMoyenHeureTheoriqueRegrp0", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiTauxMoyenHeureTheoriqueRegrp0);
                this.columntpiTauxMoyenHeureTheoriqueRegrp1 = new global::System.Data.DataColumn("tpiTauxMoyenHeureTheoriqueRegrp1", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiTauxMoyenHeureTheoriqueRegrp1);
                this.columntpiTauxMoyenHeureTheoriqueRegrp2 = new global::System.Data.DataColumn("tpiTauxMoyenHeureTheoriqueRegrp2", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiTauxMoyenHeureTheoriqueRegrp2);
                this.columntpiTauxMoyenHeureTheoriqueRegrp3 = new global::System.Data.DataColumn("tpiTauxMoyenHeureTheoriqueRegrp3", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiTauxMoyenHeureTheoriqueRegrp3);
                this.columntpiTauxMoyenHeureTheoriqueRegrp4 = new global::System.Data.DataColumn("tpiTauxMoyenHeureTheoriqueRegrp4", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiTauxMoyenHeureTheoriqueRegrp4);
                this.columntpiCodeMission = new global::System.Data.DataColumn("tpiCodeMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiCodeMission);
                this.columntpiCodeMillesime = new global::System.Data.DataColumn("tpiCodeMillesime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiCodeMillesime);
                this.columntpiCodeGroupe = new global::System.Data.DataColumn("tpiCodeGroupe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiCodeGroupe);
                this.columntpiLibelleGroupe = new global::System.Data.DataColumn("tpiLibelleGroupe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiLibelleGroupe);
                this.columntpiCodeCollaboProduction = new global::System.Data.DataColumn("tpiCodeCollaboProduction", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiCodeCollaboProduction);
                this.columntpiLibelleCollaboProduction = new global::System.Data.DataColumn("tpiLibelleCollaboProduction", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiLibelleCollaboProduction);
                this.columntpiCodeProduit_TP_FD = new global::System.Data.DataColumn("tpiCodeProduit_TP_FD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiCodeProduit_TP_FD);
                this.columntpiLibelleProduit_TP_FD = new global::System.Data.DataColumn("tpiLibelleProduit_TP_FD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiLibelleProduit_TP_FD);
                this.columntpiTypeProduit_TP_FD = new global::System.Data.DataColumn("tpiTypeProduit_TP_FD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiTypeProduit_TP_FD);
                this.columntpiCodeEntite = new global::System.Data.DataColumn("tpiCodeEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiCodeEntite);
                this.columntpiLibelleEntite = new global::System.Data.DataColumn("tpiLibelleEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiLibelleEntite);
                this.columntpiNoFacture = new global::System.Data.DataColumn("tpiNoFacture", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiNoFacture);
                this.columntpiMontantFacture = new global::System.Data.DataColumn("tpiMontantFacture", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiMontantFacture);
                this.columntpiNombreHeures = new global::System.Data.DataColumn("tpiNombreHeures", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiNombreHeures);
                this.columntpiMontantVenteTP = new global::System.Data.DataColumn("tpiMontantVenteTP", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiMontantVenteTP);
                this.columntpiMontantVenteFMKM = new global::System.Data.DataColumn("tpiMontantVenteFMKM", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiMontantVenteFMKM);
                this.columntpiMontantVenteFD = new global::System.Data.DataColumn("tpiMontantVenteFD", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiMontantVenteFD);
                this.columntpiMontantVenteBudgets = new global::System.Data.DataColumn("tpiMontantVenteBudgets", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiMontantVenteBudgets);
                this.columntpiMontantVenteFMKMTPFD = new global::System.Data.DataColumn("tpiMontantVenteFMKMTPFD", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiMontantVenteFMKMTPFD);
                this.columntpiMontantRevientTP = new global::System.Data.DataColumn("tpiMontantRevientTP", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiMontantRevientTP);
                this.columntpiMontantRevientFMKM = new global::System.Data.DataColumn("tpiMontantRevientFMKM", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiMontantRevientFMKM);
                this.columntpiMontantRevientFD = new global::System.Data.DataColumn("tpiMontantRevientFD", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiMontantRevientFD);
                this.columntpiMontantRevientBudgets = new global::System.Data.DataColumn("tpiMontantRevientBudgets", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiMontantRevientBudgets);
                this.columntpiMontantRevientFMKMTPFD = new global::System.Data.DataColumn("tpiMontantRevientFMKMTPFD", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiMontantRevientFMKMTPFD);
                this.columntpiNomEncoursExco = new global::System.Data.DataColumn("tpiNomEncoursExco", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiNomEncoursExco);
                this.columntpiNoMois = new global::System.Data.DataColumn("tpiNoMois", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiNoMois);
                this.columntpiAnnee = new global::System.Data.DataColumn("tpiAnnee", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiAnnee);
                this.columntpiPeriodePrecedente = new global::System.Data.DataColumn("tpiPeriodePrecedente", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiPeriodePrecedente);
                this.columntpiEcartMontantVenteFactureSup = new global::System.Data.DataColumn("tpiEcartMontantVenteFactureSup", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiEcartMontantVenteFactureSup);
                this.columntpiEcartMontantVenteFactureInf = new global::System.Data.DataColumn("tpiEcartMontantVenteFactureInf", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiEcartMontantVenteFactureInf);
                this.columntpiAnneeMois = new global::System.Data.DataColumn("tpiAnneeMois", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiAnneeMois);
                this.columntpiNameValorisationBudget = new global::System.Data.DataColumn("tpiNameValorisationBudget", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiNameValorisationBudget);
                this.columntpiIdentificationZoneRegroupement = new global::System.Data.DataColumn("tpiIdentificationZoneRegroupement", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiIdentificationZoneRegroupement);
                this.columntpiEcartMontantVenteFactureSupRegrp0 = new global::System.Data.DataColumn("tpiEcartMontantVenteFactureSupRegrp0", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiEcartMontantVenteFactureSupRegrp0);
                this.columntpiEcartMontantVenteFactureSupRegrp1 = new global::System.Data.DataColumn("tpiEcartMontantVenteFactureSupRegrp1", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiEcartMontantVenteFactureSupRegrp1);
                this.columntpiEcartMontantVenteFactureSupRegrp2 = new global::System.Data.DataColumn("tpiEcartMontantVenteFactureSupRegrp2", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiEcartMontantVenteFactureSupRegrp2);
                this.columntpiEcartMontantVenteFactureSupRegrp3 = new global::System.Data.DataColumn("tpiEcartMontantVenteFactureSupRegrp3", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiEcartMontantVenteFactureSupRegrp3);
                this.columntpiEcartMontantVenteFactureSupRegrp4 = new global::System.Data.DataColumn("tpiEcartMontantVenteFactureSupRegrp4", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiEcartMontantVenteFactureSupRegrp4);
                this.columntpiEcartMontantVenteFactureInfRegrp0 = new global::System.Data.DataColumn("tpiEcartMontantVenteFactureInfRegrp0", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiEcartMontantVenteFactureInfRegrp0);
                this.columntpiEcartMontantVenteFactureInfRegrp1 = new global::System.Data.DataColumn("tpiEcartMontantVenteFactureInfRegrp1", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiEcartMontantVenteFactureInfRegrp1);
                this.columntpiEcartMontantVenteFactureInfRegrp2 = new global::System.Data.DataColumn("tpiEcartMontantVenteFactureInfRegrp2", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiEcartMontantVenteFactureInfRegrp2);
                this.columntpiEcartMontantVenteFactureInfRegrp3 = new global::System.Data.DataColumn("tpiEcartMontantVenteFactureInfRegrp3", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiEcartMontantVenteFactureInfRegrp3);
                this.columntpiEcartMontantVenteFactureInfRegrp4 = new global::System.Data.DataColumn("tpiEcartMontantVenteFactureInfRegrp4", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiEcartMontantVenteFactureInfRegrp4);
                this.columntpiNoEnregGrp = new global::System.Data.DataColumn("tpiNoEnregGrp", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiNoEnregGrp);
                this.columntpiNoEnregMic = new global::System.Data.DataColumn("tpiNoEnregMic", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiNoEnregMic);
                this.columntpiNoEnregMis = new global::System.Data.DataColumn("tpiNoEnregMis", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiNoEnregMis);
                this.columntpiNoEnregDos = new global::System.Data.DataColumn("tpiNoEnregDos", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiNoEnregDos);
                this.columntpiNoEnregPrd = new global::System.Data.DataColumn("tpiNoEnregPrd", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntpiNoEnregPrd);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columntpiNoPoste,
                                this.columntpiNoEnreg}, true));
                this.columntpiNoPoste.AllowDBNull = false;
                this.columntpiNoPoste.MaxLength = 100;
                this.columntpiNoEnreg.AllowDBNull = false;
                this.columntpiCodeDossier.MaxLength = 100;
                this.columntpiLibelleDossier.MaxLength = 100;
                this.columntpiCodeExpertSignataire.MaxLength = 100;
                this.columntpiCodeCollaboMission.MaxLength = 100;
                this.columntpiCodeResponsableMission.MaxLength = 100;
                this.columntpiCodeResponsableDossier.MaxLength = 100;
                this.columntpiLibelleExpertSignataire.MaxLength = 100;
                this.columntpiLibelleCollaboMission.MaxLength = 100;
                this.columntpiLibelleResponsableMission.MaxLength = 100;
                this.columntpiLibelleResponsableDossier.MaxLength = 100;
                this.columntpiModeReglement.MaxLength = 100;
                this.columntpiFormeJuridique.MaxLength = 100;
                this.columntpiRegimeFiscal.MaxLength = 100;
                this.columntpiNomOGA.MaxLength = 100;
                this.columntpiNomJuridiqueExterne.MaxLength = 100;
                this.columntpiPeriodiciteTC.MaxLength = 100;
                this.columntpiPeriodiciteCS.MaxLength = 100;
                this.columntpiPeriodiciteTVA.MaxLength = 100;
                this.columntpiIS.MaxLength = 100;
                this.columntpiStatutFiscal.MaxLength = 100;
                this.columntpiCodeMission.MaxLength = 100;
                this.columntpiCodeMillesime.MaxLength = 100;
                this.columntpiCodeGroupe.MaxLength = 100;
                this.columntpiLibelleGroupe.MaxLength = 100;
                this.columntpiCodeCollaboProduction.MaxLength = 100;
                this.columntpiLibelleCollaboProduction.MaxLength = 100;
                this.columntpiCodeProduit_TP_FD.MaxLength = 100;
                this.columntpiLibelleProduit_TP_FD.MaxLength = 100;
                this.columntpiTypeProduit_TP_FD.MaxLength = 100;
                this.columntpiCodeEntite.MaxLength = 100;
                this.columntpiLibelleEntite.MaxLength = 100;
                this.columntpiNoFacture.MaxLength = 20;
                this.columntpiNomEncoursExco.MaxLength = 100;
                this.columntpiAnneeMois.MaxLength = 10;
                this.columntpiNameValorisationBudget.MaxLength = 60;
                this.columntpiIdentificationZoneRegroupement.MaxLength = 100;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TempPortefClientRow NewTempPortefClientRow() {
                return ((TempPortefClientRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TempPortefClientRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(TempPortefClientRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TempPortefClientRowChanged != null)) {
                    this.TempPortefClientRowChanged(this, new TempPortefClientRowChangeEvent(((TempPortefClientRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TempPortefClientRowChanging != null)) {
                    this.TempPortefClientRowChanging(this, new TempPortefClientRowChangeEvent(((TempPortefClientRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TempPortefClientRowDeleted != null)) {
                    this.TempPortefClientRowDeleted(this, new TempPortefClientRowChangeEvent(((TempPortefClientRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TempPortefClientRowDeleting != null)) {
                    this.TempPortefClientRowDeleting(this, new TempPortefClientRowChangeEvent(((TempPortefClientRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveTempPortefClientRow(TempPortefClientRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                dsTempPortefClient ds = new dsTempPortefClient();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "TempPortefClientDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            global::System.Xml.Schema.XmlSchema schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TempPortefClientRow : global::System.Data.DataRow {
            
            private TempPortefClientDataTable tableTempPortefClient;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TempPortefClientRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTempPortefClient = ((TempPortefClientDataTable)(this.Table));
            }
        }
    }
}

#pragma warning restore 1591
