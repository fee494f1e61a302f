namespace BillingDAO.DataSets.dsTempBudgAct01_00TableAdapters {
    public partial class TempBudgAct01TableAdapter : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string tbaNoPoste, int tbaNoEnreg, string tbaCodeApplication, string tbaCodeEntite, string tbaCodeGroupe, string tbaCodeDossier, string tbaCodeMission, string tbaCodeMillesime, string tbaCodeProduit, string tbaTypeProduit, string tbaCodeCollabo, string tbaCodeRespDossier, string tbaCodeExpComptSign, string tbaCodePeriodicite, global::System.Nullable<int> tbaNoEnregMbu, global::System.Nullable<int> tbaNoEnregBua, global::System.Nullable<int> tbaNoEnregTag, global::System.Nullable<int> tbaNoEnregMis, global::System.Nullable<int> tbaNoEnregPam, global::System.Nullable<int> tbaNoEnregAnp, global::System.Nullable<int> tbaNoEnregBag, global::System.Nullable<int> tbaNoEnregTac, global::System.Nullable<int> tbaNoEnregPrd, global::System.Nullable<global::System.Guid> tbaRefGuidMbu, global::System.Nullable<global::System.Guid> tbaRefGuidBua, global::System.Nullable<global::System.Guid> tbaRefGuidTag, global::System.Nullable<global::System.Guid> tbaRefGuidMis, global::System.Nullable<global::System.Guid> tbaRefGuidPam, global::System.Nullable<global::System.Guid> tbaRefGuidAnp, global::System.Nullable<global::System.Guid> tbaRefGuidBag, global::System.Nullable<global::System.Guid> tbaRefGuidTac, global::System.Nullable<global::System.Guid> tbaRefGuidPrd, global::System.Nullable<short> tbaMbuPeriodicitePonctuelle, global::System.Nullable<short> tbaMbuPeriodiciteHebdomadaire, global::System.Nullable<short> tbaMbuPeriodiciteMensuelle, global::System.Nullable<short> tbaMbuPeriodiciteTrimestrielle, global::System.Nullable<short> tbaMbuPeriodiciteSemestrielle, global::System.Nullable<short> tbaMbuPeriodiciteAnnuelle, global::System.Nullable<short> tbaMbuPeriodiciteDefinieAutomatiquement, string tbaLibellePeriodicite, string tbaLibelleMission, string tbaLibelleEntite, string tbaLibelleGroupe, string tbaLibelleDossier, string tbaLibelleProduit, string tbaLibelleCollabo, string tbaLibelleRespDossier, string tbaLibelleExpComptSign, string tbaLibelleMissionMillesime, string tbaAnpLibelle, global::System.Nullable<global::System.DateTime> tbaDateDebFrm, global::System.Nullable<global::System.DateTime> tbaDateFinFrm, global::System.Nullable<global::System.DateTime> tbaDateDebBua, global::System.Nullable<global::System.DateTime> tbaDateFinBua, global::System.Nullable<float> tbaNbreMinutesBua, global::System.Nullable<float> tbaDureeMinutesTotal, global::System.Nullable<float> tbaHeureDecimaleTotal, global::System.Nullable<int> tbaQuantiemeBua, string tbcDureeMinutesBuaCh, global::System.Nullable<int> tbaNoPeriode, string tbaOrigData, global::System.Nullable<short> tbaDateDecaleeWithCongesPayes, global::System.Nullable<short> tbaActiviteNonFacturable, global::System.Nullable<short> tbaActiviteNonPrevue, global::System.Nullable<global::System.DateTime> tbaDateDebBuaCalc, global::System.Nullable<global::System.DateTime> tbaDateFinBuaCalc, global::System.Nullable<global::System.DateTime> tbaDateProdFact, global::System.Nullable<global::System.DateTime> tbaDatePourCumul, global::System.Nullable<float> tbaPrixVenteTotalProBua, global::System.Nullable<float> tbaMontantFacture, global::System.Nullable<float> tbaPrixRevientTotalProBua, global::System.Nullable<float> tbaPrixVenteUnitaireProBua, global::System.Nullable<float> tbaPrixRevientUnitaireProBua, global::System.Nullable<int> tbaNbreMinutesTag, global::System.Nullable<short> tbaTagFait, global::System.Nullable<short> tbaTagSaisieTemps, global::System.Nullable<int> tbaNbreMinutesTac, global::System.Nullable<short> tbaTacFait, global::System.Nullable<short> tbaTacSaisieTemps, global::System.Nullable<global::System.DateTime> tbaPamDate, string tbaPamCodeCollabo, string tbaPamLibelleCollabo, global::System.Nullable<short> tbaActiviteReporteeSurLeMoisDossier, global::System.Nullable<short> tbaActiviteReporteeSurLeMoisMission, global::System.Nullable<int> tbaCouleurProduit, string tbaTypeGestionBudgetMission, global::System.Nullable<short> tbaAnpFait, global::System.Nullable<short> tbaAnpSaisieTemps, global::System.Nullable<short> tbaAnpNonVisible, string Original_tbaNoPoste, int Original_tbaNoEnreg, string Original_tbaCodeApplication, string Original_tbaCodeEntite, string Original_tbaCodeGroupe, string Original_tbaCodeDossier, string Original_tbaCodeMission, string Original_tbaCodeMillesime, string Original_tbaCodeProduit, string Original_tbaTypeProduit, string Original_tbaCodeCollabo, string Original_tbaCodeRespDossier, string Original_tbaCodeExpComptSign, string Original_tbaCodePeriodicite, global::System.Nullable<int> Original_tbaNoEnregMbu, global::System.Nullable<int> Original_tbaNoEnregBua, global::System.Nullable<int> Original_tbaNoEnregTag, global::System.Nullable<int> Original_tbaNoEnregMis, global::System.Nullable<int> Original_tbaNoEnregPam, global::System.Nullable<int> Original_tbaNoEnregAnp, global::System.Nullable<int> Original_tbaNoEnregBag, global::System.Nullable<int> Original_tbaNoEnregTac, global::System.Nullable<int> Original_tbaNoEnregPrd, global::System.Nullable<global::System.Guid> Original_tbaRefGuidMbu, global::System.Nullable<global::System.Guid> Original_tbaRefGuidBua, global::System.Nullable<global::System.Guid> Original_tbaRefGuidTag, global::System.Nullable<global::System.Guid> Original_tbaRefGuidMis, global::System.Nullable<global::System.Guid> Original_tbaRefGuidPam, global::System.Nullable<global::System.Guid> Original_tbaRefGuidAnp, global::System.Nullable<global::System.Guid> Original_tbaRefGuidBag, global::System.Nullable<global::System.Guid> Original_tbaRefGuidTac, global::System.Nullable<global::System.Guid> Original_tbaRefGuidPrd, global::System.Nullable<short> Original_tbaMbuPeriodicitePonctuelle, global::System.Nullable<short> Original_tbaMbuPeriodiciteHebdomadaire, global::System.Nullable<short> Original_tbaMbuPeriodiciteMensuelle, global::System.Nullable<short> Original_tbaMbuPeriodiciteTrimestrielle, global::System.Nullable<short> Original_tbaMbuPeriodiciteSemestrielle, global::System.Nullable<short> Original_tbaMbuPeriodiciteAnnuelle, global::System.Nullable<short> Original_tbaMbuPeriodiciteDefinieAutomatiquement, string Original_tbaLibellePeriodicite, string Original_tbaLibelleMission, string Original_tbaLibelleEntite, string Original_tbaLibelleGroupe, string Original_tbaLibelleDossier, string Original_tbaLibelleProduit, string Original_tbaLibelleCollabo, string Original_tbaLibelleRespDossier, string Original_tbaLibelleExpComptSign, string Original_tbaLibelleMissionMillesime, string Original_tbaAnpLibelle, global::System.Nullable<global::System.DateTime> Original_tbaDateDebFrm, global::System.Nullable<global::System.DateTime> Original_tbaDateFinFrm, global::System.Nullable<global::System.DateTime> Original_tbaDateDebBua, global::System.Nullable<global::System.DateTime> Original_tbaDateFinBua, global::System.Nullable<float> Original_tbaNbreMinutesBua, global::System.Nullable<float> Original_tbaDureeMinutesTotal, global::System.Nullable<float> Original_tbaHeureDecimaleTotal, global::System.Nullable<int> Original_tbaQuantiemeBua, string Original_tbcDureeMinutesBuaCh, global::System.Nullable<int> Original_tbaNoPeriode, string Original_tbaOrigData, global::System.Nullable<short> Original_tbaDateDecaleeWithCongesPayes, global::System.Nullable<short> Original_tbaActiviteNonFacturable, global::System.Nullable<short> Original_tbaActiviteNonPrevue, global::System.Nullable<global::System.DateTime> Original_tbaDateDebBuaCalc, global::System.Nullable<global::System.DateTime> Original_tbaDateFinBuaCalc, global::System.Nullable<global::System.DateTime> Original_tbaDateProdFact, global::System.Nullable<global::System.DateTime> Original_tbaDatePourCumul, global::System.Nullable<float> Original_tbaPrixVenteTotalProBua, global::System.Nullable<float> Original_tbaMontantFacture, global::System.Nullable<float> Original_tbaPrixRevientTotalProBua, global::System.Nullable<float> Original_tbaPrixVenteUnitaireProBua, global::System.Nullable<float> Original_tbaPrixRevientUnitaireProBua, global::System.Nullable<int> Original_tbaNbreMinutesTag, global::System.Nullable<short> Original_tbaTagFait, global::System.Nullable<short> Original_tbaTagSaisieTemps, global::System.Nullable<int> Original_tbaNbreMinutesTac, global::System.Nullable<short> Original_tbaTacFait, global::System.Nullable<short> Original_tbaTacSaisieTemps, global::System.Nullable<global::System.DateTime> Original_tbaPamDate, string Original_tbaPamCodeCollabo, string Original_tbaPamLibelleCollabo, global::System.Nullable<short> Original_tbaActiviteReporteeSurLeMoisDossier, global::System.Nullable<short> Original_tbaActiviteReporteeSurLeMoisMission, global::System.Nullable<int> Original_tbaCouleurProduit, string Original_tbaTypeGestionBudgetMission, global::System.Nullable<short> Original_tbaAnpFait, global::System.Nullable<short> Original_tbaAnpSaisieTemps, global::System.Nullable<short> Original_tbaAnpNonVisible) {
            if ((tbaNoPoste == null)) {
                throw new global::System.ArgumentNullException("tbaNoPoste");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(tbaNoPoste));
            }
            this.Adapter.UpdateCommand.Parameters[1].Value = ((int)(tbaNoEnreg));
            if ((tbaCodeApplication == null)) {
                throw new global::System.ArgumentNullException("tbaCodeApplication");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(tbaCodeApplication));
            }
            if ((tbaCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(tbaCodeEntite));
            }
            if ((tbaCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(tbaCodeGroupe));
            }
            if ((tbaCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((string)(tbaCodeDossier));
            }
            if ((tbaCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((string)(tbaCodeMission));
            }
            if ((tbaCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((string)(tbaCodeMillesime));
            }
            if ((tbaCodeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((string)(tbaCodeProduit));
            }
            if ((tbaTypeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((string)(tbaTypeProduit));
            }
            if ((tbaCodeCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((string)(tbaCodeCollabo));
            }
            if ((tbaCodeRespDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((string)(tbaCodeRespDossier));
            }
            if ((tbaCodeExpComptSign == null)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((string)(tbaCodeExpComptSign));
            }
            if ((tbaCodePeriodicite == null)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((string)(tbaCodePeriodicite));
            }
            if ((tbaNoEnregMbu.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((int)(tbaNoEnregMbu.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((tbaNoEnregBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((int)(tbaNoEnregBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((tbaNoEnregTag.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((int)(tbaNoEnregTag.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((tbaNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((int)(tbaNoEnregMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((tbaNoEnregPam.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((int)(tbaNoEnregPam.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((tbaNoEnregAnp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((int)(tbaNoEnregAnp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((tbaNoEnregBag.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((int)(tbaNoEnregBag.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((tbaNoEnregTac.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((int)(tbaNoEnregTac.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((tbaNoEnregPrd.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((int)(tbaNoEnregPrd.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((tbaRefGuidMbu.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((System.Guid)(tbaRefGuidMbu.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((tbaRefGuidBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((System.Guid)(tbaRefGuidBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((tbaRefGuidTag.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((System.Guid)(tbaRefGuidTag.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((tbaRefGuidMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((System.Guid)(tbaRefGuidMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((tbaRefGuidPam.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((System.Guid)(tbaRefGuidPam.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((tbaRefGuidAnp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((System.Guid)(tbaRefGuidAnp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((tbaRefGuidBag.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((System.Guid)(tbaRefGuidBag.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((tbaRefGuidTac.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((System.Guid)(tbaRefGuidTac.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((tbaRefGuidPrd.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((System.Guid)(tbaRefGuidPrd.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((tbaMbuPeriodicitePonctuelle.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((short)(tbaMbuPeriodicitePonctuelle.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((tbaMbuPeriodiciteHebdomadaire.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((short)(tbaMbuPeriodiciteHebdomadaire.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((tbaMbuPeriodiciteMensuelle.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((short)(tbaMbuPeriodiciteMensuelle.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((tbaMbuPeriodiciteTrimestrielle.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((short)(tbaMbuPeriodiciteTrimestrielle.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((tbaMbuPeriodiciteSemestrielle.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((short)(tbaMbuPeriodiciteSemestrielle.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((tbaMbuPeriodiciteAnnuelle.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((short)(tbaMbuPeriodiciteAnnuelle.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((tbaMbuPeriodiciteDefinieAutomatiquement.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((short)(tbaMbuPeriodiciteDefinieAutomatiquement.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((tbaLibellePeriodicite == null)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((string)(tbaLibellePeriodicite));
            }
            if ((tbaLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((string)(tbaLibelleMission));
            }
            if ((tbaLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((string)(tbaLibelleEntite));
            }
            if ((tbaLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((string)(tbaLibelleGroupe));
            }
            if ((tbaLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((string)(tbaLibelleDossier));
            }
            if ((tbaLibelleProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((string)(tbaLibelleProduit));
            }
            if ((tbaLibelleCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((string)(tbaLibelleCollabo));
            }
            if ((tbaLibelleRespDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((string)(tbaLibelleRespDossier));
            }
            if ((tbaLibelleExpComptSign == null)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((string)(tbaLibelleExpComptSign));
            }
            if ((tbaLibelleMissionMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((string)(tbaLibelleMissionMillesime));
            }
            if ((tbaAnpLibelle == null)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((string)(tbaAnpLibelle));
            }
            if ((tbaDateDebFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[50].Value = ((System.DateTime)(tbaDateDebFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((tbaDateFinFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((System.DateTime)(tbaDateFinFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            if ((tbaDateDebBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((System.DateTime)(tbaDateDebBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((tbaDateFinBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((System.DateTime)(tbaDateFinBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            if ((tbaNbreMinutesBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((float)(tbaNbreMinutesBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((tbaDureeMinutesTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((float)(tbaDureeMinutesTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            if ((tbaHeureDecimaleTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[56].Value = ((float)(tbaHeureDecimaleTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((tbaQuantiemeBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((int)(tbaQuantiemeBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            if ((tbcDureeMinutesBuaCh == null)) {
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((string)(tbcDureeMinutesBuaCh));
            }
            if ((tbaNoPeriode.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((int)(tbaNoPeriode.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            if ((tbaOrigData == null)) {
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[60].Value = ((string)(tbaOrigData));
            }
            if ((tbaDateDecaleeWithCongesPayes.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((short)(tbaDateDecaleeWithCongesPayes.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            if ((tbaActiviteNonFacturable.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((short)(tbaActiviteNonFacturable.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            if ((tbaActiviteNonPrevue.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((short)(tbaActiviteNonPrevue.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            if ((tbaDateDebBuaCalc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[64].Value = ((System.DateTime)(tbaDateDebBuaCalc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((tbaDateFinBuaCalc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((System.DateTime)(tbaDateFinBuaCalc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((tbaDateProdFact.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[66].Value = ((System.DateTime)(tbaDateProdFact.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((tbaDatePourCumul.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((System.DateTime)(tbaDatePourCumul.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            if ((tbaPrixVenteTotalProBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((float)(tbaPrixVenteTotalProBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            if ((tbaMontantFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((float)(tbaMontantFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            if ((tbaPrixRevientTotalProBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[70].Value = ((float)(tbaPrixRevientTotalProBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            if ((tbaPrixVenteUnitaireProBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((float)(tbaPrixVenteUnitaireProBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            if ((tbaPrixRevientUnitaireProBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[72].Value = ((float)(tbaPrixRevientUnitaireProBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((tbaNbreMinutesTag.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((int)(tbaNbreMinutesTag.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            if ((tbaTagFait.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[74].Value = ((short)(tbaTagFait.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            if ((tbaTagSaisieTemps.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((short)(tbaTagSaisieTemps.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            if ((tbaNbreMinutesTac.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[76].Value = ((int)(tbaNbreMinutesTac.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            if ((tbaTacFait.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((short)(tbaTacFait.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            if ((tbaTacSaisieTemps.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[78].Value = ((short)(tbaTacSaisieTemps.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            if ((tbaPamDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((System.DateTime)(tbaPamDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            if ((tbaPamCodeCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((string)(tbaPamCodeCollabo));
            }
            if ((tbaPamLibelleCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((string)(tbaPamLibelleCollabo));
            }
            if ((tbaActiviteReporteeSurLeMoisDossier.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((short)(tbaActiviteReporteeSurLeMoisDossier.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            if ((tbaActiviteReporteeSurLeMoisMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((short)(tbaActiviteReporteeSurLeMoisMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            if ((tbaCouleurProduit.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((int)(tbaCouleurProduit.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            if ((tbaTypeGestionBudgetMission == null)) {
                this.Adapter.UpdateCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((string)(tbaTypeGestionBudgetMission));
            }
            if ((tbaAnpFait.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((short)(tbaAnpFait.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            if ((tbaAnpSaisieTemps.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((short)(tbaAnpSaisieTemps.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            if ((tbaAnpNonVisible.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((short)(tbaAnpNonVisible.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaNoPoste == null)) {
                throw new global::System.ArgumentNullException("Original_tbaNoPoste");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((string)(Original_tbaNoPoste));
            }
            this.Adapter.UpdateCommand.Parameters[90].Value = ((int)(Original_tbaNoEnreg));
            if ((Original_tbaCodeApplication == null)) {
                throw new global::System.ArgumentNullException("Original_tbaCodeApplication");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((string)(Original_tbaCodeApplication));
            }
            if ((Original_tbaCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[93].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[93].Value = ((string)(Original_tbaCodeEntite));
            }
            if ((Original_tbaCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[95].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[95].Value = ((string)(Original_tbaCodeGroupe));
            }
            if ((Original_tbaCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[97].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[97].Value = ((string)(Original_tbaCodeDossier));
            }
            if ((Original_tbaCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[99].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[99].Value = ((string)(Original_tbaCodeMission));
            }
            if ((Original_tbaCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[101].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[101].Value = ((string)(Original_tbaCodeMillesime));
            }
            if ((Original_tbaCodeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[103].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[103].Value = ((string)(Original_tbaCodeProduit));
            }
            if ((Original_tbaTypeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[105].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[105].Value = ((string)(Original_tbaTypeProduit));
            }
            if ((Original_tbaCodeCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[107].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[107].Value = ((string)(Original_tbaCodeCollabo));
            }
            if ((Original_tbaCodeRespDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[109].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[109].Value = ((string)(Original_tbaCodeRespDossier));
            }
            if ((Original_tbaCodeExpComptSign == null)) {
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[111].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[111].Value = ((string)(Original_tbaCodeExpComptSign));
            }
            if ((Original_tbaCodePeriodicite == null)) {
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[113].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[113].Value = ((string)(Original_tbaCodePeriodicite));
            }
            if ((Original_tbaNoEnregMbu.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[115].Value = ((int)(Original_tbaNoEnregMbu.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[115].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaNoEnregBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[117].Value = ((int)(Original_tbaNoEnregBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[117].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaNoEnregTag.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[119].Value = ((int)(Original_tbaNoEnregTag.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[119].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[121].Value = ((int)(Original_tbaNoEnregMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[121].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaNoEnregPam.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[123].Value = ((int)(Original_tbaNoEnregPam.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[123].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaNoEnregAnp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[125].Value = ((int)(Original_tbaNoEnregAnp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[125].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaNoEnregBag.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[127].Value = ((int)(Original_tbaNoEnregBag.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[127].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaNoEnregTac.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[129].Value = ((int)(Original_tbaNoEnregTac.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[129].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaNoEnregPrd.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[131].Value = ((int)(Original_tbaNoEnregPrd.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[131].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaRefGuidMbu.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[133].Value = ((System.Guid)(Original_tbaRefGuidMbu.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[133].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaRefGuidBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[135].Value = ((System.Guid)(Original_tbaRefGuidBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[135].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaRefGuidTag.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[137].Value = ((System.Guid)(Original_tbaRefGuidTag.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[137].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaRefGuidMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[139].Value = ((System.Guid)(Original_tbaRefGuidMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[139].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaRefGuidPam.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[141].Value = ((System.Guid)(Original_tbaRefGuidPam.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[141].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaRefGuidAnp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[143].Value = ((System.Guid)(Original_tbaRefGuidAnp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[143].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaRefGuidBag.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[145].Value = ((System.Guid)(Original_tbaRefGuidBag.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[145].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaRefGuidTac.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[147].Value = ((System.Guid)(Original_tbaRefGuidTac.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[147].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaRefGuidPrd.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[149].Value = ((System.Guid)(Original_tbaRefGuidPrd.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[149].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaMbuPeriodicitePonctuelle.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[151].Value = ((short)(Original_tbaMbuPeriodicitePonctuelle.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[151].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaMbuPeriodiciteHebdomadaire.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[152].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[153].Value = ((short)(Original_tbaMbuPeriodiciteHebdomadaire.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[152].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[153].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaMbuPeriodiciteMensuelle.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[154].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[155].Value = ((short)(Original_tbaMbuPeriodiciteMensuelle.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[154].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[155].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaMbuPeriodiciteTrimestrielle.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[156].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[157].Value = ((short)(Original_tbaMbuPeriodiciteTrimestrielle.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[156].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[157].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaMbuPeriodiciteSemestrielle.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[158].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[159].Value = ((short)(Original_tbaMbuPeriodiciteSemestrielle.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[158].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[159].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaMbuPeriodiciteAnnuelle.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[160].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[161].Value = ((short)(Original_tbaMbuPeriodiciteAnnuelle.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[160].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[161].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaMbuPeriodiciteDefinieAutomatiquement.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[162].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[163].Value = ((short)(Original_tbaMbuPeriodiciteDefinieAutomatiquement.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[162].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[163].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaLibellePeriodicite == null)) {
                this.Adapter.UpdateCommand.Parameters[164].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[165].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[164].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[165].Value = ((string)(Original_tbaLibellePeriodicite));
            }
            if ((Original_tbaLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[166].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[167].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[166].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[167].Value = ((string)(Original_tbaLibelleMission));
            }
            if ((Original_tbaLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[168].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[169].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[168].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[169].Value = ((string)(Original_tbaLibelleEntite));
            }
            if ((Original_tbaLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[170].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[171].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[170].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[171].Value = ((string)(Original_tbaLibelleGroupe));
            }
            if ((Original_tbaLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[172].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[173].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[172].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[173].Value = ((string)(Original_tbaLibelleDossier));
            }
            if ((Original_tbaLibelleProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[174].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[175].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[174].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[175].Value = ((string)(Original_tbaLibelleProduit));
            }
            if ((Original_tbaLibelleCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[176].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[177].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[176].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[177].Value = ((string)(Original_tbaLibelleCollabo));
            }
            if ((Original_tbaLibelleRespDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[178].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[179].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[178].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[179].Value = ((string)(Original_tbaLibelleRespDossier));
            }
            if ((Original_tbaLibelleExpComptSign == null)) {
                this.Adapter.UpdateCommand.Parameters[180].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[181].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[180].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[181].Value = ((string)(Original_tbaLibelleExpComptSign));
            }
            if ((Original_tbaLibelleMissionMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[182].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[183].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[182].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[183].Value = ((string)(Original_tbaLibelleMissionMillesime));
            }
            if ((Original_tbaAnpLibelle == null)) {
                this.Adapter.UpdateCommand.Parameters[184].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[185].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[184].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[185].Value = ((string)(Original_tbaAnpLibelle));
            }
            if ((Original_tbaDateDebFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[186].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[187].Value = ((System.DateTime)(Original_tbaDateDebFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[186].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[187].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaDateFinFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[188].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[189].Value = ((System.DateTime)(Original_tbaDateFinFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[188].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[189].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaDateDebBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[190].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[191].Value = ((System.DateTime)(Original_tbaDateDebBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[190].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[191].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaDateFinBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[192].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[193].Value = ((System.DateTime)(Original_tbaDateFinBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[192].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[193].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaNbreMinutesBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[194].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[195].Value = ((float)(Original_tbaNbreMinutesBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[194].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[195].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaDureeMinutesTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[196].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[197].Value = ((float)(Original_tbaDureeMinutesTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[196].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[197].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaHeureDecimaleTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[198].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[199].Value = ((float)(Original_tbaHeureDecimaleTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[198].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[199].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaQuantiemeBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[200].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[201].Value = ((int)(Original_tbaQuantiemeBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[200].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[201].Value = global::System.DBNull.Value;
            }
            if ((Original_tbcDureeMinutesBuaCh == null)) {
                this.Adapter.UpdateCommand.Parameters[202].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[203].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[202].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[203].Value = ((string)(Original_tbcDureeMinutesBuaCh));
            }
            if ((Original_tbaNoPeriode.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[204].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[205].Value = ((int)(Original_tbaNoPeriode.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[204].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[205].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaOrigData == null)) {
                this.Adapter.UpdateCommand.Parameters[206].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[207].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[206].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[207].Value = ((string)(Original_tbaOrigData));
            }
            if ((Original_tbaDateDecaleeWithCongesPayes.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[208].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[209].Value = ((short)(Original_tbaDateDecaleeWithCongesPayes.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[208].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[209].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaActiviteNonFacturable.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[210].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[211].Value = ((short)(Original_tbaActiviteNonFacturable.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[210].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[211].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaActiviteNonPrevue.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[212].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[213].Value = ((short)(Original_tbaActiviteNonPrevue.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[212].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[213].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaDateDebBuaCalc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[214].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[215].Value = ((System.DateTime)(Original_tbaDateDebBuaCalc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[214].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[215].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaDateFinBuaCalc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[216].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[217].Value = ((System.DateTime)(Original_tbaDateFinBuaCalc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[216].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[217].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaDateProdFact.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[218].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[219].Value = ((System.DateTime)(Original_tbaDateProdFact.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[218].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[219].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaDatePourCumul.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[220].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[221].Value = ((System.DateTime)(Original_tbaDatePourCumul.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[220].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[221].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaPrixVenteTotalProBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[222].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[223].Value = ((float)(Original_tbaPrixVenteTotalProBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[222].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[223].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaMontantFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[224].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[225].Value = ((float)(Original_tbaMontantFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[224].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[225].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaPrixRevientTotalProBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[226].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[227].Value = ((float)(Original_tbaPrixRevientTotalProBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[226].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[227].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaPrixVenteUnitaireProBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[228].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[229].Value = ((float)(Original_tbaPrixVenteUnitaireProBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[228].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[229].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaPrixRevientUnitaireProBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[230].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[231].Value = ((float)(Original_tbaPrixRevientUnitaireProBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[230].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[231].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaNbreMinutesTag.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[232].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[233].Value = ((int)(Original_tbaNbreMinutesTag.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[232].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[233].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaTagFait.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[234].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[235].Value = ((short)(Original_tbaTagFait.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[234].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[235].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaTagSaisieTemps.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[236].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[237].Value = ((short)(Original_tbaTagSaisieTemps.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[236].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[237].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaNbreMinutesTac.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[238].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[239].Value = ((int)(Original_tbaNbreMinutesTac.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[238].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[239].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaTacFait.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[240].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[241].Value = ((short)(Original_tbaTacFait.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[240].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[241].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaTacSaisieTemps.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[242].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[243].Value = ((short)(Original_tbaTacSaisieTemps.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[242].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[243].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaPamDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[244].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[245].Value = ((System.DateTime)(Original_tbaPamDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[244].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[245].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaPamCodeCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[246].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[247].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[246].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[247].Value = ((string)(Original_tbaPamCodeCollabo));
            }
            if ((Original_tbaPamLibelleCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[248].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[249].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[248].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[249].Value = ((string)(Original_tbaPamLibelleCollabo));
            }
            if ((Original_tbaActiviteReporteeSurLeMoisDossier.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[250].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[251].Value = ((short)(Original_tbaActiviteReporteeSurLeMoisDossier.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[250].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[251].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaActiviteReporteeSurLeMoisMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[252].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[253].Value = ((short)(Original_tbaActiviteReporteeSurLeMoisMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[252].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[253].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaCouleurProduit.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[254].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[255].Value = ((int)(Original_tbaCouleurProduit.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[254].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[255].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaTypeGestionBudgetMission == null)) {
                this.Adapter.UpdateCommand.Parameters[256].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[257].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[256].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[257].Value = ((string)(Original_tbaTypeGestionBudgetMission));
            }
            if ((Original_tbaAnpFait.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[258].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[259].Value = ((short)(Original_tbaAnpFait.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[258].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[259].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaAnpSaisieTemps.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[260].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[261].Value = ((short)(Original_tbaAnpSaisieTemps.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[260].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[261].Value = global::System.DBNull.Value;
            }
            if ((Original_tbaAnpNonVisible.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[262].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[263].Value = ((short)(Original_tbaAnpNonVisible.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[262].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[263].Value = global::System.DBNull.Value;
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
