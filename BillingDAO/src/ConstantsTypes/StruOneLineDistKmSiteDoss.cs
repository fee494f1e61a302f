/*
 * Carries one line pairing a site code and label with three record numbers and a kilometre count
 * kept twice, as vlfNbreKmNew and vlfNbreKmOld; Initialize sets every field back to null.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruOneLineDistKmSiteDoss
    {
        public string vszLibelleSite;

        public double? vlfNbreKmNew;

        public double? vlfNbreKmOld;

        public string vszCodeSite;

        public int? vlNoEnregPrd;

        public int? vlNoEnregDos;

        public int? vlNoEnregSgc;

        public void Initialize()
        {
            vszLibelleSite = default(string);

            vlfNbreKmNew = default(double?);

            vlfNbreKmOld = default(double?);

            vszCodeSite = default(string);

            vlNoEnregPrd = default(int?);

            vlNoEnregDos = default(int?);

            vlNoEnregSgc = default(int?);
        }
    }
}
