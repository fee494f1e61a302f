/*
 * Five kinds numbered 0 to 4. None comes last, so an unset field means Collaborateur.
 */
namespace CalneLia.BillingCore.Database
{
    public enum EnumTypeTraitBisMongoToSql
    {
        Collaborateur = 0,
        Dossier = 1,
        Profils = 2,
        MongoToSql = 3,
        None = 4
    }
}
