/*
 * Bit flags for the applications an extraction copies; each value is a power of two, so
 * ApplicationCompta | ApplicationPaye is 10, and Unchecked (0) means none.
 */
using System;

namespace CalneLia.MireVan.Legacy.PortableMode
{
    /// <summary>Applications d'un dossier qu'une extraction peut copier (combinables).</summary>
    [Flags]
    public enum ApplicationExtractible
    {
        Unchecked = 0,
        ApplicationDp = 1,
        ApplicationCompta = 2,
        ApplicationImmo = 4,
        ApplicationPaye = 8,
        ApplicationBudget = 16,
        ApplicationConseil = 32,
        ApplicationRevision = 64
    }
}
