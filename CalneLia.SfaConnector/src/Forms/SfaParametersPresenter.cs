/*
 * Loads the site's folder groups and the stored defaults into the view, then loops. Each OK
 * validates the view's current Parameters. Valid values are written to the settings service and
 * the loop ends. Invalid ones are reported, and the dialog reopens with the user's entries still
 * in it. Cancel ends the loop without saving anything.
 */
using System.Linq;
using FluentValidation;
using CalneLia.Kernel.Model.Site;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>
    /// Shows the connector's settings (user profile and folder group of what it creates) and saves
    /// them once they are valid; the dialog opens again while they are not, until the user cancels.
    /// </summary>
    internal class SfaParametersPresenter : ISfaParametersPresenter
    {
        private readonly ISfaParametersView view;
        private readonly ISfaSettingsService settingsService;
        private readonly IValidator<SfaParameters> validator;
        private readonly ISageControlOwnerResolver ownerResolver;

        public SfaParametersPresenter(ISfaParametersView view, ISfaSettingsService settingsService, IValidator<SfaParameters> validator, ISageControlOwnerResolver ownerResolver)
        {
            this.view = view;
            this.settingsService = settingsService;
            this.validator = validator;
            this.ownerResolver = ownerResolver;
        }

        public void OpenSfaParameters()
        {
            view.FolderGroups = SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.OfType<Kernel.Model.Dossier.GroupeDeDossiers>().Select(g => g.Nom).ToList();
            view.Parameters = new SfaParameters
            {
                DefaultUserProfile = settingsService.GetDefaultUserProfile(),
                DefaultFolderGroup = settingsService.GetDefaultFolderGroup()
            };

            while (view.ShowDialog(ownerResolver.ResolveOwner()))
            {
                // Parameters is rebuilt from the closed dialog's controls on each read, so the
                // values validated here are the ones saved below.
                var result = validator.Validate(view.Parameters);
                if (result.IsValid)
                {
                    settingsService.SetDefaultUserProfile(view.Parameters.DefaultUserProfile);
                    // A null group is stored as an empty string.
                    settingsService.SetDefaultFolderGroup(view.Parameters.DefaultFolderGroup ?? string.Empty);
                    return;
                }

                // Only the messages are shown. The while condition then reopens the dialog.
                view.ShowErrors(result.Errors.Select(e => e.ErrorMessage));
            }
        }
    }
}
