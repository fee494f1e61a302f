namespace BillingDAO.DataSets.dsTempPlannColl01TableAdapters
{


    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class TempPlannColl01TableAdapter : global::System.ComponentModel.Component
    {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string tncNoPoste, string tncCodeApplication, int tncNoEnreg, string tncCodeMillesime, string tncCodeMission, string tncCodeGroupe, string tncCodeEntite, string tncCodeDossier, string tncCodeProduit, string tncCodeCollabo, global::System.Nullable<int> tncNoSemaine, global::System.Nullable<global::System.DateTime> tncDate, global::System.Nullable<global::System.DateTime> tncDateOnlyDate, string tncLibMisAct, global::System.Nullable<float> tncDureeMinutes, global::System.Nullable<float> tncDureeMinutesBudgetees, global::System.Nullable<float> tncDureeMinutesEcartBudgAff, global::System.Nullable<global::System.DateTime> tncDureeHeure, global::System.Nullable<global::System.DateTime> tncDureeHeureBudgetees, string tncEcartBudgAffHourMinChaine, global::System.Nullable<global::System.DateTime> tncHeureDebut, global::System.Nullable<global::System.DateTime> tncHeureFin, string tncLibelleEntite, string tncLibelleCollabo, string tncLibelleDossier, string tncLibelleGroupe, string tncLibelleProduit, string tncLibelleMission, global::System.Nullable<int> tncNoEnregAdresses, string tncDosResponsableEntreprise, string tncDosRaisonSociale, string tncDosAdresse1, string tncDosAdresse2, string tncDosAdresse3, string tncDosCodePostal, string tncDosCommune, string tncDosTelephone, string tncAdrAdresse1, string tncAdrAdresse2, string tncAdrAdresse3, string tncAdrCodePostal, string tncAdrCommune, global::System.Nullable<global::System.DateTime> tncDureeHeureColDteDosMisAct, global::System.Nullable<global::System.DateTime> tncHeureDebColDteDosMisAct, global::System.Nullable<global::System.DateTime> tncHeureFinColDteDosMisAct, string tncDureeTotCollaboChaine, string tncDureeTotDossierChaine, string tncDureeTotDossierMoisChaine, string tncMois, string tncDescrSemaine, string tncDescrNameJourJJMMAAAA, global::System.Nullable<global::System.DateTime> tncDateDebFrm, global::System.Nullable<global::System.DateTime> tncDateFinFrm, global::System.Nullable<int> tncNoEnregGrp, global::System.Nullable<int> tncNoEnregMic, global::System.Nullable<int> tncNoEnregMis, global::System.Nullable<int> tncNoEnregCoa, global::System.Nullable<int> tncNoEnregPam, global::System.Nullable<short> tncFait, global::System.Nullable<short> tncSaisieTemps, string Original_tncNoPoste, string Original_tncCodeApplication, int Original_tncNoEnreg, string Original_tncCodeMillesime, string Original_tncCodeMission, string Original_tncCodeGroupe, string Original_tncCodeEntite, string Original_tncCodeDossier, string Original_tncCodeProduit, string Original_tncCodeCollabo, global::System.Nullable<int> Original_tncNoSemaine, global::System.Nullable<global::System.DateTime> Original_tncDate, global::System.Nullable<global::System.DateTime> Original_tncDateOnlyDate, string Original_tncLibMisAct, global::System.Nullable<float> Original_tncDureeMinutes, global::System.Nullable<float> Original_tncDureeMinutesBudgetees, global::System.Nullable<float> Original_tncDureeMinutesEcartBudgAff, global::System.Nullable<global::System.DateTime> Original_tncDureeHeure, global::System.Nullable<global::System.DateTime> Original_tncDureeHeureBudgetees, string Original_tncEcartBudgAffHourMinChaine, global::System.Nullable<global::System.DateTime> Original_tncHeureDebut, global::System.Nullable<global::System.DateTime> Original_tncHeureFin, string Original_tncLibelleEntite, string Original_tncLibelleCollabo, string Original_tncLibelleDossier, string Original_tncLibelleGroupe, string Original_tncLibelleProduit, string Original_tncLibelleMission, global::System.Nullable<int> Original_tncNoEnregAdresses, string Original_tncDosResponsableEntreprise, string Original_tncDosRaisonSociale, string Original_tncDosAdresse1, string Original_tncDosAdresse2, string Original_tncDosAdresse3, string Original_tncDosCodePostal, string Original_tncDosCommune, string Original_tncDosTelephone, string Original_tncAdrAdresse1, string Original_tncAdrAdresse2, string Original_tncAdrAdresse3, string Original_tncAdrCodePostal, string Original_tncAdrCommune, global::System.Nullable<global::System.DateTime> Original_tncDureeHeureColDteDosMisAct, global::System.Nullable<global::System.DateTime> Original_tncHeureDebColDteDosMisAct, global::System.Nullable<global::System.DateTime> Original_tncHeureFinColDteDosMisAct, string Original_tncDureeTotCollaboChaine, string Original_tncDureeTotDossierChaine, string Original_tncDureeTotDossierMoisChaine, string Original_tncMois, string Original_tncDescrSemaine, string Original_tncDescrNameJourJJMMAAAA, global::System.Nullable<global::System.DateTime> Original_tncDateDebFrm, global::System.Nullable<global::System.DateTime> Original_tncDateFinFrm, global::System.Nullable<int> Original_tncNoEnregGrp, global::System.Nullable<int> Original_tncNoEnregMic, global::System.Nullable<int> Original_tncNoEnregMis, global::System.Nullable<int> Original_tncNoEnregCoa, global::System.Nullable<int> Original_tncNoEnregPam, global::System.Nullable<short> Original_tncFait, global::System.Nullable<short> Original_tncSaisieTemps) {
            if ((tncNoPoste == null)) {
                throw new global::System.ArgumentNullException("tncNoPoste");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(tncNoPoste));
            }
            if ((tncCodeApplication == null)) {
                throw new global::System.ArgumentNullException("tncCodeApplication");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[1].Value = ((string)(tncCodeApplication));
            }
            this.Adapter.UpdateCommand.Parameters[2].Value = ((int)(tncNoEnreg));
            if ((tncCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(tncCodeMillesime));
            }
            if ((tncCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(tncCodeMission));
            }
            if ((tncCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((string)(tncCodeGroupe));
            }
            if ((tncCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((string)(tncCodeEntite));
            }
            if ((tncCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((string)(tncCodeDossier));
            }
            if ((tncCodeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((string)(tncCodeProduit));
            }
            if ((tncCodeCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((string)(tncCodeCollabo));
            }
            if ((tncNoSemaine.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((int)(tncNoSemaine.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((tncDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((System.DateTime)(tncDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((tncDateOnlyDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((System.DateTime)(tncDateOnlyDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((tncLibMisAct == null)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((string)(tncLibMisAct));
            }
            if ((tncDureeMinutes.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((float)(tncDureeMinutes.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((tncDureeMinutesBudgetees.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((float)(tncDureeMinutesBudgetees.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((tncDureeMinutesEcartBudgAff.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((float)(tncDureeMinutesEcartBudgAff.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((tncDureeHeure.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((System.DateTime)(tncDureeHeure.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((tncDureeHeureBudgetees.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((System.DateTime)(tncDureeHeureBudgetees.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((tncEcartBudgAffHourMinChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((string)(tncEcartBudgAffHourMinChaine));
            }
            if ((tncHeureDebut.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((System.DateTime)(tncHeureDebut.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((tncHeureFin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((System.DateTime)(tncHeureFin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((tncLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((string)(tncLibelleEntite));
            }
            if ((tncLibelleCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((string)(tncLibelleCollabo));
            }
            if ((tncLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((string)(tncLibelleDossier));
            }
            if ((tncLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((string)(tncLibelleGroupe));
            }
            if ((tncLibelleProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((string)(tncLibelleProduit));
            }
            if ((tncLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((string)(tncLibelleMission));
            }
            if ((tncNoEnregAdresses.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((int)(tncNoEnregAdresses.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((tncDosResponsableEntreprise == null)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((string)(tncDosResponsableEntreprise));
            }
            if ((tncDosRaisonSociale == null)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((string)(tncDosRaisonSociale));
            }
            if ((tncDosAdresse1 == null)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((string)(tncDosAdresse1));
            }
            if ((tncDosAdresse2 == null)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((string)(tncDosAdresse2));
            }
            if ((tncDosAdresse3 == null)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((string)(tncDosAdresse3));
            }
            if ((tncDosCodePostal == null)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((string)(tncDosCodePostal));
            }
            if ((tncDosCommune == null)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((string)(tncDosCommune));
            }
            if ((tncDosTelephone == null)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((string)(tncDosTelephone));
            }
            if ((tncAdrAdresse1 == null)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((string)(tncAdrAdresse1));
            }
            if ((tncAdrAdresse2 == null)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((string)(tncAdrAdresse2));
            }
            if ((tncAdrAdresse3 == null)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((string)(tncAdrAdresse3));
            }
            if ((tncAdrCodePostal == null)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((string)(tncAdrCodePostal));
            }
            if ((tncAdrCommune == null)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((string)(tncAdrCommune));
            }
            if ((tncDureeHeureColDteDosMisAct.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((System.DateTime)(tncDureeHeureColDteDosMisAct.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((tncHeureDebColDteDosMisAct.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((System.DateTime)(tncHeureDebColDteDosMisAct.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((tncHeureFinColDteDosMisAct.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((System.DateTime)(tncHeureFinColDteDosMisAct.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((tncDureeTotCollaboChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((string)(tncDureeTotCollaboChaine));
            }
            if ((tncDureeTotDossierChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((string)(tncDureeTotDossierChaine));
            }
            if ((tncDureeTotDossierMoisChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((string)(tncDureeTotDossierMoisChaine));
            }
            if ((tncMois == null)) {
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((string)(tncMois));
            }
            if ((tncDescrSemaine == null)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((string)(tncDescrSemaine));
            }
            if ((tncDescrNameJourJJMMAAAA == null)) {
                this.Adapter.UpdateCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[50].Value = ((string)(tncDescrNameJourJJMMAAAA));
            }
            if ((tncDateDebFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((System.DateTime)(tncDateDebFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            if ((tncDateFinFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((System.DateTime)(tncDateFinFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((tncNoEnregGrp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((int)(tncNoEnregGrp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            if ((tncNoEnregMic.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((int)(tncNoEnregMic.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((tncNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((int)(tncNoEnregMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            if ((tncNoEnregCoa.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[56].Value = ((int)(tncNoEnregCoa.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((tncNoEnregPam.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((int)(tncNoEnregPam.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            if ((tncFait.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((short)(tncFait.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((tncSaisieTemps.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((short)(tncSaisieTemps.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            if ((Original_tncNoPoste == null)) {
                throw new global::System.ArgumentNullException("Original_tncNoPoste");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[60].Value = ((string)(Original_tncNoPoste));
            }
            if ((Original_tncCodeApplication == null)) {
                throw new global::System.ArgumentNullException("Original_tncCodeApplication");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((string)(Original_tncCodeApplication));
            }
            this.Adapter.UpdateCommand.Parameters[62].Value = ((int)(Original_tncNoEnreg));
            if ((Original_tncCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[64].Value = ((string)(Original_tncCodeMillesime));
            }
            if ((Original_tncCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[66].Value = ((string)(Original_tncCodeMission));
            }
            if ((Original_tncCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[68].Value = ((string)(Original_tncCodeGroupe));
            }
            if ((Original_tncCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[70].Value = ((string)(Original_tncCodeEntite));
            }
            if ((Original_tncCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[72].Value = ((string)(Original_tncCodeDossier));
            }
            if ((Original_tncCodeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[74].Value = ((string)(Original_tncCodeProduit));
            }
            if ((Original_tncCodeCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[76].Value = ((string)(Original_tncCodeCollabo));
            }
            if ((Original_tncNoSemaine.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[78].Value = ((int)(Original_tncNoSemaine.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            if ((Original_tncDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[80].Value = ((System.DateTime)(Original_tncDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            if ((Original_tncDateOnlyDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[82].Value = ((System.DateTime)(Original_tncDateOnlyDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            if ((Original_tncLibMisAct == null)) {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[84].Value = ((string)(Original_tncLibMisAct));
            }
            if ((Original_tncDureeMinutes.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[86].Value = ((float)(Original_tncDureeMinutes.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            if ((Original_tncDureeMinutesBudgetees.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[88].Value = ((float)(Original_tncDureeMinutesBudgetees.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            if ((Original_tncDureeMinutesEcartBudgAff.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[90].Value = ((float)(Original_tncDureeMinutesEcartBudgAff.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            if ((Original_tncDureeHeure.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[92].Value = ((System.DateTime)(Original_tncDureeHeure.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[92].Value = global::System.DBNull.Value;
            }
            if ((Original_tncDureeHeureBudgetees.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[94].Value = ((System.DateTime)(Original_tncDureeHeureBudgetees.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[94].Value = global::System.DBNull.Value;
            }
            if ((Original_tncEcartBudgAffHourMinChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[96].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[96].Value = ((string)(Original_tncEcartBudgAffHourMinChaine));
            }
            if ((Original_tncHeureDebut.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[98].Value = ((System.DateTime)(Original_tncHeureDebut.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[98].Value = global::System.DBNull.Value;
            }
            if ((Original_tncHeureFin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[100].Value = ((System.DateTime)(Original_tncHeureFin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[100].Value = global::System.DBNull.Value;
            }
            if ((Original_tncLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[102].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[102].Value = ((string)(Original_tncLibelleEntite));
            }
            if ((Original_tncLibelleCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[104].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[104].Value = ((string)(Original_tncLibelleCollabo));
            }
            if ((Original_tncLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[106].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[106].Value = ((string)(Original_tncLibelleDossier));
            }
            if ((Original_tncLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[108].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[108].Value = ((string)(Original_tncLibelleGroupe));
            }
            if ((Original_tncLibelleProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[110].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[110].Value = ((string)(Original_tncLibelleProduit));
            }
            if ((Original_tncLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[112].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[112].Value = ((string)(Original_tncLibelleMission));
            }
            if ((Original_tncNoEnregAdresses.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[114].Value = ((int)(Original_tncNoEnregAdresses.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[114].Value = global::System.DBNull.Value;
            }
            if ((Original_tncDosResponsableEntreprise == null)) {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[116].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[116].Value = ((string)(Original_tncDosResponsableEntreprise));
            }
            if ((Original_tncDosRaisonSociale == null)) {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[118].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[118].Value = ((string)(Original_tncDosRaisonSociale));
            }
            if ((Original_tncDosAdresse1 == null)) {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[120].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[120].Value = ((string)(Original_tncDosAdresse1));
            }
            if ((Original_tncDosAdresse2 == null)) {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[122].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[122].Value = ((string)(Original_tncDosAdresse2));
            }
            if ((Original_tncDosAdresse3 == null)) {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[124].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[124].Value = ((string)(Original_tncDosAdresse3));
            }
            if ((Original_tncDosCodePostal == null)) {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[126].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[126].Value = ((string)(Original_tncDosCodePostal));
            }
            if ((Original_tncDosCommune == null)) {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[128].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[128].Value = ((string)(Original_tncDosCommune));
            }
            if ((Original_tncDosTelephone == null)) {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[130].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[130].Value = ((string)(Original_tncDosTelephone));
            }
            if ((Original_tncAdrAdresse1 == null)) {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[132].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[132].Value = ((string)(Original_tncAdrAdresse1));
            }
            if ((Original_tncAdrAdresse2 == null)) {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[134].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[134].Value = ((string)(Original_tncAdrAdresse2));
            }
            if ((Original_tncAdrAdresse3 == null)) {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[136].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[136].Value = ((string)(Original_tncAdrAdresse3));
            }
            if ((Original_tncAdrCodePostal == null)) {
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[138].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[138].Value = ((string)(Original_tncAdrCodePostal));
            }
            if ((Original_tncAdrCommune == null)) {
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[140].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[140].Value = ((string)(Original_tncAdrCommune));
            }
            if ((Original_tncDureeHeureColDteDosMisAct.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[142].Value = ((System.DateTime)(Original_tncDureeHeureColDteDosMisAct.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[142].Value = global::System.DBNull.Value;
            }
            if ((Original_tncHeureDebColDteDosMisAct.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[144].Value = ((System.DateTime)(Original_tncHeureDebColDteDosMisAct.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[144].Value = global::System.DBNull.Value;
            }
            if ((Original_tncHeureFinColDteDosMisAct.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[146].Value = ((System.DateTime)(Original_tncHeureFinColDteDosMisAct.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[146].Value = global::System.DBNull.Value;
            }
            if ((Original_tncDureeTotCollaboChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[147].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[148].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[147].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[148].Value = ((string)(Original_tncDureeTotCollaboChaine));
            }
            if ((Original_tncDureeTotDossierChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[149].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[150].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[149].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[150].Value = ((string)(Original_tncDureeTotDossierChaine));
            }
            if ((Original_tncDureeTotDossierMoisChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[151].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[152].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[151].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[152].Value = ((string)(Original_tncDureeTotDossierMoisChaine));
            }
            if ((Original_tncMois == null)) {
                this.Adapter.UpdateCommand.Parameters[153].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[154].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[153].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[154].Value = ((string)(Original_tncMois));
            }
            if ((Original_tncDescrSemaine == null)) {
                this.Adapter.UpdateCommand.Parameters[155].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[156].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[155].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[156].Value = ((string)(Original_tncDescrSemaine));
            }
            if ((Original_tncDescrNameJourJJMMAAAA == null)) {
                this.Adapter.UpdateCommand.Parameters[157].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[158].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[157].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[158].Value = ((string)(Original_tncDescrNameJourJJMMAAAA));
            }
            if ((Original_tncDateDebFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[159].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[160].Value = ((System.DateTime)(Original_tncDateDebFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[159].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[160].Value = global::System.DBNull.Value;
            }
            if ((Original_tncDateFinFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[161].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[162].Value = ((System.DateTime)(Original_tncDateFinFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[161].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[162].Value = global::System.DBNull.Value;
            }
            if ((Original_tncNoEnregGrp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[163].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[164].Value = ((int)(Original_tncNoEnregGrp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[163].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[164].Value = global::System.DBNull.Value;
            }
            if ((Original_tncNoEnregMic.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[165].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[166].Value = ((int)(Original_tncNoEnregMic.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[165].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[166].Value = global::System.DBNull.Value;
            }
            if ((Original_tncNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[167].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[168].Value = ((int)(Original_tncNoEnregMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[167].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[168].Value = global::System.DBNull.Value;
            }
            if ((Original_tncNoEnregCoa.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[169].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[170].Value = ((int)(Original_tncNoEnregCoa.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[169].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[170].Value = global::System.DBNull.Value;
            }
            if ((Original_tncNoEnregPam.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[171].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[172].Value = ((int)(Original_tncNoEnregPam.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[171].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[172].Value = global::System.DBNull.Value;
            }
            if ((Original_tncFait.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[173].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[174].Value = ((short)(Original_tncFait.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[173].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[174].Value = global::System.DBNull.Value;
            }
            if ((Original_tncSaisieTemps.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[175].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[176].Value = ((short)(Original_tncSaisieTemps.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[175].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[176].Value = global::System.DBNull.Value;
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
