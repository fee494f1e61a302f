/*
 * Describes a relationship from a contact to another entity and maps it to
 * V1CreateContactRelationshipRequestModel, with a signature hashed over the tenant id, the contact
 * id and the request's JSON.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using CalneLia.BusinessCloud.Erm.Infrastructure;
using CalneLia.BusinessCloud.Erm.Models;

namespace CalneLia.BusinessCloud.Erm.Requests;

public class CreateContactRelationshipRequest
{
    public LinkedModel RelationshipType { get; set; } = new LinkedModel();
    public LinkedModel RelatedEntity { get; set; } = new LinkedModel();
    public RelationshipDirection Direction { get; set; }
    public bool IsPrimary { get; set; }

    internal V1CreateContactRelationshipRequestModel ToRequest()
    {
        // RelationshipType and RelatedEntity are read without null checks, so both must be
        // non-null, and RelatedEntity.Id must parse as a GUID. Direction is cast by numeric value,
        // so the two enums must keep matching values.
        return new V1CreateContactRelationshipRequestModel
        {
            RelationshipType = new RelationshipType3
            {
                Id = this.RelationshipType.Id
            },
            RelatedEntity = new RelatedEntity3
            {
                Id = new Guid(this.RelatedEntity.Id)
            },
            Direction = (V1CreateContactRelationshipRequestModelDirection)this.Direction,
            IsPrimary = this.IsPrimary
        };
    }

    public string GetRequestSignature(Guid tenantId, Guid contactId)
    {
        using var sha = SHA256.Create();
        var json = ToString();
        // Both GUIDs render at a fixed 36 characters, so joining them with no separator still
        // keeps the two ids distinct ahead of the JSON.
        return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(tenantId + contactId.ToString() + json)));
    }

    public override string ToString() => JsonConvert.SerializeObject(this);
}
