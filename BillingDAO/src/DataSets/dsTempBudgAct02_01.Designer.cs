#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represente un jeu de données fortement typé. 
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dsTempBudgAct02_01")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsTempBudgAct02_01 : global::System.Data.DataSet {
        /// <summary>
        ///Représente la table TempBudgAct02DataTable fortement typée.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class TempBudgAct02DataTable : global::System.Data.TypedTableBase<TempBudgAct02Row> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columntbcNoPoste = base.Columns["tbcNoPoste"];
                this.columntbcCodeApplication = base.Columns["tbcCodeApplication"];
                this.columntbcNoEnreg = base.Columns["tbcNoEnreg"];
                this.columntbcCodeMillesime = base.Columns["tbcCodeMillesime"];
                this.columntbcCodeMission = base.Columns["tbcCodeMission"];
                this.columntbcCodeGroupe = base.Columns["tbcCodeGroupe"];
                this.columntbcCodeEntite = base.Columns["tbcCodeEntite"];
                this.columntbcCodeDossier = base.Columns["tbcCodeDossier"];
                this.columntbcCodeProduit = base.Columns["tbcCodeProduit"];
                this.columntbcCodeCollabo1 = base.Columns["tbcCodeCollabo1"];
                this.columntbcDateDeb = base.Columns["tbcDateDeb"];
                this.columntbcDateFin = base.Columns["tbcDateFin"];
                this.columntbcDureeMinutesTotalPrevNb = base.Columns["tbcDureeMinutesTotalPrevNb"];
                this.columntbcDureeMinutesTotalPlanNb = base.Columns["tbcDureeMinutesTotalPlanNb"];
                this.columntbcDureeMinutesTotalPrevCh = base.Columns["tbcDureeMinutesTotalPrevCh"];
                this.columntbcDureeMinutesTotalPlanCh = base.Columns["tbcDureeMinutesTotalPlanCh"];
                this.columntbcDureeMinutesTotalClotNb = base.Columns["tbcDureeMinutesTotalClotNb"];
                this.columntbcDureeMinutesTotalReportNb = base.Columns["tbcDureeMinutesTotalReportNb"];
                this.columntbcDureeMinutesTotalClotCh = base.Columns["tbcDureeMinutesTotalClotCh"];
                this.columntbcDureeMinutesTotalReportCh = base.Columns["tbcDureeMinutesTotalReportCh"];
                this.columntbcLibelleEntite = base.Columns["tbcLibelleEntite"];
                this.columntbcLibelleCollabo1 = base.Columns["tbcLibelleCollabo1"];
                this.columntbcLibelleDossier = base.Columns["tbcLibelleDossier"];
                this.columntbcLibelleGroupe = base.Columns["tbcLibelleGroupe"];
                this.columntbcLibelleProduit = base.Columns["tbcLibelleProduit"];
                this.columntbcLibelleMission = base.Columns["tbcLibelleMission"];
                this.columntbcDosResponsableEntreprise = base.Columns["tbcDosResponsableEntreprise"];
                this.columntbcDosRaisonSociale = base.Columns["tbcDosRaisonSociale"];
                this.columntbcDosAdresse1 = base.Columns["tbcDosAdresse1"];
                this.columntbcDosAdresse2 = base.Columns["tbcDosAdresse2"];
                this.columntbcDosAdresse3 = base.Columns["tbcDosAdresse3"];
                this.columntbcDosCodePostal = base.Columns["tbcDosCodePostal"];
                this.columntbcDosCommune = base.Columns["tbcDosCommune"];
                this.columntbcDosTelephone = base.Columns["tbcDosTelephone"];
                this.columntbcAdrAdresse1 = base.Columns["tbcAdrAdresse1"];
                this.columntbcAdrAdresse2 = base.Columns["tbcAdrAdresse2"];
                this.columntbcAdrAdresse3 = base.Columns["tbcAdrAdresse3"];
                this.columntbcAdrCodePostal = base.Columns["tbcAdrCodePostal"];
                this.columntbcAdrCommune = base.Columns["tbcAdrCommune"];
                this.columntbcCodeFrequence = base.Columns["tbcCodeFrequence"];
                this.columntbcLibelleFrequence = base.Columns["tbcLibelleFrequence"];
                this.columntbcNoEnregMission = base.Columns["tbcNoEnregMission"];
                this.columntbcDureeMinutesTotalEcartCh = base.Columns["tbcDureeMinutesTotalEcartCh"];
                this.columntbcDureeMinutesTotalEcartNb = base.Columns["tbcDureeMinutesTotalEcartNb"];
                this.columntbcDureeTotDossierClotCh = base.Columns["tbcDureeTotDossierClotCh"];
                this.columntbcDureeTotDossierReportCh = base.Columns["tbcDureeTotDossierReportCh"];
                this.columntbcDureeTotDossierPlanCh = base.Columns["tbcDureeTotDossierPlanCh"];
                this.columntbcDureeTotDossierPrevCh = base.Columns["tbcDureeTotDossierPrevCh"];
                this.columntbcTauxEcartTotDossierNb = base.Columns["tbcTauxEcartTotDossierNb"];
                this.columntbcDureeTotDossierEcartCh = base.Columns["tbcDureeTotDossierEcartCh"];
                this.columntbcDateDebFrm = base.Columns["tbcDateDebFrm"];
                this.columntbcDateFinFrm = base.Columns["tbcDateFinFrm"];
                this.columntbcNoEnregAdresses = base.Columns["tbcNoEnregAdresses"];
                this.columntbcNonPrevue = base.Columns["tbcNonPrevue"];
                this.columntbcDureeTotGeneralClotCh = base.Columns["tbcDureeTotGeneralClotCh"];
                this.columntbcDureeTotGeneralReportCh = base.Columns["tbcDureeTotGeneralReportCh"];
                this.columntbcDureeTotGeneralPlanCh = base.Columns["tbcDureeTotGeneralPlanCh"];
                this.columntbcDureeTotGeneralPrevCh = base.Columns["tbcDureeTotGeneralPrevCh"];
                this.columntbcDureeTotGeneralEcartCh = base.Columns["tbcDureeTotGeneralEcartCh"];
                this.columntbcTauxEcartTotGeneralNb = base.Columns["tbcTauxEcartTotGeneralNb"];
                this.columntbcRefIdBudgAct = base.Columns["tbcRefIdBudgAct"];
                this.columntbcDureeTotMissionClotCh = base.Columns["tbcDureeTotMissionClotCh"];
                this.columntbcDureeTotMissionReportCh = base.Columns["tbcDureeTotMissionReportCh"];
                this.columntbcDureeTotMissionPlanCh = base.Columns["tbcDureeTotMissionPlanCh"];
                this.columntbcDureeTotMissionPrevCh = base.Columns["tbcDureeTotMissionPrevCh"];
                this.columntbcDureeTotMissionEcartCh = base.Columns["tbcDureeTotMissionEcartCh"];
                this.columntbcTauxEcartTotMissionNb = base.Columns["tbcTauxEcartTotMissionNb"];
                this.columntbcPrixVenteTotalProBua = base.Columns["tbcPrixVenteTotalProBua"];
                this.columntbcPrixRevientTotalProBua = base.Columns["tbcPrixRevientTotalProBua"];
                this.columntbcPrixVenteUnitaireProBua = base.Columns["tbcPrixVenteUnitaireProBua"];
                this.columntbcPrixRevientUnitaireProBua = base.Columns["tbcPrixRevientUnitaireProBua"];
                this.columntbcPrixVenteTotalPro = base.Columns["tbcPrixVenteTotalPro"];
                this.columntbcPrixRevientTotalPro = base.Columns["tbcPrixRevientTotalPro"];
                this.columntbcMontantTotalFacture = base.Columns["tbcMontantTotalFacture"];
                this.columntbcPrixVenteTotalBua = base.Columns["tbcPrixVenteTotalBua"];
                this.columntbcPrixRevientTotalBua = base.Columns["tbcPrixRevientTotalBua"];
                this.columntbcTotProdHourMinChaine = base.Columns["tbcTotProdHourMinChaine"];
                this.columntbcTotBuaHourMinChaine = base.Columns["tbcTotBuaHourMinChaine"];
                this.columntbcNombreHeuresTotalBua = base.Columns["tbcNombreHeuresTotalBua"];
                this.columntbcNombreHeuresTotalPro = base.Columns["tbcNombreHeuresTotalPro"];
                this.columntbcNombreMinutesTotalBua = base.Columns["tbcNombreMinutesTotalBua"];
                this.columntbcNombreMinutesTotalPro = base.Columns["tbcNombreMinutesTotalPro"];
                this.columntbcNoEnregGrp = base.Columns["tbcNoEnregGrp"];
                this.columntbcNoEnregMic = base.Columns["tbcNoEnregMic"];
                this.columntbcNoEnregMis = base.Columns["tbcNoEnregMis"];
                this.columntbcNoEnregPrd = base.Columns["tbcNoEnregPrd"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columntbcNoPoste = new global::System.Data.DataColumn("tbcNoPoste", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcNoPoste);
                this.columntbcCodeApplication = new global::System.Data.DataColumn("tbcCodeApplication", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcCodeApplication);
                this.columntbcNoEnreg = new global::System.Data.DataColumn("tbcNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcNoEnreg);
                this.columntbcCodeMillesime = new global::System.Data.DataColumn("tbcCodeMillesime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcCodeMillesime);
                this.columntbcCodeMission = new global::System.Data.DataColumn("tbcCodeMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcCodeMission);
                this.columntbcCodeGroupe = new global::System.Data.DataColumn("tbcCodeGroupe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcCodeGroupe);
                this.columntbcCodeEntite = new global::System.Data.DataColumn("tbcCodeEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcCodeEntite);
                this.columntbcCodeDossier = new global::System.Data.DataColumn("tbcCodeDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcCodeDossier);
                this.columntbcCodeProduit = new global::System.Data.DataColumn("tbcCodeProduit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcCodeProduit);
                this.columntbcCodeCollabo1 = new global::System.Data.DataColumn("tbcCodeCollabo1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcCodeCollabo1);
                this.columntbcDateDeb = new global::System.Data.DataColumn("tbcDateDeb", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDateDeb);
                this.columntbcDateFin = new global::System.Data.DataColumn("tbcDateFin", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDateFin);
                this.columntbcDureeMinutesTotalPrevNb = new global::System.Data.DataColumn("tbcDureeMinutesTotalPrevNb", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeMinutesTotalPrevNb);
                this.columntbcDureeMinutesTotalPlanNb = new global::System.Data.DataColumn("tbcDureeMinutesTotalPlanNb", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeMinutesTotalPlanNb);
                this.columntbcDureeMinutesTotalPrevCh = new global::System.Data.DataColumn("tbcDureeMinutesTotalPrevCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeMinutesTotalPrevCh);
                this.columntbcDureeMinutesTotalPlanCh = new global::System.Data.DataColumn("tbcDureeMinutesTotalPlanCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeMinutesTotalPlanCh);
                this.columntbcDureeMinutesTotalClotNb = new global::System.Data.DataColumn("tbcDureeMinutesTotalClotNb", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeMinutesTotalClotNb);
                this.columntbcDureeMinutesTotalReportNb = new global::System.Data.DataColumn("tbcDureeMinutesTotalReportNb", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeMinutesTotalReportNb);
                this.columntbcDureeMinutesTotalClotCh = new global::System.Data.DataColumn("tbcDureeMinutesTotalClotCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeMinutesTotalClotCh);
                this.columntbcDureeMinutesTotalReportCh = new global::System.Data.DataColumn("tbcDureeMinutesTotalReportCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeMinutesTotalReportCh);
                this.columntbcLibelleEntite = new global::System.Data.DataColumn("tbcLibelleEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcLibelleEntite);
                this.columntbcLibelleCollabo1 = new global::System.Data.DataColumn("tbcLibelleCollabo1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcLibelleCollabo1);
                this.columntbcLibelleDossier = new global::System.Data.DataColumn("tbcLibelleDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcLibelleDossier);
                this.columntbcLibelleGroupe = new global::System.Data.DataColumn("tbcLibelleGroupe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcLibelleGroupe);
                this.columntbcLibelleProduit = new global::System.Data.DataColumn("tbcLibelleProduit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcLibelleProduit);
                this.columntbcLibelleMission = new global::System.Data.DataColumn("tbcLibelleMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcLibelleMission);
                this.columntbcDosResponsableEntreprise = new global::System.Data.DataColumn("tbcDosResponsableEntreprise", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDosResponsableEntreprise);
                this.columntbcDosRaisonSociale = new global::System.Data.DataColumn("tbcDosRaisonSociale", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDosRaisonSociale);
                this.columntbcDosAdresse1 = new global::System.Data.DataColumn("tbcDosAdresse1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDosAdresse1);
                this.columntbcDosAdresse2 = new global::System.Data.DataColumn("tbcDosAdresse2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDosAdresse2);
                this.columntbcDosAdresse3 = new global::System.Data.DataColumn("tbcDosAdresse3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDosAdresse3);
                this.columntbcDosCodePostal = new global::System.Data.DataColumn("tbcDosCodePostal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDosCodePostal);
                this.columntbcDosCommune = new global::System.Data.DataColumn("tbcDosCommune", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDosCommune);
                this.columntbcDosTelephone = new global::System.Data.DataColumn("tbcDosTelephone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDosTelephone);
                this.columntbcAdrAdresse1 = new global::System.Data.DataColumn("tbcAdrAdresse1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcAdrAdresse1);
                this.columntbcAdrAdresse2 = new global::System.Data.DataColumn("tbcAdrAdresse2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcAdrAdresse2);
                this.columntbcAdrAdresse3 = new global::System.Data.DataColumn("tbcAdrAdresse3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcAdrAdresse3);
                this.columntbcAdrCodePostal = new global::System.Data.DataColumn("tbcAdrCodePostal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcAdrCodePostal);
                this.columntbcAdrCommune = new global::System.Data.DataColumn("tbcAdrCommune", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcAdrCommune);
                this.columntbcCodeFrequence = new global::System.Data.DataColumn("tbcCodeFrequence", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcCodeFrequence);
                this.columntbcLibelleFrequence = new global::System.Data.DataColumn("tbcLibelleFrequence", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcLibelleFrequence);
                this.columntbcNoEnregMission = new global::System.Data.DataColumn("tbcNoEnregMission", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcNoEnregMission);
                this.columntbcDureeMinutesTotalEcartCh = new global::System.Data.DataColumn("tbcDureeMinutesTotalEcartCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeMinutesTotalEcartCh);
                this.columntbcDureeMinutesTotalEcartNb = new global::System.Data.DataColumn("tbcDureeMinutesTotalEcartNb", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeMinutesTotalEcartNb);
                this.columntbcDureeTotDossierClotCh = new global::System.Data.DataColumn("tbcDureeTotDossierClotCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeTotDossierClotCh);
                this.columntbcDureeTotDossierReportCh = new global::System.Data.DataColumn("tbcDureeTotDossierReportCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeTotDossierReportCh);
                this.columntbcDureeTotDossierPlanCh = new global::System.Data.DataColumn("tbcDureeTotDossierPlanCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeTotDossierPlanCh);
                this.columntbcDureeTotDossierPrevCh = new global::System.Data.DataColumn("tbcDureeTotDossierPrevCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeTotDossierPrevCh);
                this.columntbcTauxEcartTotDossierNb = new global::System.Data.DataColumn("tbcTauxEcartTotDossierNb", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcTauxEcartTotDossierNb);
                this.columntbcDureeTotDossierEcartCh = new global::System.Data.DataColumn("tbcDureeTotDossierEcartCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeTotDossierEcartCh);
                this.columntbcDateDebFrm = new global::System.Data.DataColumn("tbcDateDebFrm", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDateDebFrm);
                this.columntbcDateFinFrm = new global::System.Data.DataColumn("tbcDateFinFrm", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDateFinFrm);
                this.columntbcNoEnregAdresses = new global::System.Data.DataColumn("tbcNoEnregAdresses", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcNoEnregAdresses);
                this.columntbcNonPrevue = new global::System.Data.DataColumn("tbcNonPrevue", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcNonPrevue);
                this.columntbcDureeTotGeneralClotCh = new global::System.Data.DataColumn("tbcDureeTotGeneralClotCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeTotGeneralClotCh);
                this.columntbcDureeTotGeneralReportCh = new global::System.Data.DataColumn("tbcDureeTotGeneralReportCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeTotGeneralReportCh);
                this.columntbcDureeTotGeneralPlanCh = new global::System.Data.DataColumn("tbcDureeTotGeneralPlanCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeTotGeneralPlanCh);
                this.columntbcDureeTotGeneralPrevCh = new global::System.Data.DataColumn("tbcDureeTotGeneralPrevCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeTotGeneralPrevCh);
                this.columntbcDureeTotGeneralEcartCh = new global::System.Data.DataColumn("tbcDureeTotGeneralEcartCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeTotGeneralEcartCh);
                this.columntbcTauxEcartTotGeneralNb = new global::System.Data.DataColumn("tbcTauxEcartTotGeneralNb", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcTauxEcartTotGeneralNb);
                this.columntbcRefIdBudgAct = new global::System.Data.DataColumn("tbcRefIdBudgAct", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcRefIdBudgAct);
                this.columntbcDureeTotMissionClotCh = new global::System.Data.DataColumn("tbcDureeTotMissionClotCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeTotMissionClotCh);
                this.columntbcDureeTotMissionReportCh = new global::System.Data.DataColumn("tbcDureeTotMissionReportCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeTotMissionReportCh);
                this.columntbcDureeTotMissionPlanCh = new global::System.Data.DataColumn("tbcDureeTotMissionPlanCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeTotMissionPlanCh);
                this.columntbcDureeTotMissionPrevCh = new global::System.Data.DataColumn("tbcDureeTotMissionPrevCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeTotMissionPrevCh);
                this.columntbcDureeTotMissionEcartCh = new global::System.Data.DataColumn("tbcDureeTotMissionEcartCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeTotMissionEcartCh);
                this.columntbcTauxEcartTotMissionNb = new global::System.Data.DataColumn("tbcTauxEcartTotMissionNb", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcTauxEcartTotMissionNb);
                this.columntbcPrixVenteTotalProBua = new global::System.Data.DataColumn("tbcPrixVenteTotalProBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcPrixVenteTotalProBua);
                this.columntbcPrixRevientTotalProBua = new global::System.Data.DataColumn("tbcPrixRevientTotalProBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcPrixRevientTotalProBua);
                this.columntbcPrixVenteUnitaireProBua = new global::System.Data.DataColumn("tbcPrixVenteUnitaireProBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcPrixVenteUnitaireProBua);
                this.columntbcPrixRevientUnitaireProBua = new global::System.Data.DataColumn("tbcPrixRevientUnitaireProBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcPrixRevientUnitaireProBua);
                this.columntbcPrixVenteTotalPro = new global::System.Data.DataColumn("tbcPrixVenteTotalPro", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcPrixVenteTotalPro);
                this.columntbcPrixRevientTotalPro = new global::System.Data.DataColumn("tbcPrixRevientTotalPro", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcPrixRevientTotalPro);
                this.columntbcMontantTotalFacture = new global::System.Data.DataColumn("tbcMontantTotalFacture", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcMontantTotalFacture);
                this.columntbcPrixVenteTotalBua = new global::System.Data.DataColumn("tbcPrixVenteTotalBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcPrixVenteTotalBua);
                this.columntbcPrixRevientTotalBua = new global::System.Data.DataColumn("tbcPrixRevientTotalBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcPrixRevientTotalBua);
                this.columntbcTotProdHourMinChaine = new global::System.Data.DataColumn("tbcTotProdHourMinChaine", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcTotProdHourMinChaine);
                this.columntbcTotBuaHourMinChaine = new global::System.Data.DataColumn("tbcTotBuaHourMinChaine", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcTotBuaHourMinChaine);
                this.columntbcNombreHeuresTotalBua = new global::System.Data.DataColumn("tbcNombreHeuresTotalBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcNombreHeuresTotalBua);
                this.columntbcNombreHeuresTotalPro = new global::System.Data.DataColumn("tbcNombreHeuresTotalPro", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcNombreHeuresTotalPro);
                this.columntbcNombreMinutesTotalBua = new global::System.Data.DataColumn("tbcNombreMinutesTotalBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcNombreMinutesTotalBua);
                this.columntbcNombreMinutesTotalPro = new global::System.Data.DataColumn("tbcNombreMinutesTotalPro", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcNombreMinutesTotalPro);
                this.columntbcNoEnregGrp = new global::System.Data.DataColumn("tbcNoEnregGrp", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcNoEnregGrp);
                this.columntbcNoEnregMic = new global::System.Data.DataColumn("tbcNoEnregMic", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcNoEnregMic);
                this.columntbcNoEnregMis = new global::System.Data.DataColumn("tbcNoEnregMis", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcNoEnregMis);
                this.columntbcNoEnregPrd = new global::System.Data.DataColumn("tbcNoEnregPrd", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcNoEnregPrd);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columntbcNoPoste,
                                this.columntbcCodeApplication,
                                this.columntbcNoEnreg}, true));
                this.columntbcNoPoste.AllowDBNull = false;
                this.columntbcNoPoste.MaxLength = 100;
                this.columntbcCodeApplication.AllowDBNull = false;
                this.columntbcCodeApplication.MaxLength = 30;
                this.columntbcNoEnreg.AllowDBNull = false;
                this.columntbcCodeMillesime.MaxLength = 100;
                this.columntbcCodeMission.MaxLength = 100;
                this.columntbcCodeGroupe.MaxLength = 100;
                this.columntbcCodeEntite.MaxLength = 100;
                this.columntbcCodeDossier.MaxLength = 100;
                this.columntbcCodeProduit.MaxLength = 100;
                this.columntbcCodeCollabo1.MaxLength = 100;
                this.columntbcDureeMinutesTotalPrevCh.MaxLength = 30;
                this.columntbcDureeMinutesTotalPlanCh.MaxLength = 30;
                this.columntbcDureeMinutesTotalClotCh.MaxLength = 30;
                this.columntbcDureeMinutesTotalReportCh.MaxLength = 30;
                this.columntbcLibelleEntite.MaxLength = 100;
                this.columntbcLibelleCollabo1.MaxLength = 100;
                this.columntbcLibelleDossier.MaxLength = 100;
                this.columntbcLibelleGroupe.MaxLength = 100;
                this.columntbcLibelleProduit.MaxLength = 100;
                this.columntbcLibelleMission.MaxLength = 100;
                this.columntbcDosResponsableEntreprise.MaxLength = 100;
                this.columntbcDosRaisonSociale.MaxLength = 100;
                this.columntbcDosAdresse1.MaxLength = 50;
                this.columntbcDosAdresse2.MaxLength = 50;
                this.columntbcDosAdresse3.MaxLength = 50;
                this.columntbcDosCodePostal.MaxLength = 50;
                this.columntbcDosCommune.MaxLength = 50;
                this.columntbcDosTelephone.MaxLength = 40;
                this.columntbcAdrAdresse1.MaxLength = 50;
                this.columntbcAdrAdresse2.MaxLength = 50;
                this.columntbcAdrAdresse3.MaxLength = 50;
                this.columntbcAdrCodePostal.MaxLength = 50;
                this.columntbcAdrCommune.MaxLength = 50;
                this.columntbcCodeFrequence.MaxLength = 100;
                this.columntbcLibelleFrequence.MaxLength = 100;
                this.columntbcDureeMinutesTotalEcartCh.MaxLength = 30;
                this.columntbcDureeTotDossierClotCh.MaxLength = 30;
                this.columntbcDureeTotDossierReportCh.MaxLength = 30;
                this.columntbcDureeTotDossierPlanCh.MaxLength = 30;
                this.columntbcDureeTotDossierPrevCh.MaxLength = 30;
                this.columntbcDureeTotDossierEcartCh.MaxLength = 30;
                this.columntbcDureeTotGeneralClotCh.MaxLength = 30;
                this.columntbcDureeTotGeneralReportCh.MaxLength = 30;
                this.columntbcDureeTotGeneralPlanCh.MaxLength = 30;
                this.columntbcDureeTotGeneralPrevCh.MaxLength = 30;
                this.columntbcDureeTotGeneralEcartCh.MaxLength = 30;
                this.columntbcDureeTotMissionClotCh.MaxLength = 30;
                this.columntbcDureeTotMissionReportCh.MaxLength = 30;
                this.columntbcDureeTotMissionPlanCh.MaxLength = 30;
                this.columntbcDureeTotMissionPrevCh.MaxLength = 30;
                this.columntbcDureeTotMissionEcartCh.MaxLength = 30;
                this.columntbcTotProdHourMinChaine.MaxLength = 30;
                this.columntbcTotBuaHourMinChaine.MaxLength = 30;
            }
        }
    }
}

#pragma warning restore 1591
