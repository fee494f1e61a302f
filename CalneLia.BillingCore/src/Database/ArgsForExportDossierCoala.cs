/*
 * Holds one action string and four boolean switches as settable properties, so callers can pass
 * them together as one object.
 */
namespace CalneLia.BillingCore.Database
{
    public class ArgsForExportDossierCoala
    {
        public string ActionExporDossierCoala { get; set; }
        public bool bMajExoDatasExerciceStandard { get; set; }
        public bool bMajExoJouExeEntiteNon { get; set; }
        public bool bMajHistoDossier { get; set; }
        public bool bMajHistoCollabo { get; set; }


        /// <summary>
        /// Sets nothing, so the string starts null and each flag starts false.
        /// </summary>
        public ArgsForExportDossierCoala()
        {
            
        }

    }
}
