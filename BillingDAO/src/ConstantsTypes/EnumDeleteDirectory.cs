/*
 * FileSystemRmDir (0, the default), DeleteFileByFile, or None (2).
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumDeleteDirectory
    {
        FileSystemRmDir = 0,
        DeleteFileByFile = 1,
        None = 2,
    }
}
