/*
 * Pairs new and old values of four nullable ints; every field starts null, and Initialize leaves
 * them unchanged.
 */
using System;

namespace BillingDAO.ConstantsTypes.Stru
{
    public class StruOneLineNuPerCompteur
    {
        public System.Nullable<int> NoEnregNew;
        public System.Nullable<int> AnneeNew;
        public System.Nullable<int> MoisNew;
        public System.Nullable<int> NumeroNew;
        public System.Nullable<int> NoEnregOld;
        public System.Nullable<int> AnneeOld;
        public System.Nullable<int> MoisOld;
        public System.Nullable<int> NumeroOld;

        public void Initialize()
        {
        }
    }
}
