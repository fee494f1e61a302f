#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsTempBudgAct03 : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TempBudgAct03DataTable : global::System.Data.TypedTableBase<TempBudgAct03Row> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TempBudgAct03Row AddTempBudgAct03Row(string tbtNoPoste, string tbtCodeApplication, int tbtNoEnreg, string tbtCodeMillesime, string tbtCodeMission, string tbtCodeGroupe, string tbtCodeEntite, string tbtCodeDossier, string tbtCodeProduit, string tbtCodeCollabo, string tbtLibelleEntite, string tbtLibelleCollabo, string tbtLibelleDossier, string tbtLibelleGroupe, string tbtLibelleProduit, string tbtLibelleMission, string tbtLibelleTypeDonnee, string tbtCodeTypeDonnee, string tbtMois01Nom, string tbtMois01Annee, string tbtMois02Nom, string tbtMois02Annee, string tbtMois03Nom, string tbtMois03Annee, string tbtMois04Nom, string tbtMois04Annee, string tbtMois05Nom, string tbtMois05Annee, string tbtMois06Nom, string tbtMois06Annee, string tbtMois07Nom, string tbtMois07Annee, string tbtMois08Nom, string tbtMois08Annee, string tbtMois09Nom, string tbtMois09Annee, string tbtMois10Nom, string tbtMois10Annee, string tbtMois11Nom, string tbtMois11Annee, string tbtMois12Nom, string tbtMois12Annee, float tbtMois01DureeMinutesTotalPlanNb, string tbtMois01DureeMinutesTotalPlanCh, float tbtMois02DureeMinutesTotalPlanNb, string tbtMois02DureeMinutesTotalPlanCh, float tbtMois03DureeMinutesTotalPlanNb, string tbtMois03DureeMinutesTotalPlanCh, float tbtMois04DureeMinutesTotalPlanNb, string tbtMois04DureeMinutesTotalPlanCh, float tbtMois05DureeMinutesTotalPlanNb, string tbtMois05DureeMinutesTotalPlanCh, float tbtMois06DureeMinutesTotalPlanNb, string tbtMois06DureeMinutesTotalPlanCh, float tbtMois07DureeMinutesTotalPlanNb, string tbtMois07DureeMinutesTotalPlanCh, float tbtMois08DureeMinutesTotalPlanNb, string tbtMois08DureeMinutesTotalPlanCh, float tbtMois09DureeMinutesTotalPlanNb, string tbtMois09DureeMinutesTotalPlanCh, float tbtMois10DureeMinutesTotalPlanNb, string tbtMois10DureeMinutesTotalPlanCh, float tbtMois11DureeMinutesTotalPlanNb, string tbtMois11DureeMinutesTotalPlanCh, float tbtMois12DureeMinutesTotalPlanNb, string tbtMois12DureeMinutesTotalPlanCh, float tbtTotalDureeMinutesTotalPlanNb, string tbtTotalDureeMinutesTotalPlanCh, short tbtRegroupe, string tbtMois01DureeTotCollaboChaine, string tbtMois02DureeTotCollaboChaine, string tbtMois03DureeTotCollaboChaine, string tbtMois04DureeTotCollaboChaine, string tbtMois05DureeTotCollaboChaine, string tbtMois06DureeTotCollaboChaine, string tbtMois07DureeTotCollaboChaine, string tbtMois08DureeTotCollaboChaine, string tbtMois09DureeTotCollaboChaine, string tbtMois10DureeTotCollaboChaine, string tbtMois11DureeTotCollaboChaine, string tbtMois12DureeTotCollaboChaine, string tbtTotalDureeTotCollaboChaine, string tbtMois01DureeTotDossierChaine, string tbtMois02DureeTotDossierChaine, string tbtMois03DureeTotDossierChaine, string tbtMois04DureeTotDossierChaine, string tbtMois05DureeTotDossierChaine, string tbtMois06DureeTotDossierChaine, string tbtMois07DureeTotDossierChaine, string tbtMois08DureeTotDossierChaine, string tbtMois09DureeTotDossierChaine, string tbtMois10DureeTotDossierChaine, string tbtMois11DureeTotDossierChaine, string tbtMois12DureeTotDossierChaine, string tbtTotalDureeTotDossierChaine, System.DateTime tbtDateDebFrm, System.DateTime tbtDateFinFrm, string tbtMois01DureeTotMisActChaine, string tbtMois02DureeTotMisActChaine, string tbtMois03DureeTotMisActChaine, string tbtMois04DureeTotMisActChaine, string tbtMois05DureeTotMisActChaine, string tbtMois06DureeTotMisActChaine, string tbtMois07DureeTotMisActChaine, string tbtMois08DureeTotMisActChaine, string tbtMois09DureeTotMisActChaine, string tbtMois10DureeTotMisActChaine, string tbtMois11DureeTotMisActChaine, string tbtMois12DureeTotMisActChaine, string tbtTotalDureeTotMisActChaine, string tbtMois01DureeTotTotGenChaine, string tbtMois02DureeTotTotGenChaine, string tbtMois03DureeTotTotGenChaine, string tbtMois04DureeTotTotGenChaine, string tbtMois05DureeTotTotGenChaine, string tbtMois06DureeTotTotGenChaine, string tbtMois07DureeTotTotGenChaine, string tbtMois08DureeTotTotGenChaine, string tbtMois09DureeTotTotGenChaine, string tbtMois10DureeTotTotGenChaine, string tbtMois11DureeTotTotGenChaine, string tbtMois12DureeTotTotGenChaine, string tbtTotalDureeTotTotGenChaine, string tbtMois01DureeTotTypeDataChaine, string tbtMois02DureeTotTypeDataChaine, string tbtMois03DureeTotTypeDataChaine, string tbtMois04DureeTotTypeDataChaine, string tbtMois05DureeTotTypeDataChaine, string tbtMois06DureeTotTypeDataChaine, string tbtMois07DureeTotTypeDataChaine, string tbtMois08DureeTotTypeDataChaine, string tbtMois09DureeTotTypeDataChaine, string tbtMois10DureeTotTypeDataChaine, string tbtMois11DureeTotTypeDataChaine, string tbtMois12DureeTotTypeDataChaine, string tbtTotalDureeTotTypeDataChaine, string tbtMois01DureeTotCalendCollChaine, string tbtMois02DureeTotCalendCollChaine, string tbtMois03DureeTotCalendCollChaine, string tbtMois04DureeTotCalendCollChaine, string tbtMois05DureeTotCalendCollChaine, string tbtMois06DureeTotCalendCollChaine, string tbtMois07DureeTotCalendCollChaine, string tbtMois08DureeTotCalendCollChaine, string tbtMois09DureeTotCalendCollChaine, string tbtMois10DureeTotCalendCollChaine, string tbtMois11DureeTotCalendCollChaine, string tbtMois12DureeTotCalendCollChaine, string tbtTotalDureeTotCalendCollChaine, short tbtCalendrierCollaborateur, string tbtMois01DureeTotABFChaine, string tbtMois02DureeTotABFChaine, string tbtMois03DureeTotABFChaine, string tbtMois04DureeTotABFChaine, string tbtMois05DureeTotABFChaine, string tbtMois06DureeTotABFChaine, string tbtMois07DureeTotABFChaine, string tbtMois08DureeTotABFChaine, string tbtMois09DureeTotABFChaine, string tbtMois10DureeTotABFChaine, string tbtMois11DureeTotABFChaine, string tbtMois12DureeTotABFChaine, string tbtTotalDureeTotABFChaine, int tbtNoEnregGrp, int tbtNoEnregMic, int tbtNoEnregMis, int tbtNoEnregPrd) {
                TempBudgAct03Row rowTempBudgAct03Row = ((TempBudgAct03Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        tbtNoPoste,
                        tbtCodeApplication,
                        tbtNoEnreg,
                        tbtCodeMillesime,
                        tbtCodeMission,
                        tbtCodeGroupe,
                        tbtCodeEntite,
                        tbtCodeDossier,
                        tbtCodeProduit,
                        tbtCodeCollabo,
                        tbtLibelleEntite,
                        tbtLibelleCollabo,
                        tbtLibelleDossier,
                        tbtLibelleGroupe,
                        tbtLibelleProduit,
                        tbtLibelleMission,
                        tbtLibelleTypeDonnee,
                        tbtCodeTypeDonnee,
                        tbtMois01Nom,
                        tbtMois01Annee,
                        tbtMois02Nom,
                        tbtMois02Annee,
                        tbtMois03Nom,
                        tbtMois03Annee,
                        tbtMois04Nom,
                        tbtMois04Annee,
                        tbtMois05Nom,
                        tbtMois05Annee,
                        tbtMois06Nom,
                        tbtMois06Annee,
                        tbtMois07Nom,
                        tbtMois07Annee,
                        tbtMois08Nom,
                        tbtMois08Annee,
                        tbtMois09Nom,
                        tbtMois09Annee,
                        tbtMois10Nom,
                        tbtMois10Annee,
                        tbtMois11Nom,
                        tbtMois11Annee,
                        tbtMois12Nom,
                        tbtMois12Annee,
                        tbtMois01DureeMinutesTotalPlanNb,
                        tbtMois01DureeMinutesTotalPlanCh,
                        tbtMois02DureeMinutesTotalPlanNb,
                        tbtMois02DureeMinutesTotalPlanCh,
                        tbtMois03DureeMinutesTotalPlanNb,
                        tbtMois03DureeMinutesTotalPlanCh,
                        tbtMois04DureeMinutesTotalPlanNb,
                        tbtMois04DureeMinutesTotalPlanCh,
                        tbtMois05DureeMinutesTotalPlanNb,
                        tbtMois05DureeMinutesTotalPlanCh,
                        tbtMois06DureeMinutesTotalPlanNb,
                        tbtMois06DureeMinutesTotalPlanCh,
                        tbtMois07DureeMinutesTotalPlanNb,
                        tbtMois07DureeMinutesTotalPlanCh,
                        tbtMois08DureeMinutesTotalPlanNb,
                        tbtMois08DureeMinutesTotalPlanCh,
                        tbtMois09DureeMinutesTotalPlanNb,
                        tbtMois09DureeMinutesTotalPlanCh,
                        tbtMois10DureeMinutesTotalPlanNb,
                        tbtMois10DureeMinutesTotalPlanCh,
                        tbtMois11DureeMinutesTotalPlanNb,
                        tbtMois11DureeMinutesTotalPlanCh,
                        tbtMois12DureeMinutesTotalPlanNb,
                        tbtMois12DureeMinutesTotalPlanCh,
                        tbtTotalDureeMinutesTotalPlanNb,
                        tbtTotalDureeMinutesTotalPlanCh,
                        tbtRegroupe,
                        tbtMois01DureeTotCollaboChaine,
                        tbtMois02DureeTotCollaboChaine,
                        tbtMois03DureeTotCollaboChaine,
                        tbtMois04DureeTotCollaboChaine,
                        tbtMois05DureeTotCollaboChaine,
                        tbtMois06DureeTotCollaboChaine,
                        tbtMois07DureeTotCollaboChaine,
                        tbtMois08DureeTotCollaboChaine,
                        tbtMois09DureeTotCollaboChaine,
                        tbtMois10DureeTotCollaboChaine,
                        tbtMois11DureeTotCollaboChaine,
                        tbtMois12DureeTotCollaboChaine,
                        tbtTotalDureeTotCollaboChaine,
                        tbtMois01DureeTotDossierChaine,
                        tbtMois02DureeTotDossierChaine,
                        tbtMois03DureeTotDossierChaine,
                        tbtMois04DureeTotDossierChaine,
                        tbtMois05DureeTotDossierChaine,
                        tbtMois06DureeTotDossierChaine,
                        tbtMois07DureeTotDossierChaine,
                        tbtMois08DureeTotDossierChaine,
                        tbtMois09DureeTotDossierChaine,
                        tbtMois10DureeTotDossierChaine,
                        tbtMois11DureeTotDossierChaine,
                        tbtMois12DureeTotDossierChaine,
                        tbtTotalDureeTotDossierChaine,
                        tbtDateDebFrm,
                        tbtDateFinFrm,
                        tbtMois01DureeTotMisActChaine,
                        tbtMois02DureeTotMisActChaine,
                        tbtMois03DureeTotMisActChaine,
                        tbtMois04DureeTotMisActChaine,
                        tbtMois05DureeTotMisActChaine,
                        tbtMois06DureeTotMisActChaine,
                        tbtMois07DureeTotMisActChaine,
                        tbtMois08DureeTotMisActChaine,
                        tbtMois09DureeTotMisActChaine,
                        tbtMois10DureeTotMisActChaine,
                        tbtMois11DureeTotMisActChaine,
                        tbtMois12DureeTotMisActChaine,
                        tbtTotalDureeTotMisActChaine,
                        tbtMois01DureeTotTotGenChaine,
                        tbtMois02DureeTotTotGenChaine,
                        tbtMois03DureeTotTotGenChaine,
                        tbtMois04DureeTotTotGenChaine,
                        tbtMois05DureeTotTotGenChaine,
                        tbtMois06DureeTotTotGenChaine,
                        tbtMois07DureeTotTotGenChaine,
                        tbtMois08DureeTotTotGenChaine,
                        tbtMois09DureeTotTotGenChaine,
                        tbtMois10DureeTotTotGenChaine,
                        tbtMois11DureeTotTotGenChaine,
                        tbtMois12DureeTotTotGenChaine,
                        tbtTotalDureeTotTotGenChaine,
                        tbtMois01DureeTotTypeDataChaine,
                        tbtMois02DureeTotTypeDataChaine,
                        tbtMois03DureeTotTypeDataChaine,
                        tbtMois04DureeTotTypeDataChaine,
                        tbtMois05DureeTotTypeDataChaine,
                        tbtMois06DureeTotTypeDataChaine,
                        tbtMois07DureeTotTypeDataChaine,
                        tbtMois08DureeTotTypeDataChaine,
                        tbtMois09DureeTotTypeDataChaine,
                        tbtMois10DureeTotTypeDataChaine,
                        tbtMois11DureeTotTypeDataChaine,
                        tbtMois12DureeTotTypeDataChaine,
                        tbtTotalDureeTotTypeDataChaine,
                        tbtMois01DureeTotCalendCollChaine,
                        tbtMois02DureeTotCalendCollChaine,
                        tbtMois03DureeTotCalendCollChaine,
                        tbtMois04DureeTotCalendCollChaine,
                        tbtMois05DureeTotCalendCollChaine,
                        tbtMois06DureeTotCalendCollChaine,
                        tbtMois07DureeTotCalendCollChaine,
                        tbtMois08DureeTotCalendCollChaine,
                        tbtMois09DureeTotCalendCollChaine,
                        tbtMois10DureeTotCalendCollChaine,
                        tbtMois11DureeTotCalendCollChaine,
                        tbtMois12DureeTotCalendCollChaine,
                        tbtTotalDureeTotCalendCollChaine,
                        tbtCalendrierCollaborateur,
                        tbtMois01DureeTotABFChaine,
                        tbtMois02DureeTotABFChaine,
                        tbtMois03DureeTotABFChaine,
                        tbtMois04DureeTotABFChaine,
                        tbtMois05DureeTotABFChaine,
                        tbtMois06DureeTotABFChaine,
                        tbtMois07DureeTotABFChaine,
                        tbtMois08DureeTotABFChaine,
                        tbtMois09DureeTotABFChaine,
                        tbtMois10DureeTotABFChaine,
                        tbtMois11DureeTotABFChaine,
                        tbtMois12DureeTotABFChaine,
                        tbtTotalDureeTotABFChaine,
                        tbtNoEnregGrp,
                        tbtNoEnregMic,
                        tbtNoEnregMis,
                        tbtNoEnregPrd};
                rowTempBudgAct03Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowTempBudgAct03Row);
                return rowTempBudgAct03Row;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TempBudgAct03Row FindBytbtNoPostetbtCodeApplicationtbtNoEnreg(string tbtNoPoste, string tbtCodeApplication, int tbtNoEnreg) {
                return ((TempBudgAct03Row)(this.Rows.Find(new object[] {
                            tbtNoPoste,
                            tbtCodeApplication,
                            tbtNoEnreg})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                TempBudgAct03DataTable cln = ((TempBudgAct03DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TempBudgAct03DataTable();
            }
        }
    }
}

#pragma warning restore 1591
