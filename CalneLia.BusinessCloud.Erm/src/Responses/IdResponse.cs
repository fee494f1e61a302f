/*
 * Abstract base giving derived responses a publicly settable Guid Id.
 */
namespace CalneLia.BusinessCloud.Erm.Responses
{
    using System;

    public abstract class IdResponse
    {
        public Guid Id
        {
            get;
            set;
        }
    }
}
