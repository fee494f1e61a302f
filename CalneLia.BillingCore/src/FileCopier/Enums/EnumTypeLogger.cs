/*
 * Four log levels numbered 0 to 3. An unset field means DebugFormat.
 */
namespace CalneLia.BillingCore.FileCopier.Enums
{
    public enum EnumTypeLogger
    {
        DebugFormat = 0, // Debug
        InfoFormat = 1, // Information
        WarningFormat = 2, // Warning
        ErrorFormat = 3, // Error
    }
}
