/*
 * Copies the id, account id and name of a generated business model into a public type, so callers
 * stay independent of the Infrastructure models; From does not check its argument, so a null model
 * throws NullReferenceException.
 */
using System;

namespace CalneLia.BusinessCloud.Organisation.Response
{
    /// <summary>
    /// A business of the organisation service.
    /// </summary>
    public class GetBusinessByIdResponse
    {
        public Guid Id { get; set; }

        public Guid AccountId { get; set; }

        public string Name { get; set; }

        internal static GetBusinessByIdResponse From(Infrastructure.V1GetBusinessResponseModel business)
        {
            return new GetBusinessByIdResponse
            {
                Id = business.Id,
                AccountId = business.AccountId,
                Name = business.Name
            };
        }
    }
}
