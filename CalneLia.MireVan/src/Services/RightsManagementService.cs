/*
 * Answers whether the signed-in collaborator holds a right, each public method passing one fixed
 * right name to a single private check. Nine methods take an optional company code and pass it on;
 * the others always pass null. With no collaborator signed in, every answer is false. The class
 * keeps no state, so its methods can be called in any order.
 */
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Services
{
    /// <summary>
    /// The signed-in collaborator's rights on the applications, in general (its profile) or on one
    /// company: each answer is the collaborator's right of that name.
    /// </summary>
    public class RightsManagementService
    {
        /// <summary>
        /// The right name and company code go unchanged to ADroit_; methods without a company code
        /// rely on the null default.
        /// </summary>
        private static bool HasRight(string right, string companyCode = null)
        {
            var collaborator = SiteCoala.siteCoalaClass._CollaborateurConnecte();
            // The null check comes first, so with no collaborator signed in the answer is false
            // instead of a call on a null reference.
            return collaborator != null && collaborator.ADroit_(right, companyCode);
        }

        /// <summary>
        /// A company code asks about that company; leaving it out sends null, as the methods
        /// without a code do.
        /// </summary>
        public bool HasAccountingRight(string companyCode = null) => HasRight("Accounting", companyCode);

        public bool HasAdviceRight(string companyCode = null) => HasRight("Advice", companyCode);

        public bool HasAnalyticsAccountingRight(string companyCode = null) => HasRight("AnalyticsAccounting", companyCode);

        public bool HasCompanyManagementRight(string companyCode = null) => HasRight("CompanyManagement", companyCode);

        public bool HasImmobilizationRight(string companyCode = null) => HasRight("Immobilization", companyCode);

        public bool HasPayrollRight(string companyCode = null) => HasRight("Payroll", companyCode);

        public bool HasRevisionRight(string companyCode = null) => HasRight("Revision", companyCode);

        public bool HasTimeBudgetRight(string companyCode = null) => HasRight("TimeBudget", companyCode);

        public bool HasTimeRecordingRight(string companyCode = null) => HasRight("TimeRecording", companyCode);

        /// <summary>
        /// From here on no company code is passed, so each right is asked with null.
        /// </summary>
        public bool HasArchivingDatasCompaniesRight() => HasRight("ArchivingDatasCompanies");

        public bool HasBillingRight() => HasRight("Billing");

        public bool HasCompanyFinancialOutstandingRight() => HasRight("CompanyFinancialOutstanding");

        public bool HasCompanyGedRight() => HasRight("CompanyGed");

        public bool HasEdiOversightRight() => HasRight("EdiOversight");

        public bool HasGedTemplatesManagementRight() => HasRight("GedTemplatesManagement");

        public bool HasGedTemplatesUseRight() => HasRight("GedTemplatesUse");

        public bool HasLinkUpRight() => HasRight("LinkUp");

        public bool HasProfileWithAccountingRight() => HasRight("ProfileWithAccounting");

        public bool HasProfileWithAnalyticsAccountingRight() => HasRight("ProfileWithAnalyticsAccounting");

        public bool HasProfileWithCompanyManagementRight() => HasRight("ProfileWithCompanyManagement");

        public bool HasProfileWithImmobilizationRight() => HasRight("ProfileWithImmobilization");

        public bool HasProfileWithPayrollRight() => HasRight("ProfileWithPayroll");

        public bool HasProfileWithRevisionRight() => HasRight("ProfileWithRevision");

        public bool HasProfileWithTimeBudgetRight() => HasRight("ProfileWithTimeBudget");
    }
}
