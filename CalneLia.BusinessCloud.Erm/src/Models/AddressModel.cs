/*
 * Carries an address between the caller's model and several payload shapes. Outward,
 * ToClientAddress and ToContactAddress fill the Addresses and Addresses9 types, and
 * ToCreateRequest and ToUpdateRequest fill request objects. Inward, nine FromAddress overloads,
 * one per response type, rebuild a model. Every conversion copies the eight text fields unchanged
 * and rebuilds address types and locale as new objects that carry only an id, so the result shares
 * none of those objects with its source. Id travels only inward: no outward conversion sets it.
 */
using CalneLia.BusinessCloud.Erm.Infrastructure;
using CalneLia.BusinessCloud.Erm.Requests;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace CalneLia.BusinessCloud.Erm.Models
{
    /// <summary>
    /// Address types and locale start as empty objects rather than null, so a freshly built
    /// instance can be converted without setting them first.
    /// </summary>
    public class AddressModel : BaseModel
    {
        /// <summary>
        /// The conversions below read only the Id of each entry. An empty collection becomes an
        /// empty array or list, while a null collection makes the LINQ query throw
        /// ArgumentNullException.
        /// </summary>
        public ICollection<LinkedModel> AddressTypes { get; set; } = new Collection<LinkedModel>();

        /// <summary>
        /// Set only by the FromAddress overloads; the outward conversions never read it, so a
        /// created or updated address carries no id from this property in its payload.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Only Locale.Id is read. Setting Locale to null makes every outward conversion throw
        /// NullReferenceException when it reaches Locale.Id.
        /// </summary>
        public LinkedModel Locale { get; set; } = new LinkedModel();

        /// <summary>
        /// This and the text properties below are copied verbatim in every conversion, with no
        /// trimming or validation, so a null stays null in the payload.
        /// </summary>
        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string Province { get; set; }

        public string City { get; set; }

        public string Suburb { get; set; }

        public string PostCode { get; set; }

        public string CountryCode { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Builds the Addresses payload: type entries become AddressTypes26 objects and the locale
        /// becomes a Locale26, each given the id as is without conversion.
        /// </summary>
        internal Addresses ToClientAddress()
        {
            return new Addresses
            {
                AddressTypes = (from x in AddressTypes
                                select new AddressTypes26
                                {
                                    // ToArray runs the query at once, so later edits to
                                    // AddressTypes do not reach the built payload.
                                    Id = x.Id

                                }).ToArray(),
                AddressLine1 = AddressLine1,
                AddressLine2 = AddressLine2,
                Province = Province,
                City = City,
                Suburb = Suburb,
                PostCode = PostCode,
                CountryCode = CountryCode,
                Name = Name,
                Locale = new Locale26
                {
                    Id = Locale.Id
                }
            };
        }

        /// <summary>
        /// Same mapping as ToClientAddress, but into Addresses9 with AddressTypes35 and Locale34
        /// entries; a field added to one of these two methods must be added to the other to keep
        /// both payloads alike.
        /// </summary>
        internal Addresses9 ToContactAddress()
        {
            return new Addresses9
            {
                AddressTypes = (from x in AddressTypes
                                select new AddressTypes35
                                {
                                    Id = x.Id

                                }).ToArray(),
                AddressLine1 = AddressLine1,
                AddressLine2 = AddressLine2,
                Province = Province,
                City = City,
                Suburb = Suburb,
                PostCode = PostCode,
                CountryCode = CountryCode,
                Name = Name,
                Locale = new Locale34
                {
                    Id = Locale.Id
                }
            };
        }

        /// <summary>
        /// Builds the update request with type entries as a List of new LinkedModel objects instead
        /// of an array. Unlike ToClientAddress, the locale id goes through ToString, so a null
        /// Locale.Id throws here rather than being passed on.
        /// </summary>
        public UpdateClientAddressRequest ToUpdateRequest()
        {
            return new UpdateClientAddressRequest
            {
                AddressTypes = (from x in AddressTypes
                                select new LinkedModel
                                {
                                    // New LinkedModel instances are made rather than reusing the
                                    // model's own entries, so editing the request's list
                                    // afterwards leaves this model's AddressTypes untouched.
                                    Id = x.Id
                                }).ToList(),
                AddressLine1 = AddressLine1,
                AddressLine2 = AddressLine2,
                Province = Province,
                City = City,
                Suburb = Suburb,
                PostCode = PostCode,
                CountryCode = CountryCode,
                Name = Name,
                Locale = new LinkedModel
                {
                    Id = Locale.Id.ToString()
                }
            };
        }

        /// <summary>
        /// Field for field identical to ToUpdateRequest, differing only in the request type
        /// returned; the two must change together.
        /// </summary>
        public CreateClientAddressRequest ToCreateRequest()
        {
            return new CreateClientAddressRequest
            {
                AddressTypes = (from x in AddressTypes
                                select new LinkedModel
                                {
                                    Id = x.Id
                                }).ToList(),
                AddressLine1 = AddressLine1,
                AddressLine2 = AddressLine2,
                Province = Province,
                City = City,
                Suburb = Suburb,
                PostCode = PostCode,
                CountryCode = CountryCode,
                Name = Name,
                Locale = new LinkedModel
                {
                    Id = Locale.Id.ToString()
                }
            };
        }

        /// <summary>
        /// Rebuilds a model from an Addresses10 response. address, its AddressTypes and its Locale
        /// are all dereferenced, so none may be null; an empty AddressTypes gives an empty list.
        /// </summary>
        internal static AddressModel FromAddress(Addresses10 address)
        {
            return new AddressModel
            {
                Id = address.Id,
                AddressTypes = (from x in address.AddressTypes
                                select new LinkedModel
                                {
                                    // Source ids go through ToString to fill LinkedModel.Id,
                                    // whereas the address's own Id is assigned directly to the
                                    // Guid property.
                                    Id = x.Id.ToString()
                                }).ToList(),
                AddressLine1 = address.AddressLine1,
                AddressLine2 = address.AddressLine2,
                Province = address.Province,
                City = address.City,
                Suburb = address.Suburb,
                PostCode = address.PostCode,
                CountryCode = address.CountryCode,
                Name = address.Name,
                Locale = new LinkedModel
                {
                    Id = address.Locale.Id.ToString()
                }
            };
        }

        /// <summary>
        /// Same mapping for Addresses11. The overload is picked at compile time from the argument's
        /// static type, so each response type needs its own copy.
        /// </summary>
        internal static AddressModel FromAddress(Addresses11 address)
        {
            return new AddressModel
            {
                Id = address.Id,
                AddressTypes = (from x in address.AddressTypes
                                select new LinkedModel
                                {
                                    Id = x.Id.ToString()
                                }).ToList(),
                AddressLine1 = address.AddressLine1,
                AddressLine2 = address.AddressLine2,
                Province = address.Province,
                City = address.City,
                Suburb = address.Suburb,
                PostCode = address.PostCode,
                CountryCode = address.CountryCode,
                Name = address.Name,
                Locale = new LinkedModel
                {
                    Id = address.Locale.Id.ToString()
                }
            };
        }

        /// <summary>
        /// Same mapping for Addresses12, with the same non-null requirements on AddressTypes and
        /// Locale.
        /// </summary>
        internal static AddressModel FromAddress(Addresses12 address)
        {
            return new AddressModel
            {
                Id = address.Id,
                AddressTypes = (from x in address.AddressTypes
                                select new LinkedModel
                                {
                                    Id = x.Id.ToString()
                                }).ToList(),
                AddressLine1 = address.AddressLine1,
                AddressLine2 = address.AddressLine2,
                Province = address.Province,
                City = address.City,
                Suburb = address.Suburb,
                PostCode = address.PostCode,
                CountryCode = address.CountryCode,
                Name = address.Name,
                Locale = new LinkedModel
                {
                    Id = address.Locale.Id.ToString()
                }
            };
        }

        /// <summary>
        /// Same mapping for Addresses13.
        /// </summary>
        internal static AddressModel FromAddress(Addresses13 address)
        {
            return new AddressModel
            {
                Id = address.Id,
                AddressTypes = (from x in address.AddressTypes
                                select new LinkedModel
                                {
                                    Id = x.Id.ToString()
                                }).ToList(),
                AddressLine1 = address.AddressLine1,
                AddressLine2 = address.AddressLine2,
                Province = address.Province,
                City = address.City,
                Suburb = address.Suburb,
                PostCode = address.PostCode,
                CountryCode = address.CountryCode,
                Name = address.Name,
                Locale = new LinkedModel
                {
                    Id = address.Locale.Id.ToString()
                }
            };
        }

        /// <summary>
        /// Same mapping for Addresses14.
        /// </summary>
        internal static AddressModel FromAddress(Addresses14 address)
        {
            return new AddressModel
            {
                Id = address.Id,
                AddressTypes = (from x in address.AddressTypes
                                select new LinkedModel
                                {
                                    Id = x.Id.ToString()
                                }).ToList(),
                AddressLine1 = address.AddressLine1,
                AddressLine2 = address.AddressLine2,
                Province = address.Province,
                City = address.City,
                Suburb = address.Suburb,
                PostCode = address.PostCode,
                CountryCode = address.CountryCode,
                Name = address.Name,
                Locale = new LinkedModel
                {
                    Id = address.Locale.Id.ToString()
                }
            };
        }

        /// <summary>
        /// Same mapping for Addresses15.
        /// </summary>
        internal static AddressModel FromAddress(Addresses15 address)
        {
            return new AddressModel
            {
                Id = address.Id,
                AddressTypes = (from x in address.AddressTypes
                                select new LinkedModel
                                {
                                    Id = x.Id.ToString()
                                }).ToList(),
                AddressLine1 = address.AddressLine1,
                AddressLine2 = address.AddressLine2,
                Province = address.Province,
                City = address.City,
                Suburb = address.Suburb,
                PostCode = address.PostCode,
                CountryCode = address.CountryCode,
                Name = address.Name,
                Locale = new LinkedModel
                {
                    Id = address.Locale.Id.ToString()
                }
            };
        }

        /// <summary>
        /// Same mapping for Anonymous73, read through its own members of the same names.
        /// </summary>
        internal static AddressModel FromAddress(Anonymous73 address)
        {
            return new AddressModel
            {
                Id = address.Id,
                AddressTypes = (from x in address.AddressTypes
                                select new LinkedModel
                                {
                                    Id = x.Id.ToString()
                                }).ToList(),
                AddressLine1 = address.AddressLine1,
                AddressLine2 = address.AddressLine2,
                Province = address.Province,
                City = address.City,
                Suburb = address.Suburb,
                PostCode = address.PostCode,
                CountryCode = address.CountryCode,
                Name = address.Name,
                Locale = new LinkedModel
                {
                    Id = address.Locale.Id.ToString()
                }
            };
        }

        /// <summary>
        /// Same mapping for Anonymous71.
        /// </summary>
        internal static AddressModel FromAddress(Anonymous71 address)
        {
            return new AddressModel
            {
                Id = address.Id,
                AddressTypes = (from x in address.AddressTypes
                                select new LinkedModel
                                {
                                    // An empty source AddressTypes yields an empty list here, not
                                    // null.
                                    Id = x.Id.ToString()
                                }).ToList(),
                AddressLine1 = address.AddressLine1,
                AddressLine2 = address.AddressLine2,
                Province = address.Province,
                City = address.City,
                Suburb = address.Suburb,
                PostCode = address.PostCode,
                CountryCode = address.CountryCode,
                Name = address.Name,
                Locale = new LinkedModel
                {
                    Id = address.Locale.Id.ToString()
                }
            };
        }

        /// <summary>
        /// Same mapping for V2GetClientAddressResponseModel; a change to how ids or fields are
        /// mapped has to be repeated across all nine overloads.
        /// </summary>
        internal static AddressModel FromAddress(V2GetClientAddressResponseModel address)
        {
            return new AddressModel
            {
                Id = address.Id,
                AddressTypes = (from x in address.AddressTypes
                                select new LinkedModel
                                {
                                    Id = x.Id.ToString()
                                }).ToList(),
                AddressLine1 = address.AddressLine1,
                AddressLine2 = address.AddressLine2,
                Province = address.Province,
                City = address.City,
                Suburb = address.Suburb,
                PostCode = address.PostCode,
                CountryCode = address.CountryCode,
                Name = address.Name,
                Locale = new LinkedModel
                {
                    Id = address.Locale.Id.ToString()
                }
            };
        }
    }
}
