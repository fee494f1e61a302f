namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>
    /// The state of a company's application (or of one revision) for the portable mode; the APPLI_
    /// names are the revision's names for the same states.
    /// </summary>
    public enum ApplicationState
    {
        /// <summary>Not looked at yet, or no more precise state.</summary>
        OTHER,
        /// <summary>Free: neither extracted nor locked.</summary>
        Libre,
        APPLI_LIBRE = Libre,
        /// <summary>Extracted to a laptop.</summary>
        Extracted,
        APPLI_EXTRACTED = Extracted,
        /// <summary>Locked by another collaborator.</summary>
        Locked,
        Lock = Locked,
        Existing = Locked,
        APPLI_LOCKED = Locked,
        /// <summary>Locked by the current collaborator (part of a revision taken by others).</summary>
        LockedByMyself,
        APPLI_SEMI_LOCKED = LockedByMyself,
        /// <summary>Exists and cannot be extracted.</summary>
        Exists,
        APPLI_EXISTANTE_AND_NOT_EXTRACTIBLE = Exists,
        /// <summary>Free, but cannot be extracted (its partner application cannot).</summary>
        ExistingUnlocked,
        APPLI_LIBRE_AND_NOT_EXTRACTIBLE = ExistingUnlocked,
        /// <summary>Cannot be extracted.</summary>
        UnExtractable,
        APPLI_NOT_EXTRACTIBLE = UnExtractable,
        /// <summary>Cannot be reintegrated.</summary>
        UnReintegrable,
        APPLI_NON_REINTEGRABLE = UnReintegrable,
        /// <summary>The company has no such application.</summary>
        UnknownLock,
        APPLI_INEXISTANTE = UnknownLock,
        /// <summary>The application's files are broken.</summary>
        Broken,
    }
}
