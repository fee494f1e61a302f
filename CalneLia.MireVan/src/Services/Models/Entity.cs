namespace CalneLia.MireVan.Services.Models
{
    /// <summary>A billing entity (a firm's office that bills): its code and name.</summary>
    public class Entity
    {
        public string Code { get; set; }
        public string Name { get; set; }

        /// <summary>What the entity list shows.</summary>
        public string NameAndCode => Name + " (" + Code + ")";
    }
}
