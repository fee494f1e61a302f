namespace BillingDAO.DataSets.dsTempPortefClientTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class TempPortefClientTableAdapter : global::System.ComponentModel.Component {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string tpiNoPoste, int tpiNoEnreg, string tpiCodeDossier, string tpiLibelleDossier, string tpiCodeExpertSignataire, string tpiCodeCollaboMission, string tpiCodeResponsableMission, string tpiCodeResponsableDossier, string tpiLibelleExpertSignataire, string tpiLibelleCollaboMission, string tpiLibelleResponsableMission, string tpiLibelleResponsableDossier, string tpiModeReglement, global::System.Nullable<float> tpiNbrHeuresPrevues, global::System.Nullable<float> tpiHonoraires, global::System.Nullable<float> tpiTempsTheoriqueMin, global::System.Nullable<float> tpiTempsCollaboTacMin, global::System.Nullable<float> tpiTempsCollaboBudMin, global::System.Nullable<float> tpiTempsTheoriqueHeure, global::System.Nullable<float> tpiTempsCollaboTacHeure, global::System.Nullable<float> tpiTempsCollaboBudHeure, string tpiFormeJuridique, string tpiRegimeFiscal, string tpiNomOGA, string tpiNomJuridiqueExterne, global::System.Nullable<float> tpiJuridiqueInterne, string tpiPeriodiciteTC, string tpiPeriodiciteCS, string tpiPeriodiciteTVA, string tpiIS, global::System.Nullable<float> tpiNombreSituation, global::System.Nullable<global::System.DateTime> tpiDateBilan, global::System.Nullable<global::System.DateTime> tpiDateDebFrm, global::System.Nullable<global::System.DateTime> tpiDateFinFrm, string tpiStatutFiscal, global::System.Nullable<short> tpiAfficher, global::System.Nullable<float> tpiHonoraireFacturable, global::System.Nullable<float> tpiTauxMoyenHeureTheoriqueLigne, global::System.Nullable<float> tpiTauxMoyenHeureTheoriqueRegrp0, global::System.Nullable<float> tpiTauxMoyenHeureTheoriqueRegrp1, global::System.Nullable<float> tpiTauxMoyenHeureTheoriqueRegrp2, global::System.Nullable<float> tpiTauxMoyenHeureTheoriqueRegrp3, global::System.Nullable<float> tpiTauxMoyenHeureTheoriqueRegrp4, string tpiCodeMission, string tpiCodeMillesime, string tpiCodeGroupe, string tpiLibelleGroupe, string tpiCodeCollaboProduction, string tpiLibelleCollaboProduction, string tpiCodeProduit_TP_FD, string tpiLibelleProduit_TP_FD, string tpiTypeProduit_TP_FD, string tpiCodeEntite, string tpiLibelleEntite, string tpiNoFacture, global::System.Nullable<float> tpiMontantFacture, global::System.Nullable<float> tpiNombreHeures, global::System.Nullable<float> tpiMontantVenteTP, global::System.Nullable<float> tpiMontantVenteFMKM, global::System.Nullable<float> tpiMontantVenteFD, global::System.Nullable<float> tpiMontantVenteBudgets, global::System.Nullable<float> tpiMontantVenteFMKMTPFD, global::System.Nullable<float> tpiMontantRevientTP, global::System.Nullable<float> tpiMontantRevientFMKM, global::System.Nullable<float> tpiMontantRevientFD, global::System.Nullable<float> tpiMontantRevientBudgets, global::System.Nullable<float> tpiMontantRevientFMKMTPFD, string tpiNomEncoursExco, global::System.Nullable<int> tpiNoMois, global::System.Nullable<int> tpiAnnee, global::System.Nullable<short> tpiPeriodePrecedente, global::System.Nullable<float> tpiEcartMontantVenteFactureSup, global::System.Nullable<float> tpiEcartMontantVenteFactureInf, string tpiAnneeMois, string tpiNameValorisationBudget, string tpiIdentificationZoneRegroupement, global::System.Nullable<float> tpiEcartMontantVenteFactureSupRegrp0, global::System.Nullable<float> tpiEcartMontantVenteFactureSupRegrp1, global::System.Nullable<float> tpiEcartMontantVenteFactureSupRegrp2, global::System.Nullable<float> tpiEcartMontantVenteFactureSupRegrp3, global::System.Nullable<float> tpiEcartMontantVenteFactureSupRegrp4, global::System.Nullable<float> tpiEcartMontantVenteFactureInfRegrp0, global::System.Nullable<float> tpiEcartMontantVenteFactureInfRegrp1, global::System.Nullable<float> tpiEcartMontantVenteFactureInfRegrp2, global::System.Nullable<float> tpiEcartMontantVenteFactureInfRegrp3, global::System.Nullable<float> tpiEcartMontantVenteFactureInfRegrp4, global::System.Nullable<int> tpiNoEnregGrp, global::System.Nullable<int> tpiNoEnregMic, global::System.Nullable<int> tpiNoEnregMis, global::System.Nullable<int> tpiNoEnregDos, global::System.Nullable<int> tpiNoEnregPrd, string Original_tpiNoPoste, int Original_tpiNoEnreg, string Original_tpiCodeDossier, string Original_tpiLibelleDossier, string Original_tpiCodeExpertSignataire, string Original_tpiCodeCollaboMission, string Original_tpiCodeResponsableMission, string Original_tpiCodeResponsableDossier, string Original_tpiLibelleExpertSignataire, string Original_tpiLibelleCollaboMission, string Original_tpiLibelleResponsableMission, string Original_tpiLibelleResponsableDossier, string Original_tpiModeReglement, global::System.Nullable<float> Original_tpiNbrHeuresPrevues, global::System.Nullable<float> Original_tpiHonoraires, global::System.Nullable<float> Original_tpiTempsTheoriqueMin, global::System.Nullable<float> Original_tpiTempsCollaboTacMin, global::System.Nullable<float> Original_tpiTempsCollaboBudMin, global::System.Nullable<float> Original_tpiTempsTheoriqueHeure, global::System.Nullable<float> Original_tpiTempsCollaboTacHeure, global::System.Nullable<float> Original_tpiTempsCollaboBudHeure, string Original_tpiFormeJuridique, string Original_tpiRegimeFiscal, string Original_tpiNomOGA, string Original_tpiNomJuridiqueExterne, global::System.Nullable<float> Original_tpiJuridiqueInterne, string Original_tpiPeriodiciteTC, string Original_tpiPeriodiciteCS, string Original_tpiPeriodiciteTVA, string Original_tpiIS, global::System.Nullable<float> Original_tpiNombreSituation, global::System.Nullable<global::System.DateTime> Original_tpiDateBilan, global::System.Nullable<global::System.DateTime> Original_tpiDateDebFrm, global::System.Nullable<global::System.DateTime> Original_tpiDateFinFrm, string Original_tpiStatutFiscal, global::System.Nullable<short> Original_tpiAfficher, global::System.Nullable<float> Original_tpiHonoraireFacturable, global::System.Nullable<float> Original_tpiTauxMoyenHeureTheoriqueLigne, global::System.Nullable<float> Original_tpiTauxMoyenHeureTheoriqueRegrp0, global::System.Nullable<float> Original_tpiTauxMoyenHeureTheoriqueRegrp1, global::System.Nullable<float> Original_tpiTauxMoyenHeureTheoriqueRegrp2, global::System.Nullable<float> Original_tpiTauxMoyenHeureTheoriqueRegrp3, global::System.Nullable<float> Original_tpiTauxMoyenHeureTheoriqueRegrp4, string Original_tpiCodeMission, string Original_tpiCodeMillesime, string Original_tpiCodeGroupe, string Original_tpiLibelleGroupe, string Original_tpiCodeCollaboProduction, string Original_tpiLibelleCollaboProduction, string Original_tpiCodeProduit_TP_FD, string Original_tpiLibelleProduit_TP_FD, string Original_tpiTypeProduit_TP_FD, string Original_tpiCodeEntite, string Original_tpiLibelleEntite, string Original_tpiNoFacture, global::System.Nullable<float> Original_tpiMontantFacture, global::System.Nullable<float> Original_tpiNombreHeures, global::System.Nullable<float> Original_tpiMontantVenteTP, global::System.Nullable<float> Original_tpiMontantVenteFMKM, global::System.Nullable<float> Original_tpiMontantVenteFD, global::System.Nullable<float> Original_tpiMontantVenteBudgets, global::System.Nullable<float> Original_tpiMontantVenteFMKMTPFD, global::System.Nullable<float> Original_tpiMontantRevientTP, global::System.Nullable<float> Original_tpiMontantRevientFMKM, global::System.Nullable<float> Original_tpiMontantRevientFD, global::System.Nullable<float> Original_tpiMontantRevientBudgets, global::System.Nullable<float> Original_tpiMontantRevientFMKMTPFD, string Original_tpiNomEncoursExco, global::System.Nullable<int> Original_tpiNoMois, global::System.Nullable<int> Original_tpiAnnee, global::System.Nullable<short> Original_tpiPeriodePrecedente, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureSup, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureInf, string Original_tpiAnneeMois, string Original_tpiNameValorisationBudget, string Original_tpiIdentificationZoneRegroupement, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureSupRegrp0, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureSupRegrp1, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureSupRegrp2, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureSupRegrp3, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureSupRegrp4, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureInfRegrp0, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureInfRegrp1, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureInfRegrp2, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureInfRegrp3, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureInfRegrp4, global::System.Nullable<int> Original_tpiNoEnregGrp, global::System.Nullable<int> Original_tpiNoEnregMic, global::System.Nullable<int> Original_tpiNoEnregMis, global::System.Nullable<int> Original_tpiNoEnregDos, global::System.Nullable<int> Original_tpiNoEnregPrd) {
            if ((tpiNoPoste == null)) {
                throw new global::System.ArgumentNullException("tpiNoPoste");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(tpiNoPoste));
            }
            this.Adapter.UpdateCommand.Parameters[1].Value = ((int)(tpiNoEnreg));
            if ((tpiCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(tpiCodeDossier));
            }
            if ((tpiLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(tpiLibelleDossier));
            }
            if ((tpiCodeExpertSignataire == null)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(tpiCodeExpertSignataire));
            }
            if ((tpiCodeCollaboMission == null)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((string)(tpiCodeCollaboMission));
            }
            if ((tpiCodeResponsableMission == null)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((string)(tpiCodeResponsableMission));
            }
            if ((tpiCodeResponsableDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((string)(tpiCodeResponsableDossier));
            }
            if ((tpiLibelleExpertSignataire == null)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((string)(tpiLibelleExpertSignataire));
            }
            if ((tpiLibelleCollaboMission == null)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((string)(tpiLibelleCollaboMission));
            }
            if ((tpiLibelleResponsableMission == null)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((string)(tpiLibelleResponsableMission));
            }
            if ((tpiLibelleResponsableDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((string)(tpiLibelleResponsableDossier));
            }
            if ((tpiModeReglement == null)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((string)(tpiModeReglement));
            }
            if ((tpiNbrHeuresPrevues.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((float)(tpiNbrHeuresPrevues.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((tpiHonoraires.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((float)(tpiHonoraires.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((tpiTempsTheoriqueMin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((float)(tpiTempsTheoriqueMin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((tpiTempsCollaboTacMin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((float)(tpiTempsCollaboTacMin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((tpiTempsCollaboBudMin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((float)(tpiTempsCollaboBudMin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((tpiTempsTheoriqueHeure.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((float)(tpiTempsTheoriqueHeure.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((tpiTempsCollaboTacHeure.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((float)(tpiTempsCollaboTacHeure.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((tpiTempsCollaboBudHeure.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((float)(tpiTempsCollaboBudHeure.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((tpiFormeJuridique == null)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((string)(tpiFormeJuridique));
            }
            if ((tpiRegimeFiscal == null)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((string)(tpiRegimeFiscal));
            }
            if ((tpiNomOGA == null)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((string)(tpiNomOGA));
            }
            if ((tpiNomJuridiqueExterne == null)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((string)(tpiNomJuridiqueExterne));
            }
            if ((tpiJuridiqueInterne.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((float)(tpiJuridiqueInterne.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((tpiPeriodiciteTC == null)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((string)(tpiPeriodiciteTC));
            }
            if ((tpiPeriodiciteCS == null)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((string)(tpiPeriodiciteCS));
            }
            if ((tpiPeriodiciteTVA == null)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((string)(tpiPeriodiciteTVA));
            }
            if ((tpiIS == null)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((string)(tpiIS));
            }
            if ((tpiNombreSituation.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((float)(tpiNombreSituation.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((tpiDateBilan.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((System.DateTime)(tpiDateBilan.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((tpiDateDebFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((System.DateTime)(tpiDateDebFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((tpiDateFinFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((System.DateTime)(tpiDateFinFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((tpiStatutFiscal == null)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((string)(tpiStatutFiscal));
            }
            if ((tpiAfficher.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((short)(tpiAfficher.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((tpiHonoraireFacturable.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((float)(tpiHonoraireFacturable.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((tpiTauxMoyenHeureTheoriqueLigne.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((float)(tpiTauxMoyenHeureTheoriqueLigne.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((tpiTauxMoyenHeureTheoriqueRegrp0.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((float)(tpiTauxMoyenHeureTheoriqueRegrp0.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((tpiTauxMoyenHeureTheoriqueRegrp1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((float)(tpiTauxMoyenHeureTheoriqueRegrp1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((tpiTauxMoyenHeureTheoriqueRegrp2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((float)(tpiTauxMoyenHeureTheoriqueRegrp2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((tpiTauxMoyenHeureTheoriqueRegrp3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((float)(tpiTauxMoyenHeureTheoriqueRegrp3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((tpiTauxMoyenHeureTheoriqueRegrp4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((float)(tpiTauxMoyenHeureTheoriqueRegrp4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((tpiCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((string)(tpiCodeMission));
            }
            if ((tpiCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((string)(tpiCodeMillesime));
            }
            if ((tpiCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((string)(tpiCodeGroupe));
            }
            if ((tpiLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((string)(tpiLibelleGroupe));
            }
            if ((tpiCodeCollaboProduction == null)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((string)(tpiCodeCollaboProduction));
            }
            if ((tpiLibelleCollaboProduction == null)) {
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((string)(tpiLibelleCollaboProduction));
            }
            if ((tpiCodeProduit_TP_FD == null)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((string)(tpiCodeProduit_TP_FD));
            }
            if ((tpiLibelleProduit_TP_FD == null)) {
                this.Adapter.UpdateCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[50].Value = ((string)(tpiLibelleProduit_TP_FD));
            }
            if ((tpiTypeProduit_TP_FD == null)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((string)(tpiTypeProduit_TP_FD));
            }
            if ((tpiCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((string)(tpiCodeEntite));
            }
            if ((tpiLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((string)(tpiLibelleEntite));
            }
            if ((tpiNoFacture == null)) {
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((string)(tpiNoFacture));
            }
            if ((tpiMontantFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((float)(tpiMontantFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            if ((tpiNombreHeures.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[56].Value = ((float)(tpiNombreHeures.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantVenteTP.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((float)(tpiMontantVenteTP.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantVenteFMKM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((float)(tpiMontantVenteFMKM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantVenteFD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((float)(tpiMontantVenteFD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantVenteBudgets.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[60].Value = ((float)(tpiMontantVenteBudgets.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantVenteFMKMTPFD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((float)(tpiMontantVenteFMKMTPFD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantRevientTP.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((float)(tpiMontantRevientTP.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantRevientFMKM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((float)(tpiMontantRevientFMKM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantRevientFD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[64].Value = ((float)(tpiMontantRevientFD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantRevientBudgets.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((float)(tpiMontantRevientBudgets.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantRevientFMKMTPFD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[66].Value = ((float)(tpiMontantRevientFMKMTPFD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((tpiNomEncoursExco == null)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((string)(tpiNomEncoursExco));
            }
            if ((tpiNoMois.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((int)(tpiNoMois.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            if ((tpiAnnee.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((int)(tpiAnnee.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            if ((tpiPeriodePrecedente.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[70].Value = ((short)(tpiPeriodePrecedente.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureSup.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((float)(tpiEcartMontantVenteFactureSup.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureInf.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[72].Value = ((float)(tpiEcartMontantVenteFactureInf.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((tpiAnneeMois == null)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((string)(tpiAnneeMois));
            }
            if ((tpiNameValorisationBudget == null)) {
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[74].Value = ((string)(tpiNameValorisationBudget));
            }
            if ((tpiIdentificationZoneRegroupement == null)) {
                this.Adapter.UpdateCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((string)(tpiIdentificationZoneRegroupement));
            }
            if ((tpiEcartMontantVenteFactureSupRegrp0.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[76].Value = ((float)(tpiEcartMontantVenteFactureSupRegrp0.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureSupRegrp1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((float)(tpiEcartMontantVenteFactureSupRegrp1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureSupRegrp2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[78].Value = ((float)(tpiEcartMontantVenteFactureSupRegrp2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureSupRegrp3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((float)(tpiEcartMontantVenteFactureSupRegrp3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureSupRegrp4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((float)(tpiEcartMontantVenteFactureSupRegrp4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureInfRegrp0.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((float)(tpiEcartMontantVenteFactureInfRegrp0.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureInfRegrp1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((float)(tpiEcartMontantVenteFactureInfRegrp1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureInfRegrp2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((float)(tpiEcartMontantVenteFactureInfRegrp2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureInfRegrp3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((float)(tpiEcartMontantVenteFactureInfRegrp3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureInfRegrp4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((float)(tpiEcartMontantVenteFactureInfRegrp4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            if ((tpiNoEnregGrp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((int)(tpiNoEnregGrp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            if ((tpiNoEnregMic.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((int)(tpiNoEnregMic.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            if ((tpiNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((int)(tpiNoEnregMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            if ((tpiNoEnregDos.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((int)(tpiNoEnregDos.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[89].Value = global::System.DBNull.Value;
            }
            if ((tpiNoEnregPrd.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[90].Value = ((int)(tpiNoEnregPrd.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiNoPoste == null)) {
                throw new global::System.ArgumentNullException("Original_tpiNoPoste");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((string)(Original_tpiNoPoste));
            }
            this.Adapter.UpdateCommand.Parameters[92].Value = ((int)(Original_tpiNoEnreg));
            if ((Original_tpiCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[94].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[94].Value = ((string)(Original_tpiCodeDossier));
            }
            if ((Original_tpiLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[96].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[96].Value = ((string)(Original_tpiLibelleDossier));
            }
            if ((Original_tpiCodeExpertSignataire == null)) {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[98].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[98].Value = ((string)(Original_tpiCodeExpertSignataire));
            }
            if ((Original_tpiCodeCollaboMission == null)) {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[100].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[100].Value = ((string)(Original_tpiCodeCollaboMission));
            }
            if ((Original_tpiCodeResponsableMission == null)) {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[102].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[102].Value = ((string)(Original_tpiCodeResponsableMission));
            }
            if ((Original_tpiCodeResponsableDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[104].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[104].Value = ((string)(Original_tpiCodeResponsableDossier));
            }
            if ((Original_tpiLibelleExpertSignataire == null)) {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[106].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[106].Value = ((string)(Original_tpiLibelleExpertSignataire));
            }
            if ((Original_tpiLibelleCollaboMission == null)) {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[108].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[108].Value = ((string)(Original_tpiLibelleCollaboMission));
            }
            if ((Original_tpiLibelleResponsableMission == null)) {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[110].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[110].Value = ((string)(Original_tpiLibelleResponsableMission));
            }
            if ((Original_tpiLibelleResponsableDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[112].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[112].Value = ((string)(Original_tpiLibelleResponsableDossier));
            }
            if ((Original_tpiModeReglement == null)) {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[114].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[114].Value = ((string)(Original_tpiModeReglement));
            }
            if ((Original_tpiNbrHeuresPrevues.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[116].Value = ((float)(Original_tpiNbrHeuresPrevues.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[116].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiHonoraires.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[118].Value = ((float)(Original_tpiHonoraires.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[118].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTempsTheoriqueMin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[120].Value = ((float)(Original_tpiTempsTheoriqueMin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[120].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTempsCollaboTacMin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[122].Value = ((float)(Original_tpiTempsCollaboTacMin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[122].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTempsCollaboBudMin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[124].Value = ((float)(Original_tpiTempsCollaboBudMin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[124].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTempsTheoriqueHeure.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[126].Value = ((float)(Original_tpiTempsTheoriqueHeure.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[126].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTempsCollaboTacHeure.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[128].Value = ((float)(Original_tpiTempsCollaboTacHeure.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[128].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTempsCollaboBudHeure.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[130].Value = ((float)(Original_tpiTempsCollaboBudHeure.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[130].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiFormeJuridique == null)) {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[132].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[132].Value = ((string)(Original_tpiFormeJuridique));
            }
            if ((Original_tpiRegimeFiscal == null)) {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[134].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[134].Value = ((string)(Original_tpiRegimeFiscal));
            }
            if ((Original_tpiNomOGA == null)) {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[136].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[136].Value = ((string)(Original_tpiNomOGA));
            }
            if ((Original_tpiNomJuridiqueExterne == null)) {
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[138].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[138].Value = ((string)(Original_tpiNomJuridiqueExterne));
            }
            if ((Original_tpiJuridiqueInterne.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[140].Value = ((float)(Original_tpiJuridiqueInterne.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[140].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiPeriodiciteTC == null)) {
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[142].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[142].Value = ((string)(Original_tpiPeriodiciteTC));
            }
            if ((Original_tpiPeriodiciteCS == null)) {
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[144].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[144].Value = ((string)(Original_tpiPeriodiciteCS));
            }
            if ((Original_tpiPeriodiciteTVA == null)) {
                this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[146].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[146].Value = ((string)(Original_tpiPeriodiciteTVA));
            }
            if ((Original_tpiIS == null)) {
                this.Adapter.UpdateCommand.Parameters[147].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[148].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[147].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[148].Value = ((string)(Original_tpiIS));
            }
            if ((Original_tpiNombreSituation.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[149].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[150].Value = ((float)(Original_tpiNombreSituation.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[149].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[150].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiDateBilan.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[151].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[152].Value = ((System.DateTime)(Original_tpiDateBilan.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[151].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[152].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiDateDebFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[153].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[154].Value = ((System.DateTime)(Original_tpiDateDebFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[153].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[154].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiDateFinFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[155].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[156].Value = ((System.DateTime)(Original_tpiDateFinFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[155].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[156].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiStatutFiscal == null)) {
                this.Adapter.UpdateCommand.Parameters[157].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[158].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[157].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[158].Value = ((string)(Original_tpiStatutFiscal));
            }
            if ((Original_tpiAfficher.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[159].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[160].Value = ((short)(Original_tpiAfficher.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[159].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[160].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiHonoraireFacturable.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[161].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[162].Value = ((float)(Original_tpiHonoraireFacturable.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[161].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[162].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTauxMoyenHeureTheoriqueLigne.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[163].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[164].Value = ((float)(Original_tpiTauxMoyenHeureTheoriqueLigne.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[163].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[164].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTauxMoyenHeureTheoriqueRegrp0.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[165].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[166].Value = ((float)(Original_tpiTauxMoyenHeureTheoriqueRegrp0.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[165].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[166].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTauxMoyenHeureTheoriqueRegrp1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[167].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[168].Value = ((float)(Original_tpiTauxMoyenHeureTheoriqueRegrp1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[167].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[168].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTauxMoyenHeureTheoriqueRegrp2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[169].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[170].Value = ((float)(Original_tpiTauxMoyenHeureTheoriqueRegrp2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[169].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[170].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTauxMoyenHeureTheoriqueRegrp3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[171].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[172].Value = ((float)(Original_tpiTauxMoyenHeureTheoriqueRegrp3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[171].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[172].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTauxMoyenHeureTheoriqueRegrp4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[173].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[174].Value = ((float)(Original_tpiTauxMoyenHeureTheoriqueRegrp4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[173].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[174].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[175].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[176].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[175].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[176].Value = ((string)(Original_tpiCodeMission));
            }
            if ((Original_tpiCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[177].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[178].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[177].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[178].Value = ((string)(Original_tpiCodeMillesime));
            }
            if ((Original_tpiCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[179].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[180].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[179].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[180].Value = ((string)(Original_tpiCodeGroupe));
            }
            if ((Original_tpiLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[181].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[182].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[181].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[182].Value = ((string)(Original_tpiLibelleGroupe));
            }
            if ((Original_tpiCodeCollaboProduction == null)) {
                this.Adapter.UpdateCommand.Parameters[183].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[184].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[183].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[184].Value = ((string)(Original_tpiCodeCollaboProduction));
            }
            if ((Original_tpiLibelleCollaboProduction == null)) {
                this.Adapter.UpdateCommand.Parameters[185].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[186].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[185].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[186].Value = ((string)(Original_tpiLibelleCollaboProduction));
            }
            if ((Original_tpiCodeProduit_TP_FD == null)) {
                this.Adapter.UpdateCommand.Parameters[187].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[188].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[187].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[188].Value = ((string)(Original_tpiCodeProduit_TP_FD));
            }
            if ((Original_tpiLibelleProduit_TP_FD == null)) {
                this.Adapter.UpdateCommand.Parameters[189].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[190].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[189].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[190].Value = ((string)(Original_tpiLibelleProduit_TP_FD));
            }
            if ((Original_tpiTypeProduit_TP_FD == null)) {
                this.Adapter.UpdateCommand.Parameters[191].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[192].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[191].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[192].Value = ((string)(Original_tpiTypeProduit_TP_FD));
            }
            if ((Original_tpiCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[193].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[194].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[193].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[194].Value = ((string)(Original_tpiCodeEntite));
            }
            if ((Original_tpiLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[195].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[196].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[195].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[196].Value = ((string)(Original_tpiLibelleEntite));
            }
            if ((Original_tpiNoFacture == null)) {
                this.Adapter.UpdateCommand.Parameters[197].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[198].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[197].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[198].Value = ((string)(Original_tpiNoFacture));
            }
            if ((Original_tpiMontantFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[199].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[200].Value = ((float)(Original_tpiMontantFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[199].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[200].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiNombreHeures.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[201].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[202].Value = ((float)(Original_tpiNombreHeures.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[201].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[202].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantVenteTP.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[203].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[204].Value = ((float)(Original_tpiMontantVenteTP.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[203].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[204].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantVenteFMKM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[205].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[206].Value = ((float)(Original_tpiMontantVenteFMKM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[205].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[206].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantVenteFD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[207].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[208].Value = ((float)(Original_tpiMontantVenteFD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[207].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[208].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantVenteBudgets.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[209].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[210].Value = ((float)(Original_tpiMontantVenteBudgets.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[209].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[210].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantVenteFMKMTPFD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[211].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[212].Value = ((float)(Original_tpiMontantVenteFMKMTPFD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[211].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[212].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantRevientTP.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[213].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[214].Value = ((float)(Original_tpiMontantRevientTP.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[213].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[214].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantRevientFMKM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[215].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[216].Value = ((float)(Original_tpiMontantRevientFMKM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[215].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[216].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantRevientFD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[217].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[218].Value = ((float)(Original_tpiMontantRevientFD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[217].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[218].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantRevientBudgets.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[219].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[220].Value = ((float)(Original_tpiMontantRevientBudgets.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[219].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[220].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantRevientFMKMTPFD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[221].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[222].Value = ((float)(Original_tpiMontantRevientFMKMTPFD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[221].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[222].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiNomEncoursExco == null)) {
                this.Adapter.UpdateCommand.Parameters[223].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[224].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[223].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[224].Value = ((string)(Original_tpiNomEncoursExco));
            }
            if ((Original_tpiNoMois.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[225].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[226].Value = ((int)(Original_tpiNoMois.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[225].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[226].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiAnnee.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[227].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[228].Value = ((int)(Original_tpiAnnee.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[227].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[228].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiPeriodePrecedente.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[229].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[230].Value = ((short)(Original_tpiPeriodePrecedente.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[229].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[230].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureSup.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[231].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[232].Value = ((float)(Original_tpiEcartMontantVenteFactureSup.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[231].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[232].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureInf.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[233].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[234].Value = ((float)(Original_tpiEcartMontantVenteFactureInf.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[233].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[234].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiAnneeMois == null)) {
                this.Adapter.UpdateCommand.Parameters[235].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[236].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[235].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[236].Value = ((string)(Original_tpiAnneeMois));
            }
            if ((Original_tpiNameValorisationBudget == null)) {
                this.Adapter.UpdateCommand.Parameters[237].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[238].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[237].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[238].Value = ((string)(Original_tpiNameValorisationBudget));
            }
            if ((Original_tpiIdentificationZoneRegroupement == null)) {
                this.Adapter.UpdateCommand.Parameters[239].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[240].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[239].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[240].Value = ((string)(Original_tpiIdentificationZoneRegroupement));
            }
            if ((Original_tpiEcartMontantVenteFactureSupRegrp0.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[241].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[242].Value = ((float)(Original_tpiEcartMontantVenteFactureSupRegrp0.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[241].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[242].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureSupRegrp1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[243].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[244].Value = ((float)(Original_tpiEcartMontantVenteFactureSupRegrp1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[243].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[244].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureSupRegrp2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[245].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[246].Value = ((float)(Original_tpiEcartMontantVenteFactureSupRegrp2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[245].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[246].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureSupRegrp3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[247].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[248].Value = ((float)(Original_tpiEcartMontantVenteFactureSupRegrp3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[247].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[248].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureSupRegrp4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[249].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[250].Value = ((float)(Original_tpiEcartMontantVenteFactureSupRegrp4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[249].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[250].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureInfRegrp0.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[251].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[252].Value = ((float)(Original_tpiEcartMontantVenteFactureInfRegrp0.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[251].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[252].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureInfRegrp1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[253].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[254].Value = ((float)(Original_tpiEcartMontantVenteFactureInfRegrp1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[253].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[254].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureInfRegrp2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[255].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[256].Value = ((float)(Original_tpiEcartMontantVenteFactureInfRegrp2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[255].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[256].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureInfRegrp3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[257].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[258].Value = ((float)(Original_tpiEcartMontantVenteFactureInfRegrp3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[257].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[258].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureInfRegrp4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[259].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[260].Value = ((float)(Original_tpiEcartMontantVenteFactureInfRegrp4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[259].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[260].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiNoEnregGrp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[261].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[262].Value = ((int)(Original_tpiNoEnregGrp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[261].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[262].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiNoEnregMic.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[263].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[264].Value = ((int)(Original_tpiNoEnregMic.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[263].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[264].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[265].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[266].Value = ((int)(Original_tpiNoEnregMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[265].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[266].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiNoEnregDos.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[267].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[268].Value = ((int)(Original_tpiNoEnregDos.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[267].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[268].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiNoEnregPrd.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[269].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[270].Value = ((int)(Original_tpiNoEnregPrd.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[269].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[270].Value = global::System.DBNull.Value;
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
