/*
 * Wraps the id returned when a contact is created, copied by From from the infrastructure model.
 */
namespace CalneLia.BusinessCloud.Erm.Responses
{
    public class CreateContactResponse : IdResponse
    {
        internal static CreateContactResponse From(Infrastructure.Anonymous179 response)
        {
            return new CreateContactResponse
            {
                Id = response.Id                
            };
        }
    }
}
