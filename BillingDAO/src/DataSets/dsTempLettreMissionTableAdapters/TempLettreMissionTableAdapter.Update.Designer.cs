namespace BillingDAO.DataSets.dsTempLettreMissionTableAdapters {
    public partial class TempLettreMissionTableAdapter : global::System.ComponentModel.Component {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string tlmNoPoste, int tlmNoEnreg, string tlmCodeApplication, string tlmCodeDossier, string tlmGroupeDossier, string tlmLibelleDossier, string tlmTypeDossier, string tlmNoCompte, string tlmRaisonSociale, global::System.Nullable<short> tlmDosArchive, string tlmSiret, string tlmResponsableDossier, string tlmAdresse1, string tlmAdresse2, string tlmAdresse3, string tlmCodePostal, string tlmVille, string tlmTelephoneFixe, string tlmEmail, string tlmTelephonePortable, string tlmFax, string tlmDosStatutFiscal, string tlmDosRegimeFiscal, string tlmDosFormeJuridique, string tlmDosResponsableEntrepriseDossier, global::System.Nullable<int> tlmNoEnregDos, global::System.Nullable<int> tlmNoEnregMis, string tlmCodeEntite, string tlmLibelleEntite, string tlmCodeGroupeFacturation, string tlmLibelleGroupeFacturation, string tlmCodeMission, string tlmLibelleMission, string tlmCodeMillesime, global::System.Nullable<float> tlmMontantHonorairesLettreMission, global::System.Nullable<float> tlmNombreHeuresLettreMission, global::System.Nullable<float> tlmNombreSalariesDossier, global::System.Nullable<System.DateTime> tlmDateCloture, global::System.Nullable<int> tlmNombreTotalMissions, global::System.Nullable<int> tlmNombreTotalDossiers, global::System.Nullable<System.DateTime> tlmMissionDateDebut, global::System.Nullable<System.DateTime> tlmMissionDateFin, global::System.Nullable<System.DateTime> tlmBudgetDateDebut, global::System.Nullable<System.DateTime> tlmBudgetDateFin, global::System.Nullable<short> tlmMisProductionFacturation, global::System.Nullable<short> tlmMiaLettreDeMission, global::System.Nullable<short> tlmMiaVerrouLettreDeMission, global::System.Nullable<short> tlmMiaLettreMissionSigneeParClient, global::System.Nullable<System.DateTime> tlmMiaDateSignatureLettreMissionParClient, global::System.Nullable<System.DateTime> tlmMiaDatePropositionLettreMission, string Original_tlmNoPoste, int Original_tlmNoEnreg, string Original_tlmCodeApplication, string Original_tlmCodeDossier, string Original_tlmGroupeDossier, string Original_tlmLibelleDossier, string Original_tlmTypeDossier, string Original_tlmNoCompte, string Original_tlmRaisonSociale, global::System.Nullable<short> Original_tlmDosArchive, string Original_tlmSiret, string Original_tlmResponsableDossier, string Original_tlmAdresse1, string Original_tlmAdresse2, string Original_tlmAdresse3, string Original_tlmCodePostal, string Original_tlmVille, string Original_tlmTelephoneFixe, string Original_tlmEmail, string Original_tlmTelephonePortable, string Original_tlmFax, string Original_tlmDosStatutFiscal, string Original_tlmDosRegimeFiscal, string Original_tlmDosFormeJuridique, string Original_tlmDosResponsableEntrepriseDossier, global::System.Nullable<int> Original_tlmNoEnregDos, global::System.Nullable<int> Original_tlmNoEnregMis, string Original_tlmCodeEntite, string Original_tlmLibelleEntite, string Original_tlmCodeGroupeFacturation, string Original_tlmLibelleGroupeFacturation, string Original_tlmCodeMission, string Original_tlmLibelleMission, string Original_tlmCodeMillesime, global::System.Nullable<float> Original_tlmMontantHonorairesLettreMission, global::System.Nullable<float> Original_tlmNombreHeuresLettreMission, global::System.Nullable<float> Original_tlmNombreSalariesDossier, global::System.Nullable<System.DateTime> Original_tlmDateCloture, global::System.Nullable<int> Original_tlmNombreTotalMissions, global::System.Nullable<int> Original_tlmNombreTotalDossiers, global::System.Nullable<System.DateTime> Original_tlmMissionDateDebut, global::System.Nullable<System.DateTime> Original_tlmMissionDateFin, global::System.Nullable<System.DateTime> Original_tlmBudgetDateDebut, global::System.Nullable<System.DateTime> Original_tlmBudgetDateFin, global::System.Nullable<short> Original_tlmMisProductionFacturation, global::System.Nullable<short> Original_tlmMiaLettreDeMission, global::System.Nullable<short> Original_tlmMiaVerrouLettreDeMission, global::System.Nullable<short> Original_tlmMiaLettreMissionSigneeParClient, global::System.Nullable<System.DateTime> Original_tlmMiaDateSignatureLettreMissionParClient, global::System.Nullable<System.DateTime> Original_tlmMiaDatePropositionLettreMission) {
            if ((tlmNoPoste == null)) {
                throw new global::System.ArgumentNullException("tlmNoPoste");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(tlmNoPoste));
            }
            this.Adapter.UpdateCommand.Parameters[1].Value = ((int)(tlmNoEnreg));
            if ((tlmCodeApplication == null)) {
                throw new global::System.ArgumentNullException("tlmCodeApplication");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(tlmCodeApplication));
            }
            if ((tlmCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(tlmCodeDossier));
            }
            if ((tlmGroupeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(tlmGroupeDossier));
            }
            if ((tlmLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((string)(tlmLibelleDossier));
            }
            if ((tlmTypeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((string)(tlmTypeDossier));
            }
            if ((tlmNoCompte == null)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((string)(tlmNoCompte));
            }
            if ((tlmRaisonSociale == null)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((string)(tlmRaisonSociale));
            }
            if ((tlmDosArchive.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((short)(tlmDosArchive.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((tlmSiret == null)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((string)(tlmSiret));
            }
            if ((tlmResponsableDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((string)(tlmResponsableDossier));
            }
            if ((tlmAdresse1 == null)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((string)(tlmAdresse1));
            }
            if ((tlmAdresse2 == null)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((string)(tlmAdresse2));
            }
            if ((tlmAdresse3 == null)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((string)(tlmAdresse3));
            }
            if ((tlmCodePostal == null)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((string)(tlmCodePostal));
            }
            if ((tlmVille == null)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((string)(tlmVille));
            }
            if ((tlmTelephoneFixe == null)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((string)(tlmTelephoneFixe));
            }
            if ((tlmEmail == null)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((string)(tlmEmail));
            }
            if ((tlmTelephonePortable == null)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((string)(tlmTelephonePortable));
            }
            if ((tlmFax == null)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((string)(tlmFax));
            }
            if ((tlmDosStatutFiscal == null)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((string)(tlmDosStatutFiscal));
            }
            if ((tlmDosRegimeFiscal == null)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((string)(tlmDosRegimeFiscal));
            }
            if ((tlmDosFormeJuridique == null)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((string)(tlmDosFormeJuridique));
            }
            if ((tlmDosResponsableEntrepriseDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((string)(tlmDosResponsableEntrepriseDossier));
            }
            if ((tlmNoEnregDos.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((int)(tlmNoEnregDos.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((tlmNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((int)(tlmNoEnregMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((tlmCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((string)(tlmCodeEntite));
            }
            if ((tlmLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((string)(tlmLibelleEntite));
            }
            if ((tlmCodeGroupeFacturation == null)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((string)(tlmCodeGroupeFacturation));
            }
            if ((tlmLibelleGroupeFacturation == null)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((string)(tlmLibelleGroupeFacturation));
            }
            if ((tlmCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((string)(tlmCodeMission));
            }
            if ((tlmLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((string)(tlmLibelleMission));
            }
            if ((tlmCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((string)(tlmCodeMillesime));
            }
            if ((tlmMontantHonorairesLettreMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((float)(tlmMontantHonorairesLettreMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((tlmNombreHeuresLettreMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((float)(tlmNombreHeuresLettreMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((tlmNombreSalariesDossier.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((float)(tlmNombreSalariesDossier.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((tlmDateCloture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((System.DateTime)(tlmDateCloture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((tlmNombreTotalMissions.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((int)(tlmNombreTotalMissions.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((tlmNombreTotalDossiers.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((int)(tlmNombreTotalDossiers.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((tlmMissionDateDebut.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((System.DateTime)(tlmMissionDateDebut.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((tlmMissionDateFin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((System.DateTime)(tlmMissionDateFin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((tlmBudgetDateDebut.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((System.DateTime)(tlmBudgetDateDebut.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((tlmBudgetDateFin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((System.DateTime)(tlmBudgetDateFin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((tlmMisProductionFacturation.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((short)(tlmMisProductionFacturation.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((tlmMiaLettreDeMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((short)(tlmMiaLettreDeMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            if ((tlmMiaVerrouLettreDeMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((short)(tlmMiaVerrouLettreDeMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((tlmMiaLettreMissionSigneeParClient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((short)(tlmMiaLettreMissionSigneeParClient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            if ((tlmMiaDateSignatureLettreMissionParClient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((System.DateTime)(tlmMiaDateSignatureLettreMissionParClient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((tlmMiaDatePropositionLettreMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((System.DateTime)(tlmMiaDatePropositionLettreMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmNoPoste == null)) {
                throw new global::System.ArgumentNullException("Original_tlmNoPoste");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[50].Value = ((string)(Original_tlmNoPoste));
            }
            this.Adapter.UpdateCommand.Parameters[51].Value = ((int)(Original_tlmNoEnreg));
            if ((Original_tlmCodeApplication == null)) {
                throw new global::System.ArgumentNullException("Original_tlmCodeApplication");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((string)(Original_tlmCodeApplication));
            }
            if ((Original_tlmCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[54].Value = ((string)(Original_tlmCodeDossier));
            }
            if ((Original_tlmGroupeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[56].Value = ((string)(Original_tlmGroupeDossier));
            }
            if ((Original_tlmLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[58].Value = ((string)(Original_tlmLibelleDossier));
            }
            if ((Original_tlmTypeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[60].Value = ((string)(Original_tlmTypeDossier));
            }
            if ((Original_tlmNoCompte == null)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[62].Value = ((string)(Original_tlmNoCompte));
            }
            if ((Original_tlmRaisonSociale == null)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[64].Value = ((string)(Original_tlmRaisonSociale));
            }
            if ((Original_tlmDosArchive.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[66].Value = ((short)(Original_tlmDosArchive.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmSiret == null)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[68].Value = ((string)(Original_tlmSiret));
            }
            if ((Original_tlmResponsableDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[70].Value = ((string)(Original_tlmResponsableDossier));
            }
            if ((Original_tlmAdresse1 == null)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[72].Value = ((string)(Original_tlmAdresse1));
            }
            if ((Original_tlmAdresse2 == null)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[74].Value = ((string)(Original_tlmAdresse2));
            }
            if ((Original_tlmAdresse3 == null)) {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[76].Value = ((string)(Original_tlmAdresse3));
            }
            if ((Original_tlmCodePostal == null)) {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[78].Value = ((string)(Original_tlmCodePostal));
            }
            if ((Original_tlmVille == null)) {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[80].Value = ((string)(Original_tlmVille));
            }
            if ((Original_tlmTelephoneFixe == null)) {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[82].Value = ((string)(Original_tlmTelephoneFixe));
            }
            if ((Original_tlmEmail == null)) {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[84].Value = ((string)(Original_tlmEmail));
            }
            if ((Original_tlmTelephonePortable == null)) {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[86].Value = ((string)(Original_tlmTelephonePortable));
            }
            if ((Original_tlmFax == null)) {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[88].Value = ((string)(Original_tlmFax));
            }
            if ((Original_tlmDosStatutFiscal == null)) {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[90].Value = ((string)(Original_tlmDosStatutFiscal));
            }
            if ((Original_tlmDosRegimeFiscal == null)) {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[92].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[92].Value = ((string)(Original_tlmDosRegimeFiscal));
            }
            if ((Original_tlmDosFormeJuridique == null)) {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[94].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[94].Value = ((string)(Original_tlmDosFormeJuridique));
            }
            if ((Original_tlmDosResponsableEntrepriseDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[96].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[96].Value = ((string)(Original_tlmDosResponsableEntrepriseDossier));
            }
            if ((Original_tlmNoEnregDos.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[98].Value = ((int)(Original_tlmNoEnregDos.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[98].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[100].Value = ((int)(Original_tlmNoEnregMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[100].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[102].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[102].Value = ((string)(Original_tlmCodeEntite));
            }
            if ((Original_tlmLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[104].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[104].Value = ((string)(Original_tlmLibelleEntite));
            }
            if ((Original_tlmCodeGroupeFacturation == null)) {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[106].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[106].Value = ((string)(Original_tlmCodeGroupeFacturation));
            }
            if ((Original_tlmLibelleGroupeFacturation == null)) {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[108].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[108].Value = ((string)(Original_tlmLibelleGroupeFacturation));
            }
            if ((Original_tlmCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[110].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[110].Value = ((string)(Original_tlmCodeMission));
            }
            if ((Original_tlmLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[112].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[112].Value = ((string)(Original_tlmLibelleMission));
            }
            if ((Original_tlmCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[114].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[114].Value = ((string)(Original_tlmCodeMillesime));
            }
            if ((Original_tlmMontantHonorairesLettreMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[116].Value = ((float)(Original_tlmMontantHonorairesLettreMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[116].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmNombreHeuresLettreMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[118].Value = ((float)(Original_tlmNombreHeuresLettreMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[118].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmNombreSalariesDossier.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[120].Value = ((float)(Original_tlmNombreSalariesDossier.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[120].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmDateCloture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[122].Value = ((System.DateTime)(Original_tlmDateCloture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[122].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmNombreTotalMissions.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[124].Value = ((int)(Original_tlmNombreTotalMissions.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[124].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmNombreTotalDossiers.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[126].Value = ((int)(Original_tlmNombreTotalDossiers.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[126].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmMissionDateDebut.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[128].Value = ((System.DateTime)(Original_tlmMissionDateDebut.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[128].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmMissionDateFin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[130].Value = ((System.DateTime)(Original_tlmMissionDateFin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[130].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmBudgetDateDebut.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[132].Value = ((System.DateTime)(Original_tlmBudgetDateDebut.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[132].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmBudgetDateFin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[134].Value = ((System.DateTime)(Original_tlmBudgetDateFin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[134].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmMisProductionFacturation.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[136].Value = ((short)(Original_tlmMisProductionFacturation.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[136].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmMiaLettreDeMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[138].Value = ((short)(Original_tlmMiaLettreDeMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[138].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmMiaVerrouLettreDeMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[140].Value = ((short)(Original_tlmMiaVerrouLettreDeMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[140].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmMiaLettreMissionSigneeParClient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[142].Value = ((short)(Original_tlmMiaLettreMissionSigneeParClient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[142].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmMiaDateSignatureLettreMissionParClient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[144].Value = ((System.DateTime)(Original_tlmMiaDateSignatureLettreMissionParClient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[144].Value = global::System.DBNull.Value;
            }
            if ((Original_tlmMiaDatePropositionLettreMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[146].Value = ((System.DateTime)(Original_tlmMiaDatePropositionLettreMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[146].Value = global::System.DBNull.Value;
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
