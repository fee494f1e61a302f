namespace BillingDAO.DataSets.dsTempLettreMissionTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class TempLettreMissionTableAdapter : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string tlmNoPoste, int tlmNoEnreg, string tlmCodeApplication, string tlmCodeDossier, string tlmGroupeDossier, string tlmLibelleDossier, string tlmTypeDossier, string tlmNoCompte, string tlmRaisonSociale, global::System.Nullable<short> tlmDosArchive, string tlmSiret, string tlmResponsableDossier, string tlmAdresse1, string tlmAdresse2, string tlmAdresse3, string tlmCodePostal, string tlmVille, string tlmTelephoneFixe, string tlmEmail, string tlmTelephonePortable, string tlmFax, string tlmDosStatutFiscal, string tlmDosRegimeFiscal, string tlmDosFormeJuridique, string tlmDosResponsableEntrepriseDossier, global::System.Nullable<int> tlmNoEnregDos, global::System.Nullable<int> tlmNoEnregMis, string tlmCodeEntite, string tlmLibelleEntite, string tlmCodeGroupeFacturation, string tlmLibelleGroupeFacturation, string tlmCodeMission, string tlmLibelleMission, string tlmCodeMillesime, global::System.Nullable<float> tlmMontantHonorairesLettreMission, global::System.Nullable<float> tlmNombreHeuresLettreMission, global::System.Nullable<float> tlmNombreSalariesDossier, global::System.Nullable<System.DateTime> tlmDateCloture, global::System.Nullable<int> tlmNombreTotalMissions, global::System.Nullable<int> tlmNombreTotalDossiers, global::System.Nullable<System.DateTime> tlmMissionDateDebut, global::System.Nullable<System.DateTime> tlmMissionDateFin, global::System.Nullable<System.DateTime> tlmBudgetDateDebut, global::System.Nullable<System.DateTime> tlmBudgetDateFin, global::System.Nullable<short> tlmMisProductionFacturation, global::System.Nullable<short> tlmMiaLettreDeMission, global::System.Nullable<short> tlmMiaVerrouLettreDeMission, global::System.Nullable<short> tlmMiaLettreMissionSigneeParClient, global::System.Nullable<System.DateTime> tlmMiaDateSignatureLettreMissionParClient, global::System.Nullable<System.DateTime> tlmMiaDatePropositionLettreMission) {
            if ((tlmNoPoste == null)) {
                throw new global::System.ArgumentNullException("tlmNoPoste");
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(tlmNoPoste));
            }
            this.Adapter.InsertCommand.Parameters[1].Value = ((int)(tlmNoEnreg));
            if ((tlmCodeApplication == null)) {
                throw new global::System.ArgumentNullException("tlmCodeApplication");
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(tlmCodeApplication));
            }
            if ((tlmCodeDossier == null)) {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(tlmCodeDossier));
            }
            if ((tlmGroupeDossier == null)) {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(tlmGroupeDossier));
            }
            if ((tlmLibelleDossier == null)) {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(tlmLibelleDossier));
            }
            if ((tlmTypeDossier == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(tlmTypeDossier));
            }
            if ((tlmNoCompte == null)) {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(tlmNoCompte));
            }
            if ((tlmRaisonSociale == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(tlmRaisonSociale));
            }
            if ((tlmDosArchive.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[9].Value = ((short)(tlmDosArchive.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((tlmSiret == null)) {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = ((string)(tlmSiret));
            }
            if ((tlmResponsableDossier == null)) {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((string)(tlmResponsableDossier));
            }
            if ((tlmAdresse1 == null)) {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = ((string)(tlmAdresse1));
            }
            if ((tlmAdresse2 == null)) {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = ((string)(tlmAdresse2));
            }
            if ((tlmAdresse3 == null)) {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = ((string)(tlmAdresse3));
            }
            if ((tlmCodePostal == null)) {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((string)(tlmCodePostal));
            }
            if ((tlmVille == null)) {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = ((string)(tlmVille));
            }
            if ((tlmTelephoneFixe == null)) {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((string)(tlmTelephoneFixe));
            }
            if ((tlmEmail == null)) {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = ((string)(tlmEmail));
            }
            if ((tlmTelephonePortable == null)) {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = ((string)(tlmTelephonePortable));
            }
            if ((tlmFax == null)) {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = ((string)(tlmFax));
            }
            if ((tlmDosStatutFiscal == null)) {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = ((string)(tlmDosStatutFiscal));
            }
            if ((tlmDosRegimeFiscal == null)) {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = ((string)(tlmDosRegimeFiscal));
            }
            if ((tlmDosFormeJuridique == null)) {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = ((string)(tlmDosFormeJuridique));
            }
            if ((tlmDosResponsableEntrepriseDossier == null)) {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = ((string)(tlmDosResponsableEntrepriseDossier));
            }
            if ((tlmNoEnregDos.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((int)(tlmNoEnregDos.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((tlmNoEnregMis.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((int)(tlmNoEnregMis.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((tlmCodeEntite == null)) {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = ((string)(tlmCodeEntite));
            }
            if ((tlmLibelleEntite == null)) {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = ((string)(tlmLibelleEntite));
            }
            if ((tlmCodeGroupeFacturation == null)) {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = ((string)(tlmCodeGroupeFacturation));
            }
            if ((tlmLibelleGroupeFacturation == null)) {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = ((string)(tlmLibelleGroupeFacturation));
            }
            if ((tlmCodeMission == null)) {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = ((string)(tlmCodeMission));
            }
            if ((tlmLibelleMission == null)) {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = ((string)(tlmLibelleMission));
            }
            if ((tlmCodeMillesime == null)) {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = ((string)(tlmCodeMillesime));
            }
            if ((tlmMontantHonorairesLettreMission.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[34].Value = ((float)(tlmMontantHonorairesLettreMission.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((tlmNombreHeuresLettreMission.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((float)(tlmNombreHeuresLettreMission.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((tlmNombreSalariesDossier.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((float)(tlmNombreSalariesDossier.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((tlmDateCloture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((System.DateTime)(tlmDateCloture.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((tlmNombreTotalMissions.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[38].Value = ((int)(tlmNombreTotalMissions.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((tlmNombreTotalDossiers.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[39].Value = ((int)(tlmNombreTotalDossiers.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((tlmMissionDateDebut.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[40].Value = ((System.DateTime)(tlmMissionDateDebut.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((tlmMissionDateFin.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((System.DateTime)(tlmMissionDateFin.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((tlmBudgetDateDebut.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((System.DateTime)(tlmBudgetDateDebut.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((tlmBudgetDateFin.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[43].Value = ((System.DateTime)(tlmBudgetDateFin.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((tlmMisProductionFacturation.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[44].Value = ((short)(tlmMisProductionFacturation.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((tlmMiaLettreDeMission.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[45].Value = ((short)(tlmMiaLettreDeMission.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            if ((tlmMiaVerrouLettreDeMission.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[46].Value = ((short)(tlmMiaVerrouLettreDeMission.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((tlmMiaLettreMissionSigneeParClient.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[47].Value = ((short)(tlmMiaLettreMissionSigneeParClient.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            if ((tlmMiaDateSignatureLettreMissionParClient.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[48].Value = ((System.DateTime)(tlmMiaDateSignatureLettreMissionParClient.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((tlmMiaDatePropositionLettreMission.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[49].Value = ((System.DateTime)(tlmMiaDatePropositionLettreMission.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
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
