/*
 * Holds one extra registration number with its linked type and optional verification state, and
 * converts it into the infrastructure AdditionalRegistrationNumbers object.
 */
using CalneLia.BusinessCloud.Erm.Infrastructure;

namespace CalneLia.BusinessCloud.Erm.Models
{
	public class AdditionalRegistrationNumberModel
	{
		public LinkedModel RegistrationNumberType { get; set; } = new LinkedModel();
		public string RegistrationNumber { get; set; }
		public RegistrationNumberVerification? Verified { get; set; }


		/// <summary>
		/// Only the linked type's Id is carried over. The nullable enum cast keeps null as null and
		/// otherwise maps by underlying numeric value.
		/// </summary>
		internal AdditionalRegistrationNumbers ToAdditionalRegistrationNumber()
		{
			return new AdditionalRegistrationNumbers
			{
				RegistrationNumberType = new RegistrationNumberType17
				{
					Id = RegistrationNumberType.Id
				},
				Verified = (AdditionalRegistrationNumbersVerified?)Verified,
				RegistrationNumber = RegistrationNumber,
			};
		}
	}
}
