/*
 * Holds a week-type record number and its administrative minutes; Initialize clears only the
 * minutes and leaves the record number unchanged.
 */
#region Usings

using BillingDAO.LibrariesBdd;

#endregion //Usings

namespace BillingDAO.ConstantsTypes
{
    public class StruPlannCalendSem
    {
        public int? vlNoEnregPtt;
        public int? vlPttNombreMinutesTempsAdministratif;        //Temps administratif de la semaine type
        public void Initialize()
        {
            vlPttNombreMinutesTempsAdministratif = null;
        }
    }
}
