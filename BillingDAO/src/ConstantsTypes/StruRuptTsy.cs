/*
 * Holds four nullable record numbers and seven short key strings, vszEnt through vszColl.
 * Initialize leaves every field null.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruRuptTsy
    {

        public int? vlNoEnregGrp;
        public int? vlNoEnregMic;
        public int? vlNoEnregMisTsy;
        public int? vlNoEnregPrd;
        public string vszEnt;
        public string vszMis;
        public string vszMil;
        public string vszDos;
        public string vszGrp;
        public string vszProd;
        public string vszColl;
        public void Initialize()
        {

        }
    }

}
