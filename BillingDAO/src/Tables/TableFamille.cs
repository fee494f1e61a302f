/*
 * Plain record of seven nullable fields that start null; Clone returns a new instance holding the
 * same values.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableFamille
    {
		public Nullable<int> vlFamNoEnreg;
		public string vszFamCodeFamille;
		public Nullable<int> vlFamNoEnregCaf;
		public string vszFamRefGuidCaf;
		public Nullable<int> vlFamCouleurProduit;
		public Nullable<int> viFamFDAvecCompteAuxiliaire;
		public string vszFamGuid;
        
        public TableFamille Clone()
        {
			         return (TableFamille)this.MemberwiseClone();
        }
    }
}
