/*
 * Business names for a contact, mapped into infrastructure Business9.
 */
namespace CalneLia.BusinessCloud.Erm.Models
{
	public class ContactBusinessModel
	{
		public string TradingName { get; set; }
		public string RegisteredName { get; set; }
		public string BusinessName { get; set; }

		/// <summary>
		/// BusinessName is not passed on; only the trading and registered names go across.
		/// </summary>
		internal Infrastructure.Business9 ToBusiness()
			=> new Infrastructure.Business9()
			{
				TradingName = TradingName,
				RegisteredName = RegisteredName
			};

	}
}
