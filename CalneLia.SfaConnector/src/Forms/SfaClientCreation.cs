using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>A cloud client and what the user added for its new folder.</summary>
    internal class SfaClientCreation
    {
        public GetClientByIdResponse Client { get; set; }
        public ClientInfos ClientInformations { get; set; }
        public FiscalInfos FiscalInformations { get; set; }
    }
}
