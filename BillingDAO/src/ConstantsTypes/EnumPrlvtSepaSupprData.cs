/*
 * Five values numbered 1 to 5, unlike EnumPrlvtSepaOrigData, which uses multiples of 10.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumPrlvtSepaSupprData
    {
        ciPrlvtSepaSupprOneLineGrid = 1,
        ciPrlvtSepaSupprAllLinesInGrid = 2,
        ciPrlvtSepaSupprOneSupraPrlvtInHisto = 3,
        ciPrlvtSepaSupprOneFilePrlvt = 4,
        ciPrlvtSepaSupprOneFilePrlvtInHisto = 5,
    }
}
