/*
 * Represents a link between an entity and a client or contact, along with its relationship type,
 * primary flag and timestamps. Three From overloads map infrastructure relationship shapes into it
 * with identical logic. Enum values are cast across by number, and each nested part that is null
 * in the source becomes null here rather than an empty object.
 */
using System;
using CalneLia.BusinessCloud.Erm.Infrastructure;

namespace CalneLia.BusinessCloud.Erm.Models
{
	public class Relationship
	{
		public Guid Id { get; set; }
		public Guid EntityId { get; set; }
		public string EntityName { get; set; }
		public EntityType EntityType { get; set; }
		public LinkedClientModel Client { get; set; }
		public LinkedContactModel Contact { get; set; }
		/// <summary>
		/// This default instance applies only to objects created directly. The From overloads
		/// overwrite it and set null when the source has no relationship type, so code reading
		/// mapped Relationship values should allow for null.
		/// </summary>
		public RelationshipType RelationshipType { get; set; } = new RelationshipType();
		public bool IsPrimary { get; set; }
		public DateTimeOffset CreatedAt { get; set; }
		public DateTimeOffset? UpdatedAt { get; set; }

		/// <summary>
		/// The EntityType and Direction casts go by underlying numeric value and, being unchecked,
		/// keep any number the source sends even if no model enum member matches it. Client,
		/// Contact and RelationshipType are each checked for null first, so only the relationships
		/// argument itself must be non-null.
		/// </summary>
		internal static Relationship From(Relationships relationships)
			=> new Relationship
			{
				Id = relationships.Id,
				EntityId = relationships.EntityId,
				EntityName = relationships.EntityName,
				EntityType = (EntityType)relationships.EntityType,
				Client = relationships.Client==null ? null : new LinkedClientModel
				{
					Id = relationships.Client.Id,
					IsActive = relationships.Client.IsActive,
					InactiveDate = relationships.Client.InactiveDate,
					IsProspect = relationships.Client.IsProspect
				},
				Contact = relationships.Contact == null ? null : new LinkedContactModel
				{
					Id = relationships.Contact.Id
				},
				RelationshipType = relationships.RelationshipType==null ? null : new RelationshipType
				{
					Id = relationships.RelationshipType.Id,
					Name = relationships.RelationshipType.Name,
					Direction = (RelationshipDirection)relationships.RelationshipType.Direction,
					UiHints = relationships.RelationshipType.UiHints
				},
				IsPrimary = relationships.IsPrimary,
				CreatedAt = relationships.CreatedAt,
				UpdatedAt = relationships.UpdatedAt
			};

		/// <summary>
		/// Same mapping as the Relationships overload, for the Relationships2 shape; any change to
		/// the copied fields needs mirroring in all three overloads.
		/// </summary>
		internal static Relationship From(Relationships2 relationships)
			=> new Relationship
			{
				Id = relationships.Id,
				EntityId = relationships.EntityId,
				EntityName = relationships.EntityName,
				EntityType = (EntityType)relationships.EntityType,
				Client = relationships.Client == null ? null : new LinkedClientModel
				{
					Id = relationships.Client.Id,
					IsActive = relationships.Client.IsActive,
					InactiveDate = relationships.Client.InactiveDate,
					IsProspect = relationships.Client.IsProspect
				},
				Contact = relationships.Contact == null ? null : new LinkedContactModel
				{
					Id = relationships.Contact.Id
				},
				RelationshipType = relationships.RelationshipType == null ? null : new RelationshipType
				{
					Id = relationships.RelationshipType.Id,
					Name = relationships.RelationshipType.Name,
					Direction = (RelationshipDirection)relationships.RelationshipType.Direction,
					UiHints = relationships.RelationshipType.UiHints
				},
				IsPrimary = relationships.IsPrimary,
				CreatedAt = relationships.CreatedAt,
				UpdatedAt = relationships.UpdatedAt
			};

		/// <summary>
		/// Relationships3 counterpart of the two overloads above, with identical null handling and
		/// casts.
		/// </summary>
		internal static Relationship From(Relationships3 relationships)
			=> new Relationship
			{
				Id = relationships.Id,
				EntityId = relationships.EntityId,
				EntityName = relationships.EntityName,
				EntityType = (EntityType)relationships.EntityType,
				Client = relationships.Client == null ? null : new LinkedClientModel
				{
					Id = relationships.Client.Id,
					IsActive = relationships.Client.IsActive,
					InactiveDate = relationships.Client.InactiveDate,
					IsProspect = relationships.Client.IsProspect
				},
				Contact = relationships.Contact == null ? null : new LinkedContactModel
				{
					Id = relationships.Contact.Id
				},
				RelationshipType = relationships.RelationshipType == null ? null : new RelationshipType
				{
					Id = relationships.RelationshipType.Id,
					Name = relationships.RelationshipType.Name,
					Direction = (RelationshipDirection)relationships.RelationshipType.Direction,
					UiHints = relationships.RelationshipType.UiHints
				},
				IsPrimary = relationships.IsPrimary,
				CreatedAt = relationships.CreatedAt,
				UpdatedAt = relationships.UpdatedAt
			};
	}
}
