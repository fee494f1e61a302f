/*
 * Holds three public boolean flags and no behaviour; each defaults to false.
 */
namespace BillingDAO.Libraries
{
    public class ClsDatasExeCpt01
    {
        public bool gbComptaAnalytiqueFrm;
        public bool gbSectionAnalytiqueObligatoireFrm;
        public bool gbAffMessComptaAnalytiqueNonFrm;
    }
}
