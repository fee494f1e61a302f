/*
 * Holds nullable version and line counts, nullable start, end and lock dates for the header and
 * for the lines, a flag, and three strings. Initialize is empty, so each nullable field starts
 * null until it is assigned.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruXmlReadTP
    {
        public int?                 vlNoVersionXml;
        public int?                 vlNbreLignesEnteteXml;
        public int?                 vlNbreLignesLigneXml;
        
        public DateTime?            vDateDebEnteteXml;
        public DateTime?            vDateFinEnteteXml;
        public DateTime?            vDateDebLigneXml;
        public DateTime?            vDateFinLigneXml;
        public DateTime?            vDateVerrouTemporelEnteteXml;
        public DateTime?            vDateVerrouTemporelLigneXml;
       
        public bool                 bModifRefLigXml;

        public string               vszDateCreationXml;
        public string               szProCollaboDateHeureXML;
        public string               vszCollCourantXmlTP;
       
        public void Initialize()
        {
        }
    }
}
