namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>Whether, and how, the company lists reload after an extraction or a reintegration.</summary>
    public enum EnumReloadDatasCompanies
    {
        None,
        NoReloadDatas = None,
        ReloadDatasSynchrone,
        ReloadDatasNotAsynchrone = ReloadDatasSynchrone,
        ReloadDatasAsynchrone,
    }
}
