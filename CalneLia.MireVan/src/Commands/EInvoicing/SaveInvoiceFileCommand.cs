/*
 * Saves the document shown in the invoice viewer as a PDF file. A save dialog asks the user for a
 * target path, and the document is written there. If the dialog service then reports that the user
 * wants it, the file is opened with the program the shell associates with it. Cancelling the
 * dialog, or a blank file name, leaves nothing saved and asks nothing further.
 */
using System.Diagnostics;
using System.Windows.Forms;
using CalneLia.Core.Model.Common;
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Services;

namespace CalneLia.MireVan.Commands.EInvoicing
{
    internal class SaveInvoiceFileCommand : CommandBase
    {
        private readonly IInvoiceViewerView view;
        private readonly IEInvoicingDialogBoxDisplayService dialogBoxService;

        public SaveInvoiceFileCommand(IInvoiceViewerView view, IEInvoicingDialogBoxDisplayService dialogBoxService)
        {
            this.view = view;
            this.dialogBoxService = dialogBoxService;
        }

        public override void Execute()
        {
            var document = view.Document;
            string filenamePdf = GetSavedFileNamePdf();
            if (!string.IsNullOrWhiteSpace(filenamePdf))
            {
                document.Save(filenamePdf);
                if (dialogBoxService.AskUserToOpenFile())
                    ShellExecute(filenamePdf);
            }
        }

        /// <summary>
        /// Returns the chosen path, or null when the dialog is closed without OK. The overwrite
        /// prompt runs inside the dialog, so an existing file is replaced only after the user
        /// confirms.
        /// </summary>
        private string GetSavedFileNamePdf()
        {
            const string filter = "Fichiers Pdf (*.pdf)|*.pdf";

            var dlg = new SaveFileDialog
            {
                Filter = filter,
                FileName = "Facture",
                Title = "Enregistrer la facture au format Pdf",
                OverwritePrompt = true,
                CheckPathExists = true,
                CheckFileExists = false,
                RestoreDirectory = false
            };

            return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : null;
        }

        /// <summary>
        /// Success is encoded as a status above 32. The status is set to 33 once Start returns and
        /// to 0 if any exception is thrown, so the result is true exactly when the process started
        /// without throwing.
        /// </summary>
        private bool ShellExecute(string fileToEditArg)
        {
            string fileToEdit = fileToEditArg;

            int status = 0;
            bool nowait = true;
            string verb = "open";

            try
            {
                Process ps = new Process(); //Create new object   
                ps.StartInfo.FileName = fileToEdit; //Specify path to the location of file to be   

                //executed   
                ps.StartInfo.UseShellExecute = true; //Specify program itself to run the file   
                ps.StartInfo.Verb = verb; //First find the process associated with this extension,   

                //then performs a 'verb' action on the file   
                ps.StartInfo.CreateNoWindow = nowait;
                ps.Start(); //Now start the process   
                status = 33; //successful   
            }
            catch
            {
                status = 0;
            }
            return status > 32;
        }
    }
}
