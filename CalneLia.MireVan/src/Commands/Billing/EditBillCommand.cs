/*
 * Extracts a bill's PDF through BillingService to a file in the temp folder and opens it with the
 * program the shell associates with that file.
 */
using System.Diagnostics;
using System.IO;
using CalneLia.MireVan.Services;
using CalneLia.Kernel.Gui.Dialog;

namespace CalneLia.MireVan.Commands.Billing
{
    /// <summary>Shows a bill: its PDF is taken from the billing database and opened.</summary>
    public class EditBillCommand : CommandBase<int>
    {
        public EditBillCommand(BillingService billingService)
        {
            BillingService = billingService;
        }

        private BillingService BillingService { get; }

        public override void Execute(int billId)
        {
            // For bill 42 this is Facture_42.pdf in the folder returned by Path.GetTempPath.
            var pdfFile = Path.Combine(Path.GetTempPath(), "Facture_" + billId + ".pdf");
            if (!BillingService.ExtractBillPdf(billId, pdfFile))
            {
                CoalaCommonDialog.MessageStop_("La facture n'a pas de document PDF.", "Facturation");
                return;
            }
            // UseShellExecute lets the file's default viewer open it.
            Process.Start(new ProcessStartInfo(pdfFile) { UseShellExecute = true });
        }
    }
}
