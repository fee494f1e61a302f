/*
 * Describes a kind of registration number: its name, main and reference flags, a validation
 * pattern string and UI hints.
 */
using System;

namespace CalneLia.BusinessCloud.Erm.Models
{
	public class RegistrationNumberType
	{
		public Guid Id { get; set; }
		public string Name { get; set; }
		public bool IsMainRegistrationNumberType { get; set; }
		public string ValidationRegEx { get; set; }
		public bool IsReferenceNumber { get; set; }
		public string UiHints { get; set; }
	}
}
