/*
 * Changes one comment's code through the stored procedure procGIChangerCodeCommentaire, after a
 * confirmation and three lookups. The entry method opens one database connection, runs the
 * confirmation and the lookups in order, and then closes the connection. Each step is gated by
 * bContinueOk, so a declined confirmation or a failed lookup skips every later step, and each
 * failed lookup shows its own message. The lookups fill strDosDest and strComOrig inside
 * strChgtMisArg, and those filled rows then supply the procedure's arguments.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.ImprModeleFactAndMP100;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace BillingDAO.LibelleCommentaire
{
    /// <summary>
    /// Renames a comment's code after checking that the entity and the comment exist and that the
    /// new code is free for that type and entity.
    /// </summary>
    public class LibelleComm02
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private FactureMail01 FactureMail01 { get; set; }

        public LibelleComm02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            FactureMail01 = new FactureMail01(myArgumentsDAO, myClassesDAO);
        }
        /// <summary>
        /// Confirmation before renaming, defaulting to Yes.
        /// </summary>
        private bool bDerniereConfirmationRenommerLibComm(ref StruChgtMis strChgtMisArg)
        {
            bool bResult = false;
            string szMessDial = "Etes-vous sûr de changer le code ?";
            if (ClassesDAO.Library.bDialogMess(true, szMessDial, "Facturation Démo", EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                bResult = true;
            }
            return bResult;
        }

        public void LancerRenommerLibelleCommentaire(ref StruChgtMis strChgtMisArg)
        {
           // Reset first so a caller sees false on every early exit; it is set to true only just
           // before the procedure runs.
           strChgtMisArg.strMaintSql.strMaintCom.bCodeRenommeOk = false;
            // Opened before the confirmation, so the close at the end of the method runs on every
            // path, including a declined confirmation.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            bool bContinueOk = true;
            if (bDerniereConfirmationRenommerLibComm(ref strChgtMisArg) == false)
            {
                bContinueOk = false;
            }
            if (bContinueOk)
            {
                // The lookup receives strDosDest with only its record number set. The same struct
                // then scopes the duplicate check and supplies the procedure's entity argument.
                strChgtMisArg.strMaintSql.strMaintCom.strDosDest.vlDosNoEnreg = strChgtMisArg.strMaintSql.strMaintCom.vlNoEnregEntRenameLibComm;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strMaintCom.strDosDest))
                {
                    bContinueOk = false;
                    string szMess = "L'entité n'existe pas.";
                    // The copy flow writes a journal line when its entity is missing, but a rename
                    // failure is reported in a dialog instead.
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Facturation Démo");
                }
            }
            if (bContinueOk)
            {
                // The strComOrig found here supplies the old code, the type and the comment number
                // that are passed to the procedure.
                strChgtMisArg.strMaintSql.strMaintCom.strComOrig.vlComNoEnreg = strChgtMisArg.strMaintSql.strMaintCom.vlNoEnregCom;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCommentaireWithNoEnregCom(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strMaintCom.strComOrig))
                {
                    bContinueOk = false;
                    string szMess = "Le commentaire sélectionné n'existe pas.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Facturation Démo");
                }
            }
            if (bContinueOk)
            {
                // The duplicate check uses the new code with the original's type, scoped to the
                // entity found above.
                strChgtMisArg.strMaintSql.strMaintCom.strComDest.vszComCodeCommentaire = strChgtMisArg.strMaintSql.strMaintCom.vszCodeLibComRename;
                strChgtMisArg.strMaintSql.strMaintCom.strComDest.vszComTypeCommentaire= strChgtMisArg.strMaintSql.strMaintCom.strComOrig.vszComTypeCommentaire;
                // A match means the new code is already in use for this type and entity, so the
                // rename stops here. A free code goes on to the procedure.
                if (ClassesDAO.RechEnregTables.bRechEnregTableCommentaireWithCode(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strMaintCom.strComDest, strChgtMisArg.strMaintSql.strMaintCom.strDosDest))
                {
                    bContinueOk = false;
                    string szMess = "Le nouveau code a déjà été attribué à un commentaire existant.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Facturation Démo");
                }
            }
            if (bContinueOk)
            {
                // Set before the request is built and run, so it shows that every check passed,
                // not what the procedure did.
                strChgtMisArg.strMaintSql.strMaintCom.bCodeRenommeOk = true;
                // Arguments are, in order: old code, new code, type, entity number, comment
                // number. The last one carries no trailing separator.
                string szSql = "EXECUTE procGIChangerCodeCommentaire ";
                szSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.strMaintCom.strComOrig.vszComCodeCommentaire, true);
                szSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.strMaintCom.vszCodeLibComRename, true);
                szSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.strMaintCom.strComOrig.vszComTypeCommentaire, true);
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.strMaintSql.strMaintCom.strDosDest.vlDosNoEnreg, true);
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.strMaintSql.strMaintCom.strComOrig.vlComNoEnreg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strChgtMisArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
        }
    }
}
