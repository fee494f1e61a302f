/*
 * Holds one row with a DateTime? and two int? fields as public nullable fields. Clone returns an
 * independent copy.
 */
using System;

namespace BillingDAO.Tables
{

    public class TableVerrouillage
    {

        public int? vlVerNoEnreg;
        public DateTime? vVerMoisTemps;
        public int? viVerVerrouille;
        public int? viVerCloture;
        public string vszVerGuid;
        public DateTime? vVerTimeStamp;

        public TableVerrouillage Clone()
        {
            return (TableVerrouillage)this.MemberwiseClone();

        }

    }
}
