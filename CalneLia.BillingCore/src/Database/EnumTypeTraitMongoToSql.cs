namespace CalneLia.BillingCore.Database
{
    public enum EnumTypeTraitMongoToSql
    {
        /// <summary>
        /// Force is 0, so a defaulted field means a forced run, not None.
        /// </summary>
        Force = 0,
        Update = 1,
        MajStruBaseForce = 2,
        MajStruBaseUpdate = 3,
        None = 4,
        // Added for 001 (MajStruBase01, Library.GetEnumTypeTraitMongoToSql), which reads these; 007 names them nowhere.
        MajStruBaseSql = 5,
        SQLSage = 6,
        MongoDb = 7
    }
}
