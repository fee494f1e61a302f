using CalneLia.Core.Model.Contact;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Events.Ged
{
    /// <summary>The document manager was opened on a company, for the connected collaborator.</summary>
    public class GedContextChangedMessage : IApplicationEvent
    {
        public GedContextChangedMessage(string companyCode, ICompanyRole companyRole, ICollaboratorRole collaboratorRole)
        {
            CompanyCode = companyCode;
            CompanyRole = companyRole;
            CollaboratorRole = collaboratorRole;
        }

        public string CompanyCode { get; }
        public ICompanyRole CompanyRole { get; }
        public ICollaboratorRole CollaboratorRole { get; }
    }

    /// <summary>A folder was opened, from the tree or from the list.</summary>
    public class GedFolderOpenedMessage : IApplicationEvent
    {
        public enum MessageSource
        {
            Tree,
            List
        }

        public GedFolderOpenedMessage(GedItem item, MessageSource source)
        {
            Item = item;
            Source = source;
        }

        public GedItem Item { get; }
        public MessageSource Source { get; }
    }

    /// <summary>An item (a folder's content) changed on the disk and is shown again.</summary>
    public class GedItemChangedMessage : IApplicationEvent
    {
        public GedItemChangedMessage(GedItem item, GedItem itemAdded = null)
        {
            Item = item;
            ItemAdded = itemAdded;
        }

        public GedItem Item { get; }
        /// <summary>The item added to it, if any (shown selected).</summary>
        public GedItem ItemAdded { get; }
    }

    /// <summary>A file was opened for viewing; null when none is.</summary>
    public class GedFileOpenedMessage : IApplicationEvent
    {
        public GedFileOpenedMessage(GedItem item)
        {
            Item = item;
        }

        public GedItem Item { get; }
    }
}

namespace CalneLia.MireVan.Events.Ged
{
    /// <summary>A folder was added to a template (to be edited when asked).</summary>
    public class GedTemplateItemCreatedMessage : IApplicationEvent
    {
        public GedTemplateItemCreatedMessage(GedTemplateItem templateItem, bool edit = false)
        {
            TemplateItem = templateItem;
            Edit = edit;
        }

        public GedTemplateItem TemplateItem { get; }
        public bool Edit { get; }
    }

    /// <summary>A folder was taken out of a template; the source item is the folder it was in.</summary>
    public class GedTemplateItemDeletedMessage : IApplicationEvent
    {
        public GedTemplateItemDeletedMessage(GedTemplateItem templateItem, GedTemplateItem sourceTemplateItem, bool selectParent = false)
        {
            TemplateItem = templateItem;
            SourceTemplateItem = sourceTemplateItem;
            SelectParent = selectParent;
        }

        public GedTemplateItem TemplateItem { get; }
        public GedTemplateItem SourceTemplateItem { get; }
        public bool SelectParent { get; }
    }
}

namespace CalneLia.MireVan.Events.Ged
{
    /// <summary>A GED template was created (to be selected).</summary>
    public class GedTemplateCreatedMessage : IApplicationEvent
    {
        public GedTemplateCreatedMessage(GedTemplate template)
        {
            Template = template;
        }

        public GedTemplate Template { get; }
    }

    /// <summary>A GED template was deleted.</summary>
    public class GedTemplateDeletedMessage : IApplicationEvent
    {
        public GedTemplateDeletedMessage(GedTemplate template)
        {
            Template = template;
        }

        public GedTemplate Template { get; }
    }
}
