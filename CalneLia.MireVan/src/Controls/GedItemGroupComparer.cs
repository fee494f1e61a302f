/*
 * Sorts Supplier before every other group; equal values compare as 0, and every other pair returns
 * 1.
 */
using CalneLia.MireVan.Services.Models;
using System.Collections.Generic;

namespace CalneLia.MireVan.Controls
{
    public class GedItemGroupComparer : IComparer<GedItemGroup>
    {
        public int Compare(GedItemGroup x, GedItemGroup y)
        {
            if (x == y)
                return 0;

            if (x == GedItemGroup.Supplier)
                return -1;

            return 1;
        }
    }
}
