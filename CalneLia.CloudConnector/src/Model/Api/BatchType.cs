/*
 * Kinds of batch, with fixed numeric values.
 */
namespace CalneLia.CloudConnector.Model.Api
{
    public enum BatchType
    {
        AccountingPeriod = 0,
        Invoicing = 1,
        Crm = 2
    }
}
