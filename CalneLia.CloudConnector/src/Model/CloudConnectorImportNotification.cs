using System.Collections.Generic;

namespace CalneLia.CloudConnector.Model
{
    /// <summary>
    /// Classe Permettant de décrire une notification d'import pour un connecteur cloud.
    /// </summary>
    public class CloudConnectorImportNotification
    {
        /// <summary>
        /// Starts non-null so the constructor can add the first batch straight away.
        /// </summary>
        public List<string> Batches { get; set; } = new List<string>();

        public string ApplicationName { get; set; }

        public string LastBatchNotif { get; set; }

        /// <summary>
        /// Initialise une nouvelle instance de <see cref="CloudConnectorImportNotification"/>
        /// </summary>
        /// <param name="applicationName">Le nom de l'application.</param>
        /// <param name="batchId">Le lot d'import.</param>
        public CloudConnectorImportNotification(string applicationName, string batchId)
        {
            ApplicationName = applicationName;
            Batches.Add(batchId);
        }

        /// <summary>
        /// Appends a batch id; duplicates are kept and the list is recreated if it was set to null.
        /// </summary>
        public void UpdateNotification(string batchId)
        {
            if(Batches== null)
                Batches = new List<string>();

            Batches.Add(batchId);
        }

    }
}
