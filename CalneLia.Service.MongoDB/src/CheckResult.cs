/*
 * Carries a check's outcome: a success flag, a resulting JSON object, an error string and an
 * attribute string.
 */
using CalneLia.Kernel.Core.Json;

namespace CalneLia.Service.MongoDB
{
    public class CheckResult
    {
        public bool IsOK { get; set; }
        public JSONAbstract NewObject { get; set; }
        public string Error { get; set; }
        public string Attribute { get; set; }

    }
}
