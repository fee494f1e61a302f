#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsViewProduitsForRdlc01 : global::System.Data.DataSet {
        
        public partial class viewProduitsForRdlc01Row : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal viewProduitsForRdlc01Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableviewProduitsForRdlc01 = ((viewProduitsForRdlc01DataTable)(this.Table));
            }
        }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void viewProduitsForRdlc01RowChangeEventHandler(object sender, viewProduitsForRdlc01RowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class viewProduitsForRdlc01RowChangeEvent : global::System.EventArgs {
            
            private viewProduitsForRdlc01Row eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public viewProduitsForRdlc01RowChangeEvent(viewProduitsForRdlc01Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public viewProduitsForRdlc01Row Row {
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

        public partial class viewProduitsForRdlc01DataTable : global::System.Data.TypedTableBase<viewProduitsForRdlc01Row> {
            
            private global::System.Data.DataColumn columncafCategorieAC;
            
            private global::System.Data.DataColumn columncafCategorieACBU;
            
            private global::System.Data.DataColumn columncafCategorieACFO;
            
            private global::System.Data.DataColumn columncafCategorieACLI;
            
            private global::System.Data.DataColumn columncafCategorieAN;
            
            private global::System.Data.DataColumn columncafCategorieBU;
            
            private global::System.Data.DataColumn columncafCategorieCO;
            
            private global::System.Data.DataColumn columncafCategorieCTC_ROLE_DOSSIER;
            
            private global::System.Data.DataColumn columncafCategorieCTC_TYPE;
            
            private global::System.Data.DataColumn columncafCategorieCTC_TYPE_PERSONNE;
            
            private global::System.Data.DataColumn columncafCategorieEXFOAC;
            
            private global::System.Data.DataColumn columncafCategorieEXTERNE;
            
            private global::System.Data.DataColumn columncafCategorieEXTP;
            
            private global::System.Data.DataColumn columncafCategorieElementFacturation;
            
            private global::System.Data.DataColumn columncafCategorieFAE;
            
            private global::System.Data.DataColumn columncafCategorieFD;
            
            private global::System.Data.DataColumn columncafCategorieFM;
            
            private global::System.Data.DataColumn columncafCategorieFO;
            
            private global::System.Data.DataColumn columncafCategorieFOAC;
            
            private global::System.Data.DataColumn columncafCategorieFORF_TYPE_PER;
            
            private global::System.Data.DataColumn columncafCategorieFORME_JURIDIQUE;
            
            private global::System.Data.DataColumn columncafCategorieFactureAutomatique;
            
            private global::System.Data.DataColumn columncafCategorieFactureManuelle;
            
            private global::System.Data.DataColumn columncafCategorieForRemise;
            
            private global::System.Data.DataColumn columncafCategorieForfaitAcompte;
            
            private global::System.Data.DataColumn columncafCategorieKM;
            
            private global::System.Data.DataColumn columncafCategorieLI;
            
            private global::System.Data.DataColumn columncafCategorieMARKET;
            
            private global::System.Data.DataColumn columncafCategorieNATURE_FLUX_EDI;
            
            private global::System.Data.DataColumn columncafCategoriePHF;
            
            private global::System.Data.DataColumn columncafCategoriePR;
            
            private global::System.Data.DataColumn columncafCategoriePrestationForCategComptableDimTrav;
            
            private global::System.Data.DataColumn columncafCategoriePrestationForCategComptableTemps;
            
            private global::System.Data.DataColumn columncafCategoriePrestationForDevisLM;
            
            private global::System.Data.DataColumn columncafCategoriePrestationForDevisLMDimTrav;
            
            private global::System.Data.DataColumn columncafCategoriePrestationForProduitCategComptable;
            
            private global::System.Data.DataColumn columncafCategorieProduction;
            
            private global::System.Data.DataColumn columncafCategorieRA;
            
            private global::System.Data.DataColumn columncafCategorieRABU;
            
            private global::System.Data.DataColumn columncafCategorieRAFO;
            
            private global::System.Data.DataColumn columncafCategorieRALI;
            
            private global::System.Data.DataColumn columncafCategorieRISQUES;
            
            private global::System.Data.DataColumn columncafCategorieRegleMission;
            
            private global::System.Data.DataColumn columncafCategorieRemiseRC;
            
            private global::System.Data.DataColumn columncafCategorieRemiseRF;
            
            private global::System.Data.DataColumn columncafCategorieSTATUT_FLUX_EDI;
            
            private global::System.Data.DataColumn columncafCategorieT;
            
            private global::System.Data.DataColumn columncafCategorieTP;
            
            private global::System.Data.DataColumn columncafCategorieTYPE_JOU_CPTABLE;
            
            private global::System.Data.DataColumn columncafCodeCategorie;
            
            private global::System.Data.DataColumn columncafDroitGenerationExpert;
            
            private global::System.Data.DataColumn columncafGuid;
            
            private global::System.Data.DataColumn columncafLibelleAdditionnel;
            
            private global::System.Data.DataColumn columncafLibelleAutre;
            
            private global::System.Data.DataColumn columncafLibelleCategorie;
            
            private global::System.Data.DataColumn columncafLibelleLettreMission;
            
            private global::System.Data.DataColumn columncafNoEnreg;
            
            private global::System.Data.DataColumn columncafTimeStamp;
            
            private global::System.Data.DataColumn columnfamCodeFamille;
            
            private global::System.Data.DataColumn columnfamCouleurProduit;
            
            private global::System.Data.DataColumn columnfamFDAvecCompteAuxiliaire;
            
            private global::System.Data.DataColumn columnfamGuid;
            
            private global::System.Data.DataColumn columnfamNoEnreg;
            
            private global::System.Data.DataColumn columnfamNoEnregCaf;
            
            private global::System.Data.DataColumn columnfamRefGuidCaf;
            
            private global::System.Data.DataColumn columnfamTimeStamp;
            
            private global::System.Data.DataColumn columnprdActiviteEspaceExpert;
            
            private global::System.Data.DataColumn columnprdArchiveInvisible;
            
            private global::System.Data.DataColumn columnprdCodePayeCoala;
            
            private global::System.Data.DataColumn columnprdCodeProduit;
            
            private global::System.Data.DataColumn columnprdCodeSectionAnalytique;
            
            private global::System.Data.DataColumn columnprdCompte;
            
            private global::System.Data.DataColumn columnprdCouleurProduit;
            
            private global::System.Data.DataColumn columnprdEvenementEspaceExpert;
            
            private global::System.Data.DataColumn columnprdFDAvecCompteAuxiliaire;
            
            private global::System.Data.DataColumn columnprdFacturationSansTVA;
            
            private global::System.Data.DataColumn columnprdGuid;
            
            private global::System.Data.DataColumn columnprdLettreDeMission;
            
            private global::System.Data.DataColumn columnprdLibelleProduit;
            
            private global::System.Data.DataColumn columnprdMotifAbsence;
            
            private global::System.Data.DataColumn columnprdMotifAbsenceAfficherListe;
            
            private global::System.Data.DataColumn columnprdMotifAbsenceCongePaye;
            
            private global::System.Data.DataColumn columnprdMotifAbsenceDemiJournee;
            
            private global::System.Data.DataColumn columnprdMotifAbsenceJourFerie;
            
            private global::System.Data.DataColumn columnprdMotifAbsenceJournee;
            
            private global::System.Data.DataColumn columnprdMotifAbsenceRTT;
            
            private global::System.Data.DataColumn columnprdNoEnreg;
            
            private global::System.Data.DataColumn columnprdNoEnregCaf;
            
            private global::System.Data.DataColumn columnprdNoEnregFam;
            
            private global::System.Data.DataColumn columnprdNonFacturable;
            
            private global::System.Data.DataColumn columnprdRefGuidCaf;
            
            private global::System.Data.DataColumn columnprdRefGuidFam;
            
            private global::System.Data.DataColumn columnprdTauxTva;
            
            private global::System.Data.DataColumn columnprdTimeStamp;
            
            private global::System.Data.DataColumn columnprdTypeExterne;
            
            private global::System.Data.DataColumn columnprdVerrou;
            
            private global::System.Data.DataColumn columnprdVerrouilleEspaceExpert;
            
            private global::System.Data.DataColumn columnvapNoEnregPrd;
            
            private global::System.Data.DataColumn columnvapPrixUnitaireRevient;
            
            private global::System.Data.DataColumn columnvapPrixUnitaireVente;
            
            private global::System.Data.DataColumn columnvpfNoEnregPrd;
            
            private global::System.Data.DataColumn columnvpfNoEnregPrdDegressif;
            
            private global::System.Data.DataColumn columnvpfNoEnregPrdVolume;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event viewProduitsForRdlc01RowChangeEventHandler viewProduitsForRdlc01RowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event viewProduitsForRdlc01RowChangeEventHandler viewProduitsForRdlc01RowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event viewProduitsForRdlc01RowChangeEventHandler viewProduitsForRdlc01RowDeleted;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event viewProduitsForRdlc01RowChangeEventHandler viewProduitsForRdlc01RowDeleting;
        }
    }
}
