namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Carries one row with a tranche, a category code and label, a GUID string and a record
    /// number, plus an order number kept twice as vlNumeroOrdreDoeNew and vlNumeroOrdreDoeOld;
    /// Initialize sets all seven fields to null.
    /// </summary>
    public class StruOneLineOrdreRegleEnt
    {
        public int? vlNoTrancheDoe;

        public string vszCodeCategorieDoe;

        public string vszLibelleCategorieDoe;

        public int? vlNumeroOrdreDoeNew;

        public string vszGuidDoe;

        public int? vlNoEnregDoe;

        public int? vlNumeroOrdreDoeOld;

        public void Initialize()
        {
            vlNoTrancheDoe = default(int?);

            vszCodeCategorieDoe = default(string);

            vszLibelleCategorieDoe = default(string);

            vlNumeroOrdreDoeNew = default(int?);

            vszGuidDoe = default(string);

            vlNoEnregDoe = default(int?);

            vlNumeroOrdreDoeOld = default(int?);
        }
    }
}
