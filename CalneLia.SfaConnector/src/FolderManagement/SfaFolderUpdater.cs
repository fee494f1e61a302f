/*
 * Pushes one company's data into an ERM client record, part by part, sending a call only for parts
 * that differ from what the last sync recorded. UpdateErmClientFromContactAsync is the entry
 * point. It first loads the address locale lookups, then runs each part in a fixed sequence:
 * client core, sub-type, industry code, then the address, email, phone, registration number and
 * extra address entries. Every part compares a value or hash from the company against the one kept
 * in SfaFolderSyncContext. It then creates, updates or deletes the matching ERM entry and writes
 * the new id and hash back into that same context. The context is changed in place, so the caller
 * must keep it between runs for change detection to work.
 */
using CalneLia.BusinessCloud.Erm;
using CalneLia.BusinessCloud.Erm.Models;
using CalneLia.BusinessCloud.Erm.Requests;
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.Core.Model.Contact;
using CalneLia.SfaConnector.FolderManagement.Extensions;
using CalneLia.SfaConnector.Migration;
using CalneLia.SfaConnector.Migration.Folder.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.SfaConnector.FolderManagement
{
    /// <summary>
    /// Handles client updates
    /// </summary>
    internal class SfaFolderUpdater : ISfaFolderUpdater
    {
        /// <summary>
        /// ERM API client used for every remote read and write in this class; no other state is
        /// held between calls.
        /// </summary>
        private readonly IErmClient ermClient;

        /// <inheritdoc />
        public SfaFolderUpdater(IErmClient ermClient)
        {
            this.ermClient = ermClient;
        }

        /// <inheritdoc />
        public async Task UpdateErmClientFromContactAsync(Guid tenantId, Guid ermClientId, SfaFolderSyncContext syncContext, ICompanyRole company, CancellationToken cancellationToken = default)
        {
            // The context must belong to the client being updated, since its stored ids and hashes
            // are reused as ERM entry ids. A mismatch throws before any remote call is made.
            if (syncContext.ClientId != ermClientId)
            {
                throw new InvalidOperationException($"Invalid sync context for this client {ermClientId}");
            }

            // Lookups are loaded once, before any update, and shared by the address-based steps
            // below.
            var migrationLookups = await this.GetMigrationLookups(tenantId, cancellationToken).ConfigureAwait(false);

            // Steps run one after another, awaiting each in turn. If one throws, the exception
            // propagates and later steps are skipped. The context keeps the ids and hashes already
            // written by earlier steps in this run, so a retry only resends the parts that still
            // differ.
            await this.UpdateErmClientAsync(tenantId, ermClientId, syncContext, company, cancellationToken).ConfigureAwait(false);
            await this.UpdateErmClientSubTypeAsync(tenantId, ermClientId, syncContext, company, cancellationToken).ConfigureAwait(false);
            await this.UpdateErmClientIndustryCodeAsync(tenantId, ermClientId, syncContext, company, cancellationToken).ConfigureAwait(false);

            // The email and phone steps also receive the lookups, but their model conversions are
            // called without them.
            await this.UpdateErmClientAddressAsync(tenantId, ermClientId, syncContext, company, migrationLookups, cancellationToken).ConfigureAwait(false);
            await this.UpdateErmClientEmailAsync(tenantId, ermClientId, syncContext, company, migrationLookups, cancellationToken).ConfigureAwait(false);
            await this.UpdateErmClientPhoneNumberAsync(tenantId, ermClientId, syncContext, company, migrationLookups, cancellationToken).ConfigureAwait(false);
            await this.UpdateErmClientCellPhoneNumberAsync(tenantId, ermClientId, syncContext, company, migrationLookups, cancellationToken).ConfigureAwait(false);
            await this.UpdateErmClientWorkPhoneNumberAsync(tenantId, ermClientId, syncContext, company, migrationLookups, cancellationToken).ConfigureAwait(false);
            // The two registration number steps go through the same ERM registration number
            // endpoints; they differ only in the model conversion and the context fields they use.
            await this.UpdateErmClientSiretRegistrationNumberAsync(tenantId, ermClientId, syncContext, company, cancellationToken).ConfigureAwait(false);
            await this.UpdateErmClientRcsRegistrationNumberAsync(tenantId, ermClientId, syncContext, company, cancellationToken).ConfigureAwait(false);
            // Trading, billing and registered office addresses use the same address endpoints as
            // the main address, each tracked by its own id and hash pair in the context.
            await this.UpdateErmClientTradingAddressAsync(tenantId, ermClientId, syncContext, company, migrationLookups, cancellationToken).ConfigureAwait(false);
            await this.UpdateErmClientBillingAddressAsync(tenantId, ermClientId, syncContext, company, migrationLookups, cancellationToken).ConfigureAwait(false);
            await this.UpdateErmClientRegisteredAddressAsync(tenantId, ermClientId, syncContext, company, migrationLookups, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Updates the client's core record when the hash of the company-derived client model
        /// differs from the stored ClientHash. This step never creates or deletes anything.
        /// </summary>
        internal async Task UpdateErmClientAsync(Guid tenantId, Guid ermClientId, SfaFolderSyncContext syncContext, ICompanyRole company, CancellationToken cancellationToken)
        {
            // The company is converted to a client model, and its Id is set to the ERM client id
            // before hashing. This keeps the computed hash comparable with the stored hash, which
            // also came from a model carrying that id.
            var clientModelFromContact = company.ToClientModel();
            clientModelFromContact.Id = ermClientId;
            var computedClientHash = clientModelFromContact.ComputeHash();
            // An update is sent only when the hashes differ and both are non-empty. With an empty
            // stored ClientHash, no request is sent and the context is left as it was.
            if (syncContext.ClientHash != computedClientHash && syncContext.ClientHash != computedClientHash && !string.IsNullOrEmpty(syncContext.ClientHash) && !string.IsNullOrEmpty(computedClientHash))
            {
                // The update request is built from the same model that was just hashed.
                var response = await this.ermClient.UpdateClientAsync(tenantId, ermClientId, clientModelFromContact.ToUpdateRequest(), cancellationToken).ConfigureAwait(false);
                // The stored hash comes from the server's response, not the sent model, so any
                // value the server normalises is reflected in it. A null response, or a null
                // conversion, leaves ClientHash null.
                syncContext.ClientHash = response?.ToClientModel()?.ComputeHash();
            }
        }

        /// <summary>
        /// Sends a sub-type change when the sub-type key derived from the company's legal data
        /// differs from the stored SubTypeId.
        /// </summary>
        internal async Task UpdateErmClientSubTypeAsync(Guid tenantId, Guid ermClientId, SfaFolderSyncContext syncContext, ICompanyRole company, CancellationToken cancellationToken)
        {
            // Picks a key in three cases. A LegalPerson equal to the literal "Personne physique"
            // gets the first fixed key. Otherwise, a non-empty LegalForm found in
            // SubtypeMapper.TranslationKeys gets the mapped key. Every other case, including a
            // null CompanyPerson, gets the second fixed key.
            string GetSubTypeTranslationKey()
            {
                // The string comparisons here are exact and ordinal, so any difference in case or
                // spacing falls through to the LegalForm check.
                return company.CompanyPerson?.LegalPerson == "Personne physique"
                    ? "e09ab723-0ffc-a307-6695-98dd23c694cc"
                    : !string.IsNullOrEmpty(company.CompanyPerson?.LegalForm)
                        ? SubtypeMapper.TranslationKeys.TryGetValue(company.CompanyPerson?.LegalForm, out var translationKey)
                            ? translationKey
                            : "b63bc1f8-e201-3b11-166e-f926763585b4"
                        : "b63bc1f8-e201-3b11-166e-f926763585b4";
            }

            // The key is a string and must parse as a Guid before it can be compared with the
            // stored Guid. If parsing fails, nothing is sent and the context is unchanged.
            var subTypeId = GetSubTypeTranslationKey();
            if (Guid.TryParse(subTypeId, out var subTypeGuid))
            {
                // check sub type has changed
                if (syncContext.SubTypeId != subTypeGuid)
                {
                    // The sub-type is sent as a linked model carrying only the Guid in string
                    // form.
                    var request = new ChangeClientSubTypeRequest
                    {
                        SubType = new LinkedModel
                        {
                            Id = subTypeGuid.ToString()
                        }
                    };
                    await this.ermClient.ChangeClientSubTypeAsync(tenantId, ermClientId, request, cancellationToken).ConfigureAwait(false);
                    // The stored id is updated only after the ERM call returns, so a failing call
                    // leaves the old value and the change is retried on the next run.
                    syncContext.SubTypeId = subTypeGuid;
                }
            }
        }

        /// <summary>
        /// Sends the company's APE value as the client's single industry code when it differs from
        /// the stored IndustryCode.
        /// </summary>
        internal async Task UpdateErmClientIndustryCodeAsync(Guid tenantId, Guid ermClientId, SfaFolderSyncContext syncContext, ICompanyRole company, CancellationToken cancellationToken)
        {
            // A null or empty APE sends nothing and keeps the stored IndustryCode as it was;
            // clearing the code in the company does not clear it in ERM.
            if (!string.IsNullOrEmpty(company.CompanyPerson?.Ape))
            {
                // check ape has changed
                if (syncContext.IndustryCode != company.CompanyPerson?.Ape)
                {
                    // The request always holds a one-item list, so it carries only this one code.
                    var request = new ChangeClientIndustryCodeRequest
                    {
                        IndustryCodes = new List<IndustryCodeModel>
                        {
                            new IndustryCodeModel
                            {
                                IndustryCode = company.CompanyPerson?.Ape
                            }
                        }
                    };
                    await this.ermClient.ChangeClientIndustryCodeAsync(tenantId, ermClientId, request, cancellationToken).ConfigureAwait(false);
                    // Recorded only after the call succeeds; the comparison above is an exact
                    // string match.
                    syncContext.IndustryCode = company.CompanyPerson?.Ape;
                }
            }
        }

        /// <summary>
        /// Syncs the main client address with a create, update or delete decided by the stored
        /// AddressId and the hash of the address model built from the company and the locale
        /// lookups. The sync methods below this one repeat the same three-way logic for their own
        /// entry.
        /// </summary>
        internal async Task UpdateErmClientAddressAsync(Guid tenantId, Guid ermClientId, SfaFolderSyncContext syncContext, ICompanyRole company, MigrationLookups migrationLookups, CancellationToken cancellationToken)
        {
            // A null model means the company has no address for this part, and that drives the
            // delete branch below.
            var addressModel = company.ToAddressModel(migrationLookups);

            // The stored ERM id is copied onto the model before hashing, so the new hash matches
            // the form of the stored one, which was computed after the id was assigned on create.
            if (addressModel != null && syncContext.AddressId != null)
            {
                addressModel.Id = syncContext.AddressId.Value;
            }

            // The hash is null when there is no model. Equal hashes, including both null, skip
            // every remote call.
            var computedAddressHash = addressModel?.ComputeHash();
            if (syncContext.AddressHash != computedAddressHash)
            {
                // Update branch: an entry exists and both hashes are non-empty. If an entry exists
                // but the stored hash is empty while a model is present, no branch matches and
                // nothing is sent.
                if (syncContext.AddressId != null && syncContext.AddressHash != computedAddressHash && !string.IsNullOrEmpty(syncContext.AddressHash) && !string.IsNullOrEmpty(computedAddressHash))
                {
                    var response = await this.ermClient.UpdateClientAddressAsync(tenantId, ermClientId, syncContext.AddressId.Value, addressModel.ToUpdateRequest(), cancellationToken).ConfigureAwait(false);
                    // As in the client update, the response is hashed. A null response stores a
                    // null hash, so the next run sees a difference again.
                    syncContext.AddressHash = response?.ComputeHash();
                }
                else if (syncContext.AddressId == null && !string.IsNullOrEmpty(computedAddressHash) && addressModel != null)
                {
                    // Create branch: no stored entry and a model to send. The returned id is kept
                    // in the context and set on the model before hashing, so the next run's model,
                    // which also gets this id, hashes to the same value when nothing changed.
                    var addressId = await this.ermClient.CreateClientAddressAsync(tenantId, ermClientId, addressModel.ToCreateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.AddressId = addressId;
                    addressModel.Id = addressId;
                    syncContext.AddressHash = addressModel.ComputeHash();
                }
                else if (syncContext.AddressId != null && string.IsNullOrEmpty(computedAddressHash) && addressModel == null)
                {
                    // Delete branch: the company no longer yields a model. Both the id and the
                    // hash are cleared, so a later address would go through the create branch
                    // again.
                    await this.ermClient.DeleteClientAddressAsync(tenantId, ermClientId, syncContext.AddressId.Value, cancellationToken).ConfigureAwait(false);
                    syncContext.AddressId = null;
                    syncContext.AddressHash = null;
                }
            }
        }

        /// <summary>
        /// Same create, update or delete logic as the main address, applied to the client's email
        /// entry using EmailId and EmailHash.
        /// </summary>
        internal async Task UpdateErmClientEmailAsync(Guid tenantId, Guid ermClientId, SfaFolderSyncContext syncContext, ICompanyRole company, MigrationLookups migrationLookups, CancellationToken cancellationToken)
        {
            // The email model is built from the company alone; the lookups are not passed to it.
            var emailModel = company.ToEmailAddressModel();

            if (emailModel != null && syncContext.EmailId != null)
            {
                emailModel.Id = syncContext.EmailId.Value;
            }

            var computedAddressHash = emailModel?.ComputeHash();
            if (syncContext.EmailHash != computedAddressHash)
            {
                // A stored EmailId with an empty EmailHash while a model exists matches no branch
                // and sends nothing.
                if (syncContext.EmailId != null && syncContext.EmailHash != computedAddressHash && !string.IsNullOrEmpty(syncContext.EmailHash) && !string.IsNullOrEmpty(computedAddressHash))
                {
                    var response = await this.ermClient.UpdateClientEmailAsync(tenantId, ermClientId, syncContext.EmailId.Value, emailModel.ToUpdateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.EmailHash = response?.ComputeHash();
                }
                else if (syncContext.EmailId == null && !string.IsNullOrEmpty(computedAddressHash) && emailModel != null)
                {
                    // The new id is stored before the hash is computed, so the stored hash covers
                    // the model with its ERM id set.
                    var emailId = await this.ermClient.CreateClientEmailAsync(tenantId, ermClientId, emailModel.ToCreateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.EmailId = emailId;
                    emailModel.Id = emailId;
                    syncContext.EmailHash = emailModel.ComputeHash();
                }
                else if (syncContext.EmailId != null && string.IsNullOrEmpty(computedAddressHash) && emailModel == null)
                {
                    // Deleting clears both context fields so that a later email is created fresh.
                    await this.ermClient.DeleteClientEmailAsync(tenantId, ermClientId, syncContext.EmailId.Value, cancellationToken).ConfigureAwait(false);
                    syncContext.EmailId = null;
                    syncContext.EmailHash = null;
                }
            }
        }

        /// <summary>
        /// Syncs the client's main phone number with the same three-way logic, tracked by
        /// PhoneNumberId and PhoneNumberHash.
        /// </summary>
        internal async Task UpdateErmClientPhoneNumberAsync(Guid tenantId, Guid ermClientId, SfaFolderSyncContext syncContext, ICompanyRole company, MigrationLookups migrationLookups, CancellationToken cancellationToken)
        {
            // Conversion takes only the company; the lookups parameter is not used here.
            var phoneNumberModel = company.ToPhoneNumberModel();

            if (phoneNumberModel != null && syncContext.PhoneNumberId != null)
            {
                phoneNumberModel.Id = syncContext.PhoneNumberId.Value;
            }

            var computedAddressHash = phoneNumberModel?.ComputeHash();
            if (syncContext.PhoneNumberHash != computedAddressHash)
            {
                if (syncContext.PhoneNumberId != null && syncContext.PhoneNumberHash != computedAddressHash && !string.IsNullOrEmpty(syncContext.PhoneNumberHash) && !string.IsNullOrEmpty(computedAddressHash))
                {
                    var response = await this.ermClient.UpdateClientPhoneNumberAsync(tenantId, ermClientId, syncContext.PhoneNumberId.Value, phoneNumberModel.ToUpdateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.PhoneNumberHash = response?.ComputeHash();
                }
                else if (syncContext.PhoneNumberId == null && !string.IsNullOrEmpty(computedAddressHash) && phoneNumberModel != null)
                {
                    // Created through the generic phone number endpoint; the cell and work numbers
                    // use it too and are told apart only by their context fields.
                    var phoneNumberId = await this.ermClient.CreateClientPhoneNumberAsync(tenantId, ermClientId, phoneNumberModel.ToCreateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.PhoneNumberId = phoneNumberId;
                    phoneNumberModel.Id = phoneNumberId;
                    syncContext.PhoneNumberHash = phoneNumberModel.ComputeHash();
                }
                else if (syncContext.PhoneNumberId != null && string.IsNullOrEmpty(computedAddressHash) && phoneNumberModel == null)
                {
                    await this.ermClient.DeleteClientPhoneNumberAsync(tenantId, ermClientId, syncContext.PhoneNumberId.Value, cancellationToken).ConfigureAwait(false);
                    syncContext.PhoneNumberId = null;
                    syncContext.PhoneNumberHash = null;
                }
            }
        }

        /// <summary>
        /// Syncs the cell phone number as its own ERM phone number entry, tracked separately by
        /// CellPhoneNumberId and CellPhoneNumberHash.
        /// </summary>
        internal async Task UpdateErmClientCellPhoneNumberAsync(Guid tenantId, Guid ermClientId, SfaFolderSyncContext syncContext, ICompanyRole company, MigrationLookups migrationLookups, CancellationToken cancellationToken)
        {
            var cellPhoneNumberModel = company.ToCellPhoneNumberModel();

            if (cellPhoneNumberModel != null && syncContext.CellPhoneNumberId != null)
            {
                cellPhoneNumberModel.Id = syncContext.CellPhoneNumberId.Value;
            }

            var computedAddressHash = cellPhoneNumberModel?.ComputeHash();
            if (syncContext.CellPhoneNumberHash != computedAddressHash)
            {
                if (syncContext.CellPhoneNumberId != null && syncContext.CellPhoneNumberHash != computedAddressHash && !string.IsNullOrEmpty(syncContext.CellPhoneNumberHash) && !string.IsNullOrEmpty(computedAddressHash))
                {
                    // Uses the same phone number update endpoint as the main number, addressed by
                    // the cell number's own stored id.
                    var response = await this.ermClient.UpdateClientPhoneNumberAsync(tenantId, ermClientId, syncContext.CellPhoneNumberId.Value, cellPhoneNumberModel.ToUpdateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.CellPhoneNumberHash = response?.ComputeHash();
                }
                else if (syncContext.CellPhoneNumberId == null && !string.IsNullOrEmpty(computedAddressHash) && cellPhoneNumberModel != null)
                {
                    // The returned id goes only into the cell phone fields, so a company with both
                    // numbers gets two separate ERM phone entries.
                    var cellPhoneNumberId = await this.ermClient.CreateClientPhoneNumberAsync(tenantId, ermClientId, cellPhoneNumberModel.ToCreateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.CellPhoneNumberId = cellPhoneNumberId;
                    cellPhoneNumberModel.Id = cellPhoneNumberId;
                    syncContext.CellPhoneNumberHash = cellPhoneNumberModel.ComputeHash();
                }
                else if (syncContext.CellPhoneNumberId != null && string.IsNullOrEmpty(computedAddressHash) && cellPhoneNumberModel == null)
                {
                    await this.ermClient.DeleteClientPhoneNumberAsync(tenantId, ermClientId, syncContext.CellPhoneNumberId.Value, cancellationToken).ConfigureAwait(false);
                    syncContext.CellPhoneNumberId = null;
                    syncContext.CellPhoneNumberHash = null;
                }
            }
        }

        /// <summary>
        /// Syncs the work phone number as a third, separately tracked phone number entry, using
        /// WorkPhoneNumberId and WorkPhoneNumberHash.
        /// </summary>
        internal async Task UpdateErmClientWorkPhoneNumberAsync(Guid tenantId, Guid ermClientId, SfaFolderSyncContext syncContext, ICompanyRole company, MigrationLookups migrationLookups, CancellationToken cancellationToken)
        {
            var workPhoneNumberModel = company.ToWorkPhoneNumberModel();

            if (workPhoneNumberModel != null && syncContext.WorkPhoneNumberId != null)
            {
                workPhoneNumberModel.Id = syncContext.WorkPhoneNumberId.Value;
            }

            var computedAddressHash = workPhoneNumberModel?.ComputeHash();
            if (syncContext.WorkPhoneNumberHash != computedAddressHash)
            {
                if (syncContext.WorkPhoneNumberId != null && syncContext.WorkPhoneNumberHash != computedAddressHash && !string.IsNullOrEmpty(syncContext.WorkPhoneNumberHash) && !string.IsNullOrEmpty(computedAddressHash))
                {
                    var response = await this.ermClient.UpdateClientPhoneNumberAsync(tenantId, ermClientId, syncContext.WorkPhoneNumberId.Value, workPhoneNumberModel.ToUpdateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.WorkPhoneNumberHash = response?.ComputeHash();
                }
                else if (syncContext.WorkPhoneNumberId == null && !string.IsNullOrEmpty(computedAddressHash) && workPhoneNumberModel != null)
                {
                    // Same creation path as the other phone numbers; the context fields alone keep
                    // it apart from them.
                    var workPhoneNumberId = await this.ermClient.CreateClientPhoneNumberAsync(tenantId, ermClientId, workPhoneNumberModel.ToCreateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.WorkPhoneNumberId = workPhoneNumberId;
                    workPhoneNumberModel.Id = workPhoneNumberId;
                    syncContext.WorkPhoneNumberHash = workPhoneNumberModel.ComputeHash();
                }
                else if (syncContext.WorkPhoneNumberId != null && string.IsNullOrEmpty(computedAddressHash) && workPhoneNumberModel == null)
                {
                    await this.ermClient.DeleteClientPhoneNumberAsync(tenantId, ermClientId, syncContext.WorkPhoneNumberId.Value, cancellationToken).ConfigureAwait(false);
                    syncContext.WorkPhoneNumberId = null;
                    syncContext.WorkPhoneNumberHash = null;
                }
            }
        }

        /// <summary>
        /// Syncs the SIRET registration number entry with the same create, update or delete logic,
        /// through the registration number endpoints. The lookups are not needed, so none are
        /// taken.
        /// </summary>
        internal async Task UpdateErmClientSiretRegistrationNumberAsync(Guid tenantId, Guid ermClientId, SfaFolderSyncContext syncContext, ICompanyRole company, CancellationToken cancellationToken)
        {
            var siretRegistrationNumberModel = company.ToSiretRegistrationNumberModel();

            if (siretRegistrationNumberModel != null && syncContext.SiretRegistrationNumberId != null)
            {
                siretRegistrationNumberModel.Id = syncContext.SiretRegistrationNumberId.Value;
            }

            var computedAddressHash = siretRegistrationNumberModel?.ComputeHash();
            if (syncContext.SiretRegistrationNumberHash != computedAddressHash)
            {
                if (syncContext.SiretRegistrationNumberId != null && syncContext.SiretRegistrationNumberHash != computedAddressHash && !string.IsNullOrEmpty(syncContext.SiretRegistrationNumberHash) && !string.IsNullOrEmpty(computedAddressHash))
                {
                    // Updated by the stored SIRET entry id; the RCS number goes through this same
                    // endpoint with its own id.
                    var response = await this.ermClient.UpdateClientRegistrationNumberAsync(tenantId, ermClientId, syncContext.SiretRegistrationNumberId.Value, siretRegistrationNumberModel.ToUpdateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.SiretRegistrationNumberHash = response?.ComputeHash();
                }
                else if (syncContext.SiretRegistrationNumberId == null && !string.IsNullOrEmpty(computedAddressHash) && siretRegistrationNumberModel != null)
                {
                    // The returned id is written to both the context and the model before hashing,
                    // so the stored hash matches later runs that copy the id back onto the model.
                    var siretRegistrationNumberId = await this.ermClient.CreateClientRegistrationNumberAsync(tenantId, ermClientId, siretRegistrationNumberModel.ToCreateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.SiretRegistrationNumberId = siretRegistrationNumberId;
                    siretRegistrationNumberModel.Id = siretRegistrationNumberId;
                    syncContext.SiretRegistrationNumberHash = siretRegistrationNumberModel.ComputeHash();
                }
                else if (syncContext.SiretRegistrationNumberId != null && string.IsNullOrEmpty(computedAddressHash) && siretRegistrationNumberModel == null)
                {
                    await this.ermClient.DeleteClientRegistrationNumberAsync(tenantId, ermClientId, syncContext.SiretRegistrationNumberId.Value, cancellationToken).ConfigureAwait(false);
                    syncContext.SiretRegistrationNumberId = null;
                    syncContext.SiretRegistrationNumberHash = null;
                }
            }
        }

        /// <summary>
        /// Syncs the RCS registration number as a second registration number entry, tracked by
        /// RcsRegistrationNumberId and RcsRegistrationNumberHash.
        /// </summary>
        internal async Task UpdateErmClientRcsRegistrationNumberAsync(Guid tenantId, Guid ermClientId, SfaFolderSyncContext syncContext, ICompanyRole company, CancellationToken cancellationToken)
        {
            var rcsRegistrationNumberModel = company.ToRcsRegistrationNumberModel();

            if (rcsRegistrationNumberModel != null && syncContext.RcsRegistrationNumberId != null)
            {
                rcsRegistrationNumberModel.Id = syncContext.RcsRegistrationNumberId.Value;
            }

            var computedAddressHash = rcsRegistrationNumberModel?.ComputeHash();
            if (syncContext.RcsRegistrationNumberHash != computedAddressHash)
            {
                if (syncContext.RcsRegistrationNumberId != null && syncContext.RcsRegistrationNumberHash != computedAddressHash && !string.IsNullOrEmpty(syncContext.RcsRegistrationNumberHash) && !string.IsNullOrEmpty(computedAddressHash))
                {
                    var response = await this.ermClient.UpdateClientRegistrationNumberAsync(tenantId, ermClientId, syncContext.RcsRegistrationNumberId.Value, rcsRegistrationNumberModel.ToUpdateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.RcsRegistrationNumberHash = response?.ComputeHash();
                }
                else if (syncContext.RcsRegistrationNumberId == null && !string.IsNullOrEmpty(computedAddressHash) && rcsRegistrationNumberModel != null)
                {
                    // Creates a separate ERM registration number entry, distinct from any SIRET
                    // entry made earlier in the same run.
                    var rcsRegistrationNumberId = await this.ermClient.CreateClientRegistrationNumberAsync(tenantId, ermClientId, rcsRegistrationNumberModel.ToCreateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.RcsRegistrationNumberId = rcsRegistrationNumberId;
                    rcsRegistrationNumberModel.Id = rcsRegistrationNumberId;
                    syncContext.RcsRegistrationNumberHash = rcsRegistrationNumberModel.ComputeHash();
                }
                else if (syncContext.RcsRegistrationNumberId != null && string.IsNullOrEmpty(computedAddressHash) && rcsRegistrationNumberModel == null)
                {
                    await this.ermClient.DeleteClientRegistrationNumberAsync(tenantId, ermClientId, syncContext.RcsRegistrationNumberId.Value, cancellationToken).ConfigureAwait(false);
                    syncContext.RcsRegistrationNumberId = null;
                    syncContext.RcsRegistrationNumberHash = null;
                }
            }
        }

        /// <summary>
        /// Syncs the trading address as its own ERM address entry, using the locale lookups and the
        /// TradingAddressId and TradingAddressHash pair.
        /// </summary>
        internal async Task UpdateErmClientTradingAddressAsync(Guid tenantId, Guid ermClientId, SfaFolderSyncContext syncContext, ICompanyRole company, MigrationLookups migrationLookups, CancellationToken cancellationToken)
        {
            // Built with the shared lookups, so the lookups must already be loaded when this runs.
            var tradingAddressModel = company.ToTradingAddressModel(migrationLookups);

            if (tradingAddressModel != null && syncContext.TradingAddressId != null)
            {
                tradingAddressModel.Id = syncContext.TradingAddressId.Value;
            }

            var computedAddressHash = tradingAddressModel?.ComputeHash();
            if (syncContext.TradingAddressHash != computedAddressHash)
            {
                if (syncContext.TradingAddressId != null && syncContext.TradingAddressHash != computedAddressHash && !string.IsNullOrEmpty(syncContext.TradingAddressHash) && !string.IsNullOrEmpty(computedAddressHash))
                {
                    var response = await this.ermClient.UpdateClientAddressAsync(tenantId, ermClientId, syncContext.TradingAddressId.Value, tradingAddressModel.ToUpdateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.TradingAddressHash = response?.ComputeHash();
                }
                else if (syncContext.TradingAddressId == null && !string.IsNullOrEmpty(computedAddressHash) && tradingAddressModel != null)
                {
                    var tradingAddressId = await this.ermClient.CreateClientAddressAsync(tenantId, ermClientId, tradingAddressModel.ToCreateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.TradingAddressId = tradingAddressId;
                    tradingAddressModel.Id = tradingAddressId;
                    syncContext.TradingAddressHash = tradingAddressModel.ComputeHash();
                }
                else if (syncContext.TradingAddressId != null && string.IsNullOrEmpty(computedAddressHash) && tradingAddressModel == null)
                {
                    await this.ermClient.DeleteClientAddressAsync(tenantId, ermClientId, syncContext.TradingAddressId.Value, cancellationToken).ConfigureAwait(false);
                    syncContext.TradingAddressId = null;
                    syncContext.TradingAddressHash = null;
                }
            }
        }

        /// <summary>
        /// Syncs the billing address as another ERM address entry, with the same logic and its own
        /// BillingAddressId and BillingAddressHash.
        /// </summary>
        internal async Task UpdateErmClientBillingAddressAsync(Guid tenantId, Guid ermClientId, SfaFolderSyncContext syncContext, ICompanyRole company, MigrationLookups migrationLookups, CancellationToken cancellationToken)
        {
            var billingAddressModel = company.ToBillingAddressModel(migrationLookups);

            if (billingAddressModel != null && syncContext.BillingAddressId != null)
            {
                billingAddressModel.Id = syncContext.BillingAddressId.Value;
            }

            var computedAddressHash = billingAddressModel?.ComputeHash();
            if (syncContext.BillingAddressHash != computedAddressHash)
            {
                if (syncContext.BillingAddressId != null && syncContext.BillingAddressHash != computedAddressHash && !string.IsNullOrEmpty(syncContext.BillingAddressHash) && !string.IsNullOrEmpty(computedAddressHash))
                {
                    var response = await this.ermClient.UpdateClientAddressAsync(tenantId, ermClientId, syncContext.BillingAddressId.Value, billingAddressModel.ToUpdateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.BillingAddressHash = response?.ComputeHash();
                }
                else if (syncContext.BillingAddressId == null && !string.IsNullOrEmpty(computedAddressHash) && billingAddressModel != null)
                {
                    var billingAddressId = await this.ermClient.CreateClientAddressAsync(tenantId, ermClientId, billingAddressModel.ToCreateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.BillingAddressId = billingAddressId;
                    billingAddressModel.Id = billingAddressId;
                    syncContext.BillingAddressHash = billingAddressModel.ComputeHash();
                }
                else if (syncContext.BillingAddressId != null && string.IsNullOrEmpty(computedAddressHash) && billingAddressModel == null)
                {
                    await this.ermClient.DeleteClientAddressAsync(tenantId, ermClientId, syncContext.BillingAddressId.Value, cancellationToken).ConfigureAwait(false);
                    syncContext.BillingAddressId = null;
                    syncContext.BillingAddressHash = null;
                }
            }
        }

        /// <summary>
        /// Syncs the registered office address as another ERM address entry. Its model comes from
        /// ToRegisteredAddressModel and is tracked by the RegisteredOfficeAddress fields.
        /// </summary>
        internal async Task UpdateErmClientRegisteredAddressAsync(Guid tenantId, Guid ermClientId, SfaFolderSyncContext syncContext, ICompanyRole company, MigrationLookups migrationLookups, CancellationToken cancellationToken)
        {
            var registeredAddressModel = company.ToRegisteredAddressModel(migrationLookups);

            if (registeredAddressModel != null && syncContext.RegisteredOfficeAddressId != null)
            {
                // The context field names differ from the model name here, but they refer to the
                // same entry.
                registeredAddressModel.Id = syncContext.RegisteredOfficeAddressId.Value;
            }

            var computedAddressHash = registeredAddressModel?.ComputeHash();
            if (syncContext.RegisteredOfficeAddressHash != computedAddressHash)
            {
                if (syncContext.RegisteredOfficeAddressId != null && syncContext.RegisteredOfficeAddressHash != computedAddressHash && !string.IsNullOrEmpty(syncContext.RegisteredOfficeAddressHash) && !string.IsNullOrEmpty(computedAddressHash))
                {
                    var response = await this.ermClient.UpdateClientAddressAsync(tenantId, ermClientId, syncContext.RegisteredOfficeAddressId.Value, registeredAddressModel.ToUpdateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.RegisteredOfficeAddressHash = response?.ComputeHash();
                }
                else if (syncContext.RegisteredOfficeAddressId == null && !string.IsNullOrEmpty(computedAddressHash) && registeredAddressModel != null)
                {
                    var registeredOfficeAddressId = await this.ermClient.CreateClientAddressAsync(tenantId, ermClientId, registeredAddressModel.ToCreateRequest(), cancellationToken).ConfigureAwait(false);
                    syncContext.RegisteredOfficeAddressId = registeredOfficeAddressId;
                    registeredAddressModel.Id = registeredOfficeAddressId;
                    syncContext.RegisteredOfficeAddressHash = registeredAddressModel.ComputeHash();
                }
                else if (syncContext.RegisteredOfficeAddressId != null && string.IsNullOrEmpty(computedAddressHash) && registeredAddressModel == null)
                {
                    await this.ermClient.DeleteClientAddressAsync(tenantId, ermClientId, syncContext.RegisteredOfficeAddressId.Value, cancellationToken).ConfigureAwait(false);
                    syncContext.RegisteredOfficeAddressId = null;
                    syncContext.RegisteredOfficeAddressHash = null;
                }
            }
        }

        /// <summary>
        /// Loads every address locale for the tenant and indexes them by Name so address models can
        /// be built from them.
        /// </summary>
        internal async Task<MigrationLookups> GetMigrationLookups(Guid tenantId, CancellationToken cancellationToken)
        {
            // ToDictionary throws an ArgumentException if two locales share a Name, which stops
            // the whole sync before any update is sent.
            var result = new MigrationLookups
            {
                AddressLocales = (await GetAllAddressLocalesAsync())
                .ToDictionary(x => x.Name, x => x),
            };

            return result;

            // Local paging helper that gathers every page of locales into one array.
            async Task<AddressLocale[]> GetAllAddressLocalesAsync()
            {
                var addressLocales = new List<AddressLocale>();
                // Page indexes start at 1, and the stop check below compares them with TotalPages.
                var index = 1;
                var pagedResult = default(CalneLia.BusinessCloud.Common.Result.IPagedResult<AddressLocale>);
                do
                {
                    // Pages are requested 25 at a time. For example, with 60 locales and 3 pages
                    // reported, pages 1, 2 and 3 are fetched. The loop stops when the returned
                    // PageIndex of 3 is no longer below TotalPages.
                    pagedResult = await this.ermClient.GetAddressLocalesAsync(tenantId, cancellationToken, null, null, index, 25);
                    // At least one page is always requested, even when the tenant has no locales,
                    // because the loop checks its condition only after each fetch.
                    addressLocales.AddRange(pagedResult.Items);
                    index++;
                } while (pagedResult.PageIndex < pagedResult.TotalPages);

                // Pages are appended in the order they are fetched; order does not matter once the
                // names are placed in the dictionary.
                return addressLocales.ToArray();
            }
        }
    }
}
