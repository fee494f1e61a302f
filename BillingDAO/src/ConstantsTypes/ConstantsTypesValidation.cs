/*
 * Two data holders. StruClickDroitQuantieme carries a bOkTrait flag with nullable dates and
 * numbers, and its Initialize changes no field. StruValidationSectAna keeps codes, a label, a
 * month and a TableComptes, and its Initialize builds a fresh StruArg from the stored ArgumentsDAO
 * and ClassesDAO and a new TableComptes, then clears its three flags.
 */
using System;
using BillingDAO.Libraries;

namespace BillingDAO.ConstantsTypes
{
    public class StruClickDroitQuantieme
    {
        public bool bOkTrait;
        public int? vlNoEnregMbuNewFrm;
        public DateTime? vDateDebutPriberelNewModifFrm;
        public DateTime? vDateDebutBudgetNewFrm;
        public DateTime? vDateFinBudgetNewFrm;
        public DateTime? vDateFinPriberelNewModifFrm;
        public int? vlQuantiemeNewFrm;

        public void            Initialize() { }
    }

    public class StruValidationSectAna
    {
        public StruArg strArg;
        public string szCodeEntite;
        public string szCodeCompte;
        public string szCodeSectionAnalytique;
        public string szLibelleSectionAnalytique;
        public DateTime? vMoisRegle;
        public BillingDAO.Tables.TableComptes strCpt;

        public bool bSectionAnalytiqueObligatoire;
        public bool bComptabiliteAnalytiqueExists;
        public bool bTesterCompte;

        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }

        public StruValidationSectAna(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// The code strings, szLibelleSectionAnalytique and vMoisRegle are not reset, so a reused
        /// instance keeps them until the caller overwrites them.
        /// </summary>
        public void            Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strCpt = new Tables.TableComptes();

            bSectionAnalytiqueObligatoire = false;
            bComptabiliteAnalytiqueExists = false;
            bTesterCompte = false;

            strArg.Initialize();
        }
    }
}
