/*
 * Tracks one JSON list being written: an initialisation flag, an attribute name and an occurrence
 * count. SetFalseBooleanJson and Initialize perform the same reset, and both leave
 * szNameAttributListe unchanged.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruFactureJson
    {
        public bool                 bInitialisationJson;
        public string               szNameAttributListe;
        public int                  lNbreOccurences;

        public void SetFalseBooleanJson()
        {
            bInitialisationJson = false;
            lNbreOccurences = 0;
        }
        public void Initialize()
        {
            bInitialisationJson = false;
            lNbreOccurences = 0;
        }
    }
}
