/*
 * Manages access to a GiTemps mdb file through DAO. The constructor creates a DBEngine and takes
 * its default workspace. The open methods call OpenDAOWorkSpace and then open the database only
 * while their flag is false, and the close methods reset those flags. szPathNameCollGiTempsMdb
 * must be set before the shared open or a compact, since both read it. Exceptions are never
 * rethrown: they go to AfficherDialogBoxErrorWithException, and the bool methods return false
 * instead.
 */
using BillingDAO.Libraries;
using System;
using DAO;
using ADODB;
using CalneLia.BillingCore.Database;

namespace BillingDAO.LibrariesBdd
{
    public class StruOpenGiTempsMdbDAO
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        public DAO.Database bddGiTempsMdb { get; set; }
        public DAO.Database bddGiTempsSau1Mdb { get; set; }

        public DAO.Workspace DAOWorkSpace { get; set; }
        private DAO.DBEngine DAODBEngine { get; set; }

        /// <summary>
        /// Each open method acts only when its flag is false, and each close acts only when it is
        /// true. Repeated calls are therefore harmless, but each flag must stay in step with its
        /// handle.
        /// </summary>
        public bool bBddOpenGiTempsMdbDAO { get; set; }
        public bool bBddOpenGiTempsSau1MdbDAO { get; set; } // Indique si la base GiTemp a été à son tour optimisée

        public bool bZoneTravOpenDAO { get; set; }
        public DAO.TableDef dsTableClient { get; set; }

        #region Param Init
        public string szNameBaseGiTempsMdb { get; set; }
        public string szNameBaseGiTempsSau1Mdb { get; set; }

        /// <summary>
        /// This path is the source for both the shared open and the compact.
        /// </summary>
        public string szPathNameCollGiTempsMdb { get; set; }
        public string szPathNameCollGiTempsSau1Mdb { get; set; }

        #endregion

        public StruOpenGiTempsMdbDAO(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            #region Connexion niveau 1
            DAODBEngine = new DAO.DBEngine();
            // The default workspace is taken here, but bZoneTravOpenDAO stays false. The first
            // OpenDAOWorkSpace takes Workspaces[0] again and only then marks it open.
            DAOWorkSpace = DAODBEngine.Workspaces[0];

            #endregion
        }
        public void Initialize()
        {
        }

        #region Close
        public void CloseBddGiTempsMdbStruTravBddDAO()
        {
            try
            {
                // Only a database this object marked open is closed. If Close throws, the error is
                // shown and the flag stays true.
                if (bBddOpenGiTempsMdbDAO == true)
                {
                    bddGiTempsMdb.Close();
                    bBddOpenGiTempsMdbDAO = false;
                }
            }
            catch (System.Exception eExcept)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(eExcept, "CloseBddGiTempsMdbStruTravBddDAO");
            }
        }

        public void CloseZoneTravStruTravBddDAO()
        {
            // ZoneTrav
            try
            {
                if (bZoneTravOpenDAO == true)
                {
                    // Because the flag is cleared after this, the next OpenDAOWorkSpace fetches
                    // Workspaces[0] again.
                    DAOWorkSpace.Close();

                    // Problem ne pas fermer workspace 0
                    bZoneTravOpenDAO = false;
                }
            }
            catch (System.Exception eExcept)
            {
                // Unlike the other handlers, this one passes explicit options: No for the
                // command-line and end-program arguments, Yes for showing the dialog.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(eExcept, "CloseZoneTravStruTravBddDAO", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.Yes);
            }
        }

        #endregion

        #region Base GiTemp Mdb

        public void OpenDAOWorkSpace()
        {
            // Ouvrir zone travail Dao
            if (bZoneTravOpenDAO == false)
            {
                DAOWorkSpace = DAODBEngine.Workspaces[0];
                bZoneTravOpenDAO = true;
            }
        }

        public void OpenBddGiTempsMdbStruTravBddDAO()
        {
            try
            {
                OpenDAOWorkSpace();

                // Ouvrir base mdb en niveau 2
                if (bBddOpenGiTempsMdbDAO == false)
                {
                    // DAO OpenDatabase with Options false and ReadOnly false opens the file shared
                    // and writable.
                    bddGiTempsMdb = DAOWorkSpace.OpenDatabase(szPathNameCollGiTempsMdb, false, false);

                    bBddOpenGiTempsMdbDAO = true;
                }

            }
            catch (System.Exception eExcept)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(eExcept, "OpenBddGiTempsMdbStruTravBddDAO");
            }
        }

        #endregion

        public bool bCompactDatabaseWithDAO(string szPathFileNameCompactArg, string errorCollabo)
        {
            bool bCompact = true;
            string szDbLang = string.Empty;
            string szPassword = string.Empty;
            try
            {
                // The source path is the field, not a parameter, so it must be set before this
                // call.
                DAODBEngine.CompactDatabase(szPathNameCollGiTempsMdb, szPathFileNameCompactArg, szDbLang, null, szPassword);
            }
            catch (System.Exception eExcept)
            {
                bCompact = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(eExcept, "bCompactDatabaseWithDAO", errorCollabo);
            }
            return bCompact;
        }

        #region Opérations database

        /// <summary>
        /// Opens pathFileNameMdbArg into the same bddGiTempsMdb handle and flag. If the flag is
        /// already true, nothing is opened and true is returned, whatever path was passed.
        /// </summary>
        public bool bOpenDataBaseMdbInModeExclusif(string pathFileNameMdbArg, string errorCollabo)
        {
            bool bOpenDataBaseMdbInModeExclusif = true;
            string szOpenDbPassword = "";

            try
            {
                // Ouvrir zone travail Dao
                OpenDAOWorkSpace();

                // Ouvrir base Mdb en niveau 2
                if (bBddOpenGiTempsMdbDAO == false)
                {

                    // Options true requests exclusive access, and the fourth argument is the
                    // connect string.
                    bddGiTempsMdb = DAOWorkSpace.OpenDatabase(pathFileNameMdbArg, true, false, szOpenDbPassword);
                    bBddOpenGiTempsMdbDAO = true;
                }
            }
            catch (System.Exception eExcept)
            {
                bOpenDataBaseMdbInModeExclusif = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(eExcept, "bOpenDataBaseMdbInModeExclusif", errorCollabo);
            }

            return bOpenDataBaseMdbInModeExclusif;
        }

        #endregion
    }
}
