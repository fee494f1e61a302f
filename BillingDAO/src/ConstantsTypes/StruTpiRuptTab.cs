namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Définition de la nature des ruptures pour une colonne x, exemple natures intervenants, natures correctif
    /// </summary>
    public class StruTpiRuptTab
    {
        public string szFieldName;
        public int iTypeField;
        public bool bRupture;
        public bool bAffCpteur;

        public void Initialize()
        {
        }
        /// <summary>
        /// Remet à zéro les attributs des ruptures
        /// </summary>
        public void RazAttributs()
        {
            // Fields are cleared to empty strings, zero and false so a reused slot never carries a
            // field name from a previous rupture.
            this.szFieldName = string.Empty;
            this.iTypeField = 0;
            this.bRupture = false;
            this.bAffCpteur = false;
        }
    }
}
