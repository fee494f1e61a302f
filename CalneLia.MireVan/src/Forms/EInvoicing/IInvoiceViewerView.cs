/*
 * Declares what an invoice viewer form exposes to the code driving it: the loaded document, the
 * invoice id, the current page number and resolution. It takes commands keyed by name, a document
 * and single page images from that code, and it raises events when the page, the resolution or the
 * form's open state changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Core.Model.Common;
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.MireVan.Forms.EInvoicing
{
    /// <summary>The invoice viewer: the current invoice's document, page by page.</summary>
    public interface IInvoiceViewerView : IView
    {
        IDocument Document { get; }
        string InvoiceId { get; set; }
        bool OriginalInvoiceView { get; set; }
        int PageNumber { get; set; }
        int DotsPerInch { get; set; }

        /// <summary>
        /// Commands are looked up by their string key.
        /// </summary>
        void SetCommands(Dictionary<string, Commands.ICommand> commands);
        void UpdateDocument(IDocument document);
        void UpdatePage(Image image);
        void UpdateView();
        void SetAssetOriginalInvoiceViewSettings();

        event FormClosingEventHandler FormClosing;
        event FormClosedEventHandler FormClosed;
        /// <summary>
        /// Raised when DotsPerInch changes.
        /// </summary>
        event EventHandler DotsPerInchChanged;
        event EventHandler PageNumberChanged;
    }
}
