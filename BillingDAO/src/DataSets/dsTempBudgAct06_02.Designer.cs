#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsTempBudgAct06_02 : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class viewTempBudgAct06_02DataTable : global::System.Data.TypedTableBase<viewTempBudgAct06_02Row> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columntbdNoPoste = base.Columns["tbdNoPoste"];
                this.columntbdNoEnreg = base.Columns["tbdNoEnreg"];
                this.columntbdCodeApplication = base.Columns["tbdCodeApplication"];
                this.columntbdCodeEntite = base.Columns["tbdCodeEntite"];
                this.columntbdCodeDossier = base.Columns["tbdCodeDossier"];
                this.columntbdLibelleEntite = base.Columns["tbdLibelleEntite"];
                this.columntbdLibelleDossier = base.Columns["tbdLibelleDossier"];
                this.columntbdAn01Nom = base.Columns["tbdAn01Nom"];
                this.columntbdAn02Nom = base.Columns["tbdAn02Nom"];
                this.columntbdAn03Nom = base.Columns["tbdAn03Nom"];
                this.columntbdDateDebFrm = base.Columns["tbdDateDebFrm"];
                this.columntbdDateFinFrm = base.Columns["tbdDateFinFrm"];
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
                this.columntbdAn01PrixVenteTotal = base.Columns["tbdAn01PrixVenteTotal"];
                this.columntbdAn02PrixVenteTotal = base.Columns["tbdAn02PrixVenteTotal"];
                this.columntbdAn03PrixVenteTotal = base.Columns["tbdAn03PrixVenteTotal"];
                this.columntbdTotalGenPrixVenteTotal = base.Columns["tbdTotalGenPrixVenteTotal"];
                this.columntbdAn01MontantFactureTotal = base.Columns["tbdAn01MontantFactureTotal"];
                this.columntbdAn02MontantFactureTotal = base.Columns["tbdAn02MontantFactureTotal"];
                this.columntbdAn03MontantFactureTotal = base.Columns["tbdAn03MontantFactureTotal"];
                this.columntbdTotalGenMontantFactureTotal = base.Columns["tbdTotalGenMontantFactureTotal"];
                this.columntgfAn01PrixVenteTotalNiv00 = base.Columns["tgfAn01PrixVenteTotalNiv00"];
                this.columntgfAn02PrixVenteTotalNiv00 = base.Columns["tgfAn02PrixVenteTotalNiv00"];
                this.columntgfAn03PrixVenteTotalNiv00 = base.Columns["tgfAn03PrixVenteTotalNiv00"];
                this.columntgfTotalGenPrixVenteNiv00 = base.Columns["tgfTotalGenPrixVenteNiv00"];
                this.columntgfAn01PrixVenteTotalNiv01 = base.Columns["tgfAn01PrixVenteTotalNiv01"];
                this.columntgfAn02PrixVenteTotalNiv01 = base.Columns["tgfAn02PrixVenteTotalNiv01"];
                this.columntgfAn03PrixVenteTotalNiv01 = base.Columns["tgfAn03PrixVenteTotalNiv01"];
                this.columntgfTotalGenPrixVenteNiv01 = base.Columns["tgfTotalGenPrixVenteNiv01"];
                this.columntgfAn01PrixVenteTotalNiv02 = base.Columns["tgfAn01PrixVenteTotalNiv02"];
                this.columntgfAn02PrixVenteTotalNiv02 = base.Columns["tgfAn02PrixVenteTotalNiv02"];
                this.columntgfAn03PrixVenteTotalNiv02 = base.Columns["tgfAn03PrixVenteTotalNiv02"];
                this.columntgfTotalGenPrixVenteNiv02 = base.Columns["tgfTotalGenPrixVenteNiv02"];
                this.columntgfAn01PrixVenteTotalNiv03 = base.Columns["tgfAn01PrixVenteTotalNiv03"];
                this.columntgfAn02PrixVenteTotalNiv03 = base.Columns["tgfAn02PrixVenteTotalNiv03"];
                this.columntgfAn03PrixVenteTotalNiv03 = base.Columns["tgfAn03PrixVenteTotalNiv03"];
                this.columntgfTotalGenPrixVenteNiv03 = base.Columns["tgfTotalGenPrixVenteNiv03"];
                this.columntgfAn01PrixVenteTotalNiv04 = base.Columns["tgfAn01PrixVenteTotalNiv04"];
                this.columntgfAn02PrixVenteTotalNiv04 = base.Columns["tgfAn02PrixVenteTotalNiv04"];
                this.columntgfAn03PrixVenteTotalNiv04 = base.Columns["tgfAn03PrixVenteTotalNiv04"];
                this.columntgfTotalGenPrixVenteNiv04 = base.Columns["tgfTotalGenPrixVenteNiv04"];
                this.columntgfAn01PrixVenteTotalNiv05 = base.Columns["tgfAn01PrixVenteTotalNiv05"];
                this.columntgfAn02PrixVenteTotalNiv05 = base.Columns["tgfAn02PrixVenteTotalNiv05"];
                this.columntgfAn03PrixVenteTotalNiv05 = base.Columns["tgfAn03PrixVenteTotalNiv05"];
                this.columntgfTotalGenPrixVenteNiv05 = base.Columns["tgfTotalGenPrixVenteNiv05"];
                this.columntgfAn01PrixVenteTotalNiv06 = base.Columns["tgfAn01PrixVenteTotalNiv06"];
                this.columntgfAn02PrixVenteTotalNiv06 = base.Columns["tgfAn02PrixVenteTotalNiv06"];
                this.columntgfAn03PrixVenteTotalNiv06 = base.Columns["tgfAn03PrixVenteTotalNiv06"];
                this.columntgfTotalGenPrixVenteNiv06 = base.Columns["tgfTotalGenPrixVenteNiv06"];
                this.columntgfAn01PrixVenteTotalNiv07 = base.Columns["tgfAn01PrixVenteTotalNiv07"];
                this.columntgfAn02PrixVenteTotalNiv07 = base.Columns["tgfAn02PrixVenteTotalNiv07"];
                this.columntgfAn03PrixVenteTotalNiv07 = base.Columns["tgfAn03PrixVenteTotalNiv07"];
                this.columntgfTotalGenPrixVenteNiv07 = base.Columns["tgfTotalGenPrixVenteNiv07"];
                this.columntgfAn01PrixVenteTotalNiv08 = base.Columns["tgfAn01PrixVenteTotalNiv08"];
                this.columntgfAn02PrixVenteTotalNiv08 = base.Columns["tgfAn02PrixVenteTotalNiv08"];
                this.columntgfAn03PrixVenteTotalNiv08 = base.Columns["tgfAn03PrixVenteTotalNiv08"];
                this.columntgfTotalGenPrixVenteNiv08 = base.Columns["tgfTotalGenPrixVenteNiv08"];
                this.columntgfAn01MontantFactureTotalNiv00 = base.Columns["tgfAn01MontantFactureTotalNiv00"];
                this.columntgfAn02MontantFactureTotalNiv00 = base.Columns["tgfAn02MontantFactureTotalNiv00"];
                this.columntgfAn03MontantFactureTotalNiv00 = base.Columns["tgfAn03MontantFactureTotalNiv00"];
                this.columntgfTotalGenMontantFactureNiv00 = base.Columns["tgfTotalGenMontantFactureNiv00"];
                this.columntgfAn01MontantFactureTotalNiv01 = base.Columns["tgfAn01MontantFactureTotalNiv01"];
                this.columntgfAn02MontantFactureTotalNiv01 = base.Columns["tgfAn02MontantFactureTotalNiv01"];
                this.columntgfAn03MontantFactureTotalNiv01 = base.Columns["tgfAn03MontantFactureTotalNiv01"];
                this.columntgfTotalGenMontantFactureNiv01 = base.Columns["tgfTotalGenMontantFactureNiv01"];
                this.columntgfAn01MontantFactureTotalNiv02 = base.Columns["tgfAn01MontantFactureTotalNiv02"];
                this.columntgfAn02MontantFactureTotalNiv02 = base.Columns["tgfAn02MontantFactureTotalNiv02"];
                this.columntgfAn03MontantFactureTotalNiv02 = base.Columns["tgfAn03MontantFactureTotalNiv02"];
                this.columntgfTotalGenMontantFactureNiv02 = base.Columns["tgfTotalGenMontantFactureNiv02"];
                this.columntgfAn01MontantFactureTotalNiv03 = base.Columns["tgfAn01MontantFactureTotalNiv03"];
                this.columntgfAn02MontantFactureTotalNiv03 = base.Columns["tgfAn02MontantFactureTotalNiv03"];
                this.columntgfAn03MontantFactureTotalNiv03 = base.Columns["tgfAn03MontantFactureTotalNiv03"];
                this.columntgfTotalGenMontantFactureNiv03 = base.Columns["tgfTotalGenMontantFactureNiv03"];
                this.columntgfAn01MontantFactureTotalNiv04 = base.Columns["tgfAn01MontantFactureTotalNiv04"];
                this.columntgfAn02MontantFactureTotalNiv04 = base.Columns["tgfAn02MontantFactureTotalNiv04"];
                this.columntgfAn03MontantFactureTotalNiv04 = base.Columns["tgfAn03MontantFactureTotalNiv04"];
                this.columntgfTotalGenMontantFactureNiv04 = base.Columns["tgfTotalGenMontantFactureNiv04"];
                this.columntgfAn01MontantFactureTotalNiv05 = base.Columns["tgfAn01MontantFactureTotalNiv05"];
                this.columntgfAn02MontantFactureTotalNiv05 = base.Columns["tgfAn02MontantFactureTotalNiv05"];
                this.columntgfAn03MontantFactureTotalNiv05 = base.Columns["tgfAn03MontantFactureTotalNiv05"];
                this.columntgfTotalGenMontantFactureNiv05 = base.Columns["tgfTotalGenMontantFactureNiv05"];
                this.columntgfAn01MontantFactureTotalNiv06 = base.Columns["tgfAn01MontantFactureTotalNiv06"];
                this.columntgfAn02MontantFactureTotalNiv06 = base.Columns["tgfAn02MontantFactureTotalNiv06"];
                this.columntgfAn03MontantFactureTotalNiv06 = base.Columns["tgfAn03MontantFactureTotalNiv06"];
                this.columntgfTotalGenMontantFactureNiv06 = base.Columns["tgfTotalGenMontantFactureNiv06"];
                this.columntgfAn01MontantFactureTotalNiv07 = base.Columns["tgfAn01MontantFactureTotalNiv07"];
                this.columntgfAn02MontantFactureTotalNiv07 = base.Columns["tgfAn02MontantFactureTotalNiv07"];
                this.columntgfAn03MontantFactureTotalNiv07 = base.Columns["tgfAn03MontantFactureTotalNiv07"];
                this.columntgfTotalGenMontantFactureNiv07 = base.Columns["tgfTotalGenMontantFactureNiv07"];
                this.columntgfAn01MontantFactureTotalNiv08 = base.Columns["tgfAn01MontantFactureTotalNiv08"];
                this.columntgfAn02MontantFactureTotalNiv08 = base.Columns["tgfAn02MontantFactureTotalNiv08"];
                this.columntgfAn03MontantFactureTotalNiv08 = base.Columns["tgfAn03MontantFactureTotalNiv08"];
                this.columntgfTotalGenMontantFactureNiv08 = base.Columns["tgfTotalGenMontantFactureNiv08"];
                this.columntgfAn01DiffPrixVenteMontantFactureNiv00 = base.Columns["tgfAn01DiffPrixVenteMontantFactureNiv00"];
                this.columntgfAn02DiffPrixVenteMontantFactureNiv00 = base.Columns["tgfAn02DiffPrixVenteMontantFactureNiv00"];
                this.columntgfAn03DiffPrixVenteMontantFactureNiv00 = base.Columns["tgfAn03DiffPrixVenteMontantFactureNiv00"];
                this.columntgfAn01DiffPrixVenteMontantFactureNiv01 = base.Columns["tgfAn01DiffPrixVenteMontantFactureNiv01"];
                this.columntgfAn02DiffPrixVenteMontantFactureNiv01 = base.Columns["tgfAn02DiffPrixVenteMontantFactureNiv01"];
                this.columntgfAn03DiffPrixVenteMontantFactureNiv01 = base.Columns["tgfAn03DiffPrixVenteMontantFactureNiv01"];
                this.columntgfAn01DiffPrixVenteMontantFactureNiv02 = base.Columns["tgfAn01DiffPrixVenteMontantFactureNiv02"];
                this.columntgfAn02DiffPrixVenteMontantFactureNiv02 = base.Columns["tgfAn02DiffPrixVenteMontantFactureNiv02"];
                this.columntgfAn03DiffPrixVenteMontantFactureNiv02 = base.Columns["tgfAn03DiffPrixVenteMontantFactureNiv02"];
                this.columntgfAn01DiffPrixVenteMontantFactureNiv03 = base.Columns["tgfAn01DiffPrixVenteMontantFactureNiv03"];
                this.columntgfAn02DiffPrixVenteMontantFactureNiv03 = base.Columns["tgfAn02DiffPrixVenteMontantFactureNiv03"];
                this.columntgfAn03DiffPrixVenteMontantFactureNiv03 = base.Columns["tgfAn03DiffPrixVenteMontantFactureNiv03"];
                this.columntgfAn01DiffPrixVenteMontantFactureNiv04 = base.Columns["tgfAn01DiffPrixVenteMontantFactureNiv04"];
                this.columntgfAn02DiffPrixVenteMontantFactureNiv04 = base.Columns["tgfAn02DiffPrixVenteMontantFactureNiv04"];
                this.columntgfAn03DiffPrixVenteMontantFactureNiv04 = base.Columns["tgfAn03DiffPrixVenteMontantFactureNiv04"];
                this.columntgfAn01DiffPrixVenteMontantFactureNiv05 = base.Columns["tgfAn01DiffPrixVenteMontantFactureNiv05"];
                this.columntgfAn02DiffPrixVenteMontantFactureNiv05 = base.Columns["tgfAn02DiffPrixVenteMontantFactureNiv05"];
                this.columntgfAn03DiffPrixVenteMontantFactureNiv05 = base.Columns["tgfAn03DiffPrixVenteMontantFactureNiv05"];
                this.columntgfAn01DiffPrixVenteMontantFactureNiv06 = base.Columns["tgfAn01DiffPrixVenteMontantFactureNiv06"];
                this.columntgfAn02DiffPrixVenteMontantFactureNiv06 = base.Columns["tgfAn02DiffPrixVenteMontantFactureNiv06"];
                this.columntgfAn03DiffPrixVenteMontantFactureNiv06 = base.Columns["tgfAn03DiffPrixVenteMontantFactureNiv06"];
                this.columntgfAn01DiffPrixVenteMontantFactureNiv07 = base.Columns["tgfAn01DiffPrixVenteMontantFactureNiv07"];
                this.columntgfAn02DiffPrixVenteMontantFactureNiv07 = base.Columns["tgfAn02DiffPrixVenteMontantFactureNiv07"];
                this.columntgfAn03DiffPrixVenteMontantFactureNiv07 = base.Columns["tgfAn03DiffPrixVenteMontantFactureNiv07"];
                this.columntgfAn01DiffPrixVenteMontantFactureNiv08 = base.Columns["tgfAn01DiffPrixVenteMontantFactureNiv08"];
                this.columntgfAn02DiffPrixVenteMontantFactureNiv08 = base.Columns["tgfAn02DiffPrixVenteMontantFactureNiv08"];
                this.columntgfAn03DiffPrixVenteMontantFactureNiv08 = base.Columns["tgfAn03DiffPrixVenteMontantFactureNiv08"];
                this.columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv00 = base.Columns["tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv00"];
                this.columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv00 = base.Columns["tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv00"];
                this.columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv01 = base.Columns["tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv01"];
                this.columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv01 = base.Columns["tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv01"];
                this.columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv02 = base.Columns["tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv02"];
                this.columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv02 = base.Columns["tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv02"];
                this.columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv03 = base.Columns["tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv03"];
                this.columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv03 = base.Columns["tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv03"];
                this.columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv04 = base.Columns["tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv04"];
                this.columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv04 = base.Columns["tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv04"];
                this.columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv05 = base.Columns["tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv05"];
                this.columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv05 = base.Columns["tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv05"];
                this.columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv06 = base.Columns["tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv06"];
                this.columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv06 = base.Columns["tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv06"];
                this.columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv07 = base.Columns["tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv07"];
                this.columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv07 = base.Columns["tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv07"];
                this.columntgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv08 = base.Columns["tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv08"];
                this.columntgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv08 = base.Columns["tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv08"];
                this.columntgfEcartPcentAn01An02MontantFactureTotalNiv00 = base.Columns["tgfEcartPcentAn01An02MontantFactureTotalNiv00"];
                this.columntgfEcartPcentAn02An03MontantFactureTotalNiv00 = base.Columns["tgfEcartPcentAn02An03MontantFactureTotalNiv00"];
                this.columntgfEcartPcentAn01An02MontantFactureTotalNiv01 = base.Columns["tgfEcartPcentAn01An02MontantFactureTotalNiv01"];
                this.columntgfEcartPcentAn02An03MontantFactureTotalNiv01 = base.Columns["tgfEcartPcentAn02An03MontantFactureTotalNiv01"];
                this.columntgfEcartPcentAn01An02MontantFactureTotalNiv02 = base.Columns["tgfEcartPcentAn01An02MontantFactureTotalNiv02"];
                this.columntgfEcartPcentAn02An03MontantFactureTotalNiv02 = base.Columns["tgfEcartPcentAn02An03MontantFactureTotalNiv02"];
                this.columntgfEcartPcentAn01An02MontantFactureTotalNiv03 = base.Columns["tgfEcartPcentAn01An02MontantFactureTotalNiv03"];
                this.columntgfEcartPcentAn02An03MontantFactureTotalNiv03 = base.Columns["tgfEcartPcentAn02An03MontantFactureTotalNiv03"];
                this.columntgfEcartPcentAn01An02MontantFactureTotalNiv04 = base.Columns["tgfEcartPcentAn01An02MontantFactureTotalNiv04"];
                this.columntgfEcartPcentAn02An03MontantFactureTotalNiv04 = base.Columns["tgfEcartPcentAn02An03MontantFactureTotalNiv04"];
                this.columntgfEcartPcentAn01An02MontantFactureTotalNiv05 = base.Columns["tgfEcartPcentAn01An02MontantFactureTotalNiv05"];
                this.columntgfEcartPcentAn02An03MontantFactureTotalNiv05 = base.Columns["tgfEcartPcentAn02An03MontantFactureTotalNiv05"];
                this.columntgfEcartPcentAn01An02MontantFactureTotalNiv06 = base.Columns["tgfEcartPcentAn01An02MontantFactureTotalNiv06"];
                this.columntgfEcartPcentAn02An03MontantFactureTotalNiv06 = base.Columns["tgfEcartPcentAn02An03MontantFactureTotalNiv06"];
                this.columntgfEcartPcentAn01An02MontantFactureTotalNiv07 = base.Columns["tgfEcartPcentAn01An02MontantFactureTotalNiv07"];
                this.columntgfEcartPcentAn02An03MontantFactureTotalNiv07 = base.Columns["tgfEcartPcentAn02An03MontantFactureTotalNiv07"];
                this.columntgfEcartPcentAn01An02MontantFactureTotalNiv08 = base.Columns["tgfEcartPcentAn01An02MontantFactureTotalNiv08"];
                this.columntgfEcartPcentAn02An03MontantFactureTotalNiv08 = base.Columns["tgfEcartPcentAn02An03MontantFactureTotalNiv08"];
                this.columntgfEcartPcentAn01An02PrixVenteTotalNiv00 = base.Columns["tgfEcartPcentAn01An02PrixVenteTotalNiv00"];
                this.columntgfEcartPcentAn02An03PrixVenteTotalNiv00 = base.Columns["tgfEcartPcentAn02An03PrixVenteTotalNiv00"];
                this.columntgfEcartPcentAn01An02PrixVenteTotalNiv01 = base.Columns["tgfEcartPcentAn01An02PrixVenteTotalNiv01"];
                this.columntgfEcartPcentAn02An03PrixVenteTotalNiv01 = base.Columns["tgfEcartPcentAn02An03PrixVenteTotalNiv01"];
                this.columntgfEcartPcentAn01An02PrixVenteTotalNiv02 = base.Columns["tgfEcartPcentAn01An02PrixVenteTotalNiv02"];
                this.columntgfEcartPcentAn02An03PrixVenteTotalNiv02 = base.Columns["tgfEcartPcentAn02An03PrixVenteTotalNiv02"];
                this.columntgfEcartPcentAn01An02PrixVenteTotalNiv03 = base.Columns["tgfEcartPcentAn01An02PrixVenteTotalNiv03"];
                this.columntgfEcartPcentAn02An03PrixVenteTotalNiv03 = base.Columns["tgfEcartPcentAn02An03PrixVenteTotalNiv03"];
                this.columntgfEcartPcentAn01An02PrixVenteTotalNiv04 = base.Columns["tgfEcartPcentAn01An02PrixVenteTotalNiv04"];
                this.columntgfEcartPcentAn02An03PrixVenteTotalNiv04 = base.Columns["tgfEcartPcentAn02An03PrixVenteTotalNiv04"];
                this.columntgfEcartPcentAn01An02PrixVenteTotalNiv05 = base.Columns["tgfEcartPcentAn01An02PrixVenteTotalNiv05"];
                this.columntgfEcartPcentAn02An03PrixVenteTotalNiv05 = base.Columns["tgfEcartPcentAn02An03PrixVenteTotalNiv05"];
                this.columntgfEcartPcentAn01An02PrixVenteTotalNiv06 = base.Columns["tgfEcartPcentAn01An02PrixVenteTotalNiv06"];
                this.columntgfEcartPcentAn02An03PrixVenteTotalNiv06 = base.Columns["tgfEcartPcentAn02An03PrixVenteTotalNiv06"];
                this.columntgfEcartPcentAn01An02PrixVenteTotalNiv07 = base.Columns["tgfEcartPcentAn01An02PrixVenteTotalNiv07"];
                this.columntgfEcartPcentAn02An03PrixVenteTotalNiv07 = base.Columns["tgfEcartPcentAn02An03PrixVenteTotalNiv07"];
                this.columntgfEcartPcentAn01An02PrixVenteTotalNiv08 = base.Columns["tgfEcartPcentAn01An02PrixVenteTotalNiv08"];
                this.columntgfEcartPcentAn02An03PrixVenteTotalNiv08 = base.Columns["tgfEcartPcentAn02An03PrixVenteTotalNiv08"];
            }
        }
    }
}

#pragma warning restore 1591
