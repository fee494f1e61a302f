/*
 * Handles an incoming trading-account event against the accounting period held in the injector
 * context. Only the add path does real work: PreProcessAdd checks that the period is writable and
 * the short name usable, then either refreshes an account already found under that short name or
 * creates a new one, optionally attached to a collective account. Every outcome of that path,
 * including any exception, is returned as a success or failure result instead of escaping. Process
 * does nothing, and the delete and update paths throw.
 */
using CalneLia.Core;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.TradingAccount;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.Injector;
using CalneLia.Core.Services.Accounting;
using CalneLia.Exceptions;
using CalneLia.SharedAccounting.Model;
using System;
using System.Text.RegularExpressions;

namespace CalneLia.SharedAccounting.Model
{
    public class TradingAccountUpdateEvent : AbstractUpdateEvent<TradingAccount>
    {
        protected override AbstractEventExecuteResult PreProcessAdd(IAccountingInjectorContext context)
        {
            // The period is the context root; every lookup and account creation below goes through
            // it.
            IAccountingPeriod currentAccountingPeriod = context.Root;
            string shortName = Payload.ShortName;
            string name = Payload.Name;
            IAccountingAccount foundAccount;

            AbstractEventExecuteResult eventExecuteResult;

            // Any exception raised in this block, whether a business rule or not, is caught at the
            // end and returned as a failure result with action Add, so the caller never sees the
            // throw.
            try
            {
                //if we can't add a trading account, we return an error
                if (currentAccountingPeriod.IsReadOnly)
                    throw new AccountingBusinessRuleException(AccountingBusinessError.ClosedEntries, currentAccountingPeriod.EndDate.Year.ToString());
                // Read-only is tested first, so a period that is both read-only and locked reports
                // ClosedEntries; both errors carry the year of the period's EndDate as text.
                if (currentAccountingPeriod.IsLocked)
                    throw new AccountingBusinessRuleException(AccountingBusinessError.ClosedGroup, currentAccountingPeriod.EndDate.Year.ToString());

                if (string.IsNullOrEmpty(shortName))
                    throw new AccountingBusinessRuleException(AccountingBusinessError.AccountNotIdentified, Payload.Uuid.ToString(), shortName, name);

                //if there is already an existing trading account with the same name, we just add some properties if applicable
                foundAccount = currentAccountingPeriod.FindAccount(shortName, true);

                // A match returns an Update success right away, skipping the length, collective
                // and alphanumeric checks below, so an existing account is refreshed even if its
                // code would now fail them.
                if (foundAccount != null)
                {
                    SetOtherProperties(foundAccount);
                    eventExecuteResult = BuildEventSuccessResult(UpdateAction.Update);
                    return eventExecuteResult;
                }

                //   Compte.ShortName surtaillé.
                if (shortName.Length > currentAccountingPeriod.GetAccountCodeLength())
                    throw new AccountingBusinessRuleException(AccountingBusinessError.AccountCodeTooLong, shortName, name);

                // Stays null when accounts are not linked to collectives, and the SetCollective
                // call near the end is then skipped.
                IAccountingAccount collectiveAccount = null;
                if (context.ThirdPartyAccountLinkedToCollectiveAccount)
                {
                    var collectiveReference = Payload.SubsidiaryCollectiveAccountReference;
                    // The collective reference comes from the payload and is looked up the same
                    // way as the short name.
                    collectiveAccount = currentAccountingPeriod.FindAccount(collectiveReference, true);
                    if (collectiveAccount == null)
                    {
                        throw new AccountingBusinessRuleException(AccountingBusinessError.AttachedCollectiveNotFound, shortName, collectiveReference);
                    }
                    // A plain account found under the reference is converted, and the returned
                    // object replaces the found one so that its Code is what gets linked later.
                    if(!collectiveAccount.IsCollective) { 
                        collectiveAccount = collectiveAccount.BecomeCollective();
                    }
                    
                }

                //   Compte.ShortName alphanumérique et renseignement autorisé.
                var regex = new Regex(@"^[0-9]+$");
                // Example: "411ABC" is rejected unless the period allows alphanumeric creation,
                // while "411000" passes either way. This runs after the collective step, so a
                // rejected short name can still leave the referenced account converted to
                // collective.
                if (!currentAccountingPeriod.GetAlphanumericAccountCreation() && !regex.IsMatch(shortName))
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.AlphanumericNotAuthorized, shortName);
                }

                // Création du compte
                IAccountingAccount createdAccount = currentAccountingPeriod.CreateAccount(shortName, name, Payload.Uuid, context.WithAccountCreation);
                // A null from CreateAccount is treated as a business failure rather than being
                // dereferenced below.
                if (createdAccount == null)
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.AccountNotCreated, shortName, name);
                }

                // The payload properties are applied before the collective link is set.
                SetOtherProperties(createdAccount);
                // Whenever the flag is set here, collectiveAccount is non-null, because a missing
                // collective already threw above.
                if(context.ThirdPartyAccountLinkedToCollectiveAccount && collectiveAccount != null)
                {
                    createdAccount.SetCollective(collectiveAccount.Code);
                }

                eventExecuteResult = BuildEventSuccessResult(UpdateAction.Add);
            }
            catch (Exception ex)
            {
                // A non-business exception maps to the UNKNOWN error in BuildEventFailureResult.
                eventExecuteResult = BuildEventFailureResult(ex, UpdateAction.Add);
            }

            return eventExecuteResult;
        }

        protected override AbstractEventExecuteResult PreProcessDelete(IAccountingInjectorContext context)
        {
            // This throw is outside any try, so unlike the add path it propagates to the caller.
            throw new NotImplementedException("Delete action is not applicable for TradingAccountUpdateEvent");
        }

        protected override AbstractEventExecuteResult PreProcessUpdate(IAccountingInjectorContext context)
        {
            throw new NotImplementedException("Update action is not applicable for TradingAccountUpdateEvent");
        }

        /// <summary>
        /// Trading accounts only go through PreProcessAdd; nothing is left to apply here.
        /// </summary>
        public override void Process(IAccountingInjectorContext context)
        {
            //do nothing for trading accounts, since it cannot be updated or deleted...
            return;
        }

        /// <summary>
        /// The error code is taken from the exception when it is an AccountingBusinessRuleException
        /// and is UNKNOWN otherwise; the message and the exception itself are kept in the result.
        /// </summary>
        private FailureTradingAccountEvent BuildEventFailureResult(Exception cause, UpdateAction action)
        {
            AccountingBusinessError accountingError = AccountingBusinessError.UNKNOWN;
            AccountingBusinessRuleException accountingBusinessRuleException = cause as AccountingBusinessRuleException;
            if (accountingBusinessRuleException != null)
            {
                accountingError = accountingBusinessRuleException.Error;
            }

            return new FailureTradingAccountEvent(cause.Message, action, Payload, accountingError, cause);
        }

        private SuccessTradingAccountEvent BuildEventSuccessResult(UpdateAction action)
        {
            // The result carries a fixed "OK" message together with the payload and the action.
            return new SuccessTradingAccountEvent("OK", action, Payload);
        }

        /// <summary>
        /// Used for both new and existing accounts, so only supplied values overwrite anything.
        /// </summary>
        private void SetOtherProperties(IAccountingAccount createdAccount)
        {
            // LettrableAccount is three-valued: 0 clears the flag, 1 sets it, and any other value
            // leaves the account's current flag untouched.
            if (Payload.LettrableAccount == 0 || Payload.LettrableAccount == 1)
                createdAccount.Lettrable = (Payload.LettrableAccount == 1);
            // Each text field is copied only when non-empty, so a null or empty payload value
            // never erases what an existing account already holds; Name goes to the libelle and
            // NameDas to the last name.
            if (!string.IsNullOrEmpty(Payload.Name))
                createdAccount.SetLibelle(Payload.Name);
            if (!string.IsNullOrEmpty(Payload.NameDas))
                createdAccount.SetLastName(Payload.NameDas);
            if (!string.IsNullOrEmpty(Payload.FirstName))
                createdAccount.SetFirstName(Payload.FirstName);
            if (!string.IsNullOrEmpty(Payload.CompanyName))
                createdAccount.SetCompanyName(Payload.CompanyName);
            if (!string.IsNullOrEmpty(Payload.AdressLine1))
                createdAccount.SetAddress1(Payload.AdressLine1);
            if (!string.IsNullOrEmpty(Payload.AdressLine2))
                createdAccount.SetAddress2(Payload.AdressLine2);
            if (!string.IsNullOrEmpty(Payload.AdressLine3))
                createdAccount.SetAddress3(Payload.AdressLine3);
            if (!string.IsNullOrEmpty(Payload.ZipCode))
                createdAccount.SetZipCode(Payload.ZipCode);
            if (!string.IsNullOrEmpty(Payload.City))
                createdAccount.SetCity(Payload.City);
            if (!string.IsNullOrEmpty(Payload.Email))
                createdAccount.SetEmail(Payload.Email);
            if (!string.IsNullOrEmpty(Payload.Siren))
                createdAccount.SetSiren(Payload.Siren);
            if (!string.IsNullOrEmpty(Payload.Siret))
                createdAccount.SetSiret(Payload.Siret);
        }
    }
}
