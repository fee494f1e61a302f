namespace CalneLia.SfaConnector.Models
{
    /// <summary>The tax settings given for a new folder: each is written to the folder field of that name when set.</summary>
    public class FiscalInfos
    {
        public string FiscalStatus { get; set; }
        public string FiscalSystem { get; set; }
        public string TvaSystem { get; set; }
        public string TvaPeriodicity { get; set; }
        public string EditdfcRof { get; set; }
        public string EditdfcMereRof { get; set; }
        public string EditdfcFilleRof { get; set; }
        public string EditdfcCvaeRof { get; set; }
        public string EditvaRof { get; set; }
        public string EdipaiementCvaRof { get; set; }
        public string EdipaiementIsRof { get; set; }
        public string EdipaiementTsRof { get; set; }
        public string EdipaiementRcmRof { get; set; }
        public string CfeRof { get; set; }
    }
}
