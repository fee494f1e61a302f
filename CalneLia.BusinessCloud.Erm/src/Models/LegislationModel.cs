/*
 * Named, identified legislation reference that also carries a code string.
 */
namespace CalneLia.BusinessCloud.Erm.Models
{
	public class LegislationModel: NamedLinkedModel
	{

		public string Code { get; set; }
	}
}
