using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Dossiers
{
    /// <summary>
    /// Holds the file record shown to the form. strDos is filled in place by reset and load, so
    /// callers keep their own reference to it across both calls.
    /// </summary>
    public class ClsChoixDossier01
    {

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }

        // ------------------------------
        // Elements pour résultats sur frm  
        // ------------------------------
        // Param en entrée et en sortie sur frm pour le choix de dossier
        public TableDossiers strDos = new TableDossiers();

        // True si il existe des enreg sur la table dossier à partir des arguments en entrée 
        public bool gbDossExistsResFrm;


        // ********************************************************
        // Constructeur pour récupérer les ArgumentsDAO et ClassesDAO   
        // ********************************************************
        public ClsChoixDossier01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Récupération des ArgumentsDAO et ClassesDAO   
            this.ArgumentsDAO = myArgumentsDAO;
            // The caller must have opened the database connection before LoadElementsResFrm runs;
            // this class never opens or closes it.
            this.ClassesDAO = myClassesDAO;

            // Each instance gets its own reset helper, so RazElementsForResultat can clear strDos
            // without touching other instances.
            RazStructTables = new RazStructTables();
        }
        // ********************************************************
        // Procédure pour vider les résultats renvoyés sur le frm  
        // ********************************************************
        public void RazElementsForResultat()
        {
            // Remise à zéro de la structure contenant variables renvoyées par le frm   
            RazStructTables.RazStruTableDossiers(strDos);

            // Y a t-il un enreg sur la table Dossiers 
            gbDossExistsResFrm = false;
        }
        // ********************************************************
        // Procédure pour renvoyer les valeurs sur le frm   
        // ********************************************************
        public void LoadElementsResFrm()
        {

            // Y a t-il un enreg sur la table Dossiers 
            gbDossExistsResFrm = ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, strDos);

        }
    }
}
