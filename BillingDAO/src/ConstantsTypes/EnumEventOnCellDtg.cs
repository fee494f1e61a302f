/*
 * CellValidating, TouchePlus, ToucheEnter or MouseClickDroit, numbered 1 to 4.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumEventOnCellDtg
    {
        CellValidating = 1,
        TouchePlus = 2,
        ToucheEnter = 3,
        MouseClickDroit = 4,
    }
}
