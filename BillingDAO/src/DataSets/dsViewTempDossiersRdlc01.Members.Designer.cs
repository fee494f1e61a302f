#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsViewTempDossiersRdlc01 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class viewTempDossiersRdlc01Row : global::System.Data.DataRow {
            
            private viewTempDossiersRdlc01DataTable tableviewTempDossiersRdlc01;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal viewTempDossiersRdlc01Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableviewTempDossiersRdlc01 = ((viewTempDossiersRdlc01DataTable)(this.Table));
            }
        }
        public partial class viewTempDossiersRdlc01DataTable : global::System.Data.TypedTableBase<viewTempDossiersRdlc01Row> {
            
            private global::System.Data.DataColumn columncodeExpertComptableSignataire;
            
            private global::System.Data.DataColumn columndosActivite;
            
            private global::System.Data.DataColumn columndosAdresse1;
            
            private global::System.Data.DataColumn columndosAdresse2;
            
            private global::System.Data.DataColumn columndosAdresse3;
            
            private global::System.Data.DataColumn columndosAdresseBanqueDossier;
            
            private global::System.Data.DataColumn columndosApe;
            
            private global::System.Data.DataColumn columndosArchive;
            
            private global::System.Data.DataColumn columndosAvecSeuilFacturation;
            
            private global::System.Data.DataColumn columndosCabinetEntite;
            
            private global::System.Data.DataColumn columndosCapitalEUR;
            
            private global::System.Data.DataColumn columndosCapitalFRF;
            
            private global::System.Data.DataColumn columndosCleRIBDossier;
            
            private global::System.Data.DataColumn columndosClefIBANDossier;
            
            private global::System.Data.DataColumn columndosCodeBIC;
            
            private global::System.Data.DataColumn columndosCodeBanqueDossier;
            
            private global::System.Data.DataColumn columndosCodeDossier;
            
            private global::System.Data.DataColumn columndosCodeGuichetDossier;
            
            private global::System.Data.DataColumn columndosCodePaysIBANDossier;
            
            private global::System.Data.DataColumn columndosCodePostal;
            
            private global::System.Data.DataColumn columndosCompteClient;
            
            private global::System.Data.DataColumn columndosDateCloture;
            
            private global::System.Data.DataColumn columndosDateEntreeClient;
            
            private global::System.Data.DataColumn columndosDateSortieClient;
            
            private global::System.Data.DataColumn columndosEmail;
            
            private global::System.Data.DataColumn columndosEntiteComptabiliserFacturesNon;
            
            private global::System.Data.DataColumn columndosFax;
            
            private global::System.Data.DataColumn columndosFormeJuridique;
            
            private global::System.Data.DataColumn columndosGroupeDossier;
            
            private global::System.Data.DataColumn columndosGuid;
            
            private global::System.Data.DataColumn columndosInterlocuteurClientDossier;
            
            private global::System.Data.DataColumn columndosNoEnreg;
            
            private global::System.Data.DataColumn columndosNomBanqueDossier;
            
            private global::System.Data.DataColumn columndosNomDossier;
            
            private global::System.Data.DataColumn columndosNumeroCompteDossier;
            
            private global::System.Data.DataColumn columndosNumeroNationalEmetteur;
            
            private global::System.Data.DataColumn columndosNumeroTVAIntraCommunautaire;
            
            private global::System.Data.DataColumn columndosPassWordFacturation;
            
            private global::System.Data.DataColumn columndosPeriodeTVA;
            
            private global::System.Data.DataColumn columndosProprietaireDossier;
            
            private global::System.Data.DataColumn columndosRaisonSociale;
            
            private global::System.Data.DataColumn columndosRcs;
            
            private global::System.Data.DataColumn columndosRegimeFiscal;
            
            private global::System.Data.DataColumn columndosRegimeTVA;
            
            private global::System.Data.DataColumn columndosRepertoireLogiqueDossier;
            
            private global::System.Data.DataColumn columndosRepertoirePhysiqueDossier;
            
            private global::System.Data.DataColumn columndosResponsableDossier;
            
            private global::System.Data.DataColumn columndosResponsableEntrepriseDossier;
            
            private global::System.Data.DataColumn columndosSiret;
            
            private global::System.Data.DataColumn columndosStatutFiscal;
            
            private global::System.Data.DataColumn columndosTelephone;
            
            private global::System.Data.DataColumn columndosTimeStamp;
            
            private global::System.Data.DataColumn columndosType;
            
            private global::System.Data.DataColumn columndosVille;
            
            private global::System.Data.DataColumn columndozGuid;
            
            private global::System.Data.DataColumn columndozNoEnreg;
            
            private global::System.Data.DataColumn columndozNoEnregDos;
            
            private global::System.Data.DataColumn columndozRefGuidDos;
            
            private global::System.Data.DataColumn columndozTimeStamp;
            
            private global::System.Data.DataColumn columndozZone01;
            
            private global::System.Data.DataColumn columndozZone02;
            
            private global::System.Data.DataColumn columndozZone03;
            
            private global::System.Data.DataColumn columndozZone04;
            
            private global::System.Data.DataColumn columndozZone05;
            
            private global::System.Data.DataColumn columndozZone06;
            
            private global::System.Data.DataColumn columndozZone07;
            
            private global::System.Data.DataColumn columndozZone08;
            
            private global::System.Data.DataColumn columndozZone09;
            
            private global::System.Data.DataColumn columndozZone10;
            
            private global::System.Data.DataColumn columndozZone11;
            
            private global::System.Data.DataColumn columndozZone12;
            
            private global::System.Data.DataColumn columndozZone13;
            
            private global::System.Data.DataColumn columndozZone14;
            
            private global::System.Data.DataColumn columndozZone15;
            
            private global::System.Data.DataColumn columndozZone16;
            
            private global::System.Data.DataColumn columndozZone17;
            
            private global::System.Data.DataColumn columndozZone18;
            
            private global::System.Data.DataColumn columndozZone19;
            
            private global::System.Data.DataColumn columndozZone20;
            
            private global::System.Data.DataColumn columndozZone21;
            
            private global::System.Data.DataColumn columndozZone22;
            
            private global::System.Data.DataColumn columndozZone23;
            
            private global::System.Data.DataColumn columndozZone24;
            
            private global::System.Data.DataColumn columndozZone25;
            
            private global::System.Data.DataColumn columndozZone26;
            
            private global::System.Data.DataColumn columndozZone27;
            
            private global::System.Data.DataColumn columndozZone28;
            
            private global::System.Data.DataColumn columndozZone29;
            
            private global::System.Data.DataColumn columndozZone30;
            
            private global::System.Data.DataColumn columndozZone31;
            
            private global::System.Data.DataColumn columndozZone32;
            
            private global::System.Data.DataColumn columndozZone33;
            
            private global::System.Data.DataColumn columndozZone34;
            
            private global::System.Data.DataColumn columndozZone35;
            
            private global::System.Data.DataColumn columndozZone36;
            
            private global::System.Data.DataColumn columndozZone37;
            
            private global::System.Data.DataColumn columndozZone38;
            
            private global::System.Data.DataColumn columndozZone39;
            
            private global::System.Data.DataColumn columndozZone40;
            
            private global::System.Data.DataColumn columnnomExpertComptableSignataire;
            
            private global::System.Data.DataColumn columntdoCodeApplication;
            
            private global::System.Data.DataColumn columntdoNoCompte;
            
            private global::System.Data.DataColumn columntdoNoPoste;
        }
    }
}
