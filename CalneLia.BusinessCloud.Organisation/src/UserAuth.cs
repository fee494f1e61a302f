/*
 * Copies a user's external-authentication record from the infrastructure layer into a domain
 * model. The record holds the provider, the principal, the last login and audit fields. From does
 * a one-to-one copy with no conversion.
 */
using System;

namespace CalneLia.BusinessCloud.Organisation.Models;

public class UserAuth
{
    public Guid? UserId { get; set; }

    public string ProviderId { get; set; }

    public string ProviderType { get; set; }
    
    public string PrincipalId { get; set; }


    public DateTimeOffset? LastLogin { get; set; }


    public DateTimeOffset? CreatedAt { get; set; }
    
    public string CreatedBy { get; set; }

    public DateTimeOffset? UpdatedAt { get; set; }

    public string UpdatedBy { get; set; }


    /// <summary>
    /// UserId, LastLogin, CreatedAt and UpdatedAt are nullable on the model, and a null in the
    /// source stays null rather than becoming a default value.
    /// </summary>
    internal static UserAuth From(Infrastructure.UserAuths4 userAuth)
    {
        return new UserAuth
        {
            UserId = userAuth.UserId,
            ProviderId = userAuth.ProviderId,
            ProviderType = userAuth.ProviderType,
            PrincipalId = userAuth.PrincipalId,
            LastLogin = userAuth.LastLogin,
            CreatedAt = userAuth.CreatedAt,
            CreatedBy = userAuth.CreatedBy,
            UpdatedAt = userAuth.UpdatedAt,
            UpdatedBy = userAuth.UpdatedBy
        };
    }
}
