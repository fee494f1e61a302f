#pragma warning disable 1591

namespace BillingDAO.DataSets.dsTempPortefClientTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class TempPortefClientTableAdapter : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string tpiNoPoste, int tpiNoEnreg, string tpiCodeDossier, string tpiLibelleDossier, string tpiCodeExpertSignataire, string tpiCodeCollaboMission, string tpiCodeResponsableMission, string tpiCodeResponsableDossier, string tpiLibelleExpertSignataire, string tpiLibelleCollaboMission, string tpiLibelleResponsableMission, string tpiLibelleResponsableDossier, string tpiModeReglement, global::System.Nullable<float> tpiNbrHeuresPrevues, global::System.Nullable<float> tpiHonoraires, global::System.Nullable<float> tpiTempsTheoriqueMin, global::System.Nullable<float> tpiTempsCollaboTacMin, global::System.Nullable<float> tpiTempsCollaboBudMin, global::System.Nullable<float> tpiTempsTheoriqueHeure, global::System.Nullable<float> tpiTempsCollaboTacHeure, global::System.Nullable<float> tpiTempsCollaboBudHeure, string tpiFormeJuridique, string tpiRegimeFiscal, string tpiNomOGA, string tpiNomJuridiqueExterne, global::System.Nullable<float> tpiJuridiqueInterne, string tpiPeriodiciteTC, string tpiPeriodiciteCS, string tpiPeriodiciteTVA, string tpiIS, global::System.Nullable<float> tpiNombreSituation, global::System.Nullable<global::System.DateTime> tpiDateBilan, global::System.Nullable<global::System.DateTime> tpiDateDebFrm, global::System.Nullable<global::System.DateTime> tpiDateFinFrm, string tpiStatutFiscal, global::System.Nullable<short> tpiAfficher, global::System.Nullable<float> tpiHonoraireFacturable, global::System.Nullable<float> tpiTauxMoyenHeureTheoriqueLigne, global::System.Nullable<float> tpiTauxMoyenHeureTheoriqueRegrp0, global::System.Nullable<float> tpiTauxMoyenHeureTheoriqueRegrp1, global::System.Nullable<float> tpiTauxMoyenHeureTheoriqueRegrp2, global::System.Nullable<float> tpiTauxMoyenHeureTheoriqueRegrp3, global::System.Nullable<float> tpiTauxMoyenHeureTheoriqueRegrp4, string tpiCodeMission, string tpiCodeMillesime, string tpiCodeGroupe, string tpiLibelleGroupe, string tpiCodeCollaboProduction, string tpiLibelleCollaboProduction, string tpiCodeProduit_TP_FD, string tpiLibelleProduit_TP_FD, string tpiTypeProduit_TP_FD, string tpiCodeEntite, string tpiLibelleEntite, string tpiNoFacture, global::System.Nullable<float> tpiMontantFacture, global::System.Nullable<float> tpiNombreHeures, global::System.Nullable<float> tpiMontantVenteTP, global::System.Nullable<float> tpiMontantVenteFMKM, global::System.Nullable<float> tpiMontantVenteFD, global::System.Nullable<float> tpiMontantVenteBudgets, global::System.Nullable<float> tpiMontantVenteFMKMTPFD, global::System.Nullable<float> tpiMontantRevientTP, global::System.Nullable<float> tpiMontantRevientFMKM, global::System.Nullable<float> tpiMontantRevientFD, global::System.Nullable<float> tpiMontantRevientBudgets, global::System.Nullable<float> tpiMontantRevientFMKMTPFD, string tpiNomEncoursExco, global::System.Nullable<int> tpiNoMois, global::System.Nullable<int> tpiAnnee, global::System.Nullable<short> tpiPeriodePrecedente, global::System.Nullable<float> tpiEcartMontantVenteFactureSup, global::System.Nullable<float> tpiEcartMontantVenteFactureInf, string tpiAnneeMois, string tpiNameValorisationBudget, string tpiIdentificationZoneRegroupement, global::System.Nullable<float> tpiEcartMontantVenteFactureSupRegrp0, global::System.Nullable<float> tpiEcartMontantVenteFactureSupRegrp1, global::System.Nullable<float> tpiEcartMontantVenteFactureSupRegrp2, global::System.Nullable<float> tpiEcartMontantVenteFactureSupRegrp3, global::System.Nullable<float> tpiEcartMontantVenteFactureSupRegrp4, global::System.Nullable<float> tpiEcartMontantVenteFactureInfRegrp0, global::System.Nullable<float> tpiEcartMontantVenteFactureInfRegrp1, global::System.Nullable<float> tpiEcartMontantVenteFactureInfRegrp2, global::System.Nullable<float> tpiEcartMontantVenteFactureInfRegrp3, global::System.Nullable<float> tpiEcartMontantVenteFactureInfRegrp4, global::System.Nullable<int> tpiNoEnregGrp, global::System.Nullable<int> tpiNoEnregMic, global::System.Nullable<int> tpiNoEnregMis, global::System.Nullable<int> tpiNoEnregDos, global::System.Nullable<int> tpiNoEnregPrd) {
            if ((tpiNoPoste == null)) {
                throw new global::System.ArgumentNullException("tpiNoPoste");
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(tpiNoPoste));
            }
            this.Adapter.InsertCommand.Parameters[1].Value = ((int)(tpiNoEnreg));
            if ((tpiCodeDossier == null)) {
                this.Adapter.InsertCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(tpiCodeDossier));
            }
            if ((tpiLibelleDossier == null)) {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(tpiLibelleDossier));
            }
            if ((tpiCodeExpertSignataire == null)) {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(tpiCodeExpertSignataire));
            }
            if ((tpiCodeCollaboMission == null)) {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(tpiCodeCollaboMission));
            }
            if ((tpiCodeResponsableMission == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(tpiCodeResponsableMission));
            }
            if ((tpiCodeResponsableDossier == null)) {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(tpiCodeResponsableDossier));
            }
            if ((tpiLibelleExpertSignataire == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(tpiLibelleExpertSignataire));
            }
            if ((tpiLibelleCollaboMission == null)) {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(tpiLibelleCollaboMission));
            }
            if ((tpiLibelleResponsableMission == null)) {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = ((string)(tpiLibelleResponsableMission));
            }
            if ((tpiLibelleResponsableDossier == null)) {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((string)(tpiLibelleResponsableDossier));
            }
            if ((tpiModeReglement == null)) {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = ((string)(tpiModeReglement));
            }
            if ((tpiNbrHeuresPrevues.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((float)(tpiNbrHeuresPrevues.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((tpiHonoraires.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((float)(tpiHonoraires.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((tpiTempsTheoriqueMin.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[15].Value = ((float)(tpiTempsTheoriqueMin.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((tpiTempsCollaboTacMin.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[16].Value = ((float)(tpiTempsCollaboTacMin.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((tpiTempsCollaboBudMin.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[17].Value = ((float)(tpiTempsCollaboBudMin.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((tpiTempsTheoriqueHeure.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[18].Value = ((float)(tpiTempsTheoriqueHeure.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((tpiTempsCollaboTacHeure.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((float)(tpiTempsCollaboTacHeure.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((tpiTempsCollaboBudHeure.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[20].Value = ((float)(tpiTempsCollaboBudHeure.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((tpiFormeJuridique == null)) {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = ((string)(tpiFormeJuridique));
            }
            if ((tpiRegimeFiscal == null)) {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = ((string)(tpiRegimeFiscal));
            }
            if ((tpiNomOGA == null)) {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = ((string)(tpiNomOGA));
            }
            if ((tpiNomJuridiqueExterne == null)) {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = ((string)(tpiNomJuridiqueExterne));
            }
            if ((tpiJuridiqueInterne.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((float)(tpiJuridiqueInterne.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((tpiPeriodiciteTC == null)) {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = ((string)(tpiPeriodiciteTC));
            }
            if ((tpiPeriodiciteCS == null)) {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = ((string)(tpiPeriodiciteCS));
            }
            if ((tpiPeriodiciteTVA == null)) {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = ((string)(tpiPeriodiciteTVA));
            }
            if ((tpiIS == null)) {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = ((string)(tpiIS));
            }
            if ((tpiNombreSituation.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((float)(tpiNombreSituation.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((tpiDateBilan.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[31].Value = ((System.DateTime)(tpiDateBilan.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((tpiDateDebFrm.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[32].Value = ((System.DateTime)(tpiDateDebFrm.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((tpiDateFinFrm.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((System.DateTime)(tpiDateFinFrm.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((tpiStatutFiscal == null)) {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = ((string)(tpiStatutFiscal));
            }
            if ((tpiAfficher.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((short)(tpiAfficher.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((tpiHonoraireFacturable.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((float)(tpiHonoraireFacturable.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((tpiTauxMoyenHeureTheoriqueLigne.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((float)(tpiTauxMoyenHeureTheoriqueLigne.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((tpiTauxMoyenHeureTheoriqueRegrp0.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[38].Value = ((float)(tpiTauxMoyenHeureTheoriqueRegrp0.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((tpiTauxMoyenHeureTheoriqueRegrp1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[39].Value = ((float)(tpiTauxMoyenHeureTheoriqueRegrp1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((tpiTauxMoyenHeureTheoriqueRegrp2.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[40].Value = ((float)(tpiTauxMoyenHeureTheoriqueRegrp2.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((tpiTauxMoyenHeureTheoriqueRegrp3.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((float)(tpiTauxMoyenHeureTheoriqueRegrp3.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((tpiTauxMoyenHeureTheoriqueRegrp4.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((float)(tpiTauxMoyenHeureTheoriqueRegrp4.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((tpiCodeMission == null)) {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = ((string)(tpiCodeMission));
            }
            if ((tpiCodeMillesime == null)) {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = ((string)(tpiCodeMillesime));
            }
            if ((tpiCodeGroupe == null)) {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = ((string)(tpiCodeGroupe));
            }
            if ((tpiLibelleGroupe == null)) {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = ((string)(tpiLibelleGroupe));
            }
            if ((tpiCodeCollaboProduction == null)) {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = ((string)(tpiCodeCollaboProduction));
            }
            if ((tpiLibelleCollaboProduction == null)) {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = ((string)(tpiLibelleCollaboProduction));
            }
            if ((tpiCodeProduit_TP_FD == null)) {
                this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[49].Value = ((string)(tpiCodeProduit_TP_FD));
            }
            if ((tpiLibelleProduit_TP_FD == null)) {
                this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[50].Value = ((string)(tpiLibelleProduit_TP_FD));
            }
            if ((tpiTypeProduit_TP_FD == null)) {
                this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[51].Value = ((string)(tpiTypeProduit_TP_FD));
            }
            if ((tpiCodeEntite == null)) {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = ((string)(tpiCodeEntite));
            }
            if ((tpiLibelleEntite == null)) {
                this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[53].Value = ((string)(tpiLibelleEntite));
            }
            if ((tpiNoFacture == null)) {
                this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[54].Value = ((string)(tpiNoFacture));
            }
            if ((tpiMontantFacture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[55].Value = ((float)(tpiMontantFacture.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            if ((tpiNombreHeures.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[56].Value = ((float)(tpiNombreHeures.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantVenteTP.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[57].Value = ((float)(tpiMontantVenteTP.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantVenteFMKM.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[58].Value = ((float)(tpiMontantVenteFMKM.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantVenteFD.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[59].Value = ((float)(tpiMontantVenteFD.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantVenteBudgets.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[60].Value = ((float)(tpiMontantVenteBudgets.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantVenteFMKMTPFD.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[61].Value = ((float)(tpiMontantVenteFMKMTPFD.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantRevientTP.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[62].Value = ((float)(tpiMontantRevientTP.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantRevientFMKM.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[63].Value = ((float)(tpiMontantRevientFMKM.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantRevientFD.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[64].Value = ((float)(tpiMontantRevientFD.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantRevientBudgets.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[65].Value = ((float)(tpiMontantRevientBudgets.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((tpiMontantRevientFMKMTPFD.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[66].Value = ((float)(tpiMontantRevientFMKMTPFD.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((tpiNomEncoursExco == null)) {
                this.Adapter.InsertCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[67].Value = ((string)(tpiNomEncoursExco));
            }
            if ((tpiNoMois.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[68].Value = ((int)(tpiNoMois.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            if ((tpiAnnee.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[69].Value = ((int)(tpiAnnee.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            if ((tpiPeriodePrecedente.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[70].Value = ((short)(tpiPeriodePrecedente.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureSup.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[71].Value = ((float)(tpiEcartMontantVenteFactureSup.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureInf.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[72].Value = ((float)(tpiEcartMontantVenteFactureInf.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((tpiAnneeMois == null)) {
                this.Adapter.InsertCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[73].Value = ((string)(tpiAnneeMois));
            }
            if ((tpiNameValorisationBudget == null)) {
                this.Adapter.InsertCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[74].Value = ((string)(tpiNameValorisationBudget));
            }
            if ((tpiIdentificationZoneRegroupement == null)) {
                this.Adapter.InsertCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[75].Value = ((string)(tpiIdentificationZoneRegroupement));
            }
            if ((tpiEcartMontantVenteFactureSupRegrp0.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[76].Value = ((float)(tpiEcartMontantVenteFactureSupRegrp0.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureSupRegrp1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[77].Value = ((float)(tpiEcartMontantVenteFactureSupRegrp1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureSupRegrp2.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[78].Value = ((float)(tpiEcartMontantVenteFactureSupRegrp2.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureSupRegrp3.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[79].Value = ((float)(tpiEcartMontantVenteFactureSupRegrp3.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureSupRegrp4.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[80].Value = ((float)(tpiEcartMontantVenteFactureSupRegrp4.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureInfRegrp0.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[81].Value = ((float)(tpiEcartMontantVenteFactureInfRegrp0.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureInfRegrp1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[82].Value = ((float)(tpiEcartMontantVenteFactureInfRegrp1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureInfRegrp2.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[83].Value = ((float)(tpiEcartMontantVenteFactureInfRegrp2.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureInfRegrp3.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[84].Value = ((float)(tpiEcartMontantVenteFactureInfRegrp3.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            if ((tpiEcartMontantVenteFactureInfRegrp4.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[85].Value = ((float)(tpiEcartMontantVenteFactureInfRegrp4.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            if ((tpiNoEnregGrp.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[86].Value = ((int)(tpiNoEnregGrp.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            if ((tpiNoEnregMic.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[87].Value = ((int)(tpiNoEnregMic.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            if ((tpiNoEnregMis.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[88].Value = ((int)(tpiNoEnregMis.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            if ((tpiNoEnregDos.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[89].Value = ((int)(tpiNoEnregDos.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[89].Value = global::System.DBNull.Value;
            }
            if ((tpiNoEnregPrd.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[90].Value = ((int)(tpiNoEnregPrd.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[90].Value = global::System.DBNull.Value;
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

#pragma warning restore 1591
