namespace CalneLia.MireVan.Controls
{
    /// <summary>
    /// V2 is the default value of a new field of this type; CUSTOM takes the page from the
    /// resources assembly.
    /// </summary>
    public enum MireVanVersion
    {
        V2 = 0,
        CUSTOM = 1
    }
}
