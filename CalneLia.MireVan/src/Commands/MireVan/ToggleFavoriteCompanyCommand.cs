/*
 * Toggles the current company in the favourites service, then updates the button's tooltip and
 * icon and asks the view to redraw its favourites list.
 */
using CalneLia.MireVan.Forms;
using CalneLia.MireVan.Services;

namespace CalneLia.MireVan.Commands.MireVan
{
    /// <summary>Adds the current company to the favourites, or removes it when it is one.</summary>
    internal class ToggleFavoriteCompanyCommand : CommandBase
    {
        private readonly FavoritesCompaniesService favoritesCompaniesService;
        private readonly IMireVanView view;

        public ToggleFavoriteCompanyCommand(FavoritesCompaniesService favoritesCompaniesService, IMireVanView view)
        {
            this.favoritesCompaniesService = favoritesCompaniesService;
            this.view = view;
        }

        /// <summary>The company the command acts on; null while no company is current.</summary>
        public string CompanyCode { get; set; }

        public override void Execute()
        {
            // With no company current nothing changes: not the favourites, not the button and not
            // the view.
            if (string.IsNullOrEmpty(CompanyCode))
            {
                return;
            }
            if (favoritesCompaniesService.IsFavoriteCompany(CompanyCode))
            {
                favoritesCompaniesService.RemoveFavoriteCompany(CompanyCode);
                // The tooltip names the action the next press will take, which here is adding the
                // company back.
                ToolTip = "Ajouter aux favoris";
                Icon = Properties.Resources.removeFromFavorites_24;
            }
            else
            {
                favoritesCompaniesService.AddFavoriteCompany(CompanyCode);
                ToolTip = "Retirer des favoris";
                Icon = Properties.Resources.addToFavorites_24;
            }
            // This runs in both branches so the list on screen matches the service after the
            // change.
            view.RefreshFavoritesCompaniesView();
        }
    }
}
