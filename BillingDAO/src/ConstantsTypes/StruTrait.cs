/*
 * Holds three bool flags; Initialize changes nothing, and Clone's memberwise copy duplicates the
 * full state since every member is a bool.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruTrait
    {
        public bool bFrmMain01IsShown { get; set; }

        public bool bMajBaseOneFile { get; set; }
        public bool bForcerMajBaseOneFile { get; set; }

        public void Initialize()
        {
        }


        // ===============================================================================================
        // Ajouté le 25/07/2013
        public StruTrait Clone()
        {
            StruTrait Clone = (StruTrait)MemberwiseClone();
            return Clone;
        }
    }
}
