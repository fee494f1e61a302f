#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsTempBudgAct05_01 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class viewTempBudgAct05_01Row : global::System.Data.DataRow {
            
            private viewTempBudgAct05_01DataTable tableviewTempBudgAct05_01;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal viewTempBudgAct05_01Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableviewTempBudgAct05_01 = ((viewTempBudgAct05_01DataTable)(this.Table));
            }
        }
        public partial class viewTempBudgAct05_01DataTable : global::System.Data.TypedTableBase<viewTempBudgAct05_01Row> {
            
            private global::System.Data.DataColumn columntggTotalGenEcartPrixVentePrixRevientNiv08;
            
            private global::System.Data.DataColumn columntggTrim01EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntggTrim01EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntggTrim01EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntggTrim01EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntggTrim01EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntggTrim01HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntggTrim01HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntggTrim01HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntggTrim01HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntggTrim01PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntggTrim01PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntggTrim01PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntggTrim01PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntggTrim01PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntggTrim01PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntggTrim01PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntggTrim01PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntggTrim02EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntggTrim02EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntggTrim02EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntggTrim02EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntggTrim02EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntggTrim02HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntggTrim02HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntggTrim02HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntggTrim02HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntggTrim02PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntggTrim02PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntggTrim02PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntggTrim02PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntggTrim02PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntggTrim02PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntggTrim02PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntggTrim02PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntggTrim03EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntggTrim03EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntggTrim03EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntggTrim03EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntggTrim03EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntggTrim03HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntggTrim03HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntggTrim03HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntggTrim03HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntggTrim03PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntggTrim03PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntggTrim03PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntggTrim03PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntggTrim03PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntggTrim03PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntggTrim03PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntggTrim03PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntggTrim04EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntggTrim04EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntggTrim04EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntggTrim04EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntggTrim04EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntggTrim04HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntggTrim04HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntggTrim04HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntggTrim04HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntggTrim04PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntggTrim04PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntggTrim04PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntggTrim04PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntggTrim04PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntggTrim04PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntggTrim04PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntggTrim04PrixVenteTotalNiv07;
        }
        public partial class viewTempBudgAct05_01DataTable : global::System.Data.TypedTableBase<viewTempBudgAct05_01Row> {
            
            private global::System.Data.DataColumn columntbuCodeApplication;
            
            private global::System.Data.DataColumn columntbuCodeDossier;
            
            private global::System.Data.DataColumn columntbuCodeEntite;
            
            private global::System.Data.DataColumn columntbuDateDebFrm;
            
            private global::System.Data.DataColumn columntbuDateFinFrm;
            
            private global::System.Data.DataColumn columntbuLibelleDossier;
            
            private global::System.Data.DataColumn columntbuLibelleEntite;
            
            private global::System.Data.DataColumn columntbuNoEnreg;
            
            private global::System.Data.DataColumn columntbuNoPoste;
            
            private global::System.Data.DataColumn columntbuTrim01Annee;
            
            private global::System.Data.DataColumn columntbuTrim01HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbuTrim01Nom;
            
            private global::System.Data.DataColumn columntbuTrim02Annee;
            
            private global::System.Data.DataColumn columntbuTrim02HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbuTrim02Nom;
            
            private global::System.Data.DataColumn columntbuTrim03Annee;
            
            private global::System.Data.DataColumn columntbuTrim03HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbuTrim03Nom;
            
            private global::System.Data.DataColumn columntbuTrim04Annee;
            
            private global::System.Data.DataColumn columntbuTrim04HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbuTrim04Nom;
            
            private global::System.Data.DataColumn columntggTotalGenEcartPrixVentePrixRevientNiv00;
            
            private global::System.Data.DataColumn columntggTotalGenEcartPrixVentePrixRevientNiv01;
            
            private global::System.Data.DataColumn columntggTotalGenEcartPrixVentePrixRevientNiv02;
            
            private global::System.Data.DataColumn columntggTotalGenEcartPrixVentePrixRevientNiv03;
            
            private global::System.Data.DataColumn columntggTotalGenEcartPrixVentePrixRevientNiv04;
            
            private global::System.Data.DataColumn columntggTotalGenEcartPrixVentePrixRevientNiv05;
            
            private global::System.Data.DataColumn columntggTotalGenEcartPrixVentePrixRevientNiv06;
            
            private global::System.Data.DataColumn columntggTotalGenEcartPrixVentePrixRevientNiv07;
            
            private global::System.Data.DataColumn columntggTotalGenHourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntggTotalGenHourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntggTotalGenHourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntggTotalGenHourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntggTotalGenHourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntggTotalGenHourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntggTotalGenHourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntggTotalGenHourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntggTotalGenPrixRevientNiv00;
            
            private global::System.Data.DataColumn columntggTotalGenPrixRevientNiv01;
            
            private global::System.Data.DataColumn columntggTotalGenPrixRevientNiv02;
            
            private global::System.Data.DataColumn columntggTotalGenPrixRevientNiv03;
            
            private global::System.Data.DataColumn columntggTotalGenPrixRevientNiv04;
            
            private global::System.Data.DataColumn columntggTotalGenPrixRevientNiv05;
            
            private global::System.Data.DataColumn columntggTotalGenPrixRevientNiv06;
            
            private global::System.Data.DataColumn columntggTotalGenPrixRevientNiv07;
            
            private global::System.Data.DataColumn columntggTotalGenPrixVenteNiv00;
            
            private global::System.Data.DataColumn columntggTotalGenPrixVenteNiv01;
            
            private global::System.Data.DataColumn columntggTotalGenPrixVenteNiv02;
            
            private global::System.Data.DataColumn columntggTotalGenPrixVenteNiv03;
            
            private global::System.Data.DataColumn columntggTotalGenPrixVenteNiv04;
            
            private global::System.Data.DataColumn columntggTotalGenPrixVenteNiv05;
            
            private global::System.Data.DataColumn columntggTotalGenPrixVenteNiv06;
            
            private global::System.Data.DataColumn columntggTotalGenPrixVenteNiv07;
            
            private global::System.Data.DataColumn columntggTrim01EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntggTrim01EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntggTrim01EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntggTrim01EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntggTrim01HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntggTrim01HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntggTrim01HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntggTrim01HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntggTrim01PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntggTrim01PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntggTrim01PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntggTrim01PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntggTrim01PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntggTrim01PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntggTrim01PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntggTrim01PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntggTrim02EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntggTrim02EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntggTrim02EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntggTrim02EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntggTrim02HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntggTrim02HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntggTrim02HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntggTrim02HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntggTrim02PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntggTrim02PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntggTrim02PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntggTrim02PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntggTrim02PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntggTrim02PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntggTrim02PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntggTrim02PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntggTrim03EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntggTrim03EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntggTrim03EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntggTrim03EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntggTrim03HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntggTrim03HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntggTrim03HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntggTrim03HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntggTrim03PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntggTrim03PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntggTrim03PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntggTrim03PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntggTrim03PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntggTrim03PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntggTrim03PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntggTrim03PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntggTrim04EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntggTrim04EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntggTrim04EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntggTrim04EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntggTrim04HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntggTrim04HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntggTrim04HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntggTrim04HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntggTrim04PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntggTrim04PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntggTrim04PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntggTrim04PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntggTrim04PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntggTrim04PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntggTrim04PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntggTrim04PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv03;
            
            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv04;
            
            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv05;
            
            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv06;
            
            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv07;
            
            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv08;
            
            private global::System.Data.DataColumn columntgtLibelleRuptureNiv03;
            
            private global::System.Data.DataColumn columntgtLibelleRuptureNiv04;
            
            private global::System.Data.DataColumn columntgtLibelleRuptureNiv05;
            
            private global::System.Data.DataColumn columntgtLibelleRuptureNiv06;
            
            private global::System.Data.DataColumn columntgtLibelleRuptureNiv07;
            
            private global::System.Data.DataColumn columntgtLibelleRuptureNiv08;
        }
    }
}
