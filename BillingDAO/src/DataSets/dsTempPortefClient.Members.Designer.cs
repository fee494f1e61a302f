#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsTempPortefClient : global::System.Data.DataSet {
        
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void TempPortefClientRowChangeEventHandler(object sender, TempPortefClientRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class TempPortefClientRowChangeEvent : global::System.EventArgs {
            
            private TempPortefClientRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TempPortefClientRowChangeEvent(TempPortefClientRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TempPortefClientRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class TempPortefClientDataTable : global::System.Data.TypedTableBase<TempPortefClientRow> {
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TempPortefClientRowChangeEventHandler TempPortefClientRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TempPortefClientRowChangeEventHandler TempPortefClientRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TempPortefClientRowChangeEventHandler TempPortefClientRowDeleted;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TempPortefClientRowChangeEventHandler TempPortefClientRowDeleting;
            
            private global::System.Data.DataColumn columntpiAfficher;
            
            private global::System.Data.DataColumn columntpiAnnee;
            
            private global::System.Data.DataColumn columntpiAnneeMois;
            
            private global::System.Data.DataColumn columntpiCodeCollaboMission;
            
            private global::System.Data.DataColumn columntpiCodeCollaboProduction;
            
            private global::System.Data.DataColumn columntpiCodeDossier;
            
            private global::System.Data.DataColumn columntpiCodeEntite;
            
            private global::System.Data.DataColumn columntpiCodeExpertSignataire;
            
            private global::System.Data.DataColumn columntpiCodeGroupe;
            
            private global::System.Data.DataColumn columntpiCodeMillesime;
            
            private global::System.Data.DataColumn columntpiCodeMission;
            
            private global::System.Data.DataColumn columntpiCodeProduit_TP_FD;
            
            private global::System.Data.DataColumn columntpiCodeResponsableDossier;
            
            private global::System.Data.DataColumn columntpiCodeResponsableMission;
            
            private global::System.Data.DataColumn columntpiDateBilan;
            
            private global::System.Data.DataColumn columntpiDateDebFrm;
            
            private global::System.Data.DataColumn columntpiDateFinFrm;
            
            private global::System.Data.DataColumn columntpiEcartMontantVenteFactureInf;
            
            private global::System.Data.DataColumn columntpiEcartMontantVenteFactureInfRegrp0;
            
            private global::System.Data.DataColumn columntpiEcartMontantVenteFactureInfRegrp1;
            
            private global::System.Data.DataColumn columntpiEcartMontantVenteFactureInfRegrp2;
            
            private global::System.Data.DataColumn columntpiEcartMontantVenteFactureInfRegrp3;
            
            private global::System.Data.DataColumn columntpiEcartMontantVenteFactureInfRegrp4;
            
            private global::System.Data.DataColumn columntpiEcartMontantVenteFactureSup;
            
            private global::System.Data.DataColumn columntpiEcartMontantVenteFactureSupRegrp0;
            
            private global::System.Data.DataColumn columntpiEcartMontantVenteFactureSupRegrp1;
            
            private global::System.Data.DataColumn columntpiEcartMontantVenteFactureSupRegrp2;
            
            private global::System.Data.DataColumn columntpiEcartMontantVenteFactureSupRegrp3;
            
            private global::System.Data.DataColumn columntpiEcartMontantVenteFactureSupRegrp4;
            
            private global::System.Data.DataColumn columntpiFormeJuridique;
            
            private global::System.Data.DataColumn columntpiHonoraireFacturable;
            
            private global::System.Data.DataColumn columntpiHonoraires;
            
            private global::System.Data.DataColumn columntpiIS;
            
            private global::System.Data.DataColumn columntpiIdentificationZoneRegroupement;
            
            private global::System.Data.DataColumn columntpiJuridiqueInterne;
            
            private global::System.Data.DataColumn columntpiLibelleCollaboMission;
            
            private global::System.Data.DataColumn columntpiLibelleCollaboProduction;
            
            private global::System.Data.DataColumn columntpiLibelleDossier;
            
            private global::System.Data.DataColumn columntpiLibelleEntite;
            
            private global::System.Data.DataColumn columntpiLibelleExpertSignataire;
            
            private global::System.Data.DataColumn columntpiLibelleGroupe;
            
            private global::System.Data.DataColumn columntpiLibelleProduit_TP_FD;
            
            private global::System.Data.DataColumn columntpiLibelleResponsableDossier;
            
            private global::System.Data.DataColumn columntpiLibelleResponsableMission;
            
            private global::System.Data.DataColumn columntpiModeReglement;
            
            private global::System.Data.DataColumn columntpiMontantFacture;
            
            private global::System.Data.DataColumn columntpiMontantRevientBudgets;
            
            private global::System.Data.DataColumn columntpiMontantRevientFD;
            
            private global::System.Data.DataColumn columntpiMontantRevientFMKM;
            
            private global::System.Data.DataColumn columntpiMontantRevientFMKMTPFD;
            
            private global::System.Data.DataColumn columntpiMontantRevientTP;
            
            private global::System.Data.DataColumn columntpiMontantVenteBudgets;
            
            private global::System.Data.DataColumn columntpiMontantVenteFD;
            
            private global::System.Data.DataColumn columntpiMontantVenteFMKM;
            
            private global::System.Data.DataColumn columntpiMontantVenteFMKMTPFD;
            
            private global::System.Data.DataColumn columntpiMontantVenteTP;
            
            private global::System.Data.DataColumn columntpiNameValorisationBudget;
            
            private global::System.Data.DataColumn columntpiNbrHeuresPrevues;
            
            private global::System.Data.DataColumn columntpiNoEnreg;
            
            private global::System.Data.DataColumn columntpiNoEnregDos;
            
            private global::System.Data.DataColumn columntpiNoEnregGrp;
            
            private global::System.Data.DataColumn columntpiNoEnregMic;
            
            private global::System.Data.DataColumn columntpiNoEnregMis;
            
            private global::System.Data.DataColumn columntpiNoEnregPrd;
            
            private global::System.Data.DataColumn columntpiNoFacture;
            
            private global::System.Data.DataColumn columntpiNoMois;
            
            private global::System.Data.DataColumn columntpiNoPoste;
            
            private global::System.Data.DataColumn columntpiNomEncoursExco;
            
            private global::System.Data.DataColumn columntpiNomJuridiqueExterne;
            
            private global::System.Data.DataColumn columntpiNomOGA;
            
            private global::System.Data.DataColumn columntpiNombreHeures;
            
            private global::System.Data.DataColumn columntpiNombreSituation;
            
            private global::System.Data.DataColumn columntpiPeriodePrecedente;
            
            private global::System.Data.DataColumn columntpiPeriodiciteCS;
            
            private global::System.Data.DataColumn columntpiPeriodiciteTC;
            
            private global::System.Data.DataColumn columntpiPeriodiciteTVA;
            
            private global::System.Data.DataColumn columntpiRegimeFiscal;
            
            private global::System.Data.DataColumn columntpiStatutFiscal;
            
            private global::System.Data.DataColumn columntpiTauxMoyenHeureTheoriqueLigne;
            
            private global::System.Data.DataColumn columntpiTauxMoyenHeureTheoriqueRegrp0;
            
            private global::System.Data.DataColumn columntpiTauxMoyenHeureTheoriqueRegrp1;
            
            private global::System.Data.DataColumn columntpiTauxMoyenHeureTheoriqueRegrp2;
            
            private global::System.Data.DataColumn columntpiTauxMoyenHeureTheoriqueRegrp3;
            
            private global::System.Data.DataColumn columntpiTauxMoyenHeureTheoriqueRegrp4;
            
            private global::System.Data.DataColumn columntpiTempsCollaboBudHeure;
            
            private global::System.Data.DataColumn columntpiTempsCollaboBudMin;
            
            private global::System.Data.DataColumn columntpiTempsCollaboTacHeure;
            
            private global::System.Data.DataColumn columntpiTempsCollaboTacMin;
            
            private global::System.Data.DataColumn columntpiTempsTheoriqueHeure;
            
            private global::System.Data.DataColumn columntpiTempsTheoriqueMin;
            
            private global::System.Data.DataColumn columntpiTypeProduit_TP_FD;
        }
    }
}
