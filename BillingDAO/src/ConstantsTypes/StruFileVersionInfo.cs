/*
 * Holds a file's path, an existence flag and two version numbers. Initialize zeroes only the
 * version numbers, leaving bFileExists and szPathFileName as they were.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruFileVersionInfo
    {
       public int          lMajorVersion;
       public int          lMinorVersion;
       public bool         bFileExists;
       public string       szPathFileName;

        public void Initialize()
        {
            lMajorVersion = 0;
            lMinorVersion = 0;
        }
    }
}
