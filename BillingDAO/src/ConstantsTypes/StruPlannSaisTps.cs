/*
 * Holds the context of a time-entry screen: linked record numbers, a minute count, date, activity
 * label, origin, an XML string, the index of a field in error, a new-row index and two flags.
 * Initialize resets only the two flags to false.
 */
#region Usings

using System;

#endregion //Usings

namespace BillingDAO.ConstantsTypes
{
    public class StruPlannSaisTps
    {
        public int?     vlNoEnregTac;
        public int?     vlNoEnregTag;
        public int?     vlNoEnregAnp;
        public int?     vlNoEnregCol;
        public int?     vlNoEnregPrd;
        public int?     vlNoEnregMis;
        public int?     vlNoEnregPam;
        public int?     vlNoEnregBua;
        public int?     vlNoEnregBag;
        public int?     vlNbreMinutes;
        public DateTime? vDate;
        public string   szLibelleActivite;
        public string   szOrigData;
        public string   szProCollaboDateHeureXMLForTagTac;
        /// <summary>
        /// lNoZoneInError and lIndexNewRow are plain ints that Initialize leaves unchanged, so they
        /// keep values from earlier use.
        /// </summary>
        public int      lNoZoneInError;
        public int      lIndexNewRow;
        public bool     bModificationsOnSaisieTemps;
        public bool     bRechDatasInTacTagAnp;

        public void Initialize()
        {
            bModificationsOnSaisieTemps = false;
            bRechDatasInTacTagAnp = false;
        }
    }
}
