/*
 * Deletes legal obligations for one dossier or for all of them through
 * procEESupprObligationsLegalesAllDossiers, after a chain of up to three confirmation dialogs. The
 * public method gathers the confirmations first. Only then does it call the private method, which
 * opens the BaseGI base, runs the procedure and closes the base itself.
 */
using Microsoft.VisualBasic;

using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.ConstantsTypes;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Dossiers
{
    public class DossiersCoala04
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO   ClassesDAO   { get; set; }

        public DossiersCoala04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Passes the current user id, the dossier code (possibly empty) and the start and end
        /// dates to the procedure, in that order; the result of the execution is not checked.
        /// </summary>
        private void SupprObligationsLegalesAllOrOneDossier(ref StruDossiersCoala strDossiersCoalaArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDossiersCoalaArg.strArg, 3, EnumBaseOpened.BaseGI,
                EnumAffDialogException.No, EnumEndPrgException.No);
            string szSql;
            szSql = "EXECUTE procEESupprObligationsLegalesAllDossiers ";
            szSql += ClassesDAO.Library.szRenvChaineSQL(strDossiersCoalaArg.strArg.GetUserIdCoalaFrm(), true);
            szSql += ClassesDAO.Library.szRenvChaineSQL(strDossiersCoalaArg.vszCodeDossierOlg, true);
            szSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strDossiersCoalaArg.vDateDebutForOlg, true);
            szSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strDossiersCoalaArg.vDateFinForOlg, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strDossiersCoalaArg.strArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDossiersCoalaArg.strArg.strTbaSql);
        }

        /// <summary>
        /// An empty or null code stands for all dossiers and triggers a first question; a non-empty
        /// code skips it. When both dates are null a second warning follows, while a single missing
        /// date raises none. A last confirmation is asked whenever the earlier ones passed, and a
        /// No at any step returns without touching the base. All three dialogs default to Yes.
        /// </summary>
        public void LancerSupprObligationsLegalesAllOrOneDossier(ref StruDossiersCoala strDossiersCoalaArg)
        {
            string szMess;
            bool bConfirmation;
            if (ClassesDAO.CopyLibrary.szNullVide(strDossiersCoalaArg.vszCodeDossierOlg) == "")
            {
                szMess = "Attention, les obligations légales\r\n";
                szMess += "de tous les dossiers seront supprimées.\r\n";
                szMess += "Confirmez-vous la suppression ?";
                if (ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts",
                        EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bConfirmation = true;
                }
                else
                {
                    bConfirmation = false;
                }
            }
            else
            {
                bConfirmation = true;
            }
            if (bConfirmation)
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strDossiersCoalaArg.vDateDebutForOlg) &&
                    ClassesDAO.CopyLibrary.bTesteIsNull(strDossiersCoalaArg.vDateFinForOlg))
                {
                    szMess = "Attention, vous n'avez pas renseigné les dates début et fin.\r\n";
                    szMess += "Aucun filtre sur les dates ne sera effectué.\r\n";
                    szMess += "Confirmez-vous la suppression ?";
                    if (ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts",
                            EnumDefaultButtonMsgBoxYesNo.Yes))
                    {
                        bConfirmation = true;
                    }
                    else
                    {
                        bConfirmation = false;
                    }
                }
            }
            if (bConfirmation)
            {
                szMess = "Dernier message de confirmation.\r\n";
                szMess += "Etes-vous sûr d'effacer les obligations légales\r\n";
                szMess += "du ou des dossier(s) concerné(s) ?";
                if (ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts",
                        EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bConfirmation = true;
                }
                else
                {
                    bConfirmation = false;
                }
            }

            if (bConfirmation)
            {
                SupprObligationsLegalesAllOrOneDossier(ref strDossiersCoalaArg);
            }
        }
    }
}
