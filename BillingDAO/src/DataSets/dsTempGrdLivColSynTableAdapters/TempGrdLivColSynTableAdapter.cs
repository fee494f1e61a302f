#pragma warning disable 1591

namespace BillingDAO.DataSets.dsTempGrdLivColSynTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class TempGrdLivColSynTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// DebuggerNonUserCode makes the debugger treat this method as non-user code, so with Just
        /// My Code enabled, stepping passes over the long run of parameter assignments.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string tsnNoPoste, int tsnNoEnreg, System.Nullable<System.DateTime> tsnDateDebut, System.Nullable<System.DateTime> tsnDateFin, System.Nullable<float> tsnTotFactureECAN, System.Nullable<float> tsnTotHeures, System.Nullable<float> tsnTotMtV_TP, System.Nullable<float> tsnTotMtRevient_TP, System.Nullable<float> tsnTotMtV_FMKMFD, System.Nullable<float> tsnTotMtRevient_FMKMFD, System.Nullable<float> tsnChargesTotalesVente, System.Nullable<float> tsnChargesTotalesRevient, System.Nullable<float> tsnEcartTotalVente, System.Nullable<float> tsnEcartTotalRevient, System.Nullable<float> tsnEcartPourcentageVente, System.Nullable<float> tsnEcartPourcentageRevient, string tsnLibelleDossier, string tsnCodeDossier, string tsnLibelleEntite, string tsnCodeEntite, string tsnCodeProprietaireDossier, string tsnLibelleProprietaireDossier, System.Nullable<System.DateTime> tsnDateClotureDossier, string tsnCompteClient, System.Nullable<System.DateTime> tsnDateProdFact, System.Nullable<float> tsnMontantProduction, System.Nullable<float> tsnMontantFacture, string tsnLibelleProduit, string tsnCodeProduit, string tsnAnneeMois, string tsnCodeMillesime, string tsnCategorie, System.Nullable<float> tsnNombreHeures, System.Nullable<System.DateTime> tsnDateDebFrm, System.Nullable<System.DateTime> tsnDateFinFrm, string tsnLibelleCollabo, string tsnCodeCollabo, System.Nullable<float> tsnCumulFactProd, System.Nullable<float> tsnCumulFactProdUnDossier, System.Nullable<float> tsnCumulFactProdGeneral, System.Nullable<float> tsnCumulFactProdAnneeMois, System.Nullable<float> tsnCumulFactProdMillesime, System.Nullable<int> tsnNoEnregPrd) {
            // tsnNoPoste is the only argument that may not be null. The check runs before any
            // parameter is touched, so a null call throws and leaves the command's parameter
            // values exactly as the previous call left them.
            if ((tsnNoPoste == null)) {
                throw new global::System.ArgumentNullException("tsnNoPoste");
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(tsnNoPoste));
            }
            // tsnNoEnreg is a plain int, so it is always bound as a real value. Zero is written as
            // 0, never as DBNull.
            this.Adapter.InsertCommand.Parameters[1].Value = ((int)(tsnNoEnreg));
            // Every nullable value argument follows this pattern: bind the value when HasValue is
            // true, otherwise bind DBNull. For example, tsnDateDebut = null puts DBNull in
            // Parameters[2], while a supplied date puts that boxed DateTime there.
            if ((tsnDateDebut.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[2].Value = ((object)(tsnDateDebut.Value));
            }
            else {
                // DBNull.Value is used instead of null because ADO.NET providers such as SqlClient
                // treat a parameter whose Value is null as not supplied rather than as SQL NULL.
                this.Adapter.InsertCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((tsnDateFin.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[3].Value = ((object)(tsnDateFin.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            // The amount and hour arguments are single-precision floats, which hold only about
            // seven significant digits. A caller passing 1234567.89 therefore already has 1234568
            // by the time it is bound here.
            if ((tsnTotFactureECAN.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[4].Value = ((float)(tsnTotFactureECAN.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((tsnTotHeures.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[5].Value = ((float)(tsnTotHeures.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((tsnTotMtV_TP.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[6].Value = ((float)(tsnTotMtV_TP.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((tsnTotMtRevient_TP.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[7].Value = ((float)(tsnTotMtRevient_TP.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((tsnTotMtV_FMKMFD.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[8].Value = ((float)(tsnTotMtV_FMKMFD.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((tsnTotMtRevient_FMKMFD.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[9].Value = ((float)(tsnTotMtRevient_FMKMFD.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((tsnChargesTotalesVente.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[10].Value = ((float)(tsnChargesTotalesVente.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((tsnChargesTotalesRevient.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[11].Value = ((float)(tsnChargesTotalesRevient.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((tsnEcartTotalVente.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[12].Value = ((float)(tsnEcartTotalVente.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((tsnEcartTotalRevient.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((float)(tsnEcartTotalRevient.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((tsnEcartPourcentageVente.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((float)(tsnEcartPourcentageVente.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((tsnEcartPourcentageRevient.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[15].Value = ((float)(tsnEcartPourcentageRevient.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            // Strings use the reverse test: only null maps to DBNull, and every non-null string is
            // bound exactly as given, with no trimming or length check at this point.
            if ((tsnLibelleDossier == null)) {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = ((string)(tsnLibelleDossier));
            }
            if ((tsnCodeDossier == null)) {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((string)(tsnCodeDossier));
            }
            if ((tsnLibelleEntite == null)) {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = ((string)(tsnLibelleEntite));
            }
            if ((tsnCodeEntite == null)) {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = ((string)(tsnCodeEntite));
            }
            if ((tsnCodeProprietaireDossier == null)) {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = ((string)(tsnCodeProprietaireDossier));
            }
            if ((tsnLibelleProprietaireDossier == null)) {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = ((string)(tsnLibelleProprietaireDossier));
            }
            // Indexes follow declaration order, not type, so date parameter 22 sits between string
            // parameters 21 and 23. Each index must be counted from the argument list rather than
            // from neighbouring blocks of the same kind.
            if ((tsnDateClotureDossier.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((object)(tsnDateClotureDossier.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((tsnCompteClient == null)) {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = ((string)(tsnCompteClient));
            }
            if ((tsnDateProdFact.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((object)(tsnDateProdFact.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((tsnMontantProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((float)(tsnMontantProduction.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((tsnMontantFacture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((float)(tsnMontantFacture.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            // Every parameter, from 0 to 42, is assigned on every successful call, whether to a
            // value or to DBNull. No value left over from an earlier insert can leak into this
            // one.
            if ((tsnLibelleProduit == null)) {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = ((string)(tsnLibelleProduit));
            }
            if ((tsnCodeProduit == null)) {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = ((string)(tsnCodeProduit));
            }
            if ((tsnAnneeMois == null)) {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = ((string)(tsnAnneeMois));
            }
            if ((tsnCodeMillesime == null)) {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = ((string)(tsnCodeMillesime));
            }
            if ((tsnCategorie == null)) {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = ((string)(tsnCategorie));
            }
            if ((tsnNombreHeures.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[32].Value = ((float)(tsnNombreHeures.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((tsnDateDebFrm.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((object)(tsnDateDebFrm.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((tsnDateFinFrm.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[34].Value = ((object)(tsnDateFinFrm.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((tsnLibelleCollabo == null)) {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = ((string)(tsnLibelleCollabo));
            }
            if ((tsnCodeCollabo == null)) {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = ((string)(tsnCodeCollabo));
            }
            // The five cumulative figures (37 to 41) are taken as given. Nothing here sums or
            // checks them against tsnMontantProduction or tsnMontantFacture, so their consistency
            // is up to the caller.
            if ((tsnCumulFactProd.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((float)(tsnCumulFactProd.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((tsnCumulFactProdUnDossier.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[38].Value = ((float)(tsnCumulFactProdUnDossier.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((tsnCumulFactProdGeneral.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[39].Value = ((float)(tsnCumulFactProdGeneral.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((tsnCumulFactProdAnneeMois.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[40].Value = ((float)(tsnCumulFactProdAnneeMois.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((tsnCumulFactProdMillesime.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((float)(tsnCumulFactProdMillesime.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            // The last parameter, 42, is a nullable int, bound the same way as the other nullable
            // values. With tsnNoEnregPrd = null, Parameters[42] receives DBNull.
            if ((tsnNoEnregPrd.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((int)(tsnNoEnregPrd.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            // The state is captured before any change so that the finally block can tell whether
            // this method or the caller opened the connection.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            // ConnectionState is a flags enum, so the Open bit is masked out rather than compared
            // for equality. A connection that reports Open combined with another flag still counts
            // as open and is reused as it is.
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // The connection is opened only when the Open bit is clear. Calling Open on a
                // connection that is already open throws InvalidOperationException.
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                // ExecuteNonQuery returns the affected-row count reported by the provider. If it
                // throws, for instance on a constraint violation, the exception propagates to the
                // caller after the finally block has run.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                // The connection is closed only when it was Closed on entry. A caller that opened
                // the connection beforehand, for example to run several inserts under one
                // transaction, finds it still open afterwards.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            // The caller receives the provider's count unchanged. No check is made here that
            // exactly one row was written.
            return returnValue;
        }
    }
}

#pragma warning restore 1591
