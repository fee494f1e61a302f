namespace BillingDAO.DataSets.dsTempRptProdUserTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class TempRptProdUserTableAdapter : global::System.ComponentModel.Component {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string truNoPoste, int truNoEnreg, string truCodeApplication, string truCodeEntite, string truCodeGroupe, string truCodeDossier, string truCodeMission, string truCodeMillesime, string truCodeProduit, string truCodeCollabo, string truLibelleEntite, string truLibelleCollabo, string truLibelleDossier, string truLibelleGroupe, string truLibelleProduit, string truLibelleMission, string truCodeResponsableDossier, string truCodeResponsableMission, string truCodeCollaboProduction, string truRaisonSocialeDossier, string truMilMis, string truMisMil, string truCompteClient, string truLibelleFamille, System.Nullable<global::System.DateTime> truDateDebMission, System.Nullable<global::System.DateTime> truDateFinMission, string truResponsableMission, string truResponsableDossier, string truResponsableEntrepriseDossier, System.Nullable<global::System.DateTime> truMoisProduction, System.Nullable<global::System.DateTime> truDateProduction, string truChampVide, string truOrigDonnee, string truCatProductionFacture, string truCatProduction, string truLibProduction, string truProLieu, System.Nullable<float> truNbrProduction, System.Nullable<float> truNbrHeuresProduction, System.Nullable<float> truProQuantiteForfaitActivite, System.Nullable<float> truPuProduction, System.Nullable<float> truPuVProduction, System.Nullable<float> truMtProduction, System.Nullable<float> truMtVProduction, System.Nullable<float> truTvaProduction, string truPieProduction, System.Nullable<short> truProLigneNonFacturable, System.Nullable<short> truProRepriseAN, System.Nullable<float> truMtLigneFacture, System.Nullable<float> truEcartEleFactLigne, System.Nullable<float> truEcartEleFactEntite, System.Nullable<float> truEcartEleFactGroupe, System.Nullable<float> truEcartEleFactRuptDeux, System.Nullable<float> truEcartEleFactRuptTrois, System.Nullable<short> truAfficher, System.Nullable<float> truTotalFacture, System.Nullable<float> truPoucentageFacture, System.Nullable<float> truPrixDeVenteBudgeteSurLeDossier, System.Nullable<float> truMontantVenteFMKM, System.Nullable<float> truMontantVenteFD, string truBreakLvl, System.Nullable<int> truNoEnregLigneFacture, System.Nullable<int> truNoEnregProduction, System.Nullable<int> truNoEnregGrp, System.Nullable<int> truNoEnregMic, System.Nullable<int> truNoEnregMis, System.Nullable<int> truNoEnregDos, System.Nullable<int> truNoEnregPrd, string truProCommentaireFacturation, System.Nullable<float> truTotalVenteFMKMLigneTemps) {
            if ((truNoPoste == null)) {
                throw new global::System.ArgumentNullException("truNoPoste");
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(truNoPoste));
            }
            this.Adapter.InsertCommand.Parameters[1].Value = ((int)(truNoEnreg));
            if ((truCodeApplication == null)) {
                throw new global::System.ArgumentNullException("truCodeApplication");
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(truCodeApplication));
            }
            if ((truCodeEntite == null)) {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(truCodeEntite));
            }
            if ((truCodeGroupe == null)) {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(truCodeGroupe));
            }
            if ((truCodeDossier == null)) {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(truCodeDossier));
            }
            if ((truCodeMission == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(truCodeMission));
            }
            if ((truCodeMillesime == null)) {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(truCodeMillesime));
            }
            if ((truCodeProduit == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(truCodeProduit));
            }
            if ((truCodeCollabo == null)) {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(truCodeCollabo));
            }
            if ((truLibelleEntite == null)) {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = ((string)(truLibelleEntite));
            }
            if ((truLibelleCollabo == null)) {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((string)(truLibelleCollabo));
            }
            if ((truLibelleDossier == null)) {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = ((string)(truLibelleDossier));
            }
            if ((truLibelleGroupe == null)) {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = ((string)(truLibelleGroupe));
            }
            if ((truLibelleProduit == null)) {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = ((string)(truLibelleProduit));
            }
            if ((truLibelleMission == null)) {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((string)(truLibelleMission));
            }
            if ((truCodeResponsableDossier == null)) {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = ((string)(truCodeResponsableDossier));
            }
            if ((truCodeResponsableMission == null)) {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((string)(truCodeResponsableMission));
            }
            if ((truCodeCollaboProduction == null)) {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = ((string)(truCodeCollaboProduction));
            }
            if ((truRaisonSocialeDossier == null)) {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = ((string)(truRaisonSocialeDossier));
            }
            if ((truMilMis == null)) {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = ((string)(truMilMis));
            }
            if ((truMisMil == null)) {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = ((string)(truMisMil));
            }
            if ((truCompteClient == null)) {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = ((string)(truCompteClient));
            }
            if ((truLibelleFamille == null)) {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = ((string)(truLibelleFamille));
            }
            if ((truDateDebMission.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((object)(truDateDebMission.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((truDateFinMission.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((object)(truDateFinMission.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((truResponsableMission == null)) {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = ((string)(truResponsableMission));
            }
            if ((truResponsableDossier == null)) {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = ((string)(truResponsableDossier));
            }
            if ((truResponsableEntrepriseDossier == null)) {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = ((string)(truResponsableEntrepriseDossier));
            }
            if ((truMoisProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[29].Value = ((object)(truMoisProduction.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((truDateProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((object)(truDateProduction.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((truChampVide == null)) {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = ((string)(truChampVide));
            }
            if ((truOrigDonnee == null)) {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = ((string)(truOrigDonnee));
            }
            if ((truCatProductionFacture == null)) {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = ((string)(truCatProductionFacture));
            }
            if ((truCatProduction == null)) {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = ((string)(truCatProduction));
            }
            if ((truLibProduction == null)) {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = ((string)(truLibProduction));
            }
            if ((truProLieu == null)) {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = ((string)(truProLieu));
            }
            if ((truNbrProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((float)(truNbrProduction.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((truNbrHeuresProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[38].Value = ((float)(truNbrHeuresProduction.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((truProQuantiteForfaitActivite.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[39].Value = ((float)(truProQuantiteForfaitActivite.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((truPuProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[40].Value = ((float)(truPuProduction.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((truPuVProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((float)(truPuVProduction.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((truMtProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((float)(truMtProduction.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((truMtVProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[43].Value = ((float)(truMtVProduction.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((truTvaProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[44].Value = ((float)(truTvaProduction.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((truPieProduction == null)) {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = ((string)(truPieProduction));
            }
            if ((truProLigneNonFacturable.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[46].Value = ((short)(truProLigneNonFacturable.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((truProRepriseAN.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[47].Value = ((short)(truProRepriseAN.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            if ((truMtLigneFacture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[48].Value = ((float)(truMtLigneFacture.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((truEcartEleFactLigne.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[49].Value = ((float)(truEcartEleFactLigne.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((truEcartEleFactEntite.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[50].Value = ((float)(truEcartEleFactEntite.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((truEcartEleFactGroupe.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[51].Value = ((float)(truEcartEleFactGroupe.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            if ((truEcartEleFactRuptDeux.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[52].Value = ((float)(truEcartEleFactRuptDeux.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((truEcartEleFactRuptTrois.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[53].Value = ((float)(truEcartEleFactRuptTrois.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            if ((truAfficher.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[54].Value = ((short)(truAfficher.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((truTotalFacture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[55].Value = ((float)(truTotalFacture.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            if ((truPoucentageFacture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[56].Value = ((float)(truPoucentageFacture.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((truPrixDeVenteBudgeteSurLeDossier.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[57].Value = ((float)(truPrixDeVenteBudgeteSurLeDossier.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            if ((truMontantVenteFMKM.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[58].Value = ((float)(truMontantVenteFMKM.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((truMontantVenteFD.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[59].Value = ((float)(truMontantVenteFD.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            if ((truBreakLvl == null)) {
                this.Adapter.InsertCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[60].Value = ((string)(truBreakLvl));
            }
            if ((truNoEnregLigneFacture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[61].Value = ((int)(truNoEnregLigneFacture.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            if ((truNoEnregProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[62].Value = ((int)(truNoEnregProduction.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            if ((truNoEnregGrp.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[63].Value = ((int)(truNoEnregGrp.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            if ((truNoEnregMic.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[64].Value = ((int)(truNoEnregMic.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((truNoEnregMis.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[65].Value = ((int)(truNoEnregMis.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((truNoEnregDos.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[66].Value = ((int)(truNoEnregDos.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((truNoEnregPrd.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[67].Value = ((int)(truNoEnregPrd.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            if ((truProCommentaireFacturation == null)) {
                this.Adapter.InsertCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[68].Value = ((string)(truProCommentaireFacturation));
            }
            if ((truTotalVenteFMKMLigneTemps.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[69].Value = ((float)(truTotalVenteFMKMLigneTemps.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[69].Value = global::System.DBNull.Value;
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
