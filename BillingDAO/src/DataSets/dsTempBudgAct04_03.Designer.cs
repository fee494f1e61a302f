namespace BillingDAO.DataSets
{


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsTempBudgAct04_03 : global::System.Data.DataSet
    {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class viewTempBudgAct04_03DataTable : global::System.Data.TypedTableBase<viewTempBudgAct04_03Row>
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public viewTempBudgAct04_03Row AddviewTempBudgAct04_03Row(string tbqNoPoste, int tbqNoEnreg, string tbqCodeApplication, string tbqCodeEntite, string tbqCodeDossier, string tbqLibelleEntite, string tbqLibelleDossier, System.DateTime tbqDateDebFrm, System.DateTime tbqDateFinFrm, string tbqMois01HourMinChaineTotal, string tbqMois02HourMinChaineTotal, string tbqMois03HourMinChaineTotal, string tbqMois01Nom, string tbqMois01Annee, string tbqMois02Nom, string tbqMois02Annee, string tbqMois03Nom, string tbqMois03Annee, string tgtLibelleRuptureNiv03, string tgtLibelleRuptureNiv04, string tgtLibelleRuptureNiv05, string tgtLibelleRuptureNiv06, string tgtLibelleRuptureNiv07, string tgtLibelleRuptureNiv08, string tgtLibelleCodeRuptureNiv03, string tgtLibelleCodeRuptureNiv04, string tgtLibelleCodeRuptureNiv05, string tgtLibelleCodeRuptureNiv06, string tgtLibelleCodeRuptureNiv07, string tgtLibelleCodeRuptureNiv08, string tgaMois01HourMinChaineNiv00, string tgaMois02HourMinChaineNiv00, string tgaMois03HourMinChaineNiv00, string tgaTotalGenHourMinChaineNiv00, string tgaMois01HourMinChaineNiv01, string tgaMois02HourMinChaineNiv01, string tgaMois03HourMinChaineNiv01, string tgaTotalGenHourMinChaineNiv01, string tgaMois01HourMinChaineNiv02, string tgaMois02HourMinChaineNiv02, string tgaMois03HourMinChaineNiv02, string tgaTotalGenHourMinChaineNiv02, string tgaMois01HourMinChaineNiv03, string tgaMois02HourMinChaineNiv03, string tgaMois03HourMinChaineNiv03, string tgaTotalGenHourMinChaineNiv03, string tgaMois01HourMinChaineNiv04, string tgaMois02HourMinChaineNiv04, string tgaMois03HourMinChaineNiv04, string tgaTotalGenHourMinChaineNiv04, string tgaMois01HourMinChaineNiv05, string tgaMois02HourMinChaineNiv05, string tgaMois03HourMinChaineNiv05, string tgaTotalGenHourMinChaineNiv05, string tgaMois01HourMinChaineNiv06, string tgaMois02HourMinChaineNiv06, string tgaMois03HourMinChaineNiv06, string tgaTotalGenHourMinChaineNiv06, string tgaMois01HourMinChaineNiv07, string tgaMois02HourMinChaineNiv07, string tgaMois03HourMinChaineNiv07, string tgaTotalGenHourMinChaineNiv07, float tgaMois01PrixVenteTotalNiv00, float tgaMois02PrixVenteTotalNiv00, float tgaMois03PrixVenteTotalNiv00, float tgaTotalGenPrixVenteNiv00, float tgaMois01PrixVenteTotalNiv01, float tgaMois02PrixVenteTotalNiv01, float tgaMois03PrixVenteTotalNiv01, float tgaTotalGenPrixVenteNiv01, float tgaMois01PrixVenteTotalNiv02, float tgaMois02PrixVenteTotalNiv02, float tgaMois03PrixVenteTotalNiv02, float tgaTotalGenPrixVenteNiv02, float tgaMois01PrixVenteTotalNiv03, float tgaMois02PrixVenteTotalNiv03, float tgaMois03PrixVenteTotalNiv03, float tgaTotalGenPrixVenteNiv03, float tgaMois01PrixVenteTotalNiv04, float tgaMois02PrixVenteTotalNiv04, float tgaMois03PrixVenteTotalNiv04, float tgaTotalGenPrixVenteNiv04, float tgaMois01PrixVenteTotalNiv05, float tgaMois02PrixVenteTotalNiv05, float tgaMois03PrixVenteTotalNiv05, float tgaTotalGenPrixVenteNiv05, float tgaMois01PrixVenteTotalNiv06, float tgaMois02PrixVenteTotalNiv06, float tgaMois03PrixVenteTotalNiv06, float tgaTotalGenPrixVenteNiv06, float tgaMois01PrixVenteTotalNiv07, float tgaMois02PrixVenteTotalNiv07, float tgaMois03PrixVenteTotalNiv07, float tgaTotalGenPrixVenteNiv07, float tgaMois01PrixRevientTotalNiv00, float tgaMois02PrixRevientTotalNiv00, float tgaMois03PrixRevientTotalNiv00, float tgaTotalGenPrixRevientNiv00, float tgaMois01PrixRevientTotalNiv01, float tgaMois02PrixRevientTotalNiv01, float tgaMois03PrixRevientTotalNiv01, float tgaTotalGenPrixRevientNiv01, float tgaMois01PrixRevientTotalNiv02, float tgaMois02PrixRevientTotalNiv02, float tgaMois03PrixRevientTotalNiv02, float tgaTotalGenPrixRevientNiv02, float tgaMois01PrixRevientTotalNiv03, float tgaMois02PrixRevientTotalNiv03, float tgaMois03PrixRevientTotalNiv03, float tgaTotalGenPrixRevientNiv03, float tgaMois01PrixRevientTotalNiv04, float tgaMois02PrixRevientTotalNiv04, float tgaMois03PrixRevientTotalNiv04, float tgaTotalGenPrixRevientNiv04, float tgaMois01PrixRevientTotalNiv05, float tgaMois02PrixRevientTotalNiv05, float tgaMois03PrixRevientTotalNiv05, float tgaTotalGenPrixRevientNiv05, float tgaMois01PrixRevientTotalNiv06, float tgaMois02PrixRevientTotalNiv06, float tgaMois03PrixRevientTotalNiv06, float tgaTotalGenPrixRevientNiv06, float tgaMois01PrixRevientTotalNiv07, float tgaMois02PrixRevientTotalNiv07, float tgaMois03PrixRevientTotalNiv07, float tgaTotalGenPrixRevientNiv07, float tgaMois01EcartPrixVentePrixRevientTotalNiv00, float tgaMois02EcartPrixVentePrixRevientTotalNiv00, float tgaMois03EcartPrixVentePrixRevientTotalNiv00, float tgaTotalGenEcartPrixVentePrixRevientNiv00, float tgaMois01EcartPrixVentePrixRevientTotalNiv01, float tgaMois02EcartPrixVentePrixRevientTotalNiv01, float tgaMois03EcartPrixVentePrixRevientTotalNiv01, float tgaTotalGenEcartPrixVentePrixRevientNiv01, float tgaMois01EcartPrixVentePrixRevientTotalNiv02, float tgaMois02EcartPrixVentePrixRevientTotalNiv02, float tgaMois03EcartPrixVentePrixRevientTotalNiv02, float tgaTotalGenEcartPrixVentePrixRevientNiv02, float tgaMois01EcartPrixVentePrixRevientTotalNiv03, float tgaMois02EcartPrixVentePrixRevientTotalNiv03, float tgaMois03EcartPrixVentePrixRevientTotalNiv03, float tgaTotalGenEcartPrixVentePrixRevientNiv03, float tgaMois01EcartPrixVentePrixRevientTotalNiv04, float tgaMois02EcartPrixVentePrixRevientTotalNiv04, float tgaMois03EcartPrixVentePrixRevientTotalNiv04, float tgaTotalGenEcartPrixVentePrixRevientNiv04, float tgaMois01EcartPrixVentePrixRevientTotalNiv05, float tgaMois02EcartPrixVentePrixRevientTotalNiv05, float tgaMois03EcartPrixVentePrixRevientTotalNiv05, float tgaTotalGenEcartPrixVentePrixRevientNiv05, float tgaMois01EcartPrixVentePrixRevientTotalNiv06, float tgaMois02EcartPrixVentePrixRevientTotalNiv06, float tgaMois03EcartPrixVentePrixRevientTotalNiv06, float tgaTotalGenEcartPrixVentePrixRevientNiv06, float tgaMois01EcartPrixVentePrixRevientTotalNiv07, float tgaMois02EcartPrixVentePrixRevientTotalNiv07, float tgaMois03EcartPrixVentePrixRevientTotalNiv07, float tgaTotalGenEcartPrixVentePrixRevientNiv07, float tgaMois01EcartPrixVentePrixRevientTotalNiv08, float tgaMois02EcartPrixVentePrixRevientTotalNiv08, float tgaMois03EcartPrixVentePrixRevientTotalNiv08, float tgaTotalGenEcartPrixVentePrixRevientNiv08)
            {
                viewTempBudgAct04_03Row rowviewTempBudgAct04_03Row = ((viewTempBudgAct04_03Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        tbqNoPoste,
                        tbqNoEnreg,
                        tbqCodeApplication,
                        tbqCodeEntite,
                        tbqCodeDossier,
                        tbqLibelleEntite,
                        tbqLibelleDossier,
                        tbqDateDebFrm,
                        tbqDateFinFrm,
                        tbqMois01HourMinChaineTotal,
                        tbqMois02HourMinChaineTotal,
                        tbqMois03HourMinChaineTotal,
                        tbqMois01Nom,
                        tbqMois01Annee,
                        tbqMois02Nom,
                        tbqMois02Annee,
                        tbqMois03Nom,
                        tbqMois03Annee,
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
                        tgaMois01HourMinChaineNiv00,
                        tgaMois02HourMinChaineNiv00,
                        tgaMois03HourMinChaineNiv00,
                        tgaTotalGenHourMinChaineNiv00,
                        tgaMois01HourMinChaineNiv01,
                        tgaMois02HourMinChaineNiv01,
                        tgaMois03HourMinChaineNiv01,
                        tgaTotalGenHourMinChaineNiv01,
                        tgaMois01HourMinChaineNiv02,
                        tgaMois02HourMinChaineNiv02,
                        tgaMois03HourMinChaineNiv02,
                        tgaTotalGenHourMinChaineNiv02,
                        tgaMois01HourMinChaineNiv03,
                        tgaMois02HourMinChaineNiv03,
                        tgaMois03HourMinChaineNiv03,
                        tgaTotalGenHourMinChaineNiv03,
                        tgaMois01HourMinChaineNiv04,
                        tgaMois02HourMinChaineNiv04,
                        tgaMois03HourMinChaineNiv04,
                        tgaTotalGenHourMinChaineNiv04,
                        tgaMois01HourMinChaineNiv05,
                        tgaMois02HourMinChaineNiv05,
                        tgaMois03HourMinChaineNiv05,
                        tgaTotalGenHourMinChaineNiv05,
                        tgaMois01HourMinChaineNiv06,
                        tgaMois02HourMinChaineNiv06,
                        tgaMois03HourMinChaineNiv06,
                        tgaTotalGenHourMinChaineNiv06,
                        tgaMois01HourMinChaineNiv07,
                        tgaMois02HourMinChaineNiv07,
                        tgaMois03HourMinChaineNiv07,
                        tgaTotalGenHourMinChaineNiv07,
                        tgaMois01PrixVenteTotalNiv00,
                        tgaMois02PrixVenteTotalNiv00,
                        tgaMois03PrixVenteTotalNiv00,
                        tgaTotalGenPrixVenteNiv00,
                        tgaMois01PrixVenteTotalNiv01,
                        tgaMois02PrixVenteTotalNiv01,
                        tgaMois03PrixVenteTotalNiv01,
                        tgaTotalGenPrixVenteNiv01,
                        tgaMois01PrixVenteTotalNiv02,
                        tgaMois02PrixVenteTotalNiv02,
                        tgaMois03PrixVenteTotalNiv02,
                        tgaTotalGenPrixVenteNiv02,
                        tgaMois01PrixVenteTotalNiv03,
                        tgaMois02PrixVenteTotalNiv03,
                        tgaMois03PrixVenteTotalNiv03,
                        tgaTotalGenPrixVenteNiv03,
                        tgaMois01PrixVenteTotalNiv04,
                        tgaMois02PrixVenteTotalNiv04,
                        tgaMois03PrixVenteTotalNiv04,
                        tgaTotalGenPrixVenteNiv04,
                        tgaMois01PrixVenteTotalNiv05,
                        tgaMois02PrixVenteTotalNiv05,
                        tgaMois03PrixVenteTotalNiv05,
                        tgaTotalGenPrixVenteNiv05,
                        tgaMois01PrixVenteTotalNiv06,
                        tgaMois02PrixVenteTotalNiv06,
                        tgaMois03PrixVenteTotalNiv06,
                        tgaTotalGenPrixVenteNiv06,
                        tgaMois01PrixVenteTotalNiv07,
                        tgaMois02PrixVenteTotalNiv07,
                        tgaMois03PrixVenteTotalNiv07,
                        tgaTotalGenPrixVenteNiv07,
                        tgaMois01PrixRevientTotalNiv00,
                        tgaMois02PrixRevientTotalNiv00,
                        tgaMois03PrixRevientTotalNiv00,
                        tgaTotalGenPrixRevientNiv00,
                        tgaMois01PrixRevientTotalNiv01,
                        tgaMois02PrixRevientTotalNiv01,
                        tgaMois03PrixRevientTotalNiv01,
                        tgaTotalGenPrixRevientNiv01,
                        tgaMois01PrixRevientTotalNiv02,
                        tgaMois02PrixRevientTotalNiv02,
                        tgaMois03PrixRevientTotalNiv02,
                        tgaTotalGenPrixRevientNiv02,
                        tgaMois01PrixRevientTotalNiv03,
                        tgaMois02PrixRevientTotalNiv03,
                        tgaMois03PrixRevientTotalNiv03,
                        tgaTotalGenPrixRevientNiv03,
                        tgaMois01PrixRevientTotalNiv04,
                        tgaMois02PrixRevientTotalNiv04,
                        tgaMois03PrixRevientTotalNiv04,
                        tgaTotalGenPrixRevientNiv04,
                        tgaMois01PrixRevientTotalNiv05,
                        tgaMois02PrixRevientTotalNiv05,
                        tgaMois03PrixRevientTotalNiv05,
                        tgaTotalGenPrixRevientNiv05,
                        tgaMois01PrixRevientTotalNiv06,
                        tgaMois02PrixRevientTotalNiv06,
                        tgaMois03PrixRevientTotalNiv06,
                        tgaTotalGenPrixRevientNiv06,
                        tgaMois01PrixRevientTotalNiv07,
                        tgaMois02PrixRevientTotalNiv07,
                        tgaMois03PrixRevientTotalNiv07,
                        tgaTotalGenPrixRevientNiv07,
                        tgaMois01EcartPrixVentePrixRevientTotalNiv00,
                        tgaMois02EcartPrixVentePrixRevientTotalNiv00,
                        tgaMois03EcartPrixVentePrixRevientTotalNiv00,
                        tgaTotalGenEcartPrixVentePrixRevientNiv00,
                        tgaMois01EcartPrixVentePrixRevientTotalNiv01,
                        tgaMois02EcartPrixVentePrixRevientTotalNiv01,
                        tgaMois03EcartPrixVentePrixRevientTotalNiv01,
                        tgaTotalGenEcartPrixVentePrixRevientNiv01,
                        tgaMois01EcartPrixVentePrixRevientTotalNiv02,
                        tgaMois02EcartPrixVentePrixRevientTotalNiv02,
                        tgaMois03EcartPrixVentePrixRevientTotalNiv02,
                        tgaTotalGenEcartPrixVentePrixRevientNiv02,
                        tgaMois01EcartPrixVentePrixRevientTotalNiv03,
                        tgaMois02EcartPrixVentePrixRevientTotalNiv03,
                        tgaMois03EcartPrixVentePrixRevientTotalNiv03,
                        tgaTotalGenEcartPrixVentePrixRevientNiv03,
                        tgaMois01EcartPrixVentePrixRevientTotalNiv04,
                        tgaMois02EcartPrixVentePrixRevientTotalNiv04,
                        tgaMois03EcartPrixVentePrixRevientTotalNiv04,
                        tgaTotalGenEcartPrixVentePrixRevientNiv04,
                        tgaMois01EcartPrixVentePrixRevientTotalNiv05,
                        tgaMois02EcartPrixVentePrixRevientTotalNiv05,
                        tgaMois03EcartPrixVentePrixRevientTotalNiv05,
                        tgaTotalGenEcartPrixVentePrixRevientNiv05,
                        tgaMois01EcartPrixVentePrixRevientTotalNiv06,
                        tgaMois02EcartPrixVentePrixRevientTotalNiv06,
                        tgaMois03EcartPrixVentePrixRevientTotalNiv06,
                        tgaTotalGenEcartPrixVentePrixRevientNiv06,
                        tgaMois01EcartPrixVentePrixRevientTotalNiv07,
                        tgaMois02EcartPrixVentePrixRevientTotalNiv07,
                        tgaMois03EcartPrixVentePrixRevientTotalNiv07,
                        tgaTotalGenEcartPrixVentePrixRevientNiv07,
                        tgaMois01EcartPrixVentePrixRevientTotalNiv08,
                        tgaMois02EcartPrixVentePrixRevientTotalNiv08,
                        tgaMois03EcartPrixVentePrixRevientTotalNiv08,
                        tgaTotalGenEcartPrixVentePrixRevientNiv08};
                rowviewTempBudgAct04_03Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowviewTempBudgAct04_03Row);
                return rowviewTempBudgAct04_03Row;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public viewTempBudgAct04_03Row FindBytbqNoPostetbqNoEnregtbqCodeApplication(string tbqNoPoste, int tbqNoEnreg, string tbqCodeApplication)
            {
                return ((viewTempBudgAct04_03Row)(this.Rows.Find(new object[] {
                            tbqNoPoste,
                            tbqNoEnreg,
                            tbqCodeApplication})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone()
            {
                viewTempBudgAct04_03DataTable cln = ((viewTempBudgAct04_03DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance()
            {
                return new viewTempBudgAct04_03DataTable();
            }
        }
    }
}
