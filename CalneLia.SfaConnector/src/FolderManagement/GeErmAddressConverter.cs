/*
 * Converts between one street-address line and its three parts: a leading house number, an
 * optional suffix taken from FranceBister, and the remaining street text. CalculateAddress joins
 * the non-blank parts, and TryExtractAddressValues reverses that by taking off a leading integer,
 * then a leading suffix word, and keeping the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.BusinessCloud.Erm;
using CalneLia.BusinessCloud.Erm.Requests;
using CalneLia.BusinessCloud.Erm.Models;
using CalneLia.BusinessCloud.Organisation.Response;

namespace CalneLia.SfaConnector.FolderManagement
{
    internal static class GeErmAddressConverter
    {
        /// <summary>
        /// A list of bister costants
        /// </summary>
        public static string[] FranceBister = { "Bis", "Ter", "Quater", "Quinquies", "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };

        /// <summary>
        /// Calculates an address from the 3 components number, bister and address1
        /// </summary>
        public static string CalculateAddress(string number, string bister, string address1)
        {
            // Null, empty and whitespace-only parts are dropped, so CalculateAddress("12", null,
            // "rue X") gives "12 rue X" with no doubled space.
            List<string> addressComponents = new List<string>();
            void AddIfNotNull(string value)
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    addressComponents.Add(value);
                }
            }
            AddIfNotNull(number);
            AddIfNotNull(bister);
            AddIfNotNull(address1);

            return string.Join(" ", addressComponents);
        }


        public static (int? number, string bister, string address1) TryExtractAddressValues(string addressInput)
        {
            if (string.IsNullOrWhiteSpace(addressInput))
            {
                return (null, null, null);
            }
            int? number = null;
            var components = addressInput.Split(' ');
            // Commas are removed before parsing, so "12," counts as 12; if the first token is not
            // an integer, number stays null and no token is used up.
            if (components.Length > 0 && int.TryParse(components[0].Replace(",", string.Empty), out int n))
            {
                number = n;
                components = components.Skip(1).ToArray();
            }

            string bister = null;
            if ((components?.Length ?? 0) > 0)
            {
                // The suffix is matched ignoring case but returned in the array's own spelling, so
                // "12 bis rue X" yields (12, "Bis", "rue X").
                if (FranceBister.Contains(components[0], StringComparer.InvariantCultureIgnoreCase))
                {
                    bister = FranceBister.FirstOrDefault(x => x.ToUpper() == components[0].ToUpper());
                    components = components.Skip(1).ToArray();
                }
            }

            // An input made only of a number and a suffix leaves an empty address1.
            var address1 = string.Join(" ", components);

            return (number, bister, address1);
        }
    }
}
