
/*
 * Two-way choice between the accounting firm side and the customer side.
 */
namespace CalneLia.MireVan.Forms.EInvoicing
{
    public enum CustomerOrAccountingFirm
    {
        AccountingFirm,
        Customer,
    }
}
