#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dsTempBudgAct12_00")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsTempBudgAct12_00 : global::System.Data.DataSet {
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class TempBudgAct12DataTable : global::System.Data.TypedTableBase<TempBudgAct12Row> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columntucNoPoste = base.Columns["tucNoPoste"];
                this.columntucCodeApplication = base.Columns["tucCodeApplication"];
                this.columntucNoEnreg = base.Columns["tucNoEnreg"];
                this.columntucCodeMillesime = base.Columns["tucCodeMillesime"];
                this.columntucCodeMission = base.Columns["tucCodeMission"];
                this.columntucCodeGroupe = base.Columns["tucCodeGroupe"];
                this.columntucCodeEntite = base.Columns["tucCodeEntite"];
                this.columntucCodeDossier = base.Columns["tucCodeDossier"];
                this.columntucCodeProduit = base.Columns["tucCodeProduit"];
                this.columntucCodeCollabo1 = base.Columns["tucCodeCollabo1"];
                this.columntucDateDeb = base.Columns["tucDateDeb"];
                this.columntucDateFin = base.Columns["tucDateFin"];
                this.columntucDureeMinutesTotal = base.Columns["tucDureeMinutesTotal"];
                this.columntucCalc1DureeJours = base.Columns["tucCalc1DureeJours"];
                this.columntucCalc1DureeHeure = base.Columns["tucCalc1DureeHeure"];
                this.columntucCalc2DureeMinutes = base.Columns["tucCalc2DureeMinutes"];
                this.columntucCalc2DureeHeures = base.Columns["tucCalc2DureeHeures"];
                this.columntucCalc2HourMinChaine = base.Columns["tucCalc2HourMinChaine"];
                this.columntucLibelleEntite = base.Columns["tucLibelleEntite"];
                this.columntucLibelleCollabo1 = base.Columns["tucLibelleCollabo1"];
                this.columntucLibelleDossier = base.Columns["tucLibelleDossier"];
                this.columntucLibelleGroupe = base.Columns["tucLibelleGroupe"];
                this.columntucLibelleProduit = base.Columns["tucLibelleProduit"];
                this.columntucLibelleMission = base.Columns["tucLibelleMission"];
                this.columntucDosResponsableEntreprise = base.Columns["tucDosResponsableEntreprise"];
                this.columntucDosRaisonSociale = base.Columns["tucDosRaisonSociale"];
                this.columntucDosFormeJuridique = base.Columns["tucDosFormeJuridique"];
                this.columntucDosAdresse1 = base.Columns["tucDosAdresse1"];
                this.columntucDosAdresse2 = base.Columns["tucDosAdresse2"];
                this.columntucDosAdresse3 = base.Columns["tucDosAdresse3"];
                this.columntucDosCodePostal = base.Columns["tucDosCodePostal"];
                this.columntucDosCommune = base.Columns["tucDosCommune"];
                this.columntucDosTelephone = base.Columns["tucDosTelephone"];
                this.columntucDosResponsableEntrepriseDossier = base.Columns["tucDosResponsableEntrepriseDossier"];
                this.columntucDosEmail = base.Columns["tucDosEmail"];
                this.columntucDosLibelleRespDossier = base.Columns["tucDosLibelleRespDossier"];
                this.columntucLibelleExpComptSign = base.Columns["tucLibelleExpComptSign"];
                this.columntucAdrAdresse1 = base.Columns["tucAdrAdresse1"];
                this.columntucAdrAdresse2 = base.Columns["tucAdrAdresse2"];
                this.columntucAdrAdresse3 = base.Columns["tucAdrAdresse3"];
                this.columntucAdrCodePostal = base.Columns["tucAdrCodePostal"];
                this.columntucAdrCommune = base.Columns["tucAdrCommune"];
                this.columntucDureeHeureColDteDosMisAct = base.Columns["tucDureeHeureColDteDosMisAct"];
                this.columntucCodeFrequence = base.Columns["tucCodeFrequence"];
                this.columntucLibelleFrequence = base.Columns["tucLibelleFrequence"];
                this.columntucDureeMinutesTotFreq = base.Columns["tucDureeMinutesTotFreq"];
                this.columntucDureeTotCollabo1Chaine = base.Columns["tucDureeTotCollabo1Chaine"];
                this.columntucDureeTotDossierChaine = base.Columns["tucDureeTotDossierChaine"];
                this.columntucDateDebFrm = base.Columns["tucDateDebFrm"];
                this.columntucDateFinFrm = base.Columns["tucDateFinFrm"];
                this.columntucCalc3HourMinChaine = base.Columns["tucCalc3HourMinChaine"];
                this.columntucDureeTotGeneralChaine = base.Columns["tucDureeTotGeneralChaine"];
                this.columntucDureeMinutesClotTotal = base.Columns["tucDureeMinutesClotTotal"];
                this.columntucDureeMinutesReportTotal = base.Columns["tucDureeMinutesReportTotal"];
                this.columntucQuantieme = base.Columns["tucQuantieme"];
                this.columntucTypeGestionBudgetMission = base.Columns["tucTypeGestionBudgetMission"];
                this.columntucPrixVenteTotalProBua = base.Columns["tucPrixVenteTotalProBua"];
                this.columntucPrixRevientTotalProBua = base.Columns["tucPrixRevientTotalProBua"];
                this.columntucPrixVenteUnitaireProBua = base.Columns["tucPrixVenteUnitaireProBua"];
                this.columntucPrixRevientUnitaireProBua = base.Columns["tucPrixRevientUnitaireProBua"];
                this.columntucPrixVenteTotalPro = base.Columns["tucPrixVenteTotalPro"];
                this.columntucPrixRevientTotalPro = base.Columns["tucPrixRevientTotalPro"];
                this.columntucMontantTotalFacture = base.Columns["tucMontantTotalFacture"];
                this.columntucPrixVenteTotalBua = base.Columns["tucPrixVenteTotalBua"];
                this.columntucPrixRevientTotalBua = base.Columns["tucPrixRevientTotalBua"];
                this.columntucCabinetRaisonSociale = base.Columns["tucCabinetRaisonSociale"];
                this.columntucCabinetAdresse1 = base.Columns["tucCabinetAdresse1"];
                this.columntucCabinetAdresse2 = base.Columns["tucCabinetAdresse2"];
                this.columntucCabinetAdresse3 = base.Columns["tucCabinetAdresse3"];
                this.columntucCabinetCodePostal = base.Columns["tucCabinetCodePostal"];
                this.columntucCabinetCommune = base.Columns["tucCabinetCommune"];
                this.columntucCabinetFormeJuridique = base.Columns["tucCabinetFormeJuridique"];
                this.columntucTotProdHourMinChaine = base.Columns["tucTotProdHourMinChaine"];
                this.columntucTotBuaHourMinChaine = base.Columns["tucTotBuaHourMinChaine"];
                this.columntucNombreHeuresTotalBua = base.Columns["tucNombreHeuresTotalBua"];
                this.columntucNombreHeuresTotalPro = base.Columns["tucNombreHeuresTotalPro"];
                this.columntucNombreMinutesTotalBua = base.Columns["tucNombreMinutesTotalBua"];
                this.columntucNombreMinutesTotalPro = base.Columns["tucNombreMinutesTotalPro"];
                this.columntucLettreMission = base.Columns["tucLettreMission"];
                this.columntucPCentAvancement = base.Columns["tucPCentAvancement"];
                this.columntucCabinetAdresses = base.Columns["tucCabinetAdresses"];
                this.columntucDosAdresses = base.Columns["tucDosAdresses"];
                this.columntucLibelleMissionMillesime = base.Columns["tucLibelleMissionMillesime"];
                this.columntucLettreMissionSignee = base.Columns["tucLettreMissionSignee"];
                this.columntucNoEnregGrp = base.Columns["tucNoEnregGrp"];
                this.columntucNoEnregMic = base.Columns["tucNoEnregMic"];
                this.columntucNoEnregPrd = base.Columns["tucNoEnregPrd"];
                this.columntucNoEnregMis = base.Columns["tucNoEnregMis"];
                this.columntucNoEnregBua = base.Columns["tucNoEnregBua"];
                this.columntucNoEnregMissions = base.Columns["tucNoEnregMissions"];
                this.columntucNoEnregAdresses = base.Columns["tucNoEnregAdresses"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columntucNoPoste = new global::System.Data.DataColumn("tucNoPoste", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucNoPoste);
                this.columntucCodeApplication = new global::System.Data.DataColumn("tucCodeApplication", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCodeApplication);
                this.columntucNoEnreg = new global::System.Data.DataColumn("tucNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucNoEnreg);
                this.columntucCodeMillesime = new global::System.Data.DataColumn("tucCodeMillesime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCodeMillesime);
                this.columntucCodeMission = new global::System.Data.DataColumn("tucCodeMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCodeMission);
                this.columntucCodeGroupe = new global::System.Data.DataColumn("tucCodeGroupe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCodeGroupe);
                this.columntucCodeEntite = new global::System.Data.DataColumn("tucCodeEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCodeEntite);
                this.columntucCodeDossier = new global::System.Data.DataColumn("tucCodeDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCodeDossier);
                this.columntucCodeProduit = new global::System.Data.DataColumn("tucCodeProduit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCodeProduit);
                this.columntucCodeCollabo1 = new global::System.Data.DataColumn("tucCodeCollabo1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCodeCollabo1);
                this.columntucDateDeb = new global::System.Data.DataColumn("tucDateDeb", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDateDeb);
                this.columntucDateFin = new global::System.Data.DataColumn("tucDateFin", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDateFin);
                this.columntucDureeMinutesTotal = new global::System.Data.DataColumn("tucDureeMinutesTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDureeMinutesTotal);
                this.columntucCalc1DureeJours = new global::System.Data.DataColumn("tucCalc1DureeJours", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCalc1DureeJours);
                this.columntucCalc1DureeHeure = new global::System.Data.DataColumn("tucCalc1DureeHeure", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCalc1DureeHeure);
                this.columntucCalc2DureeMinutes = new global::System.Data.DataColumn("tucCalc2DureeMinutes", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCalc2DureeMinutes);
                this.columntucCalc2DureeHeures = new global::System.Data.DataColumn("tucCalc2DureeHeures", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCalc2DureeHeures);
                this.columntucCalc2HourMinChaine = new global::System.Data.DataColumn("tucCalc2HourMinChaine", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCalc2HourMinChaine);
                this.columntucLibelleEntite = new global::System.Data.DataColumn("tucLibelleEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucLibelleEntite);
                this.columntucLibelleCollabo1 = new global::System.Data.DataColumn("tucLibelleCollabo1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucLibelleCollabo1);
                this.columntucLibelleDossier = new global::System.Data.DataColumn("tucLibelleDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucLibelleDossier);
                this.columntucLibelleGroupe = new global::System.Data.DataColumn("tucLibelleGroupe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucLibelleGroupe);
                this.columntucLibelleProduit = new global::System.Data.DataColumn("tucLibelleProduit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucLibelleProduit);
                this.columntucLibelleMission = new global::System.Data.DataColumn("tucLibelleMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucLibelleMission);
                this.columntucDosResponsableEntreprise = new global::System.Data.DataColumn("tucDosResponsableEntreprise", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDosResponsableEntreprise);
                this.columntucDosRaisonSociale = new global::System.Data.DataColumn("tucDosRaisonSociale", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDosRaisonSociale);
                this.columntucDosFormeJuridique = new global::System.Data.DataColumn("tucDosFormeJuridique", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDosFormeJuridique);
                this.columntucDosAdresse1 = new global::System.Data.DataColumn("tucDosAdresse1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDosAdresse1);
                this.columntucDosAdresse2 = new global::System.Data.DataColumn("tucDosAdresse2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDosAdresse2);
                this.columntucDosAdresse3 = new global::System.Data.DataColumn("tucDosAdresse3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDosAdresse3);
                this.columntucDosCodePostal = new global::System.Data.DataColumn("tucDosCodePostal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDosCodePostal);
                this.columntucDosCommune = new global::System.Data.DataColumn("tucDosCommune", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDosCommune);
                this.columntucDosTelephone = new global::System.Data.DataColumn("tucDosTelephone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDosTelephone);
                this.columntucDosResponsableEntrepriseDossier = new global::System.Data.DataColumn("tucDosResponsableEntrepriseDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDosResponsableEntrepriseDossier);
                this.columntucDosEmail = new global::System.Data.DataColumn("tucDosEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDosEmail);
                this.columntucDosLibelleRespDossier = new global::System.Data.DataColumn("tucDosLibelleRespDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDosLibelleRespDossier);
                this.columntucLibelleExpComptSign = new global::System.Data.DataColumn("tucLibelleExpComptSign", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucLibelleExpComptSign);
                this.columntucAdrAdresse1 = new global::System.Data.DataColumn("tucAdrAdresse1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucAdrAdresse1);
                this.columntucAdrAdresse2 = new global::System.Data.DataColumn("tucAdrAdresse2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucAdrAdresse2);
                this.columntucAdrAdresse3 = new global::System.Data.DataColumn("tucAdrAdresse3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucAdrAdresse3);
                this.columntucAdrCodePostal = new global::System.Data.DataColumn("tucAdrCodePostal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucAdrCodePostal);
                this.columntucAdrCommune = new global::System.Data.DataColumn("tucAdrCommune", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucAdrCommune);
                this.columntucDureeHeureColDteDosMisAct = new global::System.Data.DataColumn("tucDureeHeureColDteDosMisAct", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDureeHeureColDteDosMisAct);
                this.columntucCodeFrequence = new global::System.Data.DataColumn("tucCodeFrequence", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCodeFrequence);
                this.columntucLibelleFrequence = new global::System.Data.DataColumn("tucLibelleFrequence", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucLibelleFrequence);
                this.columntucDureeMinutesTotFreq = new global::System.Data.DataColumn("tucDureeMinutesTotFreq", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDureeMinutesTotFreq);
                this.columntucDureeTotCollabo1Chaine = new global::System.Data.DataColumn("tucDureeTotCollabo1Chaine", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDureeTotCollabo1Chaine);
                this.columntucDureeTotDossierChaine = new global::System.Data.DataColumn("tucDureeTotDossierChaine", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDureeTotDossierChaine);
                this.columntucDateDebFrm = new global::System.Data.DataColumn("tucDateDebFrm", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDateDebFrm);
                this.columntucDateFinFrm = new global::System.Data.DataColumn("tucDateFinFrm", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDateFinFrm);
                this.columntucCalc3HourMinChaine = new global::System.Data.DataColumn("tucCalc3HourMinChaine", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCalc3HourMinChaine);
                this.columntucDureeTotGeneralChaine = new global::System.Data.DataColumn("tucDureeTotGeneralChaine", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDureeTotGeneralChaine);
                this.columntucDureeMinutesClotTotal = new global::System.Data.DataColumn("tucDureeMinutesClotTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDureeMinutesClotTotal);
                this.columntucDureeMinutesReportTotal = new global::System.Data.DataColumn("tucDureeMinutesReportTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDureeMinutesReportTotal);
                this.columntucQuantieme = new global::System.Data.DataColumn("tucQuantieme", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucQuantieme);
                this.columntucTypeGestionBudgetMission = new global::System.Data.DataColumn("tucTypeGestionBudgetMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucTypeGestionBudgetMission);
                this.columntucPrixVenteTotalProBua = new global::System.Data.DataColumn("tucPrixVenteTotalProBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucPrixVenteTotalProBua);
                this.columntucPrixRevientTotalProBua = new global::System.Data.DataColumn("tucPrixRevientTotalProBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucPrixRevientTotalProBua);
                this.columntucPrixVenteUnitaireProBua = new global::System.Data.DataColumn("tucPrixVenteUnitaireProBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucPrixVenteUnitaireProBua);
                this.columntucPrixRevientUnitaireProBua = new global::System.Data.DataColumn("tucPrixRevientUnitaireProBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucPrixRevientUnitaireProBua);
                this.columntucPrixVenteTotalPro = new global::System.Data.DataColumn("tucPrixVenteTotalPro", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucPrixVenteTotalPro);
                this.columntucPrixRevientTotalPro = new global::System.Data.DataColumn("tucPrixRevientTotalPro", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucPrixRevientTotalPro);
                this.columntucMontantTotalFacture = new global::System.Data.DataColumn("tucMontantTotalFacture", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucMontantTotalFacture);
                this.columntucPrixVenteTotalBua = new global::System.Data.DataColumn("tucPrixVenteTotalBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucPrixVenteTotalBua);
                this.columntucPrixRevientTotalBua = new global::System.Data.DataColumn("tucPrixRevientTotalBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucPrixRevientTotalBua);
                this.columntucCabinetRaisonSociale = new global::System.Data.DataColumn("tucCabinetRaisonSociale", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCabinetRaisonSociale);
                this.columntucCabinetAdresse1 = new global::System.Data.DataColumn("tucCabinetAdresse1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCabinetAdresse1);
                this.columntucCabinetAdresse2 = new global::System.Data.DataColumn("tucCabinetAdresse2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCabinetAdresse2);
                this.columntucCabinetAdresse3 = new global::System.Data.DataColumn("tucCabinetAdresse3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCabinetAdresse3);
                this.columntucCabinetCodePostal = new global::System.Data.DataColumn("tucCabinetCodePostal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCabinetCodePostal);
                this.columntucCabinetCommune = new global::System.Data.DataColumn("tucCabinetCommune", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCabinetCommune);
                this.columntucCabinetFormeJuridique = new global::System.Data.DataColumn("tucCabinetFormeJuridique", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCabinetFormeJuridique);
                this.columntucTotProdHourMinChaine = new global::System.Data.DataColumn("tucTotProdHourMinChaine", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucTotProdHourMinChaine);
                this.columntucTotBuaHourMinChaine = new global::System.Data.DataColumn("tucTotBuaHourMinChaine", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucTotBuaHourMinChaine);
                this.columntucNombreHeuresTotalBua = new global::System.Data.DataColumn("tucNombreHeuresTotalBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucNombreHeuresTotalBua);
                this.columntucNombreHeuresTotalPro = new global::System.Data.DataColumn("tucNombreHeuresTotalPro", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucNombreHeuresTotalPro);
                this.columntucNombreMinutesTotalBua = new global::System.Data.DataColumn("tucNombreMinutesTotalBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucNombreMinutesTotalBua);
                this.columntucNombreMinutesTotalPro = new global::System.Data.DataColumn("tucNombreMinutesTotalPro", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucNombreMinutesTotalPro);
                this.columntucLettreMission = new global::System.Data.DataColumn("tucLettreMission", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucLettreMission);
                this.columntucPCentAvancement = new global::System.Data.DataColumn("tucPCentAvancement", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucPCentAvancement);
                this.columntucCabinetAdresses = new global::System.Data.DataColumn("tucCabinetAdresses", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucCabinetAdresses);
                this.columntucDosAdresses = new global::System.Data.DataColumn("tucDosAdresses", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucDosAdresses);
                this.columntucLibelleMissionMillesime = new global::System.Data.DataColumn("tucLibelleMissionMillesime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucLibelleMissionMillesime);
                this.columntucLettreMissionSignee = new global::System.Data.DataColumn("tucLettreMissionSignee", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucLettreMissionSignee);
                this.columntucNoEnregGrp = new global::System.Data.DataColumn("tucNoEnregGrp", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucNoEnregGrp);
                this.columntucNoEnregMic = new global::System.Data.DataColumn("tucNoEnregMic", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucNoEnregMic);
                this.columntucNoEnregPrd = new global::System.Data.DataColumn("tucNoEnregPrd", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucNoEnregPrd);
                this.columntucNoEnregMis = new global::System.Data.DataColumn("tucNoEnregMis", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucNoEnregMis);
                this.columntucNoEnregBua = new global::System.Data.DataColumn("tucNoEnregBua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucNoEnregBua);
                this.columntucNoEnregMissions = new global::System.Data.DataColumn("tucNoEnregMissions", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucNoEnregMissions);
                this.columntucNoEnregAdresses = new global::System.Data.DataColumn("tucNoEnregAdresses", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntucNoEnregAdresses);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columntucNoPoste,
                                this.columntucCodeApplication,
                                this.columntucNoEnreg}, true));
                this.columntucNoPoste.AllowDBNull = false;
                this.columntucNoPoste.MaxLength = 100;
                this.columntucCodeApplication.AllowDBNull = false;
                this.columntucCodeApplication.MaxLength = 42;
                this.columntucNoEnreg.AllowDBNull = false;
                this.columntucCodeMillesime.MaxLength = 100;
                this.columntucCodeMission.MaxLength = 100;
                this.columntucCodeGroupe.MaxLength = 100;
                this.columntucCodeEntite.MaxLength = 100;
                this.columntucCodeDossier.MaxLength = 100;
                this.columntucCodeProduit.MaxLength = 100;
                this.columntucCodeCollabo1.MaxLength = 100;
                this.columntucCalc2HourMinChaine.MaxLength = 30;
                this.columntucLibelleEntite.MaxLength = 100;
                this.columntucLibelleCollabo1.MaxLength = 100;
                this.columntucLibelleDossier.MaxLength = 100;
                this.columntucLibelleGroupe.MaxLength = 100;
                this.columntucLibelleProduit.MaxLength = 100;
                this.columntucLibelleMission.MaxLength = 100;
                this.columntucDosResponsableEntreprise.MaxLength = 100;
                this.columntucDosRaisonSociale.MaxLength = 100;
                this.columntucDosFormeJuridique.MaxLength = 50;
                this.columntucDosAdresse1.MaxLength = 50;
                this.columntucDosAdresse2.MaxLength = 50;
                this.columntucDosAdresse3.MaxLength = 50;
                this.columntucDosCodePostal.MaxLength = 50;
                this.columntucDosCommune.MaxLength = 50;
                this.columntucDosTelephone.MaxLength = 40;
                this.columntucDosResponsableEntrepriseDossier.MaxLength = 100;
                this.columntucDosEmail.MaxLength = 64;
                this.columntucDosLibelleRespDossier.MaxLength = 100;
                this.columntucLibelleExpComptSign.MaxLength = 100;
                this.columntucAdrAdresse1.MaxLength = 50;
                this.columntucAdrAdresse2.MaxLength = 50;
                this.columntucAdrAdresse3.MaxLength = 50;
                this.columntucAdrCodePostal.MaxLength = 50;
                this.columntucAdrCommune.MaxLength = 50;
                this.columntucCodeFrequence.MaxLength = 100;
                this.columntucLibelleFrequence.MaxLength = 100;
                this.columntucDureeTotCollabo1Chaine.MaxLength = 30;
                this.columntucDureeTotDossierChaine.MaxLength = 30;
                this.columntucCalc3HourMinChaine.MaxLength = 30;
                this.columntucDureeTotGeneralChaine.MaxLength = 30;
                this.columntucTypeGestionBudgetMission.MaxLength = 15;
                this.columntucCabinetRaisonSociale.MaxLength = 100;
                this.columntucCabinetAdresse1.MaxLength = 50;
                this.columntucCabinetAdresse2.MaxLength = 50;
                this.columntucCabinetAdresse3.MaxLength = 50;
                this.columntucCabinetCodePostal.MaxLength = 50;
                this.columntucCabinetCommune.MaxLength = 50;
                this.columntucCabinetFormeJuridique.MaxLength = 50;
                this.columntucTotProdHourMinChaine.MaxLength = 30;
                this.columntucTotBuaHourMinChaine.MaxLength = 30;
                this.columntucCabinetAdresses.MaxLength = 150;
                this.columntucDosAdresses.MaxLength = 150;
                this.columntucLibelleMissionMillesime.MaxLength = 100;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TempBudgAct12Row NewTempBudgAct12Row() {
                return ((TempBudgAct12Row)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TempBudgAct12Row(builder);
            }
        }
    }
}

#pragma warning restore 1591
