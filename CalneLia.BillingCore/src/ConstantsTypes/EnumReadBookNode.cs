/*
 * Three node values spaced by ten, so the default 0 matches none of them.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
    public enum EnumReadBookNode
    {
        NodeTP = 10,
        Node02 = 20,
        NodeEntete = 30
    }
}
