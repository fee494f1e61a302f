namespace BillingDAO.DataSets.dsTempRptMisReglesTableAdapters {
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class TempRptMisReglesTableAdapter : global::System.ComponentModel.Component {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string trmNoPoste, int trmNoEnreg, string trmCodeApplication, string trmCodeEntite, string trmCodeGroupe, string trmCodeDossier, string trmCodeMission, string trmCodeMillesime, System.Nullable<int> trmNoEnregMission, string trmLibelleEntite, string trmLibelleGroupe, string trmLibelleDossier, string trmLibelleMission, System.Nullable<System.DateTime> trmDateDebMission, System.Nullable<System.DateTime> trmDateFinMission, string trmEntGrpDosMisMil, System.Nullable<int> trmMisJourFacturation, string trmMisModeValorisation, System.Nullable<short> trmMisVerrouillee, System.Nullable<short> trmMisCloturee, string trmMisModeReglement, System.Nullable<int> trmMisDelaiReglement, System.Nullable<int> trmMisDateReglement, System.Nullable<short> trmMisLimiterFraisComplAuxFO_AC, System.Nullable<float> trmMisTauxTVA, string trmMisResponsableMission, string trmLibelleResponsableMission, string trmMisCollaborateurMission, System.Nullable<int> trmMisNoEnregAdr, System.Nullable<short> trmMisInclureActiviteDansAdresse, string trmAdrAdresse1, string trmAdrAdresse2, string trmAdrAdresse3, string trmAdrCodePostal, string trmAdrVille, System.Nullable<int> trmRegNoEnreg, System.Nullable<int> trmRegRegroupement, System.Nullable<int> trmRegRang, System.Nullable<System.DateTime> trmRegMois, string trmRegCategorie, string trmRegCodeStatistique, System.Nullable<int> trmRegNumeroOrdre, string trmRegLibelle, System.Nullable<float> trmRegPourcentage, System.Nullable<float> trmRegMontant, string trmRegCompte, string trmRegCodeSectionAnalytique, string trmRegCodeCommentaire, string trmDosRaisonSociale, string trmDosFormeJuridique, string trmDosAdresse1, string trmDosAdresse2, string trmDosAdresse3, string trmDosCodePostal, string trmDosCommune, string trmDosTelephone, string trmDosFax, string trmDosEmail, string trmDosResponsableEntrepriseDossier, string trmDosResponsableEntreprise, System.Nullable<System.DateTime> trmDateDebFrm, System.Nullable<System.DateTime> trmDateFinFrm, string trmDosRaisonSocialeCodeDosssierMillesime, System.Nullable<int> trmLfaNoEnreg, System.Nullable<int> trmFacNoEnreg, string trmEtatRegle, string trmDosRIBPaye, string trmDosRIBGesCab, string trmDosCompteClient, string trmConditionReglement, System.Nullable<System.DateTime> trmRegMoisJourFacturation, System.Nullable<int> trmNoEnregGrp, System.Nullable<int> trmNoEnregMic, System.Nullable<int> trmNoEnregMis, System.Nullable<int> trmNoEnregCaf, string Original_trmNoPoste, int Original_trmNoEnreg, string Original_trmCodeApplication, string Original_trmCodeEntite, string Original_trmCodeGroupe, string Original_trmCodeDossier, string Original_trmCodeMission, string Original_trmCodeMillesime, System.Nullable<int> Original_trmNoEnregMission, string Original_trmLibelleEntite, string Original_trmLibelleGroupe, string Original_trmLibelleDossier, string Original_trmLibelleMission, System.Nullable<System.DateTime> Original_trmDateDebMission, System.Nullable<System.DateTime> Original_trmDateFinMission, string Original_trmEntGrpDosMisMil, System.Nullable<int> Original_trmMisJourFacturation, string Original_trmMisModeValorisation, System.Nullable<short> Original_trmMisVerrouillee, System.Nullable<short> Original_trmMisCloturee, string Original_trmMisModeReglement, System.Nullable<int> Original_trmMisDelaiReglement, System.Nullable<int> Original_trmMisDateReglement, System.Nullable<short> Original_trmMisLimiterFraisComplAuxFO_AC, System.Nullable<float> Original_trmMisTauxTVA, string Original_trmMisResponsableMission, string Original_trmLibelleResponsableMission, string Original_trmMisCollaborateurMission, System.Nullable<int> Original_trmMisNoEnregAdr, System.Nullable<short> Original_trmMisInclureActiviteDansAdresse, string Original_trmAdrAdresse1, string Original_trmAdrAdresse2, string Original_trmAdrAdresse3, string Original_trmAdrCodePostal, string Original_trmAdrVille, System.Nullable<int> Original_trmRegNoEnreg, System.Nullable<int> Original_trmRegRegroupement, System.Nullable<int> Original_trmRegRang, System.Nullable<System.DateTime> Original_trmRegMois, string Original_trmRegCategorie, string Original_trmRegCodeStatistique, System.Nullable<int> Original_trmRegNumeroOrdre, string Original_trmRegLibelle, System.Nullable<float> Original_trmRegPourcentage, System.Nullable<float> Original_trmRegMontant, string Original_trmRegCompte, string Original_trmRegCodeSectionAnalytique, string Original_trmRegCodeCommentaire, string Original_trmDosRaisonSociale, string Original_trmDosFormeJuridique, string Original_trmDosAdresse1, string Original_trmDosAdresse2, string Original_trmDosAdresse3, string Original_trmDosCodePostal, string Original_trmDosCommune, string Original_trmDosTelephone, string Original_trmDosFax, string Original_trmDosEmail, string Original_trmDosResponsableEntrepriseDossier, string Original_trmDosResponsableEntreprise, System.Nullable<System.DateTime> Original_trmDateDebFrm, System.Nullable<System.DateTime> Original_trmDateFinFrm, string Original_trmDosRaisonSocialeCodeDosssierMillesime, System.Nullable<int> Original_trmLfaNoEnreg, System.Nullable<int> Original_trmFacNoEnreg, string Original_trmEtatRegle, string Original_trmDosRIBPaye, string Original_trmDosRIBGesCab, string Original_trmDosCompteClient, string Original_trmConditionReglement, System.Nullable<System.DateTime> Original_trmRegMoisJourFacturation, System.Nullable<int> Original_trmNoEnregGrp, System.Nullable<int> Original_trmNoEnregMic, System.Nullable<int> Original_trmNoEnregMis, System.Nullable<int> Original_trmNoEnregCaf) {
            if ((trmNoPoste == null)) {
                throw new global::System.ArgumentNullException("trmNoPoste");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(trmNoPoste));
            }
            this.Adapter.UpdateCommand.Parameters[1].Value = ((int)(trmNoEnreg));
            if ((trmCodeApplication == null)) {
                throw new global::System.ArgumentNullException("trmCodeApplication");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(trmCodeApplication));
            }
            if ((trmCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(trmCodeEntite));
            }
            if ((trmCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(trmCodeGroupe));
            }
            if ((trmCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((string)(trmCodeDossier));
            }
            if ((trmCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((string)(trmCodeMission));
            }
            if ((trmCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((string)(trmCodeMillesime));
            }
            if ((trmNoEnregMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((int)(trmNoEnregMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((trmLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((string)(trmLibelleEntite));
            }
            if ((trmLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((string)(trmLibelleGroupe));
            }
            if ((trmLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((string)(trmLibelleDossier));
            }
            if ((trmLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((string)(trmLibelleMission));
            }
            if ((trmDateDebMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((object)(trmDateDebMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((trmDateFinMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((object)(trmDateFinMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((trmEntGrpDosMisMil == null)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((string)(trmEntGrpDosMisMil));
            }
            if ((trmMisJourFacturation.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((int)(trmMisJourFacturation.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((trmMisModeValorisation == null)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((string)(trmMisModeValorisation));
            }
            if ((trmMisVerrouillee.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((short)(trmMisVerrouillee.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((trmMisCloturee.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((short)(trmMisCloturee.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((trmMisModeReglement == null)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((string)(trmMisModeReglement));
            }
            if ((trmMisDelaiReglement.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((int)(trmMisDelaiReglement.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((trmMisDateReglement.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((int)(trmMisDateReglement.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((trmMisLimiterFraisComplAuxFO_AC.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((short)(trmMisLimiterFraisComplAuxFO_AC.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((trmMisTauxTVA.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((float)(trmMisTauxTVA.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((trmMisResponsableMission == null)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((string)(trmMisResponsableMission));
            }
            if ((trmLibelleResponsableMission == null)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((string)(trmLibelleResponsableMission));
            }
            if ((trmMisCollaborateurMission == null)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((string)(trmMisCollaborateurMission));
            }
            if ((trmMisNoEnregAdr.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((int)(trmMisNoEnregAdr.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((trmMisInclureActiviteDansAdresse.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((short)(trmMisInclureActiviteDansAdresse.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((trmAdrAdresse1 == null)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((string)(trmAdrAdresse1));
            }
            if ((trmAdrAdresse2 == null)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((string)(trmAdrAdresse2));
            }
            if ((trmAdrAdresse3 == null)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((string)(trmAdrAdresse3));
            }
            if ((trmAdrCodePostal == null)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((string)(trmAdrCodePostal));
            }
            if ((trmAdrVille == null)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((string)(trmAdrVille));
            }
            if ((trmRegNoEnreg.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((int)(trmRegNoEnreg.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((trmRegRegroupement.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((int)(trmRegRegroupement.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((trmRegRang.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((int)(trmRegRang.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((trmRegMois.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((object)(trmRegMois.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((trmRegCategorie == null)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((string)(trmRegCategorie));
            }
            if ((trmRegCodeStatistique == null)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((string)(trmRegCodeStatistique));
            }
            if ((trmRegNumeroOrdre.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((int)(trmRegNumeroOrdre.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((trmRegLibelle == null)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((string)(trmRegLibelle));
            }
            if ((trmRegPourcentage.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((float)(trmRegPourcentage.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((trmRegMontant.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((float)(trmRegMontant.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((trmRegCompte == null)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((string)(trmRegCompte));
            }
            if ((trmRegCodeSectionAnalytique == null)) {
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((string)(trmRegCodeSectionAnalytique));
            }
            if ((trmRegCodeCommentaire == null)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((string)(trmRegCodeCommentaire));
            }
            if ((trmDosRaisonSociale == null)) {
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((string)(trmDosRaisonSociale));
            }
            if ((trmDosFormeJuridique == null)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((string)(trmDosFormeJuridique));
            }
            if ((trmDosAdresse1 == null)) {
                this.Adapter.UpdateCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[50].Value = ((string)(trmDosAdresse1));
            }
            if ((trmDosAdresse2 == null)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((string)(trmDosAdresse2));
            }
            if ((trmDosAdresse3 == null)) {
                this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((string)(trmDosAdresse3));
            }
            if ((trmDosCodePostal == null)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((string)(trmDosCodePostal));
            }
            if ((trmDosCommune == null)) {
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((string)(trmDosCommune));
            }
            if ((trmDosTelephone == null)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((string)(trmDosTelephone));
            }
            if ((trmDosFax == null)) {
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[56].Value = ((string)(trmDosFax));
            }
            if ((trmDosEmail == null)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((string)(trmDosEmail));
            }
            if ((trmDosResponsableEntrepriseDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((string)(trmDosResponsableEntrepriseDossier));
            }
            if ((trmDosResponsableEntreprise == null)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((string)(trmDosResponsableEntreprise));
            }
            if ((trmDateDebFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[60].Value = ((object)(trmDateDebFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((trmDateFinFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(trmDateFinFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            if ((trmDosRaisonSocialeCodeDosssierMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((string)(trmDosRaisonSocialeCodeDosssierMillesime));
            }
            if ((trmLfaNoEnreg.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((int)(trmLfaNoEnreg.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            if ((trmFacNoEnreg.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[64].Value = ((int)(trmFacNoEnreg.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((trmEtatRegle == null)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((string)(trmEtatRegle));
            }
            if ((trmDosRIBPaye == null)) {
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[66].Value = ((string)(trmDosRIBPaye));
            }
            if ((trmDosRIBGesCab == null)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((string)(trmDosRIBGesCab));
            }
            if ((trmDosCompteClient == null)) {
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((string)(trmDosCompteClient));
            }
            if ((trmConditionReglement == null)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((string)(trmConditionReglement));
            }
            if ((trmRegMoisJourFacturation.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[70].Value = ((object)(trmRegMoisJourFacturation.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            if ((trmNoEnregGrp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((int)(trmNoEnregGrp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            if ((trmNoEnregMic.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[72].Value = ((int)(trmNoEnregMic.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((trmNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((int)(trmNoEnregMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            if ((trmNoEnregCaf.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[74].Value = ((int)(trmNoEnregCaf.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            if ((Original_trmNoPoste == null)) {
                throw new global::System.ArgumentNullException("Original_trmNoPoste");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((string)(Original_trmNoPoste));
            }
            this.Adapter.UpdateCommand.Parameters[76].Value = ((int)(Original_trmNoEnreg));
            if ((Original_trmCodeApplication == null)) {
                throw new global::System.ArgumentNullException("Original_trmCodeApplication");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((string)(Original_trmCodeApplication));
            }
            if ((Original_trmCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[79].Value = ((string)(Original_trmCodeEntite));
            }
            if ((Original_trmCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[81].Value = ((string)(Original_trmCodeGroupe));
            }
            if ((Original_trmCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[83].Value = ((string)(Original_trmCodeDossier));
            }
            if ((Original_trmCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[85].Value = ((string)(Original_trmCodeMission));
            }
            if ((Original_trmCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[87].Value = ((string)(Original_trmCodeMillesime));
            }
            if ((Original_trmNoEnregMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[89].Value = ((int)(Original_trmNoEnregMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[89].Value = global::System.DBNull.Value;
            }
            if ((Original_trmLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[91].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[91].Value = ((string)(Original_trmLibelleEntite));
            }
            if ((Original_trmLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[93].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[93].Value = ((string)(Original_trmLibelleGroupe));
            }
            if ((Original_trmLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[95].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[95].Value = ((string)(Original_trmLibelleDossier));
            }
            if ((Original_trmLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[97].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[97].Value = ((string)(Original_trmLibelleMission));
            }
            if ((Original_trmDateDebMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(Original_trmDateDebMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[99].Value = global::System.DBNull.Value;
            }
            if ((Original_trmDateFinMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(Original_trmDateFinMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[101].Value = global::System.DBNull.Value;
            }
            if ((Original_trmEntGrpDosMisMil == null)) {
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[103].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[103].Value = ((string)(Original_trmEntGrpDosMisMil));
            }
            if ((Original_trmMisJourFacturation.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[105].Value = ((int)(Original_trmMisJourFacturation.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[105].Value = global::System.DBNull.Value;
            }
            if ((Original_trmMisModeValorisation == null)) {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[107].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[107].Value = ((string)(Original_trmMisModeValorisation));
            }
            if ((Original_trmMisVerrouillee.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[109].Value = ((short)(Original_trmMisVerrouillee.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[109].Value = global::System.DBNull.Value;
            }
            if ((Original_trmMisCloturee.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[111].Value = ((short)(Original_trmMisCloturee.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[111].Value = global::System.DBNull.Value;
            }
            if ((Original_trmMisModeReglement == null)) {
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[113].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[113].Value = ((string)(Original_trmMisModeReglement));
            }
            if ((Original_trmMisDelaiReglement.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[115].Value = ((int)(Original_trmMisDelaiReglement.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[115].Value = global::System.DBNull.Value;
            }
            if ((Original_trmMisDateReglement.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[117].Value = ((int)(Original_trmMisDateReglement.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[117].Value = global::System.DBNull.Value;
            }
            if ((Original_trmMisLimiterFraisComplAuxFO_AC.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[119].Value = ((short)(Original_trmMisLimiterFraisComplAuxFO_AC.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[119].Value = global::System.DBNull.Value;
            }
            if ((Original_trmMisTauxTVA.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[121].Value = ((float)(Original_trmMisTauxTVA.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[121].Value = global::System.DBNull.Value;
            }
            if ((Original_trmMisResponsableMission == null)) {
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[123].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[123].Value = ((string)(Original_trmMisResponsableMission));
            }
            if ((Original_trmLibelleResponsableMission == null)) {
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[125].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[125].Value = ((string)(Original_trmLibelleResponsableMission));
            }
            if ((Original_trmMisCollaborateurMission == null)) {
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[127].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[127].Value = ((string)(Original_trmMisCollaborateurMission));
            }
            if ((Original_trmMisNoEnregAdr.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[129].Value = ((int)(Original_trmMisNoEnregAdr.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[129].Value = global::System.DBNull.Value;
            }
            if ((Original_trmMisInclureActiviteDansAdresse.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[131].Value = ((short)(Original_trmMisInclureActiviteDansAdresse.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[131].Value = global::System.DBNull.Value;
            }
            if ((Original_trmAdrAdresse1 == null)) {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[133].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[133].Value = ((string)(Original_trmAdrAdresse1));
            }
            if ((Original_trmAdrAdresse2 == null)) {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[135].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[135].Value = ((string)(Original_trmAdrAdresse2));
            }
            if ((Original_trmAdrAdresse3 == null)) {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[137].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[137].Value = ((string)(Original_trmAdrAdresse3));
            }
            if ((Original_trmAdrCodePostal == null)) {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[139].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[139].Value = ((string)(Original_trmAdrCodePostal));
            }
            if ((Original_trmAdrVille == null)) {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[141].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[141].Value = ((string)(Original_trmAdrVille));
            }
            if ((Original_trmRegNoEnreg.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[143].Value = ((int)(Original_trmRegNoEnreg.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[143].Value = global::System.DBNull.Value;
            }
            if ((Original_trmRegRegroupement.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[145].Value = ((int)(Original_trmRegRegroupement.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[145].Value = global::System.DBNull.Value;
            }
            if ((Original_trmRegRang.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[147].Value = ((int)(Original_trmRegRang.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[147].Value = global::System.DBNull.Value;
            }
            if ((Original_trmRegMois.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[149].Value = ((object)(Original_trmRegMois.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[149].Value = global::System.DBNull.Value;
            }
            if ((Original_trmRegCategorie == null)) {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[151].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[151].Value = ((string)(Original_trmRegCategorie));
            }
            if ((Original_trmRegCodeStatistique == null)) {
                this.Adapter.UpdateCommand.Parameters[152].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[153].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[152].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[153].Value = ((string)(Original_trmRegCodeStatistique));
            }
            if ((Original_trmRegNumeroOrdre.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[154].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[155].Value = ((int)(Original_trmRegNumeroOrdre.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[154].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[155].Value = global::System.DBNull.Value;
            }
            if ((Original_trmRegLibelle == null)) {
                this.Adapter.UpdateCommand.Parameters[156].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[157].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[156].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[157].Value = ((string)(Original_trmRegLibelle));
            }
            if ((Original_trmRegPourcentage.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[158].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[159].Value = ((float)(Original_trmRegPourcentage.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[158].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[159].Value = global::System.DBNull.Value;
            }
            if ((Original_trmRegMontant.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[160].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[161].Value = ((float)(Original_trmRegMontant.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[160].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[161].Value = global::System.DBNull.Value;
            }
            if ((Original_trmRegCompte == null)) {
                this.Adapter.UpdateCommand.Parameters[162].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[163].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[162].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[163].Value = ((string)(Original_trmRegCompte));
            }
            if ((Original_trmRegCodeSectionAnalytique == null)) {
                this.Adapter.UpdateCommand.Parameters[164].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[165].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[164].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[165].Value = ((string)(Original_trmRegCodeSectionAnalytique));
            }
            if ((Original_trmRegCodeCommentaire == null)) {
                this.Adapter.UpdateCommand.Parameters[166].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[167].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[166].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[167].Value = ((string)(Original_trmRegCodeCommentaire));
            }
            if ((Original_trmDosRaisonSociale == null)) {
                this.Adapter.UpdateCommand.Parameters[168].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[169].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[168].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[169].Value = ((string)(Original_trmDosRaisonSociale));
            }
            if ((Original_trmDosFormeJuridique == null)) {
                this.Adapter.UpdateCommand.Parameters[170].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[171].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[170].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[171].Value = ((string)(Original_trmDosFormeJuridique));
            }
            if ((Original_trmDosAdresse1 == null)) {
                this.Adapter.UpdateCommand.Parameters[172].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[173].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[172].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[173].Value = ((string)(Original_trmDosAdresse1));
            }
            if ((Original_trmDosAdresse2 == null)) {
                this.Adapter.UpdateCommand.Parameters[174].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[175].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[174].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[175].Value = ((string)(Original_trmDosAdresse2));
            }
            if ((Original_trmDosAdresse3 == null)) {
                this.Adapter.UpdateCommand.Parameters[176].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[177].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[176].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[177].Value = ((string)(Original_trmDosAdresse3));
            }
            if ((Original_trmDosCodePostal == null)) {
                this.Adapter.UpdateCommand.Parameters[178].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[179].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[178].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[179].Value = ((string)(Original_trmDosCodePostal));
            }
            if ((Original_trmDosCommune == null)) {
                this.Adapter.UpdateCommand.Parameters[180].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[181].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[180].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[181].Value = ((string)(Original_trmDosCommune));
            }
            if ((Original_trmDosTelephone == null)) {
                this.Adapter.UpdateCommand.Parameters[182].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[183].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[182].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[183].Value = ((string)(Original_trmDosTelephone));
            }
            if ((Original_trmDosFax == null)) {
                this.Adapter.UpdateCommand.Parameters[184].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[185].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[184].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[185].Value = ((string)(Original_trmDosFax));
            }
            if ((Original_trmDosEmail == null)) {
                this.Adapter.UpdateCommand.Parameters[186].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[187].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[186].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[187].Value = ((string)(Original_trmDosEmail));
            }
            if ((Original_trmDosResponsableEntrepriseDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[188].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[189].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[188].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[189].Value = ((string)(Original_trmDosResponsableEntrepriseDossier));
            }
            if ((Original_trmDosResponsableEntreprise == null)) {
                this.Adapter.UpdateCommand.Parameters[190].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[191].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[190].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[191].Value = ((string)(Original_trmDosResponsableEntreprise));
            }
            if ((Original_trmDateDebFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[192].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[193].Value = ((object)(Original_trmDateDebFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[192].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[193].Value = global::System.DBNull.Value;
            }
            if ((Original_trmDateFinFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[194].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[195].Value = ((object)(Original_trmDateFinFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[194].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[195].Value = global::System.DBNull.Value;
            }
            if ((Original_trmDosRaisonSocialeCodeDosssierMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[196].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[197].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[196].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[197].Value = ((string)(Original_trmDosRaisonSocialeCodeDosssierMillesime));
            }
            if ((Original_trmLfaNoEnreg.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[198].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[199].Value = ((int)(Original_trmLfaNoEnreg.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[198].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[199].Value = global::System.DBNull.Value;
            }
            if ((Original_trmFacNoEnreg.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[200].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[201].Value = ((int)(Original_trmFacNoEnreg.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[200].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[201].Value = global::System.DBNull.Value;
            }
            if ((Original_trmEtatRegle == null)) {
                this.Adapter.UpdateCommand.Parameters[202].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[203].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[202].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[203].Value = ((string)(Original_trmEtatRegle));
            }
            if ((Original_trmDosRIBPaye == null)) {
                this.Adapter.UpdateCommand.Parameters[204].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[205].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[204].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[205].Value = ((string)(Original_trmDosRIBPaye));
            }
            if ((Original_trmDosRIBGesCab == null)) {
                this.Adapter.UpdateCommand.Parameters[206].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[207].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[206].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[207].Value = ((string)(Original_trmDosRIBGesCab));
            }
            if ((Original_trmDosCompteClient == null)) {
                this.Adapter.UpdateCommand.Parameters[208].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[209].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[208].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[209].Value = ((string)(Original_trmDosCompteClient));
            }
            if ((Original_trmConditionReglement == null)) {
                this.Adapter.UpdateCommand.Parameters[210].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[211].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[210].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[211].Value = ((string)(Original_trmConditionReglement));
            }
            if ((Original_trmRegMoisJourFacturation.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[212].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[213].Value = ((object)(Original_trmRegMoisJourFacturation.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[212].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[213].Value = global::System.DBNull.Value;
            }
            if ((Original_trmNoEnregGrp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[214].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[215].Value = ((int)(Original_trmNoEnregGrp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[214].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[215].Value = global::System.DBNull.Value;
            }
            if ((Original_trmNoEnregMic.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[216].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[217].Value = ((int)(Original_trmNoEnregMic.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[216].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[217].Value = global::System.DBNull.Value;
            }
            if ((Original_trmNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[218].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[219].Value = ((int)(Original_trmNoEnregMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[218].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[219].Value = global::System.DBNull.Value;
            }
            if ((Original_trmNoEnregCaf.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[220].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[221].Value = ((int)(Original_trmNoEnregCaf.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[220].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[221].Value = global::System.DBNull.Value;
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
