using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table ProduitTer
    /// </summary>
    public class TableProduitTer
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlPteNoEnreg;
        /// <summary>
        /// No d'ordre de l'enregistrement Code et montant du forfait concerne.
        /// </summary>
        public System.Nullable<int> vlPteNoEnregPrd;
        /// <summary>
        /// Reference à l'enregistrement Code et montant du forfait concerne.
        /// </summary>
        public string vszPteRefGuidPrd;
        /// <summary>
        /// No d'ordre de l'enregistrement Code de regroupement des produits pour la CERTINFO.
        /// </summary>
        public System.Nullable<int> vlPteNoEnregPrdRegrpt;
        /// <summary>
        /// Reference à l'enregistrement Code de regroupement des produits pour la CERTINFO.
        /// </summary>
        public string vszPteRefGuidPrdRegrpt;
        /// <summary>
        /// Mode de reglement pour le calcul des dates d'echeances des factures de la Mission.
        /// </summary>
        public string vszPteRegltModeReglement;
        /// <summary>
        /// Delai de reglement pour le calcul des dates d'echeances des factures de la Mission.
        /// </summary>
        public System.Nullable<int> vlPteRegltDelaiReglement;
        /// <summary>
        /// The settlement value is an int?, kept alongside the matching fields of TableMissionAutre
        /// and TableModPlanFact.
        /// </summary>
        public System.Nullable<int> vlPteRegltDateReglement;
        /// <summary>
        /// Yes/no values are int?, so null differs from zero.
        /// </summary>
        public System.Nullable<int> viPteRegltDeCeMois;
        public System.Nullable<int> viPteRegltEchJourDateFacture;
        /// <summary>
        /// Jour du mois auquel la Mission est facturee a la date du premier mois de facturation 
        /// </summary>
        public System.Nullable<int> vlPteRegltJourFacturation;
        /// <summary>
        /// Null means not set, which differs from zero instalments.
        /// </summary>
        public System.Nullable<int> vlPteRegltNombreEcheance;
        public string vszPteRegltTypeEcheance;
        public System.Nullable<int> vlPteRegltNbreJoursMoisSemEcheance;
        /// <summary>
        /// A plain string. It may be null.
        /// </summary>
        public string vszPteRegltInformationsBancaires;
        public string vszPteCommentaire;
        /// <summary>
        /// Nombre de forfaits standards par defaut pour chaque prestation du produit (par defaut=1, si la detection de l'Excel fournit un nombre surélevé (Exemple 30) 
        /// </summary>
        public System.Nullable<double> vlfPteNombreStandardLettreMission;
        /// <summary>
        /// Quantite du forfait au client pour l'activite facturee au forfait par les Prestations du produit
        /// </summary>
        public System.Nullable<double> vlfPteQuantiteForfaitActiviteLettreMission;
        /// <summary>
        /// Valeur du coefficient de critere qualitatif OrdrePresta = Numero d'ordre d'edition des Prestations du produit > 0      
        /// </summary>
        public System.Nullable<double> vlfPteValeurCoefficientCritereQualitat;
        /// <summary>
        /// Valeur Vraie si le produit a ete cree par un ETS et pas par le siege ou un autre ETS du GIE
        /// </summary>
        public System.Nullable<int> viPteProduitCreeAutomatiquement;
        /// <summary>
        /// Forme juridique Societaire : Plusieurs Assemblees obligatoires comme : Annuelles Ordinaires, Annuelles Extraordinaires et Extraordinaires 
        /// </summary>
        public System.Nullable<int> viPteFormeJuridiqueSocietaire;
        /// <summary>
        /// These type fields are int? codes with no range check in this class, so any integer or
        /// null can be stored.
        /// </summary>
        public System.Nullable<int> viPteTypeAssembleeGenerale;
        public System.Nullable<int> viPteTypeSaisieTVA;
        public System.Nullable<int> viPteTypeLiasseFiscale;
        /// <summary>
        /// A partir formations et dimTravail de devis, Valeur Vraie=> Absorber Prestations ARegrouper à partir produits ...
        /// </summary>
        public System.Nullable<int> viPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteEtatDevisProjet;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteEtatDevisPresentation;
        /// <summary>
        /// a utiliser eventuellement pour levee reserves conversion Devis NAM en Mission NAM pour modifier la lettre de mission, cas exceptionnel grace au verroullage systeme de la LM
        /// </summary>
        public System.Nullable<int> viPteEtatDevisLettreMission;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteModeValorisationActivite;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteModeValorisationCollaborateur;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteModeValorisationNiveau;
        /// <summary>
        /// Pour cas Mission NAM, valeur Vraie=> Le PVHT de la prestation est basee sur la valorisation produit regroupement, et prend en compte uniquement le prix de la prestation dans ce produit de regroupement, valeur Fausse=>Ce meme en PVHT est base sur la valorisation de ce produit regroupement mais additionne aussi avec les prix des prestations de l'onglet montant du produit regroupement.
        /// </summary>
        public System.Nullable<int> viPteValorProdRegrptSeulesDonneesProduitRegroupement;
        /// <summary>
        /// Pour cas Mission NAM, valeur Vraie=>Le PVHT est base sur le prix total des prestations de tous les produits a regroupe, valeur Fausse=>Le PVHT est base sur l'addition du seuil minimum forfait AS fonction de la qte totale prestations a regrouper par le Module NAM pour cette entite.
        /// </summary>
        public System.Nullable<int> viPteValorProdRegrptPrixQteSommeProduitsARegrouper;
        /// <summary>
        /// Valeur Vraie= > la qte sera calculee en fonction de la valeur de Module Nam=Somme total qte de toutes les prestations des produits a regroupe, valeur Fausse= > la qte sera calculee en fonction de la valeur de Module Nam=Valeur de la qte de la prestation standard forfaitaire de ce produit.
        /// </summary>
        public System.Nullable<int> viPteValorProdRegrptQtesProduitsARegrouper;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteTypeFactureVentesEcritureNam;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteTypeFactureAchatsEcritureNam;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteTypeFactureFraisGenerauxEcritureNam;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteTypeFactureBanqueEcritureNam;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteTypeFactureCaisseEcritureNam;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteTypeEcritureNamSalaires;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteTypeEcritureNamRevision;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteTypeEcritureNamAnouveaux;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteTypeEcritureNamAutres;
        /// <summary>
        /// Valeur Vraie=>Ecritures comptables hors periode de chevauchement, Valeur Fausse=Ecritures comptables de chevauchement N-1
        /// </summary>
        public System.Nullable<int> viPteTypeEcritureNamChevauchement;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteTypeEcritureNamSituation;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteTypeEcritureNamDotations;
        /// <summary>
        /// A nullable integer. Rows where it is null may sort apart from rows where it is zero.
        /// </summary>
        public System.Nullable<int> vlPteFieldForOrderBy;
        /// <summary>
        /// CSV : des signets. Le nom doit être en Majuscule, il peut être mis sur un produit autre et chacun des produits spécifiés dans la Vue sera impacté en auto par le déploiement de production en temps réel ou au quotidien
        /// </summary>
        public string vszPteEmplacementSignetNam;
        /// <summary>
        /// Each link in this group is stored twice, as an integer record number and as a string
        /// guid. Set both together, because this class does not keep them in step.
        /// </summary>
        public System.Nullable<int> vlPteNoEnregPrdQualitatifNam;
        public string vszPteRefGuidPrdQualitatifNam;
        public System.Nullable<int> vlPteNoEnregMic;
        public string vszPteRefGuidMic;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> vlPteQuantieme;
        /// <summary>
        /// These are further number and guid pairs with the same rule: set both together.
        /// </summary>
        public System.Nullable<int> vlPteNoEnregMbu;
        public string vszPteRefGuidMbu;
        public System.Nullable<int> vlPteNoEnregCol;
        public string vszPteRefGuidCol;
        /// <summary>
        /// Condition necessaire coche par le client dans l'appli tablette sur son compte priremex au portefeuille pour visibilite de la prestation
        /// </summary>
        public System.Nullable<int> viPtePrestationEffectueeParClientDevis;
        /// <summary>
        /// int? flags: null, zero and non-zero are distinct states.
        /// </summary>
        public System.Nullable<int> viPtePrestationLieeLogicielComptabilite;
        public System.Nullable<int> viPteLogicielComptabiliteDonneesRecuperables;
        /// <summary>
        /// A whole number of seconds in an int?. For example, 2 minutes is stored as 120.
        /// </summary>
        public System.Nullable<int> vlPteNombreSecondesParOperationDevis;
        /// <summary>
        /// Valeur Vraie => En automatique à la creation de prestation al la mission la taché sera effectuée au forfait
        /// </summary>
        public System.Nullable<int> viPteForfaitActivite;
        /// <summary>
        /// These are further number and guid pairs, and each pair should be set together.
        /// </summary>
        public System.Nullable<int> vlPteNoEnregPrdQualification;
        public string vszPteRefGuidPrdQualification;
        public System.Nullable<int> vlPteNoEnregPrdModeValorisationLM;
        public string vszPteRefGuidPrdModeValorisationLM;
        public System.Nullable<int> vlPteNoEnregPrdValorProdRegrpt;
        public string vszPteRefGuidPrdValorProdRegrpt;
        public System.Nullable<int> vlPteNoEnregPrdTypeFactureNam;
        public string vszPteRefGuidPrdTypeFactureNam;
        public System.Nullable<int> vlPteNoEnregPrdTypeEcritureNam;
        public string vszPteRefGuidPrdTypeEcritureNam;
        /// <summary>
        /// Affecte la prestation prise en entre dans le tableau de dimensionnement travail et qualification NAM, principalement pour ajouter des prestataires specialistes ne pouvant etre ajoutee dans dans Lexique et liste des prestations
        /// </summary>
        public System.Nullable<int> viPtePrestationForEnteteDevisDimTravailNam;
        /// <summary>
        /// Affecte la prestation au mission converties si aussi indiqué true ci dessous, la prestation de la mission différent des produits énumérées dans Lexique et liste des prestations.
        /// </summary>
        public System.Nullable<int> viPtePrestationForMissionDevisPrestationNam;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteAffectationToAllMissionsDevis;
        /// <summary>
        /// a utiliser eventuellement pour des conversions de types produit Modele Devis à autre Modele Devis différent
        /// </summary>
        public System.Nullable<int> viPteAffectationToAllModelesDevis;
        /// <summary>
        /// Pour cas speciaux de la mise en Mission Devis se faisant avec le Module "NAM" a la coche à true, nouveau traitement le cas echeant, le defaut sera à false.
        /// </summary>
        public System.Nullable<int> viPteAjoutAutomPrestationOnModeleDevis;
        /// <summary>
        /// Pour cas speciaux de la mise en Mission Devis se faisant avec le Module "NAM" a la coche à true et laisse a rien la valeur de calcul pour cette prestation qui sera non facturable,  nouveau traitement le cas echeant, le defaut sera à false.
        /// </summary>
        public System.Nullable<int> viPtePrestationDevisNonFacturable;
        /// <summary>
        /// Le produit de modele devis est il ajoutable dans les prestations ou non
        /// </summary>
        public System.Nullable<int> viPtePrestationAjoutableDansPrestationsMissionDevis;
        /// <summary>
        /// int? flags: null differs from zero.
        /// </summary>
        public System.Nullable<int> viPtePrestationProduitRegroupement;
        public System.Nullable<int> viPtePrestationVisibleInDimTravailDevis;
        /// <summary>
        /// Conversion Devis en Mission pour NAM Libelle du signet à lancer sur Saisie des donnees
        /// </summary>
        public System.Nullable<int> viPteSignetNamLettreMissionNew;
        /// <summary>
        /// Conversion Devis en Mission pour NAM Libelle du signet à lancer sur Saisie des donnees
        /// </summary>
        public System.Nullable<int> viPteSignetNamLettreMissionOld;
        /// <summary>
        /// A nullable int flag.
        /// </summary>
        public System.Nullable<int> viPteSignetPreImprimeSepa;
        /// <summary>
        /// Conversion Devis en Mission pour NAM, Libelle du signet comptable ou juridique suivant la forme juridique, dans Saisie des donnees sur l'attribut du produit Modele
        /// </summary>
        public string vszPteSignetNameOldAttributLettreMissionOld;
        /// <summary>
        /// Liste des natures de flux remplaces par flux EDI en periode par produit destinataire aux fins de publication FEO
        /// </summary>
        public System.Nullable<int> viPteNatureFluxEdiReplaceFluxPcdtSamePeriod;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszPteGuid;
        /// <summary>
        /// Stays null until a value is assigned. Clone copies it unchanged.
        /// </summary>
        public System.Nullable<System.DateTime> vPteTimeStamp; 
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy. All fields are value types or strings, so the copy is independent of the
        /// source.
        /// </summary>
        public TableProduitTer Clone()
        {

            // Every link, the key and the guid are copied as they are. Reset the key and guid
            // before inserting the copy.
            return (TableProduitTer)this.MemberwiseClone();
        }
        #endregion
    }
}
