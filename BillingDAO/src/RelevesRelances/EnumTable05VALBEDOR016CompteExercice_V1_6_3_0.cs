namespace BillingDAO.ConstantsTypes.Enums
{
    /// <summary>
    /// Field names of the SQL table CompteExercice, each constant holding its own name.
    /// </summary>
    public static class EnumTable05VALBEDOR016CompteExercice_V1_6_3_0
    {
        public const string cpxCompte = "cpxCompte";
        public const string cpxLibelle = "cpxLibelle";
        public const string cpxNoEnregExe = "cpxNoEnregExe";
        public const string cpxEstCollectif = "cpxEstCollectif";
        public const string cpxCompteCollectif = "cpxCompteCollectif";
        public const string cpxNiveauRelance = "cpxNiveauRelance";
        public const string cpxDateRelanceComptaCoala = "cpxDateRelanceComptaCoala";
        public const string cpxDateRelanceSQL = "cpxDateRelanceSQL";
    }
}
