/*
 * Flips the favourites list between shown and hidden, using IsChecked as the record of which state
 * the view is in.
 */
using CalneLia.MireVan.Forms;
using CalneLia.MireVan.Services;

namespace CalneLia.MireVan.Commands.MireVan
{
    /// <summary>Shows the favourite companies' list, or hides it when it is shown.</summary>
    internal class ToggleFavoritesCompaniesViewVisibilityCommand : CommandBase
    {
        private readonly FavoritesCompaniesService favoritesCompaniesService;
        private readonly IMireVanView view;

        public ToggleFavoritesCompaniesViewVisibilityCommand(FavoritesCompaniesService favoritesCompaniesService, IMireVanView view)
        {
            this.favoritesCompaniesService = favoritesCompaniesService;
            this.view = view;
        }

        public override void Execute()
        {
            // Anything but true counts as hidden, so the first press shows the list. IsChecked is
            // updated only after the view call returns.
            if (IsChecked == true)
            {
                view.HideFavoritesCompaniesView();
                IsChecked = false;
            }
            else
            {
                view.ShowFavoritesCompaniesView();
                IsChecked = true;
            }
        }
    }
}
