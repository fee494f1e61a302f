using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.LibrariesBdd
{
    /// <summary>
    /// Routines de recherche d'enregistrements
    /// Dans les tables temporaires
    /// </summary>
    public class RechEnregTablesTemp01
    {
        /// <summary>
        /// Gestion structures
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Gestion des classes des fonctions DAO
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Pour l'initialisation des structures tables
        /// </summary>
        private RazStructTables RazStructTables { get; set; }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="myArgumentsDAO">      Arguments Facturation</param>
        /// <param name="myClassesDAO">        Gestion des classes des fonctions DAO</param>
        public RechEnregTablesTemp01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            // Pour l'initialisation des structures tables
            this.RazStructTables = new RazStructTables();
        }

        /// <summary>
        /// Rechercher un enregistrement dans une table temporaire
        /// </summary>
        /// <param name="strArgArg">                Arguments Facturation</param>
        /// <param name="szTableNameArg">           Nom de la table a rechercher</param>
        /// <param name="vszCodeApplicationArg">    Le code de l'application</param>
        /// <param name="lNbreEnregArg">            Le nombre d'enregistrements trouvés</param>
        /// <param name="szRadicalArg">             Radical de la table</param>
        /// <returns></returns>
        private bool bRechEnregInTableTemp
            (StruArg strArgArg, string szTableNameArg, string szRadicalArg, string vszCodeApplicationArg, ref int lNbreEnregArg)
        {
            // Shared count query for the per-table wrappers: the rows are filtered by the
            // workstation identifier taken from the arguments, and by the application code only
            // when one is given. Returns true only when the count is greater than zero.
            Recordset rstRechEnreg = new Recordset();

            // The column prefix in szRadicalArg is glued in front of NoPoste and CodeApplication,
            // so the wrapper must pass the exact prefix of that table, e.g. "tdo" gives tdoNoPoste
            // and tdoCodeApplication.
            string vszSQLSelect = "Select Count(*) As Nbre0011 From " + szTableNameArg;
            vszSQLSelect += Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1);
            vszSQLSelect += szRadicalArg + "NoPoste = ";
            vszSQLSelect += ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);

            // A null or empty application code drops the second condition, so the count then
            // covers every application of this workstation; the TempRptMisRegles and
            // TempTravEnCours wrappers always pass null.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vszCodeApplicationArg))
            {
                vszSQLSelect += Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1);
                vszSQLSelect += szRadicalArg + "CodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRechEnreg, vszSQLSelect, strArgArg);

            // Count(*) always yields one row, and the null-to-zero conversion keeps the out count
            // at 0 rather than null when the value cannot be read.
            lNbreEnregArg = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstRechEnreg, "Nbre0011"));
            bool bRechEnregRet;

            if (lNbreEnregArg > 0) { bRechEnregRet = true; }
            else { bRechEnregRet = false; }

            // The recordset is closed before returning; the out count and the result are already
            // copied, so nothing is read from it afterwards.
            rstRechEnreg.Close();

            return bRechEnregRet;
        }

        /// <summary>
        /// Rechercher un enregistrement dans la table temporaire TempDevisLM
        /// </summary>
        /// <param name="strArgArg">                Arguments Facturation</param>
        /// <param name="vszCodeApplicationArg">    Le code de l'application</param>
        /// <param name="lNbreEnregArg">            Le nombre d'enregistrements trouvés</param>
        /// <returns>Retourne True ou False</returns>
        public bool bRechEnregTempDevisLM
            (StruArg strArgArg, string vszCodeApplicationArg, ref int lNbreEnregArg)
        {
            return bRechEnregInTableTemp
                (strArgArg, "TempDevisLM", "tcp", vszCodeApplicationArg, ref lNbreEnregArg);
        }

        /// <summary>
        /// Rechercher un enregistrement dans la table temporaire TempDossiers
        /// </summary>
        /// <param name="strArgArg">                Arguments Facturation</param>
        /// <param name="vszCodeApplicationArg">    Le code de l'application</param>
        /// <param name="lNbreEnregArg">            Le nombre d'enregistrements trouvés</param>
        /// <returns>Retourne True ou False</returns>
        public bool bRechEnregTempDossiers
            (StruArg strArgArg, string vszCodeApplicationArg, ref int lNbreEnregArg)
        {
            return bRechEnregInTableTemp
                (strArgArg, "TempDossiers", "tdo", vszCodeApplicationArg, ref lNbreEnregArg);
        }

        /// <summary>
        /// Rechercher un enregistrement dans la table temporaire TempCtrlTemps
        /// </summary>
        /// <param name="strArgArg">                Arguments Facturation</param>
        /// <param name="vszCodeApplicationArg">    Le code de l'application</param>
        /// <param name="lNbreEnregArg">            Le nombre d'enregistrements trouvés</param>
        /// <returns>Retourne True ou False</returns>
        public bool bRechEnregTempCtrlTemps
            (StruArg strArgArg, string vszCodeApplicationArg, ref int lNbreEnregArg)
        {
            return bRechEnregInTableTemp
                (strArgArg, "TempCtrlTemps", "tcr", vszCodeApplicationArg, ref lNbreEnregArg);
        }

        /// <summary>
        /// Rechercher un enregistrement dans la table temporaire TempJournal
        /// </summary>
        /// <param name="strArgArg">        Arguments Facturation</param>
        /// <returns>Retourne True ou False</returns>
        public bool bRechEnregTempJournal
            (StruArg strArgArg)
        {
            // The count is filled but discarded here; callers of this overload only get the
            // boolean.
            int lNbreEnregArg = new int();

            // The application code comes from the constant arguments rather than from the caller,
            // so this check is always restricted to the TempJournal code.
            return bRechEnregInTableTemp
                (strArgArg, "TempJournal", "tjo", strArgArg.strArgConst.vszCodeApplicationTjoFrm, ref lNbreEnregArg);
        }

        /// <summary>
        /// Rechercher un enregistrement dans la table temporaire TempRptMisRegles
        /// </summary>
        /// <param name="strArgArg">            Arguments Facturation</param>
        /// <returns>Retourne True ou False</returns>
        public bool bRechEnregTempRptMisRegles
            (StruArg strArgArg)
        {
            int lNbreEnregArg = new int();

            return bRechEnregInTableTemp
                (strArgArg,"TempRptMisRegles", "trm", null, ref lNbreEnregArg);
        }

        /// <summary>
        /// Rechercher un enregistrement dans la table temporaire TempMissions
        /// </summary>
        /// <param name="strArgArg">        Arguments Facturation</param>
        /// <returns>Retourne True ou False</returns>
        public bool bRechEnregTempMissions
            (StruArg strArgArg)
        {
            int lNbreEnregArg = new int();

            // Same as TempJournal: restricted to the fixed TempMissions application code and the
            // count is discarded.
            return bRechEnregInTableTemp
                (strArgArg, "TempMissions", "tmi", strArgArg.strArgConst.vszCodeApplicationTmiFrm, ref lNbreEnregArg);
        }

        /// <summary>
        /// Rechercher un enregistrement dans la table temporaire TempTravEnCours
        /// </summary>
        /// <param name="strArgArg">        Arguments Facturation</param>
        /// <returns>Retourne True ou False</returns>
        public bool bRechEnregTempTravEnCours
            (StruArg strArgArg)
        {
            int lNbreEnregArg = new int();
            return bRechEnregInTableTemp
                (strArgArg, "TempTravEnCours", "ttc", null, ref lNbreEnregArg);
        }

        /// <summary>
        /// Rechercher un enregistrement dans la table temporaire TempRegles
        /// </summary>
        /// <param name="strArgArg">        Arguments Facturation</param>
        /// <param name="strTrgArg">        STRUCTURE pour la table TempRegles</param>
        /// <returns>Retourne True ou False</returns>
        public bool bRechEnregTableTempRegles
            (StruArg strArgArg, Tables.TableTempRegles strTrgArg)
        {
            // Unlike the count helper, this method looks up one precise row by workstation,
            // application code and record number, all taken from the structure that is then
            // overwritten with the result.
            Recordset rstRechEnreg = new Recordset();

            string vszSQLSelect = "Select * From TempRegles ";
            vszSQLSelect += Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1);
            vszSQLSelect += "trgNoPoste = ";
            // The workstation here comes from the structure, not from the current user in the
            // arguments, so the caller must fill vszTrgNoPoste before the call.
            vszSQLSelect += ClassesDAO.Library.szRenvChaineSQL(strTrgArg.vszTrgNoPoste, false);

            vszSQLSelect += " And trgCodeApplication = ";
            vszSQLSelect += ClassesDAO.Library.szRenvChaineSQL(strTrgArg.vszTrgCodeApplication, false);

            vszSQLSelect += " And trgNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strTrgArg.vlTrgNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRechEnreg, vszSQLSelect, strArgArg);

            bool bRechEnregRet;
            // RecordCount depends on the cursor opened by OpenRecordSetADODB; with a cursor that
            // reports -1 this branch would clear the structure even when a row exists.
            if (rstRechEnreg.RecordCount > 0)
            {
                // Renseigner la structure table pour la table TempRegles
                ClassesDAO.RensStructTables.RensStruTableTempRegles(rstRechEnreg, strTrgArg);

                bRechEnregRet = true;
            }
            else
            {
                //Initialiser la structure tab le pour la table TempRegles
                RazStructTables.RazStruTableTempRegles(strTrgArg);

                bRechEnregRet = false;
            }

            // Closing goes through the library helper here instead of Close, as the recordset may
            // hold no open data after the lookup.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRechEnreg);

            return bRechEnregRet;
        }
    }
}
