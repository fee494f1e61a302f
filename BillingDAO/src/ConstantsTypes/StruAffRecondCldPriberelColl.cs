/*
 * Holds a single nullable year. Its Initialize body is empty, so the value stays null until it is
 * assigned.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruAffRecondCldPriberelColl
    {
        public int? vlYearSelectionOldFrm;

        public void Initialize()
        {
        }
    }
}
