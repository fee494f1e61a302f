/*
 * Holds a list of StruLogPhysIni entries with a count, an entry string, two integer positions and
 * a string list. Because this is a struct, its lists are null until Initialize runs on the very
 * variable in use, and any copy shares the same lists.
 */
using System.Collections.Generic;

namespace BillingDAO.ConstantsTypes
{
    public struct StruRcPathEnts
    {
        public  List<StruLogPhysIni>           strLogPhysIniDisques;
        public  int                         lNbreDisques;
        public  string                      szEntryDisques;
        public int                          lPos;
        public int                          lInd;
        public  List<string>                szTabOne;
        public void Initialize()
        {
            strLogPhysIniDisques = new List<StruLogPhysIni>();
            szTabOne = new List<string>();
        }
    }
}
