namespace BillingDAO.DataSets.dsTempMissions01TableAdapters {
    public partial class TempMissionsTableAdapter : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string tmiNoPoste, int tmiNoEnreg, string tmiCodeApplication, global::System.Nullable<int> tmiMisNoEnregMis, string tmiMisCodeEntite, string tmiMisCodeGroupe, string tmiMisCodeDossier, string tmiMisCodeMission, string tmiMisCodeMillesime, string tmiMisLibelle, global::System.Nullable<global::System.DateTime> tmiMisDateDebut, global::System.Nullable<global::System.DateTime> tmiMisDateFin, global::System.Nullable<int> tmiMisJourFacturation, string tmiMisModeValorisation, global::System.Nullable<short> tmiMisProductionFacturation, global::System.Nullable<short> tmiMisVerrouillee, global::System.Nullable<short> tmiMisTransferee, global::System.Nullable<short> tmiMisCloture, global::System.Nullable<short> tmiMiaBudgetVerrouille, global::System.Nullable<short> tmiMiaBudgetCloture, string tmiMisModeReglement, global::System.Nullable<int> tmiMisDelaiReglement, global::System.Nullable<int> tmiMisDateReglement, global::System.Nullable<short> tmiMisLimiterFraisComplAuxFO_AC, global::System.Nullable<float> tmiMisTauxTVA, string tmiMisExpertMission, string tmiMisResponsableMission, string tmiMisCollaborateurMission, string tmiMisCollaborateur2Mission, global::System.Nullable<int> tmiMisNoEnregAdr, global::System.Nullable<short> tmiMisInclureActiviteDansAdresse, string tmiAdrAdresse1, string tmiAdrAdresse2, string tmiAdrAdresse3, string tmiAdrCodePostal, string tmiAdrVille, string tmiLibelleEntite, string tmiLibelleDossier, string tmiLibelleGroupe, global::System.Nullable<short> tmiDelete, string tmiMisGuidMis, global::System.Nullable<global::System.DateTime> tmiMisDateDebutBudget, global::System.Nullable<global::System.DateTime> tmiMisDateFinBudget, string tmiMisTypeGestionBudgetMission, string tmiRecCodeStatistique, string tmiRecCodeCategorie, string tmiRecLibelleRegle, global::System.Nullable<short> tmiRecReconduction, global::System.Nullable<short> tmiRecPourcentage, global::System.Nullable<float> tmiRecMontantActuel, global::System.Nullable<float> tmiRecMontantFutur, global::System.Nullable<float> tmiRecAugmentation, string tmiMofCodeModele, global::System.Nullable<int> tmiBagNombreMinutes, string tmiBagNombreMinutesHourMinChaine, string tmiBagNombreMinutesHourMinChaineTotDossier, global::System.Nullable<int> tmiNoEnregGrp, global::System.Nullable<int> tmiNoEnregMic, global::System.Nullable<int> tmiNoEnregMis) {
            if ((tmiNoPoste == null)) {
                throw new global::System.ArgumentNullException("tmiNoPoste");
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(tmiNoPoste));
            }
            this.Adapter.InsertCommand.Parameters[1].Value = ((object)(tmiNoEnreg));
            if ((tmiCodeApplication == null)) {
                throw new global::System.ArgumentNullException("tmiCodeApplication");
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(tmiCodeApplication));
            }
            if ((tmiMisNoEnregMis.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[3].Value = ((object)(tmiMisNoEnregMis.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            if ((tmiMisCodeEntite == null)) {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(tmiMisCodeEntite));
            }
            if ((tmiMisCodeGroupe == null)) {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(tmiMisCodeGroupe));
            }
            if ((tmiMisCodeDossier == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(tmiMisCodeDossier));
            }
            if ((tmiMisCodeMission == null)) {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(tmiMisCodeMission));
            }
            if ((tmiMisCodeMillesime == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(tmiMisCodeMillesime));
            }
            if ((tmiMisLibelle == null)) {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(tmiMisLibelle));
            }
            if ((tmiMisDateDebut.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[10].Value = ((object)(tmiMisDateDebut.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((tmiMisDateFin.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[11].Value = ((object)(tmiMisDateFin.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((tmiMisJourFacturation.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[12].Value = ((object)(tmiMisJourFacturation.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((tmiMisModeValorisation == null)) {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = ((string)(tmiMisModeValorisation));
            }
            if ((tmiMisProductionFacturation.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((object)(tmiMisProductionFacturation.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((tmiMisVerrouillee.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[15].Value = ((object)(tmiMisVerrouillee.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((tmiMisTransferee.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[16].Value = ((object)(tmiMisTransferee.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((tmiMisCloture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[17].Value = ((object)(tmiMisCloture.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((tmiMiaBudgetVerrouille.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[18].Value = ((object)(tmiMiaBudgetVerrouille.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((tmiMiaBudgetCloture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((object)(tmiMiaBudgetCloture.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((tmiMisModeReglement == null)) {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = ((string)(tmiMisModeReglement));
            }
            if ((tmiMisDelaiReglement.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[21].Value = ((object)(tmiMisDelaiReglement.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((tmiMisDateReglement.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((object)(tmiMisDateReglement.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((tmiMisLimiterFraisComplAuxFO_AC.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[23].Value = ((object)(tmiMisLimiterFraisComplAuxFO_AC.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((tmiMisTauxTVA.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((float)(tmiMisTauxTVA.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((tmiMisExpertMission == null)) {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = ((string)(tmiMisExpertMission));
            }
            if ((tmiMisResponsableMission == null)) {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = ((string)(tmiMisResponsableMission));
            }
            if ((tmiMisCollaborateurMission == null)) {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = ((string)(tmiMisCollaborateurMission));
            }
            if ((tmiMisCollaborateur2Mission == null)) {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = ((string)(tmiMisCollaborateur2Mission));
            }
            if ((tmiMisNoEnregAdr.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[29].Value = ((object)(tmiMisNoEnregAdr.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((tmiMisInclureActiviteDansAdresse.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((object)(tmiMisInclureActiviteDansAdresse.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((tmiAdrAdresse1 == null)) {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = ((string)(tmiAdrAdresse1));
            }
            if ((tmiAdrAdresse2 == null)) {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = ((string)(tmiAdrAdresse2));
            }
            if ((tmiAdrAdresse3 == null)) {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = ((string)(tmiAdrAdresse3));
            }
            if ((tmiAdrCodePostal == null)) {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = ((string)(tmiAdrCodePostal));
            }
            if ((tmiAdrVille == null)) {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = ((string)(tmiAdrVille));
            }
            if ((tmiLibelleEntite == null)) {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = ((string)(tmiLibelleEntite));
            }
            if ((tmiLibelleDossier == null)) {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = ((string)(tmiLibelleDossier));
            }
            if ((tmiLibelleGroupe == null)) {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = ((string)(tmiLibelleGroupe));
            }
            if ((tmiDelete.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[39].Value = ((object)(tmiDelete.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((tmiMisGuidMis == null)) {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = ((string)(tmiMisGuidMis));
            }
            if ((tmiMisDateDebutBudget.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((object)(tmiMisDateDebutBudget.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((tmiMisDateFinBudget.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((object)(tmiMisDateFinBudget.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((tmiMisTypeGestionBudgetMission == null)) {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = ((string)(tmiMisTypeGestionBudgetMission));
            }
            if ((tmiRecCodeStatistique == null)) {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = ((string)(tmiRecCodeStatistique));
            }
            if ((tmiRecCodeCategorie == null)) {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = ((string)(tmiRecCodeCategorie));
            }
            if ((tmiRecLibelleRegle == null)) {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = ((string)(tmiRecLibelleRegle));
            }
            if ((tmiRecReconduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[47].Value = ((object)(tmiRecReconduction.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            if ((tmiRecPourcentage.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[48].Value = ((object)(tmiRecPourcentage.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((tmiRecMontantActuel.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[49].Value = ((float)(tmiRecMontantActuel.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((tmiRecMontantFutur.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[50].Value = ((float)(tmiRecMontantFutur.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((tmiRecAugmentation.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[51].Value = ((float)(tmiRecAugmentation.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            if ((tmiMofCodeModele == null)) {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = ((string)(tmiMofCodeModele));
            }
            if ((tmiBagNombreMinutes.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[53].Value = ((object)(tmiBagNombreMinutes.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            if ((tmiBagNombreMinutesHourMinChaine == null)) {
                this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[54].Value = ((string)(tmiBagNombreMinutesHourMinChaine));
            }
            if ((tmiBagNombreMinutesHourMinChaineTotDossier == null)) {
                this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[55].Value = ((string)(tmiBagNombreMinutesHourMinChaineTotDossier));
            }
            if ((tmiNoEnregGrp.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[56].Value = ((object)(tmiNoEnregGrp.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((tmiNoEnregMic.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[57].Value = ((object)(tmiNoEnregMic.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            if ((tmiNoEnregMis.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[58].Value = ((object)(tmiNoEnregMis.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = ((int)(this.Adapter.InsertCommand.ExecuteNonQuery()));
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
