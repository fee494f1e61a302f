#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dsTempBudgAct01_00")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsTempBudgAct01_00 : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class TempBudgAct01DataTable : global::System.Data.TypedTableBase<TempBudgAct01Row> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columntbaNoPoste = base.Columns["tbaNoPoste"];
                this.columntbaNoEnreg = base.Columns["tbaNoEnreg"];
                this.columntbaCodeApplication = base.Columns["tbaCodeApplication"];
                this.columntbaCodeEntite = base.Columns["tbaCodeEntite"];
                this.columntbaCodeGroupe = base.Columns["tbaCodeGroupe"];
                this.columntbaCodeDossier = base.Columns["tbaCodeDossier"];
                this.columntbaCodeMission = base.Columns["tbaCodeMission"];
                this.columntbaCodeMillesime = base.Columns["tbaCodeMillesime"];
                this.columntbaCodeProduit = base.Columns["tbaCodeProduit"];
                this.columntbaTypeProduit = base.Columns["tbaTypeProduit"];
                this.columntbaCodeCollabo = base.Columns["tbaCodeCollabo"];
                this.columntbaCodeRespDossier = base.Columns["tbaCodeRespDossier"];
                this.columntbaCodeExpComptSign = base.Columns["tbaCodeExpComptSign"];
                this.columntbaCodePeriodicite = base.Columns["tbaCodePeriodicite"];
                this.columntbaNoEnregMbu = base.Columns["tbaNoEnregMbu"];
                this.columntbaNoEnregBua = base.Columns["tbaNoEnregBua"];
                this.columntbaNoEnregTag = base.Columns["tbaNoEnregTag"];
                this.columntbaNoEnregMis = base.Columns["tbaNoEnregMis"];
                this.columntbaNoEnregPam = base.Columns["tbaNoEnregPam"];
                this.columntbaNoEnregAnp = base.Columns["tbaNoEnregAnp"];
                this.columntbaNoEnregBag = base.Columns["tbaNoEnregBag"];
                this.columntbaNoEnregTac = base.Columns["tbaNoEnregTac"];
                this.columntbaNoEnregPrd = base.Columns["tbaNoEnregPrd"];
                this.columntbaRefGuidMbu = base.Columns["tbaRefGuidMbu"];
                this.columntbaRefGuidBua = base.Columns["tbaRefGuidBua"];
                this.columntbaRefGuidTag = base.Columns["tbaRefGuidTag"];
                this.columntbaRefGuidMis = base.Columns["tbaRefGuidMis"];
                this.columntbaRefGuidPam = base.Columns["tbaRefGuidPam"];
                this.columntbaRefGuidAnp = base.Columns["tbaRefGuidAnp"];
                this.columntbaRefGuidBag = base.Columns["tbaRefGuidBag"];
                this.columntbaRefGuidTac = base.Columns["tbaRefGuidTac"];
                this.columntbaRefGuidPrd = base.Columns["tbaRefGuidPrd"];
                this.columntbaMbuPeriodicitePonctuelle = base.Columns["tbaMbuPeriodicitePonctuelle"];
                this.columntbaMbuPeriodiciteHebdomadaire = base.Columns["tbaMbuPeriodiciteHebdomadaire"];
                this.columntbaMbuPeriodiciteMensuelle = base.Columns["tbaMbuPeriodiciteMensuelle"];
                this.columntbaMbuPeriodiciteTrimestrielle = base.Columns["tbaMbuPeriodiciteTrimestrielle"];
                this.columntbaMbuPeriodiciteSemestrielle = base.Columns["tbaMbuPeriodiciteSemestrielle"];
                this.columntbaMbuPeriodiciteAnnuelle = base.Columns["tbaMbuPeriodiciteAnnuelle"];
                this.columntbaMbuPeriodiciteDefinieAutomatiquement = base.Columns["tbaMbuPeriodiciteDefinieAutomatiquement"];
                this.columntbaLibellePeriodicite = base.Columns["tbaLibellePeriodicite"];
                this.columntbaLibelleMission = base.Columns["tbaLibelleMission"];
                this.columntbaLibelleEntite = base.Columns["tbaLibelleEntite"];
                this.columntbaLibelleGroupe = base.Columns["tbaLibelleGroupe"];
                this.columntbaLibelleDossier = base.Columns["tbaLibelleDossier"];
                this.columntbaLibelleProduit = base.Columns["tbaLibelleProduit"];
                this.columntbaLibelleCollabo = base.Columns["tbaLibelleCollabo"];
                this.columntbaLibelleRespDossier = base.Columns["tbaLibelleRespDossier"];
                this.columntbaLibelleExpComptSign = base.Columns["tbaLibelleExpComptSign"];
                this.columntbaLibelleMissionMillesime = base.Columns["tbaLibelleMissionMillesime"];
                this.columntbaAnpLibelle = base.Columns["tbaAnpLibelle"];
                this.columntbaDateDebFrm = base.Columns["tbaDateDebFrm"];
                this.columntbaDateFinFrm = base.Columns["tbaDateFinFrm"];
                this.columntbaDateDebBua = base.Columns["tbaDateDebBua"];
                this.columntbaDateFinBua = base.Columns["tbaDateFinBua"];
                this.columntbaNbreMinutesBua = base.Columns["tbaNbreMinutesBua"];
                this.columntbaDureeMinutesTotal = base.Columns["tbaDureeMinutesTotal"];
                this.columntbaHeureDecimaleTotal = base.Columns["tbaHeureDecimaleTotal"];
                this.columntbaQuantiemeBua = base.Columns["tbaQuantiemeBua"];
                this.columntbcDureeMinutesBuaCh = base.Columns["tbcDureeMinutesBuaCh"];
                this.columntbaNoPeriode = base.Columns["tbaNoPeriode"];
                this.columntbaOrigData = base.Columns["tbaOrigData"];
                this.columntbaDateDecaleeWithCongesPayes = base.Columns["tbaDateDecaleeWithCongesPayes"];
                this.columntbaActiviteNonFacturable = base.Columns["tbaActiviteNonFacturable"];
                this.columntbaActiviteNonPrevue = base.Columns["tbaActiviteNonPrevue"];
                this.columntbaDateDebBuaCalc = base.Columns["tbaDateDebBuaCalc"];
                this.columntbaDateFinBuaCalc = base.Columns["tbaDateFinBuaCalc"];
                this.columntbaDateProdFact = base.Columns["tbaDateProdFact"];
                this.columntbaDatePourCumul = base.Columns["tbaDatePourCumul"];
                this.columntbaPrixVenteTotalProBua = base.Columns["tbaPrixVenteTotalProBua"];
                this.columntbaMontantFacture = base.Columns["tbaMontantFacture"];
                this.columntbaPrixRevientTotalProBua = base.Columns["tbaPrixRevientTotalProBua"];
                this.columntbaPrixVenteUnitaireProBua = base.Columns["tbaPrixVenteUnitaireProBua"];
                this.columntbaPrixRevientUnitaireProBua = base.Columns["tbaPrixRevientUnitaireProBua"];
                this.columntbaNbreMinutesTag = base.Columns["tbaNbreMinutesTag"];
                this.columntbaTagFait = base.Columns["tbaTagFait"];
                this.columntbaTagSaisieTemps = base.Columns["tbaTagSaisieTemps"];
                this.columntbaNbreMinutesTac = base.Columns["tbaNbreMinutesTac"];
                this.columntbaTacFait = base.Columns["tbaTacFait"];
                this.columntbaTacSaisieTemps = base.Columns["tbaTacSaisieTemps"];
                this.columntbaPamDate = base.Columns["tbaPamDate"];
                this.columntbaPamCodeCollabo = base.Columns["tbaPamCodeCollabo"];
                this.columntbaPamLibelleCollabo = base.Columns["tbaPamLibelleCollabo"];
                this.columntbaActiviteReporteeSurLeMoisDossier = base.Columns["tbaActiviteReporteeSurLeMoisDossier"];
                this.columntbaActiviteReporteeSurLeMoisMission = base.Columns["tbaActiviteReporteeSurLeMoisMission"];
                this.columntbaCouleurProduit = base.Columns["tbaCouleurProduit"];
                this.columntbaTypeGestionBudgetMission = base.Columns["tbaTypeGestionBudgetMission"];
                this.columntbaAnpFait = base.Columns["tbaAnpFait"];
                this.columntbaAnpSaisieTemps = base.Columns["tbaAnpSaisieTemps"];
                this.columntbaAnpNonVisible = base.Columns["tbaAnpNonVisible"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columntbaNoPoste = new global::System.Data.DataColumn("tbaNoPoste", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaNoPoste);
                this.columntbaNoEnreg = new global::System.Data.DataColumn("tbaNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaNoEnreg);
                this.columntbaCodeApplication = new global::System.Data.DataColumn("tbaCodeApplication", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaCodeApplication);
                this.columntbaCodeEntite = new global::System.Data.DataColumn("tbaCodeEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaCodeEntite);
                this.columntbaCodeGroupe = new global::System.Data.DataColumn("tbaCodeGroupe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaCodeGroupe);
                this.columntbaCodeDossier = new global::System.Data.DataColumn("tbaCodeDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaCodeDossier);
                this.columntbaCodeMission = new global::System.Data.DataColumn("tbaCodeMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaCodeMission);
                this.columntbaCodeMillesime = new global::System.Data.DataColumn("tbaCodeMillesime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaCodeMillesime);
                this.columntbaCodeProduit = new global::System.Data.DataColumn("tbaCodeProduit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaCodeProduit);
                this.columntbaTypeProduit = new global::System.Data.DataColumn("tbaTypeProduit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaTypeProduit);
                this.columntbaCodeCollabo = new global::System.Data.DataColumn("tbaCodeCollabo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaCodeCollabo);
                this.columntbaCodeRespDossier = new global::System.Data.DataColumn("tbaCodeRespDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaCodeRespDossier);
                this.columntbaCodeExpComptSign = new global::System.Data.DataColumn("tbaCodeExpComptSign", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaCodeExpComptSign);
                this.columntbaCodePeriodicite = new global::System.Data.DataColumn("tbaCodePeriodicite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaCodePeriodicite);
                this.columntbaNoEnregMbu = new global::System.Data.DataColumn("tbaNoEnregMbu", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaNoEnregMbu);
                this.columntbaNoEnregBua = new global::System.Data.DataColumn("tbaNoEnregBua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaNoEnregBua);
                this.columntbaNoEnregTag = new global::System.Data.DataColumn("tbaNoEnregTag", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaNoEnregTag);
                this.columntbaNoEnregMis = new global::System.Data.DataColumn("tbaNoEnregMis", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaNoEnregMis);
                this.columntbaNoEnregPam = new global::System.Data.DataColumn("tbaNoEnregPam", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaNoEnregPam);
                this.columntbaNoEnregAnp = new global::System.Data.DataColumn("tbaNoEnregAnp", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaNoEnregAnp);
                this.columntbaNoEnregBag = new global::System.Data.DataColumn("tbaNoEnregBag", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaNoEnregBag);
                this.columntbaNoEnregTac = new global::System.Data.DataColumn("tbaNoEnregTac", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaNoEnregTac);
                this.columntbaNoEnregPrd = new global::System.Data.DataColumn("tbaNoEnregPrd", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaNoEnregPrd);
                this.columntbaRefGuidMbu = new global::System.Data.DataColumn("tbaRefGuidMbu", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaRefGuidMbu);
                this.columntbaRefGuidBua = new global::System.Data.DataColumn("tbaRefGuidBua", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaRefGuidBua);
                this.columntbaRefGuidTag = new global::System.Data.DataColumn("tbaRefGuidTag", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaRefGuidTag);
                this.columntbaRefGuidMis = new global::System.Data.DataColumn("tbaRefGuidMis", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaRefGuidMis);
                this.columntbaRefGuidPam = new global::System.Data.DataColumn("tbaRefGuidPam", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaRefGuidPam);
                this.columntbaRefGuidAnp = new global::System.Data.DataColumn("tbaRefGuidAnp", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaRefGuidAnp);
                this.columntbaRefGuidBag = new global::System.Data.DataColumn("tbaRefGuidBag", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaRefGuidBag);
                this.columntbaRefGuidTac = new global::System.Data.DataColumn("tbaRefGuidTac", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaRefGuidTac);
                this.columntbaRefGuidPrd = new global::System.Data.DataColumn("tbaRefGuidPrd", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaRefGuidPrd);
                this.columntbaMbuPeriodicitePonctuelle = new global::System.Data.DataColumn("tbaMbuPeriodicitePonctuelle", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaMbuPeriodicitePonctuelle);
                this.columntbaMbuPeriodiciteHebdomadaire = new global::System.Data.DataColumn("tbaMbuPeriodiciteHebdomadaire", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaMbuPeriodiciteHebdomadaire);
                this.columntbaMbuPeriodiciteMensuelle = new global::System.Data.DataColumn("tbaMbuPeriodiciteMensuelle", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaMbuPeriodiciteMensuelle);
                this.columntbaMbuPeriodiciteTrimestrielle = new global::System.Data.DataColumn("tbaMbuPeriodiciteTrimestrielle", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaMbuPeriodiciteTrimestrielle);
                this.columntbaMbuPeriodiciteSemestrielle = new global::System.Data.DataColumn("tbaMbuPeriodiciteSemestrielle", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaMbuPeriodiciteSemestrielle);
                this.columntbaMbuPeriodiciteAnnuelle = new global::System.Data.DataColumn("tbaMbuPeriodiciteAnnuelle", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaMbuPeriodiciteAnnuelle);
                this.columntbaMbuPeriodiciteDefinieAutomatiquement = new global::System.Data.DataColumn("tbaMbuPeriodiciteDefinieAutomatiquement", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaMbuPeriodiciteDefinieAutomatiquement);
                this.columntbaLibellePeriodicite = new global::System.Data.DataColumn("tbaLibellePeriodicite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaLibellePeriodicite);
                this.columntbaLibelleMission = new global::System.Data.DataColumn("tbaLibelleMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaLibelleMission);
                this.columntbaLibelleEntite = new global::System.Data.DataColumn("tbaLibelleEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaLibelleEntite);
                this.columntbaLibelleGroupe = new global::System.Data.DataColumn("tbaLibelleGroupe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaLibelleGroupe);
                this.columntbaLibelleDossier = new global::System.Data.DataColumn("tbaLibelleDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaLibelleDossier);
                this.columntbaLibelleProduit = new global::System.Data.DataColumn("tbaLibelleProduit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaLibelleProduit);
                this.columntbaLibelleCollabo = new global::System.Data.DataColumn("tbaLibelleCollabo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaLibelleCollabo);
                this.columntbaLibelleRespDossier = new global::System.Data.DataColumn("tbaLibelleRespDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaLibelleRespDossier);
                this.columntbaLibelleExpComptSign = new global::System.Data.DataColumn("tbaLibelleExpComptSign", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaLibelleExpComptSign);
                this.columntbaLibelleMissionMillesime = new global::System.Data.DataColumn("tbaLibelleMissionMillesime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaLibelleMissionMillesime);
                this.columntbaAnpLibelle = new global::System.Data.DataColumn("tbaAnpLibelle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaAnpLibelle);
                this.columntbaDateDebFrm = new global::System.Data.DataColumn("tbaDateDebFrm", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaDateDebFrm);
                this.columntbaDateFinFrm = new global::System.Data.DataColumn("tbaDateFinFrm", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaDateFinFrm);
                this.columntbaDateDebBua = new global::System.Data.DataColumn("tbaDateDebBua", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaDateDebBua);
                this.columntbaDateFinBua = new global::System.Data.DataColumn("tbaDateFinBua", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaDateFinBua);
                this.columntbaNbreMinutesBua = new global::System.Data.DataColumn("tbaNbreMinutesBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaNbreMinutesBua);
                this.columntbaDureeMinutesTotal = new global::System.Data.DataColumn("tbaDureeMinutesTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaDureeMinutesTotal);
                this.columntbaHeureDecimaleTotal = new global::System.Data.DataColumn("tbaHeureDecimaleTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaHeureDecimaleTotal);
                this.columntbaQuantiemeBua = new global::System.Data.DataColumn("tbaQuantiemeBua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaQuantiemeBua);
                this.columntbcDureeMinutesBuaCh = new global::System.Data.DataColumn("tbcDureeMinutesBuaCh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbcDureeMinutesBuaCh);
                this.columntbaNoPeriode = new global::System.Data.DataColumn("tbaNoPeriode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaNoPeriode);
                this.columntbaOrigData = new global::System.Data.DataColumn("tbaOrigData", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaOrigData);
                this.columntbaDateDecaleeWithCongesPayes = new global::System.Data.DataColumn("tbaDateDecaleeWithCongesPayes", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaDateDecaleeWithCongesPayes);
                this.columntbaActiviteNonFacturable = new global::System.Data.DataColumn("tbaActiviteNonFacturable", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaActiviteNonFacturable);
                this.columntbaActiviteNonPrevue = new global::System.Data.DataColumn("tbaActiviteNonPrevue", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaActiviteNonPrevue);
                this.columntbaDateDebBuaCalc = new global::System.Data.DataColumn("tbaDateDebBuaCalc", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaDateDebBuaCalc);
                this.columntbaDateFinBuaCalc = new global::System.Data.DataColumn("tbaDateFinBuaCalc", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaDateFinBuaCalc);
                this.columntbaDateProdFact = new global::System.Data.DataColumn("tbaDateProdFact", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaDateProdFact);
                this.columntbaDatePourCumul = new global::System.Data.DataColumn("tbaDatePourCumul", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaDatePourCumul);
                this.columntbaPrixVenteTotalProBua = new global::System.Data.DataColumn("tbaPrixVenteTotalProBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaPrixVenteTotalProBua);
                this.columntbaMontantFacture = new global::System.Data.DataColumn("tbaMontantFacture", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaMontantFacture);
                this.columntbaPrixRevientTotalProBua = new global::System.Data.DataColumn("tbaPrixRevientTotalProBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaPrixRevientTotalProBua);
                this.columntbaPrixVenteUnitaireProBua = new global::System.Data.DataColumn("tbaPrixVenteUnitaireProBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaPrixVenteUnitaireProBua);
                this.columntbaPrixRevientUnitaireProBua = new global::System.Data.DataColumn("tbaPrixRevientUnitaireProBua", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaPrixRevientUnitaireProBua);
                this.columntbaNbreMinutesTag = new global::System.Data.DataColumn("tbaNbreMinutesTag", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaNbreMinutesTag);
                this.columntbaTagFait = new global::System.Data.DataColumn("tbaTagFait", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaTagFait);
                this.columntbaTagSaisieTemps = new global::System.Data.DataColumn("tbaTagSaisieTemps", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaTagSaisieTemps);
                this.columntbaNbreMinutesTac = new global::System.Data.DataColumn("tbaNbreMinutesTac", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaNbreMinutesTac);
                this.columntbaTacFait = new global::System.Data.DataColumn("tbaTacFait", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaTacFait);
                this.columntbaTacSaisieTemps = new global::System.Data.DataColumn("tbaTacSaisieTemps", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaTacSaisieTemps);
                this.columntbaPamDate = new global::System.Data.DataColumn("tbaPamDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaPamDate);
                this.columntbaPamCodeCollabo = new global::System.Data.DataColumn("tbaPamCodeCollabo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaPamCodeCollabo);
                this.columntbaPamLibelleCollabo = new global::System.Data.DataColumn("tbaPamLibelleCollabo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaPamLibelleCollabo);
                this.columntbaActiviteReporteeSurLeMoisDossier = new global::System.Data.DataColumn("tbaActiviteReporteeSurLeMoisDossier", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaActiviteReporteeSurLeMoisDossier);
                this.columntbaActiviteReporteeSurLeMoisMission = new global::System.Data.DataColumn("tbaActiviteReporteeSurLeMoisMission", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaActiviteReporteeSurLeMoisMission);
                this.columntbaCouleurProduit = new global::System.Data.DataColumn("tbaCouleurProduit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaCouleurProduit);
                this.columntbaTypeGestionBudgetMission = new global::System.Data.DataColumn("tbaTypeGestionBudgetMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaTypeGestionBudgetMission);
                this.columntbaAnpFait = new global::System.Data.DataColumn("tbaAnpFait", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaAnpFait);
                this.columntbaAnpSaisieTemps = new global::System.Data.DataColumn("tbaAnpSaisieTemps", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaAnpSaisieTemps);
                this.columntbaAnpNonVisible = new global::System.Data.DataColumn("tbaAnpNonVisible", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbaAnpNonVisible);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columntbaNoPoste,
                                this.columntbaNoEnreg,
                                this.columntbaCodeApplication}, true));
                this.columntbaNoPoste.AllowDBNull = false;
                this.columntbaNoPoste.MaxLength = 100;
                this.columntbaNoEnreg.AllowDBNull = false;
                this.columntbaCodeApplication.AllowDBNull = false;
                this.columntbaCodeApplication.MaxLength = 42;
                this.columntbaCodeEntite.MaxLength = 100;
                this.columntbaCodeGroupe.MaxLength = 100;
                this.columntbaCodeDossier.MaxLength = 100;
                this.columntbaCodeMission.MaxLength = 100;
                this.columntbaCodeMillesime.MaxLength = 100;
                this.columntbaCodeProduit.MaxLength = 100;
                this.columntbaTypeProduit.MaxLength = 100;
                this.columntbaCodeCollabo.MaxLength = 100;
                this.columntbaCodeRespDossier.MaxLength = 100;
                this.columntbaCodeExpComptSign.MaxLength = 100;
                this.columntbaCodePeriodicite.MaxLength = 100;
                this.columntbaLibellePeriodicite.MaxLength = 100;
                this.columntbaLibelleMission.MaxLength = 100;
                this.columntbaLibelleEntite.MaxLength = 100;
                this.columntbaLibelleGroupe.MaxLength = 100;
                this.columntbaLibelleDossier.MaxLength = 100;
                this.columntbaLibelleProduit.MaxLength = 100;
                this.columntbaLibelleCollabo.MaxLength = 100;
                this.columntbaLibelleRespDossier.MaxLength = 100;
                this.columntbaLibelleExpComptSign.MaxLength = 100;
                this.columntbaLibelleMissionMillesime.MaxLength = 210;
                this.columntbaAnpLibelle.MaxLength = 255;
                this.columntbcDureeMinutesBuaCh.MaxLength = 30;
                this.columntbaOrigData.MaxLength = 20;
                this.columntbaPamCodeCollabo.MaxLength = 100;
                this.columntbaPamLibelleCollabo.MaxLength = 100;
                this.columntbaTypeGestionBudgetMission.MaxLength = 15;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TempBudgAct01Row NewTempBudgAct01Row() {
                return ((TempBudgAct01Row)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TempBudgAct01Row(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(TempBudgAct01Row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TempBudgAct01RowChanged != null)) {
                    this.TempBudgAct01RowChanged(this, new TempBudgAct01RowChangeEvent(((TempBudgAct01Row)(e.Row)), e.Action));
                }
            }
        }
    }
}

#pragma warning restore 1591
