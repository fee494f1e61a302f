/*
 * Turns one relationship from the service's response model into a public model, copying the scalar
 * fields directly and rebuilding the two nested objects from their Id and Name.
 */
using System;
using CalneLia.BusinessCloud.Erm.Models;

namespace CalneLia.BusinessCloud.Erm.Responses
{
    /// <summary>
    /// One relationship of a client, with the fields that ClientRelationshipsFilter can test.
    /// </summary>
    public class ClientRelationshipsOverview
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Null when the response carried no related entity.
        /// </summary>
        public FolderModel RelatedEntity { get; set; }

        public RelationshipType RelationshipType { get; set; }

        public bool IsPrimary { get; set; }

        public DateTime CreatedAt { get; set; }

        public DateTime UpdatedAt { get; set; }

        /// <summary>
        /// A missing nested object stays null instead of throwing. Only Id and Name are taken from
        /// each nested object.
        /// </summary>
        internal static ClientRelationshipsOverview From(Infrastructure.V2GetClientRelationshipsResponseModel relationship) => new ClientRelationshipsOverview
        {
            Id = relationship.Id,
            RelatedEntity = relationship.RelatedEntity == null ? null : new FolderModel { Id = relationship.RelatedEntity.Id, Name = relationship.RelatedEntity.Name },
            RelationshipType = relationship.RelationshipType == null ? null : new RelationshipType { Id = relationship.RelationshipType.Id, Name = relationship.RelationshipType.Name },
            IsPrimary = relationship.IsPrimary,
            CreatedAt = relationship.CreatedAt,
            UpdatedAt = relationship.UpdatedAt
        };
    }
}
