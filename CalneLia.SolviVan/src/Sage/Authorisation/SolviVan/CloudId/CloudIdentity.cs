/*
 * Builds an identity from checked tokens. The access token must pass TokenChecker and yield a
 * non-empty CloudId. An optional ID token must also pass and carry the same CloudId before its
 * SolviVan, Email and Name are copied in. The public constructor runs the checks itself on raw
 * token strings, while the internal one takes results that were already produced. Equality,
 * hashing and ToString all go by CloudId alone.
 */
using System;
using CalneLia.Core.CloudId;
using CalneLia.SolviVan;

namespace Sage.Authorisation.SolviVan.CloudId
{
    [Serializable]
    public class CloudIdentity : ICloudIdentity, IEquatable<CloudIdentity>
    {
        /// <summary>
        /// Set only in a constructor, after a check that it is non-empty, so it is never null or
        /// empty on a built instance, which GetHashCode relies on.
        /// </summary>
        public string CloudId { get; }
        public Guid SolviVan { get; set; }
        public string Email { get; set; }
        public string Name { get; set; }

        public CloudIdentity(string accessToken, string idToken = null)
        {
            if (accessToken == null) throw new ArgumentNullException(nameof(accessToken));
            var checker = new TokenChecker();
            var accessTokenCheckResult = checker.CheckAccessToken(accessToken);
            // A failed check and an empty CloudId both throw; the exception message is just the
            // parameter name.
            if (!accessTokenCheckResult.Success || string.IsNullOrEmpty(accessTokenCheckResult.CloudId))
                throw new ArgumentException(nameof(accessToken));
            CloudId = accessTokenCheckResult.CloudId;
            // With no ID token, SolviVan stays Guid.Empty and Email and Name stay null.
            if (idToken != null)
            {
                var idTokenCheckResult = checker.CheckIdToken(idToken);
                if (!idTokenCheckResult.Success)
                    throw new ArgumentException(nameof(idToken));

                // Both tokens must name the same CloudId; for example, access "a" with ID "b"
                // throws InvalidOperationException quoting both values, not ArgumentException.
                if (idTokenCheckResult.CloudId != CloudId)
                    throw new InvalidOperationException("CloudIds read from tokens (accessToken and idToken) must be the same. " + Environment.NewLine +
                                                        "AccesToken [" + CloudId + "] " + Environment.NewLine +
                                                        "IdToken [" + idTokenCheckResult.CloudId + "]");
                SolviVan = idTokenCheckResult.SolviVan;
                Email = idTokenCheckResult.Email;
                Name = idTokenCheckResult.Name;
            }
        }

        /// <summary>
        /// Same rules as the public constructor, applied to results already produced, so no checker
        /// runs here; a null ID result plays the part of an absent ID token.
        /// </summary>
        internal CloudIdentity(TokenCheckResult accessTokenCheckResult, TokenCheckResult idTokenCheckResult)
        {
            if (accessTokenCheckResult == null) throw new ArgumentNullException(nameof(accessTokenCheckResult));
            if (!accessTokenCheckResult.Success || string.IsNullOrEmpty(accessTokenCheckResult.CloudId))
                throw new ArgumentException(nameof(accessTokenCheckResult));
            CloudId = accessTokenCheckResult.CloudId;
            if (idTokenCheckResult != null)
            {
                if (!idTokenCheckResult.Success)
                    throw new ArgumentException(nameof(idTokenCheckResult));

                if (idTokenCheckResult.CloudId != CloudId)
                    throw new InvalidOperationException("CloudIds read from tokens (accessToken and idToken) must be the same. " + Environment.NewLine +
                                                        "AccesToken [" + CloudId + "] " + Environment.NewLine +
                                                        "IdToken [" + idTokenCheckResult.CloudId + "]");
                SolviVan = idTokenCheckResult.SolviVan;
                Email = idTokenCheckResult.Email;
                Name = idTokenCheckResult.Name;
            }
        }

        public override string ToString()
        {
            return CloudId;
        }


        /// <summary>
        /// Static object.Equals returns true for the same reference or two nulls and false if only
        /// one side is null; otherwise it calls the Equals(object) override.
        /// </summary>
        public static bool operator ==(CloudIdentity identity1, CloudIdentity identity2)
        {
            return Equals(identity1, identity2);
        }

        public static bool operator !=(CloudIdentity identity1, CloudIdentity identity2)
        {
            return !(identity1 == identity2);
        }

        /// <summary>
        /// Only CloudId decides equality; two identities with different SolviVan, Email or Name still
        /// compare equal.
        /// </summary>
        public bool Equals(CloudIdentity other)
        {
            // This == goes through the operator above, which for a null other returns true without
            // calling back into this method.
            if (other == null) return false;
            return this.CloudId == other.CloudId;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CloudIdentity);
        }

        public override int GetHashCode()
        {
            // Hashes only CloudId, matching Equals, so equal identities share a hash even when
            // SolviVan, Email or Name differ.
            return CloudId.GetHashCode();
        }
    }
}
