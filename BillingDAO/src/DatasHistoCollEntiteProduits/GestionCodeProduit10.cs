/*
 * Keeps the ArgumentsDAO and ClassesDAO objects passed in and builds its own RazStructTables,
 * RenvQrySelectCtrl01 and ReecritAjoutEnreg01 helpers.
 */
using System.Data.Common;

using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;


namespace BillingDAO.DatasHistoCollEntiteProduits
{
    public class GestionCodeProduit10
    {
        ArgumentsDAO ArgumentsDAO {  get; set; }
        ClassesDAO ClassesDAO { get; set; }
        RazStructTables RazStructTables { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        public GestionCodeProduit10(
                    ArgumentsDAO myArgumentsDAO
                    , ClassesDAO myClassesDAO)
            {
                ArgumentsDAO = myArgumentsDAO;
                ClassesDAO = myClassesDAO;

                // RazStructTables is built without arguments, while the query and rewrite helpers
                // get the same argument and class objects that this instance keeps.
                RazStructTables = new RazStructTables();
                RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
                ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            }
        }
    }
