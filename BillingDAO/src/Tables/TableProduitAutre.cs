using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table ProduitAutre
    /// </summary>
    public class TableProduitAutre
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlPraNoEnreg;
        /// <summary>
        /// No d'ordre de l'enregistrement sur produit correspondant a la forme juridique.
        /// </summary>
        public System.Nullable<int> vlPraNoEnregPrd;
        /// <summary>
        /// Reference à l'enregistrement sur produit correspondant a la forme juridique.
        /// </summary>
        public string vszPraRefGuidPrd;
        /// <summary>
        /// Code FJ dans Priremex
        /// </summary>
        public string vszPraCodeFormeJuridiqueCoala;
        /// <summary>
        /// Code FEO dans C_FLUXEDI_APPLICATION
        /// </summary>
        public string vszPraCodeReferenceAppliFluxEDI;
        /// <summary>
        /// Code FEO 13 caracteres remplissant le code acteur du flux d'echange de donnees
        /// </summary>
        public string vszPraCodeAppliFluxEDIForPortailSageEDI;
        /// <summary>
        /// Code FEO dans C_FLUXEDI_NATUREFLUX
        /// </summary>
        public string vszPraCodeReferenceNatureFluxEDI;
        /// <summary>
        /// These two flags are separate int? fields. This class does not stop both, or neither,
        /// from being set.
        /// </summary>
        public System.Nullable<int> viPraEstPersonnePhysique;
        public System.Nullable<int> viPraEstPersonneMorale;
        /// <summary>
        /// Contact supprimable par sg-mongo-to-sql
        /// </summary>
        public System.Nullable<int> viPraContactSupprimableWithMongoToSql;
        /// <summary>
        /// Role a ne definir qu'une seule fois dans le cpo, sauf en cas de responsabilite premiere à mi-temps, a utiliser avec un second role de responsabilité premiere
        /// </summary>
        public System.Nullable<int> viPraRoleExemplaireUniqueInCpo;
        /// <summary>
        /// Personne a ne definir qu'une seule fois dans le cpo, sauf à utiliser avec un second role de responsabilité premiere
        /// </summary>
        public System.Nullable<int> viPraPersonneExemplaireUniqueInCpo;
        /// <summary>
        /// A nullable integer. Null means no order was given, which is different from zero.
        /// </summary>
        public System.Nullable<int> vlPraOrdreStatusFluxEDI;
        /// <summary>
        /// Valeur Vraie => Statut fonctionnel de publication FEO
        /// </summary>
        public System.Nullable<int> viPraEstStatutFluxEDIPublication;
        /// <summary>
        /// Valeur Vraie => Statut fonctionnel de generation FEO
        /// </summary>
        public System.Nullable<int> viPraEstStatutFluxEDIGeneration;
        /// <summary>
        /// Valeur Vraie => Statut fonctionnel d'envoi FEO
        /// </summary>
        public System.Nullable<int> viPraEstStatutFluxEDIEnvoi;
        /// <summary>
        /// Valeur Vraie => Statut fonctionnel  de remise FEO
        /// </summary>
        public System.Nullable<int> viPraEstStatutFluxEDIRemise;
        /// <summary>
        /// Valeur Vraie => Statut fonctionnel  d'accuse FEO
        /// </summary>
        public System.Nullable<int> viPraEstStatutFluxEDIAccuse;
        /// <summary>
        /// Valeur Vraie => Statut fonctionnel de controle FEO
        /// </summary>
        public System.Nullable<int> viPraEstStatutFluxEDIControle;
        /// <summary>
        /// Valeur Vraie => Produit appiliation FEO : Formatage du tiret dans le libelle nature de flux
        /// </summary>
        public System.Nullable<int> viPraAppliFluxForFormatageTiretLibelleNatureFlux;
        /// <summary>
        /// Produit appiliation FEO : Formatage du libelle nature de flux à afficher sur viewwer FEO
        /// </summary>
        public string vszPraAppliFluxLibelleNatureFluxAffiche;
        /// <summary>
        /// Valeur Vraie => Produit destinataire de flux EDI de type OGA
        /// </summary>
        public System.Nullable<int> viPraDestinataireFluxEdiOga;
        /// <summary>
        /// Valeur Vraie => Produit destinataire de flux EDI de type BanqueCiale
        /// </summary>
        public System.Nullable<int> viPraDestinataireFluxEdiBanqueCiale;
        /// <summary>
        /// Valeur Vraie => Produit Destinataire de flux EDI de type Banque de France
        /// </summary>
        public System.Nullable<int> viPraDestinataireFluxEdiBanqueDeFrance;
        /// <summary>
        /// Valeur Vraie => Produit Destinataire de flux EDI de type DGFiP
        /// </summary>
        public System.Nullable<int> viPraDestinataireFluxEdiDGFiP;
        /// <summary>
        /// Valeur Vraie => Nature flux EDI : destinataire defini
        /// </summary>
        public System.Nullable<int> viPraNatureFluxEdiDestinataireDefini;
        /// <summary>
        /// Valeur Vraie => Role associe a contact est le role de liaison de l'etablissement avec le client (CT_TypeUpdateContactPourInterrogationSqlEntreprise=3)
        /// </summary>
        public System.Nullable<int> viPraRoleContactEstGlobalForSQL;
        /// <summary>
        /// Valeur Vraie => Origine de la saisie manuelle : creation d'une ecriture comptable direct proposee par un ministere destinataire flux EDI
        /// </summary>
        public System.Nullable<int> viPraOrigLigneComptableSaisieManuelle;
        /// <summary>
        /// Valeur Vraie => application de flux EDI qui peut generer des informations de paiement fiscal
        /// </summary>
        public System.Nullable<int> viPraAppliFluxEdiGetInfoPaiementFiscal;
        /// <summary>
        /// This name has no "vi" prefix. Keep the spelling exactly as it is, because code that maps
        /// fields by name must match it.
        /// </summary>
        public System.Nullable<int> praConcatActiviteLibelle;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszPraGuid;
        /// <summary>
        /// Stays null until a value is assigned. Clone copies it unchanged.
        /// </summary>
        public System.Nullable<System.DateTime> vPraTimeStamp; 
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy. All the EDI flags and codes are value types or strings, so the copy is
        /// independent.
        /// </summary>
        public TableProduitAutre Clone()
        {

            // The product link (number and guid), the key and the guid are all copied as they are.
            return (TableProduitAutre)this.MemberwiseClone();
        }
        #endregion
    }
}
