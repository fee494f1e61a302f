// Stand-in for ABCpdf (WebSupergoo): a small working replacement, only the members this project calls.
namespace WebSupergoo.ABCpdf10
{
    /// <summary>Options of Doc.Read; the stand-in reads every PDF the same way.</summary>
    public class XReadOptions
    {
        public ReadModuleType ReadModule { get; set; }

        /// <summary>Read time limit in milliseconds.</summary>
        public int Timeout { get; set; }
    }
}
