/*
 * Pairs an address reference with its address types and converts that link into the
 * LinkedAddresses and LinkedAddresses2 payloads, parsing the address id into a Guid on the way.
 */
using CalneLia.BusinessCloud.Erm.Infrastructure;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace CalneLia.BusinessCloud.Erm.Models
{
    public class LinkedAddressModel
    {
        public ICollection<LinkedModel> AddressTypes { get; set; } = new Collection<LinkedModel>();

        public LinkedModel Address { get; set; } = new LinkedModel();

        /// <summary>
        /// new Guid throws ArgumentNullException for a null Address.Id and FormatException for text
        /// that is not a GUID, so Address must be set from a real id before converting.
        /// </summary>
        internal LinkedAddresses ToClientLinkedAddresses()
        {
            return new LinkedAddresses
            {
                AddressTypes = (from x in AddressTypes
                                select new AddressTypes27
                                {
                                    Id = x.Id

                                }).ToArray(),
                Address = new Address
                {
                    Id = new Guid(Address.Id)
                }
            };
        }

        /// <summary>
        /// Same mapping into LinkedAddresses2, with the same Guid parsing requirement.
        /// </summary>
        internal LinkedAddresses2 ToContactLinkedAddresses()
        {
            return new LinkedAddresses2
            {
                AddressTypes = (from x in AddressTypes
                                select new AddressTypes36
                                {
                                    Id = x.Id
                                }).ToArray(),
                Address = new Address2
                {
                    Id = new Guid(Address.Id)
                }
            };
        }
    }
}
