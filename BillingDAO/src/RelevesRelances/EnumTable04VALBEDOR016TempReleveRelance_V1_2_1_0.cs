/*
 * Gives identifiers for the TempReleveRelance columns, compiled into callers as const strings. A
 * change needs the callers rebuilt, and a mismatch with the table shows only when a statement
 * runs.
 */
namespace BillingDAO.ConstantsTypes.Enums
{
    /// <summary>
    /// Field names of the SQL table TempReleveRelance, each constant holding its own name.
    /// </summary>
    public static class EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0
    {
        /// <summary>
        /// These are the same three key fields as in TempEditRelance and TempLibelle, under the trr
        /// prefix.
        /// </summary>
        public const string trrNoPoste = "trrNoPoste";
        public const string trrCodeApplication = "trrCodeApplication";
        public const string trrNoEnreg = "trrNoEnreg";
        public const string trrCompteClient = "trrCompteClient";
        public const string trrNoEnregDosDossier = "trrNoEnregDosDossier";
        public const string trrCodeDossier = "trrCodeDossier";
        public const string trrLibelleDossier = "trrLibelleDossier";
        public const string trrNoEnregDosEntite = "trrNoEnregDosEntite";
        public const string trrCodeEntite = "trrCodeEntite";
        public const string trrLibelleEntite = "trrLibelleEntite";
        /// <summary>
        /// Five amount columns follow, each a separate field; trrMontantImpaye has the namesake
        /// terMontantImpaye in TempEditRelance.
        /// </summary>
        public const string trrMontantFacture = "trrMontantFacture";
        public const string trrMontantReglement = "trrMontantReglement";
        public const string trrMontantPasRelancer = "trrMontantPasRelancer";
        public const string trrMontantImpaye = "trrMontantImpaye";
        public const string trrMontantLignesSelectionnees = "trrMontantLignesSelectionnees";
        public const string trrNombreFactures = "trrNombreFactures";
        public const string trrDatePremiereFacture = "trrDatePremiereFacture";
        public const string trrDateDernierReglement = "trrDateDernierReglement";
        public const string trrDelaiReglement = "trrDelaiReglement";
        public const string trrDateDerniereRelance = "trrDateDerniereRelance";
        /// <summary>
        /// trrNiveauRelance has namesakes in TempEditRelance, TempLibelle and CompteExercice
        /// (cpxNiveauRelance).
        /// </summary>
        public const string trrNiveauRelance = "trrNiveauRelance";
        public const string trrSelectionClient = "trrSelectionClient";
    }
}
