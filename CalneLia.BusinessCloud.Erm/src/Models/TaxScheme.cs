/*
 * Declares TaxScheme as a NamedLinkedModel with no members of its own.
 */
namespace CalneLia.BusinessCloud.Erm.Models
{
    public class TaxScheme : NamedLinkedModel
    {

    }
}
