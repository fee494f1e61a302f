/*
 * Pairs an application with a contact in one object; both properties can still be reassigned after
 * construction.
 */
namespace CalneLia.CloudConnector.Model
{
    public class ApplicationAndContact
    {
        public ApplicationAndContact(Application application, Contact contact)
        {
            Application = application;
            Contact = contact;
        }

        public Application Application { get; set; }
        public Contact Contact { get; set; }
    }
}
