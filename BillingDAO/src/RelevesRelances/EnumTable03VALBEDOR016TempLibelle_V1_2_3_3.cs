/*
 * Gives identifiers for the TempLibelle columns. As const strings they are compiled into each
 * caller, so a change takes effect only in rebuilt code. A mismatch with the table is found only
 * when a statement naming the column runs.
 */
namespace BillingDAO.ConstantsTypes.Enums
{
    /// <summary>
    /// Field names of the SQL table TempLibelle, each constant holding its own name.
    /// </summary>
    public static class EnumTable03VALBEDOR016TempLibelle_V1_2_3_3
    {
        public const string tilEnteteReleve = "tilEnteteReleve";
        public const string tilPiedReleve = "tilPiedReleve";
        public const string tilEntiteCiviliteRspEntreprise = "tilEntiteCiviliteRspEntreprise";
        public const string tilEntiteNomRspEntreprise = "tilEntiteNomRspEntreprise";
        public const string tilNoEnregDosDossier = "tilNoEnregDosDossier";
        public const string tilNiveauRelance = "tilNiveauRelance";
        /// <summary>
        /// These are the same three key fields as terNoPoste, terCodeApplication and terNoEnreg in
        /// TempEditRelance, under the til prefix.
        /// </summary>
        public const string tilNoPoste = "tilNoPoste";
        public const string tilCodeApplication = "tilCodeApplication";
        public const string tilNoEnreg = "tilNoEnreg";
        /// <summary>
        /// The entity address fields mirror the terAdr fields of TempEditRelance, including the
        /// separate Rue2_3 column.
        /// </summary>
        public const string tilEntiteAdrRue1 = "tilEntiteAdrRue1";
        public const string tilEntiteAdrRue2 = "tilEntiteAdrRue2";
        public const string tilEntiteAdrRue3 = "tilEntiteAdrRue3";
        public const string tilEntiteAdrRue2_3 = "tilEntiteAdrRue2_3";
        public const string tilEntiteAdrCodePostal = "tilEntiteAdrCodePostal";
        public const string tilEntiteAdrVille = "tilEntiteAdrVille";
        public const string tilCapitalFormeJuridique = "tilCapitalFormeJuridique";
        /// <summary>
        /// Four numbered header fields, each a column of its own.
        /// </summary>
        public const string tilEntiteEnteteFacture1 = "tilEntiteEnteteFacture1";
        public const string tilEntiteEnteteFacture2 = "tilEntiteEnteteFacture2";
        public const string tilEntiteEnteteFacture3 = "tilEntiteEnteteFacture3";
        public const string tilEntiteEnteteFacture4 = "tilEntiteEnteteFacture4";
        public const string tilCompteClient = "tilCompteClient";
        public const string tilNoEnregDosEntite = "tilNoEnregDosEntite";
        public const string tilSelectionClient = "tilSelectionClient";
    }
}
