/*
 * A named dimension tag that also carries a colour code string.
 */
namespace CalneLia.BusinessCloud.Erm.Models
{
	public class DimensionTags: NamedLinkedModel
	{
		public string ColourCode { get; set; }
	}
}
