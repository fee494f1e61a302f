namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Carries one row holding a per-kilometre cost and its start and end dates in a New and an Old
    /// copy. The tranche, the GUID string and the record number are stored once.
    /// </summary>
    public class StruOneLineHistoPuisFiscVeh
    {
        public int? vlTrancheHpf;

        public System.DateTime? vDateDebutHpfNew;

        public System.DateTime? vDateFinHpfNew;

        public double? vlfPrixRevientKilometriqueHpfNew;

        public string vszGuidHpf;

        public int? vlNoEnregHpf;

        public System.DateTime? vDateDebutHpfOld;

        public System.DateTime? vDateFinHpfOld;

        public double? vlfPrixRevientKilometriqueHpfOld;

        /// <summary>
        /// Resets all nine fields to null, so a reused instance keeps no price or date from its
        /// previous row.
        /// </summary>
        public void Initialize()
        {
            vlTrancheHpf = default(int?);

            vDateDebutHpfNew = default(System.DateTime?);

            vDateFinHpfNew = default(System.DateTime?);

            vlfPrixRevientKilometriqueHpfNew = default(double?);

            vszGuidHpf = default(string);

            vlNoEnregHpf = default(int?);

            vDateDebutHpfOld = default(System.DateTime?);

            vDateFinHpfOld = default(System.DateTime?);

            vlfPrixRevientKilometriqueHpfOld = default(double?);
        }
    }
}
