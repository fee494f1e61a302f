/*
 * Holds what an account choice form exchanges: the entity, account and analytic section values
 * read from the form, and the section code and label to return. The constructor only stores the
 * two DAO objects. Initialize then creates the exercise data object and a StruArg built from those
 * objects, and initializes the StruArg.
 */
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruChoixCompteOnForm
    {
        public StruArg strArg;
        public ClsDatasExeCpt01 clsDatasExeCpt01;

        public string szCodeEntiteFrm;
        public string szCodeCompteForm;
        public string szCodeSectionAnalytiqueForm;
        public string szLibelleSectionAnalytiqueForm;

        public string szCodeSectionAnalytiqueRetour;
        public string szLibelleSectionAnalytiqueRetour;
        
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        
        public StruChoixCompteOnForm(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        
        public void Initialize()
        {
            clsDatasExeCpt01 = new ClsDatasExeCpt01();
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strArg.Initialize();
        }
    }
}
