/*
 * Checks the rows of the TempImportMP100 staging table before they are posted to accounting.
 * Corrected account fields, per-row flags and error texts are written back into the open ADO
 * recordset, and errors are also logged to the error table. bTesterContenuTempImportMP100 opens
 * the recordset through MP100Factures02.OpenRecordSetTimForCompta and runs
 * bTesterContenuTempImportMP100Boucle in checking mode, which passes each row to
 * bTesterUneLigneContenuTempImportMP100. If every row passes, it reopens the recordset and loops
 * again, this time only summing debits and credits. All state travels in the StruImprFactures
 * passed by ref, chiefly strComptaFact.rcdTimOrig (the current row) and strTim (its copy), which
 * must be refreshed after each Update.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using CalneLia.Billing.Model;
using System;
using System.Runtime.CompilerServices;

namespace BillingDAO.ImprModeleFactAndMP100
{
    /// <summary>
    /// Validation steps for staging rows. Every method works on the caller's StruImprFactures and
    /// reads the current row of strComptaFact.rcdTimOrig, so the methods must run while that
    /// recordset is open and positioned.
    /// </summary>
    public class MP100Factures03
    {

        #region Properties

        /// <summary>
        /// Supplies billingService, used to record a failure event, and the settings handed to the
        /// helpers built in the constructor.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Entry point to the shared libraries and sibling classes used here: CopyLibrary, Library,
        /// LibraryBdd, RechEnregTables, RensStructTables, MP100Factures02 and ImprFact01.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private ExportDossierCoala01 ExportDossierCoala01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Devise01 Devise01 { get; set; }

        #endregion

        /// <summary>
        /// Both arguments are stored before the helpers are built, because the helpers receive
        /// them. A null myArgumentsDAO throws at once, since DatasCopyFilesOdbcVALBEDOR is read
        /// from it.
        /// </summary>
        public MP100Factures03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new RazStructTables();
            this.ExportDossierCoala01 = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
            this.Devise01 = new Devise01(ArgumentsDAO, ClassesDAO);
        }

        /// <summary>
        /// Must run straight after a successful bRechEnregTableComptes, because it reads strCpt as
        /// the account just found. For an auxiliary account, the general account paired with it is
        /// szCompteGeneralArg when that is non-empty, otherwise the account's own collective
        /// account. The auxiliary code is the account code. For a non-auxiliary account only the
        /// flag is set, and the other two fields keep their earlier values.
        /// </summary>
        private void SetCompteAuxiliaireForMP100(ref StruImprFactures strImprFacturesArg, string szCompteGalArg)
        {
            strImprFacturesArg.strComptaFact.bCompteAuxiliaire = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strComptaFact.strCpt.viCptEstAuxiliaire);
            if (strImprFacturesArg.strComptaFact.bCompteAuxiliaire)
            {
                // Callers that pass null get the collective account. Only the zero-padding path
                // passes the padded general account.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCompteGalArg)) > 0)
                {
                    strImprFacturesArg.strComptaFact.szCompteGalCptAux = szCompteGalArg;
                }
                else
                {
                    strImprFacturesArg.strComptaFact.szCompteGalCptAux = strImprFacturesArg.strComptaFact.strCpt.vszCptCompteCollectif;
                }
                strImprFacturesArg.strComptaFact.szCompteAuxiliaire = strImprFacturesArg.strComptaFact.strCpt.vszCptCompte;
            }
        }

        /// <summary>
        /// Builds the context tail appended to every error message: an optional header chosen by
        /// treatment type, then invoice, billing group, dossier and date details. For the Excel
        /// import treatment, only the header is returned.
        /// </summary>
        public string szLibErrSupplComptabilisation(ref StruImprFactures strImprFacturesArg, bool bAddMessErrDebutArg, bool bAddCrLfArg)
        {
            string functionReturnValue = "";

            // With bAddMessErrDebutArg false, the header is empty whatever the treatment, and only
            // the context part below can add text.
            if (bAddMessErrDebutArg)
            {
                switch (strImprFacturesArg.iTypeTraitement)
                {
                    case TG_TRAITEMENT.COMPTABILISEROK01DAO:
                        {
                            functionReturnValue = "Impossible de comptabiliser la facture ";
                            functionReturnValue += ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimNumeroPiece);
                            functionReturnValue = functionReturnValue + "." + Strings.Space(1);
                            break;
                        }

                    case TG_TRAITEMENT.CONTREPASSER05DAO:
                        {
                            functionReturnValue = "Impossible d'exporter les écritures vers Moyens de paiement 100. ";
                            break;
                        }

                    case TG_TRAITEMENT.ACCEPTERIMPORTMICROSOFTEXCELDU05100DAO:
                        {
                            functionReturnValue = "Impossible de comptabiliser les écritures venant de Moyens de paiement 100. ";
                            break;
                        }

                    default:
                        {
                            functionReturnValue = "";
                            break;
                        }
                }
            }
            else
            {
                functionReturnValue = "";
            }


            // Excel import rows are identified by the line-number prefix from
            // szLibErrDebutComptabilisation instead, so no invoice context is added for them.
            if (strImprFacturesArg.iTypeTraitement != TG_TRAITEMENT.ACCEPTERIMPORTMICROSOFTEXCELDU05100DAO)
            {
                if (bAddCrLfArg)
                {
                    functionReturnValue += "\r\n";
                }


                // Status "H" takes precedence. For COMPTABILISEROK01DAO the piece number is
                // already in the header, so "Facture" and the number are not written a second
                // time.
                if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimEtatFacture) == "H")
                {
                    functionReturnValue += "Prélèvement hors facture";
                }


                else if (strImprFacturesArg.iTypeTraitement != TG_TRAITEMENT.COMPTABILISEROK01DAO)
                {
                    functionReturnValue = functionReturnValue + "Facture " + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimNumeroPiece);
                }

                // The invoice record number is added in parentheses only when GetCoalaEnDevFrm is
                // true.
                if (strImprFacturesArg.strArg.GetCoalaEnDevFrm() == true)
                {
                    functionReturnValue = functionReturnValue + Strings.Space(1) + "(" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strComptaFact.strTim.vlTimNoEnregFac)) + ")";
                }

                // From here every treatment except the Excel import gets the same ". Groupe de
                // facturation ... Dossier : label (code). " block, a line break, then the piece
                // date formatted by szRenvoieDatePourExportCoala.
                functionReturnValue = functionReturnValue + "." + Strings.Space(1);
                functionReturnValue = functionReturnValue + "Groupe de facturation : " + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCodeGroupeFacturation);
                functionReturnValue = functionReturnValue + "." + Strings.Space(1);
                functionReturnValue = functionReturnValue + "Dossier : " + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimLibelleDossier);
                functionReturnValue = functionReturnValue + " (" + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCodeDossier);
                functionReturnValue += "). \r\n";
                functionReturnValue = functionReturnValue + "Date de la facture : " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strComptaFact.strTim.vTimDatePiece);
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Returns the message prefix. It is "Ligne n. " only for the Excel import treatment and
        /// empty otherwise. For example, vlTimNoEnreg 12 gives "Ligne 12. ".
        /// </summary>
        private string szLibErrDebutComptabilisation(ref StruImprFactures strImprFacturesArg)
        {
            string functionReturnValue = "";

            if (strImprFacturesArg.iTypeTraitement != TG_TRAITEMENT.ACCEPTERIMPORTMICROSOFTEXCELDU05100DAO)
            {
                functionReturnValue = "";
            }

            else
            {
                functionReturnValue = "Ligne " + Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strTim.vlTimNoEnreg));
                functionReturnValue = functionReturnValue + "." + Strings.Space(1);
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Resolves timCompteGeneral of the current row in the Comptes table for the entity in
        /// vszCodeEntite1Frm. It first tries the code as written, then a zero-padded form. strExe
        /// must already be loaded, because the padding length comes from vlExeTailleCodeCompte. It
        /// returns true only when an account was found, and logs exactly one message otherwise.
        /// </summary>
        private bool bTesterCompteGeneralUneLigneTim(ref StruImprFactures strImprFacturesArg)
        {
            bool bRenvFuctionReturnValueArg = false;
            string szErrArg, szCompteGeneralArg;
            TableDossiers vstrTableDossiersArg = new TableDossiers();
            bool bEstCompteGeneralArg, bCompteGeneralVideArg;
            string szCompteGeneralTraiteArg;
            bEstCompteGeneralArg = true;
            bCompteGeneralVideArg = false;
            // The struct is reused for every row, and SetCompteAuxiliaireForMP100 only fills these
            // fields for auxiliary accounts, so they are cleared to avoid keeping a previous row's
            // values.
            strImprFacturesArg.strComptaFact.bCompteAuxiliaire = false;
            strImprFacturesArg.strComptaFact.szCompteGalCptAux = null;
            strImprFacturesArg.strComptaFact.szCompteAuxiliaire = null;
            // An empty general account is reported with the "n'est pas renseigné" wording instead
            // of "n'existe pas".
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral)) == 0)
            {
                bEstCompteGeneralArg = false;
                bCompteGeneralVideArg = true;
            }
            else
            {
                vstrTableDossiersArg.vszDosCodeDossier = strImprFacturesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
                // The lookup is keyed by strCpt.vszCptCompte. Later checks read the flags of
                // strCpt as those of the account found here.
                strImprFacturesArg.strComptaFact.strCpt.vszCptCompte = strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral;
                if (ClassesDAO.RechEnregTables.bRechEnregTableComptes(strImprFacturesArg.strArg, strImprFacturesArg.strComptaFact.strCpt, vstrTableDossiersArg) == false)
                {
                    // Only a code starting with a digit from 1 to 9 is retried in padded form. A
                    // leading 0, a letter or a sign is rejected without a second lookup.
                    szCompteGeneralTraiteArg = Strings.Mid(strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral, 1, 1);
                    if (Strings.InStr("123456789", szCompteGeneralTraiteArg, Microsoft.VisualBasic.CompareMethod.Binary) == 0)
                    {
                        bEstCompteGeneralArg = false;
                    }

                    else
                    {
                        szCompteGeneralArg = ClassesDAO.Library.szAjouteZerosCompte(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral), ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strComptaFact.strExe.vlExeTailleCodeCompte), true);
                        // Padding returned the same string, so the second lookup would repeat the
                        // first one that already failed.
                        if (strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral == szCompteGeneralArg)
                        {
                            bEstCompteGeneralArg = false;
                        }




                        else
                        {
                            vstrTableDossiersArg.vszDosCodeDossier = strImprFacturesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
                            strImprFacturesArg.strComptaFact.strCpt.vszCptCompte = szCompteGeneralArg;
                            if (ClassesDAO.RechEnregTables.bRechEnregTableComptes(strImprFacturesArg.strArg, strImprFacturesArg.strComptaFact.strCpt, vstrTableDossiersArg) == false)
                            {
                                bEstCompteGeneralArg = false;
                            }

                            else
                            {
                                SetCompteAuxiliaireForMP100(ref strImprFacturesArg, szCompteGeneralArg);
                                // The padded code replaces the one in the row. strTim is refreshed
                                // after Update so that later checks, and the error texts, use the
                                // padded code.
                                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImprFacturesArg.strComptaFact.rcdTimOrig, "timCompteGeneral", szCompteGeneralArg);
                                strImprFacturesArg.strComptaFact.rcdTimOrig.Update();
                                ClassesDAO.RensStructTables.RensStruTableTempImportMP100(strImprFacturesArg.strComptaFact.rcdTimOrig, strImprFacturesArg.strComptaFact.strTim);
                            }
                        }
                    }
                }

                else
                {
                    SetCompteAuxiliaireForMP100(ref strImprFacturesArg, null);
                }
            }
            if (bEstCompteGeneralArg == false)
            {
                szErrArg = szLibErrDebutComptabilisation(ref strImprFacturesArg);
                szErrArg += "Le compte ";
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strComptaFact.strTim.viTimEstCompteTVA))
                {
                    szErrArg += "de TVA ";
                }
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strComptaFact.strTim.viTimEstCompteClient))
                {
                    szErrArg += "client ";
                }
                if (bCompteGeneralVideArg == true)
                {
                    szErrArg += "n'est pas renseigné,\r\n";
                }
                else
                {
                    szErrArg += ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral);
                    szErrArg += " n'existe pas en comptabilité,\r\n";
                }
                szErrArg += szLibErrSupplComptabilisation(ref strImprFacturesArg, true, true);
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szErrArg);
                strImprFacturesArg.strComptaFact.szErrUneLigneTim = strImprFacturesArg.strComptaFact.szErrUneLigneTim + szErrArg + "\r\n";
                bEstCompteGeneralArg = false;
            }
            bRenvFuctionReturnValueArg = bEstCompteGeneralArg;
            return bRenvFuctionReturnValueArg;
        }

        /// <summary>
        /// Runs the full check chain on the current row; strTim must already hold that row. Each
        /// step runs only while bOkArg is still true, so a row gets at most one error message. The
        /// row is then marked with timComptabilisation 1 or 0, and timErreur is set on failure. The
        /// method returns false for a failed row in every treatment except the Excel import, where
        /// the row is only flagged. It also returns false on any exception.
        /// </summary>
        private bool bTesterUneLigneContenuTempImportMP100(ref StruImprFactures strImprFacturesArg)
        {
            bool bRenvFuctionReturnValueArg = true;
#pragma warning disable IDE0059
            string szErrArg, szCompteGenTraitArg, szCompteTrtArg;
#pragma warning restore IDE0059

            int iLenCodeJournArg;
            TableDossiers vstrTableDossiersArg = new TableDossiers();
            bool bOkArg;

            try
            {
                // The error text accumulates per row and is cleared here. After the loop,
                // szErrUneLigneTim holds whatever was set last.
                strImprFacturesArg.strComptaFact.szErrUneLigneTim = "";
                bOkArg = true;
                bRenvFuctionReturnValueArg = true;

                vstrTableDossiersArg.vszDosCodeDossier = strImprFacturesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
                // Must come first: this lookup by piece date fills strExe. Later steps read the
                // account-code length, the journal-code length and the analytic setting from
                // strExe.
                if (ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strImprFacturesArg.strArg, ref strImprFacturesArg.strComptaFact.strExe, vstrTableDossiersArg, strImprFacturesArg.strComptaFact.strTim.vTimDatePiece) == false)
                {
                    szErrArg = szLibErrDebutComptabilisation(ref strImprFacturesArg);
                    szErrArg += "L'exercice comptable de l'entité n'est pas créé. Date de l'écriture : ";
                    szErrArg = szErrArg + ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strComptaFact.strTim.vTimDatePiece) + "\r\n";
                    szErrArg += szLibErrSupplComptabilisation(ref strImprFacturesArg, true, true);
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szErrArg);
                    strImprFacturesArg.strComptaFact.szErrUneLigneTim = strImprFacturesArg.strComptaFact.szErrUneLigneTim + szErrArg + "\r\n";
                    bOkArg = false;
                }

                if (bOkArg == true)
                {
                    bOkArg = bTesterCompteGeneralUneLigneTim(ref strImprFacturesArg);
                }

                if (bOkArg == true)
                {
                    // For these two treatments, a general account that turns out to be auxiliary
                    // is rewritten. The collective account goes into timCompteGeneral and the
                    // original code into timCompteAuxiliaire. For example, general "K1" with
                    // collective "C1" becomes general "C1", auxiliary "K1".
                    if (strImprFacturesArg.iTypeTraitement == TG_TRAITEMENT.COMPTABILISEROK01DAO || strImprFacturesArg.iTypeTraitement == TG_TRAITEMENT.CONTREPASSER05DAO)
                    {
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strComptaFact.strCpt.viCptEstAuxiliaire) == true)
                        {
                            // An auxiliary account with no collective account cannot be rewritten,
                            // so the row fails.
                            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strCpt.vszCptCompteCollectif)) == 0)
                            {
                                szErrArg = szLibErrDebutComptabilisation(ref strImprFacturesArg);
                                szErrArg += "Compte auxiliaire ";
                                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strComptaFact.strTim.viTimEstCompteTVA))
                                {
                                    szErrArg += "de TVA ";
                                }
                                szErrArg += ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCompteAuxiliaire);
                                szErrArg += ". Impossible de rechercher le compte collectif, \r\n";
                                szErrArg += szLibErrSupplComptabilisation(ref strImprFacturesArg, true, true);
                                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szErrArg);
                                strImprFacturesArg.strComptaFact.szErrUneLigneTim = strImprFacturesArg.strComptaFact.szErrUneLigneTim + szErrArg + "\r\n";
                                bOkArg = false;
                            }

                            else
                            {
                                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImprFacturesArg.strComptaFact.rcdTimOrig, "timCompteGeneral", strImprFacturesArg.strComptaFact.strCpt.vszCptCompteCollectif);
                                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImprFacturesArg.strComptaFact.rcdTimOrig, "timCompteAuxiliaire", strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral);
                                strImprFacturesArg.strComptaFact.rcdTimOrig.Update();
                                // strTim is refreshed so the steps below see the swapped general
                                // and auxiliary codes.
                                ClassesDAO.RensStructTables.RensStruTableTempImportMP100(strImprFacturesArg.strComptaFact.rcdTimOrig, strImprFacturesArg.strComptaFact.strTim);
                            }
                        }
                    }


                    else if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCompteAuxiliaire)) != 0)
                    {
                        vstrTableDossiersArg.vszDosCodeDossier = strImprFacturesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
                        strImprFacturesArg.strComptaFact.strCpt.vszCptCompte = strImprFacturesArg.strComptaFact.strTim.vszTimCompteAuxiliaire;
                        if (ClassesDAO.RechEnregTables.bRechEnregTableComptes(strImprFacturesArg.strArg, strImprFacturesArg.strComptaFact.strCpt, vstrTableDossiersArg) == false)
                        {
                            szErrArg = szLibErrDebutComptabilisation(ref strImprFacturesArg);
                            szErrArg += "Le compte auxiliaire ";
                            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strComptaFact.strTim.viTimEstCompteTVA))
                            {
                                szErrArg += "de TVA ";
                            }
                            szErrArg += ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCompteAuxiliaire);
                            szErrArg += " n'existe pas en comptabilité,\r\n";
                            szErrArg += szLibErrSupplComptabilisation(ref strImprFacturesArg, true, true);
                            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szErrArg);
                            strImprFacturesArg.strComptaFact.szErrUneLigneTim = strImprFacturesArg.strComptaFact.szErrUneLigneTim + szErrArg + "\r\n";
                            bOkArg = false;
                        }

                        else
                        {
                            SetCompteAuxiliaireForMP100(ref strImprFacturesArg, null);
                        }
                    }
                }



                // Excel import only: the row's general account must equal the collective account
                // of its auxiliary. A row holding an auxiliary code in its general column, with no
                // auxiliary column, fails here, because szCompteGalCptAux is then that code's
                // collective account.
                if (bOkArg == true && strImprFacturesArg.iTypeTraitement == TG_TRAITEMENT.ACCEPTERIMPORTMICROSOFTEXCELDU05100DAO && strImprFacturesArg.strComptaFact.bCompteAuxiliaire == true)
                {
                    if (strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral != strImprFacturesArg.strComptaFact.szCompteGalCptAux)
                    {
                        szErrArg = szLibErrDebutComptabilisation(ref strImprFacturesArg);
                        szErrArg += "La ligne a comme compte auxiliaire ";
                        szErrArg = szErrArg + strImprFacturesArg.strComptaFact.szCompteAuxiliaire + ".\r\n";
                        szErrArg += "Le compte general ";
                        szErrArg += strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral;
                        szErrArg += " de la ligne venant de MP100 ne correspond pas au compte collectif ";
                        szErrArg += strImprFacturesArg.strComptaFact.szCompteGalCptAux;
                        szErrArg += " de ce compte auxiliaire.\r\n";
                        szErrArg += szLibErrSupplComptabilisation(ref strImprFacturesArg, true, true);
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szErrArg);
                        strImprFacturesArg.strComptaFact.szErrUneLigneTim = strImprFacturesArg.strComptaFact.szErrUneLigneTim + szErrArg + "\r\n";
                        bOkArg = false;
                    }
                }






                // The account actually posted to is the auxiliary code when present, otherwise the
                // general one. It is loaded into strCpt, and a collective account is refused for
                // posting.
                if (bOkArg == true)
                {
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCompteAuxiliaire)) != 0)
                    {
                        szCompteTrtArg = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCompteAuxiliaire);
                    }
                    else
                    {
                        szCompteTrtArg = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral);
                    }
                    vstrTableDossiersArg.vszDosCodeDossier = strImprFacturesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
                    strImprFacturesArg.strComptaFact.strCpt.vszCptCompte = szCompteTrtArg;
                    ClassesDAO.RechEnregTables.bRechEnregTableComptes(strImprFacturesArg.strArg, strImprFacturesArg.strComptaFact.strCpt, vstrTableDossiersArg);
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strComptaFact.strCpt.viCptEstCollectif))
                    {
                        szErrArg = szLibErrDebutComptabilisation(ref strImprFacturesArg);
                        szErrArg += "Le compte ";
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strComptaFact.strTim.viTimEstCompteTVA))
                        {
                            szErrArg += "de TVA ";
                        }
                        szErrArg += szCompteTrtArg;
                        szErrArg += " utilisé pour la comptabilisation est un compte collectif, \r\n";
                        szErrArg += szLibErrSupplComptabilisation(ref strImprFacturesArg, true, true);
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szErrArg);
                        strImprFacturesArg.strComptaFact.szErrUneLigneTim = strImprFacturesArg.strComptaFact.szErrUneLigneTim + szErrArg + "\r\n";
                        bOkArg = false;
                    }

                    // Client or supplier accounts ("C" or "F") on a row not yet flagged as client
                    // get timEstCompteClient set. The exception is a row whose general account
                    // starts with "4191".
                    if (bOkArg == true)
                    {

                        if ((strImprFacturesArg.strComptaFact.strCpt.vszCptTypeClientFournisseur == "C" ||
                            strImprFacturesArg.strComptaFact.strCpt.vszCptTypeClientFournisseur == "F")
                            && !ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strComptaFact.strTim.viTimEstCompteClient)
                            && (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral) == ""
                            || !strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral.StartsWith("4191")))
                        {
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strImprFacturesArg.strComptaFact.rcdTimOrig, "timEstCompteClient", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                            strImprFacturesArg.strComptaFact.rcdTimOrig.Update();
                        }
                    }
                }

                // A default analytic section is copied only when all four conditions hold: the row
                // has none, the account defines one, the exercice enables analytic posting, and
                // the general account starts with 6 or 7.
                if (bOkArg == true)
                {
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral)) > 0)
                    {
                        szCompteGenTraitArg = Strings.Mid(strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral, 1, 1);
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCompteAnalytique)) == 0)
                        {
                            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strCpt.vszCptCodeSectionAnalytique)) > 0)
                            {
                                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strComptaFact.strExe.viExeComptabilisationAnalytique))
                                {
                                    if (szCompteGenTraitArg == "6" || szCompteGenTraitArg == "7")
                                    {
                                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImprFacturesArg.strComptaFact.rcdTimOrig, "timCompteAnalytique", strImprFacturesArg.strComptaFact.strCpt.vszCptCodeSectionAnalytique);
                                        strImprFacturesArg.strComptaFact.rcdTimOrig.Update();
                                        ClassesDAO.RensStructTables.RensStruTableTempImportMP100(strImprFacturesArg.strComptaFact.rcdTimOrig, strImprFacturesArg.strComptaFact.strTim);
                                    }
                                }
                            }
                        }
                    }

                    else
                    {
                        // An empty general account at this point is sent back through
                        // bTesterCompteGeneralUneLigneTim, whose empty branch logs the not-filled
                        // message and returns false.
                        bOkArg = bTesterCompteGeneralUneLigneTim(ref strImprFacturesArg);
                    }
                }

                if (bOkArg == true)
                {
                    // The lock check applies to posting and Excel import, not to
                    // CONTREPASSER05DAO. It reads the account last loaded into strCpt.
                    if (strImprFacturesArg.iTypeTraitement == TG_TRAITEMENT.COMPTABILISEROK01DAO || strImprFacturesArg.iTypeTraitement == TG_TRAITEMENT.ACCEPTERIMPORTMICROSOFTEXCELDU05100DAO)
                    {
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strComptaFact.strCpt.viCptEstVerrouille) == true)
                        {
                            szErrArg = szLibErrDebutComptabilisation(ref strImprFacturesArg);
                            szErrArg += "Le compte (";
                            szErrArg += strImprFacturesArg.strComptaFact.strCpt.vszCptCompte;
                            szErrArg = szErrArg + ")" + Strings.Space(1);
                            szErrArg += "est verrouillé dans la comptabilité de l'entité.\r\n";
                            szErrArg += szLibErrSupplComptabilisation(ref strImprFacturesArg, true, true);
                            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szErrArg);
                            strImprFacturesArg.strComptaFact.szErrUneLigneTim = strImprFacturesArg.strComptaFact.szErrUneLigneTim + szErrArg + "\r\n";
                            bOkArg = false;
                        }
                    }
                }

                if (bOkArg == true)
                {
                    // The journal code is required, and its length may not exceed
                    // vlExeTailleCodeJournal. For example, "VENTES" (6) against a limit of 3 fails
                    // with "(6) ... (3)". With a limit of 0, every non-empty code fails.
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCodeJournal)) == 0)
                    {
                        szErrArg = szLibErrDebutComptabilisation(ref strImprFacturesArg);
                        szErrArg += "Le code journal n'a pas été précisé, \r\n";
                        szErrArg += szLibErrSupplComptabilisation(ref strImprFacturesArg, true, true);
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szErrArg);
                        strImprFacturesArg.strComptaFact.szErrUneLigneTim = strImprFacturesArg.strComptaFact.szErrUneLigneTim + szErrArg + "\r\n";
                        bOkArg = false;
                    }
                    else
                    {
                        iLenCodeJournArg = Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCodeJournal));
                        if (iLenCodeJournArg > ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strExe.vlExeTailleCodeJournal))
                        {
                            szErrArg = szLibErrDebutComptabilisation(ref strImprFacturesArg);
                            szErrArg += "Le code journal a une longueur ";
                            szErrArg = szErrArg + "(" + Convert.ToString(iLenCodeJournArg) + ")";
                            szErrArg += " supérieure à celle définie ";
                            szErrArg = szErrArg + "(" + Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strExe.vlExeTailleCodeJournal)) + ")";
                            szErrArg += "\r\n";
                            szErrArg += "dans la comptabilité de l'entité. \r\n";
                            szErrArg += szLibErrSupplComptabilisation(ref strImprFacturesArg, true, true);
                            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szErrArg);
                            strImprFacturesArg.strComptaFact.szErrUneLigneTim = strImprFacturesArg.strComptaFact.szErrUneLigneTim + szErrArg + "\r\n";
                            bOkArg = false;
                        }
                    }
                }

                if (bOkArg == true)
                {
                    // The comparison is case-insensitive through UCase, so "eur" passes. An empty
                    // currency fails.
                    if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimMonnaie)) != "EUR")
                    {
                        szErrArg = szLibErrDebutComptabilisation(ref strImprFacturesArg);
                        szErrArg += "La monnaie d'une des lignes comptables n'est pas l'Euro (";
                        szErrArg += "EUR";
                        szErrArg += "), \r\n";
                        szErrArg += szLibErrSupplComptabilisation(ref strImprFacturesArg, true, true);
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szErrArg);
                        strImprFacturesArg.strComptaFact.szErrUneLigneTim = strImprFacturesArg.strComptaFact.szErrUneLigneTim + szErrArg + "\r\n";
                        bOkArg = false;
                    }
                }




                if (bOkArg == true)
                {
                    // A line may carry a debit or a credit, not both. Two zero amounts pass this
                    // check.
                    if ((ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strTim.vlfTimMontantCredit) != 0) && (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strTim.vlfTimMontantDebit) != 0))
                    {
                        szErrArg = szLibErrDebutComptabilisation(ref strImprFacturesArg);
                        szErrArg += "Une ligne du fichier a le montant debit et le montant credit renseignés, \r\n";
                        szErrArg += szLibErrSupplComptabilisation(ref strImprFacturesArg, true, true);
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szErrArg);
                        strImprFacturesArg.strComptaFact.szErrUneLigneTim = strImprFacturesArg.strComptaFact.szErrUneLigneTim + szErrArg + "\r\n";
                        bOkArg = false;
                    }
                }

                // Outside the Excel import, the failure is also written onto the invoice through
                // UpdateFactureLibelleWithErreur. vlFacNoEnreg must be set first, since it selects
                // that invoice.
                if (!bOkArg && strImprFacturesArg.iTypeTraitement != TG_TRAITEMENT.ACCEPTERIMPORTMICROSOFTEXCELDU05100DAO)
                {
                    strImprFacturesArg.strFac.vlFacNoEnreg = strImprFacturesArg.strComptaFact.strTim.vlTimNoEnregFac;
                    ClassesDAO.MP100Factures02.UpdateFactureLibelleWithErreur(ref strImprFacturesArg, strImprFacturesArg.strComptaFact.szErrUneLigneTim);
                    bRenvFuctionReturnValueArg = false;
                }

                // Both outcomes write the row flag, so the second pass and later steps can tell
                // good rows from bad. timErreur is written only on failure.
                if (!bOkArg)
                {
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strImprFacturesArg.strComptaFact.rcdTimOrig, "timComptabilisation", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImprFacturesArg.strComptaFact.rcdTimOrig, "timErreur", strImprFacturesArg.strComptaFact.szErrUneLigneTim);
                    strImprFacturesArg.strComptaFact.rcdTimOrig.Update();
                }
                else
                {
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strImprFacturesArg.strComptaFact.rcdTimOrig, "timComptabilisation", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                    strImprFacturesArg.strComptaFact.rcdTimOrig.Update();
                }

                // Only on success, timEstCompteAuxiliaire is aligned with the value worked out
                // above, and strTim is refreshed to match.
                if (bOkArg && (strImprFacturesArg.strComptaFact.bCompteAuxiliaire != ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strComptaFact.strTim.viTimEstCompteAuxiliaire)))
                {
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strImprFacturesArg.strComptaFact.rcdTimOrig, "timEstCompteAuxiliaire", ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strComptaFact.bCompteAuxiliaire));
                    strImprFacturesArg.strComptaFact.rcdTimOrig.Update();
                    ClassesDAO.RensStructTables.RensStruTableTempImportMP100(strImprFacturesArg.strComptaFact.rcdTimOrig, strImprFacturesArg.strComptaFact.strTim);
                }
            }
            catch (Exception ex)
            {
                // Any exception fails the row. Fields already written and updated before the
                // exception stay in the recordset.
                bRenvFuctionReturnValueArg = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bTesterUneLigneContenuTempImportMP100", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return bRenvFuctionReturnValueArg;
        }

        /// <summary>
        /// Walks every row of the open rcdTimOrig while summing credits and debits. When
        /// bWithEcrituresTimOkArg is false, each row is checked as well. If all rows are valid,
        /// debits must equal credits. The recordset is always closed before the table-wide SQL
        /// update, so callers must reopen it before any further pass. An empty recordset leaves the
        /// result false and takes the failure path.
        /// </summary>
        private bool bTesterContenuTempImportMP100Boucle(ref StruImprFactures strImprFacturesArg, bool bWithEcrituresTimOkArg)
        {
            bool bRenvFuctionReturnValueArg = true;
            string szErrArg, szSqlArg;
            bool bFinFichierArg;
            double dblMontantDebArg, dblMontantCredArg, dblMontantArg;

            try
            {
                bRenvFuctionReturnValueArg = false;

                // With no rows the loop, the balance check and the error message are all skipped.
                // The result stays false.
                if (((_Recordset)strImprFacturesArg.strComptaFact.rcdTimOrig).RecordCount > 0)
                {
                    ((_Recordset)strImprFacturesArg.strComptaFact.rcdTimOrig).MoveFirst();
                    bFinFichierArg = false;
                    bRenvFuctionReturnValueArg = true;
                    dblMontantCredArg = 0;
                    dblMontantDebArg = 0;
                    while (!bFinFichierArg)
                    {
                        if (!((_Recordset)strImprFacturesArg.strComptaFact.rcdTimOrig).EOF)
                        {
                            ClassesDAO.RensStructTables.RensStruTableTempImportMP100(strImprFacturesArg.strComptaFact.rcdTimOrig, strImprFacturesArg.strComptaFact.strTim);
                            // Each amount is rounded to the currency's decimals before being
                            // added, and the running sum is rounded again. For example, 10.10 +
                            // 20.20 with 2 decimals gives 30.30 instead of the double
                            // 30.299999999999997.
                            dblMontantCredArg = ClassesDAO.Library.lfMoneyRounded(dblMontantCredArg + ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strTim.vlfTimMontantCredit), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                            dblMontantDebArg = ClassesDAO.Library.lfMoneyRounded(dblMontantDebArg + ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strTim.vlfTimMontantDebit), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);

                            if (!bWithEcrituresTimOkArg)
                            {
                                // The loop keeps going after a failed row, so every row gets its
                                // own flag and message.
                                if (!bTesterUneLigneContenuTempImportMP100(ref strImprFacturesArg))
                                {
                                    bRenvFuctionReturnValueArg = false;
                                }
                            }

                            ((_Recordset)strImprFacturesArg.strComptaFact.rcdTimOrig).MoveNext();
                        }

                        else
                        {
                            bFinFichierArg = true;
                        }
                    }
                    // Balance difference, rounded the same way. Debits 100.00 against credits
                    // 99.99 give -0.01 and fail. The test runs only when no row failed.
                    dblMontantArg = ClassesDAO.Library.lfMoneyRounded((dblMontantCredArg - dblMontantDebArg), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);

                    if (bRenvFuctionReturnValueArg && dblMontantArg != 0)
                    {
                        szErrArg = "Pour la ou les factures sélectionnées, ";
                        szErrArg += "la somme des débits (";
                        szErrArg += ClassesDAO.Library.szMoneyRounded(dblMontantDebArg, true, true, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                        szErrArg += ") n'est pas égale à la somme des crédits (";
                        szErrArg += ClassesDAO.Library.szMoneyRounded(dblMontantCredArg, true, true, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                        szErrArg += ").\r\n";
                        szErrArg += "Impossible ";
                        // The wording depends on the treatment. For posting with a single selected
                        // invoice (a non-zero vlNoEnregFacForImprFacFrm), the message goes onto
                        // that invoice instead of into szErrUneLigneTim.
                        switch (strImprFacturesArg.iTypeTraitement)
                        {
                            case TG_TRAITEMENT.ACCEPTERIMPORTMICROSOFTEXCELDU05100DAO:
                                {
                                    szErrArg += "de comptabiliser les écritures venant de Moyens de paiement 100.";
                                    strImprFacturesArg.strComptaFact.szErrUneLigneTim = szErrArg;
                                    break;
                                }

                            case TG_TRAITEMENT.CONTREPASSER05DAO:
                                {
                                    szErrArg += "d'exporter les factures de la Gestion cabinet vers Moyens de paiement 100.";
                                    strImprFacturesArg.strComptaFact.szErrUneLigneTim = szErrArg;
                                    break;
                                }

                            case TG_TRAITEMENT.COMPTABILISEROK01DAO:
                                {
                                    szErrArg += "de comptabiliser";

                                    if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vlNoEnregFacForImprFacFrm) == 0)
                                    {
                                        szErrArg += " les factures.";
                                        strImprFacturesArg.strComptaFact.szErrUneLigneTim = szErrArg;
                                    }

                                    else
                                    {
                                        szErrArg += " la facture.";
                                        strImprFacturesArg.strFac.vlFacNoEnreg = strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vlNoEnregFacForImprFacFrm;
                                        ClassesDAO.MP100Factures02.UpdateFactureLibelleWithErreur(ref strImprFacturesArg, szErrArg);
                                    }
                                    break;
                                }
                        }
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szErrArg);
                        bRenvFuctionReturnValueArg = false;
                    }
                }
                ((_Recordset)strImprFacturesArg.strComptaFact.rcdTimOrig).Close();

                if (!bRenvFuctionReturnValueArg)
                {
                    // The failure statement targets every staging row with this user id in
                    // timNoPoste and this application code, not just the rows that failed.
                    szSqlArg = "Update TempImportMP100 Set timErreur = " + ClassesDAO.Library.szRenvChaineSQL(strImprFacturesArg.strComptaFact.szErrUneLigneTim, true);
                    szSqlArg += " timComptabilisation = 0";
                    szSqlArg = szSqlArg + Strings.Space(1) + "Where" + Strings.Space(1);
                    szSqlArg = szSqlArg + "timNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strImprFacturesArg.strArg.GetUserIdCoalaFrm(), false);
                    szSqlArg = szSqlArg + " And timCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strImprFacturesArg.strArg.strArgConst.vszCodeAppliCptaImprFact, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlArg, strImprFacturesArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                    // A billing event records the failure, dated with the end date from
                    // strArgTrait.
                    BillingEvent evBillingArg = new BillingEvent();

                    evBillingArg.EventType = CalneLia.Core.Model.Common.EventType.CabinetRun;
                    evBillingArg.PeriodDate = ClassesDAO.Library.vRenvDateFinWithStruArgTrait(strImprFacturesArg.strArg.strArgTrait);
                    evBillingArg.User = strImprFacturesArg.strArg.GetUserIdCoalaFrm();
                    evBillingArg.EventLabel = "Echec de la comptabilisation de la (les) facture(s)";
                    ArgumentsDAO.billingService.AddEvent(evBillingArg);
                }
                else
                {
                    // On success, rows that have a match in viewTempImportMP100_01 on workstation,
                    // application code and invoice record number get timComptabilisation set back
                    // to 0, even though the loop flagged them 1.
                    szSqlArg = "Update TempImportMP100 Set TempImportMP100.timComptabilisation = 0 ";
                    szSqlArg += "From TempImportMP100, viewTempImportMP100_01 ";
                    szSqlArg = szSqlArg + Strings.Space(1) + "Where" + Strings.Space(1) + "TempImportMP100.timNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strImprFacturesArg.strArg.GetUserIdCoalaFrm(), false);
                    szSqlArg = szSqlArg + " And TempImportMP100.timCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strImprFacturesArg.strArg.strArgConst.vszCodeAppliCptaImprFact, false);
                    szSqlArg += " And TempImportMP100.timNoPoste = viewTempImportMP100_01.timNoPoste";
                    szSqlArg += " And TempImportMP100.timCodeApplication = viewTempImportMP100_01.timCodeApplication";
                    szSqlArg += " And TempImportMP100.timNoEnregFac = viewTempImportMP100_01.timNoEnregFac";
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlArg, strImprFacturesArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                }
            }
            catch (Exception ex)
            {
                bRenvFuctionReturnValueArg = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bTesterContenuTempImportMP100Boucle", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return bRenvFuctionReturnValueArg;
        }

        /// <summary>
        /// Public entry with two passes over freshly opened recordsets. The first checks every row
        /// and the balance. Only if it succeeds is the recordset reopened with
        /// bOpenRcdTimWithEcrituresTimOk true and summed again without row checks. The result of
        /// the second pass is returned. A failed first pass returns false at once.
        /// </summary>
        public bool bTesterContenuTempImportMP100(ref StruImprFactures strImprFacturesArg)
        {
            bool Test;

            // Reset before the first open, so a true left from an earlier call does not change how
            // the first pass opens its recordset.
            strImprFacturesArg.strComptaFact.bOpenRcdTimWithEcrituresTimOk = false;
            // The schedule-data mode depends on bTraitementTraitementComptabiliserFactures: None
            // when it returns false, WithoutDatasFromEcheancierCompta otherwise. The null dates
            // open the recordset without date bounds.
            if (!ClassesDAO.ImprFact01.bTraitementTraitementComptabiliserFactures(ref strImprFacturesArg))
            {
                strImprFacturesArg.strComptaFact.enumDatasFromEcheancierForCompta = EnumDatasFromEcheancierForCompta.None;
            }

            else
            {
                strImprFacturesArg.strComptaFact.enumDatasFromEcheancierForCompta = EnumDatasFromEcheancierForCompta.WithoutDatasFromEcheancierCompta;
            }
            strImprFacturesArg.strComptaFact.enumTimOpenRecordSet = EnumTimOpenRecordSet.OpenRcdTimADORecordSet;
            strImprFacturesArg.strComptaFact.vOpenRcdTimDateDebut = null;
            strImprFacturesArg.strComptaFact.vOpenRcdTimDateFin = null;
            ClassesDAO.MP100Factures02.OpenRecordSetTimForCompta(ref strImprFacturesArg);
            Test = bTesterContenuTempImportMP100Boucle(ref strImprFacturesArg, false);
            if (Test == true)
            {
                // The flag is set before the mode and dates are prepared again, since the loop
                // closed the first recordset and OpenRecordSetTimForCompta opens a new one from
                // these fields.
                strImprFacturesArg.strComptaFact.bOpenRcdTimWithEcrituresTimOk = true;
                if (!ClassesDAO.ImprFact01.bTraitementTraitementComptabiliserFactures(ref strImprFacturesArg))
                {
                    strImprFacturesArg.strComptaFact.enumDatasFromEcheancierForCompta = EnumDatasFromEcheancierForCompta.None;
                }

                else
                {
                    strImprFacturesArg.strComptaFact.enumDatasFromEcheancierForCompta = EnumDatasFromEcheancierForCompta.WithoutDatasFromEcheancierCompta;
                }
                strImprFacturesArg.strComptaFact.enumTimOpenRecordSet = EnumTimOpenRecordSet.OpenRcdTimADORecordSet;
                strImprFacturesArg.strComptaFact.vOpenRcdTimDateDebut = null;
                strImprFacturesArg.strComptaFact.vOpenRcdTimDateFin = null;
                ClassesDAO.MP100Factures02.OpenRecordSetTimForCompta(ref strImprFacturesArg);
                Test = bTesterContenuTempImportMP100Boucle(ref strImprFacturesArg, true);
            }
            return Test;
        }

    }
}
