/*
 * Lists SQL Server instances visible on the network through SqlDataSourceEnumerator and caches the
 * names in the object. The first GetServers call runs the enumeration, and later calls return the
 * same cached list.
 */
using System.Collections.Generic;
using System.Data.Sql;

namespace BillingDAO.Libraries
{
    public class ClsListServersSql
    {
        private List<string> liste_serveur;
        private bool IsListServersInitialized { get; set; }

        public ClsListServersSql()
        {
            liste_serveur = new List<string>();
            IsListServersInitialized = false;
        }

        public List<string> GetServers()
        {
            // The flag is set before the list is built, so the enumeration runs at most once per
            // object through this path.
            if (!IsListServersInitialized)
            {
                IsListServersInitialized = true;
                ConstruireListeServersSql();
            }

            // The caller gets the internal list itself, so changes the caller makes show up in
            // later calls.
            return liste_serveur;
        }

        /// <summary>
        /// Appends rather than clears, so calling it again adds every server a second time.
        /// </summary>
        public void ConstruireListeServersSql()
        {
            foreach (System.Data.DataRow dr in SqlDataSourceEnumerator.Instance.GetDataSources().Rows)
            {
                // A named instance gives "SRV\INST"; a default instance gives just "SRV".
                if (!string.IsNullOrWhiteSpace(dr["InstanceName"].ToString()))
                {
                    liste_serveur.Add(string.Format("{0}\\{1}", dr["ServerName"], dr["InstanceName"]));
                }
                else
                {
                    liste_serveur.Add(string.Format("{0}", dr["ServerName"]));
                }
            }
        }
    }
}
