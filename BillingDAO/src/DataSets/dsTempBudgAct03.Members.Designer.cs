#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsTempBudgAct03 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TempBudgAct03Row : global::System.Data.DataRow {
            
            private TempBudgAct03DataTable tableTempBudgAct03;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TempBudgAct03Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTempBudgAct03 = ((TempBudgAct03DataTable)(this.Table));
            }
        }
        public partial class TempBudgAct03DataTable : global::System.Data.TypedTableBase<TempBudgAct03Row> {
            
            private global::System.Data.DataColumn columntbtCalendrierCollaborateur;
            
            private global::System.Data.DataColumn columntbtCodeApplication;
            
            private global::System.Data.DataColumn columntbtCodeCollabo;
            
            private global::System.Data.DataColumn columntbtCodeDossier;
            
            private global::System.Data.DataColumn columntbtCodeEntite;
            
            private global::System.Data.DataColumn columntbtCodeGroupe;
            
            private global::System.Data.DataColumn columntbtCodeMillesime;
            
            private global::System.Data.DataColumn columntbtCodeMission;
            
            private global::System.Data.DataColumn columntbtCodeProduit;
            
            private global::System.Data.DataColumn columntbtCodeTypeDonnee;
            
            private global::System.Data.DataColumn columntbtDateDebFrm;
            
            private global::System.Data.DataColumn columntbtDateFinFrm;
            
            private global::System.Data.DataColumn columntbtLibelleCollabo;
            
            private global::System.Data.DataColumn columntbtLibelleDossier;
            
            private global::System.Data.DataColumn columntbtLibelleEntite;
            
            private global::System.Data.DataColumn columntbtLibelleGroupe;
            
            private global::System.Data.DataColumn columntbtLibelleMission;
            
            private global::System.Data.DataColumn columntbtLibelleProduit;
            
            private global::System.Data.DataColumn columntbtLibelleTypeDonnee;
            
            private global::System.Data.DataColumn columntbtMois01Annee;
            
            private global::System.Data.DataColumn columntbtMois01DureeMinutesTotalPlanCh;
            
            private global::System.Data.DataColumn columntbtMois01DureeMinutesTotalPlanNb;
            
            private global::System.Data.DataColumn columntbtMois01DureeTotABFChaine;
            
            private global::System.Data.DataColumn columntbtMois01DureeTotCalendCollChaine;
            
            private global::System.Data.DataColumn columntbtMois01DureeTotCollaboChaine;
            
            private global::System.Data.DataColumn columntbtMois01DureeTotDossierChaine;
            
            private global::System.Data.DataColumn columntbtMois01DureeTotMisActChaine;
            
            private global::System.Data.DataColumn columntbtMois01DureeTotTotGenChaine;
            
            private global::System.Data.DataColumn columntbtMois01DureeTotTypeDataChaine;
            
            private global::System.Data.DataColumn columntbtMois01Nom;
            
            private global::System.Data.DataColumn columntbtMois02Annee;
            
            private global::System.Data.DataColumn columntbtMois02DureeMinutesTotalPlanCh;
            
            private global::System.Data.DataColumn columntbtMois02DureeMinutesTotalPlanNb;
            
            private global::System.Data.DataColumn columntbtMois02DureeTotABFChaine;
            
            private global::System.Data.DataColumn columntbtMois02DureeTotCalendCollChaine;
            
            private global::System.Data.DataColumn columntbtMois02DureeTotCollaboChaine;
            
            private global::System.Data.DataColumn columntbtMois02DureeTotDossierChaine;
            
            private global::System.Data.DataColumn columntbtMois02DureeTotMisActChaine;
            
            private global::System.Data.DataColumn columntbtMois02DureeTotTotGenChaine;
            
            private global::System.Data.DataColumn columntbtMois02DureeTotTypeDataChaine;
            
            private global::System.Data.DataColumn columntbtMois02Nom;
            
            private global::System.Data.DataColumn columntbtMois03Annee;
            
            private global::System.Data.DataColumn columntbtMois03DureeMinutesTotalPlanCh;
            
            private global::System.Data.DataColumn columntbtMois03DureeMinutesTotalPlanNb;
            
            private global::System.Data.DataColumn columntbtMois03DureeTotABFChaine;
            
            private global::System.Data.DataColumn columntbtMois03DureeTotCalendCollChaine;
            
            private global::System.Data.DataColumn columntbtMois03DureeTotCollaboChaine;
            
            private global::System.Data.DataColumn columntbtMois03DureeTotDossierChaine;
            
            private global::System.Data.DataColumn columntbtMois03DureeTotMisActChaine;
            
            private global::System.Data.DataColumn columntbtMois03DureeTotTotGenChaine;
            
            private global::System.Data.DataColumn columntbtMois03DureeTotTypeDataChaine;
            
            private global::System.Data.DataColumn columntbtMois03Nom;
            
            private global::System.Data.DataColumn columntbtMois04Annee;
            
            private global::System.Data.DataColumn columntbtMois04DureeMinutesTotalPlanCh;
            
            private global::System.Data.DataColumn columntbtMois04DureeMinutesTotalPlanNb;
            
            private global::System.Data.DataColumn columntbtMois04DureeTotABFChaine;
            
            private global::System.Data.DataColumn columntbtMois04DureeTotCalendCollChaine;
            
            private global::System.Data.DataColumn columntbtMois04DureeTotCollaboChaine;
            
            private global::System.Data.DataColumn columntbtMois04DureeTotDossierChaine;
            
            private global::System.Data.DataColumn columntbtMois04DureeTotMisActChaine;
            
            private global::System.Data.DataColumn columntbtMois04DureeTotTotGenChaine;
            
            private global::System.Data.DataColumn columntbtMois04DureeTotTypeDataChaine;
            
            private global::System.Data.DataColumn columntbtMois04Nom;
            
            private global::System.Data.DataColumn columntbtMois05Annee;
            
            private global::System.Data.DataColumn columntbtMois05DureeMinutesTotalPlanCh;
            
            private global::System.Data.DataColumn columntbtMois05DureeMinutesTotalPlanNb;
            
            private global::System.Data.DataColumn columntbtMois05DureeTotABFChaine;
            
            private global::System.Data.DataColumn columntbtMois05DureeTotCalendCollChaine;
            
            private global::System.Data.DataColumn columntbtMois05DureeTotCollaboChaine;
            
            private global::System.Data.DataColumn columntbtMois05DureeTotDossierChaine;
            
            private global::System.Data.DataColumn columntbtMois05DureeTotMisActChaine;
            
            private global::System.Data.DataColumn columntbtMois05DureeTotTotGenChaine;
            
            private global::System.Data.DataColumn columntbtMois05DureeTotTypeDataChaine;
            
            private global::System.Data.DataColumn columntbtMois05Nom;
            
            private global::System.Data.DataColumn columntbtMois06Annee;
            
            private global::System.Data.DataColumn columntbtMois06DureeMinutesTotalPlanCh;
            
            private global::System.Data.DataColumn columntbtMois06DureeMinutesTotalPlanNb;
            
            private global::System.Data.DataColumn columntbtMois06DureeTotABFChaine;
            
            private global::System.Data.DataColumn columntbtMois06DureeTotCalendCollChaine;
            
            private global::System.Data.DataColumn columntbtMois06DureeTotCollaboChaine;
            
            private global::System.Data.DataColumn columntbtMois06DureeTotDossierChaine;
            
            private global::System.Data.DataColumn columntbtMois06DureeTotMisActChaine;
            
            private global::System.Data.DataColumn columntbtMois06DureeTotTotGenChaine;
            
            private global::System.Data.DataColumn columntbtMois06DureeTotTypeDataChaine;
            
            private global::System.Data.DataColumn columntbtMois06Nom;
            
            private global::System.Data.DataColumn columntbtMois07Annee;
            
            private global::System.Data.DataColumn columntbtMois07DureeMinutesTotalPlanCh;
            
            private global::System.Data.DataColumn columntbtMois07DureeMinutesTotalPlanNb;
            
            private global::System.Data.DataColumn columntbtMois07DureeTotABFChaine;
            
            private global::System.Data.DataColumn columntbtMois07DureeTotCalendCollChaine;
            
            private global::System.Data.DataColumn columntbtMois07DureeTotCollaboChaine;
            
            private global::System.Data.DataColumn columntbtMois07DureeTotDossierChaine;
            
            private global::System.Data.DataColumn columntbtMois07DureeTotMisActChaine;
            
            private global::System.Data.DataColumn columntbtMois07DureeTotTotGenChaine;
            
            private global::System.Data.DataColumn columntbtMois07DureeTotTypeDataChaine;
            
            private global::System.Data.DataColumn columntbtMois07Nom;
            
            private global::System.Data.DataColumn columntbtMois08Annee;
            
            private global::System.Data.DataColumn columntbtMois08DureeMinutesTotalPlanCh;
            
            private global::System.Data.DataColumn columntbtMois08DureeMinutesTotalPlanNb;
            
            private global::System.Data.DataColumn columntbtMois08DureeTotABFChaine;
            
            private global::System.Data.DataColumn columntbtMois08DureeTotCalendCollChaine;
            
            private global::System.Data.DataColumn columntbtMois08DureeTotCollaboChaine;
            
            private global::System.Data.DataColumn columntbtMois08DureeTotDossierChaine;
            
            private global::System.Data.DataColumn columntbtMois08DureeTotMisActChaine;
            
            private global::System.Data.DataColumn columntbtMois08DureeTotTotGenChaine;
            
            private global::System.Data.DataColumn columntbtMois08DureeTotTypeDataChaine;
            
            private global::System.Data.DataColumn columntbtMois08Nom;
            
            private global::System.Data.DataColumn columntbtMois09Annee;
            
            private global::System.Data.DataColumn columntbtMois09DureeMinutesTotalPlanCh;
            
            private global::System.Data.DataColumn columntbtMois09DureeMinutesTotalPlanNb;
            
            private global::System.Data.DataColumn columntbtMois09DureeTotABFChaine;
            
            private global::System.Data.DataColumn columntbtMois09DureeTotCalendCollChaine;
            
            private global::System.Data.DataColumn columntbtMois09DureeTotCollaboChaine;
            
            private global::System.Data.DataColumn columntbtMois09DureeTotDossierChaine;
            
            private global::System.Data.DataColumn columntbtMois09DureeTotMisActChaine;
            
            private global::System.Data.DataColumn columntbtMois09DureeTotTotGenChaine;
            
            private global::System.Data.DataColumn columntbtMois09DureeTotTypeDataChaine;
            
            private global::System.Data.DataColumn columntbtMois09Nom;
            
            private global::System.Data.DataColumn columntbtMois10Annee;
            
            private global::System.Data.DataColumn columntbtMois10DureeMinutesTotalPlanCh;
            
            private global::System.Data.DataColumn columntbtMois10DureeMinutesTotalPlanNb;
            
            private global::System.Data.DataColumn columntbtMois10DureeTotABFChaine;
            
            private global::System.Data.DataColumn columntbtMois10DureeTotCalendCollChaine;
            
            private global::System.Data.DataColumn columntbtMois10DureeTotCollaboChaine;
            
            private global::System.Data.DataColumn columntbtMois10DureeTotDossierChaine;
            
            private global::System.Data.DataColumn columntbtMois10DureeTotMisActChaine;
            
            private global::System.Data.DataColumn columntbtMois10DureeTotTotGenChaine;
            
            private global::System.Data.DataColumn columntbtMois10DureeTotTypeDataChaine;
            
            private global::System.Data.DataColumn columntbtMois10Nom;
            
            private global::System.Data.DataColumn columntbtMois11Annee;
            
            private global::System.Data.DataColumn columntbtMois11DureeMinutesTotalPlanCh;
            
            private global::System.Data.DataColumn columntbtMois11DureeMinutesTotalPlanNb;
            
            private global::System.Data.DataColumn columntbtMois11DureeTotABFChaine;
            
            private global::System.Data.DataColumn columntbtMois11DureeTotCalendCollChaine;
            
            private global::System.Data.DataColumn columntbtMois11DureeTotCollaboChaine;
            
            private global::System.Data.DataColumn columntbtMois11DureeTotDossierChaine;
            
            private global::System.Data.DataColumn columntbtMois11DureeTotMisActChaine;
            
            private global::System.Data.DataColumn columntbtMois11DureeTotTotGenChaine;
            
            private global::System.Data.DataColumn columntbtMois11DureeTotTypeDataChaine;
            
            private global::System.Data.DataColumn columntbtMois11Nom;
            
            private global::System.Data.DataColumn columntbtMois12Annee;
            
            private global::System.Data.DataColumn columntbtMois12DureeMinutesTotalPlanCh;
            
            private global::System.Data.DataColumn columntbtMois12DureeMinutesTotalPlanNb;
            
            private global::System.Data.DataColumn columntbtMois12DureeTotABFChaine;
            
            private global::System.Data.DataColumn columntbtMois12DureeTotCalendCollChaine;
            
            private global::System.Data.DataColumn columntbtMois12DureeTotCollaboChaine;
            
            private global::System.Data.DataColumn columntbtMois12DureeTotDossierChaine;
            
            private global::System.Data.DataColumn columntbtMois12DureeTotMisActChaine;
            
            private global::System.Data.DataColumn columntbtMois12DureeTotTotGenChaine;
            
            private global::System.Data.DataColumn columntbtMois12DureeTotTypeDataChaine;
            
            private global::System.Data.DataColumn columntbtMois12Nom;
            
            private global::System.Data.DataColumn columntbtNoEnreg;
            
            private global::System.Data.DataColumn columntbtNoEnregGrp;
            
            private global::System.Data.DataColumn columntbtNoEnregMic;
            
            private global::System.Data.DataColumn columntbtNoEnregMis;
            
            private global::System.Data.DataColumn columntbtNoEnregPrd;
            
            private global::System.Data.DataColumn columntbtNoPoste;
            
            private global::System.Data.DataColumn columntbtRegroupe;
            
            private global::System.Data.DataColumn columntbtTotalDureeMinutesTotalPlanCh;
            
            private global::System.Data.DataColumn columntbtTotalDureeMinutesTotalPlanNb;
            
            private global::System.Data.DataColumn columntbtTotalDureeTotABFChaine;
            
            private global::System.Data.DataColumn columntbtTotalDureeTotCalendCollChaine;
            
            private global::System.Data.DataColumn columntbtTotalDureeTotCollaboChaine;
            
            private global::System.Data.DataColumn columntbtTotalDureeTotDossierChaine;
            
            private global::System.Data.DataColumn columntbtTotalDureeTotMisActChaine;
            
            private global::System.Data.DataColumn columntbtTotalDureeTotTotGenChaine;
            
            private global::System.Data.DataColumn columntbtTotalDureeTotTypeDataChaine;
        }
        public partial class TempBudgAct03DataTable : global::System.Data.TypedTableBase<TempBudgAct03Row> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columntbtNoPoste = base.Columns["tbtNoPoste"];
                this.columntbtCodeApplication = base.Columns["tbtCodeApplication"];
                this.columntbtNoEnreg = base.Columns["tbtNoEnreg"];
                this.columntbtCodeMillesime = base.Columns["tbtCodeMillesime"];
                this.columntbtCodeMission = base.Columns["tbtCodeMission"];
                this.columntbtCodeGroupe = base.Columns["tbtCodeGroupe"];
                this.columntbtCodeEntite = base.Columns["tbtCodeEntite"];
                this.columntbtCodeDossier = base.Columns["tbtCodeDossier"];
                this.columntbtCodeProduit = base.Columns["tbtCodeProduit"];
                this.columntbtCodeCollabo = base.Columns["tbtCodeCollabo"];
                this.columntbtLibelleEntite = base.Columns["tbtLibelleEntite"];
                this.columntbtLibelleCollabo = base.Columns["tbtLibelleCollabo"];
                this.columntbtLibelleDossier = base.Columns["tbtLibelleDossier"];
                this.columntbtLibelleGroupe = base.Columns["tbtLibelleGroupe"];
                this.columntbtLibelleProduit = base.Columns["tbtLibelleProduit"];
                this.columntbtLibelleMission = base.Columns["tbtLibelleMission"];
                this.columntbtLibelleTypeDonnee = base.Columns["tbtLibelleTypeDonnee"];
                this.columntbtCodeTypeDonnee = base.Columns["tbtCodeTypeDonnee"];
                this.columntbtMois01Nom = base.Columns["tbtMois01Nom"];
                this.columntbtMois01Annee = base.Columns["tbtMois01Annee"];
                this.columntbtMois02Nom = base.Columns["tbtMois02Nom"];
                this.columntbtMois02Annee = base.Columns["tbtMois02Annee"];
                this.columntbtMois03Nom = base.Columns["tbtMois03Nom"];
                this.columntbtMois03Annee = base.Columns["tbtMois03Annee"];
                this.columntbtMois04Nom = base.Columns["tbtMois04Nom"];
                this.columntbtMois04Annee = base.Columns["tbtMois04Annee"];
                this.columntbtMois05Nom = base.Columns["tbtMois05Nom"];
                this.columntbtMois05Annee = base.Columns["tbtMois05Annee"];
                this.columntbtMois06Nom = base.Columns["tbtMois06Nom"];
                this.columntbtMois06Annee = base.Columns["tbtMois06Annee"];
                this.columntbtMois07Nom = base.Columns["tbtMois07Nom"];
                this.columntbtMois07Annee = base.Columns["tbtMois07Annee"];
                this.columntbtMois08Nom = base.Columns["tbtMois08Nom"];
                this.columntbtMois08Annee = base.Columns["tbtMois08Annee"];
                this.columntbtMois09Nom = base.Columns["tbtMois09Nom"];
                this.columntbtMois09Annee = base.Columns["tbtMois09Annee"];
                this.columntbtMois10Nom = base.Columns["tbtMois10Nom"];
                this.columntbtMois10Annee = base.Columns["tbtMois10Annee"];
                this.columntbtMois11Nom = base.Columns["tbtMois11Nom"];
                this.columntbtMois11Annee = base.Columns["tbtMois11Annee"];
                this.columntbtMois12Nom = base.Columns["tbtMois12Nom"];
                this.columntbtMois12Annee = base.Columns["tbtMois12Annee"];
                this.columntbtMois01DureeMinutesTotalPlanNb = base.Columns["tbtMois01DureeMinutesTotalPlanNb"];
                this.columntbtMois01DureeMinutesTotalPlanCh = base.Columns["tbtMois01DureeMinutesTotalPlanCh"];
                this.columntbtMois02DureeMinutesTotalPlanNb = base.Columns["tbtMois02DureeMinutesTotalPlanNb"];
                this.columntbtMois02DureeMinutesTotalPlanCh = base.Columns["tbtMois02DureeMinutesTotalPlanCh"];
                this.columntbtMois03DureeMinutesTotalPlanNb = base.Columns["tbtMois03DureeMinutesTotalPlanNb"];
                this.columntbtMois03DureeMinutesTotalPlanCh = base.Columns["tbtMois03DureeMinutesTotalPlanCh"];
                this.columntbtMois04DureeMinutesTotalPlanNb = base.Columns["tbtMois04DureeMinutesTotalPlanNb"];
                this.columntbtMois04DureeMinutesTotalPlanCh = base.Columns["tbtMois04DureeMinutesTotalPlanCh"];
                this.columntbtMois05DureeMinutesTotalPlanNb = base.Columns["tbtMois05DureeMinutesTotalPlanNb"];
                this.columntbtMois05DureeMinutesTotalPlanCh = base.Columns["tbtMois05DureeMinutesTotalPlanCh"];
                this.columntbtMois06DureeMinutesTotalPlanNb = base.Columns["tbtMois06DureeMinutesTotalPlanNb"];
                this.columntbtMois06DureeMinutesTotalPlanCh = base.Columns["tbtMois06DureeMinutesTotalPlanCh"];
                this.columntbtMois07DureeMinutesTotalPlanNb = base.Columns["tbtMois07DureeMinutesTotalPlanNb"];
                this.columntbtMois07DureeMinutesTotalPlanCh = base.Columns["tbtMois07DureeMinutesTotalPlanCh"];
                this.columntbtMois08DureeMinutesTotalPlanNb = base.Columns["tbtMois08DureeMinutesTotalPlanNb"];
                this.columntbtMois08DureeMinutesTotalPlanCh = base.Columns["tbtMois08DureeMinutesTotalPlanCh"];
                this.columntbtMois09DureeMinutesTotalPlanNb = base.Columns["tbtMois09DureeMinutesTotalPlanNb"];
                this.columntbtMois09DureeMinutesTotalPlanCh = base.Columns["tbtMois09DureeMinutesTotalPlanCh"];
                this.columntbtMois10DureeMinutesTotalPlanNb = base.Columns["tbtMois10DureeMinutesTotalPlanNb"];
                this.columntbtMois10DureeMinutesTotalPlanCh = base.Columns["tbtMois10DureeMinutesTotalPlanCh"];
                this.columntbtMois11DureeMinutesTotalPlanNb = base.Columns["tbtMois11DureeMinutesTotalPlanNb"];
                this.columntbtMois11DureeMinutesTotalPlanCh = base.Columns["tbtMois11DureeMinutesTotalPlanCh"];
                this.columntbtMois12DureeMinutesTotalPlanNb = base.Columns["tbtMois12DureeMinutesTotalPlanNb"];
                this.columntbtMois12DureeMinutesTotalPlanCh = base.Columns["tbtMois12DureeMinutesTotalPlanCh"];
                this.columntbtTotalDureeMinutesTotalPlanNb = base.Columns["tbtTotalDureeMinutesTotalPlanNb"];
                this.columntbtTotalDureeMinutesTotalPlanCh = base.Columns["tbtTotalDureeMinutesTotalPlanCh"];
                this.columntbtRegroupe = base.Columns["tbtRegroupe"];
                this.columntbtMois01DureeTotCollaboChaine = base.Columns["tbtMois01DureeTotCollaboChaine"];
                this.columntbtMois02DureeTotCollaboChaine = base.Columns["tbtMois02DureeTotCollaboChaine"];
                this.columntbtMois03DureeTotCollaboChaine = base.Columns["tbtMois03DureeTotCollaboChaine"];
                this.columntbtMois04DureeTotCollaboChaine = base.Columns["tbtMois04DureeTotCollaboChaine"];
                this.columntbtMois05DureeTotCollaboChaine = base.Columns["tbtMois05DureeTotCollaboChaine"];
                this.columntbtMois06DureeTotCollaboChaine = base.Columns["tbtMois06DureeTotCollaboChaine"];
                this.columntbtMois07DureeTotCollaboChaine = base.Columns["tbtMois07DureeTotCollaboChaine"];
                this.columntbtMois08DureeTotCollaboChaine = base.Columns["tbtMois08DureeTotCollaboChaine"];
                this.columntbtMois09DureeTotCollaboChaine = base.Columns["tbtMois09DureeTotCollaboChaine"];
                this.columntbtMois10DureeTotCollaboChaine = base.Columns["tbtMois10DureeTotCollaboChaine"];
                this.columntbtMois11DureeTotCollaboChaine = base.Columns["tbtMois11DureeTotCollaboChaine"];
                this.columntbtMois12DureeTotCollaboChaine = base.Columns["tbtMois12DureeTotCollaboChaine"];
                this.columntbtTotalDureeTotCollaboChaine = base.Columns["tbtTotalDureeTotCollaboChaine"];
                this.columntbtMois01DureeTotDossierChaine = base.Columns["tbtMois01DureeTotDossierChaine"];
                this.columntbtMois02DureeTotDossierChaine = base.Columns["tbtMois02DureeTotDossierChaine"];
                this.columntbtMois03DureeTotDossierChaine = base.Columns["tbtMois03DureeTotDossierChaine"];
                this.columntbtMois04DureeTotDossierChaine = base.Columns["tbtMois04DureeTotDossierChaine"];
                this.columntbtMois05DureeTotDossierChaine = base.Columns["tbtMois05DureeTotDossierChaine"];
                this.columntbtMois06DureeTotDossierChaine = base.Columns["tbtMois06DureeTotDossierChaine"];
                this.columntbtMois07DureeTotDossierChaine = base.Columns["tbtMois07DureeTotDossierChaine"];
                this.columntbtMois08DureeTotDossierChaine = base.Columns["tbtMois08DureeTotDossierChaine"];
                this.columntbtMois09DureeTotDossierChaine = base.Columns["tbtMois09DureeTotDossierChaine"];
                this.columntbtMois10DureeTotDossierChaine = base.Columns["tbtMois10DureeTotDossierChaine"];
                this.columntbtMois11DureeTotDossierChaine = base.Columns["tbtMois11DureeTotDossierChaine"];
                this.columntbtMois12DureeTotDossierChaine = base.Columns["tbtMois12DureeTotDossierChaine"];
                this.columntbtTotalDureeTotDossierChaine = base.Columns["tbtTotalDureeTotDossierChaine"];
                this.columntbtDateDebFrm = base.Columns["tbtDateDebFrm"];
                this.columntbtDateFinFrm = base.Columns["tbtDateFinFrm"];
                this.columntbtMois01DureeTotMisActChaine = base.Columns["tbtMois01DureeTotMisActChaine"];
                this.columntbtMois02DureeTotMisActChaine = base.Columns["tbtMois02DureeTotMisActChaine"];
                this.columntbtMois03DureeTotMisActChaine = base.Columns["tbtMois03DureeTotMisActChaine"];
                this.columntbtMois04DureeTotMisActChaine = base.Columns["tbtMois04DureeTotMisActChaine"];
                this.columntbtMois05DureeTotMisActChaine = base.Columns["tbtMois05DureeTotMisActChaine"];
                this.columntbtMois06DureeTotMisActChaine = base.Columns["tbtMois06DureeTotMisActChaine"];
                this.columntbtMois07DureeTotMisActChaine = base.Columns["tbtMois07DureeTotMisActChaine"];
                this.columntbtMois08DureeTotMisActChaine = base.Columns["tbtMois08DureeTotMisActChaine"];
                this.columntbtMois09DureeTotMisActChaine = base.Columns["tbtMois09DureeTotMisActChaine"];
                this.columntbtMois10DureeTotMisActChaine = base.Columns["tbtMois10DureeTotMisActChaine"];
                this.columntbtMois11DureeTotMisActChaine = base.Columns["tbtMois11DureeTotMisActChaine"];
                this.columntbtMois12DureeTotMisActChaine = base.Columns["tbtMois12DureeTotMisActChaine"];
                this.columntbtTotalDureeTotMisActChaine = base.Columns["tbtTotalDureeTotMisActChaine"];
                this.columntbtMois01DureeTotTotGenChaine = base.Columns["tbtMois01DureeTotTotGenChaine"];
                this.columntbtMois02DureeTotTotGenChaine = base.Columns["tbtMois02DureeTotTotGenChaine"];
                this.columntbtMois03DureeTotTotGenChaine = base.Columns["tbtMois03DureeTotTotGenChaine"];
                this.columntbtMois04DureeTotTotGenChaine = base.Columns["tbtMois04DureeTotTotGenChaine"];
                this.columntbtMois05DureeTotTotGenChaine = base.Columns["tbtMois05DureeTotTotGenChaine"];
                this.columntbtMois06DureeTotTotGenChaine = base.Columns["tbtMois06DureeTotTotGenChaine"];
                this.columntbtMois07DureeTotTotGenChaine = base.Columns["tbtMois07DureeTotTotGenChaine"];
                this.columntbtMois08DureeTotTotGenChaine = base.Columns["tbtMois08DureeTotTotGenChaine"];
                this.columntbtMois09DureeTotTotGenChaine = base.Columns["tbtMois09DureeTotTotGenChaine"];
                this.columntbtMois10DureeTotTotGenChaine = base.Columns["tbtMois10DureeTotTotGenChaine"];
                this.columntbtMois11DureeTotTotGenChaine = base.Columns["tbtMois11DureeTotTotGenChaine"];
                this.columntbtMois12DureeTotTotGenChaine = base.Columns["tbtMois12DureeTotTotGenChaine"];
                this.columntbtTotalDureeTotTotGenChaine = base.Columns["tbtTotalDureeTotTotGenChaine"];
                this.columntbtMois01DureeTotTypeDataChaine = base.Columns["tbtMois01DureeTotTypeDataChaine"];
                this.columntbtMois02DureeTotTypeDataChaine = base.Columns["tbtMois02DureeTotTypeDataChaine"];
                this.columntbtMois03DureeTotTypeDataChaine = base.Columns["tbtMois03DureeTotTypeDataChaine"];
                this.columntbtMois04DureeTotTypeDataChaine = base.Columns["tbtMois04DureeTotTypeDataChaine"];
                this.columntbtMois05DureeTotTypeDataChaine = base.Columns["tbtMois05DureeTotTypeDataChaine"];
                this.columntbtMois06DureeTotTypeDataChaine = base.Columns["tbtMois06DureeTotTypeDataChaine"];
                this.columntbtMois07DureeTotTypeDataChaine = base.Columns["tbtMois07DureeTotTypeDataChaine"];
                this.columntbtMois08DureeTotTypeDataChaine = base.Columns["tbtMois08DureeTotTypeDataChaine"];
                this.columntbtMois09DureeTotTypeDataChaine = base.Columns["tbtMois09DureeTotTypeDataChaine"];
                this.columntbtMois10DureeTotTypeDataChaine = base.Columns["tbtMois10DureeTotTypeDataChaine"];
                this.columntbtMois11DureeTotTypeDataChaine = base.Columns["tbtMois11DureeTotTypeDataChaine"];
                this.columntbtMois12DureeTotTypeDataChaine = base.Columns["tbtMois12DureeTotTypeDataChaine"];
                this.columntbtTotalDureeTotTypeDataChaine = base.Columns["tbtTotalDureeTotTypeDataChaine"];
                this.columntbtMois01DureeTotCalendCollChaine = base.Columns["tbtMois01DureeTotCalendCollChaine"];
                this.columntbtMois02DureeTotCalendCollChaine = base.Columns["tbtMois02DureeTotCalendCollChaine"];
                this.columntbtMois03DureeTotCalendCollChaine = base.Columns["tbtMois03DureeTotCalendCollChaine"];
                this.columntbtMois04DureeTotCalendCollChaine = base.Columns["tbtMois04DureeTotCalendCollChaine"];
                this.columntbtMois05DureeTotCalendCollChaine = base.Columns["tbtMois05DureeTotCalendCollChaine"];
                this.columntbtMois06DureeTotCalendCollChaine = base.Columns["tbtMois06DureeTotCalendCollChaine"];
                this.columntbtMois07DureeTotCalendCollChaine = base.Columns["tbtMois07DureeTotCalendCollChaine"];
                this.columntbtMois08DureeTotCalendCollChaine = base.Columns["tbtMois08DureeTotCalendCollChaine"];
                this.columntbtMois09DureeTotCalendCollChaine = base.Columns["tbtMois09DureeTotCalendCollChaine"];
                this.columntbtMois10DureeTotCalendCollChaine = base.Columns["tbtMois10DureeTotCalendCollChaine"];
                this.columntbtMois11DureeTotCalendCollChaine = base.Columns["tbtMois11DureeTotCalendCollChaine"];
                this.columntbtMois12DureeTotCalendCollChaine = base.Columns["tbtMois12DureeTotCalendCollChaine"];
                this.columntbtTotalDureeTotCalendCollChaine = base.Columns["tbtTotalDureeTotCalendCollChaine"];
                this.columntbtCalendrierCollaborateur = base.Columns["tbtCalendrierCollaborateur"];
                this.columntbtMois01DureeTotABFChaine = base.Columns["tbtMois01DureeTotABFChaine"];
                this.columntbtMois02DureeTotABFChaine = base.Columns["tbtMois02DureeTotABFChaine"];
                this.columntbtMois03DureeTotABFChaine = base.Columns["tbtMois03DureeTotABFChaine"];
                this.columntbtMois04DureeTotABFChaine = base.Columns["tbtMois04DureeTotABFChaine"];
                this.columntbtMois05DureeTotABFChaine = base.Columns["tbtMois05DureeTotABFChaine"];
                this.columntbtMois06DureeTotABFChaine = base.Columns["tbtMois06DureeTotABFChaine"];
                this.columntbtMois07DureeTotABFChaine = base.Columns["tbtMois07DureeTotABFChaine"];
                this.columntbtMois08DureeTotABFChaine = base.Columns["tbtMois08DureeTotABFChaine"];
                this.columntbtMois09DureeTotABFChaine = base.Columns["tbtMois09DureeTotABFChaine"];
                this.columntbtMois10DureeTotABFChaine = base.Columns["tbtMois10DureeTotABFChaine"];
                this.columntbtMois11DureeTotABFChaine = base.Columns["tbtMois11DureeTotABFChaine"];
                this.columntbtMois12DureeTotABFChaine = base.Columns["tbtMois12DureeTotABFChaine"];
                this.columntbtTotalDureeTotABFChaine = base.Columns["tbtTotalDureeTotABFChaine"];
                this.columntbtNoEnregGrp = base.Columns["tbtNoEnregGrp"];
                this.columntbtNoEnregMic = base.Columns["tbtNoEnregMic"];
                this.columntbtNoEnregMis = base.Columns["tbtNoEnregMis"];
                this.columntbtNoEnregPrd = base.Columns["tbtNoEnregPrd"];
            }
        }
    }
}
