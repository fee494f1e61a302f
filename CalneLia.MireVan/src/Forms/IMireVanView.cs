/*
 * Defines the main MireVan window. The presenter passes it commands keyed by the presenter's own
 * names and a model, optionally with reload, while the view raises events when the model changes
 * and after loading. Most members are user notifications covering LinkUp activation and tokens,
 * EDI server access, contacts, OAuth2 and folder lookup outcomes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Models;
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.MireVan.Forms
{
    public interface IMireVanView : IView
    {
        // Methods | Setters
        void SetCommands(Dictionary<MireVanPresenter.CommandName, ICommand> commands);

        // Methods | Ged Company Favorite System
        void ShowFavoritesCompaniesView();
        void HideFavoritesCompaniesView();
        void RefreshFavoritesCompaniesView();

        //Methods | Activate module
        void ActivateCompanyOnLinkup();

        //Methods | Notify box
        void NotifyUserActivateLinkupServiceFailed();
        /// <summary>
        /// The expiry date and the remaining time arrive as separate arguments, so the view does
        /// not derive one from the other.
        /// </summary>
        void NotifyUserActivateLinkupServiceSucceeded(string email, DateTime expiry, TimeSpan expiresIn);
        void NotifyUserLinkupServiceNotActivated();
        void NotifyUserCannotAccessToServerEDI();
        void NotifyUserCanAccessToServerEDI();
        void NotifyUserLinkupServiceActivated(string email, DateTime expiry, TimeSpan expiresIn);
        void NotifyUserLinkupRootAdministratorNotFound();
        void NotifyUserLinkupUserIsNotRootAdministrator();
        void NotifyUserContactsError();
        void NotifyUserContactsConflictError(string code);
        void NotifyUserContactNotFoundError();
        void NotifyUserOAuth2Error();
        void NotifyUserLinkupServiceTokenToAuthenticate(TimeSpan expiresIn, string fullName, string email);
        void NotifyUserLinkupServiceTokenDateExpiried(string fullName, string email);
        void NotifyUserFolderNotFound();

        // Events
        event EventHandler MireVanModelChanged;
        event EventHandler AfterMirevanLoaded;

        // Methods | General
        void SetMireVanModel(MireVanModel model, bool reload = false);
        /// <summary>
        /// These two have event-handler signatures, so they can be attached directly to control
        /// events as well as called.
        /// </summary>
        void ShowMenu(object sender, EventArgs e);
        void ShowMenuStrip(object sender, MouseEventArgs e);
    }
}
