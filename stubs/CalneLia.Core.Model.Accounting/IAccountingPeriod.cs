// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
using CalneLia.Core.CloudConnector;
namespace CalneLia.Core.Model.Accounting
{
    /// <summary>An accounting period of a company, as the host program holds it.</summary>
    public interface IAccountingPeriod : IContext
    {
        string CompanyCode { get; }
        string CompanyName { get; }
        string CompanySiren { get; }
        string CompanyUuid { get; }
        string PeriodCode { get; }
        Guid PeriodUuid { get; }
        DateTime StartDate { get; }
        DateTime EndDate { get; }
        DateTime ClosingDate { get; }
        DateTime LockDate { get; }
        bool IsLocked { get; }
        bool IsReadOnly { get; }
        bool UnOpenedPeriod { get; }
        bool SharedAccountingEnabled { get; }
        bool TvaEnabled { get; }
        bool IsAnalyticAccountingPresent { get; }
        bool IsAnalyticalAccountingWritable { get; }
        bool ManageDisplayMsgUnrevisedAccountSharedAccounting { get; set; }
        bool IsDisplayedMsgUnrevisedAccountSharedAccounting { get; set; }
        IEnumerable<IAccountingJournal> Journals { get; }

        void SetFileTxtDisplayMsgUnrevisedAccountSharedAccounting();
        void FileTxtDisplayMsgUnrevisedAccountSharedAccounting();
        void SetFileTxtDisplayMsgUnrevisedAccountSharedAccountingToNull();
        string GetFormatedPeriod();
        List<IAccountingPeriod> GetLastPeriods(int count);
        IEnumerable<DateTime> GetLastPeriodsEndDate(int count);
        List<string> GetAttachmentFiles();
        IAccountingJournalSet GetJournalSet();
        IAccountingAccountSet GetAccountSet();
        IAccountingAccount FindAccount(string code);
        IAccountingAccount FindAccount(string code, bool exactCode);
        IAccountingJournal FindJournal(string code, DateTime date);
        IAccountingLine FindLine(Predicate<IAccountingLine> match);
        IAccountingAccount CreateAccount(string code, string label, Guid uuid, bool withCreation);
        IAccountingJournal CreateJournal(string code);
        IAccountingJournal CreateJournal(string code, string label, int type, Guid uuid);
        IAccountingLine CreateLine(DateTime date, IAccountingJournal journal, string accountCode, string reference, string description, string analyticalSections, double debit, double credit);
        void AccountingLine(IAccountingLine line, int? index = null, bool withTva = false);
        void InvalidatePeriodForLine(IAccountingLine line);
        void Touch();
        void Commit();
        int GetAccountCodeLength();
        int GetJournalCodeLength();
        int GetJournalLibelleLength();
        int GetPrecisionMonnaie();
        int GetTailleLibelleLigne();
        bool GetAlphanumericAccountCreation();
        bool IsClosedMonth(DateTime date);
        bool IsInPeriodRange(DateTime date);
        bool IsForbiddenAccountForJournal(string accountCode, string journalCode);
        bool IsRevenueExpenditureMode();
        bool IsAnalyticalAxePresent(string axe);
        bool IsAnalyticalSectionPresent(string axe, string code);
        bool CreateAnalyticalSection(string axe, string code, string label);
        bool IsLockedAnalyticalSection(string axe, string code, DateTime date);
    }
}
