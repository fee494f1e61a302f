#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsTempBudgAct04_00 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TempBudgAct04Row : global::System.Data.DataRow {
            
            private TempBudgAct04DataTable tableTempBudgAct04;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TempBudgAct04Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTempBudgAct04 = ((TempBudgAct04DataTable)(this.Table));
            }
        }
        public partial class TempBudgAct04DataTable : global::System.Data.TypedTableBase<TempBudgAct04Row> {
            
            private global::System.Data.DataColumn columntbqDetailPlanDeChargeCollabo;
            
            private global::System.Data.DataColumn columntbqLibelleForTotalPlanDeChargeCollabo;
            
            private global::System.Data.DataColumn columntbqMois01HourMinChaineMisMilDosColl;
            
            private global::System.Data.DataColumn columntbqMois02HourMinChaineMisMilDosColl;
            
            private global::System.Data.DataColumn columntbqMois03HourMinChaineMisMilDosColl;
            
            private global::System.Data.DataColumn columntbqMois04EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois04HourMinChaineMisMilDosColl;
            
            private global::System.Data.DataColumn columntbqMois05EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois05HourMinChaineMisMilDosColl;
            
            private global::System.Data.DataColumn columntbqMois06EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois06HourMinChaineMisMilDosColl;
            
            private global::System.Data.DataColumn columntbqMois07EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois07HourMinChaineMisMilDosColl;
            
            private global::System.Data.DataColumn columntbqMois08EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois08HourMinChaineMisMilDosColl;
            
            private global::System.Data.DataColumn columntbqMois09EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois09HourMinChaineMisMilDosColl;
            
            private global::System.Data.DataColumn columntbqMois10EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois10HourMinChaineMisMilDosColl;
            
            private global::System.Data.DataColumn columntbqMois11EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois11HourMinChaineMisMilDosColl;
            
            private global::System.Data.DataColumn columntbqMois12EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois12HourMinChaineMisMilDosColl;
            
            private global::System.Data.DataColumn columntbqTotalGenEcartPrixVentePrixRevientColl;
            
            private global::System.Data.DataColumn columntbqTotalGenEcartPrixVentePrixRevientDosColl;
            
            private global::System.Data.DataColumn columntbqTotalGenEcartPrixVentePrixRevientMisAct01;
            
            private global::System.Data.DataColumn columntbqTotalGenHourMinChaineMisMilDosColl;
            
            private global::System.Data.DataColumn columntbqTotalPlanDeChargeCollabo;
        }
        public partial class TempBudgAct04DataTable : global::System.Data.TypedTableBase<TempBudgAct04Row> {
            
            private global::System.Data.DataColumn columntbqActiviteNonFacturable;
            
            private global::System.Data.DataColumn columntbqActiviteNonPrevue;
            
            private global::System.Data.DataColumn columntbqCodeApplication;
            
            private global::System.Data.DataColumn columntbqCodeCollabo;
            
            private global::System.Data.DataColumn columntbqCodeDossier;
            
            private global::System.Data.DataColumn columntbqCodeEntite;
            
            private global::System.Data.DataColumn columntbqCodeExpComptSign;
            
            private global::System.Data.DataColumn columntbqCodeGroupe;
            
            private global::System.Data.DataColumn columntbqCodeMillesime;
            
            private global::System.Data.DataColumn columntbqCodeMission;
            
            private global::System.Data.DataColumn columntbqCodeProduit;
            
            private global::System.Data.DataColumn columntbqCodeRespDossier;
            
            private global::System.Data.DataColumn columntbqDateDebFrm;
            
            private global::System.Data.DataColumn columntbqDateFinFrm;
            
            private global::System.Data.DataColumn columntbqLibelleCollabo;
            
            private global::System.Data.DataColumn columntbqLibelleDossier;
            
            private global::System.Data.DataColumn columntbqLibelleEntite;
            
            private global::System.Data.DataColumn columntbqLibelleEquipe;
            
            private global::System.Data.DataColumn columntbqLibelleExpComptSign;
            
            private global::System.Data.DataColumn columntbqLibelleGroupe;
            
            private global::System.Data.DataColumn columntbqLibelleMission;
            
            private global::System.Data.DataColumn columntbqLibelleMissionMillesime;
            
            private global::System.Data.DataColumn columntbqLibelleOrigData01;
            
            private global::System.Data.DataColumn columntbqLibelleOrigData02;
            
            private global::System.Data.DataColumn columntbqLibelleProduit;
            
            private global::System.Data.DataColumn columntbqLibelleReduitOrigData01;
            
            private global::System.Data.DataColumn columntbqLibelleReduitOrigData02;
            
            private global::System.Data.DataColumn columntbqLibelleRespDossier;
            
            private global::System.Data.DataColumn columntbqMois01Annee;
            
            private global::System.Data.DataColumn columntbqMois01DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois01EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois01HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois01HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois01HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois01HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois01HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois01HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois01Nom;
            
            private global::System.Data.DataColumn columntbqMois01PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois01PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois02Annee;
            
            private global::System.Data.DataColumn columntbqMois02DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois02EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois02HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois02HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois02HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois02HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois02HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois02HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois02Nom;
            
            private global::System.Data.DataColumn columntbqMois02PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois02PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois03Annee;
            
            private global::System.Data.DataColumn columntbqMois03DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois03EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois03HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois03HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois03HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois03HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois03HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois03HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois03Nom;
            
            private global::System.Data.DataColumn columntbqMois03PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois03PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois04Annee;
            
            private global::System.Data.DataColumn columntbqMois04DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois04HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois04HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois04HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois04HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois04HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois04HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois04Nom;
            
            private global::System.Data.DataColumn columntbqMois04PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois04PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois05Annee;
            
            private global::System.Data.DataColumn columntbqMois05DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois05HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois05HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois05HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois05HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois05HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois05HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois05Nom;
            
            private global::System.Data.DataColumn columntbqMois05PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois05PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois06Annee;
            
            private global::System.Data.DataColumn columntbqMois06DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois06HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois06HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois06HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois06HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois06HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois06HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois06Nom;
            
            private global::System.Data.DataColumn columntbqMois06PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois06PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois07Annee;
            
            private global::System.Data.DataColumn columntbqMois07DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois07HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois07HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois07HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois07HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois07HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois07HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois07Nom;
            
            private global::System.Data.DataColumn columntbqMois07PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois07PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois08Annee;
            
            private global::System.Data.DataColumn columntbqMois08DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois08HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois08HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois08HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois08HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois08HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois08HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois08Nom;
            
            private global::System.Data.DataColumn columntbqMois08PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois08PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois09Annee;
            
            private global::System.Data.DataColumn columntbqMois09DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois09HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois09HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois09HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois09HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois09HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois09HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois09Nom;
            
            private global::System.Data.DataColumn columntbqMois09PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois09PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois10Annee;
            
            private global::System.Data.DataColumn columntbqMois10DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois10HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois10HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois10HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois10HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois10HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois10HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois10Nom;
            
            private global::System.Data.DataColumn columntbqMois10PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois10PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois11Annee;
            
            private global::System.Data.DataColumn columntbqMois11DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois11HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois11HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois11HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois11HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois11HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois11HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois11Nom;
            
            private global::System.Data.DataColumn columntbqMois11PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois11PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois12Annee;
            
            private global::System.Data.DataColumn columntbqMois12DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois12HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois12HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois12HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois12HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois12HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois12HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois12Nom;
            
            private global::System.Data.DataColumn columntbqMois12PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois12PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqNoEnreg;
            
            private global::System.Data.DataColumn columntbqNoEnregMission;
            
            private global::System.Data.DataColumn columntbqNoPoste;
            
            private global::System.Data.DataColumn columntbqOrderByOrigData01;
            
            private global::System.Data.DataColumn columntbqOrderByOrigData02;
            
            private global::System.Data.DataColumn columntbqOrigData;
            
            private global::System.Data.DataColumn columntbqTotalGenDureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqTotalGenEcartPrixVentePrixRevientTotGen;
            
            private global::System.Data.DataColumn columntbqTotalGenEcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqTotalGenHeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqTotalGenHourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqTotalGenHourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqTotalGenHourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqTotalGenHourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqTotalGenHourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixRevientColl;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixRevientDosColl;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixRevientMisAct01;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixRevientTotGen;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixVenteColl;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixVenteDosColl;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixVenteMisAct01;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixVenteTotGen;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqTypeData;
        }
    }
}
