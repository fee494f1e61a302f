#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsViewTempFacture01 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class viewTempFacture01Row : global::System.Data.DataRow {
            
            private viewTempFacture01DataTable tableviewTempFacture01;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal viewTempFacture01Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableviewTempFacture01 = ((viewTempFacture01DataTable)(this.Table));
            }
        }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void viewTempFacture01RowChangeEventHandler(object sender, viewTempFacture01RowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class viewTempFacture01RowChangeEvent : global::System.EventArgs {
            
            private viewTempFacture01Row eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public viewTempFacture01RowChangeEvent(viewTempFacture01Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public viewTempFacture01Row Row {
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

        public partial class viewTempFacture01DataTable : global::System.Data.TypedTableBase<viewTempFacture01Row> {
            
            private global::System.Data.DataColumn columntfaAvecNoTVAIntra;
            
            private global::System.Data.DataColumn columntfaCodeApplication;
            
            private global::System.Data.DataColumn columntfaCodeDossier;
            
            private global::System.Data.DataColumn columntfaCodeEntite;
            
            private global::System.Data.DataColumn columntfaCodeGroupe;
            
            private global::System.Data.DataColumn columntfaCodeJournalComptabilisation;
            
            private global::System.Data.DataColumn columntfaCompteClient;
            
            private global::System.Data.DataColumn columntfaDatasCalculeesRenseignees;
            
            private global::System.Data.DataColumn columntfaDateEcheance;
            
            private global::System.Data.DataColumn columntfaDateFacture;
            
            private global::System.Data.DataColumn columntfaDateReglt;
            
            private global::System.Data.DataColumn columntfaEtat;
            
            private global::System.Data.DataColumn columntfaFactureNonPrelevee;
            
            private global::System.Data.DataColumn columntfaIdentifiantFacture;
            
            private global::System.Data.DataColumn columntfaImprAnnexeRARAFO;
            
            private global::System.Data.DataColumn columntfaImputationAvoirPrlvt;
            
            private global::System.Data.DataColumn columntfaInformationsBancaires;
            
            private global::System.Data.DataColumn columntfaLibelleAcompte;
            
            private global::System.Data.DataColumn columntfaLibelleDossier;
            
            private global::System.Data.DataColumn columntfaLibelleEntite;
            
            private global::System.Data.DataColumn columntfaLibelleGroupe;
            
            private global::System.Data.DataColumn columntfaLigneFactureTPSansNomCollabo;
            
            private global::System.Data.DataColumn columntfaLimiterFraisComplAuxFO_AC;
            
            private global::System.Data.DataColumn columntfaManuelle;
            
            private global::System.Data.DataColumn columntfaModeRglt;
            
            private global::System.Data.DataColumn columntfaMontantAcompte;
            
            private global::System.Data.DataColumn columntfaMoyPai100;
            
            private global::System.Data.DataColumn columntfaNbreJoursMoisSemEcheance;
            
            private global::System.Data.DataColumn columntfaNoEnreg;
            
            private global::System.Data.DataColumn columntfaNoEnregFac;
            
            private global::System.Data.DataColumn columntfaNoFacturePiece;
            
            private global::System.Data.DataColumn columntfaNoPoste;
            
            private global::System.Data.DataColumn columntfaNombreEcheance;
            
            private global::System.Data.DataColumn columntfaNumeroFactureNum;
            
            private global::System.Data.DataColumn columntfaRefGuidFac;
            
            private global::System.Data.DataColumn columntfaRegltDateReglement;
            
            private global::System.Data.DataColumn columntfaRegltDeCeMois;
            
            private global::System.Data.DataColumn columntfaRegltDelaiReglement;
            
            private global::System.Data.DataColumn columntfaRegltEchJourDateFacture;
            
            private global::System.Data.DataColumn columntfaRegroupement;
            
            private global::System.Data.DataColumn columntfaRepriseAN;
            
            private global::System.Data.DataColumn columntfaSectionAnalytique;
            
            private global::System.Data.DataColumn columntfaTypeEcheance;
            
            private global::System.Data.DataColumn columntfaVerrouillee;
            
            private global::System.Data.DataColumn columntfiCodeApplication;
            
            private global::System.Data.DataColumn columntfiCommentaire;
            
            private global::System.Data.DataColumn columntfiCommentairePrlvt;
            
            private global::System.Data.DataColumn columntfiErreur;
            
            private global::System.Data.DataColumn columntfiEstPrelevementHorsFacture;
            
            private global::System.Data.DataColumn columntfiFliCommentaire;
            
            private global::System.Data.DataColumn columntfiFliInformationsGeneralesFacture;
            
            private global::System.Data.DataColumn columntfiFliLibelle;
            
            private global::System.Data.DataColumn columntfiFliPiedFacture;
            
            private global::System.Data.DataColumn columntfiFliTitre;
            
            private global::System.Data.DataColumn columntfiIdentifiantFacture;
            
            private global::System.Data.DataColumn columntfiLibelle;
            
            private global::System.Data.DataColumn columntfiLibelleComptabilisation;
            
            private global::System.Data.DataColumn columntfiLibelleEtatFacture;
            
            private global::System.Data.DataColumn columntfiLibelleFirstLigneFacture;
            
            private global::System.Data.DataColumn columntfiNoEnreg;
            
            private global::System.Data.DataColumn columntfiNoPoste;
            
            private global::System.Data.DataColumn columntfiPiedFacture;
            
            private global::System.Data.DataColumn columntfiRefGuidFab;
            
            private global::System.Data.DataColumn columntfiRefGuidFac;
            
            private global::System.Data.DataColumn columntfiRefGuidFli;
            
            private global::System.Data.DataColumn columntfiTitre;
            
            private global::System.Data.DataColumn columntfpActiviteClient;
            
            private global::System.Data.DataColumn columntfpAdresse1;
            
            private global::System.Data.DataColumn columntfpAdresse2;
            
            private global::System.Data.DataColumn columntfpAdresse3;
            
            private global::System.Data.DataColumn columntfpAdresseBanqueDossier;
            
            private global::System.Data.DataColumn columntfpCodeApplication;
            
            private global::System.Data.DataColumn columntfpCodePostal;
            
            private global::System.Data.DataColumn columntfpConditionReglement;
            
            private global::System.Data.DataColumn columntfpDateSignatureMandatSepa;
            
            private global::System.Data.DataColumn columntfpEcheancier12Mois;
            
            private global::System.Data.DataColumn columntfpIBANFormate;
            
            private global::System.Data.DataColumn columntfpIdentifiantFacture;
            
            private global::System.Data.DataColumn columntfpLibellePays;
            
            private global::System.Data.DataColumn columntfpLibelleSocieteCapitalEuros;
            
            private global::System.Data.DataColumn columntfpMillesime;
            
            private global::System.Data.DataColumn columntfpModeTVA;
            
            private global::System.Data.DataColumn columntfpMontantDu;
            
            private global::System.Data.DataColumn columntfpMontantDuLettre;
            
            private global::System.Data.DataColumn columntfpMontantTotalHT;
            
            private global::System.Data.DataColumn columntfpMontantTotalTTC;
            
            private global::System.Data.DataColumn columntfpMontantTotalTVA;
            
            private global::System.Data.DataColumn columntfpNoEnreg;
            
            private global::System.Data.DataColumn columntfpNoEnregFac;
            
            private global::System.Data.DataColumn columntfpNoPoste;
            
            private global::System.Data.DataColumn columntfpNoTVAIntraClient;
            
            private global::System.Data.DataColumn columntfpNomBanqueDossier;
            
            private global::System.Data.DataColumn columntfpRIBFormate;
            
            private global::System.Data.DataColumn columntfpRUMMandatSepa;
            
            private global::System.Data.DataColumn columntfpRaisonSocialeDossier;
            
            private global::System.Data.DataColumn columntfpRefGuidFac;
            
            private global::System.Data.DataColumn columntfpRefGuidFai;
            
            private global::System.Data.DataColumn columntfpTotalTTCLettre;
            
            private global::System.Data.DataColumn columntfpVille;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event viewTempFacture01RowChangeEventHandler viewTempFacture01RowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event viewTempFacture01RowChangeEventHandler viewTempFacture01RowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event viewTempFacture01RowChangeEventHandler viewTempFacture01RowDeleted;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event viewTempFacture01RowChangeEventHandler viewTempFacture01RowDeleting;
        }
    }
}
