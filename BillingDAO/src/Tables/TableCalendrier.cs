/*
 * Holds one record's values as nullable fields with no defaults. Clone copies every field into a
 * new instance, and each copy can then be changed alone.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableCalendrier
    {
        #region Variables membres
        public int? vlCalNoEnreg;
        public string vszCalCode;
        public string vszCalLibelle;
        public DateTime? vCalDateDebut;
        public DateTime? vCalDateFin;
        public DateTime? vCalDateModif;
        public string vszCalCollModif;
        public int? viCalEnregAjouteParProgramme;
        public DateTime? vCalTimeStamp;
        public string vszCalGuid;
        #endregion

        public TableCalendrier Clone()
        {
            return (TableCalendrier)this.MemberwiseClone();
        }
    }
}
