using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.BusinessCloud.Organisation.Models;

namespace CalneLia.BusinessCloud.Organisation.Response
{
    /// <summary>
    /// A user of the organisation service with the sign-in identities linked to it.
    /// </summary>
    public class SageBusinessCloudUser
    {
        /// <summary>Provider type of the sign-in identity that GetCloudIdAuth looks for.</summary>
        public const string CloudIdProviderType = "CloudId";

        public Guid Id { get; set; }

        public string Email { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public DateTimeOffset CreatedAt { get; set; }

        public DateTimeOffset? UpdatedAt { get; set; }

        public ICollection<UserAuth> UserAuth { get; set; }

        /// <summary>
        /// The CloudId sign-in identity of the user, or null when it has none.
        /// </summary>
        public UserAuth GetCloudIdAuth()
        {
            return UserAuth?.FirstOrDefault(a => a.ProviderType == CloudIdProviderType);
        }

        internal static SageBusinessCloudUser From(Infrastructure.V1GetUserResponseModel user)
        {
            return new SageBusinessCloudUser
            {
                Id = user.Id,
                Email = user.Email,
                FirstName = user.FirstName,
                LastName = user.LastName,
                CreatedAt = user.CreatedAt,
                UpdatedAt = user.UpdatedAt,
                UserAuth = user.UserAuths?.Select(Models.UserAuth.From).ToArray() ?? Array.Empty<UserAuth>()
            };
        }
    }
}
