/*
 * Industry code with its description, built from two infrastructure shapes and convertible into
 * two others.
 */
using CalneLia.BusinessCloud.Erm.Infrastructure;

namespace CalneLia.BusinessCloud.Erm.Models
{
	public class IndustryCodeModel
	{
		public string IndustryCode { get; set; }
		public string Description { get; set; }

		internal static IndustryCodeModel From(IndustryCodes2 industryCode)
			=>  new IndustryCodeModel { IndustryCode = industryCode.IndustryCode, Description = industryCode.Description };

		internal static IndustryCodeModel From(IndustryCodes3 industryCode)
			=>  new IndustryCodeModel { IndustryCode = industryCode.IndustryCode, Description = industryCode.Description };

		/// <summary>
		/// Both outgoing conversions, this one and ToAnonymous3, send only IndustryCode;
		/// Description is dropped in each.
		/// </summary>
		internal IndustryCodes ToIndustryCode()
			=>  new IndustryCodes() { IndustryCode = IndustryCode };

		internal Anonymous3 ToAnonymous3()
			=>  new Anonymous3() { IndustryCode = IndustryCode };
	}
}
