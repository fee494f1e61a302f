using CalneLia.MireVan.Commands;
using CalneLia.Kernel.Business.Impl;

namespace CalneLia.MireVan.Commands.Billing
{
    /// <summary>Opens the company's customer account in the entity's accounting (the account consultation of the host).</summary>
    public class ShowCustomerAccountViewCommand : CommandBase
    {
        public string CompanyCode { get; set; }
        public string EntityCode { get; set; }
        public string AccountCode { get; set; }

        public override void Execute()
        {
            if (!IsEnabled)
            {
                return;
            }
            CoalaManager.Instance.OpenAccountView(EntityCode, AccountCode, CompanyCode);
        }
    }
}
