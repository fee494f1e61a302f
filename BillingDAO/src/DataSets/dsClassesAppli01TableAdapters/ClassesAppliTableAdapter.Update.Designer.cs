#pragma warning disable 1591

namespace BillingDAO.DataSets.dsClassesAppli01TableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class ClassesAppliTableAdapter : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string claCodeClassFile, string claNomClassFile, string claRepertoireClassFile, string claDestinationSauvegarde, global::System.Nullable<short> claVersionClient, global::System.Nullable<short> claVersionPlusUn, global::System.Nullable<short> claVersionDev, global::System.Nullable<short> claInclureDansPatchPlusUn, global::System.Nullable<short> claPatchPlusUnSansTestDate, global::System.Nullable<short> claPatchPlusUnSetDateHourNow, global::System.Nullable<short> claCopierVersionClientVersDev, global::System.Nullable<short> claCopierDevVersVersionPlusUn, global::System.Nullable<short> claCopierDevVersVersionClient, global::System.Nullable<short> claCopyDevVersVersionPlusUnSansTestDate, global::System.Nullable<short> claSupprimerAvantCopie, global::System.Nullable<short> claSauverVersionPlusUn, global::System.Nullable<short> claCopyFileToAnotherFile, global::System.Nullable<short> claClasseCoala, global::System.Nullable<short> claAppliCommun, global::System.Nullable<short> claAppliDossier, global::System.Nullable<short> claAppliGestCab, global::System.Nullable<short> claAppliPRIBERELCal, global::System.Nullable<short> claAppliDecisionnel, global::System.Nullable<short> claAppliAdminSite, global::System.Nullable<short> claAppliGestCont, global::System.Nullable<short> claAppliInstallSqlServer, global::System.Nullable<short> claAppliPaye, global::System.Nullable<short> claAppliCompta, global::System.Nullable<short> claAppliEE, global::System.Nullable<short> claAppliGI1, global::System.Nullable<int> claRangClassement, string claCategorieClassFile, global::System.Nullable<global::System.Guid> claGuid, global::System.Nullable<global::System.DateTime> claTimeStamp, global::System.Nullable<short> claVersionParc, global::System.Nullable<short> claCopierVersionClientVersParc, global::System.Nullable<short> claCopierParcVersVersionClient, global::System.Nullable<short> claSauverVersionClient, global::System.Nullable<short> claInclureDansPatchParc, global::System.Nullable<short> claPatchParcSansTestDate, global::System.Nullable<short> claPatchParcSetDateHourNow, global::System.Nullable<short> claInclureDansPatchDev, global::System.Nullable<short> claPatchDevSansTestDate, global::System.Nullable<short> claPatchDevSetDateHourNow, int Original_claNoEnreg, string Original_claCodeClassFile, string Original_claNomClassFile, string Original_claRepertoireClassFile, string Original_claDestinationSauvegarde, global::System.Nullable<short> Original_claVersionClient, global::System.Nullable<short> Original_claVersionPlusUn, global::System.Nullable<short> Original_claVersionDev, global::System.Nullable<short> Original_claInclureDansPatchPlusUn, global::System.Nullable<short> Original_claPatchPlusUnSansTestDate, global::System.Nullable<short> Original_claPatchPlusUnSetDateHourNow, global::System.Nullable<short> Original_claCopierVersionClientVersDev, global::System.Nullable<short> Original_claCopierDevVersVersionPlusUn, global::System.Nullable<short> Original_claCopierDevVersVersionClient, global::System.Nullable<short> Original_claCopyDevVersVersionPlusUnSansTestDate, global::System.Nullable<short> Original_claSupprimerAvantCopie, global::System.Nullable<short> Original_claSauverVersionPlusUn, global::System.Nullable<short> Original_claCopyFileToAnotherFile, global::System.Nullable<short> Original_claClasseCoala, global::System.Nullable<short> Original_claAppliCommun, global::System.Nullable<short> Original_claAppliDossier, global::System.Nullable<short> Original_claAppliGestCab, global::System.Nullable<short> Original_claAppliPRIBERELCal, global::System.Nullable<short> Original_claAppliDecisionnel, global::System.Nullable<short> Original_claAppliAdminSite, global::System.Nullable<short> Original_claAppliGestCont, global::System.Nullable<short> Original_claAppliInstallSqlServer, global::System.Nullable<short> Original_claAppliPaye, global::System.Nullable<short> Original_claAppliCompta, global::System.Nullable<short> Original_claAppliEE, global::System.Nullable<short> Original_claAppliGI1, global::System.Nullable<int> Original_claRangClassement, string Original_claCategorieClassFile, global::System.Nullable<global::System.Guid> Original_claGuid, global::System.Nullable<global::System.DateTime> Original_claTimeStamp, global::System.Nullable<short> Original_claVersionParc, global::System.Nullable<short> Original_claCopierVersionClientVersParc, global::System.Nullable<short> Original_claCopierParcVersVersionClient, global::System.Nullable<short> Original_claSauverVersionClient, global::System.Nullable<short> Original_claInclureDansPatchParc, global::System.Nullable<short> Original_claPatchParcSansTestDate, global::System.Nullable<short> Original_claPatchParcSetDateHourNow, global::System.Nullable<short> Original_claInclureDansPatchDev, global::System.Nullable<short> Original_claPatchDevSansTestDate, global::System.Nullable<short> Original_claPatchDevSetDateHourNow, int claNoEnreg) {
            if ((claCodeClassFile == null)) {
                this.Adapter.UpdateCommand.Parameters[0].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(claCodeClassFile));
            }
            if ((claNomClassFile == null)) {
                this.Adapter.UpdateCommand.Parameters[1].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[1].Value = ((string)(claNomClassFile));
            }
            if ((claRepertoireClassFile == null)) {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(claRepertoireClassFile));
            }
            if ((claDestinationSauvegarde == null)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(claDestinationSauvegarde));
            }
            if ((claVersionClient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((short)(claVersionClient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((claVersionPlusUn.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((short)(claVersionPlusUn.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((claVersionDev.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((short)(claVersionDev.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((claInclureDansPatchPlusUn.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((short)(claInclureDansPatchPlusUn.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((claPatchPlusUnSansTestDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((short)(claPatchPlusUnSansTestDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((claPatchPlusUnSetDateHourNow.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((short)(claPatchPlusUnSetDateHourNow.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((claCopierVersionClientVersDev.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((short)(claCopierVersionClientVersDev.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((claCopierDevVersVersionPlusUn.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((short)(claCopierDevVersVersionPlusUn.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((claCopierDevVersVersionClient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((short)(claCopierDevVersVersionClient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((claCopyDevVersVersionPlusUnSansTestDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((short)(claCopyDevVersVersionPlusUnSansTestDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((claSupprimerAvantCopie.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((short)(claSupprimerAvantCopie.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((claSauverVersionPlusUn.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((short)(claSauverVersionPlusUn.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((claCopyFileToAnotherFile.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((short)(claCopyFileToAnotherFile.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((claClasseCoala.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((short)(claClasseCoala.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((claAppliCommun.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((short)(claAppliCommun.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((claAppliDossier.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((short)(claAppliDossier.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((claAppliGestCab.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((short)(claAppliGestCab.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((claAppliPRIBERELCal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((short)(claAppliPRIBERELCal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((claAppliDecisionnel.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((short)(claAppliDecisionnel.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((claAppliAdminSite.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((short)(claAppliAdminSite.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((claAppliGestCont.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((short)(claAppliGestCont.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((claAppliInstallSqlServer.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((short)(claAppliInstallSqlServer.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((claAppliPaye.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((short)(claAppliPaye.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((claAppliCompta.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((short)(claAppliCompta.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((claAppliEE.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((short)(claAppliEE.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((claAppliGI1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((short)(claAppliGI1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((claRangClassement.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((int)(claRangClassement.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((claCategorieClassFile == null)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((string)(claCategorieClassFile));
            }
            if ((claGuid.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((System.Guid)(claGuid.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((claTimeStamp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((System.DateTime)(claTimeStamp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((claVersionParc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((short)(claVersionParc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((claCopierVersionClientVersParc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((short)(claCopierVersionClientVersParc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((claCopierParcVersVersionClient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((short)(claCopierParcVersVersionClient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((claSauverVersionClient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((short)(claSauverVersionClient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((claInclureDansPatchParc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((short)(claInclureDansPatchParc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((claPatchParcSansTestDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((short)(claPatchParcSansTestDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((claPatchParcSetDateHourNow.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((short)(claPatchParcSetDateHourNow.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((claInclureDansPatchDev.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((short)(claInclureDansPatchDev.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((claPatchDevSansTestDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((short)(claPatchDevSansTestDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((claPatchDevSetDateHourNow.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((short)(claPatchDevSetDateHourNow.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[44].Value = ((int)(Original_claNoEnreg));
            if ((Original_claCodeClassFile == null)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[46].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[46].Value = ((string)(Original_claCodeClassFile));
            }
            if ((Original_claNomClassFile == null)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[48].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[48].Value = ((string)(Original_claNomClassFile));
            }
            if ((Original_claRepertoireClassFile == null)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[50].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[50].Value = ((string)(Original_claRepertoireClassFile));
            }
            if ((Original_claDestinationSauvegarde == null)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[52].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[52].Value = ((string)(Original_claDestinationSauvegarde));
            }
            if ((Original_claVersionClient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[54].Value = ((short)(Original_claVersionClient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((Original_claVersionPlusUn.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[56].Value = ((short)(Original_claVersionPlusUn.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((Original_claVersionDev.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[58].Value = ((short)(Original_claVersionDev.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((Original_claInclureDansPatchPlusUn.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[60].Value = ((short)(Original_claInclureDansPatchPlusUn.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((Original_claPatchPlusUnSansTestDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[62].Value = ((short)(Original_claPatchPlusUnSansTestDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            if ((Original_claPatchPlusUnSetDateHourNow.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[64].Value = ((short)(Original_claPatchPlusUnSetDateHourNow.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((Original_claCopierVersionClientVersDev.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[66].Value = ((short)(Original_claCopierVersionClientVersDev.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((Original_claCopierDevVersVersionPlusUn.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[68].Value = ((short)(Original_claCopierDevVersVersionPlusUn.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            if ((Original_claCopierDevVersVersionClient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[70].Value = ((short)(Original_claCopierDevVersVersionClient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            if ((Original_claCopyDevVersVersionPlusUnSansTestDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[72].Value = ((short)(Original_claCopyDevVersVersionPlusUnSansTestDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((Original_claSupprimerAvantCopie.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[74].Value = ((short)(Original_claSupprimerAvantCopie.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            if ((Original_claSauverVersionPlusUn.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[76].Value = ((short)(Original_claSauverVersionPlusUn.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            if ((Original_claCopyFileToAnotherFile.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[78].Value = ((short)(Original_claCopyFileToAnotherFile.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            if ((Original_claClasseCoala.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[80].Value = ((short)(Original_claClasseCoala.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            if ((Original_claAppliCommun.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[82].Value = ((short)(Original_claAppliCommun.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            if ((Original_claAppliDossier.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[84].Value = ((short)(Original_claAppliDossier.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            if ((Original_claAppliGestCab.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[86].Value = ((short)(Original_claAppliGestCab.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            if ((Original_claAppliPRIBERELCal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[88].Value = ((short)(Original_claAppliPRIBERELCal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            if ((Original_claAppliDecisionnel.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[90].Value = ((short)(Original_claAppliDecisionnel.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            if ((Original_claAppliAdminSite.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[92].Value = ((short)(Original_claAppliAdminSite.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[92].Value = global::System.DBNull.Value;
            }
            if ((Original_claAppliGestCont.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[94].Value = ((short)(Original_claAppliGestCont.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[94].Value = global::System.DBNull.Value;
            }
            if ((Original_claAppliInstallSqlServer.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[96].Value = ((short)(Original_claAppliInstallSqlServer.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[96].Value = global::System.DBNull.Value;
            }
            if ((Original_claAppliPaye.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[98].Value = ((short)(Original_claAppliPaye.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[98].Value = global::System.DBNull.Value;
            }
            if ((Original_claAppliCompta.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[100].Value = ((short)(Original_claAppliCompta.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[100].Value = global::System.DBNull.Value;
            }
            if ((Original_claAppliEE.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[102].Value = ((short)(Original_claAppliEE.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[102].Value = global::System.DBNull.Value;
            }
            if ((Original_claAppliGI1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[104].Value = ((short)(Original_claAppliGI1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[104].Value = global::System.DBNull.Value;
            }
            if ((Original_claRangClassement.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[106].Value = ((int)(Original_claRangClassement.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[106].Value = global::System.DBNull.Value;
            }
            if ((Original_claCategorieClassFile == null)) {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[108].Value = ((string)(Original_claCategorieClassFile));
            }
            if ((Original_claGuid.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[110].Value = ((System.Guid)(Original_claGuid.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[110].Value = global::System.DBNull.Value;
            }
            if ((Original_claTimeStamp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[112].Value = ((System.DateTime)(Original_claTimeStamp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[112].Value = global::System.DBNull.Value;
            }
            if ((Original_claVersionParc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[114].Value = ((short)(Original_claVersionParc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[114].Value = global::System.DBNull.Value;
            }
            if ((Original_claCopierVersionClientVersParc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[116].Value = ((short)(Original_claCopierVersionClientVersParc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[116].Value = global::System.DBNull.Value;
            }
            if ((Original_claCopierParcVersVersionClient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[118].Value = ((short)(Original_claCopierParcVersVersionClient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[118].Value = global::System.DBNull.Value;
            }
            if ((Original_claSauverVersionClient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[120].Value = ((short)(Original_claSauverVersionClient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[120].Value = global::System.DBNull.Value;
            }
            if ((Original_claInclureDansPatchParc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[122].Value = ((short)(Original_claInclureDansPatchParc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[122].Value = global::System.DBNull.Value;
            }
            if ((Original_claPatchParcSansTestDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[124].Value = ((short)(Original_claPatchParcSansTestDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[124].Value = global::System.DBNull.Value;
            }
            if ((Original_claPatchParcSetDateHourNow.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[126].Value = ((short)(Original_claPatchParcSetDateHourNow.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[126].Value = global::System.DBNull.Value;
            }
            if ((Original_claInclureDansPatchDev.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[128].Value = ((short)(Original_claInclureDansPatchDev.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[128].Value = global::System.DBNull.Value;
            }
            if ((Original_claPatchDevSansTestDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[130].Value = ((short)(Original_claPatchDevSansTestDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[130].Value = global::System.DBNull.Value;
            }
            if ((Original_claPatchDevSetDateHourNow.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[132].Value = ((short)(Original_claPatchDevSetDateHourNow.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[132].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[133].Value = ((int)(claNoEnreg));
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
