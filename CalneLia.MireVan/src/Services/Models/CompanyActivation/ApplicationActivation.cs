using CalneLia.Core.Model.CloudConnector;

namespace CalneLia.MireVan.Services.Models.CompanyActivation
{
    /// <summary>A cloud application activated on the site, shown as one column of the company list.</summary>
    public class ApplicationActivation
    {
        public ApplicationActivation(IApplication application, int index)
        {
            Application = application;
            Index = index;
        }

        public IApplication Application { get; }

        /// <summary>The application's position in the site's list.</summary>
        public int Index { get; }

        /// <summary>The name of the company table's column for the application.</summary>
        public string DataPropertyName { get { return "Application" + Index; } }
    }
}
