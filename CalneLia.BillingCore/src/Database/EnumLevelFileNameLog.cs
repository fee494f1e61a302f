/*
 * Levels numbered from Error, 0, to None, 3. An unset field means Error.
 */
namespace CalneLia.BillingCore.Database
{
    public enum EnumLevelFileNameLog
    {
        Error = 0,
        Warning = 1,
        Information = 2,
        None = 3,
    }
}
