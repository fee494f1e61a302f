/*
 * Holds one row of the extraction list and answers questions about it. Its eight Application
 * objects are created with the row and never replaced. The bool Application* properties read and
 * write their Checked flags, so a grid bound to those columns edits the same objects the queries
 * below read. Payroll and Payroll2 share one column. The query methods combine each Application's
 * extract and reintegrate rules across all eight. The revision is also checked once more for its
 * partly taken state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>
    /// A company of the portable mode's extraction list: its folders and group, its applications with
    /// their states and boxes, its revisions, and whether it is extracted or locked as a whole.
    /// </summary>
    public class CompanyExtraction
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string CorporateName { get; set; }
        public string DirectoryPhysical { get; set; }
        public string DirectoryLogical { get; set; }
        public string DirectoryLogicalPortable { get; set; }
        public string CompaniesGroupName { get; set; }
        public string CompaniesGroupCode { get; set; }

        /// <summary>The collaborator who extracted or locked the whole company.</summary>
        public string CodeCollaboExtract { get; set; }
        public string ExtractedBy { get; set; }
        public DateTime ExtractionDate { get; set; }

        /// <summary>The company's box: all its applications are to be extracted or reintegrated.</summary>
        public bool CompanyManagement { get; set; }
        public ImageState CompanyManagementImageIndex { get; set; }

        public bool IsCompanyExtractedOrLocked { get; set; }
        public bool IsAllCompanyExtractedOrLocked { get; set; }
        public ExtractionCompanyState ExtractionCompanyState { get; set; }

        /// <summary>The site's company of that code.</summary>
        public CalneLia.Kernel.Model.Dossier.Dossier Dossier
        {
            // Asks the site again on each read, so code that reads Dossier several times repeats
            // the lookup.
            get { return SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(Code); }
        }

        /// <summary>
        /// These are get-only and set at construction, so the column properties can forward to them
        /// without null checks.
        /// </summary>
        public Application CompanyDatasPermanent { get; } = new Application();
        public Application Accounting { get; } = new Application();
        public Application Immobilizations { get; } = new Application();
        public Application Revision { get; } = new Application();
        public Application Payroll { get; } = new Application();
        public Application Payroll2 { get; } = new Application();
        public Application TimeBudget { get; } = new Application();
        public Application Advice { get; } = new Application();

        public CompanyExtractionRevision ExtractionRevision { get; } = new CompanyExtractionRevision();

        // The applications' boxes, as the list's columns show them.
        public bool ApplicationDatasPermanent { get { return CompanyDatasPermanent.Checked; } set { CompanyDatasPermanent.Checked = value; } }
        public bool ApplicationAccounting { get { return Accounting.Checked; } set { Accounting.Checked = value; } }
        public bool ApplicationImmobilization { get { return Immobilizations.Checked; } set { Immobilizations.Checked = value; } }
        public bool ApplicationRevision { get { return Revision.Checked; } set { Revision.Checked = value; } }
        /// <summary>The payroll column stands for both payrolls.</summary>
        public bool ApplicationPayroll { get { return Payroll.Checked || Payroll2.Checked; } set { Payroll.Checked = value; Payroll2.Checked = value; } }
        public bool ApplicationTimeBudget { get { return TimeBudget.Checked; } set { TimeBudget.Checked = value; } }
        public bool ApplicationAdvice { get { return Advice.Checked; } set { Advice.Checked = value; } }

        /// <summary>
        /// Builds a new array on each read. Payroll and Payroll2 are separate entries, so each
        /// counts on its own in Any and All.
        /// </summary>
        private IEnumerable<Application> Applications
        {
            get { return new[] { CompanyDatasPermanent, Accounting, Immobilizations, Revision, Payroll, Payroll2, TimeBudget, Advice }; }
        }

        /// <summary>
        /// Either payroll is enough, matching the shared column. For example, Payroll Libre and
        /// Payroll2 UnknownLock gives true when asked with Unchecked.
        /// </summary>
        public bool ApplicationPayrollCanBeExtracted(EnumValueApplication value)
        {
            return Payroll.IsApplicationCanBeExtracted(value) || Payroll2.IsApplicationCanBeExtracted(value);
        }

        public bool ApplicationPayrollCanBeReintegrated(EnumValueApplication value)
        {
            return Payroll.IsApplicationCanBeReintegrated(value) || Payroll2.IsApplicationCanBeReintegrated(value);
        }

        /// <summary>
        /// False as soon as one payroll has any state other than UnknownLock.
        /// </summary>
        public bool IsApplicationPayrollInexistante()
        {
            return !Payroll.IsApplicationExists() && !Payroll2.IsApplicationExists();
        }

        /// <summary>Each payroll is free or missing, and one at least exists.</summary>
        public bool IsApplicationPayrollLibre()
        {
            // For example, Payroll Libre and Payroll2 UnknownLock gives true. Both UnknownLock
            // fails the first test. Payroll Extracted fails the second.
            return !IsApplicationPayrollInexistante()
                && new[] { Payroll, Payroll2 }.All(p => p.State == ApplicationState.Libre || !p.IsApplicationExists());
        }

        public bool AtLeastOneApplicationCheckedToBeExtracted()
        {
            // Checked requires the box but rejects LockedByMyself. APPLI_SEMI_LOCKED accepts that
            // state but ignores the box, so Revision.Checked is tested explicitly. && binds before
            // ||.
            return Applications.Any(a => a.IsApplicationCanBeExtracted(EnumValueApplication.Checked))
                || Revision.IsApplicationCanBeExtracted(EnumValueApplication.APPLI_SEMI_LOCKED) && Revision.Checked;
        }

        public bool AtLeastOneApplicationCheckedToBeReintegrated()
        {
            // The same pattern applies: the second clause lets a revision held in part by the
            // current collaborator count, provided its box is checked.
            return Applications.Any(a => a.IsApplicationCanBeReintegrated(EnumValueApplication.Checked))
                || Revision.IsApplicationCanBeReintegrated(EnumValueApplication.APPLI_SEMI_LOCKED) && Revision.Checked;
        }

        public bool AtLeastOneApplicationExtractedLockedSemiLocked()
        {
            // LockedByMyself counts too, so a revision taken only in part marks the company as
            // held.
            return Applications.Any(a => a.State == ApplicationState.Extracted || a.State == ApplicationState.Locked || a.State == ApplicationState.LockedByMyself);
        }

        public bool AllApplicationsAreExtractedOrInexistantes()
        {
            // Also true when every application is UnknownLock. Any Libre, Locked or other existing
            // state gives false, and the array is never empty.
            return Applications.All(a => a.State == ApplicationState.Extracted || !a.IsApplicationExists());
        }
    }
}
