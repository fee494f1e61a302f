/*
 * Writes an accounting export text file for MP100 from the TempImportMP100 work table, one line
 * per invoice entry. LancerGenererFichierFacturesTxtVersMP100 builds a StruMP100 and passes it by
 * ref through every step, so its fields carry state between calls: the arguments, the rcdTimADO
 * recordset, the current invoice, dossier and bank records, the output file number and the
 * written-line counter. The order is MP100Tiers01.DebutGenererFichierMP100LoadXml, open the SQL
 * Server base, run bGenererFichierFactures, close the base, then
 * MP100Tiers01.FinGenererFichierMP100. bGenererFichierFactures walks the selected rows and loads
 * the invoice, dossier, client account and first mission for each one, then hands the row to
 * bTraiterUneLigneTempImportMP100. That method checks the account and bank details and writes one
 * line. Each rejection is logged with AjoutEnregErreurADOWithRecordSet, and the message starts
 * with the label built by szLibelleFactureForMessErrMP100.
 */
using System;
using Microsoft.VisualBasic;

namespace BillingDAO.ImprModeleFactAndMP100
{
    public class MP100Factures01
    {
        /// <summary>
        /// Set once in the constructor. The later helpers are built from it and the generation
        /// methods pass it on through the StruMP100 they create.
        /// </summary>
        Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to every shared helper used here: CopyLibrary null handling, LibraryBdd
        /// recordset and error logging, Library field formatting, record lookups, RibIban checks
        /// and the MP100Tiers01 start and end steps.
        /// </summary>
        Libraries.ClassesDAO ClassesDAO { get; set; }
        LibrariesBdd.RazStructTables RazStructTables { get; set; }
        Libraries.ExportDossierCoala01 ExportDossierCoala01 { get; set; }

        LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        Libraries.Devise01 Devise01 { get; set; }

        /// <summary>
        /// Keeps both arguments and builds the helper objects from them. myArgumentsDAO is
        /// dereferenced right away to read DatasCopyFilesOdbcVALBEDOR, so a null argument throws
        /// here and not later.
        /// </summary>
        public MP100Factures01(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new LibrariesBdd.RazStructTables();
            ExportDossierCoala01 = new Libraries.ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
            Devise01 = new Libraries.Devise01(ArgumentsDAO, ClassesDAO);
        }


        /// <summary>
        /// Builds the multi-line label that prefixes every error message for the current row. It
        /// reads the dossier name, dossier code, billing group, piece number and piece date from
        /// rcdTimADO, and the state and record number from strFac. For example, state "F", dossier
        /// "ABC", code "A1", group "G1", piece "F100", NoEnreg 7 gives "Dossier ABC (A1).", then
        /// "Groupe de facturation  G1. ", then "Facture F100 (NoEnreg : 7). Date de la facture : "
        /// followed by the date formatted by szRenvoieDatePourExportCoala and a final period.
        /// </summary>
        private string szLibelleFactureForMessErrMP100(ref ConstantsTypes.StruMP100 strMP100Arg)
        {
            string szLibelleFactureForMessErrMP100Ret = "Dossier ";
            szLibelleFactureForMessErrMP100Ret = szLibelleFactureForMessErrMP100Ret + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdTimADO, "timLibelleDossier"));
            szLibelleFactureForMessErrMP100Ret = szLibelleFactureForMessErrMP100Ret + " (" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdTimADO, "timCodeDossier")) + ").\r\n";
            // The literal's own trailing space plus Strings.Space(1) puts two spaces between the
            // label and the group code.
            szLibelleFactureForMessErrMP100Ret = szLibelleFactureForMessErrMP100Ret + "Groupe de facturation " + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdTimADO, "timCodeGroupeFacturation"));
            szLibelleFactureForMessErrMP100Ret = szLibelleFactureForMessErrMP100Ret + "." + Strings.Space(1) + "\r\n";
            // A direct debit raised outside any invoice (state "H") has no meaningful piece
            // number, so it is labelled in words instead.
            if (strMP100Arg.strFac.vszFacEtat == "H")
            {
                szLibelleFactureForMessErrMP100Ret += "Prélèvement hors facture";
            }
            else
            {
                szLibelleFactureForMessErrMP100Ret = szLibelleFactureForMessErrMP100Ret + "Facture " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdTimADO, "timNumeroPiece"));
            }
            szLibelleFactureForMessErrMP100Ret = szLibelleFactureForMessErrMP100Ret + Strings.Space(1) + "(";
            // lNullZero turns a missing record number into 0, so the label always shows a number.
            szLibelleFactureForMessErrMP100Ret = szLibelleFactureForMessErrMP100Ret + "NoEnreg : " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strMP100Arg.strFac.vlFacNoEnreg));
            szLibelleFactureForMessErrMP100Ret = szLibelleFactureForMessErrMP100Ret + ")." + Strings.Space(1);
            szLibelleFactureForMessErrMP100Ret = szLibelleFactureForMessErrMP100Ret + "Date de la facture : " + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strMP100Arg.rcdTimADO, "timDatePiece"));
            szLibelleFactureForMessErrMP100Ret += ".";
            return szLibelleFactureForMessErrMP100Ret;
        }


        /// <summary>
        /// Validates and writes one row of rcdTimADO, which the caller has already positioned and
        /// whose related records are already loaded into strMP100Arg. It returns false when the row
        /// was rejected, and writes nothing in that case. The checks run in order: account, bank
        /// details for client direct debits, then RIB/IBAN keys. Each check runs only while
        /// bContinuer is still true, so at most one of the blocking errors is logged per row. On
        /// success it appends one line to file iNumFileTempoTxt and increments
        /// lNbreLignesEcritesMP100.
        /// </summary>
        private bool bTraiterUneLigneTempImportMP100(ref ConstantsTypes.StruMP100 strMP100Arg)
        {
            string szLigneATraiter = "";
            string szModeReglement = "";
            string szModeReglementExporte = "";
            string szCompteClientAGenerer = "";
            string szMessErreur = "";
            string szErreursClefs = "";
            string szNumeroPieceATraiter = "";
            DateTime? vdDateToUse01;
            bool bContinuer = false;
            bool bRIBCompletEtIBANOk;

            bContinuer = true;
            szLigneATraiter = "";
            szErreursClefs = "";
            szModeReglementExporte = "";


            bool bEstCompteClient = false;
            // The column is stored as an integer, so a null value counts as 0 and gives false.
            // Only client-account rows carry a payment mode into the file.
            bEstCompteClient = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMP100Arg.rcdTimADO, "timEstCompteClient")));

            // The current invoice and first-mission records are placed in the line element before
            // RenvInformationsBancairesFacture runs. That call then fills the bank fields
            // (szNomBanque, RIB parts, IBAN, BIC, bIBANEtranger) that every later check and the
            // output line read.
            strMP100Arg.strUnEltLignePrelev2.strFac = strMP100Arg.strFac.Clone();
            strMP100Arg.strUnEltLignePrelev2.strFirstMis = strMP100Arg.strFirstMis.Clone();
            strMP100Arg.strUnEltLignePrelev2.strFirstMia = strMP100Arg.strFirstMia.Clone();
            ClassesDAO.ImprFact03.RenvInformationsBancairesFacture(ref strMP100Arg.strUnEltLignePrelev2);
            szModeReglement = ClassesDAO.CopyLibrary.szNullVide((this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdTimADO, "timModeReglement")));

            // si la facture est en hors facturation alors le mode de règlement est prélèvement
            if (ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strFac.vszFacEtat) == "H")
            {
                szModeReglement = "P";
            }
            // si encore aucun mode de règlement alors on met chèque
            else if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdTimADO, "timModeReglement")) == "")
            {
                szModeReglement = "C";
            }
            // Maps one-letter codes to the exported two-letter codes: P→PR, C→CH, V→AE, T→LA. No
            // target matches a later source letter, so the checks cannot chain, and any other code
            // passes through unchanged. For example, a state "H" row with mode "V" is forced to
            // "P" above and leaves here as "PR".
            if (szModeReglement == "P")
            {
                szModeReglement = "PR";
            }
            if (szModeReglement == "C")
            {
                szModeReglement = "CH";
            }
            if (szModeReglement == "V")
            {
                szModeReglement = "AE";
            }
            if (szModeReglement == "T")
            {
                szModeReglement = "LA";
            }
            // récupération du compte général
            szCompteClientAGenerer = ClassesDAO.CopyLibrary.szNullVide((this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdTimADO, "timCompteGeneral")));
            // si pas de compte alors 
            // si il s'agit d'un prélèvement hors facture alors
            // si compte pas défini déjà alors on prend le compte standard à préleveur 511
            // Sinon on prend le compte prédéfini
            if (ClassesDAO.CopyLibrary.szNullVide(szCompteClientAGenerer) == "" && strMP100Arg.strFac.vszFacEtat == "H")
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strFiltrePrcp01.strFiltreLiaisonMP100.szComptePrlvtDefaultMP100) == "")
                {
                    szCompteClientAGenerer = "511";
                }
                else
                {
                    szCompteClientAGenerer = strMP100Arg.strFiltrePrcp01.strFiltreLiaisonMP100.szComptePrlvtDefaultMP100;
                }
            }
            // si pas de compte alors on n'exporte pas
            if (ClassesDAO.CopyLibrary.szNullVide(szCompteClientAGenerer) == "")
            {
                // This error stops the row, so no line is written for an entry without an account
                // and the method returns false.
                szMessErreur = szLibelleFactureForMessErrMP100(ref strMP100Arg) + "\r\n";
                szMessErreur += "Au moins une ligne de facture n'a pas de compte.";
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), szMessErreur);
                bContinuer = false;
            }

            // Tester les coordonnées bancaires
            if (bContinuer)
            {
                szModeReglementExporte = "";
                // szModeReglementExporte stays empty for non-client rows. The bank-detail check
                // below then never applies to them, and their mode field is written empty.
                if (bEstCompteClient) szModeReglementExporte = szModeReglement;
                if (szModeReglementExporte == "PR")
                {
                    bRIBCompletEtIBANOk = true;
                    // si il n'y a pas de structure bancaire c'est systèmatiquement KO
                    if (ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szNomBanque) == "")
                    {
                        bRIBCompletEtIBANOk = false;
                    }
                    if (bRIBCompletEtIBANOk)
                    {
                        // vérif des comptes français
                        if (!strMP100Arg.strUnEltLignePrelev2.bIBANEtranger)
                        {
                            if (ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szCodeBanque) == "" || ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szCodeGuichet) == "" || ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szNumeroCompte) == "" || ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szClefRib) == "")
                            {
                                bRIBCompletEtIBANOk = false;
                            }
                        }
                    }
                    if (bRIBCompletEtIBANOk)
                    {
                        // vérif des comptes étrangers ou français
                        if (strMP100Arg.strFiltrePrcp01.strFiltreLiaisonMP100.bTesterIbanMP100)
                        {
                            if (ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szIBANNonFormate) == "" || ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szCodeBIC) == "")
                            {
                                bRIBCompletEtIBANOk = false;
                            }
                        }
                    }
                    if (!bRIBCompletEtIBANOk)
                    {
                        szMessErreur = szLibelleFactureForMessErrMP100(ref strMP100Arg) + "\r\n";
                        szMessErreur = szMessErreur + "Les coordonnées bancaires du dossier ne sont pas complètes ou la zone ";
                        szMessErreur = szMessErreur + "'Informations bancaires' de la facture / mission est mal renseignée.";
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), szMessErreur);
                        bContinuer = false;
                    }
                }
            }

            // Tester les clefs des RIB
            if (bContinuer)
            {
                // Key validation runs on every row that has bank data, not only on direct debits.
                // With IBAN testing on, it checks the IBAN and BIC, and the BIC is mandatory.
                // Otherwise it checks the French RIB key whenever any RIB part is filled in.
                bool bControleClefFrOk = true;
                if (strMP100Arg.strFiltrePrcp01.strFiltreLiaisonMP100.bTesterIbanMP100)
                {
                    // This compares the raw field with "" without szNullVide, so the IBAN check
                    // runs for any value that is not exactly the empty string.
                    if (strMP100Arg.strUnEltLignePrelev2.szIBANNonFormate != "")
                    {
                        if (!this.ClassesDAO.RibIban.bControleClefIBANAndCodeBIC(ref strMP100Arg.strUnEltLignePrelev2, ConstantsTypes.EnumCodeBICObligatoire.Obligatoire))
                        {
                            bControleClefFrOk = false;
                            // ErrorsSb holds the details from the RibIban call just made. It is
                            // read right away, before any other RibIban call can change it.
                            szErreursClefs = ClassesDAO.RibIban.ErrorsSb.ToString();
                        }
                    }
                }
                else if (ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szCodeBanque) != "" || ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szCodeGuichet) != "" || ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szNumeroCompte) != "" || ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szClefRib) != "")
                {
                    // vérif des comptes français
                    if (!this.ClassesDAO.RibIban.bControleClefRib(ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szCodeBanque), ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szCodeGuichet), Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szNumeroCompte)), ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szClefRib)))
                    {
                        bControleClefFrOk = false;
                        szErreursClefs = szErreursClefs + ClassesDAO.RibIban.ErrorsSb.ToString();
                    }
                }
                // A key error is always logged. It blocks the line only for exported direct debits
                // ("PR"). For any other mode, the line is still written after the error entry.
                if (!bControleClefFrOk)
                {
                    szMessErreur = szLibelleFactureForMessErrMP100(ref strMP100Arg) + "\r\n";
                    szMessErreur = szMessErreur + szErreursClefs;
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), szMessErreur);

                    if (szModeReglementExporte == "PR")
                    {
                        bContinuer = false;
                    }
                }
            }

            // écriture dans le fichier s'il n'y a pas de message d'erreur
            if (bContinuer)
            {
                // code mode de règlement
                szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(szModeReglementExporte, 3, 2, false, false);
                // date pièce au format aaaammjj
                szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.Library.szRenvoieDatePourExportVsi(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strMP100Arg.rcdTimADO, "timDatePiece")), 6, 2, false, false);
                //date d'échéance au format aaaammjj
                if (!ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strMP100Arg.rcdTimADO, "timDateEcheance"))
                {
                    vdDateToUse01 = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strMP100Arg.rcdTimADO, "timDateEcheance");
                }
                else
                {
                    vdDateToUse01 = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strMP100Arg.rcdTimADO, "timDatePiece");
                }
                szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.Library.szRenvoieDatePourExportVsi(vdDateToUse01), 6, 2, false, false);

                // compte général
                szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.Library.szAjouteZerosCompte(szCompteClientAGenerer, ClassesDAO.CopyLibrary.lNullZero(strMP100Arg.strFiltrePrcp01.strFiltreLiaisonMP100.vlLongueurCompteMP100), false), 13, 2, false, false);
                // compte auxiliaire
                szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdTimADO, "timCompteAuxiliaire")), 17, 2, false, false);
                // si le montant debit = 0 et montant credit >=0 alors montant debit = ""
                if (ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMP100Arg.rcdTimADO, "timMontantDebit")) == 0 && ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMP100Arg.rcdTimADO, "timMontantCredit")) >= 0)
                {
                    szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt("", 13, 2, false, false);
                }
                // si le montant debit > 0 alors on met le montant débit (nécessairement les timMontantCredit sont à 0)
                else if (ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMP100Arg.rcdTimADO, "timMontantDebit")) > 0)
                {
                    // The amount is rounded by szMoneyRounded with 2 decimals, then "." is
                    // replaced by ",", so a result such as "12.30" is written as "12,30".
                    szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.Library.vszRemplacerCaracteresDansChaine(ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMP100Arg.rcdTimADO, "timMontantDebit")), false, false, 2, null), ".", ","), 13, 1, true, false);
                }
                // si non ( le montant debit = 0 et montant credit >=0 ) si le montant debit = 0 et montant credit < 0 alors on remet le montant crédit positif au débit
                else if (ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMP100Arg.rcdTimADO, "timMontantCredit")) < 0)
                {
                    szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.Library.vszRemplacerCaracteresDansChaine(ClassesDAO.Library.szMoneyRounded(-1 * ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMP100Arg.rcdTimADO, "timMontantCredit")), false, false, 2, null), ".", ","), 13, 1, true, false);
                }
                else
                {
                    // This is reached when debit is negative or both columns are non-zero. Here
                    // the debit field is blank, and any negative debit is written by the credit
                    // block below.
                    szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt("", 13, 2, false, false);
                }

                // si le montant credit >= 0 et montant debit = 0 alors montant debit = ""
                if (ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMP100Arg.rcdTimADO, "timMontantDebit")) >= 0 && ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMP100Arg.rcdTimADO, "timMontantCredit")) == 0)
                {
                    szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt("", 13, 2, false, false);
                }
                // si le montant credit > 0 alors on met le montant crédit 
                else if (ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMP100Arg.rcdTimADO, "timMontantCredit")) > 0)
                {
                    szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.Library.vszRemplacerCaracteresDansChaine(ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMP100Arg.rcdTimADO, "timMontantCredit")), false, false, 2, null), ".", ","), 13, 1, true, false);
                }
                // si non (le montant credit >= 0 et montant debit = 0) et si le montant credit = 0 et montant debit < 0 alors on remet le montant debit positif au crédit
                else if (ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMP100Arg.rcdTimADO, "timMontantDebit")) < 0)
                {
                    szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.Library.vszRemplacerCaracteresDansChaine(ClassesDAO.Library.szMoneyRounded(-1 * ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMP100Arg.rcdTimADO, "timMontantDebit")), false, false, 2, null), ".", ","), 13, 1, true, false);
                }
                else
                {
                    szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt("", 13, 2, false, false);
                }

                // The currency code and the "0" after it are fixed literals, appended as they are
                // without szCompChpVsiGttt.
                szLigneATraiter += "EUR";
                szLigneATraiter += "0";

                // The bank fields come from the lookup done by RenvInformationsBancairesFacture.
                // They are written for every accepted row, even non-client rows, whose bank fields
                // may be empty.
                szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.strUnEltLignePrelev2.szNomBanque, 35, 2, false, false);
                szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.strUnEltLignePrelev2.szCodeBanque, 14, 2, false, false);
                szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.strUnEltLignePrelev2.szCodeGuichet, 17, 2, false, false);
                szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.strUnEltLignePrelev2.szNumeroCompte, 11, 2, false, false);
                szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.strUnEltLignePrelev2.szClefRib, 2, 2, false, false);
                // A fixed "G" is written between the RIB key and the journal code.
                szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt("G", 1, 2, false, false);
                szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdTimADO, "timCodeJournal")), 6, 2, false, false);
                szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdTimADO, "timLibelleLigne")), 35, 2, false, false);
                szNumeroPieceATraiter = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdTimADO, "timNumeroPiece"));
                // With no piece number, the invoice record number is used as text instead. For
                // example, an empty timNumeroPiece with timNoEnregFac 1542 writes "1542".
                if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdTimADO, "timNumeroPiece")) == "")
                {
                    szNumeroPieceATraiter = Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMP100Arg.rcdTimADO, "timNoEnregFac")));
                }
                // The same piece reference is written three times, fitted to 13, 17 and 10
                // positions.
                szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(szNumeroPieceATraiter, 13, 2, false, false);
                szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(szNumeroPieceATraiter, 17, 2, false, false);
                szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(szNumeroPieceATraiter, 10, 2, false, false);
                // On initialise à vrai le fait qu'on ait inséré au moins une ligne
                bContinuer = true;
                // This trailing field is added only when bRibGestCabMP100 is set, so lines in one
                // file are all the same length only if that filter value is fixed for the run.
                if (strMP100Arg.strFiltrePrcp01.strFiltreLiaisonMP100.bRibGestCabMP100)
                {
                    szLigneATraiter = szLigneATraiter + ClassesDAO.Library.szCompChpVsiGttt(Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(strMP100Arg.strFac.vlFacNoEnreg)), 10, 1, true, false);
                }
                // PrintLine writes to the file number opened before this method runs, and ends the
                // line.
                FileSystem.PrintLine(strMP100Arg.iNumFileTempoTxt, szLigneATraiter);
                strMP100Arg.lNbreLignesEcritesMP100 = strMP100Arg.lNbreLignesEcritesMP100 + 1;
            }
            return bContinuer;
        }


        /// <summary>
        /// Opens rcdTimADO on this user's TempImportMP100 rows for the accounting application that
        /// are flagged for posting, then processes them in order. It returns true only if there was
        /// at least one row and no row was rejected by bTraiterUneLigneTempImportMP100. An empty
        /// selection returns false.
        /// </summary>
        private bool bGenererFichierFactures(ref ConstantsTypes.StruMP100 strMP100Arg)
        {
            string szSQLLocal = "";
            bool bRenvDonnees = false;

            // ouverture du rdst
            szSQLLocal = "Select * From TempImportMP100 Where timNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strMP100Arg.strArg.GetUserIdCoalaFrm(), false);
            szSQLLocal = szSQLLocal + " And timCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strMP100Arg.strArg.strArgConst.vszCodeAppliCptaImprFact, false);
            szSQLLocal += " And timComptabilisation = 1 ";
            // Rows of one piece stay together and keep their entry order, so the lines of each
            // invoice come out next to each other in the file.
            szSQLLocal += " Order By timNumeroPiece, timNoEnreg";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMP100Arg.rcdTimADO, szSQLLocal, strMP100Arg.strArg);

            if (strMP100Arg.rcdTimADO.RecordCount > 0)
            {
                strMP100Arg.rcdTimADO.MoveFirst();

                bool bStop01 = false;
                // This starts as true and is only ever lowered. A rejected row does not stop the
                // loop, so every remaining row is still checked and every error is logged in a
                // single pass.
                bRenvDonnees = true;

                while (!bStop01)
                {
                    if (!strMP100Arg.rcdTimADO.EOF)
                    {
                        // The lookup below reads its key from strFac, so the record number must be
                        // set on strFac before the call.
                        strMP100Arg.strFac.vlFacNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMP100Arg.rcdTimADO, "timNoEnregFac");
                        // recherche des informations concernant la facture
                        if (ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(strMP100Arg.strArg, strMP100Arg.strFac))
                        {
                            // recherche système des informations bancaires propres au dossier
                            strMP100Arg.strUnEltLignePrelev2.strDos.vlDosNoEnreg = strMP100Arg.strFac.vlFacNoEnregDos;
                            // The results of these lookups are not checked. Each one fills the
                            // struct passed to it, and the ordering matters: strDos is filled
                            // before the strDod lookup that takes it, and the first mission is
                            // filled before bTraiterUneLigneTempImportMP100 places it in the line
                            // element.
                            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strMP100Arg.strArg, strMP100Arg.strUnEltLignePrelev2.strDos);
                            // recherche du compte client associé au n° enreg dossier
                            strMP100Arg.strUnEltLignePrelev2.strDcc.vlDccNoEnregDosDossier = strMP100Arg.strFac.vlFacNoEnregDos;
                            // The dossier client account is keyed by both the invoice's dossier
                            // and the grouping entity dossier from the current row.
                            strMP100Arg.strUnEltLignePrelev2.strDcc.vlDccNoEnregDosEntite = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMP100Arg.rcdTimADO, "timGrpNoEnregDos");
                            ClassesDAO.RechEnregTables.bRechEnregTableDossierCompteClient(strMP100Arg.strArg, strMP100Arg.strUnEltLignePrelev2.strDcc);
                            // recherche de la première mission facturée
                            ClassesDAO.RechEnregTables.bRechEnregFirstMissionFacture(strMP100Arg.strArg, strMP100Arg.strFirstMis, strMP100Arg.strFirstMia, strMP100Arg.strFirstMic, strMP100Arg.strFirstMim, ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMP100Arg.rcdTimADO, "timNoEnregFac"));
                            // recherche de l'information prélèvemement hors facture client définie au niveau granmd livre
                            ClassesDAO.RechEnregTables.bRechEnregTableDossierAutreWithCode(strMP100Arg.strArg, strMP100Arg.strUnEltLignePrelev2.strDod, strMP100Arg.strUnEltLignePrelev2.strDos);
                            // on procède à l'export depuis la table tempo temp_Exp à la ligne
                            if (!bTraiterUneLigneTempImportMP100(ref strMP100Arg))
                            {
                                // Facture pas complète : le motif du rejet détaillé est 
                                // ajouté à l'enreg ConstantesAppli.szCodeAppliErrFactFrm -> d'origine strMP100Arg.Arg.strArgConst.szCodeAppliCptaImprFact
                                bRenvDonnees = false;
                            }
                        }
                        // The move happens for both found and skipped invoices, so the loop always
                        // moves forward and ends at EOF.
                        strMP100Arg.rcdTimADO.MoveNext();
                    }
                    else
                    {
                        bStop01 = true;
                    }
                }
            }

            // fermeture du rdst
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strMP100Arg.rcdTimADO);

            // The recordset is closed before returning on every normal path, including the
            // empty-selection path.
            return bRenvDonnees;
        }


        /// <summary> 
        /// Lancer la génération du fichier de factures MP100
        /// </summary>
        /// <param name="strArgArg"></param>
        public void LancerGenererFichierFacturesTxtVersMP100(ref ConstantsTypes.StruArg strArgArg)
        {
            // Each call starts from a fresh StruMP100 built from this instance's DAO objects.
            // Nothing carries over between runs.
            ConstantsTypes.StruMP100 strMP100Arg = new ConstantsTypes.StruMP100(this.ArgumentsDAO, this.ClassesDAO);
            strMP100Arg.Initialize();

            // strMP100Arg is passed by ref to this start step before the base is opened with
            // strMP100Arg.strArg, so anything the start step sets in it is in place for
            // generation.
            this.ClassesDAO.MP100Tiers01.DebutGenererFichierMP100LoadXml(ref strArgArg, ref strMP100Arg, 3);

            // renseignement du recordset de TImportMP100
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMP100Arg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            // lancement de la génération du fichier
            if (!this.bGenererFichierFactures(ref strMP100Arg))
            {
                // en cas de soucis on ne compte rien
                strMP100Arg.lNbreLignesEcritesMP100 = 0;
            }

            // fermeture de la base
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMP100Arg.strArg.strTbaSql);

            // The end step runs after the base is closed and receives the final counter, which is
            // 0 on failure.
            this.ClassesDAO.MP100Tiers01.FinGenererFichierMP100(ref strMP100Arg, 3);
        }
    }
}
