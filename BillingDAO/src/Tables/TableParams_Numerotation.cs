using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table Params_Numerotation
    /// </summary>
    public class TableParams_Numerotation
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlPanNoEnreg;
        /// <summary>
        /// Correspond aux 3 premiers caracteres du code piece,
        /// </summary>
        public string vszPanPrefixe;
        /// <summary>
        /// Peut prendre comme valeur 'AA' ou 'YY' ou 'YYYY' ou 'AAAA' ou ''
        /// </summary>
        public string vszPanFormatAnnee;
        /// <summary>
        /// Nombre de caracteres que comprendra le numero de piece generee pour la section courante (Prefixe plus compteur le mois ou compteur sans remise a zero le mois et la date annee/mois=Date systeme)
        /// </summary>
        public System.Nullable<int> vlPanNbCaract;
        /// <summary>
        /// The numbering options below are nullable ints and strings. None has a default set in
        /// this class, so all start as null.
        /// </summary>
        public System.Nullable<int> vlPanMoisChev;
        /// <summary>
        /// This counter flag and the next are int?, so null differs from zero.
        /// </summary>
        public System.Nullable<int> viPanCompteurAnnee;
        public System.Nullable<int> viPanCompteurMois;
        /// <summary>
        /// Positions 1 to 6 form one series and positions 1 to 7 the other. The two series have
        /// different lengths.
        /// </summary>
        public string vszPanPos1A;
        public string vszPanPos2A;
        public string vszPanPos3A;
        public string vszPanPos4A;
        public string vszPanPos5A;
        public string vszPanPos6A;
        public string vszPanPos1M;
        public string vszPanPos2M;
        public string vszPanPos3M;
        public string vszPanPos4M;
        public string vszPanPos5M;
        public string vszPanPos6M;
        public string vszPanPos7M;
        /// <summary>
        /// The folder link is stored as both an integer and a guid, and this class does not keep
        /// them in step.
        /// </summary>
        public System.Nullable<int> vlPanNoEnregDos;
        public string vszPanRefGuidDos;
        /// <summary>
        /// int? flag: null, zero and non-zero are distinct states.
        /// </summary>
        public System.Nullable<int> viPanObligationLegaleRespectee;
        public System.Nullable<int> viPanNumerotationActivee;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszPanGuid;
        /// <summary>
        /// Stays null until a value is assigned. This class defines no Clone, unlike the other
        /// record classes.
        /// </summary>
        public System.Nullable<System.DateTime> vPanTimeStamp; 
        #endregion
    }
}
