#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsTempEspaceExpert01 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TempEspaceExpert01Row : global::System.Data.DataRow {
            
            private TempEspaceExpert01DataTable tableTempEspaceExpert01;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TempEspaceExpert01Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTempEspaceExpert01 = ((TempEspaceExpert01DataTable)(this.Table));
            }
        }
        public partial class TempEspaceExpert01DataTable : global::System.Data.TypedTableBase<TempEspaceExpert01Row> {
            
            private global::System.Data.DataColumn columnteeAfficher;
            
            private global::System.Data.DataColumn columnteeCodeApplication;
            
            private global::System.Data.DataColumn columnteeCodeCollabo;
            
            private global::System.Data.DataColumn columnteeCodeDossier;
            
            private global::System.Data.DataColumn columnteeCodeEntite;
            
            private global::System.Data.DataColumn columnteeCodeProduit;
            
            private global::System.Data.DataColumn columnteeDateDebFrm;
            
            private global::System.Data.DataColumn columnteeDateDebPerPcdte;
            
            private global::System.Data.DataColumn columnteeDateFinFrm;
            
            private global::System.Data.DataColumn columnteeDateFinPerPcdte;
            
            private global::System.Data.DataColumn columnteeDateLigne;
            
            private global::System.Data.DataColumn columnteeDonneeBrute;
            
            private global::System.Data.DataColumn columnteeDureeMinutesTotLignePcdte_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeDureeMinutesTotLigne_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeDureeMinutesTotalPcdte_Activity;
            
            private global::System.Data.DataColumn columnteeDureeMinutesTotalPcdte_Evt;
            
            private global::System.Data.DataColumn columnteeDureeMinutesTotalPcdte_PRIBEREL;
            
            private global::System.Data.DataColumn columnteeDureeMinutesTotalPcdte_Prod;
            
            private global::System.Data.DataColumn columnteeDureeMinutesTotal_Activity;
            
            private global::System.Data.DataColumn columnteeDureeMinutesTotal_Evt;
            
            private global::System.Data.DataColumn columnteeDureeMinutesTotal_PRIBEREL;
            
            private global::System.Data.DataColumn columnteeDureeMinutesTotal_Prod;
            
            private global::System.Data.DataColumn columnteeEcartPourcentageLigne_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeEcartPourcentageRupt0_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeEcartPourcentageRupt1_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeEcartPourcentageRupt2_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeEcartPourcentageRupt3_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeEcartPourcentageRupt4_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeEcartPourcentageRupt5_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteEcartRupt0_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteEcartRupt1_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteEcartRupt2_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteEcartRupt3_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteEcartRupt4_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteEcartRupt5_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteLigneEcart_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteLignePcdte_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteLigne_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteLigne_ActPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteLigne_Activity;
            
            private global::System.Data.DataColumn columnteeHeureMinuteLigne_Evt;
            
            private global::System.Data.DataColumn columnteeHeureMinuteLigne_PRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteLigne_Prod;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt0Pcdte_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt0_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt0_ActPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt0_Activity;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt0_Evt;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt0_PRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt0_Prod;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt1Pcdte_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt1_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt1_ActPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt1_Activity;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt1_Evt;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt1_PRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt1_Prod;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt2Pcdte_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt2_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt2_ActPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt2_Activity;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt2_Evt;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt2_PRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt2_Prod;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt3Pcdte_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt3_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt3_ActPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt3_Activity;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt3_Evt;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt3_PRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt3_Prod;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt4Pcdte_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt4_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt4_ActPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt4_Activity;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt4_Evt;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt4_PRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt4_Prod;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt5Pcdte_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt5_ActEvtPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt5_ActPRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt5_Activity;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt5_Evt;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt5_PRIBEREL;
            
            private global::System.Data.DataColumn columnteeHeureMinuteRupt5_Prod;
            
            private global::System.Data.DataColumn columnteeLibelleCollabo;
            
            private global::System.Data.DataColumn columnteeLibelleDossier;
            
            private global::System.Data.DataColumn columnteeLibelleEntite;
            
            private global::System.Data.DataColumn columnteeLibelleLigne;
            
            private global::System.Data.DataColumn columnteeLibelleProduit;
            
            private global::System.Data.DataColumn columnteeNoEnreg;
            
            private global::System.Data.DataColumn columnteeNoEnregPrd;
            
            private global::System.Data.DataColumn columnteeNoPoste;
            
            private global::System.Data.DataColumn columnteePeriodePcdte;
            
            private global::System.Data.DataColumn columnteeSommeRegrptActivites;
            
            private global::System.Data.DataColumn columnteeSommeRegrptActivitesPcdte;
        }
    }
}
