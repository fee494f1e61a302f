/*
 * Keeps an accounting period in memory behind the host's period, journal-set and account-set
 * interfaces, with journal, account and line fakes. FakePeriod returns itself as its journal set
 * and account set. CreateLine builds a detached line; only AccountingLine files it into its
 * journal's and account's lists, and FindLine then finds it through the journals. Commit only
 * counts calls, and most settings are fixed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using CalneLia.Core.Model.Accounting;

namespace Tests.SharedAccounting
{
    /// <summary>An accounting period held in memory, as the host program would give it.</summary>
    internal class FakePeriod : IAccountingPeriod, IAccountingJournalSet, IAccountingAccountSet
    {
        /// <summary>
        /// Public so tests can seed and inspect journals and accounts directly; Journals and
        /// Accounts expose these same lists.
        /// </summary>
        public List<FakeJournal> JournalList = new List<FakeJournal>();
        public List<FakeAccount> AccountList = new List<FakeAccount>();
        /// <summary>
        /// Incremented by each Commit call and by nothing else.
        /// </summary>
        public int Commits;

        public string ContextName => "Accounting";
        public string CompanyCode { get; set; } = "DOS1";
        public string CompanyName => "Dossier Un";
        public string CompanySiren { get; set; } = "123456789";
        public string CompanyUuid { get; set; } = Guid.NewGuid().ToString();
        /// <summary>
        /// With the default EndDate of 2023-12-31 this gives "20231231".
        /// </summary>
        public string PeriodCode => EndDate.ToString("yyyyMMdd");
        public Guid PeriodUuid { get; } = Guid.NewGuid();
        public DateTime StartDate { get; set; } = new DateTime(2023, 1, 1);
        public DateTime EndDate { get; set; } = new DateTime(2023, 12, 31);
        public DateTime ClosingDate => DateTime.MinValue;
        public DateTime LockDate => DateTime.MinValue;
        public bool IsLocked { get; set; }
        public bool IsReadOnly => false;
        public bool UnOpenedPeriod => false;
        public bool SharedAccountingEnabled { get; set; } = true;
        public bool TvaEnabled => false;
        public bool IsAnalyticAccountingPresent => false;
        public bool IsAnalyticalAccountingWritable => false;
        public bool ManageDisplayMsgUnrevisedAccountSharedAccounting { get; set; }
        public bool IsDisplayedMsgUnrevisedAccountSharedAccounting { get; set; }
        public IEnumerable<IAccountingJournal> Journals => JournalList;
        public IEnumerable<IAccountingAccount> Accounts => AccountList;
        public int AccountLabelLength => 35;
        public int TradingAccountLength => 10;
        public int AccountingLineLabelLength => 35;
        public int AccountLength => 10;
        public bool AlphaAccountEnabled => true;
        public int AmountsLength => 13;

        public void SetFileTxtDisplayMsgUnrevisedAccountSharedAccounting() { }
        public void FileTxtDisplayMsgUnrevisedAccountSharedAccounting() { }
        public void SetFileTxtDisplayMsgUnrevisedAccountSharedAccountingToNull() { }
        /// <summary>
        /// In custom formats "/" is the current culture's date separator; with "/" it reads
        /// "01/01/2023 - 31/12/2023".
        /// </summary>
        public string GetFormatedPeriod() => $"{StartDate:dd/MM/yyyy} - {EndDate:dd/MM/yyyy}";
        /// <summary>
        /// Returns only this period whatever count is.
        /// </summary>
        public List<IAccountingPeriod> GetLastPeriods(int count) => new List<IAccountingPeriod> { this };
        /// <summary>
        /// Always two dates, EndDate and one year before it, whatever count is.
        /// </summary>
        public IEnumerable<DateTime> GetLastPeriodsEndDate(int count) => new[] { EndDate, EndDate.AddYears(-1) };
        public List<string> GetAttachmentFiles() => new List<string>();
        public IAccountingJournalSet GetJournalSet() => this;
        public IAccountingAccountSet GetAccountSet() => this;
        /// <summary>
        /// Lookups use exact string equality on the code and return null when nothing matches.
        /// </summary>
        public IAccountingJournal FindJournal(string code) => JournalList.FirstOrDefault(j => j.Code == code);
        public IAccountingAccount FindAccount(string code) => AccountList.FirstOrDefault(a => a.Code == code);
        /// <summary>
        /// The extra arguments are ignored and the plain lookup is used.
        /// </summary>
        public IAccountingAccount FindAccount(string code, bool exactCode) => FindAccount(code);
        public IAccountingJournal FindJournal(string code, DateTime date) => FindJournal(code);
        /// <summary>
        /// Searches lines filed in journals only; a line created but never passed to AccountingLine
        /// is not found.
        /// </summary>
        public IAccountingLine FindLine(Predicate<IAccountingLine> match) => JournalList.SelectMany(j => j.LineList).FirstOrDefault(l => match(l));
        /// <summary>
        /// The uuid and withCreation arguments are ignored. A second account with the same code is
        /// added too, and FindAccount then returns the earlier one.
        /// </summary>
        public IAccountingAccount CreateAccount(string code, string label, Guid uuid, bool withCreation)
        {
            var account = new FakeAccount { Code = code, Label = label };
            AccountList.Add(account);
            return account;
        }
        /// <summary>
        /// Label defaults to the code; the char 'D' widens to its int code as the journal type.
        /// </summary>
        public IAccountingJournal CreateJournal(string code) => CreateJournal(code, code, 'D', Guid.Empty);
        public IAccountingJournal CreateJournal(string code, string label, int type, Guid uuid)
        {
            var journal = new FakeJournal { Code = code, Label = label, Type = type };
            JournalList.Add(journal);
            return journal;
        }
        /// <summary>
        /// Nothing is stored, and analyticalSections is dropped. The line stays detached until
        /// AccountingLine files it.
        /// </summary>
        public IAccountingLine CreateLine(DateTime date, IAccountingJournal journal, string accountCode, string reference, string description, string analyticalSections, double debit, double credit) =>
            new FakeLine { DateTime = date, JournalCode = journal.Code, AccountCode = accountCode, Reference = reference, Description = description, DebitAmount = debit, CreditAmount = credit };
        public void AccountingLine(IAccountingLine line, int? index = null, bool withTva = false)
        {
            // First throws InvalidOperationException when no journal or account has the line's
            // code, so both must be created beforehand.
            var journal = JournalList.First(j => j.Code == line.JournalCode);
            // Contains compares references, so filing the same line again does nothing. A null
            // index appends.
            if (!journal.LineList.Contains(line)) journal.LineList.Insert(index ?? journal.LineList.Count, line);
            var account = AccountList.First(a => a.Code == line.AccountCode);
            // Account lines always append; the index applies only to the journal.
            if (!account.LineList.Contains(line)) account.LineList.Add(line);
        }
        public void InvalidatePeriodForLine(IAccountingLine line) { }
        public void Touch() { }
        /// <summary>
        /// The only effect of Commit is this counter.
        /// </summary>
        public void Commit() => Commits++;
        public int GetAccountCodeLength() => 10;
        public int GetJournalCodeLength() => 3;
        public int GetJournalLibelleLength() => 30;
        public int GetPrecisionMonnaie() => 2;
        public int GetTailleLibelleLigne() => 35;
        public bool GetAlphanumericAccountCreation() => true;
        public bool IsClosedMonth(DateTime date) => false;
        /// <summary>
        /// Both bounds are inclusive, but EndDate is midnight: 2023-12-31 10:00 is after 2023-12-31
        /// 00:00 and counts as outside.
        /// </summary>
        public bool IsInPeriodRange(DateTime date) => date >= StartDate && date <= EndDate;
        public bool IsForbiddenAccountForJournal(string accountCode, string journalCode) => false;
        public bool IsRevenueExpenditureMode() => false;
        public bool IsAnalyticalAxePresent(string axe) => false;
        public bool IsAnalyticalSectionPresent(string axe, string code) => false;
        public bool CreateAnalyticalSection(string axe, string code, string label) => false;
        public bool IsLockedAnalyticalSection(string axe, string code, DateTime date) => false;
    }

    /// <summary>
    /// Keeps its lines in LineList in filing order; the index methods act on that list directly.
    /// </summary>
    internal class FakeJournal : IAccountingJournal
    {
        public List<IAccountingLine> LineList = new List<IAccountingLine>();
        public string Code { get; set; }
        public string Label { get; set; }
        public int Type { get; set; }
        public bool ReadOnly => false;
        public bool IsClosed => false;
        public DateTime SharedAccountingLockEndDate => DateTime.MinValue;
        public bool WithoutPropagation => false;
        public bool WithoutReferencePropagation => false;
        public int ReferenceMaxLength => 10;
        public string DefaultAccount => null;
        public IEnumerable<IAccountingLine> Lines => LineList;
        public List<string> GetForbiddenAccounts() => new List<string>();
        /// <summary>
        /// FindIndex returns -1 when nothing matches; GetLineAtIndex and RemoveLineAtIndex throw
        /// ArgumentOutOfRangeException for a bad index.
        /// </summary>
        public int FindLineIndex(Predicate<IAccountingLine> match) => LineList.FindIndex(match);
        public IAccountingLine GetLineAtIndex(int index) => LineList[index];
        public void RemoveLineAtIndex(int index) => LineList.RemoveAt(index);
    }

    /// <summary>
    /// Each setter below writes its value under a fixed key in Values, where GetStringValue reads
    /// it back.
    /// </summary>
    internal class FakeAccount : IAccountingAccount
    {
        public List<IAccountingLine> LineList = new List<IAccountingLine>();
        public Dictionary<string, string> Values = new Dictionary<string, string>();
        public string Code { get; set; }
        public string Label { get; set; }
        public bool IsTrading { get; set; }
        public bool IsCollective { get; set; }
        public bool Lettrable { get; set; }
        public bool QuantitiesEnabled => false;
        public string GetCollectiveRangeFrom() => null;
        public string GetCollectiveRangeTo() => null;
        public string GetCollectiveAccountCode() => null;
        /// <summary>
        /// Gives null for a key never set.
        /// </summary>
        public string GetStringValue(string name) => Values.TryGetValue(name, out var v) ? v : null;
        public string GetCounterPart1() => null;
        public string GetCounterPart2() => null;
        public bool IsLockedAt(DateTime date) => false;
        public int FindLineIndex(Predicate<IAccountingLine> match) => LineList.FindIndex(match);
        public IAccountingLine GetLineAtIndex(int index) => LineList[index];
        public void RemoveLineAtIndex(int index) => LineList.RemoveAt(index);
        /// <summary>
        /// Always "AA", whatever lines are lettered.
        /// </summary>
        public string GetLetteringNextLetter() => "AA";
        /// <summary>
        /// Changes this account in place and returns it rather than a new one.
        /// </summary>
        public IAccountingAccount BecomeCollective() { IsCollective = true; return this; }
        public void SetCollective(string collectiveAccountCode) => Values["collectif"] = collectiveAccountCode;
        public void SetLibelle(string value) => Label = value;
        public void SetLastName(string value) => Values["nom"] = value;
        public void SetFirstName(string value) => Values["prenom"] = value;
        public void SetCompanyName(string value) => Values["raisonSociale"] = value;
        public void SetAddress1(string value) => Values["adrsLig1"] = value;
        public void SetAddress2(string value) => Values["adrsLig2"] = value;
        public void SetAddress3(string value) => Values["adrsLig3"] = value;
        public void SetZipCode(string value) => Values["codePostal"] = value;
        public void SetCity(string value) => Values["ville"] = value;
        public void SetEmail(string value) => Values["email"] = value;
        public void SetSiren(string value) => Values["siren"] = value;
        public void SetSiret(string value) => Values["siret"] = value;
    }

    /// <summary>
    /// Amounts sit in public fields. The _NoUpdateOwnGe setters only assign them and leave
    /// IsOwnedByGE as set, true by default.
    /// </summary>
    internal class FakeLine : IAccountingLine
    {
        public double DebitAmount, CreditAmount;
        public string Uuid { get; set; } = Guid.Empty.ToString();
        public string AccountCode { get; set; }
        public string JournalCode { get; set; }
        public DateTime DateTime { get; set; }
        public string Description { get; set; }
        public string Comment { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// Always mirrors AttachmentReference.
        /// </summary>
        public string RefDocument => AttachmentReference;
        public string LetteringReference { get; set; }
        public string AttachmentOrigin { get; set; }
        public string AttachmentReference { get; set; }
        public string Origin { get; set; }
        public double? Quantity { get; set; }
        public List<DeadLine> DeadLines { get; set; }
        public bool IsLocked => false;
        public bool IsIntangible => false;
        /// <summary>
        /// Lettered exactly when LetteringReference is neither null nor empty.
        /// </summary>
        public bool IsLettered => !string.IsNullOrEmpty(LetteringReference);
        public bool IsOwnedByGE { get; set; } = true;
        public double Debit() => DebitAmount;
        public double Credit() => CreditAmount;
        public void Debit_NoUpdateOwnGe(double amount) => DebitAmount = amount;
        public void Credit_NoUpdateOwnGe(double amount) => CreditAmount = amount;
        public string GetFinancialAccountCode() => AccountCode;
        public string GetTradingAccountCode() => null;
        public int GetJournalStatus() => (int)JournalStatusType.InProgress;
        /// <summary>
        /// The file list is ignored and the stored origin returned.
        /// </summary>
        public string GetAttachmentOrigin(List<string> attachmentFiles) => AttachmentOrigin;
        public void Touch() { }
    }
}
