#pragma warning disable 1591

namespace BillingDAO.DataSets.dsTempSvTempsCollTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class TempSvTempsCollTableAdapter : global::System.ComponentModel.Component {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string tscNoPoste, string tscCodeApplication, int tscNoEnreg, string tscCodeDossier, string tscCodeMission, string tscCodeMillesime, string tscCodeCollabo, string tscCompteClient, string tscCodeProduit, string tscCodeGroupe, string tscCodeCategorie, string tscCodeDossierProprietaire, string tscLibelleDossier, string tscLibelleDossierProprietaire, string tscLibelleMission, string tscLibelleCollabo, string tscLibelleProduit, string tscLibelleGroupe, string tscLibelleCategorie, global::System.Nullable<float> tscTempsJanvier, global::System.Nullable<float> tscTempsFevrier, global::System.Nullable<float> tscTempsMars, global::System.Nullable<float> tscTempsAvril, global::System.Nullable<float> tscTempsMai, global::System.Nullable<float> tscTempsJuin, global::System.Nullable<float> tscTempsJuillet, global::System.Nullable<float> tscTempsAout, global::System.Nullable<float> tscTempsSeptembre, global::System.Nullable<float> tscTempsOctobre, global::System.Nullable<float> tscTempsNovembre, global::System.Nullable<float> tscTempsDecembre, global::System.Nullable<float> tscTempsTotal, global::System.Nullable<float> tscTempsTotalPerPcdte, global::System.Nullable<float> tscPourcentageVariationPeriodes, string tscNameJanvier, string tscNameFevrier, string tscNameMars, string tscNameAvril, string tscNameMai, string tscNameJuin, string tscNameJuillet, string tscNameAout, string tscNameSeptembre, string tscNameOctobre, string tscNameNovembre, string tscNameDecembre, string tscAnneeJanvier, string tscAnneeFevrier, string tscAnneeMars, string tscAnneeAvril, string tscAnneeMai, string tscAnneeJuin, string tscAnneeJuillet, string tscAnneeAout, string tscAnneeSeptembre, string tscAnneeOctobre, string tscAnneeNovembre, string tscAnneeDecembre, string tscCodeExpertSignataire, string tscCodeResponsableDossier, string tscLibelleExpertSignataire, string tscLibelleResponsableDossier, string tscCodeEntite, string tscLibelleEntite, global::System.Nullable<global::System.DateTime> tscDateDebut, global::System.Nullable<global::System.DateTime> tscDateFin, global::System.Nullable<global::System.DateTime> tscPerPcdteDateDebut, global::System.Nullable<global::System.DateTime> tscPerPcdteDateFin, global::System.Nullable<float> tscPourcVarPerRegrp0, global::System.Nullable<float> tscPourcVarPerRegrp1, global::System.Nullable<float> tscPourcVarPerRegrp2, global::System.Nullable<float> tscPourcVarPerRegrp3, global::System.Nullable<float> tscPourcVarPerRegrp4, global::System.Nullable<float> tscPourcVarPerRegrp5, string tscCategorie) {
            if ((tscNoPoste == null)) {
                throw new global::System.ArgumentNullException("tscNoPoste");
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(tscNoPoste));
            }
            if ((tscCodeApplication == null)) {
                throw new global::System.ArgumentNullException("tscCodeApplication");
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = ((string)(tscCodeApplication));
            }
            this.Adapter.InsertCommand.Parameters[2].Value = ((int)(tscNoEnreg));
            if ((tscCodeDossier == null)) {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(tscCodeDossier));
            }
            if ((tscCodeMission == null)) {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(tscCodeMission));
            }
            if ((tscCodeMillesime == null)) {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(tscCodeMillesime));
            }
            if ((tscCodeCollabo == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(tscCodeCollabo));
            }
            if ((tscCompteClient == null)) {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(tscCompteClient));
            }
            if ((tscCodeProduit == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(tscCodeProduit));
            }
            if ((tscCodeGroupe == null)) {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(tscCodeGroupe));
            }
            if ((tscCodeCategorie == null)) {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = ((string)(tscCodeCategorie));
            }
            if ((tscCodeDossierProprietaire == null)) {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((string)(tscCodeDossierProprietaire));
            }
            if ((tscLibelleDossier == null)) {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = ((string)(tscLibelleDossier));
            }
            if ((tscLibelleDossierProprietaire == null)) {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = ((string)(tscLibelleDossierProprietaire));
            }
            if ((tscLibelleMission == null)) {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = ((string)(tscLibelleMission));
            }
            if ((tscLibelleCollabo == null)) {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((string)(tscLibelleCollabo));
            }
            if ((tscLibelleProduit == null)) {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = ((string)(tscLibelleProduit));
            }
            if ((tscLibelleGroupe == null)) {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((string)(tscLibelleGroupe));
            }
            if ((tscLibelleCategorie == null)) {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = ((string)(tscLibelleCategorie));
            }
            if ((tscTempsJanvier.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((float)(tscTempsJanvier.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((tscTempsFevrier.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[20].Value = ((float)(tscTempsFevrier.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((tscTempsMars.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[21].Value = ((float)(tscTempsMars.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((tscTempsAvril.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((float)(tscTempsAvril.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((tscTempsMai.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[23].Value = ((float)(tscTempsMai.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((tscTempsJuin.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((float)(tscTempsJuin.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((tscTempsJuillet.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((float)(tscTempsJuillet.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((tscTempsAout.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((float)(tscTempsAout.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((tscTempsSeptembre.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[27].Value = ((float)(tscTempsSeptembre.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((tscTempsOctobre.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[28].Value = ((float)(tscTempsOctobre.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((tscTempsNovembre.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[29].Value = ((float)(tscTempsNovembre.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((tscTempsDecembre.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((float)(tscTempsDecembre.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((tscTempsTotal.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[31].Value = ((float)(tscTempsTotal.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((tscTempsTotalPerPcdte.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[32].Value = ((float)(tscTempsTotalPerPcdte.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((tscPourcentageVariationPeriodes.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((float)(tscPourcentageVariationPeriodes.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((tscNameJanvier == null)) {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = ((string)(tscNameJanvier));
            }
            if ((tscNameFevrier == null)) {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = ((string)(tscNameFevrier));
            }
            if ((tscNameMars == null)) {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = ((string)(tscNameMars));
            }
            if ((tscNameAvril == null)) {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = ((string)(tscNameAvril));
            }
            if ((tscNameMai == null)) {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = ((string)(tscNameMai));
            }
            if ((tscNameJuin == null)) {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = ((string)(tscNameJuin));
            }
            if ((tscNameJuillet == null)) {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = ((string)(tscNameJuillet));
            }
            if ((tscNameAout == null)) {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = ((string)(tscNameAout));
            }
            if ((tscNameSeptembre == null)) {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = ((string)(tscNameSeptembre));
            }
            if ((tscNameOctobre == null)) {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = ((string)(tscNameOctobre));
            }
            if ((tscNameNovembre == null)) {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = ((string)(tscNameNovembre));
            }
            if ((tscNameDecembre == null)) {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = ((string)(tscNameDecembre));
            }
            if ((tscAnneeJanvier == null)) {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = ((string)(tscAnneeJanvier));
            }
            if ((tscAnneeFevrier == null)) {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = ((string)(tscAnneeFevrier));
            }
            if ((tscAnneeMars == null)) {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = ((string)(tscAnneeMars));
            }
            if ((tscAnneeAvril == null)) {
                this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[49].Value = ((string)(tscAnneeAvril));
            }
            if ((tscAnneeMai == null)) {
                this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[50].Value = ((string)(tscAnneeMai));
            }
            if ((tscAnneeJuin == null)) {
                this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[51].Value = ((string)(tscAnneeJuin));
            }
            if ((tscAnneeJuillet == null)) {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = ((string)(tscAnneeJuillet));
            }
            if ((tscAnneeAout == null)) {
                this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[53].Value = ((string)(tscAnneeAout));
            }
            if ((tscAnneeSeptembre == null)) {
                this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[54].Value = ((string)(tscAnneeSeptembre));
            }
            if ((tscAnneeOctobre == null)) {
                this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[55].Value = ((string)(tscAnneeOctobre));
            }
            if ((tscAnneeNovembre == null)) {
                this.Adapter.InsertCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[56].Value = ((string)(tscAnneeNovembre));
            }
            if ((tscAnneeDecembre == null)) {
                this.Adapter.InsertCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[57].Value = ((string)(tscAnneeDecembre));
            }
            if ((tscCodeExpertSignataire == null)) {
                this.Adapter.InsertCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[58].Value = ((string)(tscCodeExpertSignataire));
            }
            if ((tscCodeResponsableDossier == null)) {
                this.Adapter.InsertCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[59].Value = ((string)(tscCodeResponsableDossier));
            }
            if ((tscLibelleExpertSignataire == null)) {
                this.Adapter.InsertCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[60].Value = ((string)(tscLibelleExpertSignataire));
            }
            if ((tscLibelleResponsableDossier == null)) {
                this.Adapter.InsertCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[61].Value = ((string)(tscLibelleResponsableDossier));
            }
            if ((tscCodeEntite == null)) {
                this.Adapter.InsertCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[62].Value = ((string)(tscCodeEntite));
            }
            if ((tscLibelleEntite == null)) {
                this.Adapter.InsertCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[63].Value = ((string)(tscLibelleEntite));
            }
            if ((tscDateDebut.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[64].Value = ((System.DateTime)(tscDateDebut.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((tscDateFin.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[65].Value = ((System.DateTime)(tscDateFin.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((tscPerPcdteDateDebut.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[66].Value = ((System.DateTime)(tscPerPcdteDateDebut.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((tscPerPcdteDateFin.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[67].Value = ((System.DateTime)(tscPerPcdteDateFin.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            if ((tscPourcVarPerRegrp0.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[68].Value = ((float)(tscPourcVarPerRegrp0.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            if ((tscPourcVarPerRegrp1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[69].Value = ((float)(tscPourcVarPerRegrp1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            if ((tscPourcVarPerRegrp2.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[70].Value = ((float)(tscPourcVarPerRegrp2.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            if ((tscPourcVarPerRegrp3.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[71].Value = ((float)(tscPourcVarPerRegrp3.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            if ((tscPourcVarPerRegrp4.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[72].Value = ((float)(tscPourcVarPerRegrp4.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((tscPourcVarPerRegrp5.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[73].Value = ((float)(tscPourcVarPerRegrp5.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            if ((tscCategorie == null)) {
                this.Adapter.InsertCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[74].Value = ((string)(tscCategorie));
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}

#pragma warning restore 1591
