#pragma warning disable 1591

namespace BillingDAO.DataSets.dsTempGrdLivreTableAdapters {
    
    
    public partial class TempGrdLivreTableAdapter : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string tglNoPoste, int tglNoEnreg, string tglCodeEntite, string tglCodeGroupe, string tglCodeDossier, string tglCodeMission, string tglCodeMillesime, string tglCodeCollabo, string tglCodeProduit, string tglTypeProduit, string tglCompteClient, string tglLibelleDossier, string tglLibelleGroupe, string tglLibelleMission, string tglLibelleProduit, string tglLibelleCollabo01, string tglLibelleCollabo02, System.Nullable<System.DateTime> tglDateFinMission, System.Nullable<float> tglTempsSaisi, System.Nullable<float> tglFraisMission, System.Nullable<float> tglFraisDebours, System.Nullable<float> tglPrixVenteTotal, System.Nullable<float> tglPrixRevientTotal, System.Nullable<float> tglMontantFacture, System.Nullable<float> tglMontantEcart, System.Nullable<float> tglMontantDiffEcFac, System.Nullable<int> tglNoEnregLigneFacture, System.Nullable<int> tglNoEnregProduction, System.Nullable<int> tglNoEnregFacture, string tglCategorie, System.Nullable<System.DateTime> tglDateMouvement, System.Nullable<float> tglSomColPrixVenteTotal, System.Nullable<float> tglSomColMontantFacture, System.Nullable<float> tglSomColMontantEcart, System.Nullable<float> tglSomMisPrixVenteTotal, System.Nullable<float> tglSomMisMontantFacture, System.Nullable<float> tglSomMisMontantEcart, System.Nullable<int> tglANouveau, System.Nullable<short> tglOrigViewEtatsTgl02, System.Nullable<System.DateTime> tglMois, string tglEtatEnCoursSimple, string tglLibelleLigneFacture, System.Nullable<System.DateTime> tglDateFacture, string tglNumeroFacture, System.Nullable<int> tglNoEnregGrp, System.Nullable<int> tglNoEnregMic, System.Nullable<int> tglNoEnregMis, System.Nullable<int> tglNoEnregDos, System.Nullable<int> tglNoEnregPrd) {
            if ((tglNoPoste == null)) {
                throw new global::System.ArgumentNullException("tglNoPoste");
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(tglNoPoste));
            }
            this.Adapter.InsertCommand.Parameters[1].Value = ((int)(tglNoEnreg));
            if ((tglCodeEntite == null)) {
                this.Adapter.InsertCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(tglCodeEntite));
            }
            if ((tglCodeGroupe == null)) {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(tglCodeGroupe));
            }
            if ((tglCodeDossier == null)) {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(tglCodeDossier));
            }
            if ((tglCodeMission == null)) {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(tglCodeMission));
            }
            if ((tglCodeMillesime == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(tglCodeMillesime));
            }
            if ((tglCodeCollabo == null)) {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(tglCodeCollabo));
            }
            if ((tglCodeProduit == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(tglCodeProduit));
            }
            if ((tglTypeProduit == null)) {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(tglTypeProduit));
            }
            if ((tglCompteClient == null)) {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = ((string)(tglCompteClient));
            }
            if ((tglLibelleDossier == null)) {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((string)(tglLibelleDossier));
            }
            if ((tglLibelleGroupe == null)) {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = ((string)(tglLibelleGroupe));
            }
            if ((tglLibelleMission == null)) {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = ((string)(tglLibelleMission));
            }
            if ((tglLibelleProduit == null)) {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = ((string)(tglLibelleProduit));
            }
            if ((tglLibelleCollabo01 == null)) {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((string)(tglLibelleCollabo01));
            }
            if ((tglLibelleCollabo02 == null)) {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = ((string)(tglLibelleCollabo02));
            }
            if ((tglDateFinMission.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[17].Value = ((System.DateTime)(tglDateFinMission.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((tglTempsSaisi.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[18].Value = ((float)(tglTempsSaisi.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((tglFraisMission.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((float)(tglFraisMission.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((tglFraisDebours.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[20].Value = ((float)(tglFraisDebours.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((tglPrixVenteTotal.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[21].Value = ((float)(tglPrixVenteTotal.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((tglPrixRevientTotal.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((float)(tglPrixRevientTotal.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((tglMontantFacture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[23].Value = ((float)(tglMontantFacture.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((tglMontantEcart.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((float)(tglMontantEcart.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((tglMontantDiffEcFac.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((float)(tglMontantDiffEcFac.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((tglNoEnregLigneFacture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((int)(tglNoEnregLigneFacture.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((tglNoEnregProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[27].Value = ((int)(tglNoEnregProduction.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((tglNoEnregFacture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[28].Value = ((int)(tglNoEnregFacture.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((tglCategorie == null)) {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = ((string)(tglCategorie));
            }
            if ((tglDateMouvement.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((System.DateTime)(tglDateMouvement.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((tglSomColPrixVenteTotal.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[31].Value = ((float)(tglSomColPrixVenteTotal.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((tglSomColMontantFacture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[32].Value = ((float)(tglSomColMontantFacture.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((tglSomColMontantEcart.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((float)(tglSomColMontantEcart.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((tglSomMisPrixVenteTotal.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[34].Value = ((float)(tglSomMisPrixVenteTotal.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((tglSomMisMontantFacture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((float)(tglSomMisMontantFacture.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((tglSomMisMontantEcart.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((float)(tglSomMisMontantEcart.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((tglANouveau.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((int)(tglANouveau.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((tglOrigViewEtatsTgl02.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[38].Value = ((short)(tglOrigViewEtatsTgl02.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((tglMois.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[39].Value = ((System.DateTime)(tglMois.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((tglEtatEnCoursSimple == null)) {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = ((string)(tglEtatEnCoursSimple));
            }
            if ((tglLibelleLigneFacture == null)) {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = ((string)(tglLibelleLigneFacture));
            }
            if ((tglDateFacture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((System.DateTime)(tglDateFacture.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((tglNumeroFacture == null)) {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = ((string)(tglNumeroFacture));
            }
            if ((tglNoEnregGrp.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[44].Value = ((int)(tglNoEnregGrp.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((tglNoEnregMic.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[45].Value = ((int)(tglNoEnregMic.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            if ((tglNoEnregMis.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[46].Value = ((int)(tglNoEnregMis.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((tglNoEnregDos.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[47].Value = ((int)(tglNoEnregDos.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            if ((tglNoEnregPrd.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[48].Value = ((int)(tglNoEnregPrd.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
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
