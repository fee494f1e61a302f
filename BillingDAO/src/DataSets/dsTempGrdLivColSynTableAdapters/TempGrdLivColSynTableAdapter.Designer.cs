#pragma warning disable 1591

namespace BillingDAO.DataSets.dsTempGrdLivColSynTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class TempGrdLivColSynTableAdapter : global::System.ComponentModel.Component {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string tsnNoPoste, int tsnNoEnreg, global::System.Nullable<global::System.DateTime> tsnDateDebut, global::System.Nullable<global::System.DateTime> tsnDateFin, global::System.Nullable<float> tsnTotFactureECAN, global::System.Nullable<float> tsnTotHeures, global::System.Nullable<float> tsnTotMtV_TP, global::System.Nullable<float> tsnTotMtRevient_TP, global::System.Nullable<float> tsnTotMtV_FMKMFD, global::System.Nullable<float> tsnTotMtRevient_FMKMFD, global::System.Nullable<float> tsnChargesTotalesVente, global::System.Nullable<float> tsnChargesTotalesRevient, global::System.Nullable<float> tsnEcartTotalVente, global::System.Nullable<float> tsnEcartTotalRevient, global::System.Nullable<float> tsnEcartPourcentageVente, global::System.Nullable<float> tsnEcartPourcentageRevient, string tsnLibelleDossier, string tsnCodeDossier, string tsnLibelleEntite, string tsnCodeEntite, string tsnCodeProprietaireDossier, string tsnLibelleProprietaireDossier, global::System.Nullable<global::System.DateTime> tsnDateClotureDossier, string tsnCompteClient, global::System.Nullable<global::System.DateTime> tsnDateProdFact, global::System.Nullable<float> tsnMontantProduction, global::System.Nullable<float> tsnMontantFacture, string tsnLibelleProduit, string tsnCodeProduit, string tsnAnneeMois, string tsnCodeMillesime, string tsnCategorie, global::System.Nullable<float> tsnNombreHeures, global::System.Nullable<global::System.DateTime> tsnDateDebFrm, global::System.Nullable<global::System.DateTime> tsnDateFinFrm, string tsnLibelleCollabo, string tsnCodeCollabo, global::System.Nullable<float> tsnCumulFactProd, global::System.Nullable<float> tsnCumulFactProdUnDossier, global::System.Nullable<float> tsnCumulFactProdGeneral, global::System.Nullable<float> tsnCumulFactProdAnneeMois, global::System.Nullable<float> tsnCumulFactProdMillesime, global::System.Nullable<int> tsnNoEnregPrd, string Original_tsnNoPoste, int Original_tsnNoEnreg, global::System.Nullable<global::System.DateTime> Original_tsnDateDebut, global::System.Nullable<global::System.DateTime> Original_tsnDateFin, global::System.Nullable<float> Original_tsnTotFactureECAN, global::System.Nullable<float> Original_tsnTotHeures, global::System.Nullable<float> Original_tsnTotMtV_TP, global::System.Nullable<float> Original_tsnTotMtRevient_TP, global::System.Nullable<float> Original_tsnTotMtV_FMKMFD, global::System.Nullable<float> Original_tsnTotMtRevient_FMKMFD, global::System.Nullable<float> Original_tsnChargesTotalesVente, global::System.Nullable<float> Original_tsnChargesTotalesRevient, global::System.Nullable<float> Original_tsnEcartTotalVente, global::System.Nullable<float> Original_tsnEcartTotalRevient, global::System.Nullable<float> Original_tsnEcartPourcentageVente, global::System.Nullable<float> Original_tsnEcartPourcentageRevient, string Original_tsnLibelleDossier, string Original_tsnCodeDossier, string Original_tsnLibelleEntite, string Original_tsnCodeEntite, string Original_tsnCodeProprietaireDossier, string Original_tsnLibelleProprietaireDossier, global::System.Nullable<global::System.DateTime> Original_tsnDateClotureDossier, string Original_tsnCompteClient, global::System.Nullable<global::System.DateTime> Original_tsnDateProdFact, global::System.Nullable<float> Original_tsnMontantProduction, global::System.Nullable<float> Original_tsnMontantFacture, string Original_tsnLibelleProduit, string Original_tsnCodeProduit, string Original_tsnAnneeMois, string Original_tsnCodeMillesime, string Original_tsnCategorie, global::System.Nullable<float> Original_tsnNombreHeures, global::System.Nullable<global::System.DateTime> Original_tsnDateDebFrm, global::System.Nullable<global::System.DateTime> Original_tsnDateFinFrm, string Original_tsnLibelleCollabo, string Original_tsnCodeCollabo, global::System.Nullable<float> Original_tsnCumulFactProd, global::System.Nullable<float> Original_tsnCumulFactProdUnDossier, global::System.Nullable<float> Original_tsnCumulFactProdGeneral, global::System.Nullable<float> Original_tsnCumulFactProdAnneeMois, global::System.Nullable<float> Original_tsnCumulFactProdMillesime, global::System.Nullable<int> Original_tsnNoEnregPrd) {
            if ((tsnNoPoste == null)) {
                throw new global::System.ArgumentNullException("tsnNoPoste");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(tsnNoPoste));
            }
            this.Adapter.UpdateCommand.Parameters[1].Value = ((int)(tsnNoEnreg));
            if ((tsnDateDebut.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((System.DateTime)(tsnDateDebut.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((tsnDateFin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((System.DateTime)(tsnDateFin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            if ((tsnTotFactureECAN.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((float)(tsnTotFactureECAN.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((tsnTotHeures.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((float)(tsnTotHeures.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((tsnTotMtV_TP.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((float)(tsnTotMtV_TP.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((tsnTotMtRevient_TP.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((float)(tsnTotMtRevient_TP.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((tsnTotMtV_FMKMFD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((float)(tsnTotMtV_FMKMFD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((tsnTotMtRevient_FMKMFD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((float)(tsnTotMtRevient_FMKMFD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((tsnChargesTotalesVente.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((float)(tsnChargesTotalesVente.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((tsnChargesTotalesRevient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((float)(tsnChargesTotalesRevient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((tsnEcartTotalVente.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((float)(tsnEcartTotalVente.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((tsnEcartTotalRevient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((float)(tsnEcartTotalRevient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((tsnEcartPourcentageVente.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((float)(tsnEcartPourcentageVente.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((tsnEcartPourcentageRevient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((float)(tsnEcartPourcentageRevient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((tsnLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((string)(tsnLibelleDossier));
            }
            if ((tsnCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((string)(tsnCodeDossier));
            }
            if ((tsnLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((string)(tsnLibelleEntite));
            }
            if ((tsnCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((string)(tsnCodeEntite));
            }
            if ((tsnCodeProprietaireDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((string)(tsnCodeProprietaireDossier));
            }
            if ((tsnLibelleProprietaireDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((string)(tsnLibelleProprietaireDossier));
            }
            if ((tsnDateClotureDossier.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((System.DateTime)(tsnDateClotureDossier.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((tsnCompteClient == null)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((string)(tsnCompteClient));
            }
            if ((tsnDateProdFact.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((System.DateTime)(tsnDateProdFact.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((tsnMontantProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((float)(tsnMontantProduction.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((tsnMontantFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((float)(tsnMontantFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((tsnLibelleProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((string)(tsnLibelleProduit));
            }
            if ((tsnCodeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((string)(tsnCodeProduit));
            }
            if ((tsnAnneeMois == null)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((string)(tsnAnneeMois));
            }
            if ((tsnCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((string)(tsnCodeMillesime));
            }
            if ((tsnCategorie == null)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((string)(tsnCategorie));
            }
            if ((tsnNombreHeures.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((float)(tsnNombreHeures.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((tsnDateDebFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((System.DateTime)(tsnDateDebFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((tsnDateFinFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((System.DateTime)(tsnDateFinFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((tsnLibelleCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((string)(tsnLibelleCollabo));
            }
            if ((tsnCodeCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((string)(tsnCodeCollabo));
            }
            if ((tsnCumulFactProd.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((float)(tsnCumulFactProd.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((tsnCumulFactProdUnDossier.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((float)(tsnCumulFactProdUnDossier.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((tsnCumulFactProdGeneral.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((float)(tsnCumulFactProdGeneral.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((tsnCumulFactProdAnneeMois.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((float)(tsnCumulFactProdAnneeMois.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((tsnCumulFactProdMillesime.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((float)(tsnCumulFactProdMillesime.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((tsnNoEnregPrd.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((int)(tsnNoEnregPrd.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnNoPoste == null)) {
                throw new global::System.ArgumentNullException("Original_tsnNoPoste");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((string)(Original_tsnNoPoste));
            }
            this.Adapter.UpdateCommand.Parameters[44].Value = ((int)(Original_tsnNoEnreg));
            if ((Original_tsnDateDebut.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[46].Value = ((System.DateTime)(Original_tsnDateDebut.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnDateFin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[48].Value = ((System.DateTime)(Original_tsnDateFin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnTotFactureECAN.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[50].Value = ((float)(Original_tsnTotFactureECAN.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnTotHeures.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[52].Value = ((float)(Original_tsnTotHeures.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnTotMtV_TP.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[54].Value = ((float)(Original_tsnTotMtV_TP.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnTotMtRevient_TP.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[56].Value = ((float)(Original_tsnTotMtRevient_TP.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnTotMtV_FMKMFD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[58].Value = ((float)(Original_tsnTotMtV_FMKMFD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnTotMtRevient_FMKMFD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[60].Value = ((float)(Original_tsnTotMtRevient_FMKMFD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnChargesTotalesVente.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[62].Value = ((float)(Original_tsnChargesTotalesVente.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnChargesTotalesRevient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[64].Value = ((float)(Original_tsnChargesTotalesRevient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnEcartTotalVente.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[66].Value = ((float)(Original_tsnEcartTotalVente.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnEcartTotalRevient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[68].Value = ((float)(Original_tsnEcartTotalRevient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnEcartPourcentageVente.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[70].Value = ((float)(Original_tsnEcartPourcentageVente.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnEcartPourcentageRevient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[72].Value = ((float)(Original_tsnEcartPourcentageRevient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[74].Value = ((string)(Original_tsnLibelleDossier));
            }
            if ((Original_tsnCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[76].Value = ((string)(Original_tsnCodeDossier));
            }
            if ((Original_tsnLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[78].Value = ((string)(Original_tsnLibelleEntite));
            }
            if ((Original_tsnCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[80].Value = ((string)(Original_tsnCodeEntite));
            }
            if ((Original_tsnCodeProprietaireDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[82].Value = ((string)(Original_tsnCodeProprietaireDossier));
            }
            if ((Original_tsnLibelleProprietaireDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[84].Value = ((string)(Original_tsnLibelleProprietaireDossier));
            }
            if ((Original_tsnDateClotureDossier.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[86].Value = ((System.DateTime)(Original_tsnDateClotureDossier.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnCompteClient == null)) {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[88].Value = ((string)(Original_tsnCompteClient));
            }
            if ((Original_tsnDateProdFact.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[90].Value = ((System.DateTime)(Original_tsnDateProdFact.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnMontantProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[92].Value = ((float)(Original_tsnMontantProduction.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[92].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnMontantFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[94].Value = ((float)(Original_tsnMontantFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[94].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnLibelleProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[96].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[96].Value = ((string)(Original_tsnLibelleProduit));
            }
            if ((Original_tsnCodeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[98].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[98].Value = ((string)(Original_tsnCodeProduit));
            }
            if ((Original_tsnAnneeMois == null)) {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[100].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[100].Value = ((string)(Original_tsnAnneeMois));
            }
            if ((Original_tsnCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[102].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[102].Value = ((string)(Original_tsnCodeMillesime));
            }
            if ((Original_tsnCategorie == null)) {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[104].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[104].Value = ((string)(Original_tsnCategorie));
            }
            if ((Original_tsnNombreHeures.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[106].Value = ((float)(Original_tsnNombreHeures.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[106].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnDateDebFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[108].Value = ((System.DateTime)(Original_tsnDateDebFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[108].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnDateFinFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[110].Value = ((System.DateTime)(Original_tsnDateFinFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[110].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnLibelleCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[112].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[112].Value = ((string)(Original_tsnLibelleCollabo));
            }
            if ((Original_tsnCodeCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[114].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[114].Value = ((string)(Original_tsnCodeCollabo));
            }
            if ((Original_tsnCumulFactProd.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[116].Value = ((float)(Original_tsnCumulFactProd.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[116].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnCumulFactProdUnDossier.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[118].Value = ((float)(Original_tsnCumulFactProdUnDossier.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[118].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnCumulFactProdGeneral.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[120].Value = ((float)(Original_tsnCumulFactProdGeneral.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[120].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnCumulFactProdAnneeMois.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[122].Value = ((float)(Original_tsnCumulFactProdAnneeMois.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[122].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnCumulFactProdMillesime.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[124].Value = ((float)(Original_tsnCumulFactProdMillesime.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[124].Value = global::System.DBNull.Value;
            }
            if ((Original_tsnNoEnregPrd.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[126].Value = ((int)(Original_tsnNoEnregPrd.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[126].Value = global::System.DBNull.Value;
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            try {
                int returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
        }
    }
}

#pragma warning restore 1591
