/*
 * Turns one IAccountingPeriod into a SharedAccountingPeriod made of six feeds: operating company,
 * financial period, journals, financial accounts, trading accounts and journal lines, all stamped
 * with the same UTC time. Each feed is built by its own converter method reading the period.
 * Accounts are split in one pass into financial and trading lists by IsTrading. The journal-line
 * conversion also writes back into the source data: it fills empty line Uuids, marks some lines
 * IsOwnedByGE, and forces their converted lines to status _4 after grouping lines into sets whose
 * contributions sum to zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using CalneLia.Core.Model.Accounting;

namespace CalneLia.SharedAccounting.Services
{
    public class SharedAccountingPeriodConverter
    {
        public SharedAccountingPeriod Convert(IAccountingPeriod period)
        {
            var sharedAccountingPeriod = new SharedAccountingPeriod();
            // Read once so every feed carries the same timestamp.
            var now = DateTime.UtcNow;

            sharedAccountingPeriod.OperatingCompanyFeed = new AccountingFeed("operatingCompany", now, new List<AccountingObject> { ConvertOperatingCompany(period) });
            sharedAccountingPeriod.FinancialPeriodFeed = new AccountingFeed("financialPeriod", now, new List<AccountingObject> { ConvertFinancialPeriod(period) });
            sharedAccountingPeriod.FinancialAccountJournalFeed = new AccountingFeed("financialAccountJournal", now, ConvertFinancialJournals(period));
            var accountsFeeds = ConvertFinancialAccounts(period);
            // Item1 holds non-trading accounts, Item2 trading accounts.
            sharedAccountingPeriod.FinancialAccountFeed = new AccountingFeed("financialAccount", now, accountsFeeds.Item1);
            sharedAccountingPeriod.TradingAccountFeed = new AccountingFeed("tradingAccount", now, accountsFeeds.Item2);
            // Builds the line feed; this step also changes the period's source lines, see
            // ConvertFinancialLines.
            sharedAccountingPeriod.FinancialAccountJournalLineFeed = new AccountingFeed("financialAccountJournalLine", now, ConvertFinancialLines(period));
            
            return sharedAccountingPeriod;
        }

        private AccountingObject ConvertOperatingCompany(IAccountingPeriod period)
        {
            // new Guid throws when CompanyUuid is not in a GUID format; Key carries the SIREN
            // value rather than the UUID.
            var operatingCompany = new OperatingCompany
            {
                Updated = period.EndDate,
                Uuid = new Guid(period.CompanyUuid),
                Key = period.CompanySiren,
                Name = period.CompanyName
            };

            return operatingCompany;
        }

        public FinancialPeriod ConvertFinancialPeriod(IAccountingPeriod period)
        {
            // Public, unlike the other converters. The period end date fills Updated, EndDate and
            // FiscalEndOfTheFirstFiscalPeriod, and the start date fills both StartDate and
            // FirstFinancialDate.
            var financialPeriod = new FinancialPeriod
            {
                Updated = period.EndDate,
                OperatingCompanyReference = period.CompanyUuid,
                Code = period.PeriodCode,
                FinancialPeriodName = period.GetFormatedPeriod(),
                StartDate = period.StartDate,
                EndDate = period.EndDate,
                FirstFinancialDate = period.StartDate,
                FiscalEndOfTheFirstFiscalPeriod = period.EndDate,
                Uuid = period.PeriodUuid
            };

            var accountSet = period.GetAccountSet();
            // When the account set is null the length settings are left at their defaults.
            // ConvertFinancialAccounts then yields no accounts.
            if (accountSet != null)
            {
                financialPeriod.AccountLabelLength = accountSet.AccountLabelLength;
                financialPeriod.TradingAccountLength = accountSet.TradingAccountLength;
                financialPeriod.AccountingLineLabelLength = accountSet.AccountingLineLabelLength;
                financialPeriod.AccountLength = accountSet.AccountLength;
                financialPeriod.AuthorizationAlphaAccounts = accountSet.AlphaAccountEnabled;
                financialPeriod.AmountsLength = accountSet.AmountsLength;
            }

            return financialPeriod;
        }

        private List<AccountingObject> ConvertFinancialJournals(IAccountingPeriod period)
        {
            var journals = new List<AccountingObject>();
            // One journal object per entry in the journal set, in its order.
            var existingJournals = period.GetJournalSet().Journals;

            foreach (var journal in existingJournals)
            {
                journals.Add(ConvertFinancialAccountJournal(period, journal));
            }

            return journals;
        }

        private Tuple<List<AccountingObject>, List<AccountingObject>> ConvertFinancialAccounts(IAccountingPeriod period)
        {
            var financialAccounts = new List<AccountingObject>();
            var tradingAccounts = new List<AccountingObject>();

            // The tuple holds references to the two lists, so adding to them below fills the
            // returned value; with no account set both come back empty.
            var convertedAccounts = new Tuple<List<AccountingObject>, List<AccountingObject>>(financialAccounts, tradingAccounts);
            var accountSet = period.GetAccountSet();
            if (accountSet == null)
                return convertedAccounts;
            var existingAccounts = accountSet.Accounts;

            foreach (var account in existingAccounts)
            {
                // Trading accounts go to Item2, every other account to Item1.
                if (account.IsTrading)
                    tradingAccounts.Add(ConvertTradingAccount(period, account));
                else
                    financialAccounts.Add(ConvertFinancialAccount(period, account));

            }

            return convertedAccounts;
        }

        private AccountingObject ConvertFinancialAccountJournal(IAccountingPeriod period, IAccountingJournal journal)
        {
            var financialJournal = new FinancialAccountJournal();

            var closingDate = period.ClosingDate;
            var journalStopDate = journal.SharedAccountingLockEndDate;
            var lockDate = period.LockDate;
            // A read-only journal is locked at least up to the period end; otherwise its own lock
            // date is simply counted twice.
            var readOnlyDate = journal.ReadOnly ? period.EndDate : journalStopDate;
            // LockEndDate is the latest of the four dates; e.g. if the journal's lock date is
            // later than the closing and period lock dates and the journal is not read-only, it
            // wins.
            financialJournal.LockEndDate = Max(closingDate, journalStopDate, lockDate, readOnlyDate);

            financialJournal.Updated = period.EndDate;
            financialJournal.OperatingCompanyReference = period.CompanyUuid;
            financialJournal.Name = journal.Label;
            financialJournal.ShortName = journal.Code;

            // The numeric type is read as a character code, e.g. 65 becomes "A", which then
            // normalizes to "purch".
            financialJournal.OriginalJournalType = GetOriginalJournalType(journal.Type);
            financialJournal.NormalizedJournalType = GetNormalizedJournalType(financialJournal.OriginalJournalType);
            
            financialJournal.Title = "financialAccountJournal resource";
            financialJournal.Key = journal.Code;
            financialJournal.WithoutPagationDate = journal.WithoutPropagation;
            financialJournal.WithoutPropagationReference= journal.WithoutReferencePropagation;
            financialJournal.AccountingDocumentLength = journal.ReferenceMaxLength;
            financialJournal.BankAccount = journal.DefaultAccount;
            financialJournal.AccountsForbidden = journal.GetForbiddenAccounts();

            return financialJournal;
        }

        private AccountingObject ConvertFinancialAccount(IAccountingPeriod period, IAccountingAccount account)
        {
            // Boolean flags become 0/1 integers, and collective accounts get
            // NormalizedTradingAccountType 1. Identity and address fields come from named string
            // values on the account. Locked depends on today's local date, so output can differ
            // between runs on different days.
            var financialAccount = new FinancialAccount
            {
                Key = account.Code,
                Updated = period.EndDate,
                OperatingCompanyReference = period.CompanyUuid,
                Account = account.Code,
                Name = account.Label,
                NormalizedTradingAccountType = account.IsCollective ? 1 : 0,
                LettrableAccount= account.Lettrable? 1: 0,
                WithQuantities = account.QuantitiesEnabled? 1: 0,
                From = account.GetCollectiveRangeFrom(),
                To = account.GetCollectiveRangeTo(),
                CompanyName = account.GetStringValue("raisonSociale"),
                NameDas = account.GetStringValue("nom"),
                FirstName = account.GetStringValue("prenom"),
                Profession = account.GetStringValue("profession"),
                AdressLine1 = account.GetStringValue("adrsLig1"),
                AdressLine2 = account.GetStringValue("adrsLig2"),
                ZipCode = account.GetStringValue("codePostal"),
                City = account.GetStringValue("ville"),
                CodeInsee = account.GetStringValue("codeInsee"),
                Office = account.GetStringValue("bureau"),
                Country = account.GetStringValue("pays"),
                Siren = account.GetStringValue("siren"),
                Siret = account.GetStringValue("siret"),
                Cpt1 = account.GetCounterPart1(),
                Cpt2 = account.GetCounterPart2(),
                Locked = account.IsLockedAt(DateTime.Today)
            };
            
            return financialAccount;
        }

        private AccountingObject ConvertTradingAccount(IAccountingPeriod period, IAccountingAccount account)
        {
            // Copies the same fields as a financial account, but both type strings are fixed to
            // "tiers", UnderSurveillance is always 1, and SubsidiaryCollectiveAccountReference
            // takes the account's collective code.
            var tradingAccount = new TradingAccount
            {
                Key = account.Code,
                Updated = period.EndDate,
                OperatingCompanyReference = period.CompanyUuid,
                ShortName = account.Code,
                Name = account.Label,
                LettrableAccount = account.Lettrable? 1: 0,
                OriginalTradingAccountType = "tiers",
                TradingAccountType = "tiers",
                SubsidiaryCollectiveAccountReference = account.GetCollectiveAccountCode(),
                UnderSurveillance = 1,
                CompanyName = account.GetStringValue("raisonSociale"),
                NameDas = account.GetStringValue("nom"),
                FirstName = account.GetStringValue("prenom"),
                Profession = account.GetStringValue("profession"),
                AdressLine1 = account.GetStringValue("adrsLig1"),
                AdressLine2 = account.GetStringValue("adrsLig2"),
                ZipCode = account.GetStringValue("codePostal"),
                City = account.GetStringValue("ville"),
                CodeInsee = account.GetStringValue("codeInsee"),
                Office = account.GetStringValue("bureau"),
                Country = account.GetStringValue("pays"),
                Siren = account.GetStringValue("siren"),
                Siret = account.GetStringValue("siret"),
                Cpt1 = account.GetCounterPart1(),
                Cpt2 = account.GetCounterPart2(),
                Locked = account.IsLockedAt(DateTime.Today)
            };
            
            return tradingAccount;
        }

        private List<AccountingObject> ConvertFinancialLines(IAccountingPeriod period)
        {
            var financialLines = new List<AccountingObject>();
            // Attachment names are fetched once and passed to every line conversion.
            var attachments = period.GetAttachmentFiles();
            // Lines are walked per journal in order, and each is converted and added to the output
            // at once. The grouping below only changes IsOwnedByGE on source lines and Status on
            // converted objects already in financialLines.
            foreach(var journal in period.Journals)
            {
                // Parallel lists of sets, where the last entry is the open set. Each set holds
                // only lines not owned by GE, together with their converted counterparts.
                var lastLineSetList = new List<List<IAccountingLine>> { new List<IAccountingLine>() };
                var lastFALineSetList = new List<List<FinancialAccountJournalLine>> { new List<FinancialAccountJournalLine>() };
                var hasGESLines = false;
                var hasNoGESLines = false;
                // Running total of SoldeContribution over the journal; a set closes every time it
                // reaches exactly zero. It is never reset, which works because it is zero at each
                // close.
                var sumOfContributions = default(decimal);

                foreach (var line in journal.Lines)
                {
                    // A line whose Uuid equals the empty GUID's string form gets a new GUID
                    // written back into the source line before conversion.
                    line.Uuid = line.Uuid == Guid.Empty.ToString() ? Guid.NewGuid().ToString() : line.Uuid;

                    var faLine = ConvertFinancialAccountJournalLine(period, line, attachments);
                    financialLines.Add(faLine);
                    // The cast holds because ConvertFinancialAccountJournalLine always returns a
                    // FinancialAccountJournalLine.
                    sumOfContributions += ((FinancialAccountJournalLine)faLine).SoldeContribution;

                    // Track whether the open set has seen GE-owned lines, other lines, or both.
                    hasGESLines = hasGESLines || line.IsOwnedByGE;
                    hasNoGESLines = hasNoGESLines || !line.IsOwnedByGE;
                    
                    // GE-owned lines are already marked, so only the others are stored for later
                    // update.
                    if (!line.IsOwnedByGE)
                    {
                        lastLineSetList.Last().Add(line);
                        lastFALineSetList.Last().Add(faLine as FinancialAccountJournalLine);
                    }

                    // The set closes here. E.g. +100 on a GE line then -100 on a non-GE line: the
                    // sum hits 0 at the second line, the set is mixed and kept, so that line later
                    // becomes GE-owned with status _4. Two non-GE lines of +50 and -50 form an
                    // unmixed set, which is dropped.
                    if (sumOfContributions == decimal.Zero)
                    {
                        // A set is kept only if it mixed GE-owned and other lines; otherwise its
                        // entry is removed from both lists.
                        if (!(hasGESLines && hasNoGESLines))
                        {
                            lastLineSetList.RemoveAt(lastLineSetList.Count - 1);
                            lastFALineSetList.RemoveAt(lastFALineSetList.Count - 1);
                        }

                        hasGESLines = false;
                        hasNoGESLines = false;
                        // Open a fresh set after each close.
                        lastLineSetList.Add(new List<IAccountingLine>());
                        lastFALineSetList.Add(new List<FinancialAccountJournalLine>());
                    }
                }

                // The trailing set, whose sum did not return to zero, follows the same rule as a
                // closed set, so the list may be empty here.
                if (!(hasGESLines && hasNoGESLines))
                {
                    lastLineSetList.RemoveAt(lastLineSetList.Count - 1);
                    lastFALineSetList.RemoveAt(lastFALineSetList.Count - 1);
                }
                // Skipped when no set survived.
                if (lastFALineSetList.Any())
                {
                    // Every kept set has its source lines marked IsOwnedByGE and its converted
                    // lines forced to status _4. The two lists are kept index-aligned by adding
                    // and removing from both together.
                    for (int index = 0; index < lastFALineSetList.Count; index++)
                    {
                        // The converted objects are the same instances already added to
                        // financialLines, so setting Status here changes the returned feed.
                        var lineSet = lastLineSetList[index];
                        var faLineSet = lastFALineSetList[index];
                        foreach (var line in lineSet)
                            line.IsOwnedByGE = true;
                        foreach (var faline in faLineSet)
                            faline.Status = LineStatus._4;
                    }
                }
            }

            return financialLines;
        }

        private AccountingObject ConvertFinancialAccountJournalLine(IAccountingPeriod period, IAccountingLine line, List<string> attachments = null)
        {
            // Uuid and Key both come from the line's Uuid, filled earlier if it was empty.
            // Currency is fixed to EUR, and LineType follows IsLocked.
            var financialLine = new FinancialAccountJournalLine
                                {
                                    Uuid = new Guid(line.Uuid),
                                    Key = line.Uuid,
                                    Updated = period.EndDate,
                                    OperatingCompanyReference = period.CompanyUuid,
                                    FinancialAccountJournalReference = line.JournalCode,
                                    FinancialAccountReference = line.GetFinancialAccountCode(),
                                    TradingAccountReference = line.GetTradingAccountCode(),
                                    Date = line.DateTime,
                                    Description = line.Description,
                                    Comment = line.Comment,
                                    Debit = (decimal)line.Debit(),
                                    Credit = (decimal)line.Credit(),
                                    Currency = "EUR",
                                    LineType = line.IsLocked? "unchangeable": "changeable",
                                    Status = line.IsLocked || line.IsIntangible ||
                                             line.GetJournalStatus() == (int)JournalStatusType.Archived ||
                                             (line.IsOwnedByGE && line.GetJournalStatus() != (int)JournalStatusType.InProgress) ?
                                             LineStatus._4 : LineStatus._0,
                                    OriginalDocumentReference = line.Reference,
                                    AttachmentOrigin= line.GetAttachmentOrigin(attachments),
                                    AttachmentReference=line.RefDocument,
                                    LetteringReference = line.LetteringReference
                                };

            return financialLine;
        }

        /// <summary>
        /// Linear scan returning the latest date; it needs at least one argument, and the caller
        /// here passes four.
        /// </summary>
        private static DateTime Max(params DateTime[] dates)
        {
            var maxDate = dates[0];

            for (int i = 1; i < dates.Length; i++)
            {
                if (dates[i] > maxDate)
                    maxDate = dates[i];
            }

            return maxDate;
        }

        private string GetOriginalJournalType(int type)
        {
            return ((char)type).ToString();
        }

        private string GetNormalizedJournalType(string journalType) 
        {
            // Matching is case-sensitive, so any other code, lowercase letters included, maps to
            // "divers".
            switch (journalType)
            {
                case "A":
                    return "purch";
                case "V":
                    return "sales";
                case "T":
                    return "cash&bank";
                case "P":
                    return "position";
                case "N":
                    return "retainedEarnings";
                case "C":
                    return "closing";
                default:
                    return "divers";
            }
        }
    }
}
