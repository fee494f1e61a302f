/*
 * Holds one nullable year. Initialize is empty, so the year stays null until it is set.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruAffRecondCldPriberelCld
    {
        public int? vlYearSelectionOldFrm;

        public void Initialize()
        {
        }
    }
}
