/*
 * Exposes one computed key string.
 */
using Newtonsoft.Json;
using LanvaFen.Tools.Web;

namespace CalneLia.Billing.Dao
{
    public static class ServiceCRM
    {
        /// <summary>
        /// Recomputed on each read, so values "A" and "B" give "A_B".
        /// </summary>
        public static string Session_Key => Data_Connexion_Local.SOCIETE + "_" + Data_Connexion_Local.EXERCICE;
    }
}
