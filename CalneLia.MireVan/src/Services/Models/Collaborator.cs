namespace CalneLia.MireVan.Services.Models
{
    /// <summary>A collaborator of the site as the collaborators service lists them.</summary>
    public class Collaborator
    {
        public string Code { get; set; }
        public string FullName { get; set; }
    }
}
