/*
 * Letters or unletters a set of accounting lines, named by UUID in the payload, in two phases.
 * PreProcessAdd or PreProcessDelete checks each line in its own try block, records a per-line
 * success or failure result, and queues the line in ToBeUpdated or ToBeRemoved. The event fails if
 * any line fails or if credit minus debit over the lines is not zero within 0.009, and the queue
 * is then cleared. Process then writes one new account letter on the queued lines, or blanks their
 * reference, and invalidates the period for each line. Update requests throw
 * NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Lettering;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Services.Accounting;

namespace CalneLia.SharedAccounting.Model
{
    public class LetteringUpdateEvent : AbstractUpdateEvent<AccountLetter>
    {
        /// <summary>
        /// Holds the period lines resolved from the payload UUIDs, in payload order; the first one
        /// fixes the account that every line must belong to.
        /// </summary>
        private List<IAccountingLine> Lines = new List<IAccountingLine>();
        /// <summary>
        /// Pre-processing fills these queues and Process consumes them: delete fills ToBeRemoved,
        /// add fills ToBeUpdated, and the queue is cleared when its event fails, so Process leaves
        /// the lines untouched.
        /// </summary>
        private List<IAccountingLine> ToBeRemoved { get; } = new List<IAccountingLine>();
        private List<IAccountingLine> ToBeUpdated { get; } = new List<IAccountingLine>();
        private IAccountingPeriod Period;
        private IAccountingAccount Account { get; set; }
        private string Letter { get; set; }
        private string AccountCode { get; set; }

        private void CheckAndSetLines()
        {
            // UUIDs with no matching line in the period are dropped here, and the count checks
            // below detect them.
            Lines = GetLinesByGuid(Payload.UuidLines);

            if (!Lines.Any())
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.NoLinesToLettering,
                    Payload.UuidLines.Count.ToString());
            }

            // When only some UUIDs resolve, the argument is the number missing: 3 requested and 2
            // found gives "1". A UUID repeated in the payload resolves to the same line twice, so
            // the counts still match.
            if (Lines.Count != Payload.UuidLines.Count)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.NoLinesToLettering,
                    (Payload.UuidLines.Count - Lines.Count).ToString());
            }
        }

        private bool AreAmountEqual(double amount1, double amount2)
        {
            // The tolerance absorbs rounding: a difference of 0.005 counts as equal, while 0.01
            // does not.
            const double marge = 0.009;

            return Math.Abs(amount1 - amount2) < marge;
        }

        private void CheckEquilibre(double somme)
        {
            // The sum is credit minus debit over the lines, so the lines balance when it is zero
            // within the tolerance.
            if (!AreAmountEqual(somme, 0))
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.MustBeInBalance);
            }
        }

        private void CheckLetteringResults(List<AbstractBaseElementExecuteResult> results)
        {
            // At least one line with failure
            if (results.Any(x => x is FailureLetteringExecuteResult))
            {
                // The error thrown here is Unknown, but BuildEventFailureResult replaces it with
                // the business error taken from the line results.
                throw new AccountingBusinessRuleException(AccountingBusinessError.Unknown,
                    "At least a line has a failure status");
            }
        }

        private AbstractEventExecuteResult BuildEventFailureResult(
            Exception e,
            UpdateAction action,
            List<AbstractBaseElementExecuteResult> parts)
        {
            AccountingBusinessError error = AccountingBusinessError.Unknown;
            if (e is AccountingBusinessRuleException exception)
            {
                error = exception.Error;

                // For a business exception, the event error comes from the line results: each
                // business failure overwrites it, and the first non-business failure stops the
                // scan. For example, failures [UnknownAccount, non-business, InvalidAccount] give
                // UnknownAccount; with no failing lines, the exception's own error stays.
                foreach (AbstractBaseElementExecuteResult result in parts)
                {
                    if (!(result is AbstractLetteringExecuteResult lettering))
                    {
                        continue;
                    }

                    if (!(lettering is FailureLetteringExecuteResult failure))
                    {
                        continue;
                    }

                    if (failure.IsBusinessError == false)
                    {
                        break;
                    }

                    error = failure.BusinessError;
                }
            }

            return new FailureEventExecuteResult(SharedAccountingEventType.Lettering, e.Message, action, parts, error,
                e);
        }

        private AbstractEventExecuteResult BuildEventSuccessResult(
            UpdateAction action,
            List<AbstractBaseElementExecuteResult> parts)
        {
            return new SuccessEventExecuteResult(
                SharedAccountingEventType.Lettering,
                action,
                parts);
        }

        private SuccessLetteringExecuteResult BuildLetteringSuccessResult(IAccountingLine line, UpdateAction action,
            Guid lineUuid)
        {
            return new SuccessLetteringExecuteResult(
                Payload,
                line,
                action,
                lineUuid);
        }

        private FailureLetteringExecuteResult BuildLetteringFailureResult(IAccountingLine line, UpdateAction action,
            Guid lineUuid,
            Exception e)
        {
            AccountingBusinessError error = AccountingBusinessError.Unknown;
            if (e is AccountingBusinessRuleException exception)
            {
                error = exception.Error;
            }

            return new FailureLetteringExecuteResult(
                e.Message,
                Payload,
                line,
                action,
                lineUuid,
                error,
                e);
        }

        protected override AbstractEventExecuteResult PreProcessAdd(IAccountingInjectorContext context)
        {
            // Period is stored in a field because GetLinesByGuid, CheckMonthLocked and Process
            // read it from there.
            Period = context.Root;
            double somme = 0;
            List<AbstractBaseElementExecuteResult> lineResults = new List<AbstractBaseElementExecuteResult>();
            try
            {
                CheckAndSetLines();
                foreach (IAccountingLine payloadLine in Lines)
                {
                    try
                    {
                        // This runs again for each line but always resolves the first line's
                        // account, so a missing or non-letterable account makes every line fail
                        // with the same error.
                        CheckAndSetAccount(Period);
                        // The line is queued before its checks, so a line that then fails is still
                        // listed; any failure fails the event, and the outer catch empties the
                        // queue.
                        ToBeUpdated.Add(payloadLine);
                        // The line is looked up again inside the account: payloadLine was found in
                        // the period, and oldLine is the account's line at the matched index.
                        int indexLine = FindLineIndex(Account, Guid.Parse(payloadLine.Uuid));
                        IAccountingLine oldLine = Account.GetLineAtIndex(indexLine);
                        CheckAccount(oldLine);
                        // Lettering requires that the line carries no reference yet, either null
                        // or empty.
                        CheckChaineLettrage(oldLine);
                        CheckMonthLocked(payloadLine);
                        // Only lines that passed every check reach this sum; for example, a credit
                        // of 100 and a debit of 100 give 0 and balance.
                        somme += payloadLine.Credit() - payloadLine.Debit();
                        lineResults.Add(BuildLetteringSuccessResult(payloadLine, UpdateAction.Add,
                            Guid.Parse(payloadLine.Uuid)));
                    }
                    catch (Exception e)
                    {
                        lineResults.Add(BuildLetteringFailureResult(payloadLine, UpdateAction.Add,
                            Guid.Parse(payloadLine.Uuid), e));
                    }
                }

                // Line failures are checked before balance, so a failed line reports its own error
                // instead of MustBeInBalance.
                CheckLetteringResults(lineResults);
                CheckEquilibre(somme);
                return BuildEventSuccessResult(UpdateAction.Add, lineResults);
            }
            catch (Exception e)
            {
                // Emptying the queue stops Process from lettering lines of a failed event.
                ToBeUpdated.Clear();
                return BuildEventFailureResult(e, UpdateAction.Add, lineResults);
            }
        }

        protected override AbstractEventExecuteResult PreProcessDelete(IAccountingInjectorContext context)
        {
            Period = context.Root;
            double somme = 0;

            List<AbstractBaseElementExecuteResult> lineResults = new List<AbstractBaseElementExecuteResult>();

            try
            {
                CheckAndSetLines();
                foreach (IAccountingLine payloadLine in Lines)
                {
                    try
                    {
                        CheckAndSetAccount(Period);
                        ToBeRemoved.Add(payloadLine);
                        int indexLine = FindLineIndex(Account, Guid.Parse(payloadLine.Uuid));
                        IAccountingLine oldLine = Account.GetLineAtIndex(indexLine);
                        CheckAccount(oldLine);
                        // Unlettering needs an existing reference equal to the payload letter,
                        // either exactly or with every "*" removed; for example, payload "AB*"
                        // accepts a stored "AB*" or "AB".
                        CheckChaineDelettrage(oldLine);
                        CheckMonthLocked(payloadLine);
                        if (oldLine.LetteringReference != Letter && oldLine.LetteringReference != Letter.Replace("*", ""))
                        {
                            throw new AccountingBusinessRuleException(AccountingBusinessError.IncorrectLettreRefCode);
                        }

                        somme += payloadLine.Credit() - payloadLine.Debit();
                        lineResults.Add(BuildLetteringSuccessResult(payloadLine, UpdateAction.Delete,
                            Guid.Parse(payloadLine.Uuid)));
                    }
                    catch (Exception e)
                    {
                        lineResults.Add(BuildLetteringFailureResult(payloadLine, UpdateAction.Delete,
                            Guid.Parse(payloadLine.Uuid), e));
                    }
                }

                CheckLetteringResults(lineResults);
                CheckEquilibre(somme);
                return BuildEventSuccessResult(UpdateAction.Delete, lineResults);
            }
            catch (Exception e)
            {
                // Emptying the queue stops Process from clearing references of a failed event.
                ToBeRemoved.Clear();
                return BuildEventFailureResult(e, UpdateAction.Delete, lineResults);
            }
        }

        protected override AbstractEventExecuteResult PreProcessUpdate(IAccountingInjectorContext context)
        {
            throw new NotImplementedException("Update action is not applicable for LetteringUpdateEvent");
        }

        public override void Process(IAccountingInjectorContext context)
        {
            // Add pre-processing fills only ToBeUpdated and delete fills only ToBeRemoved, so
            // after one pre-processing step one of these calls has an empty queue.
            UpdateLinesLettering();
            DeleteLinesLettering();
        }

        private int FindLineIndex(IAccountingAccount account, Guid guid)
        {
            // Matching compares text case-insensitively against the GUID's hyphenated string form,
            // so a stored uppercase UUID still matches.
            int index = account.FindLineIndex(delegate(IAccountingLine line)
            {
                return line.Uuid.Equals(
                    guid.ToString(), StringComparison.InvariantCultureIgnoreCase);
            });

            if (index == -1)
            {
                // This reads the Account property, so CheckAndSetAccount must have run first.
                throw new AccountingBusinessRuleException(AccountingBusinessError.UnknownLine,
                    guid.ToString(), Account.Code);
            }

            return index;
        }

        private List<IAccountingLine> GetLinesByGuid(List<Guid> uuids)
        {
            List<IAccountingLine> lines = new List<IAccountingLine>();
            foreach (Guid uuid in uuids)
            {
                // This scans the whole period, not one account, so lines of any account are found
                // here and the account check comes later, per line. A stored Uuid that is not a
                // GUID makes Guid.Parse throw, which fails the whole event.
                IAccountingLine line = Period.FindLine(delegate(IAccountingLine l) { return Guid.Parse(l.Uuid) == uuid; });
                if (line != null)
                {
                    lines.Add(line);
                }
            }

            return lines;
        }

        private void CheckAndSetAccount(IAccountingPeriod period)
        {
            Letter = Payload.Letter;
            // The account is taken from the first resolved line, so Lines must be non-empty, which
            // CheckAndSetLines ensures before the loop runs.
            AccountCode = Lines.First().AccountCode;
            IAccountingAccount account = period.FindAccount(AccountCode);
            if (account == null)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.UnknownAccount, AccountCode);
            }

            if (!account.Lettrable)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.NotLetterableAccount, AccountCode);
            }

            Account = account;
        }


        private void CheckAccount(IAccountingLine oldLine)
        {
            // Each line must share the first line's account: if the lines sit on two accounts,
            // those not on the first line's account fail with InvalidAccount.
            if (oldLine.AccountCode != AccountCode)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.InvalidAccount, oldLine.AccountCode,
                    AccountCode);
            }
        }

        private void CheckChaineLettrage(IAccountingLine oldLine)
        {
            if (!string.IsNullOrEmpty(oldLine.LetteringReference))
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.LettreRefAlreadyExists,
                    oldLine.LetteringReference);
            }
        }

        /// <summary>
        /// A line to unletter must already carry a reference that equals the payload letter,
        /// either exactly or with every "*" removed.
        /// </summary>
        private void CheckChaineDelettrage(IAccountingLine oldLine)
        {
            string letter = oldLine.LetteringReference;
            if (string.IsNullOrEmpty(oldLine.LetteringReference))
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.LettreRefNotAlreadyExists);
            }

            if (letter != Letter && letter != Letter.Replace("*", ""))
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.LettreRefNotEqual,
                    letter, Letter);
            }
        }

        private void CheckMonthLocked(IAccountingLine line)
        {
            // The month is judged by the payload line's own date, and the message shows month/year
            // without zero padding.
            if (Period.IsClosedMonth(line.DateTime))
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.CannotEditLockedMonth,
                    $"{line.DateTime.Month}/{line.DateTime.Year}");
            }
        }

        private void UpdateLinesLettering()
        {
            // Returning early also avoids touching Account, which is set only once
            // CheckAndSetAccount succeeds and stays null if no line got that far.
            if (!ToBeUpdated.Any())
            {
                return;
            }

            // One reference is fetched from the account and shared by every queued line; the
            // payload letter is not used when lettering.
            string letter = Account.GetLetteringNextLetter();
            foreach (IAccountingLine line in ToBeUpdated)
            {
                line.LetteringReference = letter;
                Period.InvalidatePeriodForLine(line);
            }
        }

        private void DeleteLinesLettering()
        {
            foreach (IAccountingLine line in ToBeRemoved)
            {
                // The reference is reset to an empty string, which CheckChaineLettrage treats as
                // unlettered, so the line can be lettered again.
                line.LetteringReference = "";
                Period.InvalidatePeriodForLine(line);
            }
        }
    }
}
