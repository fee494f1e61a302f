/*
 * MultiThread is 0, so an unset field selects multi-threaded copying.
 */
namespace CalneLia.BillingCore.FileCopier.Enums
{
    public enum EnumCopyMonoMulti
    {
        MultiThread = 0,
        MonoThread = 1
    }
}
