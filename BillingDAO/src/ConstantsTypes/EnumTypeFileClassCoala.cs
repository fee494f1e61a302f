/*
 * File kinds numbered 1 to 4; zero, the default, names none.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumTypeFileClassCoala
    {
        coalac = 1,
        coalax = 2,
        coalar = 3,
        xml = 4
    }
}
