/*
 * Holds a four-field row as public nullable fields and copies it with Clone.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableEquipe
    {

        public int? vlEquNoEnreg;
        public string vszEquNomEquipe;
        public string vszEquGuid;
        public DateTime? vEquTimeStamp;

        public TableEquipe Clone()
        {
            return (TableEquipe)this.MemberwiseClone();

        }

    }
}
