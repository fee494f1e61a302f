/*
 * Saves the edits made on the invoice modification form. bEnregistrerOneFactureFrm builds a
 * StruRecondMission and fills it from the form. It then runs three validation steps in order and,
 * only when all of them pass, writes the invoice label and invoice records and recalculates the
 * schedule, deposit and foreign-currency amounts that the change affects. The struct is passed by
 * ref through every step, so each step sees what earlier steps put into strModifyFacture.strFac
 * and strFab, and strFacBefore is passed alongside strFac to the recalculation tests.
 * AffDatasEcheancierAndRegltFactureFrm copies the payment terms the other way, from the invoice
 * record into strDateDelaiRglt, for display.
 */
namespace BillingDAO.Forms
{
    using ADODB;
    using CalneLia.BillingCore.Database;
    using System.Windows.Forms;

    public partial class FrmFactureModif01 : Form
    {


        /// <summary>
        /// Copies the form's fields and the payment-terms data held in strDateDelaiRglt into
        /// strModifyFacture.strFac, then validates the result. The first two checks run whatever
        /// the earlier result, so together they can show two messages. Every later check is skipped
        /// once bOk is false, so at most one of them shows.
        /// </summary>
        private bool bTesteDatasEnregistrerOneFacture02Frm(ref ConstantsTypes.StruRecondMission strRecondMissionArg, ref ConstantsTypes.EnumZoneModifOnFacture enumZoneModifOnFactureArg)
        {
            bool bOk = true;
            // The invoice date comes from the payment-terms struct, not from a text box on this
            // form.
            strRecondMissionArg.strModifyFacture.strFac.vFacDate = strRecondMissionArg.strDateDelaiRglt.vDateFacture;
            // Both dates go through vszRenvoieVariantChaine and then vRenvoieDateWithJJMMAAAA; the
            // null test further down rejects the save if the due date ends up null.
            strRecondMissionArg.strModifyFacture.strFac.vFacDateEcheance = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFacDateEcheanceFacture.Text, true));
            strRecondMissionArg.strModifyFacture.strFac.vFacDateReglement = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFacDateReglementFacture.Text, true));
            // Each check box is turned into a bool, then into the integer form that the invoice
            // record holds.
            strRecondMissionArg.strModifyFacture.strFac.viFacAvecNoTVAIntra = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkFacAvecTvaIntra, false));
            strRecondMissionArg.strModifyFacture.strFac.viFacAvoir = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkFacAvoir, false));
            strRecondMissionArg.strModifyFacture.strFac.viFacImprAnnexeRARAFO = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkFacImprAnnexeRARAFO, false));
            strRecondMissionArg.strModifyFacture.strFac.viFacLigneFactureTPSansNomCollabo = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkFacSansLeNom, false));
            strRecondMissionArg.strModifyFacture.strFac.viFacLimiterFraisComplAuxFO_AC = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkFacLimiterFraisComplAuxFO_AC, false));
            strRecondMissionArg.strModifyFacture.strFac.vlFacNombreEcheance = strRecondMissionArg.strDateDelaiRglt.vlNombreEcheance;
            strRecondMissionArg.strModifyFacture.strFac.vszFacTypeEcheance = strRecondMissionArg.strDateDelaiRglt.vszCodeTypeEcheance;
            strRecondMissionArg.strModifyFacture.strFac.vlFacNbreJoursMoisSemEcheance = strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSql;
            // The payment mode and delay fields are copied only while viFacVerrouillee reads
            // false; for a locked invoice they keep the values already in strFac, while the
            // schedule type, count and day fields above are still copied.
            if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacVerrouillee))
            {
                strRecondMissionArg.strModifyFacture.strFac.vszFacModeReglement = strRecondMissionArg.strDateDelaiRglt.vszCodeModeReglement;
                strRecondMissionArg.strModifyFacture.strFac.viFacRegltDeCeMois = strRecondMissionArg.strDateDelaiRglt.viMisDeCeMoisSql;
                strRecondMissionArg.strModifyFacture.strFac.viFacRegltEchJourDateFacture = strRecondMissionArg.strDateDelaiRglt.viEchJourDateFactureSql;
                strRecondMissionArg.strModifyFacture.strFac.vlFacRegltDelaiReglement = strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew;
                strRecondMissionArg.strModifyFacture.strFac.vlFacRegltDateReglement = strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql;
            }
            // Called before the checks below that read strFab.vszFabCommentairePrlvt.
            LoadDatasOnStruTableFactureLibelle(ref strRecondMissionArg, ref enumZoneModifOnFactureArg);
            strRecondMissionArg.strModifyFacture.strFac.vszFacCodeJournalComptabilisation = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFacCodeJournalComptabilisation.Text, true);
            strRecondMissionArg.strModifyFacture.strFac.vszFacLibelleAcompte = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtAcompteLibelle.Text, true);
            // The deposit text has its decimal separator normalised, is parsed to a double, then
            // rounded to the decimal count from lRenvNbreDecimalesForMonnaie; the imputation
            // amount further down goes through the same chain.
            strRecondMissionArg.strModifyFacture.strFac.vlfFacMontantAcompte = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtAcompteMontant.Text, false)), true, false), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
            LoadDatasCoursLibelleDeviseEtrangereOnTableFactures(ref strRecondMissionArg);
            strRecondMissionArg.strModifyFacture.strFac.vlfFacImputationAvoirPrlvt = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFacImputationAvoirPrlvt.Text, false)), true, false), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
            strRecondMissionArg.strModifyFacture.strFac.viFacFactureNonPrelevee = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkFactureNonPrelevee, false));
            // A null due date always blocks the save.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strModifyFacture.strFac.vFacDateEcheance))
            {
                string prompt = "La date d'échéance de la facture ne peut être nulle.";
                ClassesDAO.CopyLibrary.DialogMess(true, prompt, "Sage Gestion Cabinet Experts");
                bOk = false;
            }
            // A nonzero imputation is refused when
            // bExisteEnregInFactureEcheancierWithStruRecondMission finds a schedule record for
            // vlNoEnregFacFrm.
            if ((ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strFac.vlfFacImputationAvoirPrlvt) != 0.0) && ClassesDAO.Factures01.bExisteEnregInFactureEcheancierWithStruRecondMission(strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, true))
            {
                string messageStart = "Vous ne pouvez pas renseigner la zone '" + this.lblTxtImputationAvoirPrlvt.Text + "' : ";
                string message = messageStart + "la facture a un échéancier.";
                ClassesDAO.CopyLibrary.DialogMess(true, message, "Sage Gestion Cabinet Experts");
                bOk = false;
            }
            // Applies only when the edited zone is the currency rate: a rate above zero with a
            // blank currency label is refused.
            if ((bOk && (enumZoneModifOnFactureArg == ConstantsTypes.EnumZoneModifOnFacture.MajCoursDeviseEtrangere)) && (string.IsNullOrWhiteSpace(strRecondMissionArg.strModifyFacture.strFac.vszFacLibelleDeviseEtrangere) && (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strFac.vlfFacTauxConversionDeviseEtrangere) > 0.0)))
            {
                string messageStart = "Pour pouvoir renseigner '" + this.LblTauxConversionDeviseEtrangere.Text + "', ";
                string message = messageStart + "il faut au préalable choisir la devise étrangère.";
                ClassesDAO.CopyLibrary.DialogMess(true, message, "Sage Gestion Cabinet Experts");
                bOk = false;
            }
            // The imputation must be negative or zero; for example 25 is refused, while -25 goes
            // on to the next check.
            if (bOk && (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strFac.vlfFacImputationAvoirPrlvt) > 0.0))
            {
                string messageStart = "Le montant saisi dans la zone '" + this.lblTxtImputationAvoirPrlvt.Text + "' ";
                string message = messageStart + "doit être un chiffre négatif.";
                ClassesDAO.CopyLibrary.DialogMess(true, message, "Sage Gestion Cabinet Experts");
                bOk = false;
            }
            // Any nonzero imputation needs a reason in the debit comment held in strFab.
            if ((bOk && (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strFac.vlfFacImputationAvoirPrlvt) != 0.0)) && (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strModifyFacture.strFab.vszFabCommentairePrlvt) == ""))
            {
                string messageStart = "Si vous saisissez un montant dans la zone " + ClassesDAO.Library.szEntourerChaineWithApostrophes(this.lblTxtImputationAvoirPrlvt.Text) + ", ";
                string messageMiddle = messageStart + "il faut renseigner un motif dans la zone ";
                string message = messageMiddle + ClassesDAO.Library.szEntourerChaineWithApostrophes(this.lblTxtCommentairePrlvt.Text) + ".";
                ClassesDAO.CopyLibrary.DialogMess(true, message, "Sage Gestion Cabinet Experts");
                bOk = false;
            }
            // The same reason is required when the not-debited box is ticked.
            if ((bOk && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacFactureNonPrelevee)) && (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strModifyFacture.strFab.vszFabCommentairePrlvt) == ""))
            {
                string messageStart = "Si la case " + ClassesDAO.Library.szEntourerChaineWithApostrophes(this.chkFactureNonPrelevee.Text);
                string messageMiddle = messageStart + "est cochée, il faut renseigner un motif dans la zone ";
                string message = messageMiddle + ClassesDAO.Library.szEntourerChaineWithApostrophes(this.lblTxtCommentairePrlvt.Text) + ".";
                ClassesDAO.CopyLibrary.DialogMess(true, message, "Sage Gestion Cabinet Experts");
                bOk = false;
            }
            return bOk;
        }

        /// <summary>
        /// Applies the side effects of the zone just edited, then checks the imputation against the
        /// amount still due. Returns false if the credit-note test refuses the change, if the
        /// amount due cannot be read, or if the imputation exceeds it.
        /// </summary>
        private bool bTesteDatasEnregistrerOneFacture03Frm(ref ConstantsTypes.StruRecondMission strRecondMissionArg, ref ConstantsTypes.EnumZoneModifOnFacture enumZoneModifOnFactureArg)
        {
            bool bOk = true;
            switch (enumZoneModifOnFactureArg)
            {
                // Ticking not-debited clears the imputation both in the struct and on screen; the
                // next case does the reverse, so the two are never both set by these cases.
                case ConstantsTypes.EnumZoneModifOnFacture.MajChkFactureNonPrelevee:
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacFactureNonPrelevee))
                    {
                        strRecondMissionArg.strModifyFacture.strFac.vlfFacImputationAvoirPrlvt = null;
                        this.txtFacImputationAvoirPrlvt.Text = "";
                    }
                    break;

                // A nonzero imputation unticks not-debited, both in the struct and on the form.
                case ConstantsTypes.EnumZoneModifOnFacture.MajImputationAvoirPrlvt:
                    if (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strFac.vlfFacImputationAvoirPrlvt) != 0.0)
                    {
                        strRecondMissionArg.strModifyFacture.strFac.viFacFactureNonPrelevee = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        this.chkFactureNonPrelevee.Checked = false;
                    }
                    break;

                case ConstantsTypes.EnumZoneModifOnFacture.MajChkFacAvoir:
                    // The credit-note test runs only when the box goes from unticked to ticked. If
                    // the test refuses it, the box is unticked again, viFacAvoir is cleared and
                    // the flag is set to false, so nothing is saved.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAvoir) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAvoir) != ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFacBefore.viFacAvoir)) && !this.bTesterApresModifFacAvoir(ref strRecondMissionArg))
                    {
                        this.chkFacAvoir.Checked = false;
                        strRecondMissionArg.strModifyFacture.strFac.viFacAvoir = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        bOk = false;
                    }
                    break;

                // A zero rate clears both the rate and the currency label through
                // SetToNullCoursLibelleDeviseEtrangere; the next case does the same when the label
                // is blanked.
                case ConstantsTypes.EnumZoneModifOnFacture.MajCoursDeviseEtrangere:
                    if (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strFac.vlfFacTauxConversionDeviseEtrangere) == 0.0)
                    {
                        this.SetToNullCoursLibelleDeviseEtrangere(ref strRecondMissionArg);
                    }
                    break;

                case ConstantsTypes.EnumZoneModifOnFacture.MajLibelleDeviseEtrangere:
                    if (string.IsNullOrWhiteSpace(strRecondMissionArg.strModifyFacture.strFac.vszFacLibelleDeviseEtrangere))
                    {
                        this.SetToNullCoursLibelleDeviseEtrangere(ref strRecondMissionArg);
                    }
                    break;
            }
            // Runs after the switch, so it sees the imputation as the cases above left it.
            if (bOk && (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strFac.vlfFacImputationAvoirPrlvt) != 0.0))
            {
                // Reads the amount due into strFai.vlfFaiMontantDu; on failure the method returns
                // false without showing a message of its own.
                if (!ClassesDAO.Factures01.bRechMontantDuOneFactureWithStruRecondMission(ref strRecondMissionArg))
                {
                    return false;
                }
                // The imputation is negative, so it is negated before comparing. Example: amount
                // due 100 and imputation -150 gives 100 < 150, so it is refused and the due amount
                // is shown; imputation -80 gives 100 < 80, false, so it is accepted.
                if (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strFai.vlfFaiMontantDu) < (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strFac.vlfFacImputationAvoirPrlvt) * -1.0))
                {
                    string messageStart = "La valeur absolue du montant saisi dans la zone '" + this.lblTxtImputationAvoirPrlvt.Text + "' ";
                    string messageMiddle = messageStart + "ne peut être supérieure au montant dû de la facture : ";
                    string messageEnd = messageMiddle + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondMissionArg.strModifyFacture.strFai.vlfFaiMontantDu, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                    string message = messageEnd + ".";
                    ClassesDAO.CopyLibrary.DialogMess(true, message, "Sage Gestion Cabinet Experts");
                    bOk = false;
                }
            }
            return bOk;
        }

        /// <summary>
        /// Writes the invoice label record and the invoice record within one BaseGI open and close.
        /// When strFab has no record number yet, a label record is added first and strFab is
        /// reloaded before the update runs.
        /// </summary>
        private void EnregDatasOneFacture01Frm(ref ConstantsTypes.StruRecondMission strRecondMissionArg, ref ConstantsTypes.EnumZoneModifOnFacture enumZoneModifOnFactureArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strFab.vlFabNoEnreg) == 0)
            {
                this.ReecritAjoutEnreg01.bAddRechEnregInTableFactureLibelleWithNoEnregFac(ref strRecondMissionArg.strArg, ref strRecondMissionArg.strModifyFacture.strFab);
                this.LoadDatasOnStruTableFactureLibelle(ref strRecondMissionArg, ref enumZoneModifOnFactureArg);
            }
            this.ReecritAjoutEnreg01.bUpdateEnregTableFactureLibelleWithNoEnregFac(ref strRecondMissionArg.strArg, ref strRecondMissionArg.strModifyFacture.strFab);
            this.ReecritAjoutEnreg01.bUpdateEnregTableFactures(strRecondMissionArg.strArg, ref strRecondMissionArg.strModifyFacture.strFac);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Runs after the records are written and redoes only the calculations the change calls
        /// for, each with its own open and close. The schedule is recalculated and its grid
        /// reloaded when bTestRecalculEcheancierOnFacture, given strFacBefore and strFac, returns
        /// true.
        /// </summary>
        private void EnregDatasOneFacture02Frm(ref ConstantsTypes.StruRecondMission strRecondMissionArg, ref ConstantsTypes.EnumZoneModifOnFacture enumZoneModifOnFactureArg)
        {
            if (ClassesDAO.Factures01.bTestRecalculEcheancierOnFacture(ref strRecondMissionArg.strModifyFacture.strFacBefore, ref strRecondMissionArg.strModifyFacture.strFac))
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                ClassesDAO.Factures01.RecalculerEcheancierOneFacture(strRecondMissionArg.strArg, ref strRecondMissionArg.strModifyFacture.strFac);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
                this.LoadGridEcheancierFactureFrm(ref strRecondMissionArg, true);
            }
            // For an old-deposit amount edit that passes the test, the foreign-currency deposit is
            // recalculated and bAffDatasOneFactureFrm is set, so bEnregistrerOneFactureFrm reloads
            // and redisplays the invoice.
            if ((enumZoneModifOnFactureArg == ConstantsTypes.EnumZoneModifOnFacture.MajMontantAcompteOld) && ClassesDAO.Factures01.bTestRecalculMontantAcompteOnFacture(ref strRecondMissionArg.strModifyFacture.strFacBefore, ref strRecondMissionArg.strModifyFacture.strFac))
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                ClassesDAO.Factures01.RecalculerMontantAcompteEnDeviseEtrangereOneFacture(ref strRecondMissionArg.strArg, ref strRecondMissionArg.strModifyFacture.strFac);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
                strRecondMissionArg.strModifyFacture.bAffDatasOneFactureFrm = true;
            }
            // Foreign-currency amounts are recalculated whenever the currency label was the edited
            // zone, even if the comparison test returns false, and the lines grid is then
            // reloaded.
            if ((enumZoneModifOnFactureArg == ConstantsTypes.EnumZoneModifOnFacture.MajLibelleDeviseEtrangere) || ClassesDAO.Factures01.bTestRecalculMontantDeviseEtrangereOnFacture(ref strRecondMissionArg.strModifyFacture.strFacBefore, ref strRecondMissionArg.strModifyFacture.strFac))
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                ClassesDAO.Factures01.RecalculerMontantDeviseEtrangereOneFacture(strRecondMissionArg.strArg, ref strRecondMissionArg.strModifyFacture.strFac);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
                this.LoadGridLignesFactureFactureFrm(ref strRecondMissionArg);
            }
            // Because of the short-circuit, SetEnableCtrlAcompteNewFrm runs only for old-deposit
            // label or amount edits; the lines grid is reloaded when it returns true.
            if (((enumZoneModifOnFactureArg == ConstantsTypes.EnumZoneModifOnFacture.MajLibelleAcompteOld) || (enumZoneModifOnFactureArg == ConstantsTypes.EnumZoneModifOnFacture.MajMontantAcompteOld)) && this.SetEnableCtrlAcompteNewFrm(ref strRecondMissionArg))
            {
                this.LoadGridLignesFactureFactureFrm(ref strRecondMissionArg);
            }
            // Set on every path through this method, so reaching it after a save always leaves
            // gbDatasFactureModified true.
            this.gbDatasFactureModified = true;
        }

        /// <summary>
        /// Saves the invoice for the zone named by enumZoneModifOnFactureArg. Returns true only
        /// when all three checks pass and the writes and recalculations have run.
        /// </summary>
        private bool bEnregistrerOneFactureFrm(ref ConstantsTypes.EnumZoneModifOnFacture enumZoneModifOnFactureArg)
        {
            // A fresh struct is built for each save and filled from the form state by the call
            // that follows.
            ConstantsTypes.StruRecondMission strRecondMissionArg = new ConstantsTypes.StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
            this.AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionArg, true);
            // Each step runs only if all earlier ones returned true, so a failed check stops
            // before any database write.
            bool bOk = this.bTesteDatasEnregistrerOneFacture01Frm(ref strRecondMissionArg, ref enumZoneModifOnFactureArg);
            if (bOk)
            {
                bOk = this.bTesteDatasEnregistrerOneFacture02Frm(ref strRecondMissionArg, ref enumZoneModifOnFactureArg);
            }
            if (bOk)
            {
                bOk = this.bTesteDatasEnregistrerOneFacture03Frm(ref strRecondMissionArg, ref enumZoneModifOnFactureArg);
            }
            if (bOk)
            {
                this.EnregDatasOneFacture01Frm(ref strRecondMissionArg, ref enumZoneModifOnFactureArg);
            }
            if (bOk)
            {
                this.EnregDatasOneFacture02Frm(ref strRecondMissionArg, ref enumZoneModifOnFactureArg);
                // After a successful save, the invoice is reloaded and redisplayed only when a
                // recalculation set bAffDatasOneFactureFrm.
                if (strRecondMissionArg.strModifyFacture.bAffDatasOneFactureFrm)
                {
                    ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, true, true);
                    this.AffDatasOneFactureFrm(ref strRecondMissionArg);
                }
            }
            else
            {
                // On failure the invoice is reloaded through
                // bLoadDatasFacturesModifyWithStruRecondMission and redisplayed.
                // AddHandlerToControlsFactureFrm is then called, which this method does only on
                // this path.
                ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, true, true);
                this.AffDatasOneFactureFrm(ref strRecondMissionArg);
                this.AddHandlerToControlsFactureFrm(ref strRecondMissionArg);
            }
            return bOk;
        }

        /// <summary>
        /// Loads the collaborator and user rights into strDroitsCollPriberel and stores them in
        /// gStrDroitsCollPriberel; the StruGestCollOnLoadForm passed to the call is local and is
        /// dropped when the method ends.
        /// </summary>
        private void LoadCollaboAndDroitUtilisateurFrm(ref ConstantsTypes.StruRecondMission strRecondMissionArg)
        {
            ConstantsTypes.StruGestCollOnLoadForm strGestCollOnLoadForm = new ConstantsTypes.StruGestCollOnLoadForm();
            ClassesDAO.BudgetsActivites00.LoadCollaboAndDroitUtilisateurForPriberel(ref strRecondMissionArg.strArg, ref strRecondMissionArg.strDroitsCollPriberel, ref strGestCollOnLoadForm, true);
            this.gStrDroitsCollPriberel = strRecondMissionArg.strDroitsCollPriberel;
        }

        /// <summary>
        /// Mirrors the copy in bTesteDatasEnregistrerOneFacture02Frm in the other direction:
        /// payment terms go from strFac into strDateDelaiRglt, so the Missions06 routines can build
        /// the payment date label and fill the payment zones.
        /// </summary>
        private void AffDatasEcheancierAndRegltFactureFrm(ref ConstantsTypes.StruRecondMission strRecondMissionArg)
        {
            strRecondMissionArg.strDateDelaiRglt.vszCodeModeReglement = strRecondMissionArg.strModifyFacture.strFac.vszFacModeReglement;
            strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew = strRecondMissionArg.strModifyFacture.strFac.vlFacRegltDelaiReglement;
            // The typed and the SQL payment day both start from the same stored value; the save
            // path reads back only vlJourDateRgltSql.
            strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi = strRecondMissionArg.strModifyFacture.strFac.vlFacRegltDateReglement;
            strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql = strRecondMissionArg.strModifyFacture.strFac.vlFacRegltDateReglement;
            strRecondMissionArg.strDateDelaiRglt.viMisDeCeMoisSql = strRecondMissionArg.strModifyFacture.strFac.viFacRegltDeCeMois;
            strRecondMissionArg.strDateDelaiRglt.viEchJourDateFactureSql = strRecondMissionArg.strModifyFacture.strFac.viFacRegltEchJourDateFacture;
            strRecondMissionArg.strDateDelaiRglt.vszCodeTypeEcheance = strRecondMissionArg.strModifyFacture.strFac.vszFacTypeEcheance;
            strRecondMissionArg.strDateDelaiRglt.vlNombreEcheance = strRecondMissionArg.strModifyFacture.strFac.vlFacNombreEcheance;
            strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSql = strRecondMissionArg.strModifyFacture.strFac.vlFacNbreJoursMoisSemEcheance;
            ClassesDAO.Missions06.RensLibelleDateReglementWithStruRecondMission(ref strRecondMissionArg);
            // gbTestZonesRgltFrm is passed by ref, so the called routine can change this form's
            // field.
            ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMissionArg, ref this.gbTestZonesRgltFrm);
        }
    }
}
