/*
 * Holds the table structures for one chosen mission and its dossier, entity, group, code and
 * millesime, and fills them from the database. The lookups use the record numbers already set in
 * each structure, so callers set strMis.vlMisNoEnreg first. LoadElementsResFrmWithNoEnregMis then
 * follows the links from mission to dossier and group, and from group to entity dossier.
 * gbMissionExistsResFrm reports whether the mission was found. Only the AndOpenCloseDatabase
 * variant opens and closes the connection itself.
 */
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

namespace BillingDAO.Missions
{
    public class ClsChoixMission01
    {
        public bool gbMissionExistsResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables { get; set; }
       
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public TableDossiers strDosEntite = new TableDossiers();
        public TableGroupes strGrp = new TableGroupes();
        public TableGroupeAutre strGra = new TableGroupeAutre();

        public TableDossiers strDosDossier = new TableDossiers();

        public TableMissionCode strMic = new TableMissionCode();

        public TableMissionMillesime strMim = new TableMissionMillesime();
        
        public TableMissions strMis = new TableMissions();
        public TableMissionAutre strMia = new TableMissionAutre();


        public ClsChoixMission01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Clears all eight structures and the found flag, so loads start from empty values.
        /// </summary>
        public void RazElementsForResultat()
        {
            RazStructTables.RazStruTableDossiers(strDosEntite);
            RazStructTables.RazStruTableDossiers(strDosDossier);

            RazStructTables.RazStruTableGroupes(strGrp);
            RazStructTables.RazStruTableGroupeAutre(strGra);

            RazStructTables.RazStruTableMissionCode(strMic);
            RazStructTables.RazStruTableMissionMillesime(strMim);

            RazStructTables.RazStruTableMissions(strMis);
            RazStructTables.RazStruTableMissionAutre(strMia);

            gbMissionExistsResFrm = false;
        }

        /// <summary>
        /// Unlike the chained load, this one uses whatever numbers the caller already put in each
        /// structure. The flag reflects only the mission lookup; the dossier and group results are
        /// ignored.
        /// </summary>
        public void LoadElementsResFrm()
        {
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(ArgumentsDAO.strArg, strDosEntite);
            ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(ArgumentsDAO.strArg, strGrp, strGra);

            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(ArgumentsDAO.strArg, strDosDossier);

            gbMissionExistsResFrm = ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(
                ArgumentsDAO.strArg, strMis, strMia, strMic, strMim);
        }

        /// <summary>
        /// For callers without an open connection. ClsChoixMillesime02 opens its own and calls the
        /// plain variant instead.
        /// </summary>
        public void LoadElementsResFrmWithNoEnregMisAndOpenCloseDatabase()
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);

            LoadElementsResFrmWithNoEnregMis();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
        }

        public void LoadElementsResFrmWithNoEnregMis()
        {
            gbMissionExistsResFrm = ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(
                ArgumentsDAO.strArg, strMis, strMia, strMic, strMim);

            // Linked records load only when the mission exists; otherwise the dossier, group and
            // entity structures keep their earlier contents.
            if (gbMissionExistsResFrm)
            {
                strDosDossier.vlDosNoEnreg = strMis.vlMisNoEnregDos;
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(ArgumentsDAO.strArg, strDosDossier);


                strGrp.vlGrpNoEnreg = strMis.vlMisNoEnregGrp;
                ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(ArgumentsDAO.strArg, strGrp, strGra);

                // Must follow the group load, because the entity's number is taken from the group
                // record just read.
                strDosEntite.vlDosNoEnreg = strGrp.vlGrpNoEnregDos;
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(ArgumentsDAO.strArg, strDosEntite);
            }
        }
    }
}
