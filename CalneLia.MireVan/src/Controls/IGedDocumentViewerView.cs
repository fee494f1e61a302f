/*
 * Describes a viewer bound to one file, with a page number and resolution whose changes it
 * reports. New content is pushed in either as a whole document or as one rendered page image.
 */
using System;
using System.Drawing;
using CalneLia.Core.Model.Common;
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.MireVan.Controls
{
    public interface IGedDocumentViewerView : IView
    {
        string File { get; set; }
        IDocument Document { get; }
        int DotsPerInch { get; set; }
        int PageNumber { get; set; }

        event EventHandler FileChanged;
        event EventHandler PageNumberChanged;
        event EventHandler DotsPerInchChanged;

        void UpdateDocument(IDocument document);

        void UpdatePage(Image image);
    }
}
