using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table MissionLibelle
    /// </summary>
    public class TableMissionLibelle
    {
        #region Declarations

        /// <summary>
        /// No d'ordre de l'enregistrement mission concernee.
        /// </summary>
        public System.Nullable<int> vlMilNoEnregMis;
        /// <summary>
        /// Titre de la facture concernant la Mission (facultatif). Ce libelle intervient lorsque la facture est editee avec la mention " facture ". Sinon le libelle du compte intervient. 
        /// </summary>
        public string vszMilTitreFacture;
        /// <summary>
        /// Libelle de la facture concernant la Mission (facultatif). Ce libelle intervient si le client n'a pas un libelle fonctionnel de saisi, ce dernier a priorite sur la Mission. 
        /// </summary>
        public string vszMilLibelleFacture;
        /// <summary>
        /// Commentaire de la facture concernant la Mission (facultatif).
        /// </summary>
        public string vszMilCommentaireFacture;
        /// <summary>
        /// Pied de la facture concernant la Mission (facultatif). Ce pied intervient si le client n'a pas un pied fonctionnel de saisi (pied a priorite sur celui de la Mission). 
        /// </summary>
        public string vszMilPiedFacture;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszMilGuid;
        /// <summary>
        /// In this class the timestamp, guid and key come after the text fields. Field order has no
        /// effect on Clone.
        /// </summary>
        public System.Nullable<System.DateTime> vMilTimeStamp;
        /// <summary>
        /// Reference à l'enregistrement mission concernee.
        /// </summary>
        public string vszMilRefGuidMis;
        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlMilNoEnreg; 
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy. The strings are immutable, so editing the copy's invoice texts leaves the
        /// source unchanged.
        /// </summary>
        public TableMissionLibelle Clone()
        {

            // The copy keeps the same vlMilNoEnreg and vszMilGuid as the source, so reset both
            // before saving it as a new row.
            return (TableMissionLibelle)this.MemberwiseClone();
        }
        #endregion
    }
}
