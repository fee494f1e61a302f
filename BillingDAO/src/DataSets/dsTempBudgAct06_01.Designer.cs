namespace BillingDAO.DataSets {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsTempBudgAct06_01 : global::System.Data.DataSet {
        public partial class viewTempBudgAct06_01DataTable : global::System.Data.TypedTableBase<viewTempBudgAct06_01Row> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public viewTempBudgAct06_01Row AddviewTempBudgAct06_01Row(string tbdNoPoste, int tbdNoEnreg, string tbdCodeApplication, string tbdCodeEntite, string tbdCodeDossier, string tbdLibelleEntite, string tbdLibelleDossier, string tbdAn01HourMinChaineTotal, string tbdAn02HourMinChaineTotal, string tbdAn03HourMinChaineTotal, string tbdTotalGenHourMinChaineTotal, string tbdAn01Nom, string tbdAn02Nom, string tbdAn03Nom, System.DateTime tbdDateDebFrm, System.DateTime tbdDateFinFrm, string tgfAn01HourMinChaineNiv00, string tgfAn02HourMinChaineNiv00, string tgfAn03HourMinChaineNiv00, string tgfTotalGenHourMinChaineNiv00, string tgfAn01HourMinChaineNiv01, string tgfAn02HourMinChaineNiv01, string tgfAn03HourMinChaineNiv01, string tgfTotalGenHourMinChaineNiv01, string tgfAn01HourMinChaineNiv02, string tgfAn02HourMinChaineNiv02, string tgfAn03HourMinChaineNiv02, string tgfTotalGenHourMinChaineNiv02, string tgfAn01HourMinChaineNiv03, string tgfAn02HourMinChaineNiv03, string tgfAn03HourMinChaineNiv03, string tgfTotalGenHourMinChaineNiv03, string tgfAn01HourMinChaineNiv04, string tgfAn02HourMinChaineNiv04, string tgfAn03HourMinChaineNiv04, string tgfTotalGenHourMinChaineNiv04, string tgfAn01HourMinChaineNiv05, string tgfAn02HourMinChaineNiv05, string tgfAn03HourMinChaineNiv05, string tgfTotalGenHourMinChaineNiv05, string tgfAn01HourMinChaineNiv06, string tgfAn02HourMinChaineNiv06, string tgfAn03HourMinChaineNiv06, string tgfTotalGenHourMinChaineNiv06, float tgfAn01PrixVenteTotalNiv00, float tgfAn02PrixVenteTotalNiv00, float tgfAn03PrixVenteTotalNiv00, float tgfTotalGenPrixVenteNiv00, float tgfAn01PrixVenteTotalNiv01, float tgfAn02PrixVenteTotalNiv01, float tgfAn03PrixVenteTotalNiv01, float tgfTotalGenPrixVenteNiv01, float tgfAn01PrixVenteTotalNiv02, float tgfAn02PrixVenteTotalNiv02, float tgfAn03PrixVenteTotalNiv02, float tgfTotalGenPrixVenteNiv02, float tgfAn01PrixVenteTotalNiv03, float tgfAn02PrixVenteTotalNiv03, float tgfAn03PrixVenteTotalNiv03, float tgfTotalGenPrixVenteNiv03, float tgfAn01PrixVenteTotalNiv04, float tgfAn02PrixVenteTotalNiv04, float tgfAn03PrixVenteTotalNiv04, float tgfTotalGenPrixVenteNiv04, float tgfAn01PrixVenteTotalNiv05, float tgfAn02PrixVenteTotalNiv05, float tgfAn03PrixVenteTotalNiv05, float tgfTotalGenPrixVenteNiv05, float tgfAn01PrixVenteTotalNiv06, float tgfAn02PrixVenteTotalNiv06, float tgfAn03PrixVenteTotalNiv06, float tgfTotalGenPrixVenteNiv06, string tgtLibelleRuptureNiv03, string tgtLibelleRuptureNiv04, string tgtLibelleRuptureNiv05, string tgtLibelleRuptureNiv06, string tgtLibelleRuptureNiv07, string tgtLibelleRuptureNiv08, string tgtLibelleCodeRuptureNiv03, string tgtLibelleCodeRuptureNiv04, string tgtLibelleCodeRuptureNiv05, string tgtLibelleCodeRuptureNiv06, string tgtLibelleCodeRuptureNiv07, string tgtLibelleCodeRuptureNiv08, string tgfEcartAn01An02HourMinChaineNiv00, string tgfEcartAn02An03HourMinChaineNiv00, string tgfEcartAn01An02HourMinChaineNiv01, string tgfEcartAn02An03HourMinChaineNiv01, string tgfEcartAn01An02HourMinChaineNiv02, string tgfEcartAn02An03HourMinChaineNiv02, string tgfEcartAn01An02HourMinChaineNiv03, string tgfEcartAn02An03HourMinChaineNiv03, string tgfEcartAn01An02HourMinChaineNiv04, string tgfEcartAn02An03HourMinChaineNiv04, string tgfEcartAn01An02HourMinChaineNiv05, string tgfEcartAn02An03HourMinChaineNiv05, string tgfEcartAn01An02HourMinChaineNiv06, string tgfEcartAn02An03HourMinChaineNiv06, string tgfEcartAn01An02HourMinChaineNiv07, string tgfEcartAn02An03HourMinChaineNiv07, string tgfEcartAn01An02HourMinChaineNiv08, string tgfEcartAn02An03HourMinChaineNiv08, float tgfEcartAn01An02PrixVenteTotalNiv00, float tgfEcartAn02An03PrixVenteTotalNiv00, float tgfEcartAn01An02PrixVenteTotalNiv01, float tgfEcartAn02An03PrixVenteTotalNiv01, float tgfEcartAn01An02PrixVenteTotalNiv02, float tgfEcartAn02An03PrixVenteTotalNiv02, float tgfEcartAn01An02PrixVenteTotalNiv03, float tgfEcartAn02An03PrixVenteTotalNiv03, float tgfEcartAn01An02PrixVenteTotalNiv04, float tgfEcartAn02An03PrixVenteTotalNiv04, float tgfEcartAn01An02PrixVenteTotalNiv05, float tgfEcartAn02An03PrixVenteTotalNiv05, float tgfEcartAn01An02PrixVenteTotalNiv06, float tgfEcartAn02An03PrixVenteTotalNiv06, float tgfEcartAn01An02PrixVenteTotalNiv07, float tgfEcartAn02An03PrixVenteTotalNiv07, float tgfEcartAn01An02PrixVenteTotalNiv08, float tgfEcartAn02An03PrixVenteTotalNiv08, float tgfEcartPcentAn01An02DureeMinutesTotalNiv00, float tgfEcartPcentAn02An03DureeMinutesTotalNiv00, float tgfEcartPcentAn01An02DureeMinutesTotalNiv01, float tgfEcartPcentAn02An03DureeMinutesTotalNiv01, float tgfEcartPcentAn01An02DureeMinutesTotalNiv02, float tgfEcartPcentAn02An03DureeMinutesTotalNiv02, float tgfEcartPcentAn01An02DureeMinutesTotalNiv03, float tgfEcartPcentAn02An03DureeMinutesTotalNiv03, float tgfEcartPcentAn01An02DureeMinutesTotalNiv04, float tgfEcartPcentAn02An03DureeMinutesTotalNiv04, float tgfEcartPcentAn01An02DureeMinutesTotalNiv05, float tgfEcartPcentAn02An03DureeMinutesTotalNiv05, float tgfEcartPcentAn01An02DureeMinutesTotalNiv06, float tgfEcartPcentAn02An03DureeMinutesTotalNiv06, float tgfEcartPcentAn01An02DureeMinutesTotalNiv07, float tgfEcartPcentAn02An03DureeMinutesTotalNiv07, float tgfEcartPcentAn01An02DureeMinutesTotalNiv08, float tgfEcartPcentAn02An03DureeMinutesTotalNiv08, float tgfEcartPcentAn01An02PrixVenteTotalNiv00, float tgfEcartPcentAn02An03PrixVenteTotalNiv00, float tgfEcartPcentAn01An02PrixVenteTotalNiv01, float tgfEcartPcentAn02An03PrixVenteTotalNiv01, float tgfEcartPcentAn01An02PrixVenteTotalNiv02, float tgfEcartPcentAn02An03PrixVenteTotalNiv02, float tgfEcartPcentAn01An02PrixVenteTotalNiv03, float tgfEcartPcentAn02An03PrixVenteTotalNiv03, float tgfEcartPcentAn01An02PrixVenteTotalNiv04, float tgfEcartPcentAn02An03PrixVenteTotalNiv04, float tgfEcartPcentAn01An02PrixVenteTotalNiv05, float tgfEcartPcentAn02An03PrixVenteTotalNiv05, float tgfEcartPcentAn01An02PrixVenteTotalNiv06, float tgfEcartPcentAn02An03PrixVenteTotalNiv06, float tgfEcartPcentAn01An02PrixVenteTotalNiv07, float tgfEcartPcentAn02An03PrixVenteTotalNiv07, float tgfEcartPcentAn01An02PrixVenteTotalNiv08, float tgfEcartPcentAn02An03PrixVenteTotalNiv08) {
                dsTempBudgAct06_01.viewTempBudgAct06_01Row rowviewTempBudgAct06_01Row = ((dsTempBudgAct06_01.viewTempBudgAct06_01Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        tbdNoPoste,
                        tbdNoEnreg,
                        tbdCodeApplication,
                        tbdCodeEntite,
                        tbdCodeDossier,
                        tbdLibelleEntite,
                        tbdLibelleDossier,
                        tbdAn01HourMinChaineTotal,
                        tbdAn02HourMinChaineTotal,
                        tbdAn03HourMinChaineTotal,
                        tbdTotalGenHourMinChaineTotal,
                        tbdAn01Nom,
                        tbdAn02Nom,
                        tbdAn03Nom,
                        tbdDateDebFrm,
                        tbdDateFinFrm,
                        tgfAn01HourMinChaineNiv00,
                        tgfAn02HourMinChaineNiv00,
                        tgfAn03HourMinChaineNiv00,
                        tgfTotalGenHourMinChaineNiv00,
                        tgfAn01HourMinChaineNiv01,
                        tgfAn02HourMinChaineNiv01,
                        tgfAn03HourMinChaineNiv01,
                        tgfTotalGenHourMinChaineNiv01,
                        tgfAn01HourMinChaineNiv02,
                        tgfAn02HourMinChaineNiv02,
                        tgfAn03HourMinChaineNiv02,
                        tgfTotalGenHourMinChaineNiv02,
                        tgfAn01HourMinChaineNiv03,
                        tgfAn02HourMinChaineNiv03,
                        tgfAn03HourMinChaineNiv03,
                        tgfTotalGenHourMinChaineNiv03,
                        tgfAn01HourMinChaineNiv04,
                        tgfAn02HourMinChaineNiv04,
                        tgfAn03HourMinChaineNiv04,
                        tgfTotalGenHourMinChaineNiv04,
                        tgfAn01HourMinChaineNiv05,
                        tgfAn02HourMinChaineNiv05,
                        tgfAn03HourMinChaineNiv05,
                        tgfTotalGenHourMinChaineNiv05,
                        tgfAn01HourMinChaineNiv06,
                        tgfAn02HourMinChaineNiv06,
                        tgfAn03HourMinChaineNiv06,
                        tgfTotalGenHourMinChaineNiv06,
                        tgfAn01PrixVenteTotalNiv00,
                        tgfAn02PrixVenteTotalNiv00,
                        tgfAn03PrixVenteTotalNiv00,
                        tgfTotalGenPrixVenteNiv00,
                        tgfAn01PrixVenteTotalNiv01,
                        tgfAn02PrixVenteTotalNiv01,
                        tgfAn03PrixVenteTotalNiv01,
                        tgfTotalGenPrixVenteNiv01,
                        tgfAn01PrixVenteTotalNiv02,
                        tgfAn02PrixVenteTotalNiv02,
                        tgfAn03PrixVenteTotalNiv02,
                        tgfTotalGenPrixVenteNiv02,
                        tgfAn01PrixVenteTotalNiv03,
                        tgfAn02PrixVenteTotalNiv03,
                        tgfAn03PrixVenteTotalNiv03,
                        tgfTotalGenPrixVenteNiv03,
                        tgfAn01PrixVenteTotalNiv04,
                        tgfAn02PrixVenteTotalNiv04,
                        tgfAn03PrixVenteTotalNiv04,
                        tgfTotalGenPrixVenteNiv04,
                        tgfAn01PrixVenteTotalNiv05,
                        tgfAn02PrixVenteTotalNiv05,
                        tgfAn03PrixVenteTotalNiv05,
                        tgfTotalGenPrixVenteNiv05,
                        tgfAn01PrixVenteTotalNiv06,
                        tgfAn02PrixVenteTotalNiv06,
                        tgfAn03PrixVenteTotalNiv06,
                        tgfTotalGenPrixVenteNiv06,
                        tgtLibelleRuptureNiv03,
                        tgtLibelleRuptureNiv04,
                        tgtLibelleRuptureNiv05,
                        tgtLibelleRuptureNiv06,
                        tgtLibelleRuptureNiv07,
                        tgtLibelleRuptureNiv08,
                        tgtLibelleCodeRuptureNiv03,
                        tgtLibelleCodeRuptureNiv04,
                        tgtLibelleCodeRuptureNiv05,
                        tgtLibelleCodeRuptureNiv06,
                        tgtLibelleCodeRuptureNiv07,
                        tgtLibelleCodeRuptureNiv08,
                        tgfEcartAn01An02HourMinChaineNiv00,
                        tgfEcartAn02An03HourMinChaineNiv00,
                        tgfEcartAn01An02HourMinChaineNiv01,
                        tgfEcartAn02An03HourMinChaineNiv01,
                        tgfEcartAn01An02HourMinChaineNiv02,
                        tgfEcartAn02An03HourMinChaineNiv02,
                        tgfEcartAn01An02HourMinChaineNiv03,
                        tgfEcartAn02An03HourMinChaineNiv03,
                        tgfEcartAn01An02HourMinChaineNiv04,
                        tgfEcartAn02An03HourMinChaineNiv04,
                        tgfEcartAn01An02HourMinChaineNiv05,
                        tgfEcartAn02An03HourMinChaineNiv05,
                        tgfEcartAn01An02HourMinChaineNiv06,
                        tgfEcartAn02An03HourMinChaineNiv06,
                        tgfEcartAn01An02HourMinChaineNiv07,
                        tgfEcartAn02An03HourMinChaineNiv07,
                        tgfEcartAn01An02HourMinChaineNiv08,
                        tgfEcartAn02An03HourMinChaineNiv08,
                        tgfEcartAn01An02PrixVenteTotalNiv00,
                        tgfEcartAn02An03PrixVenteTotalNiv00,
                        tgfEcartAn01An02PrixVenteTotalNiv01,
                        tgfEcartAn02An03PrixVenteTotalNiv01,
                        tgfEcartAn01An02PrixVenteTotalNiv02,
                        tgfEcartAn02An03PrixVenteTotalNiv02,
                        tgfEcartAn01An02PrixVenteTotalNiv03,
                        tgfEcartAn02An03PrixVenteTotalNiv03,
                        tgfEcartAn01An02PrixVenteTotalNiv04,
                        tgfEcartAn02An03PrixVenteTotalNiv04,
                        tgfEcartAn01An02PrixVenteTotalNiv05,
                        tgfEcartAn02An03PrixVenteTotalNiv05,
                        tgfEcartAn01An02PrixVenteTotalNiv06,
                        tgfEcartAn02An03PrixVenteTotalNiv06,
                        tgfEcartAn01An02PrixVenteTotalNiv07,
                        tgfEcartAn02An03PrixVenteTotalNiv07,
                        tgfEcartAn01An02PrixVenteTotalNiv08,
                        tgfEcartAn02An03PrixVenteTotalNiv08,
                        tgfEcartPcentAn01An02DureeMinutesTotalNiv00,
                        tgfEcartPcentAn02An03DureeMinutesTotalNiv00,
                        tgfEcartPcentAn01An02DureeMinutesTotalNiv01,
                        tgfEcartPcentAn02An03DureeMinutesTotalNiv01,
                        tgfEcartPcentAn01An02DureeMinutesTotalNiv02,
                        tgfEcartPcentAn02An03DureeMinutesTotalNiv02,
                        tgfEcartPcentAn01An02DureeMinutesTotalNiv03,
                        tgfEcartPcentAn02An03DureeMinutesTotalNiv03,
                        tgfEcartPcentAn01An02DureeMinutesTotalNiv04,
                        tgfEcartPcentAn02An03DureeMinutesTotalNiv04,
                        tgfEcartPcentAn01An02DureeMinutesTotalNiv05,
                        tgfEcartPcentAn02An03DureeMinutesTotalNiv05,
                        tgfEcartPcentAn01An02DureeMinutesTotalNiv06,
                        tgfEcartPcentAn02An03DureeMinutesTotalNiv06,
                        tgfEcartPcentAn01An02DureeMinutesTotalNiv07,
                        tgfEcartPcentAn02An03DureeMinutesTotalNiv07,
                        tgfEcartPcentAn01An02DureeMinutesTotalNiv08,
                        tgfEcartPcentAn02An03DureeMinutesTotalNiv08,
                        tgfEcartPcentAn01An02PrixVenteTotalNiv00,
                        tgfEcartPcentAn02An03PrixVenteTotalNiv00,
                        tgfEcartPcentAn01An02PrixVenteTotalNiv01,
                        tgfEcartPcentAn02An03PrixVenteTotalNiv01,
                        tgfEcartPcentAn01An02PrixVenteTotalNiv02,
                        tgfEcartPcentAn02An03PrixVenteTotalNiv02,
                        tgfEcartPcentAn01An02PrixVenteTotalNiv03,
                        tgfEcartPcentAn02An03PrixVenteTotalNiv03,
                        tgfEcartPcentAn01An02PrixVenteTotalNiv04,
                        tgfEcartPcentAn02An03PrixVenteTotalNiv04,
                        tgfEcartPcentAn01An02PrixVenteTotalNiv05,
                        tgfEcartPcentAn02An03PrixVenteTotalNiv05,
                        tgfEcartPcentAn01An02PrixVenteTotalNiv06,
                        tgfEcartPcentAn02An03PrixVenteTotalNiv06,
                        tgfEcartPcentAn01An02PrixVenteTotalNiv07,
                        tgfEcartPcentAn02An03PrixVenteTotalNiv07,
                        tgfEcartPcentAn01An02PrixVenteTotalNiv08,
                        tgfEcartPcentAn02An03PrixVenteTotalNiv08};
                rowviewTempBudgAct06_01Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowviewTempBudgAct06_01Row);
                return rowviewTempBudgAct06_01Row;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public viewTempBudgAct06_01Row FindBytbdNoPostetbdNoEnregtbdCodeApplication(string tbdNoPoste, int tbdNoEnreg, string tbdCodeApplication) {
                return ((viewTempBudgAct06_01Row)(this.Rows.Find(new object[] {
                            tbdNoPoste,
                            tbdNoEnreg,
                            tbdCodeApplication})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                viewTempBudgAct06_01DataTable cln = ((viewTempBudgAct06_01DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new viewTempBudgAct06_01DataTable();
            }
        }
    }
}

#pragma warning restore 1591
