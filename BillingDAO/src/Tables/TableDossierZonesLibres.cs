/*
 * Plain record of forty-five public fields: a NoEnreg, a Dos pair, forty string zones, a timestamp
 * and a Guid, all null until assigned; Clone returns an independent copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableDossierZonesLibres
    {
		public int? vlDozNoEnreg;
		public int? vlDozNoEnregDos;
		public string vszDozRefGuidDos;
		/// <summary>
		/// The zones are forty separate fields with a zero-padded suffix 01 to 40, so the fifth is
		/// vszDozZone05, not vszDozZone5; code that builds these names must pad to two digits.
		/// </summary>
		public string vszDozZone01;
		public string vszDozZone02;
		public string vszDozZone03;
		public string vszDozZone04;
		public string vszDozZone05;
		public string vszDozZone06;
		public string vszDozZone07;
		public string vszDozZone08;
		public string vszDozZone09;
		public string vszDozZone10;
		public string vszDozZone11;
		public string vszDozZone12;
		public string vszDozZone13;
		public string vszDozZone14;
		public string vszDozZone15;
		public string vszDozZone16;
		public string vszDozZone17;
		public string vszDozZone18;
		public string vszDozZone19;
		public string vszDozZone20;
		public string vszDozZone21;
		public string vszDozZone22;
		public string vszDozZone23;
		public string vszDozZone24;
		public string vszDozZone25;
		public string vszDozZone26;
		public string vszDozZone27;
		public string vszDozZone28;
		public string vszDozZone29;
		public string vszDozZone30;
		public string vszDozZone31;
		public string vszDozZone32;
		public string vszDozZone33;
		public string vszDozZone34;
		public string vszDozZone35;
		public string vszDozZone36;
		public string vszDozZone37;
		public string vszDozZone38;
		public string vszDozZone39;
		public string vszDozZone40;
		/// <summary>
		/// Here the timestamp precedes the Guid, the reverse of the order in most neighbouring
		/// classes.
		/// </summary>
		public DateTime? vDozTimeStamp;
		public string vszDozGuid;

        public TableDossierZonesLibres Clone()
        {
            return (TableDossierZonesLibres)this.MemberwiseClone();
        }
    }
}
