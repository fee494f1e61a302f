using System;

namespace CalneLia.BillingCore.ConstantsTypes
{
    // Fichier StruFiltrePrepaFactures.cs
    /// <summary>
    ///définition du type StruFiltrePrepaFactures
    /// </summary>
    public class StruFiltrePrepaFactures
    {
        #region Déclarations des variables liées aux fonctions
        /// <summary>
        /// Null means no preparation date was chosen.
        /// </summary>
        public Nullable<DateTime> vDatePrepaFactureFrm;
        public string vszCodeAppliPrepaFactureFrm;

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
        public StruFiltrePrepaFactures Clone()
        {
            // Every field is a value type, a nullable value type or a string. Reassigning one in
            // the copy therefore never changes the source.
            var Obj = (StruFiltrePrepaFactures)this.MemberwiseClone();

            return Obj;
        }
    }
}
