/*
 * Defines the companies list screen. It exchanges the company table as a DataTable, exposes lookup
 * dictionaries and archiving settings, asks the user for a save path and opens files. It also
 * reports the outcomes of Excel export, portable mode and external invoice import.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CalneLia.MireVan.Models;
using CalneLia.MireVan.Services.Models.Archiving;
using CalneLia.MireVan.Services.Models.CompanyActivation;
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.MireVan.Forms
{
    public interface ICompaniesView : IView
    {
        CompaniesDataSource DataSource { get; }

        void SetCompanies(DataTable companies);
        DataTable GetCompanies();        
        Dictionary<Guid, Dictionary<Guid, Guid>> DicoApplicationsIdEtablisstCompanies { set; get; }
        List<ApplicationActivation> Applications { get; }
        Dictionary<string,string> DicoGrpDossiers { set; get; }
        Dictionary<string, string> DicoCodeTitleExportXls { set; get; }
        ArchivLibrary ArchivLibra { get; set; }
        string GetSavedFileName();
        void OpenFileName(string filename, bool question);
        void NotifyDataSourceNotSupported();
        
        void NotifyErrorOnExcelExport(Exception ex);
        void NotifyIOExceptionOnExcelExport();
        void NotifyErrorInPortableMode();
        /// <summary>
        /// Receives the number of imported invoices; a separate method covers the case where none
        /// were imported.
        /// </summary>
        void NotifyImportInvoicesExternal(int invoicesCount);
        void NotifyNoImportInvoicesExternal();

        void SetSettingsLoad();
    }
}
