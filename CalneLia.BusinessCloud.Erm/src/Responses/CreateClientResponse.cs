/*
 * Wraps the id and optional folder id returned when a client is created, copied from the
 * infrastructure model by From.
 */
using System;

namespace CalneLia.BusinessCloud.Erm.Responses
{
    public class CreateClientResponse : IdResponse
    {
        public Guid? FolderId { get; set; }

        internal static CreateClientResponse From(Infrastructure.V2CreateClientResponseModel response)
        {
            return new CreateClientResponse
            {
                Id = response.Id,
                FolderId = response.FolderId
            };
        }
    }
}
