namespace CalneLia.BillingCore.ConstantsTypes
{
    /// <summary>
    /// The flag here is only a comment and nothing in this class enforces it.
    /// </summary>
    public class StruSelStatutLigProdEnCours // Ne pas mettre en mémoire
    {
        public bool bGestionEnCoursCoche; // mibGestionEnCoursCoche : Modulaire
        public bool bRepriseANEnCoursFacturation;// mibRepriseANEnCoursFacturation : Modulaire
        public bool bRepriseANSaisieTPFMFD;// mibRepriseANSaisieTPFMFD : Modulaire
        public bool bRepriseANSaisieTpsSimplifiee;// mibRepriseANSaisieTpsSimplifiee
        public bool bSaisieTPFMKMFD;// mibSaisieTPFMKMFD : Modulaire

        /// <summary>
        /// Dans la form on ne sélectionne que les éléments modifiés
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Shallow copy of bools only, so it is fully independent.
        /// </summary>
        public StruSelStatutLigProdEnCours Clone()
        {
            return (StruSelStatutLigProdEnCours)this.MemberwiseClone();
        }
    }
}
