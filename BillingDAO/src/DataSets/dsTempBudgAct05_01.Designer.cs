namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsTempBudgAct05_01 : global::System.Data.DataSet {
        
        public partial class viewTempBudgAct05_01DataTable : global::System.Data.TypedTableBase<viewTempBudgAct05_01Row> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new viewTempBudgAct05_01DataTable();
            }
            /// <summary>
            ///Initializes the column member variables.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columntbuNoPoste = base.Columns["tbuNoPoste"];
                this.columntbuNoEnreg = base.Columns["tbuNoEnreg"];
                this.columntbuCodeApplication = base.Columns["tbuCodeApplication"];
                this.columntbuCodeEntite = base.Columns["tbuCodeEntite"];
                this.columntbuCodeDossier = base.Columns["tbuCodeDossier"];
                this.columntbuLibelleEntite = base.Columns["tbuLibelleEntite"];
                this.columntbuLibelleDossier = base.Columns["tbuLibelleDossier"];
                this.columntbuDateDebFrm = base.Columns["tbuDateDebFrm"];
                this.columntbuDateFinFrm = base.Columns["tbuDateFinFrm"];
                this.columntbuTrim01HourMinChaineTotal = base.Columns["tbuTrim01HourMinChaineTotal"];
                this.columntbuTrim02HourMinChaineTotal = base.Columns["tbuTrim02HourMinChaineTotal"];
                this.columntbuTrim03HourMinChaineTotal = base.Columns["tbuTrim03HourMinChaineTotal"];
                this.columntbuTrim04HourMinChaineTotal = base.Columns["tbuTrim04HourMinChaineTotal"];
                this.columntbuTrim01Nom = base.Columns["tbuTrim01Nom"];
                this.columntbuTrim01Annee = base.Columns["tbuTrim01Annee"];
                this.columntbuTrim02Nom = base.Columns["tbuTrim02Nom"];
                this.columntbuTrim02Annee = base.Columns["tbuTrim02Annee"];
                this.columntbuTrim03Nom = base.Columns["tbuTrim03Nom"];
                this.columntbuTrim03Annee = base.Columns["tbuTrim03Annee"];
                this.columntbuTrim04Nom = base.Columns["tbuTrim04Nom"];
                this.columntbuTrim04Annee = base.Columns["tbuTrim04Annee"];
                this.columntgtLibelleRuptureNiv03 = base.Columns["tgtLibelleRuptureNiv03"];
                this.columntgtLibelleRuptureNiv04 = base.Columns["tgtLibelleRuptureNiv04"];
                this.columntgtLibelleRuptureNiv05 = base.Columns["tgtLibelleRuptureNiv05"];
                this.columntgtLibelleRuptureNiv06 = base.Columns["tgtLibelleRuptureNiv06"];
                this.columntgtLibelleRuptureNiv07 = base.Columns["tgtLibelleRuptureNiv07"];
                this.columntgtLibelleRuptureNiv08 = base.Columns["tgtLibelleRuptureNiv08"];
                this.columntgtLibelleCodeRuptureNiv03 = base.Columns["tgtLibelleCodeRuptureNiv03"];
                this.columntgtLibelleCodeRuptureNiv04 = base.Columns["tgtLibelleCodeRuptureNiv04"];
                this.columntgtLibelleCodeRuptureNiv05 = base.Columns["tgtLibelleCodeRuptureNiv05"];
                this.columntgtLibelleCodeRuptureNiv06 = base.Columns["tgtLibelleCodeRuptureNiv06"];
                this.columntgtLibelleCodeRuptureNiv07 = base.Columns["tgtLibelleCodeRuptureNiv07"];
                this.columntgtLibelleCodeRuptureNiv08 = base.Columns["tgtLibelleCodeRuptureNiv08"];
                this.columntggTrim01HourMinChaineNiv00 = base.Columns["tggTrim01HourMinChaineNiv00"];
                this.columntggTrim02HourMinChaineNiv00 = base.Columns["tggTrim02HourMinChaineNiv00"];
                this.columntggTrim03HourMinChaineNiv00 = base.Columns["tggTrim03HourMinChaineNiv00"];
                this.columntggTrim04HourMinChaineNiv00 = base.Columns["tggTrim04HourMinChaineNiv00"];
                this.columntggTotalGenHourMinChaineNiv00 = base.Columns["tggTotalGenHourMinChaineNiv00"];
                this.columntggTrim01HourMinChaineNiv01 = base.Columns["tggTrim01HourMinChaineNiv01"];
                this.columntggTrim02HourMinChaineNiv01 = base.Columns["tggTrim02HourMinChaineNiv01"];
                this.columntggTrim03HourMinChaineNiv01 = base.Columns["tggTrim03HourMinChaineNiv01"];
                this.columntggTrim04HourMinChaineNiv01 = base.Columns["tggTrim04HourMinChaineNiv01"];
                this.columntggTotalGenHourMinChaineNiv01 = base.Columns["tggTotalGenHourMinChaineNiv01"];
                this.columntggTrim01HourMinChaineNiv02 = base.Columns["tggTrim01HourMinChaineNiv02"];
                this.columntggTrim02HourMinChaineNiv02 = base.Columns["tggTrim02HourMinChaineNiv02"];
                this.columntggTrim03HourMinChaineNiv02 = base.Columns["tggTrim03HourMinChaineNiv02"];
                this.columntggTrim04HourMinChaineNiv02 = base.Columns["tggTrim04HourMinChaineNiv02"];
                this.columntggTotalGenHourMinChaineNiv02 = base.Columns["tggTotalGenHourMinChaineNiv02"];
                this.columntggTrim01HourMinChaineNiv03 = base.Columns["tggTrim01HourMinChaineNiv03"];
                this.columntggTrim02HourMinChaineNiv03 = base.Columns["tggTrim02HourMinChaineNiv03"];
                this.columntggTrim03HourMinChaineNiv03 = base.Columns["tggTrim03HourMinChaineNiv03"];
                this.columntggTrim04HourMinChaineNiv03 = base.Columns["tggTrim04HourMinChaineNiv03"];
                this.columntggTotalGenHourMinChaineNiv03 = base.Columns["tggTotalGenHourMinChaineNiv03"];
                this.columntggTrim01HourMinChaineNiv04 = base.Columns["tggTrim01HourMinChaineNiv04"];
                this.columntggTrim02HourMinChaineNiv04 = base.Columns["tggTrim02HourMinChaineNiv04"];
                this.columntggTrim03HourMinChaineNiv04 = base.Columns["tggTrim03HourMinChaineNiv04"];
                this.columntggTrim04HourMinChaineNiv04 = base.Columns["tggTrim04HourMinChaineNiv04"];
                this.columntggTotalGenHourMinChaineNiv04 = base.Columns["tggTotalGenHourMinChaineNiv04"];
                this.columntggTrim01HourMinChaineNiv05 = base.Columns["tggTrim01HourMinChaineNiv05"];
                this.columntggTrim02HourMinChaineNiv05 = base.Columns["tggTrim02HourMinChaineNiv05"];
                this.columntggTrim03HourMinChaineNiv05 = base.Columns["tggTrim03HourMinChaineNiv05"];
                this.columntggTrim04HourMinChaineNiv05 = base.Columns["tggTrim04HourMinChaineNiv05"];
                this.columntggTotalGenHourMinChaineNiv05 = base.Columns["tggTotalGenHourMinChaineNiv05"];
                this.columntggTrim01HourMinChaineNiv06 = base.Columns["tggTrim01HourMinChaineNiv06"];
                this.columntggTrim02HourMinChaineNiv06 = base.Columns["tggTrim02HourMinChaineNiv06"];
                this.columntggTrim03HourMinChaineNiv06 = base.Columns["tggTrim03HourMinChaineNiv06"];
                this.columntggTrim04HourMinChaineNiv06 = base.Columns["tggTrim04HourMinChaineNiv06"];
                this.columntggTotalGenHourMinChaineNiv06 = base.Columns["tggTotalGenHourMinChaineNiv06"];
                this.columntggTrim01HourMinChaineNiv07 = base.Columns["tggTrim01HourMinChaineNiv07"];
                this.columntggTrim02HourMinChaineNiv07 = base.Columns["tggTrim02HourMinChaineNiv07"];
                this.columntggTrim03HourMinChaineNiv07 = base.Columns["tggTrim03HourMinChaineNiv07"];
                this.columntggTrim04HourMinChaineNiv07 = base.Columns["tggTrim04HourMinChaineNiv07"];
                this.columntggTotalGenHourMinChaineNiv07 = base.Columns["tggTotalGenHourMinChaineNiv07"];
                this.columntggTrim01PrixVenteTotalNiv00 = base.Columns["tggTrim01PrixVenteTotalNiv00"];
                this.columntggTrim02PrixVenteTotalNiv00 = base.Columns["tggTrim02PrixVenteTotalNiv00"];
                this.columntggTrim03PrixVenteTotalNiv00 = base.Columns["tggTrim03PrixVenteTotalNiv00"];
                this.columntggTrim04PrixVenteTotalNiv00 = base.Columns["tggTrim04PrixVenteTotalNiv00"];
                this.columntggTotalGenPrixVenteNiv00 = base.Columns["tggTotalGenPrixVenteNiv00"];
                this.columntggTrim01PrixVenteTotalNiv01 = base.Columns["tggTrim01PrixVenteTotalNiv01"];
                this.columntggTrim02PrixVenteTotalNiv01 = base.Columns["tggTrim02PrixVenteTotalNiv01"];
                this.columntggTrim03PrixVenteTotalNiv01 = base.Columns["tggTrim03PrixVenteTotalNiv01"];
                this.columntggTrim04PrixVenteTotalNiv01 = base.Columns["tggTrim04PrixVenteTotalNiv01"];
                this.columntggTotalGenPrixVenteNiv01 = base.Columns["tggTotalGenPrixVenteNiv01"];
                this.columntggTrim01PrixVenteTotalNiv02 = base.Columns["tggTrim01PrixVenteTotalNiv02"];
                this.columntggTrim02PrixVenteTotalNiv02 = base.Columns["tggTrim02PrixVenteTotalNiv02"];
                this.columntggTrim03PrixVenteTotalNiv02 = base.Columns["tggTrim03PrixVenteTotalNiv02"];
                this.columntggTrim04PrixVenteTotalNiv02 = base.Columns["tggTrim04PrixVenteTotalNiv02"];
                this.columntggTotalGenPrixVenteNiv02 = base.Columns["tggTotalGenPrixVenteNiv02"];
                this.columntggTrim01PrixVenteTotalNiv03 = base.Columns["tggTrim01PrixVenteTotalNiv03"];
                this.columntggTrim02PrixVenteTotalNiv03 = base.Columns["tggTrim02PrixVenteTotalNiv03"];
                this.columntggTrim03PrixVenteTotalNiv03 = base.Columns["tggTrim03PrixVenteTotalNiv03"];
                this.columntggTrim04PrixVenteTotalNiv03 = base.Columns["tggTrim04PrixVenteTotalNiv03"];
                this.columntggTotalGenPrixVenteNiv03 = base.Columns["tggTotalGenPrixVenteNiv03"];
                this.columntggTrim01PrixVenteTotalNiv04 = base.Columns["tggTrim01PrixVenteTotalNiv04"];
                this.columntggTrim02PrixVenteTotalNiv04 = base.Columns["tggTrim02PrixVenteTotalNiv04"];
                this.columntggTrim03PrixVenteTotalNiv04 = base.Columns["tggTrim03PrixVenteTotalNiv04"];
                this.columntggTrim04PrixVenteTotalNiv04 = base.Columns["tggTrim04PrixVenteTotalNiv04"];
                this.columntggTotalGenPrixVenteNiv04 = base.Columns["tggTotalGenPrixVenteNiv04"];
                this.columntggTrim01PrixVenteTotalNiv05 = base.Columns["tggTrim01PrixVenteTotalNiv05"];
                this.columntggTrim02PrixVenteTotalNiv05 = base.Columns["tggTrim02PrixVenteTotalNiv05"];
                this.columntggTrim03PrixVenteTotalNiv05 = base.Columns["tggTrim03PrixVenteTotalNiv05"];
                this.columntggTrim04PrixVenteTotalNiv05 = base.Columns["tggTrim04PrixVenteTotalNiv05"];
                this.columntggTotalGenPrixVenteNiv05 = base.Columns["tggTotalGenPrixVenteNiv05"];
                this.columntggTrim01PrixVenteTotalNiv06 = base.Columns["tggTrim01PrixVenteTotalNiv06"];
                this.columntggTrim02PrixVenteTotalNiv06 = base.Columns["tggTrim02PrixVenteTotalNiv06"];
                this.columntggTrim03PrixVenteTotalNiv06 = base.Columns["tggTrim03PrixVenteTotalNiv06"];
                this.columntggTrim04PrixVenteTotalNiv06 = base.Columns["tggTrim04PrixVenteTotalNiv06"];
                this.columntggTotalGenPrixVenteNiv06 = base.Columns["tggTotalGenPrixVenteNiv06"];
                this.columntggTrim01PrixVenteTotalNiv07 = base.Columns["tggTrim01PrixVenteTotalNiv07"];
                this.columntggTrim02PrixVenteTotalNiv07 = base.Columns["tggTrim02PrixVenteTotalNiv07"];
                this.columntggTrim03PrixVenteTotalNiv07 = base.Columns["tggTrim03PrixVenteTotalNiv07"];
                this.columntggTrim04PrixVenteTotalNiv07 = base.Columns["tggTrim04PrixVenteTotalNiv07"];
                this.columntggTotalGenPrixVenteNiv07 = base.Columns["tggTotalGenPrixVenteNiv07"];
                this.columntggTrim01PrixRevientTotalNiv00 = base.Columns["tggTrim01PrixRevientTotalNiv00"];
                this.columntggTrim02PrixRevientTotalNiv00 = base.Columns["tggTrim02PrixRevientTotalNiv00"];
                this.columntggTrim03PrixRevientTotalNiv00 = base.Columns["tggTrim03PrixRevientTotalNiv00"];
                this.columntggTrim04PrixRevientTotalNiv00 = base.Columns["tggTrim04PrixRevientTotalNiv00"];
                this.columntggTotalGenPrixRevientNiv00 = base.Columns["tggTotalGenPrixRevientNiv00"];
                this.columntggTrim01PrixRevientTotalNiv01 = base.Columns["tggTrim01PrixRevientTotalNiv01"];
                this.columntggTrim02PrixRevientTotalNiv01 = base.Columns["tggTrim02PrixRevientTotalNiv01"];
                this.columntggTrim03PrixRevientTotalNiv01 = base.Columns["tggTrim03PrixRevientTotalNiv01"];
                this.columntggTrim04PrixRevientTotalNiv01 = base.Columns["tggTrim04PrixRevientTotalNiv01"];
                this.columntggTotalGenPrixRevientNiv01 = base.Columns["tggTotalGenPrixRevientNiv01"];
                this.columntggTrim01PrixRevientTotalNiv02 = base.Columns["tggTrim01PrixRevientTotalNiv02"];
                this.columntggTrim02PrixRevientTotalNiv02 = base.Columns["tggTrim02PrixRevientTotalNiv02"];
                this.columntggTrim03PrixRevientTotalNiv02 = base.Columns["tggTrim03PrixRevientTotalNiv02"];
                this.columntggTrim04PrixRevientTotalNiv02 = base.Columns["tggTrim04PrixRevientTotalNiv02"];
                this.columntggTotalGenPrixRevientNiv02 = base.Columns["tggTotalGenPrixRevientNiv02"];
                this.columntggTrim01PrixRevientTotalNiv03 = base.Columns["tggTrim01PrixRevientTotalNiv03"];
                this.columntggTrim02PrixRevientTotalNiv03 = base.Columns["tggTrim02PrixRevientTotalNiv03"];
                this.columntggTrim03PrixRevientTotalNiv03 = base.Columns["tggTrim03PrixRevientTotalNiv03"];
                this.columntggTrim04PrixRevientTotalNiv03 = base.Columns["tggTrim04PrixRevientTotalNiv03"];
                this.columntggTotalGenPrixRevientNiv03 = base.Columns["tggTotalGenPrixRevientNiv03"];
                this.columntggTrim01PrixRevientTotalNiv04 = base.Columns["tggTrim01PrixRevientTotalNiv04"];
                this.columntggTrim02PrixRevientTotalNiv04 = base.Columns["tggTrim02PrixRevientTotalNiv04"];
                this.columntggTrim03PrixRevientTotalNiv04 = base.Columns["tggTrim03PrixRevientTotalNiv04"];
                this.columntggTrim04PrixRevientTotalNiv04 = base.Columns["tggTrim04PrixRevientTotalNiv04"];
                this.columntggTotalGenPrixRevientNiv04 = base.Columns["tggTotalGenPrixRevientNiv04"];
                this.columntggTrim01PrixRevientTotalNiv05 = base.Columns["tggTrim01PrixRevientTotalNiv05"];
                this.columntggTrim02PrixRevientTotalNiv05 = base.Columns["tggTrim02PrixRevientTotalNiv05"];
                this.columntggTrim03PrixRevientTotalNiv05 = base.Columns["tggTrim03PrixRevientTotalNiv05"];
                this.columntggTrim04PrixRevientTotalNiv05 = base.Columns["tggTrim04PrixRevientTotalNiv05"];
                this.columntggTotalGenPrixRevientNiv05 = base.Columns["tggTotalGenPrixRevientNiv05"];
                this.columntggTrim01PrixRevientTotalNiv06 = base.Columns["tggTrim01PrixRevientTotalNiv06"];
                this.columntggTrim02PrixRevientTotalNiv06 = base.Columns["tggTrim02PrixRevientTotalNiv06"];
                this.columntggTrim03PrixRevientTotalNiv06 = base.Columns["tggTrim03PrixRevientTotalNiv06"];
                this.columntggTrim04PrixRevientTotalNiv06 = base.Columns["tggTrim04PrixRevientTotalNiv06"];
                this.columntggTotalGenPrixRevientNiv06 = base.Columns["tggTotalGenPrixRevientNiv06"];
                this.columntggTrim01PrixRevientTotalNiv07 = base.Columns["tggTrim01PrixRevientTotalNiv07"];
                this.columntggTrim02PrixRevientTotalNiv07 = base.Columns["tggTrim02PrixRevientTotalNiv07"];
                this.columntggTrim03PrixRevientTotalNiv07 = base.Columns["tggTrim03PrixRevientTotalNiv07"];
                this.columntggTrim04PrixRevientTotalNiv07 = base.Columns["tggTrim04PrixRevientTotalNiv07"];
                this.columntggTotalGenPrixRevientNiv07 = base.Columns["tggTotalGenPrixRevientNiv07"];
                this.columntggTrim01EcartPrixVentePrixRevientTotalNiv00 = base.Columns["tggTrim01EcartPrixVentePrixRevientTotalNiv00"];
                this.columntggTrim02EcartPrixVentePrixRevientTotalNiv00 = base.Columns["tggTrim02EcartPrixVentePrixRevientTotalNiv00"];
                this.columntggTrim03EcartPrixVentePrixRevientTotalNiv00 = base.Columns["tggTrim03EcartPrixVentePrixRevientTotalNiv00"];
                this.columntggTrim04EcartPrixVentePrixRevientTotalNiv00 = base.Columns["tggTrim04EcartPrixVentePrixRevientTotalNiv00"];
                this.columntggTotalGenEcartPrixVentePrixRevientNiv00 = base.Columns["tggTotalGenEcartPrixVentePrixRevientNiv00"];
                this.columntggTrim01EcartPrixVentePrixRevientTotalNiv01 = base.Columns["tggTrim01EcartPrixVentePrixRevientTotalNiv01"];
                this.columntggTrim02EcartPrixVentePrixRevientTotalNiv01 = base.Columns["tggTrim02EcartPrixVentePrixRevientTotalNiv01"];
                this.columntggTrim03EcartPrixVentePrixRevientTotalNiv01 = base.Columns["tggTrim03EcartPrixVentePrixRevientTotalNiv01"];
                this.columntggTrim04EcartPrixVentePrixRevientTotalNiv01 = base.Columns["tggTrim04EcartPrixVentePrixRevientTotalNiv01"];
                this.columntggTotalGenEcartPrixVentePrixRevientNiv01 = base.Columns["tggTotalGenEcartPrixVentePrixRevientNiv01"];
                this.columntggTrim01EcartPrixVentePrixRevientTotalNiv02 = base.Columns["tggTrim01EcartPrixVentePrixRevientTotalNiv02"];
                this.columntggTrim02EcartPrixVentePrixRevientTotalNiv02 = base.Columns["tggTrim02EcartPrixVentePrixRevientTotalNiv02"];
                this.columntggTrim03EcartPrixVentePrixRevientTotalNiv02 = base.Columns["tggTrim03EcartPrixVentePrixRevientTotalNiv02"];
                this.columntggTrim04EcartPrixVentePrixRevientTotalNiv02 = base.Columns["tggTrim04EcartPrixVentePrixRevientTotalNiv02"];
                this.columntggTotalGenEcartPrixVentePrixRevientNiv02 = base.Columns["tggTotalGenEcartPrixVentePrixRevientNiv02"];
                this.columntggTrim01EcartPrixVentePrixRevientTotalNiv03 = base.Columns["tggTrim01EcartPrixVentePrixRevientTotalNiv03"];
                this.columntggTrim02EcartPrixVentePrixRevientTotalNiv03 = base.Columns["tggTrim02EcartPrixVentePrixRevientTotalNiv03"];
                this.columntggTrim03EcartPrixVentePrixRevientTotalNiv03 = base.Columns["tggTrim03EcartPrixVentePrixRevientTotalNiv03"];
                this.columntggTrim04EcartPrixVentePrixRevientTotalNiv03 = base.Columns["tggTrim04EcartPrixVentePrixRevientTotalNiv03"];
                this.columntggTotalGenEcartPrixVentePrixRevientNiv03 = base.Columns["tggTotalGenEcartPrixVentePrixRevientNiv03"];
                this.columntggTrim01EcartPrixVentePrixRevientTotalNiv04 = base.Columns["tggTrim01EcartPrixVentePrixRevientTotalNiv04"];
                this.columntggTrim02EcartPrixVentePrixRevientTotalNiv04 = base.Columns["tggTrim02EcartPrixVentePrixRevientTotalNiv04"];
                this.columntggTrim03EcartPrixVentePrixRevientTotalNiv04 = base.Columns["tggTrim03EcartPrixVentePrixRevientTotalNiv04"];
                this.columntggTrim04EcartPrixVentePrixRevientTotalNiv04 = base.Columns["tggTrim04EcartPrixVentePrixRevientTotalNiv04"];
                this.columntggTotalGenEcartPrixVentePrixRevientNiv04 = base.Columns["tggTotalGenEcartPrixVentePrixRevientNiv04"];
                this.columntggTrim01EcartPrixVentePrixRevientTotalNiv05 = base.Columns["tggTrim01EcartPrixVentePrixRevientTotalNiv05"];
                this.columntggTrim02EcartPrixVentePrixRevientTotalNiv05 = base.Columns["tggTrim02EcartPrixVentePrixRevientTotalNiv05"];
                this.columntggTrim03EcartPrixVentePrixRevientTotalNiv05 = base.Columns["tggTrim03EcartPrixVentePrixRevientTotalNiv05"];
                this.columntggTrim04EcartPrixVentePrixRevientTotalNiv05 = base.Columns["tggTrim04EcartPrixVentePrixRevientTotalNiv05"];
                this.columntggTotalGenEcartPrixVentePrixRevientNiv05 = base.Columns["tggTotalGenEcartPrixVentePrixRevientNiv05"];
                this.columntggTrim01EcartPrixVentePrixRevientTotalNiv06 = base.Columns["tggTrim01EcartPrixVentePrixRevientTotalNiv06"];
                this.columntggTrim02EcartPrixVentePrixRevientTotalNiv06 = base.Columns["tggTrim02EcartPrixVentePrixRevientTotalNiv06"];
                this.columntggTrim03EcartPrixVentePrixRevientTotalNiv06 = base.Columns["tggTrim03EcartPrixVentePrixRevientTotalNiv06"];
                this.columntggTrim04EcartPrixVentePrixRevientTotalNiv06 = base.Columns["tggTrim04EcartPrixVentePrixRevientTotalNiv06"];
                this.columntggTotalGenEcartPrixVentePrixRevientNiv06 = base.Columns["tggTotalGenEcartPrixVentePrixRevientNiv06"];
                this.columntggTrim01EcartPrixVentePrixRevientTotalNiv07 = base.Columns["tggTrim01EcartPrixVentePrixRevientTotalNiv07"];
                this.columntggTrim02EcartPrixVentePrixRevientTotalNiv07 = base.Columns["tggTrim02EcartPrixVentePrixRevientTotalNiv07"];
                this.columntggTrim03EcartPrixVentePrixRevientTotalNiv07 = base.Columns["tggTrim03EcartPrixVentePrixRevientTotalNiv07"];
                this.columntggTrim04EcartPrixVentePrixRevientTotalNiv07 = base.Columns["tggTrim04EcartPrixVentePrixRevientTotalNiv07"];
                this.columntggTotalGenEcartPrixVentePrixRevientNiv07 = base.Columns["tggTotalGenEcartPrixVentePrixRevientNiv07"];
                this.columntggTrim01EcartPrixVentePrixRevientTotalNiv08 = base.Columns["tggTrim01EcartPrixVentePrixRevientTotalNiv08"];
                this.columntggTrim02EcartPrixVentePrixRevientTotalNiv08 = base.Columns["tggTrim02EcartPrixVentePrixRevientTotalNiv08"];
                this.columntggTrim03EcartPrixVentePrixRevientTotalNiv08 = base.Columns["tggTrim03EcartPrixVentePrixRevientTotalNiv08"];
                this.columntggTrim04EcartPrixVentePrixRevientTotalNiv08 = base.Columns["tggTrim04EcartPrixVentePrixRevientTotalNiv08"];
                this.columntggTotalGenEcartPrixVentePrixRevientNiv08 = base.Columns["tggTotalGenEcartPrixVentePrixRevientNiv08"];
            }
        }
    }
}
