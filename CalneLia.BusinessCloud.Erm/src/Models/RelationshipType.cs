/*
 * Named relationship type carrying UI hints and its direction enum.
 */
namespace CalneLia.BusinessCloud.Erm.Models
{
	public class RelationshipType: NamedLinkedModel
	{
		public string UiHints { get; set; }
		public RelationshipDirection Direction { get; set; }
	}
}
