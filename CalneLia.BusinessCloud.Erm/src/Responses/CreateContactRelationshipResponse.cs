namespace CalneLia.BusinessCloud.Erm.Responses
{
    public class CreateContactRelationshipResponse : IdResponse
    {
        /// <summary>
        /// Only the Id of the new relationship is carried over from the creation result.
        /// </summary>
        internal static CreateContactRelationshipResponse From(Infrastructure.RecordCreated response)
        {
            return new CreateContactRelationshipResponse
            {
                Id = response.Id
            };
        }
    }
}
