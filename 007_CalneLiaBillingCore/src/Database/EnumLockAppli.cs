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
        Profils = 3
    }
}
