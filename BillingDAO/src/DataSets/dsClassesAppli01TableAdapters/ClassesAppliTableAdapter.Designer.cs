namespace BillingDAO.DataSets.dsClassesAppli01TableAdapters {
    
    
    public partial class ClassesAppliTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        ///Insert a row into the data source using the insert command.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string claCodeClassFile, string claNomClassFile, string claRepertoireClassFile, string claDestinationSauvegarde, System.Nullable<short> claVersionClient, System.Nullable<short> claVersionPlusUn, System.Nullable<short> claVersionDev, System.Nullable<short> claInclureDansPatchPlusUn, System.Nullable<short> claPatchPlusUnSansTestDate, System.Nullable<short> claPatchPlusUnSetDateHourNow, System.Nullable<short> claCopierVersionClientVersDev, System.Nullable<short> claCopierDevVersVersionPlusUn, System.Nullable<short> claCopierDevVersVersionClient, System.Nullable<short> claCopyDevVersVersionPlusUnSansTestDate, System.Nullable<short> claSupprimerAvantCopie, System.Nullable<short> claSauverVersionPlusUn, System.Nullable<short> claCopyFileToAnotherFile, System.Nullable<short> claClasseCoala, System.Nullable<short> claAppliCommun, System.Nullable<short> claAppliDossier, System.Nullable<short> claAppliGestCab, System.Nullable<short> claAppliPRIBERELCal, System.Nullable<short> claAppliDecisionnel, System.Nullable<short> claAppliAdminSite, System.Nullable<short> claAppliGestCont, System.Nullable<short> claAppliInstallSqlServer, System.Nullable<short> claAppliPaye, System.Nullable<short> claAppliCompta, System.Nullable<short> claAppliEE, System.Nullable<short> claAppliGI1, System.Nullable<int> claRangClassement, string claCategorieClassFile, System.Nullable<global::System.Guid> claGuid, System.Nullable<System.DateTime> claTimeStamp, System.Nullable<short> claVersionParc, System.Nullable<short> claCopierVersionClientVersParc, System.Nullable<short> claCopierParcVersVersionClient, System.Nullable<short> claSauverVersionClient, System.Nullable<short> claInclureDansPatchParc, System.Nullable<short> claPatchParcSansTestDate, System.Nullable<short> claPatchParcSetDateHourNow, System.Nullable<short> claInclureDansPatchDev, System.Nullable<short> claPatchDevSansTestDate, System.Nullable<short> claPatchDevSetDateHourNow) {
            if ((claCodeClassFile == null)) {
                this.Adapter.InsertCommand.Parameters[0].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(claCodeClassFile));
            }
            if ((claNomClassFile == null)) {
                this.Adapter.InsertCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = ((string)(claNomClassFile));
            }
            if ((claRepertoireClassFile == null)) {
                this.Adapter.InsertCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(claRepertoireClassFile));
            }
            if ((claDestinationSauvegarde == null)) {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(claDestinationSauvegarde));
            }
            if ((claVersionClient.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[4].Value = ((short)(claVersionClient.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((claVersionPlusUn.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[5].Value = ((short)(claVersionPlusUn.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((claVersionDev.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[6].Value = ((short)(claVersionDev.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((claInclureDansPatchPlusUn.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[7].Value = ((short)(claInclureDansPatchPlusUn.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((claPatchPlusUnSansTestDate.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[8].Value = ((short)(claPatchPlusUnSansTestDate.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((claPatchPlusUnSetDateHourNow.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[9].Value = ((short)(claPatchPlusUnSetDateHourNow.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((claCopierVersionClientVersDev.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[10].Value = ((short)(claCopierVersionClientVersDev.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((claCopierDevVersVersionPlusUn.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[11].Value = ((short)(claCopierDevVersVersionPlusUn.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((claCopierDevVersVersionClient.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[12].Value = ((short)(claCopierDevVersVersionClient.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((claCopyDevVersVersionPlusUnSansTestDate.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((short)(claCopyDevVersVersionPlusUnSansTestDate.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((claSupprimerAvantCopie.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((short)(claSupprimerAvantCopie.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((claSauverVersionPlusUn.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[15].Value = ((short)(claSauverVersionPlusUn.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((claCopyFileToAnotherFile.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[16].Value = ((short)(claCopyFileToAnotherFile.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((claClasseCoala.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[17].Value = ((short)(claClasseCoala.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((claAppliCommun.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[18].Value = ((short)(claAppliCommun.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((claAppliDossier.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((short)(claAppliDossier.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((claAppliGestCab.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[20].Value = ((short)(claAppliGestCab.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((claAppliPRIBERELCal.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[21].Value = ((short)(claAppliPRIBERELCal.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((claAppliDecisionnel.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((short)(claAppliDecisionnel.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((claAppliAdminSite.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[23].Value = ((short)(claAppliAdminSite.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((claAppliGestCont.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((short)(claAppliGestCont.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((claAppliInstallSqlServer.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((short)(claAppliInstallSqlServer.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((claAppliPaye.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((short)(claAppliPaye.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((claAppliCompta.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[27].Value = ((short)(claAppliCompta.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((claAppliEE.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[28].Value = ((short)(claAppliEE.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((claAppliGI1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[29].Value = ((short)(claAppliGI1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((claRangClassement.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((int)(claRangClassement.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((claCategorieClassFile == null)) {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = ((string)(claCategorieClassFile));
            }
            if ((claGuid.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[32].Value = ((global::System.Guid)(claGuid.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((claTimeStamp.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((System.DateTime)(claTimeStamp.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((claVersionParc.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[34].Value = ((short)(claVersionParc.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((claCopierVersionClientVersParc.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((short)(claCopierVersionClientVersParc.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((claCopierParcVersVersionClient.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((short)(claCopierParcVersVersionClient.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((claSauverVersionClient.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((short)(claSauverVersionClient.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((claInclureDansPatchParc.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[38].Value = ((short)(claInclureDansPatchParc.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((claPatchParcSansTestDate.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[39].Value = ((short)(claPatchParcSansTestDate.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((claPatchParcSetDateHourNow.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[40].Value = ((short)(claPatchParcSetDateHourNow.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((claInclureDansPatchDev.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((short)(claInclureDansPatchDev.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((claPatchDevSansTestDate.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((short)(claPatchDevSansTestDate.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((claPatchDevSetDateHourNow.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[43].Value = ((short)(claPatchDevSetDateHourNow.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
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
    } //class ClassesAppliTableAdapter
} //namespace BillingDAO.DataSets.dsClassesAppli01TableAdapters
