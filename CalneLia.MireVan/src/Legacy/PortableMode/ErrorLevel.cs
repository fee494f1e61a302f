namespace CalneLia.MireVan.Legacy.PortableMode
{
    /// <summary>Gravité d'une erreur de copie, de la plus légère à la plus grave (SeriousError à partir de Warning).</summary>
    public enum ErrorLevel
    {
        None,
        Info,
        Information,
        Warning,
        FatalError
    }
}
