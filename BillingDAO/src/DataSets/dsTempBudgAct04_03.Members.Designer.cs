#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsTempBudgAct04_03 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class viewTempBudgAct04_03Row : global::System.Data.DataRow {
            
            private viewTempBudgAct04_03DataTable tableviewTempBudgAct04_03;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal viewTempBudgAct04_03Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableviewTempBudgAct04_03 = ((viewTempBudgAct04_03DataTable)(this.Table));
            }
        }
        public partial class viewTempBudgAct04_03DataTable : global::System.Data.TypedTableBase<viewTempBudgAct04_03Row> {
            
            private global::System.Data.DataColumn columntbqCodeApplication;
            
            private global::System.Data.DataColumn columntbqCodeDossier;
            
            private global::System.Data.DataColumn columntbqCodeEntite;
            
            private global::System.Data.DataColumn columntbqDateDebFrm;
            
            private global::System.Data.DataColumn columntbqDateFinFrm;
            
            private global::System.Data.DataColumn columntbqLibelleDossier;
            
            private global::System.Data.DataColumn columntbqLibelleEntite;
            
            private global::System.Data.DataColumn columntbqMois01Annee;
            
            private global::System.Data.DataColumn columntbqMois01HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois01Nom;
            
            private global::System.Data.DataColumn columntbqMois02Annee;
            
            private global::System.Data.DataColumn columntbqMois02HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois02Nom;
            
            private global::System.Data.DataColumn columntbqMois03Annee;
            
            private global::System.Data.DataColumn columntbqMois03HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois03Nom;
            
            private global::System.Data.DataColumn columntbqNoEnreg;
            
            private global::System.Data.DataColumn columntbqNoPoste;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv00;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv01;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv02;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv03;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv04;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv05;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv07;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv08;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv00;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv01;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv02;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv03;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv04;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv05;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv07;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv00;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv01;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv02;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv03;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv04;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv05;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv07;
            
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
