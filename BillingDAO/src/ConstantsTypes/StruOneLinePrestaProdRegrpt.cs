namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Holds one row with a prestation label, a category label and two record numbers, each stored
    /// in a New and an Old copy, with one shared tranche number.
    /// </summary>
    public class StruOneLinePrestaProdRegrpt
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
        /// Sets all nine fields to null, both copies and the tranche alike.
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
