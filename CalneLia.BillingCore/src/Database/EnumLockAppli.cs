namespace CalneLia.BillingCore.Database
{
    public enum EnumLockAppli
    {
        /// <summary>
        /// Areas that can be locked. The numbers may be stored, so keep them fixed.
        /// </summary>
        Dossiers = 0,
        Collaborateurs = 1,
        MongoToSql = 2,
        Profils = 3,
        // Added for 001's MajStruBase01, which locks these two jobs; 007 names them nowhere.
        GIExpertsFinLIBSql = 4,
        MajStruBaseSql = 5
    }
}
