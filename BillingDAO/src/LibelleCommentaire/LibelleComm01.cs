/*
 * Copies or transfers the Commentaire records of an origin entity to a destination entity, or
 * lists an entity's records, and shows the outcome as a journal report. Every method shares one
 * StruChgtMis passed by ref, which holds the recordset, the origin and destination records, the
 * destination entity and the choice lChoixTraitementFrm (1 copy, 2 transfer, 3 and 4 other modes).
 * The public Lancer methods open the GI base and clear the journal and this module's error rows.
 * They then run a loop that writes one message per record into the error table, move those errors
 * into the temporary journal and show FrmRptTempJournal01 modally. The confirmation step must run
 * before the copy loop because it sets the participle used in every copy message.
 */
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.ImprModeleFactAndMP100;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.LibelleCommentaire
{
    public class LibelleComm01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private FactureMail01 FactureMail01 { get; set; }
        private LibelleComm02 LibelleComm02 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// The helper objects all receive the same ArgumentsDAO and ClassesDAO; ReecritAjoutEnreg01
        /// performs the adds and updates of comment records.
        /// </summary>
        public LibelleComm01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            FactureMail01 = new FactureMail01(myArgumentsDAO, myClassesDAO);
            LibelleComm02 = new LibelleComm02(myArgumentsDAO,myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// The destination record starts as a clone of the origin record, then takes the
        /// destination entity's record number and GUID, so only its link to the entity differs from
        /// the origin.
        /// </summary>
        private void CopierStruTableCommentaireOrigVersDest(ref StruChgtMis strChgtMisArg)
        {
            strChgtMisArg.strMaintSql.strMaintCom.strComDest =strChgtMisArg.strMaintSql.strMaintCom.strComOrig.Clone();
            strChgtMisArg.strMaintSql.strMaintCom.strComDest.vlComNoEnregDos = strChgtMisArg.strMaintSql.strMaintCom.strDosDest.vlDosNoEnreg;
            strChgtMisArg.strMaintSql.strMaintCom.strComDest.vszComRefGuidDos = strChgtMisArg.strMaintSql.strMaintCom.strDosDest.vszDosGuid;
        }

        /// <summary>
        /// Builds the message prefix from the origin record, with the label cut to 2000 characters.
        /// Type "A", code "X1", label "Bonjour" gives "Libelle / commentaire A / X1 / Bonjour. ".
        /// </summary>
        private string szRenvEnteteMessForLibelleCommentaire(ref StruChgtMis strChgtMisArg)
        {
            return "Libelle / commentaire "+ ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strMaintCom.strComOrig.vszComTypeCommentaire)+Strings.Space(1)+"/"+Strings.Space(1)
                +ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strMaintCom.strComOrig.vszComCodeCommentaire)+Strings.Space(1)+"/"+Strings.Space(1)
                + Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strMaintCom.strComOrig.vszComLibelleCommentaire),2000)+"."+Strings.Space(1);
        }

        /// <summary>
        /// Handles the current origin record: it is written to the destination only when the lookup
        /// finds no matching comment for the destination entity. Either way one message is added to
        /// the error table under szCodeAppliLibComm.
        /// </summary>
        private void CopierTransfererOneLibComm(ref StruChgtMis strChgtMisArg)
        {
            string szMessGene = szRenvEnteteMessForLibelleCommentaire(ref strChgtMisArg);
            CopierStruTableCommentaireOrigVersDest(ref strChgtMisArg);
            // The lookup uses the destination copy, so it searches with the destination entity's
            // number.
            if (!ClassesDAO.RechEnregTables.bRechEnregTableCommentaireWithNoEnregDos(strChgtMisArg.strArg,strChgtMisArg.strMaintSql.strMaintCom.strComDest))
            {
                // The copy is rebuilt after the lookup, so whatever the lookup left in strComDest
                // is replaced by fresh origin values before writing.
                CopierStruTableCommentaireOrigVersDest(ref strChgtMisArg);
                switch (strChgtMisArg.strMaintSql.strMaintCom.lChoixTraitementFrm)
                {
                    case 1:
                        {
                            // Choice 1 adds a new record in the destination, while choice 2
                            // rewrites the record through bUpdateEnregTableCommentaire; other
                            // choices write nothing.
                            ReecritAjoutEnreg01.AddEnregInTableCommentaire(ref strChgtMisArg.strArg, ref strChgtMisArg.strMaintSql.strMaintCom.strComDest);
                            break;
                        }
                    case 2:
                        {
                            ReecritAjoutEnreg01.bUpdateEnregTableCommentaire(ref strChgtMisArg.strArg, ref strChgtMisArg.strMaintSql.strMaintCom.strComDest);
                            break;
                        }
                    case 3:
                        {
                           break;
                        }
                    default:
                        {
                            break;
                        }
                }
                // szParticipeCopieTransfere was set by bDerniereConfirmationTransfertCopieLibComm,
                // which is why the confirmation must run first.
                szMessGene += "Il a été " + strChgtMisArg.strMaintSql.strMaintCom.szParticipeCopieTransfere;
                szMessGene += " dans la nouvelle entité " + strChgtMisArg.strMaintSql.strMaintCom.strDosDest.vszDosNomDossier +Strings.Space(1)+"/"+Strings.Space(1) + strChgtMisArg.strMaintSql.strMaintCom.strDosDest.vszDosCodeDossier;
                szMessGene += ".";
            }
            else
            {
                szMessGene += "Il existe déjà dans la nouvelle entité. il ne peut être " + strChgtMisArg.strMaintSql.strMaintCom.szParticipeCopieTransfere+ ".";
            }
            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strMaintCom.szCodeAppliLibComm, szMessGene);
        }

        /// <summary>
        /// Builds the select on Commentaire filtered by comNoEnregDos. Choices 1 to 3 use the
        /// origin entity number and choice 4 the destination number, each formatted by
        /// szRenvNbreSQLInteger.
        /// </summary>
        private string szRenvQryForLibelleCommentaire(ref StruChgtMis strChgtMisArg)
        {
            string szSQLSelectRequest = "Select * From Commentaire ";
            szSQLSelectRequest += Strings.Space(1) + "Where"+Strings.Space(1);
            szSQLSelectRequest += "comNoEnregDos = ";
            switch (strChgtMisArg.strMaintSql.strMaintCom.lChoixTraitementFrm)
            {
                case 1:
                    {
                        szSQLSelectRequest += ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.strMaintSql.strMaintCom.vlNoEnregEntOrigLibComm, false);
                        break;
                    }
                case 2:
                    {
                        szSQLSelectRequest += ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.strMaintSql.strMaintCom.vlNoEnregEntOrigLibComm, false);
                        break;
                    }
                case 3:
                    {
                        szSQLSelectRequest += ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.strMaintSql.strMaintCom.vlNoEnregEntOrigLibComm, false);
                        break;
                    }
                case 4:
                    {
                        szSQLSelectRequest += ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.strMaintSql.strMaintCom.vlNoEnregEntDestLibComm, false);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return szSQLSelectRequest;
        }

        /// <summary>
        /// Adds one message when the selected entity has no records. For example, choice 4 gives
        /// "L'entité destination n'a pas de libellé ni de commentaire.", while choices 1 to 3 give
        /// "origine".
        /// </summary>
        private void AddMessInErreurEntiteWithoutLibComm(ref StruChgtMis strChgtMisArg)
        {
            string szMessGene = "L'entité ";
            switch (strChgtMisArg.strMaintSql.strMaintCom.lChoixTraitementFrm)
            {
                case 1:
                    {
                        szMessGene += "origine";
                        break;
                    }
                case 2:
                    {
                        szMessGene += "origine";
                        break;
                    }
                case 3:
                    {
                        szMessGene += "origine";
                        break;
                    }
                case 4:
                    {
                        szMessGene += "destination";
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            szMessGene += " n'a pas de libellé ni de commentaire.";
            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strMaintCom.szCodeAppliLibComm, szMessGene);
        }

        /// <summary>
        /// Opens the recordset from the query and processes each row until EOF. For each row it
        /// fills strComOrig from the row and then copies or transfers it. An empty result adds a
        /// single "no records" message instead.
        /// </summary>
        private void CopierTransfererLibCommBoucle(ref StruChgtMis strChgtMisArg)
        {
            string szSQLSelectRequest = szRenvQryForLibelleCommentaire(ref strChgtMisArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strChgtMisArg.strMaintSql.strMaintCom.rcdComOrig, szSQLSelectRequest, strChgtMisArg.strArg); 
            if (strChgtMisArg.strMaintSql.strMaintCom.rcdComOrig.RecordCount > 0)
            {
                // MoveFirst is called only when RecordCount is above zero; the loop then ends on
                // EOF.
                strChgtMisArg.strMaintSql.strMaintCom.rcdComOrig.MoveFirst();
                bool bExitDo = false;
                while (!bExitDo)
                {
                    if (!(strChgtMisArg.strMaintSql.strMaintCom.rcdComOrig.EOF))
                    {
                        ClassesDAO.RensStructTables.RensStruTableCommentaire(strChgtMisArg.strMaintSql.strMaintCom.rcdComOrig, strChgtMisArg.strMaintSql.strMaintCom.strComOrig);
                        CopierTransfererOneLibComm(ref strChgtMisArg);
                        strChgtMisArg.strMaintSql.strMaintCom.rcdComOrig.MoveNext();
                    }
                    else
                    {
                        bExitDo = true;
                    }
                }
            }
            else
            {
                AddMessInErreurEntiteWithoutLibComm(ref strChgtMisArg);
            }
            // The recordset is closed in both branches, so the shared rcdComOrig can be reopened
            // by the next run.
            strChgtMisArg.strMaintSql.strMaintCom.rcdComOrig.Close();
        }

        /// <summary>
        /// Asks a yes/no question with No as default button and returns true only on a yes. Choice
        /// 1 sets the participle "copié" and choice 2 "transféré", which later messages reuse.
        /// Other choices leave the participle unchanged and the question without a verb.
        /// </summary>
        private bool bDerniereConfirmationTransfertCopieLibComm(ref StruChgtMis strChgtMisArg, string szDebMessArg)
        {
            bool bResult = false;
            string szMessDial = szDebMessArg + "Dernier message de confirmation." + "\r\n";
            szMessDial += "Etes-vous sûr de ";
            switch (strChgtMisArg.strMaintSql.strMaintCom.lChoixTraitementFrm)
            {
                case 1:
                    {
                        strChgtMisArg.strMaintSql.strMaintCom.szParticipeCopieTransfere = "copié";
                        szMessDial += "copier";
                        break;
                    }
                case 2:
                    {
                        strChgtMisArg.strMaintSql.strMaintCom.szParticipeCopieTransfere = "transféré";
                        szMessDial += "transférer";
                        break;
                    }
                case 3:
                    {
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            szMessDial += " les libellés et commentaires ?";
            if (ClassesDAO.Library.bDialogMess(true, szMessDial, "Facturation Démo", EnumDefaultButtonMsgBoxYesNo.No))
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Opens the base, asks for confirmation, then checks the destination entity exists; a
        /// missing entity is recorded as an error. The base is closed in every case and reopened
        /// only when both checks pass, before the copy runs and the report is shown. If the user
        /// answers No, the destination check is skipped and no report appears.
        /// </summary>
        public void LancerCopierTransfererLibelleCommentaire(ref StruChgtMis strChgtMisArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            bool bContinueOk = true;
            if (bDerniereConfirmationTransfertCopieLibComm(ref strChgtMisArg, "") == false)
            {
                bContinueOk = false;
            }
            if (bContinueOk)
            {
                // Only the record number of strDosDest is set here; the copy later reads its GUID,
                // name and code from the same structure.
                strChgtMisArg.strMaintSql.strMaintCom.strDosDest.vlDosNoEnreg = strChgtMisArg.strMaintSql.strMaintCom.vlNoEnregEntDestLibComm;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strMaintCom.strDosDest))
                {
                    bContinueOk = false;
                    string szMessGene = "L'entité destination n'existe pas.";
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strMaintCom.szCodeAppliLibComm, szMessGene);
                }
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
            if (bContinueOk)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                // The journal and this module's error rows are cleared first, so the report shows
                // only messages from this run.
                ClassesDAO.SupprTablesTemp01.SupprTempJournal(strChgtMisArg.strArg);
                ClassesDAO.SupprTablesTemp01.SupprTableErreur(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strMaintCom.szCodeAppliLibComm);
                CopierTransfererLibCommBoucle(ref strChgtMisArg);
                TempJournal01 TempJournal01 = new TempJournal01(ArgumentsDAO, ClassesDAO);
                // Moves the error rows collected under szCodeAppliLibComm into the temporary
                // journal that the report form displays.
                TempJournal01.LancerTransfertErreurVersTempJournal(ref strChgtMisArg.strArg,strChgtMisArg.strMaintSql.strMaintCom.szCodeAppliLibComm, false, true);
                // The main window is hidden before the report is opened as a modal dialog.
                ArgumentsDAO.CacherFenFrmMain01();
                var FrmRptTempJournal01 = new FrmRptTempJournal01(ArgumentsDAO, ClassesDAO);
                FrmRptTempJournal01.ShowDialog();
            }
        }

        /// <summary>
        /// Lists the entity's records without writing anything to Commentaire: each row adds only
        /// its header message to the error table. An empty result adds the "no records" message,
        /// and the recordset is closed afterwards.
        /// </summary>
        private void EditerLibelleCommentaireEntite(ref StruChgtMis strChgtMisArg)
        {
            string szSQLSelectRequest = szRenvQryForLibelleCommentaire(ref strChgtMisArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strChgtMisArg.strMaintSql.strMaintCom.rcdComOrig, szSQLSelectRequest, strChgtMisArg.strArg);
            if (strChgtMisArg.strMaintSql.strMaintCom.rcdComOrig.RecordCount > 0)
            {
                strChgtMisArg.strMaintSql.strMaintCom.rcdComOrig.MoveFirst();
                bool bExitDo = false;
                while (!bExitDo)
                {
                    if (!(strChgtMisArg.strMaintSql.strMaintCom.rcdComOrig.EOF))
                    {
                        ClassesDAO.RensStructTables.RensStruTableCommentaire(strChgtMisArg.strMaintSql.strMaintCom.rcdComOrig, strChgtMisArg.strMaintSql.strMaintCom.strComOrig);
                        string szMessGene = szRenvEnteteMessForLibelleCommentaire(ref strChgtMisArg);
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strMaintCom.szCodeAppliLibComm, szMessGene);
                        strChgtMisArg.strMaintSql.strMaintCom.rcdComOrig.MoveNext();
                    }
                    else
                    {
                        bExitDo = true;
                    }
                }
            }
            else
            {
                AddMessInErreurEntiteWithoutLibComm(ref strChgtMisArg);
            }
            strChgtMisArg.strMaintSql.strMaintCom.rcdComOrig.Close();
        }

        /// <summary>
        /// Runs the listing with the same clear, collect, journal and report steps as the copy, but
        /// asks no confirmation and does no destination check.
        /// </summary>
        public void LancerEditerLibelleCommentaireEntite(ref StruChgtMis strChgtMisArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            ClassesDAO.SupprTablesTemp01.SupprTempJournal(strChgtMisArg.strArg);
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strMaintCom.szCodeAppliLibComm);
            EditerLibelleCommentaireEntite(ref strChgtMisArg);
            TempJournal01 TempJournal01 = new TempJournal01(ArgumentsDAO, ClassesDAO);
            TempJournal01.LancerTransfertErreurVersTempJournal(ref strChgtMisArg.strArg,strChgtMisArg.strMaintSql.strMaintCom.szCodeAppliLibComm, false, true);
            ArgumentsDAO.CacherFenFrmMain01();
            var FrmRptTempJournal01 = new FrmRptTempJournal01(ArgumentsDAO, ClassesDAO);
            FrmRptTempJournal01.ShowDialog();
        }
    }
}
