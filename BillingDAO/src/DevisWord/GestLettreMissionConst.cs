namespace BillingDAO.LibrariesBdd
{
    /// <summary>
    /// Choices of the old engagement-letter template screen that DevisWord07 reads: which
    /// template to use (the firm's own, or one of the shipped ones) and what to do with it,
    /// numbered from 1 in the order the code lists them.
    /// </summary>
    public static class GestLettreMissionConst
    {
        public const int glngChoixModeleImprLocal = 1;
        public const int glngChoixModeleImprGlobalAutre = 2;
        public const int glngChoixModeleImprGlobalAudit = 3;
        public const int glngChoixModeleImprGlobalSocial = 4;
        public const int glngChoixModeleImprGlobalClientNouvExamen = 5;
        public const int glngChoixModeleImprGlobalClientNouvPresentation = 6;
        public const int glngChoixModeleImprGlobalAnnexeActivitesMission = 7;
        public const int glngChoixModeleImprGlobalAnnexeObligLegales = 8;

        public const int glngTraitOnModeleFrmsLettMissOldSuppr = 1;
        public const int glngTraitOnModeleFrmsLettMissOldOpen = 2;
        public const int glngTraitOnModeleFrmsLettMissOldRenommer = 3;
    }
}
