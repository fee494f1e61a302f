/*
 * Posts a local file with an attachment to a URL, or fetches a file from a URL, through the
 * LanvaFen helper HTTP client. Each method returns true only when the call reports Success and the
 * output file named by the caller then exists on disk; any other status, or no file, gives false.
 */
using LanvaFen.Tools.Web;
using System.IO;

namespace BillingDAO.ServicesWeb
{
    public class AppelServiceWeb
    {
        public bool Post(string szUrl, string szFichierIn, string szAttachement, string szFileOut)
        {
            LanvaFen.Tools.Web.HttpClient le_client = new LanvaFen.Tools.Web.HttpClient();
            if (le_client.PostDataFile(szUrl, szFichierIn, szAttachement, szFileOut).Status == HttpResultStatus.Success)
            {
                if (File.Exists(szFileOut) == true)
                {
                    return true;
                }
            }

            return false;
        }

        public bool GetFileOut(string szUrl, string szFichierOut)
        {
            HttpClient result = new HttpClient();
            if (result.GetDataFile(szUrl, szFichierOut).Status == HttpResultStatus.Success)
            {
                if (File.Exists(szFichierOut) == true)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
