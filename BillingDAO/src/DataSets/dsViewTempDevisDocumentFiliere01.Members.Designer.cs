#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsViewTempDevisDocumentFiliere01 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class viewTempDevisDocumentFiliere01Row : global::System.Data.DataRow {
            
            private viewTempDevisDocumentFiliere01DataTable tableviewTempDevisDocumentFiliere01;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal viewTempDevisDocumentFiliere01Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableviewTempDevisDocumentFiliere01 = ((viewTempDevisDocumentFiliere01DataTable)(this.Table));
            }
        }
        public partial class viewTempDevisDocumentFiliere01DataTable : global::System.Data.TypedTableBase<viewTempDevisDocumentFiliere01Row> {
            
            private global::System.Data.DataColumn columncafCodeCategorie;
            
            private global::System.Data.DataColumn columncafLibelleCategorie;
            
            private global::System.Data.DataColumn columnfamCodeFamille;
            
            private global::System.Data.DataColumn columnpraCodeFormeJuridiqueCoala;
            
            private global::System.Data.DataColumn columnpraGuid;
            
            private global::System.Data.DataColumn columnpraNoEnreg;
            
            private global::System.Data.DataColumn columnpraNoEnregPrd;
            
            private global::System.Data.DataColumn columnpraRefGuidPrd;
            
            private global::System.Data.DataColumn columnpraTimeStamp;
            
            private global::System.Data.DataColumn columnprdActiviteEspaceExpert;
            
            private global::System.Data.DataColumn columnprdArchiveInvisible;
            
            private global::System.Data.DataColumn columnprdCodePayeCoala;
            
            private global::System.Data.DataColumn columnprdCodeProduit;
            
            private global::System.Data.DataColumn columnprdCodeSectionAnalytique;
            
            private global::System.Data.DataColumn columnprdCompte;
            
            private global::System.Data.DataColumn columnprdCouleurProduit;
            
            private global::System.Data.DataColumn columnprdEvenementEspaceExpert;
            
            private global::System.Data.DataColumn columnprdFDAvecCompteAuxiliaire;
            
            private global::System.Data.DataColumn columnprdFacturationSansTVA;
            
            private global::System.Data.DataColumn columnprdGuid;
            
            private global::System.Data.DataColumn columnprdLettreDeMission;
            
            private global::System.Data.DataColumn columnprdLibelleProduit;
            
            private global::System.Data.DataColumn columnprdMotifAbsence;
            
            private global::System.Data.DataColumn columnprdMotifAbsenceAfficherListe;
            
            private global::System.Data.DataColumn columnprdMotifAbsenceCongePaye;
            
            private global::System.Data.DataColumn columnprdMotifAbsenceDemiJournee;
            
            private global::System.Data.DataColumn columnprdMotifAbsenceJourFerie;
            
            private global::System.Data.DataColumn columnprdMotifAbsenceJournee;
            
            private global::System.Data.DataColumn columnprdMotifAbsenceRTT;
            
            private global::System.Data.DataColumn columnprdNoEnreg;
            
            private global::System.Data.DataColumn columnprdNoEnregCaf;
            
            private global::System.Data.DataColumn columnprdNoEnregFam;
            
            private global::System.Data.DataColumn columnprdNonFacturable;
            
            private global::System.Data.DataColumn columnprdRefGuidCaf;
            
            private global::System.Data.DataColumn columnprdRefGuidFam;
            
            private global::System.Data.DataColumn columnprdTauxTva;
            
            private global::System.Data.DataColumn columnprdTimeStamp;
            
            private global::System.Data.DataColumn columnprdTypeExterne;
            
            private global::System.Data.DataColumn columnprdTypeProduit;
            
            private global::System.Data.DataColumn columnprdVerrou;
            
            private global::System.Data.DataColumn columnprdVerrouilleEspaceExpert;
            
            private global::System.Data.DataColumn columnpteAffectationToAllMissionsDevis;
            
            private global::System.Data.DataColumn columnpteAffectationToAllModelesDevis;
            
            private global::System.Data.DataColumn columnpteAjoutAutomPrestationOnModeleDevis;
            
            private global::System.Data.DataColumn columnpteCommentaire;
            
            private global::System.Data.DataColumn columnpteEmplacementSignetNam;
            
            private global::System.Data.DataColumn columnpteEtatDevisLettreMission;
            
            private global::System.Data.DataColumn columnpteEtatDevisPresentation;
            
            private global::System.Data.DataColumn columnpteEtatDevisProjet;
            
            private global::System.Data.DataColumn columnpteFieldForOrderBy;
            
            private global::System.Data.DataColumn columnpteForfaitActivite;
            
            private global::System.Data.DataColumn columnpteFormeJuridiqueSocietaire;
            
            private global::System.Data.DataColumn columnpteGuid;
            
            private global::System.Data.DataColumn columnpteLogicielComptabiliteDonneesRecuperables;
            
            private global::System.Data.DataColumn columnpteModeValorisationActivite;
            
            private global::System.Data.DataColumn columnpteModeValorisationCollaborateur;
            
            private global::System.Data.DataColumn columnpteModeValorisationNiveau;
            
            private global::System.Data.DataColumn columnpteNoEnreg;
            
            private global::System.Data.DataColumn columnpteNoEnregCol;
            
            private global::System.Data.DataColumn columnpteNoEnregMbu;
            
            private global::System.Data.DataColumn columnpteNoEnregMic;
            
            private global::System.Data.DataColumn columnpteNoEnregPrd;
            
            private global::System.Data.DataColumn columnpteNoEnregPrdModeValorisationLM;
            
            private global::System.Data.DataColumn columnpteNoEnregPrdQualification;
            
            private global::System.Data.DataColumn columnpteNoEnregPrdQualitatifNam;
            
            private global::System.Data.DataColumn columnpteNoEnregPrdRegrpt;
            
            private global::System.Data.DataColumn columnpteNoEnregPrdTypeEcritureNam;
            
            private global::System.Data.DataColumn columnpteNoEnregPrdTypeFactureNam;
            
            private global::System.Data.DataColumn columnpteNoEnregPrdValorProdRegrpt;
            
            private global::System.Data.DataColumn columnpteNombreSecondesParOperationDevis;
            
            private global::System.Data.DataColumn columnpteNombreStandardLettreMission;
            
            private global::System.Data.DataColumn columnptePRIBERELIssuPrestationsARegrouperFromDimTravailDevis;
            
            private global::System.Data.DataColumn columnptePrestationAjoutableDansPrestationsMissionDevis;
            
            private global::System.Data.DataColumn columnptePrestationDevisNonFacturable;
            
            private global::System.Data.DataColumn columnptePrestationEffectueeParClientDevis;
            
            private global::System.Data.DataColumn columnptePrestationForEnteteDevisDimTravailNam;
            
            private global::System.Data.DataColumn columnptePrestationForMissionDevisPrestationNam;
            
            private global::System.Data.DataColumn columnptePrestationLieeLogicielComptabilite;
            
            private global::System.Data.DataColumn columnptePrestationProduitRegroupement;
            
            private global::System.Data.DataColumn columnptePrestationVisibleInDimTravailDevis;
            
            private global::System.Data.DataColumn columnpteProduitCreeAutomatiquement;
            
            private global::System.Data.DataColumn columnpteQuantieme;
            
            private global::System.Data.DataColumn columnpteQuantiteForfaitActiviteLettreMission;
            
            private global::System.Data.DataColumn columnpteRefGuidCol;
            
            private global::System.Data.DataColumn columnpteRefGuidMbu;
            
            private global::System.Data.DataColumn columnpteRefGuidMic;
            
            private global::System.Data.DataColumn columnpteRefGuidPrd;
            
            private global::System.Data.DataColumn columnpteRefGuidPrdModeValorisationLM;
            
            private global::System.Data.DataColumn columnpteRefGuidPrdQualification;
            
            private global::System.Data.DataColumn columnpteRefGuidPrdQualitatifNam;
            
            private global::System.Data.DataColumn columnpteRefGuidPrdRegrpt;
            
            private global::System.Data.DataColumn columnpteRefGuidPrdTypeEcritureNam;
            
            private global::System.Data.DataColumn columnpteRefGuidPrdTypeFactureNam;
            
            private global::System.Data.DataColumn columnpteRefGuidPrdValorProdRegrpt;
            
            private global::System.Data.DataColumn columnpteRegltDateReglement;
            
            private global::System.Data.DataColumn columnpteRegltDeCeMois;
            
            private global::System.Data.DataColumn columnpteRegltDelaiReglement;
            
            private global::System.Data.DataColumn columnpteRegltEchJourDateFacture;
            
            private global::System.Data.DataColumn columnpteRegltInformationsBancaires;
            
            private global::System.Data.DataColumn columnpteRegltJourFacturation;
            
            private global::System.Data.DataColumn columnpteRegltModeReglement;
            
            private global::System.Data.DataColumn columnpteRegltNbreJoursMoisSemEcheance;
            
            private global::System.Data.DataColumn columnpteRegltNombreEcheance;
            
            private global::System.Data.DataColumn columnpteRegltTypeEcheance;
            
            private global::System.Data.DataColumn columnpteSignetNamLettreMissionNew;
            
            private global::System.Data.DataColumn columnpteSignetNamLettreMissionOld;
            
            private global::System.Data.DataColumn columnpteSignetNameOldAttributLettreMissionOld;
            
            private global::System.Data.DataColumn columnpteSignetPreImprimeSepa;
            
            private global::System.Data.DataColumn columnpteTimeStamp;
            
            private global::System.Data.DataColumn columnpteTypeAssembleeGenerale;
            
            private global::System.Data.DataColumn columnpteTypeEcritureNamAnouveaux;
            
            private global::System.Data.DataColumn columnpteTypeEcritureNamAutres;
            
            private global::System.Data.DataColumn columnpteTypeEcritureNamChevauchement;
            
            private global::System.Data.DataColumn columnpteTypeEcritureNamDotations;
            
            private global::System.Data.DataColumn columnpteTypeEcritureNamRevision;
            
            private global::System.Data.DataColumn columnpteTypeEcritureNamSalaires;
            
            private global::System.Data.DataColumn columnpteTypeEcritureNamSituation;
            
            private global::System.Data.DataColumn columnpteTypeFactureAchatsEcritureNam;
            
            private global::System.Data.DataColumn columnpteTypeFactureBanqueEcritureNam;
            
            private global::System.Data.DataColumn columnpteTypeFactureCaisseEcritureNam;
            
            private global::System.Data.DataColumn columnpteTypeFactureFraisGenerauxEcritureNam;
            
            private global::System.Data.DataColumn columnpteTypeFactureVentesEcritureNam;
            
            private global::System.Data.DataColumn columnpteTypeLiasseFiscale;
            
            private global::System.Data.DataColumn columnpteTypeSaisieTVA;
            
            private global::System.Data.DataColumn columnpteValeurCoefficientCritereQualitat;
            
            private global::System.Data.DataColumn columnpteValorProdRegrptPrixQteSommeProduitsARegrouper;
            
            private global::System.Data.DataColumn columnpteValorProdRegrptQtesProduitsARegrouper;
            
            private global::System.Data.DataColumn columnpteValorProdRegrptSeulesDonneesProduitRegroupement;
            
            private global::System.Data.DataColumn columntddCodeApplication;
            
            private global::System.Data.DataColumn columntddCodeProduit;
            
            private global::System.Data.DataColumn columntddDefCommentaire;
            
            private global::System.Data.DataColumn columntddDefEditionDocument;
            
            private global::System.Data.DataColumn columntddDefExtensionInNameDocumentWord;
            
            private global::System.Data.DataColumn columntddDefNameDocumentWordModele;
            
            private global::System.Data.DataColumn columntddDefNoEnregDllInFileName;
            
            private global::System.Data.DataColumn columntddDefNumeroOrdreDocument;
            
            private global::System.Data.DataColumn columntddDefPrefixeInNameDocumentWord;
            
            private global::System.Data.DataColumn columntddNoEnreg;
            
            private global::System.Data.DataColumn columntddNoEnregDef;
            
            private global::System.Data.DataColumn columntddNoEnregDfe;
            
            private global::System.Data.DataColumn columntddNoEnregPrd;
            
            private global::System.Data.DataColumn columntddNoPoste;
            
            private global::System.Data.DataColumn columntddNoTranche;
            
            private global::System.Data.DataColumn columntddPteSignetNameOldAttributLettreMissionOld;
            
            private global::System.Data.DataColumn columntddTypeProduit;
        }
    }
}
