/*
 * Three combinations of showing the Continue and Quit buttons. An unset field shows both.
 */
namespace CalneLia.BillingCore.Database
{
    public enum EnumAffButtonContinueQuit
    {
        AffContinueAffQuit = 0,
        NoAffContinueAffQuit = 1,
        AffContinueNoAffQuit = 2,
    }
}
