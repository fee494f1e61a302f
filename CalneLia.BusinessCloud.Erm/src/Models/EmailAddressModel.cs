/*
 * Converts an email address between the model and its payload shapes: two internal payload
 * builders, create and update request builders, and nine From overloads for response types.
 * Outward conversions send the email type id, the address and the main flag, but not Id. The From
 * overloads also read Id and turn the source email type id into text with ToString. Each
 * conversion makes a new type object holding only an id.
 */
using CalneLia.BusinessCloud.Erm.Infrastructure;
using CalneLia.BusinessCloud.Erm.Requests;
using System;

namespace CalneLia.BusinessCloud.Erm.Models
{
    /// <summary>
    /// EmailType starts as an empty LinkedModel, so outward conversions can read EmailType.Id
    /// without setting it first.
    /// </summary>
    public class EmailAddressModel : BaseModel
    {
        /// <summary>
        /// Set only by the From overloads; no outward conversion reads it.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Replacing this with null makes every outward conversion throw NullReferenceException.
        /// </summary>
        public LinkedModel EmailType { get; set; } = new LinkedModel();

        public string EmailAddress { get; set; }

        /// <summary>
        /// A bool, so an instance whose flag was never set sends false rather than leaving it out.
        /// </summary>
        public bool IsMainEmail { get; set; }

        /// <summary>
        /// The email type id is passed to EmailType26 as is, with no ToString, unlike the inbound
        /// path.
        /// </summary>
        internal EmailAddresses ToClientEmailAddresses()
        {
            return new EmailAddresses
            {
                EmailType = new EmailType26()
                {
                    Id = EmailType.Id
                },
                EmailAddress = EmailAddress,
                IsMainEmail = IsMainEmail
            };
        }

        /// <summary>
        /// Same mapping as ToClientEmailAddresses into EmailAddresses9 and EmailType34; keep both
        /// in step.
        /// </summary>
        internal EmailAddresses9 ToContactEmailAddresses()
        {
            return new EmailAddresses9
            {
                EmailType = new EmailType34()
                {
                    Id = EmailType.Id
                },
                EmailAddress = EmailAddress,
                IsMainEmail = IsMainEmail
            };
        }

        /// <summary>
        /// Rebuilds a model from an EmailAddresses11 response; the argument and its EmailType must
        /// be non-null, since both are dereferenced.
        /// </summary>
        internal static EmailAddressModel From(EmailAddresses11 emailAddresses)
        {
            return new EmailAddressModel
            {
                Id = emailAddresses.Id,
                EmailType = new LinkedModel
                {
                    Id = emailAddresses.EmailType.Id.ToString()
                },
                EmailAddress = emailAddresses.EmailAddress,
                IsMainEmail = emailAddresses.IsMainEmail
            };
        }
        /// <summary>
        /// Same mapping for EmailAddresses12. The From overload is chosen at compile time from the
        /// argument's static type.
        /// </summary>
        internal static EmailAddressModel From(EmailAddresses12 emailAddresses)
        {
            return new EmailAddressModel
            {
                Id = emailAddresses.Id,
                EmailType = new LinkedModel
                {
                    Id = emailAddresses.EmailType.Id.ToString()
                },
                EmailAddress = emailAddresses.EmailAddress,
                IsMainEmail = emailAddresses.IsMainEmail
            };
        }

        /// <summary>
        /// Same mapping for EmailAddresses14.
        /// </summary>
        internal static EmailAddressModel From(EmailAddresses14 emailAddresses)
        {
            return new EmailAddressModel
            {
                Id = emailAddresses.Id,
                EmailType = new LinkedModel
                {
                    Id = emailAddresses.EmailType.Id.ToString()
                },
                EmailAddress = emailAddresses.EmailAddress,
                IsMainEmail = emailAddresses.IsMainEmail
            };
        }

        /// <summary>
        /// Same mapping for EmailAddresses15.
        /// </summary>
        internal static EmailAddressModel From(EmailAddresses15 emailAddresses)
        {
            return new EmailAddressModel
            {
                Id = emailAddresses.Id,
                EmailType = new LinkedModel
                {
                    Id = emailAddresses.EmailType.Id.ToString()
                },
                EmailAddress = emailAddresses.EmailAddress,
                IsMainEmail = emailAddresses.IsMainEmail
            };
        }

        /// <summary>
        /// Same mapping for EmailAddresses10.
        /// </summary>
        internal static EmailAddressModel From(EmailAddresses10 emailAddresses)
        {
            return new EmailAddressModel
            {
                Id = emailAddresses.Id,
                EmailType = new LinkedModel
                {
                    Id = emailAddresses.EmailType.Id.ToString()
                },
                EmailAddress = emailAddresses.EmailAddress,
                IsMainEmail = emailAddresses.IsMainEmail
            };
        }

        /// <summary>
        /// Same mapping for EmailAddresses13.
        /// </summary>
        internal static EmailAddressModel From(EmailAddresses13 emailAddresses)
        {
            return new EmailAddressModel
            {
                Id = emailAddresses.Id,
                EmailType = new LinkedModel
                {
                    Id = emailAddresses.EmailType.Id.ToString()
                },
                EmailAddress = emailAddresses.EmailAddress,
                IsMainEmail = emailAddresses.IsMainEmail
            };
        }

        /// <summary>
        /// Same mapping for Anonymous70.
        /// </summary>
        internal static EmailAddressModel From(Anonymous70 emailAddresses)
        {
            return new EmailAddressModel
            {
                Id = emailAddresses.Id,
                EmailType = new LinkedModel
                {
                    Id = emailAddresses.EmailType.Id.ToString()
                },
                EmailAddress = emailAddresses.EmailAddress,
                IsMainEmail = emailAddresses.IsMainEmail
            };
        }

        /// <summary>
        /// Same mapping for Anonymous69.
        /// </summary>
        internal static EmailAddressModel From(Anonymous69 emailAddresses)
        {
            return new EmailAddressModel
            {
                Id = emailAddresses.Id,
                EmailType = new LinkedModel
                {
                    Id = emailAddresses.EmailType.Id.ToString()
                },
                EmailAddress = emailAddresses.EmailAddress,
                IsMainEmail = emailAddresses.IsMainEmail
            };
        }

        /// <summary>
        /// Same mapping for V1GetClientEmailAddressResponseModel; a change to the field mapping
        /// must be repeated in all nine From overloads.
        /// </summary>
        internal static EmailAddressModel From(V1GetClientEmailAddressResponseModel emailAddresses)
        {
            return new EmailAddressModel
            {
                Id = emailAddresses.Id,
                EmailType = new LinkedModel
                {
                    Id = emailAddresses.EmailType.Id.ToString()
                },
                EmailAddress = emailAddresses.EmailAddress,
                IsMainEmail = emailAddresses.IsMainEmail
            };
        }

        /// <summary>
        /// Builds the update request with a new LinkedModel for the type, so editing the request
        /// afterwards does not change this model's EmailType.
        /// </summary>
        public UpdateClientEmailRequest ToUpdateRequest()
        {
            return new UpdateClientEmailRequest
            {
                EmailType = new LinkedModel
                {
                    Id = EmailType.Id
                },
                EmailAddress = EmailAddress,
                IsMainEmail = IsMainEmail
            };
        }

        /// <summary>
        /// Identical to ToUpdateRequest except for the request type returned; Id is left out of
        /// both.
        /// </summary>
        public CreateClientEmailRequest ToCreateRequest()
        {
            return new CreateClientEmailRequest
            {
                EmailType = new LinkedModel
                {
                    Id = EmailType.Id
                },
                EmailAddress = EmailAddress,
                IsMainEmail = IsMainEmail
            };
        }
    }
}
