/*
 * Groups nullable filter values: a date, codes and a record number. Initialize has an empty body,
 * so every member stays null until a caller assigns it.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruFacturerAnpFiltre
    {
        public DateTime? vDatePrepaFacture;
        public string vszCodeEntite;
        public string vszCodeGroupeFacturation;
        public string vszCodeDossier;
        public int? vlNoEnregMission;
        public string vszCodeAppliPrepaFacture;

        public void Initialize()
        {
        }
    }
}
