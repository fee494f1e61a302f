/*
 * Values are numbered by their order, from OpenCompany at 0 to OpenGed at 14. Inserting a value in
 * the middle renumbers every value after it.
 */
namespace CalneLia.MireVan.Services.Models
{
    /// <summary>The actions of the company list's context menu.</summary>
    public enum CompanyActions
    {
        OpenCompany,
        OpenCompanyCard,
        OpenContacts,
        OpenAccounting,
        OpenAccountingDate,
        OpenAnalytics,
        OpenImmobilization,
        OpenRevisionDate,
        OpenAdvice,
        OpenPayroll,
        OpenTimeBudget,
        OpenLinkUp,
        OpenEdi,
        OpenFinancialOutstanding,
        OpenGed,
    }
}
