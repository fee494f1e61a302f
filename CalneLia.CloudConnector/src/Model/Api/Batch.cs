using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model.Api
{
    /// <summary>
    /// Batch of files to process
    /// </summary>
    [DataContract]
    public class Batch
    {
        /// <summary>
        /// File content
        /// </summary>
        [JsonIgnore]
        public Stream FileContent { get; set; }

        /// <summary>
        /// Batch metadata
        /// </summary>
        [DataMember(Name = "metadata")]
        public BatchMetadata Metadata { get; set; }

        /// <summary>
        /// Unique identifier
        /// </summary>
        [DataMember(Name = "id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Id of the company that owns the batch
        /// </summary>
        [DataMember(Name = "companyId")]
        public Guid CompanyId { get; set; }

        /// <summary>
        /// The id of the channel where the batch comes from
        /// </summary>
        [DataMember(Name = "source")]
        public Guid Source { get; set; }

        /// <summary>
        /// The id of the channel where the batch must be sent to
        /// </summary>
        [DataMember(Name = "destination")]
        public Guid Destination { get; set; }

        /// <summary>
        /// The batch status
        /// </summary>
        [DataMember(Name = "status")]
        public string Status { get; set; }

        /// <summary>
        /// The datetime the batch has been published
        /// </summary>
        [DataMember(Name = "creationDate")]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// The datetime the batch has been downloading by the priremex agent
        /// </summary>
        [DataMember(Name = "downloadingDate")]
        public DateTime? DownloadingDate { get; set; }

        /// <summary>
        /// The datetime the batch has been downloaded by the priremex agent
        /// </summary>
        [DataMember(Name = "downloadedDate")]
        public DateTime? DownloadedDate { get; set; }
        
        /// <summary>
        /// The datetime the batch has been injected into the Sage 100 database
        /// </summary>
        [DataMember(Name = "processedDate")]
        public DateTime? ProcessedDate { get; set; }
    }

    /// <summary>
    /// Metadata of a batch
    /// </summary>
    [DataContract]
    public class BatchMetadata
    {
        /// <summary>
        /// Content type of the payload
        /// Example: application/json
        /// </summary>
        [DataMember(Name = "contentType")]
        [ReadOnly(true)]
        public string ContentType { get; set; }

        /// <summary>
        /// The title of the payload file
        /// </summary>
        [DataMember(Name = "fileName")]
        [ReadOnly(true)]
        public string FileName { get; set; }

        /// <summary>
        /// The date the payload content starts
        /// </summary>
        [DataMember(Name = "startDate")]
        public DateTime? StartDate { get; set; }


        /// <summary>
        /// The date the payload content ends
        /// </summary>
        [DataMember(Name = "endDate")]
        public DateTime? EndDate { get; set; }


        /// <summary>
        /// The type of the payload content
        /// </summary>
        [DataMember(Name = "type")]
        public BatchType Type { get; set; }
    }
}
