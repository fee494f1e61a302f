namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Carries one row whose prestation label, category label, vlNoEnregPrd and vlNoEnregPte each
    /// exist in a New and an Old copy, alongside a single tranche number. The layout matches
    /// StruOneLinePrestaProdRegrpt, but the two are separate types and cannot be used in place of
    /// each other.
    /// </summary>
    public class StruOneLinePrestaQualitat
    {
        public int? vlNoTranche;

        public string vszLibellePrestationNew;

        public string vszLibelleCategorieNew;

        public int? vlNoEnregPrdNew;

        public int? vlNoEnregPteNew;

        public string vszLibellePrestationOld;

        public string vszLibelleCategorieOld;

        public int? vlNoEnregPrdOld;

        public int? vlNoEnregPteOld;

        /// <summary>
        /// Clears all nine fields to null.
        /// </summary>
        public void Initialize()
        {
            vlNoTranche = default(int?);

            vszLibellePrestationNew = default(string);

            vszLibelleCategorieNew = default(string);

            vlNoEnregPrdNew = default(int?);

            vlNoEnregPteNew = default(int?);

            vszLibellePrestationOld = default(string);

            vszLibelleCategorieOld = default(string);

            vlNoEnregPrdOld = default(int?);

            vlNoEnregPteOld = default(int?);
        }
    }
}
