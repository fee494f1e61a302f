/*
 * Renames the code of one periodicity record in the SQL Server base. The public rename method
 * opens the connection and runs the existence and automatic-definition checks from
 * PeriodicitePriberel01. It then prompts for and validates a new code, and issues an UPDATE only
 * if every step succeeded. strChgtMisArg is passed by ref throughout and carries the old code, the
 * new code, the record number and the flag that decides how errors are reported. Each rejection's
 * message is either written as an error record or shown in a dialog, depending on
 * bDialogBoxForSuppr.
 */
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic;
namespace BillingDAO.PeriodicitePriberel
{
    #region "Class PeriodicitePriberel02"
    public class PeriodicitePriberel02
    {
        #region "Properties"
        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }
        PeriodicitePriberel01 PeriodicitePriberel01 { get; set; }
        #endregion
        #region "Constructor"
        /// <summary>
        /// Stores the two shared DAO objects and builds each helper from that same pair, so every
        /// helper works with the caller's arguments and classes.
        /// </summary>
        public PeriodicitePriberel02(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
            BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new BillingDAO.Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
            PeriodicitePriberel01 = new PeriodicitePriberel01(myArgumentsDAO, myClassesDAO);
        }
        #endregion
        #region "MMethod"
        /// <summary>
        /// Asks for the new code and validates it with four checks in sequence. Once bRetour turns
        /// false the later checks are skipped, so at most one message is reported per call. Returns
        /// true only when the code is non-empty, differs from the old one, is accepted by the
        /// character check and is not already used.
        /// </summary>
        bool bSaisieNewCodePeriodicitePriberel(ref BillingDAO.ConstantsTypes.StruChgtMis strChgtMisArg)
        {
            string szMessage;
            var oTablePeriodicite = new BillingDAO.Tables.TablePeriodicite();
            bool bRetour = true;
            // The prompt is prefilled with the current code. Its result is stored in strMaintSql,
            // where the later checks and the UPDATE read it.
            strChgtMisArg.strMaintSql.vszNewCodePeriodicite =
                    ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                    Interaction.InputBox("Nouveau code", "Sage Gestion Cabinet Experts",
                    strChgtMisArg.strMaintSql.strMbuSuppr.vszMbuCodePeriodicite), true);
            // Interaction.InputBox returns an empty string when the user cancels, so cancelling is
            // rejected here like a blank entry.
            if (ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszNewCodePeriodicite) == "")
            {
                szMessage = "Nouveau code non précisé.";
                szMessage += PeriodicitePriberel01.szRenvMessRenameOrSupprPeriodiciteImpossible(ref strChgtMisArg);
                if (!strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMessage);
                else
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                bRetour = false;
            }


            // The comparison goes through UCase, so it ignores case: an old code "MENS" and a new
            // entry "mens" count as the same code and are rejected.
            if (bRetour && Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strMbuSuppr.vszMbuCodePeriodicite)) == Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszNewCodePeriodicite)))
            {
                szMessage = "Le nouveau code est le même que l'ancien code.";
                szMessage += PeriodicitePriberel01.szRenvMessRenameOrSupprPeriodiciteImpossible(ref strChgtMisArg);
                if (!strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMessage);
                else
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                bRetour = false;
            }

            // The code is rejected whenever szCoderCodeWithLibelle returns anything other than the
            // input unchanged.
            if (bRetour && ClassesDAO.Library.szCoderCodeWithLibelle(strChgtMisArg.strMaintSql.vszNewCodePeriodicite) != strChgtMisArg.strMaintSql.vszNewCodePeriodicite)
            {
                szMessage = "Le code périodicité ne peut avoir que des caractères alphanumériques.\r\n";
                szMessage += "Il ne peut pas avoir des caractères accentués.";
                szMessage += PeriodicitePriberel01.szRenvMessRenameOrSupprPeriodiciteImpossible(ref strChgtMisArg);
                if (!strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMessage);
                else
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                bRetour = false;
            }


            if (bRetour)
            {
                // A temporary TablePeriodicite is filled with only the new code and used as the
                // search key. A hit means some existing record already holds this code.
                oTablePeriodicite.vszMbuCodePeriodicite = strChgtMisArg.strMaintSql.vszNewCodePeriodicite;
                if (ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithCode(strChgtMisArg.strArg, oTablePeriodicite))
                {
                    // This message, unlike the others, is not followed by the rename-impossible
                    // text from PeriodicitePriberel01.
                    szMessage = "Ce nouveau code est déjà attribué à une autre périodicité.";
                    if (!strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMessage);
                    else
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                    bRetour = false;
                }
            }

            return bRetour;
        }
        #endregion
        #region "Method Public"
        /// <summary>
        /// Permet de renommer une périodicité
        /// </summary>
        /// <param name="strChgtMisArg"></param>
        public bool bRenommerCodePeriodicitePriberel(ref BillingDAO.ConstantsTypes.StruChgtMis strChgtMisArg)
        {
            // Starting at true lets the first check always run. Each later step runs only if all
            // earlier ones succeeded.
            bool bRetour = true;
            // The connection is opened before any check because the existence tests and the
            // duplicate lookup query the database through strChgtMisArg.strArg.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3,
                BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
            if (bRetour)
                bRetour = PeriodicitePriberel01.bTesterPeriodiciteExisteSupprPeriodicite(ref strChgtMisArg);

            if (bRetour)
                bRetour = PeriodicitePriberel01.bTesterPeriodiciteDefinieAutomatiquement(ref strChgtMisArg);

            if (bRetour)
                bRetour = bSaisieNewCodePeriodicitePriberel(ref strChgtMisArg);


            if (bRetour)
            {
                // The UPDATE targets the record by mbuNoEnreg rather than by its old code. The new
                // code and the record number are formatted by the library's SQL string and integer
                // helpers.
                string szRequeteSql = "Update Periodicite Set mbuCodePeriodicite = ";
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.vszNewCodePeriodicite, false);
                szRequeteSql += " Where mbuNoEnreg = ";
                szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.strMaintSql.strMbuSuppr.vlMbuNoEnreg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strChgtMisArg.strArg.strTbaSql);
            }

            // The close runs whether or not the checks passed, so the connection opened above is
            // released on every path.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
            // A false result means a check failed and its message has already been logged or
            // displayed, so the caller has nothing more to report.
            return bRetour;
        }
        #endregion
    }
    #endregion
}
