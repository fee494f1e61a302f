/*
 * Represents a phone number and converts it to and from several infrastructure phone-number types
 * and request types. The instance To* methods copy Number and IsMainNumber and pass only the Id of
 * PhoneNumberType. The static From overloads read the same fields back, turning the source type Id
 * into a string with ToString. PhoneNumberType starts as an empty LinkedModel, so the instance
 * conversions can read its Id unless a caller sets the property to null.
 */
using System;

namespace CalneLia.BusinessCloud.Erm.Models
{
    public class PhoneNumberModel : BaseModel
    {
        public Guid Id { get; set; }

        public string Number { get; set; }

        public bool IsMainNumber { get; set; }

        /// <summary>
        /// Builds the client-side infrastructure shape. The model's own Id is not set on the
        /// result, only the type id, number and main-number flag.
        /// </summary>
        internal Infrastructure.PhoneNumbers ToClientPhoneNumbers()
        {
            return new Infrastructure.PhoneNumbers
            {
                PhoneNumberType = new Infrastructure.PhoneNumberType26
                {
                    Id = PhoneNumberType.Id
                },
                Number = Number,
                IsMainNumber = IsMainNumber
            };
        }

        /// <summary>
        /// Contact counterpart of ToClientPhoneNumbers; it differs only in the target types
        /// PhoneNumbers9 and PhoneNumberType34.
        /// </summary>
        internal Infrastructure.PhoneNumbers9 ToContactPhoneNumbers()
        {
            return new Infrastructure.PhoneNumbers9
            {
                PhoneNumberType = new Infrastructure.PhoneNumberType34
                {
                    Id = PhoneNumberType.Id
                },
                Number = Number,
                IsMainNumber = IsMainNumber
            };
        }

        /// <summary>
        /// All From overloads use the same mapping, each for a different source type. phoneNumber
        /// must not be null, since its members are read directly.
        /// </summary>
        internal static PhoneNumberModel From(Infrastructure.PhoneNumbers11 phoneNumber) =>

            new PhoneNumberModel()
            {
                Id = phoneNumber.Id,
                PhoneNumberType = new LinkedModel { Id = phoneNumber.PhoneNumberType.Id.ToString() },
                Number = phoneNumber.Number,
                IsMainNumber = phoneNumber.IsMainNumber
            };

        internal static PhoneNumberModel From(Infrastructure.PhoneNumbers12 phoneNumber) =>

            new PhoneNumberModel()
            {
                Id = phoneNumber.Id,
                PhoneNumberType = new LinkedModel { Id = phoneNumber.PhoneNumberType.Id.ToString() },
                Number = phoneNumber.Number,
                IsMainNumber = phoneNumber.IsMainNumber
            };

        internal static PhoneNumberModel From(Infrastructure.PhoneNumbers14 phoneNumber) =>

            new PhoneNumberModel()
            {
                Id = phoneNumber.Id,
                PhoneNumberType = new LinkedModel { Id = phoneNumber.PhoneNumberType.Id.ToString() },
                Number = phoneNumber.Number,
                IsMainNumber = phoneNumber.IsMainNumber
            };

        internal static PhoneNumberModel From(Infrastructure.PhoneNumbers15 phoneNumber) =>

            new PhoneNumberModel()
            {
                Id = phoneNumber.Id,
                PhoneNumberType = new LinkedModel { Id = phoneNumber.PhoneNumberType.Id.ToString() },
                Number = phoneNumber.Number,
                IsMainNumber = phoneNumber.IsMainNumber
            };

        internal static PhoneNumberModel From(Infrastructure.PhoneNumbers10 phoneNumber) =>

            new PhoneNumberModel()
            {
                Id = phoneNumber.Id,
                PhoneNumberType = new LinkedModel { Id = phoneNumber.PhoneNumberType.Id.ToString() },
                Number = phoneNumber.Number,
                IsMainNumber = phoneNumber.IsMainNumber
            };

        internal static PhoneNumberModel From(Infrastructure.PhoneNumbers13 phoneNumber) =>

            new PhoneNumberModel()
            {
                Id = phoneNumber.Id,
                PhoneNumberType = new LinkedModel { Id = phoneNumber.PhoneNumberType.Id.ToString() },
                Number = phoneNumber.Number,
                IsMainNumber = phoneNumber.IsMainNumber
            };

        /// <summary>
        /// The Anonymous76 and Anonymous74 sources map exactly like the numbered PhoneNumbers
        /// types.
        /// </summary>
        internal static PhoneNumberModel From(Infrastructure.Anonymous76 phoneNumber) =>

            new PhoneNumberModel()
            {
                Id = phoneNumber.Id,
                PhoneNumberType = new LinkedModel { Id = phoneNumber.PhoneNumberType.Id.ToString() },
                Number = phoneNumber.Number,
                IsMainNumber = phoneNumber.IsMainNumber
            };

        internal static PhoneNumberModel From(Infrastructure.Anonymous74 phoneNumber) =>

            new PhoneNumberModel()
            {
                Id = phoneNumber.Id,
                PhoneNumberType = new LinkedModel { Id = phoneNumber.PhoneNumberType.Id.ToString() },
                Number = phoneNumber.Number,
                IsMainNumber = phoneNumber.IsMainNumber
            };

        /// <summary>
        /// Maps the response model of a single client phone-number read.
        /// </summary>
        internal static PhoneNumberModel From(Infrastructure.V1GetClientPhoneNumberResponseModel phoneNumber) =>

            new PhoneNumberModel()
            {
                Id = phoneNumber.Id,
                PhoneNumberType = new LinkedModel { Id = phoneNumber.PhoneNumberType.Id.ToString() },
                Number = phoneNumber.Number,
                IsMainNumber = phoneNumber.IsMainNumber
            };

        /// <summary>
        /// Creates a new LinkedModel carrying only the Id, so later changes to the request's type
        /// object do not touch this model's PhoneNumberType. The record id is not included because
        /// UpdateClientPhoneNumberAsync takes it as a separate argument.
        /// </summary>
        public Requests.UpdateClientPhoneNumberRequest ToUpdateRequest()
        {
            return new Requests.UpdateClientPhoneNumberRequest
            {
                PhoneNumberType = new LinkedModel { Id = PhoneNumberType.Id },
                Number = Number,
                IsMainNumber = IsMainNumber
            };
        }

        /// <summary>
        /// Same fields as the update request; CreateClientPhoneNumberAsync returns the new record's
        /// Guid.
        /// </summary>
        public Requests.CreateClientPhoneNumberRequest ToCreateRequest()
        {
            return new Requests.CreateClientPhoneNumberRequest
            {
                PhoneNumberType = new LinkedModel { Id = PhoneNumberType.Id },
                Number = Number,
                IsMainNumber = IsMainNumber
            };
        }
        /// <summary>
        /// Initialized so a freshly constructed model never holds a null type before a caller sets
        /// one.
        /// </summary>
        public LinkedModel PhoneNumberType { get; set; } = new LinkedModel();
    }
}
