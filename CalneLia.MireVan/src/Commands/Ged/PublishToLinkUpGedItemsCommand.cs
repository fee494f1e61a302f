/*
 * Base for commands that send the selected document files to an external publishing target.
 * Execute needs both a collaborator role and a company role. It fetches that collaborator's rights
 * for the company's institution, keeps each file those rights allow, and passes the list to the
 * subclass's PublishFiles. When no file is allowed, a not-allowed notice is shown instead.
 */
namespace CalneLia.MireVan.Commands.Ged
{
  using Core.Model.Contact;
  using Core.Services;
  using Services;
  using Services.Models.Ged;

  using System.Collections.Generic;
  using System.IO;

  internal abstract class PublishToLinkUpGedItemsCommand : GedItemsCommand
  {
    #region Constructors

    public PublishToLinkUpGedItemsCommand(GedService gedService, IContactsService contactsService,
      GedDialogBoxDisplayService gedDialogBoxDisplayService)
    {
      GedService = gedService;
      ContactsService = contactsService;
      DialogBoxDisplayService = gedDialogBoxDisplayService;
    }
    #endregion

    #region Properties
    private GedService GedService { get; }

    private IContactsService ContactsService { get; }

    private GedDialogBoxDisplayService DialogBoxDisplayService { get; }

    /// <summary>
    /// This is set at the start of each Execute and read by CanPublishFile, so CanPublishFile
    /// depends on that call having run first.
    /// </summary>
    private ILinkUpCollaboratorRole LinkUpCollaboratorRole { get; set; }
    #endregion

    #region Methods

    public override void Execute()
    {
      if (CollaboratorRole == null)
      {
        return;
      }

      if (CompanyRole == null)
      {
        return;
      }

      LinkUpCollaboratorRole = ContactsService.GetLinkUpCollaboratorRole(CompanyRole.InstitutionId, CollaboratorRole.CollaboratorPerson.Id);
      // Files that fail the rights check are dropped one by one, so a mixed selection publishes
      // only the allowed part.
      var filePaths = GedService.GetFilePathsFromItems(Items);
      var files = new List<FileInfo>();
      foreach (var filePath in filePaths)
      {
        var file = new FileInfo(filePath);
        if (CanPublishFile(file))
        {
          files.Add(file);
        }
      }

      if (files.Count > 0)
      {
        PublishFiles(files);
      }
      else
      {
        DialogBoxDisplayService.NotifyUserIsNotAllowToPublishToLinkUp();
      }
    }

    protected abstract void PublishFiles(List<FileInfo> files);

    /// <summary>
    /// Files are classed by a case-sensitive path fragment, checked in the order accounting,
    /// payroll, legal, and only the first match counts. Within a class, an empty or null right
    /// refuses the file, "Lecteur" refuses it, and any other value allows it. For example, a file
    /// under "compta\doc" with ManagementRight "Lecteur" is refused. Files in none of the three
    /// classes are allowed whenever a role exists, and a null role refuses every file.
    /// </summary>
    private bool CanPublishFile(FileInfo fileInfo)
    {
      if (LinkUpCollaboratorRole == null)
      {
        return false;
      }

      if (IsAccountingFile(fileInfo))
      {
        if (!string.IsNullOrEmpty(LinkUpCollaboratorRole?.ManagementRight))
        {
          return LinkUpCollaboratorRole?.ManagementRight != "Lecteur";
        }

        return false;
      }

      if (IsPayrollFile(fileInfo))
      {
        if (!string.IsNullOrEmpty(LinkUpCollaboratorRole?.SocialRight))
        {
          return LinkUpCollaboratorRole?.SocialRight != "Lecteur";
        }

        return false;
      }

      if (IsLegalFile(fileInfo))
      {
        if (!string.IsNullOrEmpty(LinkUpCollaboratorRole?.LegalRight))
        {
          return LinkUpCollaboratorRole?.LegalRight != "Lecteur";
        }

        return false;
      }

      return true;
    }

    private bool IsLegalFile(FileInfo file) => file.FullName.Contains("dp\\doc");
    private bool IsAccountingFile(FileInfo file) => file.FullName.Contains("compta\\doc");

    private bool IsPayrollFile(FileInfo file) => file.FullName.Contains("paye2\\doc");

    #endregion
  }
}
