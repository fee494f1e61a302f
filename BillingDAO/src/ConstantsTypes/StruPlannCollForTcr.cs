#region Usings

using ADODB;
using BillingDAO.LibrariesBdd;
using System;
using BillingDAO.Libraries;

#endregion //Usings

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// State used while building the collaborator rows that are written to the "tcr" destination.
    /// </summary>
    public class StruPlannCollForTcr
    {
        public StruRcdDest strRcdDestTcr;                                       //Variables de la table destination TableDonnees
        public int lNoEnregTcr;                                                 //NoEnreg dans la table des données des différents traitements
        public string szCodeCollaboForTcr;                                      //Code du collaborateur pour la table TableCollaborateurs
        public string szNomCollaboForTcr;                                       //Nom du collaborateur pour la table TableCollaborateurs
        public int? vlNoEnregColForTcr;
        public Recordset rcdCvr;
        public DateTime? vDateDebutRupt;
        public DateTime? vDateFinRupt;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public StruPlannCollForTcr(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        
        /// <summary>
        /// Replaces the destination and the recordset with new ones, so a recordset that is still
        /// open should be closed by the caller first.
        /// </summary>
        public void Initialize()
        {
            strRcdDestTcr = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTcr.Initialize("tcr");
            
            rcdCvr = new Recordset();
        }
    }
}
