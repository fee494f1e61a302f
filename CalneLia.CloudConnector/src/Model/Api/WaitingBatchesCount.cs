using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model.Api
{
    /// <summary>
    /// Wrapper of number of waiting batches
    /// </summary>
    public class WaitingBatchesCount
    {
        /// <summary>
        /// Waiting emitted batches count
        /// </summary>
        [DataMember(Name = "waitingEmittedBatchCount")]
        public int WaitingEmittedBatchCount;

        /// <summary>
        /// Waiting received batches count
        /// </summary>
        [DataMember(Name = "waitingReceivedBatchCount")]
        public int WaitingReceivedBatchCount;
    }
}
