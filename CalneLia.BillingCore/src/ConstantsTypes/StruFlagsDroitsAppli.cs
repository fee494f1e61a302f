/*
 * Holds a fixed set of rights flags as public bools. They are all false until something sets them,
 * since Initialize does nothing, and Clone produces a fully separate copy.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
    // Fichier StruFlagsDroitsAppli.cs
    /// <summary>
    ///définition du type StruFlagsDroitsAppli
    /// </summary>
    public class StruFlagsDroitsAppli
    {
        #region Déclarations des variables liées aux fonctions
        public bool bDroitsBudgets2Frm;
        public bool bDroitsDotNetFrm;
        public bool bDroitsBusinessObjectsFullFrm;
        public bool bDroitsPayePiloteeFrm;
        public bool bDroitsGestionCabinetPiloteeFrm;
        public bool bDroitsEtatsAccessFrm;
        public bool bDroitsGenerationExpertFrm;

        #endregion

        /// <summary>
        /// Function <b>Initialize</b> .
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Function <b>Clone</b> .
        /// </summary>
        public StruFlagsDroitsAppli Clone()
        {
            // Every member is a bool, so the memberwise copy shares nothing with the original.
            var Obj = (StruFlagsDroitsAppli)this.MemberwiseClone();

            return Obj;
        }
    }
}
