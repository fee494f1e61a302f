/*
 * Client record with identity, locale, website and registration details, plus optional person or
 * business parts, which can turn itself into an update request.
 */
using System;
using CalneLia.BusinessCloud.Erm.Requests;

namespace CalneLia.BusinessCloud.Erm.Models
{
	public class ClientModel: BaseModel
	{
		public Guid Id { get; set; }
		public string Name { get; set; }
		public string ClientCode { get; set; }
		public Guid? OrgServiceBusinessId { get; set; }
		public string Website { get; set; }
		public string CountryOfRegistration { get; set; }
		public string CountryCode { get; set; }
		public string LocaleCode { get; set; }
		public PersonModel Person { get; set; }
		public BusinessModel Business { get; set; }

		/// <summary>
		/// Id is left out of the request; every other property is copied across as is.
		/// </summary>
		public UpdateClientRequest ToUpdateRequest()
			=> new UpdateClientRequest() { Name = Name, ClientCode = ClientCode, OrgServiceBusinessId = OrgServiceBusinessId, Website = Website, CountryOfRegistration = CountryOfRegistration, CountryCode = CountryCode, LocaleCode = LocaleCode, Person = Person, Business = Business };
	}
}
