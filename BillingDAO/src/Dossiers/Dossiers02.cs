/*
 * Deletes accounting-year data for one dossier or for a filtered set of dossiers, after the user
 * confirms through dialog boxes. The public Lancer method shows up to three Yes/No dialogs, and
 * any "No" cancels the whole operation. Only when every shown dialog is accepted does it call the
 * private method. The private method opens the database, selects the matching Dossiers rows, and
 * runs the stored procedure procGISupprimerDatasExercicesComptablesOneDossier once per row. It
 * then closes the recordset and the connection. Both methods share the caller's StruDossiersCoala,
 * which carries the connection arguments, the recordset, the current-row structure and the
 * deletion criteria.
 */
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using ADODB;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Dossiers
{
    public class Dossiers02
    {
        #region "Objets globaux" 

        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Supplies every database, dialog and SQL-formatting helper used below; both methods
        /// dereference it without any null check.
        /// </summary>
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        #endregion

        #region "Constructeur"

        public Dossiers02(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
            BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        #endregion

        #region "Méthodes"

        /// <summary>
        /// Builds the selection query, walks the resulting recordset and issues one
        /// stored-procedure call per dossier row, all on the connection opened at the start.
        /// </summary>
        private void SupprDatasExercicesAllOrOneDossier(ref StruDossiersCoala strDossiersCoalaArg)
        {
            string strRequete;
            bool bEndBoucle;

            // The connection must be open before the recordset is opened and before
            // ExecuteRequeteSqlSvrADO runs, since both go through strArg.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDossiersCoalaArg.strArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            strRequete = "Select * From Dossiers ";
            strRequete = strRequete + Strings.Space(1) + "Where" + Strings.Space(1);
            // If szNullVide returns an empty string for the dossier code, the filter is on
            // dosCabinetEntite, with NULL read as 0. Otherwise the filter is the single dossier
            // whose dosCodeDossier equals that code.
            if (ClassesDAO.CopyLibrary.szNullVide(strDossiersCoalaArg.vszCodeDossierSupprExo) == "")
                strRequete = strRequete + "IsNull(dosCabinetEntite, 0) = " +
                    ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            else
            {
                strRequete = strRequete + "dosCodeDossier = ";
                strRequete = strRequete + ClassesDAO.Library.szRenvChaineSQL(strDossiersCoalaArg.vszCodeDossierSupprExo, false);
            }

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDossiersCoalaArg.rcdDossiers, strRequete, strDossiersCoalaArg.strArg);

            // The loop is entered only when RecordCount is above zero. After MoveFirst it runs
            // until EOF, calling MoveNext once per processed row.
            if (((Recordset)strDossiersCoalaArg.rcdDossiers).RecordCount > 0)
            {
                ((Recordset)strDossiersCoalaArg.rcdDossiers).MoveFirst();
                bEndBoucle = false;
                while (bEndBoucle == false)
                {
                    if (!((Recordset)strDossiersCoalaArg.rcdDossiers).EOF)
                    {
                        // The current row is copied into strDos first because the procedure call
                        // below reads the dossier code from strDos, not from the recordset.
                        ClassesDAO.RensStructTables.RensStruTableDossiers(strDossiersCoalaArg.rcdDossiers,
                            strDossiersCoalaArg.strDos);

                        // Parameters are passed in this order: user id, dossier code, end-of-year
                        // date limit, then the converted true flag. The boolean argument of each
                        // formatter is true for every parameter except the last.
                        strRequete = "EXECUTE procGISupprimerDatasExercicesComptablesOneDossier ";
                        strRequete = strRequete + ClassesDAO.Library.szRenvChaineSQL(strDossiersCoalaArg.strArg.GetUserIdCoalaFrm(), true);
                        strRequete = strRequete + ClassesDAO.Library.szRenvChaineSQL(strDossiersCoalaArg.strDos.vszDosCodeDossier, true);
                        strRequete = strRequete + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strDossiersCoalaArg.vDateFinExoLimiteSupprExo, true);
                        strRequete = strRequete + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequete, strDossiersCoalaArg.strArg.strTbaSql
                            , EnumAffDialogException.Yes, EnumEndPrgException.Yes,
                            EnumQUOTED_IDENTIFIER.No);

                        ((Recordset)strDossiersCoalaArg.rcdDossiers).MoveNext();
                    }
                    else
                        bEndBoucle = true;
                }
            }
            // The recordset is closed before the connection it was opened on.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strDossiersCoalaArg.rcdDossiers);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDossiersCoalaArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Public entry point. Because the argument is passed by ref, changes the private method
        /// makes to it (recordset, strDos) stay visible to the caller.
        /// </summary>
        public void LancerSupprDatasExercicesAllOrOneDossier(ref BillingDAO.ConstantsTypes.StruDossiersCoala strDossiersCoalaArg)
        {
            string strMessage ;
            bool bReturn;

            // An empty code means all selected dossiers are affected, so an extra warning is
            // shown. A specific code skips this dialog and starts bReturn as true.
            if (ClassesDAO.CopyLibrary.szNullVide(strDossiersCoalaArg.vszCodeDossierSupprExo) == "")
            {
                strMessage = "Attention, les données des exercices comptables\r\n";
                strMessage = strMessage + "de tous les dossiers seront supprimées.\r\n";
                strMessage = strMessage + "Confirmez-vous la suppression ?";
                if (ClassesDAO.Library.bDialogMess(true, strMessage,
                    "Gestion Cabinet Experts",
                    EnumDefaultButtonMsgBoxYesNo.Yes) == true)
                    bReturn = true;
                else
                    bReturn = false;
            }
            else
                bReturn = true;

            // This warning appears only when the earlier step passed and bTesteIsNull reports the
            // date limit as null, meaning no date bound on the deletion.
            if (bReturn == true && ClassesDAO.CopyLibrary.bTesteIsNull(strDossiersCoalaArg.vDateFinExoLimiteSupprExo))
            {
                strMessage = "Attention, cette suppression concernera tous les exercices comptables, ";
                strMessage = strMessage + "sans limite de date\r\n";
                strMessage = strMessage + "Confirmez-vous la suppression ?";
                if (ClassesDAO.Library.bDialogMess(true, strMessage,
                    "Gestion Cabinet Experts",
                    EnumDefaultButtonMsgBoxYesNo.Yes) == true)
                    bReturn = true;
                else
                    bReturn = false;
            }

            // The final confirmation is always shown once the earlier checks pass. For example,
            // with a code and a date given, this is the only dialog the user sees.
            if (bReturn == true)
            {
                strMessage = "Dernier message de confirmation.\r\n";
                strMessage = strMessage + "Etes-vous sûr de supprimer les données des exercices comptables ";
                strMessage = strMessage + "du ou des dossier(s) concerné(s) ?";
                if (ClassesDAO.Library.bDialogMess(true, strMessage,
                    "Gestion Cabinet Experts",
                    EnumDefaultButtonMsgBoxYesNo.Yes) == true)
                    bReturn = true;
                else
                    bReturn = false;
            }

            // Deletion runs only if the user answered Yes to every dialog shown.
            if (bReturn == true)
            {
                SupprDatasExercicesAllOrOneDossier(ref strDossiersCoalaArg);
            }
        }
        #endregion
    }
}
