/*
 * Declares the companies extraction and reintegration list. It hands out its status label,
 * progress bar, warning and message controls so a caller can write to them directly. The companies
 * grid is exchanged as a DataTable. EnableButtonsAndGrid takes an on/off value together with an
 * EnumReloadDatasCompanies argument.
 */
using System.Data;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui;
using CalneLia.MireVan.Services.Models.Extraction;

namespace CalneLia.MireVan.Forms.Extraction
{
    /// <summary>The extraction and reintegration list: its companies, its progress and messages, and its buttons.</summary>
    public interface ICompaniesExtractionView : IView
    {
        ToolStripStatusLabel GetStatusLabel();
        ToolStripProgressBar GetToolStripProgressBar1();
        Label GetLblWarning();
        Label GetLblMessage();
        ListView GetListBoxMessages();
        StatusStrip GetStatusStrip1();
        void EnableButtonsAndGrid(bool value, EnumReloadDatasCompanies enumReloadDatasCompaniesArg);
        DataTable GetCompanies();
        void SetCompanies(DataTable companies);
        void NotifyDataSourceNotSupported();
    }
}
