namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Holds one row with a label, the bChkAffectation flag and two record numbers in a New and an
    /// Old copy, plus one tranche number.
    /// </summary>
    public class StruOneLineProduitCategComptable
    {
        public int? vlNoTranche;

        public string vszLibelleCacNew;

        /// <summary>
        /// Plain bool, so it reads false both when unchecked and after Initialize.
        /// </summary>
        public bool bChkAffectationNew;

        public int? vlNoEnregPrdNew;

        public int? vlNoEnregCacNew;

        public string vszLibelleCacOld;

        public bool bChkAffectationOld;

        public int? vlNoEnregPrdOld;

        public int? vlNoEnregCacOld;

        /// <summary>
        /// Nulls the strings and nullable numbers and sets both flags to false.
        /// </summary>
        public void Initialize()
        {
            vlNoTranche = default(int?);

            vszLibelleCacNew = default(string);

            bChkAffectationNew = default(bool);

            vlNoEnregPrdNew = default(int?);

            vlNoEnregCacNew = default(int?);

            vszLibelleCacOld = default(string);

            bChkAffectationOld = default(bool);

            vlNoEnregPrdOld = default(int?);

            vlNoEnregCacOld = default(int?);
        }
    }
}
