// Stand-in for the maker's billing-service package (CalneLia.Billing): only the members this project calls.
using System;
using System.Collections.Generic;
using CalneLia.Billing.Model;

namespace CalneLia.Billing
{
    public interface IBillingService
    {
        void AddEvent(BillingEvent billingEvent);
        bool ExtractPdfFromDatabase(int? billRecordNumber, string pdfFilePath);
        bool ExtractPdfElectroFromDatabase(int? billRecordNumber, string pdfFilePath);
        IEnumerable<Factures> GetAccountedBills(string billingEntityCode, DateTime? startDate, DateTime? endDate);
        void ExtractBillingEventLog(string logFilePath, string billingEntityCode, DateTime? startDate, DateTime? endDate);
        int GetLastNoEnregScx();
        void AddNewVersion();
    }
}
