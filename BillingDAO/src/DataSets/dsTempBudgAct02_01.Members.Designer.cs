#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsTempBudgAct02_01 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TempBudgAct02Row : global::System.Data.DataRow {
            
            private TempBudgAct02DataTable tableTempBudgAct02;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TempBudgAct02Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTempBudgAct02 = ((TempBudgAct02DataTable)(this.Table));
            }
        }
        public partial class TempBudgAct02DataTable : global::System.Data.TypedTableBase<TempBudgAct02Row> {
            
            private global::System.Data.DataColumn columntbcAdrAdresse1;
            
            private global::System.Data.DataColumn columntbcAdrAdresse2;
            
            private global::System.Data.DataColumn columntbcAdrAdresse3;
            
            private global::System.Data.DataColumn columntbcAdrCodePostal;
            
            private global::System.Data.DataColumn columntbcAdrCommune;
            
            private global::System.Data.DataColumn columntbcCodeApplication;
            
            private global::System.Data.DataColumn columntbcCodeCollabo1;
            
            private global::System.Data.DataColumn columntbcCodeDossier;
            
            private global::System.Data.DataColumn columntbcCodeEntite;
            
            private global::System.Data.DataColumn columntbcCodeFrequence;
            
            private global::System.Data.DataColumn columntbcCodeGroupe;
            
            private global::System.Data.DataColumn columntbcCodeMillesime;
            
            private global::System.Data.DataColumn columntbcCodeMission;
            
            private global::System.Data.DataColumn columntbcCodeProduit;
            
            private global::System.Data.DataColumn columntbcDateDeb;
            
            private global::System.Data.DataColumn columntbcDateDebFrm;
            
            private global::System.Data.DataColumn columntbcDateFin;
            
            private global::System.Data.DataColumn columntbcDateFinFrm;
            
            private global::System.Data.DataColumn columntbcDosAdresse1;
            
            private global::System.Data.DataColumn columntbcDosAdresse2;
            
            private global::System.Data.DataColumn columntbcDosAdresse3;
            
            private global::System.Data.DataColumn columntbcDosCodePostal;
            
            private global::System.Data.DataColumn columntbcDosCommune;
            
            private global::System.Data.DataColumn columntbcDosRaisonSociale;
            
            private global::System.Data.DataColumn columntbcDosResponsableEntreprise;
            
            private global::System.Data.DataColumn columntbcDosTelephone;
            
            private global::System.Data.DataColumn columntbcDureeMinutesTotalClotCh;
            
            private global::System.Data.DataColumn columntbcDureeMinutesTotalClotNb;
            
            private global::System.Data.DataColumn columntbcDureeMinutesTotalEcartCh;
            
            private global::System.Data.DataColumn columntbcDureeMinutesTotalEcartNb;
            
            private global::System.Data.DataColumn columntbcDureeMinutesTotalPlanCh;
            
            private global::System.Data.DataColumn columntbcDureeMinutesTotalPlanNb;
            
            private global::System.Data.DataColumn columntbcDureeMinutesTotalPrevCh;
            
            private global::System.Data.DataColumn columntbcDureeMinutesTotalPrevNb;
            
            private global::System.Data.DataColumn columntbcDureeMinutesTotalReportCh;
            
            private global::System.Data.DataColumn columntbcDureeMinutesTotalReportNb;
            
            private global::System.Data.DataColumn columntbcDureeTotDossierClotCh;
            
            private global::System.Data.DataColumn columntbcDureeTotDossierEcartCh;
            
            private global::System.Data.DataColumn columntbcDureeTotDossierPlanCh;
            
            private global::System.Data.DataColumn columntbcDureeTotDossierPrevCh;
            
            private global::System.Data.DataColumn columntbcDureeTotDossierReportCh;
            
            private global::System.Data.DataColumn columntbcDureeTotGeneralClotCh;
            
            private global::System.Data.DataColumn columntbcDureeTotGeneralEcartCh;
            
            private global::System.Data.DataColumn columntbcDureeTotGeneralPlanCh;
            
            private global::System.Data.DataColumn columntbcDureeTotGeneralPrevCh;
            
            private global::System.Data.DataColumn columntbcDureeTotGeneralReportCh;
            
            private global::System.Data.DataColumn columntbcDureeTotMissionClotCh;
            
            private global::System.Data.DataColumn columntbcDureeTotMissionEcartCh;
            
            private global::System.Data.DataColumn columntbcDureeTotMissionPlanCh;
            
            private global::System.Data.DataColumn columntbcDureeTotMissionPrevCh;
            
            private global::System.Data.DataColumn columntbcDureeTotMissionReportCh;
            
            private global::System.Data.DataColumn columntbcLibelleCollabo1;
            
            private global::System.Data.DataColumn columntbcLibelleDossier;
            
            private global::System.Data.DataColumn columntbcLibelleEntite;
            
            private global::System.Data.DataColumn columntbcLibelleFrequence;
            
            private global::System.Data.DataColumn columntbcLibelleGroupe;
            
            private global::System.Data.DataColumn columntbcLibelleMission;
            
            private global::System.Data.DataColumn columntbcLibelleProduit;
            
            private global::System.Data.DataColumn columntbcMontantTotalFacture;
            
            private global::System.Data.DataColumn columntbcNoEnreg;
            
            private global::System.Data.DataColumn columntbcNoEnregAdresses;
            
            private global::System.Data.DataColumn columntbcNoEnregGrp;
            
            private global::System.Data.DataColumn columntbcNoEnregMic;
            
            private global::System.Data.DataColumn columntbcNoEnregMis;
            
            private global::System.Data.DataColumn columntbcNoEnregMission;
            
            private global::System.Data.DataColumn columntbcNoEnregPrd;
            
            private global::System.Data.DataColumn columntbcNoPoste;
            
            private global::System.Data.DataColumn columntbcNombreHeuresTotalBua;
            
            private global::System.Data.DataColumn columntbcNombreHeuresTotalPro;
            
            private global::System.Data.DataColumn columntbcNombreMinutesTotalBua;
            
            private global::System.Data.DataColumn columntbcNombreMinutesTotalPro;
            
            private global::System.Data.DataColumn columntbcNonPrevue;
            
            private global::System.Data.DataColumn columntbcPrixRevientTotalBua;
            
            private global::System.Data.DataColumn columntbcPrixRevientTotalPro;
            
            private global::System.Data.DataColumn columntbcPrixRevientTotalProBua;
            
            private global::System.Data.DataColumn columntbcPrixRevientUnitaireProBua;
            
            private global::System.Data.DataColumn columntbcPrixVenteTotalBua;
            
            private global::System.Data.DataColumn columntbcPrixVenteTotalPro;
            
            private global::System.Data.DataColumn columntbcPrixVenteTotalProBua;
            
            private global::System.Data.DataColumn columntbcPrixVenteUnitaireProBua;
            
            private global::System.Data.DataColumn columntbcRefIdBudgAct;
            
            private global::System.Data.DataColumn columntbcTauxEcartTotDossierNb;
            
            private global::System.Data.DataColumn columntbcTauxEcartTotGeneralNb;
            
            private global::System.Data.DataColumn columntbcTauxEcartTotMissionNb;
            
            private global::System.Data.DataColumn columntbcTotBuaHourMinChaine;
            
            private global::System.Data.DataColumn columntbcTotProdHourMinChaine;
        }
    }
}
