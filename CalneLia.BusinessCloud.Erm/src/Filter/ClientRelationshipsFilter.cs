/*
 * Holds the fields a typed filter expression can test in the expression overload of
 * IErmClient.GetClientRelationships.
 */
using System;
using CalneLia.BusinessCloud.Erm.Models;

namespace CalneLia.BusinessCloud.Erm.Filter
{
    public class ClientRelationshipsFilter
    {
       public DateTime CreatedAt { get; set; }
       public DateTime UpdatedAt { get; set; }
       public NamedLinkedModel RelatedEntity { get; set; }
       public NamedLinkedModel RelationshipType { get; set; }
    }
}
