namespace BillingDAO.DataSets.dsTempPlannColl01TableAdapters {
    
    public partial class TempPlannColl01TableAdapter : global::System.ComponentModel.Component {

            /// <summary>
            ///Insert a new row into the table using the connection.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
            [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
            public virtual int Insert(
                        string tncNoPoste, 
                        string tncCodeApplication, 
                        int tncNoEnreg, 
                        string tncCodeMillesime, 
                        string tncCodeMission, 
                        string tncCodeGroupe, 
                        string tncCodeEntite, 
                        string tncCodeDossier, 
                        string tncCodeProduit, 
                        string tncCodeCollabo, 
                        global::System.Nullable<int> tncNoSemaine, 
                        global::System.Nullable<global::System.DateTime> tncDate, 
                        global::System.Nullable<global::System.DateTime> tncDateOnlyDate, 
                        string tncLibMisAct, 
                        global::System.Nullable<float> tncDureeMinutes, 
                        global::System.Nullable<float> tncDureeMinutesBudgetees, 
                        global::System.Nullable<float> tncDureeMinutesEcartBudgAff, 
                        global::System.Nullable<global::System.DateTime> tncDureeHeure, 
                        global::System.Nullable<global::System.DateTime> tncDureeHeureBudgetees, 
                        string tncEcartBudgAffHourMinChaine, 
                        global::System.Nullable<global::System.DateTime> tncHeureDebut, 
                        global::System.Nullable<global::System.DateTime> tncHeureFin, 
                        string tncLibelleEntite, 
                        string tncLibelleCollabo, 
                        string tncLibelleDossier, 
                        string tncLibelleGroupe, 
                        string tncLibelleProduit, 
                        string tncLibelleMission, 
                        global::System.Nullable<int> tncNoEnregAdresses, 
                        string tncDosResponsableEntreprise, 
                        string tncDosRaisonSociale, 
                        string tncDosAdresse1, 
                        string tncDosAdresse2, 
                        string tncDosAdresse3, 
                        string tncDosCodePostal, 
                        string tncDosCommune, 
                        string tncDosTelephone, 
                        string tncAdrAdresse1, 
                        string tncAdrAdresse2, 
                        string tncAdrAdresse3, 
                        string tncAdrCodePostal, 
                        string tncAdrCommune, 
                        global::System.Nullable<global::System.DateTime> tncDureeHeureColDteDosMisAct, 
                        global::System.Nullable<global::System.DateTime> tncHeureDebColDteDosMisAct, 
                        global::System.Nullable<global::System.DateTime> tncHeureFinColDteDosMisAct, 
                        string tncDureeTotCollaboChaine, 
                        string tncDureeTotDossierChaine, 
                        string tncDureeTotDossierMoisChaine, 
                        string tncMois, 
                        string tncDescrSemaine, 
                        string tncDescrNameJourJJMMAAAA, 
                        global::System.Nullable<global::System.DateTime> tncDateDebFrm, 
                        global::System.Nullable<global::System.DateTime> tncDateFinFrm, 
                        global::System.Nullable<int> tncNoEnregGrp, 
                        global::System.Nullable<int> tncNoEnregMic, 
                        global::System.Nullable<int> tncNoEnregMis, 
                        global::System.Nullable<int> tncNoEnregCoa, 
                        global::System.Nullable<int> tncNoEnregPam, 
                        global::System.Nullable<short> tncFait, 
                        global::System.Nullable<short> tncSaisieTemps) {
                if ((tncNoPoste == null)) {
                    throw new global::System.ArgumentNullException("tncNoPoste");
                }
                else {
                    this.Adapter.InsertCommand.Parameters[0].Value = ((string)(tncNoPoste));
                }
                if ((tncCodeApplication == null)) {
                    throw new global::System.ArgumentNullException("tncCodeApplication");
                }
                else {
                    this.Adapter.InsertCommand.Parameters[1].Value = ((string)(tncCodeApplication));
                }
                this.Adapter.InsertCommand.Parameters[2].Value = ((int)(tncNoEnreg));
                if ((tncCodeMillesime == null)) {
                    this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[3].Value = ((string)(tncCodeMillesime));
                }
                if ((tncCodeMission == null)) {
                    this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[4].Value = ((string)(tncCodeMission));
                }
                if ((tncCodeGroupe == null)) {
                    this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[5].Value = ((string)(tncCodeGroupe));
                }
                if ((tncCodeEntite == null)) {
                    this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[6].Value = ((string)(tncCodeEntite));
                }
                if ((tncCodeDossier == null)) {
                    this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[7].Value = ((string)(tncCodeDossier));
                }
                if ((tncCodeProduit == null)) {
                    this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[8].Value = ((string)(tncCodeProduit));
                }
                if ((tncCodeCollabo == null)) {
                    this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[9].Value = ((string)(tncCodeCollabo));
                }
                if ((tncNoSemaine.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[10].Value = ((int)(tncNoSemaine.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
                }
                if ((tncDate.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[11].Value = ((System.DateTime)(tncDate.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
                }
                if ((tncDateOnlyDate.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[12].Value = ((System.DateTime)(tncDateOnlyDate.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
                }
                if ((tncLibMisAct == null)) {
                    this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[13].Value = ((string)(tncLibMisAct));
                }
                if ((tncDureeMinutes.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[14].Value = ((float)(tncDureeMinutes.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
                }
                if ((tncDureeMinutesBudgetees.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[15].Value = ((float)(tncDureeMinutesBudgetees.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
                }
                if ((tncDureeMinutesEcartBudgAff.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[16].Value = ((float)(tncDureeMinutesEcartBudgAff.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
                }
                if ((tncDureeHeure.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[17].Value = ((System.DateTime)(tncDureeHeure.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
                }
                if ((tncDureeHeureBudgetees.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[18].Value = ((System.DateTime)(tncDureeHeureBudgetees.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
                }
                if ((tncEcartBudgAffHourMinChaine == null)) {
                    this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[19].Value = ((string)(tncEcartBudgAffHourMinChaine));
                }
                if ((tncHeureDebut.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[20].Value = ((System.DateTime)(tncHeureDebut.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
                }
                if ((tncHeureFin.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[21].Value = ((System.DateTime)(tncHeureFin.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
                }
                if ((tncLibelleEntite == null)) {
                    this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[22].Value = ((string)(tncLibelleEntite));
                }
                if ((tncLibelleCollabo == null)) {
                    this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[23].Value = ((string)(tncLibelleCollabo));
                }
                if ((tncLibelleDossier == null)) {
                    this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[24].Value = ((string)(tncLibelleDossier));
                }
                if ((tncLibelleGroupe == null)) {
                    this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[25].Value = ((string)(tncLibelleGroupe));
                }
                if ((tncLibelleProduit == null)) {
                    this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[26].Value = ((string)(tncLibelleProduit));
                }
                if ((tncLibelleMission == null)) {
                    this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[27].Value = ((string)(tncLibelleMission));
                }
                if ((tncNoEnregAdresses.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[28].Value = ((int)(tncNoEnregAdresses.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
                }
                if ((tncDosResponsableEntreprise == null)) {
                    this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[29].Value = ((string)(tncDosResponsableEntreprise));
                }
                if ((tncDosRaisonSociale == null)) {
                    this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[30].Value = ((string)(tncDosRaisonSociale));
                }
                if ((tncDosAdresse1 == null)) {
                    this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[31].Value = ((string)(tncDosAdresse1));
                }
                if ((tncDosAdresse2 == null)) {
                    this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[32].Value = ((string)(tncDosAdresse2));
                }
                if ((tncDosAdresse3 == null)) {
                    this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[33].Value = ((string)(tncDosAdresse3));
                }
                if ((tncDosCodePostal == null)) {
                    this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[34].Value = ((string)(tncDosCodePostal));
                }
                if ((tncDosCommune == null)) {
                    this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[35].Value = ((string)(tncDosCommune));
                }
                if ((tncDosTelephone == null)) {
                    this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[36].Value = ((string)(tncDosTelephone));
                }
                if ((tncAdrAdresse1 == null)) {
                    this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[37].Value = ((string)(tncAdrAdresse1));
                }
                if ((tncAdrAdresse2 == null)) {
                    this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[38].Value = ((string)(tncAdrAdresse2));
                }
                if ((tncAdrAdresse3 == null)) {
                    this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[39].Value = ((string)(tncAdrAdresse3));
                }
                if ((tncAdrCodePostal == null)) {
                    this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[40].Value = ((string)(tncAdrCodePostal));
                }
                if ((tncAdrCommune == null)) {
                    this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[41].Value = ((string)(tncAdrCommune));
                }
                if ((tncDureeHeureColDteDosMisAct.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[42].Value = ((System.DateTime)(tncDureeHeureColDteDosMisAct.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
                }
                if ((tncHeureDebColDteDosMisAct.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[43].Value = ((System.DateTime)(tncHeureDebColDteDosMisAct.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
                }
                if ((tncHeureFinColDteDosMisAct.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[44].Value = ((System.DateTime)(tncHeureFinColDteDosMisAct.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
                }
                if ((tncDureeTotCollaboChaine == null)) {
                    this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[45].Value = ((string)(tncDureeTotCollaboChaine));
                }
                if ((tncDureeTotDossierChaine == null)) {
                    this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[46].Value = ((string)(tncDureeTotDossierChaine));
                }
                if ((tncDureeTotDossierMoisChaine == null)) {
                    this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[47].Value = ((string)(tncDureeTotDossierMoisChaine));
                }
                if ((tncMois == null)) {
                    this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[48].Value = ((string)(tncMois));
                }
                if ((tncDescrSemaine == null)) {
                    this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[49].Value = ((string)(tncDescrSemaine));
                }
                if ((tncDescrNameJourJJMMAAAA == null)) {
                    this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.InsertCommand.Parameters[50].Value = ((string)(tncDescrNameJourJJMMAAAA));
                }
                if ((tncDateDebFrm.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[51].Value = ((System.DateTime)(tncDateDebFrm.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
                }
                if ((tncDateFinFrm.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[52].Value = ((System.DateTime)(tncDateFinFrm.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
                }
                if ((tncNoEnregGrp.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[53].Value = ((int)(tncNoEnregGrp.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
                }
                if ((tncNoEnregMic.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[54].Value = ((int)(tncNoEnregMic.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
                }
                if ((tncNoEnregMis.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[55].Value = ((int)(tncNoEnregMis.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
                }
                if ((tncNoEnregCoa.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[56].Value = ((int)(tncNoEnregCoa.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[56].Value = global::System.DBNull.Value;
                }
                if ((tncNoEnregPam.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[57].Value = ((int)(tncNoEnregPam.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[57].Value = global::System.DBNull.Value;
                }
                if ((tncFait.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[58].Value = ((short)(tncFait.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[58].Value = global::System.DBNull.Value;
                }
                if ((tncSaisieTemps.HasValue == true)) {
                    this.Adapter.InsertCommand.Parameters[59].Value = ((short)(tncSaisieTemps.Value));
                }
                else {
                    this.Adapter.InsertCommand.Parameters[59].Value = global::System.DBNull.Value;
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
