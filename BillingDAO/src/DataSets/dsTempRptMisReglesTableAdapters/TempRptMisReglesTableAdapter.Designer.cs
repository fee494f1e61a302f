namespace BillingDAO.DataSets.dsTempRptMisReglesTableAdapters {

    public partial class TempRptMisReglesTableAdapter : global::System.ComponentModel.Component {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string trmNoPoste, int trmNoEnreg, string trmCodeApplication, string trmCodeEntite, string trmCodeGroupe, string trmCodeDossier, string trmCodeMission, string trmCodeMillesime, int? trmNoEnregMission, string trmLibelleEntite, string trmLibelleGroupe, string trmLibelleDossier, string trmLibelleMission, global::System.DateTime? trmDateDebMission, global::System.DateTime? trmDateFinMission, string trmEntGrpDosMisMil, int? trmMisJourFacturation, string trmMisModeValorisation, short? trmMisVerrouillee, short? trmMisCloturee, string trmMisModeReglement, int? trmMisDelaiReglement, int? trmMisDateReglement, short? trmMisLimiterFraisComplAuxFO_AC, float? trmMisTauxTVA, string trmMisResponsableMission, string trmLibelleResponsableMission, string trmMisCollaborateurMission, int? trmMisNoEnregAdr, short? trmMisInclureActiviteDansAdresse, string trmAdrAdresse1, string trmAdrAdresse2, string trmAdrAdresse3, string trmAdrCodePostal, string trmAdrVille, int? trmRegNoEnreg, int? trmRegRegroupement, int? trmRegRang, global::System.DateTime? trmRegMois, string trmRegCategorie, string trmRegCodeStatistique, int? trmRegNumeroOrdre, string trmRegLibelle, float? trmRegPourcentage, float? trmRegMontant, string trmRegCompte, string trmRegCodeSectionAnalytique, string trmRegCodeCommentaire, string trmDosRaisonSociale, string trmDosFormeJuridique, string trmDosAdresse1, string trmDosAdresse2, string trmDosAdresse3, string trmDosCodePostal, string trmDosCommune, string trmDosTelephone, string trmDosFax, string trmDosEmail, string trmDosResponsableEntrepriseDossier, string trmDosResponsableEntreprise, global::System.DateTime? trmDateDebFrm, global::System.DateTime? trmDateFinFrm, string trmDosRaisonSocialeCodeDosssierMillesime, int? trmLfaNoEnreg, int? trmFacNoEnreg, string trmEtatRegle, string trmDosRIBPaye, string trmDosRIBGesCab, string trmDosCompteClient, string trmConditionReglement, global::System.DateTime? trmRegMoisJourFacturation, int? trmNoEnregGrp, int? trmNoEnregMic, int? trmNoEnregMis, int? trmNoEnregCaf) {
            if ((trmNoPoste == null)) {
                throw new global::System.ArgumentNullException("trmNoPoste");
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(trmNoPoste));
            }
            this.Adapter.InsertCommand.Parameters[1].Value = ((int)(trmNoEnreg));
            if ((trmCodeApplication == null)) {
                throw new global::System.ArgumentNullException("trmCodeApplication");
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(trmCodeApplication));
            }
            if ((trmCodeEntite == null)) {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(trmCodeEntite));
            }
            if ((trmCodeGroupe == null)) {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(trmCodeGroupe));
            }
            if ((trmCodeDossier == null)) {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(trmCodeDossier));
            }
            if ((trmCodeMission == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(trmCodeMission));
            }
            if ((trmCodeMillesime == null)) {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(trmCodeMillesime));
            }
            if ((trmNoEnregMission.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[8].Value = ((int)(trmNoEnregMission.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((trmLibelleEntite == null)) {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(trmLibelleEntite));
            }
            if ((trmLibelleGroupe == null)) {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = ((string)(trmLibelleGroupe));
            }
            if ((trmLibelleDossier == null)) {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((string)(trmLibelleDossier));
            }
            if ((trmLibelleMission == null)) {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = ((string)(trmLibelleMission));
            }
            if ((trmDateDebMission.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((System.DateTime)(trmDateDebMission.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((trmDateFinMission.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((System.DateTime)(trmDateFinMission.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((trmEntGrpDosMisMil == null)) {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((string)(trmEntGrpDosMisMil));
            }
            if ((trmMisJourFacturation.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[16].Value = ((int)(trmMisJourFacturation.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((trmMisModeValorisation == null)) {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((string)(trmMisModeValorisation));
            }
            if ((trmMisVerrouillee.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[18].Value = ((short)(trmMisVerrouillee.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((trmMisCloturee.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((short)(trmMisCloturee.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((trmMisModeReglement == null)) {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = ((string)(trmMisModeReglement));
            }
            if ((trmMisDelaiReglement.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[21].Value = ((int)(trmMisDelaiReglement.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((trmMisDateReglement.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((int)(trmMisDateReglement.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((trmMisLimiterFraisComplAuxFO_AC.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[23].Value = ((short)(trmMisLimiterFraisComplAuxFO_AC.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((trmMisTauxTVA.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((float)(trmMisTauxTVA.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((trmMisResponsableMission == null)) {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = ((string)(trmMisResponsableMission));
            }
            if ((trmLibelleResponsableMission == null)) {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = ((string)(trmLibelleResponsableMission));
            }
            if ((trmMisCollaborateurMission == null)) {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = ((string)(trmMisCollaborateurMission));
            }
            if ((trmMisNoEnregAdr.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[28].Value = ((int)(trmMisNoEnregAdr.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((trmMisInclureActiviteDansAdresse.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[29].Value = ((short)(trmMisInclureActiviteDansAdresse.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((trmAdrAdresse1 == null)) {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = ((string)(trmAdrAdresse1));
            }
            if ((trmAdrAdresse2 == null)) {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = ((string)(trmAdrAdresse2));
            }
            if ((trmAdrAdresse3 == null)) {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = ((string)(trmAdrAdresse3));
            }
            if ((trmAdrCodePostal == null)) {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = ((string)(trmAdrCodePostal));
            }
            if ((trmAdrVille == null)) {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = ((string)(trmAdrVille));
            }
            if ((trmRegNoEnreg.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((int)(trmRegNoEnreg.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((trmRegRegroupement.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((int)(trmRegRegroupement.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((trmRegRang.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((int)(trmRegRang.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((trmRegMois.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[38].Value = ((System.DateTime)(trmRegMois.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((trmRegCategorie == null)) {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = ((string)(trmRegCategorie));
            }
            if ((trmRegCodeStatistique == null)) {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = ((string)(trmRegCodeStatistique));
            }
            if ((trmRegNumeroOrdre.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((int)(trmRegNumeroOrdre.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((trmRegLibelle == null)) {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = ((string)(trmRegLibelle));
            }
            if ((trmRegPourcentage.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[43].Value = ((float)(trmRegPourcentage.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((trmRegMontant.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[44].Value = ((float)(trmRegMontant.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((trmRegCompte == null)) {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = ((string)(trmRegCompte));
            }
            if ((trmRegCodeSectionAnalytique == null)) {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = ((string)(trmRegCodeSectionAnalytique));
            }
            if ((trmRegCodeCommentaire == null)) {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = ((string)(trmRegCodeCommentaire));
            }
            if ((trmDosRaisonSociale == null)) {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = ((string)(trmDosRaisonSociale));
            }
            if ((trmDosFormeJuridique == null)) {
                this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[49].Value = ((string)(trmDosFormeJuridique));
            }
            if ((trmDosAdresse1 == null)) {
                this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[50].Value = ((string)(trmDosAdresse1));
            }
            if ((trmDosAdresse2 == null)) {
                this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[51].Value = ((string)(trmDosAdresse2));
            }
            if ((trmDosAdresse3 == null)) {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = ((string)(trmDosAdresse3));
            }
            if ((trmDosCodePostal == null)) {
                this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[53].Value = ((string)(trmDosCodePostal));
            }
            if ((trmDosCommune == null)) {
                this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[54].Value = ((string)(trmDosCommune));
            }
            if ((trmDosTelephone == null)) {
                this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[55].Value = ((string)(trmDosTelephone));
            }
            if ((trmDosFax == null)) {
                this.Adapter.InsertCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[56].Value = ((string)(trmDosFax));
            }
            if ((trmDosEmail == null)) {
                this.Adapter.InsertCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[57].Value = ((string)(trmDosEmail));
            }
            if ((trmDosResponsableEntrepriseDossier == null)) {
                this.Adapter.InsertCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[58].Value = ((string)(trmDosResponsableEntrepriseDossier));
            }
            if ((trmDosResponsableEntreprise == null)) {
                this.Adapter.InsertCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[59].Value = ((string)(trmDosResponsableEntreprise));
            }
            if ((trmDateDebFrm.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[60].Value = ((System.DateTime)(trmDateDebFrm.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((trmDateFinFrm.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[61].Value = ((System.DateTime)(trmDateFinFrm.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            if ((trmDosRaisonSocialeCodeDosssierMillesime == null)) {
                this.Adapter.InsertCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[62].Value = ((string)(trmDosRaisonSocialeCodeDosssierMillesime));
            }
            if ((trmLfaNoEnreg.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[63].Value = ((int)(trmLfaNoEnreg.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            if ((trmFacNoEnreg.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[64].Value = ((int)(trmFacNoEnreg.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((trmEtatRegle == null)) {
                this.Adapter.InsertCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[65].Value = ((string)(trmEtatRegle));
            }
            if ((trmDosRIBPaye == null)) {
                this.Adapter.InsertCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[66].Value = ((string)(trmDosRIBPaye));
            }
            if ((trmDosRIBGesCab == null)) {
                this.Adapter.InsertCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[67].Value = ((string)(trmDosRIBGesCab));
            }
            if ((trmDosCompteClient == null)) {
                this.Adapter.InsertCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[68].Value = ((string)(trmDosCompteClient));
            }
            if ((trmConditionReglement == null)) {
                this.Adapter.InsertCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[69].Value = ((string)(trmConditionReglement));
            }
            if ((trmRegMoisJourFacturation.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[70].Value = ((System.DateTime)(trmRegMoisJourFacturation.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            if ((trmNoEnregGrp.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[71].Value = ((int)(trmNoEnregGrp.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            if ((trmNoEnregMic.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[72].Value = ((int)(trmNoEnregMic.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((trmNoEnregMis.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[73].Value = ((int)(trmNoEnregMis.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            if ((trmNoEnregCaf.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[74].Value = ((int)(trmNoEnregCaf.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[74].Value = global::System.DBNull.Value;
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
