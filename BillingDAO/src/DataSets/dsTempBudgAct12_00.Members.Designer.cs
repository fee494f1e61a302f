#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsTempBudgAct12_00 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TempBudgAct12Row : global::System.Data.DataRow {
            
            private TempBudgAct12DataTable tableTempBudgAct12;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TempBudgAct12Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTempBudgAct12 = ((TempBudgAct12DataTable)(this.Table));
            }
        }
        public partial class TempBudgAct12DataTable : global::System.Data.TypedTableBase<TempBudgAct12Row> {
            
            private global::System.Data.DataColumn columntucAdrAdresse1;
            
            private global::System.Data.DataColumn columntucAdrAdresse2;
            
            private global::System.Data.DataColumn columntucAdrAdresse3;
            
            private global::System.Data.DataColumn columntucAdrCodePostal;
            
            private global::System.Data.DataColumn columntucAdrCommune;
            
            private global::System.Data.DataColumn columntucCabinetAdresse1;
            
            private global::System.Data.DataColumn columntucCabinetAdresse2;
            
            private global::System.Data.DataColumn columntucCabinetAdresse3;
            
            private global::System.Data.DataColumn columntucCabinetAdresses;
            
            private global::System.Data.DataColumn columntucCabinetCodePostal;
            
            private global::System.Data.DataColumn columntucCabinetCommune;
            
            private global::System.Data.DataColumn columntucCabinetFormeJuridique;
            
            private global::System.Data.DataColumn columntucCabinetRaisonSociale;
            
            private global::System.Data.DataColumn columntucCalc1DureeHeure;
            
            private global::System.Data.DataColumn columntucCalc1DureeJours;
            
            private global::System.Data.DataColumn columntucCalc2DureeHeures;
            
            private global::System.Data.DataColumn columntucCalc2DureeMinutes;
            
            private global::System.Data.DataColumn columntucCalc2HourMinChaine;
            
            private global::System.Data.DataColumn columntucCalc3HourMinChaine;
            
            private global::System.Data.DataColumn columntucCodeApplication;
            
            private global::System.Data.DataColumn columntucCodeCollabo1;
            
            private global::System.Data.DataColumn columntucCodeDossier;
            
            private global::System.Data.DataColumn columntucCodeEntite;
            
            private global::System.Data.DataColumn columntucCodeFrequence;
            
            private global::System.Data.DataColumn columntucCodeGroupe;
            
            private global::System.Data.DataColumn columntucCodeMillesime;
            
            private global::System.Data.DataColumn columntucCodeMission;
            
            private global::System.Data.DataColumn columntucCodeProduit;
            
            private global::System.Data.DataColumn columntucDateDeb;
            
            private global::System.Data.DataColumn columntucDateDebFrm;
            
            private global::System.Data.DataColumn columntucDateFin;
            
            private global::System.Data.DataColumn columntucDateFinFrm;
            
            private global::System.Data.DataColumn columntucDosAdresse1;
            
            private global::System.Data.DataColumn columntucDosAdresse2;
            
            private global::System.Data.DataColumn columntucDosAdresse3;
            
            private global::System.Data.DataColumn columntucDosAdresses;
            
            private global::System.Data.DataColumn columntucDosCodePostal;
            
            private global::System.Data.DataColumn columntucDosCommune;
            
            private global::System.Data.DataColumn columntucDosEmail;
            
            private global::System.Data.DataColumn columntucDosFormeJuridique;
            
            private global::System.Data.DataColumn columntucDosLibelleRespDossier;
            
            private global::System.Data.DataColumn columntucDosRaisonSociale;
            
            private global::System.Data.DataColumn columntucDosResponsableEntreprise;
            
            private global::System.Data.DataColumn columntucDosResponsableEntrepriseDossier;
            
            private global::System.Data.DataColumn columntucDosTelephone;
            
            private global::System.Data.DataColumn columntucDureeHeureColDteDosMisAct;
            
            private global::System.Data.DataColumn columntucDureeMinutesClotTotal;
            
            private global::System.Data.DataColumn columntucDureeMinutesReportTotal;
            
            private global::System.Data.DataColumn columntucDureeMinutesTotFreq;
            
            private global::System.Data.DataColumn columntucDureeMinutesTotal;
            
            private global::System.Data.DataColumn columntucDureeTotCollabo1Chaine;
            
            private global::System.Data.DataColumn columntucDureeTotDossierChaine;
            
            private global::System.Data.DataColumn columntucDureeTotGeneralChaine;
            
            private global::System.Data.DataColumn columntucLettreMission;
            
            private global::System.Data.DataColumn columntucLettreMissionSignee;
            
            private global::System.Data.DataColumn columntucLibelleCollabo1;
            
            private global::System.Data.DataColumn columntucLibelleDossier;
            
            private global::System.Data.DataColumn columntucLibelleEntite;
            
            private global::System.Data.DataColumn columntucLibelleExpComptSign;
            
            private global::System.Data.DataColumn columntucLibelleFrequence;
            
            private global::System.Data.DataColumn columntucLibelleGroupe;
            
            private global::System.Data.DataColumn columntucLibelleMission;
            
            private global::System.Data.DataColumn columntucLibelleMissionMillesime;
            
            private global::System.Data.DataColumn columntucLibelleProduit;
            
            private global::System.Data.DataColumn columntucMontantTotalFacture;
            
            private global::System.Data.DataColumn columntucNoEnreg;
            
            private global::System.Data.DataColumn columntucNoEnregAdresses;
            
            private global::System.Data.DataColumn columntucNoEnregBua;
            
            private global::System.Data.DataColumn columntucNoEnregGrp;
            
            private global::System.Data.DataColumn columntucNoEnregMic;
            
            private global::System.Data.DataColumn columntucNoEnregMis;
            
            private global::System.Data.DataColumn columntucNoEnregMissions;
            
            private global::System.Data.DataColumn columntucNoEnregPrd;
            
            private global::System.Data.DataColumn columntucNoPoste;
            
            private global::System.Data.DataColumn columntucNombreHeuresTotalBua;
            
            private global::System.Data.DataColumn columntucNombreHeuresTotalPro;
            
            private global::System.Data.DataColumn columntucNombreMinutesTotalBua;
            
            private global::System.Data.DataColumn columntucNombreMinutesTotalPro;
            
            private global::System.Data.DataColumn columntucPCentAvancement;
            
            private global::System.Data.DataColumn columntucPrixRevientTotalBua;
            
            private global::System.Data.DataColumn columntucPrixRevientTotalPro;
            
            private global::System.Data.DataColumn columntucPrixRevientTotalProBua;
            
            private global::System.Data.DataColumn columntucPrixRevientUnitaireProBua;
            
            private global::System.Data.DataColumn columntucPrixVenteTotalBua;
            
            private global::System.Data.DataColumn columntucPrixVenteTotalPro;
            
            private global::System.Data.DataColumn columntucPrixVenteTotalProBua;
            
            private global::System.Data.DataColumn columntucPrixVenteUnitaireProBua;
            
            private global::System.Data.DataColumn columntucQuantieme;
            
            private global::System.Data.DataColumn columntucTotBuaHourMinChaine;
            
            private global::System.Data.DataColumn columntucTotProdHourMinChaine;
            
            private global::System.Data.DataColumn columntucTypeGestionBudgetMission;
        }
    }
}
