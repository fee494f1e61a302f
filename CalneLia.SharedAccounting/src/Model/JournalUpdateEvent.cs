/*
 * Validates a payload that asks to create a journal against the accounting period in the context,
 * and creates the journal during the add pre-processing step. Each rule break is thrown as an
 * AccountingBusinessRuleException and caught at once, becoming a FailureJournalEvent that carries
 * the error code. Passing every check yields a SuccessJournalEvent with message "OK". Delete and
 * update requests throw NotImplementedException instead of returning a result.
 */
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Journal;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Services.Accounting;

namespace CalneLia.SharedAccounting.Model
{
    public class JournalUpdateEvent : AbstractUpdateEvent<AccountingJournal>
    {
        /// <summary>
        /// Left empty because the journal is already created inside PreProcessAdd.
        /// </summary>
        public override void Process(IAccountingInjectorContext context)
        {
        }

        protected override AbstractEventExecuteResult PreProcessAdd(IAccountingInjectorContext context)
        {
            IAccountingPeriod period = context.Root;
            string journalCode = Payload.Code;
            string name = Payload.Name;
            try
            {
                // The period's state is checked before any payload field, so a read-only or locked
                // period reports that error even when the code is also invalid; the year of the
                // period end date is the message argument.
                if (period.IsReadOnly)
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.CannotEditReadOnlyPeriod,
                        period.EndDate.Year.ToString());
                }

                if (period.IsLocked)
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.CannotEditLockedPeriod,
                        period.EndDate.Year.ToString());
                }

                if (string.IsNullOrEmpty(journalCode))
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.IncorrectIDElement,
                        Payload.Uuid.ToString(), journalCode, name);
                }

                // The duplicate lookup uses the period start date as its reference date; any match
                // means the code is already taken.
                if (period.FindJournal(journalCode, period.StartDate) != null)
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.JournalCodeAlreadyExists,
                        journalCode);
                }

                // The limit comes from the period; for example, if GetJournalCodeLength returns 2,
                // code "VTE" fails with JournalCodeTooLong and argument "2".
                if (string.IsNullOrEmpty(journalCode) || journalCode.Length > period.GetJournalCodeLength())
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.JournalCodeTooLong,
                        period.GetJournalCodeLength()
                            .ToString());
                }

                // The name must be non-empty and within the period's label length, and an empty
                // name is also reported as JournalLibelleTooLong.
                if (string.IsNullOrEmpty(name) || name.Length > period.GetJournalLibelleLength())
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.JournalLibelleTooLong,
                        period.GetJournalLibelleLength()
                            .ToString());
                }

                // These two codes are refused even when no journal with them exists in the period;
                // the comparison is case-sensitive, so "ad" passes this check.
                if (journalCode == "AD" || journalCode == "AN")
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.JournalCodeAlreadyUsed,
                        journalCode);
                }

                // The journal is created here, during pre-processing, and a null return means the
                // period did not create it.
                if (period.CreateJournal(journalCode, name, Payload.Type, Payload.Uuid) == null)
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.CouldntCreateJournal,
                        journalCode,
                        name);
                }

                return BuildEventSuccessResult(UpdateAction.Add);
            }
            catch (Exception e)
            {
                // Every exception is caught, not only business rule ones, so unexpected errors
                // also come back as a failure result instead of propagating.
                return BuildEventFailureResult(e, UpdateAction.Add);
            }
        }

        protected override AbstractEventExecuteResult PreProcessDelete(IAccountingInjectorContext context)
        {
            throw new NotImplementedException("Delete action is not applicable for JournalUpdateEvent");
        }

        protected override AbstractEventExecuteResult PreProcessUpdate(IAccountingInjectorContext context)
        {
            throw new NotImplementedException("Update action is not applicable for JournalUpdateEvent");
        }

        private FailureJournalEvent BuildEventFailureResult(Exception cause, UpdateAction action)
        {
            AccountingBusinessError accountingBusinessError = AccountingBusinessError.Unknown;
            // Only business rule exceptions carry a specific error code, and any other exception
            // keeps Unknown.
            if (cause is AccountingBusinessRuleException exception)
            {
                accountingBusinessError = exception.Error;
            }

            return new FailureJournalEvent(cause.Message, action, Payload, accountingBusinessError, cause);
        }

        private SuccessJournalEvent BuildEventSuccessResult(UpdateAction action)
        {
            return new SuccessJournalEvent("OK", action, Payload);
        }
    }
}
