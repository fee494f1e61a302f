#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dsTempSvFact")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsTempSvFact : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class TempSvFactDataTable : global::System.Data.TypedTableBase<TempSvFactRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columntsaNoPoste = new global::System.Data.DataColumn("tsaNoPoste", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNoPoste);
                this.columntsaNoEnreg = new global::System.Data.DataColumn("tsaNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNoEnreg);
                this.columntsaCodeEntite = new global::System.Data.DataColumn("tsaCodeEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaCodeEntite);
                this.columntsaCodeDossier = new global::System.Data.DataColumn("tsaCodeDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaCodeDossier);
                this.columntsaCodeMission = new global::System.Data.DataColumn("tsaCodeMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaCodeMission);
                this.columntsaCodeMillesime = new global::System.Data.DataColumn("tsaCodeMillesime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaCodeMillesime);
                this.columntsaCodeGroupe = new global::System.Data.DataColumn("tsaCodeGroupe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaCodeGroupe);
                this.columntsaCodeMisMil = new global::System.Data.DataColumn("tsaCodeMisMil", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaCodeMisMil);
                this.columntsaLibelleDossier = new global::System.Data.DataColumn("tsaLibelleDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaLibelleDossier);
                this.columntsaLibelleMission = new global::System.Data.DataColumn("tsaLibelleMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaLibelleMission);
                this.columntsaLibelleEntite = new global::System.Data.DataColumn("tsaLibelleEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaLibelleEntite);
                this.columntsaLibelleGroupe = new global::System.Data.DataColumn("tsaLibelleGroupe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaLibelleGroupe);
                this.columntsaLibelleMisMil = new global::System.Data.DataColumn("tsaLibelleMisMil", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaLibelleMisMil);
                this.columntsaSomJanvier = new global::System.Data.DataColumn("tsaSomJanvier", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomJanvier);
                this.columntsaSomFevrier = new global::System.Data.DataColumn("tsaSomFevrier", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomFevrier);
                this.columntsaSomMars = new global::System.Data.DataColumn("tsaSomMars", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomMars);
                this.columntsaSomAvril = new global::System.Data.DataColumn("tsaSomAvril", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomAvril);
                this.columntsaSomMai = new global::System.Data.DataColumn("tsaSomMai", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomMai);
                this.columntsaSomJuin = new global::System.Data.DataColumn("tsaSomJuin", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomJuin);
                this.columntsaSomJuillet = new global::System.Data.DataColumn("tsaSomJuillet", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomJuillet);
                this.columntsaSomAout = new global::System.Data.DataColumn("tsaSomAout", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomAout);
                this.columntsaSomSeptembre = new global::System.Data.DataColumn("tsaSomSeptembre", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomSeptembre);
                this.columntsaSomOctobre = new global::System.Data.DataColumn("tsaSomOctobre", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomOctobre);
                this.columntsaSomNovembre = new global::System.Data.DataColumn("tsaSomNovembre", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomNovembre);
                this.columntsaSomDecembre = new global::System.Data.DataColumn("tsaSomDecembre", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomDecembre);
                this.columntsaSomTotalPerActuelle = new global::System.Data.DataColumn("tsaSomTotalPerActuelle", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomTotalPerActuelle);
                this.columntsaSomTotalPerPcdte = new global::System.Data.DataColumn("tsaSomTotalPerPcdte", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomTotalPerPcdte);
                this.columntsaDateDebut = new global::System.Data.DataColumn("tsaDateDebut", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaDateDebut);
                this.columntsaDateFin = new global::System.Data.DataColumn("tsaDateFin", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaDateFin);
                this.columntsaPerPcdteDateDebut = new global::System.Data.DataColumn("tsaPerPcdteDateDebut", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaPerPcdteDateDebut);
                this.columntsaPerPcdteDateFin = new global::System.Data.DataColumn("tsaPerPcdteDateFin", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaPerPcdteDateFin);
                this.columntsaTypeInformation = new global::System.Data.DataColumn("tsaTypeInformation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaTypeInformation);
                this.columntsaSomHeureJanvier = new global::System.Data.DataColumn("tsaSomHeureJanvier", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomHeureJanvier);
                this.columntsaSomHeureFevrier = new global::System.Data.DataColumn("tsaSomHeureFevrier", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomHeureFevrier);
                this.columntsaSomHeureMars = new global::System.Data.DataColumn("tsaSomHeureMars", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomHeureMars);
                this.columntsaSomHeureAvril = new global::System.Data.DataColumn("tsaSomHeureAvril", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomHeureAvril);
                this.columntsaSomHeureMai = new global::System.Data.DataColumn("tsaSomHeureMai", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomHeureMai);
                this.columntsaSomHeureJuin = new global::System.Data.DataColumn("tsaSomHeureJuin", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomHeureJuin);
                this.columntsaSomHeureJuillet = new global::System.Data.DataColumn("tsaSomHeureJuillet", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomHeureJuillet);
                this.columntsaSomHeureAout = new global::System.Data.DataColumn("tsaSomHeureAout", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomHeureAout);
                this.columntsaSomHeureSeptembre = new global::System.Data.DataColumn("tsaSomHeureSeptembre", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomHeureSeptembre);
                this.columntsaSomHeureOctobre = new global::System.Data.DataColumn("tsaSomHeureOctobre", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomHeureOctobre);
                this.columntsaSomHeureNovembre = new global::System.Data.DataColumn("tsaSomHeureNovembre", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomHeureNovembre);
                this.columntsaSomHeureDecembre = new global::System.Data.DataColumn("tsaSomHeureDecembre", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomHeureDecembre);
                this.columntsaSomHeureTotalPerActuelle = new global::System.Data.DataColumn("tsaSomHeureTotalPerActuelle", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomHeureTotalPerActuelle);
                this.columntsaSomHeureTotalPerPcdte = new global::System.Data.DataColumn("tsaSomHeureTotalPerPcdte", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomHeureTotalPerPcdte);
                this.columntsaSomCoutJanvier = new global::System.Data.DataColumn("tsaSomCoutJanvier", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomCoutJanvier);
                this.columntsaSomCoutFevrier = new global::System.Data.DataColumn("tsaSomCoutFevrier", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomCoutFevrier);
                this.columntsaSomCoutMars = new global::System.Data.DataColumn("tsaSomCoutMars", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomCoutMars);
                this.columntsaSomCoutAvril = new global::System.Data.DataColumn("tsaSomCoutAvril", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomCoutAvril);
                this.columntsaSomCoutMai = new global::System.Data.DataColumn("tsaSomCoutMai", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomCoutMai);
                this.columntsaSomCoutJuin = new global::System.Data.DataColumn("tsaSomCoutJuin", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomCoutJuin);
                this.columntsaSomCoutJuillet = new global::System.Data.DataColumn("tsaSomCoutJuillet", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomCoutJuillet);
                this.columntsaSomCoutAout = new global::System.Data.DataColumn("tsaSomCoutAout", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomCoutAout);
                this.columntsaSomCoutSeptembre = new global::System.Data.DataColumn("tsaSomCoutSeptembre", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomCoutSeptembre);
                this.columntsaSomCoutOctobre = new global::System.Data.DataColumn("tsaSomCoutOctobre", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomCoutOctobre);
                this.columntsaSomCoutNovembre = new global::System.Data.DataColumn("tsaSomCoutNovembre", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomCoutNovembre);
                this.columntsaSomCoutDecembre = new global::System.Data.DataColumn("tsaSomCoutDecembre", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomCoutDecembre);
                this.columntsaSomCoutTotalPerActuelle = new global::System.Data.DataColumn("tsaSomCoutTotalPerActuelle", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomCoutTotalPerActuelle);
                this.columntsaSomCoutTotalPerPcdte = new global::System.Data.DataColumn("tsaSomCoutTotalPerPcdte", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaSomCoutTotalPerPcdte);
                this.columntsaNameJanvier = new global::System.Data.DataColumn("tsaNameJanvier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNameJanvier);
                this.columntsaNameFevrier = new global::System.Data.DataColumn("tsaNameFevrier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNameFevrier);
                this.columntsaNameMars = new global::System.Data.DataColumn("tsaNameMars", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNameMars);
                this.columntsaNameAvril = new global::System.Data.DataColumn("tsaNameAvril", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNameAvril);
                this.columntsaNameMai = new global::System.Data.DataColumn("tsaNameMai", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNameMai);
                this.columntsaNameJuin = new global::System.Data.DataColumn("tsaNameJuin", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNameJuin);
                this.columntsaNameJuillet = new global::System.Data.DataColumn("tsaNameJuillet", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNameJuillet);
                this.columntsaNameAout = new global::System.Data.DataColumn("tsaNameAout", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNameAout);
                this.columntsaNameSeptembre = new global::System.Data.DataColumn("tsaNameSeptembre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNameSeptembre);
                this.columntsaNameOctobre = new global::System.Data.DataColumn("tsaNameOctobre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNameOctobre);
                this.columntsaNameNovembre = new global::System.Data.DataColumn("tsaNameNovembre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNameNovembre);
                this.columntsaNameDecembre = new global::System.Data.DataColumn("tsaNameDecembre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNameDecembre);
                this.columntsaAnneeJanvier = new global::System.Data.DataColumn("tsaAnneeJanvier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaAnneeJanvier);
                this.columntsaAnneeFevrier = new global::System.Data.DataColumn("tsaAnneeFevrier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaAnneeFevrier);
                this.columntsaAnneeMars = new global::System.Data.DataColumn("tsaAnneeMars", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaAnneeMars);
                this.columntsaAnneeAvril = new global::System.Data.DataColumn("tsaAnneeAvril", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaAnneeAvril);
                this.columntsaAnneeMai = new global::System.Data.DataColumn("tsaAnneeMai", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaAnneeMai);
                this.columntsaAnneeJuin = new global::System.Data.DataColumn("tsaAnneeJuin", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaAnneeJuin);
                this.columntsaAnneeJuillet = new global::System.Data.DataColumn("tsaAnneeJuillet", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaAnneeJuillet);
                this.columntsaAnneeAout = new global::System.Data.DataColumn("tsaAnneeAout", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaAnneeAout);
                this.columntsaAnneeSeptembre = new global::System.Data.DataColumn("tsaAnneeSeptembre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaAnneeSeptembre);
                this.columntsaAnneeOctobre = new global::System.Data.DataColumn("tsaAnneeOctobre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaAnneeOctobre);
                this.columntsaAnneeNovembre = new global::System.Data.DataColumn("tsaAnneeNovembre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaAnneeNovembre);
                this.columntsaAnneeDecembre = new global::System.Data.DataColumn("tsaAnneeDecembre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaAnneeDecembre);
                this.columntsaCodeExpertSignataire = new global::System.Data.DataColumn("tsaCodeExpertSignataire", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaCodeExpertSignataire);
                this.columntsaCodeCollaboMission = new global::System.Data.DataColumn("tsaCodeCollaboMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaCodeCollaboMission);
                this.columntsaCodeResponsableMission = new global::System.Data.DataColumn("tsaCodeResponsableMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaCodeResponsableMission);
                this.columntsaCodeResponsableDossier = new global::System.Data.DataColumn("tsaCodeResponsableDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaCodeResponsableDossier);
                this.columntsaLibelleExpertSignataire = new global::System.Data.DataColumn("tsaLibelleExpertSignataire", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaLibelleExpertSignataire);
                this.columntsaLibelleCollaboMission = new global::System.Data.DataColumn("tsaLibelleCollaboMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaLibelleCollaboMission);
                this.columntsaLibelleResponsableMission = new global::System.Data.DataColumn("tsaLibelleResponsableMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaLibelleResponsableMission);
                this.columntsaLibelleResponsableDossier = new global::System.Data.DataColumn("tsaLibelleResponsableDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaLibelleResponsableDossier);
                this.columntsaCodeCollaboProduction = new global::System.Data.DataColumn("tsaCodeCollaboProduction", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaCodeCollaboProduction);
                this.columntsaLibelleCollaboProduction = new global::System.Data.DataColumn("tsaLibelleCollaboProduction", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaLibelleCollaboProduction);
                this.columntsaNoEnregGrp = new global::System.Data.DataColumn("tsaNoEnregGrp", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNoEnregGrp);
                this.columntsaNoEnregMic = new global::System.Data.DataColumn("tsaNoEnregMic", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNoEnregMic);
                this.columntsaNoEnregMis = new global::System.Data.DataColumn("tsaNoEnregMis", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNoEnregMis);
                this.columntsaNoEnregDos = new global::System.Data.DataColumn("tsaNoEnregDos", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntsaNoEnregDos);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columntsaNoPoste,
                                this.columntsaNoEnreg}, true));
                this.columntsaNoPoste.AllowDBNull = false;
                this.columntsaNoPoste.MaxLength = 100;
                this.columntsaNoEnreg.AllowDBNull = false;
                this.columntsaCodeEntite.MaxLength = 100;
                this.columntsaCodeDossier.MaxLength = 100;
                this.columntsaCodeMission.MaxLength = 100;
                this.columntsaCodeMillesime.MaxLength = 100;
                this.columntsaCodeGroupe.MaxLength = 100;
                this.columntsaCodeMisMil.MaxLength = 100;
                this.columntsaLibelleDossier.MaxLength = 100;
                this.columntsaLibelleMission.MaxLength = 100;
                this.columntsaLibelleEntite.MaxLength = 100;
                this.columntsaLibelleGroupe.MaxLength = 100;
                this.columntsaLibelleMisMil.MaxLength = 100;
                this.columntsaTypeInformation.MaxLength = 20;
                this.columntsaNameJanvier.MaxLength = 60;
                this.columntsaNameFevrier.MaxLength = 60;
                this.columntsaNameMars.MaxLength = 60;
                this.columntsaNameAvril.MaxLength = 60;
                this.columntsaNameMai.MaxLength = 60;
                this.columntsaNameJuin.MaxLength = 60;
                this.columntsaNameJuillet.MaxLength = 60;
                this.columntsaNameAout.MaxLength = 60;
                this.columntsaNameSeptembre.MaxLength = 60;
                this.columntsaNameOctobre.MaxLength = 60;
                this.columntsaNameNovembre.MaxLength = 60;
                this.columntsaNameDecembre.MaxLength = 60;
                this.columntsaAnneeJanvier.MaxLength = 60;
                this.columntsaAnneeFevrier.MaxLength = 60;
                this.columntsaAnneeMars.MaxLength = 60;
                this.columntsaAnneeAvril.MaxLength = 60;
                this.columntsaAnneeMai.MaxLength = 60;
                this.columntsaAnneeJuin.MaxLength = 60;
                this.columntsaAnneeJuillet.MaxLength = 60;
                this.columntsaAnneeAout.MaxLength = 60;
                this.columntsaAnneeSeptembre.MaxLength = 60;
                this.columntsaAnneeOctobre.MaxLength = 60;
                this.columntsaAnneeNovembre.MaxLength = 60;
                this.columntsaAnneeDecembre.MaxLength = 60;
                this.columntsaCodeExpertSignataire.MaxLength = 100;
                this.columntsaCodeCollaboMission.MaxLength = 100;
                this.columntsaCodeResponsableMission.MaxLength = 100;
                this.columntsaCodeResponsableDossier.MaxLength = 100;
                this.columntsaLibelleExpertSignataire.MaxLength = 100;
                this.columntsaLibelleCollaboMission.MaxLength = 100;
                this.columntsaLibelleResponsableMission.MaxLength = 100;
                this.columntsaLibelleResponsableDossier.MaxLength = 100;
                this.columntsaCodeCollaboProduction.MaxLength = 100;
                this.columntsaLibelleCollaboProduction.MaxLength = 100;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TempSvFactRow NewTempSvFactRow() {
                return ((TempSvFactRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TempSvFactRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(TempSvFactRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TempSvFactRowChanged != null)) {
                    this.TempSvFactRowChanged(this, new TempSvFactRowChangeEvent(((TempSvFactRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TempSvFactRowChanging != null)) {
                    this.TempSvFactRowChanging(this, new TempSvFactRowChangeEvent(((TempSvFactRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TempSvFactRowDeleted != null)) {
                    this.TempSvFactRowDeleted(this, new TempSvFactRowChangeEvent(((TempSvFactRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TempSvFactRowDeleting != null)) {
                    this.TempSvFactRowDeleting(this, new TempSvFactRowChangeEvent(((TempSvFactRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveTempSvFactRow(TempSvFactRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                dsTempSvFact ds = new dsTempSvFact();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "TempSvFactDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            global::System.Xml.Schema.XmlSchema schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TempSvFactRow : global::System.Data.DataRow {
            
            private TempSvFactDataTable tableTempSvFact;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TempSvFactRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTempSvFact = ((TempSvFactDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string tsaNoPoste {
                get {
                    return ((string)(this[this.tableTempSvFact.tsaNoPosteColumn]));
                }
                set {
                    this[this.tableTempSvFact.tsaNoPosteColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
