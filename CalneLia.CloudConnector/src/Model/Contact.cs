/*
 * Data contract for a contact person with name, email and phone fields. It implements IContact, so
 * it can be passed wherever that interface is expected.
 */
using CalneLia.Core.Model.CloudConnector;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class Contact : IContact
    {
        [DataMember(Name = "lastName")]
        public string LastName { get; set; }

        [DataMember(Name = "firstName")]
        public string FirstName { get; set; }

        [DataMember(Name = "email")]
        public string Email { get; set; }

        [DataMember(Name = "phoneNumber")]
        public string PhoneNumber { get; set; }
    }
}
