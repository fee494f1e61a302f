/*
 * Defines two value types: StruLogPhysIni holds four path strings, and StruPathEntGrp holds a list
 * of them with a count and an entry string. Because these are structs, a copied StruPathEntGrp
 * shares its list with the original. List elements must be replaced whole, since a struct's fields
 * can't be assigned through the list indexer.
 */
using System.Collections.Generic;
namespace BillingDAO.ConstantsTypes
{
    public struct StruLogPhysIni
    {
        public	string					    szNomLogiqueWithGuillemets;
        public	string					    szNomPhysique;
        public  string					    szRacinePhysique;
        public  string					    szPathRestant;

        public void Initialize()
        {
        }
    }
    public struct StruPathEntGrp
    {
        public  List<StruLogPhysIni>        strLogPhysIniEntGrp;
        public  int                         lNbrePhysiques;
        public  string                      szEntry;
        public void Initialize()
        {
            strLogPhysIniEntGrp = new List<StruLogPhysIni>();
        }
    }
}
