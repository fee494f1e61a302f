/*
 * Holds six key strings, a nullable month date and a nullable unit price. Initialize assigns
 * nothing, so all stay null.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruRuptTtc
    {

        public string vszOrigLigne;
        public string vszCat;
        public string vszEnt;
        public string vszMis;
        public DateTime? vMois;
        public string vszDos;
        public string vszColl;
        public double? vlfPrixUnitaire;
        public void Initialize()
        {
        }
    }

}
