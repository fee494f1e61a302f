namespace BillingDAO.DataSets.dsTempSvTempsCollTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class TempSvTempsCollTableAdapter : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string tscNoPoste, string tscCodeApplication, int tscNoEnreg, string tscCodeDossier, string tscCodeMission, string tscCodeMillesime, string tscCodeCollabo, string tscCompteClient, string tscCodeProduit, string tscCodeGroupe, string tscCodeCategorie, string tscCodeDossierProprietaire, string tscLibelleDossier, string tscLibelleDossierProprietaire, string tscLibelleMission, string tscLibelleCollabo, string tscLibelleProduit, string tscLibelleGroupe, string tscLibelleCategorie, global::System.Nullable<float> tscTempsJanvier, global::System.Nullable<float> tscTempsFevrier, global::System.Nullable<float> tscTempsMars, global::System.Nullable<float> tscTempsAvril, global::System.Nullable<float> tscTempsMai, global::System.Nullable<float> tscTempsJuin, global::System.Nullable<float> tscTempsJuillet, global::System.Nullable<float> tscTempsAout, global::System.Nullable<float> tscTempsSeptembre, global::System.Nullable<float> tscTempsOctobre, global::System.Nullable<float> tscTempsNovembre, global::System.Nullable<float> tscTempsDecembre, global::System.Nullable<float> tscTempsTotal, global::System.Nullable<float> tscTempsTotalPerPcdte, global::System.Nullable<float> tscPourcentageVariationPeriodes, string tscNameJanvier, string tscNameFevrier, string tscNameMars, string tscNameAvril, string tscNameMai, string tscNameJuin, string tscNameJuillet, string tscNameAout, string tscNameSeptembre, string tscNameOctobre, string tscNameNovembre, string tscNameDecembre, string tscAnneeJanvier, string tscAnneeFevrier, string tscAnneeMars, string tscAnneeAvril, string tscAnneeMai, string tscAnneeJuin, string tscAnneeJuillet, string tscAnneeAout, string tscAnneeSeptembre, string tscAnneeOctobre, string tscAnneeNovembre, string tscAnneeDecembre, string tscCodeExpertSignataire, string tscCodeResponsableDossier, string tscLibelleExpertSignataire, string tscLibelleResponsableDossier, string tscCodeEntite, string tscLibelleEntite, global::System.Nullable<global::System.DateTime> tscDateDebut, global::System.Nullable<global::System.DateTime> tscDateFin, global::System.Nullable<global::System.DateTime> tscPerPcdteDateDebut, global::System.Nullable<global::System.DateTime> tscPerPcdteDateFin, global::System.Nullable<float> tscPourcVarPerRegrp0, global::System.Nullable<float> tscPourcVarPerRegrp1, global::System.Nullable<float> tscPourcVarPerRegrp2, global::System.Nullable<float> tscPourcVarPerRegrp3, global::System.Nullable<float> tscPourcVarPerRegrp4, global::System.Nullable<float> tscPourcVarPerRegrp5, string tscCategorie, string Original_tscNoPoste, string Original_tscCodeApplication, int Original_tscNoEnreg, string Original_tscCodeDossier, string Original_tscCodeMission, string Original_tscCodeMillesime, string Original_tscCodeCollabo, string Original_tscCompteClient, string Original_tscCodeProduit, string Original_tscCodeGroupe, string Original_tscCodeCategorie, string Original_tscCodeDossierProprietaire, string Original_tscLibelleDossier, string Original_tscLibelleDossierProprietaire, string Original_tscLibelleMission, string Original_tscLibelleCollabo, string Original_tscLibelleProduit, string Original_tscLibelleGroupe, string Original_tscLibelleCategorie, global::System.Nullable<float> Original_tscTempsJanvier, global::System.Nullable<float> Original_tscTempsFevrier, global::System.Nullable<float> Original_tscTempsMars, global::System.Nullable<float> Original_tscTempsAvril, global::System.Nullable<float> Original_tscTempsMai, global::System.Nullable<float> Original_tscTempsJuin, global::System.Nullable<float> Original_tscTempsJuillet, global::System.Nullable<float> Original_tscTempsAout, global::System.Nullable<float> Original_tscTempsSeptembre, global::System.Nullable<float> Original_tscTempsOctobre, global::System.Nullable<float> Original_tscTempsNovembre, global::System.Nullable<float> Original_tscTempsDecembre, global::System.Nullable<float> Original_tscTempsTotal, global::System.Nullable<float> Original_tscTempsTotalPerPcdte, global::System.Nullable<float> Original_tscPourcentageVariationPeriodes, string Original_tscNameJanvier, string Original_tscNameFevrier, string Original_tscNameMars, string Original_tscNameAvril, string Original_tscNameMai, string Original_tscNameJuin, string Original_tscNameJuillet, string Original_tscNameAout, string Original_tscNameSeptembre, string Original_tscNameOctobre, string Original_tscNameNovembre, string Original_tscNameDecembre, string Original_tscAnneeJanvier, string Original_tscAnneeFevrier, string Original_tscAnneeMars, string Original_tscAnneeAvril, string Original_tscAnneeMai, string Original_tscAnneeJuin, string Original_tscAnneeJuillet, string Original_tscAnneeAout, string Original_tscAnneeSeptembre, string Original_tscAnneeOctobre, string Original_tscAnneeNovembre, string Original_tscAnneeDecembre, string Original_tscCodeExpertSignataire, string Original_tscCodeResponsableDossier, string Original_tscLibelleExpertSignataire, string Original_tscLibelleResponsableDossier, string Original_tscCodeEntite, string Original_tscLibelleEntite, global::System.Nullable<global::System.DateTime> Original_tscDateDebut, global::System.Nullable<global::System.DateTime> Original_tscDateFin, global::System.Nullable<global::System.DateTime> Original_tscPerPcdteDateDebut, global::System.Nullable<global::System.DateTime> Original_tscPerPcdteDateFin, global::System.Nullable<float> Original_tscPourcVarPerRegrp0, global::System.Nullable<float> Original_tscPourcVarPerRegrp1, global::System.Nullable<float> Original_tscPourcVarPerRegrp2, global::System.Nullable<float> Original_tscPourcVarPerRegrp3, global::System.Nullable<float> Original_tscPourcVarPerRegrp4, global::System.Nullable<float> Original_tscPourcVarPerRegrp5, string Original_tscCategorie) {
            if ((tscNoPoste == null)) {
                throw new global::System.ArgumentNullException("tscNoPoste");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(tscNoPoste));
            }
            if ((tscCodeApplication == null)) {
                throw new global::System.ArgumentNullException("tscCodeApplication");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[1].Value = ((string)(tscCodeApplication));
            }
            this.Adapter.UpdateCommand.Parameters[2].Value = ((int)(tscNoEnreg));
            if ((tscCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((object)(tscCodeDossier));
            }
            if ((tscCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((object)(tscCodeMission));
            }
            if ((tscCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((object)(tscCodeMillesime));
            }
            if ((tscCodeCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((object)(tscCodeCollabo));
            }
            if ((tscCompteClient == null)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((object)(tscCompteClient));
            }
            if ((tscCodeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((object)(tscCodeProduit));
            }
            if ((tscCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((object)(tscCodeGroupe));
            }
            if ((tscCodeCategorie == null)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((object)(tscCodeCategorie));
            }
            if ((tscCodeDossierProprietaire == null)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((object)(tscCodeDossierProprietaire));
            }
            if ((tscLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((object)(tscLibelleDossier));
            }
            if ((tscLibelleDossierProprietaire == null)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((object)(tscLibelleDossierProprietaire));
            }
            if ((tscLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((object)(tscLibelleMission));
            }
            if ((tscLibelleCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((object)(tscLibelleCollabo));
            }
            if ((tscLibelleProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((object)(tscLibelleProduit));
            }
            if ((tscLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((object)(tscLibelleGroupe));
            }
            if ((tscLibelleCategorie == null)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((object)(tscLibelleCategorie));
            }
            if ((tscTempsJanvier.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((float)(tscTempsJanvier.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscTempsFevrier.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((float)(tscTempsFevrier.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscTempsMars.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((float)(tscTempsMars.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscTempsAvril.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((float)(tscTempsAvril.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscTempsMai.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((float)(tscTempsMai.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscTempsJuin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((float)(tscTempsJuin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscTempsJuillet.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((float)(tscTempsJuillet.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscTempsAout.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((float)(tscTempsAout.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscTempsSeptembre.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((float)(tscTempsSeptembre.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscTempsOctobre.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((float)(tscTempsOctobre.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscTempsNovembre.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((float)(tscTempsNovembre.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscTempsDecembre.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((float)(tscTempsDecembre.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscTempsTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((float)(tscTempsTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscTempsTotalPerPcdte.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((float)(tscTempsTotalPerPcdte.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscPourcentageVariationPeriodes.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((float)(tscPourcentageVariationPeriodes.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscNameJanvier == null)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((object)(tscNameJanvier));
            }
            if ((tscNameFevrier == null)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((object)(tscNameFevrier));
            }
            if ((tscNameMars == null)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((object)(tscNameMars));
            }
            if ((tscNameAvril == null)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((object)(tscNameAvril));
            }
            if ((tscNameMai == null)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((object)(tscNameMai));
            }
            if ((tscNameJuin == null)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((object)(tscNameJuin));
            }
            if ((tscNameJuillet == null)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((object)(tscNameJuillet));
            }
            if ((tscNameAout == null)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((object)(tscNameAout));
            }
            if ((tscNameSeptembre == null)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((object)(tscNameSeptembre));
            }
            if ((tscNameOctobre == null)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((object)(tscNameOctobre));
            }
            if ((tscNameNovembre == null)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((object)(tscNameNovembre));
            }
            if ((tscNameDecembre == null)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((object)(tscNameDecembre));
            }
            if ((tscAnneeJanvier == null)) {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((object)(tscAnneeJanvier));
            }
            if ((tscAnneeFevrier == null)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(tscAnneeFevrier));
            }
            if ((tscAnneeMars == null)) {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((object)(tscAnneeMars));
            }
            if ((tscAnneeAvril == null)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((object)(tscAnneeAvril));
            }
            if ((tscAnneeMai == null)) {
                this.Adapter.UpdateCommand.Parameters[50].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[50].Value = ((object)(tscAnneeMai));
            }
            if ((tscAnneeJuin == null)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(tscAnneeJuin));
            }
            if ((tscAnneeJuillet == null)) {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((object)(tscAnneeJuillet));
            }
            if ((tscAnneeAout == null)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(tscAnneeAout));
            }
            if ((tscAnneeSeptembre == null)) {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((object)(tscAnneeSeptembre));
            }
            if ((tscAnneeOctobre == null)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(tscAnneeOctobre));
            }
            if ((tscAnneeNovembre == null)) {
                this.Adapter.UpdateCommand.Parameters[56].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[56].Value = ((object)(tscAnneeNovembre));
            }
            if ((tscAnneeDecembre == null)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(tscAnneeDecembre));
            }
            if ((tscCodeExpertSignataire == null)) {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((object)(tscCodeExpertSignataire));
            }
            if ((tscCodeResponsableDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(tscCodeResponsableDossier));
            }
            if ((tscLibelleExpertSignataire == null)) {
                this.Adapter.UpdateCommand.Parameters[60].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[60].Value = ((object)(tscLibelleExpertSignataire));
            }
            if ((tscLibelleResponsableDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(tscLibelleResponsableDossier));
            }
            if ((tscCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((object)(tscCodeEntite));
            }
            if ((tscLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(tscLibelleEntite));
            }
            if ((tscDateDebut.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[64].Value = ((object)(tscDateDebut.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[64].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscDateFin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(tscDateFin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscPerPcdteDateDebut.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[66].Value = ((object)(tscPerPcdteDateDebut.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[66].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscPerPcdteDateFin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(tscPerPcdteDateFin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscPourcVarPerRegrp0.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((float)(tscPourcVarPerRegrp0.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscPourcVarPerRegrp1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((float)(tscPourcVarPerRegrp1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscPourcVarPerRegrp2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[70].Value = ((float)(tscPourcVarPerRegrp2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[70].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscPourcVarPerRegrp3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((float)(tscPourcVarPerRegrp3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscPourcVarPerRegrp4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[72].Value = ((float)(tscPourcVarPerRegrp4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[72].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscPourcVarPerRegrp5.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((float)(tscPourcVarPerRegrp5.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tscCategorie == null)) {
                this.Adapter.UpdateCommand.Parameters[74].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[74].Value = ((object)(tscCategorie));
            }
            if ((Original_tscNoPoste == null)) {
                throw new global::System.ArgumentNullException("Original_tscNoPoste");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((string)(Original_tscNoPoste));
            }
            if ((Original_tscCodeApplication == null)) {
                throw new global::System.ArgumentNullException("Original_tscCodeApplication");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[76].Value = ((string)(Original_tscCodeApplication));
            }
            this.Adapter.UpdateCommand.Parameters[77].Value = ((int)(Original_tscNoEnreg));
            if ((Original_tscCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(Original_tscCodeDossier));
            }
            if ((Original_tscCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(Original_tscCodeMission));
            }
            if ((Original_tscCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(Original_tscCodeMillesime));
            }
            if ((Original_tscCodeCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(Original_tscCodeCollabo));
            }
            if ((Original_tscCompteClient == null)) {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(Original_tscCompteClient));
            }
            if ((Original_tscCodeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[89].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(Original_tscCodeProduit));
            }
            if ((Original_tscCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[91].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(Original_tscCodeGroupe));
            }
            if ((Original_tscCodeCategorie == null)) {
                this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[93].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(Original_tscCodeCategorie));
            }
            if ((Original_tscCodeDossierProprietaire == null)) {
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[95].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(Original_tscCodeDossierProprietaire));
            }
            if ((Original_tscLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[97].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(Original_tscLibelleDossier));
            }
            if ((Original_tscLibelleDossierProprietaire == null)) {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[99].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(Original_tscLibelleDossierProprietaire));
            }
            if ((Original_tscLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[101].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(Original_tscLibelleMission));
            }
            if ((Original_tscLibelleCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[103].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(Original_tscLibelleCollabo));
            }
            if ((Original_tscLibelleProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[105].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(Original_tscLibelleProduit));
            }
            if ((Original_tscLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[107].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(Original_tscLibelleGroupe));
            }
            if ((Original_tscLibelleCategorie == null)) {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[109].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(Original_tscLibelleCategorie));
            }
            if ((Original_tscTempsJanvier.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(Original_tscTempsJanvier.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[111].Value = global::System.DBNull.Value;
            }
            if ((Original_tscTempsFevrier.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(Original_tscTempsFevrier.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[113].Value = global::System.DBNull.Value;
            }
            if ((Original_tscTempsMars.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(Original_tscTempsMars.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[115].Value = global::System.DBNull.Value;
            }
            if ((Original_tscTempsAvril.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(Original_tscTempsAvril.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[117].Value = global::System.DBNull.Value;
            }
            if ((Original_tscTempsMai.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(Original_tscTempsMai.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[119].Value = global::System.DBNull.Value;
            }
            if ((Original_tscTempsJuin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(Original_tscTempsJuin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[121].Value = global::System.DBNull.Value;
            }
            if ((Original_tscTempsJuillet.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(Original_tscTempsJuillet.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[123].Value = global::System.DBNull.Value;
            }
            if ((Original_tscTempsAout.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(Original_tscTempsAout.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[125].Value = global::System.DBNull.Value;
            }
            if ((Original_tscTempsSeptembre.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(Original_tscTempsSeptembre.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[127].Value = global::System.DBNull.Value;
            }
            if ((Original_tscTempsOctobre.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(Original_tscTempsOctobre.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[129].Value = global::System.DBNull.Value;
            }
            if ((Original_tscTempsNovembre.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(Original_tscTempsNovembre.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[131].Value = global::System.DBNull.Value;
            }
            if ((Original_tscTempsDecembre.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(Original_tscTempsDecembre.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[133].Value = global::System.DBNull.Value;
            }
            if ((Original_tscTempsTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(Original_tscTempsTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[135].Value = global::System.DBNull.Value;
            }
            if ((Original_tscTempsTotalPerPcdte.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(Original_tscTempsTotalPerPcdte.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[137].Value = global::System.DBNull.Value;
            }
            if ((Original_tscPourcentageVariationPeriodes.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(Original_tscPourcentageVariationPeriodes.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[139].Value = global::System.DBNull.Value;
            }
            if ((Original_tscNameJanvier == null)) {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[141].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(Original_tscNameJanvier));
            }
            if ((Original_tscNameFevrier == null)) {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[143].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(Original_tscNameFevrier));
            }
            if ((Original_tscNameMars == null)) {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[145].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(Original_tscNameMars));
            }
            if ((Original_tscNameAvril == null)) {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[147].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[147].Value = ((object)(Original_tscNameAvril));
            }
            if ((Original_tscNameMai == null)) {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[149].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[149].Value = ((object)(Original_tscNameMai));
            }
            if ((Original_tscNameJuin == null)) {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[151].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[151].Value = ((object)(Original_tscNameJuin));
            }
            if ((Original_tscNameJuillet == null)) {
                this.Adapter.UpdateCommand.Parameters[152].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[153].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[152].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[153].Value = ((object)(Original_tscNameJuillet));
            }
            if ((Original_tscNameAout == null)) {
                this.Adapter.UpdateCommand.Parameters[154].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[155].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[154].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[155].Value = ((object)(Original_tscNameAout));
            }
            if ((Original_tscNameSeptembre == null)) {
                this.Adapter.UpdateCommand.Parameters[156].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[157].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[156].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[157].Value = ((object)(Original_tscNameSeptembre));
            }
            if ((Original_tscNameOctobre == null)) {
                this.Adapter.UpdateCommand.Parameters[158].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[159].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[158].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[159].Value = ((object)(Original_tscNameOctobre));
            }
            if ((Original_tscNameNovembre == null)) {
                this.Adapter.UpdateCommand.Parameters[160].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[161].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[160].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[161].Value = ((object)(Original_tscNameNovembre));
            }
            if ((Original_tscNameDecembre == null)) {
                this.Adapter.UpdateCommand.Parameters[162].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[163].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[162].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[163].Value = ((object)(Original_tscNameDecembre));
            }
            if ((Original_tscAnneeJanvier == null)) {
                this.Adapter.UpdateCommand.Parameters[164].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[165].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[164].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[165].Value = ((object)(Original_tscAnneeJanvier));
            }
            if ((Original_tscAnneeFevrier == null)) {
                this.Adapter.UpdateCommand.Parameters[166].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[167].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[166].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[167].Value = ((object)(Original_tscAnneeFevrier));
            }
            if ((Original_tscAnneeMars == null)) {
                this.Adapter.UpdateCommand.Parameters[168].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[169].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[168].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[169].Value = ((object)(Original_tscAnneeMars));
            }
            if ((Original_tscAnneeAvril == null)) {
                this.Adapter.UpdateCommand.Parameters[170].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[171].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[170].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[171].Value = ((object)(Original_tscAnneeAvril));
            }
            if ((Original_tscAnneeMai == null)) {
                this.Adapter.UpdateCommand.Parameters[172].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[173].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[172].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[173].Value = ((object)(Original_tscAnneeMai));
            }
            if ((Original_tscAnneeJuin == null)) {
                this.Adapter.UpdateCommand.Parameters[174].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[175].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[174].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[175].Value = ((object)(Original_tscAnneeJuin));
            }
            if ((Original_tscAnneeJuillet == null)) {
                this.Adapter.UpdateCommand.Parameters[176].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[177].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[176].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[177].Value = ((object)(Original_tscAnneeJuillet));
            }
            if ((Original_tscAnneeAout == null)) {
                this.Adapter.UpdateCommand.Parameters[178].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[179].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[178].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[179].Value = ((object)(Original_tscAnneeAout));
            }
            if ((Original_tscAnneeSeptembre == null)) {
                this.Adapter.UpdateCommand.Parameters[180].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[181].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[180].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[181].Value = ((object)(Original_tscAnneeSeptembre));
            }
            if ((Original_tscAnneeOctobre == null)) {
                this.Adapter.UpdateCommand.Parameters[182].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[183].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[182].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[183].Value = ((object)(Original_tscAnneeOctobre));
            }
            if ((Original_tscAnneeNovembre == null)) {
                this.Adapter.UpdateCommand.Parameters[184].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[185].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[184].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[185].Value = ((object)(Original_tscAnneeNovembre));
            }
            if ((Original_tscAnneeDecembre == null)) {
                this.Adapter.UpdateCommand.Parameters[186].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[187].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[186].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[187].Value = ((object)(Original_tscAnneeDecembre));
            }
            if ((Original_tscCodeExpertSignataire == null)) {
                this.Adapter.UpdateCommand.Parameters[188].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[189].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[188].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[189].Value = ((object)(Original_tscCodeExpertSignataire));
            }
            if ((Original_tscCodeResponsableDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[190].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[191].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[190].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[191].Value = ((object)(Original_tscCodeResponsableDossier));
            }
            if ((Original_tscLibelleExpertSignataire == null)) {
                this.Adapter.UpdateCommand.Parameters[192].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[193].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[192].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[193].Value = ((object)(Original_tscLibelleExpertSignataire));
            }
            if ((Original_tscLibelleResponsableDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[194].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[195].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[194].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[195].Value = ((object)(Original_tscLibelleResponsableDossier));
            }
            if ((Original_tscCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[196].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[197].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[196].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[197].Value = ((object)(Original_tscCodeEntite));
            }
            if ((Original_tscLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[198].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[199].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[198].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[199].Value = ((object)(Original_tscLibelleEntite));
            }
            if ((Original_tscDateDebut.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[200].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[201].Value = ((object)(Original_tscDateDebut.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[200].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[201].Value = global::System.DBNull.Value;
            }
            if ((Original_tscDateFin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[202].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[203].Value = ((object)(Original_tscDateFin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[202].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[203].Value = global::System.DBNull.Value;
            }
            if ((Original_tscPerPcdteDateDebut.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[204].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[205].Value = ((object)(Original_tscPerPcdteDateDebut.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[204].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[205].Value = global::System.DBNull.Value;
            }
            if ((Original_tscPerPcdteDateFin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[206].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[207].Value = ((object)(Original_tscPerPcdteDateFin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[206].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[207].Value = global::System.DBNull.Value;
            }
            if ((Original_tscPourcVarPerRegrp0.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[208].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[209].Value = ((object)(Original_tscPourcVarPerRegrp0.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[208].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[209].Value = global::System.DBNull.Value;
            }
            if ((Original_tscPourcVarPerRegrp1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[210].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[211].Value = ((object)(Original_tscPourcVarPerRegrp1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[210].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[211].Value = global::System.DBNull.Value;
            }
            if ((Original_tscPourcVarPerRegrp2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[212].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[213].Value = ((object)(Original_tscPourcVarPerRegrp2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[212].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[213].Value = global::System.DBNull.Value;
            }
            if ((Original_tscPourcVarPerRegrp3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[214].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[215].Value = ((object)(Original_tscPourcVarPerRegrp3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[214].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[215].Value = global::System.DBNull.Value;
            }
            if ((Original_tscPourcVarPerRegrp4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[216].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[217].Value = ((object)(Original_tscPourcVarPerRegrp4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[216].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[217].Value = global::System.DBNull.Value;
            }
            if ((Original_tscPourcVarPerRegrp5.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[218].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[219].Value = ((object)(Original_tscPourcVarPerRegrp5.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[218].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[219].Value = global::System.DBNull.Value;
            }
            if ((Original_tscCategorie == null)) {
                this.Adapter.UpdateCommand.Parameters[220].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[221].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[220].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[221].Value = ((object)(Original_tscCategorie));
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}

#pragma warning restore 1591
