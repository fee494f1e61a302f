// BDDs

using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.ConstantsTypes;



namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Plain holder for an invoice address: three address lines, postal code, town and country as
    /// strings, plus a bool flag; Initialize changes none of them.
    /// </summary>
    public class StruAdresseFacture
    {
        public string vszDosAdresse1;
        public string vszDosAdresse2;
        public string vszDosAdresse3;

        public string vszDosCodePostal;
        public string vszDosVilleAF;

        public string vszDosPaysAF;

        public bool bDataAdrDos;

        // ===================================================================================================

        public void Initialize()
        {
        }
    }
}
