namespace BillingDAO.DataSets.dsTempPortefClientTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public partial class TempPortefClientTableAdapter : global::System.ComponentModel.Component {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(string Original_tpiNoPoste, int Original_tpiNoEnreg, string Original_tpiCodeDossier, string Original_tpiLibelleDossier, string Original_tpiCodeExpertSignataire, string Original_tpiCodeCollaboMission, string Original_tpiCodeResponsableMission, string Original_tpiCodeResponsableDossier, string Original_tpiLibelleExpertSignataire, string Original_tpiLibelleCollaboMission, string Original_tpiLibelleResponsableMission, string Original_tpiLibelleResponsableDossier, string Original_tpiModeReglement, global::System.Nullable<float> Original_tpiNbrHeuresPrevues, global::System.Nullable<float> Original_tpiHonoraires, global::System.Nullable<float> Original_tpiTempsTheoriqueMin, global::System.Nullable<float> Original_tpiTempsCollaboTacMin, global::System.Nullable<float> Original_tpiTempsCollaboBudMin, global::System.Nullable<float> Original_tpiTempsTheoriqueHeure, global::System.Nullable<float> Original_tpiTempsCollaboTacHeure, global::System.Nullable<float> Original_tpiTempsCollaboBudHeure, string Original_tpiFormeJuridique, string Original_tpiRegimeFiscal, string Original_tpiNomOGA, string Original_tpiNomJuridiqueExterne, global::System.Nullable<float> Original_tpiJuridiqueInterne, string Original_tpiPeriodiciteTC, string Original_tpiPeriodiciteCS, string Original_tpiPeriodiciteTVA, string Original_tpiIS, global::System.Nullable<float> Original_tpiNombreSituation, global::System.Nullable<global::System.DateTime> Original_tpiDateBilan, global::System.Nullable<global::System.DateTime> Original_tpiDateDebFrm, global::System.Nullable<global::System.DateTime> Original_tpiDateFinFrm, string Original_tpiStatutFiscal, global::System.Nullable<short> Original_tpiAfficher, global::System.Nullable<float> Original_tpiHonoraireFacturable, global::System.Nullable<float> Original_tpiTauxMoyenHeureTheoriqueLigne, global::System.Nullable<float> Original_tpiTauxMoyenHeureTheoriqueRegrp0, global::System.Nullable<float> Original_tpiTauxMoyenHeureTheoriqueRegrp1, global::System.Nullable<float> Original_tpiTauxMoyenHeureTheoriqueRegrp2, global::System.Nullable<float> Original_tpiTauxMoyenHeureTheoriqueRegrp3, global::System.Nullable<float> Original_tpiTauxMoyenHeureTheoriqueRegrp4, string Original_tpiCodeMission, string Original_tpiCodeMillesime, string Original_tpiCodeGroupe, string Original_tpiLibelleGroupe, string Original_tpiCodeCollaboProduction, string Original_tpiLibelleCollaboProduction, string Original_tpiCodeProduit_TP_FD, string Original_tpiLibelleProduit_TP_FD, string Original_tpiTypeProduit_TP_FD, string Original_tpiCodeEntite, string Original_tpiLibelleEntite, string Original_tpiNoFacture, global::System.Nullable<float> Original_tpiMontantFacture, global::System.Nullable<float> Original_tpiNombreHeures, global::System.Nullable<float> Original_tpiMontantVenteTP, global::System.Nullable<float> Original_tpiMontantVenteFMKM, global::System.Nullable<float> Original_tpiMontantVenteFD, global::System.Nullable<float> Original_tpiMontantVenteBudgets, global::System.Nullable<float> Original_tpiMontantVenteFMKMTPFD, global::System.Nullable<float> Original_tpiMontantRevientTP, global::System.Nullable<float> Original_tpiMontantRevientFMKM, global::System.Nullable<float> Original_tpiMontantRevientFD, global::System.Nullable<float> Original_tpiMontantRevientBudgets, global::System.Nullable<float> Original_tpiMontantRevientFMKMTPFD, string Original_tpiNomEncoursExco, global::System.Nullable<int> Original_tpiNoMois, global::System.Nullable<int> Original_tpiAnnee, global::System.Nullable<short> Original_tpiPeriodePrecedente, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureSup, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureInf, string Original_tpiAnneeMois, string Original_tpiNameValorisationBudget, string Original_tpiIdentificationZoneRegroupement, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureSupRegrp0, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureSupRegrp1, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureSupRegrp2, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureSupRegrp3, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureSupRegrp4, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureInfRegrp0, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureInfRegrp1, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureInfRegrp2, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureInfRegrp3, global::System.Nullable<float> Original_tpiEcartMontantVenteFactureInfRegrp4, global::System.Nullable<int> Original_tpiNoEnregGrp, global::System.Nullable<int> Original_tpiNoEnregMic, global::System.Nullable<int> Original_tpiNoEnregMis, global::System.Nullable<int> Original_tpiNoEnregDos, global::System.Nullable<int> Original_tpiNoEnregPrd) {
            if ((Original_tpiNoPoste == null)) {
                throw new global::System.ArgumentNullException("Original_tpiNoPoste");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[0].Value = ((string)(Original_tpiNoPoste));
            }
            this.Adapter.DeleteCommand.Parameters[1].Value = ((int)(Original_tpiNoEnreg));
            if ((Original_tpiCodeDossier == null)) {
                this.Adapter.DeleteCommand.Parameters[2].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[2].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[3].Value = ((string)(Original_tpiCodeDossier));
            }
            if ((Original_tpiLibelleDossier == null)) {
                this.Adapter.DeleteCommand.Parameters[4].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[4].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[5].Value = ((string)(Original_tpiLibelleDossier));
            }
            if ((Original_tpiCodeExpertSignataire == null)) {
                this.Adapter.DeleteCommand.Parameters[6].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[6].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[7].Value = ((string)(Original_tpiCodeExpertSignataire));
            }
            if ((Original_tpiCodeCollaboMission == null)) {
                this.Adapter.DeleteCommand.Parameters[8].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[8].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[9].Value = ((string)(Original_tpiCodeCollaboMission));
            }
            if ((Original_tpiCodeResponsableMission == null)) {
                this.Adapter.DeleteCommand.Parameters[10].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[10].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[11].Value = ((string)(Original_tpiCodeResponsableMission));
            }
            if ((Original_tpiCodeResponsableDossier == null)) {
                this.Adapter.DeleteCommand.Parameters[12].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[12].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[13].Value = ((string)(Original_tpiCodeResponsableDossier));
            }
            if ((Original_tpiLibelleExpertSignataire == null)) {
                this.Adapter.DeleteCommand.Parameters[14].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[14].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[15].Value = ((string)(Original_tpiLibelleExpertSignataire));
            }
            if ((Original_tpiLibelleCollaboMission == null)) {
                this.Adapter.DeleteCommand.Parameters[16].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[16].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[17].Value = ((string)(Original_tpiLibelleCollaboMission));
            }
            if ((Original_tpiLibelleResponsableMission == null)) {
                this.Adapter.DeleteCommand.Parameters[18].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[18].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[19].Value = ((string)(Original_tpiLibelleResponsableMission));
            }
            if ((Original_tpiLibelleResponsableDossier == null)) {
                this.Adapter.DeleteCommand.Parameters[20].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[20].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[21].Value = ((string)(Original_tpiLibelleResponsableDossier));
            }
            if ((Original_tpiModeReglement == null)) {
                this.Adapter.DeleteCommand.Parameters[22].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[22].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[23].Value = ((object)(Original_tpiModeReglement));
            }
            if ((Original_tpiNbrHeuresPrevues.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[24].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[25].Value = ((object)(Original_tpiNbrHeuresPrevues.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[24].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiHonoraires.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[26].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[27].Value = ((object)(Original_tpiHonoraires.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[26].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTempsTheoriqueMin.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[28].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[29].Value = ((object)(Original_tpiTempsTheoriqueMin.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[28].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTempsCollaboTacMin.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[30].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[31].Value = ((object)(Original_tpiTempsCollaboTacMin.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[30].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTempsCollaboBudMin.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[32].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[33].Value = ((object)(Original_tpiTempsCollaboBudMin.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[32].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTempsTheoriqueHeure.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[34].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[35].Value = ((object)(Original_tpiTempsTheoriqueHeure.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[34].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTempsCollaboTacHeure.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[36].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[37].Value = ((object)(Original_tpiTempsCollaboTacHeure.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[36].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTempsCollaboBudHeure.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[38].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[39].Value = ((object)(Original_tpiTempsCollaboBudHeure.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[38].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiFormeJuridique == null)) {
                this.Adapter.DeleteCommand.Parameters[40].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[40].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[41].Value = ((string)(Original_tpiFormeJuridique));
            }
            if ((Original_tpiRegimeFiscal == null)) {
                this.Adapter.DeleteCommand.Parameters[42].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[42].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[43].Value = ((string)(Original_tpiRegimeFiscal));
            }
            if ((Original_tpiNomOGA == null)) {
                this.Adapter.DeleteCommand.Parameters[44].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[44].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[45].Value = ((string)(Original_tpiNomOGA));
            }
            if ((Original_tpiNomJuridiqueExterne == null)) {
                this.Adapter.DeleteCommand.Parameters[46].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[46].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[47].Value = ((string)(Original_tpiNomJuridiqueExterne));
            }
            if ((Original_tpiJuridiqueInterne.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[48].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[49].Value = ((object)(Original_tpiJuridiqueInterne.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[48].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiPeriodiciteTC == null)) {
                this.Adapter.DeleteCommand.Parameters[50].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[50].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[51].Value = ((string)(Original_tpiPeriodiciteTC));
            }
            if ((Original_tpiPeriodiciteCS == null)) {
                this.Adapter.DeleteCommand.Parameters[52].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[52].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[53].Value = ((string)(Original_tpiPeriodiciteCS));
            }
            if ((Original_tpiPeriodiciteTVA == null)) {
                this.Adapter.DeleteCommand.Parameters[54].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[54].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[55].Value = ((string)(Original_tpiPeriodiciteTVA));
            }
            if ((Original_tpiIS == null)) {
                this.Adapter.DeleteCommand.Parameters[56].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[56].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[57].Value = ((string)(Original_tpiIS));
            }
            if ((Original_tpiNombreSituation.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[58].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[59].Value = ((object)(Original_tpiNombreSituation.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[58].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiDateBilan.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[60].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[61].Value = ((object)(Original_tpiDateBilan.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[60].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiDateDebFrm.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[62].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[63].Value = ((object)(Original_tpiDateDebFrm.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[62].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiDateFinFrm.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[64].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[65].Value = ((object)(Original_tpiDateFinFrm.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[64].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiStatutFiscal == null)) {
                this.Adapter.DeleteCommand.Parameters[66].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[66].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[67].Value = ((string)(Original_tpiStatutFiscal));
            }
            if ((Original_tpiAfficher.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[68].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[69].Value = ((object)(Original_tpiAfficher.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[68].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiHonoraireFacturable.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[70].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[71].Value = ((object)(Original_tpiHonoraireFacturable.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[70].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTauxMoyenHeureTheoriqueLigne.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[72].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[73].Value = ((object)(Original_tpiTauxMoyenHeureTheoriqueLigne.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[72].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTauxMoyenHeureTheoriqueRegrp0.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[74].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[75].Value = ((object)(Original_tpiTauxMoyenHeureTheoriqueRegrp0.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[74].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTauxMoyenHeureTheoriqueRegrp1.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[76].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[77].Value = ((object)(Original_tpiTauxMoyenHeureTheoriqueRegrp1.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[76].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTauxMoyenHeureTheoriqueRegrp2.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[78].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[79].Value = ((object)(Original_tpiTauxMoyenHeureTheoriqueRegrp2.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[78].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTauxMoyenHeureTheoriqueRegrp3.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[80].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[81].Value = ((object)(Original_tpiTauxMoyenHeureTheoriqueRegrp3.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[80].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiTauxMoyenHeureTheoriqueRegrp4.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[82].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[83].Value = ((object)(Original_tpiTauxMoyenHeureTheoriqueRegrp4.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[82].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiCodeMission == null)) {
                this.Adapter.DeleteCommand.Parameters[84].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[84].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[85].Value = ((string)(Original_tpiCodeMission));
            }
            if ((Original_tpiCodeMillesime == null)) {
                this.Adapter.DeleteCommand.Parameters[86].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[86].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[87].Value = ((string)(Original_tpiCodeMillesime));
            }
            if ((Original_tpiCodeGroupe == null)) {
                this.Adapter.DeleteCommand.Parameters[88].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[89].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[88].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[89].Value = ((string)(Original_tpiCodeGroupe));
            }
            if ((Original_tpiLibelleGroupe == null)) {
                this.Adapter.DeleteCommand.Parameters[90].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[91].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[90].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[91].Value = ((string)(Original_tpiLibelleGroupe));
            }
            if ((Original_tpiCodeCollaboProduction == null)) {
                this.Adapter.DeleteCommand.Parameters[92].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[93].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[92].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[93].Value = ((string)(Original_tpiCodeCollaboProduction));
            }
            if ((Original_tpiLibelleCollaboProduction == null)) {
                this.Adapter.DeleteCommand.Parameters[94].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[95].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[94].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[95].Value = ((string)(Original_tpiLibelleCollaboProduction));
            }
            if ((Original_tpiCodeProduit_TP_FD == null)) {
                this.Adapter.DeleteCommand.Parameters[96].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[97].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[96].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[97].Value = ((string)(Original_tpiCodeProduit_TP_FD));
            }
            if ((Original_tpiLibelleProduit_TP_FD == null)) {
                this.Adapter.DeleteCommand.Parameters[98].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[99].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[98].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[99].Value = ((string)(Original_tpiLibelleProduit_TP_FD));
            }
            if ((Original_tpiTypeProduit_TP_FD == null)) {
                this.Adapter.DeleteCommand.Parameters[100].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[101].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[100].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[101].Value = ((string)(Original_tpiTypeProduit_TP_FD));
            }
            if ((Original_tpiCodeEntite == null)) {
                this.Adapter.DeleteCommand.Parameters[102].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[103].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[102].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[103].Value = ((string)(Original_tpiCodeEntite));
            }
            if ((Original_tpiLibelleEntite == null)) {
                this.Adapter.DeleteCommand.Parameters[104].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[105].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[104].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[105].Value = ((string)(Original_tpiLibelleEntite));
            }
            if ((Original_tpiNoFacture == null)) {
                this.Adapter.DeleteCommand.Parameters[106].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[107].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[106].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[107].Value = ((string)(Original_tpiNoFacture));
            }
            if ((Original_tpiMontantFacture.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[108].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[109].Value = ((object)(Original_tpiMontantFacture.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[108].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[109].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiNombreHeures.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[110].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[111].Value = ((object)(Original_tpiNombreHeures.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[110].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[111].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantVenteTP.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[112].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[113].Value = ((object)(Original_tpiMontantVenteTP.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[112].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[113].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantVenteFMKM.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[114].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[115].Value = ((object)(Original_tpiMontantVenteFMKM.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[114].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[115].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantVenteFD.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[116].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[117].Value = ((object)(Original_tpiMontantVenteFD.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[116].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[117].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantVenteBudgets.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[118].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[119].Value = ((object)(Original_tpiMontantVenteBudgets.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[118].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[119].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantVenteFMKMTPFD.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[120].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[121].Value = ((object)(Original_tpiMontantVenteFMKMTPFD.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[120].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[121].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantRevientTP.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[122].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[123].Value = ((object)(Original_tpiMontantRevientTP.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[122].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[123].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantRevientFMKM.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[124].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[125].Value = ((object)(Original_tpiMontantRevientFMKM.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[124].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[125].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantRevientFD.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[126].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[127].Value = ((object)(Original_tpiMontantRevientFD.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[126].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[127].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantRevientBudgets.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[128].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[129].Value = ((object)(Original_tpiMontantRevientBudgets.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[128].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[129].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiMontantRevientFMKMTPFD.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[130].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[131].Value = ((object)(Original_tpiMontantRevientFMKMTPFD.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[130].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[131].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiNomEncoursExco == null)) {
                this.Adapter.DeleteCommand.Parameters[132].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[133].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[132].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[133].Value = ((string)(Original_tpiNomEncoursExco));
            }
            if ((Original_tpiNoMois.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[134].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[135].Value = ((object)(Original_tpiNoMois.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[134].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[135].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiAnnee.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[136].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[137].Value = ((object)(Original_tpiAnnee.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[136].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[137].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiPeriodePrecedente.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[138].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[139].Value = ((object)(Original_tpiPeriodePrecedente.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[138].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[139].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureSup.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[140].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[141].Value = ((object)(Original_tpiEcartMontantVenteFactureSup.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[140].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[141].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureInf.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[142].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[143].Value = ((object)(Original_tpiEcartMontantVenteFactureInf.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[142].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[143].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiAnneeMois == null)) {
                this.Adapter.DeleteCommand.Parameters[144].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[145].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[144].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[145].Value = ((string)(Original_tpiAnneeMois));
            }
            if ((Original_tpiNameValorisationBudget == null)) {
                this.Adapter.DeleteCommand.Parameters[146].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[147].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[146].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[147].Value = ((string)(Original_tpiNameValorisationBudget));
            }
            if ((Original_tpiIdentificationZoneRegroupement == null)) {
                this.Adapter.DeleteCommand.Parameters[148].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[149].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[148].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[149].Value = ((string)(Original_tpiIdentificationZoneRegroupement));
            }
            if ((Original_tpiEcartMontantVenteFactureSupRegrp0.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[150].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[151].Value = ((object)(Original_tpiEcartMontantVenteFactureSupRegrp0.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[150].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[151].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureSupRegrp1.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[152].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[153].Value = ((object)(Original_tpiEcartMontantVenteFactureSupRegrp1.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[152].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[153].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureSupRegrp2.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[154].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[155].Value = ((object)(Original_tpiEcartMontantVenteFactureSupRegrp2.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[154].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[155].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureSupRegrp3.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[156].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[157].Value = ((object)(Original_tpiEcartMontantVenteFactureSupRegrp3.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[156].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[157].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureSupRegrp4.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[158].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[159].Value = ((object)(Original_tpiEcartMontantVenteFactureSupRegrp4.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[158].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[159].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureInfRegrp0.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[160].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[161].Value = ((object)(Original_tpiEcartMontantVenteFactureInfRegrp0.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[160].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[161].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureInfRegrp1.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[162].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[163].Value = ((object)(Original_tpiEcartMontantVenteFactureInfRegrp1.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[162].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[163].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureInfRegrp2.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[164].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[165].Value = ((object)(Original_tpiEcartMontantVenteFactureInfRegrp2.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[164].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[165].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureInfRegrp3.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[166].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[167].Value = ((object)(Original_tpiEcartMontantVenteFactureInfRegrp3.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[166].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[167].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiEcartMontantVenteFactureInfRegrp4.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[168].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[169].Value = ((object)(Original_tpiEcartMontantVenteFactureInfRegrp4.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[168].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[169].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiNoEnregGrp.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[170].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[171].Value = ((object)(Original_tpiNoEnregGrp.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[170].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[171].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiNoEnregMic.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[172].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[173].Value = ((object)(Original_tpiNoEnregMic.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[172].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[173].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiNoEnregMis.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[174].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[175].Value = ((object)(Original_tpiNoEnregMis.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[174].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[175].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiNoEnregDos.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[176].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[177].Value = ((object)(Original_tpiNoEnregDos.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[176].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[177].Value = global::System.DBNull.Value;
            }
            if ((Original_tpiNoEnregPrd.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[178].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[179].Value = ((object)(Original_tpiNoEnregPrd.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[178].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[179].Value = global::System.DBNull.Value;
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}

#pragma warning restore 1591
