namespace CalneLia.MireVan.Services.Models.Archiving
{
    /// <summary>
    /// The kind of archive: a whole company (its folder included, restored into a group of
    /// companies), part of a company's data (its folder stays), or any (the archive log as a whole).
    /// </summary>
    public enum TypeArchiving
    {
        TypeArchivRestGen,
        DossierTotal,
        TotalDossier = DossierTotal,
        CustomerArchiving = DossierTotal,
        DossierPartiel,
        Partiel = DossierPartiel,
        specific = DossierPartiel,
    }
}
