namespace CalneLia.MireVan.Controls
{
    /// <summary>
    /// Has a single value, so V2 is also the default value of a new field of this type.
    /// </summary>
    public enum MireVanVersion
    {
        V2 = 0
    }
}
