/*
 * Holds two collaborator codes and a record number. Initialize only zeroes lNoEnregForPrtAndTpr
 * and leaves both codes as they were.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruEECalendar
    {
        public string                           szCodeCollaboPartageur;
        public string                           szCodeCollaboPartage;
        public int                              lNoEnregForPrtAndTpr;

        public void Initialize()
        {
            lNoEnregForPrtAndTpr = 0;
        }
    }
}
