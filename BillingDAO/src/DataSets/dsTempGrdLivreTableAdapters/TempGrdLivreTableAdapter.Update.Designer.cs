namespace BillingDAO.DataSets.dsTempGrdLivreTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class TempGrdLivreTableAdapter : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string tglNoPoste, int tglNoEnreg, string tglCodeEntite, string tglCodeGroupe, string tglCodeDossier, string tglCodeMission, string tglCodeMillesime, string tglCodeCollabo, string tglCodeProduit, string tglTypeProduit, string tglCompteClient, string tglLibelleDossier, string tglLibelleGroupe, string tglLibelleMission, string tglLibelleProduit, string tglLibelleCollabo01, string tglLibelleCollabo02, global::System.Nullable<global::System.DateTime> tglDateFinMission, global::System.Nullable<float> tglTempsSaisi, global::System.Nullable<float> tglFraisMission, global::System.Nullable<float> tglFraisDebours, global::System.Nullable<float> tglPrixVenteTotal, global::System.Nullable<float> tglPrixRevientTotal, global::System.Nullable<float> tglMontantFacture, global::System.Nullable<float> tglMontantEcart, global::System.Nullable<float> tglMontantDiffEcFac, global::System.Nullable<int> tglNoEnregLigneFacture, global::System.Nullable<int> tglNoEnregProduction, global::System.Nullable<int> tglNoEnregFacture, string tglCategorie, global::System.Nullable<global::System.DateTime> tglDateMouvement, global::System.Nullable<float> tglSomColPrixVenteTotal, global::System.Nullable<float> tglSomColMontantFacture, global::System.Nullable<float> tglSomColMontantEcart, global::System.Nullable<float> tglSomMisPrixVenteTotal, global::System.Nullable<float> tglSomMisMontantFacture, global::System.Nullable<float> tglSomMisMontantEcart, global::System.Nullable<int> tglANouveau, global::System.Nullable<short> tglOrigViewEtatsTgl02, global::System.Nullable<global::System.DateTime> tglMois, string tglEtatEnCoursSimple, string tglLibelleLigneFacture, global::System.Nullable<global::System.DateTime> tglDateFacture, string tglNumeroFacture, global::System.Nullable<int> tglNoEnregGrp, global::System.Nullable<int> tglNoEnregMic, global::System.Nullable<int> tglNoEnregMis, global::System.Nullable<int> tglNoEnregDos, global::System.Nullable<int> tglNoEnregPrd, string Original_tglNoPoste, int Original_tglNoEnreg, string Original_tglCodeEntite, string Original_tglCodeGroupe, string Original_tglCodeDossier, string Original_tglCodeMission, string Original_tglCodeMillesime, string Original_tglCodeCollabo, string Original_tglCodeProduit, string Original_tglTypeProduit, string Original_tglCompteClient, string Original_tglLibelleDossier, string Original_tglLibelleGroupe, string Original_tglLibelleMission, string Original_tglLibelleProduit, string Original_tglLibelleCollabo01, string Original_tglLibelleCollabo02, global::System.Nullable<global::System.DateTime> Original_tglDateFinMission, global::System.Nullable<float> Original_tglTempsSaisi, global::System.Nullable<float> Original_tglFraisMission, global::System.Nullable<float> Original_tglFraisDebours, global::System.Nullable<float> Original_tglPrixVenteTotal, global::System.Nullable<float> Original_tglPrixRevientTotal, global::System.Nullable<float> Original_tglMontantFacture, global::System.Nullable<float> Original_tglMontantEcart, global::System.Nullable<float> Original_tglMontantDiffEcFac, global::System.Nullable<int> Original_tglNoEnregLigneFacture, global::System.Nullable<int> Original_tglNoEnregProduction, global::System.Nullable<int> Original_tglNoEnregFacture, string Original_tglCategorie, global::System.Nullable<global::System.DateTime> Original_tglDateMouvement, global::System.Nullable<float> Original_tglSomColPrixVenteTotal, global::System.Nullable<float> Original_tglSomColMontantFacture, global::System.Nullable<float> Original_tglSomColMontantEcart, global::System.Nullable<float> Original_tglSomMisPrixVenteTotal, global::System.Nullable<float> Original_tglSomMisMontantFacture, global::System.Nullable<float> Original_tglSomMisMontantEcart, global::System.Nullable<int> Original_tglANouveau, global::System.Nullable<short> Original_tglOrigViewEtatsTgl02, global::System.Nullable<global::System.DateTime> Original_tglMois, string Original_tglEtatEnCoursSimple, string Original_tglLibelleLigneFacture, global::System.Nullable<global::System.DateTime> Original_tglDateFacture, string Original_tglNumeroFacture, global::System.Nullable<int> Original_tglNoEnregGrp, global::System.Nullable<int> Original_tglNoEnregMic, global::System.Nullable<int> Original_tglNoEnregMis, global::System.Nullable<int> Original_tglNoEnregDos, global::System.Nullable<int> Original_tglNoEnregPrd) {
            if ((tglNoPoste == null)) {
                throw new global::System.ArgumentNullException("tglNoPoste");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(tglNoPoste));
            }
            this.Adapter.UpdateCommand.Parameters[1].Value = ((int)(tglNoEnreg));
            if ((tglCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(tglCodeEntite));
            }
            if ((tglCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(tglCodeGroupe));
            }
            if ((tglCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(tglCodeDossier));
            }
            if ((tglCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((string)(tglCodeMission));
            }
            if ((tglCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((string)(tglCodeMillesime));
            }
            if ((tglCodeCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((string)(tglCodeCollabo));
            }
            if ((tglCodeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((string)(tglCodeProduit));
            }
            if ((tglTypeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((string)(tglTypeProduit));
            }
            if ((tglCompteClient == null)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((string)(tglCompteClient));
            }
            if ((tglLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((string)(tglLibelleDossier));
            }
            if ((tglLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((string)(tglLibelleGroupe));
            }
            if ((tglLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((string)(tglLibelleMission));
            }
            if ((tglLibelleProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((string)(tglLibelleProduit));
            }
            if ((tglLibelleCollabo01 == null)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((string)(tglLibelleCollabo01));
            }
            if ((tglLibelleCollabo02 == null)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((string)(tglLibelleCollabo02));
            }
            if ((tglDateFinMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((System.DateTime)(tglDateFinMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((tglTempsSaisi.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((float)(tglTempsSaisi.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((tglFraisMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((float)(tglFraisMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((tglFraisDebours.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((float)(tglFraisDebours.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((tglPrixVenteTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((float)(tglPrixVenteTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((tglPrixRevientTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((float)(tglPrixRevientTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((tglMontantFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((float)(tglMontantFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((tglMontantEcart.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((float)(tglMontantEcart.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((tglMontantDiffEcFac.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((float)(tglMontantDiffEcFac.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((tglNoEnregLigneFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((int)(tglNoEnregLigneFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((tglNoEnregProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((int)(tglNoEnregProduction.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((tglNoEnregFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((int)(tglNoEnregFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((tglCategorie == null)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((string)(tglCategorie));
            }
            if ((tglDateMouvement.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((System.DateTime)(tglDateMouvement.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((tglSomColPrixVenteTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((float)(tglSomColPrixVenteTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((tglSomColMontantFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((float)(tglSomColMontantFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((tglSomColMontantEcart.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((float)(tglSomColMontantEcart.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((tglSomMisPrixVenteTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((float)(tglSomMisPrixVenteTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((tglSomMisMontantFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((float)(tglSomMisMontantFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((tglSomMisMontantEcart.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((float)(tglSomMisMontantEcart.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((tglANouveau.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((int)(tglANouveau.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((tglOrigViewEtatsTgl02.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((short)(tglOrigViewEtatsTgl02.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((tglMois.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((System.DateTime)(tglMois.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((tglEtatEnCoursSimple == null)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((string)(tglEtatEnCoursSimple));
            }
            if ((tglLibelleLigneFacture == null)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((string)(tglLibelleLigneFacture));
            }
            if ((tglDateFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((System.DateTime)(tglDateFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((tglNumeroFacture == null)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((string)(tglNumeroFacture));
            }
            if ((tglNoEnregGrp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((int)(tglNoEnregGrp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((tglNoEnregMic.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((int)(tglNoEnregMic.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            if ((tglNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((int)(tglNoEnregMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((tglNoEnregDos.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((int)(tglNoEnregDos.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            if ((tglNoEnregPrd.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((int)(tglNoEnregPrd.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((Original_tglNoPoste == null)) {
                throw new global::System.ArgumentNullException("Original_tglNoPoste");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((string)(Original_tglNoPoste));
            }
            this.Adapter.UpdateCommand.Parameters[50].Value = ((int)(Original_tglNoEnreg));
            if ((Original_tglCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[52].Value = ((string)(Original_tglCodeEntite));
            }
            if ((Original_tglCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[54].Value = ((string)(Original_tglCodeGroupe));
            }
            if ((Original_tglCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[56].Value = ((string)(Original_tglCodeDossier));
            }
            if ((Original_tglCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[58].Value = ((string)(Original_tglCodeMission));
            }
            if ((Original_tglCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[60].Value = ((string)(Original_tglCodeMillesime));
            }
            if ((Original_tglCodeCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[62].Value = ((string)(Original_tglCodeCollabo));
            }
            if ((Original_tglCodeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[64].Value = ((string)(Original_tglCodeProduit));
            }
            if ((Original_tglTypeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[66].Value = ((string)(Original_tglTypeProduit));
            }
            if ((Original_tglCompteClient == null)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[68].Value = ((string)(Original_tglCompteClient));
            }
            if ((Original_tglLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[70].Value = ((string)(Original_tglLibelleDossier));
            }
            if ((Original_tglLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[72].Value = ((string)(Original_tglLibelleGroupe));
            }
            if ((Original_tglLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[74].Value = ((string)(Original_tglLibelleMission));
            }
            if ((Original_tglLibelleProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[76].Value = ((string)(Original_tglLibelleProduit));
            }
            if ((Original_tglLibelleCollabo01 == null)) {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[78].Value = ((string)(Original_tglLibelleCollabo01));
            }
            if ((Original_tglLibelleCollabo02 == null)) {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[80].Value = ((string)(Original_tglLibelleCollabo02));
            }
            if ((Original_tglDateFinMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[82].Value = ((System.DateTime)(Original_tglDateFinMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            if ((Original_tglTempsSaisi.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[84].Value = ((float)(Original_tglTempsSaisi.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            if ((Original_tglFraisMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[86].Value = ((float)(Original_tglFraisMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            if ((Original_tglFraisDebours.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[88].Value = ((float)(Original_tglFraisDebours.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            if ((Original_tglPrixVenteTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[90].Value = ((float)(Original_tglPrixVenteTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            if ((Original_tglPrixRevientTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[92].Value = ((float)(Original_tglPrixRevientTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[92].Value = global::System.DBNull.Value;
            }
            if ((Original_tglMontantFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[94].Value = ((float)(Original_tglMontantFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[94].Value = global::System.DBNull.Value;
            }
            if ((Original_tglMontantEcart.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[96].Value = ((float)(Original_tglMontantEcart.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[96].Value = global::System.DBNull.Value;
            }
            if ((Original_tglMontantDiffEcFac.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[98].Value = ((float)(Original_tglMontantDiffEcFac.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[98].Value = global::System.DBNull.Value;
            }
            if ((Original_tglNoEnregLigneFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[100].Value = ((int)(Original_tglNoEnregLigneFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[100].Value = global::System.DBNull.Value;
            }
            if ((Original_tglNoEnregProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[102].Value = ((int)(Original_tglNoEnregProduction.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[102].Value = global::System.DBNull.Value;
            }
            if ((Original_tglNoEnregFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[104].Value = ((int)(Original_tglNoEnregFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[104].Value = global::System.DBNull.Value;
            }
            if ((Original_tglCategorie == null)) {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[106].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[106].Value = ((string)(Original_tglCategorie));
            }
            if ((Original_tglDateMouvement.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[108].Value = ((System.DateTime)(Original_tglDateMouvement.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[108].Value = global::System.DBNull.Value;
            }
            if ((Original_tglSomColPrixVenteTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[110].Value = ((float)(Original_tglSomColPrixVenteTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[110].Value = global::System.DBNull.Value;
            }
            if ((Original_tglSomColMontantFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[112].Value = ((float)(Original_tglSomColMontantFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[112].Value = global::System.DBNull.Value;
            }
            if ((Original_tglSomColMontantEcart.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[114].Value = ((float)(Original_tglSomColMontantEcart.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[114].Value = global::System.DBNull.Value;
            }
            if ((Original_tglSomMisPrixVenteTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[116].Value = ((float)(Original_tglSomMisPrixVenteTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[116].Value = global::System.DBNull.Value;
            }
            if ((Original_tglSomMisMontantFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[118].Value = ((float)(Original_tglSomMisMontantFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[118].Value = global::System.DBNull.Value;
            }
            if ((Original_tglSomMisMontantEcart.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[120].Value = ((float)(Original_tglSomMisMontantEcart.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[120].Value = global::System.DBNull.Value;
            }
            if ((Original_tglANouveau.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[122].Value = ((int)(Original_tglANouveau.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[122].Value = global::System.DBNull.Value;
            }
            if ((Original_tglOrigViewEtatsTgl02.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[124].Value = ((short)(Original_tglOrigViewEtatsTgl02.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[124].Value = global::System.DBNull.Value;
            }
            if ((Original_tglMois.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[126].Value = ((System.DateTime)(Original_tglMois.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[126].Value = global::System.DBNull.Value;
            }
            if ((Original_tglEtatEnCoursSimple == null)) {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[128].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[128].Value = ((string)(Original_tglEtatEnCoursSimple));
            }
            if ((Original_tglLibelleLigneFacture == null)) {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[130].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[130].Value = ((string)(Original_tglLibelleLigneFacture));
            }
            if ((Original_tglDateFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[132].Value = ((System.DateTime)(Original_tglDateFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[132].Value = global::System.DBNull.Value;
            }
            if ((Original_tglNumeroFacture == null)) {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[134].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[134].Value = ((string)(Original_tglNumeroFacture));
            }
            if ((Original_tglNoEnregGrp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[136].Value = ((int)(Original_tglNoEnregGrp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[136].Value = global::System.DBNull.Value;
            }
            if ((Original_tglNoEnregMic.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[138].Value = ((int)(Original_tglNoEnregMic.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[138].Value = global::System.DBNull.Value;
            }
            if ((Original_tglNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[140].Value = ((int)(Original_tglNoEnregMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[140].Value = global::System.DBNull.Value;
            }
            if ((Original_tglNoEnregDos.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[142].Value = ((int)(Original_tglNoEnregDos.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[142].Value = global::System.DBNull.Value;
            }
            if ((Original_tglNoEnregPrd.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[144].Value = ((int)(Original_tglNoEnregPrd.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[144].Value = global::System.DBNull.Value;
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
