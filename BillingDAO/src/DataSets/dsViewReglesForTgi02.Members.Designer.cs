#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsViewReglesForTgi02 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class viewReglesForTgi02Row : global::System.Data.DataRow {
            
            private viewReglesForTgi02DataTable tableviewReglesForTgi02;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal viewReglesForTgi02Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableviewReglesForTgi02 = ((viewReglesForTgi02DataTable)(this.Table));
            }
        }
        public partial class viewReglesForTgi02DataTable : global::System.Data.TypedTableBase<viewReglesForTgi02Row> {
            
            private global::System.Data.DataColumn columncafCodeCategorie;
            
            private global::System.Data.DataColumn columncafLibelleCategorie;
            
            private global::System.Data.DataColumn columndosCompteClient;
            
            private global::System.Data.DataColumn columndosNomDossier;
            
            private global::System.Data.DataColumn columndosNomEntite;
            
            private global::System.Data.DataColumn columndosRaisonSociale;
            
            private global::System.Data.DataColumn columndosRaisonSocialeEntite;
            
            private global::System.Data.DataColumn columngrpArchive;
            
            private global::System.Data.DataColumn columngrpCodeEntite;
            
            private global::System.Data.DataColumn columngrpCodeGroupe;
            
            private global::System.Data.DataColumn columngrpGuid;
            
            private global::System.Data.DataColumn columngrpLibelle;
            
            private global::System.Data.DataColumn columngrpNoEnreg;
            
            private global::System.Data.DataColumn columngrpNoEnregDos;
            
            private global::System.Data.DataColumn columngrpRefGuidDos;
            
            private global::System.Data.DataColumn columnmiaAnnexeActivitesTravaux;
            
            private global::System.Data.DataColumn columnmiaAnnexeObligationsLegales;
            
            private global::System.Data.DataColumn columnmiaAvecTVAIntra;
            
            private global::System.Data.DataColumn columnmiaBudgetCloture;
            
            private global::System.Data.DataColumn columnmiaBudgetPriseEnCompteCongesPayesAllMonth;
            
            private global::System.Data.DataColumn columnmiaBudgetVerrouille;
            
            private global::System.Data.DataColumn columnmiaCodeSectionAnalytique;
            
            private global::System.Data.DataColumn columnmiaCompteVenteDefaut;
            
            private global::System.Data.DataColumn columnmiaDateClotureMission;
            
            private global::System.Data.DataColumn columnmiaDateCreationMission;
            
            private global::System.Data.DataColumn columnmiaDateDebutBudget;
            
            private global::System.Data.DataColumn columnmiaDateFinBudget;
            
            private global::System.Data.DataColumn columnmiaDatePropositionLettreMission;
            
            private global::System.Data.DataColumn columnmiaDateReglement;
            
            private global::System.Data.DataColumn columnmiaDateSignatureLettreMissionParClient;
            
            private global::System.Data.DataColumn columnmiaDateTransfertMission;
            
            private global::System.Data.DataColumn columnmiaDateVerrouillageMission;
            
            private global::System.Data.DataColumn columnmiaDeCeMois;
            
            private global::System.Data.DataColumn columnmiaDelaiReglement;
            
            private global::System.Data.DataColumn columnmiaEchJourDateFacture;
            
            private global::System.Data.DataColumn columnmiaGenererAvoirAvecRegleRA;
            
            private global::System.Data.DataColumn columnmiaGuid;
            
            private global::System.Data.DataColumn columnmiaImprAnnexeRARAFOFacture;
            
            private global::System.Data.DataColumn columnmiaImprFactureSansDetailLignesFOAC;
            
            private global::System.Data.DataColumn columnmiaImprSansNbreEtTauxLigneFactureTP;
            
            private global::System.Data.DataColumn columnmiaInclureActiviteDansAdresse;
            
            private global::System.Data.DataColumn columnmiaInformationsBancaires;
            
            private global::System.Data.DataColumn columnmiaJourFacturation;
            
            private global::System.Data.DataColumn columnmiaLettreDeMission;
            
            private global::System.Data.DataColumn columnmiaLettreMissionSigneeParClient;
            
            private global::System.Data.DataColumn columnmiaLimiterFraisComplAuxFO_AC;
            
            private global::System.Data.DataColumn columnmiaMissionJuridique;
            
            private global::System.Data.DataColumn columnmiaModeReglement;
            
            private global::System.Data.DataColumn columnmiaMontantHonorairesLettreMission;
            
            private global::System.Data.DataColumn columnmiaNbreJoursMoisSemEcheance;
            
            private global::System.Data.DataColumn columnmiaNbrePeriodicitePlanFactLettreMission;
            
            private global::System.Data.DataColumn columnmiaNoEnreg;
            
            private global::System.Data.DataColumn columnmiaNoEnregAdr;
            
            private global::System.Data.DataColumn columnmiaNoEnregCaf;
            
            private global::System.Data.DataColumn columnmiaNoEnregDmm;
            
            private global::System.Data.DataColumn columnmiaNoEnregMbu;
            
            private global::System.Data.DataColumn columnmiaNoEnregMis;
            
            private global::System.Data.DataColumn columnmiaNombreEcheance;
            
            private global::System.Data.DataColumn columnmiaNombreMinutesTotalesBudgetRepartition;
            
            private global::System.Data.DataColumn columnmiaNombreMinutesTotalesBudgetees;
            
            private global::System.Data.DataColumn columnmiaRefFacActDateActivation;
            
            private global::System.Data.DataColumn columnmiaRefFacActPrevBudget;
            
            private global::System.Data.DataColumn columnmiaRefFacActPrevDevisLM;
            
            private global::System.Data.DataColumn columnmiaRefFacActPrevLettreMission;
            
            private global::System.Data.DataColumn columnmiaRefFacActPrevMission;
            
            private global::System.Data.DataColumn columnmiaRefGuidAdr;
            
            private global::System.Data.DataColumn columnmiaRefGuidCaf;
            
            private global::System.Data.DataColumn columnmiaRefGuidDmm;
            
            private global::System.Data.DataColumn columnmiaRefGuidMbu;
            
            private global::System.Data.DataColumn columnmiaRefGuidMis;
            
            private global::System.Data.DataColumn columnmiaRenseignerPrixRevientBU;
            
            private global::System.Data.DataColumn columnmiaRenseignerPrixRevientLI;
            
            private global::System.Data.DataColumn columnmiaTauxTVA;
            
            private global::System.Data.DataColumn columnmiaTimeStamp;
            
            private global::System.Data.DataColumn columnmiaTypeEcheance;
            
            private global::System.Data.DataColumn columnmiaVerrouLettreDeMission;
            
            private global::System.Data.DataColumn columnmicCodeMission;
            
            private global::System.Data.DataColumn columnmicGuid;
            
            private global::System.Data.DataColumn columnmicLibelleMission;
            
            private global::System.Data.DataColumn columnmicNoEnreg;
            
            private global::System.Data.DataColumn columnmicTimeStamp;
            
            private global::System.Data.DataColumn columnmimCodeMillesime;
            
            private global::System.Data.DataColumn columnmimGuid;
            
            private global::System.Data.DataColumn columnmimNoEnreg;
            
            private global::System.Data.DataColumn columnmimTimeStamp;
            
            private global::System.Data.DataColumn columnmisAvecBU;
            
            private global::System.Data.DataColumn columnmisAvecLI;
            
            private global::System.Data.DataColumn columnmisCloture;
            
            private global::System.Data.DataColumn columnmisCodeDossier;
            
            private global::System.Data.DataColumn columnmisCodeMillesime;
            
            private global::System.Data.DataColumn columnmisCollaborateur2Mission;
            
            private global::System.Data.DataColumn columnmisCollaborateurMission;
            
            private global::System.Data.DataColumn columnmisDateDebut;
            
            private global::System.Data.DataColumn columnmisDateFin;
            
            private global::System.Data.DataColumn columnmisExpertMission;
            
            private global::System.Data.DataColumn columnmisGuid;
            
            private global::System.Data.DataColumn columnmisModeValorisation;
            
            private global::System.Data.DataColumn columnmisNoEnreg;
            
            private global::System.Data.DataColumn columnmisNoEnregDos;
            
            private global::System.Data.DataColumn columnmisNoEnregGrp;
            
            private global::System.Data.DataColumn columnmisNoEnregMic;
            
            private global::System.Data.DataColumn columnmisNoEnregMim;
            
            private global::System.Data.DataColumn columnmisNomSite;
            
            private global::System.Data.DataColumn columnmisProductionFacturation;
            
            private global::System.Data.DataColumn columnmisRefGuidDos;
            
            private global::System.Data.DataColumn columnmisRefGuidGrp;
            
            private global::System.Data.DataColumn columnmisRefGuidMic;
            
            private global::System.Data.DataColumn columnmisRefGuidMim;
            
            private global::System.Data.DataColumn columnmisResponsableMission;
            
            private global::System.Data.DataColumn columnmisTimeStamp;
            
            private global::System.Data.DataColumn columnmisTransferee;
            
            private global::System.Data.DataColumn columnmisTypeGestionBudgetMission;
            
            private global::System.Data.DataColumn columnmisVerrouillee;
            
            private global::System.Data.DataColumn columnmisVisibleIndefini;
            
            private global::System.Data.DataColumn columnregCodeCommentaire;
            
            private global::System.Data.DataColumn columnregCodeSectionAnalytique;
            
            private global::System.Data.DataColumn columnregCodeStatistique;
            
            private global::System.Data.DataColumn columnregCompte;
            
            private global::System.Data.DataColumn columnregGuid;
            
            private global::System.Data.DataColumn columnregLibelle;
            
            private global::System.Data.DataColumn columnregMois;
            
            private global::System.Data.DataColumn columnregMontant;
            
            private global::System.Data.DataColumn columnregNoEnreg;
            
            private global::System.Data.DataColumn columnregNoEnregCaf;
            
            private global::System.Data.DataColumn columnregNoEnregMis;
            
            private global::System.Data.DataColumn columnregNumeroOrdre;
            
            private global::System.Data.DataColumn columnregPourcentage;
            
            private global::System.Data.DataColumn columnregRang;
            
            private global::System.Data.DataColumn columnregRefGuidCaf;
            
            private global::System.Data.DataColumn columnregRefGuidMis;
            
            private global::System.Data.DataColumn columnregRegleNonReconductible;
            
            private global::System.Data.DataColumn columnregRegroupement;
            
            private global::System.Data.DataColumn columnregTimeStamp;
        }
    }
}
