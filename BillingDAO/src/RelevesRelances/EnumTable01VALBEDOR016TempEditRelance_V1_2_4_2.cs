/*
 * Gives code identifiers for the TempEditRelance columns, so a column is named through a constant
 * rather than a typed string. Being const, each value is copied into the calling code when that
 * code is compiled. A changed value therefore reaches only callers that are rebuilt. A value that
 * no longer matches the table still compiles and fails only when a statement using it runs.
 */
namespace BillingDAO.ConstantsTypes.Enums
{
    /// <summary>
    /// Field names of the SQL table TempEditRelance, each constant holding its own name.
    /// </summary>
    public static class EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2
    {
        public const string terTitreCivilite = "terTitreCivilite";
        public const string terActiviteClient = "terActiviteClient";
        public const string terLibelleReleveRelance = "terLibelleReleveRelance";
        /// <summary>
        /// terNoPoste, terCodeApplication and terNoEnreg recur in TempReleveRelance and TempLibelle
        /// under the trr and til prefixes; keep the three classes in step when one of them changes.
        /// </summary>
        public const string terNoPoste = "terNoPoste";
        public const string terCodeApplication = "terCodeApplication";
        public const string terNoEnreg = "terNoEnreg";
        public const string terCompteClient = "terCompteClient";
        public const string terNoEnregDosDossier = "terNoEnregDosDossier";
        public const string terCodeDossier = "terCodeDossier";
        public const string terLibelleDossier = "terLibelleDossier";
        public const string terRaisonSocialeDossier = "terRaisonSocialeDossier";
        public const string terNoEnregDosEntite = "terNoEnregDosEntite";
        public const string terCodeEntite = "terCodeEntite";
        public const string terLibelleEntite = "terLibelleEntite";
        public const string terRaisonSocialeEntite = "terRaisonSocialeEntite";
        /// <summary>
        /// terAdrRue2_3 is a column of its own beside terAdrRue2 and terAdrRue3, so naming one
        /// reads none of the others.
        /// </summary>
        public const string terAdrRue1 = "terAdrRue1";
        public const string terAdrRue2 = "terAdrRue2";
        public const string terAdrRue3 = "terAdrRue3";
        public const string terAdrRue2_3 = "terAdrRue2_3";
        public const string terAdrCodePostal = "terAdrCodePostal";
        public const string terAdrVille = "terAdrVille";
        /// <summary>
        /// Six of the invoice fields carry a date in their name and are separate columns; choosing
        /// the wrong one still compiles but reads another date.
        /// </summary>
        public const string terMontantFacture = "terMontantFacture";
        public const string terLigneLibelleFacture = "terLigneLibelleFacture";
        public const string terLigneDatePieceForEdition = "terLigneDatePieceForEdition";
        public const string terDateFactureFacture = "terDateFactureFacture";
        public const string terLigneDateFacture = "terLigneDateFacture";
        public const string terLigneDateCoalaFacture = "terLigneDateCoalaFacture";
        public const string terLigneDateFactureForTri = "terLigneDateFactureForTri";
        public const string terDateEcheanceFacture = "terDateEcheanceFacture";
        public const string terCodeModeReglement = "terCodeModeReglement";
        public const string terLibelleModeReglement = "terLibelleModeReglement";
        public const string terLignePieceFacture = "terLignePieceFacture";
        /// <summary>
        /// terNiveauRelance and terMontantImpaye have namesakes in TempReleveRelance, and
        /// terSelectionClient has namesakes in both other temporary tables.
        /// </summary>
        public const string terNiveauRelance = "terNiveauRelance";
        public const string terMontantImpaye = "terMontantImpaye";
        public const string terLigneMillesimeFacture = "terLigneMillesimeFacture";
        public const string terDateEdition = "terDateEdition";
        public const string terLigPasRelancer = "terLigPasRelancer";
        public const string terNoEnregFac = "terNoEnregFac";
        public const string terSelectionClient = "terSelectionClient";
        public const string terImprimerDetailLignesComptables = "terImprimerDetailLignesComptables";
        public const string terImprimerNomAdresseEntite = "terImprimerNomAdresseEntite";
        public const string terLibelleDevise = "terLibelleDevise";
    }
}
