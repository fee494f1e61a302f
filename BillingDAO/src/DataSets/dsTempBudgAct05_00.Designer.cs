#pragma warning disable 1591

namespace BillingDAO.DataSets {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dsTempBudgAct05_00")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsTempBudgAct05_00 : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class TempBudgAct05DataTable : global::System.Data.TypedTableBase<TempBudgAct05Row> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columntbuNoPoste = new global::System.Data.DataColumn("tbuNoPoste", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuNoPoste);
                this.columntbuNoEnreg = new global::System.Data.DataColumn("tbuNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuNoEnreg);
                this.columntbuCodeApplication = new global::System.Data.DataColumn("tbuCodeApplication", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuCodeApplication);
                this.columntbuCodeEntite = new global::System.Data.DataColumn("tbuCodeEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuCodeEntite);
                this.columntbuCodeGroupe = new global::System.Data.DataColumn("tbuCodeGroupe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuCodeGroupe);
                this.columntbuCodeDossier = new global::System.Data.DataColumn("tbuCodeDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuCodeDossier);
                this.columntbuCodeMission = new global::System.Data.DataColumn("tbuCodeMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuCodeMission);
                this.columntbuCodeMillesime = new global::System.Data.DataColumn("tbuCodeMillesime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuCodeMillesime);
                this.columntbuCodeProduit = new global::System.Data.DataColumn("tbuCodeProduit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuCodeProduit);
                this.columntbuCodeCollabo = new global::System.Data.DataColumn("tbuCodeCollabo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuCodeCollabo);
                this.columntbuCodeRespDossier = new global::System.Data.DataColumn("tbuCodeRespDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuCodeRespDossier);
                this.columntbuCodeExpComptSign = new global::System.Data.DataColumn("tbuCodeExpComptSign", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuCodeExpComptSign);
                this.columntbuLibelleMission = new global::System.Data.DataColumn("tbuLibelleMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuLibelleMission);
                this.columntbuLibelleEntite = new global::System.Data.DataColumn("tbuLibelleEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuLibelleEntite);
                this.columntbuLibelleGroupe = new global::System.Data.DataColumn("tbuLibelleGroupe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuLibelleGroupe);
                this.columntbuLibelleDossier = new global::System.Data.DataColumn("tbuLibelleDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuLibelleDossier);
                this.columntbuLibelleProduit = new global::System.Data.DataColumn("tbuLibelleProduit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuLibelleProduit);
                this.columntbuLibelleCollabo = new global::System.Data.DataColumn("tbuLibelleCollabo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuLibelleCollabo);
                this.columntbuLibelleRespDossier = new global::System.Data.DataColumn("tbuLibelleRespDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuLibelleRespDossier);
                this.columntbuLibelleExpComptSign = new global::System.Data.DataColumn("tbuLibelleExpComptSign", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuLibelleExpComptSign);
                this.columntbuLibelleOrigData01 = new global::System.Data.DataColumn("tbuLibelleOrigData01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuLibelleOrigData01);
                this.columntbuLibelleReduitOrigData01 = new global::System.Data.DataColumn("tbuLibelleReduitOrigData01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuLibelleReduitOrigData01);
                this.columntbuLibelleOrigData02 = new global::System.Data.DataColumn("tbuLibelleOrigData02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuLibelleOrigData02);
                this.columntbuLibelleReduitOrigData02 = new global::System.Data.DataColumn("tbuLibelleReduitOrigData02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuLibelleReduitOrigData02);
                this.columntbuLibelleMissionMillesime = new global::System.Data.DataColumn("tbuLibelleMissionMillesime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuLibelleMissionMillesime);
                this.columntbuNoEnregMission = new global::System.Data.DataColumn("tbuNoEnregMission", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuNoEnregMission);
                this.columntbuOrderByOrigData01 = new global::System.Data.DataColumn("tbuOrderByOrigData01", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuOrderByOrigData01);
                this.columntbuOrderByOrigData02 = new global::System.Data.DataColumn("tbuOrderByOrigData02", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuOrderByOrigData02);
                this.columntbuOrigData = new global::System.Data.DataColumn("tbuOrigData", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuOrigData);
                this.columntbuActiviteNonFacturable = new global::System.Data.DataColumn("tbuActiviteNonFacturable", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuActiviteNonFacturable);
                this.columntbuActiviteNonPrevue = new global::System.Data.DataColumn("tbuActiviteNonPrevue", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuActiviteNonPrevue);
                this.columntbuDateDebFrm = new global::System.Data.DataColumn("tbuDateDebFrm", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuDateDebFrm);
                this.columntbuDateFinFrm = new global::System.Data.DataColumn("tbuDateFinFrm", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuDateFinFrm);
                this.columntbuTrim01PrixVenteTotal = new global::System.Data.DataColumn("tbuTrim01PrixVenteTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01PrixVenteTotal);
                this.columntbuTrim01PrixRevientTotal = new global::System.Data.DataColumn("tbuTrim01PrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01PrixRevientTotal);
                this.columntbuTrim01EcartPrixVentePrixRevientTotal = new global::System.Data.DataColumn("tbuTrim01EcartPrixVentePrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01EcartPrixVentePrixRevientTotal);
                this.columntbuTrim01DureeMinutesTotal = new global::System.Data.DataColumn("tbuTrim01DureeMinutesTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01DureeMinutesTotal);
                this.columntbuTrim01HeureDecimaleTotal = new global::System.Data.DataColumn("tbuTrim01HeureDecimaleTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01HeureDecimaleTotal);
                this.columntbuTrim01HourMinChaineTotal = new global::System.Data.DataColumn("tbuTrim01HourMinChaineTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01HourMinChaineTotal);
                this.columntbuTrim02PrixVenteTotal = new global::System.Data.DataColumn("tbuTrim02PrixVenteTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02PrixVenteTotal);
                this.columntbuTrim02PrixRevientTotal = new global::System.Data.DataColumn("tbuTrim02PrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02PrixRevientTotal);
                this.columntbuTrim02EcartPrixVentePrixRevientTotal = new global::System.Data.DataColumn("tbuTrim02EcartPrixVentePrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02EcartPrixVentePrixRevientTotal);
                this.columntbuTrim02DureeMinutesTotal = new global::System.Data.DataColumn("tbuTrim02DureeMinutesTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02DureeMinutesTotal);
                this.columntbuTrim02HeureDecimaleTotal = new global::System.Data.DataColumn("tbuTrim02HeureDecimaleTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02HeureDecimaleTotal);
                this.columntbuTrim02HourMinChaineTotal = new global::System.Data.DataColumn("tbuTrim02HourMinChaineTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02HourMinChaineTotal);
                this.columntbuTrim03PrixVenteTotal = new global::System.Data.DataColumn("tbuTrim03PrixVenteTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03PrixVenteTotal);
                this.columntbuTrim03PrixRevientTotal = new global::System.Data.DataColumn("tbuTrim03PrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03PrixRevientTotal);
                this.columntbuTrim03EcartPrixVentePrixRevientTotal = new global::System.Data.DataColumn("tbuTrim03EcartPrixVentePrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03EcartPrixVentePrixRevientTotal);
                this.columntbuTrim03DureeMinutesTotal = new global::System.Data.DataColumn("tbuTrim03DureeMinutesTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03DureeMinutesTotal);
                this.columntbuTrim03HeureDecimaleTotal = new global::System.Data.DataColumn("tbuTrim03HeureDecimaleTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03HeureDecimaleTotal);
                this.columntbuTrim03HourMinChaineTotal = new global::System.Data.DataColumn("tbuTrim03HourMinChaineTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03HourMinChaineTotal);
                this.columntbuTrim04PrixVenteTotal = new global::System.Data.DataColumn("tbuTrim04PrixVenteTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04PrixVenteTotal);
                this.columntbuTrim04PrixRevientTotal = new global::System.Data.DataColumn("tbuTrim04PrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04PrixRevientTotal);
                this.columntbuTrim04EcartPrixVentePrixRevientTotal = new global::System.Data.DataColumn("tbuTrim04EcartPrixVentePrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04EcartPrixVentePrixRevientTotal);
                this.columntbuTrim04DureeMinutesTotal = new global::System.Data.DataColumn("tbuTrim04DureeMinutesTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04DureeMinutesTotal);
                this.columntbuTrim04HeureDecimaleTotal = new global::System.Data.DataColumn("tbuTrim04HeureDecimaleTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04HeureDecimaleTotal);
                this.columntbuTrim04HourMinChaineTotal = new global::System.Data.DataColumn("tbuTrim04HourMinChaineTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04HourMinChaineTotal);
                this.columntbuTotalGenPrixVenteTotal = new global::System.Data.DataColumn("tbuTotalGenPrixVenteTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenPrixVenteTotal);
                this.columntbuTotalGenPrixRevientTotal = new global::System.Data.DataColumn("tbuTotalGenPrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenPrixRevientTotal);
                this.columntbuTotalGenEcartPrixVentePrixRevientTotal = new global::System.Data.DataColumn("tbuTotalGenEcartPrixVentePrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenEcartPrixVentePrixRevientTotal);
                this.columntbuTotalGenDureeMinutesTotal = new global::System.Data.DataColumn("tbuTotalGenDureeMinutesTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenDureeMinutesTotal);
                this.columntbuTotalGenHeureDecimaleTotal = new global::System.Data.DataColumn("tbuTotalGenHeureDecimaleTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenHeureDecimaleTotal);
                this.columntbuTotalGenHourMinChaineTotal = new global::System.Data.DataColumn("tbuTotalGenHourMinChaineTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenHourMinChaineTotal);
                this.columntbuTotalGenPrixVenteDosColl = new global::System.Data.DataColumn("tbuTotalGenPrixVenteDosColl", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenPrixVenteDosColl);
                this.columntbuTotalGenPrixVenteTotGen = new global::System.Data.DataColumn("tbuTotalGenPrixVenteTotGen", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenPrixVenteTotGen);
                this.columntbuTotalGenPrixVenteMisAct01 = new global::System.Data.DataColumn("tbuTotalGenPrixVenteMisAct01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenPrixVenteMisAct01);
                this.columntbuTotalGenPrixVenteColl = new global::System.Data.DataColumn("tbuTotalGenPrixVenteColl", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenPrixVenteColl);
                this.columntbuTotalGenPrixRevientDosColl = new global::System.Data.DataColumn("tbuTotalGenPrixRevientDosColl", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenPrixRevientDosColl);
                this.columntbuTotalGenPrixRevientTotGen = new global::System.Data.DataColumn("tbuTotalGenPrixRevientTotGen", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenPrixRevientTotGen);
                this.columntbuTotalGenPrixRevientMisAct01 = new global::System.Data.DataColumn("tbuTotalGenPrixRevientMisAct01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenPrixRevientMisAct01);
                this.columntbuTotalGenPrixRevientColl = new global::System.Data.DataColumn("tbuTotalGenPrixRevientColl", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenPrixRevientColl);
                this.columntbuTotalGenEcartPrixVentePrixRevientDosColl = new global::System.Data.DataColumn("tbuTotalGenEcartPrixVentePrixRevientDosColl", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenEcartPrixVentePrixRevientDosColl);
                this.columntbuTotalGenEcartPrixVentePrixRevientTotGen = new global::System.Data.DataColumn("tbuTotalGenEcartPrixVentePrixRevientTotGen", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenEcartPrixVentePrixRevientTotGen);
                this.columntbuTotalGenEcartPrixVentePrixRevientMisAct01 = new global::System.Data.DataColumn("tbuTotalGenEcartPrixVentePrixRevientMisAct01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenEcartPrixVentePrixRevientMisAct01);
                this.columntbuTotalGenEcartPrixVentePrixRevientColl = new global::System.Data.DataColumn("tbuTotalGenEcartPrixVentePrixRevientColl", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenEcartPrixVentePrixRevientColl);
                this.columntbuTrim01HourMinChaineDosColl = new global::System.Data.DataColumn("tbuTrim01HourMinChaineDosColl", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01HourMinChaineDosColl);
                this.columntbuTrim02HourMinChaineDosColl = new global::System.Data.DataColumn("tbuTrim02HourMinChaineDosColl", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02HourMinChaineDosColl);
                this.columntbuTrim03HourMinChaineDosColl = new global::System.Data.DataColumn("tbuTrim03HourMinChaineDosColl", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03HourMinChaineDosColl);
                this.columntbuTrim04HourMinChaineDosColl = new global::System.Data.DataColumn("tbuTrim04HourMinChaineDosColl", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04HourMinChaineDosColl);
                this.columntbuTotalGenHourMinChaineDosColl = new global::System.Data.DataColumn("tbuTotalGenHourMinChaineDosColl", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenHourMinChaineDosColl);
                this.columntbuTrim01HourMinChaineTotGen = new global::System.Data.DataColumn("tbuTrim01HourMinChaineTotGen", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01HourMinChaineTotGen);
                this.columntbuTrim02HourMinChaineTotGen = new global::System.Data.DataColumn("tbuTrim02HourMinChaineTotGen", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02HourMinChaineTotGen);
                this.columntbuTrim03HourMinChaineTotGen = new global::System.Data.DataColumn("tbuTrim03HourMinChaineTotGen", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03HourMinChaineTotGen);
                this.columntbuTrim04HourMinChaineTotGen = new global::System.Data.DataColumn("tbuTrim04HourMinChaineTotGen", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04HourMinChaineTotGen);
                this.columntbuTotalGenHourMinChaineTotGen = new global::System.Data.DataColumn("tbuTotalGenHourMinChaineTotGen", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenHourMinChaineTotGen);
                this.columntbuTrim01HourMinChaineMisAct01 = new global::System.Data.DataColumn("tbuTrim01HourMinChaineMisAct01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01HourMinChaineMisAct01);
                this.columntbuTrim02HourMinChaineMisAct01 = new global::System.Data.DataColumn("tbuTrim02HourMinChaineMisAct01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02HourMinChaineMisAct01);
                this.columntbuTrim03HourMinChaineMisAct01 = new global::System.Data.DataColumn("tbuTrim03HourMinChaineMisAct01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03HourMinChaineMisAct01);
                this.columntbuTrim04HourMinChaineMisAct01 = new global::System.Data.DataColumn("tbuTrim04HourMinChaineMisAct01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04HourMinChaineMisAct01);
                this.columntbuTotalGenHourMinChaineMisAct01 = new global::System.Data.DataColumn("tbuTotalGenHourMinChaineMisAct01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenHourMinChaineMisAct01);
                this.columntbuTrim01HourMinChaineColl = new global::System.Data.DataColumn("tbuTrim01HourMinChaineColl", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01HourMinChaineColl);
                this.columntbuTrim02HourMinChaineColl = new global::System.Data.DataColumn("tbuTrim02HourMinChaineColl", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02HourMinChaineColl);
                this.columntbuTrim03HourMinChaineColl = new global::System.Data.DataColumn("tbuTrim03HourMinChaineColl", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03HourMinChaineColl);
                this.columntbuTrim04HourMinChaineColl = new global::System.Data.DataColumn("tbuTrim04HourMinChaineColl", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04HourMinChaineColl);
                this.columntbuTotalGenHourMinChaineColl = new global::System.Data.DataColumn("tbuTotalGenHourMinChaineColl", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenHourMinChaineColl);
                this.columntbuTrim01Nom = new global::System.Data.DataColumn("tbuTrim01Nom", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01Nom);
                this.columntbuTrim01Annee = new global::System.Data.DataColumn("tbuTrim01Annee", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01Annee);
                this.columntbuTrim02Nom = new global::System.Data.DataColumn("tbuTrim02Nom", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02Nom);
                this.columntbuTrim02Annee = new global::System.Data.DataColumn("tbuTrim02Annee", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02Annee);
                this.columntbuTrim03Nom = new global::System.Data.DataColumn("tbuTrim03Nom", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03Nom);
                this.columntbuTrim03Annee = new global::System.Data.DataColumn("tbuTrim03Annee", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03Annee);
                this.columntbuTrim04Nom = new global::System.Data.DataColumn("tbuTrim04Nom", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04Nom);
                this.columntbuTrim04Annee = new global::System.Data.DataColumn("tbuTrim04Annee", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04Annee);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columntbuNoPoste,
                                this.columntbuNoEnreg,
                                this.columntbuCodeApplication}, true));
                this.columntbuNoPoste.AllowDBNull = false;
                this.columntbuNoPoste.MaxLength = 100;
                this.columntbuNoEnreg.AllowDBNull = false;
                this.columntbuCodeApplication.AllowDBNull = false;
                this.columntbuCodeApplication.MaxLength = 42;
                this.columntbuCodeEntite.MaxLength = 100;
                this.columntbuCodeGroupe.MaxLength = 100;
                this.columntbuCodeDossier.MaxLength = 100;
                this.columntbuCodeMission.MaxLength = 100;
                this.columntbuCodeMillesime.MaxLength = 100;
                this.columntbuCodeProduit.MaxLength = 100;
                this.columntbuCodeCollabo.MaxLength = 100;
                this.columntbuCodeRespDossier.MaxLength = 100;
                this.columntbuCodeExpComptSign.MaxLength = 100;
                this.columntbuLibelleMission.MaxLength = 100;
                this.columntbuLibelleEntite.MaxLength = 100;
                this.columntbuLibelleGroupe.MaxLength = 100;
                this.columntbuLibelleDossier.MaxLength = 100;
                this.columntbuLibelleProduit.MaxLength = 100;
                this.columntbuLibelleCollabo.MaxLength = 100;
                this.columntbuLibelleRespDossier.MaxLength = 100;
                this.columntbuLibelleExpComptSign.MaxLength = 100;
                this.columntbuLibelleOrigData01.MaxLength = 100;
                this.columntbuLibelleReduitOrigData01.MaxLength = 100;
                this.columntbuLibelleOrigData02.MaxLength = 100;
                this.columntbuLibelleReduitOrigData02.MaxLength = 100;
                this.columntbuLibelleMissionMillesime.MaxLength = 210;
                this.columntbuOrigData.MaxLength = 20;
                this.columntbuTrim01HourMinChaineTotal.MaxLength = 10;
                this.columntbuTrim02HourMinChaineTotal.MaxLength = 10;
                this.columntbuTrim03HourMinChaineTotal.MaxLength = 10;
                this.columntbuTrim04HourMinChaineTotal.MaxLength = 10;
                this.columntbuTotalGenHourMinChaineTotal.MaxLength = 10;
                this.columntbuTrim01HourMinChaineDosColl.MaxLength = 10;
                this.columntbuTrim02HourMinChaineDosColl.MaxLength = 10;
                this.columntbuTrim03HourMinChaineDosColl.MaxLength = 10;
                this.columntbuTrim04HourMinChaineDosColl.MaxLength = 10;
                this.columntbuTotalGenHourMinChaineDosColl.MaxLength = 10;
                this.columntbuTrim01HourMinChaineTotGen.MaxLength = 10;
                this.columntbuTrim02HourMinChaineTotGen.MaxLength = 10;
                this.columntbuTrim03HourMinChaineTotGen.MaxLength = 10;
                this.columntbuTrim04HourMinChaineTotGen.MaxLength = 10;
                this.columntbuTotalGenHourMinChaineTotGen.MaxLength = 10;
                this.columntbuTrim01HourMinChaineMisAct01.MaxLength = 10;
                this.columntbuTrim02HourMinChaineMisAct01.MaxLength = 10;
                this.columntbuTrim03HourMinChaineMisAct01.MaxLength = 10;
                this.columntbuTrim04HourMinChaineMisAct01.MaxLength = 10;
                this.columntbuTotalGenHourMinChaineMisAct01.MaxLength = 10;
                this.columntbuTrim01HourMinChaineColl.MaxLength = 10;
                this.columntbuTrim02HourMinChaineColl.MaxLength = 10;
                this.columntbuTrim03HourMinChaineColl.MaxLength = 10;
                this.columntbuTrim04HourMinChaineColl.MaxLength = 10;
                this.columntbuTotalGenHourMinChaineColl.MaxLength = 10;
                this.columntbuTrim01Nom.MaxLength = 100;
                this.columntbuTrim01Annee.MaxLength = 20;
                this.columntbuTrim02Nom.MaxLength = 100;
                this.columntbuTrim02Annee.MaxLength = 20;
                this.columntbuTrim03Nom.MaxLength = 100;
                this.columntbuTrim03Annee.MaxLength = 20;
                this.columntbuTrim04Nom.MaxLength = 100;
                this.columntbuTrim04Annee.MaxLength = 20;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TempBudgAct05Row NewTempBudgAct05Row() {
                return ((TempBudgAct05Row)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TempBudgAct05Row(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(TempBudgAct05Row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TempBudgAct05RowChanged != null)) {
                    this.TempBudgAct05RowChanged(this, new TempBudgAct05RowChangeEvent(((TempBudgAct05Row)(e.Row)), e.Action));
                }
            }
        }
    }
}

#pragma warning restore 1591
