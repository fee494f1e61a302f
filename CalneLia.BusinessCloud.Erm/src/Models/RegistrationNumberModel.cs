/*
 * Represents one registration number of a client, together with full details of its type and its
 * verification state. Six From overloads map differently named infrastructure responses into this
 * one model by identical field-by-field copying. Two methods turn the model back into update and
 * create requests. The create request needs the type's identifier as a string, while the update
 * request carries only the number and the verification state.
 */
using System;
using CalneLia.BusinessCloud.Erm.Requests;

namespace CalneLia.BusinessCloud.Erm.Models
{
	public class RegistrationNumberModel: BaseModel
	{
		public Guid Id { get; set; }
		/// <summary>
		/// Starts as an empty instance so ToCreateRequest can read RegistrationNumberType.Id
		/// without a null dereference, as long as no caller replaces it with null.
		/// </summary>
		public RegistrationNumberType RegistrationNumberType { get; set; } = new RegistrationNumberType();
		public string RegistrationNumber { get; set; }
		public RegistrationNumberVerification Verified { get; set; }
		/// <summary>
		/// Only the number text and Verified are copied; the model's Id and RegistrationNumberType
		/// are not part of this request.
		/// </summary>
		public UpdateClientRegistrationNumberRequest ToUpdateRequest()
			=> new UpdateClientRegistrationNumberRequest() { RegistrationNumber = RegistrationNumber, Verified = Verified };
		/// <summary>
		/// Wraps the type's Guid in a LinkedModel by calling ToString, which yields the standard
		/// hyphenated 36-character form. The model's own Id is not sent.
		/// </summary>
		public CreateClientRegistrationNumberRequest ToCreateRequest()
			=> new CreateClientRegistrationNumberRequest() { RegistrationNumber = RegistrationNumber, Verified = Verified, RegistrationNumberType = new LinkedModel() { Id = RegistrationNumberType.Id.ToString() } };

		/// <summary>
		/// The enum cast converts by underlying numeric value, not by member name. Being unchecked,
		/// it passes through values that have no matching RegistrationNumberVerification member.
		/// RegistrationNumberType on the source must be non-null, since each of its six fields is
		/// read directly.
		/// </summary>
		internal static RegistrationNumberModel From(Infrastructure.AdditionalRegistrationNumbers5 registrationNumber)
			=> new RegistrationNumberModel()
			{
				Id = registrationNumber.Id,
				RegistrationNumberType = new RegistrationNumberType
				{
					Id = registrationNumber.RegistrationNumberType.Id,
					Name = registrationNumber.RegistrationNumberType.Name,
					IsMainRegistrationNumberType = registrationNumber.RegistrationNumberType.IsMainRegistrationNumberType,
					ValidationRegEx = registrationNumber.RegistrationNumberType.ValidationRegEx,
					IsReferenceNumber = registrationNumber.RegistrationNumberType.IsReferenceNumber,
					UiHints = registrationNumber.RegistrationNumberType.UiHints
				},
				Verified = (RegistrationNumberVerification)registrationNumber.Verified,
				RegistrationNumber = registrationNumber.RegistrationNumber
			};

		internal static RegistrationNumberModel From(Infrastructure.AdditionalRegistrationNumbers6 registrationNumber)
			=> new RegistrationNumberModel()
			{
				Id = registrationNumber.Id,
				RegistrationNumberType = new RegistrationNumberType
				{
					Id = registrationNumber.RegistrationNumberType.Id,
					Name = registrationNumber.RegistrationNumberType.Name,
					IsMainRegistrationNumberType = registrationNumber.RegistrationNumberType.IsMainRegistrationNumberType,
					ValidationRegEx = registrationNumber.RegistrationNumberType.ValidationRegEx,
					IsReferenceNumber = registrationNumber.RegistrationNumberType.IsReferenceNumber,
					UiHints = registrationNumber.RegistrationNumberType.UiHints
				},
				Verified = (RegistrationNumberVerification)registrationNumber.Verified,
				RegistrationNumber = registrationNumber.RegistrationNumber
			};

		/// <summary>
		/// Here Verified is a nullable value read through Value, so the source must carry a
		/// verification state; an empty one throws InvalidOperationException instead of mapping to
		/// any default.
		/// </summary>
		internal static RegistrationNumberModel From(Infrastructure.AdditionalRegistrationNumbers7 registrationNumber)
			=> new RegistrationNumberModel()
			{
				Id = registrationNumber.Id,
				RegistrationNumberType = new RegistrationNumberType
				{
					Id = registrationNumber.RegistrationNumberType.Id,
					Name = registrationNumber.RegistrationNumberType.Name,
					IsMainRegistrationNumberType = registrationNumber.RegistrationNumberType.IsMainRegistrationNumberType,
					ValidationRegEx = registrationNumber.RegistrationNumberType.ValidationRegEx,
					IsReferenceNumber = registrationNumber.RegistrationNumberType.IsReferenceNumber,
					UiHints = registrationNumber.RegistrationNumberType.UiHints
				},
				Verified = (RegistrationNumberVerification)registrationNumber.Verified.Value,
				RegistrationNumber = registrationNumber.RegistrationNumber
			};

		/// <summary>
		/// Anonymous84, and Anonymous82 below, are mapped exactly like the numbered overloads
		/// above; only the source type differs.
		/// </summary>
		internal static RegistrationNumberModel From(Infrastructure.Anonymous84 registrationNumber)
			=> new RegistrationNumberModel()
			{
				Id = registrationNumber.Id,
				RegistrationNumberType = new RegistrationNumberType
				{
					Id = registrationNumber.RegistrationNumberType.Id,
					Name = registrationNumber.RegistrationNumberType.Name,
					IsMainRegistrationNumberType = registrationNumber.RegistrationNumberType.IsMainRegistrationNumberType,
					ValidationRegEx = registrationNumber.RegistrationNumberType.ValidationRegEx,
					IsReferenceNumber = registrationNumber.RegistrationNumberType.IsReferenceNumber,
					UiHints = registrationNumber.RegistrationNumberType.UiHints
				},
				Verified = (RegistrationNumberVerification)registrationNumber.Verified,
				RegistrationNumber = registrationNumber.RegistrationNumber
			};

		internal static RegistrationNumberModel From(Infrastructure.Anonymous82 registrationNumber)
			=> new RegistrationNumberModel()
			{
				Id = registrationNumber.Id,
				RegistrationNumberType = new RegistrationNumberType
				{
					Id = registrationNumber.RegistrationNumberType.Id,
					Name = registrationNumber.RegistrationNumberType.Name,
					IsMainRegistrationNumberType = registrationNumber.RegistrationNumberType.IsMainRegistrationNumberType,
					ValidationRegEx = registrationNumber.RegistrationNumberType.ValidationRegEx,
					IsReferenceNumber = registrationNumber.RegistrationNumberType.IsReferenceNumber,
					UiHints = registrationNumber.RegistrationNumberType.UiHints
				},
				Verified = (RegistrationNumberVerification)registrationNumber.Verified,
				RegistrationNumber = registrationNumber.RegistrationNumber
			};

		/// <summary>
		/// Maps the single registration number response model with the same field copying. A change
		/// to the mapped fields has to be repeated in all six overloads to keep them consistent.
		/// </summary>
		internal static RegistrationNumberModel From(Infrastructure.V1GetClientRegistrationNumberResponseModel registrationNumber)
			=> new RegistrationNumberModel()
			{
				Id = registrationNumber.Id,
				RegistrationNumberType = new RegistrationNumberType
				{
					Id = registrationNumber.RegistrationNumberType.Id,
					Name = registrationNumber.RegistrationNumberType.Name,
					IsMainRegistrationNumberType = registrationNumber.RegistrationNumberType.IsMainRegistrationNumberType,
					ValidationRegEx = registrationNumber.RegistrationNumberType.ValidationRegEx,
					IsReferenceNumber = registrationNumber.RegistrationNumberType.IsReferenceNumber,
					UiHints = registrationNumber.RegistrationNumberType.UiHints
				},
				Verified = (RegistrationNumberVerification)registrationNumber.Verified,
				RegistrationNumber = registrationNumber.RegistrationNumber
			};
	}
}
