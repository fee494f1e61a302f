#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsTempSvFact : global::System.Data.DataSet {
        
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void TempSvFactRowChangeEventHandler(object sender, TempSvFactRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class TempSvFactRowChangeEvent : global::System.EventArgs {
            
            private TempSvFactRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TempSvFactRowChangeEvent(TempSvFactRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TempSvFactRow Row {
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

        public partial class TempSvFactDataTable : global::System.Data.TypedTableBase<TempSvFactRow> {
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TempSvFactRowChangeEventHandler TempSvFactRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TempSvFactRowChangeEventHandler TempSvFactRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TempSvFactRowChangeEventHandler TempSvFactRowDeleted;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TempSvFactRowChangeEventHandler TempSvFactRowDeleting;
            
            private global::System.Data.DataColumn columntsaAnneeAout;
            
            private global::System.Data.DataColumn columntsaAnneeAvril;
            
            private global::System.Data.DataColumn columntsaAnneeDecembre;
            
            private global::System.Data.DataColumn columntsaAnneeFevrier;
            
            private global::System.Data.DataColumn columntsaAnneeJanvier;
            
            private global::System.Data.DataColumn columntsaAnneeJuillet;
            
            private global::System.Data.DataColumn columntsaAnneeJuin;
            
            private global::System.Data.DataColumn columntsaAnneeMai;
            
            private global::System.Data.DataColumn columntsaAnneeMars;
            
            private global::System.Data.DataColumn columntsaAnneeNovembre;
            
            private global::System.Data.DataColumn columntsaAnneeOctobre;
            
            private global::System.Data.DataColumn columntsaAnneeSeptembre;
            
            private global::System.Data.DataColumn columntsaCodeCollaboMission;
            
            private global::System.Data.DataColumn columntsaCodeCollaboProduction;
            
            private global::System.Data.DataColumn columntsaCodeDossier;
            
            private global::System.Data.DataColumn columntsaCodeEntite;
            
            private global::System.Data.DataColumn columntsaCodeExpertSignataire;
            
            private global::System.Data.DataColumn columntsaCodeGroupe;
            
            private global::System.Data.DataColumn columntsaCodeMillesime;
            
            private global::System.Data.DataColumn columntsaCodeMisMil;
            
            private global::System.Data.DataColumn columntsaCodeMission;
            
            private global::System.Data.DataColumn columntsaCodeResponsableDossier;
            
            private global::System.Data.DataColumn columntsaCodeResponsableMission;
            
            private global::System.Data.DataColumn columntsaDateDebut;
            
            private global::System.Data.DataColumn columntsaDateFin;
            
            private global::System.Data.DataColumn columntsaLibelleCollaboMission;
            
            private global::System.Data.DataColumn columntsaLibelleCollaboProduction;
            
            private global::System.Data.DataColumn columntsaLibelleDossier;
            
            private global::System.Data.DataColumn columntsaLibelleEntite;
            
            private global::System.Data.DataColumn columntsaLibelleExpertSignataire;
            
            private global::System.Data.DataColumn columntsaLibelleGroupe;
            
            private global::System.Data.DataColumn columntsaLibelleMisMil;
            
            private global::System.Data.DataColumn columntsaLibelleMission;
            
            private global::System.Data.DataColumn columntsaLibelleResponsableDossier;
            
            private global::System.Data.DataColumn columntsaLibelleResponsableMission;
            
            private global::System.Data.DataColumn columntsaNameAout;
            
            private global::System.Data.DataColumn columntsaNameAvril;
            
            private global::System.Data.DataColumn columntsaNameDecembre;
            
            private global::System.Data.DataColumn columntsaNameFevrier;
            
            private global::System.Data.DataColumn columntsaNameJanvier;
            
            private global::System.Data.DataColumn columntsaNameJuillet;
            
            private global::System.Data.DataColumn columntsaNameJuin;
            
            private global::System.Data.DataColumn columntsaNameMai;
            
            private global::System.Data.DataColumn columntsaNameMars;
            
            private global::System.Data.DataColumn columntsaNameNovembre;
            
            private global::System.Data.DataColumn columntsaNameOctobre;
            
            private global::System.Data.DataColumn columntsaNameSeptembre;
            
            private global::System.Data.DataColumn columntsaNoEnreg;
            
            private global::System.Data.DataColumn columntsaNoEnregDos;
            
            private global::System.Data.DataColumn columntsaNoEnregGrp;
            
            private global::System.Data.DataColumn columntsaNoEnregMic;
            
            private global::System.Data.DataColumn columntsaNoEnregMis;
            
            private global::System.Data.DataColumn columntsaNoPoste;
            
            private global::System.Data.DataColumn columntsaPerPcdteDateDebut;
            
            private global::System.Data.DataColumn columntsaPerPcdteDateFin;
            
            private global::System.Data.DataColumn columntsaSomAout;
            
            private global::System.Data.DataColumn columntsaSomAvril;
            
            private global::System.Data.DataColumn columntsaSomCoutAout;
            
            private global::System.Data.DataColumn columntsaSomCoutAvril;
            
            private global::System.Data.DataColumn columntsaSomCoutDecembre;
            
            private global::System.Data.DataColumn columntsaSomCoutFevrier;
            
            private global::System.Data.DataColumn columntsaSomCoutJanvier;
            
            private global::System.Data.DataColumn columntsaSomCoutJuillet;
            
            private global::System.Data.DataColumn columntsaSomCoutJuin;
            
            private global::System.Data.DataColumn columntsaSomCoutMai;
            
            private global::System.Data.DataColumn columntsaSomCoutMars;
            
            private global::System.Data.DataColumn columntsaSomCoutNovembre;
            
            private global::System.Data.DataColumn columntsaSomCoutOctobre;
            
            private global::System.Data.DataColumn columntsaSomCoutSeptembre;
            
            private global::System.Data.DataColumn columntsaSomCoutTotalPerActuelle;
            
            private global::System.Data.DataColumn columntsaSomCoutTotalPerPcdte;
            
            private global::System.Data.DataColumn columntsaSomDecembre;
            
            private global::System.Data.DataColumn columntsaSomFevrier;
            
            private global::System.Data.DataColumn columntsaSomHeureAout;
            
            private global::System.Data.DataColumn columntsaSomHeureAvril;
            
            private global::System.Data.DataColumn columntsaSomHeureDecembre;
            
            private global::System.Data.DataColumn columntsaSomHeureFevrier;
            
            private global::System.Data.DataColumn columntsaSomHeureJanvier;
            
            private global::System.Data.DataColumn columntsaSomHeureJuillet;
            
            private global::System.Data.DataColumn columntsaSomHeureJuin;
            
            private global::System.Data.DataColumn columntsaSomHeureMai;
            
            private global::System.Data.DataColumn columntsaSomHeureMars;
            
            private global::System.Data.DataColumn columntsaSomHeureNovembre;
            
            private global::System.Data.DataColumn columntsaSomHeureOctobre;
            
            private global::System.Data.DataColumn columntsaSomHeureSeptembre;
            
            private global::System.Data.DataColumn columntsaSomHeureTotalPerActuelle;
            
            private global::System.Data.DataColumn columntsaSomHeureTotalPerPcdte;
            
            private global::System.Data.DataColumn columntsaSomJanvier;
            
            private global::System.Data.DataColumn columntsaSomJuillet;
            
            private global::System.Data.DataColumn columntsaSomJuin;
            
            private global::System.Data.DataColumn columntsaSomMai;
            
            private global::System.Data.DataColumn columntsaSomMars;
            
            private global::System.Data.DataColumn columntsaSomNovembre;
            
            private global::System.Data.DataColumn columntsaSomOctobre;
            
            private global::System.Data.DataColumn columntsaSomSeptembre;
            
            private global::System.Data.DataColumn columntsaSomTotalPerActuelle;
            
            private global::System.Data.DataColumn columntsaSomTotalPerPcdte;
            
            private global::System.Data.DataColumn columntsaTypeInformation;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn tsaNoPosteColumn {
                get {
                    return this.columntsaNoPoste;
                }
            }
        }
    }
}
