using System;

namespace CalneLia.SfaConnector.Models
{
    /// <summary>The site's link to the cloud: its product instances, its activation state and whether it is on.</summary>
    public class SfaInfo
    {
        public SfaActivationStatus ActivationStatus { get; set; }
        public bool IsSfaEnabled { get; set; }
        public ProductInstanceInfo ClientManagementProductInstance { get; set; }
        public ProductInstanceInfo DesktopProductInstance { get; set; }
    }
}
