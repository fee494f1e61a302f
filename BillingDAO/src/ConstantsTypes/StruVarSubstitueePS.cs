/*
 * Stores the name and content of one PostScript substitution variable; Initialize does nothing and
 * RazAttributs clears both to empty strings.
 */
namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// variable de substitution dans le PS 
    /// </summary>
    public class StruVarSubstitueePS
    {
        public string szContenuVariable;
        public string szNameVariable;

        public void Initialize()
        {

        }
        public void RazAttributs()
        {
            szContenuVariable = string.Empty;
            szNameVariable = string.Empty;
        }
    }
}
