/*
 * Deletes "indicateurs sociaux" data for one dossier or for a filtered set of dossiers, once the
 * user confirms. The public Lancer method shows one or two Yes/No dialogs, and any "No" stops the
 * run. After confirmation, the private method opens the database and selects matching Dossiers
 * rows. For each row it runs procGISupprDatasIndicSociauxOneDossier, keyed on the dossier's record
 * number, then closes the recordset and the connection. State travels in the caller's
 * StruDossiersCoala, which holds the connection arguments, recordset, current-row structure and
 * deletion criteria.
 */
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using ADODB;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Dossiers
{
    public class Dossiers03
    {
        #region "Objets globaux" 

        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Supplies the database, dialog and SQL helpers; the methods use it without any null
        /// check.
        /// </summary>
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        #endregion

        #region "Constructeur"

        public Dossiers03(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
            BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        #endregion

        #region "Méthodes"

        /// <summary>
        /// Selects the dossiers and calls the stored procedure once per row, all on the connection
        /// opened at the start.
        /// </summary>
        private void SupprDatasIndicateursSociauxAllOrOneDossier(ref StruDossiersCoala strDossiersCoalaArg)
        {
            string strRequete;
            bool bEndBoucle;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDossiersCoalaArg.strArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            strRequete = "Select * From Dossiers ";
            strRequete = strRequete + Strings.Space(1) + "Where" + Strings.Space(1);
            // An empty result from szNullVide means the dosCabinetEntite filter, with NULL read as
            // 0. Otherwise only the row whose dosCodeDossier equals
            // vszCodeDossierSupprIndicSociaux is selected.
            if (ClassesDAO.CopyLibrary.szNullVide(strDossiersCoalaArg.vszCodeDossierSupprIndicSociaux) == "")
                strRequete = strRequete + "IsNull(dosCabinetEntite, 0) = " +
                    ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            else
            {
                strRequete = strRequete + "dosCodeDossier = ";
                strRequete = strRequete + ClassesDAO.Library.szRenvChaineSQL(strDossiersCoalaArg.vszCodeDossierSupprIndicSociaux, false);
            }

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDossiersCoalaArg.rcdDossiers, strRequete, strDossiersCoalaArg.strArg);

            // Rows are processed only when RecordCount is above zero. The loop moves from the
            // first row forward until EOF.
            if (((Recordset)strDossiersCoalaArg.rcdDossiers).RecordCount > 0)
            {
                ((Recordset)strDossiersCoalaArg.rcdDossiers).MoveFirst();
                bEndBoucle = false;
                while (bEndBoucle == false)
                {
                    if (!((Recordset)strDossiersCoalaArg.rcdDossiers).EOF)
                    {
                        // strDos is filled from the current row before the call because the
                        // procedure's first parameter is strDos.vlDosNoEnreg.
                        ClassesDAO.RensStructTables.RensStruTableDossiers(strDossiersCoalaArg.rcdDossiers,
                            strDossiersCoalaArg.strDos);

                        // Unlike the accounting-year deletion, this call passes no user id or date
                        // limit, only the numeric record number followed by the converted true
                        // flag.
                        strRequete = "EXECUTE procGISupprDatasIndicSociauxOneDossier ";
                        strRequete = strRequete + ClassesDAO.Library.szRenvNbreSQLInteger(strDossiersCoalaArg.strDos.vlDosNoEnreg, true);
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
            // The recordset is closed first, then the connection it used.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strDossiersCoalaArg.rcdDossiers);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDossiersCoalaArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Public entry point. The argument is passed by ref so updates the private method makes to
        /// it remain visible to the caller.
        /// </summary>
        public void LancerSupprDatasIndicateursSociauxAllOrOneDossier(ref BillingDAO.ConstantsTypes.StruDossiersCoala strDossiersCoalaArg)
        {
            string strMessage ;
            bool bReturn;

            // When the code is empty, every selected dossier is affected, so a warning dialog
            // comes first. With a specific code, bReturn starts as true and this dialog is
            // skipped.
            if (ClassesDAO.CopyLibrary.szNullVide(strDossiersCoalaArg.vszCodeDossierSupprIndicSociaux) == "")
            {
                strMessage = "Attention, les données \r\n";
                strMessage = strMessage + ClassesDAO.Library.szEntourerChaineWithApostrophes("indicateurs sociaux");
                strMessage = strMessage + "\r\nde tous les dossiers seront supprimées.\r\n";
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

            // The final confirmation is shown whenever the first step passed. With a specific
            // code, it is the only dialog.
            if (bReturn == true)
            {
                strMessage = "Dernier message de confirmation.\r\n";
                strMessage = strMessage + "Etes-vous sûr de supprimer les données ";
                strMessage = strMessage + ClassesDAO.Library.szEntourerChaineWithApostrophes("indicateurs sociaux");
                strMessage = strMessage + " du ou des dossier(s) concerné(s) ?";
                if (ClassesDAO.Library.bDialogMess(true, strMessage,
                    "Gestion Cabinet Experts",
                    EnumDefaultButtonMsgBoxYesNo.Yes) == true)
                    bReturn = true;
                else
                    bReturn = false;
            }

            // The deletion runs only after every displayed dialog was answered Yes.
            if (bReturn == true)
            {
                SupprDatasIndicateursSociauxAllOrOneDossier(ref strDossiersCoalaArg);
            }
        }
        #endregion
    }
}
