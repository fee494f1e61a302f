/*
 * Personal name parts, birth date and free-form extra properties for a contact, mapped one to one
 * into infrastructure Person16.
 */
using System;
using System.Collections.Generic;

namespace CalneLia.BusinessCloud.Erm.Models
{
	public class ContactPersonModel
	{
		public string Title { get; set; }
		public string FirstNames { get; set; }
		public string MiddleNames { get; set; }
		public string LastNames { get; set; }
		public string KnownAs { get; set; }
		public string Suffixes { get; set; }
		public DateTimeOffset? DateOfBirth { get; set; }
		/// <summary>
		/// Starts as an empty dictionary, so the mapping never hands over null unless a caller
		/// assigns null.
		/// </summary>
		public IDictionary<string, object> AdditionalProperties { get; set; } = new Dictionary<string, object>();

		internal Infrastructure.Person16 ToContactPerson()
			=> new Infrastructure.Person16()
			{
				Title = Title,
				FirstNames = FirstNames,
				MiddleNames = MiddleNames,
				LastNames = LastNames,
				KnownAs = KnownAs,
				Suffixes = Suffixes,
				DateOfBirth = DateOfBirth,
				AdditionalProperties = AdditionalProperties
			};
	}
}
