#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsTempBudgAct06_02 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class viewTempBudgAct06_02Row : global::System.Data.DataRow {
            
            private viewTempBudgAct06_02DataTable tableviewTempBudgAct06_02;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal viewTempBudgAct06_02Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableviewTempBudgAct06_02 = ((viewTempBudgAct06_02DataTable)(this.Table));
            }
        }
        public partial class viewTempBudgAct06_02DataTable : global::System.Data.TypedTableBase<viewTempBudgAct06_02Row> {
            
            private global::System.Data.DataColumn columntbdAn01MontantFactureTotal;
            
            private global::System.Data.DataColumn columntbdAn01Nom;
            
            private global::System.Data.DataColumn columntbdAn01PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbdAn02MontantFactureTotal;
            
            private global::System.Data.DataColumn columntbdAn02Nom;
            
            private global::System.Data.DataColumn columntbdAn02PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbdAn03MontantFactureTotal;
            
            private global::System.Data.DataColumn columntbdAn03Nom;
            
            private global::System.Data.DataColumn columntbdAn03PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbdCodeApplication;
            
            private global::System.Data.DataColumn columntbdCodeDossier;
            
            private global::System.Data.DataColumn columntbdCodeEntite;
            
            private global::System.Data.DataColumn columntbdDateDebFrm;
            
            private global::System.Data.DataColumn columntbdDateFinFrm;
            
            private global::System.Data.DataColumn columntbdLibelleDossier;
            
            private global::System.Data.DataColumn columntbdLibelleEntite;
            
            private global::System.Data.DataColumn columntbdNoEnreg;
            
            private global::System.Data.DataColumn columntbdNoPoste;
            
            private global::System.Data.DataColumn columntbdTotalGenMontantFactureTotal;
            
            private global::System.Data.DataColumn columntbdTotalGenPrixVenteTotal;
            
            private global::System.Data.DataColumn columntgfAn01DiffPrixVenteMontantFactureNiv00;
            
            private global::System.Data.DataColumn columntgfAn01DiffPrixVenteMontantFactureNiv01;
            
            private global::System.Data.DataColumn columntgfAn01DiffPrixVenteMontantFactureNiv02;
            
            private global::System.Data.DataColumn columntgfAn01DiffPrixVenteMontantFactureNiv03;
            
            private global::System.Data.DataColumn columntgfAn01DiffPrixVenteMontantFactureNiv04;
            
            private global::System.Data.DataColumn columntgfAn01DiffPrixVenteMontantFactureNiv05;
            
            private global::System.Data.DataColumn columntgfAn01DiffPrixVenteMontantFactureNiv06;
            
            private global::System.Data.DataColumn columntgfAn01DiffPrixVenteMontantFactureNiv07;
            
            private global::System.Data.DataColumn columntgfAn01DiffPrixVenteMontantFactureNiv08;
            
            private global::System.Data.DataColumn columntgfAn01MontantFactureTotalNiv00;
            
            private global::System.Data.DataColumn columntgfAn01MontantFactureTotalNiv01;
            
            private global::System.Data.DataColumn columntgfAn01MontantFactureTotalNiv02;
            
            private global::System.Data.DataColumn columntgfAn01MontantFactureTotalNiv03;
            
            private global::System.Data.DataColumn columntgfAn01MontantFactureTotalNiv04;
            
            private global::System.Data.DataColumn columntgfAn01MontantFactureTotalNiv05;
            
            private global::System.Data.DataColumn columntgfAn01MontantFactureTotalNiv06;
            
            private global::System.Data.DataColumn columntgfAn01MontantFactureTotalNiv07;
            
            private global::System.Data.DataColumn columntgfAn01MontantFactureTotalNiv08;
            
            private global::System.Data.DataColumn columntgfAn01PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgfAn01PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgfAn01PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgfAn01PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgfAn01PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgfAn01PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgfAn01PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgfAn01PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgfAn01PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgfAn02DiffPrixVenteMontantFactureNiv00;
            
            private global::System.Data.DataColumn columntgfAn02DiffPrixVenteMontantFactureNiv01;
            
            private global::System.Data.DataColumn columntgfAn02DiffPrixVenteMontantFactureNiv02;
            
            private global::System.Data.DataColumn columntgfAn02DiffPrixVenteMontantFactureNiv03;
            
            private global::System.Data.DataColumn columntgfAn02DiffPrixVenteMontantFactureNiv04;
            
            private global::System.Data.DataColumn columntgfAn02DiffPrixVenteMontantFactureNiv05;
            
            private global::System.Data.DataColumn columntgfAn02DiffPrixVenteMontantFactureNiv06;
            
            private global::System.Data.DataColumn columntgfAn02DiffPrixVenteMontantFactureNiv07;
            
            private global::System.Data.DataColumn columntgfAn02DiffPrixVenteMontantFactureNiv08;
            
            private global::System.Data.DataColumn columntgfAn02MontantFactureTotalNiv00;
            
            private global::System.Data.DataColumn columntgfAn02MontantFactureTotalNiv01;
            
            private global::System.Data.DataColumn columntgfAn02MontantFactureTotalNiv02;
            
            private global::System.Data.DataColumn columntgfAn02MontantFactureTotalNiv03;
            
            private global::System.Data.DataColumn columntgfAn02MontantFactureTotalNiv04;
            
            private global::System.Data.DataColumn columntgfAn02MontantFactureTotalNiv05;
            
            private global::System.Data.DataColumn columntgfAn02MontantFactureTotalNiv06;
            
            private global::System.Data.DataColumn columntgfAn02MontantFactureTotalNiv07;
            
            private global::System.Data.DataColumn columntgfAn02MontantFactureTotalNiv08;
            
            private global::System.Data.DataColumn columntgfAn02PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgfAn02PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgfAn02PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgfAn02PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgfAn02PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgfAn02PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgfAn02PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgfAn02PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgfAn02PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgfAn03DiffPrixVenteMontantFactureNiv00;
            
            private global::System.Data.DataColumn columntgfAn03DiffPrixVenteMontantFactureNiv01;
            
            private global::System.Data.DataColumn columntgfAn03DiffPrixVenteMontantFactureNiv02;
            
            private global::System.Data.DataColumn columntgfAn03DiffPrixVenteMontantFactureNiv03;
            
            private global::System.Data.DataColumn columntgfAn03DiffPrixVenteMontantFactureNiv04;
            
            private global::System.Data.DataColumn columntgfAn03DiffPrixVenteMontantFactureNiv05;
            
            private global::System.Data.DataColumn columntgfAn03DiffPrixVenteMontantFactureNiv06;
            
            private global::System.Data.DataColumn columntgfAn03DiffPrixVenteMontantFactureNiv07;
            
            private global::System.Data.DataColumn columntgfAn03DiffPrixVenteMontantFactureNiv08;
            
            private global::System.Data.DataColumn columntgfAn03MontantFactureTotalNiv00;
            
            private global::System.Data.DataColumn columntgfAn03MontantFactureTotalNiv01;
            
            private global::System.Data.DataColumn columntgfAn03MontantFactureTotalNiv02;
            
            private global::System.Data.DataColumn columntgfAn03MontantFactureTotalNiv03;
            
            private global::System.Data.DataColumn columntgfAn03MontantFactureTotalNiv04;
            
            private global::System.Data.DataColumn columntgfAn03MontantFactureTotalNiv05;
            
            private global::System.Data.DataColumn columntgfAn03MontantFactureTotalNiv06;
            
            private global::System.Data.DataColumn columntgfAn03MontantFactureTotalNiv07;
            
            private global::System.Data.DataColumn columntgfAn03MontantFactureTotalNiv08;
            
            private global::System.Data.DataColumn columntgfAn03PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgfAn03PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgfAn03PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgfAn03PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgfAn03PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgfAn03PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgfAn03PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgfAn03PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgfAn03PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv00;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv01;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv02;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv03;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv04;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv05;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv06;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv07;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv08;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02MontantFactureTotalNiv00;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02MontantFactureTotalNiv01;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02MontantFactureTotalNiv02;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02MontantFactureTotalNiv03;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02MontantFactureTotalNiv04;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02MontantFactureTotalNiv05;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02MontantFactureTotalNiv06;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02MontantFactureTotalNiv07;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02MontantFactureTotalNiv08;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn01An02PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv00;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv01;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv02;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv03;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv04;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv05;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv06;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv07;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv08;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03MontantFactureTotalNiv00;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03MontantFactureTotalNiv01;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03MontantFactureTotalNiv02;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03MontantFactureTotalNiv03;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03MontantFactureTotalNiv04;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03MontantFactureTotalNiv05;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03MontantFactureTotalNiv06;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03MontantFactureTotalNiv07;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03MontantFactureTotalNiv08;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgfEcartPcentAn02An03PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgfTotalGenMontantFactureNiv00;
            
            private global::System.Data.DataColumn columntgfTotalGenMontantFactureNiv01;
            
            private global::System.Data.DataColumn columntgfTotalGenMontantFactureNiv02;
            
            private global::System.Data.DataColumn columntgfTotalGenMontantFactureNiv03;
            
            private global::System.Data.DataColumn columntgfTotalGenMontantFactureNiv04;
            
            private global::System.Data.DataColumn columntgfTotalGenMontantFactureNiv05;
            
            private global::System.Data.DataColumn columntgfTotalGenMontantFactureNiv06;
            
            private global::System.Data.DataColumn columntgfTotalGenMontantFactureNiv07;
            
            private global::System.Data.DataColumn columntgfTotalGenMontantFactureNiv08;
            
            private global::System.Data.DataColumn columntgfTotalGenPrixVenteNiv00;
            
            private global::System.Data.DataColumn columntgfTotalGenPrixVenteNiv01;
            
            private global::System.Data.DataColumn columntgfTotalGenPrixVenteNiv02;
            
            private global::System.Data.DataColumn columntgfTotalGenPrixVenteNiv03;
            
            private global::System.Data.DataColumn columntgfTotalGenPrixVenteNiv04;
            
            private global::System.Data.DataColumn columntgfTotalGenPrixVenteNiv05;
            
            private global::System.Data.DataColumn columntgfTotalGenPrixVenteNiv06;
            
            private global::System.Data.DataColumn columntgfTotalGenPrixVenteNiv07;
            
            private global::System.Data.DataColumn columntgfTotalGenPrixVenteNiv08;
        }
        public partial class viewTempBudgAct06_02DataTable : global::System.Data.TypedTableBase<viewTempBudgAct06_02Row> {
            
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
