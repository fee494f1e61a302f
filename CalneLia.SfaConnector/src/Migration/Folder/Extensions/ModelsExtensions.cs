/*
 * Maps display names of address, email, phone-number and additional registration-number types to
 * fixed id strings, and maps ids back to names. Each table is an expression-bodied property, so
 * every access builds a new Dictionary. The name-to-id lookups fall back to a fixed id when the
 * name is absent, except registration numbers, which fall back to an empty string. The id-to-name
 * lookups fall back to "unknown".
 */
using System.Collections.Generic;
using System.Linq;

namespace CalneLia.SfaConnector.Migration.Folder.Extensions
{
    public static class ModelsExtensions
    {
        /// <summary>
        /// The folder migrator compares a company's LegalPerson with this value and connects the
        /// desktop product only when they match.
        /// </summary>
        public const string BusinessPerson = "Personne morale";
        public const string PhysicalPerson = "Personne physique";
        public static Dictionary<string, string> NameToAddressType => new Dictionary<string, string>
        {
            { @"Bank", @"160afb15-2bcf-dca0-0ec2-20e2739f4b9e" },
            { @"Facturation", @"dc214429-c215-40b2-d3fe-3056174478ab" },
            { @"Book keeper", @"8312d72a-ea27-e885-e424-32dc57e5efaf" },
            { @"Correspondence", @"3006f274-8498-cc22-b50a-9724f9106853" },
            { @"Principale", @"bdb20625-53dd-82d6-aed1-8c89c8f25877" },
            { @"Siège social", @"a5f5bc4c-df8b-20a2-902f-2d3c2dbef897" },
            { @"Tax Office", @"e5e6ac89-7863-c36f-5e23-9d3278072062" },
            { @"Commerciale", @"bf1e8b5c-c3a0-a926-87cc-bfbf31a25912" },
        };

        /// <summary>
        /// Scans the values instead of the keys. When no entry matches, SingleOrDefault yields a
        /// default pair whose Key is null, so "unknown" is returned. A null id matches nothing and
        /// also gives "unknown".
        /// </summary>
        public static string GetAddressTypeName(string id) => 
            NameToAddressType.SingleOrDefault(x => x.Value == id).Key ?? "unknown";

        public static string GetAddressTypeIdFromName(string name)
        {
            // An unknown name returns the same id that the "Siège social" entry holds. A null name
            // makes TryGetValue throw ArgumentNullException rather than fall back.
            return !NameToAddressType.TryGetValue(name, out var value) ? @"a5f5bc4c-df8b-20a2-902f-2d3c2dbef897" : value;
        }

        public static Dictionary<string, string> NameToEmailType => new Dictionary<string, string>
        {
            { "Main", "1316c18b-a865-fd91-c16e-aab0e7c9fd87" },
            { "Personal", "d2d6348d-c87d-6442-e3e4-689425051867" },
        };

        /// <summary>
        /// Works the same way as GetAddressTypeName: a missing or null id gives "unknown".
        /// </summary>
        public static string GetEmailTypeTypeName(string id) =>
            NameToEmailType.SingleOrDefault(x => x.Value == id).Key ?? "unknown";

        public static string GetEmailTypeIdFromName(string name) =>
            !NameToEmailType.TryGetValue(name, out var value) ? @"d2d6348d-c87d-6442-e3e4-689425051867" : value;

        public static Dictionary<string, string> NameToNumberType => new Dictionary<string, string>
        {
            { "Main", "0e37a884-c843-eedd-6f27-402099064b33" },
            { "Mobile", "7b54beb0-a25a-4ac8-189f-081be47f9914" },
            { "Professionnel", "218dddb0-8aea-3feb-17cc-1363bf7de8a0" },
        };

        public static string GetNumberTypeName(string id) =>
            NameToNumberType.SingleOrDefault(x => x.Value == id).Key ?? "unknown";

        public static string GetNumberTypeIdFromName(string name) =>
            !NameToNumberType.TryGetValue(name, out var value) ? @"218dddb0-8aea-3feb-17cc-1363bf7de8a0" : value;

        public static Dictionary<string, string> AdditionalRegistrationNumbersTypeId => new Dictionary<string, string>
        {
            { @"RCS", @"93617929-f335-30ae-5cf1-4fa9d7113800" },
            { @"Siret", @"02fdb001-877f-f964-c069-506b8de8bf2e" },
        };

        /// <summary>
        /// Unlike the other name lookups, a missing name gives string.Empty instead of a default
        /// id.
        /// </summary>
        public static string AdditionalRegistrationNumbersTypeIdFromName(string name) =>
            !AdditionalRegistrationNumbersTypeId.TryGetValue(name, out var value) ? string.Empty : value;
    }
}
