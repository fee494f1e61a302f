using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table MissionsActivitesPrevues
    /// </summary>
    public class TableMissionsActivitesPrevues
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlMpiNoEnreg;
        /// <summary>
        /// No d'ordre de l'enregistrement mission concerne.
        /// </summary>
        public System.Nullable<int> vlMpiNoEnregMis;
        /// <summary>
        /// Reference à l'enregistrement mission concerne.
        /// </summary>
        public string vszMpiRefGuidMis;
        /// <summary>
        /// No d'ordre de l'enregistrement comprenant le champ forfait concerne.
        /// </summary>
        public System.Nullable<int> vlMpiNoEnregCaf;
        /// <summary>
        /// Reference à l'enregistrement comprenant le champ forfait concerne.
        /// </summary>
        public string vszMpiRefGuidCaf;
        /// <summary>
        /// No d'ordre de l'enregistrement produit.
        /// </summary>
        public System.Nullable<int> vlMpiNoEnregPrd;
        /// <summary>
        /// Reference à l'enregistrement produit.
        /// </summary>
        public string vszMpiRefGuidPrd;
        /// <summary>
        /// No d'ordre de l'enregistrement collaborateur du client.
        /// </summary>
        public System.Nullable<int> vlMpiNoEnregCol;
        /// <summary>
        /// Reference à l'enregistrement collaborateur du client.
        /// </summary>
        public string vszMpiRefGuidCol;
        /// <summary>
        /// No d'ordre de l'enregistrement mode de valorisation.
        /// </summary>
        public System.Nullable<int> vlMpiNoEnregPrdModeValorisation;
        /// <summary>
        /// Reference à l'enregistrement mode de valorisation.
        /// </summary>
        public string vszMpiRefGuidPrdModeValorisation;
        /// <summary>
        /// No d'ordre de l'enregistrement qualification.
        /// </summary>
        public System.Nullable<int> vlMpiNoEnregPrdQualification;
        /// <summary>
        /// Reference à l'enregistrement qualification.
        /// </summary>
        public string vszMpiRefGuidPrdQualification;
        /// <summary>
        /// No d'ordre de l'enregistrement category qualitative Nec Audit Minimis.
        /// </summary>
        public System.Nullable<int> vlMpiNoEnregPrdQualitatifNam;
        /// <summary>
        /// Reference à l'enregistrement category qualitative Nec Audit Minimis.
        /// </summary>
        public string vszMpiRefGuidPrdQualitatifNam;
        /// <summary>
        /// No d'ordre de l'enregistrement du budget temporel.
        /// </summary>
        public System.Nullable<int> vlMpiNoEnregMbu;
        /// <summary>
        /// Reference à l'enregistrement budget temporel.
        /// </summary>
        public string vszMpiRefGuidMbu;
        /// <summary>
        /// Nombre de minutes pour realiser la tache prevue.
        /// </summary>
        public System.Nullable<int> vlMpiNombreMinutes;
        /// <summary>
        /// A nullable integer. Zero and null are distinct values here.
        /// </summary>
        public System.Nullable<int> vlMpiQuantieme;
        /// <summary>
        /// Nombre de forfaits standards pour chaque prestation (par defaut=1, si la detection de l'Excel fournit un nombre) 
        /// </summary>
        public System.Nullable<double> vlfMpiNombre;
        /// <summary>
        /// Prix de revient total de la prestation
        /// </summary>
        public System.Nullable<double> vlfMpiPrixRevientTotal;
        /// <summary>
        /// Prix de vente total de l'activite facturee ('au temps passe' ou 'au forfait')
        /// </summary>
        public System.Nullable<double> vlfMpiPrixVenteTotal;
        /// <summary>
        /// Valeur Vraie => la tache a ete effectuee par l'Etablissement
        /// </summary>
        public System.Nullable<int> viMpiFaitParCabinetEtablissement;
        /// <summary>
        /// Valeur Vraie => la tache a ete effectuee par l'Etablissement dans le cadre d'un Controle Qualite systeme Cabinet
        /// </summary>
        public System.Nullable<int> viMpiFaitParCabinetControle;
        /// <summary>
        /// Valeur Vraie => la tache a ete effectuee par le Client
        /// </summary>
        public System.Nullable<int> viMpiFaitParClient;
        /// <summary>
        /// Prestation non valorisable dans une vraie Mission de prospection du cabinet, pour toutefois alimentee le temps budgete pour l'equipe dans le tableau de bord de la mission de devis
        /// </summary>
        public System.Nullable<int> viMpiPrestationDevisNonValorisable;
        /// <summary>
        /// Lors de la Conversion Devis => Mission en Comptabilite Client, ne pas tenir compte de cette prestation
        /// </summary>
        public System.Nullable<int> viMpiPrestationDevisNonFacturable;
        /// <summary>
        /// Type de gestion de Budget de Mission 'A' ou 'M' ou ''
        /// </summary>
        public string vszMpiTypeGestionBudgetMission;
        /// <summary>
        /// No d'ordre de l'enregistrement de la prestation parent à ajouter automatiquement dans MPI
        /// </summary>
        public System.Nullable<int> vlMpiNoEnregMpiTP;
        /// <summary>
        /// Reference à enregistrement de la prestation parent à ajouter automatiquement dans MPI
        /// </summary>
        public string vszMpiGuidRefTP;
        /// <summary>
        /// Valeur Vraie => la tache a ete effectuee au forfait par l'Etablissement
        /// </summary>
        public System.Nullable<int> viMpiForfaitActivite;
        /// <summary>
        /// Quantite du forfait au client pour l'activite facturee au forfait
        /// </summary>
        public System.Nullable<double> vlfMpiQuantiteForfaitActivite;
        /// <summary>
        /// Valeur Vraie => l'activite sera facturee en Frais Divers et non en TP (Prix de vente a 0, car non visible dans arrete des comptes, et le PRTotal donnera au final un montant a ajouter au temps consolide a TP).
        /// </summary>
        public System.Nullable<int> viMpiForfaitFD;
        /// <summary>
        /// Nb Fac AS OU LI
        /// </summary>
        public System.Nullable<double> vlfMpiNombreFacturesNam;
        /// <summary>
        /// Nb Ecr DE
        /// </summary>
        public System.Nullable<double> vlfMpiNombreEcrituresNam;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszMpiGuid;
        /// <summary>
        /// Stays null until a value is assigned. Clone copies it unchanged.
        /// </summary>
        public System.Nullable<System.DateTime> vMpiTimeStamp; 
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy of a planned activity, including its mission link (vlMpiNoEnregMis /
        /// vszMpiRefGuidMis). To attach the copy to another mission, change both the number and the
        /// guid.
        /// </summary>
        public TableMissionsActivitesPrevues Clone()
        {

            // The copy keeps the same primary key and guid as the source, so reset them before
            // inserting.
            return (TableMissionsActivitesPrevues)this.MemberwiseClone();
        }
        #endregion
    }
}
