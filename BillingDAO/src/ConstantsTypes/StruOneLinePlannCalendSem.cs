#region Usings


#endregion //Usings

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// One day of a type week; the minutes worked before the edit are kept in vlTempsTravOld.
    /// </summary>
    public class StruOneLinePlannCalendSem
    {
        public string   vszJour;        //Jour de la semaine type
        public int? vlTempsTrav;        //Temps travaillé
        public int? vlTempsNonTrav;     //Temps non travaillé
        public int? vlNoEnregPsc;       //Noenreg de la table PxfSemCldCollSemaine
        public int? vlTempsTravOld;     //Temps travaillé avant modification
        public int? vlNoJour;           //No du jour de la semaine
        
        /// <summary>
        /// Clears every field, so reusing the object does not carry over the previous day.
        /// </summary>
        public void Initialize()
        {
            vszJour = null;
            vlTempsTrav = null;
            vlTempsNonTrav = null;
            vlNoEnregPsc = null;
            vlTempsTravOld = null;
            vlNoJour = null;
        }
    }
}
