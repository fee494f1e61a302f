#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsTempBudgAct06_01 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class viewTempBudgAct06_01Row : global::System.Data.DataRow {
            
            private viewTempBudgAct06_01DataTable tableviewTempBudgAct06_01;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal viewTempBudgAct06_01Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableviewTempBudgAct06_01 = ((viewTempBudgAct06_01DataTable)(this.Table));
            }
        }
        public partial class viewTempBudgAct06_01DataTable : global::System.Data.TypedTableBase<viewTempBudgAct06_01Row> {
            
            private global::System.Data.DataColumn columntbdAn01HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbdAn01Nom;
            
            private global::System.Data.DataColumn columntbdAn02HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbdAn02Nom;
            
            private global::System.Data.DataColumn columntbdAn03HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbdAn03Nom;
            
            private global::System.Data.DataColumn columntbdCodeApplication;
            
            private global::System.Data.DataColumn columntbdCodeDossier;
            
            private global::System.Data.DataColumn columntbdCodeEntite;
            
            private global::System.Data.DataColumn columntbdDateDebFrm;
            
            private global::System.Data.DataColumn columntbdDateFinFrm;
            
            private global::System.Data.DataColumn columntbdLibelleDossier;
            
            private global::System.Data.DataColumn columntbdLibelleEntite;
            
            private global::System.Data.DataColumn columntbdNoEnreg;
            
            private global::System.Data.DataColumn columntbdNoPoste;
            
            private global::System.Data.DataColumn columntbdTotalGenHourMinChaineTotal;
            
            private global::System.Data.DataColumn columntgfAn01HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgfAn01HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgfAn01HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgfAn01HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgfAn01HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgfAn01HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgfAn01HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgfAn01PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgfAn01PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgfAn01PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgfAn01PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgfAn01PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgfAn01PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgfAn01PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgfAn02HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgfAn02HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgfAn02HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgfAn02HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgfAn02HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgfAn02HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgfAn02HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgfAn02PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgfAn02PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgfAn02PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgfAn02PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgfAn02PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgfAn02PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgfAn02PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgfAn03HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgfAn03HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgfAn03HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgfAn03HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgfAn03HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgfAn03HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgfAn03HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgfAn03PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgfAn03PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgfAn03PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgfAn03PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgfAn03PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgfAn03PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgfAn03PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02HourMinChaineNiv08;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgfEcartAn01An02PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03HourMinChaineNiv08;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgfEcartAn02An03PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DureeMinutesTotalNiv00;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DureeMinutesTotalNiv01;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DureeMinutesTotalNiv02;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DureeMinutesTotalNiv03;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DureeMinutesTotalNiv04;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DureeMinutesTotalNiv05;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DureeMinutesTotalNiv06;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DureeMinutesTotalNiv07;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DureeMinutesTotalNiv08;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DureeMinutesTotalNiv00;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DureeMinutesTotalNiv01;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DureeMinutesTotalNiv02;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DureeMinutesTotalNiv03;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DureeMinutesTotalNiv04;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DureeMinutesTotalNiv05;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DureeMinutesTotalNiv06;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DureeMinutesTotalNiv07;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DureeMinutesTotalNiv08;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgfTotalGenHourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgfTotalGenHourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgfTotalGenHourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgfTotalGenHourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgfTotalGenHourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgfTotalGenHourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgfTotalGenHourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgfTotalGenPrixVenteNiv00;
            
            private global::System.Data.DataColumn columntgfTotalGenPrixVenteNiv01;
            
            private global::System.Data.DataColumn columntgfTotalGenPrixVenteNiv02;
            
            private global::System.Data.DataColumn columntgfTotalGenPrixVenteNiv03;
            
            private global::System.Data.DataColumn columntgfTotalGenPrixVenteNiv04;
            
            private global::System.Data.DataColumn columntgfTotalGenPrixVenteNiv05;
            
            private global::System.Data.DataColumn columntgfTotalGenPrixVenteNiv06;
        }
        public partial class viewTempBudgAct06_01DataTable : global::System.Data.TypedTableBase<viewTempBudgAct06_01Row> {
            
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
