/*
 * Gathers the data used to read an MP100 version: a section list, file version info, three
 * registry structures and the version number both as text and as a double. The constructor keeps
 * the DAO objects, and Initialize creates and initializes the nested structures, reads the decimal
 * separator from the shared copy library and clears the version number. szSection, lCpteur and
 * lfSubVersion are left as they are.
 */
using System.Windows.Forms;
using BillingDAO.Libraries;
using LanvaFen.Tools;

namespace BillingDAO.ConstantsTypes
{
    public class StruVersionMP100
    {
        #region Declaration de variables

        public StruListSection strListSection;
        public StruFileVersionInfo strFileVersionInfo;
        public StruVersionMP100Registry strVersionMP100Registry01;
        public StruVersionMP100Registry strVersionMP100Registry02;
        public StruVersionMP100Registry strVersionMP100cRegistry;
       
        /// <summary>
        /// Read once in Initialize from ClassesDAO.CopyLibrary, so a change made later to the
        /// separator is not seen until Initialize runs again.
        /// </summary>
        public string szDecimalSeparator;
        public string szNoVersion;
        /// <summary>
        /// Kept next to szNoVersion; Initialize resets both together, to the empty string and to 0.
        /// </summary>
        public double lfNoVersion;
        public string szSection;
        public int lCpteur;
        public double lfSubVersion;

        #endregion

        #region Accesseurs

        /// <summary>
        /// Les arguments passés en paramètre de la DAO
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Les class de la DAO
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        #endregion

        /// <summary>
        /// Stores the DAO objects only; nothing else is set until Initialize.
        /// </summary>
        public StruVersionMP100(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Nested structures come first, then the decimal separator, then the version reset.
        /// </summary>
        public void Initialize()
        {

            strListSection = new StruListSection();
            strFileVersionInfo = new StruFileVersionInfo();
            strVersionMP100Registry01 = new StruVersionMP100Registry();
            strVersionMP100Registry02 = new StruVersionMP100Registry();
            strVersionMP100cRegistry = new StruVersionMP100Registry();

            strListSection.Initialize();
            strFileVersionInfo.Initialize();
            strVersionMP100Registry01.Initialize();
            strVersionMP100Registry02.Initialize();
            strVersionMP100cRegistry.Initialize();
            // Needs ClassesDAO from the constructor; it is read only after the nested structures
            // are ready.
            szDecimalSeparator = ClassesDAO.CopyLibrary.szGetDecimalSeparator();

            szNoVersion = "";
            lfNoVersion = 0;
           
        }
    }
}
