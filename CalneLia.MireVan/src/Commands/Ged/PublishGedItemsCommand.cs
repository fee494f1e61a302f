/*
 * Publishes the allowed files by opening a modal publishing form aimed at the server root URL. Its
 * document and group endpoints are built from the company's SIREN. It uses the name and password
 * of the currently connected collaborator.
 */
namespace CalneLia.MireVan.Commands.Ged
{
  using System.Collections.Generic;
  using System.IO;
  using Core.Services;
  using Forms.LinkUp;
  using Kernel.Business.Impl;
  using Kernel.Core.Common;
  using Kernel.Model.Site;

  using Services;

  using Services.Models.Ged;

  internal class PublishGedItemsCommand : PublishToLinkUpGedItemsCommand
  {
    #region Constructors

    public PublishGedItemsCommand(GedService gedService, IContactsService contactsService,
      GedDialogBoxDisplayService gedDialogBoxDisplayService)
      : base(gedService, contactsService, gedDialogBoxDisplayService)
    {
    }

    #endregion

    #region Methods

    protected override void PublishFiles(List<FileInfo> files)
    {
      var rootUrl = ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl();
      var siren = CompanyRole?.CompanyPerson?.Siren;
      // A null SIREN is interpolated as an empty string, which gives "operatingCompanies('')" in
      // both URLs.
      var publishUrl = $"/sdata/linkup/operatingCompanies('{siren}')/documents";
      var groupUri = $"/sdata/linkup/operatingCompanies('{siren}')/documentsGroups";
      var username = SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom;
      var password = SiteCoala.siteCoalaClass._CollaborateurConnecte().MotDePasse();
      var publishForm = new PublishDocumentsForm(files, LinkUpManager.Instance)
      {
        RootUrl = rootUrl,
        Username = username,
        Password = password,
        PublishUrl = publishUrl,
        GroupUrl = groupUri
      };

      // ShowDialog blocks until the form closes, so the base Execute returns only after the user
      // is done.
      publishForm.ShowDialog();
    }

    #endregion
  }
}
