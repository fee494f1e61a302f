namespace BillingDAO.DataSets {
    
    ///<summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dsTempBudgAct06_01")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsTempBudgAct06_01 : global::System.Data.DataSet {
        
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class viewTempBudgAct06_01DataTable : global::System.Data.TypedTableBase<viewTempBudgAct06_01Row> {
            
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
                this.columntbdAn01HourMinChaineTotal = base.Columns["tbdAn01HourMinChaineTotal"];
                this.columntbdAn02HourMinChaineTotal = base.Columns["tbdAn02HourMinChaineTotal"];
                this.columntbdAn03HourMinChaineTotal = base.Columns["tbdAn03HourMinChaineTotal"];
                this.columntbdTotalGenHourMinChaineTotal = base.Columns["tbdTotalGenHourMinChaineTotal"];
                this.columntbdAn01Nom = base.Columns["tbdAn01Nom"];
                this.columntbdAn02Nom = base.Columns["tbdAn02Nom"];
                this.columntbdAn03Nom = base.Columns["tbdAn03Nom"];
                this.columntbdDateDebFrm = base.Columns["tbdDateDebFrm"];
                this.columntbdDateFinFrm = base.Columns["tbdDateFinFrm"];
                this.columntgfAn01HourMinChaineNiv00 = base.Columns["tgfAn01HourMinChaineNiv00"];
                this.columntgfAn02HourMinChaineNiv00 = base.Columns["tgfAn02HourMinChaineNiv00"];
                this.columntgfAn03HourMinChaineNiv00 = base.Columns["tgfAn03HourMinChaineNiv00"];
                this.columntgfTotalGenHourMinChaineNiv00 = base.Columns["tgfTotalGenHourMinChaineNiv00"];
                this.columntgfAn01HourMinChaineNiv01 = base.Columns["tgfAn01HourMinChaineNiv01"];
                this.columntgfAn02HourMinChaineNiv01 = base.Columns["tgfAn02HourMinChaineNiv01"];
                this.columntgfAn03HourMinChaineNiv01 = base.Columns["tgfAn03HourMinChaineNiv01"];
                this.columntgfTotalGenHourMinChaineNiv01 = base.Columns["tgfTotalGenHourMinChaineNiv01"];
                this.columntgfAn01HourMinChaineNiv02 = base.Columns["tgfAn01HourMinChaineNiv02"];
                this.columntgfAn02HourMinChaineNiv02 = base.Columns["tgfAn02HourMinChaineNiv02"];
                this.columntgfAn03HourMinChaineNiv02 = base.Columns["tgfAn03HourMinChaineNiv02"];
                this.columntgfTotalGenHourMinChaineNiv02 = base.Columns["tgfTotalGenHourMinChaineNiv02"];
                this.columntgfAn01HourMinChaineNiv03 = base.Columns["tgfAn01HourMinChaineNiv03"];
                this.columntgfAn02HourMinChaineNiv03 = base.Columns["tgfAn02HourMinChaineNiv03"];
                this.columntgfAn03HourMinChaineNiv03 = base.Columns["tgfAn03HourMinChaineNiv03"];
                this.columntgfTotalGenHourMinChaineNiv03 = base.Columns["tgfTotalGenHourMinChaineNiv03"];
                this.columntgfAn01HourMinChaineNiv04 = base.Columns["tgfAn01HourMinChaineNiv04"];
                this.columntgfAn02HourMinChaineNiv04 = base.Columns["tgfAn02HourMinChaineNiv04"];
                this.columntgfAn03HourMinChaineNiv04 = base.Columns["tgfAn03HourMinChaineNiv04"];
                this.columntgfTotalGenHourMinChaineNiv04 = base.Columns["tgfTotalGenHourMinChaineNiv04"];
                this.columntgfAn01HourMinChaineNiv05 = base.Columns["tgfAn01HourMinChaineNiv05"];
                this.columntgfAn02HourMinChaineNiv05 = base.Columns["tgfAn02HourMinChaineNiv05"];
                this.columntgfAn03HourMinChaineNiv05 = base.Columns["tgfAn03HourMinChaineNiv05"];
                this.columntgfTotalGenHourMinChaineNiv05 = base.Columns["tgfTotalGenHourMinChaineNiv05"];
                this.columntgfAn01HourMinChaineNiv06 = base.Columns["tgfAn01HourMinChaineNiv06"];
                this.columntgfAn02HourMinChaineNiv06 = base.Columns["tgfAn02HourMinChaineNiv06"];
                this.columntgfAn03HourMinChaineNiv06 = base.Columns["tgfAn03HourMinChaineNiv06"];
                this.columntgfTotalGenHourMinChaineNiv06 = base.Columns["tgfTotalGenHourMinChaineNiv06"];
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
                this.columntgfEcartAn01An02HourMinChaineNiv00 = base.Columns["tgfEcartAn01An02HourMinChaineNiv00"];
                this.columntgfEcartAn02An03HourMinChaineNiv00 = base.Columns["tgfEcartAn02An03HourMinChaineNiv00"];
                this.columntgfEcartAn01An02HourMinChaineNiv01 = base.Columns["tgfEcartAn01An02HourMinChaineNiv01"];
                this.columntgfEcartAn02An03HourMinChaineNiv01 = base.Columns["tgfEcartAn02An03HourMinChaineNiv01"];
                this.columntgfEcartAn01An02HourMinChaineNiv02 = base.Columns["tgfEcartAn01An02HourMinChaineNiv02"];
                this.columntgfEcartAn02An03HourMinChaineNiv02 = base.Columns["tgfEcartAn02An03HourMinChaineNiv02"];
                this.columntgfEcartAn01An02HourMinChaineNiv03 = base.Columns["tgfEcartAn01An02HourMinChaineNiv03"];
                this.columntgfEcartAn02An03HourMinChaineNiv03 = base.Columns["tgfEcartAn02An03HourMinChaineNiv03"];
                this.columntgfEcartAn01An02HourMinChaineNiv04 = base.Columns["tgfEcartAn01An02HourMinChaineNiv04"];
                this.columntgfEcartAn02An03HourMinChaineNiv04 = base.Columns["tgfEcartAn02An03HourMinChaineNiv04"];
                this.columntgfEcartAn01An02HourMinChaineNiv05 = base.Columns["tgfEcartAn01An02HourMinChaineNiv05"];
                this.columntgfEcartAn02An03HourMinChaineNiv05 = base.Columns["tgfEcartAn02An03HourMinChaineNiv05"];
                this.columntgfEcartAn01An02HourMinChaineNiv06 = base.Columns["tgfEcartAn01An02HourMinChaineNiv06"];
                this.columntgfEcartAn02An03HourMinChaineNiv06 = base.Columns["tgfEcartAn02An03HourMinChaineNiv06"];
                this.columntgfEcartAn01An02HourMinChaineNiv07 = base.Columns["tgfEcartAn01An02HourMinChaineNiv07"];
                this.columntgfEcartAn02An03HourMinChaineNiv07 = base.Columns["tgfEcartAn02An03HourMinChaineNiv07"];
                this.columntgfEcartAn01An02HourMinChaineNiv08 = base.Columns["tgfEcartAn01An02HourMinChaineNiv08"];
                this.columntgfEcartAn02An03HourMinChaineNiv08 = base.Columns["tgfEcartAn02An03HourMinChaineNiv08"];
                this.columntgfEcartAn01An02PrixVenteTotalNiv00 = base.Columns["tgfEcartAn01An02PrixVenteTotalNiv00"];
                this.columntgfEcartAn02An03PrixVenteTotalNiv00 = base.Columns["tgfEcartAn02An03PrixVenteTotalNiv00"];
                this.columntgfEcartAn01An02PrixVenteTotalNiv01 = base.Columns["tgfEcartAn01An02PrixVenteTotalNiv01"];
                this.columntgfEcartAn02An03PrixVenteTotalNiv01 = base.Columns["tgfEcartAn02An03PrixVenteTotalNiv01"];
                this.columntgfEcartAn01An02PrixVenteTotalNiv02 = base.Columns["tgfEcartAn01An02PrixVenteTotalNiv02"];
                this.columntgfEcartAn02An03PrixVenteTotalNiv02 = base.Columns["tgfEcartAn02An03PrixVenteTotalNiv02"];
                this.columntgfEcartAn01An02PrixVenteTotalNiv03 = base.Columns["tgfEcartAn01An02PrixVenteTotalNiv03"];
                this.columntgfEcartAn02An03PrixVenteTotalNiv03 = base.Columns["tgfEcartAn02An03PrixVenteTotalNiv03"];
                this.columntgfEcartAn01An02PrixVenteTotalNiv04 = base.Columns["tgfEcartAn01An02PrixVenteTotalNiv04"];
                this.columntgfEcartAn02An03PrixVenteTotalNiv04 = base.Columns["tgfEcartAn02An03PrixVenteTotalNiv04"];
                this.columntgfEcartAn01An02PrixVenteTotalNiv05 = base.Columns["tgfEcartAn01An02PrixVenteTotalNiv05"];
                this.columntgfEcartAn02An03PrixVenteTotalNiv05 = base.Columns["tgfEcartAn02An03PrixVenteTotalNiv05"];
                this.columntgfEcartAn01An02PrixVenteTotalNiv06 = base.Columns["tgfEcartAn01An02PrixVenteTotalNiv06"];
                this.columntgfEcartAn02An03PrixVenteTotalNiv06 = base.Columns["tgfEcartAn02An03PrixVenteTotalNiv06"];
                this.columntgfEcartAn01An02PrixVenteTotalNiv07 = base.Columns["tgfEcartAn01An02PrixVenteTotalNiv07"];
                this.columntgfEcartAn02An03PrixVenteTotalNiv07 = base.Columns["tgfEcartAn02An03PrixVenteTotalNiv07"];
                this.columntgfEcartAn01An02PrixVenteTotalNiv08 = base.Columns["tgfEcartAn01An02PrixVenteTotalNiv08"];
                this.columntgfEcartAn02An03PrixVenteTotalNiv08 = base.Columns["tgfEcartAn02An03PrixVenteTotalNiv08"];
                this.columntgfEcartPcentAn01An02DureeMinutesTotalNiv00 = base.Columns["tgfEcartPcentAn01An02DureeMinutesTotalNiv00"];
                this.columntgfEcartPcentAn02An03DureeMinutesTotalNiv00 = base.Columns["tgfEcartPcentAn02An03DureeMinutesTotalNiv00"];
                this.columntgfEcartPcentAn01An02DureeMinutesTotalNiv01 = base.Columns["tgfEcartPcentAn01An02DureeMinutesTotalNiv01"];
                this.columntgfEcartPcentAn02An03DureeMinutesTotalNiv01 = base.Columns["tgfEcartPcentAn02An03DureeMinutesTotalNiv01"];
                this.columntgfEcartPcentAn01An02DureeMinutesTotalNiv02 = base.Columns["tgfEcartPcentAn01An02DureeMinutesTotalNiv02"];
                this.columntgfEcartPcentAn02An03DureeMinutesTotalNiv02 = base.Columns["tgfEcartPcentAn02An03DureeMinutesTotalNiv02"];
                this.columntgfEcartPcentAn01An02DureeMinutesTotalNiv03 = base.Columns["tgfEcartPcentAn01An02DureeMinutesTotalNiv03"];
                this.columntgfEcartPcentAn02An03DureeMinutesTotalNiv03 = base.Columns["tgfEcartPcentAn02An03DureeMinutesTotalNiv03"];
                this.columntgfEcartPcentAn01An02DureeMinutesTotalNiv04 = base.Columns["tgfEcartPcentAn01An02DureeMinutesTotalNiv04"];
                this.columntgfEcartPcentAn02An03DureeMinutesTotalNiv04 = base.Columns["tgfEcartPcentAn02An03DureeMinutesTotalNiv04"];
                this.columntgfEcartPcentAn01An02DureeMinutesTotalNiv05 = base.Columns["tgfEcartPcentAn01An02DureeMinutesTotalNiv05"];
                this.columntgfEcartPcentAn02An03DureeMinutesTotalNiv05 = base.Columns["tgfEcartPcentAn02An03DureeMinutesTotalNiv05"];
                this.columntgfEcartPcentAn01An02DureeMinutesTotalNiv06 = base.Columns["tgfEcartPcentAn01An02DureeMinutesTotalNiv06"];
                this.columntgfEcartPcentAn02An03DureeMinutesTotalNiv06 = base.Columns["tgfEcartPcentAn02An03DureeMinutesTotalNiv06"];
                this.columntgfEcartPcentAn01An02DureeMinutesTotalNiv07 = base.Columns["tgfEcartPcentAn01An02DureeMinutesTotalNiv07"];
                this.columntgfEcartPcentAn02An03DureeMinutesTotalNiv07 = base.Columns["tgfEcartPcentAn02An03DureeMinutesTotalNiv07"];
                this.columntgfEcartPcentAn01An02DureeMinutesTotalNiv08 = base.Columns["tgfEcartPcentAn01An02DureeMinutesTotalNiv08"];
                this.columntgfEcartPcentAn02An03DureeMinutesTotalNiv08 = base.Columns["tgfEcartPcentAn02An03DureeMinutesTotalNiv08"];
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
