/*
 * Holds one row of a time-entry grid: date, minutes, activity and free labels, data origin, a GUID
 * string and linked record numbers. Fields ending in Old keep a second copy of the date, minutes,
 * labels and product record number, so a caller can tell whether the row changed. Initialize sets
 * every field to null.
 */
#region Usings

using System;

#endregion //Usings

namespace BillingDAO.ConstantsTypes
{
    public class StruOneLinePlannSaisTps
    {
        public DateTime?    vDate;
        public int?         vlMinutesHeures;
        public string       vszLibelleActivite;
        public string       vszLibelleLibre;
        public string       vszOrigData;
        public string       vszGuidPro;
        public int?         vlNoEnregPro;
        public int?         vlNoEnregTac;
        public int?         vlNoEnregTag;
        public int?         vlNoEnregAnp;
        public int?         vlNoEnregCol;
        public int?         vlNoEnregPrd;
        /// <summary>
        /// The Old copies start as null after Initialize, so a change check works only once the
        /// caller has filled them from the loaded row.
        /// </summary>
        public DateTime?    vDateOld;
        public int?         vlMinutesHeuresOld;
        public string       vszLibelleActiviteOld;
        public string       vszLibelleLibreOld;
        public int?         vlNoEnregPrdOld;

        /// <summary>
        /// Clears the current values and the Old values alike, leaving no trace of the previous
        /// row.
        /// </summary>
        public void Initialize()
        {
            vDate = null;
            vlMinutesHeures = null;
            vszLibelleActivite = null;
            vszLibelleLibre = null;
            vszOrigData = null;
            vszGuidPro = null;
            vlNoEnregPro = null;
            vlNoEnregTac = null;
            vlNoEnregTag = null;
            vlNoEnregAnp = null;
            vlNoEnregCol = null;
            vlNoEnregPrd = null;
            vDateOld = null;
            vlMinutesHeuresOld = null;
            vszLibelleActiviteOld = null;
            vszLibelleLibreOld = null;
            vlNoEnregPrdOld = null;
        }
    }
}
