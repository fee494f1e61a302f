namespace CalneLia.SharedAccounting.Model
{
    using System;
    using System.Text.RegularExpressions;
    using Newtonsoft.Json;
    using CalneLia.Core.CloudConnector.Model.IntegrationReport;
    using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
    using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Account;
    using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
    using CalneLia.Core.Model.Accounting;
    using CalneLia.Core.Services.Accounting;
    using CalneLia.SharedAccounting.Model;
    using Account = CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting.Account;

    /// <summary>
    /// Represents an update event related to an account in the SharedAccounting service.
    /// Only the Add action is supported; Delete and Update are not applicable.
    /// </summary>
    public class AccountUpdateEvent : AbstractUpdateEvent<Account>
    {
        /// <summary>
        /// Performs no processing for this event type.
        /// </summary>
        /// <param name="context">Injector context containing the information for account creation or update.</param>
        public override void Process(IAccountingInjectorContext context)
        {
        }

        /// <summary>
        /// Pre-processes the account creation event by performing validations (e.g., read-only status, account existence),
        /// and creates a new account if valid.
        /// </summary>
        /// <param name="context">Accounting context for account creation.</param>
        /// <returns>An <see cref="AbstractEventExecuteResult"/> representing the success or failure of the pre-processing.</returns>
        protected override AbstractEventExecuteResult PreProcessAdd(IAccountingInjectorContext context)
        {
            // The short name and name are read once from the payload, and every check and message
            // below uses these values.
            var root = context.Root;
            var newAccountShortName = this.Payload.ShortName;
            var newAccountName = this.Payload.Name;

            // Every validation failure and any exception from FindAccount or CreateAccount is
            // turned into a failure result here, so this method does not throw to the caller for
            // an add event.
            try
            {
                // Check if accounting period is in read-only mode
                if (root.IsReadOnly)
                {
                    // The period's end year is the only message argument, so a period ending in
                    // 2024 is reported as "2024" whatever its start date. The read-only check runs
                    // before the lock check, so a period that is both is reported as read-only.
                    throw new AccountingBusinessRuleException(AccountingBusinessError.AccountingPeriodReadOnly, new[] { root.EndDate.Year.ToString() });
                }

                // Check if accounting period is in locked mode
                if (root.IsLocked)
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.AccountingPeriodLocked, new[] { root.EndDate.Year.ToString() });
                }

                // Check if account short name is empty
                if (String.IsNullOrEmpty(newAccountShortName))
                {
                    // The short name is null or empty at this point, so the message arguments
                    // carry the event Uuid to identify the failing account.
                    throw new AccountingBusinessRuleException(AccountingBusinessError.AccountWSCreationShortNameEmptyIndividual, new[] { this.Payload.Uuid.ToString(), newAccountShortName, newAccountName });
                }

                // Check if an account with this short name already exists
                if (root.FindAccount(newAccountShortName, true) != null)
                {
                    // Account creation failure
                    throw new AccountingBusinessRuleException(AccountingBusinessError.AccountCreationExistAccountShortName, new[] { newAccountShortName, newAccountName });
                }

                // Check if account short name is too long
                if (newAccountShortName.Length > root.GetAccountCodeLength())
                {
                    // Account creation failure
                    throw new AccountingBusinessRuleException(AccountingBusinessError.AccountCreationShortNameTooLong, new[] { newAccountShortName, newAccountName });
                }

                // Check if account short name is not only numeric
                var regex = new Regex(@"^[0-9]+$");
                // The pattern accepts ASCII digits only, with at least one, so "12A" or "١٢٣" are
                // rejected. The length test runs first, so an over-long code fails as too long
                // even when it also holds non-digits.
                if (!regex.IsMatch(newAccountShortName))
                {
                    // Account creation failure
                    throw new AccountingBusinessRuleException(AccountingBusinessError.AccountCreationShortNameOnlyNumeric, new[] { newAccountShortName });
                }

                // Create account
                var createdAccount = root.CreateAccount(newAccountShortName, newAccountName, this.Payload.Uuid, context.WithAccountCreation);

                // A null from CreateAccount is treated as a synchronisation failure and reported
                // through the same catch, with the short name and name as message arguments.
                if (createdAccount == null)
                {
                    // Account creation failure
                    throw new AccountingBusinessRuleException(AccountingBusinessError.AccountSynchro, new[] { newAccountShortName, newAccountName });
                }

                // Return success result
                return this.BuildEventSuccessResult(UpdateAction.Create);
            }
            catch (Exception error)
            {
                // Return failure result with error details
                return this.BuildEventFailureResult(error, UpdateAction.Create);
            }
        }

        /// <summary>
        /// This method is not applicable for <see cref="AccountUpdateEvent"/> and throws a <see cref="NotImplementedException"/>.
        /// </summary>
        /// <param name="context">Accounting context.</param>
        /// <returns>None, as this method throws an exception.</returns>
        /// <exception cref="NotImplementedException">Thrown to indicate that the delete action is not implemented for account.</exception>
        protected override AbstractEventExecuteResult PreProcessDelete(IAccountingInjectorContext context)
        {
            // This throws instead of returning a failure result, so a delete event surfaces as an
            // exception to the caller.
            throw new NotImplementedException("Delete action is not applicable for AccountUpdateEvent");
        }

        /// <summary>
        /// This method is not applicable for <see cref="AccountUpdateEvent"/> and throws a <see cref="NotImplementedException"/>.
        /// </summary>
        /// <param name="context">Accounting context.</param>
        /// <returns>None, as this method throws an exception.</returns>
        /// <exception cref="NotImplementedException">Thrown to indicate that the update action is not implemented for account.</exception>
        protected override AbstractEventExecuteResult PreProcessUpdate(IAccountingInjectorContext context)
        {
            // This throws instead of returning a failure result, so an update event surfaces as an
            // exception to the caller.
            throw new NotImplementedException("Update action is not applicable for AccountUpdateEvent");
        }

        /// <summary>
        /// Builds a failure result for account event, including a message, action, and error details.
        /// </summary>
        /// <param name="cause">The cause of the failure.</param>
        /// <param name="action">The action associated with the event (e.g., create, delete, update).</param>
        /// <returns>A <see cref="FailureAccountEvent"/> result.</returns>
        private FailureAccountEvent BuildEventFailureResult(Exception cause, UpdateAction action)
        {
            // Exceptions that are not business-rule exceptions keep the None code, so consumers
            // can tell unexpected errors from rule violations.
            var errorCode = AccountingBusinessError.None;

            if (cause is AccountingBusinessRuleException accountingException)
            {
                errorCode = accountingException.Error;
            }

            // The original exception is passed on along with its message, so the failure result
            // keeps the full cause.
            return new FailureAccountEvent(cause.Message, action, this.Payload, errorCode, cause);
        }

        /// <summary>
        /// Builds a success result for an account event, including an action and message.
        /// </summary>
        /// <param name="action">The action associated with the event (e.g., create, delete, update).</param>
        /// <returns>A <see cref="SuccessAccountEvent"/> result.</returns>
        private SuccessAccountEvent BuildEventSuccessResult(UpdateAction action)
        {
            // Success always carries the fixed message "OK" with the original payload.
            return new SuccessAccountEvent("OK", action, this.Payload);
        }
    }
}
