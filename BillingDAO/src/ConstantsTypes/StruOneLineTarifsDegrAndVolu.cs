/*
 * Holds one tiered line as new and old values for minimum, maximum, sale price and cost price,
 * plus a slice number and two record numbers.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruOneLineTarifsDegrAndVolu
    {

        public int? vlNoTranche;
        public double? vlfNombreMinNew;
        public double? vlfNombreMaxNew;
        public double? vlfPrixVenteNew;
        public double? vlfPrixRevientNew;
        public int? vlVplNoEnreg;
        public int? vlVpeNoEnreg;
        public double? vlfNombreMinOld;
        public double? vlfNombreMaxOld;
        public double? vlfPrixVenteOld;
        public double? vlfPrixRevientOld;
        /// <summary>
        /// Nulls all eleven fields, so a reused instance starts blank instead of keeping earlier
        /// values.
        /// </summary>
        public void Initialize()
        {
            vlNoTranche = default;
            vlfNombreMinNew = default;
            vlfNombreMaxNew = default;
            vlfPrixVenteNew = default;
            vlfPrixRevientNew = default;
            vlVplNoEnreg = default;
            vlVpeNoEnreg = default;
            vlfNombreMinOld = default;
            vlfNombreMaxOld = default;
            vlfPrixVenteOld = default;
            vlfPrixRevientOld = default;
        }

    }

}
