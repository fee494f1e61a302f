/*
 * Identifies which of two processing paths started the work, with None as a third value.
 */
namespace CalneLia.BillingCore.Database
{
    // Sub-Program Origin.
    public enum EnumOriginTraitementFacturX // cpiEnum
    {
        // "Production/Factures/ProductionFacturesNormeFacturX"
        ProductionFacturesNormeFacturX = 0, // cpcFrom_ProductionFacturesNormeFacturX

        // "Production/Factures/ExtractionXmlFromPdfFacturX"
        ExtractionXmlFromPdfFacturX = 1, // cpcFrom_ExtractionXmlFromPdfFacturX

        /// <summary>
        /// None is 2, not 0, so an unset field means ProductionFacturesNormeFacturX.
        /// </summary>
        None = 2
    }
}
