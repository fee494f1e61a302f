/*
 * Runs the collaborator check step of a migration wizard and its finish. Entering the check users
 * page loads collaborators and, on that first load only, auto-fixes duplicated cloud id errors and
 * reloads. The list is mapped to a table for the view, and Next is enabled only when no
 * collaborator is blocked. Email edits and archive clicks go through the collaborators service; on
 * success the list reloads, otherwise the view gets the service's error code. Finish enables the
 * authentication, asks for a restart and leaves the site.
 */
using System;
using System.Diagnostics;
using System.Linq;
using CalneLia.Core.Services;
using CalneLia.MireVan.Mappers;
using CalneLia.MireVan.Models;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Validators;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Forms.SolviVanMigration
{
    internal class SolviVanMigrationPresenter : AbstractPresenter<ISolviVanMigrationView, SolviVanMigrationPresenter>
    {
        private readonly SolviVanMigrationService solviVanMigrationService;
        private readonly SolviVanUserDataTableMapper mapper;
        private const string confirmTextValid = "CONFIRMER";

        public SolviVanMigrationPresenter(ISolviVanMigrationView view, SolviVanMigrationService solviVanMigrationService, SolviVanUserDataTableMapper mapper)
        {
            View = view;
            View.Help += (s, ea) => Help(ea);
            View.LoadPage += LoadPage;
            View.ArchiveCollaboratorClick += View_ArchiveCollaboratorClick;
            View.CollaboratorEmailChanged += View_CollaboratorEmailChanged;
            View.Finish += View_Finish;

            this.solviVanMigrationService = solviVanMigrationService;
            this.mapper = mapper;
        }

        private void LoadPage(SolviVanMigrationWizardPage page)
        {
            if (page == SolviVanMigrationWizardPage.CheckUsersPage)
            {
                LoadCollaborators(true);
            }
        }

        private void LoadCollaborators(bool firstLoad = false)
        {
            var result = solviVanMigrationService.GetCollaborators();
            if (firstLoad)
            {
                // Later reloads after edits skip this fix, so errors left after them stay visible.
                if (result.Any(c => c.MigrationError == SolviVanMigrationError.DuplicatedCloudId))
                {
                    solviVanMigrationService.AutoFixCollaboratorsForDuplicatedCloudIdError(result);
                    result = solviVanMigrationService.GetCollaborators();
                }
            }
            var table = mapper.CreateTable(result);

            View.SetCollaborators(table);
            // One blocked collaborator among any number keeps Next disabled until a reload shows
            // none blocked.
            var next = !result.Any(c => c.MigrationStatus == SolviVanMigrationStatus.Blocked);
            View.SetNextButtonEnabled(SolviVanMigrationWizardPage.CheckUsersPage, next);
        }

        private void Help(EventArgs e)
        {
            Process.Start("explorer.exe", ConfigurerCoala.configurerCoalaClass.ServicesConfig.SageAccountHelpUrl);
        }

        /// <summary>
        /// Culture-sensitive and case-sensitive, so "confirmer" or null gives false.
        /// </summary>
        public bool ConfirmTextIsValid(string currentValue) => string.Compare(confirmTextValid, currentValue) == 0;

        private void View_CollaboratorEmailChanged(string collaboratorCode , string collaboratorEmail)
        {
            var validEmailAddress = true;
            // A null or empty email skips validation and is still sent to the service, so clearing
            // the field counts as a change.
            if (!string.IsNullOrEmpty(collaboratorEmail))
            {
                validEmailAddress = new EmailValidator().Validate(collaboratorEmail).IsValid;
            }
            if (validEmailAddress)
            {
                var res = this.solviVanMigrationService.CollaboratorsService.ChangeCollaboratorEmail(collaboratorCode, collaboratorEmail);
                if (!res.success)
                {
                    View.NotifyChangeCollaboratorEmailFailed(res.errorCode);
                    return;
                }
                LoadCollaborators();
            }
            else
            {
                // An email that fails validation never reaches the service.
                View.NotifyChangeCollaboratorEmailFailed(CollaboratorServiceErrorCode.InvalidEmail);
            }
        }

        private void View_ArchiveCollaboratorClick(string obj)
        {
            var res = this.solviVanMigrationService.CollaboratorsService.ArchiveCollaborator(obj);
            if (!res.success)
            {
                View.NotifyArchiveCollaboratorFailed(res.errorCode);
                return;
            }

            LoadCollaborators();
        }

        private void View_Finish(object sender, EventArgs e)
        {
            // Authentication is switched on before the restart notice and the exit, so the change
            // is made before the site is left.
            solviVanMigrationService.EnableSolviVanAuthentication();
            View.NotifyRestartApplicationRequired();
            SiteCoala.siteCoalaClass._LeSite().SortirDeCoala();
        }
    }
}
