namespace BillingDAO.DataSets.dsTempRptProdUserTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class TempRptProdUserTableAdapter : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string truNoPoste, int truNoEnreg, string truCodeApplication, string truCodeEntite, string truCodeGroupe, string truCodeDossier, string truCodeMission, string truCodeMillesime, string truCodeProduit, string truCodeCollabo, string truLibelleEntite, string truLibelleCollabo, string truLibelleDossier, string truLibelleGroupe, string truLibelleProduit, string truLibelleMission, string truCodeResponsableDossier, string truCodeResponsableMission, string truCodeCollaboProduction, string truRaisonSocialeDossier, string truMilMis, string truMisMil, string truCompteClient, string truLibelleFamille, System.Nullable<System.DateTime> truDateDebMission, System.Nullable<System.DateTime> truDateFinMission, string truResponsableMission, string truResponsableDossier, string truResponsableEntrepriseDossier, System.Nullable<System.DateTime> truMoisProduction, System.Nullable<System.DateTime> truDateProduction, string truChampVide, string truOrigDonnee, string truCatProductionFacture, string truCatProduction, string truLibProduction, string truProLieu, System.Nullable<float> truNbrProduction, System.Nullable<float> truNbrHeuresProduction, System.Nullable<float> truProQuantiteForfaitActivite, System.Nullable<float> truPuProduction, System.Nullable<float> truPuVProduction, System.Nullable<float> truMtProduction, System.Nullable<float> truMtVProduction, System.Nullable<float> truTvaProduction, string truPieProduction, System.Nullable<short> truProLigneNonFacturable, System.Nullable<short> truProRepriseAN, System.Nullable<float> truMtLigneFacture, System.Nullable<float> truEcartEleFactLigne, System.Nullable<float> truEcartEleFactEntite, System.Nullable<float> truEcartEleFactGroupe, System.Nullable<float> truEcartEleFactRuptDeux, System.Nullable<float> truEcartEleFactRuptTrois, System.Nullable<short> truAfficher, System.Nullable<float> truTotalFacture, System.Nullable<float> truPoucentageFacture, System.Nullable<float> truPrixDeVenteBudgeteSurLeDossier, System.Nullable<float> truMontantVenteFMKM, System.Nullable<float> truMontantVenteFD, string truBreakLvl, System.Nullable<int> truNoEnregLigneFacture, System.Nullable<int> truNoEnregProduction, System.Nullable<int> truNoEnregGrp, System.Nullable<int> truNoEnregMic, System.Nullable<int> truNoEnregMis, System.Nullable<int> truNoEnregDos, System.Nullable<int> truNoEnregPrd, string truProCommentaireFacturation, System.Nullable<float> truTotalVenteFMKMLigneTemps, string Original_truNoPoste, int Original_truNoEnreg, string Original_truCodeApplication, string Original_truCodeEntite, string Original_truCodeGroupe, string Original_truCodeDossier, string Original_truCodeMission, string Original_truCodeMillesime, string Original_truCodeProduit, string Original_truCodeCollabo, string Original_truLibelleEntite, string Original_truLibelleCollabo, string Original_truLibelleDossier, string Original_truLibelleGroupe, string Original_truLibelleProduit, string Original_truLibelleMission, string Original_truCodeResponsableDossier, string Original_truCodeResponsableMission, string Original_truCodeCollaboProduction, string Original_truRaisonSocialeDossier, string Original_truMilMis, string Original_truMisMil, string Original_truCompteClient, string Original_truLibelleFamille, System.Nullable<System.DateTime> Original_truDateDebMission, System.Nullable<System.DateTime> Original_truDateFinMission, string Original_truResponsableMission, string Original_truResponsableDossier, string Original_truResponsableEntrepriseDossier, System.Nullable<System.DateTime> Original_truMoisProduction, System.Nullable<System.DateTime> Original_truDateProduction, string Original_truChampVide, string Original_truOrigDonnee, string Original_truCatProductionFacture, string Original_truCatProduction, string Original_truLibProduction, string Original_truProLieu, System.Nullable<float> Original_truNbrProduction, System.Nullable<float> Original_truNbrHeuresProduction, System.Nullable<float> Original_truProQuantiteForfaitActivite, System.Nullable<float> Original_truPuProduction, System.Nullable<float> Original_truPuVProduction, System.Nullable<float> Original_truMtProduction, System.Nullable<float> Original_truMtVProduction, System.Nullable<float> Original_truTvaProduction, string Original_truPieProduction, System.Nullable<short> Original_truProLigneNonFacturable, System.Nullable<short> Original_truProRepriseAN, System.Nullable<float> Original_truMtLigneFacture, System.Nullable<float> Original_truEcartEleFactLigne, System.Nullable<float> Original_truEcartEleFactEntite, System.Nullable<float> Original_truEcartEleFactGroupe, System.Nullable<float> Original_truEcartEleFactRuptDeux, System.Nullable<float> Original_truEcartEleFactRuptTrois, System.Nullable<short> Original_truAfficher, System.Nullable<float> Original_truTotalFacture, System.Nullable<float> Original_truPoucentageFacture, System.Nullable<float> Original_truPrixDeVenteBudgeteSurLeDossier, System.Nullable<float> Original_truMontantVenteFMKM, System.Nullable<float> Original_truMontantVenteFD, string Original_truBreakLvl, System.Nullable<int> Original_truNoEnregLigneFacture, System.Nullable<int> Original_truNoEnregProduction, System.Nullable<int> Original_truNoEnregGrp, System.Nullable<int> Original_truNoEnregMic, System.Nullable<int> Original_truNoEnregMis, System.Nullable<int> Original_truNoEnregDos, System.Nullable<int> Original_truNoEnregPrd, System.Nullable<float> Original_truTotalVenteFMKMLigneTemps) {
            if ((truNoPoste == null)) {
                throw new global::System.ArgumentNullException("truNoPoste");
            } else {
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(truNoPoste));
            }
            this.Adapter.UpdateCommand.Parameters[1].Value = ((int)(truNoEnreg));
            if ((truCodeApplication == null)) {
                throw new global::System.ArgumentNullException("truCodeApplication");
            } else {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(truCodeApplication));
            }
            if ((truCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(truCodeEntite));
            }
            if ((truCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(truCodeGroupe));
            }
            if ((truCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((string)(truCodeDossier));
            }
            if ((truCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((string)(truCodeMission));
            }
            if ((truCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((string)(truCodeMillesime));
            }
            if ((truCodeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((string)(truCodeProduit));
            }
            if ((truCodeCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((string)(truCodeCollabo));
            }
            if ((truLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((string)(truLibelleEntite));
            }
            if ((truLibelleCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((string)(truLibelleCollabo));
            }
            if ((truLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((string)(truLibelleDossier));
            }
            if ((truLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((string)(truLibelleGroupe));
            }
            if ((truLibelleProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((string)(truLibelleProduit));
            }
            if ((truLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((string)(truLibelleMission));
            }
            if ((truCodeResponsableDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((string)(truCodeResponsableDossier));
            }
            if ((truCodeResponsableMission == null)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((string)(truCodeResponsableMission));
            }
            if ((truCodeCollaboProduction == null)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((string)(truCodeCollaboProduction));
            }
            if ((truRaisonSocialeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((string)(truRaisonSocialeDossier));
            }
            if ((truMilMis == null)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((string)(truMilMis));
            }
            if ((truMisMil == null)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((string)(truMisMil));
            }
            if ((truCompteClient == null)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((string)(truCompteClient));
            }
            if ((truLibelleFamille == null)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((string)(truLibelleFamille));
            }
            if ((truDateDebMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((System.DateTime)(truDateDebMission.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((truDateFinMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((System.DateTime)(truDateFinMission.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((truResponsableMission == null)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((string)(truResponsableMission));
            }
            if ((truResponsableDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((string)(truResponsableDossier));
            }
            if ((truResponsableEntrepriseDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((string)(truResponsableEntrepriseDossier));
            }
            if ((truMoisProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((System.DateTime)(truMoisProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((truDateProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((System.DateTime)(truDateProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((truChampVide == null)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((string)(truChampVide));
            }
            if ((truOrigDonnee == null)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((string)(truOrigDonnee));
            }
            if ((truCatProductionFacture == null)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((string)(truCatProductionFacture));
            }
            if ((truCatProduction == null)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((string)(truCatProduction));
            }
            if ((truLibProduction == null)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((string)(truLibProduction));
            }
            if ((truProLieu == null)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((string)(truProLieu));
            }
            if ((truNbrProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((float)(truNbrProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((truNbrHeuresProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((float)(truNbrHeuresProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((truProQuantiteForfaitActivite.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((float)(truProQuantiteForfaitActivite.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((truPuProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((float)(truPuProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((truPuVProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((float)(truPuVProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((truMtProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((float)(truMtProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((truMtVProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((float)(truMtVProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((truTvaProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((float)(truTvaProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((truPieProduction == null)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((string)(truPieProduction));
            }
            if ((truProLigneNonFacturable.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((short)(truProLigneNonFacturable.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((truProRepriseAN.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((short)(truProRepriseAN.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            if ((truMtLigneFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((float)(truMtLigneFacture.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((truEcartEleFactLigne.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((float)(truEcartEleFactLigne.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((truEcartEleFactEntite.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[50].Value = ((float)(truEcartEleFactEntite.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((truEcartEleFactGroupe.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((float)(truEcartEleFactGroupe.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            if ((truEcartEleFactRuptDeux.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((float)(truEcartEleFactRuptDeux.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((truEcartEleFactRuptTrois.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((float)(truEcartEleFactRuptTrois.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            if ((truAfficher.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((short)(truAfficher.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((truTotalFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((float)(truTotalFacture.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            if ((truPoucentageFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[56].Value = ((float)(truPoucentageFacture.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((truPrixDeVenteBudgeteSurLeDossier.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((float)(truPrixDeVenteBudgeteSurLeDossier.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            if ((truMontantVenteFMKM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((float)(truMontantVenteFMKM.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((truMontantVenteFD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((float)(truMontantVenteFD.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            if ((truBreakLvl == null)) {
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[60].Value = ((string)(truBreakLvl));
            }
            if ((truNoEnregLigneFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((int)(truNoEnregLigneFacture.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            if ((truNoEnregProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((int)(truNoEnregProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            if ((truNoEnregGrp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((int)(truNoEnregGrp.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            if ((truNoEnregMic.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[64].Value = ((int)(truNoEnregMic.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((truNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((int)(truNoEnregMis.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((truNoEnregDos.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[66].Value = ((int)(truNoEnregDos.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((truNoEnregPrd.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((int)(truNoEnregPrd.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            if ((truProCommentaireFacturation == null)) {
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((string)(truProCommentaireFacturation));
            }
            if ((truTotalVenteFMKMLigneTemps.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((float)(truTotalVenteFMKMLigneTemps.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            if ((Original_truNoPoste == null)) {
                throw new global::System.ArgumentNullException("Original_truNoPoste");
            } else {
                this.Adapter.UpdateCommand.Parameters[70].Value = ((string)(Original_truNoPoste));
            }
            this.Adapter.UpdateCommand.Parameters[71].Value = ((int)(Original_truNoEnreg));
            if ((Original_truCodeApplication == null)) {
                throw new global::System.ArgumentNullException("Original_truCodeApplication");
            } else {
                this.Adapter.UpdateCommand.Parameters[72].Value = ((string)(Original_truCodeApplication));
            }
            if ((Original_truCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[74].Value = ((string)(Original_truCodeEntite));
            }
            if ((Original_truCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[76].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[76].Value = ((string)(Original_truCodeGroupe));
            }
            if ((Original_truCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[78].Value = ((string)(Original_truCodeDossier));
            }
            if ((Original_truCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[80].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[80].Value = ((string)(Original_truCodeMission));
            }
            if ((Original_truCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[82].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[82].Value = ((string)(Original_truCodeMillesime));
            }
            if ((Original_truCodeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[84].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[84].Value = ((string)(Original_truCodeProduit));
            }
            if ((Original_truCodeCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[86].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[86].Value = ((string)(Original_truCodeCollabo));
            }
            if ((Original_truLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[88].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[88].Value = ((string)(Original_truLibelleEntite));
            }
            if ((Original_truLibelleCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[90].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[90].Value = ((string)(Original_truLibelleCollabo));
            }
            if ((Original_truLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[92].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[92].Value = ((string)(Original_truLibelleDossier));
            }
            if ((Original_truLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[94].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[94].Value = ((string)(Original_truLibelleGroupe));
            }
            if ((Original_truLibelleProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[96].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[96].Value = ((string)(Original_truLibelleProduit));
            }
            if ((Original_truLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[98].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[98].Value = ((string)(Original_truLibelleMission));
            }
            if ((Original_truCodeResponsableDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[100].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[100].Value = ((string)(Original_truCodeResponsableDossier));
            }
            if ((Original_truCodeResponsableMission == null)) {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[102].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[102].Value = ((string)(Original_truCodeResponsableMission));
            }
            if ((Original_truCodeCollaboProduction == null)) {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[104].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[104].Value = ((string)(Original_truCodeCollaboProduction));
            }
            if ((Original_truRaisonSocialeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[106].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[106].Value = ((string)(Original_truRaisonSocialeDossier));
            }
            if ((Original_truMilMis == null)) {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[108].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[108].Value = ((string)(Original_truMilMis));
            }
            if ((Original_truMisMil == null)) {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[110].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[110].Value = ((string)(Original_truMisMil));
            }
            if ((Original_truCompteClient == null)) {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[112].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[112].Value = ((string)(Original_truCompteClient));
            }
            if ((Original_truLibelleFamille == null)) {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[114].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[114].Value = ((string)(Original_truLibelleFamille));
            }
            if ((Original_truDateDebMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[116].Value = ((System.DateTime)(Original_truDateDebMission.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[116].Value = global::System.DBNull.Value;
            }
            if ((Original_truDateFinMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[118].Value = ((System.DateTime)(Original_truDateFinMission.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[118].Value = global::System.DBNull.Value;
            }
            if ((Original_truResponsableMission == null)) {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[120].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[120].Value = ((string)(Original_truResponsableMission));
            }
            if ((Original_truResponsableDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[122].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[122].Value = ((string)(Original_truResponsableDossier));
            }
            if ((Original_truResponsableEntrepriseDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[124].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[124].Value = ((string)(Original_truResponsableEntrepriseDossier));
            }
            if ((Original_truMoisProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[126].Value = ((System.DateTime)(Original_truMoisProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[126].Value = global::System.DBNull.Value;
            }
            if ((Original_truDateProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[128].Value = ((System.DateTime)(Original_truDateProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[128].Value = global::System.DBNull.Value;
            }
            if ((Original_truChampVide == null)) {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[130].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[130].Value = ((string)(Original_truChampVide));
            }
            if ((Original_truOrigDonnee == null)) {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[132].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[132].Value = ((string)(Original_truOrigDonnee));
            }
            if ((Original_truCatProductionFacture == null)) {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[134].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[134].Value = ((string)(Original_truCatProductionFacture));
            }
            if ((Original_truCatProduction == null)) {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[136].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[136].Value = ((string)(Original_truCatProduction));
            }
            if ((Original_truLibProduction == null)) {
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[138].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[138].Value = ((string)(Original_truLibProduction));
            }
            if ((Original_truProLieu == null)) {
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[140].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[140].Value = ((string)(Original_truProLieu));
            }
            if ((Original_truNbrProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[142].Value = ((float)(Original_truNbrProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[142].Value = global::System.DBNull.Value;
            }
            if ((Original_truNbrHeuresProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[144].Value = ((float)(Original_truNbrHeuresProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[144].Value = global::System.DBNull.Value;
            }
            if ((Original_truProQuantiteForfaitActivite.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[146].Value = ((float)(Original_truProQuantiteForfaitActivite.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[146].Value = global::System.DBNull.Value;
            }
            if ((Original_truPuProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[147].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[148].Value = ((float)(Original_truPuProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[147].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[148].Value = global::System.DBNull.Value;
            }
            if ((Original_truPuVProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[149].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[150].Value = ((float)(Original_truPuVProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[149].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[150].Value = global::System.DBNull.Value;
            }
            if ((Original_truMtProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[151].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[152].Value = ((float)(Original_truMtProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[151].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[152].Value = global::System.DBNull.Value;
            }
            if ((Original_truMtVProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[153].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[154].Value = ((float)(Original_truMtVProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[153].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[154].Value = global::System.DBNull.Value;
            }
            if ((Original_truTvaProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[155].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[156].Value = ((float)(Original_truTvaProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[155].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[156].Value = global::System.DBNull.Value;
            }
            if ((Original_truPieProduction == null)) {
                this.Adapter.UpdateCommand.Parameters[157].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[158].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[157].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[158].Value = ((string)(Original_truPieProduction));
            }
            if ((Original_truProLigneNonFacturable.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[159].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[160].Value = ((short)(Original_truProLigneNonFacturable.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[159].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[160].Value = global::System.DBNull.Value;
            }
            if ((Original_truProRepriseAN.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[161].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[162].Value = ((short)(Original_truProRepriseAN.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[161].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[162].Value = global::System.DBNull.Value;
            }
            if ((Original_truMtLigneFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[163].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[164].Value = ((float)(Original_truMtLigneFacture.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[163].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[164].Value = global::System.DBNull.Value;
            }
            if ((Original_truEcartEleFactLigne.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[165].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[166].Value = ((float)(Original_truEcartEleFactLigne.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[165].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[166].Value = global::System.DBNull.Value;
            }
            if ((Original_truEcartEleFactEntite.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[167].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[168].Value = ((float)(Original_truEcartEleFactEntite.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[167].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[168].Value = global::System.DBNull.Value;
            }
            if ((Original_truEcartEleFactGroupe.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[169].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[170].Value = ((float)(Original_truEcartEleFactGroupe.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[169].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[170].Value = global::System.DBNull.Value;
            }
            if ((Original_truEcartEleFactRuptDeux.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[171].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[172].Value = ((float)(Original_truEcartEleFactRuptDeux.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[171].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[172].Value = global::System.DBNull.Value;
            }
            if ((Original_truEcartEleFactRuptTrois.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[173].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[174].Value = ((float)(Original_truEcartEleFactRuptTrois.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[173].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[174].Value = global::System.DBNull.Value;
            }
            if ((Original_truAfficher.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[175].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[176].Value = ((short)(Original_truAfficher.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[175].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[176].Value = global::System.DBNull.Value;
            }
            if ((Original_truTotalFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[177].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[178].Value = ((float)(Original_truTotalFacture.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[177].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[178].Value = global::System.DBNull.Value;
            }
            if ((Original_truPoucentageFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[179].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[180].Value = ((float)(Original_truPoucentageFacture.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[179].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[180].Value = global::System.DBNull.Value;
            }
            if ((Original_truPrixDeVenteBudgeteSurLeDossier.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[181].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[182].Value = ((float)(Original_truPrixDeVenteBudgeteSurLeDossier.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[181].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[182].Value = global::System.DBNull.Value;
            }
            if ((Original_truMontantVenteFMKM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[183].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[184].Value = ((float)(Original_truMontantVenteFMKM.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[183].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[184].Value = global::System.DBNull.Value;
            }
            if ((Original_truMontantVenteFD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[185].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[186].Value = ((float)(Original_truMontantVenteFD.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[185].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[186].Value = global::System.DBNull.Value;
            }
            if ((Original_truBreakLvl == null)) {
                this.Adapter.UpdateCommand.Parameters[187].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[188].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.UpdateCommand.Parameters[187].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[188].Value = ((string)(Original_truBreakLvl));
            }
            if ((Original_truNoEnregLigneFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[189].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[190].Value = ((int)(Original_truNoEnregLigneFacture.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[189].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[190].Value = global::System.DBNull.Value;
            }
            if ((Original_truNoEnregProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[191].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[192].Value = ((int)(Original_truNoEnregProduction.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[191].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[192].Value = global::System.DBNull.Value;
            }
            if ((Original_truNoEnregGrp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[193].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[194].Value = ((int)(Original_truNoEnregGrp.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[193].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[194].Value = global::System.DBNull.Value;
            }
            if ((Original_truNoEnregMic.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[195].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[196].Value = ((int)(Original_truNoEnregMic.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[195].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[196].Value = global::System.DBNull.Value;
            }
            if ((Original_truNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[197].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[198].Value = ((int)(Original_truNoEnregMis.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[197].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[198].Value = global::System.DBNull.Value;
            }
            if ((Original_truNoEnregDos.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[199].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[200].Value = ((int)(Original_truNoEnregDos.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[199].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[200].Value = global::System.DBNull.Value;
            }
            if ((Original_truNoEnregPrd.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[201].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[202].Value = ((int)(Original_truNoEnregPrd.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[201].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[202].Value = global::System.DBNull.Value;
            }
            if ((Original_truTotalVenteFMKMLigneTemps.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[203].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[204].Value = ((float)(Original_truTotalVenteFMKMLigneTemps.Value));
            } else {
                this.Adapter.UpdateCommand.Parameters[203].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[204].Value = global::System.DBNull.Value;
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
