/*
 * Holds two code-list strings, one single code and two flags. Initialize does nothing, so the
 * strings start null and the flags false.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruZenteraCodeFMKM
    {
        public string               vszLstCodeFMKMFrm;       
       
        public bool                 bOneCodeSaisi;
        public bool                 bCodeSaisi;
       
        public string               vszLstCodeFMKMWithPipeDebutFin;     
       
        public string               vszOneCodeSaisi;
        
        public void Initialize()
        {
        }
    }
}
