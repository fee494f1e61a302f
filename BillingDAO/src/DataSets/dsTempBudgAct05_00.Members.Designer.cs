#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsTempBudgAct05_00 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TempBudgAct05Row : global::System.Data.DataRow {
            
            private TempBudgAct05DataTable tableTempBudgAct05;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TempBudgAct05Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTempBudgAct05 = ((TempBudgAct05DataTable)(this.Table));
            }
        }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void TempBudgAct05RowChangeEventHandler(object sender, TempBudgAct05RowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class TempBudgAct05RowChangeEvent : global::System.EventArgs {
            
            private TempBudgAct05Row eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TempBudgAct05RowChangeEvent(TempBudgAct05Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TempBudgAct05Row Row {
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

        public partial class TempBudgAct05DataTable : global::System.Data.TypedTableBase<TempBudgAct05Row> {
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TempBudgAct05RowChangeEventHandler TempBudgAct05RowChanged;
            
            private global::System.Data.DataColumn columntbuActiviteNonFacturable;
            
            private global::System.Data.DataColumn columntbuActiviteNonPrevue;
            
            private global::System.Data.DataColumn columntbuCodeCollabo;
            
            private global::System.Data.DataColumn columntbuCodeExpComptSign;
            
            private global::System.Data.DataColumn columntbuCodeGroupe;
            
            private global::System.Data.DataColumn columntbuCodeMillesime;
            
            private global::System.Data.DataColumn columntbuCodeMission;
            
            private global::System.Data.DataColumn columntbuCodeProduit;
            
            private global::System.Data.DataColumn columntbuCodeRespDossier;
            
            private global::System.Data.DataColumn columntbuLibelleCollabo;
            
            private global::System.Data.DataColumn columntbuLibelleExpComptSign;
            
            private global::System.Data.DataColumn columntbuLibelleGroupe;
            
            private global::System.Data.DataColumn columntbuLibelleMission;
            
            private global::System.Data.DataColumn columntbuLibelleMissionMillesime;
            
            private global::System.Data.DataColumn columntbuLibelleOrigData01;
            
            private global::System.Data.DataColumn columntbuLibelleOrigData02;
            
            private global::System.Data.DataColumn columntbuLibelleProduit;
            
            private global::System.Data.DataColumn columntbuLibelleReduitOrigData01;
            
            private global::System.Data.DataColumn columntbuLibelleReduitOrigData02;
            
            private global::System.Data.DataColumn columntbuLibelleRespDossier;
            
            private global::System.Data.DataColumn columntbuNoEnregMission;
            
            private global::System.Data.DataColumn columntbuOrderByOrigData01;
            
            private global::System.Data.DataColumn columntbuOrderByOrigData02;
            
            private global::System.Data.DataColumn columntbuOrigData;
            
            private global::System.Data.DataColumn columntbuTotalGenDureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbuTotalGenEcartPrixVentePrixRevientColl;
            
            private global::System.Data.DataColumn columntbuTotalGenEcartPrixVentePrixRevientDosColl;
            
            private global::System.Data.DataColumn columntbuTotalGenEcartPrixVentePrixRevientMisAct01;
            
            private global::System.Data.DataColumn columntbuTotalGenHeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbuTotalGenHourMinChaineColl;
            
            private global::System.Data.DataColumn columntbuTotalGenHourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbuTotalGenHourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbuTotalGenHourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbuTotalGenPrixRevientColl;
            
            private global::System.Data.DataColumn columntbuTotalGenPrixRevientDosColl;
            
            private global::System.Data.DataColumn columntbuTotalGenPrixRevientMisAct01;
            
            private global::System.Data.DataColumn columntbuTotalGenPrixVenteColl;
            
            private global::System.Data.DataColumn columntbuTotalGenPrixVenteDosColl;
            
            private global::System.Data.DataColumn columntbuTotalGenPrixVenteMisAct01;
            
            private global::System.Data.DataColumn columntbuTrim01DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbuTrim01HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbuTrim01HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbuTrim01HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbuTrim01HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbuTrim01HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbuTrim02DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbuTrim02HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbuTrim02HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbuTrim02HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbuTrim02HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbuTrim02HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbuTrim03DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbuTrim03HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbuTrim03HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbuTrim03HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbuTrim03HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbuTrim03HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbuTrim04DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbuTrim04HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbuTrim04HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbuTrim04HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbuTrim04HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbuTrim04HourMinChaineTotGen;
        }
        public partial class TempBudgAct05DataTable : global::System.Data.TypedTableBase<TempBudgAct05Row> {
            
            private global::System.Data.DataColumn columntbuCodeApplication;
            
            private global::System.Data.DataColumn columntbuCodeDossier;
            
            private global::System.Data.DataColumn columntbuCodeEntite;
            
            private global::System.Data.DataColumn columntbuDateDebFrm;
            
            private global::System.Data.DataColumn columntbuDateFinFrm;
            
            private global::System.Data.DataColumn columntbuLibelleDossier;
            
            private global::System.Data.DataColumn columntbuLibelleEntite;
            
            private global::System.Data.DataColumn columntbuNoEnreg;
            
            private global::System.Data.DataColumn columntbuNoPoste;
            
            private global::System.Data.DataColumn columntbuTotalGenEcartPrixVentePrixRevientTotGen;
            
            private global::System.Data.DataColumn columntbuTotalGenEcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbuTotalGenHourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbuTotalGenPrixRevientTotGen;
            
            private global::System.Data.DataColumn columntbuTotalGenPrixRevientTotal;
            
            private global::System.Data.DataColumn columntbuTotalGenPrixVenteTotGen;
            
            private global::System.Data.DataColumn columntbuTotalGenPrixVenteTotal;
            
            private global::System.Data.DataColumn columntbuTrim01Annee;
            
            private global::System.Data.DataColumn columntbuTrim01EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbuTrim01HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbuTrim01Nom;
            
            private global::System.Data.DataColumn columntbuTrim01PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbuTrim01PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbuTrim02Annee;
            
            private global::System.Data.DataColumn columntbuTrim02EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbuTrim02HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbuTrim02Nom;
            
            private global::System.Data.DataColumn columntbuTrim02PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbuTrim02PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbuTrim03Annee;
            
            private global::System.Data.DataColumn columntbuTrim03EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbuTrim03HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbuTrim03Nom;
            
            private global::System.Data.DataColumn columntbuTrim03PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbuTrim03PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbuTrim04Annee;
            
            private global::System.Data.DataColumn columntbuTrim04EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbuTrim04HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbuTrim04Nom;
            
            private global::System.Data.DataColumn columntbuTrim04PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbuTrim04PrixVenteTotal;
        }
    }
}
