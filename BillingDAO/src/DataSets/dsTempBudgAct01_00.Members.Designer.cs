#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsTempBudgAct01_00 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TempBudgAct01Row : global::System.Data.DataRow {
            
            private TempBudgAct01DataTable tableTempBudgAct01;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TempBudgAct01Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTempBudgAct01 = ((TempBudgAct01DataTable)(this.Table));
            }
        }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void TempBudgAct01RowChangeEventHandler(object sender, TempBudgAct01RowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class TempBudgAct01RowChangeEvent : global::System.EventArgs {
            
            private TempBudgAct01Row eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TempBudgAct01RowChangeEvent(TempBudgAct01Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TempBudgAct01Row Row {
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

        public partial class TempBudgAct01DataTable : global::System.Data.TypedTableBase<TempBudgAct01Row> {
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TempBudgAct01RowChangeEventHandler TempBudgAct01RowChanged;
            
            private global::System.Data.DataColumn columntbaActiviteNonFacturable;
            
            private global::System.Data.DataColumn columntbaActiviteNonPrevue;
            
            private global::System.Data.DataColumn columntbaActiviteReporteeSurLeMoisDossier;
            
            private global::System.Data.DataColumn columntbaActiviteReporteeSurLeMoisMission;
            
            private global::System.Data.DataColumn columntbaAnpFait;
            
            private global::System.Data.DataColumn columntbaAnpLibelle;
            
            private global::System.Data.DataColumn columntbaAnpNonVisible;
            
            private global::System.Data.DataColumn columntbaAnpSaisieTemps;
            
            private global::System.Data.DataColumn columntbaCodeApplication;
            
            private global::System.Data.DataColumn columntbaCodeCollabo;
            
            private global::System.Data.DataColumn columntbaCodeDossier;
            
            private global::System.Data.DataColumn columntbaCodeEntite;
            
            private global::System.Data.DataColumn columntbaCodeExpComptSign;
            
            private global::System.Data.DataColumn columntbaCodeGroupe;
            
            private global::System.Data.DataColumn columntbaCodeMillesime;
            
            private global::System.Data.DataColumn columntbaCodeMission;
            
            private global::System.Data.DataColumn columntbaCodePeriodicite;
            
            private global::System.Data.DataColumn columntbaCodeProduit;
            
            private global::System.Data.DataColumn columntbaCodeRespDossier;
            
            private global::System.Data.DataColumn columntbaCouleurProduit;
            
            private global::System.Data.DataColumn columntbaDateDebBua;
            
            private global::System.Data.DataColumn columntbaDateDebBuaCalc;
            
            private global::System.Data.DataColumn columntbaDateDebFrm;
            
            private global::System.Data.DataColumn columntbaDateDecaleeWithCongesPayes;
            
            private global::System.Data.DataColumn columntbaDateFinBua;
            
            private global::System.Data.DataColumn columntbaDateFinBuaCalc;
            
            private global::System.Data.DataColumn columntbaDateFinFrm;
            
            private global::System.Data.DataColumn columntbaDatePourCumul;
            
            private global::System.Data.DataColumn columntbaDateProdFact;
            
            private global::System.Data.DataColumn columntbaDureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbaHeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbaLibelleCollabo;
            
            private global::System.Data.DataColumn columntbaLibelleDossier;
            
            private global::System.Data.DataColumn columntbaLibelleEntite;
            
            private global::System.Data.DataColumn columntbaLibelleExpComptSign;
            
            private global::System.Data.DataColumn columntbaLibelleGroupe;
            
            private global::System.Data.DataColumn columntbaLibelleMission;
            
            private global::System.Data.DataColumn columntbaLibelleMissionMillesime;
            
            private global::System.Data.DataColumn columntbaLibellePeriodicite;
            
            private global::System.Data.DataColumn columntbaLibelleProduit;
            
            private global::System.Data.DataColumn columntbaLibelleRespDossier;
            
            private global::System.Data.DataColumn columntbaMbuPeriodiciteAnnuelle;
            
            private global::System.Data.DataColumn columntbaMbuPeriodiciteDefinieAutomatiquement;
            
            private global::System.Data.DataColumn columntbaMbuPeriodiciteHebdomadaire;
            
            private global::System.Data.DataColumn columntbaMbuPeriodiciteMensuelle;
            
            private global::System.Data.DataColumn columntbaMbuPeriodicitePonctuelle;
            
            private global::System.Data.DataColumn columntbaMbuPeriodiciteSemestrielle;
            
            private global::System.Data.DataColumn columntbaMbuPeriodiciteTrimestrielle;
            
            private global::System.Data.DataColumn columntbaMontantFacture;
            
            private global::System.Data.DataColumn columntbaNbreMinutesBua;
            
            private global::System.Data.DataColumn columntbaNbreMinutesTac;
            
            private global::System.Data.DataColumn columntbaNbreMinutesTag;
            
            private global::System.Data.DataColumn columntbaNoEnreg;
            
            private global::System.Data.DataColumn columntbaNoEnregAnp;
            
            private global::System.Data.DataColumn columntbaNoEnregBag;
            
            private global::System.Data.DataColumn columntbaNoEnregBua;
            
            private global::System.Data.DataColumn columntbaNoEnregMbu;
            
            private global::System.Data.DataColumn columntbaNoEnregMis;
            
            private global::System.Data.DataColumn columntbaNoEnregPam;
            
            private global::System.Data.DataColumn columntbaNoEnregPrd;
            
            private global::System.Data.DataColumn columntbaNoEnregTac;
            
            private global::System.Data.DataColumn columntbaNoEnregTag;
            
            private global::System.Data.DataColumn columntbaNoPeriode;
            
            private global::System.Data.DataColumn columntbaNoPoste;
            
            private global::System.Data.DataColumn columntbaOrigData;
            
            private global::System.Data.DataColumn columntbaPamCodeCollabo;
            
            private global::System.Data.DataColumn columntbaPamDate;
            
            private global::System.Data.DataColumn columntbaPamLibelleCollabo;
            
            private global::System.Data.DataColumn columntbaPrixRevientTotalProBua;
            
            private global::System.Data.DataColumn columntbaPrixRevientUnitaireProBua;
            
            private global::System.Data.DataColumn columntbaPrixVenteTotalProBua;
            
            private global::System.Data.DataColumn columntbaPrixVenteUnitaireProBua;
            
            private global::System.Data.DataColumn columntbaQuantiemeBua;
            
            private global::System.Data.DataColumn columntbaRefGuidAnp;
            
            private global::System.Data.DataColumn columntbaRefGuidBag;
            
            private global::System.Data.DataColumn columntbaRefGuidBua;
            
            private global::System.Data.DataColumn columntbaRefGuidMbu;
            
            private global::System.Data.DataColumn columntbaRefGuidMis;
            
            private global::System.Data.DataColumn columntbaRefGuidPam;
            
            private global::System.Data.DataColumn columntbaRefGuidPrd;
            
            private global::System.Data.DataColumn columntbaRefGuidTac;
            
            private global::System.Data.DataColumn columntbaRefGuidTag;
            
            private global::System.Data.DataColumn columntbaTacFait;
            
            private global::System.Data.DataColumn columntbaTacSaisieTemps;
            
            private global::System.Data.DataColumn columntbaTagFait;
            
            private global::System.Data.DataColumn columntbaTagSaisieTemps;
            
            private global::System.Data.DataColumn columntbaTypeGestionBudgetMission;
            
            private global::System.Data.DataColumn columntbaTypeProduit;
            
            private global::System.Data.DataColumn columntbcDureeMinutesBuaCh;
        }
    }
}
