/*
 * Holds codes, labels, a date and start and end times, all DateTime? or string and null by
 * default.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruRuptTnc01
    {
        public string vszCodeDossier;
        public string vszCodeProduit;
        public string vszCodeCollabo;
        public string vszLibelleMission;
        public string vszLibelleProduit;
        public DateTime? vDate;
        public DateTime? vHeureDeb;
        public DateTime? vHeureFin;
        public void Initialize()
        {

        }
    }
}
