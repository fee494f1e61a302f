/*
 * Folder reference that adds nothing to the inherited Id and Name.
 */
namespace CalneLia.BusinessCloud.Erm.Models
{
	public class FolderModel : NamedLinkedModel
	{
	}
}
