/*
 * Copies an external id and source pair into the External and External7 payloads, leaving both
 * fields unchanged.
 */
using CalneLia.BusinessCloud.Erm.Infrastructure;

namespace CalneLia.BusinessCloud.Erm.Models
{
    public class ExternalModel
    {
        public string Id { get; set; }

        public string Source { get; set; }

        internal External ToClientExternal()
        {
            return new External
            {
                Id = Id,
                Source = Source
            };
        }

        /// <summary>
        /// Same copy as ToClientExternal, into External7.
        /// </summary>
        internal External7 ToContactExternal()
        {
            return new External7
            {
                Id = Id,
                Source = Source
            };
        }
    }
}
