/*
 * Holds one record as public fields, each a string or a nullable number or date, with a Clone that
 * returns a shallow copy of all fields.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableClotureGroupe
    {
        public int? vlCloNoEnregGrp;
        public string vszCloRefGuidGrp;
        public DateTime? vCloMois;
        public int? viCloCloture;
        public int? viCloVerrouille;
        public string vszCloGuid;
        public DateTime? vCloTimeStamp;
        public TableClotureGroupe Clone()
        {
            return (TableClotureGroupe)this.MemberwiseClone();
        }

    }
}
