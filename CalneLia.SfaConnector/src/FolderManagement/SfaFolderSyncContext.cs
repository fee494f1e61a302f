using CalneLia.BusinessCloud.Erm.Models;
using System;
using System.Linq;

namespace CalneLia.SfaConnector.FolderManagement
{
    /// <summary>
    /// Snapshot of one client as last sent to SFA. Each Id names the matched item and each hash
    /// fingerprints its content, so both must be compared to know whether that item changed.
    /// </summary>
    public class SfaFolderSyncContext
    {
        /// <summary>
        /// Unique ID in the app
        /// </summary>
        public Guid ClientId { get; set; }

        /// <summary>
        /// Hash of the whole client model, so a change in any field it covers shows up here even
        /// when no per-item hash moves.
        /// </summary>
        public string ClientHash { get; set; }

        /// <summary>
        /// Address unique identifier, from the app code list
        /// </summary>
        public Guid? AddressId { get; set; }

        /// <summary>
        /// Address model hash, used to know if the address has been updated
        /// </summary>
        public string AddressHash { get; set; }

        /// <summary>
        /// Email unique identifier, from the app code list
        /// </summary>
        public Guid? EmailId { get; set; }

        /// <summary>
        /// Email model hash, used to know if the email has been updated
        /// </summary>
        public string EmailHash { get; set; }

        /// <summary>
        /// PhoneNumber unique identifier, from the app code list
        /// </summary>
        public Guid? PhoneNumberId { get; set; }

        /// <summary>
        /// Phone number model hash, used to know if the phone number has been updated
        /// </summary>
        public string PhoneNumberHash { get; set; }

        /// <summary>
        /// Cell phone number unique identifier, from the app code list
        /// </summary>
        public Guid? CellPhoneNumberId { get; set; }

        /// <summary>
        /// Cell phone number model hash, used to know if the cell phone number has been updated
        /// </summary>
        public string CellPhoneNumberHash { get; set; }

        /// <summary>
        /// Work phone number unique identifier, from the app code list
        /// </summary>
        public Guid? WorkPhoneNumberId { get; set; }

        /// <summary>
        /// Work phone number model hash, used to know if the work phone number has been updated
        /// </summary>
        public string WorkPhoneNumberHash { get; set; }

        /// <summary>
        /// Siret registration number unique identifier, from the app code list
        /// </summary>
        public Guid? SiretRegistrationNumberId { get; set; }

        /// <summary>
        /// Siret registration number model hash, used to know if the siret registration number has been updated
        /// </summary>
        public string SiretRegistrationNumberHash { get; set; }

        /// <summary>
        /// Rcs registration number unique identifier, from the app code list
        /// </summary>
        public Guid? RcsRegistrationNumberId { get; set; }

        /// <summary>
        /// Rcs registration number model hash, used to know if the rcs registration number has been updated
        /// </summary>
        public string RcsRegistrationNumberHash { get; set; }

        /// <summary>
        /// Sub type unique identifier, from the app code list
        /// </summary>
        public Guid? SubTypeId { get; set; }

        /// <summary>
        /// IndustryCode from API Open Data
        /// </summary>
        public string IndustryCode { get; set; }

        /// <summary>
        /// Last time when the client was updated on the app side and synchronized with SFA
        /// </summary>
        public DateTime? LastSyncTime { get; set; }

        /// <summary>
        /// Trading address unique identifier, from the app code list
        /// </summary>
        public Guid? TradingAddressId { get; set; }

        /// <summary>
        /// Address model hash, used to know if the trading address has been updated
        /// </summary>
        public string TradingAddressHash { get; set; }
        /// <summary>
        /// Billing address unique identifier, from the app code list
        /// </summary>
        public Guid? BillingAddressId { get; set; }

        /// <summary>
        /// Address model hash, used to know if the billing address has been updated
        /// </summary>
        public string BillingAddressHash { get; set; }
        /// <summary>
        /// Registered Office address unique identifier, from the app code list
        /// </summary>
        public Guid? RegisteredOfficeAddressId { get; set; }

        /// <summary>
        /// Address model hash, used to know if the Registered Office address has been updated
        /// </summary>
        public string RegisteredOfficeAddressHash { get; set; }
    }
}
