using System;
using Json = Newtonsoft.Json;
using System.Text;
using System.Security.Cryptography;
using CalneLia.BusinessCloud.Erm.Infrastructure;
using CalneLia.BusinessCloud.Erm.Models;


namespace CalneLia.BusinessCloud.Erm.Requests
{
    /// <summary>
    /// Updates a client's core details. Person and Business are nested resources, and whichever is
    /// used depends on whether the client is an organisation.
    /// </summary>
    public class UpdateClientRequest
    {
        /// <summary>
        /// Required, The name of the client.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Optional, A code that is used to identify the client.
        /// </summary>
        public string ClientCode { get; set; }

        /// <summary>
        /// Optional, An ISO 8601 formatted UTC date and time of when a signed engagement letter is received.
        /// </summary>
        public DateTimeOffset? EngagementLetterSigned { get; set; }

        /// <summary>
        /// Optional, A ISO 8601 formatted UTC date and time of when to issue an engagement letter.
        /// </summary>
        public DateTimeOffset? EngagementLetterIssued { get; set; }

        /// <summary>
        /// Optional, (JSON String Escaped) containing client additional information which is custom to the sub type.
        /// </summary>
        public string SubTypeProperties { get; set; }

        /// <summary>
        /// Optional, The accountant oragnisation referred to by this client.
        /// </summary>
        public Guid? OrgServiceBusinessId { get; set; }

        /// <summary>
        /// Optional, The clients website.
        /// </summary>
        public string Website { get; set; }

        /// <summary>
        /// Optional, The date the client became inactive.
        /// </summary>
        public DateTimeOffset? InactiveDate { get; set; }

        /// <summary>
        /// Optional, If this client is tax registered.
        /// </summary>
        public bool? IsTaxRegistered { get; set; }

        /// <summary>
        /// Optional, The code for the Tax Scheme the client is under.
        /// </summary>
        public LinkedModel TaxScheme { get; set; }

        /// <summary>
        /// Optional, The date the client registered for tax.
        /// </summary>
        public DateTimeOffset? DateOfTaxRegistration { get; set; }

        /// <summary>
        /// Optional, The client's tax reference number.
        /// </summary>
        public string TaxNumber { get; set; }

        /// <summary>
        /// Optional, The country code of where the client is registered.
        /// </summary>
        public string CountryOfRegistration { get; set; }

        /// <summary>
        /// Optional, The clients primary country code such as US, CA or GB
        /// </summary>
        public string CountryCode { get; set; }

        /// <summary>
        /// Optional, The clients contract renewal date.
        /// </summary>
        public DateTimeOffset? ContractRenewal { get; set; }

        /// <summary>
        /// Optional, The last date and time a import occured on this client.
        /// </summary>
        public DateTimeOffset? LastImported { get; set; }

        /// <summary>
        /// Optional, (JSON String Escaped) the changes when the client record was last imported into the system.
        /// </summary>
        public string LastImportedChanges { get; set; }

        /// <summary>
        /// Optional, The default locale for this client.
        /// </summary>
        public string LocaleCode { get; set; }

        /// <summary>
        /// Optional, The sub legislation which matches this client.
        /// </summary>
        public LinkedModel SubLegislation { get; set; }

        /// <summary>
        /// Conditional, If the client isOrganization is false, then they will have a Person resource containing the personal details.
        /// </summary>
        public PersonModel Person { get; set; }

        /// <summary>
        /// Conditional, If the client isOrganization is true, then they will have a Business resource containing the business specific details.
        /// </summary>
        public BusinessModel Business { get; set; }

        /// <summary>
        /// Each linked model is reduced to its Id. A null linked model stays null, and so do Person
        /// and Business. The Person and Business conversions are called only when those objects are
        /// set.
        /// </summary>
        internal V1UpdateClientRequestModel ToRequest()
        {
            return new V1UpdateClientRequestModel
            {
                Name = Name,
                ClientCode = ClientCode,
                EngagementLetterIssued = EngagementLetterIssued,
                EngagementLetterSigned = EngagementLetterSigned,
                SubTypeProperties = SubTypeProperties,
                SubLegislation = SubLegislation != null ? new SubLegislation2
                {
                    Id = SubLegislation.Id,
                } : null,
                OrgServiceBusinessId = OrgServiceBusinessId,
                Website = Website,
                InactiveDate = InactiveDate,
                IsTaxRegistered = IsTaxRegistered,
                TaxNumber = TaxNumber,
                TaxScheme = TaxScheme != null ? new TaxScheme2
                {
                    Id = TaxScheme.Id,
                } : null,
                DateOfTaxRegistration = DateOfTaxRegistration,
                CountryCode = CountryCode,
                CountryOfRegistration = CountryOfRegistration,
                ContractRenewal = ContractRenewal,
                LastImported = LastImported,
                LastImportedChanges = LastImportedChanges,
                LocaleCode = LocaleCode,
                Person = Person?.ToPerson2(),
                Business = Business?.ToBusiness2(),
            };

        }

        /// <summary>
        /// Base64 SHA-256 over the tenant id text followed by the JSON from ToString. Every public
        /// property is part of the hash, including the nested Person and Business. Changing their
        /// serialised shape therefore changes the signature.
        /// </summary>
        public string GetRequestSignature(Guid tenantId)
        {
            using (var sha256Hash = SHA256.Create())
            {
                var json = ToString();
                return System.Convert.ToBase64String(sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(tenantId.ToString() + json)));
            }
        }

        /// <summary>
        /// The JSON here is the signature input. Serializer settings or attribute changes on any
        /// nested model alter signatures for the same data.
        /// </summary>
        public override string ToString()
        {
            return Json.JsonConvert.SerializeObject(this);
        }
    }
}
