namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Représente un jeu fortement typé.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dsTempBudgAct04_03")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsTempBudgAct04_03 : global::System.Data.DataSet {
        /// <summary>
        ///Représente la table fortement typée 'viewTempBudgAct04_03'.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class viewTempBudgAct04_03DataTable : global::System.Data.TypedTableBase<viewTempBudgAct04_03Row> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columntbqNoPoste = base.Columns["tbqNoPoste"];
                this.columntbqNoEnreg = base.Columns["tbqNoEnreg"];
                this.columntbqCodeApplication = base.Columns["tbqCodeApplication"];
                this.columntbqCodeEntite = base.Columns["tbqCodeEntite"];
                this.columntbqCodeDossier = base.Columns["tbqCodeDossier"];
                this.columntbqLibelleEntite = base.Columns["tbqLibelleEntite"];
                this.columntbqLibelleDossier = base.Columns["tbqLibelleDossier"];
                this.columntbqDateDebFrm = base.Columns["tbqDateDebFrm"];
                this.columntbqDateFinFrm = base.Columns["tbqDateFinFrm"];
                this.columntbqMois01HourMinChaineTotal = base.Columns["tbqMois01HourMinChaineTotal"];
                this.columntbqMois02HourMinChaineTotal = base.Columns["tbqMois02HourMinChaineTotal"];
                this.columntbqMois03HourMinChaineTotal = base.Columns["tbqMois03HourMinChaineTotal"];
                this.columntbqMois01Nom = base.Columns["tbqMois01Nom"];
                this.columntbqMois01Annee = base.Columns["tbqMois01Annee"];
                this.columntbqMois02Nom = base.Columns["tbqMois02Nom"];
                this.columntbqMois02Annee = base.Columns["tbqMois02Annee"];
                this.columntbqMois03Nom = base.Columns["tbqMois03Nom"];
                this.columntbqMois03Annee = base.Columns["tbqMois03Annee"];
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
                this.columntgaMois01HourMinChaineNiv00 = base.Columns["tgaMois01HourMinChaineNiv00"];
                this.columntgaMois02HourMinChaineNiv00 = base.Columns["tgaMois02HourMinChaineNiv00"];
                this.columntgaMois03HourMinChaineNiv00 = base.Columns["tgaMois03HourMinChaineNiv00"];
                this.columntgaTotalGenHourMinChaineNiv00 = base.Columns["tgaTotalGenHourMinChaineNiv00"];
                this.columntgaMois01HourMinChaineNiv01 = base.Columns["tgaMois01HourMinChaineNiv01"];
                this.columntgaMois02HourMinChaineNiv01 = base.Columns["tgaMois02HourMinChaineNiv01"];
                this.columntgaMois03HourMinChaineNiv01 = base.Columns["tgaMois03HourMinChaineNiv01"];
                this.columntgaTotalGenHourMinChaineNiv01 = base.Columns["tgaTotalGenHourMinChaineNiv01"];
                this.columntgaMois01HourMinChaineNiv02 = base.Columns["tgaMois01HourMinChaineNiv02"];
                this.columntgaMois02HourMinChaineNiv02 = base.Columns["tgaMois02HourMinChaineNiv02"];
                this.columntgaMois03HourMinChaineNiv02 = base.Columns["tgaMois03HourMinChaineNiv02"];
                this.columntgaTotalGenHourMinChaineNiv02 = base.Columns["tgaTotalGenHourMinChaineNiv02"];
                this.columntgaMois01HourMinChaineNiv03 = base.Columns["tgaMois01HourMinChaineNiv03"];
                this.columntgaMois02HourMinChaineNiv03 = base.Columns["tgaMois02HourMinChaineNiv03"];
                this.columntgaMois03HourMinChaineNiv03 = base.Columns["tgaMois03HourMinChaineNiv03"];
                this.columntgaTotalGenHourMinChaineNiv03 = base.Columns["tgaTotalGenHourMinChaineNiv03"];
                this.columntgaMois01HourMinChaineNiv04 = base.Columns["tgaMois01HourMinChaineNiv04"];
                this.columntgaMois02HourMinChaineNiv04 = base.Columns["tgaMois02HourMinChaineNiv04"];
                this.columntgaMois03HourMinChaineNiv04 = base.Columns["tgaMois03HourMinChaineNiv04"];
                this.columntgaTotalGenHourMinChaineNiv04 = base.Columns["tgaTotalGenHourMinChaineNiv04"];
                this.columntgaMois01HourMinChaineNiv05 = base.Columns["tgaMois01HourMinChaineNiv05"];
                this.columntgaMois02HourMinChaineNiv05 = base.Columns["tgaMois02HourMinChaineNiv05"];
                this.columntgaMois03HourMinChaineNiv05 = base.Columns["tgaMois03HourMinChaineNiv05"];
                this.columntgaTotalGenHourMinChaineNiv05 = base.Columns["tgaTotalGenHourMinChaineNiv05"];
                this.columntgaMois01HourMinChaineNiv06 = base.Columns["tgaMois01HourMinChaineNiv06"];
                this.columntgaMois02HourMinChaineNiv06 = base.Columns["tgaMois02HourMinChaineNiv06"];
                this.columntgaMois03HourMinChaineNiv06 = base.Columns["tgaMois03HourMinChaineNiv06"];
                this.columntgaTotalGenHourMinChaineNiv06 = base.Columns["tgaTotalGenHourMinChaineNiv06"];
                this.columntgaMois01HourMinChaineNiv07 = base.Columns["tgaMois01HourMinChaineNiv07"];
                this.columntgaMois02HourMinChaineNiv07 = base.Columns["tgaMois02HourMinChaineNiv07"];
                this.columntgaMois03HourMinChaineNiv07 = base.Columns["tgaMois03HourMinChaineNiv07"];
                this.columntgaTotalGenHourMinChaineNiv07 = base.Columns["tgaTotalGenHourMinChaineNiv07"];
                this.columntgaMois01PrixVenteTotalNiv00 = base.Columns["tgaMois01PrixVenteTotalNiv00"];
                this.columntgaMois02PrixVenteTotalNiv00 = base.Columns["tgaMois02PrixVenteTotalNiv00"];
                this.columntgaMois03PrixVenteTotalNiv00 = base.Columns["tgaMois03PrixVenteTotalNiv00"];
                this.columntgaTotalGenPrixVenteNiv00 = base.Columns["tgaTotalGenPrixVenteNiv00"];
                this.columntgaMois01PrixVenteTotalNiv01 = base.Columns["tgaMois01PrixVenteTotalNiv01"];
                this.columntgaMois02PrixVenteTotalNiv01 = base.Columns["tgaMois02PrixVenteTotalNiv01"];
                this.columntgaMois03PrixVenteTotalNiv01 = base.Columns["tgaMois03PrixVenteTotalNiv01"];
                this.columntgaTotalGenPrixVenteNiv01 = base.Columns["tgaTotalGenPrixVenteNiv01"];
                this.columntgaMois01PrixVenteTotalNiv02 = base.Columns["tgaMois01PrixVenteTotalNiv02"];
                this.columntgaMois02PrixVenteTotalNiv02 = base.Columns["tgaMois02PrixVenteTotalNiv02"];
                this.columntgaMois03PrixVenteTotalNiv02 = base.Columns["tgaMois03PrixVenteTotalNiv02"];
                this.columntgaTotalGenPrixVenteNiv02 = base.Columns["tgaTotalGenPrixVenteNiv02"];
                this.columntgaMois01PrixVenteTotalNiv03 = base.Columns["tgaMois01PrixVenteTotalNiv03"];
                this.columntgaMois02PrixVenteTotalNiv03 = base.Columns["tgaMois02PrixVenteTotalNiv03"];
                this.columntgaMois03PrixVenteTotalNiv03 = base.Columns["tgaMois03PrixVenteTotalNiv03"];
                this.columntgaTotalGenPrixVenteNiv03 = base.Columns["tgaTotalGenPrixVenteNiv03"];
                this.columntgaMois01PrixVenteTotalNiv04 = base.Columns["tgaMois01PrixVenteTotalNiv04"];
                this.columntgaMois02PrixVenteTotalNiv04 = base.Columns["tgaMois02PrixVenteTotalNiv04"];
                this.columntgaMois03PrixVenteTotalNiv04 = base.Columns["tgaMois03PrixVenteTotalNiv04"];
                this.columntgaTotalGenPrixVenteNiv04 = base.Columns["tgaTotalGenPrixVenteNiv04"];
                this.columntgaMois01PrixVenteTotalNiv05 = base.Columns["tgaMois01PrixVenteTotalNiv05"];
                this.columntgaMois02PrixVenteTotalNiv05 = base.Columns["tgaMois02PrixVenteTotalNiv05"];
                this.columntgaMois03PrixVenteTotalNiv05 = base.Columns["tgaMois03PrixVenteTotalNiv05"];
                this.columntgaTotalGenPrixVenteNiv05 = base.Columns["tgaTotalGenPrixVenteNiv05"];
                this.columntgaMois01PrixVenteTotalNiv06 = base.Columns["tgaMois01PrixVenteTotalNiv06"];
                this.columntgaMois02PrixVenteTotalNiv06 = base.Columns["tgaMois02PrixVenteTotalNiv06"];
                this.columntgaMois03PrixVenteTotalNiv06 = base.Columns["tgaMois03PrixVenteTotalNiv06"];
                this.columntgaTotalGenPrixVenteNiv06 = base.Columns["tgaTotalGenPrixVenteNiv06"];
                this.columntgaMois01PrixVenteTotalNiv07 = base.Columns["tgaMois01PrixVenteTotalNiv07"];
                this.columntgaMois02PrixVenteTotalNiv07 = base.Columns["tgaMois02PrixVenteTotalNiv07"];
                this.columntgaMois03PrixVenteTotalNiv07 = base.Columns["tgaMois03PrixVenteTotalNiv07"];
                this.columntgaTotalGenPrixVenteNiv07 = base.Columns["tgaTotalGenPrixVenteNiv07"];
                this.columntgaMois01PrixRevientTotalNiv00 = base.Columns["tgaMois01PrixRevientTotalNiv00"];
                this.columntgaMois02PrixRevientTotalNiv00 = base.Columns["tgaMois02PrixRevientTotalNiv00"];
                this.columntgaMois03PrixRevientTotalNiv00 = base.Columns["tgaMois03PrixRevientTotalNiv00"];
                this.columntgaTotalGenPrixRevientNiv00 = base.Columns["tgaTotalGenPrixRevientNiv00"];
                this.columntgaMois01PrixRevientTotalNiv01 = base.Columns["tgaMois01PrixRevientTotalNiv01"];
                this.columntgaMois02PrixRevientTotalNiv01 = base.Columns["tgaMois02PrixRevientTotalNiv01"];
                this.columntgaMois03PrixRevientTotalNiv01 = base.Columns["tgaMois03PrixRevientTotalNiv01"];
                this.columntgaTotalGenPrixRevientNiv01 = base.Columns["tgaTotalGenPrixRevientNiv01"];
                this.columntgaMois01PrixRevientTotalNiv02 = base.Columns["tgaMois01PrixRevientTotalNiv02"];
                this.columntgaMois02PrixRevientTotalNiv02 = base.Columns["tgaMois02PrixRevientTotalNiv02"];
                this.columntgaMois03PrixRevientTotalNiv02 = base.Columns["tgaMois03PrixRevientTotalNiv02"];
                this.columntgaTotalGenPrixRevientNiv02 = base.Columns["tgaTotalGenPrixRevientNiv02"];
                this.columntgaMois01PrixRevientTotalNiv03 = base.Columns["tgaMois01PrixRevientTotalNiv03"];
                this.columntgaMois02PrixRevientTotalNiv03 = base.Columns["tgaMois02PrixRevientTotalNiv03"];
                this.columntgaMois03PrixRevientTotalNiv03 = base.Columns["tgaMois03PrixRevientTotalNiv03"];
                this.columntgaTotalGenPrixRevientNiv03 = base.Columns["tgaTotalGenPrixRevientNiv03"];
                this.columntgaMois01PrixRevientTotalNiv04 = base.Columns["tgaMois01PrixRevientTotalNiv04"];
                this.columntgaMois02PrixRevientTotalNiv04 = base.Columns["tgaMois02PrixRevientTotalNiv04"];
                this.columntgaMois03PrixRevientTotalNiv04 = base.Columns["tgaMois03PrixRevientTotalNiv04"];
                this.columntgaTotalGenPrixRevientNiv04 = base.Columns["tgaTotalGenPrixRevientNiv04"];
                this.columntgaMois01PrixRevientTotalNiv05 = base.Columns["tgaMois01PrixRevientTotalNiv05"];
                this.columntgaMois02PrixRevientTotalNiv05 = base.Columns["tgaMois02PrixRevientTotalNiv05"];
                this.columntgaMois03PrixRevientTotalNiv05 = base.Columns["tgaMois03PrixRevientTotalNiv05"];
                this.columntgaTotalGenPrixRevientNiv05 = base.Columns["tgaTotalGenPrixRevientNiv05"];
                this.columntgaMois01PrixRevientTotalNiv06 = base.Columns["tgaMois01PrixRevientTotalNiv06"];
                this.columntgaMois02PrixRevientTotalNiv06 = base.Columns["tgaMois02PrixRevientTotalNiv06"];
                this.columntgaMois03PrixRevientTotalNiv06 = base.Columns["tgaMois03PrixRevientTotalNiv06"];
                this.columntgaTotalGenPrixRevientNiv06 = base.Columns["tgaTotalGenPrixRevientNiv06"];
                this.columntgaMois01PrixRevientTotalNiv07 = base.Columns["tgaMois01PrixRevientTotalNiv07"];
                this.columntgaMois02PrixRevientTotalNiv07 = base.Columns["tgaMois02PrixRevientTotalNiv07"];
                this.columntgaMois03PrixRevientTotalNiv07 = base.Columns["tgaMois03PrixRevientTotalNiv07"];
                this.columntgaTotalGenPrixRevientNiv07 = base.Columns["tgaTotalGenPrixRevientNiv07"];
                this.columntgaMois01EcartPrixVentePrixRevientTotalNiv00 = base.Columns["tgaMois01EcartPrixVentePrixRevientTotalNiv00"];
                this.columntgaMois02EcartPrixVentePrixRevientTotalNiv00 = base.Columns["tgaMois02EcartPrixVentePrixRevientTotalNiv00"];
                this.columntgaMois03EcartPrixVentePrixRevientTotalNiv00 = base.Columns["tgaMois03EcartPrixVentePrixRevientTotalNiv00"];
                this.columntgaTotalGenEcartPrixVentePrixRevientNiv00 = base.Columns["tgaTotalGenEcartPrixVentePrixRevientNiv00"];
                this.columntgaMois01EcartPrixVentePrixRevientTotalNiv01 = base.Columns["tgaMois01EcartPrixVentePrixRevientTotalNiv01"];
                this.columntgaMois02EcartPrixVentePrixRevientTotalNiv01 = base.Columns["tgaMois02EcartPrixVentePrixRevientTotalNiv01"];
                this.columntgaMois03EcartPrixVentePrixRevientTotalNiv01 = base.Columns["tgaMois03EcartPrixVentePrixRevientTotalNiv01"];
                this.columntgaTotalGenEcartPrixVentePrixRevientNiv01 = base.Columns["tgaTotalGenEcartPrixVentePrixRevientNiv01"];
                this.columntgaMois01EcartPrixVentePrixRevientTotalNiv02 = base.Columns["tgaMois01EcartPrixVentePrixRevientTotalNiv02"];
                this.columntgaMois02EcartPrixVentePrixRevientTotalNiv02 = base.Columns["tgaMois02EcartPrixVentePrixRevientTotalNiv02"];
                this.columntgaMois03EcartPrixVentePrixRevientTotalNiv02 = base.Columns["tgaMois03EcartPrixVentePrixRevientTotalNiv02"];
                this.columntgaTotalGenEcartPrixVentePrixRevientNiv02 = base.Columns["tgaTotalGenEcartPrixVentePrixRevientNiv02"];
                this.columntgaMois01EcartPrixVentePrixRevientTotalNiv03 = base.Columns["tgaMois01EcartPrixVentePrixRevientTotalNiv03"];
                this.columntgaMois02EcartPrixVentePrixRevientTotalNiv03 = base.Columns["tgaMois02EcartPrixVentePrixRevientTotalNiv03"];
                this.columntgaMois03EcartPrixVentePrixRevientTotalNiv03 = base.Columns["tgaMois03EcartPrixVentePrixRevientTotalNiv03"];
                this.columntgaTotalGenEcartPrixVentePrixRevientNiv03 = base.Columns["tgaTotalGenEcartPrixVentePrixRevientNiv03"];
                this.columntgaMois01EcartPrixVentePrixRevientTotalNiv04 = base.Columns["tgaMois01EcartPrixVentePrixRevientTotalNiv04"];
                this.columntgaMois02EcartPrixVentePrixRevientTotalNiv04 = base.Columns["tgaMois02EcartPrixVentePrixRevientTotalNiv04"];
                this.columntgaMois03EcartPrixVentePrixRevientTotalNiv04 = base.Columns["tgaMois03EcartPrixVentePrixRevientTotalNiv04"];
                this.columntgaTotalGenEcartPrixVentePrixRevientNiv04 = base.Columns["tgaTotalGenEcartPrixVentePrixRevientNiv04"];
                this.columntgaMois01EcartPrixVentePrixRevientTotalNiv05 = base.Columns["tgaMois01EcartPrixVentePrixRevientTotalNiv05"];
                this.columntgaMois02EcartPrixVentePrixRevientTotalNiv05 = base.Columns["tgaMois02EcartPrixVentePrixRevientTotalNiv05"];
                this.columntgaMois03EcartPrixVentePrixRevientTotalNiv05 = base.Columns["tgaMois03EcartPrixVentePrixRevientTotalNiv05"];
                this.columntgaTotalGenEcartPrixVentePrixRevientNiv05 = base.Columns["tgaTotalGenEcartPrixVentePrixRevientNiv05"];
                this.columntgaMois01EcartPrixVentePrixRevientTotalNiv06 = base.Columns["tgaMois01EcartPrixVentePrixRevientTotalNiv06"];
                this.columntgaMois02EcartPrixVentePrixRevientTotalNiv06 = base.Columns["tgaMois02EcartPrixVentePrixRevientTotalNiv06"];
                this.columntgaMois03EcartPrixVentePrixRevientTotalNiv06 = base.Columns["tgaMois03EcartPrixVentePrixRevientTotalNiv06"];
                this.columntgaTotalGenEcartPrixVentePrixRevientNiv06 = base.Columns["tgaTotalGenEcartPrixVentePrixRevientNiv06"];
                this.columntgaMois01EcartPrixVentePrixRevientTotalNiv07 = base.Columns["tgaMois01EcartPrixVentePrixRevientTotalNiv07"];
                this.columntgaMois02EcartPrixVentePrixRevientTotalNiv07 = base.Columns["tgaMois02EcartPrixVentePrixRevientTotalNiv07"];
                this.columntgaMois03EcartPrixVentePrixRevientTotalNiv07 = base.Columns["tgaMois03EcartPrixVentePrixRevientTotalNiv07"];
                this.columntgaTotalGenEcartPrixVentePrixRevientNiv07 = base.Columns["tgaTotalGenEcartPrixVentePrixRevientNiv07"];
                this.columntgaMois01EcartPrixVentePrixRevientTotalNiv08 = base.Columns["tgaMois01EcartPrixVentePrixRevientTotalNiv08"];
                this.columntgaMois02EcartPrixVentePrixRevientTotalNiv08 = base.Columns["tgaMois02EcartPrixVentePrixRevientTotalNiv08"];
                this.columntgaMois03EcartPrixVentePrixRevientTotalNiv08 = base.Columns["tgaMois03EcartPrixVentePrixRevientTotalNiv08"];
                this.columntgaTotalGenEcartPrixVentePrixRevientNiv08 = base.Columns["tgaTotalGenEcartPrixVentePrixRevientNiv08"];
            }
        }
    }
}
