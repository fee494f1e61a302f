// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
namespace CalneLia.Core.Model.Accounting
{
    public interface IAccountingLine
    {
        string Uuid { get; set; }
        string AccountCode { get; set; }
        string JournalCode { get; }
        DateTime DateTime { get; set; }
        string Description { get; set; }
        string Comment { get; set; }
        string Reference { get; set; }
        string RefDocument { get; }
        string LetteringReference { get; set; }
        string AttachmentOrigin { get; set; }
        string AttachmentReference { get; set; }
        string Origin { get; set; }
        double? Quantity { get; set; }
        List<DeadLine> DeadLines { get; set; }
        bool IsLocked { get; }
        bool IsIntangible { get; }
        bool IsLettered { get; }
        bool IsOwnedByGE { get; set; }
        double Debit();
        double Credit();
        void Debit_NoUpdateOwnGe(double amount);
        void Credit_NoUpdateOwnGe(double amount);
        string GetFinancialAccountCode();
        string GetTradingAccountCode();
        int GetJournalStatus();
        string GetAttachmentOrigin(List<string> attachmentFiles);
        void Touch();
    }
}
