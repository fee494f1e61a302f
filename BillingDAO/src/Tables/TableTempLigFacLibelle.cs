/*
 * Holds one record that is mostly text plus a few ids and one integer flag, all nullable. Clone
 * returns a memberwise copy, and since strings are immutable, the copy never affects the source.
 */
namespace BillingDAO.Tables
{
    public class TableTempLigFacLibelle
    {
        #region Variables membres
        public string vszTfiNoPoste;
        public string vszTfiCodeApplication;
        public int? vlTfiNoEnreg;
        public int? vlTfiIdentifiantFacture;
        public string vszTfiTitre;
        public string vszTfiLibelle;
        public string vszTfiCommentaire;
        public string vszTfiPiedFacture;
        public string vszTfiLibelleComptabilisation;
        public string vszTfiErreur;
        public string vszTfiCommentairePrlvt;
        public string vszTfiFliTitre;
        public string vszTfiFliLibelle;
        public string vszTfiFliCommentaire;
        public string vszTfiFliPiedFacture;
        public string vszTfiFliInformationsGeneralesFacture;
        public string vszTfiLibelleFirstLigneFacture;
        public string vszTfiLibelleEtatFacture;
        /// <summary>
        /// This is the only int? flag in the class. It can be null or any integer, and nothing here
        /// reads it.
        /// </summary>
        public int? viTfiEstPrelevementHorsFacture;
        public string vszTfiRefGuidFac;
        public string vszTfiRefGuidFli;
        public string vszTfiRefGuidFab;
        #endregion

        public TableTempLigFacLibelle Clone()
        {
            return (TableTempLigFacLibelle)this.MemberwiseClone();
        }
    }
}
