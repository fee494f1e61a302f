/*
 * Runs invoice actions on a maintenance form: un-numbering an invoice, extracting its stored PDFs
 * to a chosen folder, writing the edited invoice fields back to the Factures table, and picking a
 * folder, a product or a billing group. Each button handler builds a StruRecondMission, calls
 * Initialize, then fills it from the form through
 * AffecterDatasToStruRecondMissionAfterInitializeFrm before it reads the invoice record number
 * from strModifyFacture. Data moves from the form's text boxes and combos into table objects or an
 * ADODB recordset. Results come back into text boxes or a message box. Picker dialogs are seeded
 * from the current text boxes, shown modally, and copied back only when they report OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using BillingDAO.ProduitsCategorie;
using BillingDAO.Tables;
using static System.Windows.Forms.LinkLabel;

namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL03 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Un-numbers the invoice shown on the form after three gates: the record must be found,
        /// the invoice must pass IsFactureCompatibleFactureElectro, and the user must confirm. Each
        /// path sets szLmsg, so exactly one message is shown at the end.
        /// </summary>
        private void cmdDenumeroterFacture_Click(System.Object sender, System.EventArgs e)
        {
            StruRecondMission StruRecond = new StruRecondMission(ArgumentsDAO, ClassesDAO);

            Tables.TableFactures tbl_Factures = new Tables.TableFactures();

            // Initialize must run before the form data is copied in, or the copied values could be
            // overwritten by the reset.
            StruRecond.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref StruRecond);

            // Only the key is set on tbl_Factures; the lookup below is given this object and it is
            // then passed by ref to the later checks.
            tbl_Factures.vlFacNoEnreg = StruRecond.strModifyFacture.vlNoEnregFacFrm;

            string szLmsg;

            if (ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(ArgumentsDAO.strArg, tbl_Factures))
            {
                // When this check fails, the message tells the user the invoice is not printed
                // and/or not posted, so nothing is changed.
                if (ClassesDAO.ImprFact04.IsFactureCompatibleFactureElectro(ref tbl_Factures))
                {
                    string szLmsg1 = "Voulez vous dénuméroter cette facture ?";

                    // The confirmation defaults to No, so pressing Enter cancels the un-numbering.
                    if (ClassesDAO.Library.bDialogMess(true, szLmsg1, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        // State, piece number, invoice number and both calculated-data flags are
                        // cleared on the in-memory record before it is handed to
                        // DenumeroterUneFacture by ref.
                        tbl_Factures.vszFacEtat = null;
                        tbl_Factures.vszFacNumeroPiece = null;
                        tbl_Factures.vlFacNumeroFacture = null;
                        tbl_Factures.viFacDatasCalculeesRenseignees = null;
                        tbl_Factures.viFacDatasCalculeesFactureTVA = null;

                        // szLmsg starts empty and is passed by ref, so the text shown afterwards
                        // is whatever DenumeroterUneFacture writes into it.
                        szLmsg = string.Empty;

                        var objFacturesDenum01 = new ImprModeleFactAndMP100.FacturesDenum01(ArgumentsDAO, ClassesDAO);

                        objFacturesDenum01.DenumeroterUneFacture(ArgumentsDAO.strArg, ref szLmsg, ref tbl_Factures);
                    }
                    else
                    {
                        szLmsg = $"Facture {StruRecond.strModifyFacture.vlNoEnregFacFrm} non dénumérotée : abandon par l'utilisateur.";
                    }
                }
                else
                {
                    szLmsg = $"Facture {StruRecond.strModifyFacture.vlNoEnregFacFrm} n'est pas imprimée et/ou comptabilisée.";
                }
            }
            else
            {
                szLmsg = $"La recherche de la facture {StruRecond.strModifyFacture.vlNoEnregFacFrm}, dans la table Factures, a échoué.";
            }

            // The form is reloaded on every path, including refusal and lookup failure, so the
            // displayed fields match the database before the message appears.
            LoadDatasFactureFrm();

            ClassesDAO.CopyLibrary.DialogMess(true, szLmsg, "Sage Gestion Cabinet Experts");
        }

        /// <summary>
        /// Writes up to two PDFs of the current invoice into a folder chosen by the user: the
        /// standard one and the electronic one. Both are read from the database through
        /// billingService.
        /// </summary>
        private void cmdExtractPdfFacture_Click(System.Object sender, System.EventArgs e)
        {
            StruRecondMission StruRecond = new StruRecondMission(ArgumentsDAO, ClassesDAO);

            Tables.TableFactures tbl_Factures = new Tables.TableFactures();

            string szPathDirExtract;
            string szLmsg;

            // Counts the successful extractions, so it ends at 0, 1 or 2 and is reported as is,
            // even when it is 0.
            int ilNbrePdfExtract = 0;

            StruRecond.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref StruRecond);

            // The folder dialog starts at the application's root path. An empty result is treated
            // as a cancelled choice and skips all extraction.
            szPathDirExtract = ClassesDAO.Library.szGetCSharpDirectory("Répertoire destination des PDF de la facture", StruRecond.strArg.GetPathCoalaRacineFrm());
            if (szPathDirExtract.Length > 0)
            {
                tbl_Factures.vlFacNoEnreg = StruRecond.strModifyFacture.vlNoEnregFacFrm;

                if (ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(ArgumentsDAO.strArg, tbl_Factures))
                {
                    // The two target names come from the same invoice record and differ only by
                    // the NotElectro/Electro flag, so they are built after the record lookup
                    // succeeds.
                    string szPdfFilePath1 = Path.Combine(szPathDirExtract, ClassesDAO.EtatsPdf01.szRenvNameFilePDFForOneFacture(ref tbl_Factures, EnumImprFactElectro.NotElectro));
                    string szPdfFilePath2 = Path.Combine(szPathDirExtract, ClassesDAO.EtatsPdf01.szRenvNameFilePDFForOneFacture(ref tbl_Factures, EnumImprFactElectro.Electro));

                    // Each extraction is tried on its own, so a failure on the first PDF does not
                    // stop the second. For example, if only the electronic one exists, the message
                    // reads "1 fichiers extraits…".
                    if (ArgumentsDAO.billingService.ExtractPdfFromDatabase(StruRecond.strModifyFacture.vlNoEnregFacFrm, szPdfFilePath1))
                    {
                        ilNbrePdfExtract++;
                    }

                    if (ArgumentsDAO.billingService.ExtractPdfElectroFromDatabase(StruRecond.strModifyFacture.vlNoEnregFacFrm, szPdfFilePath2))
                    {
                        ilNbrePdfExtract++;
                    }

                    szLmsg = $"{ilNbrePdfExtract} fichiers extraits dans le répertoire {szPathDirExtract}.";
                }
                else
                {
                    szLmsg = $"La recherche de la facture {StruRecond.strModifyFacture.vlNoEnregFacFrm}, dans la table Factures, a échoué.";
                }
            }
            else
            {
                szLmsg = "Répertoire destination non sélectionné.";
            }

            ClassesDAO.CopyLibrary.DialogMess(true, szLmsg, "Sage Gestion Cabinet Experts");
        }
        /// <summary>
        /// Saves the edited invoice fields from the text boxes into the Factures row, then compares
        /// the row before and after the save to decide whether the due-date schedule and the
        /// foreign-currency amounts must be recomputed, and finally saves the invoice labels.
        /// </summary>
        private void cmdEnregistrerFac_Click(System.Object sender, System.EventArgs e)
        {
            StruRecondMission StruRecond = new StruRecondMission(ArgumentsDAO, ClassesDAO); ;

            // tbl_Factures1 is filled before the update and tbl_Factures2 after it. The two
            // snapshots feed the recalculation tests at the end, so their order around the update
            // matters.
            Tables.TableFactures tbl_Factures1 = new Tables.TableFactures();
            Tables.TableFactures tbl_Factures2 = new Tables.TableFactures();

            Recordset rst_Recordset = new ADODB.Recordset();

            CalneLia.BillingCore.FileCopier.CopyLibrary objCopylib = ClassesDAO.CopyLibrary;

            string szSQL;

            StruRecond.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref StruRecond);

            // Builds strDateDelaiRglt, the payment-terms data that is written to the facRglt*,
            // echeance and mode fields below instead of values read from text boxes.
            ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref StruRecond);

            tbl_Factures1.vlFacNoEnreg = StruRecond.strModifyFacture.vlNoEnregFacFrm;
            // The result of this lookup is not checked; tbl_Factures1 is used only as the "before"
            // side of the comparisons.
            ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(ArgumentsDAO.strArg, tbl_Factures1);

            // A null or zero record number skips the whole save, so nothing is written and no
            // recalculation runs.
            if (objCopylib.lfNullZero(StruRecond.strModifyFacture.vlNoEnregFacFrm) != 0)
            {
                // For state "H", the displayed zones are reset and the payment mode combo is set
                // to the label for code "P". The payment-terms structure is then rebuilt so the
                // saved mode and terms follow the new combo value rather than the one read
                // earlier.
                if (ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFacEtat.Text, true) == "H")
                {
                    RazAffDatasZonesForPhfOneFactureFrm();

                    this.dbcModeReglement.Text = ClassesDAO.ImprFact02.szRenvUnLibelleModeReglementWithCode("P");

                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref StruRecond);
                }

                szSQL = "Select * From Factures";
                szSQL = szSQL + Strings.Space(1) + "Where" + Strings.Space(1);
                // The record number goes through szRenvNbreSQLInteger before it is concatenated,
                // so the WHERE clause gets it in SQL integer form.
                szSQL = szSQL + " facNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(StruRecond.strModifyFacture.vlNoEnregFacFrm, false);

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rst_Recordset, szSQL, ArgumentsDAO.strArg);
                // MoveFirst is called only on a non-empty recordset, and the second EOF test
                // guards every field write. An empty result leaves the row untouched and goes
                // straight to Close.
                if (!rst_Recordset.EOF)
                {
                    rst_Recordset.MoveFirst();
                }

                if (!rst_Recordset.EOF)
                {
                    // Each field follows the same pattern: read the text box through
                    // vszRenvoieVariantChaine, convert it to integer, string or a DD/MM/YYYY date,
                    // and write it into the current row. Nothing reaches the database until
                    // Update.
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facRegroupement", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.txtFacRegroupement.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facNoEnregGrp", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.txtFacNoEnregGrp.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rst_Recordset, "facRefGuidGrp", objCopylib.vszRenvoieVariantChaine(this.txtFacRefGuidGrp.Text, true));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facNoEnregDos", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.txtFacNoEnregDos.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rst_Recordset, "facRefGuidDos", objCopylib.vszRenvoieVariantChaine(this.txtFacRefGuidDos.Text, true));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facNoEnregDmo", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.txtFacNoEnregDmo.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rst_Recordset, "facRefGuidDmo", objCopylib.vszRenvoieVariantChaine(this.txtFacRefGuidDmo.Text, true));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facNoEnregFacVente", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.TxtFacNoEnregFacVente.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rst_Recordset, "facRefGuidFacVente", objCopylib.vszRenvoieVariantChaine(this.TxtFacRefGuidFacVente.Text, true));
                    ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rst_Recordset, "facDate", objCopylib.vRenvoieDateWithJJMMAAAA(objCopylib.vszRenvoieVariantChaine(this.txtFacDateFacture.Text, true)));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facNumeroFacture", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.txtFacNumeroFacture.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rst_Recordset, "facNumeroPiece", objCopylib.vszRenvoieVariantChaine(this.txtFacNumeroPiece.Text, true));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facVerrouillee", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.txtFacVerrouillee.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rst_Recordset, "facEtat", objCopylib.vszRenvoieVariantChaine(this.txtFacEtat.Text, true));
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rst_Recordset, "facModeReglement", StruRecond.strDateDelaiRglt.vszCodeModeReglement);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facRegltDeCeMois", StruRecond.strDateDelaiRglt.viMisDeCeMoisSql);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facRegltEchJourDateFacture", StruRecond.strDateDelaiRglt.viEchJourDateFactureSql);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facRegltDelaiReglement", StruRecond.strDateDelaiRglt.vlNbreDelaiReglementNew);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facRegltDateReglement", StruRecond.strDateDelaiRglt.vlJourDateRgltSql);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facNombreEcheance", StruRecond.strDateDelaiRglt.vlNombreEcheance);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rst_Recordset, "facTypeEcheance", StruRecond.strDateDelaiRglt.vszCodeTypeEcheance);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facNbreJoursMoisSemEcheance", StruRecond.strDateDelaiRglt.vlNbreSemJrsEcheanceSql);
                    ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rst_Recordset, "facDateEcheance", objCopylib.vRenvoieDateWithJJMMAAAA(objCopylib.vszRenvoieVariantChaine(this.txtFacDateEcheance.Text, true)));
                    ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rst_Recordset, "facDateReglement", objCopylib.vRenvoieDateWithJJMMAAAA(objCopylib.vszRenvoieVariantChaine(this.txtFacDateReglement.Text, true)));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facLimiterFraisComplAuxFO_AC", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.txtFacLimiterFraisComplAuxFO_AC.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facManuelle", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.txtFacManuelle.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facAvoir", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.txtFactureEstAvoir.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facACompte", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.TxtFacAcompte.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facRepriseAN", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.txtFacRepriseAN.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facMoyPai100", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.txtFacMoyPai100.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rst_Recordset, "facCompteClient", objCopylib.vszRenvoieVariantChaine(this.txtFacCompteClient.Text, true));
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rst_Recordset, "facCodeSectionAnalytique", objCopylib.vszRenvoieVariantChaine(this.txtFacCodeSectionAnalytique.Text, true));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facImprAnnexeRARAFO", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.txtFacImprAnnexeRARAFO.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facAvecNoTVAIntra", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.txtFacAvecNoTVAIntra.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facLigneFactureTPSansNomCollabo", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.txtFacLigneFactureTPSansNomCollabo.Text, true), true, false));
                    // The bank-information combo holds a label. It is mapped back to its code so
                    // the column stores the code.
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rst_Recordset, "facInformationsBancaires", ClassesDAO.Missions06.szRenvCodeInformationsBancairesWithLibelle(ClassesDAO.Library.szRenvContenuDbComboWithTextBis(this.dbcInformationsBancairesMission)));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facDatasCalculeesRenseignees", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.txtFacDatasCalculeesRenseignees.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facDatasCalculeesFactureTVA", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.txtFacDatasCalculeesFactureTVA.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facPdfFactureElectronique", objCopylib.vlRenvoieIntegerWithString(objCopylib.vszRenvoieVariantChaine(this.txtFacPdfFactureElectronique.Text, true), true, false));
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rst_Recordset, "facLibelleAcompte", objCopylib.vszRenvoieVariantChaine(this.txtFacLibelleAcompte.Text, true));
                    // Money fields are normalised to the decimal separator, parsed as double, then
                    // rounded to the currency's decimal count. For example, with 2 decimals,
                    // "12,345" is stored rounded to 2 places.
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rst_Recordset, "facMontantAcompte", ClassesDAO.Library.vlfMoneyRounded(objCopylib.vlfRenvoieDoubleWithString(objCopylib.vszFormateNombreWithSeparateurDecimal(objCopylib.vszRenvoieVariantChaine(this.txtFacMontantAcompte.Text, false)), true, false), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie()));
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rst_Recordset, "facLibelleDeviseEtrangere", objCopylib.vszRenvoieVariantChaine(this.txtFacLibelleDeviseEtrangere.Text, true));
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rst_Recordset, "facTauxConversionDeviseEtrangere", ClassesDAO.Library.vlfMoneyRounded(objCopylib.vlfRenvoieDoubleWithString(objCopylib.vszFormateNombreWithSeparateurDecimal(objCopylib.vszRenvoieVariantChaine(this.txtFacTauxConversionDeviseEtrangere.Text, false)), true, false), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie()));
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rst_Recordset, "facCodeJournalComptabilisation", objCopylib.vszRenvoieVariantChaine(this.txtFacCodeJournalComptabilisation.Text, true));

                    // The deduction amount is cleared in the text box when the invoice is marked
                    // as not direct-debited or when a schedule already exists for it. Both checks
                    // must run before facImputationAvoirPrlvt is written below, because that write
                    // reads the cleared text.
                    bool? bFactureNonPrelevee = ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkFacFactureNonPrelevee, false);
                    if (bFactureNonPrelevee == true)
                    {
                        this.txtFacImputationAvoirPrlvt.Text = "";
                    }

                    if (ClassesDAO.Factures01.bExisteEnregInFactureEcheancierWithStruRecondMission(ArgumentsDAO.strArg, StruRecond.strModifyFacture.vlNoEnregFacFrm, false))
                    {
                        this.txtFacImputationAvoirPrlvt.Text = "";
                    }

                    // The checkbox is read again here and converted to an integer flag for
                    // storage, independent of the bFactureNonPrelevee read above.
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rst_Recordset, "facFactureNonPrelevee", ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkFacFactureNonPrelevee, false)));
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rst_Recordset, "facImputationAvoirPrlvt", ClassesDAO.Library.vlfMoneyRounded(objCopylib.vlfRenvoieDoubleWithString(objCopylib.vszFormateNombreWithSeparateurDecimal(objCopylib.vszRenvoieVariantChaine(this.txtFacImputationAvoirPrlvt.Text, false)), true, false), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie()));

                    // Update commits all the field writes at once. Close follows on both the found
                    // and not-found paths.
                    rst_Recordset.Update();
                }

                rst_Recordset.Close();

                // The row is read again after the save to get the "after" snapshot for the
                // comparisons.
                tbl_Factures2.vlFacNoEnreg = StruRecond.strModifyFacture.vlNoEnregFacFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(ArgumentsDAO.strArg, tbl_Factures2);

                // The schedule and the currency amounts are recomputed only when the comparison of
                // the two snapshots asks for it, so an unchanged invoice keeps its existing
                // values.
                if (ClassesDAO.Factures01.bTestRecalculEcheancierOnFacture(ref tbl_Factures1, ref tbl_Factures2))
                {
                    RecalculerEcheancierFactureFrm();
                }

                if (ClassesDAO.Factures01.bTestRecalculMontantDeviseEtrangereOnFacture(ref tbl_Factures1, ref tbl_Factures2))
                {
                    RecalculerMontantDeviseEtrangereFactureFrm();
                }

                // Labels are saved last, after the main row and any recalculations, and only when
                // the record number is non-zero.
                EnregistrerLibellesFactureFrm();
            }
        }

        /// <summary>
        /// Fills the folder code, name, GUID and record number boxes from the Dossiers row selected
        /// in the combo.
        /// </summary>
        private void dbcFacDosChoixDossier_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            TableDossiers tbl_Dossiers = new TableDossiers();

            // Changes raised while gbLoadForm is set are ignored, so filling the combo during form
            // load does not overwrite the loaded invoice fields.
            if (!this.gbLoadForm)
            {
                // The combo's selected value is parsed as the folder record number and looked up
                // in Dossiers. szNullVide turns null columns into empty text for the boxes.
                int? lNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcFacDosChoixDossier), true, true);

                tbl_Dossiers.vlDosNoEnreg = lNoEnreg;

                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(ArgumentsDAO.strArg, tbl_Dossiers);
                this.txtFacCodeDossier.Text = ClassesDAO.CopyLibrary.szNullVide(tbl_Dossiers.vszDosCodeDossier);
                this.txtFacLibelleDossier.Text = ClassesDAO.CopyLibrary.szNullVide(tbl_Dossiers.vszDosNomDossier);
                this.txtFacRefGuidDos.Text = ClassesDAO.CopyLibrary.szNullVide(tbl_Dossiers.vszDosGuid);
                this.txtFacNoEnregDos.Text = ClassesDAO.Library.vszFixWithInteger(tbl_Dossiers.vlDosNoEnreg);
            }
        }

        /// <summary>
        /// Prepares the product picker: it sets its fixed display options and seeds the current
        /// category and product from the form's text boxes. It then resolves their record numbers
        /// and GUID so the picker can start on the current selection.
        /// </summary>
        private void RensStruChoixProduitForSelProd(ref ClsFrmChoixProduit01 frmChoixProduit01Arg, bool bWithProduitNullVpdArg, bool bChoixProduitObligatoireArg)
        {
            TableCategorieFamille tbl_CatFam = new TableCategorieFamille();
            TableProduits tbl_Produits = new TableProduits();
            TableProduitTer tbl_ProduitTer = new TableProduitTer();
            TableProduitAutre tbl_ProduitAutre = new TableProduitAutre();

            // The numeric options of 3 and the activity mode are passed as they stand; only the
            // two boolean arguments vary between callers.
            frmChoixProduit01Arg.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.Other;
            frmChoixProduit01Arg.gbOpenDatabaseAdoVpdFrm = true;
            frmChoixProduit01Arg.gbCloseDatabaseAdoVpdFrm = false;
            frmChoixProduit01Arg.gbCategorieProductionVpdFrm = true;
            frmChoixProduit01Arg.gbLibelleCategorieFamilleDeBaseVpdFrm = true;
            frmChoixProduit01Arg.gviChoixLettreMissionVpdFrm = 3;
            frmChoixProduit01Arg.gviChoixVerrouProduitVpdFrm = 3;
            frmChoixProduit01Arg.gbWithProduitNullVpdFrm = bWithProduitNullVpdArg;
            frmChoixProduit01Arg.gbChoixProduitObligatoireVpdFrm = bChoixProduitObligatoireArg;

            frmChoixProduit01Arg.clsChoixProduit01Frm.strCafPrd.vszCafCodeCategorie = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtCodeTypeProduitSelProd.Text, true);
            frmChoixProduit01Arg.clsChoixProduit01Frm.strCafPrd.vszCafLibelleCategorie = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtLibelleTypeProduitSelProd.Text, true);
            frmChoixProduit01Arg.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdCodeProduit = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtCodeProduitSelProd.Text, true);
            frmChoixProduit01Arg.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtLibelleProduitSelProd.Text, true);

            // The category is looked up by code first because the product lookup uses the category
            // record number as part of its key. Reversing these two steps would search products
            // under a null category.
            tbl_CatFam.vszCafCodeCategorie = frmChoixProduit01Arg.clsChoixProduit01Frm.strCafPrd.vszCafCodeCategorie;
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(ArgumentsDAO.strArg, tbl_CatFam);

            tbl_Produits.vlPrdNoEnregCaf = tbl_CatFam.vlCafNoEnreg;
            tbl_Produits.vszPrdCodeProduit = frmChoixProduit01Arg.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdCodeProduit;

            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(ArgumentsDAO.strArg, tbl_Produits, tbl_ProduitTer, tbl_ProduitAutre);

            // The resolved numbers are stored both on the picker and on its inner structures,
            // because the picker exposes them in both places.
            frmChoixProduit01Arg.gvlNoEnregCafVpdFrm = tbl_CatFam.vlCafNoEnreg;
            frmChoixProduit01Arg.gvlNoEnregPrdVpdFrm = tbl_Produits.vlPrdNoEnreg;

            frmChoixProduit01Arg.clsChoixProduit01Frm.strCafPrd.vlCafNoEnreg = tbl_CatFam.vlCafNoEnreg;
            frmChoixProduit01Arg.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg = tbl_Produits.vlPrdNoEnreg;
            frmChoixProduit01Arg.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdGuid = tbl_Produits.vszPrdGuid;
        }

        /// <summary>
        /// Opens the product picker with a null product allowed and no mandatory choice, and writes
        /// the chosen category and product back to the four selection boxes.
        /// </summary>
        private void cmdChoixProduitSelProd_Click(System.Object sender, System.EventArgs e)
        {
            ClsFrmChoixProduit01 frmChoixProduit01Perso01 = new ClsFrmChoixProduit01(ArgumentsDAO, ClassesDAO);

            // Results are cleared before seeding, so a result left from an earlier use cannot be
            // read as this dialog's answer.
            frmChoixProduit01Perso01.RazElementsForResultat();

            this.RensStruChoixProduitForSelProd(ref frmChoixProduit01Perso01, true, false);
            frmChoixProduit01Perso01.gbChoixProduitObligatoireVpdFrm = false;
            frmChoixProduit01Perso01.ShowDialog();

            // On cancel the text boxes keep their previous values. On OK, null results become
            // empty text through szNullVide.
            if (frmChoixProduit01Perso01.gbOkChoixProdResFrm)
            {
                this.txtCodeTypeProduitSelProd.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixProduit01Perso01.clsChoixProduit01Frm.strCafPrd.vszCafCodeCategorie);
                this.txtLibelleTypeProduitSelProd.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixProduit01Perso01.clsChoixProduit01Frm.strCafPrd.vszCafLibelleCategorie);
                this.txtCodeProduitSelProd.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixProduit01Perso01.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdCodeProduit);
                this.txtLibelleProduitSelProd.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixProduit01Perso01.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit);
            }
        }

        /// <summary>
        /// Opens the billing-group picker seeded with the form's current entity and group, and
        /// writes the chosen entity, group, GUID and record numbers back into the form.
        /// </summary>
        private void cmdChoixGroupeFacture_Click(System.Object sender, System.EventArgs e)
        {
            FrmChoixGroupeFacturation01 frmChoixGrpFac = new FrmChoixGroupeFacturation01(ArgumentsDAO, ClassesDAO);

            frmChoixGrpFac.RazElementsForResultat();

            frmChoixGrpFac.gszCodeEntiteResFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFacCodeEntite.Text, true);
            frmChoixGrpFac.gszLibelleEntiteResFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFacLibelleEntite.Text, true);
            frmChoixGrpFac.gszCodeGroupeFacturationResFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFacCodeGroupe.Text, true);
            frmChoixGrpFac.gszLibelleGroupeFacturationResFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFacLibelleGroupe.Text, true);
            // The input and result record numbers are seeded from the same text boxes, so a picker
            // closed without changes returns the values it was given.
            frmChoixGrpFac.gvlNoEnregEntVpdFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtLfaGrpNoEnregDos.Text, true), true, true);
            frmChoixGrpFac.gvlNoEnregGrpVpdFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFacNoEnregGrp.Text, true), true, true);
            frmChoixGrpFac.gvlNoEnregEntResFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtLfaGrpNoEnregDos.Text, true), true, true);
            frmChoixGrpFac.gvlNoEnregGrpResFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFacNoEnregGrp.Text, true), true, true);
            frmChoixGrpFac.gszGuidGrpResFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFacRefGuidGrp.Text, true);
            // gbCloseDatabaseOnCloseForm is false, so the picker leaves the database connection
            // open for this form. The entity combo is enabled so the user can change entities.
            frmChoixGrpFac.gbCloseDatabaseOnCloseForm = false;
            frmChoixGrpFac.gbEnableDbcEntiteForm = true;
            frmChoixGrpFac.ShowDialog();

            if (frmChoixGrpFac.gbOkChoixGrpResFrm)
            {
                this.txtFacCodeEntite.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixGrpFac.gszCodeEntiteResFrm);
                this.txtFacLibelleEntite.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixGrpFac.gszLibelleEntiteResFrm);
                this.txtFacCodeGroupe.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixGrpFac.gszCodeGroupeFacturationResFrm);
                this.txtFacLibelleGroupe.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixGrpFac.gszLibelleGroupeFacturationResFrm);
                this.txtFacRefGuidGrp.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixGrpFac.gszGuidGrpResFrm);

                // Record numbers are formatted through vszFixWithInteger and then szNullVide, so a
                // null result leaves the box empty.
                this.txtLfaGrpNoEnregDos.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(frmChoixGrpFac.gvlNoEnregEntResFrm));
                this.txtFacNoEnregGrp.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(frmChoixGrpFac.gvlNoEnregGrpResFrm));
            }
        }
    }
}
