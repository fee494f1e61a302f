/*
 * Adds an optional service user id to the inherited contact person fields and maps the result to
 * the Person and Person2 payloads, and back from five response types. Outward conversions copy the
 * name fields, DateOfBirth, OrgServiceUserId and AdditionalProperties; the From overloads copy all
 * of these except AdditionalProperties.
 */
using CalneLia.BusinessCloud.Erm.Infrastructure;
using System;

namespace CalneLia.BusinessCloud.Erm.Models
{
    public class PersonModel : ContactPersonModel
    {
        /// <summary>
        /// Nullable; null is passed through as is in both directions.
        /// </summary>
        public Guid? OrgServiceUserId { get; set; }

        /// <summary>
        /// Copies every inherited name field plus DateOfBirth and OrgServiceUserId unchanged;
        /// nothing is validated or trimmed.
        /// </summary>
        internal Person ToPerson()
        {
            return new Person
            {
                Title = Title,
                FirstNames = FirstNames,
                MiddleNames = MiddleNames,
                LastNames = LastNames,
                KnownAs = KnownAs,
                Suffixes = Suffixes,
                DateOfBirth = DateOfBirth,
                OrgServiceUserId = OrgServiceUserId,
                AdditionalProperties = AdditionalProperties
            };
        }

        /// <summary>
        /// Same mapping as ToPerson into Person2; a field added to one must be added to the other.
        /// </summary>
        internal Person2 ToPerson2()
        {
            return new Person2
            {
                Title = Title,
                FirstNames = FirstNames,
                MiddleNames = MiddleNames,
                LastNames = LastNames,
                KnownAs = KnownAs,
                Suffixes = Suffixes,
                DateOfBirth = DateOfBirth,
                OrgServiceUserId = OrgServiceUserId,
                AdditionalProperties = AdditionalProperties
            };
        }
        /// <summary>
        /// Rebuilds a model from a Person18 response. AdditionalProperties is not read, so the
        /// result keeps whatever value construction gives it, and a round trip through ToPerson
        /// does not carry the source's extra properties.
        /// </summary>
        internal static PersonModel From(Person18 person)
        {
            return new PersonModel
            {
                OrgServiceUserId = person.OrgServiceUserId,
                Title = person.Title,
                FirstNames = person.FirstNames,
                MiddleNames = person.MiddleNames,
                LastNames = person.LastNames,
                KnownAs = person.KnownAs,
                Suffixes = person.Suffixes,
                DateOfBirth = person.DateOfBirth
            };
        }

        /// <summary>
        /// Same mapping for Person19; person must be non-null, since each property is read from it.
        /// </summary>
        internal static PersonModel From(Person19 person)
        {
            return new PersonModel
            {
                OrgServiceUserId = person.OrgServiceUserId,
                Title = person.Title,
                FirstNames = person.FirstNames,
                MiddleNames = person.MiddleNames,
                LastNames = person.LastNames,
                KnownAs = person.KnownAs,
                Suffixes = person.Suffixes,
                DateOfBirth = person.DateOfBirth
            };
        }

        /// <summary>
        /// Same mapping for Person25.
        /// </summary>
        internal static PersonModel From(Person25 person)
        {
            return new PersonModel
            {
                OrgServiceUserId = person.OrgServiceUserId,
                Title = person.Title,
                FirstNames = person.FirstNames,
                MiddleNames = person.MiddleNames,
                LastNames = person.LastNames,
                KnownAs = person.KnownAs,
                Suffixes = person.Suffixes,
                DateOfBirth = person.DateOfBirth
            };
        }

        /// <summary>
        /// Same mapping for Person26.
        /// </summary>
        internal static PersonModel From(Person26 person)
        {
            return new PersonModel
            {
                OrgServiceUserId = person.OrgServiceUserId,
                Title = person.Title,
                FirstNames = person.FirstNames,
                MiddleNames = person.MiddleNames,
                LastNames = person.LastNames,
                KnownAs = person.KnownAs,
                Suffixes = person.Suffixes,
                DateOfBirth = person.DateOfBirth
            };
        }

        /// <summary>
        /// Same mapping for Person27; changes to the mapping must be repeated in all five
        /// overloads.
        /// </summary>
        internal static PersonModel From(Person27 person)
        {
            return new PersonModel
            {
                OrgServiceUserId = person.OrgServiceUserId,
                Title = person.Title,
                FirstNames = person.FirstNames,
                MiddleNames = person.MiddleNames,
                LastNames = person.LastNames,
                KnownAs = person.KnownAs,
                Suffixes = person.Suffixes,
                DateOfBirth = person.DateOfBirth
            };
        }
    }
}
