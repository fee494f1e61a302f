/*
 * Holds one category record as public fields, with a nullable number and timestamp, and a Clone
 * that returns a shallow field-by-field copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableCategorieFamille
    {
        public int? vlCafNoEnreg;
        public string vszCafCodeCategorie;
        public string vszCafLibelleCategorie;
        public string vszCafLibelleLettreMission;
        public string vszCafGuid;
        public DateTime? vCafTimeStamp;
        public TableCategorieFamille Clone()
        {
            return (TableCategorieFamille)this.MemberwiseClone();
        }

    }
}
